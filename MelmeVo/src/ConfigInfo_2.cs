using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace MelmeVo
{
    /// <summary>
    /// Charge/discharge tuning parameters kept as raw strings. They are not parsed or range-checked
    /// here, so units and validity are left to whoever consumes them.
    /// </summary>
    [Serializable]
    public class ConfigInfo_2 : IXmlSerializable
    {
        /// <summary>
        /// The Korean comments on these fields give each value's unit and purpose. The XML element
        /// names read in ReadXml do not always match the field names.
        /// </summary>
        private String _PreStartTime;       //v2.0.7.2, 충/방전 시 Precharge 대기시간(ms)
        private String _PofPIDStartupCV;    //v2.0.7.2, CV기동 동작 중 BPC의 CV전압값과 CV명령 전압값의 차이
        private String _PofPIDStartupCC;    //v2.0.7.2, CC기동 동작 중 BPC의 CC전류값과 CC명령 전류값의 차이
        private String _PrestartVolt;       //v2.0.7.3, DCIR 측정 대기 상태에서의 전압값(#Over전압으로 측정 시 = CELL모드 ch의 상한전압값, V단위)
        private String _PrestartCurr;       //v2.0.7.3, DCIR 측정 대기 상태에서의 전류값(0.001mA단위)
        private String _ChgDisClipValue;    //v2.0.7.3, 충전 또는 방전 시작 직후 BPC전압 검출 실패로 D/A출력(0.001A단위)이 급변하여 발생하는 문제 방지
        private String _PatternClipValue;   //v2.0.7.3, 여러스텝에서 같은 전류 D/A출력값(0.001A단위) 설정 시 급변하여 발생하는 전압 출렁임 방지
        private String _UpperUnderOffsetVolt;   //v2.0.7.9, 상/하한전압 검출 시 전압 검출오차 보상을 위한 Offset(node Volt단위)
        private String _ChgInitialDacRef;       //v2.0.9.1, 충전 시작시 init_ref 전류값(package Amp단위)
        private String _DisInitialDacRef;       //v2.0.9.1, 방전 시작시 init_ref 전류값(package Amp단위)
        private String _InitialDacCalFlag;      //v2.0.9.1, Zero전류보정 12A 측정 Off or On 설정
        private String _CVDacCalFlag;           //v2.0.9.1, CV Stage 7A Zero DAC 자동보정 Off or On 설정
        private String _CVLimit_VoltOffset;     //v2.0.9.1, CV전압충전 Current Limit 전압 Setting (V단위)
        private String _CVLimit_Current_Dac;    //v2.0.9.1, CV전압충전 Current Limit DAC 전류 Setting (1mA단위)
        private String _CVLimit_NocalDac_Value; //v2.0.9.1, CV downstate 전류 refererence (1mA단위)
        private String _ChgMaxCapacity;         //v2.0.9.1, 충전 용량 상한 설정
        private String _DisMaxCapacity;         //v2.0.9.1, 방전 용량 상한 설정
        private String _ChgMaxWh;               //v2.0.9.1, 충전 전력량 Over 설정
        private String _DisMaxWh;               //v2.0.9.1, 방전 전력량 Over 설정
        /// <summary>
        /// The comment on this field and the one on the SoftOcpBias2 property describe it
        /// differently; the code does not settle which is right.
        /// </summary>
        private String _SoftOcpBias2;           //v2.0.9, Condition에 설정된 SoftOCP Bias를 초과하는 qth 값(Node 전류단위)
        private String _It_Current_Mask_Time;   //v2.0.9, Current 출렁임 noise 제거 위한 mask 시간(ms단위)

        public string PreStartTime { get { return _PreStartTime; } set { _PreStartTime = value; } }                //v2.0.7.2, 충/방전 시 Precharge 대기시간(ms)
        public string PofPIDStartupCV { get { return _PofPIDStartupCV; } set { _PofPIDStartupCV = value; } }        //v2.0.7.2, CV기동 동작 중 BPC의 CV전압값과 CV명령 전압값의 차이
        public string PofPIDStartupCC { get { return _PofPIDStartupCC; } set { _PofPIDStartupCC = value; } }        //v2.0.7.2, CC기동 동작 중 BPC의 CC전류값과 CC명령 전류값의 차이
        public string PrestartVolt { get { return _PrestartVolt; } set { _PrestartVolt = value; } }                 //v2.0.7.3, DCIR 측정 대기 상태에서의 전압값(#Over전압으로 측정 시 = CELL모드 ch의 상한전압값, V단위)
        public string PrestartCurr { get { return _PrestartCurr; } set { _PrestartCurr = value; } }                 //v2.0.7.3, DCIR 측정 대기 상태에서의 전류값(0.001mA단위)
        public string ChgDisClipValue { get { return _ChgDisClipValue; } set { _ChgDisClipValue = value; } }        //v2.0.7.3, 충전 또는 방전 시작 직후 BPC전압 검출 실패로 D/A출력(0.001A단위)이 급변하여 발생하는 문제 방지
        public string PatternClipValue { get { return _PatternClipValue; } set { _PatternClipValue = value; } }     //v2.0.7.3, 여러스텝에서 같은 전류 D/A출력값(0.001A단위) 설정 시 급변하여 발생하는 전압 출렁임 방지
        public string UpperUnderOffsetVolt { get { return _UpperUnderOffsetVolt; } set { _UpperUnderOffsetVolt = value; } }     //v2.0.7.9, 상/하한전압 검출 시 전압 검출오차 보상을 위한 Offset(node Volt단위)
        public string ChgInitialDacRef { get { return _ChgInitialDacRef; } set { _ChgInitialDacRef = value; } }      //v2.0.9.1, 충전 시작시 init_ref 전류값(package Amp단위)
        public string DisInitialDacRef { get { return _DisInitialDacRef; } set { _DisInitialDacRef = value; } }      //v2.0.9.1, 방전 시작시 init_ref 전류값(package Amp단위)
        public string InitialDacCalFlag { get { return _InitialDacCalFlag; } set { _InitialDacCalFlag = value; } }   //v2.0.9.1, Zero전류보정 12A 측정 Off or On 설정
        public string CVDacCalFlag { get { return _CVDacCalFlag; } set { _CVDacCalFlag = value; } }                 //v2.0.9.1, CV Stage 7A Zero DAC 자동보정 Off or On 설정
        public string CVLimit_VoltOffset { get { return _CVLimit_VoltOffset; } set { _CVLimit_VoltOffset = value; } }   //v2.0.9.1, CV전압충전 Current Limit 전압 Setting (V단위)
        public string CVLimit_Current_Dac { get { return _CVLimit_Current_Dac; } set { _CVLimit_Current_Dac = value; } }  //v2.0.9.1, CV전압충전 Current Limit DAC 전류 Setting (1mA단위)
        public string CVLimit_NocalDac_Value { get { return _CVLimit_NocalDac_Value; } set { _CVLimit_NocalDac_Value = value; } } //v2.0.9.1, CV downstate 전류 refererence (1mA단위)
        public string ChgMaxCapacity { get { return _ChgMaxCapacity; } set { _ChgMaxCapacity = value; } }   //v2.0.9.1, 충전 용량 상한 설정
        public string DisMaxCapacity { get { return _DisMaxCapacity; } set { _DisMaxCapacity = value; } }   //v2.0.9.1, 방전 용량 상한 설정
        public string ChgMaxWh { get { return _ChgMaxWh; } set { _ChgMaxWh = value; } }                     //v2.0.9.1, 충전 전력량 Over 설정
        public string DisMaxWh { get { return _DisMaxWh; } set { _DisMaxWh = value; } }                     //v2.0.9.1, 방전 전력량 Over 설정
        public string SoftOcpBias2 { get { return _SoftOcpBias2; } set { _SoftOcpBias2 = value; } }             //v2.0.9, step 별 Soft OCP2 Bias 설정
        public string It_Current_Mask_Time { get { return _It_Current_Mask_Time; } set { _It_Current_Mask_Time = value; } } //v2.0.9, Current 출렁임 noise 제거 위한 mask 시간(ms단위)

        /// <summary>
        /// A public parameterless constructor is required for XmlSerializer to create the type
        /// before calling ReadXml.
        /// </summary>
        public ConfigInfo_2() { }
        /// <summary>
        /// Returning null from GetSchema is the usual convention for IXmlSerializable.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema() { return null; }
        /// <summary>
        /// The elements must appear in exactly this order. ReadElementString moves forward only, so
        /// an element that is missing, renamed or out of place throws XmlException instead of being
        /// skipped.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            // Expects the reader to be positioned on a ConfigInfo_2 start element.
            reader.ReadStartElement("ConfigInfo_2");
            // The XML name is "PrestartTime", not the field's spelling "PreStartTime"; keep the
            // element name if the field is renamed.
            _PreStartTime = reader.ReadElementString("PrestartTime");       //v2.0.7.2, 충/방전 시 Precharge 대기시간(ms)
            // The element names "PofPIDofStartupCV" and "PofPIDofStartupCC" contain "of", unlike
            // the property names.
            _PofPIDStartupCV = reader.ReadElementString("PofPIDofStartupCV"); //v2.0.7.2, CV기동 동작 중 BPC의 CV전압값과 CV명령 전압값의 차이
            _PofPIDStartupCC = reader.ReadElementString("PofPIDofStartupCC"); //v2.0.7.2, CC기동 동작 중 BPC의 CC전류값과 CC명령 전류값의 차이
            _PrestartVolt = reader.ReadElementString("PrestartVolt");       //v2.0.7.3, DCIR 측정 대기 상태에서의 전압값(#Over전압으로 측정 시 = CELL모드 ch의 상한전압값, V단위)
            _PrestartCurr = reader.ReadElementString("PrestartCurr");       //v2.0.7.3, DCIR 측정 대기 상태에서의 전류값(0.001mA단위)
            _ChgDisClipValue = reader.ReadElementString("ChgDisClipValue"); //v2.0.7.3, 충전 또는 방전 시작 직후 BPC전압 검출 실패로 D/A출력(0.001A단위)이 급변하여 발생하는 문제 방지
            _PatternClipValue = reader.ReadElementString("PatternClipValue");   //v2.0.7.3, 여러스텝에서 같은 전류 D/A출력값(0.001A단위) 설정 시 급변하여 발생하는 전압 출렁임 방지
            _UpperUnderOffsetVolt = reader.ReadElementString("UpperUnderOffsetVolt");   //v2.0.7.9, 상/하한전압 검출 시 전압 검출오차 보상을 위한 Offset(node Volt단위)
            _ChgInitialDacRef = reader.ReadElementString("ChgInitialDacRef");       //v2.0.9.1, 충전 시작시 init_ref 전류값(package Amp단위)
            _DisInitialDacRef = reader.ReadElementString("DisInitialDacRef");       //v2.0.9.1, 방전 시작시 init_ref 전류값(package Amp단위)
            _InitialDacCalFlag = reader.ReadElementString("InitialDacCalFlag");      //v2.0.9.1, Zero전류보정 12A 측정 Off or On 설정
            _CVDacCalFlag = reader.ReadElementString("CVDacCalFlag");               //v2.0.9.1, CV Stage 7A Zero DAC 자동보정 Off or On 설정
            _CVLimit_VoltOffset = reader.ReadElementString("CVLimit_VoltOffset");   //v2.0.9.1, CV전압충전 Current Limit 전압 Setting (V단위)
            _CVLimit_Current_Dac = reader.ReadElementString("CVLimit_Current_Dac");  //v2.0.9.1, CV전압충전 Current Limit DAC 전류 Setting (1mA단위)
            _CVLimit_NocalDac_Value = reader.ReadElementString("CVLimit_NocalDac_Value");   //v2.0.9.1, CV downstate 전류 refererence (1mA단위)
            _ChgMaxCapacity = reader.ReadElementString("ChgMaxCapacity");           //v2.0.9.1, 충전 용량 상한 설정
            _DisMaxCapacity = reader.ReadElementString("DisMaxCapacity");           //v2.0.9.1, 방전 용량 상한 설정
            _ChgMaxWh = reader.ReadElementString("ChgMaxWh");                       //v2.0.9.1, 충전 전력량 Over 설정
            _DisMaxWh = reader.ReadElementString("DisMaxWh");                       //v2.0.9.1, 방전 전력량 Over 설정
            _SoftOcpBias2 = reader.ReadElementString("SoftOcpBias2");               //v2.0.9, Condition에 설정된 SoftOCP Bias를 초과하는 qth 값(Node 전류단위)
            _It_Current_Mask_Time = reader.ReadElementString("It_Current_Mask_Time");   //v2.0.9, Current 출렁임 noise 제거 위한 mask 시간(ms단위)
            // Consumes the closing tag so the caller's reader is left just after this element.
            reader.ReadEndElement();
        }
        /// <summary>
        /// WriteXml emits nothing, so serializing this object produces an empty ConfigInfo_2
        /// element that ReadXml cannot read back.
        /// </summary>
        public void WriteXml(XmlWriter writer) { }
    }
}
