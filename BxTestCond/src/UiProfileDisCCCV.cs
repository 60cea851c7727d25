/*
 * Edits the constant-current then constant-voltage discharge step and binds every field to one
 * ProfileDisCCCV through the bsDisCC binding source. The constructor wires the profile, the
 * history combos, the XML history file and the tooltips. After that, each edit is committed to the
 * profile when Return is pressed, when focus leaves, or when a history item is picked. The
 * checkbox handlers enable or disable the matching inputs. The cell-CV checkbox is also kept in
 * step with the two child tab controls, and those children can in turn switch it off through
 * Op03RowsAddEvent.
 */
using System;
using System.Windows.Forms;
using ConditionModel;
using MelmeVo;

namespace BxTestCond
{
    /// <summary>
    /// CC-DCHG & CV-DCHG 放電工程プロファイルユーザーコントロールクラス
    /// </summary>
    public partial class UiProfileDisCCCV : AbstractUiProfile
    {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="modelID">機種ID</param>
		/// <param name="spec">各機種の仕様情報</param>
		/// <param name="voltRange">バッテリの電圧レンジ</param>
		/// <param name="dVal">FV値</param>
		/// <param name="measSetting">連続測定の設定情報</param>
		public UiProfileDisCCCV( int modelID, Spec spec, enumVoltRange voltRange, double dVal, Op01Measure[] measSetting) 
            : base(measSetting, spec)
        {
			type = enumProfileType.PROFILE_DIS_CC_CV;	// プロファイルタイプ
            InitializeComponent();
            // The binding source must be handed over only after InitializeComponent, because the
            // designer creates bsDisCC and attaches every Text and Checked binding to it.
            _UiProfile.Bs = bsDisCC;

			// プロファイルの新規インスタンスの生成
            ProfileDisCCCV prof = new ProfileDisCCCV(modelID, voltRange, dVal, IDTable.Singleton);
            _UiProfile.Profile = prof;
            // From here on, all designer bindings read and write this profile instance, and
            // epDisCC reports errors against the same source.
            _UiProfile.Bs.DataSource = _UiProfile.Profile;

	        // 連続測定プロファイルのUserControlの初期化
	        uiProfileEx1Min.Init(this, _UiProfile, opMeasSetting);
			// The second child control is set up with the protection options held in the global
			// Program.Condition, not with the profile passed to the first child.
			uiProfileEx2Min.Init(this, Program.Condition.btProtectionAndOptions.ProtectSL01.Op03Pfx, type);

            //履歴情報の存在するコンボボックスを履歴情報保持リストに追加
            _UiProfile.HistoryCombos.Add(comboCcDischargeCurrent);
            _UiProfile.HistoryCombos.Add(comboCcDischargeCvVolt);
            _UiProfile.HistoryCombos.Add(comboCcDischargeTime);
            _UiProfile.HistoryCombos.Add(comboCcDischargeRestTime);
			_UiProfile.HistoryCombos.Add(comboCcDischargeRestMinTemp);
            _UiProfile.HistoryCombos.Add(comboCvTime);
            _UiProfile.HistoryCombos.Add(comboCurrCapa);
            _UiProfile.HistoryCombos.Add(comboMaxTemp);
            _UiProfile.HistoryCombos.Add(comboItCurr);
            _UiProfile.HistoryCombos.Add(comboItTime);
            _UiProfile.HistoryCombos.Add(comboUnbMargin);
            _UiProfile.HistoryCombos.Add(comboCcDischargeCellCvVolt);

			//CC-DChg工程設定のxmlファイル名を設定
            string appConfigPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\";
            // appConfigPath already ends in a backslash, so the file name is appended directly
            // under the user's roaming application-data folder.
            _UiProfile.SetFileName(appConfigPath+"ProfileDisCCCV.xml");

            //チェックボックス判定イベントを有効化
            checkItEnable.Checked = true;
            // CheckedChanged fires only when the value actually changes, so each box is toggled on
            // and back off to make checkCcDischarge_CheckedChanged run and disable the inputs it
            // controls.
            checkItEnable.Checked = false;
            checkMaxTemp.Checked = true;
            checkMaxTemp.Checked = false;
            checkCurrCapa.Checked = true;
            checkCurrCapa.Checked = false;
            checkMinTemp.Checked = true;
            checkMinTemp.Checked = false;
            checkCccvDischargeCellCvVolt.Checked = false;
            // The cell-CV box may already be false, in which case the line above raises no event,
            // so its combo is disabled directly.
            comboCcDischargeCellCvVolt.Enabled = false;

			SetToolTip(prof);
		}

