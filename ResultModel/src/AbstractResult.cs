/*
 * Holds one test result record as a fixed-layout array of IKiValue items, addressed by the
 * protected integer index fields, and exposes those items as string and IKiValue properties.
 * Derived classes load the record through SetRecord and decide completion through IsFinish.
 * SetCondition copies sequence, profile and option data from a Condition, and the ProfileName
 * setter mirrors the profile's names into the kind and name items. GetResultList regroups the
 * items into labelled display sections. BinaryDeSerialze and BinarySeriailze move the items to and
 * from a byte buffer in index order. GetNextJump and SetLink route the stored finish code into
 * sequence jumps and links.
 */
using System;
using System.Collections.Generic;
using MelmeVo;
using ConditionModel;

namespace ResultModel
{
	/// <summary>
	/// Instances sort by TotalCycle through CompareTo. Dispose and GetObjectData are abstract, so
	/// each derived class decides its own cleanup and what goes into runtime serialization.
	/// </summary>
	[Serializable]
	public abstract class AbstractResult : IResultData, IComparable<IResultData>, IDisposable, System.Runtime.Serialization.ISerializable
	{
		#region ---- 変数 ----
		protected string _FileName;													// ファイル名
		protected uint _TotalCycle;													// 総サイクル数(サイクルNo.)
		protected uint _SeqNo;														// シーケンスNo.
		protected uint _ProfNo;														// プロファイルNo.
		protected uint _ProfCnt;													// プロファイル繰り返し回数
		protected Condition _condition;												// ファイルから使用したConditionを特定するためのID
		protected enumProfileType _ProfileType;										// プロファイルタイプ
		protected ProfileName _ProfileNameResult;									// プロファイル名
		protected string _sProfileName;												// プロファイル名日本語
		protected string _sProfileKind;												// プロファイルの種類（充放電休止オープンステップ）
		protected int _OPNum;														// 部分閉路機能有無
		/// <summary>
		/// Sets the size of the buffer that BinarySeriailze allocates. It is not computed in this
		/// class, so it must already cover every byte the serialized items write.
		/// </summary>
		protected int OutPutLen;													// バイナリフォーマット出力文字列長

		protected string _StartTime;												// 開始時刻
		protected string _EndTime;													// 終了時刻

		/// <summary>
		/// Nothing in this class creates this array, yet every accessor indexes it directly. It
		/// must therefore hold entries up to index 48 (_FinGroupMinVoltage) before any property or
		/// GetResultList is used, or an IndexOutOfRangeException follows.
		/// </summary>
		protected IKiValue[] Values;												// 保持データ群
		protected byte[] binData;													// 格納バイトデータ

		/// <summary>
		/// Stays 0 unless reassigned, so the serialize counter is reset through the first item of
		/// Values.
		/// </summary>
		protected int _Header;														// ヘッダー位置

