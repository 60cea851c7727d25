using System;

namespace BxGraphViewer2.Svc.Worker
{
    /// <summary>
    /// 進捗状況イベントハンドラ引数クラス。
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        private string _Msg;
        /// <summary>
        /// メッセージを取得
        /// </summary>
        public string Msg { get { return this._Msg; } }

        /// <summary>
        /// The value is passed on exactly as given; this class does not check its range.
        /// </summary>
        private int _Progress;
        /// <summary>
        /// 進捗状況を取得
        /// </summary>
        public int Progress { get { return this._Progress; } }

        /// <summary>
        /// 進捗状況のインスタンスを1件生成する。
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="progress"></param>
        public ProgressChangedEventArgs(string msg, int progress)
        {
            this._Msg = msg;
            this._Progress = progress;
        }
    }
}
