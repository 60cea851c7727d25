/*
 * Builds, stores and validates one constant-current charge profile: ten setting values cloned from
 * a Pfx2500 model, a separate unbalance-margin value and twelve OPCutoffChg cutoff objects. Every
 * constructor first calls Preprocessing_Chg_CC to allocate the arrays, then fills them from model
 * defaults, from another profile's arrays, from XML or from a DAO recordset. SetRecord writes the
 * same fields back to a recordset, and GetParameter/SetParameter pack and unpack the values in one
 * fixed binary order. The properties read and write Values by index, so the index order set in
 * SetValuesChgCC is shared by every method here.
 */
using System;
using System.Collections.Generic;

using MelmeVo;
using System.Xml;
using System.ComponentModel;
using dao;

namespace ConditionModel
{
	[Serializable()]
	public class ProfileChgCC : AbstractProfile
	{
		/// <summary>
		/// Clone of a cutoff taken by OpCopy; OpPaste returns early while it is null.
		/// </summary>
		private OPCutoffChg _opcopy;
		/// <summary>
		/// Scratch references that the time properties re-cast from Values on every access; they
		/// hold no state of their own.
		/// </summary>
		private DefaultTimeValue dtChgTime;
		private DefaultTimeValue dtRestTime;
		private DefaultTimeValue dtMaskTime;

		/// <summary>
		/// Creates its own Pfx2500 for the given ID and volt range, so the defaults cloned below
		/// come from a model that no other profile shares.
		/// </summary>
		public ProfileChgCC(int ID, enumVoltRange voltRange, IDTable idTable)
			: base()
		{
			pfx2500 = new Pfx2500();

			pfx2500.setModelID(ID);
			pfx2500.VoltRange = voltRange;

			SetModelID(ID, idTable, voltRange);

			// Must run before SetValuesChgCC, which writes into the Values array allocated here.
			Preprocessing_Chg_CC();

			//プロファイルタイトル用
			Preprocessing_ProfileName_New("CC Charge");

			SetValuesChgCC();

			// The cutoffs are replaced with model-derived ones, so the 12 empty slots from
			// Preprocessing_Chg_CC are all filled.
			oPCutoffChg = NewOPCutoffChg(pfx2500);

			m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_CHG_CC);

			SetCaption("ChgCC");

			this.Constractor();
		}

		public ProfileChgCC(Pfx2500 pfx2500)
			: base()
		{
			this.pfx2500 = pfx2500;

			Preprocessing_Chg_CC();

			//プロファイルタイトル用
			Preprocessing_ProfileName_New("CC Charge");

			SetValuesChgCC();

			oPCutoffChg = NewOPCutoffChg(pfx2500);

			m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_CHG_CC);

			SetCaption("ChgCC");

