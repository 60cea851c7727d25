/*
 * Turns column data into one life-test wave item per row, then derives each item's display values
 * and its ratios against a chosen base item. CreateLife builds the items, picks the base, and runs
 * two passes over the whole list. Update1 converts each item's raw capacity, energy and end
 * current for the current polarity and capacity unit. Update2 expresses a set of each item's
 * values as percentages of the base item's values. Update repeats both passes on an existing list
 * and reuses the BaseData links set at creation, and Update1 must finish for every item before any
 * Update2 because Update2 reads the base item's converted values; the B3050-file creation methods
 * of the interface throw instead of creating data.
 */
namespace BxGraphViewer2.DrawingEngine.WaveData
{
    using System;
    using System.Collections.Generic;
    using ResultModel;
    using MelmeVo;
    using BxGraphViewer2.Gui.Settings;

    /// <summary>
    /// 波形データに何か処理を行いたい場合に作成するクラス
    /// </summary>
    public class CWaveDataLifeHelper : IWaveDataHelper
    {
        /// <summary>
        /// Returns an empty list when columns is empty; otherwise the row count is taken from the
        /// first column only, so every column is expected to hold at least that many values. The
        /// base item is the one at index baseCycle, or the first item when baseCycle is outside
        /// 0..count-1; for example, with 5 rows and baseCycle 7 the base stays item 0.
        /// </summary>
        public List<IWaveData> CreateLife(CGraphCommon common, IWaveDataCollection profile, Pfx2500 model, List<DBColumn> columns, string name, string fileName, int baseCycle)
        {
            List<IWaveData> ret = new List<IWaveData>();
            if (0 < columns.Count)
            {
                CWaveDataLife data;
                CWaveDataLife baseData = null;
                //  データ数を取得する
                int dataCount = columns[0].Data.Count;
                Program.Logger.Info("Life Import Cnt = " + dataCount);

                //  データ数分の要素を作成する
                for (int index = 0; index < dataCount; index++)
                {
                    data = new CWaveDataLife(model, name, fileName, columns, index);
                    if ((null == baseData) || (index == baseCycle))
                    {
                        baseData = data;
                    }
                    ret.Add(data);
                }

                //  全てのワークに基準プロファイルを適用する
                foreach (var item in ret)
                {
                    this.Update1(item, common, profile.Volume, profile.Mass);
                }

                // This loop must follow the first one: Update2 divides by the base item's dLifeAh
                // and dLifeWh, which are only valid once Update1 has run on the base. The base
                // item points at itself, so its own ratios come out as 100 unless its value is
                // zero or rejected by CalcRatio.
                foreach (var item in ret)
                {
                    item.BaseData = baseData;
                    this.Update2(item, common, profile.Volume, profile.Mass);
                }
            }
            return ret;
        }

        /// <summary>
        /// Recomputes an existing list in the same two passes as CreateLife but does not reassign
        /// BaseData, so each item must already carry the base link set when the list was created.
        /// </summary>
        public void Update(List<IWaveData> list, CGraphCommon common, float volume, float mass)
        {
            // 全てのワークに基準プロファイルを適用する
            foreach (var item in list)
            {
                this.Update1(item, common, volume, mass);
            }

            foreach (var item in list)
            {
                // 比を再計算
                this.Update2(item, common, volume, mass);
            }
        }

