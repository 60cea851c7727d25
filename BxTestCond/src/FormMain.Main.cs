/*
 * Main window of the test-condition editor, which keeps its state in form fields shared with
 * MainUtils and the dialogs it builds. Load reads common settings and the registry culture, builds
 * those helpers, binds and initialises the grids, restores the last state and, after a license
 * check, may open a startup file. OpenFile loads a condition through MainUtils, pushes its option
 * counts back into MainUtils, rebinds and redraws every view, adds it to the recent-file list and
 * snapshots it into cond_bk. Editing handlers set bEdited; closing compares both bEdited and the
 * snapshot against Program.Condition, so EndEdit must run first to push pending input into the
 * condition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using ConditionModel;
using MelmeVo;

namespace BxTestCond
{
	/// <summary>
	/// ツリービュー表示用のシーケンス情報
	/// </summary>
	public struct TreeSeqData
	{
		public string name;
		public string time;
		public string[] prof;
	}

	/// <summary>
	/// メインフォーム: 状態、起動と終了、ファイル、画面のイベント
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		// シーケンスの最大数
		private const int ROW_MAX = GlobalInfo.MAX_SEQUENCE_COUNT;
		// 最近使ったファイルの数
		private const int RECENT_MAX = 8;

		/// <summary>
		/// Created in FormMain_Load; closing treats null as a load that never got this far and then
		/// skips the prompt, state saving and database close.
		/// </summary>
		public MainUtils mu;
		public FormProfileEditor pe;
		public FormProfileList pl;
		private FormProfileSelect ps;
		private FormNewProject modelID;
		private DatabaseUtils du;
		private FormDialog md;
		private UiProfileList _UiProfileList;
		private LinkMenu linkMenu;

		// 条件新規作成・読込・保存時の条件（変更の有無の判定用）
		private Condition cond_bk;
		// コピーしたシーケンス（Ctrl+C / Ctrl+V）
		private SeqNo _CopySeq;
		private bool _IsAdding = false;
		/// <summary>
		/// Set the first time the sequence tab is shown, so the splitter positions are set only
		/// once.
		/// </summary>
		private bool bSequenceLayout = false;
		// 起動時に開く条件ファイル（BxTestExec から渡される）
		private string sStartupFile;

		/// <summary>
		/// Last title written to Text; Paint compares against it so Text is assigned only when the
		/// title actually changes.
		/// </summary>
		public string sAplTitle = "";
		public string sOpenFileName = "";
		/// <summary>
		/// Raised by the edit handlers and cleared after load or open; it drives the " *" title
		/// mark and, together with cond_bk, the warning on close.
		/// </summary>
		public bool bEdited = false;
		public bool bRowChangeGridSequence = false;
		public int lastProfileType = 0;
		public int commentDateIndex = 0;
		public string sCultureInfo = "";
		/// <summary>
		/// Key under HKEY_CURRENT_USER from which ReadRegCulture reads the "Culture" value.
		/// </summary>
		public string sRegKey = @"Software\Dorvatix\SD007-BPC_V2\BxTestCond";
		/// <summary>
		/// Fixed at ROW_MAX entries, so its length never follows the number of sequences actually
		/// present.
		/// </summary>
		public TreeSeqData[] trSeq = new TreeSeqData[ROW_MAX];

		// プロファイル編集の開き方（FormProfileSelect が選ぶ）
		public readonly int typeOpen = 0;
		public readonly int typeFile = 1;
		public int profileType = 0;

		/// <summary>
		/// Passes null, so no startup file is opened after load.
		/// </summary>
		public FormMain()
			: this(null)
		{
		}

		/// <summary>
		/// file: 起動時に開く条件ファイル。開く前にライセンスを確認する（Open と同じ）。
		/// </summary>
		public FormMain(string file)
		{
			Program.SetMainForm(this);
			sStartupFile = file;
			InitializeComponent();
		}

		#region 他の画面から使うもの
		/// <summary>
		/// Null until FormMain_Load creates the profile library panel.
		/// </summary>
		public UiProfileList UiProfileList
		{
			get { return _UiProfileList; }
		}

		// OP-01 / OP-03 の保護条件は保護条件タブのパネルが持つ
		public BindingSource bsOp01Ovp
		{
			// Forwards to the protection panels so other windows reach these sources without
			// knowing which panel holds them.
			get { return uiProtectEx1.bsOp01Ovp; }
		}

		public BindingSource bsOp01Otp
		{
			get { return uiProtectEx1.bsOp01Otp; }
		}

		public BindingSource bsOp01Meas
		{
			get { return uiProtectEx1.bsOp01Meas; }
		}

		public BindingSource bsOp03Meas
		{
			get { return uiProtectEx2.bsOp03Meas; }
		}

		public BindingSource bsOp03Protect
		{
			get { return uiProtectEx2.bsOp03Ovp; }
		}
		#endregion

		#region 起動と終了
		/// <summary>
		/// Order matters: settings first, then helpers, bindings, window handles, grid setup,
		/// restored state, and only at the end the optional startup file.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// 共通設定（単位）を読んでから、条件とデータベースを用意する
			Program.CommonSetting = MelmeVo.CommonSetting.ReadCommonSettingInfo();
			ReadRegCulture();

			mu = new MainUtils(this);
			// setUtils runs before the getters below, which hand back the dialogs it prepared.
			mu.setUtils();
			pe = mu.getFormProfileEditor();
			pl = mu.getFormProfileList();
			ps = mu.getFormProfileSelect();
			modelID = new FormNewProject(mu);
			du = new DatabaseUtils();
			ClearGridSelectionOnHide(pl);

			// プロファイルライブラリ
			_UiProfileList = new UiProfileList();
			_UiProfileList.Dock = DockStyle.Fill;
			pnlProfileListFill.Controls.Add(_UiProfileList);

			// The two handlers become the actions of the output-link and jump items of the block
			// diagram's context menu.
			linkMenu = new LinkMenu(contextMenuStripStart, new EventHandler(this.linkOut_Click), new EventHandler(this.linkJump_Click));

			mu.DataBindSet();
			// Under Mono a grid binds again when its window is made; the lists are made while
			// they are still empty, so that happens on empty lists.
			IntPtr handle = gridSequence.Handle;
			handle = gridProfile.Handle;
			// Grid setup runs only after both handles exist, so the rebinding on handle creation
			// has already happened on the empty lists.
			mu.init_ModelInfo1();
			mu.init_gridSequence();
			mu.init_gridProfile();
			mu.init_gridProfContents();

			// Last-used values and combo histories go into controls that are already bound, so
			// they land in the current condition.
			lastState.readLastStateXml(this);
			lastState.readComboListXml(this, Program.Condition);
			lastState.setDateTime(this);
			mu.chkUnbalancedEnabled();
			mu.enableControlTestCond();
			SetToolTipMainForm(Program.Condition);
			// Null only reads the stored list and builds the menu; nothing is written.
			RecentFile(null);

			sAplTitle = this.Text;
			// Restoring state above can fire change handlers that set the flag; it is cleared so a
			// freshly started window counts as unedited.
			bEdited = false;

			// 一覧の列幅はユーティリティができてから合わせる
			this.splitContainer1.Panel1.Resize += new System.EventHandler(this.splitContainer1_Panel1_Resize);
			this.splitContainer1.Panel2.Resize += new System.EventHandler(this.splitContainer1_Panel2_Resize);

			// A startup file is opened only with a valid license; a non-zero result closes the
			// window instead.
			if (!string.IsNullOrEmpty(sStartupFile))
			{
				// ライセンスないとき、アプリケーションを終了する
				if (this.CheckLicense() != 0)
				{
					this.Close();
					return;
				}
				this.OpenFile(sStartupFile);
			}
		}

		/// <summary>
		/// The profile list is shown again and again. Mono makes its grid anew each time and trips
		/// over rows still selected from the time before; the list selects its last row again
		/// whenever the selection changes, so that row is put aside while the list is hidden.
		/// </summary>
		private static void ClearGridSelectionOnHide(FormProfileList list)
		{
			// Shared by both handlers below; holds the selected row while the list is hidden.
			int lastRow = 0;
			list.VisibleChanged += delegate
			{
				if (!list.Visible)
				{
					// Example: row 3 selected when hidden gives lastRow 3 and a field of -1; when
					// the handle is made again the field goes back to 3.
					lastRow = list.lastSelectedProfileRow;
					list.lastSelectedProfileRow = -1;
					foreach (Control c in list.Controls.Find("gridProfList", true))
					{
						((DataGridView)c).ClearSelection();
					}
				}
			};
			list.HandleCreated += delegate
			{
				// Restores only if nothing chose a row in between, which would have left the field
				// non-negative.
				if (list.lastSelectedProfileRow < 0)
				{
					list.lastSelectedProfileRow = lastRow;
				}
			};
		}

		/// <summary>
		/// A missing key leaves sCultureInfo empty; any failure, such as a value that is not a
		/// string, is swallowed and leaves it unchanged.
		/// </summary>
		private void ReadRegCulture()
		{
			try
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sRegKey))
				{
					if (key != null)
					{
						sCultureInfo = (string)key.GetValue("Culture", "");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs before the window closes and may cancel it.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (mu == null)
			{
				return;
			}
			// Commits the focused control first so an unfinished entry counts as a change.
			this.EndEdit();
			// cond_bk is null until a file has been opened, in which case only bEdited decides.
			bool bChg = (cond_bk != null) && (!Program.Condition.Equals(cond_bk));
			if (bEdited || bChg)
			{
				md = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WarnCloseApplication, (int)MainUtils.dlgBtn.YesNo);
				// No cancels the close; Yes continues to save state and close.
				if (md.ShowDialog() == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
			}
			// 今回の状態を残す
			try
			{
				// Errors while saving state are swallowed so they never block closing.
				mu.saveLastCondition();
				lastState.writeComboListXml(this);
				lastState.writeDefaultStateXml(this);
				lastState.writeProfComboListXml(pe);
			}
			catch
			{
			}
		}

		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (mu != null)
			{
				mu.CloseDataBase();
			}
		}

		/// <summary>
		/// タイトル: アプリ名 - ファイル名、未保存の変更があれば " *"
		/// </summary>
		private void FormMain_Paint(object sender, PaintEventArgs e)
		{
			// Example: open file C:\work\a.xml with edits gives "<product> - a.xml *"; with no
			// file just the product name.
			string title = Application.ProductName;
			if (!string.IsNullOrEmpty(sOpenFileName))
			{
				title += " - " + Path.GetFileName(sOpenFileName);
			}
			if (bEdited)
			{
				title += " *";
			}
			if (sAplTitle != title)
			{
				sAplTitle = title;
				this.Text = title;
			}
		}

		private void menuFileExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region ファイル
		/// <summary>
		/// 条件ファイルを開いて画面に出す
		/// </summary>
		public void OpenFile(string strFile)
		{
			// On failure nothing changes, including sOpenFileName and the snapshot.
			if (!mu.OpenProject(strFile))
			{
				return;
			}
			sOpenFileName = strFile;

			// 読み込んだ条件の機種・オプション構成
			Op01Info info = Program.Condition.btProtectionAndOptions.Op01Pfx.Op01Info;
			int num;
			// Num is a string; "2" gives 2, while empty or non-numeric text gives 0.
			mu.OpCount = int.TryParse(info.Num, out num) ? num : 0;
			mu.VoltRange = info.VoltageRange;
			mu.Op03Count = Program.Condition.btProtectionAndOptions.ProtectSL01.Num;

			if (treeSequence.Nodes != null)
			{
				treeSequence.Nodes.Clear();
			}
			// Binds again after OpenProject so the binding sources follow the loaded condition.
			mu.DataBindSet();
			textModelID.Text = Program.Condition.ModelID.ToString();
			DispModelInfo();
			mu.open_gridDutProtection();
			checkUnbalancedEnabled.Checked = info.EnableUnbalance;
			mu.setNumOp01Pfx();
			mu.setNumOp03Pfx();
			mu.chkUnbalancedEnabled();

			bsSeqNo.ResetBindings(false);
			bsProfile.Clear();
			gridSequence.ClearSelection();
			// Selects the first sequence and simulates a click on its cell (1, 0) so the profile
			// grid fills; with no sequences the profile list stays cleared.
			if (gridSequence.RowCount > 0)
			{
				gridSequence.Rows[0].Selected = true;
				gridSequence_CellClick(null, new DataGridViewCellEventArgs(1, 0));
			}
			mu.getTreeSeq();
			mu.redrawTreeSeq("Sequence");
			mu.resize_gridSequence();
			mu.resize_gridProfile();

			SetToolTipMainForm(Program.Condition);
			_UiProfileList.getProfileList("ProfileName");
			_UiProfileList.redraw_gridProfList();

			RecentFile(strFile);
			// Snapshot taken after every view is refreshed; bEdited is cleared because refreshing
			// the controls may have set it.
			cond_bk = Program.Condition.Clone();
			bEdited = false;
			this.Refresh();
		}

		private string RecentFileList
		{
			// Per-user file in the roaming application data folder, one path per line.
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Dorvatix", "SD007-BPC_V2", "RecentFile.txt"); }
		}

		/// <summary>
		/// 最近使ったファイルの一覧へ加え（null なら読むだけ）、メニューを作り直す
		/// </summary>
		public void RecentFile(string strFile)
		{
			// Opening moves the file to the front: [a, b, c] with b opened becomes [b, a, c], and
			// a ninth entry is dropped so at most RECENT_MAX remain. Read or write errors are
			// swallowed and the menu is built from whatever was read.
			System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();
			try
			{
				if (File.Exists(RecentFileList))
				{
					files.AddRange(File.ReadAllLines(RecentFileList));
				}
				if (strFile != null)
				{
					// Removes only the first equal entry, which is enough because every write
					// keeps entries unique.
					files.Remove(strFile);
					files.Insert(0, strFile);
					if (files.Count > RECENT_MAX)
					{
						files.RemoveRange(RECENT_MAX, files.Count - RECENT_MAX);
					}
					Directory.CreateDirectory(Path.GetDirectoryName(RecentFileList));
					File.WriteAllLines(RecentFileList, files.ToArray());
				}
			}
			catch
			{
			}

			menuFileResentFile.DropDownItems.Clear();
			foreach (string f in files)
			{
				// Blank lines in the file produce no menu item.
				if (f.Length > 0)
				{
					menuFileResentFile.DropDownItems.Add(f, null, new EventHandler(this.menuRecentFile_Click));
				}
			}
			menuFileResentFile.Enabled = (menuFileResentFile.DropDownItems.Count > 0);
		}

		/// <summary>
		/// Same license rule as startup: a failed check closes the application rather than opening
		/// the file.
		/// </summary>
		private void menuRecentFile_Click(object sender, EventArgs e)
		{
			// ライセンスないとき、アプリケーションを終了する
			if (this.CheckLicense() != 0)
			{
				this.Close();
				return;
			}
			// The menu item's text is the full path stored in the recent-file list.
			this.OpenFile(((ToolStripItem)sender).Text);
			this.uiProtectEx1.SetCelReadOnly();
			this.uiProtectEx2.SetCelReadOnly();
		}

		/// <summary>
		/// 編集中の値を条件へ確定する
		/// </summary>
		public void EndEdit()
		{
			// Grid and binding-source EndEdit do not push a focused text box's value, so that
			// control is written first.
			WriteActiveControl(this);
			gridSequence.EndEdit();
			gridDutProt.EndEdit();
			bsComment.EndEdit();
			bsNominal.EndEdit();
			bsLifeJudge.EndEdit();
			bsSocDod.EndEdit();
			bsUnbalanceMargin.EndEdit();
			bsContact.EndEdit();
			bsDutProtection.EndEdit();
			bsSeqNo.EndEdit();
			bsProfile.EndEdit();
			bsOp01Ovp.EndEdit();
			bsOp01Otp.EndEdit();
			bsOp01Meas.EndEdit();
			bsOp03Meas.EndEdit();
			bsOp03Protect.EndEdit();
		}

		/// <summary>
		/// フォーカスのあるコントロールの入力をバインド先へ書く（Validate の代わり）
		/// </summary>
		public static void WriteActiveControl(ContainerControl container)
		{
			// Descends through nested containers to the innermost focused control, for example
			// form, then user control, then text box, and writes each of its bindings.
			Control c = container.ActiveControl;
			while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null)
			{
				c = ((ContainerControl)c).ActiveControl;
			}
			if (c != null)
			{
				foreach (Binding b in c.DataBindings)
				{
					b.WriteValue();
				}
			}
		}

		/// <summary>
		/// 条件の値を画面へ出し直す
		/// </summary>
		public void ResetItem()
		{
			// Single-object sources refresh only their current item; the three list sources are
			// reset as a whole so their rows are rebuilt.
			bsComment.ResetCurrentItem();
			bsNominal.ResetCurrentItem();
			bsLifeJudge.ResetCurrentItem();
			bsSocDod.ResetCurrentItem();
			bsUnbalanceMargin.ResetCurrentItem();
			bsContact.ResetCurrentItem();
			bsDutProtection.ResetBindings(false);
			bsSeqNo.ResetBindings(false);
			bsProfile.ResetBindings(false);
		}

		private void toolSaveProject_MouseDown(object sender, MouseEventArgs e)
		{
			// ツールバーのボタンはフォーカスを取らないので、ここで編集中の値を確定する
			this.EndEdit();
		}
		#endregion

		#region メニュー（ツール・ヘルプ）
		private void backupForProfileMasterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mu.savePMDatabaseFileAs();
		}

		/// <summary>
		/// The database is closed during the restore and reopened whatever the result; the grid
		/// refresh and confirmation follow only on success.
		/// </summary>
		private void restoreForProfileMasterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// データベースを閉じてから差し替え、開き直す
			du.CloseDataBase();
			bool bRes = mu.restorePMDatabaseFileAs();
			du.OpenDataBase();
			if (bRes)
			{
				_UiProfileList.UpDateGrid();
				md = new FormDialog(msgtxt.DIALOG_INFO, msgtxt.INFO_RESTORE_COMPLETE, (int)MainUtils.dlgBtn.OK);
				md.ShowDialog();
			}
		}

		private void validiateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mu.ValidiateDb();
		}

		private void optionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mu.getFormDialogOD().ShowDialog();
		}

		private void menuHelpAbout_Click(object sender, EventArgs e)
		{
			string msg = String.Format("{0}\r\nVersion {1}", Application.ProductName, Application.ProductVersion);
			md = new FormDialog(msgtxt.Information, msg, (int)MainUtils.dlgBtn.OK);
			md.ShowDialog();
		}

		private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The help file is expected beside the executable; if it is missing the menu does
			// nothing.
			string help = Path.Combine(Application.StartupPath, "BxTestCond.chm");
			if (File.Exists(help))
			{
				Help.ShowHelp(this, help);
			}
		}
		#endregion

		#region タブ
		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Commits input on the tab being left before the newly selected tab reads the
			// condition.
			this.EndEdit();
			if (tabMain.SelectedTab == tabBlock)
			{
				// ブロック図はタブを開いたときに描き直す
				bsBlock.DataSource = Program.Condition.sequence;
				bsBlock.ResetBindings(false);
			}
			else if (tabMain.SelectedTab == tabSequence)
			{
				if (!bSequenceLayout)
				{
					// 分割位置はタブが初めて出たとき（大きさが決まってから）に合わせる
					bSequenceLayout = true;
					// Deferred with BeginInvoke so sizes are read after the tab has been laid out;
					// a width of 800 gives min(240, 200) = 200 for the first splitter.
					this.BeginInvoke((MethodInvoker)delegate
					{
						splitContainer3.SplitterDistance = Math.Min(240, splitContainer3.Width / 4);
						splitContainer1.SplitterDistance = splitContainer1.Height * 2 / 5;
						splitContainer2.SplitterDistance = splitContainer2.Height / 2;
					});
				}
				mu.resize_gridSequence();
				mu.resize_gridProfile();
				mu.getTreeSeq();
				mu.redrawTreeSeq("Sequence");
			}
			else if (tabMain.SelectedTab == tabNEProf)
			{
				_UiProfileList.UpDateGrid();
			}
			else if (tabMain.SelectedTab == tabBtProt)
			{
				mu.resize_ModelInfo1();
			}
		}

		private void tabMain_MouseClick(object sender, MouseEventArgs e)
		{
			this.EndEdit();
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.uiProtectEx1.SetCelReadOnly();
			this.uiProtectEx2.SetCelReadOnly();
		}

		private void tabSequence_Paint(object sender, PaintEventArgs e)
		{
			// The up/down buttons are re-evaluated on every repaint of the tab.
			SetSeqUpDownButtonEn();
			ProfSeqUpDownButtonEn();
		}
		#endregion

		#region 一般タブの入力
		private void comboHistory_Enter(object sender, EventArgs e)
		{
		}

		private void comboHistory_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter で履歴へ加え、条件へ書き込む
			if (e.KeyCode == Keys.Return)
			{
				HistoryCombo kiCombo = (HistoryCombo)sender;
				kiCombo.AddText();
				bEdited = true;
			}
		}

		private void comboHistory_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keeps digits, comma, minus, dot, colon, backspace (8) and Enter (13); every other
			// character is discarded.
			if (!Char.IsNumber(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '-' && e.KeyChar != '.'
				&& e.KeyChar != ':' && e.KeyChar != (char)8 && e.KeyChar != (char)13)
			{
				e.Handled = true;
			}
		}

		private void comboHistory_Leave(object sender, EventArgs e)
		{
			HistoryCombo kiCombo = (HistoryCombo)sender;
			kiCombo.AddText();
		}

		private void comboHistory_SelectedIndexChanged(object sender, EventArgs e)
		{
			HistoryCombo kiCombo = (HistoryCombo)sender;
			if (kiCombo.SelectedItem != null)
			{
				// Copies the chosen entry into the text and commits it to the bound value at once.
				kiCombo.Text = (string)kiCombo.SelectedItem;
				kiCombo.KiBind.EndEdit();
				bEdited = true;
			}
		}

		private void comboCommentDate_DropDown(object sender, EventArgs e)
		{
			// 今の日時で選択肢を作り直す
			lastState.setDateTime(this);
		}

		private void textChanged(object sender, EventArgs e)
		{
			bEdited = true;
		}

		private void checkLifeJudge_CheckedChanged(object sender, EventArgs e)
		{
			// The capacity ratio and judge count inputs are usable only while life judgement is
			// on.
			bool on = checkLifeJudge.Checked;
			labelLifeCapaRatio.Enabled = on;
			comboLifeCapaRatio.Enabled = on;
			labelLifeJudgeCount.Enabled = on;
			comboLifeJudgeCount.Enabled = on;
		}

		private void textUnbalanceMargin_commit(object sender, EventArgs e)
		{
			bsUnbalanceMargin.EndEdit();
			bEdited = true;
		}

		/// <summary>
		/// グリッドのセル編集には数値キーの制限をかける（シーケンス名は除く）
		/// </summary>
		private void gridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Removed first because the editing control can be reused; removing a handler that was
			// never attached has no effect, so it is never attached twice.
			e.Control.KeyPress -= new KeyPressEventHandler(this.num_KeyPress);
			DataGridView grid = (DataGridView)sender;
			// The sequence name column takes free text and gets no key filter.
			if (grid == gridSequence && grid.CurrentCell.ColumnIndex == seqNameColumn.Index)
			{
				return;
			}
			if (e.Control is TextBox)
			{
				e.Control.KeyPress += new KeyPressEventHandler(this.num_KeyPress);
			}
		}

		private void gridCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			bEdited = true;
			// Each grid commits its own source; sequence edits also redraw the tree because names
			// and times appear there.
			if (sender == gridDutProt)
			{
				bsDutProtection.EndEdit();
				mu.setReadOnlyGridDutProtection();
			}
			else if (sender == gridSequence)
			{
				bsSeqNo.EndEdit();
				mu.getTreeSeq();
				mu.redrawTreeSeq("Sequence");
			}
			this.Refresh();
		}
		#endregion

		#region シーケンス・プロファイル
		private void gridProfile_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			ProfSeqUpDownButtonEn();
			Refresh_gridProfile();
			mu.redrawTreeSeq("Profile");
		}

		/// <summary>
		/// 空の一覧に行が入ったら先頭のセルを現在のセルにする（追加の処理は現在の列を使う）
		/// </summary>
		private void bsProfile_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (gridProfile.CurrentCell == null && gridProfile.RowCount > 0)
			{
				// Column 1 of row 0, since the add logic reads the current column.
				gridProfile.CurrentCell = gridProfile[1, 0];
			}
		}

		/// <summary>
		/// 一覧の値はその行のプロファイルの、列の Tag の名前のプロパティ
		/// </summary>
		private void gridProfile_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Cells whose column has no Tag, or rows beyond the source, keep the grid's own
			// formatting.
			string prop = gridProfile.Columns[e.ColumnIndex].Tag as string;
			if (e.RowIndex >= 0 && e.RowIndex < bsProfile.Count && !string.IsNullOrEmpty(prop))
			{
				object item = bsProfile[e.RowIndex];
				e.Value = TypeDescriptor.GetProperties(item)[prop].GetValue(item);
				e.FormattingApplied = true;
			}
		}

		private void buttonProfUpDown_MouseLeave(object sender, EventArgs e)
		{
			toolTipSeq.Hide((Control)sender);
		}

		/// <summary>
		/// シーケンスの選択中のプロファイルを編集する
		/// </summary>
		private void buttonProfileEdit_Click(object sender, EventArgs e)
		{
			// Either grid without a selection (a negative row) makes the button do nothing.
			int rowSeq = mu.getSelectedRowNo(gridSequence);
			int rowProf = mu.getSelectedRowNo(gridProfile);
			if (rowSeq < 0 || rowProf < 0)
			{
				return;
			}
			SeqNo seq = (SeqNo)bsSeqNo.List[rowSeq];
			ProfileContainer pc = seq.ProfileContainer[rowProf];

			pe.bNew = false;
			// The editor works on a clone, so cancelling leaves the sequence's profile untouched.
			pe.EditProfile = (IProfile)pc.Profile.Clone();
			if (pe.ShowDialog(ProfileEditMode.XMLEdit, pc.Profile.GetProfileType()) != DialogResult.OK)
			{
				return;
			}
			seq.setBindingSource(bsProfile);
			// Replaces the profile at the same index, keeping the chamber profile of the old
			// container.
			seq.removeProfile(pc);
			seq.insertProfile(rowProf, pe.EditProfile, pc.ChamberProfile);
			DrawProfileNoCell();
			gridProfile.Rows[rowProf].Selected = true;
			mu.getTreeSeq();
			mu.redrawTreeSeq("Profile");
			// After the replacement the diagram's jumps are bound again and its links cleared.
			Program.Condition.sequence.DrawSequence.ReBindJump();
			Program.Condition.sequence.DrawSequence.ClearLink();
			Refresh_gridProfile();
			bEdited = true;
		}

		/// <summary>
		/// 新しいプロファイル: 選んだ種類でプロファイル編集を開く
		/// </summary>
		private void cmdNew_Click(object sender, EventArgs e)
		{
			// CC charge is the default when none of the other type buttons is checked.
			enumProfileType type = enumProfileType.PROFILE_CHG_CC;
			if (radioCccvCharge.Checked) type = enumProfileType.PROFILE_CHG_CC_CV;
			else if (radioCcDischarge.Checked) type = enumProfileType.PROFILE_DIS_CC;
			else if (radioCcCvDischarge.Checked) type = enumProfileType.PROFILE_DIS_CC_CV;
			else if (radioCpDischarge.Checked) type = enumProfileType.PROFILE_DIS_CP;
			else if (radioCpCvDischarge.Checked) type = enumProfileType.PROFILE_DIS_CP_CV;
			else if (radioPattern.Checked) type = enumProfileType.PROFILE_PATTERN;
			else if (radioCvCharacteristics.Checked) type = enumProfileType.PROFILE_CV_CHARACT;
			else if (radioPause.Checked) type = enumProfileType.PROFILE_PAUSE;

			pe.bNew = true;
			pe.ShowDialog(ProfileEditMode.New, type);
			// Lets pending window messages run before the library grid is refreshed with the new
			// profile.
			Application.DoEvents();
			_UiProfileList.UpDateGrid();
		}

		private void treeSequence_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			SelectTreeNode(e.Node);
		}

		private void treeSequence_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && treeSequence.SelectedNode != null)
			{
				SelectTreeNode(treeSequence.SelectedNode);
			}
		}

		private void treeSequence_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ツリーは表示だけ（文字入力による検索はしない）
			e.Handled = true;
		}

		/// <summary>
		/// ツリーで選んだシーケンス（とプロファイル）を一覧でも選ぶ
		/// </summary>
		private void SelectTreeNode(TreeNode node)
		{
			// Top-level nodes are sequences and their children are profiles; clicking profile node
			// 2 under sequence node 1 selects sequence row 1 and then profile row 2.
			TreeNode seqNode = (node.Parent == null) ? node : node.Parent;
			// A node past the grid's rows is ignored.
			if (seqNode.Index >= gridSequence.RowCount)
			{
				return;
			}
			mu.searchRowGridSequence(seqNode.Index);
			gridSequence_CellClick(null, new DataGridViewCellEventArgs(1, seqNode.Index));
			if (node.Parent != null && node.Index < gridProfile.RowCount)
			{
				gridProfile.Rows[node.Index].Selected = true;
				ProfSeqUpDownButtonEn();
				Refresh_gridProfile();
			}
		}

		private void bwGetProfile_DoWork(object sender, DoWorkEventArgs e)
		{
			// プロファイル一覧で選んだプロファイルをマスタから読む
			BackgroundWorker worker = (BackgroundWorker)sender;
			// Runs on the worker thread; the selected profile is read when the work starts, and a
			// null result loads nothing.
			worker.ReportProgress(10);
			string id = pl.SelectedProfileName.ProfileName_ID;
			IProfile prof = mu.getProfile(id, false);
			worker.ReportProgress(100);
			e.Result = prof;
		}

		private void bwGetProfile_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Clamped so a report above the bar's maximum does not throw.
			tsProgress.Value = Math.Min(e.ProgressPercentage, tsProgress.Maximum);
		}

		private void bwGetProfile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			tsProgress.Visible = false;
			tsProgress.Value = 0;
			// The bar is hidden in every case; the editor receives the profile only when the load
			// neither failed nor returned null.
			if (e.Error == null && e.Result != null)
			{
				pe.SetLoadedProfile((IProfile)e.Result, pl.SelectedProfileName);
			}
		}
		#endregion

		#region ブロック図（連携・ジャンプ）
		private void picBlock_MouseDown(object sender, MouseEventArgs e)
		{
			// 押した点で描き直し、指している連携・ジャンプを決めてからメニューを作る
			Program.Condition.sequence.DrawSequence.MousePointX = e.X;
			Program.Condition.sequence.DrawSequence.MousePointY = e.Y;
			bsBlock.ResetBindings(false);
			linkMenu.NotifyMouse(e.Location);
			bsBlock.ResetBindings(false);
		}

		private void linkOut_Click(object sender, EventArgs e)
		{
			// The item text names the chosen output; the diagram is redrawn and the condition
			// marked edited.
			linkMenu.NotifyMenuString(((ToolStripItem)sender).Text);
			bsBlock.ResetBindings(false);
			bEdited = true;
		}

		private void linkJump_Click(object sender, EventArgs e)
		{
			// 次にクリックしたシーケンスへジャンプする
			linkMenu.MenuSelectString = ((ToolStripItem)sender).Text;
			linkMenu.IsJump = true;
		}

		/// <summary>
		/// 削除メニュー: 指している連携・ジャンプ、またはすべてを消す。連携先の項目で連携を作る
		/// </summary>
		private void contextMenuStripStart_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			DrawSequence draw = Program.Condition.sequence.DrawSequence;
			// Items are told apart by their caption text.
			if (e.ClickedItem.Text == msgtxt.DeleteAll)
			{
				draw.ClearLink();
				draw.ClearJump();
			}
			else if (e.ClickedItem.Text == msgtxt.Deleate)
			{
				System.Collections.Generic.List<SeqNo> seq = Program.Condition.sequence.seqNo;
				// The active link is detached at both ends: its input at the end profile and its
				// output at the start profile; an active jump is removed from its end profile, and
				// both may happen on one click.
				Link link = draw.GetLink().Find(l => l.ActiveLink);
				if (link != null)
				{
					seq[link.End.Seq].ProfileContainer[link.End.Pro].Profile.Link = null;
					seq[link.Start.Seq].ProfileContainer[link.Start.Pro].Profile.LinkOut = null;
				}
				Jump jump = draw.GetJump().Find(j => j.ActiveLink);
				if (jump != null)
				{
					seq[jump.End.Seq].ProfileContainer[jump.End.Pro].Profile.Jumpes.Remove(jump);
				}
			}
			else if (e.ClickedItem.Text == msgtxt.Propaty)
			{
				// 指している連携の内容
				Link link = draw.GetLink().Find(l => l.ActiveLink);
				if (link != null)
				{
					// Positions are shown 1-based, so sequence 0, profile 1 reads "Seq1-2";
					// showing properties does not mark the condition edited.
					new FormDialog(msgtxt.Propaty, string.Format("Seq{0}-{1} -> Seq{2}-{3}\r\n{4} -> {5}\r\nx {6}", link.Start.Seq + 1, link.Start.Pro + 1,
						link.End.Seq + 1, link.End.Pro + 1, link.OutString, link.InString, link.Mag), (int)MainUtils.dlgBtn.OK).ShowDialog();
				}
				return;
			}
			else if (LinkJumpData.InpOutStringDic.ContainsKey(e.ClickedItem.Text))
			{
				// 連携先の項目: 連携を作る
				linkMenu.NotifyMenuString(e.ClickedItem.Text);
			}
			else
			{
				// Any other item changes nothing and leaves the edit flag alone.
				return;
			}
			bEdited = true;
			bsBlock.ResetBindings(false);
		}
		#endregion
	}
}
