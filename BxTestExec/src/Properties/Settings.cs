/*
 * Holds the per-user settings of the test-execution program in one shared, synchronized instance
 * reached through Default. Each property reads and writes the settings dictionary under its own
 * name, so the string key must match the property name exactly or the value is not found. Plain
 * values are stored as int, bool or string. Per-chamber and per-channel lists are
 * StringCollections whose defaults are serialized string arrays. Because the class derives from
 * SettingsSavedWhole, every property is assigned again just before Save writes them out.
 */
namespace BxTestExec.Properties
{
    using System.Collections.Specialized;
    using System.Configuration;

    /// <summary>
    /// ユーザ設定（試験実行の画面、チャンバ、プロテクトの設定値）
    /// </summary>
    internal sealed class Settings : MelmeVo.Properties.SettingsSavedWhole
    {
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads goes through one
        /// lock. The single instance is created when the type is first used and is shared by every
        /// caller.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Callers should use this instance rather than constructing another, so that a change made
        /// on one screen is seen by the others and saved together with theirs.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // チャンネル数（7 または 15）
        [UserScopedSetting]
        [DefaultSettingValue("7")]
        public int MaxCh
        {
            // The framework converts the DefaultSettingValue text to the property type, so "7"
            // arrives as the int 7. The setter does not restrict the value and stores any int.
            get { return (int)this["MaxCh"]; }
            set { this["MaxCh"] = value; }
        }

        // 条件タブとグラフタブの分割位置
        [UserScopedSetting]
        [DefaultSettingValue("420")]
        public int VDistance
        {
            get { return (int)this["VDistance"]; }
            set { this["VDistance"] = value; }
        }

        // チャンバアラーム時の動作（0:一時停止 1:アラーム 2:継続）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int AlmSync
        {
            // The value is kept as a plain number. The setter accepts any int, so the meaning of
            // each number is applied only by the code that reads it.
            get { return (int)this["AlmSync"]; }
            set { this["AlmSync"] = value; }
        }

        // チャンネルグリッドの文字サイズ（0:小 1:中 2:大）
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FontSize
        {
            get { return (int)this["FontSize"]; }
            set { this["FontSize"] = value; }
        }

        // チャンネルグリッドのダブルクリックで結果フォルダを開く
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ChGridDCAction
        {
            get { return (bool)this["ChGridDCAction"]; }
            set { this["ChGridDCAction"] = value; }
        }

        // グラフビューア用ファイルを作る
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IsMakeGVFiles
        {
            get { return (bool)this["IsMakeGVFiles"]; }
            set { this["IsMakeGVFiles"] = value; }
        }

        // テキストファイルを作る
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool CreateText
        {
            get { return (bool)this["CreateText"]; }
            set { this["CreateText"] = value; }
        }

        // テキストの区切り（True:タブ False:カンマ）
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool TabKanma
        {
            // True selects tab and False selects comma, so the default False gives comma-separated
            // text, which matches the default FileType of csv.
            get { return (bool)this["TabKanma"]; }
            set { this["TabKanma"] = value; }
        }

        // 旧形式でテキストを出力する
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OutputOldFormat
        {
            get { return (bool)this["OutputOldFormat"]; }
            set { this["OutputOldFormat"] = value; }
        }

        // テキストファイルの拡張子
        [UserScopedSetting]
        [DefaultSettingValue("csv")]
        public string FileType
        {
            // The extension is stored without a leading dot, and the default is the three letters
            // csv.
            get { return (string)this["FileType"]; }
            set { this["FileType"] = value; }
        }

        // グラフのスクロール（ON/OFF）
        [UserScopedSetting]
        [DefaultSettingValue("OFF")]
        public string GraphScroll
        {
            // Kept as the text ON or OFF rather than as a bool, with OFF as the default.
            get { return (string)this["GraphScroll"]; }
            set { this["GraphScroll"] = value; }
        }

        // グラフのスクロール幅
        [UserScopedSetting]
        [DefaultSettingValue("30min")]
        public string GraphScrollTimeSpan
        {
            // Kept as text that includes its unit, with 30min as the default. It is not a
            // TimeSpan, so whatever reads it has to parse it.
            get { return (string)this["GraphScrollTimeSpan"]; }
            set { this["GraphScrollTimeSpan"] = value; }
        }

