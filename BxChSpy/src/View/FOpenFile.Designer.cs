using System;
using System.Text;
using System.Windows.Forms;

namespace BxChSpy.View
{
	/// <summary>
	/// ファイルオープン処理
	/// </summary>
	public class FOpenFile : FProgress
	{
		const int ProcUnit = 100;

		public FOpenFile()
		{
		}

		// ================================================== 
		// method 
		// ================================================== 

		public int LineCount { get { return _LineCount; } }

		/// <summary>
		/// 処理に必要な引数の設定
		/// </summary>
		/// <param name="table">追加先のテーブル</param>
		/// <param name="path">取込対象ファイルパス</param>
		/// <param name="fileSep">区切り文字</param>
		public void SetData(BxChSpy.Model.CTableModel table
			, string path, string fileSep)
		{
			_Table = table;
			_Path = path;
			_FileSep = fileSep;
		}

		/// <summary>
		/// 処理開始前の初期化処理
		/// </summary>
		/// <param name="progress"></param>
		protected override void Init(ref CProgress progress)
		{
			_Lines = System.IO.File.ReadAllLines(_Path, System.Text.Encoding.UTF8);
			_LineCount = 0;

			InitProgress(0, _Lines.Length, 0, "");

			progress.Value = 0;
			progress.Msg = string.Format("Progress {0}/{1}", 0, _Lines.Length);
		}

		/// <summary>
		/// ワーク
		/// </summary>
		/// <param name="progress"></param>
		protected override void DoWork(ref CProgress progress)
		{
			int remaCount = _Lines.Length - progress.Value;
			int add = Math.Min(ProcUnit, remaCount);
			string line;

			for (int i = 0; i < add; i++)
			{
				line = _Lines[progress.Value];

				//空行の場合があるので、ここで除去
				if ("" != line && 0 < line.IndexOf(_FileSep))
				{
					_Table.AddRow(line, _FileSep);
					_LineCount++;
				}
				progress.Value++;
			}

			progress.Msg = string.Format("Progress {0}/{1}", progress.Value, _Lines.Length);
			progress.Completed = (progress.Value == _Lines.Length);
		}

		// ================================================== 
		// member 
		// ================================================== 
		private Model.CTableModel _Table;
		private string _Path;
		private string _FileSep;
		private string[] _Lines;
		private int _LineCount;
	}

}