        /// <summary>
        /// Derives dLifeAh, dLifeWh and dLifeEndCurr from the item's dLifeBase values: the sign is
        /// adjusted by polarity first, then capacity and energy, but not current, are divided by
        /// mass or volume.
        /// </summary>
        private void Update1(IWaveData data, CGraphCommon common, float volume, float mass)
        {
            // Clones are used so the conversions below do not alter the model's shared result
            // values. ActionMode.DIRECT_NOCHK is passed to SetValue throughout.
            IKiValue kiAh = data.Model.GetResultCapacityClone();
            IKiValue kiWh = data.Model.GetResultPowerClone();
            IKiValue kiIk = data.Model.GetResultCutCurrentClone();

            //  符号を移動するcheckingで
            bool checking = false;
            float sign = 1f;   //有効充放電 = 1 / 内部抵抗充放電 = -1

            // ChgUp_DisDown and any unlisted polarity keep the raw sign, ChgDown_DisUp negates all
            // three values, and ChgUp_DisUp takes absolute values; for example a base Ah of -2.5
            // becomes 2.5 under both ChgDown_DisUp and ChgUp_DisUp.
            switch (common.CurrentPolarity)
            {
                case ECurrentPolarity.ChgUp_DisDown:
                default:
                    sign = 1.0f;
                    break;
                case ECurrentPolarity.ChgDown_DisUp:
                    sign = -1.0f;
                    break;
                case ECurrentPolarity.ChgUp_DisUp:
                    checking = true;
                    break;
            }

            if (checking)
            {
                kiIk.SetValue(ActionMode.DIRECT_NOCHK, System.Math.Abs(data.dLifeBaseEndCurr));
                kiAh.SetValue(ActionMode.DIRECT_NOCHK, System.Math.Abs(data.dLifeBaseAh));
                kiWh.SetValue(ActionMode.DIRECT_NOCHK, System.Math.Abs(data.dLifeBaseWh));
            }
            else if (0.0f > sign)
            {
                kiIk.SetValue(ActionMode.DIRECT_NOCHK, data.dLifeBaseEndCurr * sign);
                kiAh.SetValue(ActionMode.DIRECT_NOCHK, data.dLifeBaseAh * sign);
                kiWh.SetValue(ActionMode.DIRECT_NOCHK, data.dLifeBaseWh * sign);
            }
            else
            {
                kiIk.SetValue(ActionMode.DIRECT_NOCHK, data.dLifeBaseEndCurr);
                kiAh.SetValue(ActionMode.DIRECT_NOCHK, data.dLifeBaseAh);
                kiWh.SetValue(ActionMode.DIRECT_NOCHK, data.dLifeBaseWh);
            }

            // Per-gram and per-litre units divide the signed values just set; a zero divisor
            // yields 0 instead of a DivideByZeroException from the decimal division, and other
            // units leave the values unchanged. For example, 3.0 Ah with mass 0.5 in G gives 6.0.
            switch (common.CapacityUnit)
            {
                case ECapacityUnit.G:
                    if (0.0f == mass)
                    {
                        kiAh.SetValue(ActionMode.DIRECT_NOCHK, 0d);
                        kiWh.SetValue(ActionMode.DIRECT_NOCHK, 0d);
                    }
                    else
                    {
                        kiAh.SetValue(ActionMode.DIRECT_NOCHK, (double)((decimal)kiAh.ToDouble() / (decimal)mass));
                        kiWh.SetValue(ActionMode.DIRECT_NOCHK, (double)((decimal)kiWh.ToDouble() / (decimal)mass));
                    }
                    break;
                case ECapacityUnit.L:
                    if (0.0 == volume)
                    {
                        kiAh.SetValue(ActionMode.DIRECT_NOCHK, 0d);
                        kiWh.SetValue(ActionMode.DIRECT_NOCHK, 0d);
                    }
                    else
                    {
                        kiAh.SetValue(ActionMode.DIRECT_NOCHK, (double)((decimal)kiAh.ToDouble() / (decimal)volume));
                        kiWh.SetValue(ActionMode.DIRECT_NOCHK, (double)((decimal)kiWh.ToDouble() / (decimal)volume));
                    }
                    break;
            }

            data.dLifeAh = kiAh.ToDouble();
            data.dLifeWh = kiWh.ToDouble();
            data.dLifeEndCurr = kiIk.ToDouble();
        }

