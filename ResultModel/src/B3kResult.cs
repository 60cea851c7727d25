/*
 * Holds one result record for a Pfx2500-based model as an array of IKiValue slots, indexed by
 * constants from AbstractResult. It moves that record between a DAO recordset, .NET serialization
 * and a raw byte buffer. The Pfx2500 constructors fill the slots through Constractor, and the
 * Recordset constructor then lets each slot load itself from the current row. SetRecord appends a
 * row from the slots and scalar fields, while GetObjectData and the protected constructor
 * round-trip the same data under matching keys. BinaryDeSerialze refreshes most slots from a byte
 * array, and IsFinish and SetSl01FinCode report and record how a sequence ended.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization;

using dao;
using MelmeVo;
using ConditionModel;

namespace ResultModel
{
	/// <summary>
	/// B3kResultt の概要の説明です。
	/// </summary>
	[Serializable]
	public class B3kResult : AbstractResult, ISerializable, IDisposable
	{
		/// <summary>
		/// Model ID taken from the Pfx2500 or parsed from the serialized "ModelId" string;
		/// GetObjectData writes it back as "ID_" followed by the number.
		/// </summary>
		private int _ModelID;

		/// <summary>
		/// Builds the slot array for both Pfx2500 constructors. Most slots come from the Pfx2500's
		/// GetResult…Clone and GetRes…Clone methods, while FinishedBy, FinishedByRest and five
		/// DefaultValue slots are created here. Only the indices assigned below are filled; any
		/// other index below _Terminator stays null.
		/// </summary>
		private void Constractor(Pfx2500 pfx2500)
		{
			// Sized by _Terminator, the same length the deserializing constructor uses, so
			// "Values{i}" keys line up between GetObjectData and deserialization.
			Values = new IKiValue[_Terminator];
			//
			Values[_Header] = pfx2500.GeResultHeaderClone();					//_Header = 5,
			Values[_FinishedBy] = new FinishedBy();								//_FinishedBy,
			// The names "SeqNo_Repeat_ProfNo" and "Type" are the column names SetRecord fills from
			// this slot and the _ProfileKind slot; SetRecord fills the ProfileName, StartTime and
			// EndTime columns from its arguments instead.
			Values[_SequenceNo] = new DefaultValue(0, "SeqNo_Repeat_ProfNo", "", 40);	//_SequenceNo,
			Values[_ProfileKind] = new DefaultValue(0, "Type", "", 40);					//_ProfileKind,
			Values[_ProfileName] = new DefaultValue(0, "ProfileName", "", 40);			//_ProfileName,
			Values[_StartDateTime] = new DefaultValue(0, "StartTime", "", 40);			//_StartDateTime,
			Values[_EndDateTime] = new DefaultValue(0, "EndTime", "", 40);				//_EndDateTime,
			Values[_MaxVoltage] = pfx2500.GetResultMaxVoltageClone();			//_MaxVoltage,
			Values[_MinVoltage] = pfx2500.GetResultMinVoltageClone();			//_MinVoltage,
			Values[_ChgMaxPower] = pfx2500.GetResultChgMaxPowerClone();			//_ChgMaxPower,
			Values[_DisMaxPower] = pfx2500.GetResultDisMaxPowerClone();			//_DisMaxPower,
			Values[_Capacity] = pfx2500.GetResultCapacityClone();					//_Capacity,
			Values[_Power] = pfx2500.GetResultPowerClone();						//_Power,
			Values[_StartSOC] = pfx2500.GetResultStartSOCClone();					//_StartSOC,
			Values[_EndSOC] = pfx2500.GetResultEndSOCClone();						//_EndSOC,
			Values[_MaxTemperature] = pfx2500.GetResultMaxTemperatureClone();	//_MaxTemperature,
			Values[_ElapsedTime] = pfx2500.GetResultElapsedTimeClone();			//_ElapsedTime,
			Values[_OpenVoltage] = pfx2500.GetResultOpenVoltageClone();			//_OpenVoltage,
			Values[_OpenTemperature] = pfx2500.GetResultOpenTemperatureClone();	//_OpenTemperature,
			Values[_OpenCurrent] = pfx2500.GetResultOpenCurrentClone();			//_OpenCurrent,
			Values[_CutVoltage] = pfx2500.GetResultCutVoltageClone();				//_CutVoltage,
			Values[_CutCurrent] = pfx2500.GetResultCutCurrentClone();				//_CutCurrent,
			Values[_CutTemperature] = pfx2500.GetResultCutTemperatureClone();	//_CutTemperature,
			Values[_CellCutVoltage] = pfx2500.GetResultCellCutVoltageClone();
			Values[_CellCutTemperature] = pfx2500.GetResultCellCutTemperatureClone();
			Values[_CellUnbalance] = pfx2500.GetResultCellUnbalanceVoltageClone();
			Values[_RestFinishedBy] = new FinishedByRest();						//_RestFinishedBy,
			Values[_RestElapsedTime] = pfx2500.GetResultRestElapsedTimeClone();	//_RestElapsedTime,
			Values[_RestTemperature] = pfx2500.GetResultRestCutTemperatureClone();	//_RestTemperature,
			Values[_GroupMaxVoltagePFXSlotNo] = pfx2500.GetResGroupMaxVoltagePFXSlotNoClone();//_GroupMaxVoltagePFXSlotNo,
			Values[_GroupMaxVoltageSLNo] = pfx2500.GetResGroupMaxVoltageSLNoClone();			//_GroupMaxVoltageSLNo,
			Values[_GroupMaxVoltageSLSlotNo] = pfx2500.GetResGroupMaxVoltageSLSlotNoClone();	//_GroupMaxVoltageSLSlotNo,
			Values[_GroupMaxVoltageTermNo] = pfx2500.GetResGroupMaxVoltageTermNoClone();		//_GroupMaxVoltageTermNo,
			Values[_GroupMaxVoltage] = pfx2500.GetResGroupMaxVoltageClone();						//_GroupMaxVoltage,
			Values[_GroupMinVoltagePFXSlotNo] = pfx2500.GetResGroupMinVoltagePFXSlotNoClone();//_GroupMinVoltagePFXSlotNo,
			Values[_GroupMinVoltageSLNo] = pfx2500.GetResGroupMinVoltageSLNoClone();			//_GroupMinVoltageSLNo,
			Values[_GroupMinVoltageSLSlotNo] = pfx2500.GetResGroupMinVoltageSLSlotNoClone();	//_GroupMinVoltageSLSlotNo,
			Values[_GroupMinVoltageTermNo] = pfx2500.GetResGroupMinVoltageTermNoClone();		//_GroupMinVoltageTermNo,
			Values[_GroupMinVoltage] = pfx2500.GetResGroupMinVoltageClone();						//_GroupMinVoltage,
			Values[_FinGroupMaxVoltagePFXSlotNo] = pfx2500.GetResFinGroupMaxVoltagePFXSlotNoClone();//_FinGroupMaxVoltagePFXSlotNo,
			Values[_FinGroupMaxVoltageSLNo] = pfx2500.GetResFinGroupMaxVoltageSLNoClone();			//_FinGroupMaxVoltageSLNo,
			Values[_FinGroupMaxVoltageSLSlotNo] = pfx2500.GetResFinGroupMaxVoltageSLSlotNoClone();	//_FinGroupMaxVoltageSLSlotNo,
			Values[_FinGroupMaxVoltageTermNo] = pfx2500.GetResFinGroupMaxVoltageTermNoClone();		//_FinGroupMaxVoltageTermNo,
			Values[_FinGroupMaxVoltage] = pfx2500.GetResFinGroupMaxVoltageClone();						//_FinGroupMaxVoltage,
			Values[_FinGroupMinVoltagePFXSlotNo] = pfx2500.GetResFinGroupMinVoltagePFXSlotNoClone();//_FinGroupMinVoltagePFXSlotNo,
			Values[_FinGroupMinVoltageSLNo] = pfx2500.GetResFinGroupMinVoltageSLNoClone();			//_FinGroupMinVoltageSLNo,
			Values[_FinGroupMinVoltageSLSlotNo] = pfx2500.GetResFinGroupMinVoltageSLSlotNoClone();	//_FinGroupMinVoltageSLSlotNo,
			Values[_FinGroupMinVoltageTermNo] = pfx2500.GetResFinGroupMinVoltageTermNoClone();		//_FinGroupMinVoltageTermNo,
			Values[_FinGroupMinVoltage] = pfx2500.GetResFinGroupMinVoltageClone();					//_FinGroupMinVoltage,

			OutPutLen = 109;
			//
			Values[_Header].SetValue(ActionMode.IN_RANGE, 115);
			//
		}

		/// <summary>
		/// Runs only the base constructor and does not call Constractor, so this class fills no
		/// slot here.
		/// </summary>
		public B3kResult()
			: base()
		{
		}


		#region "ストラクチャ"
		/// <summary>
		/// Stores the model ID first, then fills the slots through Constractor; the Recordset
		/// constructor chains here before it reads its row.
		/// </summary>
		public B3kResult(Pfx2500 pfx2500)
		{
			//
			this._ModelID = pfx2500.ModelID;
			//
			Constractor(pfx2500);
			//
		}
		/// <summary>
		/// 逆シリアル化のためのコンストラクタです。
		/// </summary>
		/// <param name="info">ストリーム上にシリアル化されたオブジェクトを保持している SerializationInfo。</param>
		/// <param name="context">転送元に関する文脈情報を持っている StreamingContext。</param>
		protected B3kResult(SerializationInfo info, StreamingContext context)
		{
			//
			Pfx2500 pfx = new Pfx2500();
			// Every slot is taken from the stream rather than from Pfx2500 methods. Constractor is
			// not called, so OutPutLen and the header's IN_RANGE setting are not applied in this
			// constructor.
			this.Values = new IKiValue[this._Terminator];
			//
			#region "DeSerialize"
			//
			//ModelID + is
			string s = (string)info.GetValue("ModelId", typeof(string));
			// Removes the "ID_" prefix that GetObjectData adds, so "ID_7" becomes "7" and parses
			// to 7. Text that is not a whole int after the prefix is removed makes Int32.Parse
			// throw.
			this._ModelID = Int32.Parse(s.Replace("ID_", ""));
			pfx.setModelID(this._ModelID);
			//
			for (int i = 0; i < this.Values.Length; i++)
			{
				// Keys "Values0" to "Values{n-1}" must match GetObjectData; a missing key makes
				// SerializationInfo.GetValue throw SerializationException.
				this.Values[i] = (IKiValue)info.GetValue(("Values" + i), typeof(IKiValue));
			}
			//
			FileName = info.GetString("FileName");
			// These typed getters pair with the AddValue calls in GetObjectData: TotalCycle,
			// SeqNo, ProfNo and ProfCnt are read as UInt32 and OPNum as Int32.
			_TotalCycle = info.GetUInt32("TotalCycle");
			//
			_StartTime = info.GetString("StartTime");
			_EndTime = info.GetString("EndTime");
			//
			_SeqNo = info.GetUInt32("SeqNo");
			_ProfNo = info.GetUInt32("ProfNo");
			_ProfCnt = info.GetUInt32("ProfCnt");
			_OPNum = info.GetInt32("OPNum");
			_sProfileName = info.GetString("sProfileName");
			_sProfileKind = info.GetString("sProfileKind");

			//
			#endregion
		}

		/// <summary>
		/// Chains to the Pfx2500 constructor so every slot exists, then loads scalar fields and
		/// each slot from the current row of dbRs. FileName is read from the FileName2 column,
		/// which SetRecord fills from _FileName, not from the FileName column.
		/// </summary>
		public B3kResult(dao.Recordset dbRs, Pfx2500 pfx2500)
			: this(pfx2500)
		{
			//
			FileName = ((dao.Field)dbRs.Fields["FileName2"]).Value.ToString();
			// uint.Parse throws FormatException on empty or non-numeric text and OverflowException
			// on negative values, so these columns must hold non-negative integers.
			_TotalCycle = uint.Parse(((dao.Field)dbRs.Fields["TotalCycle"]).Value.ToString());
			//
			_StartTime = ((dao.Field)dbRs.Fields["StartTime"]).Value.ToString();
			_EndTime = ((dao.Field)dbRs.Fields["EndTime"]).Value.ToString();
			//
			_SeqNo = uint.Parse(((dao.Field)dbRs.Fields["SeqNo"]).Value.ToString());
			_ProfNo = uint.Parse(((dao.Field)dbRs.Fields["ProfNo"]).Value.ToString());
			_ProfCnt = uint.Parse(((dao.Field)dbRs.Fields["ProfCnt"]).Value.ToString());
			_OPNum = Int32.Parse(((dao.Field)dbRs.Fields["OPNum"]).Value.ToString());
			_sProfileName = ((dao.Field)dbRs.Fields["sProfileName"]).Value.ToString();
			_sProfileKind = ((dao.Field)dbRs.Fields["sProfileKind"]).Value.ToString();
			//
			Values[_FinishedBy].SetValue(dbRs);									//_FinishedBy,
			Values[_SequenceNo].SetValue(dbRs);									//_SequenceNo,
			Values[_ProfileKind].SetValue(dbRs);								//_ProfileKind,
			Values[_ProfileName].SetValue(dbRs);								//_ProfileName,
			Values[_StartDateTime].SetValue(dbRs);								//_StartDateTime,
			Values[_EndDateTime].SetValue(dbRs);								//_EndDateTime,
			Values[_MaxVoltage].SetValue(dbRs);									//_MaxVoltage,
			Values[_MinVoltage].SetValue(dbRs);									//_MinVoltage,
			Values[_ChgMaxPower].SetValue(dbRs);								//_ChgMaxPower,
			Values[_DisMaxPower].SetValue(dbRs);								//_DisMaxPower,
			Values[_Capacity].SetValue(dbRs);										//_Capacity,
			Values[_Power].SetValue(dbRs);										//_Power,
			Values[_StartSOC].SetValue(dbRs);										//_StartSOC,
			Values[_EndSOC].SetValue(dbRs);										//_EndSOC,
			Values[_MaxTemperature].SetValue(dbRs);								//_MaxTemperature,
			Values[_ElapsedTime].SetValue(dbRs);								//_ElapsedTime,
			Values[_OpenVoltage].SetValue(dbRs);								//_OpenVoltage,
			Values[_OpenTemperature].SetValue(dbRs);							//_OpenTemperature,
			Values[_OpenCurrent].SetValue(dbRs);								//_OpenCurrent,
			Values[_CutVoltage].SetValue(dbRs);									//_CutVoltage,
			Values[_CutCurrent].SetValue(dbRs);									//_CutCurrent,
			Values[_CutTemperature].SetValue(dbRs);								//_CutTemperature,
			Values[_CellCutVoltage].SetValue(dbRs);								//_CellCutVoltage,
			Values[_CellCutTemperature].SetValue(dbRs);							//_CellCutTemperature,
			Values[_CellUnbalance].SetValue(dbRs);								//_CellUnbalance),
			Values[_RestFinishedBy].SetValue(dbRs);								//_RestFinishedBy,
			Values[_RestElapsedTime].SetValue(dbRs);							//_RestElapsedTime,
			Values[_RestTemperature].SetValue(dbRs);							//_RestTemperature,
			Values[_GroupMaxVoltagePFXSlotNo].SetValue(dbRs);					//_GroupMaxVoltagePFXSlotNo,
			Values[_GroupMaxVoltageSLNo].SetValue(dbRs);						//_GroupMaxVoltageSLNo,
			Values[_GroupMaxVoltageSLSlotNo].SetValue(dbRs);					//_GroupMaxVoltageSLSlotNo,
			Values[_GroupMaxVoltageTermNo].SetValue(dbRs);						//_GroupMaxVoltageTermNo,
			Values[_GroupMaxVoltage].SetValue(dbRs);							//_GroupMaxVoltage,
			Values[_GroupMinVoltagePFXSlotNo].SetValue(dbRs);					//_GroupMinVoltagePFXSlotNo,
			Values[_GroupMinVoltageSLNo].SetValue(dbRs);						//_GroupMinVoltageSLNo,
			Values[_GroupMinVoltageSLSlotNo].SetValue(dbRs);					//_GroupMinVoltageSLSlotNo,
			Values[_GroupMinVoltageTermNo].SetValue(dbRs);						//_GroupMinVoltageTermNo,
			Values[_GroupMinVoltage].SetValue(dbRs);							//_GroupMinVoltage,
			Values[_FinGroupMaxVoltagePFXSlotNo].SetValue(dbRs);				//_FinGroupMaxVoltagePFXSlotNo,
			Values[_FinGroupMaxVoltageSLNo].SetValue(dbRs);						//_FinGroupMaxVoltageSLNo,
			Values[_FinGroupMaxVoltageSLSlotNo].SetValue(dbRs);					//_FinGroupMaxVoltageSLSlotNo,
			Values[_FinGroupMaxVoltageTermNo].SetValue(dbRs);					//_FinGroupMaxVoltageTermNo,
			Values[_FinGroupMaxVoltage].SetValue(dbRs);							//_FinGroupMaxVoltage,
			Values[_FinGroupMinVoltagePFXSlotNo].SetValue(dbRs);				//_FinGroupMinVoltagePFXSlotNo,
			Values[_FinGroupMinVoltageSLNo].SetValue(dbRs);						//_FinGroupMinVoltageSLNo,
			Values[_FinGroupMinVoltageSLSlotNo].SetValue(dbRs);					//_FinGroupMinVoltageSLSlotNo,
			Values[_FinGroupMinVoltageTermNo].SetValue(dbRs);					//_FinGroupMinVoltageTermNo,
			Values[_FinGroupMinVoltage].SetValue(dbRs);							//_FinGroupMinVoltage,

			//
			OutPutLen = 109;
			// Applied again after the row is loaded, so the header ends with the same IN_RANGE and
			// 115 setting that Constractor gave it.
			Values[_Header].SetValue(ActionMode.IN_RANGE, 115);
			//
		}
		#endregion

		/// <summary>
		/// Exposes the MaxVoltage slot. Assigning replaces the slot object itself, so later
		/// SetRecord, GetObjectData and BinaryDeSerialze calls use the new object.
		/// </summary>
		public IKiValue KiMaxVoltage
		{
			get
			{
				return Values[_MaxVoltage];
			}
			set
			{
				this.Values[_MaxVoltage] = value;
			}
		}

		/// <summary>
		/// Same pattern for the MaxTemperature slot; a replacement object is what SetRecord writes
		/// to the MaxTemperature column.
		/// </summary>
		public IKiValue KiMaxTemperature
		{
			get
			{
				return Values[_MaxTemperature];
			}
			set
			{
				this.Values[_MaxTemperature] = value;
			}
		}

		//
		//SetRecordとIsFinishの修正禁止
		//

		#region "データベース"
		/// <summary>
		/// 
		/// </summary>
		/// <param name="dbRs"></param>
		/// <param name="cycle"></param>
		/// <param name="_SeqNo"></param>
		/// <param name="_ProfNo"></param>
		public override void SetRecord(Recordset dbRs, uint cycle, uint _SeqNo, uint _ProfNo, uint _RepeatCount
			, string filename
			, string SeqName
			, ProfileContainer pro
			, DateTime startTime
			, DateTime endTime
			)
		{

			// Appends one row: AddNew starts it, the assignments fill columns, and the Update at
			// the end commits it, so if anything throws in between, Update is not reached. The
			// _SeqNo and _ProfNo parameters shadow the fields of the same name, so those columns
			// get the arguments. FileName takes only the file-name part of filename, so a path
			// ending in run1.csv gives "run1.csv". The (int) casts on uint values above
			// int.MaxValue wrap to negative numbers under C#'s default unchecked context.
			dbRs.AddNew();
			//
			((dao.Field)dbRs.Fields["SeqName"]).Value = SeqName;
			((dao.Field)dbRs.Fields["ProfileName"]).Value = pro.Profile.ProfileName;
			((dao.Field)dbRs.Fields["FileName"]).Value = System.IO.Path.GetFileName(filename);
			((dao.Field)dbRs.Fields["FileName2"]).Value =this._FileName;
			((dao.Field)dbRs.Fields["CycleNo"]).Value = (int)cycle;
			((dao.Field)dbRs.Fields["TotalCycle"]).Value = (int)TotalCycle;
			((dao.Field)dbRs.Fields["SeqNo"]).Value = (int)_SeqNo;
			((dao.Field)dbRs.Fields["ProfNo"]).Value = (int)_ProfNo;
			((dao.Field)dbRs.Fields["Repeat"]).Value = (int)_RepeatCount;
			((dao.Field)dbRs.Fields["Category1"]).Value = pro.Profile.Category1;
			((dao.Field)dbRs.Fields["Category2"]).Value = pro.Profile.Category2;
			((dao.Field)dbRs.Fields["Date"]).Value = DateTime.Now.ToString();
			((dao.Field)dbRs.Fields["ProfileType"]).Value = pro.Profile.iProfileType.ToString();
			//

			((dao.Field)dbRs.Fields["FinishedBy"]).Value = Values[_FinishedBy].ToInt32();
			((dao.Field)dbRs.Fields["OpenVoltage"]).Value = Values[_OpenVoltage].ToDouble();
			((dao.Field)dbRs.Fields["OpenCurrent"]).Value = Values[_OpenCurrent].ToDouble();
			((dao.Field)dbRs.Fields["OpenTemperature"]).Value = Values[_OpenTemperature].ToDouble();
			//
			((dao.Field)dbRs.Fields["StartingVoltage"]).Value = Values[_StartingVoltage].ToDouble();
			((dao.Field)dbRs.Fields["StartingCurrent"]).Value = Values[_StartingCurrent].ToDouble();
			((dao.Field)dbRs.Fields["StartingTemperature"]).Value = Values[_StartingTemperature].ToDouble();
			//
			((dao.Field)dbRs.Fields["CutVoltage"]).Value = Values[_CutVoltage].ToDouble();
			((dao.Field)dbRs.Fields["CutCurrent"]).Value = Values[_CutCurrent].ToDouble();
			((dao.Field)dbRs.Fields["CutTemperature"]).Value = Values[_CutTemperature].ToDouble();
			((dao.Field)dbRs.Fields["ElapsedTime"]).Value = Values[_ElapsedTime].ToDouble();
			((dao.Field)dbRs.Fields["Capacity"]).Value = Values[_Capacity].ToDouble();
			((dao.Field)dbRs.Fields["Power"]).Value = Values[_Power].ToDouble();
			//
			((dao.Field)dbRs.Fields["MaxVoltage"]).Value = Values[_MaxVoltage].ToDouble();
			((dao.Field)dbRs.Fields["MinVoltage"]).Value = Values[_MinVoltage].ToDouble();
			((dao.Field)dbRs.Fields["MaxTemperature"]).Value = Values[_MaxTemperature].ToDouble();
			((dao.Field)dbRs.Fields["ChgMaxPower"]).Value = Values[_ChgMaxPower].ToDouble();
			((dao.Field)dbRs.Fields["DisMaxPower"]).Value = Values[_DisMaxPower].ToDouble();
			//
			((dao.Field)dbRs.Fields["StartSOC"]).Value = Values[_StartSOC].ToDouble();
			((dao.Field)dbRs.Fields["EndSOC"]).Value = Values[_EndSOC].ToDouble();
			((dao.Field)dbRs.Fields["StartTime"]).Value = startTime.ToString();
			((dao.Field)dbRs.Fields["EndTime"]).Value = endTime.ToString();
			//
			((dao.Field)dbRs.Fields["CellCutVoltage"]).Value = Values[_CellCutVoltage].ToDouble();
			((dao.Field)dbRs.Fields["CellCutTemperature"]).Value = Values[_CellCutTemperature].ToDouble();
			((dao.Field)dbRs.Fields["CellUnbalance"]).Value = Values[_CellUnbalance].ToDouble();
			//
			((dao.Field)dbRs.Fields["RestFinishedBy"]).Value = Values[_RestFinishedBy].ToString();
			((dao.Field)dbRs.Fields["RestElapsedTime"]).Value = Values[_RestElapsedTime].ToDouble();
			((dao.Field)dbRs.Fields["RestTemperature"]).Value = Values[_RestTemperature].ToDouble();

			((dao.Field)dbRs.Fields["GroupMaxVoltagePFXSlotNo"]).Value = Values[_GroupMaxVoltagePFXSlotNo].ToString();
			((dao.Field)dbRs.Fields["GroupMaxVoltageSLNo"]).Value = Values[_GroupMaxVoltageSLNo].ToString();
			((dao.Field)dbRs.Fields["GroupMaxVoltageSLSlotNo"]).Value = Values[_GroupMaxVoltageSLSlotNo].ToString();
			((dao.Field)dbRs.Fields["GroupMaxVoltageTermNo"]).Value = Values[_GroupMaxVoltageTermNo].ToString();
			((dao.Field)dbRs.Fields["GroupMaxVoltage"]).Value = Values[_GroupMaxVoltage].ToString();
			((dao.Field)dbRs.Fields["GroupMinVoltagePFXSlotNo"]).Value = Values[_GroupMinVoltagePFXSlotNo].ToString();
			((dao.Field)dbRs.Fields["GroupMinVoltageSLNo"]).Value = Values[_GroupMinVoltageSLNo].ToString();
			((dao.Field)dbRs.Fields["GroupMinVoltageSLSlotNo"]).Value = Values[_GroupMinVoltageSLSlotNo].ToString();
			((dao.Field)dbRs.Fields["GroupMinVoltageTermNo"]).Value = Values[_GroupMinVoltageTermNo].ToString();
			((dao.Field)dbRs.Fields["GroupMinVoltage"]).Value = Values[_GroupMinVoltage].ToString();

			((dao.Field)dbRs.Fields["FinGroupMaxVoltagePFXSlotNo"]).Value = Values[_FinGroupMaxVoltagePFXSlotNo].ToString();
			((dao.Field)dbRs.Fields["FinGroupMaxVoltageSLNo"]).Value = Values[_FinGroupMaxVoltageSLNo].ToString();
			((dao.Field)dbRs.Fields["FinGroupMaxVoltageSLSlotNo"]).Value = Values[_FinGroupMaxVoltageSLSlotNo].ToString();
			((dao.Field)dbRs.Fields["FinGroupMaxVoltageTermNo"]).Value = Values[_FinGroupMaxVoltageTermNo].ToString();
			((dao.Field)dbRs.Fields["FinGroupMaxVoltage"]).Value = Values[_FinGroupMaxVoltage].ToString();
			((dao.Field)dbRs.Fields["FinGroupMinVoltagePFXSlotNo"]).Value = Values[_FinGroupMinVoltagePFXSlotNo].ToString();
			((dao.Field)dbRs.Fields["FinGroupMinVoltageSLNo"]).Value = Values[_FinGroupMinVoltageSLNo].ToString();
			((dao.Field)dbRs.Fields["FinGroupMinVoltageSLSlotNo"]).Value = Values[_FinGroupMinVoltageSLSlotNo].ToString();
			((dao.Field)dbRs.Fields["FinGroupMinVoltageTermNo"]).Value = Values[_FinGroupMinVoltageTermNo].ToString();
			((dao.Field)dbRs.Fields["FinGroupMinVoltage"]).Value = Values[_FinGroupMinVoltage].ToString();

			((dao.Field)dbRs.Fields["ProfCnt"]).Value = (int)_ProfCnt;
			((dao.Field)dbRs.Fields["OPNum"]).Value = _OPNum;
			((dao.Field)dbRs.Fields["sProfileName"]).Value = _sProfileName;
			((dao.Field)dbRs.Fields["sProfileKind"]).Value = _sProfileKind;
			((dao.Field)dbRs.Fields["Type"]).Value = Values[_ProfileKind].ToString();
			((dao.Field)dbRs.Fields["SeqNo_Repeat_ProfNo"]).Value = Values[_SequenceNo].ToString();

			dbRs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);

		}
		#endregion

		/// <summary>
		/// シーケンスの終了を判定
		/// </summary>
		/// <param name="seq"></param>
		/// <param name="finishCode"></param>
		/// <returns></returns>
		public override bool IsFinish(Sequence seq, out int finishCode)
		{
			SeqNo current = seq.getSeq();
			finishCode = 0;
			// finishCode stays 0 when the sequence is still running. A null current step is
			// checked first and gives 2, so it takes precedence even when seq.IsFinish is also
			// true.
			if (null == current)
			{
				finishCode = 2;
				return true;
			}
			// With a current step present, a finished sequence gives 3.
			if (seq.IsFinish)
			{
				finishCode = 3;
				return true;
			}

			return false;
		}
		//----------2012/02/01
		/// <summary>
		/// 終了条件を設定
		/// </summary>
		/// <param name="code"></param>
		public void SetSl01FinCode(int code)
		{

			// A code of 0 leaves the FinishedBy slot untouched, so passing zero cannot clear a
			// code set earlier.
			if (code == 0)
			{
				return;
			}
			// The cast requires the slot to still hold a FinishedBy; if it was replaced by another
			// IKiValue type, it throws InvalidCastException.
			FinishedBy fin = (FinishedBy)Values[_FinishedBy];
			fin.SetSl01FinCode(code);
		}

		#region "Serialize"

		/// <summary>
		/// Keeps the buffer in binData and resets the header's serialize counter before any slot
		/// reads. It then passes the whole array to each slot in ascending index order.
		/// </summary>
		public override void BinaryDeSerialze(byte[] array)
		{
			base.binData = array;

			Values[_Header].ResetSerializeCounter();

			for (int loop1 = 0; loop1 < Values.Length; loop1++)
			{
				// Seven slots are skipped: both SOC slots, both date-time slots, and the sequence,
				// profile-kind and profile-name slots, which keep whatever values they held.
				// Changing this list changes which slots read from array.
				if (loop1 != _StartSOC && loop1 != _EndSOC && loop1 != _StartDateTime && loop1 != _EndDateTime
					&& loop1 != _SequenceNo && loop1 != _ProfileKind && loop1 != _ProfileName
					)
				{
					Values[loop1].BinaryDeSerialize(array);
				}
			}
		}
		#endregion

		/// <summary>
		/// Writes the model ID as "ID_" plus the number, so 7 gives "ID_7". Every slot is stored
		/// under "Values0", "Values1" and so on. The deserializing constructor reads the same keys
		/// with matching types, so any change here must be made there too.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			//
			info.AddValue("ModelId", string.Format("ID_{0}", _ModelID), typeof(string));
			//
			for (int i = 0; i < this.Values.Length; i++)
			{
				info.AddValue(("Values" + i), this.Values[i], typeof(IKiValue));
			}
			//
			info.AddValue("FileName", FileName);
			info.AddValue("TotalCycle", _TotalCycle);
			//
			info.AddValue("StartTime", _StartTime);
			info.AddValue("EndTime", _EndTime);
			//
			info.AddValue("SeqNo", _SeqNo);
			info.AddValue("ProfNo", _ProfNo);
			info.AddValue("ProfCnt", _ProfCnt);
			info.AddValue("OPNum", _OPNum);
			info.AddValue("sProfileName", _sProfileName);
			info.AddValue("sProfileKind", _sProfileKind);

		}

		#region "IDisposable メンバ"
		/// <summary>
		/// Disposes each non-null slot, then calls Dispose, which only suppresses further
		/// finalization.
		/// </summary>
		~B3kResult()
		{
			//
			if (null != Values)
			{
				foreach (IKiValue kiv in Values)
				{
					if (null != kiv)
					{
						kiv.Dispose();
					}
				}
			}
			Dispose();
		}

		/// <summary>
		/// Only calls GC.SuppressFinalize and disposes no slot, so after an explicit Dispose the
		/// finalizer's slot cleanup no longer runs.
		/// </summary>
		public override void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
