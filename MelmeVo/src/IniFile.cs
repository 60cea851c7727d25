using System.Text;
using System.Runtime.InteropServices;


namespace MelmeVo
{
    /// <summary>
    /// INIファイルを読み書きする。
    /// 
    /// [KERNEL32.DLL] 
    /// 
    /// Win32API internal extern static int WritePrivateProfileString(
    /// string lpApplicationName,// セクション名の入ったメモリのアドレス 
    /// string lpKeyName, // キー名の入ったメモリのアドレス 
    /// string lpString, // 追加する文字列の入ったメモリのアドレス 
    /// string lpFileName // 初期化ファイルのファイル名の入ったメモリのアドレス 
    /// ); Win32API internal extern static int GetPrivateProfileString(
    /// string lpApplicationName,// セクション名の入ったメモリのアドレス
    /// string lpKeyName, // キー名の入ったメモリのアドレス 
    /// string lpDefault, // 指定したキーの値がない場合にコピーされる文字列のアドレス
    /// StringBuilder lpReturnedString,// 取得した文字列を受け取るバッファのアドレス
    /// int nSize,// 取得する文字列の最大長
    /// string FileName 初期化ファイルのファイル名の入ったメモリのアドレス 
    /// );
    /// </summary>
    public class IniFile
    {
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(
            string lpAppName,           //セクション名の入ったメモリアドレス
            string lpKeyName,           //キー名の入ったメモリアドレス
            string lpDefault,           //指定したキーの値がない場合にコピーされる文字列のアドレス
            StringBuilder lpReturnedString, //取得した文字列を受け取るバッファのアドレス
            int nSize,                  //取得する文字列の最大長
            string lpFileName);         //INIファイルのパス
 
        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileString(
            string lpAppName,   //セクション名の入ったメモリのアドレス
            string lpKeyName,   //キー名の入ったメモリのアドレス
            string lpString,    //追加する文字列の入ったメモリのアドレス
            string lpFileName); //INIファイルのパス
 
        private string strFilePath; //INIファイルのパスを格納
 
        public IniFile(string filePath)
        {
            strFilePath = filePath; //INIファイルのパスを格納
        }
 
        /// <summary>
        /// INIファイルの読み書きをStringで行う。
        /// ex)iniFile["Section", "Key"] = "SetValue";
        ///    string getValue = iniFile["Section", "Key"];
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <returns></returns>
        public string this[string section, string key]
        {
            get
            {
                // Values longer than 255 characters are silently truncated.
                StringBuilder sb = new StringBuilder(256);
                // A missing key returns an empty string, the same as a key with an empty value.
                GetPrivateProfileString(section, key, string.Empty, sb, sb.Capacity, strFilePath);
                return sb.ToString();
            }
 
            set
            {
                // A relative path is resolved by the API against the Windows directory, not the
                // working directory.
                WritePrivateProfileString(section, key, value, strFilePath);
            }
        }

        /// <summary>
        /// Same as the indexer get, but with a caller-supplied default and the same 255-character
        /// limit.
        /// </summary>
        public string GetValue(string section, string key, string defaultvalue)
        {
            StringBuilder sb = new StringBuilder(256);
            GetPrivateProfileString(section, key, defaultvalue, sb, sb.Capacity, strFilePath);
            return sb.ToString();
        }
    }
}