		/// <summary>
		/// Index map into Values. These are instance fields, not constants, so a derived class can
		/// reassign them. Every accessor reads the current value at call time.
		/// </summary>
		protected int _SequenceNo = 1;												// _SeqNo + _ProfNo
		protected int _ProfileKind = 2;
		protected int _ProfileName = 3;												// プロファイル名
		protected int _FinishedBy = 4;
		protected int _StartDateTime = 5;											// 開始日時
		protected int _EndDateTime = 6;												// 終了日時
		/// <summary>
		/// The pairs 7/8, 9/10 and 13/14 each become one combined "first / second" row in
		/// GetResultList. The first index of a pair triggers the row, and the second index only
		/// supplies text.
		/// </summary>
		protected int _MaxVoltage = 7;												// 最大最小電圧(V) /( V)
		protected int _MinVoltage = 8;												// 表示時使用（実際のテーブルではない)
		protected int _ChgMaxPower = 9;												// 最大最小電力(W) /( W)
		protected int _DisMaxPower = 10;											// 表示時使用（実際のテーブルではない）区切り。固定値
		protected int _Capacity = 11;												// ＣＡＰ(Ah)
		protected int _Power = 12;													// 電力(Wh)
		protected int _StartSOC = 13;												// 開始/終了時SOC(%) /(%)
		protected int _EndSOC = 14;													// 表示時使用（実際のテーブルではない）区切り
		protected int _MaxTemperature = 15;											// 最大温度(℃)
		protected int _ElapsedTime = 16;											// 経過時間(DDD hh:mm:ss)
		/// <summary>
		/// Open* and Starting* share indices 17 to 19, so the two property families read and write
		/// the same three items.
		/// </summary>
		protected int _OpenVoltage = 17;											// 開始電圧(V)
		protected int _OpenTemperature = 18;										// 開始温度(℃)
		protected int _OpenCurrent = 19;											// 開始電流(A)
		protected int _StartingVoltage = 17;										// 開始電圧(V)
		protected int _StartingTemperature = 18;									// 開始温度(℃)
		protected int _StartingCurrent = 19;										// 開始電流(A)
		protected int _CutVoltage = 20;												// 終止電圧(V)
		protected int _CutCurrent = 21;												// 終止電流(A)
		protected int _CutTemperature = 22;											// 終止温度(℃)
		protected int _CellCutVoltage = 23;											// cell終止電圧(V)
		protected int _CellCutTemperature = 24;										// cell終止温度
		protected int _CellUnbalance = 25;											// cell壊れすぎ警告
		protected int _RestFinishedBy = 26;											// 休止終了理由
		protected int _RestElapsedTime = 27;										// 休止経過時間(hh:mm)
		protected int _RestTemperature = 28;										// 休止温度(℃)
		/// <summary>
		/// Each run of five indices (29-33, 34-38, 39-43, 44-48) holds one cell location plus its
		/// voltage. A PFX slot text of "0" is rendered as "---", and a non-zero SL number switches
		/// the label to the SLX slot numbering.
		/// </summary>
		protected int _GroupMaxVoltagePFXSlotNo = 29;								// 最大セル電圧(V) / 拡張スロットNO（PFX側）
		protected int _GroupMaxVoltageSLNo = 30;									// 拡張スロット番号『０':子機無し』（SLX側）
		protected int _GroupMaxVoltageSLSlotNo = 31;								// SLXスロット番号
		protected int _GroupMaxVoltageTermNo = 32;									// 端子番号
		protected int _GroupMaxVoltage = 33;										// 最大セル電圧(V)
		protected int _GroupMinVoltagePFXSlotNo = 34;								// 最小セル電圧(V)	/ 拡張スロットNO（PFX側）
		protected int _GroupMinVoltageSLNo = 35;									// 拡張スロット番号『０':子機無し』（SLX側）
		protected int _GroupMinVoltageSLSlotNo = 36;								// SLXスロット番号
		protected int _GroupMinVoltageTermNo = 37;									// 端子番号
		protected int _GroupMinVoltage = 38;										// 最小セル電圧(V)
		protected int _FinGroupMaxVoltagePFXSlotNo = 39;							// 最大セル電圧(V)  / 拡張スロットNO（PFX側）
		protected int _FinGroupMaxVoltageSLNo = 40;									// 拡張スロット番号『０':子機無し』（SLX側）
		protected int _FinGroupMaxVoltageSLSlotNo = 41;								// SLXスロット番号
		protected int _FinGroupMaxVoltageTermNo = 42;								// 端子番号
		protected int _FinGroupMaxVoltage = 43;										// 最大セル電圧(V)
		protected int _FinGroupMinVoltagePFXSlotNo = 44;							// 最小セル電圧(V)	/ 拡張スロットNO（PFX側）
		protected int _FinGroupMinVoltageSLNo = 45;									// 拡張スロット番号『０':子機無し』（SLX側）
		protected int _FinGroupMinVoltageSLSlotNo = 46;								// SLXスロット番号
		protected int _FinGroupMinVoltageTermNo = 47;								// 端子番号
		protected int _FinGroupMinVoltage = 48;										// 最小セル電圧(V)
		protected int _Terminator = 49;												// ターミネーター

		#endregion ---- 変数 ----

		#region ---- プロパティ ----
		public enumProfileType ProfileType
		{
			get { return _ProfileType; }
			set { _ProfileType = value; }
		}
		public ProfileName ProfileName
		{
			get { return _ProfileNameResult; }
			// Each assignment writes both the cached string fields and the Text of the kind and
			// name items, so sProfileKind and sProfileName reflect it. A null value blanks both to
			// empty strings instead of keeping the old text.
			set
			{
				_ProfileNameResult = value;
				if (_ProfileNameResult != null)
				{
					_sProfileKind = Values[_ProfileKind].Text = ProfileName.LocalTypeName;
					_sProfileName = Values[_ProfileName].Text = ProfileName.kiProfileName.ToString();
				}
				else
				{
					_sProfileKind = Values[_ProfileKind].Text = "";
					_sProfileName = Values[_ProfileName].Text = "";
				}

			}
		}
		public int OPNum
		{
			get { return _OPNum; }
			set { _OPNum = value; }
		}
		/// <summary>
		/// These setters write only the Values item, not the _sProfileKind and _sProfileName cache
		/// fields that the ProfileName setter also updates.
		/// </summary>
		public string sProfileKind { get { return Values[_ProfileKind].Text; } set { Values[_ProfileKind].Text = value; } }
		public string sProfileName { get { return Values[_ProfileName].Text; } set { Values[_ProfileName].Text = value; } }

		public string StartTime { get { return Values[_StartDateTime].Text; } set { Values[_StartDateTime].Text = value; } }
		public string EndTime { get { return Values[_EndDateTime].Text; } set { Values[_EndDateTime].Text = value; } }

