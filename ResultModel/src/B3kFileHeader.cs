/*
 * Reads and writes the fixed 1024-byte header at the start of a result file. The header holds
 * sixteen uint fields and two DateTime values stored as tick counts, followed by zero padding. A
 * header is either built fresh for a model ID or read field by field from a stream. GetStream and
 * GetBytes serialize it back in the same order. The P-prefixed fields are byte offsets to the
 * file's sections: B3kResultFile seeks to them when reading, and its Save method recomputes and
 * sets them before writing.
 */
using System;
using System.Text;
using System.IO;

/// <summary>
/// リザルトファイルを構成する基本クラスを格納するネームスペースです。
/// </summary>
namespace ResultModel
{
    /// <summary>
    /// リザルトファイルのヘッダーを取りします。
    /// </summary>
    public class B3kFileHeader
    {
        /// <summary>
        /// Fields are declared in the order they sit in the file. The stream constructor and
        /// GetStream both depend on that order, so adding or moving a field means changing both in
        /// step.
        /// </summary>
        private uint _Mark;
        private uint _FileVer;
        private uint _AplVer;
        private uint _ModelID;
        private uint _TotalCycle;
        private uint _SeqNo;
        private uint _ProfNo;
        private uint _RepeatCount;
        private uint _ProfType;
        private uint _OPCount;
        /// <summary>
        /// Start and end times occupy 8 bytes each in the file, as DateTime tick counts.
        /// </summary>
        private DateTime _StartTime;
        private DateTime _EndTime;
        /// <summary>
        /// Byte offsets from the start of the file to each section. They are 0 in a freshly built
        /// header until Save fills them in.
        /// </summary>
        private uint _PSumnail;
        private uint _PCondition;
        private uint _PResult;
        private uint _POpResult;
        private uint _PHsMonResult;
        private uint _PHsMon_LightFormatResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="modelID">機種ID</param>
        public B3kFileHeader(int modelID)
        {
            // A header built this way gets fixed mark and version values plus the caller's model
            // ID. Counts and offsets stay 0 and both times stay DateTime.MinValue (0 ticks) until
            // set.
            _Mark = 4912;
            _FileVer = 0x0106;
            _AplVer = 0x0150;
            _ModelID = (uint)modelID;
        }

        /// <summary>
        /// リザルトファイルからヘッダーを読み込みます。
        /// </summary>
        /// <param name="stream">リザルトファイルのストリーム</param>
        public B3kFileHeader(Stream stream)
        {
            // Each read consumes the next 4 or 8 bytes, so the sequence must match GetStream
            // exactly; one field out of place shifts every field after it.
            _Mark = ReadUInt32(stream);
            _FileVer = ReadUInt32(stream);
            _AplVer = ReadUInt32(stream);
            _ModelID = ReadUInt32(stream);
            _TotalCycle = ReadUInt32(stream);
            _SeqNo = ReadUInt32(stream);
            _ProfNo = ReadUInt32(stream);
            _RepeatCount = ReadUInt32(stream);
            _ProfType = ReadUInt32(stream);
            _OPCount = ReadUInt32(stream);
            _StartTime = ReadDateTime(stream);
            _EndTime = ReadDateTime(stream);
            _PSumnail = ReadUInt32(stream);
            _PCondition = ReadUInt32(stream);
            _PResult = ReadUInt32(stream);
            _POpResult = ReadUInt32(stream);
            _PHsMonResult = ReadUInt32(stream);
            _PHsMon_LightFormatResult = ReadUInt32(stream);
            // Reading a header also stores its file version in the static MonDataLight.FileVer,
            // where it stays until another header is read, so it is shared across all open files.
            MonDataLight.FileVer = _FileVer;
        }

        /// <summary>
        /// ヘッダーデータをストリームで返します。
        /// </summary>
        /// <returns>ストリーム</returns>
        public MemoryStream GetStream()
        {
            // Sixteen 4-byte uints and two 8-byte tick counts make 80 bytes before the padding.
            MemoryStream stream = new MemoryStream();

            stream.Write(BitConverter.GetBytes(_Mark), 0, 4);
            stream.Write(BitConverter.GetBytes(_FileVer), 0, 4);
            stream.Write(BitConverter.GetBytes(_AplVer), 0, 4);
            stream.Write(BitConverter.GetBytes(_ModelID), 0, 4);
            stream.Write(BitConverter.GetBytes(_TotalCycle), 0, 4);
            stream.Write(BitConverter.GetBytes(_SeqNo), 0, 4);
            stream.Write(BitConverter.GetBytes(_ProfNo), 0, 4);
            stream.Write(BitConverter.GetBytes(_RepeatCount), 0, 4);
            stream.Write(BitConverter.GetBytes(_ProfType), 0, 4);
            stream.Write(BitConverter.GetBytes(_OPCount), 0, 4);
            stream.Write(BitConverter.GetBytes(_StartTime.Ticks), 0, 8);
            stream.Write(BitConverter.GetBytes(_EndTime.Ticks), 0, 8);
            stream.Write(BitConverter.GetBytes(_PSumnail), 0, 4);
            stream.Write(BitConverter.GetBytes(_PCondition), 0, 4);
            stream.Write(BitConverter.GetBytes(_PResult), 0, 4);
            stream.Write(BitConverter.GetBytes(_POpResult), 0, 4);
            stream.Write(BitConverter.GetBytes(_PHsMonResult), 0, 4);
            stream.Write(BitConverter.GetBytes(_PHsMon_LightFormatResult), 0, 4);

            // The remainder is filled with zero bytes up to 1024, e.g. 1024 - 80 = 944. The
            // written fields must stay within 1024 bytes, or l goes negative and the array
            // allocation throws.
            Int32 l = 1024 - (Int32)(stream.Length);
            byte[] buf = new byte[l];
            stream.Write(buf, 0, l);
            return stream;
        }

