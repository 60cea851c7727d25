/*
 * Keeps the capture log as a DataTable with one row per ChSpy event and ties rows to the loaded
 * parser definitions. Events enter through AddRow, where SetRow fills every column and
 * AnalysisInfo names the event. A receive row takes its name from the parser matched by the latest
 * send row, so rows must arrive in capture order. Rows can also be loaded from text lines, rebuilt
 * with ReAnalysis, written out as separated text, or decoded into tree nodes. SetParsers must be
 * called before any event row is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelmeVo.ChSpy;
using System.Windows.Forms;
using System.Data;

namespace BxChSpy.Model
{
	/// <summary>
	/// データテーブルをハンドリングするモデル
	/// </summary>
	public class CTableModel
	{
		/// <summary>
		/// The columns are shared statics, and a DataColumn can belong to only one DataTable, so
		/// only one CTableModel can add them.
		/// </summary>
		public static DataColumn DataColNo = new DataColumn("No", typeof(System.UInt64));
		public static DataColumn DataColTime = new DataColumn("Time");
		public static DataColumn DataColTimeDiff = new DataColumn("TimeDiff");
		public static DataColumn DataColTrans = new DataColumn("Trans");
		public static DataColumn DataColProc = new DataColumn("Proc");
		public static DataColumn DataColSrc = new DataColumn("Src");
		public static DataColumn DataColDst = new DataColumn("Dst");
		public static DataColumn DataColInfo = new DataColumn("Info");
		public static DataColumn DataColData = new DataColumn("Data");
		public static DataColumn[] Columns = new DataColumn[]
		{
			DataColNo, DataColTime, DataColTimeDiff, DataColTrans, DataColProc, DataColSrc, DataColDst, DataColInfo, DataColData
		};

		private DataTable _Table;

		/// <summary>
		/// Time of the previous event row; DateTime.MinValue means there is none, and the next row
		/// then gets a zero TimeDiff.
		/// </summary>
		private DateTime _BeforeTime;
		/// <summary>
		/// Parser matched by the latest send event, reused to name the receive events that follow
		/// it.
		/// </summary>
		private CParser _CurrentParser;
		private CParsers _Parsers;

		public CTableModel()
		{
			_Table = new DataTable();
			_Table.Columns.AddRange(Columns);
		}

		/// <summary>
		/// 表示データをハンドリングするテーブル
		/// </summary>
		public DataTable Table
		{
			get
			{
				return _Table;
			}
		}

		/// <summary>
		/// パース済みコマンド・レスポンスリストのセット
		/// </summary>
		/// <param name="parsers"></param>
		public void SetParsers(CParsers parsers)
		{
			_Parsers = parsers;
		}

		/// <summary>
		/// データテーブルのクリア
		/// </summary>
		public void Clear()
		{
			_Table.Rows.Clear();
			ClearForReAnalysis();
		}

		/// <summary>
		/// Resets the send/receive pairing and the time chaining but keeps the rows, so ReAnalysis
		/// can walk the table again from its first row.
		/// </summary>
		public void ClearForReAnalysis()
		{
			_CurrentParser = null;
			_BeforeTime = DateTime.MinValue;
		}

		/// <summary>
		/// データの挿入
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public DataRow AddRow(CChSpyEventArgs obj)
		{
			DataRow row = _Table.NewRow();
			SetRow(obj, row);
			_Table.Rows.Add(row);
			_BeforeTime = obj.Time;
			return row;
		}

		/// <summary>
		/// データを区切り文字で分割し、カラム名と同じ要素を代入、それ以外は無視
		/// </summary>
		/// <param name="line"></param>
		/// <param name="sep"></param>
		public void AddRow(string line, string sep)
		{
			DataRow row = _Table.NewRow();
			string[] splits = null;
			string pattern = "";
			// Each character of sep splits on its own. An item fills the first column whose
			// Caption followed by "=" appears in it, so "No=5" stores 5 in No, and items matching
			// no column are dropped. No analysis runs here, and _BeforeTime is unchanged.
			splits = line.Split(sep.ToCharArray());
			foreach (string item in splits)
			{
				foreach (DataColumn col in _Table.Columns)
				{
					pattern = col.Caption + "=";
					if (0 <= item.IndexOf(pattern))
					{
						row[col] = item.Replace(pattern, "");
						break;
					}
				}
			}
			_Table.Rows.Add(row);
		}

		public void ReAnalysis(DataRow row)
		{
			// TimeDiff is not passed, and SetRow recomputes it from _BeforeTime. Call
			// ClearForReAnalysis first and feed the rows in table order.
			string[] splits = CnvRowToStringArray(row);
			CChSpyEventArgs obj = CChSpyEventArgs.Parse(splits);
			SetRow(obj, row);
			_BeforeTime = obj.Time;
		}

		/// <summary>
		/// データテーブルの1行を、文字列の配列にして返す
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public string[] CnvRowToStringArray(DataRow row)
		{
			List<string> list = new List<string>();
			// This order is what CChSpyEventArgs.Parse receives in ReAnalysis.
			list.Add(row[DataColNo].ToString());
			list.Add(row[DataColTime].ToString());
			list.Add(row[DataColTrans].ToString());
			list.Add(row[DataColProc].ToString());
			list.Add(row[DataColSrc].ToString());
			list.Add(row[DataColDst].ToString());
			list.Add(row[DataColInfo].ToString());
			list.Add(row[DataColData].ToString());
			return list.ToArray();
		}

		/// <summary>
		/// 指定区切り文字で列を結合して返す
		/// </summary>
		/// <param name="row"></param>
		/// <param name="sep"></param>
		/// <returns></returns>
		public string CnvRowToStringLine(DataRow row, string sep)
		{
			StringBuilder sb = new StringBuilder();
			foreach (DataColumn item in Columns)
			{
				sb.AppendFormat("{0}={1}{2}", item.Caption, row[item], sep);
			}
			// Trims one character, the separator after the last column.
			sb.Length -= 1;
			return sb.ToString();
		}

		/// <summary>
		/// パース情報によるツリーの生成
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public TreeNode[] CreateTreeNode(DataRow row)
		{
			TreeNode[] res = null;
			IAnalysis parser;
			byte[] code;

			// Expects Proc, Info and Data to hold strings. The result is null for other proc
			// types, for Info names with no definition such as "Unknown", and for empty Data.
			EChSpyProcType proc = (EChSpyProcType)Enum.Parse(typeof(EChSpyProcType), (string)row[DataColProc]);
			switch (proc)
			{
				case EChSpyProcType.SEND:
					parser = _Parsers.GetCommand((string)row[DataColInfo]);
					break;
				case EChSpyProcType.RECV:
					parser = _Parsers.GetReadback((string)row[DataColInfo]);
					break;
				default:
					parser = null;
					break;
			}
			if (parser != null && "" != (string)row[DataColData])
			{
				code = CChSpyEventArgs.FromHexString((string)row[DataColData]);
				res = parser.Analysis(code);
			}
			return res;
		}

		/// <summary>
		/// データテーブルへのデータセット
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="row"></param>
		private void SetRow(CChSpyEventArgs obj, DataRow row)
		{
			AnalysisInfo(obj);
			row[DataColNo] = obj.No.ToString();
			// A millisecond value of 7 is appended as ".007".
			row[DataColTime] = string.Format("{0}.{1:000}", obj.Time.ToString(), obj.Time.Millisecond);
			TimeSpan diff;
			if (DateTime.MinValue != _BeforeTime)
			{
				diff = obj.Time - _BeforeTime;
			}
			else
			{
				diff = TimeSpan.Zero;
			}
			row[DataColTimeDiff] = diff.ToString();
			row[DataColTrans] = obj.TransType.ToString();
			row[DataColProc] = obj.ProcType.ToString();
			row[DataColSrc] = obj.Src.ToString();
			row[DataColDst] = obj.Dst.ToString();
			row[DataColInfo] = obj.Info;
			StringBuilder sb = new StringBuilder();
			// Bytes are written as uppercase hex pairs, so {0x0A,0xFF} becomes "0AFF".
			if (0 < obj.DataLen)
			{
				foreach (byte item in obj.Data)
				{
					sb.AppendFormat("{0:X2}", item);
				}
			}
			row[DataColData] = sb.ToString();
		}

		/// <summary>
		/// パース情報からInfo要素を取り出し行情報にセット
		/// </summary>
		/// <returns></returns>
		private void AnalysisInfo(CChSpyEventArgs args)
		{
			// Writes the name into args.Info, which SetRow then copies to the Info column. Proc
			// types other than send and receive keep whatever Info they had.
			switch (args.ProcType)
			{
				case EChSpyProcType.SEND:
					_CurrentParser = _Parsers.GetParser(args);
					if (_CurrentParser != null)
					{
						args.Info = _CurrentParser.Command.Info;
					}
					else
					{
						//parserが取得できない場合は"Unknown"をセット
						args.Info = "Unknown";
					}
					break;
				case EChSpyProcType.RECV:
					if (_CurrentParser != null)
					{
						args.Info = _CurrentParser.Readback.Info;
					}
					else
					{
						//parserが取得できない場合は"Unknown"をセット
						args.Info = "Unknown";
					}
					break;
			}
		}
	}
}
