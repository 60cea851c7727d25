using System;
using System.Drawing;
using System.Windows.Forms;

namespace BxChSpy.View
{
	/// <summary>
	/// 進捗ダイアログ。表示後に Init を一度、Completed になるまで DoWork を繰り返し呼ぶ。
	/// 完了で OK、Cancel ボタンか処理中の例外で Cancel を返して閉じる。
	/// </summary>
	public class FProgress : Form
	{
		private Label _LabMsg;
		private ProgressBar _Bar;
		private Button _BtnCancel;
		private Timer _Timer;
		private CProgress _Progress;

		public FProgress()
		{
			_LabMsg = new Label();
			_LabMsg.Location = new Point(12, 12);
			_LabMsg.Size = new Size(336, 20);

			_Bar = new ProgressBar();
			_Bar.Location = new Point(12, 36);
			_Bar.Size = new Size(336, 22);

			_BtnCancel = new Button();
			_BtnCancel.Text = "Cancel";
			_BtnCancel.Location = new Point(273, 68);
			_BtnCancel.Size = new Size(75, 25);
			_BtnCancel.DialogResult = DialogResult.Cancel;

			_Timer = new Timer();
			_Timer.Interval = 1;
			_Timer.Tick += this._Timer_Tick;

			this.Controls.Add(_LabMsg);
			this.Controls.Add(_Bar);
			this.Controls.Add(_BtnCancel);
			this.CancelButton = _BtnCancel;
			this.ClientSize = new Size(360, 105);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ChSpy";
			this.Shown += this.FProgress_Shown;
			this.FormClosing += this.FProgress_FormClosing;
		}

		/// <summary>
		/// 処理開始前の初期化処理
		/// </summary>
		protected virtual void Init(ref CProgress progress)
		{
		}

		/// <summary>
		/// 処理の一単位。全て終えたら progress.Completed を立てる
		/// </summary>
		protected virtual void DoWork(ref CProgress progress)
		{
			progress.Completed = true;
		}

		/// <summary>
		/// プログレスバーの範囲と表示の初期化
		/// </summary>
		protected void InitProgress(int min, int max, int value, string msg)
		{
			_Bar.Minimum = min;
			_Bar.Maximum = max;
			_Bar.Value = value;
			_LabMsg.Text = msg;
		}

		private void FProgress_Shown(object sender, EventArgs e)
		{
			_Progress = new CProgress();
			if (Run(true))
			{
				_Timer.Start();
			}
		}

		private void _Timer_Tick(object sender, EventArgs e)
		{
			_Timer.Stop();
			if (Run(false))
			{
				_Timer.Start();
			}
		}

		/// <summary>
		/// Init または DoWork を一回行い表示を更新する。続きがあれば true
		/// </summary>
		private bool Run(bool init)
		{
			try
			{
				if (init)
				{
					Init(ref _Progress);
				}
				else
				{
					DoWork(ref _Progress);
				}
			}
			catch (Exception er)
			{
				MessageBox.Show(er.Message, "ChSpy", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.Cancel;
				return false;
			}
			_Bar.Value = Math.Max(_Bar.Minimum, Math.Min(_Bar.Maximum, _Progress.Value));
			_LabMsg.Text = _Progress.Msg;
			if (!init && _Progress.Completed)
			{
				this.DialogResult = DialogResult.OK;
				return false;
			}
			return true;
		}

		private void FProgress_FormClosing(object sender, FormClosingEventArgs e)
		{
			_Timer.Stop();
		}
	}
}
