/*
 * Shows a fixed dialog grid with one row per non-null channel passed to setHardProtectForm, plus a
 * status message and OK/Cancel buttons. Each row holds a check box, a "ChN" label, two threshold
 * values loaded from and saved to application settings, and two monitored values refreshed every
 * second by the timer. The list _ChListhardProtectGrid holds the PfxModel behind each row in row
 * order, so row i and list entry i refer to the same channel, and every handler indexes both by
 * the same number. bLoad is raised while rows are filled so CellValueChanged ignores programmatic
 * edits. setHardProtectForm must run first, because it fills the list and starts the timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using PfxControl;

namespace BxTestExec
{
    /// <summary>
    /// ハードアラーム画面クラス(ハードアラーム設定)
    /// </summary>
    public class FormHardProtect : Form
    {
        /// <summary>
        /// Owns the image list and the timer, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelHardProtectChBase;
        /// <summary>
        /// Column order: 0 check box, 1 channel label, 2 and 3 threshold values from settings, 4
        /// and 5 monitored values.
        /// </summary>
        public System.Windows.Forms.DataGridView gridHardProtectFrame;
        private System.Windows.Forms.Panel panelHardProtectTextBase;
        private System.Windows.Forms.TextBox HardProtectTextContent;
        private System.Windows.Forms.Panel panelHardProtectOkButtonBase;
        private System.Windows.Forms.Button HardProtectButtonOK;
        private System.Windows.Forms.ImageList imageListHardProtect16;
        private System.Windows.Forms.Button HardProtectbuttonCancel;
        /// <summary>
        /// Ticks every 1000 ms once setHardProtectForm starts it; only the Cancel handler stops it.
        /// </summary>
        private System.Windows.Forms.Timer HardProtectTimer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        /// <summary>
        /// Column index 3.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Despite its name, this is column index 4, which shows MonHOVP.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SeqNoContinue;
        /// <summary>
        /// Despite its name, this is column index 5, which shows MonHUVP.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfileNoContinue;
        private System.Windows.Forms.GroupBox groupBoxHardProtectForm;

        /// <summary>
        /// モニタ表示用のチャンネルリスト
        /// </summary>
        private List<PfxModel> _ChListhardProtectGrid;
        /// <summary>
        /// 読み込み中フラグ
        /// </summary>
        private bool bLoad;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHardProtect));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelHardProtectChBase = new System.Windows.Forms.Panel();
            this.gridHardProtectFrame = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeqNoContinue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfileNoContinue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelHardProtectTextBase = new System.Windows.Forms.Panel();
            this.groupBoxHardProtectForm = new System.Windows.Forms.GroupBox();
            this.HardProtectTextContent = new System.Windows.Forms.TextBox();
            this.panelHardProtectOkButtonBase = new System.Windows.Forms.Panel();
            this.HardProtectButtonOK = new System.Windows.Forms.Button();
            this.imageListHardProtect16 = new System.Windows.Forms.ImageList(this.components);
            this.HardProtectbuttonCancel = new System.Windows.Forms.Button();
            this.HardProtectTimer = new System.Windows.Forms.Timer(this.components);
            this.panelHardProtectChBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHardProtectFrame)).BeginInit();
            this.panelHardProtectTextBase.SuspendLayout();
            this.groupBoxHardProtectForm.SuspendLayout();
            this.panelHardProtectOkButtonBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHardProtectChBase
            // 
            this.panelHardProtectChBase.Controls.Add(this.gridHardProtectFrame);
            this.panelHardProtectChBase.Controls.Add(this.panelHardProtectTextBase);
            resources.ApplyResources(this.panelHardProtectChBase, "panelHardProtectChBase");
            this.panelHardProtectChBase.Name = "panelHardProtectChBase";
            // 
            // gridHardProtectFrame
            // 
            this.gridHardProtectFrame.AllowUserToAddRows = false;
            this.gridHardProtectFrame.AllowUserToDeleteRows = false;
            this.gridHardProtectFrame.AllowUserToResizeRows = false;
            this.gridHardProtectFrame.BackgroundColor = System.Drawing.Color.White;
            this.gridHardProtectFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridHardProtectFrame.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridHardProtectFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridHardProtectFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHardProtectFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column7,
            this.Column6,
            this.SeqNoContinue,
            this.ProfileNoContinue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridHardProtectFrame.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridHardProtectFrame, "gridHardProtectFrame");
            this.gridHardProtectFrame.MultiSelect = false;
            this.gridHardProtectFrame.Name = "gridHardProtectFrame";
            this.gridHardProtectFrame.RowHeadersVisible = false;
            this.gridHardProtectFrame.RowTemplate.Height = 21;
            this.gridHardProtectFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridHardProtectFrame.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHardProtectFrame_CellValueChanged);
            this.gridHardProtectFrame.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHardProtectFrame_CellClick);
            this.gridHardProtectFrame.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridHardProtectFrame_EditingControlShowing);
            this.gridHardProtectFrame.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHardProtectFrame_CellEnter);
            this.gridHardProtectFrame.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHardProtectFrame_CellContentClick);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = null;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            // 
            // Column6
            // 
            dataGridViewCellStyle4.Format = "N1";
            dataGridViewCellStyle4.NullValue = null;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SeqNoContinue
            // 
            dataGridViewCellStyle5.Format = "N1";
            dataGridViewCellStyle5.NullValue = null;
            this.SeqNoContinue.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.SeqNoContinue, "SeqNoContinue");
            this.SeqNoContinue.Name = "SeqNoContinue";
            // 
            // ProfileNoContinue
            // 
            dataGridViewCellStyle6.Format = "N1";
            dataGridViewCellStyle6.NullValue = null;
            this.ProfileNoContinue.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.ProfileNoContinue, "ProfileNoContinue");
            this.ProfileNoContinue.Name = "ProfileNoContinue";
            // 
            // panelHardProtectTextBase
            // 
            this.panelHardProtectTextBase.Controls.Add(this.groupBoxHardProtectForm);
            resources.ApplyResources(this.panelHardProtectTextBase, "panelHardProtectTextBase");
            this.panelHardProtectTextBase.Name = "panelHardProtectTextBase";
            // 
            // groupBoxHardProtectForm
            // 
            this.groupBoxHardProtectForm.Controls.Add(this.HardProtectTextContent);
            resources.ApplyResources(this.groupBoxHardProtectForm, "groupBoxHardProtectForm");
            this.groupBoxHardProtectForm.Name = "groupBoxHardProtectForm";
            this.groupBoxHardProtectForm.TabStop = false;
            this.groupBoxHardProtectForm.UseWaitCursor = true;
            // 
            // HardProtectTextContent
            // 
            this.HardProtectTextContent.BackColor = System.Drawing.SystemColors.Control;
            this.HardProtectTextContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HardProtectTextContent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            resources.ApplyResources(this.HardProtectTextContent, "HardProtectTextContent");
            this.HardProtectTextContent.Name = "HardProtectTextContent";
            this.HardProtectTextContent.ReadOnly = true;
            this.HardProtectTextContent.TabStop = false;
            this.HardProtectTextContent.UseWaitCursor = true;
            // 
            // panelHardProtectOkButtonBase
            // 
            this.panelHardProtectOkButtonBase.Controls.Add(this.HardProtectButtonOK);
            this.panelHardProtectOkButtonBase.Controls.Add(this.HardProtectbuttonCancel);
            resources.ApplyResources(this.panelHardProtectOkButtonBase, "panelHardProtectOkButtonBase");
            this.panelHardProtectOkButtonBase.Name = "panelHardProtectOkButtonBase";
            // 
            // HardProtectButtonOK
            // 
            this.HardProtectButtonOK.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.HardProtectButtonOK, "HardProtectButtonOK");
            this.HardProtectButtonOK.ImageList = this.imageListHardProtect16;
            this.HardProtectButtonOK.Name = "HardProtectButtonOK";
            this.HardProtectButtonOK.UseVisualStyleBackColor = true;
            this.HardProtectButtonOK.Click += new System.EventHandler(this.HardProtectButtonOK_Click);
            // 
            // imageListHardProtect16
            // 
            this.imageListHardProtect16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHardProtect16.ImageStream")));
            this.imageListHardProtect16.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListHardProtect16.Images.SetKeyName(0, "hardprotect.bmp");
            // 
            // HardProtectbuttonCancel
            // 
            this.HardProtectbuttonCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.HardProtectbuttonCancel, "HardProtectbuttonCancel");
            this.HardProtectbuttonCancel.Name = "HardProtectbuttonCancel";
            this.HardProtectbuttonCancel.UseVisualStyleBackColor = true;
            this.HardProtectbuttonCancel.Click += new System.EventHandler(this.HardProtectbuttonCancel_Click);
            // 
            // HardProtectTimer
            // 
            this.HardProtectTimer.Interval = 1000;
            this.HardProtectTimer.Tick += new System.EventHandler(this.HardProtectTimer_Tick);
            // 
            // FormHardProtect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.HardProtectbuttonCancel;
            this.Controls.Add(this.panelHardProtectChBase);
            this.Controls.Add(this.panelHardProtectOkButtonBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHardProtect";
            this.panelHardProtectChBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHardProtectFrame)).EndInit();
            this.panelHardProtectTextBase.ResumeLayout(false);
            this.groupBoxHardProtectForm.ResumeLayout(false);
            this.groupBoxHardProtectForm.PerformLayout();
            this.panelHardProtectOkButtonBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormHardProtect()
        {
            // Set before InitializeComponent so that any cell events raised during construction
            // return early.
            bLoad = true;
            InitializeComponent();
            // Styles the columns while the grid is still empty; rows added later take these column
            // defaults.
            this.initHardProtectFrom();
            // setHardProtectForm and every handler index into this list, so it must exist before
            // any of them runs.
            _ChListhardProtectGrid = new List<PfxModel>();
            bLoad = false;
        }

        /// <summary>
        /// ハードアラームフォームを初期化
        /// </summary>
        private void initHardProtectFrom()
        {
            // Columns 0 and 1 (check box and label) get the control colour and the rest get white;
            // every column gets the pale yellow selection, centring and no sorting.
            for (int i = 0; i < gridHardProtectFrame.ColumnCount; i++)
            {
                if (i <= 1)
                {
                    this.gridHardProtectFrame.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                }
                else
                {
                    this.gridHardProtectFrame.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                this.gridHardProtectFrame.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                this.gridHardProtectFrame.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                this.gridHardProtectFrame.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                this.gridHardProtectFrame.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gridHardProtectFrame.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gridHardProtectFrame.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// ハードアラームレコードをセットする
        /// </summary>
        /// <param name="ChList">チャンネルリスト</param>
        public void setHardProtectForm(PfxModel[] ChList)
        {
            bLoad = true;
            // Becomes true once any channel is in a state other than STANDBY, PAUSE or END, and
            // then stays true for the rest of the loop.
            bool bTxt = false;
            // Counts the rows actually added, which differs from iCh when nulls are skipped. For
            // example, [A, null, B] gives row 0 "Ch1" and row 1 "Ch3".
            int seq = 0;
            // Both the rows and the list are cleared together so their indexes stay in step.
            gridHardProtectFrame.Rows.Clear();
            _ChListhardProtectGrid.Clear();
            for (int iCh = 0; iCh < ChList.Length; iCh++)
            {
                if (ChList[iCh] != null)
                {
                    gridHardProtectFrame.Rows.Add();
                    gridHardProtectFrame.Rows[seq].Cells[0].Value = false;                        //checkbox
                    gridHardProtectFrame.Rows[seq].Cells[1].Value = "Ch" + (iCh + 1).ToString();  //CH
                    // Channels in these three states get read-only rows, which
                    // redraw_gridHardProtectFrame then shows in silver.
                    if (ChList[iCh].State == PfxState.STANDBY
                    || ChList[iCh].State == PfxState.PAUSE
                    || ChList[iCh].State == PfxState.END)
                    {
                        gridHardProtectFrame.Rows[seq].ReadOnly = true;
                    }
                    else
                    {
                        gridHardProtectFrame.Rows[seq].ReadOnly = false;
                        bTxt = true;
                    }
                    // Called right before MonHOVP and MonHUVP are read, the same order the timer
                    // tick uses.
                    ChList[iCh].MonHProtect();
                    gridHardProtectFrame.Rows[seq].Cells[4].Value = ChList[iCh].MonHOVP;          //hovp
                    gridHardProtectFrame.Rows[seq].Cells[5].Value = ChList[iCh].MonHUVP;          //huvp

                    // Recolours every row added so far on each pass, so the last pass covers all
                    // rows.
                    this.redraw_gridHardProtectFrame();

                    // The message is rewritten on each row, so the final text reflects whether any
                    // editable row was seen.
                    if (bTxt)
                    {
                        HardProtectTextContent.Text = msgtxt.MEG_FHARDPROTECT_SETTINGOK;
                    }
                    else
                    {
                        HardProtectTextContent.Text = msgtxt.MEG_FHARDPROTECT_NOSETTING;
                    }
                    // Added after its row, so the list index equals the row index seq.
                    _ChListhardProtectGrid.Add(ChList[iCh]);
                    seq++;
                }
            }
            // A second pass fills columns 2 and 3 from settings, indexed by each model's ChNo
            // rather than by row position.
            for (int i = 0; i < _ChListhardProtectGrid.Count; i++)
            {
                this.gridHardProtectFrame.Rows[i].Cells[2].Value = 
                    Properties.Settings.Default.CHHOVP[_ChListhardProtectGrid[i].ChNo];
                this.gridHardProtectFrame.Rows[i].Cells[3].Value = 
                    Properties.Settings.Default.CHHUVP[_ChListhardProtectGrid[i].ChNo];
            }
            HardProtectTimer.Start();
            bLoad = false;
        }

        #region ハードアラーム画面コントロールのイベントハンドラ

        /// <summary>
        /// ハードアラーム画面OKボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void HardProtectButtonOK_Click(object sender, EventArgs e)
        {
            double hov;
            double huv;
            for (int i = 0; i < _ChListhardProtectGrid.Count; i++)
            {
                // This cast relies on setHardProtectForm having set every check box to false.
                if ((bool)this.gridHardProtectFrame.Rows[i].Cells[0].Value)
                {
                    // A checked row is applied only when both threshold cells parse as numbers;
                    // otherwise it is skipped. A null cell makes TryParse return false.
                    if (Double.TryParse((string)this.gridHardProtectFrame.Rows[i].Cells[2].Value, out hov) &&
                    Double.TryParse((string)this.gridHardProtectFrame.Rows[i].Cells[3].Value, out huv))
                    {
                        // The parsed doubles are narrowed to float for SetHProtect.
                        _ChListhardProtectGrid[i].SetHProtect((float)hov, (float)huv);
                    }
                }
            }
            // Every row's threshold text is written back to settings as entered, whether or not it
            // was checked or parsed.
            for (int i = 0; i < _ChListhardProtectGrid.Count; i++)
            {
                Properties.Settings.Default.CHHOVP[_ChListhardProtectGrid[i].ChNo] = (string)this.gridHardProtectFrame.Rows[i].Cells[2].Value;
                Properties.Settings.Default.CHHUVP[_ChListhardProtectGrid[i].ChNo] = (string)this.gridHardProtectFrame.Rows[i].Cells[3].Value;
            }
        }

        /// <summary>
        /// ハードアラーム画面キャンセルボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void HardProtectbuttonCancel_Click(object sender, EventArgs e)
        {
            // Stops the timer before closing so ticks no longer update the grid.
            HardProtectTimer.Stop();
            this.Close();
        }

        /// <summary>
        /// ハードアラーム画面マスタのテキストボックス値変更のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void gridHardProtectFrame_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores value changes made while setHardProtectForm is filling the grid.
            if (bLoad)
            {
                return;
            }

            // Leaves if any check box has no value yet, which protects the bool cast in IsAllNChk.
            for (int iMaster = 0; iMaster < this.gridHardProtectFrame.RowCount; iMaster++)
            {
                if (this.gridHardProtectFrame.Rows[iMaster].Cells[0].Value == null)
                {
                    return;
                }
            }

            // When no editable row is checked, shows the same message as a fresh load with
            // editable rows; otherwise shows the other message.
            if (this.IsAllNChk())
            {
                HardProtectTextContent.Text = msgtxt.MEG_FHARDPROTECT_SETTINGOK;
            }
            else
            {
                HardProtectTextContent.Text = msgtxt.MEG_FHARDPROTECT_SETPROTECT;
            }
        }

        /// <summary>
        /// ハードアラーム画面マスタのセルエンターのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void gridHardProtectFrame_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) //ComboBoxの時だけ
            {
                // F4 opens the drop-down list of a combo box editing control.
                System.Windows.Forms.SendKeys.Send("{F4}");       // ドロップダウンを表示する
            }
        }

        /// <summary>
        /// ハードアラーム画面マスタのセルコンテンツクリックのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void gridHardProtectFrame_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.ColumnIndex == 0)
            {
                // Commits the check box edit at once, so CellValueChanged runs on the click
                // instead of when the cell loses focus.
                dgv.EndEdit();
            }
        }

        /// <summary>
        /// ハードアラーム画面マスタの値表示要求のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void gridHardProtectFrame_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;
                DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
                // ハンドラを一度削除(複数追加防止)
                tb.KeyPress -= new KeyPressEventHandler(this.gridHardProtectFrame_KeyPress);
                // Only the four value columns get the key filter; earlier columns keep
                // unrestricted input.
                if (dgv.CurrentCell.ColumnIndex >= 2)
                {
                    // 数値(-)だけ入力可能とする
                    tb.ImeMode = ImeMode.Disable;
                    // 小数点をハンドルする
                    tb.KeyPress += new KeyPressEventHandler(this.gridHardProtectFrame_KeyPress);
                }
            }
        }

        /// <summary>
        /// ハードアラーム画面マスタのキー入力のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void gridHardProtectFrame_KeyPress(object sender, KeyPressEventArgs e)
        {
            Control input = sender as Control;
            // Falls back to the form's own Text when the sender is not a Control.
            string text = (input != null) ? input.Text : this.Text;
            if (e.KeyChar == '.')
            {
                // A dot is refused if the text already has one or is empty. For example, "12"
                // accepts '.', but "1.2" and "" do not. The check looks at the whole text, not the
                // caret position.
                if (text.IndexOf(".") >= 0 || text.Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                // Any other non-digit is refused, except backspace (8) and '-'. '-' is accepted at
                // any position; the text is only checked by TryParse when OK is pressed.
                if (e.KeyChar != 8 //backspace
                    && e.KeyChar != '-' //minus
                   )
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// ハードアラーム画面トリガーマスタ行ステータスを再描画
        /// </summary>
        public void redraw_gridHardProtectFrame()
        {
            for (int iMaster = 0; iMaster < this.gridHardProtectFrame.RowCount; iMaster++)
            {
                // Read-only rows stay silver even when selected; editable rows use black.
                if (this.gridHardProtectFrame.Rows[iMaster].ReadOnly)
                {
                    this.gridHardProtectFrame.Rows[iMaster].DefaultCellStyle.ForeColor = Color.Silver;
                    this.gridHardProtectFrame.Rows[iMaster].DefaultCellStyle.SelectionForeColor = Color.Silver;
                }
                else
                {
                    this.gridHardProtectFrame.Rows[iMaster].DefaultCellStyle.ForeColor = Color.Black;
                    this.gridHardProtectFrame.Rows[iMaster].DefaultCellStyle.SelectionForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        ///  ハードアラーム画面マスタすべてのチェックボックスが未チェック状態か判定する
        /// </summary>
        /// <returns>すべてのチェックボックスが未チェック状態かの判定結果</returns>
        private bool IsAllNChk()
        {
            for (int iMaster = 0; iMaster < this.gridHardProtectFrame.RowCount; iMaster++)
            {
                // Read-only rows are ignored, so an empty grid or one with only read-only rows
                // returns true.
                if (!this.gridHardProtectFrame.Rows[iMaster].ReadOnly
                    && (bool)this.gridHardProtectFrame.Rows[iMaster].Cells[0].Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ハードアラームタイマのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void HardProtectTimer_Tick(object sender, EventArgs e)
        {
            // Uses the grid row count to index the list, relying on setHardProtectForm keeping the
            // two the same length.
            for (int iMaster = 0; iMaster < this.gridHardProtectFrame.RowCount; iMaster++)
            {
                _ChListhardProtectGrid[iMaster].MonHProtect();
                this.gridHardProtectFrame.Rows[iMaster].Cells[4].Value = _ChListhardProtectGrid[iMaster].MonHOVP;
                this.gridHardProtectFrame.Rows[iMaster].Cells[5].Value = _ChListhardProtectGrid[iMaster].MonHUVP;
            }
        }

        #endregion

        /// <summary>
        /// ハードアラーム画面マスタのセルクリックのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントハンドラが持つ情報</param>
        private void gridHardProtectFrame_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Runs for every cell click and opens FormInput modally; its result is not read here.
            FormInput fInput = new FormInput();
            fInput.ShowDialog();
        }
    }
}
