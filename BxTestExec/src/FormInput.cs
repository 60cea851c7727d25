/*
 * Collects a voltage range and hardware OVP/UVP values for one channel. Callers use the ShowDialog
 * overload, which loads two IKiValue objects with their text and their dMin–dMax ranges. On OK,
 * each box goes through SetInput, OVP first, and the form closes only when both pass. Afterwards
 * VoltRange, Ovp and Uvp are read back; Ovp and Uvp are the same objects that were passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;

namespace BxTestExec
{
    /// <summary>
    /// ハードプロテクト値の入力画面（電圧レンジ、OVP、UVP）。
    /// 値は渡された設定値（IKiValue）の範囲で確認し、範囲外や数値でない入力では閉じない。
    /// </summary>
    public class FormInput : Form
    {
        private IKiValue _ovp;
        private IKiValue _uvp;

        private Label labelCh;
        private GroupBox groupRange;
        private RadioButton radioHigh;
        private RadioButton radioLow;
        private Label labelOvp;
        private TextBox textOvp;
        private Label labelOvpRange;
        private Label labelUvp;
        private TextBox textUvp;
        private Label labelUvpRange;
        private Button buttonOK;
        private Button buttonCancel;

        public FormInput()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelCh = new Label();
            this.groupRange = new GroupBox();
            this.radioHigh = new RadioButton();
            this.radioLow = new RadioButton();
            this.labelOvp = new Label();
            this.textOvp = new TextBox();
            this.labelOvpRange = new Label();
            this.labelUvp = new Label();
            this.textUvp = new TextBox();
            this.labelUvpRange = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelCh.Location = new Point(12, 12);
            this.labelCh.Size = new Size(300, 20);

            this.groupRange.Text = "Voltage range";
            this.groupRange.Location = new Point(12, 38);
            this.groupRange.Size = new Size(300, 48);
            this.radioHigh.Text = "High";
            this.radioHigh.Checked = true;
            this.radioHigh.Location = new Point(15, 18);
            this.radioHigh.Size = new Size(80, 22);
            this.radioLow.Text = "Low";
            this.radioLow.Location = new Point(110, 18);
            this.radioLow.Size = new Size(80, 22);
            this.groupRange.Controls.Add(this.radioHigh);
            this.groupRange.Controls.Add(this.radioLow);

            this.labelOvp.Text = "HW OVP";
            this.labelOvp.Location = new Point(12, 98);
            this.labelOvp.Size = new Size(70, 20);
            this.textOvp.Location = new Point(90, 95);
            this.textOvp.Size = new Size(80, 21);
            this.labelOvpRange.Location = new Point(178, 98);
            this.labelOvpRange.Size = new Size(134, 20);

            this.labelUvp.Text = "HW UVP";
            this.labelUvp.Location = new Point(12, 128);
            this.labelUvp.Size = new Size(70, 20);
            this.textUvp.Location = new Point(90, 125);
            this.textUvp.Size = new Size(80, 21);
            this.labelUvpRange.Location = new Point(178, 128);
            this.labelUvpRange.Size = new Size(134, 20);

            this.buttonOK.Text = "OK";
            this.buttonOK.Location = new Point(156, 162);
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(237, 162);
            this.buttonCancel.Size = new Size(75, 25);

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(326, 199);
            this.Controls.AddRange(new Control[] { this.labelCh, this.groupRange, this.labelOvp, this.textOvp, this.labelOvpRange,
                this.labelUvp, this.textUvp, this.labelUvpRange, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "HW Protect";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 電圧レンジと OVP/UVP を入力する。readOnlyVoltRange が true なら Low レンジのまま変えられない。
        /// </summary>
        public DialogResult ShowDialog(bool readOnlyVoltRange, string chMsg, IKiValue ovp, IKiValue uvp)
        {
            _ovp = ovp;
            _uvp = uvp;
            this.labelCh.Text = chMsg;
            // When readOnlyVoltRange is true, Low is forced on and the group is disabled, so
            // VoltRange returns true.
            this.radioLow.Checked = readOnlyVoltRange;
            this.radioHigh.Checked = !readOnlyVoltRange;
            this.groupRange.Enabled = !readOnlyVoltRange;
            // A null value gives an empty box and no range label, and SetInput then accepts any
            // number for it.
            this.textOvp.Text = (ovp != null) ? ovp.ToString() : "";
            this.textUvp.Text = (uvp != null) ? uvp.ToString() : "";
            this.labelOvpRange.Text = (ovp != null) ? string.Format("({0} - {1})", ovp.dMin, ovp.dMax) : "";
            this.labelUvpRange.Text = (uvp != null) ? string.Format("({0} - {1})", uvp.dMin, uvp.dMax) : "";
            // The fields are filled before the base dialog opens, so the result is the usual OK or
            // Cancel.
            return base.ShowDialog();
        }

        /// <summary>
        /// true は Low レンジ
        /// </summary>
        public bool VoltRange
        {
            get { return this.radioLow.Checked; }
        }

        public IKiValue Ovp
        {
            get { return _ovp; }
        }

        public IKiValue Uvp
        {
            get { return _uvp; }
        }

        /// <summary>
        /// 入力を数値にして設定値の範囲で確認する。設定値が無ければ数値かどうかだけ確認する。
        /// </summary>
        private static bool SetInput(TextBox text, IKiValue value)
        {
            double d;
            // Empty or non-numeric text fails here, parsed in the current culture's number format.
            if (!double.TryParse(text.Text, out d))
                return false;
            if (value == null)
                return true;
            // The range check is left to the value's own SetValue in IN_RANGE mode, and only
            // ACTST_OK counts as a pass.
            return value.SetValue(ActionMode.IN_RANGE, d) == ActionStatus.ACTST_OK;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!SetInput(this.textOvp, _ovp))
            {
                new BxTestCond.FormDialog(MelmeVo.msgtxt.DIALOG_ERROR, MelmeVo.msgtxt.ERROR_INPUT_VALUE_SETTING, 0, "HW OVP").ShowDialog();
                this.textOvp.Focus();
                return;
            }
            // This is reached only after OVP has passed, so a failing UVP leaves OVP already
            // through SetValue while the dialog stays open.
            if (!SetInput(this.textUvp, _uvp))
            {
                new BxTestCond.FormDialog(MelmeVo.msgtxt.DIALOG_ERROR, MelmeVo.msgtxt.ERROR_INPUT_VALUE_SETTING, 0, "HW UVP").ShowDialog();
                this.textUvp.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
