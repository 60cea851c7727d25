namespace MelmeVo {
    /// <summary>
    /// Holds one shared error caption, text and status for the whole process, so a later caller
    /// overwrites what an earlier one set.
    /// </summary>
    public static class ErrInfo {

        #region フィールド
        /// <summary>
        /// 表示するキャプションを取得または設定します。
        /// </summary>
        private static string _Caption;

        /// <summary>
        /// 表示する文字列を取得または設定します。
        /// </summary>
        private static string _Text;

        /// <summary>
        /// アクションの戻り値を取得または設定します。
        /// </summary>
        private static ActionStatus _Status;
        #endregion

        #region メソッド
        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        public static void Clear() {
            // Resets to empty strings rather than null, so callers can concatenate or display the
            // values without null checks.
            _Caption = "";
            _Text = "";
            _Status = ActionStatus.ACTST_OK;
        }

        /// <summary>
        /// 表示するキャプションを取得します。
        /// </summary>
        /// <returns>表示するキャプション</returns>
        public static string getCaption() {
            return _Caption;
        }

        /// <summary>
        /// 表示するキャプションを指定します。
        /// </summary>
        /// <param name="value">表示するキャプション</param>
        public static void setCaption(string value) {
            _Caption = value;
        }

        /// <summary>
        /// 表示する文字列を取得します。
        /// </summary>
        /// <returns>表示する文字列</returns>
        public static string getText() {
            return _Text;
        }

        /// <summary>
        /// 表示する文字列を指定します。
        /// </summary>
        /// <param name="value">表示する文字列</param>
        public static void setText(string value) {
            _Text = value;
        }

        /// <summary>
        /// アクションの戻り値を取得します
        /// </summary>
        /// <returns>アクションの戻り値</returns>
        public static ActionStatus getStatus() {
            return _Status;
        }

        /// <summary>
        /// アクションの戻り値を指定します。
        /// </summary>
        /// <param name="value">アクションの戻り値</param>
        public static void setStatus(ActionStatus value) {
            _Status = value;
        }

        /// <summary>
        /// エラー情報を設定するメソッドです。
        /// </summary>
        /// <param name="sCaption">設定エラーの項目名。</param>
        /// <param name="iMin">設定の最小値。</param>
        /// <param name="iMax">設定の最大値。</param>
        public static void setErrInfo(string sCaption, int iMin, int iMax) {
            // Builds the range message in fixed Japanese text and does not touch the caption or
            // status. With "電圧", 0 and 100 it gives "電圧の設定範囲は0～100です。".
            _Text = sCaption + "の設定範囲は" + iMin + "～" + iMax + "です。";
        }
        /// <summary>
        /// エラー情報を設定するメソッドです。
        /// </summary>
        /// <param name="sCaption">設定エラーの項目名。</param>
        /// <param name="dMin">設定の最小値。</param>
        /// <param name="dMax">設定の最大値。</param>
        public static void setErrInfo(string sCaption, double dMin, double dMax) {
            // The bounds are formatted with the current culture, so a decimal separator may differ
            // between machines.
            _Text = sCaption + "の設定範囲は" + dMin + "～" + dMax + "です。";
        }
        #endregion
    }
}
