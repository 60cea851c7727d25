/*
 * Edits the LAN settings of the first chambers in a passed ChamberLanSettings, one row per chamber
 * with an enable box, an IP address and a port. The row count is fixed in the constructor and
 * drives the layout. OK checks every row and copies all rows back into the same object only when
 * all are valid.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PfxControl;

namespace BxIoConfig
{
    /// <summary>
    /// 恒温槽の LAN 接続設定（恒温槽 1 から chIndex 台目まで）。OK で渡された設定に書き戻す。
    /// ファイル（ChamberLANSettings.xml）へは FormMain が終了時に保存する。
    /// </summary>
    public class FormChamberLanSettings : Form
    {
        private readonly ChamberLanSettings _settings;
        private readonly int _count;
        private CheckBox[] chkEnable;
        private TextBox[] txtIpAddress;
        private TextBox[] txtPortNumber;
        private ErrorProvider epInput;
        private Button buttonOK;
        private Button buttonCancel;

        public FormChamberLanSettings(int chIndex, ChamberLanSettings chamberLanSettings)
        {
            _settings = chamberLanSettings;
            // The count is clamped to 0..IpAddress.Length, e.g. chIndex 6 with 4 addresses gives 4
            // rows; ChamberName, EnableLanConnection and PortNumber must be at least as long.
            _count = Math.Max(0, Math.Min(chIndex, _settings.IpAddress.Length));
            InitializeComponent();
        }

        /// <summary>
        /// This needs _count, so it runs after the constructor sets it; rows are 28 pixels apart,
        /// and with 3 rows the buttons sit at y 126.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkEnable = new CheckBox[_count];
            this.txtIpAddress = new TextBox[_count];
            this.txtPortNumber = new TextBox[_count];
            this.epInput = new ErrorProvider();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.Controls.Add(new Label { Text = "IP address", Location = new Point(140, 12), AutoSize = true });
            this.Controls.Add(new Label { Text = "Port", Location = new Point(310, 12), AutoSize = true });
            for (int i = 0; i < _count; i++)
            {
                int y = 34 + i * 28;
                this.chkEnable[i] = new CheckBox { Text = _settings.ChamberName[i], Location = new Point(12, y), Size = new Size(120, 22),
                    Checked = _settings.EnableLanConnection[i] };
                this.txtIpAddress[i] = new TextBox { Text = _settings.IpAddress[i], Location = new Point(140, y), Size = new Size(140, 20) };
                this.txtPortNumber[i] = new TextBox { Text = _settings.PortNumber[i], Location = new Point(310, y), Size = new Size(70, 20) };
                this.Controls.AddRange(new Control[] { this.chkEnable[i], this.txtIpAddress[i], this.txtPortNumber[i] });
            }

            int yButton = 42 + _count * 28;
            this.buttonOK.Text = "OK";
            this.buttonOK.Location = new Point(234, yButton);
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(315, yButton);
            this.buttonCancel.Size = new Size(75, 25);
            this.Controls.AddRange(new Control[] { this.buttonOK, this.buttonCancel });

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(402, yButton + 37);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Chamber LAN Settings";
            this.ResumeLayout(false);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            IPAddress ip;
            ushort port;
            bool ok = true;
            epInput.Clear();
            for (int i = 0; i < _count; i++)
            {
                if (!IPAddress.TryParse(txtIpAddress[i].Text, out ip))
                {
                    epInput.SetError(txtIpAddress[i], MelmeVo.msgtxt.FormatErr);
                    ok = false;
                }
                if (!ushort.TryParse(txtPortNumber[i].Text, out port))
                {
                    epInput.SetError(txtPortNumber[i], MelmeVo.msgtxt.FormatErr);
                    ok = false;
                }
            }
            // Any invalid field cancels the whole write and keeps the dialog open, since OK has no
            // DialogResult of its own.
            if (!ok)
            {
                return;
            }
            for (int i = 0; i < _count; i++)
            {
                _settings.EnableLanConnection[i] = chkEnable[i].Checked;
                _settings.IpAddress[i] = txtIpAddress[i].Text;
                _settings.PortNumber[i] = txtPortNumber[i].Text;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
