/*
 * Times a sequence of processing steps into one string-keyed row whose keys are column names. The
 * row holds the Start arguments, up to 15 cumulative lap times in milliseconds, the total time, a
 * timestamp and an error text. Start turns measurement on only when a file exists at Path, builds
 * a fresh row and restarts the stopwatch; Lap and Stop do nothing while it is off. Stop completes
 * the row and passes it to Insert, which builds a comma-separated column list and a quoted value
 * list from the non-empty fields. State lives in instance fields shared through Singleton, so
 * calls must come in the order Start, Lap, Stop.
 */
namespace MelmeVo
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Diagnostics;
	using System.IO;
	using System.Security.AccessControl;
	using System.Security.Principal;

	/// <summary>
	/// タイマークラス
	/// 自由な命名をしたいのでローカルメソッドもUpperCamelをあえて使っている
	/// </summary>
	public class CMyStopWatch
	{
		// 列の定義
		public static string KeyId = "COL_ID";	// CREATE時のみ利用
		public static string KeyEventCode = "COL_EVENT_CODE";
		public static string KeySeqNo = "COL_SEQ_NO";
		public static string KeyRepNo = "COL_REP_NO";
		public static string KeyProfNo = "COL_PROF_NO";
		public static string KeyName = "COL_NAME";
		public static string KeyLastDate = "COL_LAST_DATE";
		public static string KeyTotalTime = "COL_TIME";
		public static string KeyErr = "COL_ERR";
		public static string KeyLap1 = "COL_LAP1";
		public static string KeyLap2 = "COL_LAP2";
		public static string KeyLap3 = "COL_LAP3";
		public static string KeyLap4 = "COL_LAP4";
		public static string KeyLap5 = "COL_LAP5";
		public static string KeyLap6 = "COL_LAP6";
		public static string KeyLap7 = "COL_LAP7";
		public static string KeyLap8 = "COL_LAP8";
		public static string KeyLap9 = "COL_LAP9";
		public static string KeyLap10 = "COL_LAP10";
		public static string KeyLap11 = "COL_LAP11";
		public static string KeyLap12 = "COL_LAP12";
		public static string KeyLap13 = "COL_LAP13";
		public static string KeyLap14 = "COL_LAP14";
		public static string KeyLap15 = "COL_LAP15";

		public static readonly CMyStopWatch Singleton = new CMyStopWatch("MonUpdateLog.db");

		/// <summary>
		/// Lap columns in order; the array length of 15 caps how many laps are recorded.
		/// </summary>
		private string[] _Laps =new string[]{
			KeyLap1,
			KeyLap2,
			KeyLap3,
			KeyLap4,
			KeyLap5,
			KeyLap6,
			KeyLap7,
			KeyLap8,
			KeyLap9,
			KeyLap10,
			KeyLap11,
			KeyLap12,
			KeyLap13,
			KeyLap14,
			KeyLap15,
		};

		/// <summary>
		/// Ａｄｏ・ｎｅｔ　用の文字列クラス
		/// </summary>
		private Dictionary<string, string> _Record;
		private string _Path = ""; //DB保存先（実行時に初期化）
		private Stopwatch _Watch = new Stopwatch();
		private bool _Enable;
		private int _Lap;

		#region ファイル入出力
		/// <summary>開始処理</summary>
		private void Open()
		{
			// Re-evaluated on every Start: if the file is absent, the whole Start/Lap/Stop cycle
			// does nothing and _Record is left as it was.
			this._Enable = false;

			if (File.Exists(this._Path)) this._Enable = true;

		}

		/// <summary>終了処理</summary>
		private void Close()
		{
		}
		#endregion ファイル入出力

		#region 補助メソッド
		/// <summary>Ｄｉｃｔｉｏｎａｒｙ行を作る</summary>
		private Dictionary<string, string> CreateRow()
		{
			// Every column except the ID starts as an empty string, and Insert skips empty values,
			// so unused laps and an empty error are left out.
			Dictionary<string, string> retval = new Dictionary<string,string>();

			//COL_IDは数値設定のためINSERT時にはスルー
			retval.Add(KeyEventCode, "");
			retval.Add(KeySeqNo, "");
			retval.Add(KeyRepNo, "");
			retval.Add(KeyProfNo, "");
			retval.Add(KeyName, "");
			retval.Add(KeyLastDate, "");
			retval.Add(KeyTotalTime, "");
			retval.Add(KeyErr, "");
			foreach (string key in _Laps)
			{
				retval.Add(key, "");
			}
			
			return retval;
		}

		/// <summary>テーブルに行を挿入する</summary>
		private void Insert()
		{
			StringBuilder sbCol = new StringBuilder();
			StringBuilder sbVal = new StringBuilder();
			foreach (string col in _Record.Keys)
			{
				// Only non-empty fields become columns; each value is wrapped in single quotes
				// exactly as stored.
				if("" != _Record[col])
				{
					sbCol.AppendFormat("{0},", col);
					sbVal.AppendFormat("'{0}',", _Record[col]);
				}
			}
			// Stop always fills the total time and date before calling Insert, so at least one
			// pair exists and there is a trailing comma to trim.
			sbCol.Length -= 1;						//末尾のカンマを削る
			sbVal.Length -= 1;						//末尾のカンマを削る
		}

		/// <summary>ＤＢ登録用文字列の変換</summary>
		/// <param name="time"></param>
		/// <returns></returns>
		private string CnvTimeToStr(long time)
		{
			string retval = time.ToString();	//タイマーでは精度が足りないのでおとなしくmsecで保存する
			return retval;
		}
		#endregion 補助メソッド

		#region コンストラクタ・プロパティ
		/// <summary>
		/// Only sets the path; whether the file exists is checked again on each Start.
		/// </summary>
		public CMyStopWatch(string outFileName)
		{
            // BPC用のディレクトリ。
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Dorvatix\\SD007-BPC_V2";
            this._Path = path + "\\" + outFileName;
		}
		public string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}
		#endregion コンストラクタ・プロパティ


		/// <summary>
		/// タイム測定スタート
		/// </summary>
		/// <param name="code">測定対象のイベントコード</param>
		public void Start(string code, string seq, string rep, string prof, string profName)
		{
			this.Open();
			if (this._Enable)
			{
				this._Record = this.CreateRow();
				// _Lap indexes _Laps, so 0 means the next Lap call fills COL_LAP1.
				this._Lap = 0;							//"1周目"から始まるよ

				this._Record[KeyEventCode] = code;
				this._Record[KeySeqNo] = seq;
				this._Record[KeyRepNo] = rep;
				this._Record[KeyProfNo] = prof;
				this._Record[KeyName] = profName;

				this._Watch.Reset();
				this._Watch.Start();
			}
		}

		/// <summary>
		/// ラップ記録（なるべく処理の直前で記録：一番最初のラップは処理の直後で記録：よって必ず最後のラップをつけておくこと）
		/// </summary>
		public void Lap()
		{
			// Calls after the 15th lap are ignored; for example, a 16th Lap leaves the row
			// unchanged.
			if (this._Enable && this._Lap < this._Laps.Length)			//決めた数以上はハンドルしない
			{
				// The stopwatch is not reset between laps, so each value is the elapsed time since
				// Start, not the gap since the previous lap; for example, laps taken at 40 ms and
				// 95 ms store "40" and "95".
				this._Record[this._Laps[this._Lap]] = this.CnvTimeToStr(this._Watch.ElapsedMilliseconds);
				this._Lap++;
			}
		}

		/// <summary>
		/// タイム測定終了（リコール直後にコールだよ）
		/// </summary>
		public void Stop(string err)
		{
			if (this._Enable)
			{
				this._Watch.Stop();
				this._Record[KeyTotalTime] = this.CnvTimeToStr(this._Watch.ElapsedMilliseconds);
				// Uses the current culture's default date and time format.
				this._Record[KeyLastDate] = DateTime.Now.ToString(); ;

				// An empty err leaves COL_ERR as an empty string, so Insert omits that column.
				if ("" != err)
				{
					this._Record[KeyErr] = err;
				}

				if (this._Enable) this.Insert();
				this.Close();
			}
		}
	}
}
