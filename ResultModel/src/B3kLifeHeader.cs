/*
 * Reads and writes a fixed 1024-byte header with the same scheme as B3kFileHeader, but with a
 * different mark and version and a shorter field list. The field list is ten uints and two
 * DateTime tick counts, and it includes the offsets PCondition and PProjectIndex. A header is
 * either created for a model ID or read from a stream, and GetStream or GetBytes writes it back in
 * the same field order. Unlike B3kFileHeader, reading this header leaves MonDataLight's static
 * file version untouched.
 */
using System;
using System.Text;
using System.IO;

/// <summary>
/// リザルトファイルを構成する基本クラスを格納するネームスペースです。。
/// </summary>
namespace ResultModel
{
    /// <summary>
    /// リザルトファイルのヘッダーを取りします。
    /// </summary>
    public class B3kLifeHeader
    {
        /// <summary>
        /// Declaration order is the on-disk order. The stream constructor and GetStream must list
        /// the fields identically.
        /// </summary>
        private uint _Mark;
        private uint _FileVer;
        private uint _AplVer;
        private uint _ModelID;
        private uint _TotalCycle;
        private uint _SeqNo;
        private uint _ProfNo;
        private uint _RepeatCount;
        private DateTime _StartTime;
        private DateTime _EndTime;
        /// <summary>
        /// Byte offsets from the start of the file. They are the only section offsets this header
        /// carries, and both stay 0 in a freshly built header until set.
        /// </summary>
        private uint _PCondition;
        private uint _PProjectIndex;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="modelID">機種ID</param>
        public B3kLifeHeader(int modelID)
        {
            // Fixed mark and version values plus the caller's model ID. Other counts and offsets
            // are 0, and both times are DateTime.MinValue.
            _Mark = 4913;
            _FileVer = 0x0100;
            _AplVer = 0x0100;
            _ModelID = (uint)modelID;
        }

        /// <summary>
        /// リザルトファイルからヘッダーを読み込みます。
        /// </summary>
        /// <param name="stream">リザルトファイルのストリーム</param>
        public B3kLifeHeader(Stream stream)
        {
            // Fields are consumed in write order, 4 bytes per uint and 8 per time. A field read
            // out of place shifts every later one.
            _Mark = ReadUInt32(stream);
            _FileVer = ReadUInt32(stream);
            _AplVer = ReadUInt32(stream);
            _ModelID = ReadUInt32(stream);
            _TotalCycle = ReadUInt32(stream);
            _SeqNo = ReadUInt32(stream);
            _ProfNo = ReadUInt32(stream);
            _RepeatCount = ReadUInt32(stream);
            _StartTime = ReadDateTime(stream);
            _EndTime = ReadDateTime(stream);
            _PCondition = ReadUInt32(stream);
            _PProjectIndex = ReadUInt32(stream);
        }

        /// <summary>
        /// ヘッダーデータをストリームで返します。
        /// </summary>
        /// <returns>ストリーム</returns>
        public MemoryStream GetStream()
        {
            MemoryStream stream = new MemoryStream();

            // Eight uints, two 8-byte tick counts and two more uints make 56 bytes before the
            // padding.
            stream.Write(BitConverter.GetBytes(_Mark), 0, 4);
            stream.Write(BitConverter.GetBytes(_FileVer), 0, 4);
            stream.Write(BitConverter.GetBytes(_AplVer), 0, 4);
            stream.Write(BitConverter.GetBytes(_ModelID), 0, 4);
            stream.Write(BitConverter.GetBytes(_TotalCycle), 0, 4);
            stream.Write(BitConverter.GetBytes(_SeqNo), 0, 4);
            stream.Write(BitConverter.GetBytes(_ProfNo), 0, 4);
            stream.Write(BitConverter.GetBytes(_RepeatCount), 0, 4);
            stream.Write(BitConverter.GetBytes(_StartTime.Ticks), 0, 8);
            stream.Write(BitConverter.GetBytes(_EndTime.Ticks), 0, 8);
            stream.Write(BitConverter.GetBytes(_PCondition), 0, 4);
            stream.Write(BitConverter.GetBytes(_PProjectIndex), 0, 4);

            // Zero padding brings the stream to 1024 bytes, e.g. 1024 - 56 = 968. The fields must
            // stay within 1024 bytes, or l goes negative and the allocation throws.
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
            MemoryStream stream = this.GetStream();
            // GetBuffer returns the internal array, which may be longer than 1024. Callers should
            // use Length bytes of it.
            byte[] buf = stream.GetBuffer();
            stream.Close();
            return buf;
        }
        private uint ReadUInt32(Stream stream)
        {
            // Converts 4 bytes in the machine's byte order, the same order BitConverter.GetBytes
            // uses in GetStream.
            byte[] buf = new byte[4];
            stream.Read(buf, 0, buf.Length);
            UInt32 size = BitConverter.ToUInt32(buf, 0);
            return size;
        }
        private DateTime ReadDateTime(Stream stream)
        {
            // The 8 bytes are a DateTime tick count. Kind is not stored, so the result has Kind
            // Unspecified.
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
        /// 入力データプロジェクト・インデックスのファイル上の位置
        /// </summary>
        public uint PProjectIndex { get { return _PProjectIndex; } set { _PProjectIndex = value; } }
    }
 } 
