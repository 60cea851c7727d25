/*
 * Holds one tab page's copied check flag, value and delay text.
 */
namespace BxTestCond.Util
{
    /// <summary>
    /// コピー元（タブページ）の設定内容
    /// </summary>
    public class ClassCopy
    {
        public bool bChk;
        public string sValue;
        public string sDelay;
    }
}
