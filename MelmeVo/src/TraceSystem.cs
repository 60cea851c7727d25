/*
 * Writes timestamped trace lines to a rotating set of numbered files in the user's
 * application-data folder. The single instance returned by Instance() reads the level, the size
 * limit in megabytes, the file-count limit and the current file number from application settings.
 * TraceMessage asks MakeTraceHeader whether the level passes and gets the header back, then
 * TraceFileWrite appends the line. When the current file has reached the size limit, the number
 * advances and wraps after the count limit. The new number is saved to settings, and the next file
 * is overwritten from its start.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;


namespace MelmeVo
{
    /// <summary>
    /// トレースシステムクラス
    /// </summary>
    public class TraceSystem
    {
        /// <summary>
        /// トレースレベル
        /// </summary>
        public enum TraceLevel : int
        {
            /// <summary>
            /// Values rise with severity. A message is kept when its level is at least the
            /// configured one, and a setting of TRCLV_NONE turns tracing off.
            /// </summary>
            TRCLV_NONE = 0, /* トレースしない */
            TRCLV_DBG  = 1, /* デバッグ       */
            TRCLV_INF  = 2, /* 情報           */
            TRCLV_MSG  = 3, /* メッセージ（問題なし）*/
            TRCLV_WAR  = 4, /* 警告？（問題あり、パラメータ入力間違いだけど、動作は継続）*/
            TRCLV_ERR  = 5, /* エラー（処理の中断・停止）*/
            /// <summary>
            /// The aliases share the numbers 2 and 5, so the header switch labels them exactly like
            /// TRCLV_INF and TRCLV_ERR.
            /// </summary>
            INFORM     = TRCLV_INF, /* 情報（別名） */
            ERROR      = TRCLV_ERR  /* エラー（別名） */
        }

        /// <summary>
        /// ロック時のタイムアウト時間 [msec]
        /// </summary>
        const int TraceFileLockTimeoutMSec = 1000;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TraceSystem() {
            // ユーザ設定値の読込
            try
            {
                // トレースレベル設定
                _traceLevelSetting = (TraceLevel)(MelmeVo.Properties.Settings.Default.TraceLevel);

                // トレースファイルサイズ設定
                _traceFileSize = MelmeVo.Properties.Settings.Default.TraceFileSize;

                // トレースファイルカウント上限値設定
                _traceFileCountLimit = MelmeVo.Properties.Settings.Default.TraceFileCountLimit;

                // トレースファイルカウント現在値設定
                _traceFileCountNow = MelmeVo.Properties.Settings.Default.TraceFileCountNow;

            }
            catch (System.Exception) {
                // デフォルト値設定
                _traceLevelSetting = TraceLevel.TRCLV_DBG; /* トレースレベル     */
                // If reading any setting throws, all four values are reset here, including ones
                // already read. The counter starts at 0, so tracing goes to BPC_000.TRC until the
                // first rotation; after that, numbering runs from 1 to the limit.
                _traceFileSize = 20;                       /* トレースファイルサイズ */
                _traceFileCountLimit = 5;                  /* トレースファイルカウント上限値 */
                _traceFileCountNow = 0;                    /* トレースファイルカウント現在値 */
            }
        }


        /// <summary>
        /// Created lazily by Instance(). The second null check inside the lock stops two threads
        /// that both passed the first check from building two instances.
        /// </summary>
        private static TraceSystem _instance;
        private static readonly object _lockObject = new object();

        /// <summary>
        /// トレースシステムのインスタンスを返します。
        /// </summary>
        public static TraceSystem Instance()
        {
            if (_instance == null)
            {
                lock (_lockObject)
                {
                    if (_instance == null)
                    {
                        _instance = new TraceSystem();
                    }
                }  // lock
            }
            return _instance;
        }

        /// <summary>
        /// トレースメッセージを控えます。
        /// トレース出力対象レベルの場合、ファイル出力します。
        /// トレース出力対象レベルより低い場合、ファイル出力だけ行いません。
        /// </summary>
        public void TraceMessage(TraceLevel traceLevel, string traceMessage)
        {
            string headerMessage = "";

            // トレースファイルヘッダメッセージの作成
            if (MakeTraceHeader(traceLevel, out headerMessage) == true)
            {
            // トレースファイル出力
                TraceFileWrite(headerMessage, traceMessage);
            }
        }

        /// <summary>
        /// トレースヘッダーメッセージを作成します。
        /// 出力するトレースレベルを基にトレースヘッダーメッセージを作成し、
        /// headerMessage変数に格納します。
        /// </summary>
        public bool MakeTraceHeader(TraceLevel traceLevel, out string headerMessage)
        {
            DateTime dt;
            string dt_str;
            // The out value must be assigned before the early return. With a setting of TRCLV_WAR
            // (4), a TRCLV_INF (2) message returns false and a TRCLV_ERR (5) message returns true.
            headerMessage = "          ";          // 10桁分はスペースにしておく

            // トレースの対象外レベルであればメッセージを作成せずに抜ける
            if (_traceLevelSetting == TraceLevel.TRCLV_NONE || _traceLevelSetting > traceLevel) return false;

            // 時刻取得
            dt = System.DateTime.Now;
            // Date and time, down to milliseconds, go directly in front of the ten-character label
            // with no separator.
            dt_str = dt.ToString("yyyy/MM/dd (HH:mm:ss.fff)");

            // トレースレベルごとにメッセージ作成
            switch (traceLevel)
            {
                case TraceLevel.TRCLV_DBG:      // デバッグメッセージ
                    headerMessage = "DEBUG     ";
                    break;
                case TraceLevel.TRCLV_INF:      // 情報メッセージ
                    headerMessage = "          ";
                    break;
                case TraceLevel.TRCLV_MSG:      // メッセージ
                    headerMessage = "[!]       ";
                    break;
                case TraceLevel.TRCLV_WAR:      // 警告
                    headerMessage = "Waring    ";
                    break;
                case TraceLevel.TRCLV_ERR:      // エラー
                    headerMessage = "##Error   ";
                    break;
                default:
                    headerMessage = "          ";
                    break;
            }
            // TraceFileWrite writes this header and the message on one line, so each record reads
            // timestamp, label, then text.
            headerMessage = dt_str + headerMessage;
            return true;
        }

        /// <summary>
        /// トレースメッセージを書く込みます
        /// </summary>
        public void TraceFileWrite(string headerMessage, string traceMessage)
        {
            string trace_path;          // アプリケーションデータフォルダのパス
            string trace_dir;           // トレースファイル格納フォルダ
            string trace_file_no_str;   // ファイル名の現在値（数字） 
            string trace_file_name;     // 作成するファイル名
            
            // 記入用フォルダ、ファイルの準備
            //・アプリケーションデータフォルダの絶対パスを取得
            trace_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString();

            //・trace用フォルダの絶対パスを作成
            trace_dir = trace_path + "\\Dorvatix\\SD007-BPC_V2\\BPC_Trace";

            // ・trace用フォルダの存在確認
            if (Directory.Exists(trace_dir) == false) {
                // Created on first use, together with any missing parent folders.
                Directory.CreateDirectory(trace_dir);
            }

            //・ファイル名の現在値を取得
            trace_file_no_str = _traceFileCountNow.ToString("D3");

            //・作成するファイル名の作成
            trace_file_name = trace_dir + "\\BPC_" + trace_file_no_str + ".TRC";

            //・ファイルの存在確認
            if (File.Exists(trace_file_name) == false) {
                // An empty file is created under the writer lock so that the size check below
                // finds it and keeps the current number instead of treating it as full.
                // AcquireWriterLock throws if the lock is not granted within 1000 ms.
                _traceFileReaderWriterLock.AcquireWriterLock(TraceFileLockTimeoutMSec);
                try{
                    using (new FileStream(
                              trace_file_name,
                              FileMode.Create,
                              FileAccess.ReadWrite)) {
                    }
                }
                finally{
                    _traceFileReaderWriterLock.ReleaseWriterLock();
                }
            }

            //・ファイルサイズの確認
            if (CheckTraceFileSize(trace_file_name, _traceFileSize) == true) {
                //・ファイルサイズが超えている場合、次ファイルへ
                _traceFileCountNow++;

                //・ファイルオーバー確認
                if (_traceFileCountNow > _traceFileCountLimit) {
                    // With a limit of 5, the numbers run 1, 2, 3, 4, 5 and then back to 1, reusing
                    // the oldest file.
                    _traceFileCountNow = 1;
                }

                //・次のファイル名を作成
                trace_file_no_str = _traceFileCountNow.ToString("D3");
                trace_file_name = trace_dir + "\\BPC_" + trace_file_no_str + ".TRC";

                // ユーザ設定値への保存
                MelmeVo.Properties.Settings.Default.TraceFileCountNow = _traceFileCountNow;
                // Saving the number lets a later run continue in the same file instead of starting
                // over.
                MelmeVo.Properties.Settings.Default.Save();

                // 書き込みを行います。
                _traceFileReaderWriterLock.AcquireWriterLock(TraceFileLockTimeoutMSec);
                try {
                    // append false truncates the reused file, so it restarts with this line.
                    using (StreamWriter sw = new StreamWriter(trace_file_name, false, System.Text.Encoding.UTF8)) {
                        //・ファイルに上書き書き込み。
                        sw.Write(headerMessage);
                        sw.WriteLine(traceMessage);
                    }
                }
                finally {
                    _traceFileReaderWriterLock.ReleaseWriterLock();
                }
            } else {
                // 書き込みを行います。
                _traceFileReaderWriterLock.AcquireWriterLock(TraceFileLockTimeoutMSec);
                try {
                    // The size is checked before writing, so a file can exceed the limit by the
                    // last line written.
                    using (StreamWriter sw = new StreamWriter(trace_file_name, true, System.Text.Encoding.UTF8)) {
                        //・ファイルに追記書き込み。
                        sw.Write(headerMessage);
                        sw.WriteLine(traceMessage);
                    }
                }
                finally {
                    _traceFileReaderWriterLock.ReleaseWriterLock();
                }
            }
            return;
        }

        /// <summary>
        /// ファイルのサイズ確認
        /// </summary>
        /// <param name="filePath">確認するファイルのパス</param>
        /// <param name="traceSizeLimitMB">ファイルサイズ上限 [MB]</param>
        public bool CheckTraceFileSize(string filePath, int traceSizeLimitMB)
        {
            long file_size;
            long limit = 0;
            bool over_flag = false;

            //System.IO.FileInfoクラスのインスタンスを作成する
            System.IO.FileInfo fi = new System.IO.FileInfo(filePath);

            //ファイルサイズをチェック
            if (fi.Exists == true)
            {
                // ファイルのサイズを確認
                file_size = fi.Length;
                // The limit is in megabytes: 20 gives 20 × 1024 × 1024 = 20,971,520 bytes, and a
                // file of exactly that size already counts as over.
                limit = traceSizeLimitMB * 1024 * 1024;

                // ファイルサイズの上限確認
                if (file_size >= limit) {
                    over_flag = true;
                }
            }
            else
            {
                // A missing file is treated as full, which makes TraceFileWrite move on to the
                // next number.
                over_flag = true;
            }

            return over_flag;
        }

        /// <summary>
        /// These initializers run before the constructor body, which then replaces all four with
        /// the settings or the catch defaults.
        /// </summary>
        private TraceLevel _traceLevelSetting = TraceLevel.TRCLV_DBG; /* トレースレベル     */
        private int _traceFileSize = 20;                              /* トレースファイルサイズ */
        private int _traceFileCountLimit = 5;                         /* トレースファイルカウント上限値 */
        private int _traceFileCountNow = 1;                           /* トレースファイルカウント現在値 */
        /// <summary>
        /// One lock shared by every write through the single instance; it serializes threads of
        /// this process only.
        /// </summary>
        private System.Threading.ReaderWriterLock _traceFileReaderWriterLock = new System.Threading.ReaderWriterLock();
    }
}
