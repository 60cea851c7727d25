using System;
using System.Drawing;
using System.Windows.Forms;
using BxChSpy.Model;

namespace BxChSpy.View
{
	/// <summary>
	/// 読み込んだパーサー定義(Parser.xml)の一覧
	/// </summary>
	public class FParsers : Form
	{
		private TreeView _Tree;

		public FParsers()
		{
			_Tree = new TreeView();
			_Tree.Dock = DockStyle.Fill;
			this.Controls.Add(_Tree);
			this.ClientSize = new Size(600, 500);
			this.Font = new Font("Tahoma", 9F);
			this.Text = "Parsers";
		}

		public void SetParsers(CParsers parsers)
		{
			this.Text = string.Format("Parsers - {0}", parsers.FullPath);
			_Tree.Nodes.Clear();
			_Tree.Nodes.AddRange(parsers.CreateTreeNode());
		}
	}
}
