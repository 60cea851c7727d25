/*
 * Edits two user options. The display culture is stored in FormMain.sCultureInfo and passed on by
 * calling MainUtils.setRegCulture; the current polarity flag is kept in the application Settings.
 * Load copies the stored values into the controls, OK writes them back and saves Settings, and
 * Cancel changes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MelmeVo;
using BxTestCond.Properties;

namespace BxTestCond
{
    /// <summary>
    /// ユーザーオプション: 表示言語（次回の起動から）と電流の極性
    /// </summary>
    public class FormOptionDialog : Form
    {
        private FormMain mm;
        private MainUtils mu;
        private ComboBox comboCulture;
        private CheckBox checkCurrPol;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Runs parallel to the combo items: index 0 "(System)" stores an empty string, 1 English
        /// stores en-US, and 2 Japanese stores ja-JP.
        /// </summary>
        private static readonly string[] Cultures = { "", "en-US", "ja-JP" };

        public FormOptionDialog(FormMain fmMain, MainUtils mu)
        {
            this.mm = fmMain;
            this.mu = mu;

            Label labelCulture = new Label();
            labelCulture.Text = "Language";
            labelCulture.AutoSize = true;
            labelCulture.Location = new Point(16, 20);
            comboCulture = new ComboBox();
            comboCulture.DropDownStyle = ComboBoxStyle.DropDownList;
            comboCulture.Items.AddRange(new object[] { "(System)", "English", "Japanese" });
            comboCulture.Location = new Point(120, 16);
            comboCulture.Width = 150;

            checkCurrPol = new CheckBox();
            checkCurrPol.Text = "Charge current is positive";
            checkCurrPol.AutoSize = true;
            checkCurrPol.Location = new Point(16, 52);

            buttonOK = new Button();
            buttonOK.Text = msgtxt.BTN_OK;
            buttonOK.Size = new Size(90, 26);
            buttonOK.Location = new Point(84, 90);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = msgtxt.BTN_CANCEL;
            buttonCancel.Size = new Size(90, 26);
            buttonCancel.Location = new Point(180, 90);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { labelCulture, comboCulture, checkCurrPol, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Text = "Option";
            ClientSize = new Size(290, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Load += new EventHandler(FormOptionDialog_Load);
        }

        private void FormOptionDialog_Load(object sender, EventArgs e)
        {
            // A null culture is treated as empty, which maps to index 0. An unknown culture gives
            // IndexOf -1, which Math.Max turns into 0, so for example fr-FR shows as (System).
            comboCulture.SelectedIndex = Math.Max(0, Array.IndexOf(Cultures, mm.sCultureInfo ?? ""));
            checkCurrPol.Checked = Settings.Default.CurrPol;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Math.Max maps a missing selection (-1) to index 0. sCultureInfo is set first, and
            // setRegCulture is called only after it.
            mm.sCultureInfo = Cultures[Math.Max(0, comboCulture.SelectedIndex)];
            mu.setRegCulture();
            Settings.Default.CurrPol = checkCurrPol.Checked;
            // Save persists CurrPol; without it the change would last only for this run.
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
