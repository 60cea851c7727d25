/*
 * Carries one communication-log record (number, time, transport, processing type, endpoints, info
 * text and payload) as event data and converts it to and from text. GetBytes writes nine
 * tab-terminated header fields in UTF-8 followed by the raw payload bytes, and Parse(byte[]) reads
 * that same layout back. Parse(string[]) instead reads an already split row in which time and
 * milliseconds share one field and the payload is a hex string decoded by FromHexString. Both
 * Parse overloads return null on any failure.
 */
namespace MelmeVo.ChSpy
{
    using System;
    using System.Collections.Generic;
    using System.Text;
   
    /// <summary>
    /// 通信履歴ログデータ
    /// </summary>
	public class CChSpyEventArgs : System.EventArgs
    {
        /// <summary>
        /// 通信番号
        /// </summary>
		public UInt64							No;
        /// <summary>
        /// 記録日時
        /// </summary>
		public DateTime							Time;
        /// <summary>
        /// 通信種別
        /// </summary>
		public EChSpyTransType					TransType;
        /// <summary>
        /// 処理内容
        /// </summary>
        public EChSpyProcType					ProcType;
        /// <summary>
        /// 送信先
        /// </summary>
		public EChSpyTargetType					Dst;
        /// <summary>
        /// 送信元
        /// </summary>
		public EChSpyTargetType					Src;
        /// <summary>
        /// 処理内容
        /// </summary>
		public string							Info;
        /// <summary>
        /// 通信データ長
        /// </summary>
        public int	    						DataLen;
        /// <summary>
        /// 通信データ
        /// </summary>
		public byte[]							Data;
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="no">通信番号</param>
        /// <param name="time">記録日時</param>
        /// <param name="transType">通信種別</param>
        /// <param name="procType">処理内容</param>
        /// <param name="dst">送信先</param>
        /// <param name="src">送信元</param>
        /// <param name="info">処理内容</param>
        /// <param name="data">通信データ</param>
        /// <param name="len">通信データ長</param>
        public CChSpyEventArgs(UInt64 no, DateTime time, EChSpyTransType transType, EChSpyProcType procType, EChSpyTargetType dst, EChSpyTargetType src, string info, byte[] data, int len)
		{
			No					= no;
            Time				= time;
			TransType			= transType;
            ProcType			= procType;
			Dst					= dst;
            Src					= src;
			Info				= info;
			DataLen				= len;
            // Copies the first len bytes into a new array, so later changes to the caller's buffer
            // leave the record unchanged; with len of zero or less Data is null while DataLen
            // still keeps len.
            if( 0 < len )
			{
				Data			= new byte[len];
				// data must hold at least len bytes or Array.Copy throws; inside either Parse this
				// becomes a null result.
				Array.Copy(data, Data, len);
			}
			else	Data		= null;
		}
        /// <summary>
        /// バイト配列の取得.
        /// </summary>
        /// <returns>バイト配列</returns>
        public byte[] GetBytes()
        {
            // Nine fields, each followed by a tab, so the payload starts right after the last tab;
            // milliseconds get their own field because DateTime.ToString() omits them, and Src is
            // written before Dst, the reverse of the constructor's argument order.
            string formatHeader = "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t";
            string header       = string.Format(formatHeader, No, Time.ToString(), Time.Millisecond, TransType, ProcType, Src, Dst, Info, DataLen);
            List<byte> buf      = new List<byte>();
            buf.AddRange(Encoding.UTF8.GetBytes(header));
            if (Data != null)
            {
                buf.AddRange(Data);
            }
            return buf.ToArray();
        }
        /// <summary>
        /// 書式解析.
        /// </summary>
        /// <param name="strArray">データ</param>
        /// <returns>解析結果</returns>
        public static CChSpyEventArgs Parse(string[] strArray)
        {
            CChSpyEventArgs args = null;
            try
            {
                byte[] data     = null;
                // Field 1 joins time and milliseconds with a dot: the text before the first dot is
                // parsed as the time and the text after it as milliseconds, so a field ending in
                // .250 gives 250 ms; a field with no dot makes Substring throw and the result
                // null.
                int    index    = strArray[1].IndexOf('.');
                string dt       = strArray[1].Substring(0, index);
                string ms       = strArray[1].Substring(index + 1);
                
                ulong no        = ulong.Parse(strArray[0]);
                DateTime time   = DateTime.Parse(dt);
                time            = new DateTime(time.Year, time.Month,  time.Day, time.Hour, time.Minute,  time.Second, int.Parse(ms));
                EChSpyTransType transType = (EChSpyTransType)Enum.Parse(typeof(EChSpyTransType), strArray[2]);
                EChSpyProcType  procType  = (EChSpyProcType) Enum.Parse(typeof(EChSpyProcType),  strArray[3]);
                EChSpyTargetType src      = (EChSpyTargetType)Enum.Parse(typeof(EChSpyTargetType), strArray[4]);
                EChSpyTargetType dst      = (EChSpyTargetType)Enum.Parse(typeof(EChSpyTargetType), strArray[5]);
                string info     = strArray[6];
                // The payload is hex with two characters per byte, so "0A1B" gives len 2.
                int len         = strArray[7].Length / 2;
                
                if( 0 < len )
                {
                    data        = FromHexString(strArray[7]);
                }
                args            = new CChSpyEventArgs(no, time, transType, procType, dst, src, info, data, len);
            }
            catch( Exception ex )
            {
                args            = null;
            }
            return args;
        }
        /// <summary>
        /// 書式解析.
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns>解析結果</returns>
        public static CChSpyEventArgs Parse(byte[] data)
        {
            CChSpyEventArgs args = null;
            try
            {
                byte[] rcv      = null;
                // Only the header fields are taken from this decoded string; the payload is copied
                // from the original bytes, because decoding arbitrary binary data as UTF-8 would
                // not keep it intact.
                string buf      = Encoding.UTF8.GetString(data);
                StringBuilder sb= new StringBuilder();
                string[] strArray = buf.Split('\t');
                ulong  no       = ulong.Parse(strArray[0]);
                DateTime time   = DateTime.Parse(strArray[1]);
                time            = new DateTime(time.Year, time.Month,  time.Day, time.Hour, time.Minute, time.Second, int.Parse(strArray[2]));
                EChSpyTransType transType = (EChSpyTransType)Enum.Parse(typeof(EChSpyTransType), strArray[3]);
                EChSpyProcType  procType  = (EChSpyProcType) Enum.Parse(typeof(EChSpyProcType),  strArray[4]);
                EChSpyTargetType src      = (EChSpyTargetType)Enum.Parse(typeof(EChSpyTargetType), strArray[5]);
                EChSpyTargetType dst      = (EChSpyTargetType)Enum.Parse(typeof(EChSpyTargetType), strArray[6]);
                string info     = strArray[7];
                int len         = int.Parse(strArray[8]);

                if (0 < len)
                {
                    // Rebuilds the nine header fields with their tabs and measures them in UTF-8
                    // bytes to find where the payload starts; with a 40-byte header in a 45-byte
                    // array, the last 5 bytes become rcv.
                    for( int i = 0; i < 9; i++ )
                    {
                        sb.AppendFormat("{0}\t", strArray[i]);
                    }
                    byte[] aryCnt = Encoding.UTF8.GetBytes(sb.ToString());
                    rcv = new byte[data.Length - aryCnt.Length];
                    Array.Copy(data, aryCnt.Length, rcv, 0, rcv.Length);
                }
                args            = new CChSpyEventArgs(no, time, transType, procType, dst, src, info, rcv, len );
            }
            catch (Exception ex)
            {
                args            = null;
            }
            return args;
        }
        /// <summary>
        /// 16進数文字列の変換.
        /// </summary>
        /// <param name="str">16進数文字列</param>
        /// <returns>10進数配列</returns>
        public static byte[] FromHexString(string str)
        {
            // Integer division drops an odd trailing character, so "0AF" gives the single byte
            // 0x0A; a non-hex pair makes Convert.ToByte throw.
            int len			= str.Length / 2;	  
            byte[] data		= new byte[len];
            int i			= 0;
            int j			= 0;
            for( i = 0; i < len;i++ )
            {
                data[i]		= Convert.ToByte(str.Substring(j, 2), 16);
                j			+= 2;
            }
            return data;
        }
    }
}