        /// <summary>
        /// ヘッダーデータをバイト配列で返します。
        /// </summary>
        /// <returns>ストリーム</returns>
        public byte[] GetBytes()
        {
            // GetBuffer returns the stream's internal array, which may be longer than the data
            // written. Save writes only Length bytes of it.
            MemoryStream stream = this.GetStream();
            byte[] buf = stream.GetBuffer();
            stream.Close();
            return buf;
        }
        private uint ReadUInt32(Stream stream)
        {
            // Four bytes are converted in the machine's byte order, matching the
            // BitConverter.GetBytes calls in GetStream.
            byte[] buf = new byte[4];
            stream.Read(buf, 0, buf.Length);
            UInt32 size = BitConverter.ToUInt32(buf, 0);
            return size;
        }
        private DateTime ReadDateTime(Stream stream)
        {
            // The 8 bytes are the tick count that GetStream writes. DateTimeKind is not part of
            // the file, so a time read back has Kind Unspecified.
            byte[] buf = new byte[8];
            stream.Read(buf, 0, buf.Length);
            Int64 ticks = BitConverter.ToInt64(buf, 0);
            DateTime dt = new DateTime(ticks);
            return dt;
        }

        /// <summary>
        /// ヘッダーのバイト配列長
        /// </summary>
        public int Length { get { return 1024; } }
        /// <summary>
        /// ファイルヘッダーのマーク
        /// </summary>
        public uint Mark { get { return _Mark; } }
        /// <summary>
        /// ファイルのバージョン
        /// </summary>
        public uint FileVer { get { return _FileVer; } }
        /// <summary>
        /// ファイルを読み込んだソフトのバージョン
        /// </summary>
        public uint AplVer { get { return _AplVer; } }
        /// <summary>
        /// ファイルを読み込んだ機種のID
        /// </summary>
        public int ModelID { get { return (int)_ModelID; } }
        /// <summary>
        /// プロファイルの総サイクル回数
        /// </summary>
        public uint TotalCycle { get { return _TotalCycle; } set { _TotalCycle = value; } }
        /// <summary>
        /// シーケンス番号
        /// </summary>
        public uint SeqNo { get { return _SeqNo; } set { _SeqNo = value; } }
        /// <summary>
        /// プロファイル番号
        /// </summary>
        public uint ProfNo { get { return _ProfNo; } set { _ProfNo = value; } }
        /// <summary>
        /// シーケンスを繰り返した回数
        /// </summary>
        public uint RepeatCount { get { return _RepeatCount; } set { _RepeatCount = value; } }
        /// <summary>
        /// プロファイルのタイプ
        /// </summary>
        public uint ProfType { get { return _ProfType; } set { _ProfType = value; } }
        /// <summary>
        /// プロファイルのOptionBoard枚数
        /// </summary>
        public uint OPCount { get { return _OPCount; } set { _OPCount = value; } }
        /// <summary>
        /// シーケンスの開始時刻
        /// </summary>
        public DateTime StartTime { get { return _StartTime; } set { _StartTime = value; } }
        /// <summary>
        /// シーケンスの終了時刻
        /// </summary>
        public DateTime EndTime { get { return _EndTime; } set { _EndTime = value; } }
        /// <summary>
        /// プロファイル条件コンテナのファイルの位置
        /// </summary>
        public uint PCondition { get { return _PCondition; } set { _PCondition = value; } }
        /// <summary>
        /// サムネイルのファイルの位置
        /// </summary>
        public uint PSumnail { get { return _PSumnail; } set { _PSumnail = value; } }
        /// <summary>
        /// MonDataのファイルの位置
        /// </summary>
        public uint PResult { get { return _PResult; } set { _PResult = value; } }
        /// <summary>
        /// Op拡張データのファイルの位置
        /// </summary>
        public uint POpResult { get { return _POpResult; } set { _POpResult = value; } }
        /// <summary>
        /// HSモニタデータのファイルの位置
        /// </summary>
        public uint PHsMonResult { get { return _PHsMonResult; } set { _PHsMonResult = value; } }
        /// <summary>
        /// HSモニタ用拡張Opデータのファイルの位置
        /// </summary>
        public uint PHsMon_LightFormatResult { get { return _PHsMon_LightFormatResult; } set { _PHsMon_LightFormatResult = value; } }
    }
}
