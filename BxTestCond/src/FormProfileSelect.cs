/*
 * Shows a small fixed-size modal dialog with two radio buttons and OK/Cancel. On OK it writes the
 * chosen kind into the profileType field of the FormMain passed to the constructor. The first
 * option is preselected, so pressing OK without a change picks typeOpen. Cancel, Esc or closing
 * the window leaves profileType untouched and returns DialogResult.Cancel, so callers should read
 * profileType only after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MelmeVo;

namespace BxTestCond
{
    /// <summary>
    /// プロファイル編集の開き方を選ぶ: プロファイルマスタから、またはプロファイルファイルから
    /// </summary>
    public class FormProfileSelect : Form
    {
        private FormMain mm;
        private MainUtils mu;
        private RadioButton radioOpen;
        private RadioButton radioFile;
        private Button buttonOK;
        private Button buttonCancel;

        public FormProfileSelect(FormMain fmMain, MainUtils mu)
        {
            this.mm = fmMain;
            this.mu = mu;

            radioOpen = new RadioButton();
            radioOpen.Text = msgtxt.OpenProfile;
            radioOpen.AutoSize = true;
            radioOpen.Location = new Point(20, 20);
            radioOpen.Checked = true;
            radioFile = new RadioButton();
            radioFile.Text = "Profile file";
            radioFile.AutoSize = true;
            radioFile.Location = new Point(20, 48);

            buttonOK = new Button();
            buttonOK.Text = msgtxt.BTN_OK;
            buttonOK.Size = new Size(90, 26);
            buttonOK.Location = new Point(60, 84);
            // OK has no DialogResult of its own; the handler sets it only after recording the
            // choice, so the form closes with the value already stored.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = msgtxt.BTN_CANCEL;
            buttonCancel.Size = new Size(90, 26);
            buttonCancel.Location = new Point(160, 84);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { radioOpen, radioFile, buttonOK, buttonCancel });
            // Enter runs the OK handler and Esc presses Cancel.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Text = msgtxt.TitleProfileEdit;
            ClientSize = new Size(270, 124);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            mm.profileType = radioOpen.Checked ? mm.typeOpen : mm.typeFile;
            // Setting DialogResult on a modal form closes it, and the value becomes ShowDialog's
            // return value.
            DialogResult = DialogResult.OK;
        }
    }
}
