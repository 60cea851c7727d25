/*
 * Gathers static limits and shared tables: profile, pattern-step, chamber-step and sequence
 * maximums, channel and option-board counts, per-channel option arrays, and one FileSize record
 * per known file version. GetFileSize maps a version number to one of those shared FileSize
 * instances and returns null for any version it does not list. FileSizeNow points at the newest
 * one. FileSize is a read-only record of six monitor data sizes fixed at construction.
 */
using System;

namespace MelmeVo
{
    public static class GlobalInfo
    {
        /// <summary>
        /// FileVer has the same value as FileVer0106, the newest version GetFileSize handles. It is
        /// Int32 while the switch constants are uint, so passing it to GetFileSize needs a
        /// conversion.
        /// </summary>
        public const Int32 FileVer = 0x00000106;
        public const Int32 AplVer = 0x00000150;

        /// <summary>
        /// プロファイル数の最大値
        /// </summary>
        public const Int32 MAX_PROFILE_COUNT = 65535;

        /// <summary>
        /// プロファイル数の最大値
        /// </summary>
        public const Int32 MAX_PROFILE_COUNT_BASIC = 4;

        /// <summary>
        /// パターンのステップ数の最大値
        /// </summary>
        public const Int32 MAX_PATTERN_STEP_COUNT = 10000;

        /// <summary>
        /// 登録できる最大パターンステップ数
        /// </summary>
        public const Int32 TOTAL_PATTERN_STEP_COUNT = 65535;

        /// <summary>
        /// チャンバーステップ数の最大値
        /// </summary>
        public const Int32 MAX_CHAMBER_STEP_COUNT = 256;

        /// <summary>
        /// シークェンス数の最大値
        /// </summary>
        public const Int32 MAX_SEQUENCE_COUNT = 256;
        /// <summary>
        /// ファイルバージョンに応じたパケットのサイズを取得します
        /// </summary>
        /// <param name="ver">ファイルバージョン</param>
        /// <returns>パケットのサイズ</returns>
        public static FileSize GetFileSize(uint ver) {
            FileSize r;
            // Each case hands back the shared static instance, so every caller asking for one
            // version gets the same object, and FileSize offers no setters to change it. Example:
            // ver 0x00000104 matches FileVer0104 and yields FileSizeV0104, whose MonDataLightSize
            // is 60.
            switch (ver) {
                case FileVer0100:
                    r = FileSizeV0100;
                    break;
                case FileVer0101:
                    r = FileSizeV0101;
                    break;
                case FileVer0102:
                    r = FileSizeV0102;
                    break;
                case FileVer0103:
                    r = FileSizeV0103;
                    break;
                case FileVer0104:
                    r = FileSizeV0104;
                    break;
                case FileVer0105:
                    r = FileSizeV0105;
                    break;
                case FileVer0106:
                    r = FileSizeV0106;
                    break;
                // Any unlisted value, including versions above 0x00000106, gives null, so callers
                // must check the result before reading sizes.
                default:
                    r = null;
                    break;
            }
            return r;
        }

        private const uint FileVer0100 = 0x00000100;
        private const uint FileVer0101 = 0x00000101;
        private const uint FileVer0102 = 0x00000102;
        private const uint FileVer0103 = 0x00000103;
        private const uint FileVer0104 = 0x00000104;
        private const uint FileVer0105 = 0x00000105;
        private const uint FileVer0106 = 0x00000106;

        /// <summary>
        /// These counts are static fields rather than constants, so they can be changed at run
        /// time. The arrays below take their length from MaxCh only once, when the class is
        /// initialized.
        /// </summary>
        public static int MaxCh = 7;		// 最大Ch数
        public static int MaxChamberCh = 7;

        public static int MaxPfxOp = 3;		// 最大PFXオプション数
        public static int MaxPfxOpTerm = 4;	// 最大PFXオプションTerm数
        /// <summary>
        /// The value 12 matches MaxPfxOp × MaxPfxOpTerm (3 × 4) but is written out literally, so
        /// changing either factor leaves it as it is. The same holds for the Op03 and Op04 totals
        /// of 64 (8 × 8).
        /// </summary>
        public static int MaxPfxOpTerms = 12;	// 最大PFXオプションTerm数

        public static int MaxOp03 = 8;		// 最大オプション03枚数
        public static int MaxOp03Term = 8;	// 最大オプション03Term数
        public static int MaxOp03Terms = 64;	// 最大オプション03Term数

