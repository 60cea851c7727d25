/*
 * LifeData records and reloads one channel's life test run. Recording works like this. Either the
 * condition constructor or the channel-only constructor followed by SetCondition creates a run
 * folder named after the condition folder, the condition name, the channel and the start minute.
 * AddMonData then feeds each sample into the current ProfileData and into the trailing slot of
 * three thumbnail lists: the whole run, the current sequence and the current profile. SetResult
 * closes each profile through SaveProfileData and AddResult, then rewrites the binary index twice.
 * The path constructor reverses this: GetChNoFromFile, LoadIndex, ReBuildSumAll, then rebuilding
 * the current lists. DBp, head, _condition and _ctxt are shared by nearly every method, so a run
 * must be created or loaded before data or queries arrive.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using MelmeVo;
using ResultModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using ConditionModel;
using System.Diagnostics;
using System.Threading;

namespace ResultModel
{
    /// <summary>
    /// Serializable class; it implements ISumnail through the thumbnail query region and
    /// IDisposable through Dispose, which the finalizer also calls.
    /// </summary>
    [Serializable]
    public class LifeData : ISumnail, IDisposable
    {
        /// <summary>
        /// Named after this class; SaveIndex, SaveFinishCode, SaveLifeTestFile and InfoDriveFree
        /// write their failures and disk-space figures to it.
        /// </summary>
        private readonly log4net.ILog logger =
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// サムネイルデータ最大値
        /// </summary>
        private const int MAX_SUMANIL_DATA_COUNT = 500;

        /// <summary>
        /// サムネイルから削除されるデータの数
        /// </summary>
        private int _PurgeCount = 256;

        /// <summary>
        /// ファイル種別
        /// </summary>
        private int _Ch;

        /// <summary>
        /// 試験終了コード
        /// </summary>
        private int _FinishCode;

        /// <summary>
        /// Indexファイル名
        /// </summary>
        private string _indexFileName;

        /// <summary>
        /// Result名
        /// </summary>
        private string _b3kLifeFileName;

		/// <summary>
		/// GV,Result等を置くディレクトリ名
		/// </summary>
		private string DirectoryName;

        /// <summary>
        /// condition
        /// </summary>
        private Condition _condition;

        /// <summary>
        /// ファイルバージョン
        /// </summary>
        private uint _FileVer;

        /// <summary>
        /// R4アプリケーションバージョン
        /// </summary>
        private uint _AplVer;

        /// <summary>
        /// 1試験あたりのサイクル総数
        /// </summary>
        private uint _TotalCycle;

        /// <summary>
        /// シーケンス位置
        /// </summary>
        private uint _SeqNo;

        /// <summary>
        /// 現プロファイル位置
        /// </summary>
        private uint _ProfNo;

        /// <summary>
        /// リピート回数
        /// </summary>
        private uint _RepeatCount;

        /// <summary>
        /// シーケンス位置
        /// </summary>
        private uint _SeqNoBack;

        /// <summary>
        /// 積算時間
        /// </summary>
        private uint _IntegralTime;

        /// <summary>
        /// 試験開始時刻
        /// </summary>
        private DateTime _StartTime;

        /// <summary>
        /// 試験終了時刻
        /// </summary>
        private DateTime _EndTime;

        /// <summary>
        /// ProjectIndex
        /// </summary>
        private ProjectIndex _ProjectIndex;

        /// <summary>
        /// プロファイルデータリスト
        /// </summary>
        private List<B3kResult> _resultDataes;

        /// <summary>
        /// 結果データの挿入位置を決めるのに必要
        /// </summary>
        private bool _resultsaveflag;

        /// <summary>
        /// 現プロファイル計測データ
        /// </summary>
        private ProfileData _nowProfileData;

        /// <summary>
        /// 全編歴データ
        /// </summary>
        private List<SumnailData> _sumnailAll;

        /// <summary>
        /// シーケンス編歴データ
        /// </summary>
        private List<SumnailData> _NowSeqAll;

        /// <summary>
        /// プロファイル編歴データ
        /// </summary>
        private List<SumnailData> _NowProfAll;

        /// <summary>
        /// Sum of MonDataCount over every entry of _sumnailAll, recomputed by UpDateSumnaiCount and
        /// compared with MAX_SUMANIL_DATA_COUNT in IfOverPurge.
        /// </summary>
        private uint _SumnailAllCount;

        /// <summary>
        /// Same kind of point total, but taken over _NowSeqAll, the lists of the sequence being
        /// recorded.
        /// </summary>
        private uint _SeqAllCount;

        /// <summary>
        /// Same kind of point total, taken over _NowProfAll, the lists of the profile repeat being
        /// recorded.
        /// </summary>
        private uint _ProfAllCount;

        /// <summary>
        /// Filled only by ReBuildSumAll when a saved run is opened: one list per SEQ file name, in
        /// name-list order, read back by GetSumnailSeqAll(uint).
        /// </summary>
        private List<List<SumnailData>> _SeqAll;  // シーケンス番号毎の編歴データ

        /// <summary>
        /// Also filled only by ReBuildSumAll: the outer index follows the SEQ file list, the inner
        /// index follows the order in which matching PRO files appear in the PRO name list.
        /// </summary>
        private List<List<List<SumnailData>>> _ProfAll; //シーケンス番号,プロファイル繰返し回数毎の編歴データ

        /// <summary>
        /// ツリー用シーケンス番号テーブル
        /// </summary>
        private List<int> _MapSeqNo;

        /// <summary>
        /// ツリー用プロファイル番号テーブル
        /// </summary>
        private List<int> _MapProfNo;

        /// <summary>
        /// ツリー用プロファイル繰返し回数テーブル
        /// </summary>
        private List<int> _MapRepeatNo;

        /// <summary>
        /// ツリー用プロファイル種別テーブル
        /// </summary>
        private List<enumProfileType> _MapType;

        /// <summary>
        /// データベースエンジンクラスへの参照
        /// </summary>
        private dao.DBEngine _dbE;

        /// <summary>
        /// Profile database of this run. The writing constructor and SetCondition create it in
        /// Create mode under head; the loading constructor opens ResultN.mdb with the caller's
        /// mode. It receives one record per result and the condition stream, and it feeds result
        /// lookups and the tree.
        /// </summary>
        private DBProfileData DBp;

        /// <summary>
        /// Run directory ending in a backslash; the index, BPCL3, text, SEQ and PRO file paths are
        /// all built by appending to it.
        /// </summary>
        private string head;

        /// <summary>
        /// SeqALL編歴データファイルリスト
        /// </summary>
        private List<String> sumnailFileNameSeqAll;

        /// <summary>
        /// ProfALL編歴データファイルリスト
        /// </summary>
        private List<String> sumnailFileNameProfAll;

        /// <summary>
        /// コンバート用計測データ
        /// </summary>
        private IMonData mon;

        /// <summary>
        /// 2ブロック用operation基板計測データ
        /// </summary>
        private MonData2Block _mon2b;

        /// <summary>
        /// 2ブロック用operation基板計測データ
        /// </summary>
        private MonOpBoard _monop;

        /// <summary>
        /// 2ブロック用SL01計測データ
        /// </summary>
        private SL01MonData _monsl;

        /// <summary>
        /// pfxタイプ
        /// </summary>
        private Pfx2500 pfx;

		/// <summary>
		/// テキスト出力クラス
		/// </summary>
		private CTextOutputter _ctxt;

		/// <summary>
		/// 繰返ステップ回数
		/// </summary>
		private int _ProRepNo;


		/// <summary>
		/// 前プロファイルファイルパス
		/// </summary>
		private string prefile_path;

		/// <summary>
		/// Yaxisの最大最小値
		/// </summary>
		private MonMinMax _MonMinMax;

        /// <summary>
        /// Counts profile nodes while MakeTreeNode runs; reset to zero there and returned as that
        /// method's result.
        /// </summary>
        private int workX = 0;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LifeData(int ch)
		{
			// These version words become the first eight bytes of every index file SaveIndex
			// writes; on reading, GetPos compares the file version to choose how the data offsets
			// are found.
			_FileVer = 0x0106;
			_AplVer = 0x0150;

			// The channel-only constructor stops short of a run: it creates no result list,
			// thumbnail lists or database, so SetCondition must run before AddMonData, SetResult
			// or any thumbnail query.
			_Ch = ch;
			// Placeholder ProfileData with an empty Condition and no directory; SetCondition
			// replaces it with one bound to the run folder.
			_nowProfileData = new ProfileData(_Ch, new Condition(), null, 256);
			// The tree tables start empty; MakeProfNode fills them in parallel.
			_MapSeqNo = new List<int>();
			_MapProfNo = new List<int>();
			_MapRepeatNo = new List<int>();
			_MapType = new List<enumProfileType>();
			_MonMinMax = new MonMinMax();
			_ctxt = new CTextOutputter();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cond">Conditionデータ</param>
		/// <param name="dbE">データベースエンジン</param>
		public LifeData(int ch, Condition cond, dao.DBEngine dbE)
		{
			_FileVer = 0x0106;
			_AplVer = 0x0150;

			// The start time is taken once and shared by the folder name and StartTime.
			_StartTime = DateTime.Now;
			// The parts are not zero-padded, so minute 5 appears as "5". Two runs of the same
			// channel started within one minute map to the same folder.
			string t = _StartTime.Year + "_" + _StartTime.Month + "_" + _StartTime.Day + "_" + _StartTime.Hour + "_" + _StartTime.Minute;
			_Ch = ch;

			//試験名と日時を利用してファイル名・ディレクトリ名を作成
			string path = cond.DirectoryName + "\\" + cond.FileNameWithoutExtension + "\\CH" + (_Ch + 1) + "_" + t + "\\";
			this.head = path;
			// SaveIndex writes identical content to this index file and to the BPCL3 file below,
			// and SaveFinishCode patches both.
			_indexFileName = head + "B3k.index";
			string condfilename = Path.GetFileNameWithoutExtension(cond.FileName);
			// The BPCL3 name comes from the condition file name without extension, so it matches
			// the condition file rather than the folder.
			_b3kLifeFileName = head + condfilename + ".BPCL3";

			//試験名のディレクトリを作成
			if (!Directory.Exists(cond.DirectoryName + "\\" + cond.FileNameWithoutExtension))
			{
				Directory.CreateDirectory(cond.DirectoryName + "\\" + cond.FileNameWithoutExtension);
			}

			//CH+日時のディレクトリを作成
			string path2 = cond.DirectoryName + "\\" + cond.FileNameWithoutExtension + "\\CH" + (_Ch + 1) + "_" + t;
			// Stored without a trailing backslash; GetBPCG3FileSize and GetResultData(int) join it
			// to database file names with an explicit separator.
			DirectoryName = path2;
			if (!Directory.Exists(path2))
			{
				Directory.CreateDirectory(path2);
			}

			// The condition must be stored before the thumbnail-point calculation below, which
			// reads its sequence.
			_condition = cond;

			// サムネイル点数計算
			_ProRepNo = _condition.sequence.GetProfileCountRepeat();
			// Longer runs get fewer points per profile: 15 executions give 128, 250 give 16, and
			// 500 or more give 4. Any sequence with a jump also gives 4, whatever its length.
			if (_condition.sequence.HaveJump()) _PurgeCount = 4;
			else if (_ProRepNo < 10) _PurgeCount = 256;
			else if (_ProRepNo < 20) _PurgeCount = 128;
			else if (_ProRepNo < 50) _PurgeCount = 64;
			else if (_ProRepNo < 100) _PurgeCount = 32;
			else if (_ProRepNo < MAX_SUMANIL_DATA_COUNT) _PurgeCount = 16;
			else _PurgeCount = 4;

			// Counters restart at zero, so the first profile is recorded as cycle 0, sequence 0,
			// profile 0, repeat 0.
			_TotalCycle = 0;
			_SeqNo = 0;
			_ProfNo = 0;
			_RepeatCount = 0;
			_IntegralTime = 0;

			// The profile file list for this run; SaveProfileData appends to it and SaveIndex
			// serializes it.
			_ProjectIndex = new ProjectIndex(_Ch, _condition.Pfx2500Info);
			_resultDataes = new List<B3kResult>();
			_nowProfileData = new ProfileData(_Ch, cond, head, _PurgeCount);

			// Each thumbnail list starts with one empty slot. SetMonDataForSunmail writes into the
			// last element, so the lists must never be left empty while samples arrive.
			_sumnailAll = new List<SumnailData>();
			_sumnailAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
			_NowSeqAll = new List<SumnailData>();
			_NowSeqAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
			_NowProfAll = new List<SumnailData>();
			// The first current-profile slot gets 256 points rather than _PurgeCount; later slots
			// added by AddResult use _PurgeCount.
			_NowProfAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, 256));

			// Without an engine DBp stays null, and the methods that call DBp cannot be used for
			// this run.
			if (dbE != null)
			{
				_dbE = dbE;
				if (DBp != null)
					DBp.Dispose();
				// A new database is created in the run folder, with no file name passed.
				DBp = new DBProfileData(head, null, DBOpenMode.Create, dbE, _Ch, false);
			}
			// Logs the free space of the drive that holds the run folder, now that head is set.
			InfoDriveFree();

			// These name lists start empty and collect the SEQ and PRO file names AddResult
			// writes; SaveIndex stores them for ReBuildSumAll.
			sumnailFileNameSeqAll = new List<string>();
			sumnailFileNameProfAll = new List<string>();

			_MapSeqNo = new List<int>();
			_MapProfNo = new List<int>();
			_MapRepeatNo = new List<int>();
			_MapType = new List<enumProfileType>();
			_MonMinMax = new MonMinMax();
			_ctxt = new CTextOutputter();
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <param name="dbE">データベースエンジンクラスへの参照</param>
		/// <param name="bar">ToolStripProgressBar</param>
		/// <param name="openMode">オープンモード</param>
		public LifeData(string filename, dao.DBEngine dbE, ToolStripProgressBar bar, DBOpenMode openMode)
		{
			_FileVer = 0x0106;
			_AplVer = 0x0150;


			// The bar runs from 0 to 10: LoadIndex sets 1 after the condition and 2 when done,
			// ReBuildSumAll moves it through 2 to 8, and nothing here moves it past that.
			if (bar != null)
			{
				bar.Minimum = 0;
				bar.Maximum = 10;
				bar.Value = 0;
			}
			// The channel is read from the header at offset 0x28 before the database opens,
			// because the database name depends on it: channel 0 opens Result1.mdb.
			int ch = GetChNoFromFile(filename);
			if (dbE != null)
			{
				// The engine is kept for this object's lifetime.
				_dbE = dbE;
				if (DBp != null)
				{
					DBp.Dispose();
				}
				// The database is looked up in the folder of the opened file, not in a path
				// rebuilt from the condition.
				DBp = new DBProfileData(Path.GetDirectoryName(filename),
					               "Result" + (ch + 1).ToString() + ".mdb",
					               openMode, dbE, ch, false);
			}
			// LoadIndex reads the condition and all results through DBp, so this constructor
			// relies on an engine being supplied.
			LoadIndex(filename, bar);
			// After loading, the channel comes from the deserialized ProjectIndex, not from the
			// header value read above.
			_Ch = _ProjectIndex.Ch;

			// 全編歴データ作成
			ReBuildSumAll(filename, bar);
			// シーケンス編歴データは最初のみ表示させたのでその分の動作
			GetSumnailSeqAll(0);

			// head is rebuilt from where the file lies now, so any further output goes next to the
			// opened file.
			head = Path.GetDirectoryName(filename) + "\\";
			_indexFileName = head + "B3k.index";

			// The opened file itself becomes the BPCL3 target for later SaveIndex and
			// SaveFinishCode calls.
			_b3kLifeFileName = filename;

			// This ProfileData uses a fixed 256 points, because this constructor never
			// recalculates _PurgeCount.
			_nowProfileData = new ProfileData(_Ch, condition, head, 256);
			_NowSeqAll = new List<SumnailData>();
			_NowProfAll = new List<SumnailData>();

			_MapSeqNo = new List<int>();
			_MapProfNo = new List<int>();
			_MapRepeatNo = new List<int>();
			_MapType = new List<enumProfileType>();
			_ctxt = new CTextOutputter();

			// LoadIndex has dropped the trailing empty slot, so the last entry is the last
			// completed profile; a TotalCount of 41 sets the sequence's TotalCycle to 42.
			_condition.sequence.TotalCycle = (int)_sumnailAll[_sumnailAll.Count - 1].TotalCount + 1;

			// 新規の編歴データを生成
			uint seq = _sumnailAll[_sumnailAll.Count - 1].SeqNo;
			uint rep = _sumnailAll[_sumnailAll.Count - 1].RepeatCount;
			foreach (SumnailData sum in _sumnailAll)
			{
				if (seq == sum.SeqNo)
				{
					_NowSeqAll.Add(sum);
					if (rep == sum.RepeatCount)
						_NowProfAll.Add(sum);
				}
			}
			// When the loaded condition reports the last sequence (or last profile), the rebuilt
			// list is dropped, so the next data starts a fresh sequence (or profile) list.
			if (_condition.IsLastSeq())
			{
				_NowSeqAll.Clear();
			}
			if (_condition.IsLastProfile())
			{
				_NowProfAll.Clear();
			}

			// Each list gets a new trailing slot for incoming samples. _PurgeCount still holds its
			// initial 256 here, since this constructor does not recompute it.
			_NowSeqAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
			_NowProfAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
			_sumnailAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));

			// Every file under head whose name starts with the life text prefix, subfolders
			// included, is copied onto the prefix plus "tmp". With several matches each copy
			// overwrites the previous one, and copy errors are swallowed.
			string[] files = Directory.GetFiles(head, msgtxt.LifeText + "*", SearchOption.AllDirectories);
			foreach (string s in files)
			{
			    if (s != (head + msgtxt.LifeText + "tmp"))
			    {
					try
					{
						File.Copy(s, head + msgtxt.LifeText + "tmp", true);
					}
					catch (System.Exception)
					{
					}
			    }
			}
		}

        /// <summary>
        /// Opens a saved run (.BPCL3) for viewing.
        /// </summary>
        public LifeData(string filename, dao.DBEngine dbE)
            : this(filename, dbE, null, DBOpenMode.Read)
        {
        }

        /// <summary>
        /// Path of the BPCL3 file: built from the condition when recording, or the opened file when
        /// loading.
        /// </summary>
        public string BpclFilePath
        {
            get { return _b3kLifeFileName; }
        }

        /// <summary>
        /// Re-targets an existing object at a new run. It builds the same folder scheme as the
        /// condition constructor and resets the counters, lists and database. The channel, tree
        /// tables, min/max data and text outputter are kept.
        /// </summary>
        public void SetCondition(Condition cond, dao.DBEngine dbE)
        {
            _StartTime = DateTime.Now;
            // The string is built as in the condition constructor, unpadded, so runs started in
            // the same minute share one folder.
            string t = _StartTime.Year + "_" + _StartTime.Month + "_" + _StartTime.Day + "_" + _StartTime.Hour + "_" + _StartTime.Minute;

            //試験名と日時を利用してファイル名・ディレクトリ名を作成
            string path = cond.DirectoryName + "\\" + cond.FileNameWithoutExtension + "\\CH" + (_Ch + 1) + "_" + t + "\\";
            this.head = path;
            _indexFileName = head + "B3k.index";

		    // The BPCL3 name follows the condition file name, so a new condition file yields a new
		    // BPCL3 name inside the new folder.
		    string condFileName = Path.GetFileNameWithoutExtension(cond.FileName);
			_b3kLifeFileName = head + condFileName + ".BPCL3";

            //試験名のディレクトリを作成
            if (!Directory.Exists(cond.DirectoryName + "\\" + cond.FileNameWithoutExtension))
            {
                Directory.CreateDirectory(cond.DirectoryName + "\\" + cond.FileNameWithoutExtension);
            }
            //CH+日時のディレクトリを作成
            string path2 = cond.DirectoryName + "\\" + cond.FileNameWithoutExtension + "\\CH" + (_Ch + 1) + "_" + t;
            // Updated so GetBPCG3FileSize and GetResultData(int) look in the new run folder.
            DirectoryName = path2;
            if (!Directory.Exists(path2))
            {
                Directory.CreateDirectory(path2);
            }

            _condition = cond;

            // サムネイル点数計算
            _ProRepNo = _condition.sequence.GetProfileCountRepeat();

            // This table has no jump case and bottoms out at 16: 15 executions give 128, and 600
            // give 16, where the constructor would give 4.
            if (_ProRepNo < 10) _PurgeCount = 256;
            else if (_ProRepNo < 20) _PurgeCount = 128;
            else if (_ProRepNo < 50) _PurgeCount = 64;
            else if (_ProRepNo < 100) _PurgeCount = 32;
            else _PurgeCount = 16;

            // Counters restart, so cycle numbering in the new run begins at 0 again.
            _TotalCycle = 0;
            _SeqNo = 0;
            _ProfNo = 0;
            _RepeatCount = 0;
            _IntegralTime = 0;

            _ProjectIndex = new ProjectIndex(_Ch, _condition.Pfx2500Info);
            _resultDataes = new List<B3kResult>();
            // The previous ProfileData and thumbnail lists are replaced without being disposed
            // here.
            _nowProfileData = new ProfileData(_Ch, cond, head, _PurgeCount);

            _sumnailAll = new List<SumnailData>();
            _sumnailAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
            _NowSeqAll = new List<SumnailData>();
            _NowSeqAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
            _NowProfAll = new List<SumnailData>();
            // As in the constructor, the first current-profile slot gets 256 points.
            _NowProfAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, 256));

            // Any earlier database is disposed before a new one is created under the new head.
            // With a null engine the old DBp is kept, pointing at the previous run.
            if (dbE != null)
            {
                if (DBp != null)
                    DBp.Dispose();
                DBp = new DBProfileData(head, null, DBOpenMode.Create, dbE, _Ch, false);
            }
            // Logs disk space for the drive of the new run folder.
            InfoDriveFree();

            // The SEQ/PRO name lists restart empty, so the next index lists only this run's
            // thumbnail files.
            sumnailFileNameSeqAll = new List<String>();
            sumnailFileNameProfAll = new List<String>();
        }

        /// <summary>
        /// Called by the loading constructor after LoadIndex has filled the SEQ/PRO name lists and
        /// created mon; each loaded file is re-linked to mon before use.
        /// </summary>
        private void ReBuildSumAll(string filename, ToolStripProgressBar bar)
        {
            string path = Path.GetDirectoryName(filename);
            // Rebuilt from scratch on every call.
            _SeqAll = new List<List<SumnailData>>();
            _ProfAll = new List<List<List<SumnailData>>>();
            List<SumnailData> sumnailSeq;
            List<List<SumnailData>> sumnailProfRep;

            // One step per SEQ×PRO pair. With 2 SEQ files and 5 PRO files there are 10 steps, and
            // after step 5 the bar shows 2+5*6/10 = 5. If either count is zero the inner update
            // never runs, so no division by zero happens.
            int ProgressTotalMax = sumnailFileNameSeqAll.Count * sumnailFileNameProfAll.Count;
            int ProgressCount = 0;
            // シーケンス編歴データ毎にループ
            for (int i = 0; i < sumnailFileNameSeqAll.Count; i++)
            {
                // The i-th SEQ file is paired with PRO names that start "PRO_" plus i+1 plus "_".
                // Lookup by position therefore assumes SEQ names were appended in sequence order.
                // "PRO_1_" does not match "PRO_11_0.PROALL".
                Regex regex = new Regex("PRO_" + (i + 1).ToString() + "_.*");  // 繰返し回数無しで正規表現を作っている
                sumnailProfRep = new List<List<SumnailData>>();
                // Each SEQ file is read whole, using the same restricted binder as LoadIndex.
                sumnailSeq = LoadSumanil(path + "\\" + sumnailFileNameSeqAll[i]);
                // Points in the loaded list are re-linked to the shared mon object before they are
                // exposed.
                SetMonData2MonDataLight(sumnailSeq);
                // Stored at position i, which GetSumnailSeqAll treats as the sequence number.
                _SeqAll.Add(sumnailSeq);
                // プロファイル編歴データ毎にループし、該当するシーケンスのみ読みこむ
                for (int j = 0; j < sumnailFileNameProfAll.Count; j++)
                {
                    // Every PRO name is tested against every SEQ index, so the work grows with the
                    // product of the two list sizes.
                    if (regex.IsMatch(sumnailFileNameProfAll[j]))
                    {
                        List<SumnailData> sumnailProf = LoadSumanil(path + "\\" + sumnailFileNameProfAll[j]);
                        SetMonData2MonDataLight(sumnailProf);
                        // Matching PRO lists keep the order of the name list, which is the order
                        // AddResult saved them; GetSumnailProfAll indexes this list by repeat.
                        sumnailProfRep.Add(sumnailProf);
                    }

                    // プログレスバー更新(2～8)
                    if (bar != null)
                    {
                        // Counted for every pair, matched or not, so the bar reaches 8 exactly
                        // when both loops finish.
                        ProgressCount++;
                        // Integer division keeps the value at or below 8 and within the bar's 0–10
                        // range.
                        bar.Value = 2 + ProgressCount * 6 / ProgressTotalMax;
                    }

                }
                // シーケンス番号、繰り返し(プロファイルは繰り返せない)毎にリストをセット
                _ProfAll.Add(sumnailProfRep);
            }
        }

        /// <summary>
        /// 結果を追加する
        /// </summary>
        /// <param name="result">結果データ</param>
        public void AddResult(IResultData result, string filename, string profileName, Condition condition,
                              ProfileContainer nowprofile, DateTime startTime, DateTime endTime, double startSoc, double endSoc, bool option)
        {
            // Called from SetResult once a profile ends. It stamps the result with times, SOC and
            // positions, labels the trailing thumbnail slots and writes the database record. It
            // then advances the cycle, keeps the in-memory result list short, and saves SEQ/PRO
            // thumbnail files at a profile end. Finally it opens new trailing slots and appends
            // the text result line.
            _SeqNo = condition.sequence.GetCurrentSeqNo();

            SumnailData back;
            SumnailData back2;
            SumnailData now;
            // The last element of each list is the slot that has been collecting this profile's
            // samples through SetMonDataForSunmail.
            back = _sumnailAll[_sumnailAll.Count - 1];
            back2 = _NowSeqAll[_NowSeqAll.Count - 1];
            now = _NowProfAll[_NowProfAll.Count - 1];


            // Times and SOC values are stored as strings formatted with the current culture.
            result.StartTime = startTime.ToString();
            result.EndTime = endTime.ToString();
            result.StartSOC = startSoc.ToString();
            result.EndSOC = endSoc.ToString();
			// The cycle is stamped before _TotalCycle is incremented below, so the first profile
			// is labelled 0 in the slots, the result and the database record.
			now.TotalCount = back2.TotalCount = back.TotalCount = _TotalCycle;
			// The same sequence, profile and repeat numbers go to all three slots and to the
			// result, so later IsMatch lookups find the profile in any list.
			_SeqNo = now.SeqNo = back2.SeqNo = back.SeqNo = result.SeqNo = condition.sequence.GetCurrentSeqNo();
			_ProfNo = now.ProfileNo = back2.ProfileNo = back.ProfileNo = result.ProfNo = condition.sequence.GetCurrentProfNo();
            _RepeatCount = now.RepeatCount = back2.RepeatCount = back.RepeatCount = result.RepeatCount = nowprofile.Profile.Repeat;
            
                        // 積算時間更新
                        _IntegralTime += (uint)result.KiElapsedTime.ToInt32();
                        // The result takes its profile name and option count from the live profile
                        // and condition, not from the arguments passed in.
                        result.ProfileName = nowprofile.Profile.GetProfileName();
                        result.OPNum = condition.btProtectionAndOptions.Op01Pfx.Op01Info.KiNum.ToInt32();
                        // A database record is written only when GV files are made; without them
                        // the cycle advances with no record.
                        if (_ctxt.makeGVFiles)
                        {
                            DBp.SetRecord((B3kResult)result, _TotalCycle, _SeqNo, _ProfNo, _RepeatCount,
                                filename, profileName, nowprofile, startTime, endTime);
                        }
                        // Incremented after the record, so record, slots and ProfileIndex share a
                        // zero-based cycle number.
                        _TotalCycle++;
                        // A provisional result added by SetResultOnly is replaced: [A, P] with the
                        // flag set becomes [A] and then [A, F]. Without the flag nothing is
                        // removed.
                        if (_resultsaveflag && _resultDataes.Count >= 1)
                        {
                            _resultDataes[_resultDataes.Count - 1].Dispose();
                            _resultDataes.RemoveAt(_resultDataes.Count - 1);
                        }
                        // 結果を追加する
                        _resultDataes.Add((B3kResult)result);
                        // Cleared so the next final result is appended rather than replacing this
                        // one.
                        _resultsaveflag = false;

                        // Once the list reaches three, the oldest result is disposed and removed:
                        // [A, B] plus C becomes [B, C]. While recording, GetResult and
                        // GetResultData(int) therefore see only the most recent results.
                        if (_resultDataes.Count >= 3)
                        {
                            // 最も古い結果を破棄
                            B3kResult rData = _resultDataes[0];
                            rData.Dispose();
                            _resultDataes.RemoveAt(0);
                        }
                        // グラフデータをファイルに出力する
                        // 試験終了 ･ プロファイル終了 ･ 最終データ作成済みの場合
                        if (_condition.IsLastProfile() || option)
                        {
                            if (_ctxt.makeGVFiles)
                            {
                                // シーケンス編歴データの保存 開始行

                                SaveSumnail(head + "SEQ_" + (_SeqNo + 1) + ".SEQALL", _NowSeqAll);
                                if (!sumnailFileNameSeqAll.Contains("SEQ_" + (_SeqNo + 1) + ".SEQALL"))
                                {
                                    sumnailFileNameSeqAll.Add("SEQ_" + (_SeqNo + 1) + ".SEQALL");
                                }

                                // シーケンス編歴データの保存 終了行

                                // プロファイル編歴データの保存 開始行
                                SaveSumnail(head + "PRO_" + (_SeqNo + 1) + "_" + _RepeatCount + ".PROALL", _NowProfAll);
                                sumnailFileNameProfAll.Add("PRO_" + (_SeqNo + 1) + "_" + _RepeatCount + ".PROALL");
                                // プロファイル編歴データの保存 終了行
                            }

                            // 最終シーケンスの場合は、プロファイル編歴データも削除する
                            // (a reloaded run shares these with _sumnailAll, which keeps them)
                            if (_condition.IsLastSeq())
                            {
                                // Only entries not also held by the whole-run list are disposed;
                                // the rest stay alive for _sumnailAll. Both lists are then
                                // emptied.
                                for (int i = 0; i < _NowProfAll.Count; i++)
                                {
                                    if (!_sumnailAll.Contains(_NowProfAll[i])) _NowProfAll[i].Dispose();
                                }
                                _NowProfAll.Clear();

                                for (int i = 0; i < _NowSeqAll.Count; i++)
                                {
                                    if (!_sumnailAll.Contains(_NowSeqAll[i])) _NowSeqAll[i].Dispose();
                                }
                                _NowSeqAll.Clear();
                            }

                        }
						// New trailing slots must exist in all three lists before the next
						// AddMonData, because SetMonDataForSunmail writes to the last element of
						// each.
						_sumnailAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));

                        _NowSeqAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
                        _NowProfAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));

                        // Remembers this sequence number.
                        _SeqNoBack = _SeqNo;   // 前回シーケンスセット


						// The text result line is written last, after the counters and lists are
						// up to date.
						SaveLifeTestFile(_ctxt, result);
        }
		/// <summary>
		/// 指定ディレクトリに、テキストファイルを作成する
		/// </summary>
		/// <param name="ctxt">テキスト出力に使うクラス</param>
		/// <param name="result">結果データ</param>
		private void SaveLifeTestFile(CTextOutputter ctxt, IResultData result)
		{
			// Textファイルの存在チェック
			if (ctxt.saveText)
			{
				// Each text step has its own try block, so a failed per-cycle file swap is logged
				// and the high-speed swap and result line still run.
				try
				{
					ctxt.SwapTextFile();
				}
				catch (System.Exception ex)
				{
					logger.Warn("SaveLifeTestFile:" + ex.Message);
					logger.Warn(ex.StackTrace.ToString());

				}
				//High Speed SamplingをText出力するか判定
				try
				{
					// The high-speed file is swapped only when the current profile enables fast
					// sampling; any exception, e.g. no current profile, is logged and ignored.
					if (_condition.sequence.getCurrentProfile().GetProfileName().FastSamplingEnable)
					{
					   	ctxt.SwapTextHsFile();
					}
				}
				catch (System.Exception ex)
				{
					logger.Warn("SaveLifeTestFile:" + ex.Message);
					logger.Warn(ex.StackTrace.ToString());
				}
				// The result line is written only if the temporary result file exists; AddMonData
				// creates it with its header on the first sample of a new file.
				if (File.Exists(ctxt.tempfileResultPath))
				{
					int opcount = 0;
					// The option count is capped at the channel's entry in GlobalInfo.OpNum; a
					// count of 8 with a limit of 4 writes 4 option columns.
					opcount = _condition.btProtectionAndOptions.op01Pfx.Op01Info.KiNum.ToInt32();
					if (opcount >= GlobalInfo.OpNum[Ch])
					{
						opcount = GlobalInfo.OpNum[Ch];
					}
					_ctxt.DataSaveToTextResult(result, opcount);
				}
			}
		}

        /// <summary>
        /// Swaps the life result text file; a failure is logged and not rethrown.
        /// </summary>
        public void SetLifeText()
        {
            try
            {
                _ctxt.SwapTextResultFile();
            }
            catch (System.Exception ex)
            {
				logger.Warn("SetLifeText:" + ex.Message);
                logger.Warn(ex.StackTrace.ToString());

            }

        }
        /// <summary>
        /// Adds a provisional result while a profile is still running. End time and end SOC read
        /// "---", and the flag is set so the next AddResult replaces this entry. Option count,
        /// sequence and profile numbers come from the stored condition, not from cond.
        /// </summary>
        public void SetResultOnly(int cycle, string profileName, Condition cond, ProfileContainer nowprofile, DateTime startTime, DateTime endTime, double startSoc, double endSoc, IResultData result, bool option)
        {
            result.StartTime = startTime.ToString();
            result.EndTime = "---";
            result.StartSOC = startSoc.ToString();
            result.EndSOC = "---";
			result.ProfileName = nowprofile.Profile.GetProfileName();
            result.OPNum = condition.btProtectionAndOptions.Op01Pfx.Op01Info.KiNum.ToInt32();
            result.SeqNo = condition.sequence.GetCurrentSeqNo();
            result.ProfNo = condition.sequence.GetCurrentProfNo();
            result.RepeatCount = nowprofile.Profile.Repeat;

            _resultDataes.Add((B3kResult)result);
            _resultsaveflag = true;
            result.Dispose();
        }

        /// <summary>
        /// プロファイルのファイル名を保存する
        /// </summary>
        public void SaveProfileData(string profileName, string filename)
        {
            // Built from the counters before AddResult increments them, so the ProfileIndex cycle
            // matches the database record written in the same SetResult call.
            ProfileIndex profileIndex = new ProfileIndex(_TotalCycle, _SeqNo, _ProfNo, _RepeatCount, 0, profileName, filename);
            _ProjectIndex.Add(profileIndex);
        }

        /// <summary>
        /// プロファイルデータをセットする
        /// </summary>
        public void SetResult(int cycle, string profileName, Condition cond, ProfileContainer nowprofile, DateTime startTime, DateTime endTime, double startSoc, double endSoc, IResultData resultData, bool option)
        {
            // Called when a profile finishes. Without GV files, only AddResult runs and a fresh
            // ProfileData is started.
            if (!_ctxt.makeGVFiles)
            {
                // This path stores the caller's cycle and no file name on the result.
                resultData.TotalCycle = (uint)cycle;
                resultData.FileName = null;
                AddResult(resultData, null, profileName, cond, nowprofile, startTime, endTime,
                            startSoc, endSoc, option);
                _nowProfileData.Dispose();
                _nowProfileData = new ProfileData(_Ch, _condition, head, _PurgeCount);
            }
            else
            {
                // With GV files, the finished ProfileData writes the profile's data file and
                // returns its name, updating the Y-axis min/max on the way.
                string filename = _nowProfileData.SetResult(cycle, profileName, nowprofile, startTime,
                                        endTime, resultData, _MonMinMax);

                // A null name returns at once: no index entry, no AddResult and no new
                // ProfileData, so the same ProfileData stays current.
                if (filename == null)
                {
                    return;
                }
                // ファイル名を保存
                SaveProfileData(profileName, filename);

                // The file name is set on the result before AddResult, so the database record and
                // in-memory result both point to it.
                resultData.FileName = filename;
                AddResult(resultData, filename, profileName, cond, nowprofile, startTime, endTime,
                          startSoc, endSoc, option);
                // Both index copies are rewritten in full after every profile, so the files always
                // hold the state of the last completed profile.
                SaveIndex(_indexFileName);
                SaveIndex(_b3kLifeFileName);
                // A new ProfileData starts for the next profile after the old one is disposed.
                _nowProfileData.Dispose();
                _nowProfileData = new ProfileData(_Ch, _condition, head, _PurgeCount);
                // The database is closed and optimized after every profile on this path.
                DBp.CloseDataBase();
                DBp.mdbOptimization();
            }
        }

        /// <summary>
        /// 終了コード保存
        /// </summary>
        private void SaveFinishCode(string path)
        {
            // Overwrites just the 4-byte finish code at offset 0x2c, the slot SaveIndex fills
            // after the channel. FileMode.Open needs the file to exist; a missing file raises an
            // IOException, which is logged.
            try
            {
                //  ファイルを開く
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
                {
                    // 終了コードまでシークし、書き込み
                    fs.Position = 0x2c;

                    fs.Write(BitConverter.GetBytes(_FinishCode), 0, 4);

                    //  閉じる
                    fs.Close();
                }

            }
            catch (IOException e1)
            {
                logger.Fatal(e1.Message);
                logger.Fatal("SaveIndex-IOException:" + _Ch.ToString() + ":" + _TotalCycle.ToString());
            }
            catch (System.Exception e2)
            {
                logger.Fatal(e2.Message);
                logger.Fatal("SaveIndex-Exception:" + _Ch.ToString() + ":" + _TotalCycle.ToString());
                logger.Warn(e2.StackTrace.ToString());
            }
        }
        /// <summary>
        /// 終了コード保存
        /// </summary>
        private void SaveFinishCode()
        {
            // Both index copies are patched only when GV files are made, the case in which
            // SetResult writes them.
            try
            {
                if (_ctxt.makeGVFiles)
                {
                    SaveFinishCode(_indexFileName);
                    SaveFinishCode(_b3kLifeFileName);
                }

            }
            catch (Exception)
            {
                Trace.WriteLine("##Exception##  SaveFinishCode()");
            }
        }

        /// <summary>
        /// データを取得する
        /// </summary>
        public IResultData GetResult(SeqProf sp)
        {
            // Collects in-memory results for the requested sequence and profile, sorts them with
            // the results' own comparison, and returns the last one, or null when none match.
            List<IResultData> reslist = new List<IResultData>();
            for (int i = 0; i < _resultDataes.Count; i++)
            {
                if (_resultDataes[i].SeqNo == (uint)sp.Seq && _resultDataes[i].ProfNo == (uint)sp.Pro)
                {
                    reslist.Add((IResultData)_resultDataes[i]);
                }
            }
            // A sort failure is shown in a message box, and the last match is still returned in
            // list order.
            try { reslist.Sort(); }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "GetResult");
                logger.Warn(e.StackTrace.ToString());
            }
            if (reslist.Count == 0)
            {
                return null;
            }
            return reslist[reslist.Count - 1];
        }






        /// <summary>
        /// Called for each monitor sample. With text saving on, it sets this cycle's file names and
        /// creates headers when the file changes. It then forwards the sample to the current
        /// ProfileData and the thumbnail slots, and scrolls the graph when no is 0.
        /// </summary>
        public void AddMonData(IMonData mon, MonOpBoard op, SL01MonData sl01, int cycle, CTextOutputter ctxt, int no, bool isOpenAir)
        {
			// Both counts stay 0 when text saving is off, and are passed to ProfileData that way.
			int protectcount = 0;

			int opcount = 0;
			//------------------------------------------------
			// CSV（text）保存用
			//------------------------------------------------
			_ctxt.setFormSettingParam(ctxt);

            // Text保存
			if (ctxt.saveText)
			{
				// The per-cycle file is named from the cycle and the current profile's local type
				// name.
				string name = _condition.sequence.getCurrentProfile().GetProfileName().LocalTypeName2;
				opcount = _condition.btProtectionAndOptions.op01Pfx.Op01Info.KiNum.ToInt32();
				// The option count is capped at the channel's GlobalInfo.OpNum entry, as in
				// SaveLifeTestFile.
				if (opcount >= GlobalInfo.OpNum[Ch])
				{
					opcount = GlobalInfo.OpNum[Ch];
				}
				protectcount = _condition.btProtectionAndOptions.ProtectSL01.Num;

				// 出力ファイル名を設定
				_ctxt.filePath = head + "CYCLE" + cycle.ToString() + "_" + name + "." + _ctxt.fileType;
				_ctxt.fileHsPath = head + "CYCLE" + cycle.ToString() + "_" + name + "hs." + _ctxt.fileType;
				// The life result file is shared by all cycles, so its header is written once for
				// the run folder.
				_ctxt.fileResultPath = head + msgtxt.LifeText + "." + _ctxt.fileType;
				_ctxt.tempfilePath = head + "CYCLE" + cycle.ToString() + "_" + name + ".tmp";
				_ctxt.tempfileHsPath = head + "CYCLE" + cycle.ToString() + "_" + name + "hs.tmp";
				_ctxt.tempfileResultPath = head + msgtxt.LifeText + ".tmp";

				// ファイルが切り替わった場合はヘッダを作成
				if (_ctxt.filePath != prefile_path)
				{
					// A header is created only if its temporary file is missing, so returning to
					// an existing file does not repeat the header.
					if (!File.Exists(_ctxt.tempfileResultPath))
					{
						_ctxt.CreateHeaderTextResult(opcount);
					}
					if (!File.Exists(_ctxt.tempfilePath))
					{
						// The per-cycle header follows the new or old column format chosen in the
						// form settings.
						if (!_ctxt.outputOldFormat)
						{
							_ctxt.CreateHeaderTextNew(opcount, protectcount, false);
						}
						else
						{
							_ctxt.CreateHeaderTextOld(opcount);
						}
					}
					if (_condition.sequence.getCurrentProfile().GetProfileName().FastSamplingEnable && !File.Exists(ctxt.tempfileHsPath))
					{
						_ctxt.CreateHsHeaderText();
					}
				}
			}

			// The sample goes to the current ProfileData together with the outputter, which
			// carries the file paths set above.
			_nowProfileData.AddMonData(mon, op, sl01, _ctxt, opcount, protectcount, isOpenAir);

			// 編歴データに計測データをセット
			SetMonDataForSunmail(mon);


			// Only samples with no equal to 0 scroll the V-t and I-t graphs.
			if (no == 0)
			{
				RollMonDataScrollMode(mon);
			}

			// Stored last, so the next sample compares against this sample's file.
			prefile_path = _ctxt.filePath;

		}
		/// <summary>
		/// 高速サンプリングSL01用データ
		/// </summary>
		public void AddSL01MonData(SL01MonData sl01)
		{
			// The sample is always forwarded to the ProfileData. The newest non-null instance is
			// then cached in _monsl, read by MonSL.
			_nowProfileData.AddSL01MonData(sl01, _ctxt);
			if (sl01 != null)
			{
				if (_monsl != null)
				{
					// A different instance, judged by hash code, replaces the cached one; the old
					// one is disposed unless its Graph flag is set.
					if (_monsl.GetHashCode() != sl01.GetHashCode())
					{
						if (!_monsl.Graph)
						{
							_monsl.Dispose();
						}
						_monsl = sl01;
						return;
					}
				}
				else
				{
					_monsl = sl01;   // デバッグ用キャッシング
				}
			}
        }

        /// <summary>
        /// 高速サンプル用生データをセットする
        /// </summary>
        public void AddHsMonData(MonDataHs hsmon)
        {
			// Without an outputter the high-speed sample is dropped rather than forwarded.
			if (_ctxt == null)
            {
                return;
			}
            _nowProfileData.AddHsMonData(hsmon, _ctxt);


        }
        /// <summary>
        /// 操作ボード用生データをセットする
        /// </summary>
        public void AddOperationMonData(MonData2Block mon)
        {
            // Keeps the newest raw operation-board block for Mon2b.
            _mon2b = mon;

            // The first call creates the board view; later calls refill the same object, so MonOP
            // keeps returning one instance.
            if (_monop == null)
            {
                _monop = new MonOpBoard(mon, _condition);
            }
            else
            {
                _monop.SetData(mon, _condition);
            }

        }



        /// <summary>
        /// スクロールビジュアルモードを利用してV-t、I-tグラフをローテートさせる
        /// </summary>
        public void RollMonData(IMonData mon)
        {
            // Forwards to the current ProfileData; nothing happens when there is none.
            if (_nowProfileData != null)
            {
                _nowProfileData.RollMonData(mon);
            }
        }
        /// <summary>
        /// スクロールビジュアルモードを利用してV-t、I-tグラフをローテートさせる
        /// </summary>
        public void RollMonDataScrollMode(IMonData mon)
        {
            // Scroll-mode variant; AddMonData calls it for samples with no equal to 0.
            if (_nowProfileData != null)
            {
                _nowProfileData.RollMonDataScrollMode(mon);
            }

        }


        /// <summary>
        /// 編歴データに計測データをセットする
        /// </summary>
        public void SetMonDataForSunmail(IMonData mon)
        {
			// Each sample goes into the trailing slot of all three lists. Counts are recomputed,
			// oversized lists pruned, and counts recomputed again, so the public counts show the
			// thinned totals.
			_sumnailAll[_sumnailAll.Count - 1].SetMonData(mon);
            _NowSeqAll[_NowSeqAll.Count - 1].SetMonData(mon);
            _NowProfAll[_NowProfAll.Count - 1].SetMonData(mon);

            UpDateSumnaiCount();
            IfOverPurge();
            UpDateSumnaiCount();
        }

        /// <summary>
        /// プロファイル終了・シーケンス終了時には、最終データを保存しておかないと編歴データに保存されないため、
        /// プロファイル終了・シーケンス終了時には、残っている変数の最後のデータを引数に列挙することにより、
        /// 編歴データと同期するように設計されている。
        /// </summary>
        public void SetMonDataForSunmailLastData(IMonData mon)
        {
            // The final sample of a profile or sequence is flagged as a special, graph-worthy
            // point before it is added. No count refresh or pruning follows here.
            mon.Special = true; // 特異点確定
            mon.Graph = true;   // グラフとして認定
            _sumnailAll[_sumnailAll.Count - 1].SetMonData(mon);
            _NowSeqAll[_NowSeqAll.Count - 1].SetMonData(mon);
            _NowProfAll[_NowProfAll.Count - 1].SetMonData(mon);
        }
        public ProfileData GetResultData(string filename)
        {
            // Reads a stored profile file with pfx, which only LoadIndex assigns.
            return new ProfileData(filename, pfx);
        }


        /// <summary>
        /// 指定したサイクルのバイナリデータのファイルサイズを取得する
        /// </summary>
        public long GetBPCG3FileSize(int cycle)
        {
            // Returns 0 for a negative cycle or when the database has no file name for it.
            long FileSize = 0;

            if (cycle >= 0)
            {
                string filename = DBp.GetFileName(cycle);
                if (filename != null)
                {
                    // The database name is joined to DirectoryName; FileInfo.Length throws if that
                    // file no longer exists.
                    FileInfo fi = new FileInfo(DirectoryName + "\\" + filename);
                    FileSize = fi.Length;
                }
            }
            return FileSize;
        }

        /// <summary>
        /// 指定したサイクルのデータを取得する
        /// </summary>
        public B3kResultFile GetResultData(int total)
        {
            // Opens the result file for a cycle only when a result with that TotalCycle is in
            // memory. While recording, only the most recent results are kept.
            if (total >= 0)
            {
                string filename = DBp.GetFileName(total);
                for (int i = 0; i < _resultDataes.Count; i++)
                {
                    if (_resultDataes[i].TotalCycle == total)
                    {
                        // Header, condition and thumbnail data are read before return; the caller
                        // owns the returned reader.
                        B3kResultFile brf = new B3kResultFile(DirectoryName + "\\" + filename);
                        brf.ReadHeader();
                        brf.ReadCondition();
                        brf.ReadSumnail();
                        return brf;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 指定したサイクルのデータを取得する
        /// </summary>
        public B3kResult GetB3kResult(int total)
        {
            // Indexes the in-memory list by position, not by cycle number; these differ while
            // recording.
            return _resultDataes[total];
        }






        #region プロパティ

        /// <summary>
        /// Ch数
        /// </summary>
        public int Ch
        {
            get { return _Ch; }
            // Changing the channel does not move files or rename the run folder.
            set { _Ch = value; }
        }
        /// <summary>
        /// ライフファイル名
        /// </summary>
        public string LifeFileName
        {
            // Returns the B3k.index path, not the BPCL3 path.
            get { return _indexFileName; }
            set { _indexFileName = value; }
        }
        /// <summary>
        /// Condition
        /// </summary>
        public Condition condition
        {
            get { return _condition; }
            // LoadIndex assigns the deserialized condition through this setter.
            set { _condition = value; }
        }

        /// <summary>
        /// ファイルバージョン
        /// </summary>
        public uint FileVer
        {
            get { return _FileVer; }
            set { _FileVer = value; }
        }

        /// <summary>
        /// アプリケーションバージョン
        /// </summary>
        public uint AplVer
        {
            get { return _AplVer; }
            set { _AplVer = value; }
        }


        /// <summary>
        /// Number of completed profiles. After loading it is the count of database records.
        /// </summary>
        public uint TotalCycle
        {
            get { return _TotalCycle; }
            set { _TotalCycle = value; }
        }
        /// <summary>
        /// シーケンス番号
        /// </summary>
        public uint SeqNo
        {
            get { return _SeqNo; }
            set { _SeqNo = value; }
        }

        /// <summary>
        /// プロファイル番号
        /// </summary>
        public uint ProfNo
        {
            get { return _ProfNo; }
            set { _ProfNo = value; }
        }

        /// <summary>
        /// プロファイル回数
        /// </summary>
        public uint ProfCnt
        {
            get { return _RepeatCount; }
            set { _RepeatCount = value; }
        }

        /// <summary>
        /// Counts whole passes of the current sequence plus the position within the current one.
        /// Profile 2, repeat count 3 and 4 profiles per pass give 2 + 3*4 = 14.
        /// </summary>
        public uint SeqAllCountProfile  // 繰返し回数を含めた総プロファイル数
        {
            get
            {
                // Without a condition, e.g. in the channel-only constructor before SetCondition,
                // the count is 0.
                if (_condition == null)
                {
                    return 0x00;
                }
                else
                {
                     return (uint)((_ProfNo) + ((_condition.sequence.seqNo[(int)_SeqNo].RepeatCount) * (_condition.sequence.seqNo[(int)_SeqNo].ProfileContainer.Count)));
                }
            }
        }

        /// <summary>
        /// 積算時間
        /// </summary>
        public uint IntegralTime
        {
            get { return _IntegralTime; }
            set { _IntegralTime = value; }
        }

        public DateTime StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        public DateTime EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }

        /// <summary>
        /// Exposes the live list; the export methods iterate it, and replacing it changes what
        /// GetResult searches.
        /// </summary>
        public List<B3kResult> resultData
        {
            get { return _resultDataes; }
            set { _resultDataes = value; }
        }

        public string FilePath
        {
            // Includes the trailing backslash.
            get { return head; }
        }

        /// <summary>
        /// 指標ファイル名
        /// </summary>
        public string FileName
        {
            // Rebuilt from head on each call.
            get { return head + "B3k.index"; }

        }

        public uint SumnailAllCount
        {
            // These counts are as of the last SetMonDataForSunmail call.
            get { return _SumnailAllCount; }
        }

        public uint SeqAllCount
        {
            get { return _SeqAllCount; }
        }

        public uint ProfAllCount
        {
            get { return _ProfAllCount; }
        }


        /// <summary>
        /// 現在のプロファイルコンテナ
        /// </summary>
        public ProfileContainer NowProfileContainer
        {
            // Delegates to the current ProfileData, which SetResult replaces after each profile.
            get { return _nowProfileData.ProfileContainer; }
            set { _nowProfileData.ProfileContainer = value; }
        }

        /// <summary>
        /// 2block基板
        /// </summary>
        public MonData2Block Mon2b
        {
            get { return _mon2b; }
        }
        /// <summary>
        /// 操作ボード
        /// </summary>
        public MonOpBoard MonOP
        {
            get { return _monop; }
        }
        /// <summary>
        /// 高速サンプル記録ボード
        /// </summary>
        public SL01MonData MonSL
        {
            get { return _monsl; }
        }
        /// <summary>
        /// Pfxクラスを保存
        /// </summary>
        public Pfx2500 Pfx
        {
            // Null until a saved run is loaded.
            get { return pfx; }
        }
        /// <summary>
        /// シーケンス番号テーブル
        /// </summary>
        public List<int> MapSeqNo
        {
            // The four Map tables are filled in parallel by MakeProfNode, so entry k of each
            // describes the k-th profile node in the tree.
            get { return _MapSeqNo; }
        }
        /// <summary>
        /// プロファイル番号テーブル
        /// </summary>
        public List<int> MapProfNo
        {
            get { return _MapProfNo; }
        }
        /// <summary>
        /// プロファイル繰返し回数テーブル
        /// </summary>
        public List<int> MapRepeatNo
        {
            get { return _MapRepeatNo; }
        }
        /// <summary>
        /// プロファイルタイプテーブル
        /// </summary>
        public List<enumProfileType> MapType
        {
            get { return _MapType; }
        }
        /// <summary>
        /// 終了コードを取得/設定
        /// </summary>
        public int FinishCode
        {
            // Setting the code writes it into both index files at once when GV files are made.
            get { return _FinishCode; }
            set {
                _FinishCode = value;
                SaveFinishCode();
            }
        }
        #endregion ************************************************************************

        #region 編歴データ関数(ISumnail)

        /// <summary>
        /// 指定条件の編歴データを取得する
        /// </summary>
        /// <param name="seq">シーケンス番号</param>
        /// <param name="prof">プロファイル番号</param>
        /// <param name="repeat">プロファイル繰り返し回数</param>
        public ProfileData GetSumnailProf(uint seq, uint prof, uint repeat)
        {
            // Linear search; the first matching entry wins, and null means no match.
            for (int i = 0; i < _sumnailAll.Count; i++)
            {
                if (_sumnailAll[i].IsMatch(seq, prof, repeat))
                {
                    return _sumnailAll[i].ProfileData;
                }
            }
            return null;
        }



        /// <summary>
        /// 指定条件の編歴データを取得する
        /// </summary>
        /// <param name="total">通しの合計PROFファイル数</param>
        public ProfileData GetSumnailProf(uint total)
        {
            // Same search keyed on the running profile count stored in TotalCount.
            for (int i = 0; i < _sumnailAll.Count; i++)
            {
                if (_sumnailAll[i].IsMatchTotalCount(total))
                {
                    return _sumnailAll[i].ProfileData;
                }
            }
            return null;
        }


        /// <summary>
        /// 全編歴データを取得する
        /// </summary>
        /// <param name="seq">シーケンス番号</param>
        /// <param name="repeat">プロファイル繰り返し回数</param>
        public List<ProfileData> GetSumnailProfAll(uint seq, uint repeat)
        {
            // Works only after ReBuildSumAll. seq indexes the SEQ file position and repeat the
            // matching PRO file position; an out-of-range value throws.
            List<ProfileData> list = new List<ProfileData>();

            List<List<SumnailData>> profRepeatList = _ProfAll[(int)seq]; // シーケンスデータを取得
            List<SumnailData> sumnailList = profRepeatList[(int)repeat]; // 繰り返しプロファイルを取得
            for (int i = 0; i < sumnailList.Count; i++)
            {
                list.Add(sumnailList[i].ProfileData);
            }

            return list;
        }

        /// <summary>
        /// シーケンス番号を指定して、シーケンス編歴データを取得する
        /// </summary>
        public List<ProfileData> GetSumnailSeqAll(uint seq)
        {
            // _SeqAll exists only after loading, and a run with no SEQ files gives null.
            List<ProfileData> list = new List<ProfileData>();

            // プロファイル一覧を再作成する
            if (_SeqAll.Count == 0)
            {
                return null;
            }

            // seq is used as a position in the loaded SEQ list, which ReBuildSumAll filled in
            // name-list order.
            List<SumnailData> sumnailList = _SeqAll[(int)seq];
            for (int i = 0; i < sumnailList.Count; i++)
            {
                list.Add(sumnailList[i].ProfileData);
            }

            return list;
        }

        /// <summary>
        /// 全編歴データリストを取得する
        /// </summary>
        public List<ProfileData> GetSumnailAll()
        {
            // Skips entries with no ProfileData, so the result can be shorter than the list.
            List<ProfileData> list = new List<ProfileData>();
            if (_sumnailAll == null)
            {
                return null;
            }
            for (int i = 0; i < _sumnailAll.Count; i++)
            {
                ProfileData pData = _sumnailAll[i].ProfileData;
                if (pData != null)
                {
                    list.Add(pData);
                }
            }
            return list;
        }

        /// <summary>
        /// プロファイルデータをクリアする
        /// </summary>
        public void SunailPro_SeqAllClear()
        {
            // Drops the current lists without disposing their entries, then gives each a fresh
            // trailing slot so sampling can continue.
            _NowProfAll.Clear();
            _NowSeqAll.Clear();
            _NowProfAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
            _NowSeqAll.Add(new SumnailData(_Ch, _condition.Pfx2500Info, _PurgeCount));
        }
        #endregion *****************************************************************************
        #region private

        /// <summary>
        /// サムネイルデータ個数更新
        /// </summary>
        private void UpDateSumnaiCount()
        {
            // Totals are rebuilt from zero on each call, so they always match the lists' current
            // contents.
            _SumnailAllCount = 0;
            _SeqAllCount = 0;
            _ProfAllCount = 0;
            for (int i = 0; i < _sumnailAll.Count; i++)
            {
                _SumnailAllCount += _sumnailAll[i].ProfileData.MonDataCount;
            }
            for (int i = 0; i < _NowSeqAll.Count; i++)
            {
                _SeqAllCount += _NowSeqAll[i].ProfileData.MonDataCount;
            }
            for (int i = 0; i < _NowProfAll.Count; i++)
            {
                _ProfAllCount += _NowProfAll[i].ProfileData.MonDataCount;
            }
        }

        /// <summary>
        /// サイズオーバーで削除する
        /// </summary>
        private void IfOverPurge()
        {
            // サムネイルのカウントが500を超えた場合は、128を超えるものを間引く
            if (_SumnailAllCount > MAX_SUMANIL_DATA_COUNT)
            {
                // When the whole-run total exceeds 500, every entry holding more than 128 points
                // is pruned. With 520 points across entries of 300, 150 and 70, only the 300 and
                // 150 entries are pruned.
                for (int i = 0; i < _sumnailAll.Count; i++)
                {
                    if (_sumnailAll[i].SumnailCount > 128)
                    {
                        _sumnailAll[i].Prune();
                    }
                }
            }
            // The sequence and profile lists are checked against the same 500 limit independently.
            if (_SeqAllCount > MAX_SUMANIL_DATA_COUNT)
            {
                for (int i = 0; i < _NowSeqAll.Count; i++)
                {
                    if (_NowSeqAll[i].SumnailCount > 128)
                    {
                        _NowSeqAll[i].Prune();
                    }
                }
            }
            if (_ProfAllCount > MAX_SUMANIL_DATA_COUNT)
            {
                for (int i = 0; i < _NowProfAll.Count; i++)
                {
                    if (_NowProfAll[i].SumnailCount > 128)
                    {
                        _NowProfAll[i].Prune();
                    }
                }
            }
        }


        /// <summary>
        /// ドライブの空き容量をログに出力する
        /// </summary>
        public void InfoDriveFree()
        {
            // head is null in the channel-only constructor, so logging is skipped there.
            if (head == null)
            {
                logger.Fatal("DriveFree:head is null ");
                return;
            }
            // The drive root is found from the full form of head, so relative run folders also
            // resolve.
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(head)));
            if (drive == null)
            {
                logger.Fatal("DriveFree:drive is null ");
                return;
            }
            long freespace = drive.AvailableFreeSpace;
            long totalsize = drive.TotalSize;
            long totalfree = drive.TotalFreeSpace;
            // Logged as channel, then available free bytes, total size and total free bytes.
            logger.Info("DriveFree:" + _Ch + ":" + freespace + ":" + totalsize + ":" + totalfree);

        }
        /// <summary>
        /// ライフファイルを保存
        /// </summary>
        private void SaveIndex(string path)
        {
            try
            {

                // The file layout is: bytes 0–7 hold the two version words; 0x0c–0x23 hold six
                // section offsets; 0x28 holds the channel; 0x2c holds the finish code; 0x40 holds
                // the condition length, followed by the condition bytes and the serialized
                // sections. GetPos and LoadIndex read this layout back.
                uint projectIndexPoi, resultDataPoi, sumnailAllPoi, sumnailSeqAllPoi, sumnailProfAllPoi, monMinMaxPoi;
                // ファイルを生成
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    BinaryFormatter binFormat = new BinaryFormatter();

                    // FileVer,AplVerを保存(4byte各)
                    fs.Write(BitConverter.GetBytes(_FileVer), 0, 4);
                    fs.Write(BitConverter.GetBytes(_AplVer), 0, 4);

                    // Conditionをストリームに変換しておく
                    MemoryStream ms = condition.GetStream();
                    // GetBuffer can be longer than the stream, so exactly Length bytes are
                    // written.
                    int msl = (int)ms.Length;

                    // 0x28 - 0x2bはCH
                    // 0x2c - 0x2fは終了コード
                    fs.Position = 0x28;
                    // The channel is written right after jumping to 0x28, so GetChNoFromFile can
                    // read it without the offset table.
                    fs.Write(BitConverter.GetBytes(_Ch), 0, 4);
                    fs.Write(BitConverter.GetBytes(_FinishCode), 0, 4);

                    // Conditionデータの長さを記録
                    fs.Position = 0x40;
                    // The length comes first, so readers know how many condition bytes follow.
                    fs.Write(BitConverter.GetBytes(msl), 0, 4);

                    //  Conditionを保存
                    fs.Write(ms.GetBuffer(), 0, msl);

                    // Conditionをdbにも登録
                    DBp.SetCondition(ms);

                    // ProjectIndexへのポインタを記録
                    projectIndexPoi = (uint)fs.Position;
                    //  ProjectIndex保存
                    binFormat.Serialize(fs, _ProjectIndex);

                    // IResultへのポインタを記録
                    resultDataPoi = (uint)fs.Position;
                    //  IResult保存
                    binFormat.Serialize(fs, _resultDataes);

                    // 編歴データへのポインタを記録
                    //  編歴データを保存(全プロファイル)
                    sumnailAllPoi = (uint)fs.Position;
                    // The whole list is serialized, including the empty trailing slot for the next
                    // profile; LoadIndex removes that last element when reading.
                    binFormat.Serialize(fs, _sumnailAll);

                    // 編歴データへのポインタを記録
                    //  編歴データを保存(Seq)
                    sumnailSeqAllPoi = (uint)fs.Position;
                    // Only the SEQ/PRO file names are stored; the thumbnail data itself lives in
                    // those separate files.
                    binFormat.Serialize(fs, sumnailFileNameSeqAll);
                    // 編歴データへのポインタを記録
                    //  編歴データをファイルに最終保存(Prof)
                    sumnailProfAllPoi = (uint)fs.Position;
                    binFormat.Serialize(fs, sumnailFileNameProfAll);
                    // MonMinMaxへのポインタを記録
                    //  MonMinMax保存
                    monMinMaxPoi = (uint)fs.Position;
                    binFormat.Serialize(fs, _MonMinMax);
                    _MonMinMax.IsValidateMon();

                    // ポインタを代入
                    fs.Position = 0x0c;
                    // The offsets are written last, because each is known only after its section
                    // has been serialized. They are stored as uint.
                    fs.Write(BitConverter.GetBytes(projectIndexPoi), 0, 4);
                    fs.Write(BitConverter.GetBytes(resultDataPoi), 0, 4);
                    fs.Write(BitConverter.GetBytes(sumnailAllPoi), 0, 4);
                    fs.Write(BitConverter.GetBytes(sumnailSeqAllPoi), 0, 4);
                    fs.Write(BitConverter.GetBytes(sumnailProfAllPoi), 0, 4);
                    fs.Write(BitConverter.GetBytes(monMinMaxPoi), 0, 4);

                    // 利用したリソースを解放
                    ms.Close();
                    fs.Close();
                    ms.Dispose();

                    fs.Dispose();
                }

                // Logged only after a successful write; failures are logged below and not
                // rethrown.
                logger.Info("SaveIndex:" + _Ch + ":" + _TotalCycle);

            }
            catch (IOException e1)
            {
                logger.Fatal(e1.Message);
                logger.Fatal("SaveIndex-IOException:" + _Ch.ToString() + ":" + _TotalCycle.ToString());
                logger.Warn(e1.StackTrace.ToString());
            }
            catch (System.Exception e2)
            {
                logger.Fatal(e2.Message);
                logger.Fatal("SaveIndex-Exception:" + _Ch.ToString() + ":" + _TotalCycle.ToString());
                logger.Warn(e2.StackTrace.ToString());
            }
        }

        /// <summary>
        /// 4byteの符号なし整数を読み込む
        /// </summary>
        private UInt32 ReadUInt(FileStream fs)
        {
            // The bytes are interpreted with BitConverter, the same converter SaveIndex uses to
            // write them.
            byte[] chnum = new byte[4];
            fs.Read(chnum, 0, 4);
            return BitConverter.ToUInt32(chnum, 0);
        }
        /// <summary>
        /// 4byteの符号付き整数を読み込む
        /// </summary>
        private Int32 ReadInt(FileStream fs)
        {
            byte[] chnum = new byte[4];
            fs.Read(chnum, 0, 4);
            return BitConverter.ToInt32(chnum, 0);
        }
        /// <summary>
        /// ファイルバージョンに応じて各データの位置を取得する
        /// </summary>
        private void GetPos(FileStream fs, UInt32 fileVer,
            out uint PosProjectIndex, out uint PosIResult, out uint PosSumnailAll, out uint PosSumnailSeqAll, out uint PosSumnailProfAll, out uint PosMonMinMax)
        {
            // Files up to version 0x0102 carry no offset table, so fixed offsets are used. Later
            // versions read the six offsets from 0x0c and leave the stream where the condition
            // length is expected: 0x30 for 0x0103–0x0104, 0x40 from 0x0105 on, which matches what
            // SaveIndex writes.
            if (fileVer <= 0x0102) // Ver0.6.2未満
            {
                PosProjectIndex = 0xd1d6;
                PosIResult = 0x14080;
                PosSumnailAll = 0x17516;
                PosSumnailSeqAll = 0x1b0fd;  // ファイルをすべて読み込み無いと正確なアドレスにならない。
                PosSumnailProfAll = 0x1b1dd;  // ファイルをすべて読み込み無いと正確なアドレスにならない。
                PosMonMinMax = 0x1b2bf;  // ファイルをすべて読み込み無いと正確なアドレスにならない。

            }
            else if (fileVer <= 0x0104)  // Ver.0.6.2以上、0.6.4未満
            {
                PosProjectIndex = (uint)ReadUInt(fs);
                PosIResult = (uint)ReadUInt(fs);
                PosSumnailAll = (uint)ReadUInt(fs);
                PosSumnailSeqAll = (uint)ReadUInt(fs);
                PosSumnailProfAll = (uint)ReadUInt(fs);
                PosMonMinMax = (uint)ReadUInt(fs);
                fs.Position = 0x30;
            }
            else // Ver.0.6.4以上
            {
                PosProjectIndex = (uint)ReadUInt(fs);
                PosIResult = (uint)ReadUInt(fs);
                PosSumnailAll = (uint)ReadUInt(fs);
                PosSumnailSeqAll = (uint)ReadUInt(fs);
                PosSumnailProfAll = (uint)ReadUInt(fs);
                PosMonMinMax = (uint)ReadUInt(fs);
                fs.Position = 0x40;
            }
        }

        /// <summary>
        /// ファイルからchNoを取得する
        /// </summary>
        private int GetChNoFromFile(string file)
        {
			// Records the file's folder in DirectoryName as a side effect.
			DirectoryName = Path.GetDirectoryName(file);

			int ch;
            // ファイルを開く
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // ポインタの位置を調整
                fs.Position = 0x28;
                ch = (int)ReadInt(fs);
            }

            return (int)ch;
        }
        /// <summary>
        /// 過去ログを読み込む
        /// </summary>
        private void LoadIndex(string path, ToolStripProgressBar bar)
        {
			// Reads the header, offsets and condition length, then takes the condition from the
			// database. It then reads the finish code, the ProjectIndex, the results (from the
			// database), the whole-run thumbnails, the SEQ/PRO name lists and the min/max ranges.
			// DBp must already be open.
			DirectoryName = Path.GetDirectoryName(path);


            uint PosProjectIndex, PosIResult, PosSumnailAll, PosSumnailSeqAll, PosSumnailProfAll, monMinMaxPoi;

            // ファイルを開く
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // バイナリフォーマッタを作成
                BinaryFormatter binFormat = new BinaryFormatter();
                // The binder limits deserialized types to this class's and Condition's assemblies.
                binFormat.Binder = new KnownTypeBinder(typeof(LifeData).Assembly, typeof(Condition).Assembly);

                // FileVer,AplVerを読み込む
                _FileVer = (uint)ReadUInt(fs);
                // FileVer on MonDataLight is static, so loading a file sets it for every
                // MonDataLight in the process.
                MonDataLight.FileVer = _FileVer;
                _AplVer = (uint)ReadUInt(fs);

                // Pos indexを読み込む
                fs.Position = 0x0c;
                // GetPos leaves the stream at the condition length.
                GetPos(fs, _FileVer, out PosProjectIndex, out PosIResult, out PosSumnailAll, out PosSumnailSeqAll, out PosSumnailProfAll, out monMinMaxPoi);

                // Length of Conditionを読み込む
                int condLen = (int)ReadInt(fs);
                // The condition bytes are read past here, and the condition itself is taken from
                // the database's XML copy.
                byte[] condStream = new byte[condLen];
                fs.Read(condStream, 0, condLen);

                // ConditionはDBから読み込む
                MemoryStream ms = DBp.GetCondition(_FileVer);
                try
                {
                    XmlSerializer d = new XmlSerializer(typeof(Condition));
                    // If the XML cannot be read, a default Condition is built and set up through
                    // setModelID.
                    condition = (Condition)d.Deserialize(ms);
                }
                catch
                {
                    condition = new Condition();
                    condition.setModelID("7101", true);
                }
                ms.Close();

                // pfx is taken from the loaded condition and used for the monitor object, the
                // results and every thumbnail entry.
                pfx = condition.Pfx2500Info;

                if (bar != null) 	bar.Value = 1;

                // モニタデータ作成
                mon = new MonData2Block(pfx);
                // 終了コード更新
                fs.Position = 0x2c;
                // The finish code is read from its fixed slot, so a value patched by
                // SaveFinishCode is picked up.
                _FinishCode = (int)ReadInt(fs);
                // プロファイルリストを読み込む
                fs.Position = PosProjectIndex;

                // Old files without an offset table get an empty ProjectIndex.
                if (_FileVer <= 0x0102)
                {
                    _ProjectIndex = new ProjectIndex();
                }
                else
                {
                    _ProjectIndex = (ProjectIndex)binFormat.Deserialize(fs);
                }
                // 結果データはDBから読み込む
                fs.Position = PosIResult;
                // Results are read from the database by index until it returns null, so the count
                // equals the number of stored records.
                _resultDataes = new List<B3kResult>();
                int count = 0;
                while (true)
                {
                    B3kResult data = DBp.GetB3kResult(count, pfx);
                    if (data == null)
                    {
                        break;
                    }

                    _resultDataes.Add(data);
                    count = count + 1;
                }
                _TotalCycle = (uint)_resultDataes.Count;
				//  編歴データを読み込む(全プロファイル)
				fs.Position = PosSumnailAll;
				// The last element is the empty slot that was open when the file was saved, so it
				// is removed.
				_sumnailAll = (List<SumnailData>)binFormat.Deserialize(fs);

				//最後のデータを除く
				_sumnailAll.RemoveAt(_sumnailAll.Count - 1);
                for (int i = 0; i < _sumnailAll.Count; i++)
                {
                    // Each entry gets the loaded condition's Pfx2500Info and current-polarity
                    // selection.
                    _sumnailAll[i].Pfx2500Info = pfx;
                    _sumnailAll[i].SetCurrPol(condition.general.currpol.SelectPol1);
                }

                // 圧縮データ空間を、Monデータクラスの配置に開き
                SetMonData2MonDataLight(_sumnailAll);

                //  編歴データを読み込む(Seq)
                fs.Position = PosSumnailSeqAll;
                // These name lists drive ReBuildSumAll, which runs right after this method.
                sumnailFileNameSeqAll = (List<string>)binFormat.Deserialize(fs);
                //  編歴データを読み込む(Prof)
                fs.Position = PosSumnailProfAll;
                sumnailFileNameProfAll = (List<string>)binFormat.Deserialize(fs);
                //  MonMinMax
                fs.Position = monMinMaxPoi;
                try
                {
                    // A missing or unreadable min/max section falls back to empty ranges, so older
                    // files still open.
                    _MonMinMax = (MonMinMax)binFormat.Deserialize(fs);
                }
                catch (Exception)
                {
                    _MonMinMax = new MonMinMax();
                }
                // 利用したリソースを解放
                fs.Close();
                if (bar != null)
                {
                    bar.Value = 2;
                }
            }
        }

        /// <summary>
        /// MonDataに情報をいれる
        /// </summary>
        void SetMonData2MonDataLight(List<SumnailData> s)
        {
            // Every point of every entry is re-linked to the same mon object created in LoadIndex.
            for (int j = 0; j < s.Count; j++)
            {
                for (int i = 0; i < s[j].ProfileData.MonData.Count; i++)
                {
                    s[j].ProfileData.MonData[i].SetMonData(mon);
                }
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void SaveSumnail(string path, List<SumnailData> sum)
        {
            // ファイルを開く
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // バイナリフォーマッタを作成
                BinaryFormatter binFormat = new BinaryFormatter();
                // サムネイルを保存
                binFormat.Serialize(fs, sum);
                // 閉じる
                fs.Close();
            }
        }

        /// <summary>
        /// 編歴データ読込
        /// </summary>
        private List<SumnailData> LoadSumanil(string path)
        {
            // ファイルを開く
            List<SumnailData> sum;
            // Reads one thumbnail list with the same restricted binder as LoadIndex.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // バイナリフォーマッタを作成
                BinaryFormatter binFormat = new BinaryFormatter();
                binFormat.Binder = new KnownTypeBinder(typeof(LifeData).Assembly, typeof(Condition).Assembly);
                // サムネイルを開く
                sum = (List<SumnailData>)binFormat.Deserialize(fs);
                // 閉じる
                fs.Close();
            }
            return sum;
        }

        /// <summary>
        /// ツリー画面を更新する
        /// スレッドセーフのため
        /// </summary>
        private delegate void DSetTreeNode(TreeView tree, TreeNode node);
        /// <summary>
        /// Calls from a worker thread are re-dispatched to the TreeView's UI thread with Invoke,
        /// which waits until the node is added.
        /// </summary>
        private void SetTreeNode(TreeView tree, TreeNode node)
        {
            if (tree.InvokeRequired == true)
            {
                tree.Invoke(new DSetTreeNode(SetTreeNode), new object[] { tree, node });
            }
            else
            {
                tree.Nodes.Add(node);
            }
        }

        /// <summary>
        /// ツリー作成
        /// </summary>
        public int MakeTreeNode(TreeView tree)
        {
            // ツリー作成
            TreeNode seqTree = new TreeNode(_condition.general.comment.ProjectName);
            // Clears the Map tables so they match the new tree exactly, then walks database
            // records from 0 and returns the number of profile nodes.
            _MapSeqNo.Clear();
            _MapProfNo.Clear();
            _MapRepeatNo.Clear();
            _MapType.Clear();
            // DBから情報を取得する
            DBRec before = DBp.GetDBRec(0);
            // Reset before the walk, because MakeProfNode increments it for every profile node.
            workX = 0;
            MakeSeqNode(seqTree, before, 0);
            // The finished tree is added as one root node, so the UI thread sees it complete.
            SetTreeNode(tree, seqTree);

            return workX;

        }
        private int MakeSeqNode(TreeNode seqNode, DBRec before, int myCount)
        {
            // Records 0–3 as (A,rep0), (A,rep0), (A,rep1), (B,rep0) build sequence A with repeats
            // "1" and "2", then sequence B. MakeRepNode returns 3 for the start of B and -1 at the
            // end of the records.
            int ret = 0;

            // No record at myCount means an empty database, so no sequence node is made.
            DBRec myDBRec = DBp.GetDBRec(myCount);
            if (myDBRec == null)
            {	// 次がなければ終了
                return 0;
            }

            int nextpoi = myCount;
            do
            {
                myDBRec = DBp.GetDBRec(nextpoi);

                TreeNode node = new TreeNode(myDBRec.SeqName);
                node.Tag = myDBRec.SeqNo;
                ret = MakeRepNode(node, myDBRec, nextpoi); // Repeatはここから入る
                seqNode.Nodes.Add(node);

                // -1 from MakeRepNode means the records ran out; otherwise the returned index is
                // where the next sequence starts.
                if (ret == -1)
                {	// 終了であれば終わる
                    return nextpoi;
                }
                nextpoi = ret; // 次から再開
            } while (true);
        }

        private int MakeRepNode(TreeNode repNode, DBRec before, int myCount)
        {
            DBRec myDBRec = DBp.GetDBRec(myCount);
            if (myDBRec == null)
            {	// 次がなければ終了
                return -1;	// 何もなかった
            }
            // A repeat node is made only while the record belongs to the same sequence (name and
            // number) as before; otherwise myCount comes back unchanged.
            if (before.SeqName == myDBRec.SeqName && before.SeqNo == myDBRec.SeqNo)
            {
                // 次もRepeat
                TreeNode node = new TreeNode((myDBRec.Repeat + 1).ToString());
                // Labelled and tagged one-based.
                node.Tag = myDBRec.Repeat + 1;
                int nextpoi = MakeProfNode(node, myDBRec, myCount);
                repNode.Nodes.Add(node);
                if (nextpoi == -1)
                {	// 終了であれば終わる
                    return -1;
                }
                // After the profiles of one repeat, the next record decides whether another repeat
                // of the same sequence follows, handled by recursion; otherwise its index goes
                // back to MakeSeqNode.
                DBRec workNext = DBp.GetDBRec(nextpoi);
                if (workNext.SeqName == myDBRec.SeqName && workNext.SeqNo == myDBRec.SeqNo)
                {	// 次もRepeat
                    return MakeRepNode(repNode, workNext, nextpoi);
                }
                return nextpoi;
            }
            return myCount;
        }

        private int MakeProfNode(TreeNode profNode, DBRec before, int myCount)
        {
            DBRec myDBRec = DBp.GetDBRec(myCount);
            if (myDBRec == null)
            {	// 次がなければ終了
                return -1;	// 何もなかった
            }
            // Profiles are grouped by sequence name and repeat. Each node is tagged with its
            // database index, and recursion goes one level deeper for each profile record.
            if (before.SeqName == myDBRec.SeqName && before.Repeat == myDBRec.Repeat)
            {
                // 次もProfile
                TreeNode node = new TreeNode(myDBRec.ProfileName);
                node.Tag = myCount; // 該当DB位置
                profNode.Nodes.Add(node);
                _MapSeqNo.Add(myDBRec.SeqNo);
                _MapProfNo.Add(myDBRec.ProfNo);
                _MapRepeatNo.Add(myDBRec.Repeat);
                _MapType.Add(myDBRec.ProfileType);
                workX++;
                return MakeProfNode(profNode, myDBRec, myCount + 1);

            }
            return myCount;
        }


        /// <summary>
        /// Yaxisの最大最小値セット(終了時のみ)
        /// </summary>
        public void SetMinMaxRange(Range[] range)
        {
            // Replaces the Y-axis ranges that SaveIndex stores in the min/max section.
            _MonMinMax.Range = range;
        }

        /// <summary>
        /// dbClose
        /// </summary>
        public void CloseDataBase()
        {
            // Closes the database without disposing DBp.
            DBp.CloseDataBase();
        }

        public bool IsValidateLife()
        {
            // A run with no results passes. Otherwise it needs whole-run thumbnails and at least
            // one SEQ and one PRO file name.
            if (_resultDataes.Count == 0) return true;
            if (_sumnailAll.Count == 0) return false;
            if (sumnailFileNameSeqAll.Count == 0) return false;
            if (sumnailFileNameProfAll.Count == 0) return false;
            return true;
        }

		public DBProfileData DBProfileData
		{
			get { return DBp; }
		}

		public MonMinMax MonMinMax
		{
			get { return _MonMinMax; }
		}
        #endregion ************************************************************************

        #region Text
        public string GetSeqName(B3kResult res, List<string> seqNames)
        {
            string seqName;
            // A sequence number beyond the list uses the last name: with 3 names, sequence 5 gets
            // names[2]. An empty list throws.
            if (seqNames.Count <= res.SeqNo)
            {
                seqName = seqNames[seqNames.Count - 1];
            }
            else
            {
                seqName = seqNames[(int)res.SeqNo];
            }
            return seqName;
        }

        /// <summary>
        /// テキストの出力
        /// </summary>
        public double ExportProfText(CTextOutputter ctxt, B3kResult res, List<string> seqNames)
        {
            // Exports one result on its own. A progress dialog is started on another thread with a
            // short wait, the header is written, and a one-step export runs. The dialog shows done
            // or cancelled, stays for a second, then closes. Errors are shown in a message box.
            WaitDialog dlg = new WaitDialog();
            double totalTime = 0;
            Object[] obj = { dlg, msgtxt.ExportSeqDataHeaderMsg, msgtxt.ExportSeqDataMainMsg, resultData.Count };
            ParameterizedThreadStart th = dlg.StartProgressBar;
            int opcount = _condition.btProtectionAndOptions.op01Pfx.Op01Info.KiNum.ToInt32();
            int protectcount = _condition.btProtectionAndOptions.ProtectSL01.Num;
            try
            {
                Thread t = new Thread(th);
                t.Start(obj);
                System.Threading.Thread.Sleep(100);
                // An abort requested during the short wait returns 0 before any header is written;
                // the finally block still closes the dialog.
                if (dlg != null && dlg.IsAborting == true)
                {
                    return totalTime;
                }
                dlg.SetProgressMessage("0% (0 / 1)");
                ctxt.CreateHeaderTextNew(opcount, protectcount, true);
                totalTime = ExportProfText(ctxt, res, seqNames, 0);
                dlg.DoPerformStep();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (dlg != null)
                {
                    if (dlg.DialogResult == DialogResult.Abort)
                    {
                        dlg.SetProgressSubMessage(msgtxt.ExportSeqDataCancel);
                    }
                    else
                    {
                        dlg.SetProgressSubMessage(msgtxt.ExportSeqDataFinish);
                        dlg.SetProgressMessage("100% (1 / 1)");
                    }

                    System.Threading.Thread.Sleep(1000);
                    dlg.CloseProgressBar();
                }
            }
            return totalTime;

        }

        /// <summary>
        /// テキストの出力
        /// ※temprature値は、ch毎レコードは使用しないため、この場所では取得させず、外部からの
        ///   取得保存指定とする。
        /// </summary>
        public double ExportProfText(CTextOutputter ctxt, B3kResult res, List<string> seqNames, double totalTime)
        {
            // The result's data file is read from the BPCL3 folder using only the file-name part
            // of res.FileName. Each point is written with a running total time, and each point's
            // objects are disposed after use.
            int opcount = 0;
            opcount = _condition.btProtectionAndOptions.op01Pfx.Op01Info.KiNum.ToInt32();
            int protectcount = _condition.btProtectionAndOptions.ProtectSL01.Num;

            //b3kはファイルからロード
            string resnum = res.TotalCycle.ToString();
            // Sequence and repeat are written one-based.
            string cycle = (res.SeqNo + 1).ToString();
            string repeat = (res.RepeatCount + 1).ToString();
            string seqName = GetSeqName(res, seqNames);
            string profName = res.sProfileName;

            // バイナリファイルは修正された相対パスのため、フルパスに作り直して、指定する
            string fileNmae = Path.Combine(Path.GetDirectoryName(_b3kLifeFileName), Path.GetFileName(res.FileName));


            using (B3kResultFile lifeB3kResultFile = new B3kResultFile(fileNmae))
            {
                lifeB3kResultFile.ReadHeader();
                lifeB3kResultFile.ReadCondition();
                lifeB3kResultFile.ReadMonData();
                lifeB3kResultFile.ReadOpBoardData();
                lifeB3kResultFile.ReadSl01Data();
                double tempTime = 0;
                for (int i = 0; i < lifeB3kResultFile.MonDataes.Count; i++)
                {
                    MonDataLight mon = (MonDataLight)lifeB3kResultFile.MonDataes[i];
                    MonOpBoard op = lifeB3kResultFile.MonOpBoard[i];
                    SL01MonData sl = null;
                    // The high-speed list can be shorter than the monitor list; points past its
                    // end are written with no SL01 data.
                    if (i < lifeB3kResultFile.SL01MonData.Count)
                    {
                        sl = lifeB3kResultFile.SL01MonData[i];
                    }
                    try
                    {
                        // Total time grows by each point's step in elapsed time. Starting at 120.0
                        // with points at 0.0, 0.5 and 1.0 gives 120.0, 120.5 and 121.0, so time
                        // keeps running across profiles.
                        totalTime = totalTime + (mon.fElapsedTime - tempTime);
                        tempTime = mon.fElapsedTime;
                        // The chamber flag passed is the negation of the profile's chamber-enable
                        // checkbox.
                        ctxt.DataSaveToTextNew(
                            mon, op, sl, opcount, !lifeB3kResultFile.ProfileContainer.ChamberProfile.KiEnableChamber.Checked,
                            true, GetTotalTime(totalTime), resnum, cycle, repeat, seqName, profName);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        if (mon != null) { mon.Dispose(); }
                        if (op != null) { op.Dispose(); }
                        if (sl != null) { sl.Dispose(); }
                    }
                }
            }

            return totalTime;
        }

        /// <summary>
        /// Exports every in-memory result of one sequence, or all when isRoot is set. The header is
        /// written first and total time is carried from profile to profile.
        /// </summary>
        public void ExportSeqText(CTextOutputter ctxt, bool isRoot, int seqNo, List<string> seqNames)
        {
            double totalTime = 0;
            int pos = 0;


            // スレッドを作成
            WaitDialog dlg = new WaitDialog();
            Object[] obj = { dlg, msgtxt.ExportSeqDataHeaderMsg, msgtxt.ExportSeqDataMainMsg, resultData.Count };
            ParameterizedThreadStart th = dlg.StartProgressBar;

            int opcount = 0;
            opcount = _condition.btProtectionAndOptions.op01Pfx.Op01Info.KiNum.ToInt32();
            int protectcount = _condition.btProtectionAndOptions.ProtectSL01.Num;

            ctxt.CreateHeaderTextNew(opcount, protectcount, true);

            try
            {
                // 別スレッドで起動
                Thread t = new Thread(th);
                t.Start(obj);

                // ウェイト
                System.Threading.Thread.Sleep(100);

                // The dialog steps once per result, whether or not the result was exported.
                foreach (B3kResult res in resultData)
                {
                    // 中止した場合は終了
                    if (dlg != null && dlg.IsAborting == true)
                    {
                        // Returning inside try still runs finally, so the dialog is closed after
                        // an abort too.
                        return;
                    }
                    // Percent uses integer division: position 3 of 12 shows "25% (3 / 12)".
                    dlg.SetProgressMessage((pos * 100 / dlg.ProgressMax).ToString() + "% (" + pos.ToString() + " / " + dlg.ProgressMax.ToString() + ")");
                    if (seqNo == res.SeqNo || isRoot == true)
                    {
                        totalTime = ExportProfText(ctxt, res, seqNames, totalTime);
                    }
                    pos++;
                    dlg.DoPerformStep();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (dlg != null)
                {
                    if (dlg.DialogResult == DialogResult.Abort)
                    {
                        dlg.SetProgressSubMessage(msgtxt.ExportSeqDataCancel);
                    }
                    else
                    {
                        dlg.SetProgressSubMessage(msgtxt.ExportSeqDataFinish);
                        dlg.SetProgressMessage("100% (" + pos.ToString() + " / " + dlg.ProgressMax.ToString() + ")");
                    }

                    System.Threading.Thread.Sleep(1000);
                    dlg.CloseProgressBar();
                }
            }
        }

        /// <summary>
        /// Seconds are truncated to tenths and split into hours, minutes, seconds and tenths.
        /// 3725.37 gives 37253 tenths, shown as "1:02:05.3". The hours field is not padded.
        /// </summary>
        private string GetTotalTime(double totalTime)
        {
            string strtime;
            int iTime = (int)(totalTime * 10.0);
            int iTemp = iTime % 36000;
            int iTemp2 = iTemp % 600;
            strtime = iTime / 36000 + ":" + (iTemp / 600).ToString("00") + ":" + (iTemp2 / 10).ToString("00") + "." + (iTemp2 % 10).ToString("0");
            return strtime;
        }
        #endregion *******************************************************************************

        /// <summary>
        /// 編歴データを取得する
        /// </summary>
        public List<ProfileData> GetSumnailProfAll()
        {
            // Returns the current profile's list, including the trailing slot still collecting
            // samples.
            List<ProfileData> list = new List<ProfileData>();
            if (_NowProfAll == null)
            {
                return null;
            }

			for (int i = 0; i < _NowProfAll.Count; i++)
			{
				list.Add(_NowProfAll[i].ProfileData);
			}

			return list;
        }
        /// <summary>
        /// シーケンス編歴データを取得する
        /// </summary>
        public List<ProfileData> GetSumnailSeqAll()
        {
            // Returns the current sequence's ProfileData, including its trailing slot.
            List<ProfileData> list = new List<ProfileData>();
            if (_NowProfAll == null)
            {
                return null;
            }
            for (int i = 0; i < _NowSeqAll.Count; i++)
            {
                list.Add(_NowSeqAll[i].ProfileData);
            }

            return list;
        }




		/// <summary>
		/// Returns condition file name, project name, operator and memo, in that order.
		/// </summary>
		public List<string> GetPrintData1()
		{
			List<string> strReport1 = new List<string>();

			strReport1.Add(_condition.FileName);
			strReport1.Add(_condition.general.comment.ProjectName);
			strReport1.Add(_condition.general.comment.Operator);
			strReport1.Add(_condition.general.comment.Memo);

			return strReport1;
		}

        /// <summary>
        /// 現在のプロファイル編歴データを返す
        /// </summary>
        public ProfileData GetSumnailProf()
        {
            // Returns the live ProfileData; SetResult replaces it after each completed profile.
            return _nowProfileData;
        }

		/// <summary>
		/// ファイナライザでは、ファイルクローズ!!!!
		/// </summary>
		~LifeData()
		{
			// The finalizer runs the same Dispose as callers do.
			Dispose();
		}

        /// <summary>
        /// 二重解放不可
        /// </summary>
		public void Dispose()
		{
			// Disposes results, then every thumbnail collection (current lists, loaded SEQ and PRO
			// lists), then the database. Each collection is nulled after disposal, so a later call
			// skips it. SuppressFinalize stops the finalizer from running after an explicit call.
			if (_resultDataes != null)
			{
				foreach (B3kResult item in _resultDataes)
				{
					item.Dispose();
				}
				_resultDataes = null;
			}
			if (_sumnailAll != null)
			{
				foreach (SumnailData item in _sumnailAll)
				{
					item.Dispose();

				}
				_sumnailAll = null;
			}
			if (_NowSeqAll != null)
			{
				foreach (SumnailData item in _NowSeqAll)
				{
					item.Dispose();
				}
				_NowSeqAll = null;
			}
			if (_NowProfAll != null)
			{
				foreach (SumnailData item in _NowProfAll)
				{
					item.Dispose();
				}
				_NowProfAll = null;
			}
			if (_SeqAll != null)
			{
				foreach (List<SumnailData> item in _SeqAll)
				{
					foreach (SumnailData data in item)
					{
						data.Dispose();
					}
				}
				_SeqAll = null;
			}
			if (_ProfAll != null)
			{
				foreach (List<List<SumnailData>> list in _ProfAll)
				{
					foreach (List<SumnailData> item in list)
					{
						foreach (SumnailData data in item)
						{
							data.Dispose();
						}
					}
				}
				_ProfAll = null;
			}
			if (DBp != null) { DBp.Dispose(); }
			System.GC.SuppressFinalize(this);
		}


	}
}
