using System;
using System.Drawing;
using System.Windows.Forms;

namespace BxChSpy.View
{
	/// <summary>
	/// 1 行の詳細ウィンドウ(ダブルクリックで開く)
	/// </summary>
	public class FDetail : Form
	{
		private UDetail _UDetail;
		private ulong _No;

		public FDetail()
		{
			_UDetail = new UDetail();
			_UDetail.Dock = DockStyle.Fill;
			this.Controls.Add(_UDetail);
			this.ClientSize = new Size(400, 500);
			this.Font = new Font("Tahoma", 9F);
			this.Text = "Detail";
		}

		/// <summary>
		/// 表示している行の No
		/// </summary>
		public ulong No
		{
			get { return _No; }
		}

		public void SetData(ulong no, string info, string data, TreeNode[] tree)
		{
			_No = no;
			this.Text = string.Format("No.{0} {1}", no, info);
			_UDetail.SetData(data, tree);
		}
	}
}