        public static int MaxOp04 = 8;		// 最大オプション04枚数
        public static int MaxOp04Term = 8;	// 最大オプション04Term数
        public static int MaxOp04Terms = 64;	// 最大オプション04Term数

        /// <summary>
        /// Static initializers run in the order written, so MaxCh is already 7 here and each of
        /// these three arrays gets seven zeroed elements. A later change to MaxCh does not resize
        /// them.
        /// </summary>
        public static int[] OpNum = new int[MaxCh];					// Ch毎のオプション数
        public static int[] Op01PfxID = new int[MaxCh];	// Ch毎のPfx00数に対応するPFXオプションID
        public static int[] Op03PfxID = new int[MaxCh];	// Ch毎のOP03数に対応するPFXオプションID

        /// <summary>
        /// Arguments follow the constructor order: MonDataSize, MonData2Size, MonDataHsLightSize,
        /// MonDataLightSize, MonOpBoardSize, MonDataHsSize. For 0x0100 that makes the
        /// simple-monitor size 68 and the high-speed size 20. 0x0101 to 0x0103 share identical
        /// sizes, 0x0104 and 0x0105 raise the simple-monitor size to 60, and 0x0106 raises it to
        /// 84.
        /// </summary>
        public static FileSize FileSizeV0100 = new FileSize(FileVer0100, 41, 41, 12, 68, 228, 20);
        public static FileSize FileSizeV0101 = new FileSize(FileVer0101, 41, 41, 12, 44, 116, 12);
        public static FileSize FileSizeV0102 = new FileSize(FileVer0102, 41, 41, 12, 44, 116, 12);
        public static FileSize FileSizeV0103 = new FileSize(FileVer0103, 41, 41, 12, 44, 116, 12);
        public static FileSize FileSizeV0104 = new FileSize(FileVer0104, 41, 41, 12, 60, 116, 12);
        public static FileSize FileSizeV0105 = new FileSize(FileVer0105, 41, 41, 12, 60, 116, 12);
        public static FileSize FileSizeV0106 = new FileSize(FileVer0106, 41, 41, 12, 84, 116, 12);
        /// <summary>
        /// This must stay below FileSizeV0106. Initializers run top to bottom, so placing it
        /// earlier would copy a still-null reference.
        /// </summary>
        public static FileSize FileSizeNow = FileSizeV0106;
    }
    /// <summary>
    /// Rev.1.05時点でのサイズ情報
    /// </summary>
    public class FileSize
    {
        /// <summary>
        /// 各バージョンのサイズ情報を格納するクラスです。
        /// </summary>
        /// <param name="fileVer">ファイルバージョン</param>
        /// <param name="monDataSize">モニタデータのサイズ</param>
        /// <param name="monData2Size">モニタデータ2のサイズ</param>
        /// <param name="monDataHsLightSize">簡易モニタの高速モードサイズ</param>
        /// <param name="monDataLightSize">簡易モニタのサイズ</param>
        /// <param name="monOpBoardSize">拡張ボードのモニタデータのサイズ</param>
        /// <param name="monDataHsSize">高速モニタのサイズ</param>
        public FileSize(uint fileVer, int monDataSize, int monData2Size, int monDataHsLightSize, int monDataLightSize, int monOpBoardSize, int monDataHsSize)
        {
            // Values are set only here, and the class exposes getters alone, so an instance never
            // changes after construction.
            _FileVer = fileVer;
            _MonDataSize = monDataSize;
            _MonData2Size = monData2Size;
            _MonDataHsLightSize = monDataHsLightSize;
            _MonDataLightSize = monDataLightSize;
            _MonOpBoardSize = monOpBoardSize;
            _MonDataHsSize = monDataHsSize;
        }
        private uint _FileVer;
        private int _MonDataSize;
        private int _MonData2Size;
        private int _MonDataHsLightSize;
        private int _MonDataLightSize;
        private int _MonOpBoardSize;
        private int _MonDataHsSize;

        public int MonDataSize
        {
            get { return _MonDataSize; }
        }

        public int MonData2Size
        {
            get { return _MonData2Size; }
        }

        public int MonDataHsLightSize
        {
            get { return _MonDataHsLightSize; }
        }

        public int MonDataLightSize
        {
            get { return _MonDataLightSize; }
        }

        public int MonOpBoardSize
        {
            get { return _MonOpBoardSize; }
        }

        public int MonDataHsSize
        {
            get { return _MonDataHsSize; }
        }
    }

}
