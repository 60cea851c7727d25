using System;
using System.Data;
using BxChSpy.Model;

namespace BxChSpy.View
{
	/// <summary>
	/// 再解析処理。テーブルの全行を現在のパーサーで解析し直す
	/// </summary>
	public class FReAnalysis : FProgress
	{
		private const int ProcUnit = 100;
		private CTableModel _Table;
		private int _Max;

		public FReAnalysis()
		{
		}

		public void SetData(CTableModel table)
		{
			_Table = table;
			_Max = _Table.Table.Rows.Count;
		}

		protected override void Init(ref CProgress progress)
		{
			// Rows are set again from the first one, so the Command/Readback pairing and the time
			// base start over.
			_Table.ClearForReAnalysis();
			InitProgress(0, _Max, 0, "");
			progress.Value = 0;
			progress.Msg = string.Format("Progress {0}/{1}", 0, _Max);
		}

		protected override void DoWork(ref CProgress progress)
		{
			int loop = Math.Min(ProcUnit, _Max - progress.Value);
			for (int i = 0; i < loop; i++)
			{
				DataRow row = _Table.Table.Rows[progress.Value];
				_Table.ReAnalysis(row);
				progress.Value++;
			}
			progress.Msg = string.Format("Progress {0}/{1}", progress.Value, _Max);
			progress.Completed = (progress.Value == _Max);
		}
	}
}