		public string StartSOC { get { return Values[_StartSOC].Text; } set { Values[_StartSOC].Text = value; } }
		public string EndSOC { get { return Values[_EndSOC].Text; } set { Values[_EndSOC].Text = value; } }
		public string FinishedBy { get { return Values[_FinishedBy].Text; } set { Values[_FinishedBy].Text = value; } }
		/// <summary>
		/// The getter reads GetStrMessage() rather than the Text that the setter writes.
		/// </summary>
		public string MaxVoltage { get { return Values[_MaxVoltage].GetStrMessage(); } set { Values[_MaxVoltage].Text = value; } }
		public string MinVoltage { get { return Values[_MinVoltage].GetStrMessage(); } set { Values[_MinVoltage].Text = value; } }
		public string ChgMaxPower { get { return Values[_ChgMaxPower].GetStrMessage(); } set { Values[_ChgMaxPower].Text = value; } }
		public string DisMaxPower { get { return Values[_DisMaxPower].GetStrMessage(); } set { Values[_DisMaxPower].Text = value; } }
		public string MaxTemperature { get { return Values[_MaxTemperature].GetStrMessage(); } set { Values[_MaxTemperature].Text = value; } }
		public string OpenVoltage { get { return Values[_OpenVoltage].Text; } set { Values[_OpenVoltage].Text = value; } }
		public string OpenCurrent { get { return Values[_OpenCurrent].Text; } set { Values[_OpenCurrent].Text = value; } }
		public string OpenTemperature { get { return Values[_OpenTemperature].Text; } set { Values[_OpenTemperature].Text = value; } }
		public string StartingVoltage { get { return Values[_StartingVoltage].Text; } set { Values[_StartingVoltage].Text = value; } }
		public string StartingCurrent { get { return Values[_StartingCurrent].Text; } set { Values[_StartingCurrent].Text = value; } }
		public string StartingTemperature { get { return Values[_StartingTemperature].Text; } set { Values[_StartingTemperature].Text = value; } }
		public string CutVoltage { get { return Values[_CutVoltage].Text; } set { Values[_CutVoltage].Text = value; } }
		public string CutCurrent { get { return Values[_CutCurrent].Text; } set { Values[_CutCurrent].Text = value; } }
		public string CutTemperature { get { return Values[_CutTemperature].Text; } set { Values[_CutTemperature].Text = value; } }
		public string ElapsedTime { get { return Values[_ElapsedTime].Text; } set { Values[_ElapsedTime].Text = value; } }
		public string Capacity { get { return Values[_Capacity].Text; } set { Values[_Capacity].Text = value; } }
		public string Power { get { return Values[_Power].Text; } set { Values[_Power].Text = value; } }
		public string CellCutVoltage { get { return Values[_CellCutVoltage].Text; } set { Values[_CellCutVoltage].Text = value; } }
		public string CellCutTemperature { get { return Values[_CellCutTemperature].Text; } set { Values[_CellCutTemperature].Text = value; } }
		public string CellUnbalance { get { return Values[_CellUnbalance].Text; } set { Values[_CellUnbalance].Text = value; } }
		public string RestFinishedBy { get { return Values[_RestFinishedBy].Text; } set { Values[_RestFinishedBy].Text = value; } }
		public string RestElapsedTime { get { return Values[_RestElapsedTime].Text; } set { Values[_RestElapsedTime].Text = value; } }
		public string RestTemperature { get { return Values[_RestTemperature].Text; } set { Values[_RestTemperature].Text = value; } }

		/// <summary>
		/// Builds a location label from items 29 to 32. For example, PFX slot "2", SL number "1",
		/// SLX slot "3" and terminal "4" give "Exp2#3-4", because the SL number is shifted up by
		/// one. With SL number "0" the result is "Exp1#2-4", which uses the PFX slot. With PFX slot
		/// "0" it is "---".
		/// </summary>
		public string GroupMaxVoltageTerm {
			get {
				string ret;
				if (Values[_GroupMaxVoltagePFXSlotNo].Text != "0") {
					if (Values[_GroupMaxVoltageSLNo].Text != "0") {
						int wNo = Values[_GroupMaxVoltageSLNo].ToInt32() + 1;
						ret = string.Format("Exp{0}#{1}-{2}",
								wNo,
								Values[_GroupMaxVoltageSLSlotNo].Text,
								Values[_GroupMaxVoltageTermNo].Text);
					} else {
						ret = string.Format ("Exp{0}#{1}-{2}",
							1,
							 Values[_GroupMaxVoltagePFXSlotNo].Text,
							Values[_GroupMaxVoltageTermNo].Text);
					}
				} else {
					ret = "---";
				}
				return ret;
			}
		}
		public string GroupMaxVoltage {
			get { return Values[_GroupMaxVoltage].Text; }
		}

		/// <summary>
		/// Same rule as GroupMaxVoltageTerm, applied to indices 34 to 37.
		/// </summary>
		public string GroupMinVoltageTerm {
			get {
				string ret;
				if (Values[_GroupMinVoltagePFXSlotNo].Text != "0") {
					if (Values[_GroupMinVoltageSLNo].Text != "0") {
						int wNo = Values[_GroupMinVoltageSLNo].ToInt32() + 1;
						ret = string.Format("Exp{0}#{1}-{2}",
								wNo,
								Values[_GroupMinVoltageSLSlotNo].Text,
								Values[_GroupMinVoltageTermNo].Text);
					} else {
						ret = string.Format ("Exp{0}#{1}-{2}",
							1,
							 Values[_GroupMinVoltagePFXSlotNo].Text,
							Values[_GroupMinVoltageTermNo].Text);
					}
				} else {
					ret = "---";
				}
				return ret;
			}
		}
		public string GroupMinVoltage {
			get { return Values[_GroupMinVoltage].Text; }
		}


