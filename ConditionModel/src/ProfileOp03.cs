/*
 * Groups eight OP03 cutoff patterns into one profile condition held in m_OP03Cutoff. Constructors
 * fill the array in one of four ways: naming patterns from a key, deep-copying another array,
 * reading them from XML under one wrapper element, or loading them from a DAO recordset with a
 * charge or discharge subclass picked by profile type. Record writing, XML, validation, binding
 * and disposal loop over the entries in index order, and GetParameter hands the counter to the
 * entry at that index.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using MelmeVo;

using dao;

namespace ConditionModel
{
    /// <summary>
    /// プロファイル全体
    /// </summary>
    [Serializable()]
    public class ProfileOp03 : AbstractCondition
    {
        /// <summary>
        /// Created with length 8 by the parameterless constructor; the setter may swap in another
        /// array, after which every loop uses that array's length.
        /// </summary>
        OP03CutoffPattern[] m_OP03Cutoff;    // OP03Cutoff

        public ProfileOp03()
        {
        	m_OP03Cutoff = new OP03CutoffPattern[8];
        	
        }

        public ProfileOp03(string key, Pfx2500 pfx2500, enumProfileType type)
            : this()
		{
			int group = 0;
			int index = 0;
			// int.Parse throws FormatException on a non-numeric key.
			group += int.Parse(key);
			

			for (int i = 0; i < m_OP03Cutoff.Length; i++)
			{
				if (index == 8)
				{
					group++;
				}
				
				// Index runs 1 to 8 with wraparound; with eight entries the group never
				// increments, so key "2" yields pattern keys "2_1" through "2_8".
				index = (i + 1) % 8 ;
				
				if (index == 0)
				{
					index = 8;
				}
				
				string grp = group.ToString();
				string idx = index.ToString();
				
				m_OP03Cutoff[i] = new OP03CutoffPattern(grp + "_" + idx, pfx2500, type);
			}
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oP03Cutoff">コピー元</param>
        public ProfileOp03(OP03CutoffPattern[] oP03Cutoff)
            : this()
        {
        	for (int i = 0; i < m_OP03Cutoff.Length; i++)
        	{
        		// Each entry is cloned, so the source array must hold at least eight non-null
        		// patterns.
        		m_OP03Cutoff[i] = (OP03CutoffPattern)oP03Cutoff[i].Clone();
        	}
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reader">XmlReader</param>
        /// <param name="key">Key</param>
        /// <param name="pfx2500"></param>
        public ProfileOp03(XmlReader reader, string key, Pfx2500 pfx2500)
            : this()
        {
            reader.ReadStartElement("OPCut" + key);

            for (int i = 0; i < m_OP03Cutoff.Length; i++)
            {
                // All eight patterns read in sequence from the same reader with the same key,
                // inside the "OPCut" + key wrapper.
                m_OP03Cutoff[i] = new OP03CutoffPattern(reader, key, pfx2500);
            }

            reader.ReadEndElement();
            SetCaption("OPCut" + key);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dbRs">レコードセット</param>
        /// <param name="key"></param>
        /// <param name="ProfileType"></param>
        /// <param name="pfx2500"></param>
        public ProfileOp03(Recordset dbRs, string key, enumProfileType ProfileType, Pfx2500 pfx2500)
            : this()
        {
            // Charge kinds build charge cutoffs, discharge kinds build discharge cutoffs, and any
            // other type builds a plain pattern; each uses term i+1.
            for (int i = 0; i < m_OP03Cutoff.Length; i++)
            {
                switch (ProfileType)
                {
                    case enumProfileType.PROFILE_CHG_CC:
                    case enumProfileType.PROFILE_CHG_CC_CV:
                        m_OP03Cutoff[i] = new OP03CutoffChg(dbRs, key, (i + 1).ToString(), ProfileType, pfx2500);
                        break;
                    case enumProfileType.PROFILE_DIS_CC:
                    case enumProfileType.PROFILE_DIS_CP:
                    case enumProfileType.PROFILE_DIS_CC_CV:
                    case enumProfileType.PROFILE_DIS_CP_CV:
                        m_OP03Cutoff[i] = new OP03CutoffDis(dbRs, key, (i + 1).ToString(), ProfileType, pfx2500);
                        break;
                    default:
                        m_OP03Cutoff[i] = new OP03CutoffPattern(dbRs, key, (i + 1).ToString(), ProfileType, pfx2500);
                        break;

                }
            }
            SetCaption("OPCut" + key);
            
        }


        /// <summary>
        /// レコードの設定
        /// </summary>
        /// <param name="dbRs">レコードセット</param>
        /// <param name="key"></param>
        public void setRecord(Recordset dbRs, string key)
        {
            for (int i = 0; i < m_OP03Cutoff.Length; i++)
            {
                // Entry i writes with term i+1, matching the term each entry was loaded with in
                // the recordset constructor.
                m_OP03Cutoff[i].setRecord(dbRs, (i + 1).ToString());
            }
        }

        public OP03CutoffPattern[] OP03Cutoff
        {
            get
            {
                return m_OP03Cutoff;
            }
            set
            {
                m_OP03Cutoff = value;
            }

        }

        public void setBindingSource(BindingSource cutoff)

        {
            for (int i = 0; i < m_OP03Cutoff.Length; i++)
            {
                // Binding row i is entry i, so list positions line up with GetChild ids.
                cutoff.Add(m_OP03Cutoff[i]);
            }
        }

        public override IConditionModel GetChild(int id)
        {
            // Ids at or past the array length give null; a negative id throws
            // IndexOutOfRangeException.
            if (id >= m_OP03Cutoff.Length)
            {
                return null;
            }

            return m_OP03Cutoff[id];

        }

        #region ---------- Ctrl ----------

        
        #endregion

        #region ---------- Serialize ----------


        public override void ReadXml(XmlReader reader)
        {
        	for(int i = 0; i < m_OP03Cutoff.Length; i++)
        	{
                // Unset slots are skipped, and the other entries read from the reader in index
                // order.
                if (m_OP03Cutoff[i] != null)
                {
                    m_OP03Cutoff[i].ReadXml(reader);
                }
        	}

        }

        public override void WriteXml(XmlWriter writer)
        {
        	// Entries write in the same index order in which ReadXml reads them.
        	for(int i = 0; i < m_OP03Cutoff.Length; i++)
        	{
        		m_OP03Cutoff[i].WriteXml(writer);
        	}
        }

        #endregion


        #region IDataErrorInfo メンバ

        public override void ChkErrMsg()
        {
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        public override string Error
        {
            get
            {
                try
                {
                    // Stops at the first entry whose check throws and returns that message; null
                    // means every entry passed.
                    for (int i = 0; i < m_OP03Cutoff.Length; i++)
                    {
                        m_OP03Cutoff[i].ChkErrMsg();
                    }
                }
                catch (ArgumentException ex)
                {
                    return ex.Message;
                }

                

                return null;
            }
        }

        /// <summary>
		/// コピーを生成する
		/// </summary>
		/// <returns>ProfileOp03クラスのインスタンス</returns>
		public override IConditionModel Clone()
        {
			// The copy constructor clones every entry, so the result shares no pattern with this
			// profile.
			return new ProfileOp03(m_OP03Cutoff);
        }

        #endregion

        /// <summary>
        /// パラメータのバイナリ化
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
        	// cnt selects the entry and is also passed on as that entry's counter; a value of 8 or
        	// more gives null.
        	if(cnt >= m_OP03Cutoff.Length)
        	{
        			return null;
        	}
			return m_OP03Cutoff[cnt].GetParameter(cnt);
			
        }

        /// <summary>
        /// Start()のパラメータ処理
        /// </summary>
        /// <param name="param"></param>
        public override void SetParameter(byte[] param)
        {
            throw new System.NotImplementedException();
        }

        public override string this[string columnName]
        {

            get
            {
				// Every column, including "OP03Cutoff", reports no error.
				switch (columnName)
				{
                    case "OP03Cutoff":
						return null;
					default:
						break;
				}
                return null;
           }
        }

		#region-------- deserialization -------
		
		public override void OnDeserialized()
		{
		}
		#endregion
		
		
		
		#region IDisposable メンバ

		~ProfileOp03()
		{
			Dispose();
		}

		/// <summary>
		/// Disposes every non-null entry, then GC.SuppressFinalize keeps the finalizer from running
		/// after an explicit call.
		/// </summary>
		public override void Dispose()
		{
        	for (int i = 0; i < m_OP03Cutoff.Length; i++)
            {
                if (m_OP03Cutoff[i] != null)
                {
                    m_OP03Cutoff[i].Dispose();
                }
            }
			GC.SuppressFinalize(this);
		}

		#endregion
    }
}
