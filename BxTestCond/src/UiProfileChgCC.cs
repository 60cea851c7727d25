/*
 * A WinForms control for editing a CC charge step. The designer binds its combos, checkboxes and
 * radio buttons through bsChgCC, and the constructor creates a ProfileChgCC and makes it that
 * binding source's data object, so edits flow into the model. The constructor also passes the
 * shared _UiProfile state to two embedded sub-panels, registers all ten history combos, sets
 * tooltips from the model and sets a file path under the user's application-data folder. The key
 * and focus handlers filter input and commit it to the model, and the checkbox handler enables or
 * disables the inputs that depend on each option.
 */
using System;
using System.Windows.Forms;
using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    /// <summary>
    /// CC 충전 Step이며 UI이다.
    /// </summary>
    public partial class UiProfileChgCC : AbstractUiProfile
    {
        /// <summary>
        /// CC 충전 프로파일 생성자
        /// </summary>
        /// <param name="modelID">모델ID</param>
        /// <param name="spec">스펙 정보</param>
        /// <param name="voltRange">전압 범위 (VOLT HIGH / VOLT LOW)</param>
        /// <param name="measSetting">측정기 설정 정보</param>
        public UiProfileChgCC(int modelID, Spec spec, enumVoltRange voltRange, Op01Measure[] measSetting)
            :base(measSetting, spec)
        {
            type = enumProfileType.PROFILE_CHG_CC;

            // This must run before the lines below, because bsChgCC, the combos and the sub-panels
            // are null until the designer code creates them.
            InitializeComponent();


            _UiProfile.Bs = bsChgCC;
            ProfileChgCC pf = new ProfileChgCC(modelID, voltRange, IDTable.Singleton);

            _UiProfile.Profile = pf;
            // The designer set the DataSource to the ProfileChgCC type only, and this line
            // replaces it with the live instance so that every binding reads and writes pf.
            _UiProfile.Bs.DataSource = _UiProfile.Profile;

            // The first sub-panel gets this control, the shared profile state and the base class's
            // measurement settings. The second gets a protection setting from the global
            // Program.Condition and this step's profile type.
            uiProfileEx1Max.Init( this, _UiProfile, this.opMeasSetting );
            uiProfileEx2Max.Init(this, Program.Condition.btProtectionAndOptions.ProtectSL01.Op03Pfx, this.type);


            _UiProfile.HistoryCombos.Add(this.comboCcChargeCurrent);
            _UiProfile.HistoryCombos.Add(this.comboCcChargeTime);
            _UiProfile.HistoryCombos.Add(this.comboCcChargeEndMaxVolt);
            _UiProfile.HistoryCombos.Add(this.comboCcChargeEnd_dV);
            _UiProfile.HistoryCombos.Add(this.comboCcChargeEnd_dVMaskTime);
            _UiProfile.HistoryCombos.Add(this.comboCcChargeEnd_dTdt);
            _UiProfile.HistoryCombos.Add(this.comboCcChargeEndMaxTemp);
            _UiProfile.HistoryCombos.Add(this.comboCcChargeRestTime);
            _UiProfile.HistoryCombos.Add(this.comboCcChargeRestMinTemp);
            _UiProfile.HistoryCombos.Add(this.comboUnbalanceMargin);


            // Each tooltip text comes from a Ki descriptor on the same pf instance that the
            // matching combo is bound to.
            this.toolTip1.SetToolTip(this.comboCcChargeCurrent, pf.KiChgCurrent.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcChargeTime, pf.KiChgTime.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcChargeEndMaxVolt, pf.KiMaxVolt.GetToolTipMessage());

            this.toolTip1.SetToolTip(this.comboCcChargeEnd_dV, pf.KiDeltaVolt.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcChargeEnd_dVMaskTime, pf.KiDeltaVoltMaskTime.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcChargeEnd_dTdt, pf.KiDeltaTemp.GetToolTipMessage());

            this.toolTip1.SetToolTip(this.comboCcChargeEndMaxTemp, pf.KiChgMaxTemp.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcChargeRestTime, pf.KiChgRestTime.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcChargeRestMinTemp, pf.KiChgRestTemp.GetToolTipMessage());

            this.toolTip1.SetToolTip(this.comboUnbalanceMargin, pf.KiUnbMargin.GetToolTipMessage());

            string strMaster = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The path is joined with a literal backslash rather than Path.Combine, so it assumes
            // Windows path separators.
            string strFile = strMaster + @"\Dorvatix\SD007-BPC_V2\ProfileChgCC.xml";
            this._UiProfile.SetFileName(strFile);
        }

        /// <summary>
        /// Combo에 포커스가 들어올 때 발생하는 이벤트이다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void History_Enter(object sender, EventArgs e)
        {
            // Only casts the sender, so any sender that is not a HistoryCombo throws
            // InvalidCastException.
            HistoryCombo hcb = (HistoryCombo)sender;
        }

        /// <summary>
        /// Enter Key가 들어왔을 때 Combo 바인딩을 재설정하고 Text를 추가시키는 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void History_KeyDown(object sender, KeyEventArgs e)
        {
            HistoryCombo hcb = (HistoryCombo)sender;
            // Enter commits the same way as History_Leave, so the value reaches the model without
            // the user leaving the field.
            if (e.KeyCode == Keys.Enter)
            {
                hcb.AddText();
                // EndEdit pushes the pending text into the model, and ResetBindings(false)
                // refreshes every bound control from the model with no schema change.
                hcb.KiBind.EndEdit();
                hcb.KiBind.ResetBindings(false);
            }
        }


        /// <summary>
        /// Combo에 문자 입력시 InputFilter를 거는 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void History_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, comma, minus, period and colon pass. For example, '5' or '-' is typed
            // normally, while 'a' is swallowed by Handled. Char.IsNumber also accepts other
            // Unicode numeric characters.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != ':')
            {
                // Backspace (8) and Enter (13) must pass, or editing would break and the Enter
                // commit in History_KeyDown would not run.
                if (e.KeyChar == 8)     //BackSpace 허용
                {
                    return;
                }
                else if (e.KeyChar == 13)   //Enter 허용
                {
                    return;
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Combo에 SEC 입력에 Filter를 거는 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void History_TimeKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only used by the charge time and rest time combos. It allows digits and colons, so
            // "01:30" can be typed but "1.5" cannot.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != ':')
            {
                if (e.KeyChar == 8)     //BackSpace 허용
                {
                    return;
                }
                else if (e.KeyChar == 13)   //Enter 허용
                {
                    return;
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Combo에서 Valiation 체크 후 Combo 바인딩 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void History_Leave(object sender, EventArgs e)
        {
            HistoryCombo hcb = (HistoryCombo)sender;
            hcb.AddText();
            hcb.KiBind.EndEdit();
            hcb.KiBind.ResetBindings(false);
        }
        /// <summary>
        /// Text를 바인딩 시키는 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        public override void History_SelectedIndexChanged(object sender, EventArgs e)
        {
            HistoryCombo hcb = (HistoryCombo)sender;
            // The cast requires the items to be strings. Unlike the Leave path, this only ends the
            // edit and does not call AddText or ResetBindings.
            hcb.Text = (string)hcb.SelectedItem;
            hcb.KiBind.EndEdit();
        }
        /// <summary>
        /// All four checkboxes share this handler. It recomputes every enabled state from all of
        /// them regardless of the sender. The dV checkbox controls both the dV and mask-time
        /// combos, and the minimum-temperature checkbox controls its combo and both rest radio
        /// buttons.
        /// </summary>
        private void checkCcChg_CheckedChanged( object sender, EventArgs e )
        {
            comboCcChargeRestMinTemp.Enabled = this.checkEnableMinTemp.Checked;
            this.comboCcChargeEnd_dV.Enabled = this.checkCcChargeEnd_dV.Checked;
            this.comboCcChargeEnd_dVMaskTime.Enabled = this.checkCcChargeEnd_dV.Checked;
            this.comboCcChargeEnd_dTdt.Enabled = this.checkCcChargeEnd_dTdt.Checked;
            this.comboCcChargeEndMaxTemp.Enabled = this.checkCcChargeEndMaxTemp.Checked;
            this.rdoExtendRest.Enabled = this.checkEnableMinTemp.Checked;
            this.rdoShort.Enabled = this.checkEnableMinTemp.Checked;
        }
		private void UiProfileChgCC_Load(object sender, EventArgs e)
		{
			// Runs on Load, after the constructor's Init calls have already configured both
			// sub-panels.
			this.uiProfileEx1Max.SetCellReadOnly();
		    this.uiProfileEx2Max.SetCellReadOnly();
		}

        
    }
}