		/// <summary>
		/// Same rule as GroupMaxVoltageTerm, applied to the finish block at indices 39 to 42.
		/// </summary>
		public string FinGroupMaxVoltageTerm {
			get {
				string ret;
				if (Values[_FinGroupMaxVoltagePFXSlotNo].Text != "0") {
					if (Values[_FinGroupMaxVoltageSLNo].Text != "0") {
						int wNo = Values[_FinGroupMaxVoltageSLNo].ToInt32() + 1;
						ret = string.Format("Exp{0}#{1}-{2}",
								wNo,
								Values[_FinGroupMaxVoltageSLSlotNo].Text,
								Values[_FinGroupMaxVoltageTermNo].Text);
					} else {
						ret = string.Format ("Exp{0}#{1}-{2}",
							1,
							 Values[_FinGroupMaxVoltagePFXSlotNo].Text,
							Values[_FinGroupMaxVoltageTermNo].Text);
					}
				} else {
					ret = "---";
				}
				return ret;
			}
		}
		public string FinGroupMaxVoltage {
			get { return Values[_FinGroupMaxVoltage].Text; }
		}
		/// <summary>
		/// Same rule as GroupMaxVoltageTerm, applied to the finish block at indices 44 to 47.
		/// </summary>
		public string FinGroupMinVoltageTerm {
			get {
				string ret;
				if (Values[_FinGroupMinVoltagePFXSlotNo].Text != "0") {
					if (Values[_FinGroupMinVoltageSLNo].Text != "0") {
						int wNo = Values[_FinGroupMinVoltageSLNo].ToInt32() + 1;
						ret = string.Format("Exp{0}#{1}-{2}",
								wNo,
								Values[_FinGroupMinVoltageSLSlotNo].Text,
								Values[_FinGroupMinVoltageTermNo].Text);
					} else {
						ret = string.Format ("Exp{0}#{1}-{2}",
							1,
							 Values[_FinGroupMinVoltagePFXSlotNo].Text,
							Values[_FinGroupMinVoltageTermNo].Text);
					}
				} else {
					ret = "---";
				}
				return ret;
			}
		}
		public string FinGroupMinVoltage {
			get { return Values[_FinGroupMinVoltage].Text; }
		}

		/// <summary>
		/// Appends a space and the voltage text only when a location exists. For example it returns
		/// "Exp2#3-4 3.712", while a missing location stays the bare "---".
		/// </summary>
		public string GroupMaxVoltageTermAndVoltage {
			get {
				string wRet = GroupMaxVoltageTerm;
				if ("---" != wRet) {
					wRet = string.Format ("{0} {1}",wRet,GroupMaxVoltage);
				}
				return wRet;
			}
		}
		public string GroupMinVoltageTermAndVoltage {
			get {
				string wRet = GroupMinVoltageTerm;
				if ("---" != wRet) {
					wRet = string.Format ("{0} {1}",wRet,GroupMinVoltage);
				}
				return wRet;
			}
		}
		public string FinGroupMaxVoltageTermAndVoltage {
			get {
				string wRet = FinGroupMaxVoltageTerm;
				if ("---" != wRet) {
					wRet = string.Format ("{0} {1}",wRet,FinGroupMaxVoltage);
				}
				return wRet;
			}
		}
		public string FinGroupMinVoltageTermAndVoltage {
			get {
				string wRet = FinGroupMinVoltageTerm;
				if ("---" != wRet) {
					wRet = string.Format ("{0} {1}",wRet,FinGroupMinVoltage);
				}
				return wRet;
			}
		}

