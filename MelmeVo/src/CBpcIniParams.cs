/*
 * Loads a few watchdog-timeout and threshold limits, all kept as strings, from an INI file in the
 * per-user application data folder. The constructor binds an IniFile to a fixed path, writes the
 * default set only when the file does not exist, then reads each key into the Commands and
 * Threshold members. Every read goes through ReadKey, which assigns the default back for any key
 * found null or empty, so missing keys are filled in as they are read.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace MelmeVo
{
	public class CBpcIniParams
	{
		IniFile cIni;
		/// <summary>
		/// Static, so every instance uses the same file: the application data folder plus a fixed
		/// subfolder and BpcParams.ini.
		/// </summary>
		static string _strIniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\" + "BpcParams.ini";

		public TeCommands Commands;
		public BpcThreshold Threshold;

		public CBpcIniParams()
		{
			cIni = new IniFile(_strIniFilePath);
			// Defaults are written before the first read, so a first run reads back exactly the
			// default values.
			if( !File.Exists(_strIniFilePath) ){
				WriteDefaultParameters();
			}
			ReadParameters();
		}

		public string IniFilePath
		{
			get { return _strIniFilePath; }
		}


		/// <summary>
		/// 初期値の定義
		/// </summary>
		private bool WriteDefaultParameters()
		{
			//各処理部のコマンド、動作、レスポンスの監視用タイムアウト
			cIni["Commands", "SetMon2WDT_Timeout"] = "30";

			//最大測定ポイント数を設定
			cIni["Threshold", "LimitMeasPoint"] = "100000";
			//同一ｃｈデータのｓｏｒｔ処理をする際の最大データ数を設定（データ数がこの設定値を超える場合は速度優先sortを実行する）
			cIni["Threshold", "SortIntervalLimit"] = "2048";
			//モニタリングデータ受信用の接続ソケット作成時の制限値（ｆｒａｍｅ数を指定する）
			cIni["Threshold", "MonDataRecvdLimit"] = "500";
			return true;
		}

		/// <summary>
		/// 設定されているパラメータを初期化ファイルに書き込む
		/// </summary>
		private bool WriteParameters()
		{
			// Writes the current string values back under the same sections and keys that
			// ReadParameters reads.
			cIni["Commands", "SetMon2WDT_Timeout"] = Commands.SetMon2WDT_Timeout;

			cIni["Threshold", "LimitMeasPoint"] = Threshold.LimitMeasPoint;
			cIni["Threshold", "SortIntervalLimit"] = Threshold.SortIntervalLimit;
			cIni["Threshold", "MonDataRecvdLimit"] = Threshold.MonDataRecvdLimit;

			return true;
		}

		/// <summary>
		/// パラメータを初期化ファイルから読み込んで設定
		/// </summary>
		private bool ReadParameters()
		{
			string strSection = "";

			strSection = "Commands";
			// The fallback strings passed here must stay equal to the ones in
			// WriteDefaultParameters, or a fresh file and a repaired key would end up with
			// different values.
			Commands.SetMon2WDT_Timeout = ReadKey(strSection, "SetMon2WDT_Timeout", "30");

			strSection = "Threshold";
			Threshold.LimitMeasPoint = ReadKey(strSection, "LimitMeasPoint", "100000");
			Threshold.SortIntervalLimit = ReadKey(strSection, "SortIntervalLimit", "2048");
			Threshold.MonDataRecvdLimit = ReadKey(strSection, "MonDataRecvdLimit", "500");

			return true;
		}

		/// <summary>
		/// パラメータの初期化ファイル
		/// </summary>
		/// <param name="strSection">初期化セクション情報</param>
		/// <param name="strKey">検索キー</param>
		/// <param name="strDefault">未指定時の初期値</param>
		/// <returns>パラメータ値</returns>
		private string ReadKey(string strSection, string strKey, string strDefault)
		{
			string strReturn = "";

			strReturn = cIni[strSection,strKey];
			// Null and empty both count as missing. For example, an empty LimitMeasPoint is set to
			// "100000" in the INI, and that string is returned.
			if (String.IsNullOrEmpty(strReturn))
			{
				cIni[strSection,strKey] = strDefault;
				strReturn = strDefault;
			}
			return strReturn;
		}

	}

}
