/*
 * Holds one value used either as a SOC or as a DOD setting, with the value's Enabled flag
 * recording which. SelectSOC and SelectDod are kept as opposites, and either setter updates that
 * flag. After XML reading, the mode is restored from the flag. The error members check only this
 * single value.
 */
using System;
using MelmeVo;
using System.Xml;
using System.Xml.Serialization;

namespace ConditionModel
{
    [Serializable]
    public class SocDod : AbstractCondition
    {
        /// <summary>
        /// Index of the only value slot, which is always 0.
        /// </summary>
        private int _SocDod;

        #region Constructor
        /// <summary>
        /// SOC(初期値))、DOD(最大値)
        /// </summary>
        private void Constructor()
        {
            // Shared setup for both constructors: sizes Values to one slot and sets the caption
            // that ReadXml expects as the element name.
            _SocDod = 0;

            Values = new IKiValue[1];
       
            SetCaption("SocDod");
        }


        public SocDod() : base()
        {
            Constructor();
            // Starts in SOC mode, which also sets the value's Enabled flag to true.
            Values[_SocDod] = new DefaultValue(37001, "SocDod", true, 0);
            SelectSOC = true;
        }

        /// <summary>
        /// Clones the incoming values, but _bSoc and _bDod stay false here. Clone therefore sets
        /// them afterward.
        /// </summary>
        public SocDod(IKiValue[] val)
        {
            Constructor();
            for (int cnt = 0; cnt < Values.Length; cnt++)
            {
                Values[cnt] = val[cnt].Clone();
            }

        }

        #endregion

        #region METHOD


        private bool _bSoc;
        /// <summary>
        /// SocDod.Value.Enabled　の SOCで使用する場合はtrueを返す。
        /// Xmlでは使用しない。bit に保存する。falseでDodで使用する。
        /// </summary>
        public bool SelectSOC
        {
            get
            {
                return _bSoc;
            }
            set
            {
                // Chained assignment: Enabled and _bSoc both take value, and _bDod takes its
                // opposite.
                Values[_SocDod].Enabled = _bSoc= value;
                _bDod = !value;
            }
        }

        private bool _bDod;
        /// <summary>
        /// SocDod.Value.Enabled　の Dodで使用する場合はtrueを返す。
        /// Xmlでは使用しない。bit に保存する。falseでSOCで使用する。
        /// </summary>
        public bool SelectDod
        {
            get
            {
                return _bDod;
            }
            set
            {
                _bDod = value;
                // Setting DOD to true leaves Enabled and _bSoc false, and the reverse.
                Values[_SocDod].Enabled = _bSoc = !value;
            }
        }
        #endregion


        #region IModel メンバ

        /// <summary>
        /// The flags are copied directly instead of through the setters, so the cloned value keeps
        /// the Enabled flag it was cloned with.
        /// </summary>
        public override IConditionModel Clone()
        {
            SocDod ret = new SocDod(Values);
            ret._bSoc = _bSoc;
            ret._bDod = _bDod;
            return ret;
        }

        public override IConditionModel GetChild(int id)
        {
            return null;
        }

        #endregion

        #region IXmlSerializable メンバ
        public override void ReadXml(XmlReader reader)
        {
            // Expects the element named by this object's caption.
            reader.ReadStartElement(base.Caption);

            for (int i = 0; i < Values.Length; i++)
            {
                if (reader.Name == Values[i].Caption)
                {
                    (Values[i] as IXmlSerializable).ReadXml(reader);
                }
            }

            if (!reader.IsStartElement("Child"))
            {
                try
                {
                    reader.ReadEndElement();
                }
                catch
                {
                }
            }
            // Restores the mode from the Enabled flag just read: true means SOC and false means
            // DOD.
            SelectSOC = Values[_SocDod].Enabled; 
        }
        #endregion

        #region IErrorCheckModel メンバ

        public override void ChkErrMsg()
        {
            string errMsg = Error;
            if (errMsg != null)
                throw new ArgumentException(errMsg);
        }

        #endregion

        #region IDataErrorInfo メンバ

        /// <summary>
        /// Returns the value's first validation message, or null when it passes.
        /// </summary>
        public override string Error
        {
            get
            {
                try
                {
                    Values[_SocDod].ChkErrMsg();
                }
                catch (ArgumentException ex)
                {
                    return ex.Message;
                }
                return null;
            }
        }

        public override string  this[string columnName]
        {
            get
            {
                // Only the SocDod column has a message.
                switch (columnName)
                {
                    case "SocDod":
                        return Values[_SocDod].GetErrMsg();
                    default:
                        return null;
                }
            }
        }
        #endregion

        public override void OnDeserialized()
        {
        }


        public override byte[] GetParameter(int cnt)
        {
            throw new NotImplementedException();
        }
 
        public override void SetParameter(byte[] param)
        {
            throw new NotImplementedException();
        }
    }
}
