/*
 * Base for background jobs that run a fixed number of steps on their own thread and report
 * progress. Start creates a high-priority thread whose loop calls the subclass's DoWork once per
 * step and then advances _Progress. The loop stops when _ProgressMax is reached, when _ErrMsg is
 * set, or when Stop raises _StopReq. Other threads can poll IsCompleted, ErrMsg and Progress, and
 * subclasses call SetProgressMsg inside DoWork to push a message through ProgressChanged.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace BxGraphViewer2.Svc.Worker
{
    /// <summary>
    /// 処理本体抽象クラス
    /// </summary>
    public abstract class AWorker : IWorker
    {
        #region メンバ変数

        /// <summary> 進捗通知イベント </summary>
        private DProgressChanged _ProgressChanged;

        /// <summary> 進捗最大値 </summary>
        protected int _ProgressMax;
        /// <summary> 進捗 </summary>
        protected int _Progress;
        /// <summary> 完了フラグ </summary>
        protected bool _IsCompleted;
        /// <summary> 進捗メッセージ </summary>
        protected string _ProgressMsg;
        /// <summary> エラーメッセージ </summary>
        protected string _ErrMsg;

        /// <summary> ワーカスレッド </summary>
        protected Thread _Thread;
        /// <summary> スレッド停止要求 </summary>
        protected bool _StopReq;

        #endregion

        #region プロパティ

        /// <summary>
        /// プログレスバー表示形式取得
        /// </summary>
        public virtual ProgressBarStyle ProgressStyle
        {
            // Subclasses override this to choose the bar style; the default is a segmented bar.
            get
            {
                return ProgressBarStyle.Blocks;
            }
        }

        /// <summary>
        /// 完了フラグ
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                return _IsCompleted;
            }
        }

        /// <summary>
        /// 進捗メッセージ取得
        /// </summary>
        public string ProgressMsg
        {
            get
            {
                return _ProgressMsg;
            }
        }

        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return _ErrMsg;
            }
        }

        /// <summary>
        /// 進捗最大値取得
        /// </summary>
        public int ProgressMax
        {
            get
            {
                return _ProgressMax;
            }
        }

        /// <summary>
        /// 進捗値取得
        /// </summary>
        public int Progress
        {
            get
            {
                return _Progress;
            }
        }

        #endregion

        #region イベント定義

        /// <summary>
        /// 進捗変更通知イベント
        /// </summary>
        public event DProgressChanged ProgressChanged
        {
            // Synchronized locks on the worker instance, so handlers added or removed from
            // different threads don't lose each other's updates.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _ProgressChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _ProgressChanged -= value;
            }
        }

        #endregion

        #region 初期化、開始、終了処理

        /// <param name="progressMax">進捗最大値</param>
        public AWorker(int progressMax)
        {
            // With progressMax 0 or less the loop exits before any DoWork call and the worker
            // completes at once.
            _IsCompleted = false;
            _StopReq = false;
            _Progress = 0;
            _ProgressMax = progressMax;
            _ErrMsg = "";
        }

        /// <summary>
        /// スレッド起動
        /// 本体処理は、DoWorkで記述
        /// </summary>
        public void Start()
        {
            // A second Start while a thread exists is ignored. _Progress is not reset here, so a
            // restart after Stop carries on from the step it had reached.
            if (null == _Thread)
            {
                _IsCompleted = false;
                _ErrMsg = "";
                _Thread = new Thread(new ThreadStart(ThreadMain));
                _Thread.Priority = ThreadPriority.Highest;
                _Thread.Start();
            }
        }

        /// <summary>
        /// スレッド停止
        /// </summary>
        public void Stop()
        {
            if (null != _Thread)
            {
                // Join waits for the DoWork step in flight, because the flag is only read between
                // steps; clearing _Thread afterwards lets Start run again.
                _StopReq = true;
                _Thread.Join();
                _Thread = null;
                _StopReq = false;
            }
        }

        /// <summary>
        /// スレッド動作記述部
        /// プロセスの先頭でTry～Catch動作を記述
        /// </summary>
        private void ThreadMain()
        {
            // However the loop ends (normal finish, error message, stop request or exception),
            // execution goes on to set _IsCompleted.
            try
            {
                while (false == _StopReq)
                {
                    // エラー発生、または完了時、ループを抜ける
                    if ("" != _ErrMsg || _Progress >= _ProgressMax)
                    {
                        break;
                    }
                    DoWork();
                    _Progress++;
                    Application.DoEvents();
                }
            }
            catch (Exception e)
            {
                // An exception ends the whole run; its message becomes ErrMsg, and _Progress keeps
                // the index of the step that threw.
                _ErrMsg = e.Message;
                Program.Logger.Error(e.Message);
            }

            // フラグセットして終了
            _IsCompleted = true;
        }

        /// <summary>
        /// スレッド本体処理
        /// 継承先クラスで作成する
        /// </summary>
        protected abstract void DoWork();

        #endregion

        #region メッセージ管理

        /// <summary>
        /// 進捗メッセージ設定
        /// </summary>
        /// <param name="msg">進捗メッセージ</param>
        protected void SetProgressMsg(string msg)
        {
            // 進捗メッセージ作成
            _ProgressMsg = string.Format("{0} / {1}  {2}", _Progress + 1, _ProgressMax, msg);

            // イベント登録関数コール
            OnProgressChanged();
        }

        /// <summary>
        /// 進捗変更イベントコール
        /// </summary>
        protected void OnProgressChanged()
        {
            // This is reached from DoWork, so handlers run on the worker thread and a handler that
            // touches controls has to marshal back to the UI thread.
            if (null != _ProgressChanged)
            {
                // The message shows a 1-based step, e.g. _Progress 0 with max 5 gives "1 / 5
                // ...", while the event's value is the 0-based _Progress.
                _ProgressChanged(this, new ProgressChangedEventArgs(_ProgressMsg, _Progress));
            }
        }
        #endregion

    }
}
