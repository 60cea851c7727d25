/*
 * Holds copy flags and string values as public fields, with no behavior.
 */
namespace BxTestCond.Util
{
    /// <summary>
    /// Fields start as false and null until a caller assigns them.
    /// </summary>
    public class ClassPlVoltCopy
    {
        public bool bChk;	        //複写チェック
        public string sValue;	    //複写データ
        public string sValue2;	    //複写データ２
        public string sDelay;
        public bool bChk2;
    }
}
