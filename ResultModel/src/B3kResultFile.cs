/*
 * Loads a result file section by section and writes it back. ReadHeader must run first, since the
 * header holds the byte offset of every section. ReadCondition then deserializes the XML profile
 * container, whose Pfx2500 the monitor, op board, SL01 and sumnail readers use to build their
 * records. Each reader opens its own FileStream, checks the record count against the remaining
 * bytes, and caches its list until Dispose. Save recomputes all offsets from the loaded lists and
 * rewrites the file in section order. The rest of the class binds lists to WinForms grids, decides
 * current polarity inversion, and provides stepwise search helpers over sorted lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ConditionModel;
using MelmeVo;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ResultModel
{
    /// <summary>
    /// リザルトファイルクラス
    /// </summary>
    public partial class B3kResultFile : IDisposable
    {
        /// <summary>
        /// Supplies the offsets every Read method seeks to, so ReadHeader must run before any of
        /// them.
        /// </summary>
        private B3kFileHeader b3kFileHeader;
        private ProfileContainer profileContainer;
        /// <summary>
        /// Taken from the profile container by ReadCondition. The sumnail, monitor, op board and
        /// SL01 readers build records from it, so ReadCondition must come before them.
        /// </summary>
        private Pfx2500 pfx2500;
        private List<IMonData> sumnail;
        private string fileName;
        private String flieNametxt;
        /// <summary>
        /// Each section list is null until its Read method runs. A non-null list makes that method
        /// return at once, and Dispose sets the lists back to null.
        /// </summary>
        private List< IMonData> _MonDataes = null;
        private List<MonOpBoard> _MonOpBoard = null;
        private List<MonDataHSLight> _MonDataHSLight = null;
        private List<SL01MonData> m_SL01MonData;
        private bool _EnableRest = true;
        private MonMinMax _MonMinMax = null;
        /// <summary>
        /// Set by ReadMonData. BefRestPoint is the index where the first non-rest run begins, and
        /// AftRestPoint is the index where rest resumes after it.
        /// </summary>
        private int BefRestPoint;
        private int AftRestPoint;
        /// <summary>
        /// 0 never inverts current, 1 always inverts it, and any other value inverts only for
        /// discharge profiles (see IsCurrInvert).
        /// </summary>
        private int _CurrPol = 0;
        private readonly log4net.ILog logger =log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">リザルトファイル</param>
        public B3kResultFile(string fileName)
        {
            this.fileName = fileName;
            // A single instance that ReadMonData, ReadOpBoardData and the MonDataes setter all
            // feed with samples.
            _MonMinMax = new MonMinMax();
        }
        /// <summary>
        /// 全データを読む
        /// </summary>
        public void ReadAll()
        {
            // Order matters: the header provides every offset, and the condition provides pfx2500
            // for the readers that follow. Each call opens and closes its own FileStream.
            ReadHeader();
            ReadCondition();
            ReadMonData();
            ReadMonHsData();
            ReadOpBoardData();
            ReadSl01Data();
            ReadSumnail();
        }
        /// <summary>
        /// ヘッダーを読む
        /// </summary>
        public void ReadHeader()
        {
            // Only the first call reads the file. Building the header also updates MonDataLight's
            // static FileVer.
            if (b3kFileHeader != null) return;
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            b3kFileHeader = new B3kFileHeader(stream);
            stream.Close();
        }
        /// <summary>
        /// 条件を読む
        /// </summary>
        public void ReadCondition()
        {
            if (profileContainer != null) return;
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            // The profile condition is XML starting at byte offset PCondition.
            stream.Seek(b3kFileHeader.PCondition, SeekOrigin.Begin);

            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ProfileContainer));
            profileContainer = (ProfileContainer)serializer.Deserialize(stream);
            stream.Close();

            pfx2500 = profileContainer.Pfx2500;
        }
        /// <summary>
        /// サムネイルを読む
        /// </summary>
        public void ReadSumnail()
        {
            if (sumnail != null) return;
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            // The section is a 4-byte record count followed by MonDataLight records, each
            // MonDataLightSize bytes for the header's FileVer.
            stream.Seek(b3kFileHeader.PSumnail, SeekOrigin.Begin);

            sumnail = new List<IMonData>();
            byte[] readSize = new byte[4];
            stream.Read(readSize, 0, 4);
            int size = BitConverter.ToInt32(readSize, 0);
            FileSize fsSumnail = GlobalInfo.GetFileSize(b3kFileHeader.FileVer);
            // The count is checked against the bytes left in the file before anything is
            // allocated, so a corrupt count throws InvalidDataException. When no FileSize exists
            // for the version, the record size passed is 0, so any count but 0 is rejected.
            CheckRecordCount(stream, size, fsSumnail != null ? fsSumnail.MonDataLightSize : 0);
            // One MonData2Block built over pfx2500 is shared by every record in the section.
            MonData2Block mon2b = new MonData2Block(pfx2500);
            for (int i = 0; i < size; i++)
            {
                FileSize fsVer = GlobalInfo.GetFileSize(b3kFileHeader.FileVer);
                byte[] buf = null;
                if (fsVer != null)
                {
                    buf = new byte[fsVer.MonDataLightSize];
                }
                stream.Read(buf, 0, buf.Length);
                MonDataLight mon = new MonDataLight(mon2b, "0", "0", true, null, 0);
                mon.BinaryDeSerialze(buf);
                this.sumnail.Add(mon);
            }
            stream.Close();
        }
        /// <summary>
        /// モニターデータを読みます。
        /// </summary>
        public void ReadMonData()
        {
            // befrest starts true, so an active (non-rest) first record counts as a change from
            // rest and gives BefRestPoint 0.
            bool befset = false;
            bool aftset = false;
            bool befrest = true;
            if (_MonDataes != null) return;
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            // Same layout as the sumnail section: a 4-byte count followed by MonDataLightSize-byte
            // records.
            stream.Seek(b3kFileHeader.PResult, SeekOrigin.Begin);

             _MonDataes = new List<IMonData>();
            byte[] readSize = new byte[4];
            stream.Read(readSize, 0, 4);
            int size = BitConverter.ToInt32(readSize, 0);
            FileSize fsMon = GlobalInfo.GetFileSize(b3kFileHeader.FileVer);
            CheckRecordCount(stream, size, fsMon != null ? fsMon.MonDataLightSize : 0);
            MonData2Block mon2b = new MonData2Block(pfx2500);
            for (int i = 0; i < size; i++)
            {
                FileSize fsVer = GlobalInfo.GetFileSize(b3kFileHeader.FileVer);
                byte[] buf = null;
                if (fsVer != null)
                {
                    buf = new byte[fsVer.MonDataLightSize];
                }
                stream.Read(buf, 0, buf.Length);
                MonDataLight mon = new MonDataLight(mon2b, "0", "0", true, null, 0);
                mon.BinaryDeSerialze(buf);
                this._MonDataes.Add(mon);
                // Example: rest flags T, T, F, F, T, F give BefRestPoint 2 and AftRestPoint 4. The
                // active run is indices 2 to 3, and AftRestPoint is its exclusive end.
                if(!befset)
                {
                    if (befrest && !mon.IsRest)
                    {
                        BefRestPoint = i;
                        befset = true;
                    }
                }
                // AftRestPoint cannot be set at the same index as BefRestPoint, because befrest
                // still holds the previous record's rest flag (true) at that point.
                if (!aftset)
                {
                    if(befset && !befrest && mon.IsRest)
                    {
                        AftRestPoint = i;
                        aftset = true;
                    }
                }
                befrest = mon.IsRest;
            }
            // With no active record, BefRestPoint is 0. With no return to rest, AftRestPoint is
            // the record count, so the range runs to the end.
            if (!befset) BefRestPoint = 0;
            if (!aftset) AftRestPoint = size;
            stream.Close();
            // The ranges the graphs scale to come from the samples just read.
            _MonMinMax.Make(_MonDataes);
        }
        /// <summary>
        /// OPデータを読みます。
        /// </summary>
        public void ReadOpBoardData()
        {
            if (_MonOpBoard != null) return;
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            stream.Seek(b3kFileHeader.POpResult, SeekOrigin.Begin);

            _MonOpBoard = new List<MonOpBoard>();
            byte[] readSize = new byte[4];
            stream.Read(readSize, 0, 4);
            int size = BitConverter.ToInt32(readSize, 0);
            FileSize fsOp = GlobalInfo.GetFileSize(b3kFileHeader.FileVer);
            // Op board records use their own per-version size, MonOpBoardSize.
            CheckRecordCount(stream, size, fsOp != null ? fsOp.MonOpBoardSize : 0);
            MonData2Block mon2b = new MonData2Block(this.pfx2500);
            for (int i = 0; i < size; i++)
            {
                FileSize fsVer = GlobalInfo.GetFileSize(b3kFileHeader.FileVer);
                byte[] buf = null;
                if (fsVer != null)
                {
                    buf = new byte[fsVer.MonOpBoardSize];
                }
                stream.Read(buf, 0, buf.Length);
                MonOpBoard op = new MonOpBoard();
                // The shared MonData2Block is attached to each record before its bytes are
                // deserialized.
                op.Mon2b = mon2b;
                op.BinaryDeSerialze(buf);
                this._MonOpBoard.Add(op);
            }
            stream.Close();
            // The op board records are fed to the same MonMinMax instance that ReadMonData uses.
            _MonMinMax.Make(_MonOpBoard);
        }
        /// <summary>
        /// HSモニタ解像度とHSモニタデータを読みます。
        /// </summary>
        public void ReadMonHsData()
        {
            List<float> tdata = new List<float>();
            List< float> vdata = new List< float>();
            List< float> idata = new List< float>();
            float befET = 0;
            float esp = 0.2f ;
            if (_MonDataHSLight != null) return;
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            // The section is a 4-byte float resolution, a 4-byte record count, and then 12-byte
            // records.
            stream.Seek(b3kFileHeader.PHsMonResult, SeekOrigin.Begin);

            _MonDataHSLight = new List<MonDataHSLight>();
            byte[] resolution= new byte[4];
            stream.Read(resolution, 0, 4);
            float resol =  BitConverter.ToSingle(resolution, 0);
            byte[] readSize = new byte[4];
            stream.Read(readSize, 0, 4);
            int size = BitConverter.ToInt32(readSize, 0);
            CheckRecordCount(stream, size, 12);
            for (int i = 0; i < size; i++)
            {
                byte[] buf = new byte[12];
                stream.Read(buf, 0, buf.Length);
                MonDataHSLight mon = new MonDataHSLight();
                mon.BinaryDeSerialze(buf);
                // The one resolution value of the section is copied into every record. Save writes
                // back the first record's value.
                mon.Resolution = resol;
                this._MonDataHSLight.Add(mon);
                if (mon.fElapsedTime - befET > esp)
                {
                    tdata = new List<float>();
                    vdata = new List< float>();
                    idata = new List< float>();
                }
                tdata.Add(mon.fElapsedTime);
                vdata.Add(mon.fVoltage);
                idata.Add(mon.fCurrent);

                befET = mon.fElapsedTime;
            }

            stream.Close();
        }
        /// <summary>
        /// SLOPUTデータを読みます。
        /// </summary>
        public void ReadSl01Data()
        {
            if (m_SL01MonData != null) return;
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            stream.Seek(b3kFileHeader.PHsMon_LightFormatResult, SeekOrigin.Begin);

            m_SL01MonData = new List<SL01MonData>();
            byte[] readSize = new byte[4];
            stream.Read(readSize, 0, 4);
            int size = BitConverter.ToInt32(readSize, 0);
            // Each SL01 record needs at least 8 bytes for its index and length, so a count of 3,
            // for example, needs 24 bytes remaining.
            CheckRecordCount(stream, size, 8);
            for (int i = 0; i < size; i++)
            {
                // Each record is an int index, an int byte length, and that many bytes of data.
                // readSize is reused for both ints.
                stream.Read(readSize, 0, 4);
                int index = BitConverter.ToInt32(readSize, 0);
                stream.Read(readSize, 0, 4);
                int len = BitConverter.ToInt32(readSize, 0);
                // The length is checked against the remaining bytes before the buffer is
                // allocated.
                CheckRecordCount(stream, len, 1);
                byte[] buf = null;
                buf = new byte[len];
                stream.Read(buf, 0, buf.Length);
                SL01MonData mon = new SL01MonData(pfx2500.GetMonSlOpVoltageClone(), index);
                mon.BinaryDeSerialze(buf, 0);
                this.m_SL01MonData.Add(mon);
            }

            stream.Close();
        }

        public enum HsMonDataIndex
        {
            HsNormal,
            HsHalf,
            HsQuarter,
            Hs_1_8
        }

        /// <summary>
        /// 電流極性を取得
        /// </summary>
        /// <returns></returns>
        public bool IsCurrInvert()
        {
            // GetProfileType runs before the CurrPol checks, so the condition must be loaded even
            // when CurrPol is 0 or 1.
            enumProfileType pt = profileContainer.Profile.GetProfileType();
            if (_CurrPol == 0) return false;
            if (_CurrPol == 1) return true;
            // For any _CurrPol other than 0 and 1, only the discharge profiles invert.
            switch (pt)
            {
                case enumProfileType.PROFILE_DIS_CC:
                case enumProfileType.PROFILE_DIS_CP:
                case enumProfileType.PROFILE_DIS_CC_CV:
                case enumProfileType.PROFILE_DIS_CP_CV:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// This always returns a new list and leaves the caller's list unchanged. Example: [1.5,
        /// -2] becomes [-1.5, 2] for a discharge profile with CurrPol 2, and stays as it is with
        /// CurrPol 0.
        /// </summary>
        private List<float> GetInvertCurr(List<float> curr)
        {
            List<float> ret = new List<float>();
            for (int i = 0; i < curr.Count; i++)
            {
                ret.Add(curr[i]);
                    
            }
            if (IsCurrInvert())
            {
                for (int i = 0; i < curr.Count; i++)
                {
                    ret[i] = ret[i] * -1;
                }
            }
            return ret;

        }
        /// <summary>
        /// Returns NaN when listd is null, the cell number is past the array, or monIndex is past
        /// that cell's list. Only upper bounds are checked, so indexes must be non-negative.
        /// </summary>
        protected float GetCellValue(List<float>[] listd, int monIndex, int currentCellNo)
        {
            float ret = float.NaN;
            if( listd != null &&  currentCellNo <listd.Length  &&monIndex < listd[currentCellNo].Count )
            {
                ret = listd[currentCellNo][monIndex];
            }
            return ret;
        }
        private static void CheckRecordCount(Stream stream, int count, long recordSize)
        {
            // The product is computed as long so a huge count cannot overflow int and pass the
            // check. For example, 200,000,000 records of 12 bytes is 2.4 GB. Negative counts are
            // rejected outright, and so are records of size 0 (a file version with no FileSize).
            if (count < 0 || (count > 0 && recordSize == 0) || (long)count * recordSize > stream.Length - stream.Position)
            {
                // The stream is closed here because the callers' own Close calls come after this
                // check and are skipped when it throws.
                stream.Close();
                throw new InvalidDataException("Invalid record count in result file.");
            }
        }
        /// <summary>
        /// Returns NaN when listd is null or monIndex is at or past its end. Negative indexes are
        /// not checked.
        /// </summary>
        protected float GetValue(List<float> listd, int monIndex)
        {
            float ret = float.NaN;
            if (listd != null && monIndex < listd.Count)
            {
                ret = listd[monIndex];
            }
            return ret;
        }

        /// <summary>
        /// リザルトファイルを保存
        /// </summary>
        /// <param name="name">次の名前で現在のファイルを書き込みます。</param>
        /// <returns>書き込み成功可否</returns>
        public bool Save()
        {
            // Rewrites the file this instance was read from. FileMode.Create truncates it first.
            return Save(fileName);
        }
        /// <summary>
        /// リザルトファイルを保存
        /// </summary>
        /// <param name="name">次の名前で現在のファイルを書き込みます。</param>
        /// <returns>書き込み成功可否</returns>
        public bool Save(string name)
        {

            // The header, the condition and all five section lists must be loaded (ReadAll does
            // this). A null list throws NullReferenceException at its Count.
            byte[] cond = profileContainer.GetBytes();
            // Offsets follow the write order below. Example: with 3 sumnail records of 100 bytes,
            // PCondition = 1024 + 300 + 4 = 1328, where the 4 is the count field.
            b3kFileHeader.PSumnail = (uint)this.b3kFileHeader.Length;
            b3kFileHeader.PCondition = (uint)(b3kFileHeader.PSumnail + (sumnail.Count
                * GlobalInfo.FileSizeNow.MonDataLightSize) + 4);
            b3kFileHeader.PResult = (uint)b3kFileHeader.PCondition + (uint)cond.Length;
            b3kFileHeader.POpResult = (uint)b3kFileHeader.PResult + (uint)(_MonDataes.Count
                * GlobalInfo.FileSizeNow.MonDataLightSize) + 4;
            b3kFileHeader.PHsMonResult = (uint)b3kFileHeader.POpResult + (uint)(_MonOpBoard.Count
                * GlobalInfo.FileSizeNow.MonOpBoardSize) + 4;
            // The HS section has two 4-byte fields, resolution and count, ahead of its records,
            // hence the + 4 + 4.
            b3kFileHeader.PHsMon_LightFormatResult = (uint)b3kFileHeader.PHsMonResult + (uint)(_MonDataHSLight.Count
                * GlobalInfo.FileSizeNow.MonDataHsLightSize) + 4 + 4;
            
            Stream stream = new FileStream(name, FileMode.Create);
            // The writes below must follow the same section order the offsets were computed in, or
            // every reader seeks to the wrong place.
            stream.Write(b3kFileHeader.GetBytes(), 0, b3kFileHeader.Length);
            stream.Write(BitConverter.GetBytes(sumnail.Count), 0, 4);
            for (int i = 0; i < this.sumnail.Count; i++)
            {
                byte[] data = sumnail[i].BinarySeriailze();
                stream.Write(data, 0, data.Length);
            }
            // The condition bytes have no count prefix; the monitor section starts right after
            // them, at PResult.
            stream.Write(cond, 0, cond.Length);
            stream.Write(BitConverter.GetBytes(_MonDataes.Count), 0, 4);
            for (int i = 0; i < _MonDataes.Count; i++)
            {
                byte[] data = _MonDataes[i].BinarySeriailze();
                stream.Write(data, 0, data.Length);
            }
            stream.Write(BitConverter.GetBytes(_MonOpBoard.Count), 0, 4);
            for (int i = 0; i < _MonOpBoard.Count; i++)
            {
                byte[] data = _MonOpBoard[i].BinarySeriailze();
                stream.Write(data, 0, data.Length);
            }

            //情報が無くても出力する。
            if (_MonDataHSLight.Count != 0)
            {
                stream.Write(BitConverter.GetBytes(_MonDataHSLight[0].Resolution), 0, 4);
                stream.Write(BitConverter.GetBytes(_MonDataHSLight.Count), 0, 4);
                for (int i = 0; i < _MonDataHSLight.Count; i++)
                {
                    byte[] data = _MonDataHSLight[i].BinarySeriailze();
                    stream.Write(data, 0, data.Length);
                }
            }
            else
            {
                // An empty HS section is written as resolution 0 and count 0, which fills the 8
                // bytes the offset arithmetic reserves.
                stream.Write(BitConverter.GetBytes(0), 0, 4);
                stream.Write(BitConverter.GetBytes(0), 0, 4);
            }

            // An empty SL01 list writes nothing at all, not even a count.
            if (m_SL01MonData.Count != 0)
            {
                stream.Write(BitConverter.GetBytes(m_SL01MonData.Count), 0, 4);
                for (int i = 0; i < m_SL01MonData.Count; i++)
                {
                    byte[] data = this.m_SL01MonData[i].BinarySeriailze();
                    stream.Write(data, 0, data.Length);
                }
            }

            stream.Close();
            stream.Dispose();

            logger.Info("Save:" + fileName);

            // Returns true whenever the writes complete. I/O failures surface as exceptions, not
            // as false.
            return true;
        }
        private void MakeMinMaxOp02Op03()
        {
            // Pairs op board record i with SL01 record i over the shorter list. For example, 5 op
            // board records and 3 SL01 records give pairs 0 to 2. Both lists must be loaded.
            for (int i = 0; i < Math.Min(_MonOpBoard.Count, m_SL01MonData.Count); i++)
            {
                this._MonOpBoard[i].UpDateMinMaxFromOp03(m_SL01MonData[i]);
            }
        }
        /// <summary>
        /// BidingSourceに値をセットする
        /// </summary>
        /// <param name="bsCond"></param>
        public void SetConditionBindinSource(BindingSource bsCond)
        {
            // The binding source is cleared and refilled with one ProfileCondition per setting of
            // the loaded profile, in the profile's order.
            IKiValue[] keys = this.profileContainer.Profile.GetSettingList();
            bsCond.Clear();
            for (int i = 0; i < keys.Length; i++)
            {
                ProfileCondition pc = new ProfileCondition(keys[i]);
                bsCond.Add(pc);
            }
        }
        public void SetBindinSource(DataGridView bsBody, DataGridView bsExp1, DataGridView bsExp2, DataGridView bsHighSpeed)
        {
            // Each helper reads its section if it has not been read yet, so the header and
            // condition must already be loaded.
            SetBindinSourceProfileData(bsBody);
            SetBindinSourceOptionBaod(bsExp1);
            SetBindinSourceOptionBaodSL01(bsExp2);
            SetBindinSourceHSMon(bsHighSpeed);
        }
        public void SetBindinSourceProfileData(DataGridView dgv)
        {
            if (_MonDataes == null) this.ReadMonData();
            // HS data is loaded here as well, although only the monitor list is bound.
            if (_MonDataHSLight == null) this.ReadMonHsData();
            dgv.DataSource = _MonDataes;
        }
        public void SetBindinSourceOptionBaod(DataGridView dgv)
        {
            if (_MonOpBoard == null) this.ReadOpBoardData();
            dgv.DataSource = _MonOpBoard;
        }
        public void SetBindinSourceOptionBaodSL01(DataGridView dgv)
        {
            if (m_SL01MonData == null) this.ReadSl01Data();
            dgv.DataSource = m_SL01MonData;
        }
        public void SetBindinSourceHSMon(DataGridView dgv)
        {
            if (_MonDataHSLight == null) this.ReadMonHsData();
            dgv.DataSource = _MonDataHSLight;
        }
        /// <summary>
        /// モニターデータが読まれているかをチェックします。
        /// </summary>
        /// <returns>true:モニターデータが読まれていない</returns>
        public bool IsNullMonDataes()
        {
            // Also true after Dispose, which sets the list back to null.
            if (_MonDataes == null) return true;
            return false;
        }
        /// <summary>
        /// モニターデータを取得します。未読の場合は読み込みます。
        /// </summary>
        public List<IMonData> GetMonDataes()
        {
            // The first call reads from the file. After Dispose the list is null again, so the
            // next call rereads it.
            if (_MonDataes == null) this.ReadMonData();
            return _MonDataes;
        }
        /// <summary>
        /// OPデータを取得します。未読の場合は読み込みます。
        /// </summary>
        public List<MonOpBoard> GetMonOpBoard()
        {
            if (_MonOpBoard == null) this.ReadOpBoardData();
            return _MonOpBoard;
        }
        /// <summary>
        /// Properties:ファイルヘッダー
        /// </summary>
        public B3kFileHeader B3kFileHeader
        {
            get { return b3kFileHeader; }
            set { b3kFileHeader = value; }
        }

        /// <summary>
        /// Properties:プロファイルコンテナ
        /// </summary>
        public ProfileContainer ProfileContainer
        {
            get { return profileContainer; }
            set { profileContainer = value; }
        }
        public List<IMonData> Sumnail
        {
            get { return sumnail; }
            set { sumnail = value; }
        }
        public string FileName
        {
            get { return fileName; }
        }
        /// <summary>
        /// Properties:モニターデータ
        /// </summary>
        public List<IMonData> MonDataes
        {
            get { return this.GetMonDataes() ; }
            set
            {
                // The setter and ReadMonData both rebuild _MonMinMax from the samples.
                this._MonDataes = value;
                this._MonMinMax.Make(this._MonDataes);
            }
        }
        public List<MonOpBoard> MonOpBoard
        {
            get { return this.GetMonOpBoard(); }
            // Unlike the MonDataes setter, this setter leaves _MonMinMax unchanged.
            set { this._MonOpBoard = value; }
        }
        public List<SL01MonData> SL01MonData
        {
            // No lazy read here: the getter returns null until ReadSl01Data has run.
            get { return this.m_SL01MonData; }
            set { this.m_SL01MonData = value; }
        }
        public List<MonDataHSLight> MonDataHSLight
        {
            // Returns null until ReadMonHsData has run.
            get { return this._MonDataHSLight; }
            set { this._MonDataHSLight = value; }
        }
        public bool EnableRest
        {
            get { return this._EnableRest; }
            set { this._EnableRest = value; }
        }
        public int CurrPol
        {
            get { return this._CurrPol; }
            set { this._CurrPol = value; }
        }

        public MonMinMax MonMinMax
        {
            get { return this._MonMinMax; }
        }
        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~B3kResultFile()
        {
            // Runs only when Dispose was never called, since Dispose suppresses finalization.
            Dispose();
        }
        /// <summary>
        /// リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Each list disposes its elements, then is cleared and set to null, so a later Read or
            // Get call loads the section from the file again.
            if (sumnail != null)
            {
                for (int i = 0; i < sumnail.Count; i++)
                {
                    sumnail[i].Dispose();
                }
                sumnail.Clear();
                sumnail = null;
            }
            if (this._MonDataes != null)
            {
                for (int i = 0; i < _MonDataes.Count; i++)
                {
                    _MonDataes[i].Dispose();
                }
                this._MonDataes.Clear();
                this._MonDataes = null;
            }
            if (this._MonOpBoard != null)
            {
                for (int i = 0; i < _MonOpBoard.Count; i++)
                {
                    this. _MonOpBoard[i].Dispose();
                }
                this._MonOpBoard.Clear();
                this._MonOpBoard = null;
            }
            if (this._MonDataHSLight != null)
            {
                for (int i = 0; i < _MonDataHSLight.Count; i++)
                {
                    this._MonDataHSLight[i].Dispose();
                }
                this._MonDataHSLight.Clear();
                this._MonDataHSLight = null;
            }
            if(profileContainer != null)
            {
                this.profileContainer.Dispose();
            }
            if( this.m_SL01MonData != null)
            {
                for (int i = 0; i < this.m_SL01MonData.Count; i++)
                {
                    this.m_SL01MonData[i].Dispose();
                }
                this.m_SL01MonData.Clear();
                this.m_SL01MonData = null;
            }
            // Prevents the finalizer from calling Dispose a second time.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// モニタを2分探索でサーチする。
        /// </summary>
        /// <param name="mon">モニター</param>
        /// <param name="time">時間</param>
        /// <param name="point">初期値</param>
        /// <param name="offset">開始オフセット</param>
        /// <returns>開始ポイント</returns>
        public int BinarySearchTime(List<IMonData> mon,float time, int point, int offset)
        {
            //一番最後
            if (mon.Count <= point + 1) return point;
            //一番最初
            if (0 >= point) return 0;
            //既にセットされている時は、すぐに返す
            if (mon[point].fElapsedTime <= time && mon[point + 1].fElapsedTime > time)
            {
                return point;
            }
            // The list must ascend by elapsed time. The step halves on each call but never drops
            // below 1, moving down when point is past time and up otherwise. Example: times 0 to
            // 7, time 5.5, point 4, offset 2 visits 4, 6, then 5, where 5 <= 5.5 < 6 returns 5.
            int nextoffset = offset / 2;
            // Once the step is 1, each call moves one element, so a poor starting point costs one
            // recursion per element.
            if (nextoffset == 0) nextoffset = 1;
            //大きい方
            if (mon[point].fElapsedTime > time)
            {
                return this.BinarySearchTime(mon, time, point - offset, nextoffset);
            }
            return this.BinarySearchTime(mon, time, point + offset, nextoffset);
        }

        /// <summary>
        /// モニタを2分探索でサーチする。(時間)
        /// </summary>
        /// <param name="mon">モニター</param>
        /// <param name="time">時間</param>
        /// <param name="point">初期値</param>
        /// <param name="offset">開始オフセット</param>
        /// <returns>開始ポイント</returns>
        public static int BinarySearchTime(List<float> data, double time, int point, int offset)
        {
            //一番最後
            if (data.Count <= point + 1) return point;
            //一番最初
            if (0 >= point) return 0;
            //既にセットされている時は、すぐに返す
            if (data[point] <= time && data[point + 1] > time)
            {
                return point;
            }
            // Same stepping as the IMonData overload, over a plain ascending float list with a
            // double target.
            int nextoffset = offset / 2;
            if (nextoffset == 0) nextoffset = 1;
            //大きい方
            if (data[point] > time)
            {
                return B3kResultFile.BinarySearchTime(data, time, point - offset, nextoffset);
            }
            return B3kResultFile.BinarySearchTime(data, time, point + offset, nextoffset);
        }
        /// <summary>
        /// モニタを2分探索でサーチする。(電流)
        /// </summary>
        /// <param name="mon">モニター</param>
        /// <param name="time">時間</param>
        /// <param name="point">初期値</param>
        /// <param name="offset">開始オフセット</param>
        /// <returns>開始ポイント</returns>
        public int BinarySearchCurr(List<VIDataRec> data, float curr, int point, int offset)
        {
            //一番最後
            if (data.Count <= point + 1) return point;
            //一番最初
            if (0 >= point) return 0;
            //既にセットされている時は、すぐに返す
            if (data[point].Curr <= curr && data[point + 1].Curr > curr)
            {
                return point;
            }
            // Same stepping as BinarySearchTime, but the list must ascend by Curr.
            int nextoffset = offset / 2;
            if (nextoffset == 0) nextoffset = 1;
            //大きい方
            if (data[point].Curr > curr)
            {
                return this.BinarySearchCurr(data, curr, point - offset, nextoffset);
            }
            return this.BinarySearchCurr(data, curr, point + offset, nextoffset);
        }
        public int BinarySearchCurr(List<float> data,float curr, int point, int offset)
        {
           //一番最後
            if (data.Count <= point + 1) return point;
            //一番最初
            if (0 >= point) return 0;
            //既にセットされている時は、すぐに返す
            if (data[point] <= curr && data[point + 1] > curr)
            {
                return point;
            }
            // Same stepping as the VIDataRec overload, over an ascending float list.
            int nextoffset = offset / 2;
            if (nextoffset == 0) nextoffset = 1;
            //大きい方
            if (data[point] > curr)
            {
                return this.BinarySearchCurr(data, curr, point - offset, nextoffset);
            }
            return this.BinarySearchCurr(data, curr, point + offset, nextoffset);
        }
    }
}
