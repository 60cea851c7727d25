/*
 * Holds sixteen configuration values read from a ConfigInfo XML element: charge and discharge
 * voltage and current settings, SupplyModel and LoadModel, four gain DAC values, OptionSlotModel,
 * PSPowerOffLOGIC, and MaxHOVP, MinHOVP, MaxHUVP and MinHUVP. ReadXml reads them strictly in
 * declaration order and stores each one as the raw element text. No value is parsed or
 * range-checked here, so converting to numbers is left to whoever reads the properties. Every
 * property also has a setter, which replaces the loaded text.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class ConfigInfo : IXmlSerializable
    {
        /// <summary>
        /// All fields stay null until ReadXml runs or a setter assigns them.
        /// </summary>
        private string _ConfigVoltChg;
        private string _ConfigCurrChg;
        private string _ConfigVoltDis;
        private string _ConfigCurrDis;
        private string _SupplyModel;
        private string _LoadModel;
        private string _PSCVGainDac;
        private string _PSCCGainDac;
        private string _PLCVGainDac;
        private string _PLCCGainDac;
        private string _OptionSlotModel;
        private string _PSPowerOffLOGIC;
        private string _MaxHOVP;
        private string _MinHOVP;
        private string _MaxHUVP;
        private string _MinHUVP;

        /// <summary>
        /// Plain pass-through accessors, with no validation or conversion on get or set.
        /// </summary>
        public string ConfigVoltChg { get { return _ConfigVoltChg; } set { _ConfigVoltChg = value; } }
        public string ConfigCurrChg { get { return _ConfigCurrChg; } set { _ConfigCurrChg = value; } }
        public string ConfigVoltDis { get { return _ConfigVoltDis; } set { _ConfigVoltDis = value; } }
        public string ConfigCurrDis { get { return _ConfigCurrDis; } set { _ConfigCurrDis = value; } }
        public string SupplyModel { get { return _SupplyModel; } set { _SupplyModel = value; } }
        public string LoadModel { get { return _LoadModel; } set { _LoadModel = value; } }
        public string PSCVGainDac { get { return _PSCVGainDac; } set { _PSCVGainDac = value; } }
        public string PSCCGainDac { get { return _PSCCGainDac; } set { _PSCCGainDac = value; } }
        public string PLCVGainDac { get { return _PLCVGainDac; } set { _PLCVGainDac = value; } }
        public string PLCCGainDac { get { return _PLCCGainDac; } set { _PLCCGainDac = value; } }
        public string OptionSlotModel { get { return _OptionSlotModel; } set { _OptionSlotModel = value; } }
        public string PSPowerOffLOGIC { get { return _PSPowerOffLOGIC; } set { _PSPowerOffLOGIC = value; } }
        public string MaxHOVP { get { return _MaxHOVP; } set { _MaxHOVP = value; } }
        public string MinHOVP { get { return _MinHOVP; } set { _MinHOVP = value; } }
        public string MaxHUVP { get { return _MaxHUVP; } set { _MaxHUVP = value; } }
        public string MinHUVP { get { return _MinHUVP; } set { _MinHUVP = value; } }

        public ConfigInfo()
        {
        }

        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new System.NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // ReadStartElement throws XmlException unless the current element is ConfigInfo, and
            // then moves the reader onto its first child.
            reader.ReadStartElement("ConfigInfo");
            // Each call requires the next element to have exactly this name, so a missing, extra
            // or reordered child makes the whole read throw. An empty element yields an empty
            // string.
            _ConfigVoltChg = reader.ReadElementString("ConfigVoltChg");
            _ConfigCurrChg = reader.ReadElementString("ConfigCurrChg");
            _ConfigVoltDis = reader.ReadElementString("ConfigVoltDis");
            _ConfigCurrDis = reader.ReadElementString("ConfigCurrDis");
            _SupplyModel = reader.ReadElementString("SupplyModel");
            _LoadModel = reader.ReadElementString("LoadModel");
            _PSCVGainDac = reader.ReadElementString("PSCVGainDac");
            _PSCCGainDac = reader.ReadElementString("PSCCGainDac");
            _PLCVGainDac = reader.ReadElementString("PLCVGainDac");
            _PLCCGainDac = reader.ReadElementString("PLCCGainDac");
            _OptionSlotModel = reader.ReadElementString("OptionSlotModel");
            _PSPowerOffLOGIC = reader.ReadElementString("PSPowerOffLOGIC");
            _MaxHOVP = reader.ReadElementString("MaxHOVP");
            _MinHOVP = reader.ReadElementString("MinHOVP");
            _MaxHUVP = reader.ReadElementString("MaxHUVP");
            _MinHUVP = reader.ReadElementString("MinHUVP");
            // Consumes the closing ConfigInfo tag and leaves the reader on the following node for
            // the caller.
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
