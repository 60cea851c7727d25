/*
 * Holds one model definition read from XML: an ID attribute, many scalar settings kept as raw
 * strings, and nested objects for special functions, kill functions, PID, configuration and pulse
 * discharge options. ReadXml consumes the Model element strictly in sequence. It takes the first
 * attribute as the ID, reads each child element by exact name, hands the reader to each nested
 * object's own ReadXml at its slot, and finishes with the closing tag. Only some fields have
 * properties, and writing is not supported: GetSchema and WriteXml throw.
 */
namespace MelmeVo
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;

	using MelmeVo;
	//モデル定義クラス
	[Serializable()]
	public class Model : IXmlSerializable
	{
		/// <summary>
		/// Filled from the first attribute of the Model element, whatever that attribute's name.
		/// </summary>
		string _ID;
		string _Name;
		string _XmlRevision;//形式識別子

		/// <summary>
		/// These settings are stored as the raw element text, and nothing in this class parses or
		/// range-checks them.
		/// </summary>
		string _PowerModules;//対象モジュール
		string _Rewritable;//書換可否
		string _StandardModel;//標準モデル
		/// <summary>
		/// Special and kill functions have no property here; they are reachable only through
		/// ReadXml.
		/// </summary>
		SpecialFunctions _SpecialFunctions;//特殊機能
		KillFunctions _KillFunctions;//閾値機能
		string _VoltChg;//電圧（充電）
		string _VoltDis;//電圧（放電）
		string _CurrChg;//電流（充電）
		string _CurrDis;//電流（放電）
		string _WattChg;//電力（充電）
		string _WattDis;//電力（放電）
		string _ItCurr;//電流値(IT用)
		string _MaxVolt;//最大電圧
		string _CutoffVolt;//放電下限電圧
		string _CapVolt;//容量計算電圧
		string _Dv;//ΔV
		string _DvMaskTime;//ΔV終了判定マスク時間
		string _MaxTemp;//最大温度
		string _DtDt;//単位時間温度変化
		string _NomiCapa;//定格容量
		/// <summary>
		/// Monitor and edit format strings come in pairs and are read pairwise in this same order.
		/// </summary>
		string _VoltFormat;//電圧モニタ用文字列
		string _VoltFormatEdit;//電圧編集用文字列
		string _CurrFormat;//電流モニタ用文字列
		string _CurrFormatEdit;//電流編集用文字列
		string _WattFormat;//電力モニタ用文字列
		string _WattFormatEdit;//電力編集用文字列
		string _TempFormat;//温度モニタ用文字列
		string _TempFormatEdit;//温度編集用文字列
		string _ResisFormat;//抵抗値用文字列
		string _ResisFormatEdit;//抵抗値編集用文字列
		string _NumDischargePulse;//放電パルス検出数
		string _SoftOvp;//ソフトウェア過電圧（LC）
		string _SoftUvp;//ソフトウェア低電圧（LC）
		string _SoftOcpBias;//ソフトウェア過電流におけるバイアス（LC）
		string _SoftOah;//ソフトウェア過Ａｈ（LC）
		string _SoftOtp;//ソフトウェア過温度（LC）
		string _MpSoftOvp;//MP用ソフトウェア過電圧（MP）
		string _MpSoftUvp;//MP用ソフトウェア低電圧（MP）
		string _MpSoftOtp;//MP用ソフトウェア過温度（MP）
		string _MpSoftUnbal;//MP用ソフトウェア不均衡（MP）
		/// <summary>
		/// The last three MP values are read after MpSoftUnbal in exactly this order.
		/// </summary>
		string _MpMaxVolt;
		string _MpMaxTemp;
		string _MpCutVolt;
		string _HardOvp;//ハードウェア過電圧
		string _HardUvp;//ハードウェア低電圧
		string _HardOcp;//ハードウェア過電流
		string _DeltaT;//内部温度変化量
		string _DeltaV;//内部電圧変化量
		string _DeltaI;//内部電流変化量
		string _KLowRangeCurr;//[カイ低レンジ電流]
		string _OLowRangeCurr;//[オ－低レンジ電流]
		/// <summary>
		/// Each conversion ratio has an Ex partner that is read right after it.
		/// </summary>
		string _ConvRatioCurr;
		string _ConvRatioCurrEx;
		string _ConvRatioVolt;
		string _ConvRatioVoltEx;
		string _ConvRatioWatt;
		string _ConvRatioWattEx;
		string _ConvRatioTemp;
		string _ConvRatioTempEx;
		string _ConvRatioResis;
		string _ConvRatioResisEx;
		string _ConvRatioHardOvpUvp;
		string _ConvRatioHardOcp;
		string _UnitPerFrame;//ユニット数/フレーム
		string _ChannelPerFrame;//接続ch数/フレーム
		string _ChannelPerUnit;//ユニットあたりのch数
		/// <summary>
		/// The nested objects are replaced wholesale through their properties; one set to null
		/// makes a later ReadXml throw.
		/// </summary>
		PIDInfo _PIDInfo;
		ConfigInfo _ConfigInfo;
		ConfigInfo_1 _ConfigInfo_1;
		ConfigInfo_2 _ConfigInfo_2;
		ConfigInfo_3 _ConfigInfo_3;
		PulseDischargeOpt _PulseDischargeOpt;

		#region プロパティ
		/// <summary>
		/// ID
		/// </summary>
		public string ID { get { return this._ID; } set { this._ID = value; } }
		/// <summary>
		/// Xml定義書き換え用に追加
		/// 形式識別子
		/// </summary>
		public string XmlRevision { get { return this._XmlRevision; } set { this._XmlRevision = value; } }
		/// <summary>
		/// Xml定義書き換え用に追加
		/// 電圧（充電）
		/// </summary>
		public string VoltChg { get { return this._VoltChg; } set { this._VoltChg = value; } }
		/// <summary>
		/// Xml定義書き換え用に追加
		/// 電圧（放電）
		/// </summary>
		public string VoltDis { get { return this._VoltDis; } set { this._VoltDis = value; } }
		/// <summary>
		/// Xml定義書き換え用に追加
		/// 電流（充電）
		/// </summary>
		public string CurrChg { get { return this._CurrChg; } set { this._CurrChg = value; } }
		/// <summary>
		/// Xml定義書き換え用に追加
		/// 電流（放電）
		/// </summary>
		public string CurrDis { get { return this._CurrDis; } set { this._CurrDis = value; } }
		/// <summary>
		///  Xml定義書き換え用に追加
		///  電力（充電）
		/// </summary>
		public string WattChg { get { return this._WattChg; } set { this._WattChg = value; } }
		/// <summary>
		/// Xml定義書き換え用に追加
		/// 電力（放電）
		/// </summary>
		public string WattDis { get { return this._WattDis; } set { this._WattDis = value; } }
		/// <summary>
		/// Xml定義書き換え用に追加
		/// 「ソフトウェア過電流におけるバイアス（LC）」をMonUpdate,CCLimitで
		/// 参照できるようにする。
		/// </summary>
		public string SoftOcpBias { get { return _SoftOcpBias; } set { _SoftOcpBias = value; } }
		/// <summary>
		/// PIDInfo
		/// </summary>
		public PIDInfo PIDInfo { get { return this._PIDInfo; } set { this._PIDInfo = value; } }
		/// <summary>
		/// ConfigInfo
		/// </summary>
		public ConfigInfo ConfigInfo { get { return this._ConfigInfo; } set { this._ConfigInfo = value; } }
		/// <summary>
		/// ConfigInfo_1
		/// </summary>
		public ConfigInfo_1 ConfigInfo_1 { get { return this._ConfigInfo_1; } set { this._ConfigInfo_1 = value; } }
		/// <summary>
		/// ConfigInfo_2
		/// </summary>
		public ConfigInfo_2 ConfigInfo_2 { get { return this._ConfigInfo_2; } set { this._ConfigInfo_2 = value; } }
		/// <summary>
		/// ConfigInfo_3
		/// </summary>
		public ConfigInfo_3 ConfigInfo_3 { get { return this._ConfigInfo_3; } set { this._ConfigInfo_3 = value; } }
		/// <summary>
		/// パルス放電オプション定義
		/// </summary>
		public PulseDischargeOpt PulseDischargeOpt { get { return this._PulseDischargeOpt; } set { this._PulseDischargeOpt = value; } }
		#endregion プロパティ

		#region 要素名
		/// <summary>
		/// Must equal the element name in the file; ReadStartElement checks it and throws
		/// XmlException on a mismatch.
		/// </summary>
		public const String ElementName = "Model";
		#endregion

		#region コンストラクタ

		/// <summary>コンストラクタ</summary>
		public Model() {
			// The nested objects are created up front because ReadXml fills the existing instances
			// instead of constructing them.
			this._SpecialFunctions = new SpecialFunctions();
			this._KillFunctions = new KillFunctions();
			this._PIDInfo = new PIDInfo();
			this._ConfigInfo = new ConfigInfo();
			this._ConfigInfo_1 = new ConfigInfo_1();
			this._ConfigInfo_2 = new ConfigInfo_2();
			this._ConfigInfo_3 = new ConfigInfo_3();
			this._PulseDischargeOpt = new PulseDischargeOpt();


		}
		#endregion コンストラクタ

		#region IXmlSerializable メンバ
		public System.Xml.Schema.XmlSchema GetSchema() {
			throw new NotImplementedException();
		}

		/// <summary>
		/// XMLの読込
		/// </summary>
		/// <param name="reader"></param>
		public void ReadXml(System.Xml.XmlReader reader) {


			// The ID is taken before ReadStartElement, which moves past the element's attributes.
			// It is read by position, so attribute order matters, and an element with no
			// attributes makes GetAttribute(0) throw ArgumentOutOfRangeException.
			_ID = reader.GetAttribute(0);
			reader.ReadStartElement(ElementName);



			// ReadElementString(name) requires the next element to have exactly this name and
			// text-only content, so each element must appear once and in this order; a missing,
			// renamed or reordered element throws XmlException.
			this._Name = reader.ReadElementString("Name");
			this._XmlRevision = reader.ReadElementString("XmlRevision");

			//対象モジュール
			this._PowerModules = reader.ReadElementString("PowerModules");
			this._Rewritable = reader.ReadElementString("Rewritable");
			this._StandardModel = reader.ReadElementString("StandardModel");
			// The nested readers consume their own elements from the same reader and must leave it
			// on the next sibling, VoltChg here, or the following read fails.
			this._SpecialFunctions.ReadXml(reader);
			this._KillFunctions.ReadXml(reader);
			this._VoltChg = reader.ReadElementString("VoltChg");
			this._VoltDis = reader.ReadElementString("VoltDis");
			this._CurrChg = reader.ReadElementString("CurrChg");
			this._CurrDis = reader.ReadElementString("CurrDis");
			this._WattChg = reader.ReadElementString("WattChg");
			this._WattDis = reader.ReadElementString("WattDis");
			this._ItCurr = reader.ReadElementString("ItCurr");
			this._MaxVolt = reader.ReadElementString("MaxVolt");
			this._CutoffVolt = reader.ReadElementString("CutoffVolt");
			this._CapVolt = reader.ReadElementString("CapVolt");
			this._Dv = reader.ReadElementString("Dv");
			this._DvMaskTime = reader.ReadElementString("DvMaskTime");
			this._MaxTemp = reader.ReadElementString("MaxTemp");
			this._DtDt = reader.ReadElementString("DtDt");
			this._NomiCapa = reader.ReadElementString("NomiCapa");

			this._VoltFormat = reader.ReadElementString("VoltFormat");
			this._VoltFormatEdit = reader.ReadElementString("VoltFormatEdit");
			this._CurrFormat = reader.ReadElementString("CurrFormat");
			this._CurrFormatEdit = reader.ReadElementString("CurrFormatEdit");
			this._WattFormat = reader.ReadElementString("WattFormat");
			this._WattFormatEdit = reader.ReadElementString("WattFormatEdit");
			this._TempFormat = reader.ReadElementString("TempFormat");
			this._TempFormatEdit = reader.ReadElementString("TempFormatEdit");
			this._ResisFormat = reader.ReadElementString("ResisFormat");
			this._ResisFormatEdit = reader.ReadElementString("ResisFormatEdit");

			// パルス充放電用に増やした
			this._NumDischargePulse = reader.ReadElementString("NumDischargePulse");

			#region LC保護閾値
			this._SoftOvp = reader.ReadElementString("SoftOvp");
			this._SoftUvp = reader.ReadElementString("SoftUvp");
			this._SoftOcpBias = reader.ReadElementString("SoftOcpBias");
			this._SoftOah = reader.ReadElementString("SoftOah");
			this._SoftOtp = reader.ReadElementString("SoftOtp");
			#endregion LC保護閾值

			#region MP保護閾値
			this._MpSoftOvp = reader.ReadElementString("MpSoftOvp");
			this._MpSoftUvp = reader.ReadElementString("MpSoftUvp");
			this._MpSoftOtp = reader.ReadElementString("MpSoftOtp");
			this._MpSoftUnbal = reader.ReadElementString("MpSoftUnbal");
			this._MpMaxVolt = reader.ReadElementString("MpMaxVolt");
			this._MpMaxTemp = reader.ReadElementString("MpMaxTemp");
			this._MpCutVolt = reader.ReadElementString("MpCutVolt");
			#endregion MP保護閾値

			#region PC保護閾値
			// Hardware limits come after the MP block and before the internal change amounts.
			this._HardOvp = reader.ReadElementString("HardOvp");
			this._HardUvp = reader.ReadElementString("HardUvp");
			this._HardOcp = reader.ReadElementString("HardOcp");


			#endregion PC保護閾値

			this._DeltaT = reader.ReadElementString("DeltaT");
			this._DeltaV = reader.ReadElementString("DeltaV");
			this._DeltaI = reader.ReadElementString("DeltaI");
			this._KLowRangeCurr = reader.ReadElementString("KLowRangeCurr");
			this._OLowRangeCurr = reader.ReadElementString("OLowRangeCurr");

			#region 変換比率閾値
			this._ConvRatioCurr = reader.ReadElementString("ConvRatioCurr");
			this._ConvRatioCurrEx = reader.ReadElementString("ConvRatioCurrEx");
			
			this._ConvRatioVolt = reader.ReadElementString("ConvRatioVolt");
			this._ConvRatioVoltEx = reader.ReadElementString("ConvRatioVoltEx");
			
			this._ConvRatioWatt = reader.ReadElementString("ConvRatioWatt");
			this._ConvRatioWattEx = reader.ReadElementString("ConvRatioWattEx");

			this._ConvRatioTemp = reader.ReadElementString("ConvRatioTemp");
			this._ConvRatioTempEx = reader.ReadElementString("ConvRatioTempEx");

			this._ConvRatioResis = reader.ReadElementString("ConvRatioResis");
			this._ConvRatioResisEx = reader.ReadElementString("ConvRatioResisEx");

			this._ConvRatioHardOvpUvp = reader.ReadElementString("ConvRatioHardOvpUvp");
			this._ConvRatioHardOcp = reader.ReadElementString("ConvRatioHardOcp");
			#endregion

			// Frame and unit sizes are kept as text; no numbers are derived from them here.
			this._UnitPerFrame = reader.ReadElementString("UnitPerFrame");
			this._ChannelPerFrame = reader.ReadElementString("ChannelPerFrame");
			this._ChannelPerUnit = reader.ReadElementString("ChannelPerUnit");

			this._PIDInfo.ReadXml(reader);
			this._ConfigInfo.ReadXml(reader);

			this._ConfigInfo_1.ReadXml(reader);
			// PulseDischargeOpt is read between ConfigInfo_1 and ConfigInfo_2, so the file must
			// follow this call order, not the field declaration order.
			this._PulseDischargeOpt.ReadXml(reader);
			this._ConfigInfo_2.ReadXml(reader);
			this._ConfigInfo_3.ReadXml(reader);

			// Consumes the closing Model tag; any extra child element left after ConfigInfo_3
			// makes this call throw.
			reader.ReadEndElement();
		}

		/// <summary>
		/// XMLの書込
		/// 未実装
		/// </summary>
		/// <param name="writer"></param>
		public void WriteXml(System.Xml.XmlWriter writer) {
			// Because writing throws, a Model can be loaded through XmlSerializer but not saved
			// through it.
			throw new NotImplementedException();
		}
		#endregion IXmlSerializable メンバ

	}
}
