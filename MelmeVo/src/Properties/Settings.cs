/*
 * Keeps the trace-output settings for each user in a single synchronized instance reached through
 * Default: the level, the file size in megabytes, the maximum number of files and the number of
 * the file now in use, each stored under its property name. It derives directly from
 * ApplicationSettingsBase, so Save does not assign values again first.
 */
namespace MelmeVo.Properties
{
    using System.Configuration;

    /// <summary>
    /// ユーザ設定（トレース出力の設定値）
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // トレースレベル
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int TraceLevel
        {
            get { return (int)this["TraceLevel"]; }
            set { this["TraceLevel"] = value; }
        }

        // トレースファイルサイズ [MB]
        [UserScopedSetting]
        [DefaultSettingValue("20")]
        public int TraceFileSize
        {
            get { return (int)this["TraceFileSize"]; }
            set { this["TraceFileSize"] = value; }
        }

        // トレースファイル数上限
        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int TraceFileCountLimit
        {
            get { return (int)this["TraceFileCountLimit"]; }
            set { this["TraceFileCountLimit"] = value; }
        }

        // トレースファイル番号（現在値）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int TraceFileCountNow
        {
            // The default is 0. As a user setting, a changed value carries over between runs only
            // after Save is called.
            get { return (int)this["TraceFileCountNow"]; }
            set { this["TraceFileCountNow"] = value; }
        }
    }
}
