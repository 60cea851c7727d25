/*
 * Holds one point of life data, built from the values at record position x across a set of result
 * columns, and formats those values for display. The constructor walks the columns and uses the
 * axis type in each column's Tag to choose which field receives the text at x, parsing it as a
 * double. Only the Base forms of Ah, Wh and end current come from the columns. Ah, Wh, end current
 * and every ratio field are filled only through their setters. The string properties pass each
 * number to an inherited ToString together with a value object from the model, and Clone copies
 * every number but not BaseData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MelmeVo;

using ResultModel;

namespace BxGraphViewer2.DrawingEngine.WaveData
{
    /// <summary>
    /// 寿命データの構成要素情報。Index,Cycle,取られたrecordid の順。
    /// </summary>
    public class CWaveDataLife : AWaveData
    {
        /// <summary>
        /// Produces a separate life point with the same name, file, model and numbers; any code
        /// that needs the reference data on the copy must set BaseData again.
        /// </summary>
        public override object Clone()
        {
            CWaveDataLife rObj = new CWaveDataLife();

            rObj._Name = _Name;
            rObj._FileName = _FileName;
            rObj._Model = _Model;
            
            rObj._BaseData = null;
            rObj._Index = _Index;
            rObj._Cycle = _Cycle;
            // Both the Base values and the current values are copied, so values already given
            // through the setters survive in the copy.
            rObj._BaseAh = _BaseAh;
            rObj._Ah = _Ah;
            rObj._BaseWh = _BaseWh;
            rObj._Wh = _Wh;
            rObj._Time = _Time;
            rObj._EndVolt = _EndVolt;
            rObj._BaseEndCurr = _BaseEndCurr;
            rObj._EndCurr = _EndCurr;
            rObj._EndTemp = _EndTemp;
            rObj._EndSoc = _EndSoc;
            rObj._EndCellVolt = _EndCellVolt;
            rObj._EndCellUbVolt = _EndCellUbVolt;
            rObj._EndCellTemp = _EndCellTemp;
            rObj._AhRatio = _AhRatio;
            rObj._WhRatio = _WhRatio;
            rObj._TimeRatio = _TimeRatio;
            rObj._EndVoltRatio = _EndVoltRatio;
            rObj._EndCurrRatio = _EndCurrRatio;
            rObj._EndTempRatio = _EndTempRatio;
            rObj._EndSocRatio = _EndSocRatio;
            rObj._EndCellVoltRatio = _EndCellVoltRatio;
            rObj._EndCellUbVoltRatio = _EndCellUbVoltRatio;
            rObj._EndCellTempRatio = _EndCellTempRatio;
            
            return rObj;
        }

        #region "Life"
        /// <summary>
        /// Set and read only through BaseData, and deliberately left null by Clone.
        /// </summary>
        private IWaveData _BaseData;

        // 数値
        private double _Index;
        /// <summary>
        /// Filled by the constructor from the X_LifeCycle column and exposed read-only, so after
        /// construction it changes only through Clone.
        /// </summary>
        private double _Cycle;
        private double _BaseAh;         //非整数にならないため、内部保持はBaseAh。取得時の計算でAhに加工する。
        /// <summary>
        /// The constructor gives _Ah no value, and the same holds for _Wh and _EndCurr, so each
        /// stays 0 until dLifeAh, dLifeWh or dLifeEndCurr is set.
        /// </summary>
        private double _Ah;
        private double _BaseWh;          //非整数にならないため、内部保持はBaseWh。取得時の計算でWhに加工する。
        private double _Wh;
        /// <summary>
        /// Like Index and Cycle, the time has no setter; the constructor and Clone are the only
        /// places that write it.
        /// </summary>
        private double _Time;
        private double _EndVolt;
        private double _BaseEndCurr;    //非整数にならないため、内部保持はBaseEndCurr。取得時の計算でEndCurrに加工する。
        private double _EndCurr;
        private double _EndTemp;
        private double _EndSoc;
        private double _EndCellVolt;
        private double _EndCellUbVolt;
        private double _EndCellTemp;
        /// <summary>
        /// None of the ratio fields is filled by the constructor; each stays 0 until its matching
        /// setter runs.
        /// </summary>
        private double _AhRatio;
        private double _WhRatio;
        private double _TimeRatio;
        private double _EndVoltRatio;
        private double _EndCurrRatio;
        private double _EndTempRatio;
        private double _EndSocRatio;
        private double _EndCellVoltRatio;
        private double _EndCellUbVoltRatio;
        private double _EndCellTempRatio;


        /// <summary>
        /// Index. 単位なし
        /// </summary>
        public override double dLifeIndex
        {
            // Index is position-based rather than read from a column, so two points built from the
            // same columns with the same x report the same Index.
            get { return _Index; }
        }

        /// <summary>
        /// Cycle. 単位なし
        /// </summary>
        public override double dLifeCycle
        {
            get { return _Cycle; }
        }

        /// <summary>
        /// Ah. ひとつ前の値。削除時に使用する
        /// </summary>
        public override double dLifeBaseAh
        {
            // The Base values can be replaced from outside after construction; the constructor
            // fills them only when a column of the matching axis type is present, otherwise they
            // stay 0.
            get { return _BaseAh; }
            set { _BaseAh = value; }
        }

        /// <summary>
        /// Ah. (Ah)
        /// </summary>
        public override double dLifeAh
        {
            // Written only through this setter, since the constructor parses the Ah column into
            // _BaseAh instead.
            get { return _Ah; }
            set { _Ah = value; }
        }

        /// <summary>
        /// Wh. ひとつ前の値。削除時に使用する
        /// </summary>
        public override double dLifeBaseWh
        {
            get { return _BaseWh; }
            set { _BaseWh = value; }
        }

        /// <summary>
        /// Wh. (Wh)
        /// </summary>
        public override double dLifeWh
        {
            get { return _Wh; }
            set { _Wh = value; }
        }

        /// <summary>
        /// Time.(sec)
        /// </summary>
        public override double dLifeTime
        {
            get { return _Time; }
        }

        /// <summary>
        /// EndVolt.(V)
        /// </summary>
        public override double dLifeEndVolt
        {
            get { return _EndVolt; }
            set { _EndVolt = value; }
        }

        /// <summary>
        /// EndCurr. ひとつ前の値。削除時に使用する
        /// </summary>
        public override double dLifeBaseEndCurr
        {
            get { return _BaseEndCurr; }
            set { _BaseEndCurr = value; }
        }

        /// <summary>
        /// EndCurr.(A)
        /// </summary>
        public override double dLifeEndCurr
        {
            // Like _Ah and _Wh, _EndCurr is written only through this setter, because the end
            // current column goes to _BaseEndCurr.
            get { return _EndCurr; }
            set { _EndCurr = value; }
        }

        /// <summary>
        /// EndTemp.(T)
        /// </summary>
        public override double dLifeEndTemp
        {
            get { return _EndTemp; }
            set { _EndTemp = value; }
        }

        /// <summary>
        /// EndSoc.(%)
        /// </summary>
        public override double dLifeEndSoc
        {
            get { return _EndSoc; }
            set { _EndSoc = value; }
        }

        /// <summary>
        /// EndCellVolt.(V)
        /// </summary>
        public override double dLifeEndCellVolt
        {
            get { return _EndCellVolt; }
            set { _EndCellVolt = value; }
        }

        /// <summary>
        /// EndCellUbVolt.(V)
        /// </summary>
        public override double dLifeEndCellUbVolt
        {
            get { return _EndCellUbVolt; }
            set { _EndCellUbVolt = value; }
        }

        /// <summary>
        /// EndCellTemp.(T)
        /// </summary>
        public override double dLifeEndCellTemp
        {
            get { return _EndCellTemp; }
            set { _EndCellTemp = value; }
        }

        /// <summary>
        /// Δ%Ah.(%)
        /// </summary>
        public override double dLifeAhRatio
        {
            get { return _AhRatio; }
            set { _AhRatio = value; }
        }

        /// <summary>
        /// Δ%Wh.(%)
        /// </summary>
        public override double dLifeWhRatio
        {
            get { return _WhRatio; }
            set { _WhRatio = value; }
        }

        /// <summary>
        /// Δ%Time.(%)
        /// </summary>
        public override double dLifeTimeRatio
        {
            get { return _TimeRatio; }
            set { _TimeRatio = value; }
        }

        /// <summary>
        /// Δ%EndVolt.(%)
        /// </summary>
        public override double dLifeEndVoltRatio
        {
            get { return _EndVoltRatio; }
            set { _EndVoltRatio = value; }
        }

        /// <summary>
        /// Δ%EndCurr.(%)
        /// </summary>
        public override double dLifeEndCurrRatio
        {
            get { return _EndCurrRatio; }
            set { _EndCurrRatio = value; }
        }

        /// <summary>
        /// Δ%EndTemp.(%)
        /// </summary>
        public override double dLifeEndTempRatio
        {
            get { return _EndTempRatio; }
            set { _EndTempRatio = value; }
        }

        /// <summary>
        /// Δ%EndSoc.(%)
        /// </summary>
        public override double dLifeEndSocRatio
        {
            get { return _EndSocRatio; }
            set { _EndSocRatio = value; }
        }

        /// <summary>
        /// Δ%EndCellVolt.(%)
        /// </summary>
        public override double dLifeEndCellVoltRatio
        {
            get { return _EndCellVoltRatio; }
            set { _EndCellVoltRatio = value; }
        }

        /// <summary>
        /// Δ%EndCellUbVolt.(%)
        /// </summary>
        public override double dLifeEndCellUbVoltRatio
        {
            get { return _EndCellUbVoltRatio; }
            set { _EndCellUbVoltRatio = value; }
        }

        /// <summary>
        /// Δ%EndCellTemp.(%)
        /// </summary>
        public override double dLifeEndCellTempRatio
        {
            get { return _EndCellTempRatio; }
            set { _EndCellTempRatio = value; }
        }

        /// <summary>
        /// Index. 単位つき文字列
        /// </summary>
        public override string sLifeIndex
        {
            get
            {
                // When CResolution.CheckValue returns true for the number, the text is "---";
                // otherwise it is the plain double text. Example: a point built with x = 4 has
                // _Index 5 and shows "5" unless the check flags it.
                if (CResolution.CheckValue(_Index)) return "---";
                return _Index.ToString();
            }
        }

        /// <summary>
        /// Cycle. 単位つき文字列
        /// </summary>
        public override string sLifeCycle
        {
            get
            {
                // Same rule as the index: "---" when CResolution.CheckValue returns true, else the
                // bare number, such as "120" for a cycle of 120.
                if (CResolution.CheckValue(_Cycle)) return "---";
                return _Cycle.ToString();
            }
        }

        /// <summary>
        /// Ah. 単位つき文字列
        /// </summary>
        public override string sLifeAh
        {
            // The capacity value object from the model controls how _Ah is turned into text; after
            // the constructor alone _Ah is 0, so the text is built from 0 until dLifeAh is set.
            get { return ToString(_Model.GetResultCapacityClone(), _Ah); }
        }

        /// <summary>
        /// Wh. 単位つき文字列
        /// </summary>
        public override string sLifeWh
        {
            // Built from _Wh rather than _BaseWh, so it too stays based on 0 until dLifeWh is set.
            get { return ToString(_Model.GetResultPowerClone(), _Wh); }
        }

        /// <summary>
        /// Time. 単位つき文字列
        /// </summary>
        public override string sLifeTime
        {
            // Time comes straight from its column, so this text reflects the parsed value right
            // after construction.
            get { return ToString(_Model.GetResultElapsedTimeClone(), _Time); }
        }

        /// <summary>
        /// EndVolt. 単位つき文字列
        /// </summary>
        public override string sLifeEndVolt
        {
            get { return ToString(_Model.GetResultCutVoltageClone(), _EndVolt); }
        }

        /// <summary>
        /// EndCurr. 単位つき文字列
        /// </summary>
        public override string sLifeEndCurr
        {
            // Uses _EndCurr, which the setter fills, not the parsed _BaseEndCurr.
            get { return ToString(_Model.GetResultCutCurrentClone(), _EndCurr); }
        }

        /// <summary>
        /// EndTemp. 単位つき文字列
        /// </summary>
        public override string sLifeEndTemp
        {
            get { return ToString(_Model.GetResultCutTemperatureClone(), _EndTemp); }
        }

        /// <summary>
        /// EndSoc. 単位つき文字列
        /// </summary>
        public override string sLifeEndSoc
        {
            // Each end value is paired with its own model value object; the cell values below
            // follow the same pattern with the cell-specific objects.
            get { return ToString(_Model.GetResultEndSOCClone(), _EndSoc); }
        }

        /// <summary>
        /// EndCellVolt. 単位つき文字列
        /// </summary>
        public override string sLifeEndCellVolt
        {
            get { return ToString(_Model.GetResultCellCutVoltageClone(), _EndCellVolt); }
        }

        /// <summary>
        /// EndCellUbVolt. 単位つき文字列
        /// </summary>
        public override string sLifeEndCellUbVolt
        {
            get { return ToString(_Model.GetResultCellUnbalanceVoltageClone(), _EndCellUbVolt); }
        }

        /// <summary>
        /// EndCellTemp. 単位つき文字列
        /// </summary>
        public override string sLifeEndCellTemp
        {
            get { return ToString(_Model.GetResultCellCutTemperatureClone(), _EndCellTemp); }
        }

        /// <summary>
        /// Δ%Ah. 単位つき文字列
        /// </summary>
        public override string sLifeAhRatio
        {
            // All ten ratio texts are built with the same GetGVRatio object from the model, unlike
            // the end values, which each use their own value object.
            get { return ToString(_Model.GetGVRatio(), _AhRatio); }
        }

        /// <summary>
        /// Δ%Wh. 単位つき文字列
        /// </summary>
        public override string sLifeWhRatio
        {
            get { return ToString(_Model.GetGVRatio(), _WhRatio); }
        }

        /// <summary>
        /// Δ%Time. 単位つき文字列
        /// </summary>
        public override string sLifeTimeRatio
        {
            get { return ToString(_Model.GetGVRatio(), _TimeRatio); }
        }

        /// <summary>
        /// Δ%EndVolt. 単位つき文字列
        /// </summary>
        public override string sLifeEndVoltRatio
        {
            get { return ToString(_Model.GetGVRatio(), _EndVoltRatio); }
        }

        /// <summary>
        /// Δ%EndCurr. 単位つき文字列
        /// </summary>
        public override string sLifeEndCurrRatio
        {
            get { return ToString(_Model.GetGVRatio(), _EndCurrRatio); }
        }

        /// <summary>
        /// Δ%EndTemp. 単位つき文字列
        /// </summary>
        public override string sLifeEndTempRatio
        {
            get { return ToString(_Model.GetGVRatio(), _EndTempRatio); }
        }

        /// <summary>
        /// Δ%EndSoc. 単位つき文字列
        /// </summary>
        public override string sLifeEndSocRatio
        {
            get { return ToString(_Model.GetGVRatio(), _EndSocRatio); }
        }

        /// <summary>
        /// Δ%EndCellVolt. 単位つき文字列
        /// </summary>
        public override string sLifeEndCellVoltRatio
        {
            get { return ToString(_Model.GetGVRatio(), _EndCellVoltRatio); }
        }

        /// <summary>
        /// Δ%EndCellUbVolt. 単位つき文字列
        /// </summary>
        public override string sLifeEndCellUbVoltRatio
        {
            get { return ToString(_Model.GetGVRatio(), _EndCellUbVoltRatio); }
        }

        /// <summary>
        /// Δ%EndCellTemp. 単位つき文字列
        /// </summary>
        public override string sLifeEndCellTempRatio
        {
            // With the constructor alone every ratio is 0, so each of these texts is built from 0
            // until its setter runs.
            get { return ToString(_Model.GetGVRatio(), _EndCellTempRatio); }
        }

        /// <summary>
        /// 基準データ
        /// </summary>
        public override IWaveData BaseData
        {
            get { return _BaseData; }
            // Not copied by Clone, so a value stored here stays with this instance only.
            set { _BaseData = value; }
        }


        /// <summary>
        /// 初期化用。
        /// 空データの場合に使用する。
        /// </summary>
        public CWaveDataLife()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model"></param>
        /// <param name="name"></param>
        /// <param name="fileName"></param>
        /// <param name="columns"></param>
        /// <param name="x"></param>
        public CWaveDataLife(Pfx2500 model, string name, string fileName, List<DBColumn> columns, int x)
        {
            // x indexes every column's Data, so each column of a handled axis type needs at least
            // x + 1 entries or the access throws.
            _Name = name;
            _FileName = fileName;
            _Model = model;

            // Example: x = 0 gives an Index of 1, and x = 9 gives 10.
            _Index = x + 1d;       //0からは表示しないので、全部+1.
            foreach (DBColumn recordValue in columns)
            {
                // Each column's Tag must hold an IAxis: any other object makes the cast throw
                // InvalidCastException, and a null Tag fails when AxisType is read.
                BxGraphViewer2.DrawingEngine.Axis.IAxis iAxis = (BxGraphViewer2.DrawingEngine.Axis.IAxis)recordValue.Tag;
                switch (iAxis.AxisType)
                {
                    case EAxisType.X_LifeCycle :
                        // double.Parse uses the current culture and throws on empty or non-numeric
                        // text; nothing here catches that, so the exception leaves the
                        // constructor.
                        _Cycle = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeAh :
                        // The Ah, Wh and end current columns fill only the Base fields, leaving
                        // _Ah, _Wh and _EndCurr to their setters.
                        _BaseAh = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeWh :
                        _BaseWh = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeTime :
                        _Time = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeEndVolt :
                        _EndVolt = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeEndCurr :
                        _BaseEndCurr = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeEndTemp :
                        _EndTemp = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeEndSoc :
                        _EndSoc = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeEndCellVolt :
                        _EndCellVolt = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeEndCellUbVolt :
                        _EndCellUbVolt = double.Parse(recordValue.Data[x]);
                        break;
                    case EAxisType.Y_LifeEndCellTemp :
                        _EndCellTemp = double.Parse(recordValue.Data[x]);
                        break;
                    // Columns of any other axis type are skipped; continue acts like break here
                    // because nothing follows the switch in the loop. If two columns share an axis
                    // type, the later one overwrites the earlier.
                    default :
                        continue ;
                } // End of switch
            } // End of foreach
        }
        #endregion "Life"
    } //class CWaveDataLife
} //namespace BxGraphViewer2.DrawingEngine.WaveData
