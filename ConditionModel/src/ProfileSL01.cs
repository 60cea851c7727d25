/*
 * Groups eight ProfileOp03 slots under one block number, which is stored in the SL01No column. The
 * slots are created fresh, cloned, read from XML or loaded from tblProfileOp03 rows, and are
 * written back through setRecord (insert) or editRecord (update, falling back to insert). Slots
 * may be null, and most loops skip them. MakeOp03 rebuilds or fills the first num slots and, when
 * setBindingSource was called first, registers them in that BindingSource. Dispose and the
 * finalizer dispose each slot and null it.
 */
using System;
using MelmeVo;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

using dao; //追加

namespace ConditionModel
{
    [Serializable]
    public class ProfileSL01 : AbstractCondition
    {

        /// <summary>
        /// Block number, written to the SL01No column and used by the fresh constructor to offset
        /// slot names.
        /// </summary>
        int m_Num;
        /// <summary>
        /// Always eight slots, allocated by the parameterless constructor that every other
        /// constructor chains to.
        /// </summary>
        ProfileOp03[] m_ProfileOp03;
        

        MelmeVo.Pfx2500 m_pfx2500;
        /// <summary>
        /// Only the (num, pfx2500, type) constructor sets this; MakeOp03 passes it on to the slots
        /// it creates.
        /// </summary>
        private MelmeVo.enumProfileType m_Type = enumProfileType.PROFILE_NONSELECT;
        /// <summary>
        /// Set only through setBindingSource; while it is null, setNum does nothing.
        /// </summary>
        private BindingSource m_Cutoff;

        /// <summary>
        /// Passed for the two optional OpenRecordset arguments.
        /// </summary>
        object oMissing = System.Reflection.Missing.Value;
        public ProfileSL01()
        {
            m_ProfileOp03 = new ProfileOp03[8];
        }
        
        public ProfileSL01(int num, MelmeVo.Pfx2500 pfx2500, MelmeVo.enumProfileType type)
            : this()
        {
            m_Num = num;
            m_Type = type;
		    for(int i=0;i<m_ProfileOp03.Length;i++){
                // Slot names continue across blocks: num 1 gives "9" for i 0 through "16" for i 7,
                // and num 0 gives "1" to "8".
                m_ProfileOp03[i] = new ProfileOp03((i + 1+(num  * 8)).ToString(), pfx2500,type);
		    }
            m_pfx2500 = pfx2500;
        }

        public ProfileSL01(ProfileOp03[] profileOp03, int num)
            : this()
        {
            m_Num = num;
            for (int i = 0; i < m_ProfileOp03.Length; i++)
            {
                // Null entries stay null, and profileOp03 needs at least eight entries; the type,
                // Pfx2500 and BindingSource are not copied.
                m_ProfileOp03[i] = profileOp03[i] == null ? null : (ProfileOp03)profileOp03[i].Clone();
            }
        }

        public ProfileSL01(XmlReader reader, String key, MelmeVo.Pfx2500 pfx2500)
            : this()
        {
            m_pfx2500 = pfx2500;

            // Expects an element "SL01"+key holding Num followed by eight ProfileOp03 elements,
            // read in sequence, so every slot ends up non-null.
            reader.ReadStartElement("SL01" + key);
            m_Num = int.Parse(reader.ReadElementString("Num"));

            for (int i = 0; i < m_ProfileOp03.Length; i++)
            {
                m_ProfileOp03[i] = new ProfileOp03(reader, key, pfx2500);
            }

            reader.ReadEndElement();

            // m_Type is not read from XML here, so it stays PROFILE_NONSELECT.
            SetCaption("SL01" + key);
        }

        public ProfileSL01(Database dbDb, int iProfile_ID, String key, MelmeVo.enumProfileType ProfileType, MelmeVo.Pfx2500 pfx2500)
            : this()
        {
            // m_Num is not assigned here and keeps the value 0; key must parse as an int or
            // int.Parse throws FormatException.
            m_pfx2500 = pfx2500;
            for (int i = 0; i < m_ProfileOp03.Length; i++)
            {
                Recordset rs = dbDb.OpenRecordset("SELECT * FROM tblProfileOp03 WHERE Profile_ID = " + iProfile_ID + " AND SL01No = " + int.Parse(key) + " AND SlotNo = " + i.ToString(), RecordsetTypeEnum.dbOpenDynaset, this.oMissing, this.oMissing);
                // A slot with no matching row stays null; the loaded slot is named by its 1-based
                // position.
                if (!rs.EOF)
                {
                    m_ProfileOp03[i] = new ProfileOp03(rs, (1 + i).ToString(), ProfileType, pfx2500);
                }
                rs.Close();
            }

            SetCaption("SL01" + key);
        }