		/// <summary>
		/// These return the stored item objects themselves, so callers can read Suffix, ByteSize or
		/// flags, and any change they make is seen here.
		/// </summary>
		public IKiValue KiFinishedBy { get { return Values[_FinishedBy]; } }
		public IKiValue KiOpenVoltage { get { return Values[_OpenVoltage]; } }
		public IKiValue KiOpenCurrent { get { return Values[_OpenCurrent]; } }
		public IKiValue KiOpenTemperature { get { return Values[_OpenTemperature]; } }
		public IKiValue KiStartingVoltage { get { return Values[_StartingVoltage]; } }
		public IKiValue KiStartingCurrent { get { return Values[_StartingCurrent]; } }
		public IKiValue KiStartingTemperature { get { return Values[_StartingTemperature]; } }
		public IKiValue KiCutVoltage { get { return Values[_CutVoltage]; } }
		public IKiValue KiCutCurrent { get { return Values[_CutCurrent]; } }
		public IKiValue KiCutTemperature { get { return Values[_CutTemperature]; } }
		public IKiValue KiElapsedTime { get { return Values[_ElapsedTime]; } }
		public IKiValue KiCapacity { get { return Values[_Capacity]; } }
		public IKiValue KiPower { get { return Values[_Power]; } }
		public IKiValue KiGroupMaxVoltagePFXSlotNo { get { return Values[_GroupMaxVoltagePFXSlotNo]; } }
		public IKiValue KiGroupMaxVoltageSLNo { get { return Values[_GroupMaxVoltageSLNo]; } }
		public IKiValue KiGroupMaxVoltageSLSlotNo { get { return Values[_GroupMaxVoltageSLSlotNo]; } }
		public IKiValue KiGroupMaxVoltageTermNo { get { return Values[_GroupMaxVoltageTermNo]; } }
		public IKiValue KiGroupMaxVoltage { get { return Values[_GroupMaxVoltage]; } }
		public IKiValue KiGroupMinVoltagePFXSlotNo { get { return Values[_GroupMinVoltagePFXSlotNo]; } }
		public IKiValue KiGroupMinVoltageSLNo { get { return Values[_GroupMinVoltageSLNo]; } }
		public IKiValue KiGroupMinVoltageSLSlotNo { get { return Values[_GroupMinVoltageSLSlotNo]; } }
		public IKiValue KiGroupMinVoltageTermNo { get { return Values[_GroupMinVoltageTermNo]; } }
		public IKiValue KiGroupMinVoltage { get { return Values[_GroupMinVoltage]; } }
		public IKiValue KiFinGroupMaxVoltagePFXSlotNo { get { return Values[_FinGroupMaxVoltagePFXSlotNo]; } }
		public IKiValue KiFinGroupMaxVoltageSLNo { get { return Values[_FinGroupMaxVoltageSLNo]; } }
		public IKiValue KiFinGroupMaxVoltageSLSlotNo { get { return Values[_FinGroupMaxVoltageSLSlotNo]; } }
		public IKiValue KiFinGroupMaxVoltageTermNo { get { return Values[_FinGroupMaxVoltageTermNo]; } }
		public IKiValue KiFinGroupMaxVoltage { get { return Values[_FinGroupMaxVoltage]; } }
		public IKiValue KiFinGroupMinVoltagePFXSlotNo { get { return Values[_FinGroupMinVoltagePFXSlotNo]; } }
		public IKiValue KiFinGroupMinVoltageSLNo { get { return Values[_FinGroupMinVoltageSLNo]; } }
		public IKiValue KiFinGroupMinVoltageSLSlotNo { get { return Values[_FinGroupMinVoltageSLSlotNo]; } }
		public IKiValue KiFinGroupMinVoltageTermNo { get { return Values[_FinGroupMinVoltageTermNo]; } }
		public IKiValue KiFinGroupMinVoltage { get { return Values[_FinGroupMinVoltage]; } }

		/// <summary>
		/// Returns the internal array reference, so element replacements made through it affect
		/// every property.
		/// </summary>
		public IKiValue[] KiValues {
			get {
				return Values;
			}
		}

