/*
 * Handles the main window's operator actions and periodic refresh for a multi-channel test run.
 * Menu items write a timestamped Trace line and mostly forward to toolbar buttons, and toolbar
 * handlers open modal dialogs whose results are passed to Program.ControlCenter. The selected row
 * of gridExecState sets the shared formInfo state (channel, graph tab, condition tab), and the
 * click, tab-change and paint handlers all read that state when they redraw graphs and condition
 * views. As an observer, UpDate receives PfxEvent notifications: UPDATE_TIMER rebuilds the guides
 * and every graph, while History redraws graphs freely early in a run and then throttles.
 * tmrMon_Tick polls the control center on a timer, guarded by the timerrun flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PfxControl;
using ConditionModel;
using ResultModel;
using BxTestCond;
using MelmeVo;
using BxTestExec.Properties;

namespace BxTestExec
{
    public partial class FormMain : Form, PfxControl.IObserver
    {
                        /// <summary>
        /// アラーム解除ボタンのメッセージ
        /// </summary>
        private void toolAlarmClear_Click(object sender, EventArgs e)
        {
            // Every handler writes the same bracketed date and time stamp followed by an [ACTION]
            // tag, so the trace output reads as an ordered log of operator actions.
            Trace.WriteLine(string.Format("{0} [ACTION]        アラーム解除ボタン", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            Program.logger.Info("ResetAll");
            // The reset request goes to the control center first, so the rebinding below shows the
            // channel status after the reset.
            Program.ControlCenter.ResetAll();
            // ResetBindings(false) makes the bound grid re-read every item in bsChStatus without
            // rebuilding its columns.
            bsChStatus.ResetBindings(false);
        }

        /// <summary>
        /// 一時停止ボタンのメッセージ
        /// </summary>
        private void toolPause_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        一時停止ボタン", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // The pause dialog is reloaded with the current channel list each time before it
            // opens, and ShowDialog blocks until the operator closes it.
            formPause.setPauseForm(Program.ControlCenter.GetChList());
            formPause.ShowDialog();
        }

        /// <summary>
        /// 試験再開
        /// </summary>
        private void toolContinue_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        試験再開ボタン", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // ContinueInfo is only read after the modal dialog returns, and the loop below expects
            // it to hold at least GlobalInfo.MaxCh entries.
            formContinue.setContinueForm(Program.ControlCenter.GetChList());
            formContinue.ShowDialog();
            // The loop walks entry positions, but each call passes the entry's own Channel field,
            // so an entry's position and its channel number do not have to match.
            for (int ch = 0; ch < GlobalInfo.MaxCh; ch++)
            {
                // An entry with mode NULL means nothing was chosen for that slot, so it is
                // skipped.
                if (formContinue.ContinueInfo[ch].mode == FormContinue.ContinueMode.NULL)
                    continue;
                if (formContinue.ContinueInfo[ch].mode == FormContinue.ContinueMode.NEXTPROFILE)
                {
                    // NEXTPROFILE resumes the channel through ContinueNextCh with no position
                    // arguments.
                    Program.ControlCenter.ContinueNextCh(formContinue.ContinueInfo[ch].Channel);
                }
                else if (formContinue.ContinueInfo[ch].mode == FormContinue.ContinueMode.FROMSEQNO)
                {
                    // FROMSEQNO resumes at the sequence, profile and repeat numbers the operator
                    // entered in the dialog.
                    Program.ControlCenter.ContinueAtCh(formContinue.ContinueInfo[ch].Channel, formContinue.ContinueInfo[ch].seqNo,
                                                formContinue.ContinueInfo[ch].profileNo, formContinue.ContinueInfo[ch].repeatNo);
                }
                else if (formContinue.ContinueInfo[ch].mode == FormContinue.ContinueMode.STOP)
                {
                    // STOP fetches the channel's model and calls StopNow on it directly, without
                    // going through ControlCenter.
                    PfxModel pfxMode = Program.ControlCenter.GetPfxModel(formContinue.ContinueInfo[ch].Channel);
                    pfxMode.StopNow();
                }
            }
        }

        /// <summary>
        /// Exitボタンのメッセージ
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Exit", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // Close raises the form's FormClosing and FormClosed events, so any shutdown handling
            // attached to them runs from here.
            this.Close();
        }

        /// <summary>
        /// Save Graphボタンのメッセージ
        /// </summary>
        private void menuEditCopy_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Save Graph", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // Save Graph reuses the snapshot toolbar button's handler, so both entry points behave
            // the same.
            toolSnapShot.PerformClick();
        }
        private void menuTestStart_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Start Setting...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // The start handler is called directly instead of through PerformClick, so it runs
            // even when the toolbar button is disabled. The other menu items differ in this.
            toolStart_Click(null, null);   // Call start button event.
        }
        private void menuTestStop_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Stop...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // ToolStripItem.PerformClick only raises Click when the button is enabled and
            // available, so this menu item takes on the stop button's enabled state.
            this.toolStop.PerformClick();   // Call stop button event.
        }
        private void menuTestEmergencyStop_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Emergency Stop", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            this.toolEmergency.PerformClick();    // Call Emergency stop button event.
        }
        private void menuTestAlarmClear_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Alarm Clear", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            toolAlarmClear.PerformClick();   // Call alarm clear button event.
        }
        private void menuTestPause_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Pause...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            this.toolPause.PerformClick();   // Call pause button event.
        }
        private void menuTestContinue_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Continue...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            this.toolContinue.PerformClick();    // Call continue button event.
        }
        private void menuTestChamber_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Chamber...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // SetState reloads the shared priority form's state before it opens, because the same
            // Program-level instance is shown again each time.
            Program.formChangePriority.SetState();
            Program.formChangePriority.ShowDialog();
        }

        /// <summary>
        /// Hardware Protectボタンのメッセージ
        /// </summary>
        private void menuTestHWProtect_Click(object sender, EventArgs e) 
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] HW Protect...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // Like pause and continue, the protect dialog is filled with the channel list at the
            // moment it opens.
            formHardProtect.setHardProtectForm(Program.ControlCenter.GetChList());
            formHardProtect.ShowDialog();
        }
        private void menuToolOption_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Option...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // The option form is loaded with the current custom settings before it is shown.
            Program.option.setOptionForm(this.custom);
            DialogResult dr;
            // When the form itself is passed as sender, the ShowDialog(true) overload is used. A
            // menu click passes the menu item and takes the plain overload.
            if (sender == this)
                dr = Program.option.ShowDialog(true);
            else
                dr = Program.option.ShowDialog();
            // Settings are applied only on OK. Any other result leaves the control center, the
            // graphs and the columns unchanged.
            if (dr == DialogResult.OK)
            {
                // The text-creation setting is copied into the control center so later runs use
                // the new choice.
                Program.ControlCenter.CreateTextInfo = Program.option.GetCreateText();

                // Graph parameters are written back into custom, formInfo and controler, which the
                // drawing code reads on the next paint.
                Program.option.setGraphParameter(this.custom, this.formInfo, this.controler);

                // The channel grid's monitor columns are rebuilt, because the option changes may
                // alter which columns are shown.
                this.SetChGridMonitorColumn();

                // Refresh invalidates the control and repaints it at once. Each of the four graph
                // boxes is refreshed, not only the one on the selected tab.
                this.picProf.Refresh();

                this.picProfAll.Refresh();
                this.picSeqAll.Refresh();
                this.picAll.Refresh();
            }
            // DoEvents runs pending window messages such as repaints before the handler returns,
            // whatever the dialog result was.
            Application.DoEvents();
        }

        /// <summary>
        /// Recoveryボタンのメッセージ
        /// </summary>
        private void menuToolRecover_Click(object sender, EventArgs e) 
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Recovery...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            this.formReCover.setRecoveryForm(Program.ControlCenter.GetChList());
            DialogResult dr;
            dr = formReCover.ShowDialog();
            // DoEvents lets the main window repaint after the recovery dialog closes and before
            // the next dialog opens.
            Application.DoEvents();
            if (dr == DialogResult.OK)
            {
                // On OK, recovery goes straight into the continue flow, so the operator next
                // chooses a resume mode for each channel.
                this.toolContinue_Click(null, null);
            }
        }

        /// <summary>
        /// I/O Configメニューボタンのイベント
        /// </summary>
        private void menuToolIoConfig_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] I/O Configuration...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // The notice dialog is created for this call only and disposed right after it closes,
            // before the configuration dialog opens.
            BxTestCond.FormDialog form = new BxTestCond.FormDialog(MelmeVo.msgtxt.DIALOG_INFO, msgtxt.MSG_RECONNECT_INFO, 0, "Test Executive"); //alert:0
            form.ShowDialog();
            form.Dispose();
            // The configuration dialog's result is not checked. The cleanup below runs however the
            // dialog was closed.
            Program.config.ShowDialog();

            // Each item in bsChStatus is cast to OperationMonitor, so the binding source must hold
            // only that type. Rows reporting IOErr are removed.
            for (int i = 0; i < bsChStatus.Count; i++)
            {
                PfxControl.OperationMonitor om = (PfxControl.OperationMonitor)bsChStatus[i];
                if (om.IOErr)
                {
                    bsChStatus.RemoveAt(i);
                }
            }
            bsChStatus.ResetBindings(false);


            // GetChList can contain null slots for channels that are not present, and those are
            // skipped.
            foreach (PfxModel model in Program.ControlCenter.GetChList())
            {
                if (model == null)
                    continue;
                // After reconfiguration, each channel model that is present gets SetMon2Wdt(true).
                model.SetMon2Wdt(true);
            }
            Application.DoEvents();
        }
        private void menuToolCANConfiguration_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] CAN Configuration...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            formCanConfig.ShowDialog();
        }

        /// <summary>
        /// アバウトメニューのイベント
        /// </summary>
        private void menuHelpAbout_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] About SD007-BPC Test Executive...", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // A new About form is created on each call.
            FormAbout frm = new FormAbout();
            frm.ShowDialog();
        }

        /// <summary>
        /// chGridをクリックするとグラフと条件が該当CHモニタの情報で更新される
        /// </summary>
        public void gridExecState_Click(object sender, EventArgs e)
        {
            // CurrentCell is null while no row is selected, and then nothing is updated.
            if (this.gridExecState.CurrentCell != null)
            {
                // The grid row is stored separately from the channel number, which GetSelectChNo
                // resolves just below.
                this.formInfo.SelectedGridExecRowNo = this.gridExecState.CurrentCell.RowIndex;
                // Casting SelectedIndex to ViewTypeGraph assumes the graph tabs are in the same
                // order as the enum values.
                ViewTypeGraph tabType = (ViewTypeGraph)this.GraphTab.SelectedIndex;
                this.formInfo.SelectedChannelNo = GetSelectChNo();
                this.formInfo.SelectedTabIndex = tabType;
                // The Op01 and Op03 IDs are copied from GlobalInfo on every click, so formInfo
                // holds current values whenever a graph is drawn.
                this.formInfo.Op01PfxNumID = GlobalInfo.Op01PfxID;
                this.formInfo.Op03PfxNumID = GlobalInfo.Op03PfxID;

                // Only the selected graph tab is refreshed. Picture-box tabs are invalidated so
                // their Paint handlers redraw, and grid tabs are pushed through UpDateFromForm.
                switch (tabType)
                {
                    case ViewTypeGraph.GT_PROF_ONE_CYCLE:
                        this.picProf.Invalidate();
                        break;
                    case ViewTypeGraph.GT_PROF_ALL:
                        this.picProfAll.Invalidate();
                        break;
                    case ViewTypeGraph.GT_SEQ_ALL:
                        this.picSeqAll.Invalidate();
                        break;
                    case ViewTypeGraph.GT_ALL:
                        this.picAll.Invalidate();
                        break;
                    case ViewTypeGraph.GT_RESULT:
                        Program.mainUtils.UpDateFromForm(null, this.gridResult, null); // 強制リフレッシュ
                        break;
                    case ViewTypeGraph.GT_CELL_MONITOR:
                        Program.mainUtils.UpDateFromForm(null, this.uiExp1.dgvVolt, null); // 強制リフレッシュ
                        // After the refresh, a voltage grid with one column or none shows the
                        // placeholder panel. With two or more columns, for example 9, the panel is
                        // hidden.
                        if (this.uiExp1.dgvVolt.ColumnCount <= 1)
                        {
                            this.uiExp1.VisiblePanelNone = true;
                        }
                        else
                        {
                            this.uiExp1.VisiblePanelNone = false;
                        }
                        break;
                    case ViewTypeGraph.GT_CELL_MONITOR2:
                        Program.mainUtils.UpDateFromForm(null, this.uiExp2.dgvVolt, null); // 強制リフレッシュ
                        if (this.uiExp2.dgvVolt.ColumnCount <= 1)
                        {
                            this.uiExp2.VisiblePanelNone = true;
                        }
                        else
                        {
                            this.uiExp2.VisiblePanelNone = false;
                        }
                        break;
                    case ViewTypeGraph.GT_CHAMBER_MONITOR:
                        Program.mainUtils.UpDateFromForm(null, this.gridChamberMonitor, null); // 強制リフレッシュ
                        break;
                }

                // The condition tab is also mapped by index, here to ViewTypeCond, and stored in
                // formInfo before it is used.
                ViewTypeCond mode = (ViewTypeCond)this.tabTestCond.SelectedIndex;
                this.formInfo.SelectedCondTabIndex = mode;
                switch (mode)
                {
                    case ViewTypeCond.CT_CENE:
                        Program.mainUtils.UpDateCondForm(null, this.gridCondGene, null); // 強制リフレッシュ
                        break;
                    case ViewTypeCond.CT_COND:
                        Program.mainUtils.UpDateCondForm(null, this.gridCondition, null); // 強制リフレッシュ
                        break;
                    case ViewTypeCond.CT_SEQ:
                        // The sequence tab redraws both the sequence guide and the profile guide
                        // before refreshing the tree.
                        this.DrawSeqCondition();
                        this.DrawProfCondition();
                        Program.mainUtils.UpDateCondForm(null, this.treeSequenceExe, null); // 強制リフレッシュ
                        break;
                    case ViewTypeCond.CT_SEQ_BLOCK:
                        // The block view binds bsBlock directly to the channel's sequence. When no
                        // condition exists, the earlier binding stays in place.
                        Condition condition = Program.ControlCenter.GetCondition(this.GetSelectChNo());
                        if (condition != null)
                        {
                            this.bsBlock.DataSource = condition.sequence;
                        }
                        break;
                }
                // Selections are cleared so the refreshed grids show no highlighted cell.
                this.gridCondGene.ClearSelection();
                this.gridCondition.ClearSelection();
                this.gridResult.ClearSelection();
                // The return value is ignored. The call only enables or disables the editing
                // context menus for the newly selected channel.
                EnDsProfileEdit();
            }
        }

        /// <summary>
        /// Test Conditionのコンテキストメニューの表示切り替え。
        /// Enabledだと、右クリックしてもtabTestからクリック出来る
        /// </summary>
        private void gridExecState_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header arrives with RowIndex -1 and is ignored.
            if (e.RowIndex < 0)
                return;

            // The ChGridDCAction user setting decides whether a double-click opens the folder
            // action or the test condition view.
            if (Settings.Default.ChGridDCAction)
            {
                this.folderToolStripMenuItem_Click(null, null);

            }
            else
            {
                this.testConditionToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// 試験中は、プロファイル編集を禁止する処理
        /// </summary>
        private bool EnDsProfileEdit()
        {
            // With no channel selected, or no model for it, the method returns false and leaves
            // both menus in their current enabled state.
            int chNo = GetSelectChNo();
            if (chNo < 0)
                return false;

            // PfxList is indexed directly by channel number, so chNo must be inside its bounds.
            PfxModel pfxMode = Program.ControlCenter.PfxList[chNo];
            if (pfxMode == null)
                return false;

            // Editing is blocked while the channel is in RUN, AFTER_SYNC or PAUSE. Any other
            // state, including idle, enables both context menus again.
            if (pfxMode.State == PfxState.RUN || pfxMode.State == PfxState.AFTER_SYNC || pfxMode.State == PfxState.PAUSE)
            {
                contextProfEdit.Enabled = false;
                contextMenuSeqTree.Enabled = false;
                return false;
            }
            else
            {
                contextProfEdit.Enabled = true;
                contextMenuSeqTree.Enabled = true;
                return true;
            }
        }

        /// <summary>
        /// Test Condition（Sequence Guide）のDoubleClick
        /// </summary>
        #region Test Condition のイベント

        /// <summary>
        /// Test Condition Tabが再描画されるときのイベント
        /// </summary>
        private void tabTestCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard keeps tab switches before any channel is selected from reading a null row.
            if (this.gridExecState.CurrentCell == null)
                return;

            ViewTypeCond tabType = (ViewTypeCond)this.tabTestCond.SelectedIndex;
            this.formInfo.SelectedCondTabIndex = tabType;
            this.formInfo.SelectedChannelNo = GetSelectChNo();

            switch (tabType)
            {
                case ViewTypeCond.CT_CENE:
                    Program.mainUtils.UpDateCondForm(null, this.gridCondGene, null); // 強制リフレッシュ
                    // The grid is resized after the data update so column sizes fit the new
                    // content.
                    Program.mainUtils.resize_gridCondGene();//used to resize dgcondgene when selecttabIndexChanged
                    this.gridCondGene.ClearSelection();
                    break;

                case ViewTypeCond.CT_COND:
                    Program.mainUtils.UpDateCondForm(null, this.gridCondition, null); // 強制リフレッシュ
                    Program.mainUtils.resize_gridCondition();
                    this.gridCondition.ClearSelection();
                    break;

                case ViewTypeCond.CT_SEQ:
                    this.DrawSeqCondition();
                    this.DrawProfCondition();
                    Program.mainUtils.UpDateCondForm(null, this.treeSequenceExe, null); // 強制リフレッシュ
                    break;

                case ViewTypeCond.CT_SEQ_BLOCK:
                    Condition condition = Program.ControlCenter.GetCondition(this.GetSelectChNo());
                    if (condition != null)
                    {
                        this.bsBlock.DataSource = condition.sequence;
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Graphのマルチタブイベント
        /// </summary>
        #region Graph & Result のイベント

        /// <summary>
        /// Graph & Result タブが再描画されるときのイベント
        /// </summary>
        private void tabViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As in the condition tab handler, nothing is done until a channel row is selected.
            if (this.gridExecState.CurrentCell == null)
                return;

            ViewTypeGraph tabType = (ViewTypeGraph)this.GraphTab.SelectedIndex;
            this.formInfo.SelectedTabIndex = tabType;
            this.formInfo.SelectedChannelNo = GetSelectChNo();
            this.formInfo.Op01PfxNumID = GlobalInfo.Op01PfxID;
            this.formInfo.Op03PfxNumID = GlobalInfo.Op03PfxID;

            // The tab is logged by its enum name, for example GT_RESULT.
            Trace.WriteLine(string.Format("{0} [ACTION]        [Tab Change] GraphTab={1}", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), tabType));
            
            switch (tabType)
            {
                // Grid tabs are refreshed, resized to fit, then cleared of selection, the same
                // order the condition tabs use.
                case ViewTypeGraph.GT_RESULT:
                    Program.mainUtils.UpDateFromForm(null, this.gridResult, null); // 強制リフレッシュ
                    Program.mainUtils.resize_gridResult();
                    this.gridResult.ClearSelection();
                    break;
                case ViewTypeGraph.GT_CELL_MONITOR:
                    Program.mainUtils.UpDateFromForm(null, this.uiExp1.dgvVolt, null); // 強制リフレッシュ
                    if (this.uiExp1.dgvVolt.ColumnCount <= 1)
                    {
                        this.uiExp1.VisiblePanelNone = true;
                    }
                    else
                    {
                        this.uiExp1.VisiblePanelNone = false;
                    }
                    break;
                case ViewTypeGraph.GT_CELL_MONITOR2:
                    Program.mainUtils.UpDateFromForm(null, this.uiExp2.dgvVolt, null); // 強制リフレッシュ
                    if (this.uiExp2.dgvVolt.ColumnCount <= 1)
                    {
                        this.uiExp2.VisiblePanelNone = true;
                    }
                    else
                    {
                        this.uiExp2.VisiblePanelNone = false;
                    }
                    break;
                case ViewTypeGraph.GT_CHAMBER_MONITOR:
                    Program.mainUtils.UpDateFromForm(null, this.gridChamberMonitor, null); // 強制リフレッシュ
                    Program.mainUtils.resize_gridchambermonitor();
                    this.gridChamberMonitor.ClearSelection();
                    break;
                case ViewTypeGraph.GT_PROF_ONE_CYCLE:
                    // The single-cycle graph is drawn inside its Paint handler, so invalidating it
                    // is enough.
                    this.picProf.Invalidate();
                    break;
                case ViewTypeGraph.GT_PROF_ALL:
                    // The aggregate graph is first prepared through UpDateFromForm using
                    // grProfAll's Graphics. Invalidate then lets picProfAll_Paint call
                    // grProfAll.Render with the prepared content.
                    Program.mainUtils.UpDateFromForm(this.picProfAll, null, grProfAll.Graphics, ViewTypeGraph.GT_PROF_ALL); // picProfAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picProfAll.Invalidate();
                    break;
                case ViewTypeGraph.GT_SEQ_ALL:
                    Program.mainUtils.UpDateFromForm(this.picSeqAll, null, grSeqAll.Graphics, ViewTypeGraph.GT_SEQ_ALL);  // picSeqAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picSeqAll.Invalidate();
                    break;
                case ViewTypeGraph.GT_ALL:
                    Program.mainUtils.UpDateFromForm(this.picAll, null, grAll.Graphics, ViewTypeGraph.GT_ALL);        // picAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picAll.Invalidate();
                    break;
   
            }
        }

        /// <summary>
        /// グラフのペイント時のイベント
        /// </summary>
        private void picProf_Paint(object sender, PaintEventArgs e)
        {
            // The single-cycle graph is drawn straight onto the paint Graphics on every repaint,
            // so it keeps no held graph object.
            Program.mainUtils.UpDateFromForm(this.picProf, null, e.Graphics);
        }

        /// <summary>
        /// グラフのペイント時のイベント
        /// </summary>
        private void picProfAll_Paint(object sender, PaintEventArgs e)
        {
            // The aggregate graph object can be null before it has been created, and then the box
            // is left unpainted.
            if (grProfAll != null)
            {
                grProfAll.Render(e.Graphics);
            }
        }

        /// <summary>
        /// グラフのペイント時のイベント
        /// </summary>
        private void picSeqAll_Paint(object sender, PaintEventArgs e)
        {
            if (grSeqAll != null)
            {
                grSeqAll.Render(e.Graphics);
            }
        }

        /// <summary>
        /// グラフのペイント時のイベント
        /// </summary>
        private void picAll_Paint(object sender, PaintEventArgs e)
        {
            if (grAll != null)
            {
                grAll.Render(e.Graphics);
            }
        }

        #endregion

        /// <summary>
        /// 右クリック選択後にCellClickイベントを発生させる対応
        /// </summary>
        private void gridExecState_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest maps the pointer position to a grid row. A RowIndex of -1 means the header
            // or empty space.
            DataGridView.HitTestInfo hi = ((DataGridView)sender).HitTest(e.X, e.Y);
            if ((e.Button == MouseButtons.Right && hi.RowIndex >= 0))
            {
                // A right-click does not move DataGridView's current cell on its own. Here the
                // current column is kept and the row moves to the clicked one, so the context menu
                // acts on that channel.
                this.gridExecState.CurrentCell = this.gridExecState[this.gridExecState.CurrentCell.ColumnIndex, hi.RowIndex];
                // Calling the click handler brings formInfo, the graphs and the condition views up
                // to date for the newly selected channel.
                this.gridExecState_Click(null, null);   //メンバ変数値を更新する処理を行う
            }
        }

        #region Sequence Guideのイベント（only visualize Seq list no profile list）

        /// <summary>
        /// 試験条件のシーケンスガイドに表示するためのメソッド
        /// </summary>
        private void DrawSeqCondition()
        {

            // A negative channel number means no channel is selected, so there is nothing to draw.
            int chNo = GetSelectChNo();


            if (chNo < 0)
            {
                return;
            }

            Condition condition = Program.ControlCenter.GetCondition(chNo);
            if (condition == null)
            {
                return;
            }

            int rowIndex;

            // Existing rows are blanked first, so rows beyond the current sequence count show
            // empty cells, not stale data.
            ClearGridCondSeq();	// grid初期化
            // Grid行作成
            if (gridCondSeq.Rows.Count < condition.sequence.seqNo.Count)
            {
                this.gridCondSeq.Rows.Clear();
                int RowNum = condition.sequence.seqNo.Count;
                for (int i = 0; i < RowNum; i++)
                {
                    gridCondSeq.Rows.Add();
                }
            }
            // Grid表示
            for (int i = 0; i < condition.sequence.seqNo.Count; i++)
            {
                rowIndex = i;
                // Column 0 holds the marker image, 1 the one-based number, 2 the name, 3 the
                // repeat progress and 4 the elapsed time.
                this.gridCondSeq.Rows[rowIndex].Cells[1].Value = (i + 1).ToString();
                this.gridCondSeq.Rows[rowIndex].Cells[2].Value = condition.sequence.seqNo[i].Name;
                // Progress is shown as completed over total, so RepeatWork 2 and Repeat 5 appear
                // as "2/5".
                this.gridCondSeq.Rows[rowIndex].Cells[3].Value = condition.sequence.seqNo[i].RepeatWork + "/" + condition.sequence.seqNo[i].Repeat;
                this.gridCondSeq.Rows[rowIndex].Cells[4].Value = condition.sequence.seqNo[i].ElapsedTime;

                if (i == condition.sequence.GetCurrentSeqNo())// current sequence gets the "now" mark
                {
                    // Image 1 of imageNowProf is the marker and image 0 the plain one. The profile
                    // guide uses the same pair.
                    this.gridCondSeq.Rows[rowIndex].Cells[0].Value = this.imageNowProf.Images[1];
                }
                else
                {
                    this.gridCondSeq.Rows[rowIndex].Cells[0].Value = this.imageNowProf.Images[0];
                }
            }
            this.gridCondSeq.Refresh();
        }

        /// <summary>
        /// Sequence GuideのGridセルをクリア
        /// </summary>
        private void ClearGridCondSeq()
        {
            // Column 0 is reset to the plain image, not null, so the image column always holds an
            // image.
            for (int i = 0; i < gridCondSeq.RowCount; ++i)
            {
                this.gridCondSeq.Rows[i].Cells[0].Value = this.imageNowProf.Images[0];
                this.gridCondSeq.Rows[i].Cells[1].Value = null;
                this.gridCondSeq.Rows[i].Cells[2].Value = null;
                this.gridCondSeq.Rows[i].Cells[3].Value = null;
                this.gridCondSeq.Rows[i].Cells[4].Value = null;
            }
        }

        /// <summary>
        /// 試験条件のプロファイルガイドに表示するためのメソッド
        /// </summary>
        private void DrawProfCondition()
        {
            /*
             * grid行の定義
            row0 : Current Profile Mark
            row1 : No.
            row2 : Profile Name
            row3 : Type
             */

            // 選択中のチャンネルのResult情報と条件情報を取得
            int chNo = GetSelectChNo();
            if (chNo < 0)
            {
                return;
            }

            Condition condition = Program.ControlCenter.GetCondition(chNo);
            if (condition == null)
            {
                return;
            }

            int rowIndex;
            // The current sequence number is used directly as an index into
            // condition.sequence.seqNo, so it must be a valid index for that list.
            int seqNo = (int)condition.sequence.GetCurrentSeqNo();

            // Clearing first means profiles left over from a longer previous sequence do not stay
            // visible.
            ClearGridCondProf();	// grid初期化
            // Grid行作成
            if (gridCondProf.Rows.Count < condition.sequence.seqNo[seqNo].ProfileContainer.Count)
            {
                this.gridCondProf.Rows.Clear();
                int RowNum = condition.sequence.seqNo[seqNo].ProfileContainer.Count;
                for (int i = 0; i < RowNum; i++)
                {
                    gridCondProf.Rows.Add();
                }
            }
            // Grid表示
            for (int i = 0; i < condition.sequence.seqNo[seqNo].ProfileContainer.Count; i++)
            {
                rowIndex = i;
                this.gridCondProf.Rows[rowIndex].Cells[1].Value = (i + 1).ToString();
                this.gridCondProf.Rows[rowIndex].Cells[2].Value = condition.sequence.seqNo[seqNo].ProfileContainer[i].Profile.ProfileName;
                this.gridCondProf.Rows[rowIndex].Cells[3].Value = condition.sequence.seqNo[seqNo].ProfileContainer[i].Profile.ProfileType;

                // The marker comes from each profile's NowProfile flag, not from an index
                // comparison as in the sequence guide.
                if (condition.sequence.seqNo[seqNo].ProfileContainer[i].Profile.NowProfile== true)
                {
                    this.gridCondProf.Rows[rowIndex].Cells[0].Value = this.imageNowProf.Images[1];
                }
                else
                {
                    this.gridCondProf.Rows[rowIndex].Cells[0].Value = this.imageNowProf.Images[0];
                }
            }
            this.gridCondProf.Refresh();
        }

        /// <summary>
        /// Profile GuideのGridセルをクリア
        /// </summary>
        private void ClearGridCondProf()
        {
            // Column 0 is reset to the plain image for the same reason as in ClearGridCondSeq.
            for (int i = 0; i < gridCondProf.RowCount; ++i)
            {
                this.gridCondProf.Rows[i].Cells[0].Value = this.imageNowProf.Images[0];
                this.gridCondProf.Rows[i].Cells[1].Value = null;
                this.gridCondProf.Rows[i].Cells[2].Value = null;
                this.gridCondProf.Rows[i].Cells[3].Value = null;
            }
        }

        #endregion

        #region Sequence Select Viewのイベント

        /// <summary>
        /// シーケンスツリー部の右クリック操作でSelectしていたTreeNodeの情報を取得する
        /// </summary>
        private void treeSequenceExe_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tree = this.treeSequenceExe;
            if (e.Button == MouseButtons.Right)
            {
                tree.SelectedNode = tree.GetNodeAt(e.X, e.Y);
            }
            // The node under the pointer becomes the selected node for any mouse button, so a
            // context-menu action applies to the clicked node.
            tree.SelectedNode = tree.GetNodeAt(e.X, e.Y);

            // Clicking empty space gives a null node and leaves treeSeqNo and treeProfileNo
            // unchanged.
            if (tree.SelectedNode == null)
                return;

            // A child node is a profile under a sequence. The third profile under the second
            // sequence gives treeSeqNo 1 and treeProfileNo 2. A top-level node sets its sequence
            // with profile 0.
            if (tree.SelectedNode.Parent != null)
            {
                this.treeProfileNo = tree.SelectedNode.Index;
                this.treeSeqNo = tree.SelectedNode.Parent.Index;
            }
            else
            {
                this.treeProfileNo = 0;
                this.treeSeqNo = tree.SelectedNode.Index;
            }
        }

        #endregion

        private void toolStripSequenceGridButton_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Sequence Grid] ボタン", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // One sequence page is shown and the other hidden, so only one sequence view is in the
            // tab control. Both buttons then select index CT_SEQ.
            this._tabPageManager.ChangeTabPageVisible((int)ViewTypeCond.CT_SEQ_BLOCK, true);
            this._tabPageManager.ChangeTabPageVisible((int)ViewTypeCond.CT_SEQ, false);
            this.tabTestCond.SelectedIndex = (int)ViewTypeCond.CT_SEQ;
        }

        private void toolStripSequenceTreeButton_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Sequence Tree] ボタン", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            this._tabPageManager.ChangeTabPageVisible((int)ViewTypeCond.CT_SEQ, true);
            this._tabPageManager.ChangeTabPageVisible((int)ViewTypeCond.CT_SEQ_BLOCK, false);
            this.tabTestCond.SelectedIndex = (int)ViewTypeCond.CT_SEQ;
        }

        /// <summary>
        /// シグナル受け取りメソッド
        /// </summary>
        /// <param name="pfxEvent"></param>
        /// <returns></returns>
        public bool UpDate(PfxEvent pfxEvent)
        {
            // Event codes other than UPDATE_TIMER and History fall through with no action.
            switch (pfxEvent.EventCode)
            {
                case EventCode.UPDATE_TIMER:
                    DrawSeqCondition();
                    DrawProfCondition();
                    // bsBlock is rebound so the sequence block view picks up the changed values.
                    bsBlock.ResetBindings(false);
                    // チャンネルグリッドはモニタ値を描画時に読むので、毎回再描画する
                    this.gridExecState.Invalidate();
                    // GC.GetTotalMemory(false) reports managed heap bytes without forcing a
                    // collection. The string round trip gives back the same value.
                    long memory = System.GC.GetTotalMemory(false);
                    long test = long.Parse(memory.ToString());
                    // Integer division by 1048576 truncates to whole mebibytes, so 52428800 bytes
                    // show as "Memory:50Mb".
                    tslMemory.Text = "Memory:" + (test / 1048576) + "Mb";
                    // The started flags are set on every tick so the condition, result and tree
                    // views treat the run as started.
                    formInfo.IsTestStartedCond = true;
                    formInfo.IsTestStarted = true;
                    this.formInfo.IsTestStartedCondGene = true; //used by test start condition form
                    this.formInfo.IsTestStartedCondResult = true;
                    formInfo.IsTestStartedTreeSequence = true;
                    // The selected channel's graph and condition tabs are refreshed through the
                    // same path as a row click.
                    gridExecState_Click(null, null);    // 選択CHの更新
                    // All four graphs are prepared and invalidated on each tick, whichever tab is
                    // selected.
                    Program.mainUtils.UpDateFromForm(this.picAll, null, grAll.Graphics, ViewTypeGraph.GT_ALL); // picAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picAll.Invalidate();
                    Program.mainUtils.UpDateFromForm(this.picSeqAll, null, grSeqAll.Graphics, ViewTypeGraph.GT_SEQ_ALL);  // picSeqAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picSeqAll.Invalidate();
                    Program.mainUtils.UpDateFromForm(this.picProfAll, null, grProfAll.Graphics, ViewTypeGraph.GT_PROF_ALL); // picProfAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picProfAll.Invalidate();
                    // picProf has no held graph object, so a Graphics is created from the control
                    // for this call.
                    Program.mainUtils.UpDateFromForm(this.picProf, null, this.picProf.CreateGraphics(), ViewTypeGraph.GT_PROF_ONE_CYCLE);
                    this.picProf.Invalidate();
                    break;

                case EventCode.History:
                    // History events act only on the selected channel and return early when none
                    // is selected or its model is absent.
                    int chNo = GetSelectChNo();
                    if (chNo < 0)
                        return true;

                    PfxModel[] pfxModel = Program.ControlCenter.GetChList();
                    if (pfxModel[chNo] == null)
                        return true;

                    #region グラフ更新判定
                    // 最終ヒストリのプロファイルが切り替わるごとに更新
                    if (pfxModel[chNo].LifeData.TotalCycle < 3)
                    {
                        Program.mainUtils.UpDateFromForm(this.picAll, null, grAll.Graphics, ViewTypeGraph.GT_ALL); // picAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                        this.picAll.Invalidate();
                    }
                    // トータルシーケンスの最初のヒストリが送信されたタイミングで
                    if (pfxModel[chNo].LifeData.SeqAllCountProfile < 3)
                    {
                        Program.mainUtils.UpDateFromForm(this.picSeqAll, null, grSeqAll.Graphics, ViewTypeGraph.GT_SEQ_ALL);  // picSeqAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                        this.picSeqAll.Invalidate();

                    }
                    // トータルプロファイルの最初のヒストリが送信されたタイミングで
                    if (pfxModel[chNo].LifeData.ProfNo < 3)
                    {
                        Program.mainUtils.UpDateFromForm(this.picProfAll, null, grProfAll.Graphics, ViewTypeGraph.GT_PROF_ALL); // picProfAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                        this.picProfAll.Invalidate();
                    }
                    #endregion

                    // Once any counter reaches 3, redraws are throttled. refleshCounter rises by
                    // one per History event, so RefreshGraph runs on every 11th event, when the
                    // count reaches 11, and the count resets to 0.
                    if ((pfxModel[chNo].LifeData.TotalCycle >= 3) || (pfxModel[chNo].LifeData.SeqAllCountProfile >= 3) || (pfxModel[chNo].LifeData.ProfNo >= 3))
                    {
                        this.refleshCounter++;
                        if (this.refleshCounter > 10)
                        {
                            this.refleshCounter = 0;
                            RefreshGraph();
                        }
                    }
                    break;
            }
            // Every path returns true, including the early exits.
            return true;
        }

        /// <summary>
        /// 選択しているグラフ画面を再表示するメソッド
        /// </summary>
        public void RefreshGraph()
        {
            // Only the three aggregate graph tabs are redrawn here. Any other selected tab is left
            // as it is.
            ViewTypeGraph tabType = (ViewTypeGraph)this.GraphTab.SelectedIndex;

            switch (tabType)
            {
                case ViewTypeGraph.GT_ALL:
                    Program.mainUtils.UpDateFromForm(this.picAll, null, grAll.Graphics, ViewTypeGraph.GT_ALL); // picAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picAll.Invalidate();
                    break;
                case ViewTypeGraph.GT_SEQ_ALL:
                    Program.mainUtils.UpDateFromForm(this.picSeqAll, null, grSeqAll.Graphics, ViewTypeGraph.GT_SEQ_ALL);  // picSeqAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picSeqAll.Invalidate();
                    break;
                case ViewTypeGraph.GT_PROF_ALL:
                    Program.mainUtils.UpDateFromForm(this.picProfAll, null, grProfAll.Graphics, ViewTypeGraph.GT_PROF_ALL); // picProfAll.AccessibleDefaultActionDescriptionは強制リフレッシュ用
                    this.picProfAll.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// モニタリング用タイマーイベント。ステータスの更新, 1sec
        /// </summary>
        private void tmrMon_Tick(object sender, EventArgs e)
        {
            Program.ControlCenter.GetChList();
            // When m_OldFairmwaere is set, the window closes on the next tick.
            if (m_OldFairmwaere)
            {
                this.Close();
            }

            // timerrun skips the body while a previous tick is still running, which on the UI
            // thread can only happen through nested message processing such as DoEvents.
            if (timerrun == false)
            {
                timerrun = true;

                // gridExecStateが未選択時は、xxx.CurrentCell == nullなので何もしないで抜ける
                if (this.gridExecState.CurrentCell != null)
                {
                    // TimerUpDate runs only while a channel row is selected.
                    Program.ControlCenter.TimerUpDate();
                    PfxControl.OperationMonitor opMonitor = (PfxControl.OperationMonitor)this.bsChStatus.List[this.gridExecState.CurrentCell.RowIndex];
                    #region dispaly current seq on grid 

                    // Min, Day and Hour keep the last values seen. The sequence guide is redrawn
                    // once whenever the wall-clock minute changes.
                    if (System.DateTime.Now.Minute != Min)
                    {
                        Min = System.DateTime.Now.Minute;//get current minute
                        DrawSeqCondition();
                    }
                    // The day-of-month is compared, so the change from 31 to 1 also counts, and
                    // process info is logged once per day change.
                    if (System.DateTime.Now.Date.Day != Day)
                    {
                        Day = System.DateTime.Now.Date.Day;
                        Program.LogPocessInfo();
                    }
                    // The hour is recorded, but no other action depends on it here.
                    if (System.DateTime.Now.Hour != Hour)
                    {
                        Hour = System.DateTime.Now.Hour;
                    }
                    #endregion 

                }
                timerrun = false;
            }
            // The status label is updated on every tick, even when the body was skipped.
            this.toolStripStatusLabel3.Text = GcDebugger.GetInfo();
        }

        private void toolStripCellGridMaxVoltTextBox_TextChanged(object sender, EventArgs e)
        {
            float overVolt = 0;
            // Empty or non-numeric text returns with no change, so partial input while typing is
            // left as it is.
            if (this.toolStripCellGridMaxVoltTextBox.Text != "")
            {
                if (!float.TryParse(this.toolStripCellGridMaxVoltTextBox.Text, out overVolt))
                    return;
            }
            else
            {
                return;
            }

            float minOver = float.Parse(this.toolStripCellGridMinVoltTextBox.Text);

            // The maximum is clamped to 0..20: 25 becomes "20.0" and -1 becomes "0.0". Setting
            // Text raises TextChanged again, which parses the clamped value, finds it in range and
            // stops.
            if (overVolt > 20)
                this.toolStripCellGridMaxVoltTextBox.Text = "20.0";

            if (overVolt < 0)
                this.toolStripCellGridMaxVoltTextBox.Text = "0.0";
        }
    }
}
