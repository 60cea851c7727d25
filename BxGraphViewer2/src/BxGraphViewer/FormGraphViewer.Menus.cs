/*
 * Holds the main viewer form's menu, toolbar, tab and clipboard handlers. Opening a result file
 * runs a license check, loads it into lifeData, moves it to the top of the recent-file menu (which
 * can return stored screen settings), notifies observers and finishes in subOpen. The recent-file
 * menu items are the source of truth for the RecentFiles setting, which SaveProperties rewrites
 * from them. Tab switches on the profile pane record which pane is current and route zoom, cursor,
 * note and redraw calls to it. Overlap file lists move between viewers through the clipboard as
 * newline-separated text with a header line that is checked before any file is opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Lifetime;
using System.Text;
using System.Windows.Forms;
using MelmeVo;
using ResultModel;

namespace BxGraphViewer
{
	public partial class FormGraphViewer : Form, IGVObserver
	{
		#region B3KFile Open Methods
		/// <summary>
		/// Loads a result file and sets up the view for it. The license check comes first so a
		/// failed check closes the form before any data is read.
		/// </summary>
		private void OpenLifeFile(string fileName)
		{
			if (0 != CheckLicense()) {
				// ライセンスチェック不正の場合は終了する
				Close();
				return;
			}

			string _fileName = fileName;
			// Kept so tsmOverLapSave_Click can store which file the saved overlap belongs to.
			_sLifeFileName = fileName;

			lifeData = new LifeData(_fileName, Program.dbE, tsProgress, DBOpenMode.Read);

			// Unless the saved direction is BOTH, it follows the file's own setting: SelectPol1
			// true gives DOWN, false gives UP.
			if (Properties.Settings.Default.CurrPol != (int)ProfileDirection.BOTH) {
				if (lifeData.condition.general.currpol.SelectPol1) {
					Properties.Settings.Default.CurrPol = (int)ProfileDirection.DOWN;
				} else {
					Properties.Settings.Default.CurrPol = (int)ProfileDirection.UP;
				}
			}

			// Must run before subOpen because it can return the screen settings stored for a file
			// already in the list; a null result means the file is new to the list.
			UserDefineInfo back = RecentFile(_fileName);

			if (null != back) {
				Program.tmProfileCustom.UserDefineInfo = back;
				SetUpUserDefInfo();
			} else {
				//画面カスタマイズ
				Program.tmProfileCustom.UserDefineInfo.Custom.SetAuto();
			}

			// Observers are told about the Y selection only after the user settings are in place,
			// so they read the new ones.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.MainForm));

			subOpen();
		}
		#endregion

		#region ライセンスチェック
		/// <summary>
		/// Returns 0 for OK and any other value as the error. With UseWIBUKey off, no check is made
		/// and 0 is returned.
		/// </summary>
		private long CheckLicense()
		{
			if (Program.Spec.UseWIBUKey) {
				long ret = -1;

				WibuKeyCheck check = new WibuKeyCheck("BPChecker 3000 GraphViewer");

				check.CheckLicense();

				// LastError is read before Dispose so the result survives disposing the checker.
				ret = check.LastError;

				check.Dispose();

				return ret;
			} else {
				// ライセンスチェックを行わない場合は常にOKとする
				return 0;
			}
		}
		#endregion

		#region File Menu

		#region File Open
		/// <summary>
		/// Runs the same license check as OpenLifeFile, so a failed check closes the form before
		/// the dialog even appears.
		/// </summary>
		private void menuFileOpen_Click(object sender, EventArgs e)
		{
			if (0 != CheckLicense()) {
				// ライセンスチェック不正の場合は終了する
				Close();
				return;
			}

			openFileDialog.FileName = "*.BPCL3";
			DialogResult ret = openFileDialog.ShowDialog();
			// Lets the form repaint after the dialog closes, before the file load starts.
			Application.DoEvents();
			if (ret == DialogResult.OK) {
				// The wait cursor is set here and is not reset in this method.
				Program.formGraphViewer.Cursor = Cursors.WaitCursor;

				OpenLifeFile(openFileDialog.FileName);
			}
		}
		#endregion

		#region File Close
		private void menuFileClose_Click(object sender, EventArgs e)
		{
			subClose();
		}
		#endregion

		#region File PrintSetup

		private void menuFilePrintSetup_Click(object sender, EventArgs e)
		{
			fmPrt.ShowDialog();
		}
		#endregion

		#region File Print

		private void menuFilePrint_Click(object sender, EventArgs e)
		{
			// Print status is reset before every print and preview so each run starts from the
			// first page state.
			printDocument.InitPrintStatus();
			printDialog.Document = printDocument;
			DialogResult result = printDialog.ShowDialog();
			if (result == DialogResult.OK) {
				// Printing starts only when the dialog returns OK; Cancel leaves the document
				// untouched.
				printDocument.Print();
			}
		}
		#endregion

		#region File PrintPreview

		private void menuFilePrintPreview_Click(object sender, EventArgs e)
		{
			printDocument.InitPrintStatus();
			printPreviewDialog.Document = printDocument;
			printPreviewDialog.ShowDialog();
		}
		#endregion

		#endregion

		#region TreeView

		private void treeSeq_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			treeSeq_NodeMouseClickTP(sender, e);
		}
		#endregion

		#region 選択Tabが変わった場合の動作
		/// <summary>
		/// Switches the overlap display to match the event, then refreshes only the text tab that
		/// is showing. The info and condition tabs need no refresh; data, result and overlap share
		/// UpDateTextData.
		/// </summary>
		private void UpDateTab(GraphEvent ev)
		{
			// 重ね合わせ２画面がプロファイル２画面だったら
			if (ev.Element == GVElement.Profile2) {
				_gcc.ChangeOverLap2Profile();
			} else {
				_gcc.ChangeOverLapProfile();
			}

			switch (tabTextPain.SelectedIndex) {
				case (int)TextPainSelectTab.eInfo:
					break;
				case (int)TextPainSelectTab.eCondition:
					break;
				case (int)TextPainSelectTab.eData:
					UpDateTextData(ev);
					break;
				case (int)TextPainSelectTab.eOpBoard:
					UpDateCellData(ev);
					break;
				case (int)TextPainSelectTab.eResult:
					UpDateTextData(ev);
					break;
				case (int)TextPainSelectTab.eOverlap:
					UpDateTextData(ev);
					break;
				case (int)TextPainSelectTab.eHsMon:
					UpDateHiSpeed(ev);
					break;
				default:
					break;
			}
		}
		#endregion

		#region IGVObserverの継承メソッド
		/// <summary>
		/// Observer entry point. PostCountNo refreshes the tree colour, the condition text, the
		/// visible tab and the memory readout; ABCursor refreshes only the text data. The return
		/// value is always true.
		/// </summary>
		public bool UpDate(GraphEvent ev)
		{
			if (ev.EventCode == GVEventCode.PostCountNo) {
				SetCurrentTreeBackColor();
				TextConditionSetData();
				UpDateTab(ev);

                long totalSizeLong;

                // GC.GetTotalMemory(false) returns the managed heap size in bytes without forcing
                // a collection. Dividing by 1048576 (2^20) gives whole megabytes, so 52,428,800
                // bytes shows as "Memory:50Mb".
                long totalMem = System.GC.GetTotalMemory(false);
                totalSizeLong = long.Parse(totalMem.ToString());

                tslMemory.Text = "Memory:" + (totalSizeLong / 1048576) + "Mb";
            } else if (ev.EventCode == GVEventCode.ABCursor) {
				UpDateTextData(ev);
			}

			// Checked separately from the chain above, so this update runs on its own event code
			// and element.
			if (ev.EventCode == GVEventCode.UpDate && ev.Element == GVElement.FormProfPainCust) {
				UpdateUserDefineInfo();
			}

			return true;
		}
		#endregion

		#region   *.BPCL3 Resent File

		#region InitRecentFile

		/// <summary>
		/// Fills the recent-file submenu from settings. A first entry with the text "null" marks an
		/// empty history. Index 0 is read before the loop, so the setting must hold at least one
		/// entry.
		/// </summary>
		private void InitRecentFile()
		{
			if (Properties.Settings.Default.RecentFiles[0].ToString() == "null") {
				return;
			}

			for (int ii = 0; ii < Properties.Settings.Default.RecentFiles.Count; ii++) {
				menuFileResentFile.DropDownItems.Add(
					new ToolStripMenuItem(Properties.Settings.Default.RecentFiles[ii], null, new EventHandler(menuRecentFile_Click)));
			}

		}

		#endregion

		#region RecentFile 最新ファイルの作成

		/// <summary>
		/// Moves or adds fileName at the top of the recent-file menu and saves the list. Returns
		/// the stored settings for a file already in the list, or null for a new one.
		/// </summary>
		private UserDefineInfo RecentFile(string fileName)
		{
			UserDefineInfo back = null;

			ToolStripItem tsii = new ToolStripMenuItem(fileName, null, new EventHandler(menuRecentFile_Click));

			//  既に存在する場合
			if (IsInFileName(fileName)) {
				//リストから探して先頭につける
				//  存在するかどうか
				for (int ii = 0; ii < menuFileResentFile.DropDownItems.Count; ii++) {
					// ToolStripItem.ToString returns the item's Text, which holds the full path,
					// so the comparison is on exact, case-sensitive path strings.
					if (menuFileResentFile.DropDownItems[ii].ToString() == fileName) {
						tsii = menuFileResentFile.DropDownItems[ii];
						//Save Remove and InsertAt ,First Position
						menuFileResentFile.DropDownItems.RemoveAt(ii);
						menuFileResentFile.DropDownItems.Insert(0, tsii);

						// ii is the file's old position, read before the move, and is what
						// Load_LastSettings is called with.
						back = Load_LastSettings(ii);

						// For old position ii from 1 to 4, CopyUserDefInfo is called for ii-1 down
						// to 0, highest slot first. A file already at position 0, or beyond
						// position 4, makes no calls.
						switch (ii) {
							case 1:
								CopyUserDefInfo(0);
								break;
							case 2:
								CopyUserDefInfo(1);
								CopyUserDefInfo(0);
								break;
							case 3:
								CopyUserDefInfo(2);
								CopyUserDefInfo(1);
								CopyUserDefInfo(0);
								break;
							case 4:
								CopyUserDefInfo(3);
								CopyUserDefInfo(2);
								CopyUserDefInfo(1);
								CopyUserDefInfo(0);
								break;
							default:
								break;
						}
						break;
					}
				}
			} else {
				//Save  and InsertAt ,First Position
				menuFileResentFile.DropDownItems.Insert(0, tsii);
				//最後のリストアイテムの削除
				if (5 <= menuFileResentFile.DropDownItems.Count) {
					menuFileResentFile.DropDownItems.RemoveAt(menuFileResentFile.DropDownItems.Count - 1);
				}

				// A new file always gets all four calls, from slot 3 down to 0, the same as an
				// existing file found at position 4.
				CopyUserDefInfo(3);
				CopyUserDefInfo(2);
				CopyUserDefInfo(1);
				CopyUserDefInfo(0);
			}

			// Writes the reordered menu back to settings right away, so the order survives a crash
			// before the form closes.
			SaveProperties();
			return back;
		}

		/// <summary>
		/// The clicked item's text is the path. A file that no longer exists is ignored silently
		/// and stays in the menu.
		/// </summary>
		private void menuRecentFile_Click(object sender, EventArgs e)
		{
			string s = sender.ToString();

			if (File.Exists(s)) {
				// Saves the current list before OpenLifeFile reorders it through RecentFile.
				SaveProperties();
				OpenLifeFile(s);
			}
		}

		#endregion

		#region SaveProperties

		/// <summary>
		/// Rebuilds the RecentFiles setting from the menu items in menu order, then persists all
		/// settings.
		/// </summary>
		private void SaveProperties()
		{
			Properties.Settings.Default.RecentFiles.Clear();
			for (int ii = 0; ii < menuFileResentFile.DropDownItems.Count; ii++) {
				Properties.Settings.Default.RecentFiles.Add(menuFileResentFile.DropDownItems[ii].ToString());
			}

			Properties.Settings.Default.Save();
		}

		#endregion

		#region IsInFileName 既に登録済みか

		/// <summary>
		/// A linear scan using the same exact Text match as RecentFile, so both agree on what
		/// counts as already listed.
		/// </summary>
		private bool IsInFileName(string fileName)
		{
			for (int ii = 0; ii < menuFileResentFile.DropDownItems.Count; ii++) {
				if (menuFileResentFile.DropDownItems[ii].ToString() == fileName) {
					return true;
				}
			}

			return false;
		}

		#endregion

		#endregion

		#region tabTextPain_SelectedIndexChanged

		private void tabTextPain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A PostCountNo event from MainForm makes UpDateTab use the single-profile overlap
			// mode, since the element is not Profile2.
			UpDateTab(new GraphEvent(GVEventCode.PostCountNo, GVElement.MainForm));
		}
		#endregion

		#region  *.B3K File Drag and Drop
		/* *.B3K Files Drag And Drop...*/
		private void treeSeq_DragEnter(object sender, DragEventArgs e)
		{
			//Dummy
		}

		/* *.BPCL3 Files Drag And Drop...*/
		private void GridOverLap_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts only file drops, with the Copy effect; anything else shows the no-drop
			// cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				//CopyにEffectを変更
				e.Effect = DragDropEffects.Copy;
			}else{
				//ドラッグ＆ドロップ中のカーソルを禁止マークにする
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Opens each dropped path as an independent overlap file in drop order, then refreshes the
		/// overlap grid.
		/// </summary>
		private void GridOverLap_DragDrop(object sender, DragEventArgs e)
		{
			string[] file = (string[]) e.Data.GetData(DataFormats.FileDrop, false);
			
			for( int ii = 0 ; ii < file.Length ; ii++ ){
				_gcc.IndepOpen(file[ii]);
			}
			// ResetBindings(false) makes bound controls reread their items without rereading the
			// schema.
			bsOverLap.ResetBindings(false);
		}
		#endregion

		#region FormGraphViewer_FormClosing
		private void FormGraphViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A maximized window stores only the flag and keeps the last normal size and location.
			// A minimized window stores neither, so it reopens at its last normal bounds.
			Properties.Settings.Default.Mixmaize = false;
			if (WindowState == FormWindowState.Maximized) {
				Properties.Settings.Default.Mixmaize = true;
			} else if (WindowState != FormWindowState.Minimized) {
				Properties.Settings.Default.Size = Size;
				Properties.Settings.Default.Location = Location;
			}

			// Settings are saved before SaveInfo runs.
			Properties.Settings.Default.Save();

			SaveInfo();
		}
		#endregion

		#region GridOverLap_CellContentClick

		private void GridOverLap_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			//ｸｰﾗｰｾﾙ上書き表示/非表示設定のOnclick処理
			GridOverLap_CellContentClick2(sender, e);
		}
		#endregion

		#region 画面カスタマイズ
		/// <summary>
		/// Resets the graph column choice to five slots: TIME, VOLTAGE, then three NONE.
		/// </summary>
		private void InitFormInfo()
		{
			Program.tmProfileCustom.UserDefineInfo.Info.SelectedGraphColumnList.Clear();
			Program.tmProfileCustom.UserDefineInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.TIME);
			Program.tmProfileCustom.UserDefineInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.VOLTAGE);
			Program.tmProfileCustom.UserDefineInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.NONE);
			Program.tmProfileCustom.UserDefineInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.NONE);
			Program.tmProfileCustom.UserDefineInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.NONE);
		}
		#endregion

		#region グラフ上書き表示 時間※プロファイルで使用しない
		private void InitGraphCustom()
		{
			// Uses index 1, so CustomDataList must already hold at least two entries.
			Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[1].LineColor = Color.AliceBlue;
		}
		#endregion

		#region ユーザ定義情報 (変更があった場合ユーザ定義情報をアップデートする)
		/// <summary>
		/// Only the pane on the selected profile tab pushes its edits into the user settings; an
		/// index outside the five cases does nothing.
		/// </summary>
		private void UpdateUserDefineInfo()
		{
			switch (tabProfilePain.SelectedIndex) {
				case (int)ProfilePainSelectTab.eProfile:
					uiProfile.UpdateUserDefineInfo();
					break;
				case (int)ProfilePainSelectTab.e2Profile:
					ui2Profile.UpdateUserDefineInfo();
					break;
				case (int)ProfilePainSelectTab.eLife:
					uiLife.UpdateUserDefineInfo();
					break;
				case (int)ProfilePainSelectTab.eVI:
					uiVI.UpdateUserDefineInfo();
					break;
				case (int)ProfilePainSelectTab.eEfficient:
					uiEfficient.UpdateUserDefineInfo();
					break;
			}
		}
		#endregion

		#region ツールバーに何かグラフが表示された場合
		/// <summary>
		/// ツールバーに何かグラフが表示された場合
		/// </summary>
		private void InitToolButton()
		{
			// Enables every graph command once a graph is showing. CloseToolButton below disables
			// the same set, so the two lists must change together.
			cmdOver.Enabled = true;			//'重ね合わせ
			cmdLife.Enabled = true;			//'寿命線
			cmdCHEfficient.Enabled = true;			//'効率
			cmdZoomIn.Enabled = true;		//'ｽﾞｰﾑｲﾝ,ｽﾞｰﾑｱｳﾄ
			cmdZoomOut.Enabled = true;		//'ｽﾞｰﾑｲﾝ,ｽﾞｰﾑｱｳﾄ
			cmdFullScreen.Enabled = true;	//'full screen
			overLapToolStripMenuItem.Enabled = true;
			menuDataAnalyze.Enabled = true;
			efficientToolStripMenuItem.Enabled = true;

			menuEditGraphCopy.Enabled = true;
			menuEditGraphPaste.Enabled = true;
		}
		#endregion

		#region CloseToolButton
		private void CloseToolButton()
		{
			cmdOver.Enabled = false;			//'重ね合わせ
			cmdLife.Enabled = false;			//'寿命線
			cmdCHEfficient.Enabled = false;			//'効率
			cmdZoomIn.Enabled = false;		//'ｽﾞｰﾑｲﾝ,ｽﾞｰﾑｱｳﾄ
			cmdZoomOut.Enabled = false;		//'ｽﾞｰﾑｲﾝ,ｽﾞｰﾑｱｳﾄ
			cmdFullScreen.Enabled = false;	//'full screen
			overLapToolStripMenuItem.Enabled = false;
			menuDataAnalyze.Enabled = false;
			efficientToolStripMenuItem.Enabled = false;

			menuEditGraphCopy.Enabled = false;
			menuEditGraphPaste.Enabled = false;
		}
		#endregion

		#region 表示停止時マウスを右クリックしてもメニューを表示しない

		private void DisableCMenu()
		{
			// Only zoom and cursor-stack clear are disabled here; EnableCMenu turns on the same
			// three items.
			zoomInToolStripMenuItem.Enabled = false;		//'ｽﾞｰﾑｲﾝ,ｽﾞｰﾑｱｳﾄ
			zoomOutToolStripMenuItem.Enabled = false;		//'ｽﾞｰﾑｲﾝ,ｽﾞｰﾑｱｳﾄ
			currsorMemClrToolStripMenuItem.Enabled = false;	//'A/Bｶｰｿﾙｽﾀｯｸｸﾘｱ
		}
		#endregion

		#region 表示停止時マウスを右クリックしてもメニューを表示しない
		/// <summary>
		/// 表示停止時マウスを右クリックしてもメニューを表示しない
		/// </summary>
		private void EnableCMenu()
		{
			zoomInToolStripMenuItem.Enabled = true;		//'ｽﾞｰﾑｲﾝ,ｽﾞｰﾑｱｳﾄ
			zoomOutToolStripMenuItem.Enabled = true;		//'ｽﾞｰﾑｲﾝ,ｽﾞｰﾑｱｳﾄ
			currsorMemClrToolStripMenuItem.Enabled = true;	//'A/Bｶｰｿﾙｽﾀｯｸｸﾘｱ
		}
		#endregion

		#region プロファイルペインタブスイッチ時の処理

		#region ペインのタブ制御
		/// <summary>
		/// ペインのタブ制御
		/// </summary>
		/// <param name="no"></param>
		public void SetTabSelect(int no)
		{
			// Setting SelectedIndex raises tabProfilePain_SelectedIndexChanged when the index
			// actually changes.
			tabProfilePain.SelectedIndex = no;
		}
		#endregion

		/// <summary>
		/// Carries the graph column choice across tab switches, marks the new pane as current,
		/// applies its view type and rebinds the comment grid.
		/// </summary>
		private void tabProfilePain_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabControl gParent = (TabControl)sender;

			_gcc.WaveMemory.ChangeSelectedTab(gParent.SelectedIndex);

			// EnableCMenu turns the zoom and cursor-clear context items on; the life and
			// efficiency tabs turn them off again below.
			EnableCMenu();

			// The IsCurrentTab flags still describe the tab being left, because they are cleared
			// only below. Leaving either profile tab copies the current column list into backup
			// slots 0 and 1 alike.
			if (uiProfile.IsCurrentTab || ui2Profile.IsCurrentTab) {
				backupSelectedGraphColumnList[0] = new List<SelectedColumn>(Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.FormInfo.SelectedGraphColumnList);
				backupSelectedGraphColumnList[1] = new List<SelectedColumn>(Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.FormInfo.SelectedGraphColumnList);
			}

			uiProfile.IsCurrentTab = false;
			ui2Profile.IsCurrentTab = false;
			uiLife.IsCurrentTab = false;
			uiVI.IsCurrentTab = false;
			uiEfficient.IsCurrentTab = false;

			// A saved copy for the new index replaces the live list. Copies are made both ways so
			// later edits do not change the backup.
			if( backupSelectedGraphColumnList[gParent.SelectedIndex] != null ){
				Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.FormInfo.SelectedGraphColumnList = new List<SelectedColumn>(backupSelectedGraphColumnList[gParent.SelectedIndex]);
			}
			
			// The profile cases also refresh the selection items and the selected columns. The
			// life and efficiency cases call DisableCMenu after EnableCMenu above, so those tabs
			// end with zoom and cursor-clear off.
			switch (gParent.SelectedIndex) {
				case (int)ProfilePainSelectTab.eProfile:
					Program.GraphViewerGraphController.SetProfileSelectItem();
					uiProfile.IsCurrentTab = true;
					Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = (int)ProfilePainSelectTab.eProfile;
					uiProfile.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_PROF_ONE_CYCLE;
					Program.GraphViewerGraphController.UpdateSelectedColumn(uiProfile.UserDefInfo.Info);
					_gcc.WaveMemory.ChangeSelectedTab((int)ProfilePainSelectTab.eProfile);
					uiProfile.RefreshBindingSource(bsComment);
					break;
				case (int)ProfilePainSelectTab.e2Profile:
					Program.GraphViewerGraphController.SetProfileSelectItem();
					ui2Profile.IsCurrentTab = true;
					Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = (int)ProfilePainSelectTab.e2Profile;
					ui2Profile.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_2PROF;
					Program.GraphViewerGraphController.UpdateSelectedColumn(ui2Profile.UserDefInfo.Info);
					_gcc.WaveMemory.ChangeSelectedTab((int)ProfilePainSelectTab.e2Profile);
					ui2Profile.RefreshBindingSource(bsComment);
					break;
				case (int)ProfilePainSelectTab.eLife:
					DisableCMenu();
					uiLife.IsCurrentTab = true;
					Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = (int)ProfilePainSelectTab.eLife;
					uiLife.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_LIFE;
					_gcc.WaveMemory.ChangeSelectedTab((int)ProfilePainSelectTab.eLife);
					uiLife.RefreshBindingSource(bsComment);
					break;
				case (int)ProfilePainSelectTab.eVI:
					uiVI.IsCurrentTab = true;
					Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = (int)ProfilePainSelectTab.eVI;
					uiVI.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_IV;
					_gcc.WaveMemory.ChangeSelectedTab((int)ProfilePainSelectTab.eVI);
					uiVI.RefreshBindingSource(bsComment);
					break;
				case (int)ProfilePainSelectTab.eEfficient:
					DisableCMenu();
					uiEfficient.IsCurrentTab = true;
					Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = (int)ProfilePainSelectTab.eEfficient;
					uiEfficient.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_EFFICIENCY;
					_gcc.WaveMemory.ChangeSelectedTab((int)ProfilePainSelectTab.eEfficient);
					uiEfficient.RefreshBindingSource(bsComment);
					break;
				default:
					break;
			}
			
			// Saved for the zoom and cursor-clear handlers, which test this field rather than the
			// tab control.
			_ProfilePainSelectTab = (ProfilePainSelectTab)(gParent.SelectedIndex);

			// Observers are told only once a file is loaded, so switching tabs on an empty form
			// redraws nothing.
			if (lifeData != null) {
				Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.MainForm));
			}
		}
		#endregion

		#region プロファイルペインのコンテキストメニュー

		private void cmGridData_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		private void bToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}
		
		private void jumpAToolStripMenuItem_Click(object sender, EventArgs e)
		{
			JumpA();
		}

		/// <summary>
		/// JumpB
		/// </summary>
		private void jumpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			JumpB();
		}

		#endregion

		#region 共通 波形メニュー切り生え
		/// <summary>
		/// Only the profile, two-profile and VI panes take wave changes. Other tabs skip the pane
		/// call but still send the UpDate notification.
		/// </summary>
		private void ChangeEnabledWave(int no, bool enabled)
		{
			switch (tabProfilePain.SelectedIndex) {
				case (int)ProfilePainSelectTab.eProfile:
					uiProfile.ChangeWaveEnabled(no, enabled);
					break;
				case (int)ProfilePainSelectTab.e2Profile:
					ui2Profile.ChangeWaveEnabled(no, enabled);
					break;
				case (int)ProfilePainSelectTab.eVI:
					uiVI.ChangeWaveEnabled(no, enabled);
					break;
				default:
					break;
			}
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.MainForm));
		}
		#endregion

		#region ChangeEnabledNote
		/// <summary>
		/// Same routing as ChangeEnabledWave, but it ends with a local comment redraw instead of an
		/// observer notification.
		/// </summary>
		private void ChangeEnabledNote(int row, bool enabled)
		{
			switch (tabProfilePain.SelectedIndex) {
				case (int)ProfilePainSelectTab.eProfile:
					uiProfile.ChangeNoteEnabled(row, enabled);
					break;
				case (int)ProfilePainSelectTab.e2Profile:
					ui2Profile.ChangeNoteEnabled(row, enabled);
					break;
				case (int)ProfilePainSelectTab.eVI:
					uiVI.ChangeNoteEnabled(row, enabled);
					break;
				default:
					break;
			}
			ReDrawComment();
		}
		#endregion

		#region ChangeGraphNote
		/// <summary>
		/// Hands the overlap entry for the note row to the active pane, then notifies observers so
		/// every view redraws.
		/// </summary>
		private void ChangeGraphNote(int row, OverLapInfo overlap)
		{
			switch (tabProfilePain.SelectedIndex) {
				case (int)ProfilePainSelectTab.eProfile:
					uiProfile.ChangeGraphNote(row, overlap);
					break;
				case (int)ProfilePainSelectTab.e2Profile:
					ui2Profile.ChangeGraphNote(row, overlap);
					break;
				case (int)ProfilePainSelectTab.eVI:
					uiVI.ChangeGraphNote(row, overlap);
					break;
				default:
					break;
			}
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.MainForm));
		}
		#endregion

		#region ReDrawComment
		/// <summary>
		/// Unlike the three routers above, this one also covers the life and efficiency panes.
		/// </summary>
		private void ReDrawComment()
		{
			switch (tabProfilePain.SelectedIndex) {
				case (int)ProfilePainSelectTab.eProfile:
					uiProfile.ReDraw();
					break;
				case (int)ProfilePainSelectTab.e2Profile:
					ui2Profile.ReDraw();
					break;
				case (int)ProfilePainSelectTab.eLife:
					uiLife.ReDraw();
					break;
				case (int)ProfilePainSelectTab.eVI:
					uiVI.ReDraw();
					break;
				case (int)ProfilePainSelectTab.eEfficient:
					uiEfficient.ReDraw();
					break;
				default:
					break;
			}
		}
		#endregion

		#region フルスクリーン 仕様で微妙に変更あり2006.08.31
		/// <summary>
		/// Draws the current pane into a bitmap the size of the primary screen and shows it
		/// stretched in a borderless, maximized form.
		/// </summary>
		private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			IUiProfilePain firsVisible = null;
			#region Dialog pictureBox add Form size
			FormFullScreen screenForm = new FormFullScreen();
			#endregion

			screenForm.FormBorderStyle = FormBorderStyle.None;
			screenForm.WindowState = FormWindowState.Maximized;

			Bitmap bitmap = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
			screenForm.pictureBox1.Image = bitmap;
			screenForm.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

			// Only the first pane marked current draws; the loop stops there.
			foreach (IUiProfilePain pp in listProfilePain) {
				if (pp.IsCurrentTab) {
					pp.WriteFullScreen(bitmap);
					firsVisible = pp;		//フルスクリーンをキャンセルして戻ったときにカーソルがなくならないための対策	
					break;
				}
			}
			screenForm.pictureBox1.Image = bitmap;

			// ShowDialog blocks until the full-screen form closes, so the cursor restore below
			// runs after it.
			screenForm.ShowDialog(this);

			if (firsVisible != null) {
				firsVisible.RestoreABCurrPosition();	//フルスクリーンをキャンセルして戻ったときにカーソルがなくならないための対策	
			}
		}
		#endregion

		#region Tool Button

		#region 各メソッド Click

        /// <summary>
        /// ウィンドウサイズ設定画面ダイアログ
        /// </summary>
        private void cmdPTSet_Click(object sender, EventArgs e)
        {
            // Settings are saved before the modal dialog opens.
            Properties.Settings.Default.Save();
            Program.tmProfileCustom.ShowDialog(null);
        }

		private void cmdCHEfficient_Click(object sender, EventArgs e)
		{
			// Saves settings, reloads the dialog items, and applies the chosen records only on OK.
			// Refresh2 runs whether the dialog was accepted or not.
			Properties.Settings.Default.Save();
			fmEff.SetItem();
			fmEff.ShowDialog();

			if (fmEff.DialogResult == DialogResult.OK) {
				uiEfficient.SetLifeRec(fmEff.LifeRec1, fmEff.LifeRec2, fmEff.SelectedColumns);
			}

			uiEfficient.Refresh2();
		}

		private void cmdZoomIn_Click(object sender, EventArgs e)
		{
			// Zoom is routed only to the profile and two-profile panes, which use differently
			// named handlers. Other tabs ignore it.
			if (_ProfilePainSelectTab == ProfilePainSelectTab.eProfile) {
				uiProfile.tsZoomIn_Click(sender, e);
			} else if (_ProfilePainSelectTab == ProfilePainSelectTab.e2Profile) {
				ui2Profile.tsbXZoomIn_Click(sender, e);
			}
		}

		private void cmdZoomOut_Click(object sender, EventArgs e)
		{
			if (_ProfilePainSelectTab == ProfilePainSelectTab.eProfile) {
				uiProfile.tsZoomOut_Click(sender, e);
			} else if (_ProfilePainSelectTab == ProfilePainSelectTab.e2Profile) {
				ui2Profile.tsbXZoomOut_Click(sender, e);
			}
		}

		private void currsorMemClrToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Clears the A/B cursor stack on the same two panes only.
			if (_ProfilePainSelectTab == ProfilePainSelectTab.eProfile) {
				uiProfile.ClearABCurrStack();
			} else if (_ProfilePainSelectTab == ProfilePainSelectTab.e2Profile) {
				ui2Profile.ClearABCurrStack();
			}
		}
		#endregion

		#region コメント CellContentClick

		private void GridTextComment_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			GridComment_CellContentClick(sender, e);
		}
		#endregion

		#region Copy方法
		/// <summary>
		/// Clipboard text is "B3KGraphViewer", then one line per overlap file name. With files a
		/// and b it is "B3KGraphViewer\na\nb". An empty list returns without touching the
		/// clipboard.
		/// </summary>
		private void cmdCopy_Click(object sender, EventArgs e)
		{
			//重ね合わせ画面のリストデータがクリップボードにコピーされます。
			WaveMemory wavm = Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory;

			List<OverLapInfo> li = wavm.OverLapInfosProfile;
			
			if (li.Count == 0)
				return;
			string copyString = "B3KGraphViewer";
			for (int i = 0; i < li.Count; i++) {
				copyString += "\n" + li[i].B3kResultFile.FileName;
			}

			Clipboard.Clear();
			// Passing true keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(copyString, true);
		}
		#endregion

		#region Paste メソッド
		/// <summary>
		/// Reads the format written by cmdCopy_Click: text whose first line is not exactly
		/// "B3KGraphViewer" is ignored, and every later line is opened as an overlap file.
		/// </summary>
		private void cmdPaste_Click(object sender, EventArgs e)
		{
			IDataObject iData = Clipboard.GetDataObject();

			if (iData.GetDataPresent(DataFormats.Text)) {

				string conts = (string)iData.GetData(DataFormats.Text);
				string[] conts2 = conts.Split('\n');
				if (conts2[0] !="B3KGraphViewer")
					return;
				for (int i = 1; i < conts2.Length; i++) {
					_gcc.IndepOpen(conts2[i]);
				}
				bsOverLap.ResetBindings(false);
			}else{
				return;
			}
		}
		#endregion

		#region 寿命線 メソッド
		/// <summary>
		/// Fills the life dialog from the profile overlap list. On OK it notifies observers, then
		/// replaces the life binding source contents with the dialog's records.
		/// </summary>
		private void cmdLife_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.Save();
			fmLife.SetItem( _gcc.WaveMemory.OverLapInfosProfile );
			if (fmLife.ShowDialog() == DialogResult.OK) {

				Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.LifeDataUpDate, GVElement.FormLife));
				uiLife.SetToolStripBottun();
				List<LifeRec> lli = fmLife.LifeRec;
				Program.GraphViewerGraphController.BindingSourceLife.Clear();
				for (int i = 0; i < lli.Count; i++) {
					Program.GraphViewerGraphController.BindingSourceLife.Add(lli[i]);
				}

                // Headers come from the dialog's axis names, so the grid needs at least five
                // columns.
                dataGridLife.Columns[0].HeaderText = fmLife.XAxsis;
                dataGridLife.Columns[1].HeaderText = fmLife.Y1Axsis;
                dataGridLife.Columns[2].HeaderText = fmLife.Y2Axsis;
                dataGridLife.Columns[3].HeaderText = fmLife.Y3Axsis;
                dataGridLife.Columns[4].HeaderText = fmLife.Y4Axsis;

                uiLife.SetLifeRec(lli, fmLife.SelectedColumns);
			}

		}
		#endregion

		#region スナップしょっと
		/// <summary>
		/// Every pane flagged current writes a snapshot to the chosen path at SNAPSHOT_SIZE; the
		/// loop does not stop at the first one.
		/// </summary>
		private void snapShotToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();

			fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			fd.Filter = msgtxt.File_Image;	//	"画像ファイル(*.bmp)|*.bmp";
			fd.FilterIndex = 0;
			fd.Title = msgtxt.Save_of_graph_image;			//	"ｸﾞﾗﾌｲﾒｰｼﾞの保存"
			fd.RestoreDirectory = true;

			if (fd.ShowDialog() == DialogResult.OK) {
				foreach (IUiProfilePain pp in listProfilePain) {
					if (pp.IsCurrentTab) {
						pp.Snapshot(fd, SNAPSHOT_SIZE);
					}
				}
			}
		}
		#endregion

		#region グラフEXCEL出力
		private void excelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();

			fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			fd.Filter = msgtxt.Excel_File;
			fd.FilterIndex = 0;
			fd.Title = msgtxt.Output_of_Excel_of_text_data;
			fd.RestoreDirectory = true;

			// Any exception from the export is shown in a message box instead of leaving the
			// handler.
			if (fd.ShowDialog() == DialogResult.OK) {
				try {
					Program.GraphViewerGraphController.OutputExcelFile(fd);
				} catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message, msgtxt.This_function_cannot_be_used);	//'ハング対策

				}

			}
		}
		#endregion

		#endregion

		#region 画面のイメージを保存（メニューになってるのでShow作るときは気をつける）
		/// <summary>
		/// 画面のイメージを保存（メニューになってるのでShow作るときは気をつける）
		/// </summary>
		private void menuSnapShot_Click(object sender, EventArgs e)
		{
			// Passes null sender and args because the snapshot handler uses neither.
			snapShotToolStripMenuItem_Click(null, null);
		}
		#endregion

		#region ExitMehod
		private void menuFileExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region 現在分析画面からコピー
		/// <summary>
		/// Clipboard text is "BxGraphViewer", the m_GUI text, then one full overlap path per line,
		/// with every line ending in "\n".
		/// </summary>
		private void menuEditGraphCopy_Click(object sender, EventArgs e)
		{
			Clipboard.Clear();
			StringBuilder sb = new StringBuilder();

			sb.Append("BxGraphViewer" + "\n");
			sb.Append(m_GUI.ToString() + "\n");

			for( int i=0 ; i<_gcc.WaveMemory.OverLapInfosProfile.Count ; i++ ){
				sb.Append( _gcc.WaveMemory.OverLapInfosProfile[i].GetFullPath() + "\n" );
			}

			Clipboard.SetText(sb.ToString());
		}
		#endregion

		#region 分析画面に持ってくる
		/// <summary>
		/// Accepts only text with the "BxGraphViewer" header and a second line different from this
		/// form's m_GUI text, so a copy from this same form is not pasted back into it.
		/// </summary>
		private void menuEditGraphPaste_Click(object sender, EventArgs e)
		{
			try{
				string _clipText = Clipboard.GetText();
				// Because each copied line ends in "\n", two paths split into five elements, the
				// last one empty. _copyTexts then holds elements 2 to 4.
				string[] _clipTexts = _clipText.Split('\n');
				string[] _copyTexts = new string[_clipTexts.Length-2];

				if( !"BxGraphViewer".Equals(_clipTexts[0]) ){
					return;
				}

				if( m_GUI.ToString().Equals(_clipTexts[1]) ){
					//同じGUIかどうかチェック
					return;
				}

				for( int i=0 ; i<_copyTexts.Length ; i++ ){
					_copyTexts[i] = _clipTexts[i+2];
				}

				// Any exception, including clipboard text with fewer than two lines, is caught
				// below and the paste does nothing.
				uiProfile.ClipboardAddIndepFile(_copyTexts);

			}catch(Exception){
			}
		}
		#endregion

		#region 画面重ね合わせ設定
		/// <summary>
		/// 画面重ね合わせ設定
		/// </summary>
		private void menuAllPain_Click(object sender, EventArgs e)
		{
			Program.formAllPaincust.ShowDialog();
		}
		#endregion

		#region 画面カスタマイズ
		/// <summary>
		/// 画面カスタマイズ
		/// </summary>
		private void menuProfilePainCustom_Click(object sender, EventArgs e)
		{
			Program.tmProfileCustom.ShowDialog(null);
		}
		#endregion

		#region フルスクリーンのイベントハンドラ
		private void cmdFullScreen_Click(object sender, EventArgs e)
		{
			// Shares the full-screen logic with the menu item; null arguments are fine because
			// that handler does not read them.
			fullScreenToolStripMenuItem_Click(null, null);
		}
		#endregion

		#region 重ね合わせ書き込み

		/// <summary>
		/// Saves the overlap list along with _sLifeFileName, the file last opened through
		/// OpenLifeFile, so loading can reopen that file.
		/// </summary>
		private void tsmOverLapSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();

			fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			fd.Filter = "Over Lap|*.over";
			fd.FilterIndex = 0;
			fd.Title = "Save Over Lap";
			fd.RestoreDirectory = true;

			if (fd.ShowDialog() == DialogResult.OK) {
				_gcc.WaveMemory.SaveOverLapInfo(fd.FileName, _sLifeFileName);
			}
		}
		#endregion

		//画面カスタマイズ　書込み
		private void tsmCustomizeSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();

			fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			fd.Filter = "Customize|*.set";
			fd.FilterIndex = 0;
			fd.Title = "Save Customize";
			fd.RestoreDirectory = true;

			if (fd.ShowDialog() == DialogResult.OK) {
				// Writes the current screen customization to the chosen .set file.
				SaveInfo(fd.FileName);
			}
		}
        #region 重ね合わせ読込み

        /// <summary>
        /// Reads the result file name stored in the .over file and opens it. subOpen must finish
        /// before the overlap entries load, since they go into the newly set up view. This path
        /// does not run the license check or update the recent-file menu.
        /// </summary>
        private void tsmOverLapLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();

            fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fd.Filter = "Over Lap|*.over";
            fd.FilterIndex = 0;
            fd.Title = "Open Over Lap";
            fd.RestoreDirectory = true;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                string lifeFileName = _gcc.WaveMemory.GetLifeFileName(fd.FileName);
                lifeData = new LifeData(lifeFileName, Program.dbE, tsProgress, DBOpenMode.Read);

                subOpen();

                // The binding source is rebuilt only after all overlap entries are loaded.
                _gcc.WaveMemory.LoadOverLapInfo(fd.FileName, tsProgress);
                _gcc.WaveMemory.MakeBindingSource();
            }
        }
        #endregion
        //画面カスタマイズ　読込み
        private void stmCustomizeLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();

			fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			fd.Filter = "Customize|*.set";
			fd.FilterIndex = 0;
			fd.Title = "Open Customize";
			fd.RestoreDirectory = true;

			// Replaces the user settings with those read from the file, notifies observers, then
			// rebuilds graph custom data from the new settings' Custom part.
			if (fd.ShowDialog() == DialogResult.OK) {
				UserDefineInfo	_udi = Load_LastSettings(fd.FileName);
				Program.tmProfileCustom.UserDefineInfo = _udi;

				Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.MainForm));
				Program.GraphViewerGraphController.CreateGraphCustomData(Program.tmProfileCustom.UserDefineInfo.Custom);

			}
		}

		#region BxGraphViewer情報のに表示
		/// <summary>
		/// BxGraphViewer情報の表示
		/// </summary>
		private void menuHelpAbout_Click(object sender, EventArgs e)
		{

			FormAbout frmAbou = new FormAbout();
			frmAbou.ShowDialog();
		}
		#endregion

		#region KeyDown Event Method

		/// <summary>
		/// Both comment grids send their content clicks to the same GridComment_CellContentClick
		/// handler.
		/// </summary>
		private void gridComment_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			GridComment_CellContentClick(sender, e);

		}
		#endregion


	}
}