        // チャンバ毎の試験終了後温度
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>25</string>\r\n  <string>25</string>\r\n  <string>25</string>\r\n  <string>25</string>\r\n  <string>25</string>\r\n  <string>25</string>\r\n  <string>25</string>\r\n</ArrayOfString>")]
        public StringCollection ChamberLastTemp
        {
            // The default holds seven entries, one per chamber, each the string 25. The values
            // stay strings, so they must be parsed before use and are looked up by chamber index.
            get { return (StringCollection)this["ChamberLastTemp"]; }
            set { this["ChamberLastTemp"] = value; }
        }

        // チャンバ毎の試験終了後湿度
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>60</string>\r\n  <string>60</string>\r\n  <string>60</string>\r\n  <string>60</string>\r\n  <string>60</string>\r\n  <string>60</string>\r\n  <string>60</string>\r\n</ArrayOfString>")]
        public StringCollection ChamberLastHumidity
        {
            // The default holds seven entries of 60, lined up by index with ChamberLastTemp.
            get { return (StringCollection)this["ChamberLastHumidity"]; }
            set { this["ChamberLastHumidity"] = value; }
        }

        // チャンバ毎の試験終了後設定の有効
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>False</string>\r\n  <string>False</string>\r\n  <string>False</string>\r\n  <string>False</string>\r\n  <string>False</string>\r\n  <string>False</string>\r\n  <string>False</string>\r\n</ArrayOfString>")]
        public StringCollection ChamberLastEnable
        {
            // The default holds seven entries of the text False, lined up by index with the
            // temperature and humidity lists.
            get { return (StringCollection)this["ChamberLastEnable"]; }
            set { this["ChamberLastEnable"] = value; }
        }

        // チャンネル毎のハードウェアOVP
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n  <string>20</string>\r\n</ArrayOfString>")]
        public StringCollection CHHOVP
        {
            // The default holds fifteen entries of 20, one per channel. That matches the larger
            // channel count of 15, so the list is long enough for either MaxCh value.
            get { return (StringCollection)this["CHHOVP"]; }
            set { this["CHHOVP"] = value; }
        }

        // チャンネル毎のハードウェアUVP
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n  <string>0</string>\r\n</ArrayOfString>")]
        public StringCollection CHHUVP
        {
            // The default holds fifteen entries of 0, lined up by channel index with CHHOVP.
            get { return (StringCollection)this["CHHUVP"]; }
            set { this["CHHUVP"] = value; }
        }

        // グラフ項目の表示（電圧、電流、容量、温度、セル電圧、セル温度）
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>False</string>\r\n  <string>False</string>\r\n  <string>False</string>\r\n  <string>False</string>\r\n</ArrayOfString>")]
        public StringCollection GraphSelect
        {
            // Six entries in the order of the items named above. By default only the first two,
            // voltage and current, are True.
            get { return (StringCollection)this["GraphSelect"]; }
            set { this["GraphSelect"] = value; }
        }

        // グラフ項目のオートレンジ
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n  <string>True</string>\r\n</ArrayOfString>")]
        public StringCollection GraphAuto
        {
            // Six entries, all True by default, lined up by index with GraphSelect.
            get { return (StringCollection)this["GraphAuto"]; }
            set { this["GraphAuto"] = value; }
        }

        // チャンネルグリッドに表示する列
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>0</string>\r\n  <string>1</string>\r\n  <string>2</string>\r\n  <string>3</string>\r\n  <string>4</string>\r\n  <string>5</string>\r\n  <string>6</string>\r\n  <string>7</string>\r\n  <string>8</string>\r\n  <string>9</string>\r\n  <string>10</string>\r\n  <string>11</string>\r\n  <string>12</string>\r\n</ArrayOfString>")]
        public StringCollection GridViewSelect
        {
            // The default lists the column numbers 0 to 12 as strings. Together with
            // GridHideSelect's 13 and 14, it covers columns 0 to 14, each in exactly one of the
            // two lists.
            get { return (StringCollection)this["GridViewSelect"]; }
            set { this["GridViewSelect"] = value; }
        }

        // チャンネルグリッドに表示しない列
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>13</string>\r\n  <string>14</string>\r\n</ArrayOfString>")]
        public StringCollection GridHideSelect
        {
            // The default is 13 and 14, which are the columns that GridViewSelect leaves out.
            get { return (StringCollection)this["GridHideSelect"]; }
            set { this["GridHideSelect"] = value; }
        }
    }
}
