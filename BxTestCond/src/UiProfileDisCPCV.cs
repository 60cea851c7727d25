/*
 * Builds a discharge profile model, makes it the data source of the binding source that every
 * input control is bound to, and registers the history combos and a per-user XML file name with
 * the shared profile helper. Keystroke handlers filter what can be typed, while Enter, Leave and
 * selection handlers push the combo text into the bound model. Checkbox handlers enable or disable
 * dependent inputs and pass the cell-voltage flag to the two embedded expansion controls. At load,
 * that flag is synced again and the expansion tabs are checked to decide whether the flag may be
 * used at all.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using BxTestCond.Properties;
using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    public partial class UiProfileDisCPCV : AbstractUiProfile
    {
        /// <summary>
        /// InitializeComponent must run first because the binding source and the controls it feeds
        /// are created there. The new profile then becomes the data source, so every designer
        /// binding reads and writes this one instance.
        /// </summary>
        public UiProfileDisCPCV(int modelID, Spec spec, enumVoltRange voltRange, double dVal, Op01Measure[] measSetting)
            : base(measSetting, spec)
        {
            type = enumProfileType.PROFILE_DIS_CP_CV;
            InitializeComponent();

            // Bind設定(under controlBind)
            _UiProfile.Bs = bsDisCP;
            ProfileDisCPCV pf = new ProfileDisCPCV(modelID, voltRange, dVal, IDTable.Singleton);
            _UiProfile.Profile = pf;
            _UiProfile.Bs.DataSource = _UiProfile.Profile;
            
            uiProfileEx1Min.Init(this, _UiProfile, opMeasSetting);
            uiProfileEx2Min.Init(this, Program.Condition.btProtectionAndOptions.ProtectSL01.Op03Pfx, type);

            #region コンボボックス 初期化

            // 電力
            _UiProfile.HistoryCombos.Add(comboCpDischargePower);
            
            // 電流
            _UiProfile.HistoryCombos.Add(comboCpDischargeLimitCurr);

            // 電圧
            _UiProfile.HistoryCombos.Add(comboCpDischargeCvVolt);

            // 時間
            _UiProfile.HistoryCombos.Add(comboCpDischargeTime);

            // 休止時間
            _UiProfile.HistoryCombos.Add(comboCpDischargeRestTime);

            // 温度
            _UiProfile.HistoryCombos.Add(comboCpDischargeRestMinTemp);

            // CV時間
            _UiProfile.HistoryCombos.Add(comboCvTime);

            // 容量
            _UiProfile.HistoryCombos.Add(comboCurrCapa);

            // 最高温度
            _UiProfile.HistoryCombos.Add(comboMaxTemp);

            // 休止下限電流
            _UiProfile.HistoryCombos.Add(comboItCurr);

            // 休止下限時間
            _UiProfile.HistoryCombos.Add(comboItTime);

            // 均等収束電圧差
            _UiProfile.HistoryCombos.Add(comboUnbMargin);

            // DisChg時 セル電圧測定電圧
            _UiProfile.HistoryCombos.Add(comboCpDischargeCellCvVolt);

            #endregion

            // プロファイルのファイル名
            string appData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Path is the per-user roaming application-data folder plus a fixed relative path,
            // joined by plain string concatenation.
            _UiProfile.SetFileName(appData + "\\Dorvatix\\SD007-BPC_V2\\ProfileDisCPCV.xml");

            // 厳しいデフォルトを初期表示としているので、反転させる
            checkMaxTemp.Checked = true;
            // CheckedChanged fires only on a real change, so setting true then false makes
            // checkEndCond_CheckedChanged run even if the box was already false. Each box ends
            // unchecked with its dependent inputs disabled.
            checkMaxTemp.Checked = false;
            checkMinTemp.Checked = true;
            checkMinTemp.Checked = false;
            checkItEnable.Checked = true;
            checkItEnable.Checked = false;
            checkCurrCapa.Checked = true;
            checkCurrCapa.Checked = false;

            // CMPセル電圧
            checkCpDischargeCellCvVolt.Checked = false;
            // Assigning false to an already-false box raises no event, so the dependent combo is
            // disabled directly.
            comboCpDischargeCellCvVolt.Enabled = false;

            SetToolTip(pf);
        }

        /// <summary>
        /// ツールチップの設定
        /// </summary>
        private void SetToolTip(ProfileDisCPCV profile)
        {
            // Each tooltip text comes from the matching input item on the profile, so tooltips
            // reflect the model built in the constructor.
            toolTip1.SetToolTip(comboCpDischargePower, profile.KiDchgPower.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeLimitCurr, profile.KiDchgCurrent.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeTime, profile.KiDchgTime.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeCvVolt, profile.KiDchgCvVolt.GetToolTipMessage());
            toolTip1.SetToolTip(comboCvTime, profile.KiCVTime.GetToolTipMessage());
            toolTip1.SetToolTip(comboMaxTemp, profile.KiDchgMaxTemp.GetToolTipMessage());
            toolTip1.SetToolTip(comboCurrCapa, profile.KiCurrentCapacity.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeRestTime, profile.KiDchgRestTime.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeRestMinTemp, profile.KiDchgRestTemp.GetToolTipMessage());
            toolTip1.SetToolTip(comboUnbMargin, profile.KiUnbMargin.GetToolTipMessage());
            toolTip1.SetToolTip(comboItCurr, profile.KiItCurrent.GetToolTipMessage());
            toolTip1.SetToolTip(comboItTime, profile.KiItTime.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeCellCvVolt, profile.KiDischgCellCVVoltage.GetToolTipMessage());
        }

        #region イベント

        public override void History_Enter(object sender, EventArgs e)
        {
            HistoryCombo hco = (HistoryCombo)sender;
        }

        public override void History_KeyDown(object sender, KeyEventArgs e)
        {
            HistoryCombo hco = (HistoryCombo)sender;
            // Return commits the same way as leaving the field. AddText runs, then EndEdit writes
            // the pending value to the profile, and ResetBindings(false) refreshes the bound
            // controls from it.
            if (e.KeyCode == Keys.Return)
            {
                hco.AddText();
                hco.KiBind.EndEdit();
                hco.KiBind.ResetBindings(false);
            }
        }

        public override void History_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allowed characters are digits, comma, minus, dot and colon, plus backspace (8) and
            // Enter. Any other key is swallowed by setting Handled, so typing "a" does nothing
            // while "-1.5" gets through.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != ':')
            {
                if (e.KeyChar == (char)8)//BackSpace
                {
                    return;
                }
                else if (e.KeyChar == '\r')//Enter
                {
                    return;
                }
                e.Handled = true;
            }
        }

        public override void History_TimeKeyPress(object sender, KeyPressEventArgs e)
        {
            // Stricter filter for time fields that allows only digits and colon, plus backspace
            // and Enter. "1:30" can be typed, but "1.5" loses its dot.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != ':')
            {
                if (e.KeyChar == (char)8)//BackSpace
                {
                    return;
                }
                else if (e.KeyChar == '\r')//Enter
                {
                    return;
                }
                e.Handled = true;
            }
        }

        public override void History_Leave(object sender, EventArgs e)
        {
            HistoryCombo hco = (HistoryCombo)sender;
            // Commits on focus loss, so a value typed without pressing Return still reaches the
            // model.
            hco.AddText();
            hco.KiBind.EndEdit();
            hco.KiBind.ResetBindings(false);
        }

        public override void History_SelectedIndexChanged(object sender, EventArgs e)
        {
            HistoryCombo hco = (HistoryCombo)sender;
            // The selected item is copied into Text because the binding is on Text. The cast
            // assumes the items are strings.
            hco.Text = (string)hco.SelectedItem;
            hco.KiBind.EndEdit();
        }

        #endregion

        private void checkEndCond_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves four checkboxes and recomputes every dependent state rather than
            // reading the sender, so any one change resyncs all of them. The minimum-temperature
            // box alone governs three controls.
            comboCpDischargeRestMinTemp.Enabled = checkMinTemp.Checked;
            rdoExtendRest.Enabled = checkMinTemp.Checked;
            rdoShort.Enabled = checkMinTemp.Checked;

            comboItCurr.Enabled = checkItEnable.Checked;
            comboItTime.Enabled = checkItEnable.Checked;
            comboCurrCapa.Enabled = checkCurrCapa.Checked;
            comboMaxTemp.Enabled = checkMaxTemp.Checked;
        }

        private void checkCpDischargeCellCvVolt_CheckedChanged(object sender, EventArgs e)
        {
            comboCpDischargeCellCvVolt.Enabled = checkCpDischargeCellCvVolt.Checked;
            // Both embedded controls get the new flag first and then SetCellReadOnly, so that call
            // runs after the flag has been set.
            uiProfileEx1Min.CellCVEnable = checkCpDischargeCellCvVolt.Checked;
            uiProfileEx1Min.SetCellReadOnly();
            uiProfileEx2Min.CellCVEnable = checkCpDischargeCellCvVolt.Checked;
            uiProfileEx2Min.SetCellReadOnly();
        }

        /// <summary>
        /// CVセル電圧チェック、切替
        /// </summary>
        public override void Op03RowsAddEvent()
        {
            bool checkexp1 = false; 
            bool checkexp2 = false;

            // If neither expansion tab has an enabled group, the cell-voltage option is cleared
            // and locked; otherwise it is enabled again.
            checkexp1 = uiProfileEx1Min.IsGroupEnable();
            checkexp2 = uiProfileEx2Min.IsGroupEnable();
            if (!checkexp1 && !checkexp2)
            {
                // Unchecking before disabling raises CheckedChanged when the box was checked. That
                // also disables the cell-voltage combo and clears the flag in both embedded
                // controls.
                checkCpDischargeCellCvVolt.Checked = false;
                checkCpDischargeCellCvVolt.Enabled = false;
            }
            else
            {
                checkCpDischargeCellCvVolt.Enabled = true;
            }
        }

        private void UiProfileDisCPCV_Load(object sender, EventArgs e)
        {
            // A disabled box is forced unchecked before its state is passed on.
            if (checkCpDischargeCellCvVolt.Enabled == false)
            {
                checkCpDischargeCellCvVolt.Checked = false; // 切替
            }
            // The embedded controls are synced here unconditionally, because the constructor's
            // false assignment may not have fired CheckedChanged.
            uiProfileEx1Min.CellCVEnable = checkCpDischargeCellCvVolt.Checked;
            uiProfileEx1Min.SetCellReadOnly();
            uiProfileEx2Min.CellCVEnable = checkCpDischargeCellCvVolt.Checked;
            uiProfileEx2Min.SetCellReadOnly();
            // With Op03Num at zero, Op03RowsAddEvent decides whether the checkbox is locked or
            // enabled again.
            if (uiProfileEx2Min.Op03Num == 0)
            {
                Op03RowsAddEvent();
            }
        }
    }
}
