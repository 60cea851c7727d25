/*
 * Holds one chamber step: temperature, time and humidity values cloned from Pfx2500 templates.
 * They are kept both in Values and in three named fields that point at the same objects.
 * Constructors fill them from templates, another array, a DB record or XML, and setRecord writes
 * them back to a record. At run time, Start marks the beginning, GetChamberCommand builds the SET
 * command text, and IsFinish compares elapsed time with the step's time in minutes.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;
using dao;
using MelmeVo;



namespace ConditionModel {
    /// <summary>
    /// プロファイルのChamber部分を保持するクラス
    /// </summary>
    public class ChamberStep : AbstractCondition, IDisposable {
        /// <summary>
        /// These three fields alias Values[0] to Values[2]. Code that replaces a slot must update
        /// both, as every constructor does.
        /// </summary>
        private IKiValue _ChamberTemp;
        private IKiValue _ChamberTime;
        private IKiValue _ChamberHumidity;
        /// <summary>
        /// Set by Start and read by IsFinish. Until Start runs, it holds DateTime's default.
        /// </summary>
        private DateTime _StartTime;
        private TimeSpan _StepTime;
        private int _StepNo;
        private string _ProfileID;
         #region コンストラクタ
         
        /// <summary>
        /// プロパティの初期化
        /// </summary>
        private void Constractor(Pfx2500 pfx2500) {
            // Shared setup: allocates the array, stores the model and fills each slot with a fresh
            // template clone. The other constructors then overwrite or load these slots.
            Values = new IKiValue[3];
            this.pfx2500 = pfx2500;
            Values[0] = _ChamberTemp = pfx2500.GetChamberTempClone();
            Values[1] = _ChamberTime = pfx2500.GetChamberTimeClone();
            Values[2] = _ChamberHumidity = pfx2500.GetChamberHumidityClone();
            SetCaption("ChamberStep");
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pfx2500"></param>
        public ChamberStep(Pfx2500 pfx2500) {
            Constractor(pfx2500);
        }

        /// <summary>
        /// コンストラクタ(保存用)
        /// </summary>
        /// <param name="val"></param>
        public ChamberStep(IKiValue[] val, Pfx2500 pfx2500, string caption) {
            Constractor(pfx2500);
            // Clones replace the template values, so the new step shares no objects with val.
            Values[0] = _ChamberTemp = val[0].Clone();
            Values[1] = _ChamberTime = val[1].Clone();
            Values[2] = _ChamberHumidity = val[2].Clone();
            SetCaption(caption);
        }

        /// <summary>
        /// プロファイルDBのレコードセットから取得。
        /// </summary>
        /// <param name="dbRs"></param>
        public ChamberStep(Recordset dbRs, string profileID, int stepNo, Pfx2500 pfx2500) {
            _ProfileID = profileID;
            _StepNo = stepNo;
            Constractor(pfx2500);
            // The caption is one-based here: stepNo 0 gives "ChamberStep1", while the XML
            // constructor uses stepNo as given.
            SetCaption("ChamberStep" + (stepNo + 1));
            // A failing SetValue is swallowed, which leaves that slot and all later ones at their
            // template values.
            try {
                for (int i = 0; i < Values.Length; i++) {
                    Values[i].SetValue(dbRs);
                }
            } catch {
            }
            
        }

        /// <summary>
        /// Profileデータから取得.
        /// </summary>
        /// <param name="reader"></param>
        public ChamberStep(XmlReader reader, int stepNo, Pfx2500 pfx2500) {
            _StepNo = stepNo;
            Constractor(pfx2500);
            SetCaption("ChamberStep" + stepNo);

            // Expects the element "ChamberStep"+stepNo and reads temperature, time and humidity in
            // that order.
            reader.ReadStartElement("ChamberStep" + stepNo);
            for (int i = 0; i < Values.Length; i++) {
                Values[i].ReadXml(reader);
            }
            reader.ReadEndElement();
        }
        #endregion
        #region メソッド
        /// <summary>
        /// プロファイルDBに書き込み
        /// </summary>
        /// <param name="dbRs"></param>
        public void setRecord(Recordset dbRs, int profileID, int no) {
            // Writes the key columns and then the values; the time goes in as an int under the
            // column named by its caption. Any exception is swallowed, so a failure can leave the
            // row partly filled.
            try {
                dbRs.Fields["Profile_ID"].Value = profileID;
                dbRs.Fields["ChamberStep_ID"].Value = no;
                Values[0].GetValue(dbRs);
                dbRs.Fields[Values[1].Caption].Value = Values[1].ToInt32();
                Values[2].GetValue(dbRs);
            } catch {
            }
        }

        public void Start() {
            _StartTime = DateTime.Now;
        }
        public string GetChamberCommand() {
            // Sends the time as an integer and the temperature and humidity as their text. Time
            // 30, temperature "25" and humidity "60" give "SET 30,25,60".
            return "SET " + _ChamberTime.ToInt32() + "," + _ChamberTemp.Text + "," + _ChamberHumidity.Text;
        }

        /// <summary>
        /// ステップの終了判定をする
        /// </summary>
        /// <returns></returns>
        public Boolean IsFinish() {
            // Also refreshes StepTime. The limit is the chamber time times 60 seconds, and the
            // step ends only once elapsed time is strictly past it, so a time of 5 ends after more
            // than 300 s. Without an earlier Start, elapsed time is measured from DateTime's
            // default, so the step reports finished at once.
            _StepTime = DateTime.Now - _StartTime;

            if (_StepTime.TotalSeconds > _ChamberTime.ToInt32() * 60) {
                return true;
            }
            return false;
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// 現ステップNo.
        /// </summary>
        public string ChamberStepNo {
            // The index given to the DB or XML constructor; it is zero when another constructor
            // built the step.
            get { return _StepNo.ToString(); }
        }

        /// <summary>
        /// Chamber 温度
        /// </summary>
        public string ChamberTemp {
            get { return _ChamberTemp.Text; }
            set { _ChamberTemp.Text = value; }
        }

        public IKiValue KiChamberTemp {
            get { return _ChamberTemp; }
        }

        /// <summary>
        /// Chamber 時間
        /// </summary>
        public string ChamberTime {
            get { return _ChamberTime.Text; }
            set { _ChamberTime.Text = value; }
        }

        public IKiValue KiChamberTime {
            get { return _ChamberTime; }
        }

        /// <summary>
        /// Chamber 湿度
        /// </summary>
        public string ChamberHumidity {
            get { return _ChamberHumidity.Text; }
            set { _ChamberHumidity.Text = value; }
        }

        public IKiValue KiChamberHumidity {
            get { return _ChamberHumidity; }
        }

        /// <summary>
        /// 経過時間
        /// </summary>
        public TimeSpan StepTime {
            get { return _StepTime; }
        }
        #endregion
        #region IConditionModel members
        public override void ChkErrMsg() {

            if (Error != null) {
                throw new ArgumentException(Error);
            }
        }

        /// <summary>
        /// Checks temperature, time and humidity in that order. Returns the first ArgumentException
        /// message, or null when all pass.
        /// </summary>
        public override string Error {
            get {
                try {
                    _ChamberTemp.ChkErrMsg();
                    _ChamberTime.ChkErrMsg();
                    _ChamberHumidity.ChkErrMsg();
                } catch (ArgumentException ex) {
                    return ex.Message;
                }
                return null;
            }
        }

        /// <summary>
        /// Keys match the property names; any other column gets null.
        /// </summary>
        public override string this[string columnName] {
            get {
                switch (columnName) {
                    case "ChamberTemp":
                        return _ChamberTemp.GetErrMsg();
                    case "ChamberTime":
                        return _ChamberTime.GetErrMsg();
                    case "ChamberHumidity":
                        return _ChamberHumidity.GetErrMsg();
                }
                return null;
            }
        }

        public override void OnDeserialized() {
        }

        public override IConditionModel GetChild(int id) {
            return null;
        }
        #endregion
        #region ICloneable members
        public override IConditionModel Clone() {
            // The constructor clones each value and copies the caption, so the copy shares no
            // value objects.
            ChamberStep val = new ChamberStep(Values, pfx2500, Caption);
            return val;
        }
        #endregion
        #region 通信用IConditionModel members
        public override byte[] GetParameter(int cnt) {
            throw new NotImplementedException();
        }

        public override void SetParameter(byte[] param) {
            throw new NotImplementedException();
        }
        #endregion
        #region IDisposable members
        ~ChamberStep() {
            // The finalizer and an explicit call run the same disposal of the three values.
            Dispose();
        }

        /// <summary>
        /// Disposes the three values, then suppresses the finalizer so it does not dispose them
        /// again.
        /// </summary>
        public void Dispose() {
            _ChamberTemp.Dispose();
            _ChamberTime.Dispose();
            _ChamberHumidity.Dispose();
            //Multiple finalize を抑止　file: MSDN.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
