/*
 * Holds user-scoped settings through ApplicationSettingsBase, shared as one synchronized instance;
 * EepTool is a per-user flag that reads false until a different value is saved.
 */
namespace BxIoConfig.Properties
{
    using System.Configuration;

    /// <summary>
    /// ユーザ設定（I/O 設定）
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // File メニューに EEPROM の保存／読込を出す（保守用）
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool EepTool
        {
            get { return (bool)this["EepTool"]; }
            set { this["EepTool"] = value; }
        }
    }
}
