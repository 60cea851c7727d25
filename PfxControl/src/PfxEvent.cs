/*
 * Holds one event received from the test machine: an event code, sequence, profile and repeat
 * numbers, an extra option value and a chamber temperature.
 */
namespace PfxControl
{
    /// <summary>
    /// 試験機から受信したイベント
    /// </summary>
    public class PfxEvent
    {
        /// <summary>
        /// イベントコード
        /// </summary>
        public EventCode EventCode;

        /// <summary>
        /// シーケンス番号
        /// </summary>
        public int SeqNo;

        /// <summary>
        /// プロファイル番号
        /// </summary>
        public int ProfNo;

        /// <summary>
        /// リピート番号
        /// </summary>
        public int RepeatNo;

        /// <summary>
        /// 付加情報
        /// </summary>
        public int Option;

        /// <summary>
        /// チャンバ温度
        /// </summary>
        public float ChamberTemp;	


        /// <summary>
        /// Only the code is set; the other fields keep their default of 0.
        /// </summary>
        public PfxEvent(EventCode eventCode)
        {
            this.EventCode = eventCode;
        }

        /// <summary>
        /// For events whose only payload is the option value.
        /// </summary>
        public PfxEvent(EventCode eventCode, int option)
        {
            this.EventCode = eventCode;
            this.Option = option;
        }

        /// <summary>
        /// Sets the sequence, profile and repeat position; no constructor sets ChamberTemp, so it
        /// must be assigned directly.
        /// </summary>
        public PfxEvent(EventCode eventCode, int seqNo, int profNo, int repeatNo)
        {
            this.EventCode = eventCode;
            this.SeqNo = seqNo;
            this.ProfNo = profNo;
            this.RepeatNo = repeatNo;
        }
    }
}
