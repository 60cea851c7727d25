/*
 * Holds one condition set made of a protection-and-options part, a general part and a sequence
 * part, all built around one shared Pfx2500 info object. Callers validate it, flatten it into
 * IKiValue lists for output, or save and load it as XML through its own ReadXml and WriteXml.
 * Loading reads a model header first, sets up the shared info object and the model's spec values
 * from it, and only then rebuilds and reads the three parts. Setting a model ID pulls the nominal
 * voltage, OVP and UVP values from the ID table into the parts.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using MelmeVo;
namespace ConditionModel
{
    [Serializable]
    public class Condition : IAsserEqual<Condition>, IXmlSerializable, IDisposable
    {
        /// <summary>
        /// Changed by FileName and FullPath, and used by the DirectoryName setter to rebuild
        /// _fullpath.
        /// </summary>
        private string _filename;
        private string _fullpath;
        /// <summary>
        /// The three public parts are used in the same fixed order (protection, general, sequence)
        /// for errors, debug output, object collection, comparison and XML.
        /// </summary>
        public BtProtectionAndOptions btProtectionAndOptions;
        public General general;
        public Sequence sequence;
        private string _Version;
        private string _GUID;
        // モデルID 
        private int _ModelID;
        /// <summary>
        /// Starts as VOLT_LO here, but ReadXml falls back to VOLT_HI when the stored range is
        /// missing or unreadable.
        /// </summary>
        private enumVoltRange _VoltRange = enumVoltRange.VOLT_LO;

        /* 動作情報クラスの参照 */
        private Pfx2500 _Pfx2500Info;

        /// <summary>
        /// Set by GetBytes to the size of the last serialized byte array, and also settable
        /// directly.
        /// </summary>
        private int _Length;

        /// <summary>
        /// Filled from Spec.ReadSpecInfo by updateModelID and setModelID.
        /// </summary>
        private Spec _Spec;

        /// <summary>
        /// These three unit flags are passed to Pfx2500 by SetUnit and stored in the XML header as
        /// PowCapa, Vol and Mass.
        /// </summary>
        private bool m_powCapa;
        private bool m_vol;
        private bool m_mass;

        /// <summary>
        /// Becomes true once subsetModelID has overwritten the nominal voltage from the ID table,
        /// and is never reset to false.
        /// </summary>
        private bool m_ModifySOvpUvp;

        // コンストラクタ
        public Condition()
        {
            // New conditions take the running application's version and model 7101, while the info
            // object is set up with the fixed "Ver1.00".
            _Version = System.Windows.Forms.Application.ProductVersion;
            _ModelID = 7101;


            _Pfx2500Info = new Pfx2500();
            _Pfx2500Info.setPfx2500(_ModelID, "Ver1.00");


            // All three parts get the same info object, so later unit or voltage range changes
            // made to _Pfx2500Info reach every part.
            btProtectionAndOptions = new BtProtectionAndOptions(_Pfx2500Info);
            general = new General(_Pfx2500Info);
            sequence = new Sequence(_Pfx2500Info);
        }

        /// <summary>
        /// Runs the default constructor first, so general exists before SetUnit reads its nominal
        /// values.
        /// </summary>
        public Condition(bool powCapa, bool vol, bool mass)
            : this()
        {

            m_powCapa = powCapa;
            m_vol = vol;
            m_mass = mass;
            SetUnit();
        }

        /// <summary>
        /// Takes the parts as given without running the default constructor, so version, GUID,
        /// model ID, file names and _Pfx2500Info keep their type defaults. Clone builds its copies
        /// with this constructor.
        /// </summary>
        public Condition(BtProtectionAndOptions btProtectionAndOptions, General general, Sequence sequence)
        {
            this.btProtectionAndOptions = btProtectionAndOptions;
            this.general = general;
            this.sequence = sequence;
        }

        /// <summary>
        /// Replaces the protection part with a fresh one on the current info object, dropping any
        /// values it held.
        /// </summary>
        public void SetProtectionAndOptions()
        {
            btProtectionAndOptions = new BtProtectionAndOptions(_Pfx2500Info);
        }

        public string Error
        {
            get
            {
                // The first non-null error is returned, checked in order protection, general,
                // sequence. The result is null only when all three are null.
                string sError = btProtectionAndOptions.Error;
                if (sError != null)
                {
                    return sError;
                }

                sError = general.Error;
                if (sError != null)
                {
                    return sError;
                }

                sError = sequence.Error;
                if (sError != null)
                {
                    return sError;
                }

                return null;
            }
        }

        /// <summary>
        /// 拡張子付きファイル名 (taro.xml)
        /// </summary>
        public string FileName
        {
            get
            {
                return this._filename;
            }
            set
            {
                _filename = value;
            }
        }

        /// <summary>
        /// 拡張子を除いたファイル名(taro)
        /// </summary>
        public string FileNameWithoutExtension
        {
            get
            {
                // Derived from _fullpath, so it follows FullPath and DirectoryName rather than the
                // value given to this property's setter.
                return Path.GetFileNameWithoutExtension(_fullpath);
            }
            set
            {
                _filename = value;
            }
        }

        /// <summary>
        /// ファイル存在パス (C:\TEMP)
        /// </summary>
        public string DirectoryName
        {
            get
            {
                return Path.GetDirectoryName(_fullpath);
            }
            set
            {
                // Uses whatever _filename holds at this moment, so FileName must be set first. For
                // example, FileName "taro.xml" followed by DirectoryName "C:\TEMP" gives
                // "C:\TEMP\taro.xml". With no file name, the path is just the directory.
                _fullpath = Path.Combine(value, _filename ?? string.Empty);
            }
        }

        /// <summary>
        /// フルパス (C:\TEMP\taro.xml)
        /// </summary>
        public string FullPath
        {
            get
            {
                return _fullpath;
            }

            set
            {
                _fullpath = value;
                // Keeps FileName in step with the new full path.
                _filename = Path.GetFileName(_fullpath);
            }
        }

        public Pfx2500 Pfx2500Info
        {
            get
            {
                return this._Pfx2500Info;
            }
        }

        public Spec Spec
        {
            get
            {
                return this._Spec;
            }
            set
            {
                this._Spec = value;
            }
        }


        /// <summary>
        /// 出力データの長さ
        /// </summary>
        public int Length
        {
            get
            {
                return this._Length;
            }
            set
            {
                this._Length = value;
            }
        }

        /// <summary>
        /// 300V機か800V機かを識別するプロパティ
        /// </summary>
        public MelmeVo.enumVoltRange VoltRange
        {
            get { return this._VoltRange; }
            set { this._VoltRange = value; }
        }

        public bool ModifySOvpUvp
        {
            get
            {
                return this.m_ModifySOvpUvp;
            }
        }

        public IKiValue[] GetGeneSettingList()
        {
            List<IKiValue> settingList = new List<IKiValue>();

            // The CONDFILE entry is always empty, and FILENAME carries the name with its own
            // length, or an empty value with 20 when no name is set.
            settingList.Add(new DefaultValue(0, "CONDFILE", "", 20));
            if (FileName == null)
            {
                settingList.Add(new DefaultValue(0, "FILENAME", "", 20));
            }
            else
            {
                settingList.Add(new DefaultValue(0, "FILENAME", FileName, FileName.Length));
            }

            // コメント
            settingList.AddRange(general.comment.GetCommentList());

            // 定格値
            settingList.AddRange(general.nominal.GetNominalList());

            // 保護
            settingList.AddRange(btProtectionAndOptions.GetProtectionList(
                general.nominal.kiCapacity));

            // set the group protection level
            if (btProtectionAndOptions.op01Pfx.Op01Info.KiNum.ToInt32() != 0)
            {
                // Group protection entries are added only when the op01 info count is non-zero.
                // Otherwise the list ends with the base protection entries.
                settingList.AddRange(btProtectionAndOptions.GetOpProtectionList());
            }
            return settingList.ToArray();
        }

        /// <summary>
        /// SeqNo and ProfNo index straight into the sequence and its profile containers, and no
        /// range check is made here.
        /// </summary>
        public IKiValue[] GetConditionSettingList(int SeqNo, int ProfNo)
        {
            List<IKiValue> settingList = new List<IKiValue>();

            settingList.AddRange(sequence.seqNo[SeqNo].ProfileContainer[ProfNo].Profile.GetSettingList());

            IKiValue[] opValues = sequence.seqNo[SeqNo].ProfileContainer[ProfNo].Profile.GetOpSettingList(btProtectionAndOptions.op01Pfx);

            // Option settings are optional. A null from GetOpSettingList just leaves the profile
            // settings alone.
            if (opValues != null)
            {
                settingList.AddRange(opValues);
            }

            return settingList.ToArray();
        }

        /// <summary>
        /// 条件条件をXML形式でファイルに出力
        /// </summary>
        public void Save(string name)
        {
            // Because Condition implements IXmlSerializable, the serializer writes its own
            // Condition element and calls WriteXml inside it, so the file holds two nested
            // Condition elements.
            XmlSerializer serializer = new XmlSerializer(typeof(Condition));
            // FileMode.Create replaces an existing file of the same name.
            using (Stream fs = new FileStream(name, FileMode.Create))
            {
                serializer.Serialize(fs, this);
                fs.Close();
            }
        }

        public MemoryStream GetStream()
        {
            MemoryStream ms = new System.IO.MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(Condition));
            // After Serialize, the stream position is at the end, so a caller reading from it must
            // seek back to 0 first.
            serializer.Serialize(ms, this);
            return ms;
        }

        /// <summary>
        /// 条件をバイナリとして出力
        /// </summary>
        public Byte[] GetBytes()
        {
            MemoryStream ms = this.GetStream();
            // ToArray copies the whole buffer regardless of position, so no rewind is needed here.
            byte[] b = ms.ToArray();
            ms.Close();
            // Getting the bytes also updates Length as a side effect.
            this._Length = b.Length;
            return b;
        }

        /// <summary>
        /// Stops at the first status that is not ACTST_OK, checking protection before general. The
        /// sequence part is not checked by this method.
        /// </summary>
        public ActionStatus chkValue()
        {
            ActionStatus result;
            result = btProtectionAndOptions.chkValue();
            if (result != ActionStatus.ACTST_OK)
            {
                return result;
            }

            result = general.ChkValue();
            if (result != ActionStatus.ACTST_OK)
            {
                return result;
            }

            return result;
        }
        public void debugPrint()
        {
            btProtectionAndOptions.debugPrint();
            general.DebugPrint();
            sequence.debugPrint();
        }

        /// <summary>
        /// Checker用に登録
        /// </summary>
        /// <param name="list"></param>
        public void GetObjects(List<IKiValue> list)
        {
            // Appends to the caller's list without clearing it, in the order protection, general,
            // sequence.
            btProtectionAndOptions.GetObjects(list);
            general.GetObjects(list);
            sequence.GetObjects(list);
        }

        /// <summary>
        /// Works on a clone: each value taken from the clone is raised by IncValue, the clone is
        /// compared with this object, then the value is lowered by DecValue and compared again. The
        /// method returns nothing, and the comparison results are not kept. With no values
        /// collected, the loop does not run, so list[0] is never touched.
        /// </summary>
        public void SelfCheck()
        {
            Condition oldObj;
            List<IKiValue> list = new List<IKiValue>();

            oldObj = this.Clone();
            oldObj.GetObjects(list);
            for (int i = 0; i < list.Count; i++)
            {
                list[i].IncValue();
                // Debug printing is switched off through the first collected value during the
                // first comparison and back on before the second.
                list[0].SetEnabmelDebugPrint(false);
                if (oldObj.Equals(this))
                {
                    List<IKiValue> nlist = new List<IKiValue>();
                    this.GetObjects(nlist);
                }
                list[0].SetEnabmelDebugPrint(true);
                list[i].DecValue();
                oldObj.Equals(this);
            }
        }

        public void SetUnit()
        {
            // Reapplies the stored flags, as ReadXml does after loading the header.
            SetUnit(this.m_powCapa, this.m_vol, this.m_mass);
        }
        public void SetUnit(bool powCapa, bool vol, bool mass)
        {
            m_powCapa = powCapa;
            m_vol = vol;
            m_mass = mass;

            // The flags are handed to the info object twice: once alone, then paired with
            // general's nominal power capacity, volume and mass values, so general must already
            // exist.
            _Pfx2500Info.SetUnit(powCapa, vol, mass);

            _Pfx2500Info.SetUnit(
                powCapa,
                general.nominal.kiPowerCapacity,
                vol,
                general.nominal.kiVolume,
                mass,
                general.nominal.kiMass);
        }

        public Condition Clone()
        {
            // Only the three parts are copied through their own Clone methods. The header fields
            // and the info object are left unset by the constructor used.
            return new Condition(
                btProtectionAndOptions.Clone(),
                general.Clone(),
                (Sequence)sequence.Clone());
        }

        //---------------------------------------------------------------

        // 新条件ファイルの比較結果
        public bool Equals(Condition other)
        {
            // Compares only the three parts, in order, and stops at the first difference. Model
            // ID, version, GUID and file names play no part.
            if (!btProtectionAndOptions.Equals(other.btProtectionAndOptions))
            {
                return false;
            }

            if (!general.Equals(other.general))
            {
                return false;
            }

            if (!sequence.Equals(other.sequence))
            {
                return false;
            }

            return true;
        }

        // 新条件ファイルの比較結果
        public void AssertEqual(Condition other, bool tf)
        {

            // Unlike Equals, this calls all three part assertions without stopping early.
            btProtectionAndOptions.AssertEqual(other.btProtectionAndOptions, tf);
            general.AssertEqual(other.general, tf);
            sequence.AssertEqual(other.sequence, tf);
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The first call enters the element the serializer wrote around the object, and the
            // second enters the one WriteXml wrote. The element order below must match WriteXml.
            reader.ReadStartElement("Condition");
            reader.ReadStartElement("Condition");


            reader.ReadStartElement("Model");
            _Version = reader.ReadElementString("Version");

            // GUID is read only when the reader is standing on it, so headers without a GUID still
            // load.
            if (reader.Name == "GUID")
            {
                _GUID = reader.ReadElementString("GUID");
            }

            string id = reader.ReadElementString("ModelID");
            // Strips the prefix written by WriteXml, for example "ID_7101" gives 7101. A value
            // that is not numeric after stripping throws.
            _ModelID = int.Parse(id.Replace("ID_", ""));

            try
            {
                _filename = reader.ReadElementString("FileName");
            }
            catch
            {
                // A missing or unreadable FileName falls back to a fixed placeholder name instead
                // of stopping the load.
                _filename = "削除予定";
            }
            try
            {
                string str = reader.ReadElementString("VoltRange");
                this._VoltRange = (enumVoltRange)Enum.Parse(typeof(enumVoltRange), str);
            }
            catch
            {
                this._VoltRange = enumVoltRange.VOLT_HI;
            }
            try
            {
                string str = reader.ReadElementString("PowCapa");
                this.m_powCapa = bool.Parse(str);
            }
            catch
            {
                // Each missing or unparsable unit flag defaults to false.
                this.m_powCapa = false;
            }
            try
            {
                string str = reader.ReadElementString("Vol");
                this.m_vol = bool.Parse(str);
            }
            catch
            {
                this.m_vol = false;
            }
            try
            {
                string str = reader.ReadElementString("Mass");
                this.m_mass = bool.Parse(str);
            }
            catch
            {
                this.m_mass = false;
            }



            // Closes the Model element before the info object is set up from the header values
            // just read.
            reader.ReadEndElement();

            _Pfx2500Info.setPfx2500(_ModelID, _Version);
            _Pfx2500Info.VoltRange = this._VoltRange;


            // Spec values for the loaded model are applied to the info object before any part is
            // created from it.
            IDTable.Singleton.SetSpecValue(ModelID, _Pfx2500Info);

            // 単位系のので上書き
            SetUnit();

            // Fresh parts are built on the updated info object, so nothing from the constructor's
            // parts survives into the loaded data.
            btProtectionAndOptions = new BtProtectionAndOptions(_Pfx2500Info);
            general = new General(_Pfx2500Info);

            sequence = new Sequence(_Pfx2500Info);

            btProtectionAndOptions.ReadXml(reader, _Pfx2500Info);
            general.ReadXml(reader, _Pfx2500Info);
            // The sequence needs the nominal voltage already read by general, so general must be
            // read first. double.Parse uses the current culture's number format.
            double nominalVoltage = double.Parse(general.nominal.sVoltage);
            sequence.ReadXml(
               reader,
               nominalVoltage,
                !general.currpol.SelectPol1);

            // Relinks the sequence data after it has been read.
            sequence.ReBindLink();

            reader.ReadEndElement();

        }

        /// <summary>
        /// The header is written in the exact order ReadXml reads it. The booleans become "True" or
        /// "False", which bool.Parse accepts back.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Condition");
            writer.WriteStartElement("Model");

            writer.WriteElementString("Version", this._Version);
            writer.WriteElementString("GUID", this._GUID);
            // Produces the prefixed form ReadXml and setModelID strip, for example 7101 gives
            // "ID_7101".
            string id = string.Format("ID_{0}", _ModelID);
            writer.WriteElementString("ModelID", id);
            writer.WriteElementString("FileName", this._filename);
            string str = Enum.GetName(typeof(enumVoltRange), this._VoltRange);
            writer.WriteElementString("VoltRange", str);
            writer.WriteElementString("PowCapa", this.m_powCapa.ToString());
            writer.WriteElementString("Vol", this.m_vol.ToString());
            writer.WriteElementString("Mass", this.m_mass.ToString());


            writer.WriteEndElement();

            btProtectionAndOptions.WriteXml(writer);
            general.WriteXml(writer);
            sequence.WriteXml(writer);


            writer.WriteEndElement();
        }

        /// <summary>
        /// モデルIDをフィールの情報から自動生成
        /// </summary>
        public bool updateModelID()
        {

            // Syncs the condition's voltage range from the info object: VOLT_HI stays high, and
            // any other value becomes VOLT_LO.
            if (this._Pfx2500Info.VoltRange == enumVoltRange.VOLT_HI)
            {
                this._VoltRange = enumVoltRange.VOLT_HI;
            }
            else
            {
                this._VoltRange = enumVoltRange.VOLT_LO;
            }

            this._Spec = Spec.ReadSpecInfo();
            // The lookup uses the info object's model ID, not _ModelID, and the result of the
            // table update is returned.
            return this.subsetModelID(this._Pfx2500Info.ModelID, IDTable.Singleton);

        }

        /// <summary>
        /// 条件生成用データ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="vrange"></param>
        public void setModelID(String id, bool vrange)
        {
            // Accepts the "ID_" form, so "ID_7101" sets model 7101 on both the condition and the
            // info object.
            this._ModelID = int.Parse(id.Replace("ID_", ""));

            this._Pfx2500Info.setModelID(this._ModelID);

            // vrange true selects VOLT_HI for both the info object and the condition, and false
            // selects VOLT_LO.
            if (vrange)
            {
                this._Pfx2500Info.VoltRange = enumVoltRange.VOLT_HI;
                this._VoltRange = enumVoltRange.VOLT_HI;
            }
            else
            {
                this._Pfx2500Info.VoltRange = enumVoltRange.VOLT_LO;
                this._VoltRange = enumVoltRange.VOLT_LO;
            }

            this._Spec = Spec.ReadSpecInfo();
            // The true or false result of the table lookup is dropped here.
            this.subsetModelID(this._ModelID, IDTable.Singleton);

        }

        /// <summary>
        /// モデルIDに基づいて保護値を設定する。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idTable"></param>
        private bool subsetModelID(int id, IDTable idTable)
        {

            bool ret = false;

            if (idTable != null)
            {
                ret = idTable.SetSpecValue(id, this._Pfx2500Info);

                if ((ret == true) && idTable.ClIDes.ContainsKey(id))
                {

                    idTable.GetAddModelID(idTable.ClIDes[id].ToString());


                    if (general != null)
                    {
                        // Each overwrite takes a clone from the info object, so the parts do not
                        // share value objects with it.
                        general.nominal.kiVoltage = this._Pfx2500Info.GetNominalVoltageClone();
                        m_ModifySOvpUvp = true;

                        if (btProtectionAndOptions != null)
                        {
                            btProtectionAndOptions.OVP.kiProtectValue = this._Pfx2500Info.GetOVPClone();
                        }
                        m_ModifySOvpUvp = true;

                        if (btProtectionAndOptions != null)
                        {
                            btProtectionAndOptions.UVP.kiProtectValue = this._Pfx2500Info.GetUVPClone();
                        }

                    }
                }

            }
            // Runs on every path, including a null table, so the info object always ends with the
            // condition's voltage range.
            _Pfx2500Info.VoltRange = this._VoltRange;
            return ret;
        }

        /// <summary>
        /// 各電池電圧降下検出ONが設定されている場合は、電池数をONにします。
        /// </summary>
        public void ResetCellGroupExists()
        {
            bool exists;

            // One result is computed and written to every profile of every sequence, so all
            // profiles agree afterwards.
            exists = CellGroupExists();

            foreach (SeqNo seq in this.sequence.seqNo)
            {
                foreach (ProfileContainer prof in seq.ProfileContainer)
                {
                    prof.Profile.CellGroupExists = exists;
                }
            }
        }

        /// <summary>
        /// 各電池電圧降下検出が指定されているか。
        /// </summary>
        /// <returns>存在する場合 True それ以外 False.</returns>
        /// <remarks>セクションの先頭程条件画面の設定が有効になる。</remarks>
        public bool CellGroupExists()
        {
            bool exists = false;
            // int.Parse throws if Num is not a number. A count of 0 skips the op01 scan entirely.
            int op01InfoNum = int.Parse(btProtectionAndOptions.Op01Pfx.Op01Info.Num);
            BtProtectionAndOptions cl = btProtectionAndOptions;

            // 各電池電圧降下を指定されていれば電池数を変更する。
            if (0 < op01InfoNum)
            {
                for (int i = 0; i < cl.Op01Pfx.OpMeasEnable.Length; i++)
                {
                    if (cl.Op01Pfx.OpMeasEnable[i].OpGroupEnable == true)
                    {
                        exists = true;
                        break;
                    }
                }
            }

            // セクション２以降に指定されているか。
            for (int i = 0; i < cl.ProtectSL01.Op03Pfx.Length; i++)
            {
                Op03Pfx op03Pfx = cl.ProtectSL01.Op03Pfx[i];

                // 指定されていればexists＝trueのままループを抜ける
                if (exists || op03Pfx == null)
                {
                    break;
                }

                for (int j = 0; j < op03Pfx.OpMeasEnable.Length; j++)
                {
                    if (op03Pfx.OpMeasEnable[j] == null)
                    {
                        break;
                    }

                    if (op03Pfx.OpMeasEnable[j].OpGroupEnable == true)
                    {
                        exists = true;
                        break;
                    }
                }
            }

            return exists;
        }

        /// <summary>
        /// モデルIDを文字列生成、
        /// </summary>
        public String getModelID()
        {
            return String.Format("ID_{0}", this._ModelID);
        }

        public bool IsLastProfile()
        {
            // Both checks are answered entirely by the sequence part.
            return sequence.IsLastProfile();
        }

        public bool IsLastSeq()
        {
            return sequence.IsLastSeq();
        }

        public int ModelID
        {
            get
            {
                return this._ModelID;
            }
        }

        public string GUID
        {
            get
            {
                return this._GUID;
            }
            set
            {
                this._GUID = value;
            }
        }


        #region IDisposable メンバ

        /// <summary>
        /// The finalizer runs the same Dispose, and Dispose suppresses finalization, so an explicit
        /// Dispose keeps the finalizer from running again.
        /// </summary>
        ~Condition()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            // general and the protection part are disposed here, but the sequence part is not.
            if (this.general != null)
            {
                this.general.Dispose();
            }
            if (this.btProtectionAndOptions != null)
            {
                this.btProtectionAndOptions.Dispose();
            }

            // Reports this object's hash code to GcDebugger before finalization is suppressed.
            GcDebugger.DisposeProfile(this.GetHashCode());
            GC.SuppressFinalize(this);

        }

        #endregion
    }
}
