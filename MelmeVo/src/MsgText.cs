using System.Resources;

namespace MelmeVo {
    public static class MsgText {
        /// <summary>
        /// Looks up the "MelmeVo.msgtxt" resource set in the assembly that defines msgtxt, so the
        /// base name must match that embedded resource.
        /// </summary>
        private static ResourceManager res = new ResourceManager("MelmeVo.msgtxt", typeof(msgtxt).Assembly);
        public static string CultureInfo;

        /// <summary>
        /// 指定された名前の文字列リソースを、現在のカルチャに基づいて取得します。
        /// </summary>
        /// <param name="s">取得する文字列リソースの名前</param>
        /// <returns>指定された文字列リソースの値。指定された名前の文字列リソースが見つからない場合は、null。</returns>
        public static string GetString(string s) {
            // Uses the current UI culture; the CultureInfo field is not consulted here.
            return res.GetString(s);
        }
    }
}