		/// <summary>
		/// ツールチップの設定
		/// </summary>
		/// <param name="profile">プロファイル</param>
		private void SetToolTip(ProfileDisCCCV profile)
		{
			this.toolTip1.SetToolTip(this.comboCcDischargeCurrent, profile.KiDchgCurrent.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboCcDischargeCvVolt, profile.KiDchgCvVolt.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboCcDischargeTime, profile.KiDchgTime.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboCvTime, profile.KiCVTime.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboMaxTemp, profile.KiDchgMaxTemp.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboCurrCapa, profile.KiCurrentCapacity.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboItCurr, profile.KiItCurrent.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboItCurr, profile.KiItCurrent.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboItTime, profile.KiItTime.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboCcDischargeRestTime, profile.KiDchgRestTime.GetToolTipMessage());
			this.toolTip1.SetToolTip(this.comboCcDischargeRestMinTemp, profile.KiDchgRestTemp.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboUnbMargin, profile.KiUnbMargin.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcDischargeCellCvVolt, profile.KiDischgCellCVVoltage.GetToolTipMessage());
		}

		/// <summary>
		/// 履歴情報で使用するコンポーネントにフォーカスが当たったイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		public override void History_Enter(object sender, EventArgs e)
		{
			HistoryCombo cmbBox = (HistoryCombo)sender;
		}

		/// <summary>
		/// 履歴情報で使用するコンポーネントでKeyダウンしたイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">KeyEventArgs</param>
		public override void History_KeyDown(object sender, KeyEventArgs e)
		{
			HistoryCombo cmbBox = (HistoryCombo)sender;
			// Return commits the typed text to history and to the profile, then
			// ResetBindings(false) reloads every bound control from the profile so any converted
			// value is shown.
			if (e.KeyCode == Keys.Return) {

				cmbBox.AddText();
				cmbBox.KiBind.EndEdit();
				cmbBox.KiBind.ResetBindings(false);
			}
		}

		/// <summary>
		/// 履歴情報で使用するコンポーネントでKeyPressイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">KeyPressEventArgs</param>
		public override void History_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits, ',', '-', '.', ':', Backspace and Return reach the combo; for example
			// '5' and '-' pass, while 'a' is marked Handled and dropped.
			if ( !char.IsNumber(e.KeyChar) && e.KeyChar != ','
				&& e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != ':') {
				//押されたキーが　0～9　BackSpace　Return 以外なら イベントキャンセル
				if (e.KeyChar == (char)Keys.Back) {
					return;
				} else if (e.KeyChar == (char)Keys.Return) {
					return;
				} else {
					e.Handled = true;
				}
			}
		}

