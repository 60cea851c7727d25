/*
 * Models one cutoff-voltage condition as six values held in Values: an on/off flag, a term label,
 * upper and lower cell-voltage limits, an unbalance flag and an unbalance margin. Instances are
 * built from defaults cloned from a Pfx2500, from XML, or from a dao Recordset row, and setRecord
 * writes the limits and flags back to such a row. m_CutMax records which limits are in force (1
 * upper only, 2 lower only, 3 both, 0 neither) and decides what GetParameter packs into a 27-byte
 * command. OP03CutoffDis differs only in validating the lower limit alone and in cloning as its
 * own type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using log4net;

using MelmeVo;

namespace ConditionModel
{
    /// <summary>
    /// EP−02 カットオフパターンセット Condition ModelsBPC300用
    /// <para>EP−02のみ使用可能</para>
    /// </summary>
	[Serializable()]
	public class OP03CutoffPattern : AbstractCondition
	{
		#region Fields
		protected MelmeVo.IKiValue _UnblanceMargin;

		/// <summary>
		/// Positions of each value inside Values; iMaxItemNum is the array length, so the six
		/// indices 0 to 5 must stay below it.
		/// </summary>
		protected int iEnable = 0;
		protected int iTerm = 1;
		protected int iMaxVolt = 2;
		protected int iMinVolt = 3;
		protected int iUnbEnable = 4;
		protected int iUnbalanceMargin = 5;
		protected int iMaxItemNum = 6;

		/// <summary>
		/// Command buffer reused by every GetParameter call; bytes 0 and 1 are set once in the
		/// default constructor and never cleared, and the rest are rebuilt on each call.
		/// </summary>
		protected byte[] m_Command = null;

		/// <summary>
		/// Which voltage limits the command carries: 1 for upper only, 2 for lower only, 3 for
		/// both; GetParameter writes the upper limit at offset 11 and the lower at 15 according to
		/// it.
		/// </summary>
		protected int m_CutMax;
		#endregion
		#region Constractors

        public OP03CutoffPattern()
        {
            // Every other constructor chains here, so the two header bytes are in place before
            // Values is filled.
            m_Command = new byte[27];
            m_Command[0] = (byte)153;
            m_Command[1] = (byte)3;
        }
        public OP03CutoffPattern(string key, MelmeVo.Pfx2500 pfx2500, enumProfileType type)
            : this()
        {
            Values = new MelmeVo.IKiValue[iMaxItemNum];
            Values[iEnable] = new MelmeVo.DefaultValue(24001, "Enabled", true, 0);
            Values[iTerm] = new MelmeVo.DefaultValue(24002, "Term", key, 20);
            Values[iMaxVolt] = pfx2500.GetCellMaxVoltClone();
            Values[iMinVolt] = pfx2500.GetCellCutVoltClone();
            Values[iUnbEnable] = new MelmeVo.DefaultValue(24006, "UnbEnabled", true, 0);
            Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();
            SetCaption("OPCut" + key);
            // Profile types not listed in the switch below keep both limits, so m_CutMax stays 3.
            m_CutMax = 3;

            switch (type)
            {
                // Discharge profiles cancel the lower limit and keep only the upper one, while CC
                // and CC-CV charge profiles cancel the upper limit and keep only the lower one.
                case (enumProfileType.PROFILE_DIS_CC):
                case (enumProfileType.PROFILE_DIS_CP):
                case (enumProfileType.PROFILE_DIS_CC_CV):
                case (enumProfileType.PROFILE_DIS_CP_CV):
                    Values[iMinVolt].SetCansel();
                    m_CutMax = 1;
                    break;
                case (enumProfileType.PROFILE_CHG_CC):
                case (enumProfileType.PROFILE_CHG_CC_CV):
                    Values[iMaxVolt].SetCansel();
                    m_CutMax = 2;
                    break;
            }
        }
        /// <summary>
        /// This copy constructor does not set m_CutMax or the caption; Clone copies m_CutMax after
        /// it.
        /// </summary>
        public OP03CutoffPattern(MelmeVo.IKiValue[] val)
            : this()
        {
            Values = new MelmeVo.IKiValue[iMaxItemNum];
            Values[iEnable] = val[iEnable].Clone();
            Values[iTerm] = val[iTerm].Clone();
            Values[iMaxVolt] = val[iMaxVolt].Clone();
            Values[iMinVolt] = val[iMinVolt].Clone();
            Values[iUnbEnable] = val[iUnbEnable].Clone();
            Values[iUnbalanceMargin] = val[iUnbalanceMargin].Clone();
        }
        public OP03CutoffPattern(System.Xml.XmlReader reader, string key, MelmeVo.Pfx2500 pfx2500)
            : this()
        {
            Values = new MelmeVo.IKiValue[iMaxItemNum];
            // Expects an element named OPCut plus key; the six values are then read
            // unconditionally in array order, so the XML must list them in that order.
            reader.ReadStartElement("OPCut" + key);
            Values[iEnable] = new MelmeVo.DefaultValue(24001, "Enabled", true, 0);
            Values[iTerm] = new MelmeVo.DefaultValue(24002, "Term", key, 20);
            Values[iMaxVolt] = pfx2500.GetCellMaxVoltClone();
            Values[iMinVolt] = pfx2500.GetCellCutVoltClone();
            Values[iUnbEnable] = new MelmeVo.DefaultValue(24006, "UnbEnabled", true, 0);
            Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();
            // m_CutMax is taken from which limits were loaded as cancelled.
            for (int cnt = 0; cnt < iMaxItemNum; cnt++)
            {
                Values[cnt].ReadXml(reader);
            }
            // Example: MaxVolt "---" and MinVolt any other text gives 0 + 2 = 2, so only the lower
            // limit is sent.
            m_CutMax = ("---".Equals(MaxVolt) ? 0 : 1) + ("---".Equals(MinVolt) ? 0 : 2);
            reader.ReadEndElement();
            SetCaption("OPCut" + key);
        }
        //BPC300new
        public OP03CutoffPattern(dao.Recordset dbRs, string key, string term, enumProfileType ProfileType, MelmeVo.Pfx2500 pfx2500)
            : this()
        {
            Values = new MelmeVo.IKiValue[iMaxItemNum];
            Values[iEnable] = new MelmeVo.DefaultValue(24001, "Enabled", true, 0);
            Values[iTerm] = new MelmeVo.DefaultValue(24002, "Term", key + "-" + term, 20);
            Values[iMaxVolt] = pfx2500.GetCellMaxVoltClone();
            Values[iMinVolt] = pfx2500.GetCellCutVoltClone();
            Values[iUnbEnable] = new MelmeVo.DefaultValue(24006, "UnbEnabled", true, 0);
            Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();
            ////値設定
            MaxVolt = dbRs.Fields["CellMaxVolt" + term].Value.ToString();
            MinVolt = dbRs.Fields["CellMinVolt" + term].Value.ToString();
            Enable = bool.Parse(dbRs.Fields["CellEnable" + term].Value.ToString());
            UnbEnable = bool.Parse(dbRs.Fields["CellUnbEnable" + term].Value.ToString());
            // m_CutMax is taken from which limits were stored as cancelled.
            m_CutMax = ("---".Equals(MaxVolt) ? 0 : 1) + ("---".Equals(MinVolt) ? 0 : 2);
            SetCaption("OPCut" + key + "_" + term);
        }

        /// <summary>
        /// Writes to columns named stem plus key, so passing the same suffix that was given as term
        /// when loading writes back to the same columns. A cancelled limit is stored as the value's
        /// ToInt32 result rather than its "---" text.
        /// </summary>
        public void setRecord(dao.Recordset dbRs, String key)
        {
            if ("---".Equals(MaxVolt))
            {
                dbRs.Fields["CellMaxVolt" + key].Value = Values[iMaxVolt].ToInt32();
            }
            else
            {
                dbRs.Fields["CellMaxVolt" + key].Value = MaxVolt;
            }
            if ("---".Equals(MinVolt))
            {
                dbRs.Fields["CellMinVolt" + key].Value = Values[iMinVolt].ToInt32();
            }
            else
            {
                dbRs.Fields["CellMinVolt" + key].Value = MinVolt;
            }
            dbRs.Fields["CellEnable" + key].Value = Enable;
            dbRs.Fields["CellUnbEnable" + key].Value = UnbEnable;
        }

        #endregion

        #region public method
		public override void ReadXml(System.Xml.XmlReader reader)
		{
			// A reader positioned on any other element leaves this condition disabled and consumes
			// nothing, so the caller's reader stays where it was.
			if(reader.Name != Caption)
			{
				Enable = false;
				return;
			}
			reader.ReadStartElement(Caption);
			// Each value is read only if the reader is currently on its caption, checked in array
			// order; a value that is absent or out of order is skipped and keeps its previous
			// content.
			for (int cnt = 0; cnt < Values.Length; cnt++)
			{
				if (reader.Name == Values[cnt].Caption)
				{
					Values[cnt].ReadXml(reader);
				}
			}

			// A following Child element is left for the caller; otherwise the end tag is consumed,
			// and any failure in doing so is ignored.
			if (!reader.IsStartElement("Child"))
			{
				try
				{
					reader.ReadEndElement();
				}
				catch (Exception)
				{
				}
			}
		}
		public override void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);
		}
		#endregion
		#region public Properties
		public bool Enable
		{
			get
			{
				return Values[iEnable].Enabled;
			}
			set
			{
				Values[iEnable].Enabled = value;
			}
		}
		public string Term
		{
			get
			{
				// Underscores in the stored text are shown as hyphens, while the setter stores
				// text unchanged.
				return Values[iTerm].Text.Replace('_','-');
			}
			set
			{
				Values[iTerm].Text = value;
			}
		}
        public string MaxVolt
        {
            get
            {
                return Values[iMaxVolt].Text;
            }
            set
            {
                // If the value rejects the new text by throwing, the previous text is put back and
                // the exception is not passed on; MinVolt and UnbMgn behave the same way.
                string bak = this.MaxVolt;
                try
                {
                    Values[iMaxVolt].Text = value;
                }
                catch
                {
                    Values[iMaxVolt].Text = bak;
                }
            }
        }
        public string MinVolt
        {
            get
            {
                return Values[iMinVolt].Text;
            }
            set
            {
                string bak = this.MinVolt;
                try
                {
                    Values[iMinVolt].Text = value;
                }
                catch
                {
                    Values[iMinVolt].Text = bak;
                }
            }
        }
        public bool UnbEnable
        {
            get
            {
                return Values[iUnbEnable].Enabled;
            }
            set
            {
                // The margin value is enabled and disabled together with its flag.
                Values[iUnbEnable].Enabled = value;
                Values[iUnbalanceMargin].Enabled = value;
            }
        }
        public string UnbMgn
        {
            get
            {
                return Values[iUnbalanceMargin].Text;
            }
            set
            {
                string bak = this.UnbMgn;
                try
                {
                    Values[iUnbalanceMargin].Text = value;
                }
                catch
                {
                    Values[iUnbalanceMargin].Text = bak;
                }
            }
        }

        public MelmeVo.IKiValue KiEnable
        {
            get
            {
                return Values[iEnable];
            }
        }
        public MelmeVo.IKiValue KiTerm
        {
            get
            {
                return Values[iTerm];
            }
        }
        public MelmeVo.IKiValue KiMaxVolt
        {
            get
            {
                return Values[iMaxVolt];
            }
        }
        public MelmeVo.IKiValue KiMinVolt
        {
            get
            {
                return Values[iMinVolt];
            }
        }
        public MelmeVo.IKiValue KiUnblanceMargin
        {
            get
            {
                return Values[iUnbalanceMargin];
            }
        }

        public override IConditionModel Clone()
		{
			OP03CutoffPattern cln = new OP03CutoffPattern(Values);
			cln.m_CutMax = m_CutMax;
			return cln;
		}
		public override IConditionModel GetChild(int id)
		{
			return null;
		}
		#endregion
		#region override method[IDataErrorInfo ÃÅºÝ]
		/// <summary>
		/// Throws ArgumentException carrying the same text Error returns, so it passes whenever
		/// Error is null.
		/// </summary>
		public override void ChkErrMsg()
		{
			if(Error != null)
			{
				throw new ArgumentException(Error);
			}
		}
		public override string Error
		{
			get
			{
				// A disabled condition reports no error. The upper limit is checked first, so when
				// both limits fail, only its message is returned.
				if (Enable)
				{
					try
					{
						Values[iMaxVolt].ChkErrMsg();
						Values[iMinVolt].ChkErrMsg();
					}
					catch (ArgumentException ae)
					{
						return ae.Message;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Per-column messages; any column other than MaxVolt and MinVolt, or any column while the
		/// condition is disabled, gives null.
		/// </summary>
		public override string this[string columnName]
		{
			get
			{
				if (Enable)
				{
					switch (columnName)
					{
						case "MaxVolt":
							return Values[iMaxVolt].GetErrMsg();
						case "MinVolt":
							return Values[iMinVolt].GetErrMsg();
						default:
							break;
					}
				}
				return null;
			}
		}
		#endregion
		#region divice abstract method
		/// <summary>
		/// This condition only produces commands, so SetParameter throws for every input.
		/// </summary>
		public override void SetParameter(byte[] param)
		{
			throw new NotSupportedException();
		}
		public override void OnDeserialized()
		{
		}
		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// The finalizer and an explicit Dispose share one path; Dispose skips null entries and
		/// suppresses finalization, so the finalizer does not run after an explicit Dispose.
		/// </summary>
		~OP03CutoffPattern()
		{
			Dispose();
		}
		public override void Dispose()
		{
			for (int i = 0; Values != null && i < Values.Length; i++)
			{
				if (Values[i] != null) Values[i].Dispose();
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

        /// <summary>
        /// cnt is zero-based and byte 10 carries cnt + 1. Example: cnt 0, Enable true and m_CutMax
        /// 2 give byte 6 = 2, byte 10 = 1, and the lower limit serialized from offset 15. When the
        /// condition is disabled, byte 6 stays 0 but the limits are still written. The same array
        /// is returned each time, so a caller must copy it before the next call.
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            for (int i = 2; i < m_Command.Length; i++) m_Command[i] = 0;
            if (Enable)
            {
                m_Command[6] = (byte)m_CutMax;
            }
            m_Command[10] = (byte)(cnt + 1);
            switch (m_CutMax)
            {
                case (1):
                    Values[iMaxVolt].BinarySerialize(m_Command, 11);
                    break;
                case (2):
                    Values[iMinVolt].BinarySerialize(m_Command, 15);
                    break;
                case (3):
                    Values[iMaxVolt].BinarySerialize(m_Command, 11);
                    Values[iMinVolt].BinarySerialize(m_Command, 15);
                    break;
            }
            return m_Command;
        }
    }

	/// <summary>
	/// EP−02 カットオフパターンセット Condition ModelsBPC300用
	/// <para>EP−02のみ使用可能</para>
	/// </summary>
	[Serializable()]
	public class OP03CutoffDis : OP03CutoffPattern
	{
		#region Fields
		#endregion
		#region Constractors
		public OP03CutoffDis(string key, MelmeVo.Pfx2500 pfx2500, enumProfileType type) : base(key, pfx2500, type)
		{
		}
		public OP03CutoffDis(MelmeVo.IKiValue[] val) : base(val)
		{
		}
		public OP03CutoffDis(System.Xml.XmlReader reader, string key, MelmeVo.Pfx2500 pfx2500) : base(reader, key, pfx2500)
		{
		}
        //BPC300new
        public OP03CutoffDis(dao.Recordset dbRs, string key, string term, enumProfileType ProfileType, MelmeVo.Pfx2500 pfx2500)
            : base(dbRs, key, term, ProfileType, pfx2500)
        {
        }
        #endregion

        /// <summary>
        /// Overridden so that a clone keeps the OP03CutoffDis type and its narrower Error check.
        /// </summary>
        public override IConditionModel Clone()
        {
            OP03CutoffDis cln = new OP03CutoffDis(Values);
            cln.m_CutMax = m_CutMax;
            return cln;
        }

        #region override method[IDataErrorInfo ÃÅºÝ]
        /// <summary>
        /// Validates only the lower limit; the inherited indexer is unchanged, so it can still
        /// report an upper-limit message that Error never returns.
        /// </summary>
        public override string Error
		{
			get
			{
				if (Enable)
				{
					try
					{
						Values[iMinVolt].ChkErrMsg();
					}
					catch (ArgumentException ae)
					{
						return ae.Message;
					}
				}
				return null;
			}
		}
		#endregion
	}
}
