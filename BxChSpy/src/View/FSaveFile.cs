/*
 * Writes the table rows to a UTF-8 text file in batches under FProgress. SetData fixes the source
 * table, path, separator and row count, and Init resets progress. Each DoWork call then writes up
 * to ProcUnit rows from progress.Value onward, optionally followed by each row's decoded parameter
 * tree.
 */
using System;
using System.Text;
using MelmeVo.ChSpy;
using BxChSpy.Model;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace BxChSpy.View
{
	public class FSaveFile : FProgress
	{
		private const int ProcUnit = 100;
		private CTableModel _Table;
		private string _Path;
		private int _Max;
		private bool _SaveParam;

		private string _FileSep;

		public FSaveFile()
		{
		}

		public void SetData(CTableModel table, string path, string fileSep, bool saveParam)
		{
			_Table = table;
			_Path = path;
			_FileSep = fileSep;
			// The row count is taken now, so rows added after SetData are not saved.
			_Max = _Table.Table.Rows.Count;
			_SaveParam = saveParam;
		}

		protected override void Init(ref CProgress progress)
		{
			InitProgress(0, _Max, 0, "");
			progress.Value = 0;
			progress.Msg = string.Format("Progress {0}/{1}", 0, _Max);
		}

		protected override void DoWork(ref CProgress progress)
		{
			// With 250 rows, successive calls write 100, 100 and 50 rows, and Completed then turns
			// true.
			int loop = _Max - progress.Value;
			loop = Math.Min(ProcUnit, loop);

			TreeNode[] nodes;
			DataRow row;
			string line;

			// The first batch replaces any existing file at _Path; later batches append to it.
			using (StreamWriter sw = new StreamWriter(_Path, 0 < progress.Value, Encoding.UTF8))
			{
				for (int i = 0; i < loop; i++)
				{
					row = _Table.Table.Rows[progress.Value];
					line = _Table.CnvRowToStringLine(row, _FileSep);
					sw.WriteLine(line);
					if (_SaveParam)
					{
						nodes = _Table.CreateTreeNode(row);
						if (null != nodes && 0 < nodes.Length)
						{
							foreach (TreeNode node in nodes)
							{
								// Top-level nodes get one separator in front, and each deeper
								// level adds another.
								WriteTreeNode(sw, node, _FileSep, _FileSep);
							}
						}
					}
					progress.Value++;
				}
				sw.Close();
			}

			//状態の更新
			progress.Msg = string.Format("Progress {0}/{1}", progress.Value, _Max);
			progress.Completed = (progress.Value == _Max);
		}

		private void WriteTreeNode(StreamWriter sw, TreeNode node, string prefix, string fileSep)
		{
			sw.WriteLine("{0}{1}", prefix, node.Text);
			if (0 < node.Nodes.Count)
			{
				foreach (TreeNode item in node.Nodes)
				{
					WriteTreeNode(sw, item, prefix + fileSep, fileSep);
				}
			}
		}
	}
}
