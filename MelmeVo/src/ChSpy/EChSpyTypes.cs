namespace MelmeVo.ChSpy
{
    /// <summary>
    /// 処理内容
    /// </summary>
    public enum EChSpyProcType
    {
        /// <summary>
        /// Parse reads these values by name, so renaming a member breaks parsing of stored logs.
        /// </summary>
        CONNECT     = 0,    // 接続
        DISCONNECT  = 1,    // 切断
        IOERR       = 2,    // 入出力エラー
        SEND        = 3,    // 送信
        RECV        = 4,    // 受信
    };

    /// <summary>
    /// 送信先・送信元
    /// </summary>
    public enum EChSpyTargetType
    {
        /// <summary>
        /// Log text stores these names, and Parse maps them back with Enum.Parse.
        /// </summary>
        TE          = 0,
        PFX         = 1,
        SL01        = 2,
        CHAMBER     = 3,
    };

    /// <summary>
    /// 通信種別
    /// </summary>
    public enum EChSpyTransType
    {
        /// <summary>
        /// Stored by name in log entries, so the names must stay stable.
        /// </summary>
        TCP         = 0,
        UDP         = 1,
        VISA        = 2,
    };
}
