/*
 * Static integer codes for jump, link and input conditions and for charge/discharge finish
 * conditions, plus three dictionaries that map msgtxt text keys to those codes. Codes overlap
 * between groups (for example, 1 is both JMP_MAX_VOLT and INP_MAX_TIME), so a code means something
 * only together with the dictionary or group it came from.
 */
namespace MelmeVo
{
	using System.Collections.Generic;

	public static class LinkJumpData
	{
		// ### note
		//これらの定数はいずれ個々のLink・Jump・Inputで再定義してもよい
		//モデルファイルで読み書きも替えて.
		//定義数は深く考慮していない
		public const int JMP_MAX_VOLT = 1;
		public const int JMP_MIN_VOLT = 2;

		public const int JMP_MAX_TIME = 3;
		public const int JMP_END_MAX_T = 4;

		public const int LNK_MAX_VOLT = 14;
		/// <summary>
		/// Built by the collection initializer's Add, so two msgtxt keys with the same string would
		/// throw during type initialization.
		/// </summary>
		public static Dictionary<string, int> JumpOutStringDic = new Dictionary<string, int>
		{
			{msgtxt.MAX_VOLT, JMP_MAX_VOLT},
			{msgtxt.MIN_VOLT, JMP_MIN_VOLT},
			{msgtxt.MAX_TIME, JMP_MAX_TIME},
			{msgtxt.END_MAX_T,JMP_END_MAX_T}
		};
		/// <summary>
		/// Refers to LNK_ constants declared further down; because they are const, their values are
		/// fixed at compile time and declaration order does not matter.
		/// </summary>
		public static Dictionary<string, int> OutOutStringDic = new Dictionary<string, int>
		{
			{msgtxt.MAX_VOLT, LNK_MAX_VOLT},
			{msgtxt.MIN_VOLT, LNK_MIN_VOLT},
			{msgtxt.LAST_VOLT, LNK_LAST_VOLT},
			{msgtxt.LAST_TIME, LNK_LAST_TIME},

		};
		/// <summary>
		/// Unlike the jump map, the input codes 1 to 3 are ordered time, max voltage, min voltage.
		/// </summary>
		public static Dictionary<string, int> InpOutStringDic = new Dictionary<string, int>
		{
			{msgtxt.MAX_TIME, INP_MAX_TIME},
			{msgtxt.MAX_VOLT, INP_MAX_VOLT},
			{msgtxt.MIN_VOLT, INP_MIN_VOLT},

		};


		//[リンク用最小電圧もボタン入力でロードして読み出すように変更
		public const int LNK_MIN_VOLT = 0; //voltmin
		//[リンク用容量（Ａｈ）もボタン入力でロードして読み出すように変更
		public const int LNK_CAPA_AH = 12; //capaah
		//リンク用容量（Ｗｈ）もボタン入力でロードして読み出すように変更
		public const int LNK_CAPA_WH = 13; //capawh
		//リンク用終止電圧もボタン入力でロードして読み出すように変更
		public const int LNK_LAST_VOLT = 8; //voltend
		//リンク用終止時間もボタン入力でロードして読み出すように変更
		public const int LNK_LAST_TIME = 11; //timeend

		public const int INP_MAX_TIME = 1;
		public const int INP_MAX_VOLT = 2;
		public const int INP_MIN_VOLT = 3;





		#region ************************************************************************************
		//充電放電終了条件番号定義
		public const int FINISH_VOLT = 1;				//終止電圧
		public const int FINISH_TIME = 2;				//充放電時間
		public const int FINISH_CVTIME = 3;				//CＶ時間
		public const int FINISH_ITTIME = 4;				//CＩ時間
		public const int FINISH_DV = 5;				//ΔＶ終了
		public const int FINISH_DTDT = 6;				//ｄｔ／ｄｔ終了
		public const int FINISH_MAXTEMP = 7;				//最大温度
		public const int FINISH_PATTERNTIME = 8;				//パルスパターン時間
		public const int FINISH_CCLIMIT = 9;				//過渡現象ｃｃ－ｌｉｍｉｔ
		public const int FINISH_MAXOFFTIME = 10;				//過渡現象最大オフタイム
		public const int FINISH_MAXVOLT = 11;				//過渡現象最大電圧
		public const int FINISH_PATTERNEND = 12;				//パルスパターン終了
		public const int FINISH_STOP = 50;
		#endregion ************************************************************************************
	}
}
