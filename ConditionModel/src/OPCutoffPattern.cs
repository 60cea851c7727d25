/*
 * Holds the nine settings of one operation cutoff pattern for a single term key in the inherited
 * Values array: an enable flag, the term, maximum and minimum voltage, maximum and minimum
 * temperature, temperature and unbalance enable flags, and an unbalance margin. The constructors
 * fill the entries from Pfx2500 defaults and then either keep them, overwrite them from XML, or
 * overwrite them from a dao Recordset. Another constructor, used by Clone, clones each entry of a
 * given array. The string properties write to an entry's Text and restore the old text when the
 * write throws. The enable properties also switch their dependent entries on or off. Error and the
 * column indexer report messages only while Enable is true. GetParameter packs the settings into a
 * command buffer, and setRecord writes them back to a Recordset.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using dao;

using MelmeVo;

namespace ConditionModel
{
	///<summary>OP停止条件</summary>
	[Serializable]
	public class OPCutoffPattern:AbstractCondition
	{
		/// <summary>
		/// Slot numbers into Values. The default constructor assigns them, and every other
		/// constructor chains to it first so the slots are known before Values is filled.
		/// </summary>
		private int iEnable,iTerm, iMaxVolt,iMinVolt,iMaxTemp,iMinTemp,iTempEnable, iUnbEnable,iUnbalanceMargin;
		/// <summary>
		/// Array length for Values; it must be larger than the highest slot number, 8.
		/// </summary>
		private int iMaxItemNum = 9;

		#region ctor
		/// <summary>
		/// Assigns slot numbers only and creates no Values array; the other constructors allocate
		/// it after chaining here.
		/// </summary>
		public OPCutoffPattern ()
		{	
			/// <summary><see cref="iEnable">iEnable</see>&lt;&lt;OPの停止を有効/無効</summary>
			iEnable = 0;
			/// <summary><see cref="iTerm">iTerm</see>&lt;&lt;状態記号(1,2)-(3,4)."1"から始まっている</summary>
			iTerm=1;
			/// <summary><see cref="iMaxVolt">iMaxVolt</see>&lt;&lt;最大電圧値</summary>
			iMaxVolt=2;
			/// <summary><see cref="iMinVolt">iMinVolt</see>&lt;&lt;最小電圧値</summary>
			iMinVolt=3;
			/// <summary><see cref="iMaxTemp">iMaxTemp</see>&lt;&lt;最大温度値</summary>
			iMaxTemp=4;
			/// <summary><see cref="iMinTemp">iMinTemp</see>&lt;&lt;最低温度値</summary>
			iMinTemp=5;
			/// <summary><see cref="iTempEnable">iTempEnable</see>&lt;&lt;温度出力を有効/無効</summary>
			iTempEnable=6;
			/// <summary><see cref="iUnbEnable">iUnbEnable</see>&lt;&lt;アンバランス判定を有効/無効</summary>
			iUnbEnable=7;
			/// <summary><see cref="iUnbalanceMargin">iUnbalanceMargin</see>&lt;&lt;アンバランスマージン値</summary>
			iUnbalanceMargin=8;
		}
		#endregion
		#region ctor(param order)
		/// <summary><para>Performance画面においてOP停止条件メニューが選択された場合に実行</para>
		/// <para>パラメータ付きのコンストラクタ</para></summary>
		public OPCutoffPattern(string key,Pfx2500 pfx2500):this()
		{
			// Volt and temperature entries come from Pfx2500 clones and get their Id overwritten
			// with 33003–33006. The unbalance margin clone keeps the Id it came with.
			Values=new IKiValue[iMaxItemNum];
			Values[iEnable]=new DefaultValue(33001,"Enabled",true, 0);
			Values[iTerm]=new DefaultValue(33002,"Term",key,20);

			Values[iMaxVolt]=pfx2500.GetCellMaxVoltClone();
			Values[iMaxVolt].Id=33003;
			Values[iMinVolt]=pfx2500.GetCellCutVoltClone();
			Values[iMinVolt].Id=33004;
			Values[iMaxTemp]=pfx2500.GetCellMaxTempClone();
			Values[iMaxTemp].Id=33005;
			Values[iMinTemp]=pfx2500.GetMinTempClone();
			Values[iMinTemp].Id=33006;

			Values[iTempEnable]=new DefaultValue(33007,"TempEnabled",true, 0);
			Values[iUnbEnable]=new DefaultValue(33008,"UnbEnabled",true, 0);
			Values[iUnbalanceMargin]=pfx2500.GetUnbalanceMarginClone();
			SetCaption("OPCut"+key);
		}
		#endregion
		#region ctor(Pram)
		/// <summary>
		/// val must have at least nine entries. Ids 33003–33006 are set again on the clones, and
		/// this constructor does not call SetCaption.
		/// </summary>
		public OPCutoffPattern(IKiValue[] val):this()
		{
			Values=new IKiValue[iMaxItemNum];
			Values[iEnable]=val[iEnable].Clone();
			Values[iTerm]=val[iTerm].Clone();
			Values[iMaxVolt]=val[iMaxVolt].Clone();
			Values[iMaxVolt].Id=33003;
			Values[iMinVolt]=val[iMinVolt].Clone();
			Values[iMinVolt].Id=33004;
			Values[iMaxTemp]=val[iMaxTemp].Clone();
			Values[iMaxTemp].Id=33005;
			Values[iMinTemp]=val[iMinTemp].Clone();
			Values[iMinTemp].Id=33006;
			Values[iTempEnable]=val[iTempEnable].Clone();
			Values[iUnbEnable]=val[iUnbEnable].Clone();
			Values[iUnbalanceMargin]=val[iUnbalanceMargin].Clone();
		}
		#endregion
		#region ctor(XML)
		/// <summary>
		/// The reader must be on the element named "OPCut"+key. Each entry is first built with its
		/// default and then reads its own XML in slot order 0 to 8, so the child elements must
		/// appear in that order.
		/// </summary>
		public OPCutoffPattern(XmlReader reader,string key,Pfx2500 pfx2500):this()
		{
			Values=new IKiValue[iMaxItemNum];
			reader.ReadStartElement("OPCut"+key);
			Values[iEnable]=new DefaultValue(33001,"Enabled",true, 0);
			Values[iTerm]=new DefaultValue(33002,"Term",key,20);

			Values[iMaxVolt]=pfx2500.GetCellMaxVoltClone();
			Values[iMaxVolt].Id=33003;
			Values[iMinVolt]=pfx2500.GetCellCutVoltClone();
			Values[iMinVolt].Id=33004;
			Values[iMaxTemp]=pfx2500.GetCellMaxTempClone();
			Values[iMaxTemp].Id=33005;
			Values[iMinTemp]=pfx2500.GetMinTempClone();
			Values[iMinTemp].Id=33006;

			Values[iTempEnable]=new DefaultValue(33007,"TempEnabled",true, 0);
			Values[iUnbEnable]=new DefaultValue(33008,"UnbEnabled",true, 0);
			Values[iUnbalanceMargin]=pfx2500.GetUnbalanceMarginClone();
			for(int i=0;i<Values.Length;i++)
				((IXmlSerializable)Values[i]).ReadXml(reader);
			reader.ReadEndElement();
			SetCaption("OPCut"+key);
		}
		#endregion
		#region ctor(Master DB)
		/// <summary>
		/// Column names are a base name plus the key, so key "3" reads "CellMaxVolt3". MinTemp
		/// keeps its Pfx2500 default.
		/// </summary>
		public OPCutoffPattern(dao.Recordset dbRs,string key,enumProfileType ProfileType,Pfx2500 pfx2500):this()
		{//プロファイルのものをRecordsetから生成
			Values=new IKiValue[iMaxItemNum];
			Values[iEnable]=new DefaultValue(33001,"Enabled",true, 0);
			Values[iTerm]=new DefaultValue(33002,"Term",key,20);

			Values[iMaxVolt]=pfx2500.GetCellMaxVoltClone();
			Values[iMaxVolt].Id=33003;
			Values[iMinVolt]=pfx2500.GetCellCutVoltClone();
			Values[iMinVolt].Id=33004;
			Values[iMaxTemp]=pfx2500.GetCellMaxTempClone();
			Values[iMaxTemp].Id=33005;
			Values[iMinTemp]=pfx2500.GetMinTempClone();
			Values[iMinTemp].Id=33006;

			Values[iTempEnable]=new DefaultValue(33007,"TempEnabled",true, 0);
			Values[iUnbEnable]=new DefaultValue(33008,"UnbEnabled",true, 0);
			Values[iUnbalanceMargin]=pfx2500.GetUnbalanceMarginClone();

			// Goes through the property setters, so a value the entry rejects leaves the Pfx2500
			// default in place.
			MaxVolt=dbRs.Fields["CellMaxVolt"+key].Value.ToString();
			MinVolt=dbRs.Fields["CellMinVolt"+key].Value.ToString();
			MaxTemp=dbRs.Fields["CellMaxTemp"+key].Value.ToString();
			// bool.Parse accepts only "True" or "False" in any case; other text throws
			// FormatException.
			Enable=bool.Parse(dbRs.Fields["CellEnable"+key].Value.ToString());
			TempEnable=bool.Parse(dbRs.Fields["CellTempEnable"+key].Value.ToString());
			UnbEnable=bool.Parse(dbRs.Fields["CellUnbEnable"+key].Value.ToString());
			// This column has no key suffix, so every key reads the same margin.
			UnbMgn=dbRs.Fields["CellUnbMargin"].Value.ToString();
			SetCaption("OPCut"+key);
		}
		#endregion
		/// <summary>
		/// Writes max and min voltage, max temperature and the three flags to the keyed columns.
		/// </summary>
		public void setRecord(Recordset dbRs,string key,enumProfileType ProfileType)
		{
			dbRs.Fields["CellMaxVolt"+key].Value=MaxVolt;
			dbRs.Fields["CellMinVolt"+key].Value=MinVolt;
			dbRs.Fields["CellMaxTemp"+key].Value=MaxTemp;
			dbRs.Fields["CellEnable"+key].Value=Enable;
			dbRs.Fields["CellTempEnable"+key].Value=TempEnable;
			dbRs.Fields["CellUnbEnable"+key].Value=UnbEnable;
		}
		#region プロパティ
		/// <summary><see cref="Enable">Enable</see>&lt;&lt;プロパティ/OPの停止を有効/無効&lt;&lt;条件がチェックON/OFFになったときに呼ばれる</summary>
		public bool Enable 
		{ 
			get { return Values[iEnable].Enabled; }
			set 
			{
				// Enabling or disabling the pattern switches the max and min voltage entries with
				// it.
				Values[iEnable].Enabled=value;			//状態記号
				Values[iMaxVolt].Enabled = value;		//最大電圧値
				Values[iMinVolt].Enabled = value;		//最小電圧値
			} 
		}
		/// <summary><see cref="UnbEnable">UnbEnable</see>&lt;&lt;プロパティ/アンバランス判定を有効/無効</summary>
		public bool UnbEnable
		{ 
			get { return Values[iUnbEnable].Enabled; }
			set 
			{
				// The unbalance margin entry follows the unbalance flag.
				Values[iUnbEnable].Enabled=value;
				Values[iUnbalanceMargin].Enabled=value;
			} 
		}
		/// <summary><see cref="TempEnable">TempEnable</see>&lt;&lt;プロパティ/温度出力を有効/無効</summary>
		public bool TempEnable
		{ 
			get { return Values[iTempEnable].Enabled; }
			set 
			{
				// The max temperature entry follows the temperature flag.
				Values[iTempEnable].Enabled=value;
				Values[iMaxTemp].Enabled=value;
			} 
		}
		/// <summary><see cref="Term">Term</see>&lt;&lt;プロパティ/状態記号(1,2)-(3,4)."1"から始まっている</summary>
		public string Term { get { return Values[iTerm].Text.Replace('_','-'); } set { Values[iTerm].Text = value; } }
		/// <summary><see cref="MaxVolt">MaxVolt</see>&lt;&lt;プロパティ/最大電圧値</summary>
		public string MaxVolt
		{ //数値ミスったらもとに戻す処理を追加
			get { return Values[iMaxVolt].Text; }
			// If the entry's Text setter throws, the earlier text is written back and the
			// exception is swallowed, so bad input leaves the old value and raises no error. The
			// setters below work the same way.
			set { var save = MaxVolt;	
				    try{Values[iMaxVolt].Text = value;}
				    catch { Values[iMaxVolt].Text = save;}}
		}
		/// <summary><see cref="MinVolt">MinVolt</see>&lt;&lt;プロパティ/最小電圧値</summary>
		public string MinVolt
		{//数値ミスったらもとに戻す処理を追加
			get { return Values[iMinVolt].Text; }
			set { var save = MinVolt;	
					try{Values[iMinVolt].Text = value;}
					catch { Values[iMinVolt].Text = save;}}
		}
		/// <summary><see cref="MaxTemp">MaxTemp</see>&lt;&lt;プロパティ/最大温度値</summary>
		public string MaxTemp
		{//数値ミスったらもとに戻す処理を追加
			get { return Values[iMaxTemp].Text; }
			set { var save = MaxTemp;	
					try{Values[iMaxTemp].Text = value;}
					catch { Values[iMaxTemp].Text = save;}}
		}
		/// <summary><see cref="MinTemp">MinTemp</see>&lt;&lt;プロパティ/最低温度値</summary>
		public string MinTemp
		{//数値ミスったらもとに戻す処理を追加
			get { return Values[iMinTemp].Text; }
			set { var save = MinTemp;	
					try{Values[iMinTemp].Text = value;}
					catch { Values[iMinTemp].Text = save;}}
		}
		/// <summary><see cref="UnbMgn">UnbMgn</see>&lt;&lt;プロパティ/アンバランスマージン値</summary>
		public string UnbMgn
		{//数値ミスったらもとに戻す処理を追加
			get { return Values[iUnbalanceMargin].Text; }
			set { var save = UnbMgn;	
					try{Values[iUnbalanceMargin].Text = value;}
					catch { Values[iUnbalanceMargin].Text = save;}}
		}
		/// <summary><see cref="KiEnable">KiEnable</see>&lt;&lt;プロパティ/OPCutoffPattern.Enableをアクセスしたい場合に呼ばれる</summary>
		public IKiValue KiEnable 
		{ 
			get { return Values[iEnable];} 
		}
		/// <summary><see cref="KiTerm">KiTerm</see>&lt;&lt;プロパティ/OPCutoffPattern.Termをアクセスしたい場合に呼ばれる</summary>
		public IKiValue KiTerm 
		{ 
			get { return Values[iTerm];} 
		}
		/// <summary><see cref="KiMaxVolt">KiMaxVolt</see>&lt;&lt;プロパティ/OPCutoffPattern.MaxVoltをアクセスしたい場合に呼ばれる</summary>
		public IKiValue KiMaxVolt 
		{ 
			get { return Values[iMaxVolt];} 
		}
		/// <summary><see cref="KiMinVolt">KiMinVolt</see>&lt;&lt;プロパティ/OPCutoffPattern.MinVoltをアクセスしたい場合に呼ばれる</summary>
		public IKiValue KiMinVolt 
		{ 
			get { return Values[iMinVolt];} 
		}
		/// <summary><see cref="KiMaxTemp">KiMaxTemp</see>&lt;&lt;プロパティ/OPCutoffPattern.MaxTempをアクセスしたい場合に呼ばれる</summary>
		public IKiValue KiMaxTemp 
		{ 
			get { return Values[iMaxTemp];} 
		}
		/// <summary><see cref="KiMinTemp">KiMinTemp</see>&lt;&lt;プロパティ/OPCutoffPattern.MinTempをアクセスしたい場合に呼ばれる</summary>
		public IKiValue KiMinTemp 
		{ 
			get { return Values[iMinTemp];} 
		}
		/// <summary><see cref="KiUnblanceMargin">KiUnblanceMargin</see>&lt;&lt;プロパティ/OPCutoffPattern.UnbalanceMarginをアクセスしたい場合に呼ばれる</summary>
		public IKiValue KiUnblanceMargin 
		{ 
			get { return Values[iUnbalanceMargin];} 
		}
		#endregion
		#region IDProfile メンバ
		/// <summary>
		/// OPCutoffPattern型のオブジェクトを生成
		/// </summary>
		/// <returns>OPCutoffPattern型のオブジェクトを生成</returns>
		public override IConditionModel Clone()
		{//Parameterに同じCloneを使い回す
			// The array constructor calls Clone on each entry, so the copy does not share entries
			// with this object.
			OPCutoffPattern op=new OPCutoffPattern(Values);
			return op;
		}
		
		public override IConditionModel GetChild (int id)
		{
			return(null);
		}

		public override void ChkErrMsg()
		{
			// Turns the message from Error into an ArgumentException; nothing is thrown while
			// Error is null.
			if(Error!=null)
			{
				throw new ArgumentException(Error);
			}
		}
		#region DataErrorInfo
		public override string Error
		{
			get 
			{ 
				// Checks max voltage, min voltage, max temperature and min temperature in that
				// order and returns the first ArgumentException message. The unbalance margin is
				// not checked, and when Enable is false the result is null.
				if(Enable)
				{
					try
					{
						Values[iMaxVolt].ChkErrMsg();
						Values[iMinVolt].ChkErrMsg();
						Values[iMaxTemp].ChkErrMsg();
						Values[iMinTemp].ChkErrMsg();
					}
					catch(ArgumentException ae)
					{
						return ae.Message;
					}
				}
				return null; 
			}
		}
		public override string this[string columnName]
		{
			get 
			{				
				if(Enable)
				{
					// Column names match the property names, for example "MinTemp" returns the min
					// temperature entry's GetErrMsg. Any other column returns null.
					switch(columnName) 
					{						
						case "MaxVolt":
							return Values[iMaxVolt].GetErrMsg();

						case "MinVolt":
							return Values[iMinVolt].GetErrMsg(); 

						case "MaxTemp":
							return Values[iMaxTemp].GetErrMsg();

						case "MinTemp":
							return Values[iMinTemp].GetErrMsg(); 
						default:
							return null; // No error
					}
				}
				return null;
			}	
		}
		#endregion
		public override void OnDeserialized()
		{
		}
		/// <summary>
		/// ＢＦコマンドに送るパラメータを作成
		/// </summary>
		/// <returns></returns>
		public override byte[] GetParameter(int cnt)
		{
			// Term must look like "a-b" with both parts parsing as bytes. Without a '-', s[1]
			// throws, and text that is not a number throws from byte.Parse.
			string[] s=new string[2];
			int Start,End;
			byte[] buf=null;
			string aaa=Term;//"aa-bb";
			s=aaa.Split('-');
			// The parts become zero-based indexes. For example, "1-1" gives 0 and 0 and leaves cnt
			// as it is, while "1-2" gives End 1 and adds 1 to cnt.
			Start=byte.Parse(s[0])-1;//９設定と１０設定の判別に必要	
			End=byte.Parse(s[1])-1;//９設定と１０設定の判別に必要
			//９設定か１０設定か
			if(Start!=0||End!=0)
				cnt++;
			// For example, cnt=1 with term "1-2" becomes 2 and returns null; cnt=0 with "1-1"
			// takes the 8-byte branch; cnt=0 with "1-2" takes the 30-byte branch.
			if(cnt>1)
				return null;
			if(cnt==0)
			{
				// Fixed 8-byte content; no settings go into this form.
				buf=new byte[8];
				buf[0]=(byte)0x86;
				buf[1]=(byte)0x58;
				buf[2]=(byte)0xFF;
				buf[3]=(byte)0xFF;
				buf[4]=(byte)0xFF;
				buf[5]=(byte)0xFF;
				buf[6]=0;
				buf[7]=1;
			}
			else
			{
				buf=new byte[30];
				buf[0]=(byte)0x9C;
				buf[1]=(byte)0x4D;
				// A new array starts zeroed, so byte 5 gets only the flag bits set here: Enable
				// sets bits 0 and 1, TempEnable bit 2, UnbEnable bit 3.
				if(Enable)
					buf[5]|=0x03;
				if(TempEnable)
					buf[5]|=0x04;
				if(UnbEnable)
					buf[5]|=0x08;
				// Bytes 7 and 9 hold the zero-based start and end indexes.
				buf[7]=(byte)Start;
				buf[9]=(byte)End;
				
				// Max voltage, max temperature and unbalance margin are written starting at
				// offsets 10, 20 and 22. Min voltage is written with no counter set first, and min
				// temperature is not written.
				Values[iMaxVolt].SetSerializeCounter(10);
				Values[iMaxVolt].BinarySerialize(buf);
				Values[iMinVolt].BinarySerialize(buf);
				Values[iMaxTemp].SetSerializeCounter(20);
				Values[iMaxTemp].BinarySerialize(buf);
				Values[iUnbalanceMargin].SetSerializeCounter(22);
				Values[iUnbalanceMargin].BinarySerialize(buf);
				byte[] buf2 =
					new byte[] 
					{
						(byte)0x7F,(byte)0xFF,(byte)0xFF,(byte)0xFF
				 	};//コマンド区分
				// Bytes 26 to 29 get the four-byte command section.
				Buffer.BlockCopy(buf2,0,buf,26,buf2.Length);
			}
			return buf;
		}
		public IKiValue GetSettingList()
		{
			// Builds a display entry with id 0 whose text joins max voltage, min voltage and max
			// temperature with " / ", for example "4.2 / 2.5 / 60".
			int key = 0;
			string TITLE = "MAXVOLT_MINVOLT_TEMP";
			string[] pvalues = new string[5];
			pvalues[0] = Values[iMaxVolt].Text;
			pvalues[1] = " / ";
			pvalues[2] = Values[iMinVolt].Text;
			pvalues[3] = " / ";
			pvalues[4] = Values[iMaxTemp].Text;
			
			IKiValue val
				=new DefaultValue(key, TITLE,string.Concat(pvalues), 25);
			
			return val;
		}
		public override void SetParameter(Byte[] param)
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