        /// <summary>
        /// Fills each ratio field as a percentage of the same field on BaseData, passing every
        /// result through the model's ratio value object so that a result whose Text is "---" is
        /// stored as NaN instead of a number. The one kiRatio object is overwritten for each field,
        /// so each result must be read before the next SetValue. Only the Ah, Wh and end-current
        /// inputs are produced by Update1; the other fields are used as the item already holds
        /// them.
        /// </summary>
        private void Update2(IWaveData data, CGraphCommon common, float volume, float mass)
        {
            IKiValue kiRatio = data.Model.GetGVRatio();

            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeAh, data.BaseData.dLifeAh));
            if ("---" != kiRatio.Text)
            {
                data.dLifeAhRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeAhRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeWh, data.BaseData.dLifeWh));
            if ("---" != kiRatio.Text)
            {
                data.dLifeWhRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeWhRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeTime, data.BaseData.dLifeTime));
            if ("---" != kiRatio.Text)
            {
                data.dLifeTimeRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeTimeRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeEndVolt, data.BaseData.dLifeEndVolt));
            if ("---" != kiRatio.Text)
            {
                data.dLifeEndVoltRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeEndVoltRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeEndCurr, data.BaseData.dLifeEndCurr));
            if ("---" != kiRatio.Text)
            {
                data.dLifeEndCurrRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeEndCurrRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeEndTemp, data.BaseData.dLifeEndTemp));
            if ("---" != kiRatio.Text)
            {
                data.dLifeEndTempRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeEndTempRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeEndSoc, data.BaseData.dLifeEndSoc));
            if ("---" != kiRatio.Text)
            {
                data.dLifeEndSocRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeEndSocRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeEndCellVolt, data.BaseData.dLifeEndCellVolt));
            if ("---" != kiRatio.Text)
            {
                data.dLifeEndCellVoltRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeEndCellVoltRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeEndCellUbVolt, data.BaseData.dLifeEndCellUbVolt));
            if ("---" != kiRatio.Text)
            {
                data.dLifeEndCellUbVoltRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeEndCellUbVoltRatio = Double.NaN;
            }
            kiRatio.SetValue(ActionMode.DIRECT_NOCHK, this.CalcRatio(data.dLifeEndCellTemp, data.BaseData.dLifeEndCellTemp));
            if ("---" != kiRatio.Text)
            {
                data.dLifeEndCellTempRatio = kiRatio.ToDouble();
            }
            else
            {
                data.dLifeEndCellTempRatio = Double.NaN;
            }
        }

        /// <summary>
        /// Returns x as a percentage of y, computed in decimal: NaN when CResolution.CheckValue is
        /// true for either value, 0 when y is zero, otherwise x / y * 100, so x 1.8 and y 2.0 give
        /// 90.
        /// </summary>
        private double CalcRatio(double x, double y)
        {
            double result = Double.NaN;

            if (!CResolution.CheckValue(x) && !CResolution.CheckValue(y))
            {
                if (0.0d == y)
                {
                    result = 0.0d;
                }
                else
                {
                    decimal dXtest = (decimal)x;
                    decimal dYtest = (decimal)y;
                    decimal a = (dXtest / dYtest) * 100;

                    result = (double)a;
                }
            }
            return result;
        }

        #region IWaveDataHelperインタフェースの実装

        /// <summary>
        /// B3050形式の解析ファイルから、表示データに格納すべき波形データを作成する
        /// </summary>
        /// <param name="file">対象とする解析ファイル</param>
        /// <returns>復元された波形データ</returns>
        public List<IWaveData> Create(CGraphCommon common, IWaveDataCollection profile, B3kResultFile file)
        {
            // Only CreateLife produces data with this helper; each B3kResultFile entry point of
            // the interface throws NotSupportedException.
            throw new NotSupportedException();
        }
        /// <summary>
        /// B3050形式の解析ファイルから、表示データに格納すべき波形データを作成する
        /// </summary>
        /// <param name="file">対象とする解析ファイル</param>
        /// <param name="offset">極性反転の基準とする時刻</param>
        /// <returns>復元された波形データ</returns>
        public List<IWaveData> Create(CGraphCommon common, IWaveDataCollection profile, B3kResultFile file, string offset)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// B3050形式の解析ファイルから、表示データに格納すべき波形データをHSカテゴリに分類して作成する
        /// </summary>
        /// <param name="file">対象とする解析ファイル</param>
        /// <returns>復元された波形データ</returns>
        public List<IWaveData> CreateHs(CGraphCommon common, IWaveDataCollection profile, B3kResultFile file)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// B3050形式の解析ファイルから、表示データに格納すべき波形データをHSカテゴリに分類して作成する
        /// </summary>
        /// <param name="file">対象とする解析ファイル</param>
        /// <param name="offset">極性反転の基準とする時刻</param>
        /// <returns>復元された波形データ</returns>
        public List<IWaveData> CreateHs(CGraphCommon common, IWaveDataCollection profile, B3kResultFile file, string offset)
        {
            throw new NotSupportedException();
        }

        #endregion //IWaveDataHelperインタフェースの実装
    }
}
