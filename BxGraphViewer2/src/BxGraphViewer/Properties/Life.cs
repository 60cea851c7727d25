namespace BxGraphViewer.Properties
{
    using System.Collections.Specialized;
    using System.Configuration;

    /// <summary>
    /// 寿命重畳グラフの軸設定プリセット（FormLifeOverLap）
    /// </summary>
    internal sealed class Life : MelmeVo.Properties.SettingsSavedWhole
    {
        private static Life defaultInstance = (Life)Synchronized(new Life());

        public static Life Default
        {
            get { return defaultInstance; }
        }

        // 寿命重畳の軸設定：5個のプリセット名
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Set1</string>\r\n  <string>Set2</string>\r\n  <string>Set3</string>\r\n  <string>Set4</string>\r\n  <string>Set5</string>\r\n</ArrayOfString>")]
        public StringCollection LifeSetName
        {
            get { return (StringCollection)this["LifeSetName"]; }
            set { this["LifeSetName"] = value; }
        }

        // 寿命重畳の軸設定：各プリセットのコンボ位置 "x,y1,y2,y3,y4"
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>0,11,0,0,0</string>\r\n  <string>0,11,0,0,0</string>\r\n  <string>0,11,0,0,0</string>\r\n  <string>0,11,0,0,0</string>\r\n  <string>0,11,0,0,0</string>\r\n</ArrayOfString>")]
        public StringCollection LifeSetVal
        {
            get { return (StringCollection)this["LifeSetVal"]; }
            set { this["LifeSetVal"] = value; }
        }
    }
}
