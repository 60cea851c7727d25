using System;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;

namespace BxTestCond
{
    /// <summary>
    /// The message box of the programs: a kind (title), a message and one of five button sets,
    /// 0 OK, 1 OK/Cancel, 2 Yes/No, 3 End/Cancel, 4 none (the box closes by itself).
    /// </summary>
    public class FormDialog : Form
    {
        private Label labelTitle;
        private Label labelMessage;
        private FlowLayoutPanel panelButtons;
        private Timer timerClose;

        public FormDialog(string title, string msg, int btn)
            : this(title, msg, btn, Application.ProductName)
        {
        }

        public FormDialog(string title, string msg, int btn, string caption)
        {
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Padding = new Padding(12);

            labelTitle = new Label();
            labelTitle.Text = title;
            labelTitle.Height = 22;
            labelTitle.Font = new Font(this.Font, FontStyle.Bold);
            labelTitle.Dock = DockStyle.Top;

            labelMessage = new Label();
            labelMessage.Text = msg;
            labelMessage.Padding = new Padding(0, 8, 0, 8);
            labelMessage.Dock = DockStyle.Fill;

            panelButtons = new FlowLayoutPanel();
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Height = 36;
            panelButtons.Dock = DockStyle.Bottom;

            switch (btn)
            {
                case 0:
                    AcceptButton = AddButton(msgtxt.BTN_OK, DialogResult.OK);
                    CancelButton = AcceptButton as Button;
                    break;
                case 1:
                    CancelButton = AddButton(msgtxt.BTN_CANCEL, DialogResult.Cancel);
                    AcceptButton = AddButton(msgtxt.BTN_OK, DialogResult.OK);
                    break;
                case 2:
                    CancelButton = AddButton(msgtxt.BTN_NO, DialogResult.No);
                    AcceptButton = AddButton(msgtxt.BTN_YES, DialogResult.Yes);
                    break;
                case 3:
                    CancelButton = AddButton(msgtxt.BTN_CANCEL, DialogResult.Cancel);
                    AcceptButton = AddButton(msgtxt.BTN_END, DialogResult.OK);
                    break;
                default:
                    // No buttons: the message stays a moment, then the box closes with OK.
                    timerClose = new Timer();
                    timerClose.Interval = 1500;
                    timerClose.Tick += delegate
                    {
                        timerClose.Stop();
                        DialogResult = DialogResult.OK;
                    };
                    Shown += delegate { timerClose.Start(); };
                    break;
            }

            Controls.Add(labelMessage);
            Controls.Add(labelTitle);
            Controls.Add(panelButtons);

            // The box is sized to its message: at least 300 px wide, lines wrap at 560 px.
            Size text = TextRenderer.MeasureText(msg ?? "", this.Font, new Size(560, 0), TextFormatFlags.WordBreak);
            this.ClientSize = new Size(Math.Max(300, text.Width + 40), text.Height + 24 + 16 + 36 + 24 + (btn == 4 ? 0 : 4));
        }

        private Button AddButton(string text, DialogResult result)
        {
            Button b = new Button();
            b.Text = text;
            b.DialogResult = result;
            b.Size = new Size(90, 26);
            panelButtons.Controls.Add(b);
            return b;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && timerClose != null)
            {
                timerClose.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