		/// <summary>
		/// Produces the display list in this order: Basic, Operation (only if it holds items),
		/// Open, Finish, Rest. Each section starts with a DefaultValue label row. As side effects,
		/// the method flags saturated items and rewrites the sequence item's text.
		/// </summary>
		public IKiValue[] GetResultList()
		{
			List<IKiValue> ret = new List<IKiValue>();
			List<IKiValue> Basic = new List<IKiValue>();
			List<IKiValue> Open = new List<IKiValue>();
			List<IKiValue> Finish = new List<IKiValue>();
			List<IKiValue> Operation = new List<IKiValue>();
			List<IKiValue> Rest = new List<IKiValue>();
			// Starts at 1, so the item at index 0 is never flagged or listed. A 4-byte item equal
			// to Int32.MaxValue, or a 2-byte item equal to 32767, gets EnableOption set and
			// Enabled cleared. This method never clears those flags, so they persist across calls.
			for (int i = 1;i < Values.Length ; i++)
			{
				//値が最大値の場合 グレーで表示
				if((Values[i].ByteSize == 4)
					&&(Values[i].ToInt32() == Int32.MaxValue))
				{
					Values[i].EnableOption = true;
					Values[i].Enabled = false;
				}
				if((Values[i].ByteSize == 2)
					&&(Values[i].ToInt32() == Int16.MaxValue))
				{
					Values[i].EnableOption = true;
					Values[i].Enabled = false;
				}
			}
			//シーケンス番号/（繰り返し回数）&プロファイル番号
			Values[_SequenceNo].Text = "S" + (_SeqNo + 1).ToString() + " ( " + RepeatCount.ToString() + " )  /  P" + (_ProfNo + 1).ToString();
			//結果欄
			Basic.Add(new DefaultValue(0,"RESULT","",20));
			//開始（充電・放電）
			Open.Add(new DefaultValue(0,"OPENRESULT","",20));
			//終止（充電・放電）
			Finish.Add(new DefaultValue(0,"FINISHRESULT","",20));
			//部分閉路
			Operation.Add(new DefaultValue(0,"OPFINISHRESULT","",20));
			//休止
			Rest.Add(new DefaultValue(0,"RESTFINISHRESULT","",20));

			// Before this loop, the sequence item's text is replaced with 1-based numbers: SeqNo
			// 0, RepeatCount 3 and ProfNo 2 give "S1 ( 3 )  /  P3". The loop then routes each
			// index into exactly one section or drops it.
			for (int i = 1;i < Values.Length ; i++)
			{
				// Indices listed here go to Basic in index order. The three pairs and the
				// cell-voltage block become composite rows. The partner indices (8, 10, 14),
				// indices 30 to 38 and 40 to 49 reach the final else and are dropped.
				if((i == _SequenceNo)||
					(i == _ProfileKind)||
					(i == _ProfileName)||
					(i == _FinishedBy)||
					(i == _StartDateTime)||
					(i == _EndDateTime)||
					(i == _MaxVoltage)||
					(i == _ChgMaxPower )||
					(i == _Capacity)||
					(i == _Power)||
					(i == _StartSOC )||
					(i == _MaxTemperature )||
					(i == _ElapsedTime )||
					(i == _GroupMaxVoltagePFXSlotNo))
				{
					if (i == _MaxVoltage) {
						Basic.Add(new DefaultValue(0,"MaxMinVolt",Values[_MaxVoltage].GetStrMessage() + Values[_MaxVoltage].Suffix
							+ " / " + Values[_MinVoltage].GetStrMessage() + Values[_MinVoltage].Suffix,30));
					} else if (i == _ChgMaxPower) {
						Basic.Add(new DefaultValue(0,"MaxMinChgPower",Values[_ChgMaxPower].GetStrMessage() + Values[_ChgMaxPower].Suffix
							+ " / " + Values[_DisMaxPower].GetStrMessage() + Values[_DisMaxPower].Suffix,30));
					} else if (i == _StartSOC) {
						Basic.Add(new DefaultValue(0,"StartFinishSOC",Values[_StartSOC].GetStrMessage() + Values[_EndSOC].Suffix
							+ " / " + Values[_EndSOC].GetStrMessage() + Values[_EndSOC].Suffix,30));
					} else if (i == _GroupMaxVoltagePFXSlotNo) {
						// Merges the maximum and minimum cell locations into a single row. Each
						// half is formatted like GroupMaxVoltageTerm followed by the voltage text
						// and its suffix, for example "Exp2#3-4 3.71V / Exp1#2-1 3.65V".
						if (Values[_GroupMaxVoltagePFXSlotNo].ToInt32() != 0) {											//最大セル電圧 部品
							string data_max;
							string data_min;
							if (Values[_GroupMaxVoltageSLNo].Text != "0") {
								int wNo = Values[_GroupMaxVoltageSLNo].ToInt32() + 1;
								data_max = string.Format("Exp{0}#{1}-{2} {3}{4}",
									wNo,
									Values[_GroupMaxVoltageSLSlotNo].Text,
									Values[_GroupMaxVoltageTermNo].Text,
									Values[_GroupMaxVoltage ].Text,
									Values[_GroupMaxVoltage ].Suffix);
							} else {
								data_max = string.Format("Exp{0}#{1}-{2} {3}{4}",
									1,
									Values[_GroupMaxVoltagePFXSlotNo].Text,
									Values[_GroupMaxVoltageTermNo].Text,
									Values[_GroupMaxVoltage ].Text,
									Values[_GroupMaxVoltage ].Suffix);
							}
																														//最小セル電圧 部品
							if (Values[_GroupMinVoltageSLNo].Text != "0") {
								int wNo = Values[_GroupMinVoltageSLNo].ToInt32() + 1;
								data_min = string.Format("Exp{0}#{1}-{2} {3}{4}",
									wNo,
									Values[_GroupMinVoltageSLSlotNo].Text,
									Values[_GroupMinVoltageTermNo].Text,
									Values[_GroupMinVoltage ].Text,
									Values[_GroupMinVoltage ].Suffix);
							} else {
								data_min = string.Format("Exp{0}#{1}-{2} {3}{4}",
									1,
									Values[_GroupMinVoltagePFXSlotNo].Text,
									Values[_GroupMinVoltageTermNo].Text,
									Values[_GroupMinVoltage ].Text,
									Values[_GroupMinVoltage ].Suffix);
							}
							Basic.Add(new DefaultValue(0,"MaxMinCellVoltage",data_max + " / " + data_min ,64));
						} else {
							Basic.Add(new DefaultValue(0,"MaxMinCellVoltage","---",64));
						}
					} else {
						Basic.Add(Values[i]);
					}
				}
				else if((i == _OpenVoltage)||
						(i == _OpenTemperature)||
						(i == _OpenCurrent))
				{
					Open.Add(Values[i]);
				}
				else if((i == _CutVoltage)||
						(i == _CutCurrent)||
						(i == _CutTemperature )||
						(i == _FinGroupMaxVoltagePFXSlotNo))
				{
					// Same composition for the finish block (39 to 48) into the Finish section,
					// except that each half ends with the voltage text alone, with no suffix
					// appended.
					if (i == _FinGroupMaxVoltagePFXSlotNo) {
						if (Values[_FinGroupMaxVoltagePFXSlotNo].ToInt32() != 0) {											//最大セル電圧 部品
							string data_max;
							string data_min;
							if (Values[_FinGroupMaxVoltageSLNo].Text != "0") {
								int wNo = Values[_FinGroupMaxVoltageSLNo].ToInt32() + 1;
								data_max = string.Format("Exp{0}#{1}-{2} {3}",
									wNo,
									Values[_FinGroupMaxVoltageSLSlotNo].Text,
									Values[_FinGroupMaxVoltageTermNo].Text,
									Values[_FinGroupMaxVoltage ].Text);
							} else {
								data_max = string.Format("Exp{0}#{1}-{2} {3}",
									1,
									Values[_FinGroupMaxVoltagePFXSlotNo].Text,
									Values[_FinGroupMaxVoltageTermNo].Text,
									Values[_FinGroupMaxVoltage ].Text);
							}
																														//最小セル電圧 部品
							if (Values[_FinGroupMinVoltageSLNo].Text != "0") {
								int wNo = Values[_FinGroupMinVoltageSLNo].ToInt32() + 1;
								data_min = string.Format("Exp{0}#{1}-{2} {3}",
									wNo,
									Values[_FinGroupMinVoltageSLSlotNo].Text,
									Values[_FinGroupMinVoltageTermNo].Text,
									Values[_FinGroupMinVoltage ].Text);
							} else {
								data_min = string.Format("Exp{0}#{1}-{2} {3}",
									1,
									Values[_FinGroupMinVoltagePFXSlotNo].Text,
									Values[_FinGroupMinVoltageTermNo].Text,
									Values[_FinGroupMinVoltage ].Text);
							}
							Finish.Add(new DefaultValue(0,"MaxMinFinCellVoltage",data_max + " / " + data_min ,64));
						} else {
							Finish.Add(new DefaultValue(0,"MaxMinFinCellVoltage","---",64));
						}
					} else {
						Finish.Add(Values[i]);
					}
				}
				else
				{
					// Cell cut indices 23 to 25 are listed only when OPNum is non-zero. Otherwise
					// they fall through and, since they are not rest indices, are dropped.
					if(OPNum != 0)
					{
						if((i == _CellCutVoltage)||
							(i == _CellCutTemperature)||
							(i == _CellUnbalance))
						{
							// A count of 1 means only the label row is present, so the
							// slot/terminal row is added once, ahead of the first cell item. If
							// the finish code has any bit of 0xff00 set (e.g. 0x0203), the text
							// before the first '/' of the finish item becomes that row; otherwise
							// it is "---".
							if (Operation.Count == 1) {
								string opSlotTermNo;
								if ((Values[_FinishedBy].ToInt32() & 0xff00) != 0) {
									string[] bufTmp = Values[_FinishedBy].Text.Split(new char[]{'/'});
									opSlotTermNo = bufTmp[0];
								} else {
									opSlotTermNo = "---";
								}
								Operation.Add(new DefaultValue(0,"OP_SlotTerm",opSlotTermNo,20));
							}
							Operation.Add(Values[i]);
							// Skips the rest check, keeping each cell item out of the Rest
							// section.
							continue;
						}
					}
					if((i == _RestFinishedBy)||
						(i == _RestElapsedTime)||
						(i == _RestTemperature))
					{
						Rest.Add(Values[i]);
					}
				}
			}
			//結果用配列に追加
			ret.AddRange(Basic);
			// Operation holds its label row from the start, so it is emitted only when at least
			// one cell item joined it. The other sections are always emitted, even with just their
			// label.
			if (Operation.Count > 1) {
				ret.AddRange(Operation);
			}
			ret.AddRange(Open);
			ret.AddRange(Finish);
			ret.AddRange(Rest);
			return ret.ToArray();
		}