			this.Constractor();
		}

		/// <summary>
		/// Copy constructor used by Clone; SetValuesChgCC is not called, so unbMargin keeps the
		/// fresh model clone set in Preprocessing_Chg_CC.
		/// </summary>
		public ProfileChgCC(IKiValue[] val, OPCutoffChg[] op, Pfx2500 pfx2500,
							Link link, Link linkOut, List<Jump> jump, ProfileName pn)
			: base(link, linkOut, jump, pn)
		{
			this.pfx2500 = pfx2500;

			Preprocessing_Chg_CC();

			// CloneValue and CloneOPCutoffChg give this profile its own objects instead of sharing
			// the caller's arrays.
			Values = CloneValue(val);

			oPCutoffChg = CloneOPCutoffChg(op);

			m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_CHG_CC);

			SetCaption("ChgCC");

			this.Constractor();
		}
		/// <summary>
		/// The reads below must follow the element order of the stored XML: profile name, the ten
		/// values in index order, the sequence data, then a Child element holding the cutoffs and
		/// the ProfileSL01 data.
		/// </summary>
		public ProfileChgCC(XmlReader reader, String name, Pfx2500 pfx2500)
			: base()
		{
			this.pfx2500 = pfx2500;

			Preprocessing_Chg_CC();

			profileName = new ProfileName(reader, "CC Charge", pfx2500);

			// Fills Values with model defaults first, because each entry's ReadXml reads into an
			// existing object.
			SetValuesChgCC();

			for (int vcnt = 0; vcnt < Values.Length; vcnt++)
			{
				Values[vcnt].ReadXml(reader);
			}

			ReadXmlSeqPorf(reader);

			reader.ReadStartElement("Child");

			oPCutoffChg = NewOPCutoffChg(reader, pfx2500);

			// The cutoff read may leave slot 0 null, and then the margin copy is skipped.
			if (oPCutoffChg[0] != null)
			{
				// The first cutoff's unbalance margin, read with the cutoffs, is copied into unbMargin,
				// so the profile-level margin starts from it.
				oPCutoffChg[0].KiUnblanceMargin.Copy(this.unbMargin);
			}

			m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_CHG_CC);
			m_ProfileSL01.ReadXml(reader);

			reader.ReadEndElement();

			SetCaption(name);

			this.Constractor();
			// The mask-time enable is not read on its own; it follows the delta-volt enable, as
			// the EnableDeltaVolt setter does.
			Values[4].Enabled = Values[3].Enabled;
		}

		public ProfileChgCC(dao.Recordset dbRs, Pfx2500 pfx2500)
			: base()
		{
			this.pfx2500 = pfx2500;

			Preprocessing_Chg_CC();

			//プロファイルタイトル用
			Preprocessing_ProfileName_New("CC Charge");

			SetValuesChgCC();

			#region -- 設定値の格納
			// Fields are read in this order; the first missing field or non-boolean enable flag
			// ends the block in the empty catch, so later values keep the model defaults from
			// SetValuesChgCC.
			try
			{
				this._ProfileID = dbRs.Fields[sProfileID].Value.ToString();
				this.Values[0].Text = dbRs.Fields[this.Values[0].Caption].Value.ToString();
				this.Values[1].Text = dbRs.Fields[this.Values[1].Caption].Value.ToString();
				this.Values[2].Text = dbRs.Fields[this.Values[2].Caption].Value.ToString();
				this.Values[3].Text = dbRs.Fields[this.Values[3].Caption].Value.ToString();
				this.Values[4].Text = dbRs.Fields[this.Values[4].Caption].Value.ToString();
				this.Values[5].Text = dbRs.Fields[this.Values[5].Caption].Value.ToString();
				this.Values[6].Text = dbRs.Fields[this.Values[6].Caption].Value.ToString();
				this.Values[7].Text = dbRs.Fields[this.Values[7].Caption].Value.ToString();
				this.Values[8].Text = dbRs.Fields[this.Values[8].Caption].Value.ToString();

				// Only values 2, 3, 5, 6 and 8 have an enable column; the column name is the
				// value's caption plus sTableEnable.
				this.Values[2].Enabled = bool.Parse(dbRs.Fields[this.Values[2].Caption + sTableEnable].Value.ToString());
				this.Values[3].Enabled = bool.Parse(dbRs.Fields[this.Values[3].Caption + sTableEnable].Value.ToString());
				//24/01/06 EnableDeltaVolt の更新でチェックするので追加
				this.Values[4].Enabled = this.Values[3].Enabled;
				this.Values[5].Enabled = bool.Parse(dbRs.Fields[this.Values[5].Caption + sTableEnable].Value.ToString());
				this.Values[6].Enabled = bool.Parse(dbRs.Fields[this.Values[6].Caption + sTableEnable].Value.ToString());
				this.Values[8].Enabled = bool.Parse(dbRs.Fields[this.Values[8].Caption + sTableEnable].Value.ToString());

				this.unbMargin.Text = dbRs.Fields[this.unbMargin.Caption].Value.ToString();
				this.Values[9].Text = dbRs.Fields[this.Values[9].Caption].Value.ToString();
			}
			catch
			{
			}
			#endregion

			// Cutoff keys are "group_n", filled group by group: slot = (group − 1) × 4 + (n − 1),
			// so "2_3" goes to slot 6 and "3_4" to slot 11. These run outside the try, so a
			// failure here is not swallowed.
			oPCutoffChg[0] = new OPCutoffChg(dbRs, "1_1", this._enumProfileType, pfx2500);
			oPCutoffChg[1] = new OPCutoffChg(dbRs, "1_2", this._enumProfileType, pfx2500);
			oPCutoffChg[2] = new OPCutoffChg(dbRs, "1_3", this._enumProfileType, pfx2500);
			oPCutoffChg[3] = new OPCutoffChg(dbRs, "1_4", this._enumProfileType, pfx2500);
			oPCutoffChg[4] = new OPCutoffChg(dbRs, "2_1", this._enumProfileType, pfx2500);
			oPCutoffChg[5] = new OPCutoffChg(dbRs, "2_2", this._enumProfileType, pfx2500);
			oPCutoffChg[6] = new OPCutoffChg(dbRs, "2_3", this._enumProfileType, pfx2500);
			oPCutoffChg[7] = new OPCutoffChg(dbRs, "2_4", this._enumProfileType, pfx2500);
			oPCutoffChg[8] = new OPCutoffChg(dbRs, "3_1", this._enumProfileType, pfx2500);
			oPCutoffChg[9] = new OPCutoffChg(dbRs, "3_2", this._enumProfileType, pfx2500);
			oPCutoffChg[10] = new OPCutoffChg(dbRs, "3_3", this._enumProfileType, pfx2500);
			oPCutoffChg[11] = new OPCutoffChg(dbRs, "3_4", this._enumProfileType, pfx2500);

			SetCaption("ChgCC");

			this.Constractor();
		}
		/// <summary>
		/// Called last by each constructor; its body is empty.
		/// </summary>
		private void Constractor()
		{
		}
		#region AbstractProfileの設定
		/// <summary>
		/// Allocates 12 cutoff slots (three groups of four) and 10 value slots; the slots stay null
		/// until a constructor fills them.
		/// </summary>
		private void Preprocessing_Chg_CC()
		{
			oPCutoffChg = new OPCutoffChg[12];
			Values = new IKiValue[10];
			this.unbMargin = this.pfx2500.GetUnbalanceMarginClone();
			sProfileType = "ChgCC";
			this._enumProfileType = enumProfileType.PROFILE_CHG_CC;
		}
		/// <summary>
		/// Fixes the index of each setting; the properties, SetRecord, GetParameter, SetParameter
		/// and Error all depend on this order.
		/// </summary>
		private void SetValuesChgCC()
		{
			Values[0] = pfx2500.GetCurrClone();
			Values[1] = pfx2500.GetTimeClone();
			Values[2] = pfx2500.GetMaxVoltClone();
			Values[3] = pfx2500.GetDeltaVoltClone();
			Values[4] = pfx2500.GetMaskTimeClone();
			Values[5] = pfx2500.GetdTdTClone();
			Values[6] = pfx2500.GetMaxTempClone();
			Values[7] = pfx2500.GetRestTimeClone();
			Values[8] = pfx2500.GetRestTempClone();
			Values[9] = pfx2500.GetExtendRestTimeClone();
			this.unbMargin = pfx2500.GetUnbalanceMarginClone();
			// The caption is also the recordset column name used by the recordset constructor and
			// SetRecord.
			this.unbMargin.Caption = "CellUnbMargin";
		}
		/// <summary>
		/// Writes the same fields the recordset constructor reads, under the same column names and
		/// cutoff keys.
		/// </summary>
		public override void SetRecord(dao.Recordset dbRs)
		{
			#region -- 設定値の格納
			try
			{
				dbRs.Fields[this.Values[0].Caption].Value = this.Values[0].Text;
				// Values 1, 4 and 7 are stored as integers through ToInt32; the rest are stored as
				// their text.
				dbRs.Fields[this.Values[1].Caption].Value = this.Values[1].ToInt32();
				dbRs.Fields[this.Values[2].Caption].Value = this.Values[2].Text;
				dbRs.Fields[this.Values[3].Caption].Value = this.Values[3].Text;
				dbRs.Fields[this.Values[4].Caption].Value = this.Values[4].ToInt32();
				dbRs.Fields[this.Values[5].Caption].Value = this.Values[5].Text;
				dbRs.Fields[this.Values[6].Caption].Value = this.Values[6].Text;
				dbRs.Fields[this.Values[7].Caption].Value = this.Values[7].ToInt32();
				dbRs.Fields[this.Values[8].Caption].Value = this.Values[8].Text;

				// Value 4 has no enable column; its enable is rebuilt from value 3 when loaded.
				dbRs.Fields[this.Values[8].Caption + sTableEnable].Value = this.Values[8].Enabled;
				dbRs.Fields[this.Values[2].Caption + sTableEnable].Value = this.Values[2].Enabled;
				dbRs.Fields[this.Values[3].Caption + sTableEnable].Value = this.Values[3].Enabled;
				dbRs.Fields[this.Values[5].Caption + sTableEnable].Value = this.Values[5].Enabled;
				dbRs.Fields[this.Values[6].Caption + sTableEnable].Value = this.Values[6].Enabled;

				dbRs.Fields[unbMargin.Caption].Value = unbMargin.Text;
				dbRs.Fields[Values[9].Caption].Value = Values[9].Text;

				// A null cutoff or a failed write ends the block in the empty catch, leaving the
				// remaining cutoff columns unwritten.
				oPCutoffChg[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[10].setRecord(dbRs, "3_3", enumProfileType.PROFILE_CHG_CC);
				oPCutoffChg[11].setRecord(dbRs, "3_4", enumProfileType.PROFILE_CHG_CC);
			}
			catch
			{
			}
			#endregion
		}
		/// <summary>
		/// An index outside 0–11 throws from the array access.
		/// </summary>
		public override void OpCopy(int no)
		{
			_opcopy = (OPCutoffChg)(this.oPCutoffChg[no].Clone());
		}
		/// <summary>
		/// Copies only the six cutoff settings below; the pasted slot keeps its other state.
		/// </summary>
		public override void OpPaste(int no)
		{
			if (_opcopy == null)
				return;

			this.oPCutoffChg[no].Enable = _opcopy.Enable;
			this.oPCutoffChg[no].MaxVolt = _opcopy.MaxVolt;
			this.oPCutoffChg[no].UnbEnable = _opcopy.UnbEnable;
			this.oPCutoffChg[no].UnbMgn = _opcopy.UnbMgn;
			this.oPCutoffChg[no].TempEnable = _opcopy.TempEnable;
			this.oPCutoffChg[no].MaxTemp = _opcopy.MaxTemp;

			_opcopy = null;
			// Re-clones from the pasted slot, so a later paste has a copy to use instead of
			// finding null.
			_opcopy = (OPCutoffChg)(this.oPCutoffChg[no].Clone());
		}
		#endregion

		#region property
		public String MaxVolt
		{
			get
			{
				return Values[2].Text;
			}
			set
			{
				Values[2].Text = value;
			}
		}
		public Boolean EnableMaxVolt
		{
			get
			{
				return this.Values[2].Enabled;
			}
			set
			{
				Values[2].Enabled = value;
			}
		}
		public String DeltaVolt
		{
			get
			{
				return Values[3].Text;
			}
			set
			{
				Values[3].Text = value;
			}
		}
		/// <summary>
		/// Setting this also sets the mask-time enable at index 4, keeping the two flags equal.
		/// </summary>
		public Boolean EnableDeltaVolt
		{
			get
			{
				return this.Values[3].Enabled;
			}
			set
			{
				Values[3].Enabled = value;
				Values[4].Enabled = value;
			}
		}
		/// <summary>
		/// Works only while Values[4] is a DefaultTimeValue; the cast throws otherwise.
		/// </summary>
		public String DeltaVoltMaskTime
		{
			get
			{
				dtMaskTime = (DefaultTimeValue)this.Values[4];
				return dtMaskTime.Time_M;
			}
			set
			{
				dtMaskTime = (DefaultTimeValue)this.Values[4];
				dtMaskTime.Time_M = value;
			}
		}
		public String DeltaTemp
		{
			get
			{
				return Values[5].Text;
			}
			set
			{
				Values[5].Text = value;
			}
		}
		public Boolean EnableDeltaTemp
		{
			get
			{
				return this.Values[5].Enabled;
			}
			set
			{
				Values[5].Enabled = value;
			}
		}
		/// <summary>
		/// ChgTime goes through Time_M and ChgTimeSec through Text on the same value, Values[1].
		/// </summary>
		public String ChgTime
		{
			get
			{
				dtChgTime = (DefaultTimeValue)this.Values[1];
				return dtChgTime.Time_M;
			}
			set
			{
				dtChgTime = (DefaultTimeValue)this.Values[1];
				dtChgTime.Time_M = value;
			}
		}
		public String ChgTimeSec
		{
			get
			{
				dtChgTime = (DefaultTimeValue)this.Values[1];
				return dtChgTime.Text;
			}
			set
			{
				dtChgTime = (DefaultTimeValue)this.Values[1];
				dtChgTime.Text = value;
			}
		}
		public String ChgCurrent
		{
			get
			{
				return Values[0].Text;
			}
			set
			{
				Values[0].Text = value;
			}
		}
		public String ChgMaxTemp
		{
			get
			{
				return Values[6].Text;
			}
			set
			{
				Values[6].Text = value;
			}
		}
		public Boolean EnableChgMaxTemp
		{
			get
			{
				return this.Values[6].Enabled;
			}
			set
			{
				Values[6].Enabled = value;
			}
		}
		public String ChgRestTime
		{
			get
			{
				dtRestTime = (DefaultTimeValue)this.Values[7];
				return dtRestTime.Time_M;
			}
			set
			{
				dtRestTime = (DefaultTimeValue)this.Values[7];
				dtRestTime.Time_M = value;
			}
		}
		public String ChgRestTemp
		{
			get
			{
				return Values[8].Text;
			}
			set
			{
				Values[8].Text = value;
			}
		}
		public Boolean EnableChgRestTemp
		{
			get
			{
				return this.Values[8].Enabled;
			}
			set
			{
				Values[8].Enabled = value;
			}
		}
		/// <summary>
		/// Setting the margin also pushes its text to every cutoff, so every one of the 12 slots
		/// must be non-null.
		/// </summary>
		public String UnbMargin
		{
			get
			{
				return this.unbMargin.Text;
			}
			set
			{
				this.unbMargin.Text = value;
				for (int cnt = 0; cnt < oPCutoffChg.Length; cnt++)
				{
					oPCutoffChg[cnt].KiUnblanceMargin.Text = value;
				}
			}
		}
		/// <summary>
		/// Values[9] holds two flags: index 0 read here and index 1 read by EnableShortenRestTime.
		/// </summary>
		public Boolean EnableExtendRestTime
		{
			get
			{
				var val = (DefaultEnum)this.Values[9];
				return val[0];
			}
			set
			{
				DefaultEnum val = (DefaultEnum)this.Values[9];
				val[0] = value;
			}
		}
		public Boolean EnableShortenRestTime
		{
			get
			{
				var val = (DefaultEnum)this.Values[9];
				return val[1];
			}
			set
			{
				DefaultEnum val = (DefaultEnum)this.Values[9];
				val[1] = value;
			}
		}
		public IKiValue KiChgCurrent
		{
			get
			{
				return Values[0];
			}
		}
		public IKiValue KiChgTime
		{
			get
			{
				return Values[1];
			}
		}
		public IKiValue KiMaxVolt
		{
			get
			{
				return Values[2];
			}
		}
		public IKiValue KiDeltaVolt
		{
			get
			{
				return Values[3];
			}
		}
		public IKiValue KiDeltaVoltMaskTime
		{
			get
			{
				return Values[4];
			}
		}
		public IKiValue KiDeltaTemp
		{
			get
			{
				return Values[5];
			}
		}
		public IKiValue KiChgMaxTemp
		{
			get
			{
				return Values[6];
			}
		}
		public IKiValue KiChgRestTime
		{
			get
			{
				return Values[7];
			}
		}
		public IKiValue KiChgRestTemp
		{
			get
			{
				return Values[8];
			}
		}
		public IKiValue KiUnbMargin
		{
			get
			{
				return unbMargin;
			}
		}
		#endregion

		#region AbstractProfile実装
		/// <summary>
		/// The copy constructor sets the caption to "ChgCC", so the current caption is saved first
		/// and put back on the copy.
		/// </summary>
		public override IConditionModel Clone()
		{
			var val = this.Caption;

			var aro = new ProfileChgCC(Values, oPCutoffChg, pfx2500, _LinkSeq, _LinkSeqOut, _JumpSeq, profileName);
			// The clone gets its own copy of the margin object unbMargin, so edits to the margin on one
			// profile do not show up in the other.
			aro.unbMargin = this.unbMargin.Clone();

			aro.Caption = val;

			return aro;
		}

		/// <summary>
		/// Ids 12 and up give null; a negative id throws from the array access.
		/// </summary>
		public override IConditionModel GetChild(int id)
		{
			if (id >= oPCutoffChg.Length)
				return null;
			return oPCutoffChg[id];
		}

		public override void ChkErrMsg()
		{
			if (this.Error != null)
			{
				throw new ArgumentException(this.Error);
			}
		}

		/// <summary>
		/// Block 0 is a 32-byte buffer and block 1 comes from the profile name; any other block
		/// number gives null.
		/// </summary>
		public override byte[] GetParameter(int cnt)
		{
			byte[] val = null;
			if (cnt == 0)
			{
				val = new byte[32];

				// Values are written from offset 4, after the three fixed header bytes, in the
				// order current, max volt, time, delta volt, mask time, rest time, dT/dt, max
				// temp.
				Values[0].SetSerializeCounter(4);
				val[0] = 152;
				val[1] = 9;
				val[2] = 7;
				if (this.EnableExtendRestTime)
				{
					// Bit 128 of header byte 2 carries the extend-rest-time flag; the shorten flag
					// is not packed.
					val[2] |= 128;
				}

				Values[0].BinarySerialize(val);
				Values[2].BinarySerialize(val);
				Values[1].BinarySerialize(val);
				Values[3].BinarySerialize(val);
				Values[4].BinarySerialize(val);
				Values[7].BinarySerialize(val);
				Values[5].BinarySerialize(val);
				Values[6].BinarySerialize(val);

				// The rest temperature is written at offset 30, so it fills the last two bytes of
				// the 32-byte buffer if it takes two bytes.
				Values[8].SetSerializeCounter(30);
				Values[8].BinarySerialize(val);


			}
			else if (cnt == 1)
			{
				// Gives the profile name the current charge-time value before it builds its own
				// block.
				profileName.MaxChgTime = this.Values[1];
				val = profileName.GetParameter(0);
			}
			else
			{
				return null;
			}
			return val;
		}

		//セットアップトランスファからの設定反映では電池群ごとにセットは無し
		public override void SetParameter(byte[] param)
		{
			// Reads back in the order GetParameter writes, starting at offset 4; the header bytes,
			// the Values[9] flags and the enable flags are not read.
			Values[0].SetSerializeCounter(4);
			Values[0].BinaryDeSerialize(param);
			Values[2].BinaryDeSerialize(param);
			Values[1].BinaryDeSerialize(param);
			Values[3].BinaryDeSerialize(param);
			Values[4].BinaryDeSerialize(param);
			Values[7].BinaryDeSerialize(param);
			Values[5].BinaryDeSerialize(param);
			Values[6].BinaryDeSerialize(param);
			// The rest temperature is read from offset 30, where GetParameter writes it.
			Values[8].SetSerializeCounter(30);
			Values[8].BinaryDeSerialize(param);
		}

		/// <summary>
		/// Each display row holds a caption key and text; the delta volt and mask time share one
		/// row, as do the rest temperature and Values[9], so indexes 4 and 9 add no row of their
		/// own.
		/// </summary>
		public override IKiValue[] GetSettingList()
		{
			List<IKiValue> val = new List<IKiValue>();

			val.Add(new DefaultValue(0, "CONDITION", "", 20));
			// Sequence and profile numbers are shown from 1, so SeqNo 0 and ProfNo 2 give "S1  /
			// P3".
			val.Add(new DefaultValue(0, "SeqNo_ProfNo", "S" + (this.SeqNo + 1) + "  /  P" + (this.ProfNo + 1), 30));
			val.Add(new DefaultValue(0, profileName.kiType.Caption, profileName.LocalTypeName, 30));
			val.Add(profileName.kiProfileName);
			val.Add(profileName.kiMemo);
			val.Add(profileName.kiCategory1);
			val.Add(profileName.kiCategory2);
			val.Add(new DefaultValue(0, "SETLIST_SETTING", "", 20));
			for (int cnt = 0; cnt < Values.Length; cnt++)
			{
				if (cnt == 3)
				{
					if (this.EnableDeltaVolt)
					{
						// When enabled the row reads "value+suffix / mask time", otherwise "value
						// / " plus the None text.
						val.Add(new DefaultValue(0, "DELTAVOLT_MASKTIME", Values[3].GetStrMessage() + Values[3].Suffix + " / " + Values[4].GetStrMessage(), 30));
					}
					else
					{
						val.Add(new DefaultValue(0, "DELTAVOLT_MASKTIME", Values[3].GetStrMessage() + " / " + msgtxt.None, 30));
					}
				}
				else if (cnt == 8)
				{
					if (this.EnableChgRestTemp)
					{
						val.Add(new DefaultValue(0, "RestTemp", Values[8].GetStrMessage() + Values[8].Suffix + " / " + Values[9].GetStrMessage(), 30));
					}
					else
					{
						val.Add(new DefaultValue(0, "RestTemp", Values[8].GetStrMessage() + " / " + msgtxt.None, 30));
					}
				}
				else if (cnt == 4 || cnt == 9)
				{
					continue;
				}
				else
				{
					val.Add(Values[cnt]);
				}

			}
			val.AddRange(profileName.GetProfileNameList()); ;
			return val.ToArray();
		}

		/// <summary>
		/// Returns null when no groups are configured; otherwise one row per cutoff for the first
		/// spickNum groups of four, so spickNum 2 covers slots 0–7.
		/// </summary>
		public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
		{
			int spickNum = op01pfx.Op01Info.KiNum.ToInt32();
			Op01Measure[] enables = op01pfx.OpMeasEnable;

			List<IKiValue> val = new List<IKiValue>();
			if (spickNum == 0)
			{
				return null;
			}

			val.Add(new DefaultValue(0, "OP_CONDITION", "", 20));
			for (int cnt = 0; cnt < spickNum * 4; cnt++)
			{
				if (oPCutoffChg[cnt] != null)
				{
					string str1, str2;
					// A limit is shown only when both the measurement enable for that slot and the
					// cutoff's own flag are on; otherwise that half shows the None text.
					if (enables[cnt].OpVoltEnable && oPCutoffChg[cnt].Enable)
					{
						str1 = this.oPCutoffChg[cnt].KiMaxVolt.GetStrMessage() + this.oPCutoffChg[cnt].KiMaxVolt.Suffix;
					}
					else
					{
						str1 = msgtxt.None;
					}
					if (enables[cnt].OpTempEnable && oPCutoffChg[cnt].TempEnable)
					{
						str2 = this.oPCutoffChg[cnt].KiMaxTemp.GetStrMessage() + this.oPCutoffChg[cnt].KiMaxTemp.Suffix;
					}
					else
					{
						str2 = msgtxt.None;
					}
					val.Add(new DefaultValue(0,
											"OPCHG_CUTCOND" + cnt,
											str1 + " / " + str2,
											25));
				}
			}


			// A placeholder row is added first and replaced by cutoff 0's margin as soon as any
			// cutoff in range has its unbalance check on.
			val.Add(new DefaultValue(0, this.oPCutoffChg[0].KiUnblanceMargin.Caption, msgtxt.None, 25));
			for (int cnt = 0; cnt < spickNum * 4; cnt++)
			{
				if (oPCutoffChg[cnt] != null && oPCutoffChg[cnt].UnbEnable)
				{
					val.RemoveAt(val.Count - 1);
					val.Add(this.oPCutoffChg[0].KiUnblanceMargin);
					break;
				}
			}

			return val.ToArray();

		}

		public override int GetTimeSec()
		{
			return Values[1].ToInt32();
		}

		public override int GetRestTimeSec()
		{
			return Values[7].ToInt32();
		}


		#region IXmlSerializableメンバ

		/// <summary>
		/// Reads into the existing Values and profile-name objects, so they must already be
		/// allocated and in the written order.
		/// </summary>
		public override void ReadXml(XmlReader reader)
		{
			reader.ReadStartElement("ProfileChgCC");
			reader.ReadStartElement("ChgCC");

			for (int cnt = 0; cnt < profileName.kiPNValues.Length; cnt++)
			{
				profileName.kiPNValues[cnt].ReadXml(reader);
			}

			for (int cnt = 0; cnt < Values.Length; cnt++)
			{
				Values[cnt].ReadXml(reader);
			}

			// When a Child element follows, its end tag is left for the caller that reads the
			// children.
			if (!reader.IsStartElement("Child"))
			{
				reader.ReadEndElement();
			}
		}

		/// <summary>
		/// Checks run in this order and the first value whose check throws decides the message;
		/// Values[9] and the margin are not checked here.
		/// </summary>
		public override String Error
		{
			get
			{
				try
				{
					Values[2].ChkErrMsg();
					Values[3].ChkErrMsg();
					Values[4].ChkErrMsg();
					Values[5].ChkErrMsg();
					Values[0].ChkErrMsg();
					Values[6].ChkErrMsg();
					Values[1].ChkErrMsg();
					Values[8].ChkErrMsg();
					Values[7].ChkErrMsg();

				}
				catch (ArgumentException ae)
				{
					return ae.Message;
				}
				// Current times max voltage is compared with the model's charge power: 2 × 4.2 =
				// 8.4 against a limit of 8 gives the capacity warning.
				if (Values[0].ToDouble() * Values[2].ToDouble() > pfx2500.GetChgPower())
				{
					return msgtxt.WARN_CHG_CAPACITY_OVER;
				}
				return base.Error;
			}
		}

		/// <summary>
		/// Maps a property name to the error text of the value behind it; names with no entry give
		/// null.
		/// </summary>
		private string getErrorStrint(string columnName)
		{
			string columnNameString = columnName;

			switch (columnNameString)
			{
				case "MaxVolt":
					return this.Values[2].GetErrMsg();

				case "DeltaVolt":
					return this.Values[3].GetErrMsg();

				case "DeltaVoltMaskTime":
					return this.Values[4].GetErrMsg();

				case "DeltaTemp":
					return this.Values[5].GetErrMsg();

				case "ChgMaxTemp":
					return this.Values[6].GetErrMsg();

				case "ChgTime":
					return this.Values[1].GetErrMsg();

				case "ChgCurrent":
					return this.Values[0].GetErrMsg();

				case "ChgRestTime":
					return this.Values[7].GetErrMsg();

				case "ChgRestTemp":
					return this.Values[8].GetErrMsg();

				case "UnbMargin":
					return this.unbMargin.GetErrMsg();

				default:
					return null;

			}
		}

		/// <summary>
		/// Returns the error text for the named property, or null when there is none.
		/// </summary>
		public override string this[string columnName]
		{
			get
			{
				String error = getErrorStrint(columnName);
				if (error != null)
				{
					return error;
				}
				return null;
			}
		}
		#endregion IXmlSerializableメンバ
		#endregion AbstractProfile実装
		/// <summary>
		/// Recordset table that SetRecord and the recordset constructor use for this profile type.
		/// </summary>
		public override string GetTableName()
		{
			return "tblCCCharge";
		}
		public override void OnDeserialized()
		{
		}
		/// <summary>
		/// Nothing happens if either the result or this profile's link is null.
		/// </summary>
		public override void SetChainResult(Link val)
		{
			Boolean chain = false;

			if (val == null)
				return;
			if (this.Link == null)
				return;

			Int32 pri = 0;
			// InValue 1 gives priority 1 with chaining, 2 gives priority 2 without chaining, and 3
			// or any other value leaves priority 0 without chaining.
			switch (this.Link.InValue)
			{
				case 1:
					pri = 1;
					chain = true;
					break;
				case 2:
					pri = 2;
					break;
				case 3:
					break;
			}

			this.SetChainResult(val.Value, pri, chain);
		}
	}
}