        /// <summary>
        /// Inserts one new row for each non-null slot; the recordset opened by the query serves
        /// only as the target for AddNew, and SlotNo stores the 0-based index as a string.
        /// </summary>
        public void setRecord(Database dbDb, int iProfile_ID)
        {
            for (int i = 0; i < m_ProfileOp03.Length; i++)
            {
                if (m_ProfileOp03[i] != null)
                {
                    Recordset rs = dbDb.OpenRecordset("SELECT * FROM tblProfileOp03 WHERE Profile_ID = " + iProfile_ID + " AND SlotNo = " + i, RecordsetTypeEnum.dbOpenDynaset, this.oMissing, this.oMissing);
                    
                    rs.AddNew();
                    rs.Fields["Profile_ID"].Value = iProfile_ID;

                    rs.Fields["SL01No"].Value = m_Num;
                    rs.Fields["SlotNo"].Value = i.ToString();
                    m_ProfileOp03[i].setRecord(rs, i.ToString());
                    rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);                    
                }
            }
        }

        public void editRecord(Database dbDb, int iProfile_ID)
        {

            for (int i = 0; i < m_ProfileOp03.Length; i++)
            {
                if (m_ProfileOp03[i] != null)
                {
                    Recordset rs = dbDb.OpenRecordset("SELECT * FROM tblProfileOp03 WHERE Profile_ID = " + iProfile_ID + " AND SL01No = " + m_Num + " AND SlotNo = " + i, RecordsetTypeEnum.dbOpenDynaset, this.oMissing, this.oMissing);
                    // A matching row is updated in place; when there is none the slot is inserted
                    // instead, so each non-null slot ends up with a row.
                    if (rs.RecordCount != 0)
                    {
                        //データベースを書き換える。
                        rs.Edit();
                        
                        rs.Fields["Profile_ID"].Value = iProfile_ID;
                        rs.Fields["SL01No"].Value = m_Num;
                        rs.Fields["SlotNo"].Value = i.ToString();
                        m_ProfileOp03[i].setRecord(rs, i.ToString());
                        rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);
                    }
                    else
                    {
                        this.addShortfallRecord(dbDb, iProfile_ID, i);
                    }
                }
            }
        }

        //データが足りないときに追加する
        private void addShortfallRecord(Database dbDb, int iProfile_ID, int index)
        {
            if (m_ProfileOp03[index] != null)
            {
                // Performs the same single-row insert as setRecord, for one slot.
                Recordset rs = dbDb.OpenRecordset("SELECT * FROM tblProfileOp03 WHERE Profile_ID = " + iProfile_ID + " AND SlotNo = " + index, RecordsetTypeEnum.dbOpenDynaset, this.oMissing, this.oMissing);
                
                
                rs.AddNew();
                rs.Fields["Profile_ID"].Value = iProfile_ID;
                
                rs.Fields["SL01No"].Value = m_Num;
                rs.Fields["SlotNo"].Value = index.ToString();
                m_ProfileOp03[index].setRecord(rs, index.ToString());
                rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);  
            }
        }



        #region アクセサ

        /// <summary>
        /// Exposes the array itself, so callers can change slots directly; assigning a new array
        /// changes the length that later loops use.
        /// </summary>
        public ProfileOp03[] ProfileOp03
        {
            get { return m_ProfileOp03; }
            set { m_ProfileOp03 = value; }
        }

        #endregion

        public override IConditionModel GetChild(int id)
        {
            // An id past the end or a null slot gives null, and a negative id throws
            // IndexOutOfRangeException.
            if (id >= m_ProfileOp03.Length)
                return null;
            return m_ProfileOp03[id];
        }

        public override void ChkErrMsg()
        {
            if (this.Error != null)
            {
                throw new ArgumentException(this.Error);
            }
        }

        public void setBindingSource(BindingSource prfile)
        {
            this.m_Cutoff = prfile;
        }

        //条件コピー・編集時のみ使用可能
        public void MakeOp03(int num, bool bNew)
        {
            // With bNew, every slot is disposed and the first num are recreated with the names "1"
            // to num, not offset by m_Num; a num above eight throws IndexOutOfRangeException.
            if (bNew)
            {
                this.clear();
                for (int i = 0; i < num; i++)
                {
                    this.m_ProfileOp03[i] = new ProfileOp03((i + 1).ToString(), this.m_pfx2500, this.m_Type);
                }
                this.setNum(num);
            }
            else
            {
                // Without bNew, existing slots are kept and gaps are filled; slots at num and
                // above are left as they are.
                for (int i = 0; i < num; i++)
                {
                    if (m_ProfileOp03[i] != null)
                    {
                        // setNum below clears the BindingSource and registers these slots again.
                        this.m_ProfileOp03[i].setBindingSource(this.m_Cutoff);
                    }
                    else
                    {
                        this.m_ProfileOp03[i] = new ProfileOp03((i + 1).ToString(), this.m_pfx2500, this.m_Type);
                    }
                }
                this.setNum(num);
            }
        }

        //BindingSourceにオペレータを登録
        private void setNum(int num)
        {
            // Clearing first keeps slots from being registered twice; the first num slots must be
            // non-null, which MakeOp03 ensures before it calls this.
            if (this.m_Cutoff != null)
            {
                this.m_Cutoff.Clear();
                for (int i = 0; i < num; i++)
                {
                    this.m_ProfileOp03[i].setBindingSource(this.m_Cutoff);
                }
            }
        }

        public override void ReadXml(XmlReader reader)
        {
            // Passes the same reader to each non-null slot in index order, with no wrapper element
            // or Num read here.
            for (int i = 0; i < m_ProfileOp03.Length; i++)
            {
                if (m_ProfileOp03[i] != null)
                {
                    m_ProfileOp03[i].ReadXml(reader);
                }
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            // Writes only the slots, with no SL01 wrapper element or Num.
            for (int i = 0; i < m_ProfileOp03.Length; i++)
            {
                if (m_ProfileOp03[i] != null)
                    m_ProfileOp03[i].WriteXml(writer);
            }
        }

        //プロファイルのクローンは、シリアライズ非依存の部分(対象プロファイル)のみをクローンする。
        public override IConditionModel Clone()
        {
            return new ProfileSL01(m_ProfileOp03, m_Num);
        }



        public override byte[] GetParameter(int cnt)
        {
            throw new NotImplementedException();
        }

        public override void SetParameter(Byte[] param)
        {
            throw new NotImplementedException();
        }

        public override void OnDeserialized()
        {

        }

        /// <summary>
        /// Always returns null, whatever the name.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "ProfileOp03":
                        //ProfileOp03のエラーチェックはArgumentExcaptionが呼ばれる。
                        //その際はエラー示しています。
                        //ここでは示しません。
                        return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the message of the first slot whose check throws, in index order, or null when
        /// every non-null slot passes.
        /// </summary>
        public override string Error
        {
            get
            {
                try
                {
                    for (int i = 0; i < m_ProfileOp03.Length; i++)
                    {
                        if (m_ProfileOp03[i] != null)
                        {
                            m_ProfileOp03[i].ChkErrMsg();
                        }
                    }
                }
                catch (ArgumentException e)
                {
                    return e.Message;
                }
                return null;
            }
        }

        #region IDisposable メンバ

        private void clear()
        {
            // Disposes and nulls every slot but keeps the array, so MakeOp03 can fill it again.
            if (this.m_ProfileOp03 != null)
            {
                for (int i = 0; i < m_ProfileOp03.Length; i++)
                {
                    if (m_ProfileOp03[i] != null)
                    {
                        m_ProfileOp03[i].Dispose();
                    }
                    m_ProfileOp03[i] = null;
                }
            }
        }

        ~ProfileSL01()
        {
            // Runs clear when Dispose was never called.
            Dispose();
        }

        public override void Dispose()
        {
            clear();
            // Keeps the finalizer from running clear a second time.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