		/// <summary>ファイル名</summary>
		public string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}
		/// <summary>総サイクル数</summary>
		public uint TotalCycle
		{
			get { return _TotalCycle; }
			set { _TotalCycle = value; }
		}
		/// <summary>シーケンス番号</summary>
		public uint SeqNo
		{
			get { return _SeqNo; }
			set { _SeqNo = value; }
		}
		/// <summary>プロファイル番号</summary>
		public uint ProfNo
		{
			get { return _ProfNo; }
			set { _ProfNo = value; }
		}
		/// <summary>プロファイル繰り返し回数</summary>
		public uint RepeatCount
		{
			get { return _ProfCnt; }
			set { _ProfCnt = value; }
		}
		#endregion ---- プロパティ ----

		#region ---- 抽象関数 ----
		public abstract void SetRecord(dao.Recordset dbRs,uint cycle,uint _SeqNo,uint _ProfNo,uint _RetaetCount,string filename,string ProfileName,ProfileContainer pro,DateTime startTime,DateTime endTime);
		public abstract bool IsFinish(Sequence seq,out int finishCode);
		#endregion ---- 抽象関数 ----

		#region ---- 共通関数 ----
		/// <summary>
		/// Stores the array in binData, then resets the serialize counter once on the _Header item.
		/// After that, every item from index 0 upward reads from the array in index order. The
		/// method is virtual, so a derived class can extend it.
		/// </summary>
		public virtual void BinaryDeSerialze(byte[] array)
		{
			binData = array;
			Values[_Header].ResetSerializeCounter();
			for(int i = 0 ;i < Values.Length ; i++)
			{
				Values[i].BinaryDeSerialize(array);
			}
		}
		/// <summary>
		/// Allocates OutPutLen bytes, resets the counter on _Header and lets each item write in
		/// index order. The SOC pair, start and end times, sequence text, and profile kind and name
		/// are left out of the buffer.
		/// </summary>
		public byte[] BinarySeriailze()
		{
			byte[] buf = new byte[OutPutLen];
			Values[_Header].ResetSerializeCounter();
			for (int i = 0; i < Values.Length; i++)
			{
				if ((i != _StartSOC)
					&& (i != _EndSOC)
					&& (i != _StartDateTime)
					&& (i != _EndDateTime)
					&& (i != _SequenceNo)
					&& (i != _ProfileKind)
					&& (i != _ProfileName))
				{
					Values[i].BinarySerialize(buf);
				}
			}
			return buf;
		}
		/// <summary>
		/// Does nothing unless both arguments are non-null. Assigning ProfileName runs its setter,
		/// so the kind and name items are refreshed too. The OPNum read from the option info later
		/// decides whether GetResultList builds the Operation section.
		/// </summary>
		public void SetCondition(Condition cond, ProfileContainer nowProfile)
		{
			if (cond != null && nowProfile != null)
			{
				SeqNo = cond.sequence.GetCurrentSeqNo();
				ProfNo = cond.sequence.GetCurrentProfNo();
				RepeatCount = nowProfile.Profile.Repeat;
				ProfileName = nowProfile.Profile.GetProfileName();
				ProfileType = nowProfile.Profile.GetProfileType();
				OPNum = cond.btProtectionAndOptions.Op01Pfx.Op01Info.KiNum.ToInt32();
			}
		}

