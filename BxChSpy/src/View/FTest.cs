using System;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo.ChSpy;

namespace BxChSpy.View
{
	/// <summary>
	/// 通信テスト。CChSpyClient で選択チャンネルに送信・受信のイベントを送り、スパイの受信を確かめる。
	/// CChSpyClient は作業フォルダに EnableChSpy ファイルがあるときだけ送る。
	/// </summary>
	public class FTest : Form
	{
		private ComboBox _CmbCh;
		private ComboBox _CmbTarget;
		private TextBox _TxtData;
		private Button _BtnSend;
		private Button _BtnRecv;
		private CChSpyClient _Client;
		private int _ClientCh;

		public FTest()
		{
			_CmbCh = new ComboBox();
			_CmbCh.DropDownStyle = ComboBoxStyle.DropDownList;
			for (int i = 1; i <= 15; i++)
			{
				_CmbCh.Items.Add("Ch" + i);
			}
			_CmbCh.SelectedIndex = 0;
			_CmbCh.Location = new Point(12, 12);
			_CmbCh.Size = new Size(80, 22);

			_CmbTarget = new ComboBox();
			_CmbTarget.DropDownStyle = ComboBoxStyle.DropDownList;
			_CmbTarget.Items.AddRange(new object[] { EChSpyTargetType.PFX, EChSpyTargetType.SL01, EChSpyTargetType.CHAMBER });
			_CmbTarget.SelectedIndex = 0;
			_CmbTarget.Location = new Point(100, 12);
			_CmbTarget.Size = new Size(100, 22);

			_TxtData = new TextBox();
			_TxtData.Text = "8022";
			_TxtData.Location = new Point(12, 42);
			_TxtData.Size = new Size(356, 22);

			_BtnSend = new Button();
			_BtnSend.Text = "Send";
			_BtnSend.Location = new Point(212, 72);
			_BtnSend.Size = new Size(75, 25);
			_BtnSend.Click += this._BtnSend_Click;

			_BtnRecv = new Button();
			_BtnRecv.Text = "Recv";
			_BtnRecv.Location = new Point(293, 72);
			_BtnRecv.Size = new Size(75, 25);
			_BtnRecv.Click += this._BtnRecv_Click;

			this.Controls.AddRange(new Control[] { _CmbCh, _CmbTarget, _TxtData, _BtnSend, _BtnRecv });
			this.ClientSize = new Size(380, 109);
			this.Font = new Font("Tahoma", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Text = "Test";
			this.FormClosed += this.FTest_FormClosed;
		}

		private void _BtnSend_Click(object sender, EventArgs e)
		{
			SendTest(true);
		}

		private void _BtnRecv_Click(object sender, EventArgs e)
		{
			SendTest(false);
		}

		/// <summary>
		/// 16進文字列のデータを送信(TE から相手へ)または受信(相手から TE へ)として送る
		/// </summary>
		private void SendTest(bool send)
		{
			try
			{
				int ch = _CmbCh.SelectedIndex + 1;
				// The client binds its own port per channel, so it is made again when the channel
				// changes.
				if (_Client == null || _ClientCh != ch)
				{
					CloseClient();
					_Client = new CChSpyClient(ch);
					_ClientCh = ch;
				}
				byte[] data = CChSpyEventArgs.FromHexString(_TxtData.Text.Replace(" ", ""));
				EChSpyTargetType target = (EChSpyTargetType)_CmbTarget.SelectedItem;
				if (send)
				{
					_Client.Send(EChSpyTransType.TCP, target, data, data.Length);
				}
				else
				{
					_Client.Recv(EChSpyTransType.TCP, target, data, data.Length);
				}
			}
			catch (Exception er)
			{
				MessageBox.Show(er.Message, "ChSpy", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void CloseClient()
		{
			if (_Client != null)
			{
				_Client.Dispose();
				_Client = null;
			}
		}

		private void FTest_FormClosed(object sender, FormClosedEventArgs e)
		{
			CloseClient();
		}
	}
}
