/*
 * Handles the main editor form's events for a test condition, which holds an ordered list of
 * sequences, each with an ordered list of profiles. Handlers change the shared Program.Condition
 * through the helper mu and the binding sources bsSeqNo and bsProfile. They then renumber grid
 * rows, rebuild the sequence tree and call ReBindJump and ClearLink so the display matches the
 * model. cond_bk is a clone of the condition taken after New and Save. A difference from it, or an
 * asterisk in the title, makes New and Open ask before discarding. New and Open first run a
 * license check and close the form when it fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;


using ConditionModel;
using MelmeVo;

namespace BxTestCond
{
	/// <summary>
	/// メインフォーム
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes each tooltip from the matching item of the given condition, so it is called again
		/// after the condition is replaced (NewProject does this once setup is done).
		/// </summary>
		private void SetToolTipMainForm(Condition cond)
		{
			toolTipSeq.SetToolTip(this.comboProjectName, cond.general.comment.KiProjectName.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboCommentOperator, cond.general.comment.KiOperator.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboNominalCurrCapa, cond.general.nominal.kiCapacity.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboCommentBatteryType, cond.general.comment.KiBatteryType.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboNominalPowerCapa, cond.general.nominal.kiPowerCapacity.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboNominalVolt, cond.general.nominal.kiVoltage.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboNominalVolu, cond.general.nominal.kiVolume.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboNominalMass, cond.general.nominal.kiMass.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboLifeCapaRatio, cond.general.lifeJudgement.kiCapacityRatio.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.comboLifeJudgeCount, cond.general.lifeJudgement.kiJudgeCount.GetToolTipMessage());
			toolTipSeq.SetToolTip(this.textCommentNote, cond.general.comment.KiMemo.GetToolTipMessage());
		}

		/// <summary>
		///     WIBUキーチェック
		/// </summary>
		private long CheckLicense()
		{
			// When the spec turns the key check off, 0 is returned, and callers treat 0 as a pass.
			if (!Program.Spec.UseWIBUKey)
			{
				return 0;
			}
			// ライセンスないとき、アプリケーションを終了する
			long iRetCode = -1;
			// The result is whatever LastError holds after CheckLicense. Any non-zero value makes
			// the New and Open handlers close the form. The checker is disposed before returning,
			// so it is never reused.
			WibuKeyCheck wibukey = new WibuKeyCheck("BPChecker 3000 Test Condition Editor");
			wibukey.CheckLicense();
			iRetCode = wibukey.LastError;
			wibukey.Dispose();
			return iRetCode;
		}

		private void toolOpenProject_Click(object sender, System.EventArgs e)
		{
			// ライセンスないとき、アプリケーションを終了する
			if (this.CheckLicense() != 0)
			{
				this.Close();
				return;
			}

			// A null cond_bk means no snapshot exists yet and counts as unchanged. Otherwise any
			// difference from the snapshot counts as an unsaved change, just like an asterisk in
			// the title.
			bool bChg = false;
			if ((cond_bk != null) && (!Program.Condition.Equals(cond_bk)))
				bChg = true;
			if ((this.sAplTitle.IndexOf("*") >= 0) || (bChg == true))
			{
				string msg = String.Format(msgtxt.WarnClearTestCondition, "\r\n");
				// Dialog type 2 gives a yes/no choice. Only No cancels; any other result goes on
				// to the file dialog.
				md = new FormDialog(msgtxt.DIALOG_WARN, msg, 2);
				DialogResult ret = md.ShowDialog();
				Application.DoEvents();
				if (ret == DialogResult.No)
				{
					return;
				}
			}

			string strFile = "";

			DialogResult diagResult = openCondFileDialog.ShowDialog();
			Application.DoEvents();
			if (diagResult == DialogResult.OK)
			{
				strFile = openCondFileDialog.FileName;
				// OpenFile runs only when the file dialog returns OK. On cancel the current
				// condition stays loaded, but the read-only state below is still reapplied.
				this.OpenFile(strFile);
			}
			// Both protection controls reapply their read-only cells whatever happened above.
			this.uiProtectEx1.SetCelReadOnly();
			this.uiProtectEx2.SetCelReadOnly();
		}

        private void toolSaveProject_Click(object sender, System.EventArgs e)
		{
			// EndEdit commits any grid cell still being edited, so its value is in the condition
			// before it is written.
			this.EndEdit();
			ResetItem();
			// With no file opened or saved yet, Save goes through the Save As path. Otherwise the
			// known file is overwritten and cond_bk takes a fresh clone, so later change checks
			// compare against what was just written.
			if (string.IsNullOrEmpty(this.sOpenFileName))
			{
				mu.saveProjectFileAs();
			}
			else
			{
				mu.saveProjectFile(this.sOpenFileName);
				cond_bk = Program.Condition.Clone();
			}
			this.uiProtectEx1.SetCelReadOnly();
			this.uiProtectEx2.SetCelReadOnly();
        }

		private void toolSaveProjectAs_Click(object sender, System.EventArgs e)
		{
			this.EndEdit();
			ResetItem();
			// saveProjectFileAs returns the chosen path or null. The snapshot is taken in both
			// cases, but only a non-null path goes into the recent-file list.
			string strFile = mu.saveProjectFileAs();
			cond_bk = Program.Condition.Clone();
			if (strFile != null)
				this.RecentFile(strFile);
			this.uiProtectEx1.SetCelReadOnly();
			this.uiProtectEx2.SetCelReadOnly();
		}

		private void toolProfileEditor_Click(object sender, System.EventArgs e)
		{
			DialogResult diagResult;
			// The profile selection dialog is shown again after each edit and the loop ends only
			// when it closes with a result other than OK. profileType, set by that dialog, picks
			// between opening an existing profile and creating a new one.
			while (true)
			{
				diagResult = ps.ShowDialog();	// 2012.5.1 ダイアログ初期位置指定にしたためこちらからShowDialogを呼ぶ
				Application.DoEvents();
				if (diagResult == DialogResult.OK)
				{
					if (profileType == this.typeOpen)
					{
						// The list dialog keeps reopening after each edit, so several stored
						// profiles can be edited in a row until the list is cancelled.
						while (true)
						{
							pl.Text = msgtxt.TitleProfileEdit;
							diagResult = pl.ShowDialog();
							Application.DoEvents();
							if (diagResult == DialogResult.OK)
							{
								pe.textProfileName.Text = pl.selectName;
								pe.bNew = false;
								this.tsProgress.Enabled = true;
								this.tsProgress.Visible = true;
								this.tsProgress.ProgressBar.Refresh();
								// The worker that fetches the profile is started, with the
								// progress bar shown, just before the modal editor opens, so the
								// editor is displayed while the worker is still running.
								this.bwGetProfile.RunWorkerAsync();
								pe.ShowDialog(ProfileEditMode.DBEdit, MelmeVo.enumProfileType.PROFILE_ALL);
								Application.DoEvents();
							}
							else
							{
								break;
							}
						}
					}
					else
					{
						// A new profile opens the editor in XML mode with bNew set. An existing
						// one uses DB mode with bNew cleared.
						pe.bNew = true;
						pe.ShowDialog(ProfileEditMode.XMLEdit, MelmeVo.enumProfileType.PROFILE_ALL);
						Application.DoEvents();
					}
				}
				else
				{
					break;
				}
			}
		}

        /// <summary>
        /// A window resize re-lays out the model info area and both grids. The splitter panel
        /// handlers below each redo only the grid in their own panel.
        /// </summary>
        private void FormMain_Resize(object sender, System.EventArgs e)
        {
            mu.resize_ModelInfo1();
            mu.resize_gridSequence();
            mu.resize_gridProfile();
        }

		private void splitContainer1_Panel1_Resize(object sender, System.EventArgs e)
		{
			mu.resize_gridSequence();
		}
        
        private void splitContainer1_Panel2_Resize(object sender, System.EventArgs e)
        {
            mu.resize_gridProfile();
        }

		private void radioOp01_np_Click(object sender, System.EventArgs e)
		{
			// Both prefix settings are recomputed whenever this option is clicked.
			mu.setNumOp01Pfx();
			mu.setNumOp03Pfx();
		}

		private void checkUnbalancedEnabled_Click(object sender, System.EventArgs e)
		{
			mu.chkUnbalancedEnabled();
		}

		private void num_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int rowIndex;

			// Digits and the characters , - . : pass through unchanged. Backspace also passes.
			// Enter, Ctrl+C and Ctrl+V are acted on here, and every other key is swallowed by
			// setting Handled.
			if (!Char.IsNumber(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != ':')
			{
				if (e.KeyChar == 8)
				{	//0x08:BackSpace
					return;
				}
				else if (e.KeyChar == 13)
				{	//0x0D:Enter
					// Enter commits the cell edit before the tree is rebuilt from the model, so
					// the tree shows the new value.
					this.gridSequence.EndEdit();
					mu.getTreeSeq();
					mu.redrawTreeSeq("Sequence");
					this.gridSequence.Select();
					return;
				}
				else if (e.KeyChar == 3)
				{	//0x03:Ctrl+c
					// getSelectedRowNo gives a negative value when no sequence row is selected;
					// copy and paste then do nothing.
					rowIndex = this.mu.getSelectedRowNo(gridSequence);
					if (rowIndex < 0)
					{
						return;
					}
					// The selected SeqNo object itself is kept, not a copy. Changes made to that
					// sequence after copying are carried into a later paste.
					this._CopySeq = Program.Condition.sequence.seqNo[rowIndex];
					return;
				}
				else if (e.KeyChar == 22)
				{	//0x16:Ctrl+v
					rowIndex = this.mu.getSelectedRowNo(gridSequence);
					if (rowIndex < 0)
					{
						return;
					}
					if (this._CopySeq == null)
					{
						return;
					}
					// Each paste inserts a fresh clone at the selected row. Pasting twice gives
					// two sequences that do not share state with each other or with the copied
					// one.
					SeqNo clone = (SeqNo)this._CopySeq.Clone();
					Program.Condition.sequence.insertSeq(rowIndex, clone);
					bsSeqNo.ResetBindings(false);
					mu.getTreeSeq();
					mu.redrawTreeSeq("Sequence");
					this.gridSequence.Select();
					return;
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		private void toolNewProject_Click(object sender, System.EventArgs e)
		{
			// ライセンスないとき、アプリケーションを終了する
			if (this.CheckLicense() != 0)
			{
				this.Close();
				return;
			}
			this.NewProject();
		}

		/// <summary>
		/// New after the licence check: confirm, pick the model, start an empty condition.
		/// </summary>
		private void NewProject()
		{
			// Runs after the license check. It uses the same unsaved-change test as Open, and also
			// clears bEdited once the user agrees to discard.
			bool bChg = false;
			if ((cond_bk != null) && (!Program.Condition.Equals(cond_bk)))
				bChg = true;

			if ((this.sAplTitle.IndexOf("*") >= 0) || (bChg == true))
			{
				string msg = String.Format(msgtxt.WarnClearTestCondition, "\r\n");
				md = new FormDialog(msgtxt.DIALOG_WARN, msg, 2);
				DialogResult ret = md.ShowDialog();
				Application.DoEvents();
				if (ret == DialogResult.No)
				{
					return;
				}
				bEdited = false;
			}

			// Cancelling the model dialog leaves the condition and sequences untouched. Everything
			// below runs only on OK.
			DialogResult diagResult = modelID.ShowDialog();
			Application.DoEvents();
			if (diagResult == DialogResult.OK)
			{
                // An empty file name makes the next Save go through Save As.
                this.sOpenFileName = "";

                //シーケンスだけ初期化
                Program.Condition.sequence.clearSeqAll();

				if (treeSequence.Nodes != null)
				{
					treeSequence.Nodes.Clear();
				}

				// ResetBindings(false) makes the bound grids reread the now-empty lists without
				// rereading their column layout.
				bsSeqNo.ResetBindings(false);
				bsProfile.ResetBindings(false);

                gridProfile.ClearSelection();
                gridSequence.ClearSelection();

				// The model ID is read from column 1 of the current row of the model grid. It is
				// written to textModelID first because DispModelInfo reads it from there.
				int rowIndex = modelID.gridIdSelect.CurrentCell.RowIndex;
				// Setting this text fires textModelID_TextChanged, which sets bEdited to true.
				// That is why bEdited is cleared again near the end of this method.
				textModelID.Text = (string)modelID.gridIdSelect.Rows[rowIndex].Cells[1].Value;
				DispModelInfo();

				this.mu.open_gridDutProtection();

				Program.Condition.setModelID((string)modelID.gridIdSelect.Rows[rowIndex].Cells[1].Value, modelID.radioVHigh.Checked);

				Program.Condition.SetUnit(Program.CommonSetting.bPowCapa, Program.CommonSetting.bVolume, Program.CommonSetting.bMass);	//2012.4.24
				// The two polarity choices are set as opposites of one stored setting, so exactly
				// one of them is selected.
				Program.Condition.general.currpol.SelectPol1 = BxTestCond.Properties.Settings.Default.CurrPol;
				Program.Condition.general.currpol.SelectPol2 = !BxTestCond.Properties.Settings.Default.CurrPol;

				mu.setNumOp03Pfx();

				// 最後に起動した保護SWの値を読む
				Condition condLast = this.GetLaseCondition();
				// A null result means the last-state file is missing or unreadable, and the Copy
				// call between the stored and the current protection settings is skipped.
				if (condLast != null )
				{
					condLast.btProtectionAndOptions.Copy(Program.Condition.btProtectionAndOptions);
				}
				// 高圧用モデルでない場合は従来動作と同じ値に変更しておく
				if (!modelID.radioVHigh.Checked)
				{
					// These assignments come after the Copy call, so they are the maximums a model
					// without the high-voltage option ends up with.
					Program.Condition.btProtectionAndOptions.OVP.kiProtectValue.dMax = 6.3;
					Program.Condition.btProtectionAndOptions.UVP.kiProtectValue.dMax = 5.7;
				}
				// ResetBindings(true) also tells the bound protection grid that the item layout
				// may have changed, not only the values.
				this.bsDutProtection.ResetBindings(true);

				//---------------------------------------
				// 条件新規作成後の条件クローン保存[画面数値クリア]
				//---------------------------------------
				cond_bk = Program.Condition.Clone();
				
				Application.DoEvents();
				
				mu.setNumOp01Pfx();
				mu.chkUnbalancedEnabled();
				SetToolTipMainForm(Program.Condition);
				_UiProfileList.getProfileList("ProfileName");
				_UiProfileList.redraw_gridProfList();
				bEdited = false;
				this.Refresh();
			}
			this.uiProtectEx1.SetCelReadOnly();
			this.uiProtectEx2.SetCelReadOnly();
		}

		// 直近の保護状態を取得する
		private Condition GetLaseCondition()
		{
			// The file is looked up under the current user's roaming application data folder.
			string saveFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			saveFile += "\\Dorvatix\\SD007-BPC_V2\\LastState2.xml";

			Condition c;
			try
			{
				XmlSerializer xs = new XmlSerializer(typeof(Condition));
				XmlReaderSettings settings = new XmlReaderSettings();
				// The reader rejects DTDs, resolves no external resources and skips whitespace
				// before the XmlSerializer reads the Condition.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				settings.IgnoreWhitespace = true;
				using (Stream stream = new FileStream(saveFile, FileMode.Open, FileAccess.Read))
				{
					using (XmlReader reader = XmlReader.Create(stream, settings))
					{
						c = (Condition)xs.Deserialize(reader);
					}
					stream.Close();
				}
			}
			catch
			{
				// Any failure, such as a missing file, malformed XML or a type mismatch, gives
				// null instead of an exception. The caller treats null as "no last state".
				return null;
			}
			return c;
		}

		// モデルID情報の表示
		private void DispModelInfo()
		{
			string[] content = new string[9];
			// The array returned for the model ID replaces the initial one. Entries 2 through 10
			// are placed into the info text below.
			content = modelID.getModelIdContents(this.textModelID.Text);

			// OP1用パスフィルタ情報
			string opfpStatus;
			int opCnt = mu.OpCount;
			// Counts outside 1..3 show as not used. 1 gets the singular suffix and 2 or 3 the
			// plural one; for example, a count of 2 shows "2" followed by OP_USE_NUM_S.
			if (opCnt < 1 || opCnt > 3)
			{
				opfpStatus = msgtxt.OP_NOT_USE;
			}
			else if (opCnt == 1)
			{
				opfpStatus = "1" + msgtxt.OP_USE_NUM;
			}
			else
			{
				opfpStatus = opCnt.ToString() + msgtxt.OP_USE_NUM_S;
			}

			// OP3用パスフィルタ情報
			string op3fpStatus;
			int op3Cnt = mu.Op03Count;
			// The same rule as above, with a valid range of 1..8 for this option.
			if (op3Cnt < 1 || op3Cnt > 8)
			{
				op3fpStatus = msgtxt.OP_NOT_USE;
			}
			else if (op3Cnt == 1)
			{
				op3fpStatus = "1" + msgtxt.OP_USE_NUM;
			}
			else
			{
				op3fpStatus = op3Cnt.ToString() + msgtxt.OP_USE_NUM_S;
			}

			// 電圧レンジ情報
			string vRange = "High";
			// VoltRange true is shown as Low and false as High.
			if (mu.VoltRange == true)
			{
				vRange = "Low";
			}

			// 情報表示欄への情報編集
			textModelInfo.Text = String.Format(
					  " {0}\r\n\r\n {1}\r\n ( {2}V, {3}A, {4}W )\r\n\r\n {5}\r\n ( {6}V, {7}A, {8}W )\r\n\r\n "
					+ "OP02-PFX : {9}\r\n OP03-PFX : {10}\r\n {11} : {12}"
					, content[2]
					, content[3]
					, content[4]
					, content[5]
					, content[6]
					, content[7]
					, content[8]
					, content[9]
					, content[10]
					, opfpStatus
					, op3fpStatus
					, msgtxt.VOLTAGE_RANGE
					, vRange
						);
		}

		private void textModelID_TextChanged(object sender, System.EventArgs e)
		{
            // Any change to the model ID text, including the assignment in NewProject, re-enables
            // the test condition controls, reinitialises the protection grid and marks the
            // condition edited.
            mu.enableControlTestCond();

			mu.init_gridDutProtection();
	
			this.bEdited = true;

			this.Refresh();

		}

		private void textCommentNote_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// テキストエリア内で改行できるようにするには、Enterキーへのイベント発行を抑止しない。
		}

		private void textCommentNote_Leave(object sender, System.EventArgs e)
		{
		}

		private void bsNominal_CurrentChanged(object sender, System.EventArgs e)
		{
		}

        #region シーケンスリストのセルクリックイベント
        #region シーケンスの追加ボタン
        private void buttonSequenceAdd_Click(object sender, System.EventArgs e)
        {
            // _IsAdding blocks re-entry. The DoEvents calls inside this handler can dispatch
            // another click before it finishes, so the flag is cleared on every exit path.
            if (_IsAdding)
            {
                return;
            }

            _IsAdding = true;

            int rowIndex = this.mu.getSelectedRowNo(gridSequence);
            // The maximum row count is checked before inserting. At ROW_MAX a warning is shown and
            // nothing is added.
            if (this.gridSequence.RowCount >= ROW_MAX)
            {
                md = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_SEQ_MAX_NUM, 0);
                md.ShowDialog();
                Application.DoEvents();
                _IsAdding = false;
                return;
            }

            // With no valid selection the new sequence is inserted at index 0.
            if (rowIndex < 0 || rowIndex >= this.gridSequence.RowCount)
            {
                rowIndex = 0;
            }
            mu.insSeq(rowIndex);
            mu.resize_gridSequence();

            //プロファイルのジャンプ元シーケンスなどの再バインディングを行う
            if (this.bsBlock.DataSource != null) this.bsBlock.DataSource = Program.Condition.sequence;

            // プロファイルリスト行表示位置調整	2012.5.14
            this.tabSequence.Refresh();
            Application.DoEvents();

            //----- ADD 2012/06/14 -----
            Program.Condition.sequence.DrawSequence.ReBindJump();
            Program.Condition.sequence.DrawSequence.ClearLink();
            //----- ADD 2012/06/14 -----

            for (int i = 0; i < gridSequence.Rows.Count; i++)
            {
                if (gridSequence.Rows[i].Selected == true)
                {
                    if (i < gridSequence.Rows.Count - 1)
                    {
                        gridSequence.Rows[i].Selected = false;
                        gridSequence.Rows[i + 1].Selected = true;
                    }
                    gridSequence_CellClick(null, new DataGridViewCellEventArgs(0, Math.Min(i+1, gridSequence.Rows.Count-1)));
                    break;
                }
            }

            _IsAdding = false;
            //---------------------------------
        }
        #endregion

        #region シーケンスの削除ボタン
        private void buttonSequenceDel_Click(object sender, System.EventArgs e)
        {
            SeqNo seq;
            int rowIndex = mu.getSelectedRowNo(gridSequence);
            int colIndex = 0;

            if (rowIndex < 0)
            {
                return;
            }

            int ColNum = 0;

            // 選択されているシーケンスの取得
            seq = (SeqNo)bsSeqNo.List[rowIndex];

            ColNum = seq.ProfileContainer.Count - 1;

            // Profiles are removed from the last index down, so the indexes still to be visited
            // stay valid while the list shrinks.
            for (int i = ColNum; i >= 0; i--)
            {
                seq.removeProfile(seq.ProfileContainer[i]);
            }

            // シーケンスリストから選択行を削除
            mu.removeSeq(seq);
            // シーケンスリスト行表示位置制御
            if (gridSequence.RowCount > 0 && gridSequence.RowCount <= rowIndex)
            {
                gridSequence.Rows[gridSequence.RowCount - 1].Cells[colIndex].Selected = true;
                Application.DoEvents();
            }
            // The selection is read again after the removal, and the profile source is rebound to
            // whichever sequence is now selected.
            rowIndex = this.mu.getSelectedRowNo(gridSequence);
            if (rowIndex >= 0)
            {
                seq = (SeqNo)bsSeqNo.List[rowIndex];

                bsProfile.Clear();
                seq.setBindingSourceAndData(bsProfile);
            }
            mu.resize_gridSequence();

            mu.getTreeSeq();
            mu.redrawTreeSeq("Sequence");

            //----- ADD 2012/06/14 -----
            Program.Condition.sequence.DrawSequence.ReBindJump();
            Program.Condition.sequence.DrawSequence.ClearLink();
            //----- ADD 2012/06/14 -----

            this.buttonSequenceAdd.Enabled = true;

            //----- ADD 2012/06/08 -----
            // プロファイルリスト行表示位置調整	2012.5.14
            this.tabSequence.Refresh();
            this.Refresh();
            Application.DoEvents();
            //--------------------------

            if (gridSequence.CurrentCell != null)
            {
                gridSequence_CellClick(null, new System.Windows.Forms.DataGridViewCellEventArgs(0, gridSequence.CurrentCell.RowIndex));
            }
            else
            {
                this.labelSeqName.Text = "";
            }
        }
        #endregion

        #region シーケンスの下へ移動ボタン
        private void buttonSequenceSortDown_Click(object sender, System.EventArgs e)
        {
            SeqNo seq;
            // This needs a current cell. The last row cannot move down.
            int rowIndex = gridSequence.CurrentCell.RowIndex;
            if (rowIndex >= gridSequence.RowCount - 1)
            {
                return;
            }
            int colIndex = gridSequence.CurrentCell.ColumnIndex;

            // swap is given the upper of the two rows being exchanged: the current row here, and
            // the row above it in the up handler.
            mu.swap(rowIndex);

            rowIndex = this.mu.getSelectedRowNo(gridSequence);
            seq = (SeqNo)bsSeqNo.List[rowIndex];
            bsProfile.Clear();
            seq.setBindingSourceAndData(bsProfile);

            // Selecting the cell one row below makes the selection follow the moved sequence.
            // Example: moving row 2 down selects row 3.
            gridSequence.Rows[rowIndex + 1].Cells[colIndex].Selected = true;
            // The row-change flag is set before the helper call, the same order that
            // gridSequence_CellClick uses.
            this.bRowChangeGridSequence = true;
            this.mu.gridSequence_CellClick(true);
            this.bEdited = true;

            mu.resize_gridSequence();

            //----- ADD 2012/06/14 -----
            Program.Condition.sequence.DrawSequence.ReBindJump();
            Program.Condition.sequence.DrawSequence.ClearLink();
            //----- ADD 2012/06/14 -----

            //----- ADD 2012/06/08 -----
            this.Refresh();
            Application.DoEvents();
            //--------------------------
        }
        #endregion

        #region シーケンスの上へ移動ボタン
        private void buttonSequenceSortUpp_Click(object sender, System.EventArgs e)
        {
            SeqNo seq;
            int rowIndex = gridSequence.CurrentCell.RowIndex;
            // Row 0 cannot move up. The current cell must exist.
            if (rowIndex < 1)
            {
                return;
            }
            int colIndex = gridSequence.CurrentCell.ColumnIndex;

            mu.swap(rowIndex - 1);

            rowIndex = this.mu.getSelectedRowNo(gridSequence);
            seq = (SeqNo)bsSeqNo.List[rowIndex];
            bsProfile.Clear();
            seq.setBindingSourceAndData(bsProfile);

            gridSequence.Rows[rowIndex - 1].Cells[colIndex].Selected = true;
            this.bRowChangeGridSequence = true;
            this.mu.gridSequence_CellClick(true);
            this.bEdited = true;


            mu.resize_gridSequence();

            //----- ADD 2012/06/14 -----
            Program.Condition.sequence.DrawSequence.ReBindJump();
            Program.Condition.sequence.DrawSequence.ClearLink();
            //----- ADD 2012/06/14 -----

            //----- ADD 2012/06/08 -----
            this.Refresh();
            Application.DoEvents();
            //--------------------------
        }
        #endregion
        #endregion

        #region プロフィールリストセルボタンクリックイベント
        #region プロフィールの上へ移動ボタンクリックイベント
        private void buttonProfileSortUpp_Click(object sender, System.EventArgs e)
        {
            SeqNo seq;
            int rowIndex1 = mu.getSelectedRowNo(gridSequence);
            int colIndex = gridProfile.CurrentCell.ColumnIndex;

            // The profile source is bound to the selected sequence before the profile row is read,
            // so the row refers to that sequence's profiles.
            seq = (SeqNo)bsSeqNo.List[rowIndex1];
            seq.setBindingSource(bsProfile);

            int rowIndex = mu.getSelectedRowNo(gridProfile);
            if (rowIndex < 1)
            {
                return;
            }
            // Example: the profile at row 3 moves up, so swap(2) exchanges rows 2 and 3. Column 0
            // is then renumbered 1..n and the current cell moves to row 2.
            seq.swap(rowIndex - 1);

            for (int i = 0; i < gridProfile.RowCount; i++)
            {
                gridProfile.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
            }
            gridProfile.Rows[rowIndex].Selected = true;
            gridProfile.CurrentCell = gridProfile[colIndex, rowIndex - 1];

            mu.getTreeSeq();
            mu.redrawTreeSeq("Profile");

            bEdited = true;

            mu.resize_gridProfile();

            //----- ADD 2012/06/14 -----
            Program.Condition.sequence.DrawSequence.ReBindJump();
            Program.Condition.sequence.DrawSequence.ClearLink();
            //----- ADD 2012/06/14 -----

            //----- ADD 2012/06/08 -----
            this.Refresh();
            Application.DoEvents();
            //--------------------------
        }
        #endregion

        #region プロフィールの下へ移動ボタンクリックイベント
        private void buttonProfileSortDown_Click(object sender, System.EventArgs e)
        {
            SeqNo seq;
            int rowIndex1 = mu.getSelectedRowNo(gridSequence);
            int colIndex = gridProfile.CurrentCell.ColumnIndex;


            seq = (SeqNo)bsSeqNo.List[rowIndex1];
            seq.setBindingSource(bsProfile);

            int rowIndex = mu.getSelectedRowNo(gridProfile);
            // The last profile cannot move down, and nothing moves when no profile is selected.
            if (rowIndex < 0 || rowIndex >= gridProfile.RowCount - 1)
            {
                return;
            }

            // Example: the profile at row 1 moves down, so swap(1) exchanges rows 1 and 2, and the
            // current cell follows it to row 2.
            seq.swap(rowIndex);

            for (int i = 0; i < gridProfile.RowCount; i++)
            {
                gridProfile.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
            }
            gridProfile.Rows[rowIndex].Selected = true;
            gridProfile.CurrentCell = gridProfile[colIndex, rowIndex + 1];

            mu.getTreeSeq();
            mu.redrawTreeSeq("Profile");
            bEdited = true;

            mu.resize_gridProfile();

            //----- ADD 2012/06/14 -----
            Program.Condition.sequence.DrawSequence.ReBindJump();
            Program.Condition.sequence.DrawSequence.ClearLink();
            //----- ADD 2012/06/14 -----

            //----- ADD 2012/06/08 -----
            this.Refresh();
            Application.DoEvents();
            //--------------------------
        }
        #endregion

        #region プロフィールの追加ボタンクリックイベント
        public void SetProfile(string ProfileID)
        {
            // Both the profile and its chamber profile are fetched by the same ID chosen in the
            // list dialog.
            IProfile prof = this.mu.getProfile(ProfileID, false);
            ChamberProfile chamProf = this.mu.getChamberProfile(ProfileID);
            ProfileName profName;
            SeqNo seq;
            int rowIndex = this.mu.getSelectedRowNo(gridSequence);

            seq = (SeqNo)bsSeqNo.List[rowIndex];
            seq.setBindingSource(bsProfile);

            // The new profile goes right after the selected profile. With no selection
            // getSelectedRowNo is negative, so pos becomes 0 and the profile is inserted first.
            int pos = this.mu.getSelectedRowNo(gridProfile) + 1;
            profName = pl.SelectedProfileName;
            // The name is cloned so the inserted profile does not share the list dialog's
            // ProfileName object.
            prof.SetProfileName((ProfileName)profName.Clone());

            double nominalCurrCap;
            double nominalPowerCapa;
            // Double.Parse throws on an empty or non-numeric combo text. This happens before
            // insertProfile, so nothing is inserted, and buttonProfileAdd's catch swallows the
            // exception.
            nominalCurrCap = Double.Parse(comboNominalCurrCapa.Text);
            nominalPowerCapa = Double.Parse(comboNominalPowerCapa.Text);

            prof.ConvertByNominal(nominalCurrCap, nominalPowerCapa);
            // Whether a cell group exists is copied from the condition into the profile at
            // insertion time.
            prof.CellGroupExists = Program.Condition.CellGroupExists();
            seq.insertProfile(pos, prof, chamProf);

            int i;
            for (i = 0; i < gridProfile.RowCount; i++)
            {
                gridProfile.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
            }
            int rtCol = gridProfile.CurrentCell.ColumnIndex;
            // The inserted row becomes selected and current, keeping the column the cursor was in.
            gridProfile.Rows[pos].Selected = true;
            gridProfile.CurrentCell = gridProfile[rtCol, pos];

            mu.getTreeSeq();
            mu.redrawTreeSeq("Profile");

            mu.resize_gridProfile();
        }

		private void buttonProfileAdd_Click(object sender, System.EventArgs e)
		{
			pl.Text = msgtxt.TitleProfileAddSeq;
			DialogResult diagResult = pl.ShowDialog();
			Application.DoEvents();
			// Errors from SetProfile or the redraw are swallowed. Jump rebinding and the redraw
			// also run when the dialog is cancelled.
			try
			{
				if (diagResult == DialogResult.OK)
				{
					SetProfile(this.pl.ProfileID);
				}
				
				//----- ADD 2012/06/14 -----
				Program.Condition.sequence.DrawSequence.ReBindJump();
				Program.Condition.sequence.DrawSequence.ClearLink();
				//----- ADD 2012/06/14 -----

				this.tabSequence.Refresh();
				Refresh_gridProfile();
			}
			catch
			{
			}
			Application.DoEvents();
		}
		#endregion

		#region プロフィールの削除ボタンクリックイベント
		private void buttonProfileDel_Click(object sender, System.EventArgs e)
		{
			SeqNo seq;
			int rowIndex;

			// This needs a current cell in the profile grid. Its row picks which profile is
			// removed from the selected sequence.
			int rowIndexProfile = gridProfile.CurrentCell.RowIndex;
			int colIndex = gridProfile.CurrentCell.ColumnIndex;

			// プロファイルの追加ボタンを使用可能にする
			buttonProfileAdd.Enabled = true;

			rowIndex = this.mu.getSelectedRowNo(gridSequence);
			if (rowIndex < 0)
			{
				return;
			}
			seq = (SeqNo)bsSeqNo.List[rowIndex];
			// 選択されているプロファイルの削除
			ProfileContainer removePC = seq.ProfileContainer[rowIndexProfile];
			seq.removeProfile(removePC);

			// If the removed profile was last, the new last row is selected so a selection
			// remains.
			if (rowIndexProfile >= gridProfile.RowCount && gridProfile.RowCount > 0)
			{
				gridProfile.Rows[gridProfile.RowCount - 1].Cells[colIndex].Selected = true;
			}

			// The profiles that followed the removed one now start at rowIndexProfile. Each jump
			// they hold gets DecProfile, matching their shift up by one position.
			for (int i = rowIndexProfile; i < seq.ProfileContainer.Count; i++)
			{
				for (int j = 0; j < seq.ProfileContainer[i].Profile.Jumpes.Count; j++)
				{
					seq.ProfileContainer[i].Profile.Jumpes[j].DecProfile();
				}
			}
			mu.getTreeSeq();
			mu.redrawTreeSeq("Profile");
			Program.Condition.sequence.DrawSequence.ReBindJump();
			Program.Condition.sequence.DrawSequence.ClearLink();

			tabSequence.Refresh();
			// プロファイルリスト行表示位置制御
			Refresh_gridProfile();
			Application.DoEvents();

			//----- ADD 2012/06/08 -----
			this.Refresh();
			Application.DoEvents();
			//--------------------------
		}
		#endregion
		#endregion

		#region プロフィールの最新情報取得ボタンクリックイベント
		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			// Confirmation uses dialog type 2. Only No cancels the update.
			string msg = msgtxt.QuesUpdateProfile + "     ";
			md = new FormDialog(msgtxt.DIALOG_QUES, msg, 2);
			DialogResult ret = md.ShowDialog();
			Application.DoEvents();
			if (ret == DialogResult.No)
			{
				return;
			}

			string warning = null;
			try
			{
				int rowIndex = this.mu.getSelectedRowNo(gridSequence);
				int rowIndex2 = this.mu.getSelectedRowNo(gridProfile);

                int seqRow = mu.getSelectedRowNo(gridSequence);
                int profRow = this.gridProfile.CurrentCell.RowIndex;
                seqRow = 0;
                // Each sequence row is selected and the tab refreshed so the profile grid is bound
                // to that sequence before its profiles are walked.
                for (; seqRow < gridSequence.RowCount; seqRow++)
				{
					gridSequence.Rows[seqRow].Selected = true;
					Application.DoEvents();
					tabSequence.Refresh();
					Application.DoEvents();

					profRow = 0;
					for (; profRow < gridProfile.RowCount; profRow++)
					{
						gridProfile.Rows[profRow].Cells[1].FormattedValue.ToString();
                        SeqNo tmpSeq = (SeqNo)bsSeqNo.List[seqRow];
                        tmpSeq.setBindingSource(bsProfile);
                        ProfileContainer tmpPC = tmpSeq.ProfileContainer[profRow];

						// The profile's ID is used to fetch its current name, profile data and
						// chamber profile. The old entry is then removed and the fresh one
						// inserted at the same position, so the order is kept.
						string sProfId = tmpPC.Profile.GetProfileName().ProfileName_ID;
						// int.Parse throws if the stored ID is not numeric. Like any error in the
						// walk, this stops the update and the message is shown as a warning.
						ProfileName tmpPN = du.getProfileName(int.Parse(sProfId));
						this.pe.bsProfileName.DataSource = tmpPN;
						IProfile tmpProf = this.mu.getProfile(sProfId, false);
						ChamberProfile chamProf = this.mu.getChamberProfile(sProfId);

                        tmpSeq.removeProfile(tmpPC);
                        tmpProf.SetProfileName(tmpPN);
                        tmpSeq.insertProfile(profRow, tmpProf, chamProf);
					}
				}
                // The sequence and profile selections saved before the walk are restored.
                gridSequence.Rows[rowIndex].Selected = true;
				Application.DoEvents();
				tabSequence.Refresh();
				Application.DoEvents();
				gridProfile.Rows[rowIndex2].Selected = true;
				tabSequence.Refresh();

				Refresh_gridProfile();
			}
			catch (Exception ex)
			{
				warning = ex.Message;
			}

			msg = msgtxt.InfoUpdateProfileComplete + "     ";
			// The completion dialog appears only when no exception occurred; otherwise the
			// exception message is shown as a warning. bEdited is set in both cases.
			md = warning == null ? new FormDialog(msgtxt.DIALOG_INFO, msg, 4) : new FormDialog(msgtxt.DIALOG_WARN, warning, 0);
			md.ShowDialog();
			Application.DoEvents();
			this.bEdited = true;
			this.Refresh();
			Application.DoEvents();
		}
		#endregion

		#region プロフィールリスト再表示
		private void Refresh_gridProfile()
		{
			IProfile prof = null;
			int pNo = -1;

			// プロファイル内容リストクリア
			for (int rowIndex = 0; rowIndex < gridProfContents.RowCount; rowIndex++)
			{
				for (int colIndex = 0; colIndex < gridProfContents.ColumnCount; colIndex++)
				{
					if (colIndex == 0 || colIndex == 3)
					{
						gridProfContents.Rows[rowIndex].Cells[colIndex].Value = this.imageChk.Images[0];
					}
					else
					{
						gridProfContents.Rows[rowIndex].Cells[colIndex].Value = "";
					}
				}
			}

			// プロファイルリスト内の選択プロファイルを調査
			for (int rowIndex = 0; rowIndex < gridProfile.RowCount; rowIndex++)
			{
				if (gridProfile.Rows[rowIndex].Selected)
				{
					pNo = rowIndex;
					break;
				}
			}
			// プロファイル内容リストに選択されていたプロファイルを反映
			if (pNo >= 0)
			{
				prof = (IProfile)bsProfile[pNo];
				mu.drawProfileContentsFromProfile(prof, gridProfContents);
			}
			else
			{
				gridProfContents.Refresh();
			}
		}
		#endregion

		#region シーケンスリストのセルがクリックされたときのイベント
        private void gridSequence_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
            // This is also called from code with a null sender. Negative indexes, such as header
            // clicks, are ignored.
            if ((colIndex < 0) || (rowIndex < 0))
            {
                return;
            }

            // Binding is suspended while the helper switches the selected sequence and the current
            // cell moves. It is then resumed and reset so the profile grid reads the new
            // sequence's list once.
            bsProfile.SuspendBinding();

            this.bRowChangeGridSequence = true;
            
            this.mu.gridSequence_CellClick(true);

            gridSequence.Select();

            gridSequence.CurrentCell = gridSequence.Rows[rowIndex].Cells[colIndex];

            bsProfile.ResumeBinding();
            bsProfile.ResetBindings(false);


            // After the rebind, profile numbers, button states and the contents grid are all
            // redone for the new sequence.
            DrawProfileNoCell();

            SetSeqUpDownButtonEn();
            ProfSeqUpDownButtonEn();

            this.tabSequence.Refresh();						// プロファイルリスト行表示位置調整	2012.5.14
            this.Refresh_gridProfile();

            Application.DoEvents();
            this.Refresh();
            Application.DoEvents();
        }
		#endregion

		#region フォームのローカル関数
		/// <summary>
		/// シーケンスのセルに番号を書く
		/// </summary>
		private void DrawSeqNoCell()
		{
			for (int i = 0; i < gridSequence.RowCount; i++)
			{
				gridSequence.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
			}
		}

		/// <summary>
		/// プロファイルリストの行のセルに番号をつける
		/// </summary>
		private void DrawProfileNoCell()
		{
			for (int i = 0; i < gridProfile.RowCount; i++)
			{
				gridProfile.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
			}
		}

		/// <summary>
		/// シーケンスリスト上下ボタンの使用可否
		/// </summary>
		private void SetSeqUpDownButtonEn()
		{
			// With no selected row, rowIndex stays -1. Up then stays enabled, and Down is disabled
			// only when the grid is empty, since -1 + 1 equals a RowCount of 0.
			int rowIndex = -1;
			for (int i = 0; i < gridSequence.RowCount; i++)
			{
				if (gridSequence.Rows[i].Selected)
				{
					rowIndex = i;
					break;
				}
			}
			if (rowIndex == 0)
			{	// 選択が一番上
				buttonSequenceSortUpp.Enabled = false;
			}
			else
			{
				buttonSequenceSortUpp.Enabled = true;
			}
			if ((rowIndex + 1) == gridSequence.RowCount)
			{	// 選択が一番下
				buttonSequenceSortDown.Enabled = false;
			}
			else
			{
				buttonSequenceSortDown.Enabled = true;
			}
		}

		/// <summary>
		/// プロフィールリスト上下ボタンの使用可否
		/// </summary>
		private void ProfSeqUpDownButtonEn()
		{
			// 選択されたプロファイルを調査
			int rowIndex = -1;
			for (int i = 0; i < gridProfile.RowCount; i++)
			{
				if (gridProfile.Rows[i].Selected)
				{
					rowIndex = i;
					break;
				}
			}
			// Unlike the sequence buttons, Up is also disabled when no profile is selected
			// (rowIndex -1).
			if (rowIndex <= 0)
			{	// 選択が一番上
				buttonProfileSortUpp.Enabled = false;
			}
			else
			{
				buttonProfileSortUpp.Enabled = true;
			}
			if ((rowIndex + 1) == gridProfile.RowCount)
			{	// 選択が一番下
				buttonProfileSortDown.Enabled = false;
			}
			else
			{
				buttonProfileSortDown.Enabled = true;
			}
        }
        #endregion

 
        /// <summary>
        /// This runs on every repaint of the protection tab, so read-only cells and button states
        /// are reapplied each time it is drawn.
        /// </summary>
        private void tabBtProt_Paint(object sender, PaintEventArgs e)
        {
            //TabPageがPaintした時、保護条件グリッドの初期化を行う
            mu.setReadOnlyGridDutProtection();
            uiProtectEx1.SetButtonEnable();
            uiProtectEx2.SetButtonEnable();

        }
    }
}
