using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BxChSpy.View
{
	/// <summary>
	/// 1 行の詳細。上に通信データの 16 進ダンプ、下にパーサーによる解析ツリー
	/// </summary>
	public class UDetail : UserControl
	{
		private SplitContainer _Split;
		private TextBox _TxtHex;
		private TreeView _Tree;

		public UDetail()
		{
			_TxtHex = new TextBox();
			_TxtHex.Multiline = true;
			_TxtHex.ReadOnly = true;
			_TxtHex.ScrollBars = ScrollBars.Both;
			_TxtHex.WordWrap = false;
			_TxtHex.Font = new Font(FontFamily.GenericMonospace, 9F);
			_TxtHex.Dock = DockStyle.Fill;

			_Tree = new TreeView();
			_Tree.Dock = DockStyle.Fill;

			_Split = new SplitContainer();
			_Split.Orientation = Orientation.Horizontal;
			_Split.Dock = DockStyle.Fill;
			_Split.Panel1.Controls.Add(_TxtHex);
			_Split.Panel2.Controls.Add(_Tree);
			_Split.Size = new Size(311, 531);
			_Split.FixedPanel = FixedPanel.Panel1;
			_Split.SplitterDistance = 120;

			this.Controls.Add(_Split);
			this.Size = new Size(311, 531);
		}

		/// <summary>
		/// 表示データの設定
		/// </summary>
		/// <param name="hexData">通信データ(16進文字列)</param>
		/// <param name="tree">解析ツリー(無ければ null)</param>
		public void SetData(string hexData, TreeNode[] tree)
		{
			StringBuilder sb = new StringBuilder();
			// 8 bytes a line, each line headed by its offset.
			for (int i = 0; i < hexData.Length / 2; i++)
			{
				if (i % 8 == 0)
				{
					if (0 < i)
					{
						sb.AppendLine();
					}
					sb.AppendFormat("{0:X4}:", i);
				}
				sb.Append(' ').Append(hexData, i * 2, 2);
			}
			_TxtHex.Text = sb.ToString();

			_Tree.BeginUpdate();
			_Tree.Nodes.Clear();
			if (tree != null)
			{
				_Tree.Nodes.AddRange(tree);
				_Tree.ExpandAll();
			}
			_Tree.EndUpdate();
		}
	}
}
