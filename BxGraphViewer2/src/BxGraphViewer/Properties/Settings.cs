namespace BxGraphViewer.Properties
{
    using System.Collections.Specialized;
    using System.Configuration;

    /// <summary>
    /// ユーザ設定（画面、軸、色、単位、重畳・効率の軸項目、最近使ったファイル）
    /// </summary>
    internal sealed class Settings : MelmeVo.Properties.SettingsSavedWhole
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // 最大化して閉じたか
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Mixmaize
        {
            get { return (bool)this["Mixmaize"]; }
            set { this["Mixmaize"] = value; }
        }

        // 画面の大きさ
        [UserScopedSetting]
        [DefaultSettingValue("1024, 740")]
        public global::System.Drawing.Size Size
        {
            get { return (global::System.Drawing.Size)this["Size"]; }
            set { this["Size"] = value; }
        }

        // 画面の位置
        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public global::System.Drawing.Point Location
        {
            get { return (global::System.Drawing.Point)this["Location"]; }
            set { this["Location"] = value; }
        }

        // 全体表示ペインの分割位置
        [UserScopedSetting]
        [DefaultSettingValue("260")]
        public int HDist1
        {
            get { return (int)this["HDist1"]; }
            set { this["HDist1"] = value; }
        }

        // 最近使ったファイル（先頭が "null" なら空）
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>null</string>\r\n</ArrayOfString>")]
        public StringCollection RecentFiles
        {
            get { return (StringCollection)this["RecentFiles"]; }
            set { this["RecentFiles"] = value; }
        }

        // 軸とカーソルの色
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public global::System.Drawing.Color AxisColor
        {
            get { return (global::System.Drawing.Color)this["AxisColor"]; }
            set { this["AxisColor"] = value; }
        }

        // 目盛線の色
        [UserScopedSetting]
        [DefaultSettingValue("Silver")]
        public global::System.Drawing.Color ScaleColor
        {
            get { return (global::System.Drawing.Color)this["ScaleColor"]; }
            set { this["ScaleColor"] = value; }
        }

        // 全体表示：電圧の色
        [UserScopedSetting]
        [DefaultSettingValue("Blue")]
        public global::System.Drawing.Color AllVoltColor
        {
            get { return (global::System.Drawing.Color)this["AllVoltColor"]; }
            set { this["AllVoltColor"] = value; }
        }

        // 全体表示：SOCの色
        [UserScopedSetting]
        [DefaultSettingValue("Green")]
        public global::System.Drawing.Color AllSocColor
        {
            get { return (global::System.Drawing.Color)this["AllSocColor"]; }
            set { this["AllSocColor"] = value; }
        }

        // 全体表示：チャンバ温度の色
        [UserScopedSetting]
        [DefaultSettingValue("Red")]
        public global::System.Drawing.Color AllChmberColor
        {
            get { return (global::System.Drawing.Color)this["AllChmberColor"]; }
            set { this["AllChmberColor"] = value; }
        }

        // 全体表示：電圧を描く
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AllVoltEnable
        {
            get { return (bool)this["AllVoltEnable"]; }
            set { this["AllVoltEnable"] = value; }
        }

        // 全体表示：SOCを描く
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AllSocEnable
        {
            get { return (bool)this["AllSocEnable"]; }
            set { this["AllSocEnable"] = value; }
        }

        // 全体表示：チャンバ温度を描く
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AllChamberEnable
        {
            get { return (bool)this["AllChamberEnable"]; }
            set { this["AllChamberEnable"] = value; }
        }

        // 電流の極性（(int)ProfileDirection）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int CurrPol
        {
            get { return (int)this["CurrPol"]; }
            set { this["CurrPol"] = value; }
        }

        // 休止を描く
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DrawRest
        {
            get { return (bool)this["DrawRest"]; }
            set { this["DrawRest"] = value; }
        }

        // 時間の単位（0:h:min 1:m:s 2:m 3:s）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int TUnit
        {
            get { return (int)this["TUnit"]; }
            set { this["TUnit"] = value; }
        }

        // 容量の単位（0:Ah 1:Wh）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int CapaUnit
        {
            get { return (int)this["CapaUnit"]; }
            set { this["CapaUnit"] = value; }
        }

        // 質量の単位（0:なし 1:kg 2:L）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int MassUnit
        {
            get { return (int)this["MassUnit"]; }
            set { this["MassUnit"] = value; }
        }

        // X軸の項目
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int XUnit
        {
            get { return (int)this["XUnit"]; }
            set { this["XUnit"] = value; }
        }

        // X軸の最小
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public string XMin
        {
            get { return (string)this["XMin"]; }
            set { this["XMin"] = value; }
        }

        // X軸の最大
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public string XMax
        {
            get { return (string)this["XMax"]; }
            set { this["XMax"] = value; }
        }

        // X軸を分割数で目盛る
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool XPar
        {
            get { return (bool)this["XPar"]; }
            set { this["XPar"] = value; }
        }

        // X軸の分割数
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public string XNum
        {
            get { return (string)this["XNum"]; }
            set { this["XNum"] = value; }
        }

        // X軸の目盛間隔
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public string XDiv
        {
            get { return (string)this["XDiv"]; }
            set { this["XDiv"] = value; }
        }

        // Y軸設定の対象
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int YWave
        {
            get { return (int)this["YWave"]; }
            set { this["YWave"] = value; }
        }

        // Y軸の自動レンジ
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool YAuto
        {
            get { return (bool)this["YAuto"]; }
            set { this["YAuto"] = value; }
        }

        // Y軸の最小
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public string YMin
        {
            get { return (string)this["YMin"]; }
            set { this["YMin"] = value; }
        }

        // Y軸の最大
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public string YMax
        {
            get { return (string)this["YMax"]; }
            set { this["YMax"] = value; }
        }

        // Y軸を分割数で目盛る
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool YPar
        {
            get { return (bool)this["YPar"]; }
            set { this["YPar"] = value; }
        }

        // Y軸の分割数
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public string YNum
        {
            get { return (string)this["YNum"]; }
            set { this["YNum"] = value; }
        }

        // Y軸の目盛間隔
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public string YDiv
        {
            get { return (string)this["YDiv"]; }
            set { this["YDiv"] = value; }
        }

        // プロファイル：Y1軸の項目（コンボの位置+1）
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int Y1Wave
        {
            get { return (int)this["Y1Wave"]; }
            set { this["Y1Wave"] = value; }
        }

        // プロファイル：Y2軸の項目
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int Y2Wave
        {
            get { return (int)this["Y2Wave"]; }
            set { this["Y2Wave"] = value; }
        }

        // プロファイル：Y3軸の項目
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Y3Wave
        {
            get { return (int)this["Y3Wave"]; }
            set { this["Y3Wave"] = value; }
        }

        // プロファイル：Y4軸の項目
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Y4Wave
        {
            get { return (int)this["Y4Wave"]; }
            set { this["Y4Wave"] = value; }
        }

        // セル電圧は最大・最小のみ
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool MinMaxCellVolt
        {
            get { return (bool)this["MinMaxCellVolt"]; }
            set { this["MinMaxCellVolt"] = value; }
        }

        // セル温度は最大・最小のみ
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool MinMaxCellTemp
        {
            get { return (bool)this["MinMaxCellTemp"]; }
            set { this["MinMaxCellTemp"] = value; }
        }

        // 描くセル電圧（12端子）
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n</ArrayOfString>")]
        public StringCollection CellVolt
        {
            get { return (StringCollection)this["CellVolt"]; }
            set { this["CellVolt"] = value; }
        }

        // 描くセル温度（12端子）
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n</ArrayOfString>")]
        public StringCollection CellTemp
        {
            get { return (StringCollection)this["CellTemp"]; }
            set { this["CellTemp"] = value; }
        }

        // セルを同じ色で描く
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SameColor
        {
            get { return (bool)this["SameColor"]; }
            set { this["SameColor"] = value; }
        }

        // 寿命重畳：Y1軸の項目
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Y1Life
        {
            get { return (int)this["Y1Life"]; }
            set { this["Y1Life"] = value; }
        }

        // 寿命重畳：Y2軸の項目（0:なし）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Y2Life
        {
            get { return (int)this["Y2Life"]; }
            set { this["Y2Life"] = value; }
        }

        // 寿命重畳：Y3軸の項目（0:なし）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Y3Life
        {
            get { return (int)this["Y3Life"]; }
            set { this["Y3Life"] = value; }
        }

        // 寿命重畳：Y4軸の項目（0:なし）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Y4Life
        {
            get { return (int)this["Y4Life"]; }
            set { this["Y4Life"] = value; }
        }

        // 効率：Y1軸の項目
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Y1Efficient
        {
            get { return (int)this["Y1Efficient"]; }
            set { this["Y1Efficient"] = value; }
        }

        // 効率：Y2軸の項目
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Y2Efficient
        {
            get { return (int)this["Y2Efficient"]; }
            set { this["Y2Efficient"] = value; }
        }
    }
}
