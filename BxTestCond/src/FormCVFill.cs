using System;
using System.Drawing;
using System.Windows.Forms;

using MelmeVo;

namespace BxTestCond
{
    /// <summary>
    /// CV 特性のステップを一括で作る: 開始・終了電流、段数、オン・オフ時間、最初の極性。
    /// 値は条件の範囲（電流・段数・時間の値）で確かめる。
    /// </summary>
    public class FormCVFill : Form
    {
        private IKiValue kiCurr;
        private IKiValue kiCount;
        private IKiValue kiTime;
        private TextBox textStartCurr;
        private TextBox textEndCurr;
        private TextBox textStep;
        private TextBox textOnTime;
        private TextBox textOffTime;
        private RadioButton radioPlus;
        private RadioButton radioMinus;
        private Button buttonOK;
        private Button buttonCancel;

        public bool Valid;
        public double StartCurr;
        public double EndCurr;
        public int Step;
        public double OnTime;
        public double OffTime;
        // true: 正の電流から始める
        public bool StartPhase;

        public FormCVFill()
        {
            textStartCurr = AddField("Start current [A]", 0);
            textEndCurr = AddField("End current [A]", 1);
            textStep = AddField("Steps", 2);
            textOnTime = AddField("On time [s]", 3);
            textOffTime = AddField("Off time [s]", 4);
            radioPlus = new RadioButton();
            radioPlus.Text = "+";
            radioPlus.AutoSize = true;
            radioPlus.Checked = true;
            radioPlus.Location = new Point(150, 12 + 5 * 28);
            radioMinus = new RadioButton();
            radioMinus.Text = "-";
            radioMinus.AutoSize = true;
            radioMinus.Location = new Point(200, 12 + 5 * 28);
            Label l = new Label();
            l.Text = "First pulse";
            l.AutoSize = true;
            l.Location = new Point(12, 14 + 5 * 28);

            buttonOK = new Button();
            buttonOK.Text = msgtxt.BTN_OK;
            buttonOK.Size = new Size(90, 26);
            buttonOK.Location = new Point(60, 190);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = msgtxt.BTN_CANCEL;
            buttonCancel.Size = new Size(90, 26);
            buttonCancel.Location = new Point(160, 190);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { radioPlus, radioMinus, l, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Text = msgtxt.toolCVFill;
            ClientSize = new Size(280, 228);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
        }

        private TextBox AddField(string caption, int row)
        {
            Label l = new Label();
            l.Text = caption;
            l.AutoSize = true;
            l.Location = new Point(12, 14 + row * 28);
            TextBox t = new TextBox();
            t.Location = new Point(150, 10 + row * 28);
            t.Width = 110;
            Controls.Add(l);
            Controls.Add(t);
            return t;
        }

        /// <summary>
        /// curr, count, time: 範囲を確かめる値（条件のステップ電流・段数・時間の複製）
        /// </summary>
        public void Init(IKiValue curr, IKiValue count, IKiValue time)
        {
            kiCurr = curr;
            kiCount = count;
            kiTime = time;
            Valid = false;
        }

        // 範囲内なら値を返す。範囲外は NaN
        private static double Check(IKiValue ki, string text)
        {
            ki.Text = text;
            if (!string.IsNullOrEmpty(((System.ComponentModel.IDataErrorInfo)ki).Error) || ki.Text == "---")
            {
                return double.NaN;
            }
            return ki.ToDouble();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            StartCurr = Check(kiCurr, textStartCurr.Text);
            EndCurr = Check(kiCurr, textEndCurr.Text);
            double step = Check(kiCount, textStep.Text);
            OnTime = Check(kiTime, textOnTime.Text);
            OffTime = Check(kiTime, textOffTime.Text);
            if (double.IsNaN(StartCurr) || double.IsNaN(EndCurr) || double.IsNaN(step) || double.IsNaN(OnTime) || double.IsNaN(OffTime))
            {
                new FormDialog(msgtxt.DIALOG_WARN, msgtxt.ERROR_INPUT_VALUE_SETTING, 0).ShowDialog();
                return;
            }
            Step = (int)step;
            StartPhase = radioPlus.Checked;
            Valid = true;
            DialogResult = DialogResult.OK;
        }
    }
}
