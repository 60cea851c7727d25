/*
 * Collects and manages monitor samples for one channel and profile run. AddMonData sends each
 * sample to several places: file-save lists (trimmed to a configured limit unless GV files are
 * being made), queues that pair PFX, option-board and SL01 samples for new-format text output, and
 * the graph list _MonDataes. AddMonDataWithOutGr and Prune keep the graph list near MAXLIST by
 * merging samples in groups whose size doubles each time it overflows. RollMonData and
 * RollMonDataScrollMode offer two other graph modes, a fixed 120-point list and a scrolling time
 * window. SetResult writes everything to a B3kResultFile, while the file-based constructors,
 * LoadResultFile and the Read methods load data back. ISerializable and Dispose cover the same
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using MelmeVo;
using ConditionModel;
using log4net;
using System.IO;
using System.Reflection;
using log4net.Repository.Hierarchy;

namespace ResultModel
{

    /// <summary>
    /// データ格納クラス
    /// </summary>
    [Serializable]
    public class ProfileData : ISerializable, IDisposable
    {
        #region --------------------- メンバー ---------------------

		/// <summary>
		/// 電流値の差分上限値<br />
		/// 26000以上でバグが発生するため、10000をデフォルト値とする
		/// </summary>
		private const int CURR_DIFF_UPPER = 10000;

		/// <summary>
		/// 電流値の差分下限値<br />
		/// -26000以下でバグが発生するため、-10000をデフォルト値とする
		/// </summary>
		private const int CURR_DIFF_LOWER = -10000;

        /// <summary>
        /// PWD/PFXのCH番号
        /// </summary>
        private Int32  _ChNo;

        /// <summary>
        /// データカウント
        /// </summary>
        private UInt32 _MonDataCount = 0;

        /// <summary>
        /// Created in the channel constructor and read once by ReadIniValues for the sort-interval
        /// and received-data limits.
        /// </summary>
        private CBpcIniParams m_BpcIniParams;

        /// <summary>PFX2500情報</summary>
        private Pfx2500 _Pfx2500Info;

        /// <summary>設定ファイル名称(保存用)</summary>
        private string filename;

        /// <summary>結果ファイルクラス</summary>
        private B3kResultFile b3kResultFile;

        /// <summary>結果データクラス</summary>
        private IResultData b3kResult;

        /// <summary>モニタデータ(ファイル保存用)</summary>
        private List<IMonData> _MonDataesFile;

        /// <summary>モニタデータ(ファイル保存用)(op board)</summary>
        private List<MonOpBoard> _MonOpBoard;      

        /// <summary>Hsモニタデータ(HS光束度回収用)</summary>
        private List<MonDataHSLight> _MonDataHSLight;

        /// <summary>SL01モニタデータ(ファイル保存用)</summary>
        private List<SL01MonData> m_SL01MonData;

        /// <summary>モニタデータ</summary>
        private List<IMonData> _MonDataes;

        /// <summary>グラフ表示リスト</summary>
        private List<IMonData> _MonDataesScroll;

        /// <summary>補間用リスト</summary>
        private List<SortMon> _MonInterpolation;

        /// <summary>光束度回収用1ブロックデータ</summary>
        private MonDataHSLight _hsmonb;
      
        /// <summary>WaveFormクラス</summary>
        private MonList2Wave _MonList2Wave;

        /// <summary>詳細設定情報</summary>
        private ProfileContainer profile;

        /// <summary>パルス条件通信時の設定情報</summary>
        private Condition condition;

        /// <summary>PFXモニタ情報を格納するキューハンドル</summary>
        private Queue<MonDataLight> _MonPfx;

        /// <summary>Op Boardを格納するキューハンドル</summary>
        private Queue<MonOpBoard> _MonOp;

        /// <summary>SL01モニタ情報を格納するキューハンドル</summary>
        private Queue<SL01MonData> _MonSl01;

        /// <summary>グラフ集約(1件前)用のIMonData</summary>
		private IMonData clone;

        /// <summary>グラフX軸表示最小時間</summary>
        private float minAxis = 0f;

        /// <summary>グラフX軸表示時間</summary>
        private float scrollTimeSpan = 0f;

        /// <summary>NSV出力用ファイル名</summary>
        private string OutputFile;

        /// <summary>前回のモニタ情報の取得時間</summary>
        private float preElapsedTime;

        /// <summary>ログインスタンスを生成。
        /// log4net.Config.BasicConfigurator.Configure()およびlog4net.Config.XmlConfigurator.Configure()
        /// を記述したソースと同じアセンブリで記述する必要があります。</summary>
        private readonly ILog logger;

        #endregion

        #region --------------------- フィールド ---------------------

		/// <summary>
		/// PFX2500の総シーケンスのカウント
		/// </summary>
		private uint _TotalCount = 0;


		/// <summary>
		/// シーケンス番号
		/// </summary>
		private uint _SeqNo = 0;


		/// <summary>
		/// プロフ番号
		/// </summary>
		private uint _ProfNo = 0;


		/// <summary>
		/// 繰り返し回数
		/// </summary>
		private uint _RepeatCount = 0;

        /// <summary>
        /// SL01で最後に採用したelapsedTime<br />
        /// 初期値は -1
        /// </summary>
        private int _SL01LastElapsedTime = -1;


        /// <summary>
        /// Maximum length of the file-save lists (_MonDataesFile, _MonOpBoard, m_SL01MonData) when
        /// GV files are not being made.
        /// </summary>
        private uint uiMonDataRecvdLimit = 500;
		/// <summary>
		/// Number of samples merged into two graph points; 1 means no merging. It doubles on each
		/// Prune and is capped at iSortIntervalLimit.
		/// </summary>
		private int interval = 1;
		/// <summary>
		/// Upper bound for interval; it can be overridden from the ini file.
		/// </summary>
		private int iSortIntervalLimit = 2048;
        /// <summary>
        /// Graph list size that triggers Prune; the constructors that take a max argument overwrite
        /// it.
        /// </summary>
        private int MAXLIST = 256;
        #endregion

        #region 関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ch">チャンネル</param>
        /// <param name="con">パルス条件通信時の設定情報</param>
        /// <param name="head">保存ファイル名</param>
        /// <param name="max">MAXLIST</param>
        public ProfileData( Int32 ch, Condition con, string head, int max )
        {
            // This is the constructor for live acquisition; it is the only one that creates every
            // list and queue and the logger.
            _ChNo = ch;
            MAXLIST = max;
            condition = con;

            _Pfx2500Info = con.Pfx2500Info;

            // Loads the ini limits before any sample arrives, so that both caps are already in
            // effect for the first AddMonData call.
            if (m_BpcIniParams == null)
            {
                m_BpcIniParams = new CBpcIniParams();
            }

            if (m_BpcIniParams != null)
            {
                ReadIniValues();
            }                        

            _MonDataes = new List<IMonData>();
            _MonDataesScroll = new List<IMonData>();
			_MonInterpolation = new List<SortMon>();
            _MonDataesFile = new List<IMonData>();
            _MonOpBoard = new List<MonOpBoard>();
            _MonDataHSLight = new List<MonDataHSLight>();
            m_SL01MonData = new List<SL01MonData>();
            OutputFile = head;

            // The wave converter receives the graph list instance created just above.
            _MonList2Wave = new MonList2Wave(_MonDataes);
            
            _hsmonb = new MonDataHSLight();

            _MonPfx = new Queue<MonDataLight>();
            _MonOp = new Queue<MonOpBoard>();
            _MonSl01 = new Queue<SL01MonData>();

            // Get logger
            this.logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        }
        /// <summary>
        /// IniファイルからGeneralノードの値を取得し設定する
        /// </summary>
        private void ReadIniValues()
        {
            try
            {
                // A value that does not parse leaves the defaults of 2048 and 500 in place. The
                // catch only logs.
                int iLimit;
                if (Int32.TryParse(m_BpcIniParams.Threshold.SortIntervalLimit, out iLimit))
                {
                    iSortIntervalLimit = iLimit;
                }
                uint uiLimit;
                if (UInt32.TryParse(m_BpcIniParams.Threshold.MonDataRecvdLimit, out uiLimit))
                {
                    uiMonDataRecvdLimit = uiLimit;
                }
            }
            catch
            {
                // The error goes only to the trace output; both limits keep whatever values they
                // had before the exception.
                System.Diagnostics.Trace.WriteLine(string.Format("{0} ###ERROR        ReadIniValues()", System.DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            }
        }

        /// <summary>
        /// Resultファイルから復帰する場合
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <param name="pfx">PFX2500</param>
        public ProfileData(string filename, Pfx2500 pfx)
        {
            // Reopens a saved result file and reads its header. Only the graph and SL01 lists are
            // created, so the file-save, option-board and scroll lists and the queues stay null in
            // this instance.
            this.filename = filename;
            this._MonDataes = new List<IMonData>();
            m_SL01MonData = new List<SL01MonData>();
            b3kResultFile = new B3kResultFile(filename);
            b3kResultFile.ReadHeader();
            _Pfx2500Info = pfx;
        }

        /// <summary>
        /// 集約ファイルから復帰する場合
        /// </summary>
        /// <param name="sum">サマリ</param>
        /// <param name="max">MAXLIST</param>
        public ProfileData(SumnailData sum, int max)
        {
            // Rebuilds the identity counters from a summary record; only the graph, interpolation
            // and SL01 lists are created.
            MAXLIST = max;
            _ChNo = sum.ChNo;

            _TotalCount = sum.TotalCount;
            _SeqNo = sum.SeqNo;
            _ProfNo = sum.ProfileNo;
            _RepeatCount = sum.RepeatCount;;
            _MonDataes = new List<IMonData>();
            _MonInterpolation = new List<SortMon>();
            m_SL01MonData = new List<SL01MonData>();
        }

        /// <summary>
        /// 空コンストラクタ
        /// </summary>
        public ProfileData()
        {
        }

		/// <summary>
		/// シリアライズ用
		/// </summary>
		/// <param name="info">info</param>
		/// <param name="context">context</param>
		protected ProfileData(SerializationInfo info, StreamingContext context)
		{
			// The interpolation buffer is not serialized, so it starts empty.
			this._MonInterpolation = new List<SortMon>();
			
			_TotalCount = (uint)info.GetValue("TotalCount", typeof(uint));

			_SeqNo = (uint)info.GetValue("SeqNo", typeof(uint));

			_ProfNo = (uint)info.GetValue("ProfNo", typeof(uint));

			_RepeatCount = (uint)info.GetValue("RepeatCount", typeof(uint));

            // The three lists below are read under the same keys that GetObjectData writes.
            _MonDataesFile = (List<IMonData>)info.GetValue("MonDataesFile", typeof(List<IMonData>));

            _MonDataes = (List<IMonData>)info.GetValue("MonDataes", typeof(List<IMonData>));

            _MonOpBoard = (List<MonOpBoard>)info.GetValue("OpBoardDataes", typeof(List<MonOpBoard>));

            // If either key is missing, GetValue throws and the empty catch continues. A missing
            // HS key also leaves the SL01 list unread and null.
            try
            {
                _MonDataHSLight = (List<MonDataHSLight>)info.GetValue("MonDataHSLight", typeof(List<MonDataHSLight>));
                m_SL01MonData = (List<SL01MonData>)info.GetValue("m_SL01MonData", typeof(List<SL01MonData>));
            }
            catch { }
		}

        /// <summary>
        /// 結果ファイルから復帰する場合
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <param name="pfx">PFX2500設定項目</param>
        public void LoadResultFile(string filename, Pfx2500 pfx)
        {
            // Replaces any open result file with a new one for the given name and reads its header
            // before the Read methods are used.
            b3kResultFile = new B3kResultFile(filename);
            b3kResultFile.ReadHeader();
            _Pfx2500Info = pfx;
        }

        /// <summary>
        /// 結果ファイルから復帰する場合
        /// </summary>
        /// <param name="cycleno">サイクル番号</param>
        /// <param name="pfx">PFX2500設定項目</param>
        public void LoadResultFile(int cycleno, Pfx2500 pfx)
        {
            // Reopens the file whose name was stored by the filename constructor; without that
            // constructor, the field is null.
            b3kResultFile = new B3kResultFile(filename);
            b3kResultFile.ReadHeader();
            _Pfx2500Info = pfx;
        }

        /// <summary>
        /// 差分ファイルからプロファイル条件を読込む
        /// </summary>
        public void ReadCondition()
        {
            // Requires b3kResultFile to have been opened by a file constructor or LoadResultFile.
            b3kResultFile.ReadCondition();
            profile = b3kResultFile.ProfileContainer;
        }

        /// <summary>
        /// 差分ファイルからモニタ値を読込む
        /// </summary>
        public void ReadMonData()
        {
            b3kResultFile.ReadMonData();
            // Replaces the graph list with the list read from the file.
            _MonDataes = b3kResultFile.MonDataes;
        }

        /// <summary>
        /// 差分ファイルからOptionBoardの情報を読込む
        /// </summary>
        public void ReadOpBoardData()
        {           
             b3kResultFile.ReadOpBoardData();          
        }

        /// <summary>
        /// 差分ファイルからHsMonデータを読込む
        /// </summary>
        public void ReadHsMonData()
        {
            b3kResultFile.ReadMonHsData();            
        }

        /// <summary>
        /// ストリームからプロファイル条件を読込む
        /// </summary>
        /// <param name="stream">ストリーム</param>
        public void ReadCondition(Stream stream)
        {
            // The reader prohibits DTDs and has no resolver, so the XML cannot pull in external
            // entities while the ProfileContainer is deserialized.
            XmlSerializer xs = new XmlSerializer(typeof(ProfileContainer));
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                this.profile = (ProfileContainer)xs.Deserialize(reader);
            }
        }
        #region IO
        /// <summary>
        /// 条件セット
        /// </summary>
        /// <param name="con">パルス条件通信時の設定情報</param>
        public void SetCondition(Condition con)
        {
            this.condition = con;
        }

        /// <summary>
        /// 結果を保存する
        /// </summary>
        /// <param name="cycle">フィールドサイクル</param>
        /// <param name="ProfileName">プロファイル名</param>
        /// <param name="pro">ファイル名</param>
        /// <param name="startTime">計測開始時間</param>
        /// <param name="endTime">計測終了時間</param>
        /// <param name="res">結果データ</param>
        /// <param name="monMinMax">モニタ情報MAX/MIN値</param>
        /// <returns>保存ファイル名</returns>
        public string SetResult( int cycle, string ProfileName, ProfileContainer pro, DateTime startTime, DateTime endTime, IResultData res, MonMinMax monMinMax)
        {
            // Without a profile, nothing is saved and null is returned.
            if ( pro == null ){
                return null;
            }
            
            string fname = pro.Profile.GetProfileName().LocalTypeName2;            
            // Builds the file name; for example, OutputFile "RUN_", cycle 3 and type name "X" give
            // "RUN_CYCLE3_X.BPCG3".
            string head = OutputFile + "CYCLE" + cycle.ToString() + "_" + fname;
            string name = head + ".BPCG3";
            B3kResultFile savefile = new B3kResultFile(name);
            B3kFileHeader B3kFileHeader = new B3kFileHeader(_Pfx2500Info.ModelID);
            // One chained assignment stores the cycle in the file header, in _TotalCount and in
            // the caller's result object.
            B3kFileHeader.TotalCycle = _TotalCount = res.TotalCycle = (uint)cycle;
            B3kFileHeader.SeqNo = _SeqNo = pro.Profile.SeqNo;
            B3kFileHeader.ProfNo = _ProfNo = pro.Profile.ProfNo;
            B3kFileHeader.RepeatCount = _RepeatCount = pro.Profile.Repeat;

            // Requires condition to have been set by the channel constructor or by SetCondition.
            B3kFileHeader.OPCount = (uint)condition.btProtectionAndOptions.op01Pfx.Op01Info.KiNum.ToInt32();

            B3kFileHeader.StartTime = startTime;
            B3kFileHeader.EndTime = endTime;
            savefile.ProfileContainer = pro;
            savefile.B3kFileHeader = B3kFileHeader;
            // The thinned graph list is saved as the summary, and the full file-save list is saved
            // as the monitor data.
            savefile.Sumnail = this._MonDataes;
            savefile.MonDataes = this._MonDataesFile;
            savefile.MonOpBoard = this._MonOpBoard;

            //HS
            savefile.MonDataHSLight = this._MonDataHSLight;

            savefile.SL01MonData = this.m_SL01MonData;
            
            savefile.Save();            
            // The min and max values worked out during Save are copied into the caller's object.
            monMinMax.Make(savefile.MonMinMax);
            // The result is kept so that Dispose releases it along with this object.
            this.b3kResult = res;

            return name;
        }
        #endregion


        #region モニタデータ処理

        /// <summary>
        /// モニタ情報をライブラリから受け取り、台形波形のVIRサンプリングデータへ変換する<br />
        /// グラフ描画用情報(_MonDataes) ※間引き処理呼び出し有り<br />
        /// 結果保存のテキストファイル情報(_MonDataesFile)
        /// </summary>
        /// <param name="imon">通常モニタ情報</param>
        /// <param name="op">オプションモニタ情報</param>
        /// <param name="sl01">SL01モニタ情報</param>
        /// <param name="ctxt">CTextOutputter</param>
        /// <param name="opNum">OP数</param>
        /// <param name="sl01OpNum">SL01-OP数</param>
        /// <param name="isOpenAir">オープン出力可否</param>
		public void AddMonData(IMonData imon, MonOpBoard op, SL01MonData sl01, CTextOutputter ctxt, int opNum, int sl01OpNum, bool isOpenAir)
        {
            // Only graph samples enter the file-save lists and text queues; non-graph samples go
            // only to the SL01 and graph steps below.
            if (imon.Graph)
            {
                _MonDataesFile.Add(imon);

                _MonOpBoard.Add(op);

                // imon must actually be a MonDataLight, or this cast throws InvalidCastException.
                MonDataLight mon = (MonDataLight)imon;
                // In the new format, samples are queued so they can be matched with SL01 data
                // later. Otherwise they are written straight away in the old format, but only if
                // the temp file exists.
                if (ctxt.saveText && !ctxt.outputOldFormat)
                {
                    _MonPfx.Enqueue(mon);
                    _MonOp.Enqueue(op);
                }
                else
                {
                    if (File.Exists(ctxt.tempfilePath))
                    {
                        ctxt.DataSaveToTextOld(mon, op, opNum, isOpenAir);
                    }
                }

                // Each call adds one entry, so removing at most one from the front keeps each list
                // at uiMonDataRecvdLimit. When GV files are made, the lists grow without limit.
                if (!ctxt.makeGVFiles)
                {
                    if (_MonDataesFile.Count > uiMonDataRecvdLimit)
                    {
                        _MonDataesFile.RemoveAt(0);
                    }
                    if (_MonOpBoard.Count > uiMonDataRecvdLimit)
                    {
                        _MonOpBoard.RemoveAt(0);
                    }
                }
            }

            // SL01 data is processed on every call, whether or not imon is a graph sample.
            AddSL01MonData(sl01, ctxt);

            bool sl01Connect = 0 < sl01OpNum;

            if (ctxt.saveText)
            {
                // Writes at most 10 matched sets per call and stops as soon as no complete set is
                // queued, so a backlog is cleared over several calls.
                for (int i = 0; i < 10; i++)
                {
                    MonDataLight pfx;
                    MonOpBoard op2;
                    SL01MonData sl012;

                    bool doBreak = CheckDataSaveToText(ctxt, sl01Connect, out pfx, out op2, out sl012);
                    if (!doBreak)
                    {
                        break;
                    }

                    // The set has already been removed from the queues, so if the temp file is
                    // missing, this set is never written.
                    if (File.Exists(ctxt.tempfilePath))
                    {
                        ctxt.DataSaveToTextNew(pfx, op2, sl012, opNum, isOpenAir);
                    }
                }
            }
            // A sample reaches the graph list only when its time moves forward, or when its
            // integer seconds are 0. For example, after 2.5 another 2.5 is skipped, while 0.3 is
            // accepted even after 0.5.
            if (preElapsedTime < imon.fElapsedTime || (int)imon.fElapsedTime == 0)
            {
                AddMonDataWithOutGr(imon);
            }
            preElapsedTime = imon.fElapsedTime;
            // The count reports the graph list after any thinning.
            _MonDataCount = (uint)_MonDataes.Count;
        }

        /// <summary>
        /// モニタ情報をライブラリから受け取り、HS測定回収データへ変換する
        /// </summary>
        /// <param name="hsmon">HS光束度モニタ情報</param>
        /// <param name="ctxt">CTextOutputter</param>
        public void AddHsMonData(MonDataHs hsmon,CTextOutputter ctxt)
        {
            List<MonDataHSLight> monlist = new List<MonDataHSLight>();

            // Every block is added both to the persistent HS list that is saved with the result
            // and to a list for this call only. _hsmonb is left holding the last block.
            for(int i=0; i<hsmon.HsloopCount; i++)
            {
                _hsmonb = hsmon.GetHsBlockData(i);
                _MonDataHSLight.Add(_hsmonb);  
                // temp text にCorrentを出力します。
                monlist.Add(_hsmonb);
            }   

            // Only the blocks from this call are written to the HS temp text file, and only when
            // that file exists.
            if (File.Exists(ctxt.tempfileHsPath))
            {
                ctxt.DataSaveToTextFileHs(monlist);
            }        
        }

        /// <summary>
        /// モニタ情報をライブラリから受け取り、SL01モニタキューへセットする
        /// </summary>
        /// <param name="sl01">SL01モニタ情報</param>
        /// <param name="ctxt">CTextOutputter</param>
        public void AddSL01MonData(SL01MonData sl01, CTextOutputter ctxt)
        {
            // Null or non-graph SL01 samples are ignored.
            if (sl01 != null && sl01.Graph)
            {
                // A sample with the same elapsed time as the last accepted one is dropped as a
                // duplicate. The initial value of -1 lets the first sample through.
                if (_SL01LastElapsedTime != sl01.ElapsedTime)
                {
                    m_SL01MonData.Add(sl01);

                    // Applies the same one-in, one-out cap as the PFX file list when GV files are
                    // not being made.
                    if (!ctxt.makeGVFiles)
                    {
                        if (m_SL01MonData.Count > uiMonDataRecvdLimit)
                        {
                            m_SL01MonData.RemoveAt(0);
                        }
                    }

                    _SL01LastElapsedTime = sl01.ElapsedTime;
                    // SL01 samples are queued only for the new text format, mirroring the PFX and
                    // OP queues in AddMonData.
                    if (ctxt.saveText && !ctxt.outputOldFormat)
                    {
                        _MonSl01.Enqueue(sl01);
                    }
                }
            }
        }

        /// <summary>
        /// モニタ情報をテキストファイルへ出力する出力値をセットする
        /// </summary>
        /// <param name="ctxt">CTextOutputter</param>
        /// <param name="sl01Connect">SL01接続状態</param>
        /// <param name="monPfx">モニタ情報</param>
        /// <param name="monOp">OP情報</param>
        /// <param name="monSl01">SL01モニタ情報</param>
        private bool CheckDataSaveToText(CTextOutputter ctxt, bool sl01Connect, out MonDataLight monPfx, out MonOpBoard monOp, out SL01MonData monSl01)
        {
            // Returns true only when a PFX sample was dequeued into monPfx; false means nothing is
            // ready and the caller stops draining.
            bool doBreak = false;
            monPfx = null;
            monOp = null;
            monSl01 = null;
            // The old format never uses the queues.
            if (ctxt.outputOldFormat)
            {
                doBreak = false;
            }
            else if (_MonPfx.Count == 0)
            {
                doBreak = false;
            }
            else if (_MonOp.Count == 0)
            {
                doBreak = false;
            }
            else if (sl01Connect && 0 >= _MonSl01.Count)
            {
                doBreak = false;
            }
            else
            {
                // The PFX sample is always consumed. The OP entry is consumed only when its time
                // matches. Otherwise it stays queued, is still returned in monOp, and is compared
                // again with the next PFX sample.
                monPfx = _MonPfx.Dequeue();
                monOp = _MonOp.Peek();
                if (monPfx.ElapsedTime == monOp.sElapsedTime)
                {
                    monOp = _MonOp.Dequeue();
                }
                else
                {
                    logger.Error(string.Format("MON PFX {0} != MON OP {1}",
                        monPfx.ElapsedTime,
                        monOp.sElapsedTime));
                }

                // The SL01 entry follows the same match-or-keep rule as the OP entry. Without
                // SL01, monSl01 stays null.
                if (sl01Connect)
                {
                    monSl01 = _MonSl01.Peek();
                    if (monPfx.ElapsedTime == monSl01.sElapsedTime)
                    {
                        monSl01 = _MonSl01.Dequeue();
                    }
                    else
                    {
                        logger.Error(string.Format("MON PFX {0} != MON SL01 {1}",
                            monPfx.ElapsedTime,
                            monSl01.sElapsedTime));
                    }
                }
                doBreak = true;
            }
            return doBreak;
        }

        /// <summary>
        /// モニタ情報をライブラリから受け取り、発光管リンク情報を作成する<br />
        /// 発光管リンク:RollMonDataScrollModeまたはMonData＆しきい値計算<br />
        /// 120件以内ならModDataへ格納、120件以上なら古い情報を削除後、経過時間を振り直す<br />
        /// ※上記の処理では、時間経過後にキャリブレーションが実施されても、<br />
        /// 　120件を超えてしまうとグラフ表示の更新が行われない
        /// </summary>
        /// <param name="mon">通常モニタ情報</param>
		public void RollMonData(IMonData mon)
		{
            // Keeps only the latest 120 entries: adding the 121st removes the oldest one.
            this._MonDataes.Add(mon);
            if (this._MonDataes.Count > 120) // 発光管リンク120回まで
            {			
				this._MonDataes.RemoveAt(0);
			}

            // Renumbers every entry by its position (0 to Count-1), so the x axis counts samples
            // instead of showing real time.
            for (int i = 0; i < _MonDataes.Count; ++i)
            {
                this._MonDataes[i].SetElapsedTime(i);
            }
            _MonDataCount = (uint)_MonDataes.Count;
		}

        /// <summary>
        /// モニタ情報をライブラリから受け取り、スクロールモニタ情報を作成する
        /// </summary>
        /// <param name="mon">通常モニタ情報</param>
		public void RollMonDataScrollMode(IMonData mon)
		{
            // Keeps at most one point per whole second; for example, after 4.2, a sample at 4.8 is
            // skipped because both truncate to 4.
            if (clone != null && (int)clone.fElapsedTime == (int)mon.fElapsedTime){return;}
			
            // A clone is stored so that setting its polarity from the condition does not change
            // the caller's sample.
            clone = mon.IMonClone();
			clone.CurrPol = this.condition.general.currpol.SelectPol1;
			this._MonDataesScroll.Add(this.clone);

            // Trimming starts once a point reaches 90% of the span beyond minAxis.
            if (clone.fElapsedTime >= scrollTimeSpan * 0.9f)
            {
                if (clone.fElapsedTime >= minAxis + scrollTimeSpan * 0.9)
                {
                    // For spans over 15 s, the cut point rounds up to a multiple of 10. For
                    // example, with minAxis 0 and span 60, trimming starts at 54 and the cut is
                    // (int)(36/10+1)*10 = 40, so points at or below 40 are removed and minAxis
                    // becomes 40.
                    if (scrollTimeSpan > 15.0f)// リミットの表示が15[s]以下のときは、描画制限をしない。
                    {
                        // うずらのデータをXリストから消す
                        for (int i = (_MonDataesScroll.Count - 1); i >= 0; --i)
                        {
                            if (_MonDataesScroll[i].fElapsedTime <= (int)(((minAxis + scrollTimeSpan * 0.6f) / 10.0f) + 1) * 10)
                            {
                                _MonDataesScroll.Remove(_MonDataesScroll[i]);
                            }
                        }
                        // うずらのデータの最小値をちじめる
                        minAxis = (int)(((minAxis + scrollTimeSpan * 0.6f) / 10.0f) + 1) * 10;

                        // グラフの表示開始点で細かいXの目盛りを出すため、データの見た目の最小値を10刻みの値にする
                        if (_MonDataesScroll.Count > 0)
                        {
                            // Relabels the first remaining point to minAxis so the axis starts on
                            // a multiple of 10.
                            _MonDataesScroll[0].fElapsedTime = minAxis;
                        }
                    }
                    else
                    {
                        // うずらのデータをXリストから消す
                        for (int i = (_MonDataesScroll.Count - 1); i >= 0; --i)
                        {
                            // For spans of 15 s or less, the window moves by exactly 60% of the
                            // span; for example, with span 10 and minAxis 0, points at or below 6
                            // are removed and minAxis becomes 6.
                            if (_MonDataesScroll[i].fElapsedTime <= minAxis + scrollTimeSpan * 0.6f)
                            {
                                _MonDataesScroll.Remove(_MonDataesScroll[i]);
                            }
                        }

                        // うずらのデータの最小値をちじめる
                        minAxis = minAxis + scrollTimeSpan * 0.6f;
                    }
                }
            }
            // Here the count reports the scroll list, not the graph list.
            _MonDataCount = (uint)_MonDataesScroll.Count;
        }

        /// <summary>
        /// モニタ情報をグラフ描画用リストへ格納する<br />
        /// 上限件数を超えた場合は補間数に応じて間引きを行う
        /// </summary>
        /// <param name="mon">通常モニタ情報</param>
        public void AddMonDataWithOutGr(IMonData mon)
        {
            // Special samples are always appended and are never merged or removed by Prune.
            if (mon.Special)
            {
                this._MonDataes.Add(mon);
            }
            else if (this.interval == 1)
            {
                this._MonDataes.Add(mon);
                if (this._MonDataes.Count > MAXLIST)
                {
                    this.interval = 2;
                    Prune();
                }
            }
            else
            {
                // Buffers samples until a group of interval samples is complete. Each group then
                // contributes only two points.
                this._MonInterpolation.Add(new SortMon(mon, enumSortType.SORTTYPE_CURRENT));
                if (this._MonInterpolation.Count >= this.interval)
                {
                    // Sorting by current makes first and last the lowest and highest current in
                    // the group.
                    this._MonInterpolation.Sort();
                    IMonData first = this._MonInterpolation[0].IMon;
                    IMonData last = this._MonInterpolation[this._MonInterpolation.Count - 1].IMon;
                    int diff = last.KiCurrent.ToInt32() - first.KiCurrent.ToInt32();
                    // Because diff is max minus min, it is never negative. When the spread is
                    // under 10000, the group counts as flat and its earliest and latest samples
                    // are kept instead of the current extremes.
                    if (CURR_DIFF_LOWER < diff && diff < CURR_DIFF_UPPER)
                    {
                        for (int j = 0; j < this._MonInterpolation.Count; j++)
                        {
                            this._MonInterpolation[j].SortType = enumSortType.SORTTYPE_ELAPSEDTIME;
                        }
                        this._MonInterpolation.Sort();
                        first = this._MonInterpolation[0].IMon;
                        last = this._MonInterpolation[this._MonInterpolation.Count - 1].IMon;
                    }

                    // The two kept samples are appended in time order.
                    if (first.fElapsedTime < last.fElapsedTime)
                    {
                        this._MonDataes.Add(first);
                        this._MonDataes.Add(last);
                    }
                    else
                    {
                        this._MonDataes.Add(last);
                        this._MonDataes.Add(first);
                    }

                    // Suppresses the wrappers' finalizers, because SortMon's finalizer disposes
                    // the wrapped sample, which may now be in the graph list.
                    for (int j = 0; j < this._MonInterpolation.Count; j++)
                    {
                        GC.SuppressFinalize(this._MonInterpolation[j]);
                    }
                    this._MonInterpolation.Clear();

                    // The list is pruned again whenever merged pairs push it past MAXLIST.
                    if (this._MonDataes.Count > MAXLIST)
                    {
                        Prune();
                    }
                }
            }
            _MonDataCount = (uint)_MonDataes.Count;
        }
        
        /// <summary>
        /// 補間用ダミーデータを間引く
        /// </summary>
        public void Prune()
        {
            // With 7 or fewer entries, nothing is removed and interval does not grow.
            if (this._MonDataes.Count <= 7)
            {
                return;
            }

            List<SortMon> list = new List<SortMon>();
            enumSortType sortType = enumSortType.SORTTYPE_CURRENT;
            // Looks at windows of four consecutive entries, stepping by 2. Because removals shift
            // later entries down, each step lands on unvisited data. For example, removing
            // positions 1 and 2 from window 0-3 makes the window at i=2 cover the entries that
            // were at 4-7.
            for (int i = 0; i < this._MonDataes.Count - 4; i += 2)
            {

                list.Add(new SortMon(this._MonDataes[i], sortType, i));
                list.Add(new SortMon(this._MonDataes[i + 1], sortType, i + 1));
                list.Add(new SortMon(this._MonDataes[i + 2], sortType, i + 2));
                list.Add(new SortMon(this._MonDataes[i + 3], sortType, i + 3));

                // Sorts by current, so list[1] and list[2] are the two middle values and the
                // current extremes survive.
                list.Sort();

                // A flat window (spread under 10000) is re-sorted by time, so the two middle
                // samples in time are removed instead.
                if ((list[list.Count - 1].IMon.KiCurrent.ToInt32() - list[0].IMon.KiCurrent.ToInt32()) < CURR_DIFF_UPPER &&
                    (list[list.Count - 1].IMon.KiCurrent.ToInt32() - list[0].IMon.KiCurrent.ToInt32()) > CURR_DIFF_LOWER)
                {
                    for (int j = 0; j < list.Count; j++)
                    {
                        list[j].SortType = enumSortType.SORTTYPE_ELAPSEDTIME;
                    }
                    list.Sort();
                }
                
                // Removes the higher position first so that the lower stored index still points at
                // the right entry. Position 0 and Special samples are never removed.
                if (list[2].Index < list[1].Index)
                {
                    if (!list[1].IMon.Special && list[1].Index != 0)
                    {
						this._MonDataes.RemoveAt(list[1].Index);
                    }
                    if (!list[2].IMon.Special && list[2].Index != 0)
                    {
						this._MonDataes.RemoveAt(list[2].Index);
                    }
                }
                else
                {
                    if (!list[2].IMon.Special && list[2].Index != 0)
                    {
						this._MonDataes.RemoveAt(list[2].Index);
                    }
                    if (!list[1].IMon.Special && list[1].Index != 0)
                    {
						this._MonDataes.RemoveAt(list[1].Index);
                    }
                }

                // Suppresses the wrappers' finalizers for the same reason as in
                // AddMonDataWithOutGr, since most of the wrapped samples stay in the list.
                for (int j = 0; j < list.Count; j++)
                {
                    GC.SuppressFinalize(list[j]);
                }
                list.Clear();
            }
            
            // Each successful prune doubles the group size used for later samples.
            UpdateInterval();
            _MonDataCount = (uint)_MonDataes.Count;
        }

        /// <summary>
        /// 格納する上限の件数より大きくなった時に、補間数を増やし間引きを実施する
        /// </summary>
        private void UpdateInterval()
        {
            // For example, 1024 becomes 2048, and with the default limit of 2048 it then stays at
            // 2048.
            this.interval *= 2;
            if (this.interval > iSortIntervalLimit)
            {
                this.interval = iSortIntervalLimit;
            }
        }

        /// <summary>
        /// 全モニタ情報の電流方向を設定する
        /// </summary>
        /// <param name="pol">極性(正:true,負:false)</param>
        public void SetCurrPol(bool pol)
        {
            // Only the file-save and graph lists are updated; the scroll list keeps the polarity
            // given to its clones.
            if (this._MonDataesFile != null)
            {
                for (int i = 0; i < this._MonDataesFile.Count; i++)
                {
                    this._MonDataesFile[i].SetCurrPol(pol);
                }
            }

            if (this._MonDataes != null)
            {
                for (int i = 0; i < this._MonDataes.Count; i++)
                {
                    this._MonDataes[i].SetCurrPol(pol);
                }
            }
        }

        #region 間引き処理
        /// <summary>
        /// モニタ情報の電流値の差分を取る
        /// </summary>
        /// <param name="r">リファレンスモニタ情報</param>
        /// <param name="x">比較モニタ情報</param>
        /// <returns>電流値の差分</returns>
        private double DiffMon(MonData r, MonData x)
        {
            // Returns the absolute current difference, so the sign of either sample has no effect.
            return Math.Abs(r.KiCurrent.ToDouble() - x.KiCurrent.ToDouble());
        }

        /// <summary>
        /// モニタ情報を比較
        /// </summary>
        /// <param name="r">リファレンスモニタ情報</param>
        /// <param name="a">比較モニタ情報1</param>
        /// <param name="b">比較モニタ情報2</param>
        private bool CompareMon(MonData r, MonData a, MonData b)
        {
            return DiffMon(r, a) > DiffMon(r, b);
        }

        /// <summary>
        /// 最終的なエラプズタイムを返す
        /// </summary>
        public float GetTotalElapsedTime()
        {
            // Returns 0 for an empty list; otherwise it returns the elapsed time of the last graph
            // entry.
            int Num = this._MonDataes.Count;
            if (Num == 0)
                return 0.0f;
            else
                return this._MonDataes[Num - 1].KiElapsedTime.ToFloat();
        }

        /// <summary>
        /// モニタ情報の電流値が大きい方を探す
        /// </summary>
        /// <param name="r">リファレンスモニタ情報</param>
        /// <param name="a">比較モニタ情報1</param>
        /// <param name="b">比較モニタ情報2</param>
        /// <returns>モニタ情報</returns>
        private MonData MaxMon(MonData r, MonData a, MonData b)
        {
            // On a tie, b is returned.
            if (DiffMon(r, a) > DiffMon(r, b))
                return a;
            else
                return b;
        }

        /// <summary>
        /// リファレンスとの電流値の差分が最大のモニタ情報を探す
        /// </summary>
        /// <param name="x">リファレンスモニタ情報</param>
        /// <param name="stock">比較モニタ情報のリスト</param>
        /// <returns>モニタ情報</returns>
        private MonData MaxDiff(MonData x, List<MonData> stock)
        {
            // stock must contain at least one element. Because MaxMon prefers its second argument
            // on ties, the later of two equally distant samples wins.
            MonData max = stock[0];
            for (int i = 1; i < stock.Count; i++)
            {
                max = MaxMon(x, max, stock[i]);
            }
            return max;
        }

        /// <summary>
        /// モニタ情報の配列から指定した値を取得
        /// </summary>
        /// <param name="index">取得する位置</param>
        /// <returns>取得したモニタ情報</returns>
        public IMonData GetMonData(int index)
        {
            // An index at or past the end returns null; a negative index still throws from the
            // list indexer.
            if (_MonDataes.Count <= index)
            {
                return null;
            }
            else
            {
                return this._MonDataes[index];
            }
        }
        #endregion 間引き処理
        #endregion モニタデータ処理

        #endregion

        #region ---------- プロパティ ----------

        /// <summary>
        /// 結果ファイルから取得したプロファイル条件設定用
        /// </summary>
        public ProfileContainer ProfileContainer
        {
            get { return profile; }
            set { profile = value; }
        }

        /// <summary>
        /// Pfxカウント情報
        /// </summary>
        public Pfx2500 Pfx2500Info
        {
            get { return _Pfx2500Info;; }
            set { _Pfx2500Info = value; }
        }

		/// <summary>
		/// パルスカウントのプロパティ
		/// </summary>
		public uint TotalNo
		{
			get{ return _TotalCount;	}
			set{ _TotalCount = value;	}
		}


        /// <summary>
        /// CHNoプロパティ
        /// </summary>
        public Int32 ChNo
        {
            get { return _ChNo; }
            set { _ChNo = value; }
        }


        /// <summary>
        /// シーケンス番号
        /// </summary>
        public uint SeqNo
        {
            get {return this._SeqNo; }
            set {this._SeqNo = value; }
        }

        /// <summary>
        /// プロフ番号
        /// </summary>
        public uint ProfNo
        {
            get {return this._ProfNo; }
            set {this._ProfNo = value; }
        }


        /// <summary>
        /// 繰り返し回数
        /// </summary>
        public uint Repeat
        {
			get { return this._RepeatCount;}
			set { this._RepeatCount = value;}
        }

        /// <summary>
        /// グラフ表示:X軸スパン(秒)
        /// </summary>
        public uint ScrollTimeSpan
        {
            // The float span is truncated to whole seconds when read.
            get { return (uint)this.scrollTimeSpan; }
            set { this.scrollTimeSpan = value; }
        }

        /// <summary>
        /// WaveFormクラス
        /// </summary>
        public MonList2Wave MonList2Wave
        {
            get { return this._MonList2Wave; }
        }

        /// <summary>
        /// データ格納数取得
        /// </summary>
        public UInt32 MonDataCount
        {
            // This holds whichever list was last counted: the graph list, or the scroll list after
            // RollMonDataScrollMode.
            get { return this._MonDataCount; }
        }      
        /// <summary>
        /// モニタデータのリストを取得
        /// </summary>
		public List<IMonData> MonData
		{
			// Returns the live list, so changes made by the caller affect this object.
			get{ return this._MonDataes;}
		}


        /// <summary>
        /// LCD表示用のモニタデータのリストを取得
        /// </summary>
        public List<IMonData> MonDataesScroll
        {
            get { return this._MonDataesScroll; }
        }
        #endregion

        #region ---------- インターフェース関数 ----------

        /// <summary>
        /// シリアライズ用
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the same keys that the protected serialization constructor reads.
            info.AddValue("TotalCount", _TotalCount, typeof(uint));

            info.AddValue("SeqNo", _SeqNo, typeof(uint));

            info.AddValue("ProfNo", _ProfNo, typeof(uint));
            
            info.AddValue("RepeatCount", _RepeatCount, typeof(uint));

            info.AddValue("MonDataesFile", this._MonDataesFile, typeof(List<IMonData>));

            info.AddValue("MonDataes", this._MonDataes, typeof(List<IMonData>));

            info.AddValue("OpBoardDataes", this._MonOpBoard, typeof(List<MonOpBoard>));

            info.AddValue("MonDataHSLight", this._MonDataHSLight, typeof(List<MonDataHSLight>));

            info.AddValue("m_SL01MonData", this.m_SL01MonData, typeof(List<SL01MonData>));
        }

        #endregion

        #region --------------------- sortMonクラス ---------------------
		/// <summary>
		/// sortMonクラス
		/// </summary>
        public class SortMon : IDisposable, IComparable<SortMon>
		{
            /// <summary>
            /// The wrapped sample; Dispose and the finalizer dispose it.
            /// </summary>
            private IMonData m_iMon;
            private enumSortType m_SortType;
            /// <summary>
            /// The sample's position in the graph list when Prune builds the wrapper; it is 0 when
            /// the two-argument constructor is used.
            /// </summary>
            int m_Index;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="iMon">モニタ情報</param>
            /// <param name="sortType">(3種類)電流/電圧/経過時間</param>
            public SortMon(IMonData iMon, enumSortType sortType)
			{
                m_iMon = iMon;
                m_SortType = sortType;
                m_Index = 0;
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="iMon">モニタ情報</param>
            /// <param name="sortType">(3種類)電流/電圧/経過時間</param>
            /// <param name="index">位置</param>
            public SortMon(IMonData iMon, enumSortType sortType, int index)
            {
                m_iMon = iMon;
                m_SortType = sortType;
                m_Index = index;
            }            

            public IMonData IMon
            {
                get { return m_iMon; }
            }

            /// <summary>
            /// Prune and AddMonDataWithOutGr change this after a first sort to re-sort the same
            /// wrappers by another key.
            /// </summary>
            public enumSortType SortType {
                set { m_SortType = value; }
            }

            public int Index
            {
                get { return m_Index; }
            }

            public int CompareTo( SortMon other )
            {
                switch (this.m_SortType)
                {
                    case enumSortType.SORTTYPE_CURRENT:
                        // Orders by current as integers, so Sort gives ascending current.
                        return m_iMon.KiCurrent.ToInt32() - other.m_iMon.KiCurrent.ToInt32();
                    default:
                        // Any other sort type, including the voltage type, uses the wrapped
                        // sample's own CompareTo.
                        return m_iMon.CompareTo(other.IMon);
                }
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
			~SortMon()
			{
				Dispose();
			}

            /// <summary>
            /// リソース解放
            /// </summary>
			public void Dispose()
			{
                // Disposing a wrapper also disposes the sample it holds, which is why callers
                // suppress finalization of wrappers whose samples are still in use.
                if (m_iMon != null)
                {
                    m_iMon.Dispose();
                    m_iMon = null;
                }
				GC.SuppressFinalize(this);
			}
		}
        #endregion

        #region --------------------- 列挙体(モニタデータソートタイプ) ---------------------
		/// <summary>
		/// モニタデータソートタイプ指定用列挙体
		/// </summary>
		public enum enumSortType{
			/// <summary>
			/// 電流
			/// </summary>
			SORTTYPE_CURRENT = 0,
			/// <summary>
			/// 電圧
			/// </summary>
			SORTTYPE_VOLTAGE,
			/// <summary>
			/// 時間
			/// </summary>
			SORTTYPE_ELAPSEDTIME
		};
        #endregion

        #region ---------- デストラクタ ----------
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ProfileData()
        {
            // If Dispose was never called, finalization still disposes every stored sample.
            Dispose();
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        public void Dispose()
        {
            // Disposes owned objects and every sample in each list, then clears the lists. The
            // queues are only cleared, because their items are also held in the file-save lists.
            this._Pfx2500Info = null;

            if (this.b3kResultFile != null)
            {
                this.b3kResultFile.Dispose();
                this.b3kResultFile = null;
            }

            if (this.b3kResult != null)
            {
                this.b3kResult.Dispose();
                this.b3kResult = null;
            }

            if (this._MonDataesFile != null)
            {
                for (int i = 0; i < this._MonDataesFile.Count; i++)
                {
                    if (this._MonDataesFile[i] != null)
                    {
                        this._MonDataesFile[i].Dispose();
                    }
                }
                this._MonDataesFile.Clear();
            }

            if (this.clone != null)
            {
                this.clone.Dispose();
                this.clone = null;
            }

            if (_hsmonb != null)
            {
                _hsmonb.Dispose();
                _hsmonb = null;
            }

            if (this._MonOpBoard != null)
            {
                for (int i = 0; i < this._MonOpBoard.Count; i++)
                {
                    if (this._MonOpBoard[i] != null)
                    {
                        this._MonOpBoard[i].Dispose();
                    }
                }
                _MonOpBoard.Clear();
            }

            if (m_SL01MonData != null)
            {
                for (int i = 0; i < m_SL01MonData.Count; i++)
                {
                    if (m_SL01MonData[i] != null)
                    {
                        m_SL01MonData[i].Dispose();
                    }
                }
                m_SL01MonData.Clear();
            }

            if (this._MonDataHSLight != null)
            {
                for (int i = 0; i < this._MonDataHSLight.Count; i++)
                {
                    if (this._MonDataHSLight[i] != null)
                    {
                        this._MonDataHSLight[i].Dispose();
                    }
                }
                _MonDataHSLight.Clear();
            }

            if (this._MonDataes != null)
            {
                for (int i = 0; i < this._MonDataes.Count; i++)
                {
                    if (this._MonDataes[i] != null)
                    {
                        this._MonDataes[i].Dispose();
                    }
                }
                this._MonDataes.Clear();
            }

            if (this._MonInterpolation != null)
            {
                for (int i = 0; i < this._MonInterpolation.Count; i++)
                {
                    if (this._MonInterpolation[i] != null)
                    {
                        this._MonInterpolation[i].Dispose();
                    }
                }
                this._MonInterpolation.Clear();
            }

            if (this._MonDataesScroll != null)
            {
                for (int i = 0; i < this._MonDataesScroll.Count; i++)
                {
                    if (this._MonDataesScroll[i] != null)
                    {
                        this._MonDataesScroll[i].Dispose();
                    }
                }
                this._MonDataesScroll.Clear();
            }

            // The queues are set to null, so AddMonData cannot be used after Dispose.
            if (this._MonPfx != null)
            {
                this._MonPfx.Clear();
                this._MonPfx = null;
            }
            if (_MonOp != null)
            {
                _MonOp.Clear();
                _MonOp = null;
            }
            if (_MonSl01 != null)
            {
                _MonSl01.Clear();
                _MonSl01 = null;
            }
            this._MonList2Wave = null;

            if (this.condition != null)
            {
                condition = null;
            }

            if (this.profile != null)
            {
                profile = null;
            }

            GcDebugger.DisposeProfile(GetHashCode());
            // Finalization is suppressed so the finalizer does not run Dispose a second time.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