        /// <summary>
        /// 履歴情報で使用するコンポーネントでKeyPressイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyPressEventArgs</param>
        public override void History_TimeKeyPress(object sender, KeyPressEventArgs e)
        {
            // Used by the time fields, this accepts only digits, ':', Backspace and Return, so
            // "01:30" can be typed but '.' or '-' cannot.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != ':')
            {
                //押されたキーが　0～9　BackSpace　Return 以外なら イベントキャンセル
                if (e.KeyChar == (char)Keys.Back)
                {
                    return;
                }
                else if (e.KeyChar == (char)Keys.Return)
                {
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }


		/// <summary>
		/// 履歴情報で使用するコンポーネントにフォーカスが外れたイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		public override void History_Leave(object sender, EventArgs e)
		{
			HistoryCombo cmbBox = (HistoryCombo)sender;

			// Leaving a field has the same effect as pressing Return, so an edit is never left
			// uncommitted when focus moves away.
			cmbBox.AddText();
			cmbBox.KiBind.EndEdit();
			cmbBox.KiBind.ResetBindings(false);
		}

		/// <summary>
		/// コンポーネントでコレクションからアイテムが選択されたイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		public override void History_SelectedIndexChanged(object sender, EventArgs e)
		{
			HistoryCombo cmb = (HistoryCombo)sender;
			// The selected history entry is copied into Text before EndEdit, because the binding
			// is on Text rather than on the selection; the cast assumes the items are strings.
			cmb.Text = (string)cmb.SelectedItem;
			cmb.KiBind.EndEdit();
		}


		/// <summary>
		/// 終了条件チェックボックスのチェック変更イベント
		/// </summary>
		/// <param name="sender">sneder</param>
		/// <param name="e">e</param>
		private void checkCcDischarge_CheckedChanged(object sender, EventArgs e)
		{
			// Four checkboxes share this handler, so it recomputes every dependent Enabled state
			// from all of them at once instead of looking at the sender. The rest-extension radio
			// buttons follow the minimum-temperature box.
			comboItCurr.Enabled = checkItEnable.Checked;
			comboItTime.Enabled = checkItEnable.Checked;
			comboCcDischargeRestMinTemp.Enabled = checkMinTemp.Checked;
			comboMaxTemp.Enabled = checkMaxTemp.Checked;
			comboCurrCapa.Enabled = checkCurrCapa.Checked;
			rdoExtendRest.Enabled = checkMinTemp.Checked;
			rdoShort.Enabled = checkMinTemp.Checked;
		}

        private void checkCccvDischargeCellCvVolt_CheckedChanged(object sender, EventArgs e)
        {
            comboCcDischargeCellCvVolt.Enabled = checkCccvDischargeCellCvVolt.Checked;

            // Both child tab controls receive the same flag and then reapply their own cell
            // read-only state, so the two tabs stay consistent with the checkbox.
            uiProfileEx1Min.CellCVEnable = checkCccvDischargeCellCvVolt.Checked;
            uiProfileEx1Min.SetCellReadOnly();

            uiProfileEx2Min.CellCVEnable = checkCccvDischargeCellCvVolt.Checked;
            uiProfileEx2Min.SetCellReadOnly();
        }

		/// <summary>
		/// Op03レコードが1つも有効でなければCcDischargeCellCvVoltチェックボックスを無効にする。
		/// </summary>
		public override void Op03RowsAddEvent()
		{
			bool ep1 = false;
			bool ep2 = false;
			ep1 = uiProfileEx1Min.IsGroupEnable();
			ep2 = uiProfileEx2Min.IsGroupEnable();
			// The checkbox is turned off and disabled while no group is active, and re-enabled
			// when a group becomes active.
			if (ep1 == false && ep2 == false)
			{
				// Unchecking first fires checkCccvDischargeCellCvVolt_CheckedChanged, which pushes
				// false to both children before the box is disabled.
				checkCccvDischargeCellCvVolt.Checked = false;
				checkCccvDischargeCellCvVolt.Enabled = false;
			}
			else
			{
				checkCccvDischargeCellCvVolt.Enabled = true;
			}
		}

        private void UiProfileDisCCCV_Load(object sender, EventArgs e)
        {
			//Enbleがfalseだと、CheckedとReadOnlyの設定がかみ合わない
			if (checkCccvDischargeCellCvVolt.Enabled == false)
			{
				// A disabled box is forced to unchecked so that the children below never receive a
				// CellCVEnable value that the user cannot change.
				checkCccvDischargeCellCvVolt.Checked = false;
			}
            uiProfileEx1Min.CellCVEnable = checkCccvDischargeCellCvVolt.Checked;
            uiProfileEx1Min.SetCellReadOnly();

            uiProfileEx2Min.CellCVEnable = checkCccvDischargeCellCvVolt.Checked;
            uiProfileEx2Min.SetCellReadOnly();

			if (uiProfileEx2Min.Op03Num == 0)
			{
				// When the second child reports zero Op03 records, the group check runs now and
				// may switch off and disable the cell-CV box.
				Op03RowsAddEvent();
			}

		}

	}
}