		/// <summary>
		/// ｼｰｹﾝｽ判定処理
		/// </summary>
		/// <param name="jp"></param>
		/// <returns></returns>
		public Jump GetNextJump(List<Jump> jp)
		{
			// Returns the first jump whose result code equals the integer finish code, or null
			// when none matches. Later jumps with the same code are never reached.
			Jump ret = null;
			for (int i = 0; i < jp.Count; i++)
			{
				if (jp[i].GetResultCode() == Values[_FinishedBy].ToInt32())
				{
					ret = jp[i];
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Writes link.Value according to OutValue. Cases 9 and 10 leave it unchanged. Cases 14, 0,
		/// 12 and 13 set it from GetInValue only when the finish code equals 11, 1, 2 and 2
		/// respectively. Cases 8 and 11 always set it, to the cut voltage item and the elapsed time
		/// item. A null link or any other OutValue changes nothing.
		/// </summary>
		public void SetLink(Link link)
		{
			if (link != null)
			{
				switch (link.OutValue)
				{
					case 9://充電終了電圧(V)
						break;
					case 10://放電終了電圧(V)
						break;
					case 14://終止ステップ
						if (Values[_FinishedBy].ToInt32() == 11)
						{
							link.Value = GetInValue(link.InValue);
						}
						break;
					case 0://定電流充放電終了理由
						if (Values[_FinishedBy].ToInt32() == 1)
						{
							link.Value = GetInValue(link.InValue);
						}
						break;
					case 12://定電流定電圧充電終了理由
						if (Values[_FinishedBy].ToInt32() == 2)
						{
							link.Value = GetInValue(link.InValue);
						}
						break;
					case 13://放電終了理由
                        if (Values[_FinishedBy].ToInt32() == 2)
						{
							link.Value = GetInValue(link.InValue);
						}
                        break;
                    case 8://充放電電流(A)
						link.Value = Values[_CutVoltage];
						break;
					case 11://充電容量(Ah)
						link.Value = Values[_ElapsedTime];
						break;
				}
			}
		}
		/// <summary>
		/// Maps 1 to the elapsed time item and both 2 and 3 to the cut voltage item. Any other
		/// number returns null, which SetLink then stores in link.Value.
		/// </summary>
		private IKiValue GetInValue(int data)
		{
			IKiValue ret = null;
			switch (data)
			{
				case 1:
					ret = Values[_ElapsedTime];
					break;
				case 2:
					ret = Values[_CutVoltage];
					break;
				case 3:
					ret = Values[_CutVoltage];
					break;
			}
			return ret;
		}
		#endregion ---- 共通関数 ----

		#region ---- I/F Function ----
		/// <summary>
		/// Subtracts as uint and casts the wrapped result to int. For example, cycles 3 and 5 give
		/// 4294967294, which casts to -2, so the lower cycle sorts first.
		/// </summary>
		public int CompareTo(IResultData other)
		{
			return (int)(this.TotalCycle - other.TotalCycle);
		}
		#endregion ---- I/F Function ----
		#region IDisposable メンバ
		public abstract void Dispose();
		#endregion
		#region ISerializable メンバ
		public abstract void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);
		#endregion
	}
}
