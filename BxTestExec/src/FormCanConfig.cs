using System;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;
using PfxControl;

namespace BxTestExec
{
    /// <summary>
    /// CAN 設定画面。CAN ツールのアドレスとポートを設定して接続し、CAN を使うチャンネルを選ぶ。
    /// </summary>
    public class FormCanConfig : Form
    {
        /// <summary>
        /// This is the caller's object, so every change made here takes effect on it at once; the
        /// form has no OK step.
        /// </summary>
        private CANConnect _can;

        private Label labelAddress;
        private TextBox[] textAddress;
        private Label labelPort;
        private TextBox textPort;
        private Label labelCh;
        private ComboBox comboCh;
        private Label labelStatus;
        private TextBox textStatus;
        private Button buttonConnect;
        private Button buttonClose;

        public FormCanConfig(CANConnect can)
        {
            _can = can;
            InitializeComponent();
        }

        /// <summary>
        /// The selected channel is set from ConnectCh before the change handler is attached, so
        /// building the form does not write the value back.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAddress = new Label();
            this.textAddress = new TextBox[4];
            this.labelPort = new Label();
            this.textPort = new TextBox();
            this.labelCh = new Label();
            this.comboCh = new ComboBox();
            this.labelStatus = new Label();
            this.textStatus = new TextBox();
            this.buttonConnect = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();

            this.labelAddress.Text = "IP address";
            this.labelAddress.Location = new Point(12, 15);
            this.labelAddress.Size = new Size(90, 20);
            string[] localhost = { "127", "0", "0", "1" };
            for (int i = 0; i < this.textAddress.Length; i++)
            {
                this.textAddress[i] = new TextBox();
                this.textAddress[i].Text = localhost[i];
                this.textAddress[i].MaxLength = 3;
                this.textAddress[i].Location = new Point(110 + i * 50, 12);
                this.textAddress[i].Size = new Size(42, 21);
                this.Controls.Add(this.textAddress[i]);
            }

            this.labelPort.Text = "Port";
            this.labelPort.Location = new Point(12, 45);
            this.labelPort.Size = new Size(90, 20);
            this.textPort.Text = "8000";
            this.textPort.Location = new Point(110, 42);
            this.textPort.Size = new Size(60, 21);

            this.labelCh.Text = "Channel";
            this.labelCh.Location = new Point(12, 75);
            this.labelCh.Size = new Size(90, 20);
            this.comboCh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCh.Location = new Point(110, 72);
            this.comboCh.Size = new Size(100, 21);
            this.comboCh.Items.Add("None");
            for (int ch = 0; ch < GlobalInfo.MaxCh; ch++)
            {
                this.comboCh.Items.Add("Ch" + (ch + 1).ToString());
            }
            this.comboCh.SelectedIndex = _can.ConnectCh + 1;
            this.comboCh.SelectedIndexChanged += new EventHandler(this.comboCh_SelectedIndexChanged);

            this.labelStatus.Text = "Status";
            this.labelStatus.Location = new Point(12, 105);
            this.labelStatus.Size = new Size(90, 20);
            this.textStatus.ReadOnly = true;
            this.textStatus.Location = new Point(110, 102);
            this.textStatus.Size = new Size(192, 21);

            this.buttonConnect.Text = "Connect";
            this.buttonConnect.Location = new Point(146, 140);
            this.buttonConnect.Size = new Size(75, 25);
            this.buttonConnect.Click += new EventHandler(this.buttonConnect_Click);
            this.buttonClose.Text = "Close";
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(227, 140);
            this.buttonClose.Size = new Size(75, 25);

            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(318, 177);
            this.Controls.AddRange(new Control[] { this.labelAddress, this.labelPort, this.textPort, this.labelCh,
                this.comboCh, this.labelStatus, this.textStatus, this.buttonConnect, this.buttonClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CAN Configuration";
            this.Load += new EventHandler(this.FormCanConfig_Load);
            this.ResumeLayout(false);
        }

        private void FormCanConfig_Load(object sender, EventArgs e)
        {
            this.textStatus.Text = _can.IsConected ? "Connect" : "";
        }

        /// <summary>
        /// 入力したアドレスで接続する。数値でない入力は設定しない。
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                _can.SetAddress(this.textAddress[0].Text, this.textAddress[1].Text, this.textAddress[2].Text,
                    this.textAddress[3].Text, this.textPort.Text);
            }
            catch (Exception)
            {
                // Any exception from SetAddress, such as a non-numeric octet, shows an error and
                // returns before Connect is tried.
                new BxTestCond.FormDialog(MelmeVo.msgtxt.DIALOG_ERROR, MelmeVo.msgtxt.ERROR_INPUT_VALUE_SETTING, 0, "CAN").ShowDialog();
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            string result = _can.Connect();
            this.Cursor = Cursors.Default;
            // A non-null string from Connect is shown as it is; otherwise the box shows "Connect"
            // or stays empty, depending on IsConected.
            this.textStatus.Text = (result != null) ? result : (_can.IsConected ? "Connect" : "");
        }

        /// <summary>
        /// Example: choosing "Ch3" (index 3) sets ConnectCh to 2, and "None" sets it to -1.
        /// </summary>
        private void comboCh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 先頭の "None" は CAN を使うチャンネルなし
            _can.ConnectCh = this.comboCh.SelectedIndex - 1;
        }
    }
}
