/*
 * Holds one per-user setting, a current-polarity flag that defaults to true, read and written
 * through the shared Settings.Default instance.
 */
namespace BxTestCond.Properties
{
    using System.Configuration;

    /// <summary>
    /// ユーザ設定（電流極性）
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so it can be read and written from more than one thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // 電流極性（True: 充電を正とする）
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool CurrPol
        {
            get { return (bool)this["CurrPol"]; }
            set { this["CurrPol"] = value; }
        }
    }
}
