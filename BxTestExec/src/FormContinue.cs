/*
 * Shows a modal dialog in which the user picks, channel by channel, whether and how each channel
 * continues, and returns the choices as one ContinueFormInfo per channel. The caller fills the
 * grid through one of the setContinueForm overloads, which add one row per non-null PfxModel and
 * keep that model in _ChListContinueGrid at the same index as its row. After that, user edits go
 * through CellValueChanged, which clamps the sequence, profile and repeat cells and sets the
 * prompt and the OK button, while the combo's SelectedIndexChanged handler locks or unlocks those
 * number cells. The OK handler turns each ticked row into a mode and zero-based start point stored
 * by the model's ChNo, marks that channel's IsStartCh, and closes; the caller then reads
 * ContinueInfo. bLoad is shared by the fill methods and CellValueChanged so that cells written by
 * code are not checked as if the user had typed them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PfxControl;


namespace BxTestExec
{
    /// <summary>
    /// FormContinue の概要の説明です。
    /// </summary>
    public class FormContinue : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        // ==========================================================
        // 画面部品（FormContinue）
        // ==========================================================
        // --- 連続性情報表示用
        public System.Windows.Forms.DataGridView gridContinueFrame;
        // --- チャンネル情報表示領域
        private System.Windows.Forms.Panel panelContinueTextBase;
        // --- チャンネル連続性情報表示領域（グループボックス）
        private System.Windows.Forms.GroupBox groupBoxContinueForm;
        // --- チャンネル連続性情報表示領域
        private System.Windows.Forms.TextBox ContinueTextContent;
        // --- ヘッダコントロール
        private System.Windows.Forms.Panel panelContinueChBase;
        // --- ボタンコントロール用
        private System.Windows.Forms.Panel panelContinueOkButtonBase;
        // --- ＯＫボタン
        private System.Windows.Forms.Button ContinueButtonOK;
        // --- 取消しボタン
        private System.Windows.Forms.Button ContinuebuttonCancel;
        /// <summary>
        /// Gives the OK button its image; the image data comes from the form's resource stream in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList imageListContinue16;
        /// <summary>
        /// Set as the grid's ContextMenuStrip, so a right-click on the grid opens it; each of its
        /// four items acts only on rows whose ReadOnly is false.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuContinueForm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChNextProfile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChSelectSeqNo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllchStop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuUncheckContinue;
        /// <summary>
        /// Grid column 0, the tick box; OK only acts on a row when this cell holds true, and
        /// IsAllNChk and the casts elsewhere expect it to always hold a bool.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        /// <summary>
        /// Grid column 1, read-only, holds the "Ch" label built from the list position plus one.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// Grid column 2, holds the channel's State text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        /// <summary>
        /// Grid column 3, read-only, holds the condition file name or "---".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Added to the grid as column 4, but initContinueFrom removes it and inserts a new combo
        /// column under the same name, so the grid's live mode column is no longer this object.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn ContinueCombo;
        /// <summary>
        /// Columns 5, 6 and 7 hold the one-based sequence number, one-based profile number and
        /// repeat count as text, and OK parses them back to numbers.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SeqNoContinue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfileNoContinue;
        private System.Windows.Forms.DataGridViewTextBoxColumn RepeatNoContinue;
        // ==========================================================
        // 内部変数 （FormContinue内のみで使用）
        // ==========================================================
        private System.Collections.Generic.List<PfxModel> _ChListContinueGrid;              // 連続監視するチャンネルの情報   
        /// <summary>
        /// This is true while the constructor or setContinueForm fills cells, and CellValueChanged
        /// ignores changes while it is set.
        /// </summary>
        private bool bLoad;                         // 初期ロード
        /// <summary>
        /// This is indexed by channel number and is returned through ContinueInfo.
        /// </summary>
        private ContinueFormInfo[] continueFormInfo;    // 画面の設定情報       

        /// <summary>
        /// This is the result for one channel. seqNo and profileNo are zero-based, and repeatNo is
        /// the repeat count as entered.
        /// </summary>
        public class ContinueFormInfo
        { 
            // チャンネル
            public int Channel;

            // 連続制御種別
            public ContinueMode mode;

            // 先頭試験条件のシーケンス番号
            public int seqNo;

            // 先頭試験条件のプロファイル番号
            public int profileNo;

            // 先頭試験条件のシーケンスを終了したリピート回数
            public int repeatNo;
        }

        /// <summary>
        /// NULL is the first member, so a newly created ContinueFormInfo starts with no action.
        /// </summary>
        public enum ContinueMode
        {
            // 未選択
            NULL,       

            // 次プロファイル継続
            NEXTPROFILE,
            
            // 指定された試験条件から継続
            FROMSEQNO,

            // 継続動作を行わず停止
            STOP,
        }

        // 連続モードコンボボックス用定義
        public int[] SettingSeqNo;              // 設定されているシーケンス番号（表示）
        /// <summary>
        /// These three arrays are indexed by grid row, not by channel, and hold the one-based
        /// numbers shown in columns 5–7. The profile and repeat limits below use SettingSeqNo for
        /// the row to pick the sequence, so the sequence column must be set first.
        /// </summary>
        public int[] SettingProfileNo;          // 設定されているプロファイル番号（表示）
        /// <summary>
        /// All three arrays have MaxCh entries, so a grid with more than MaxCh rows would index
        /// past their end.
        /// </summary>
        public int[] SettingRepeatNo;           // 設定されているリビー回数（表示）

        /// <summary>
        /// This holds the combo editing control between EditingControlShowing and CellEndEdit.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed parts are released only when disposing is true, which is the call from
            // Dispose() rather than from the finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    // components owns the context menu and the image list, both created with it in
                    // InitializeComponent.
                    components.Dispose();
                }
            }
            // The base Form disposes the child controls, the grid included.
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContinue));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridContinueFrame = new System.Windows.Forms.DataGridView();
            this.contextMenuContinueForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAllChNextProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllChSelectSeqNo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllchStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuUncheckContinue = new System.Windows.Forms.ToolStripMenuItem();
            this.panelContinueTextBase = new System.Windows.Forms.Panel();
            this.groupBoxContinueForm = new System.Windows.Forms.GroupBox();
            this.ContinueTextContent = new System.Windows.Forms.TextBox();
            this.panelContinueChBase = new System.Windows.Forms.Panel();
            this.panelContinueOkButtonBase = new System.Windows.Forms.Panel();
            this.ContinueButtonOK = new System.Windows.Forms.Button();
            this.imageListContinue16 = new System.Windows.Forms.ImageList(this.components);
            this.ContinuebuttonCancel = new System.Windows.Forms.Button();
            this.RepeatNoContinue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfileNoContinue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeqNoContinue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContinueCombo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridContinueFrame)).BeginInit();
            this.contextMenuContinueForm.SuspendLayout();
            this.panelContinueTextBase.SuspendLayout();
            this.groupBoxContinueForm.SuspendLayout();
            this.panelContinueChBase.SuspendLayout();
            this.panelContinueOkButtonBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridContinueFrame
            // 
            this.gridContinueFrame.AccessibleDescription = null;
            this.gridContinueFrame.AccessibleName = null;
            this.gridContinueFrame.AllowUserToAddRows = false;
            this.gridContinueFrame.AllowUserToDeleteRows = false;
            this.gridContinueFrame.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridContinueFrame, "gridContinueFrame");
            this.gridContinueFrame.BackgroundColor = System.Drawing.Color.White;
            this.gridContinueFrame.BackgroundImage = null;
            this.gridContinueFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridContinueFrame.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridContinueFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridContinueFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridContinueFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column7,
            this.Column6,
            this.ContinueCombo,
            this.SeqNoContinue,
            this.ProfileNoContinue,
            this.RepeatNoContinue});
            this.gridContinueFrame.ContextMenuStrip = this.contextMenuContinueForm;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridContinueFrame.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridContinueFrame.Font = null;
            this.gridContinueFrame.MultiSelect = false;
            this.gridContinueFrame.Name = "gridContinueFrame";
            this.gridContinueFrame.RowHeadersVisible = false;
            this.gridContinueFrame.RowTemplate.Height = 21;
            this.gridContinueFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridContinueFrame.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridContinueFrame_CellValueChanged);
            this.gridContinueFrame.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridContinueFrame_CellEndEdit);
            this.gridContinueFrame.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridContinueFrame_EditingControlShowing);
            this.gridContinueFrame.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridContinueFrame_CellEnter);
            this.gridContinueFrame.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridContinueFrame_CellContentClick);
            // 
            // contextMenuContinueForm
            // 
            this.contextMenuContinueForm.AccessibleDescription = null;
            this.contextMenuContinueForm.AccessibleName = null;
            resources.ApplyResources(this.contextMenuContinueForm, "contextMenuContinueForm");
            this.contextMenuContinueForm.BackgroundImage = null;
            this.contextMenuContinueForm.Font = null;
            this.contextMenuContinueForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAllChNextProfile,
            this.toolStripMenuAllChSelectSeqNo,
            this.toolStripMenuAllchStop,
            this.toolStripMenuUncheckContinue});
            this.contextMenuContinueForm.Name = "contextMenuContinueForm";
            // 
            // toolStripMenuAllChNextProfile
            // 
            this.toolStripMenuAllChNextProfile.AccessibleDescription = null;
            this.toolStripMenuAllChNextProfile.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChNextProfile, "toolStripMenuAllChNextProfile");
            this.toolStripMenuAllChNextProfile.BackgroundImage = null;
            this.toolStripMenuAllChNextProfile.Name = "toolStripMenuAllChNextProfile";
            this.toolStripMenuAllChNextProfile.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChNextProfile.Click += new System.EventHandler(this.toolStripMenuAllChNextProfile_Click);
            // 
            // toolStripMenuAllChSelectSeqNo
            // 
            this.toolStripMenuAllChSelectSeqNo.AccessibleDescription = null;
            this.toolStripMenuAllChSelectSeqNo.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChSelectSeqNo, "toolStripMenuAllChSelectSeqNo");
            this.toolStripMenuAllChSelectSeqNo.BackgroundImage = null;
            this.toolStripMenuAllChSelectSeqNo.Name = "toolStripMenuAllChSelectSeqNo";
            this.toolStripMenuAllChSelectSeqNo.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChSelectSeqNo.Click += new System.EventHandler(this.toolStripMenuAllChSelectSeqNo_Click);
            // 
            // toolStripMenuAllchStop
            // 
            this.toolStripMenuAllchStop.AccessibleDescription = null;
            this.toolStripMenuAllchStop.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllchStop, "toolStripMenuAllchStop");
            this.toolStripMenuAllchStop.BackgroundImage = null;
            this.toolStripMenuAllchStop.Name = "toolStripMenuAllchStop";
            this.toolStripMenuAllchStop.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllchStop.Click += new System.EventHandler(this.toolStripMenuAllchStop_Click);
            // 
            // toolStripMenuUncheckContinue
            // 
            this.toolStripMenuUncheckContinue.AccessibleDescription = null;
            this.toolStripMenuUncheckContinue.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuUncheckContinue, "toolStripMenuUncheckContinue");
            this.toolStripMenuUncheckContinue.BackgroundImage = null;
            this.toolStripMenuUncheckContinue.Name = "toolStripMenuUncheckContinue";
            this.toolStripMenuUncheckContinue.ShortcutKeyDisplayString = null;
            this.toolStripMenuUncheckContinue.Click += new System.EventHandler(this.toolStripMenuUncheckContinue_Click);
            // 
            // panelContinueTextBase
            // 
            this.panelContinueTextBase.AccessibleDescription = null;
            this.panelContinueTextBase.AccessibleName = null;
            resources.ApplyResources(this.panelContinueTextBase, "panelContinueTextBase");
            this.panelContinueTextBase.BackgroundImage = null;
            this.panelContinueTextBase.Controls.Add(this.groupBoxContinueForm);
            this.panelContinueTextBase.Font = null;
            this.panelContinueTextBase.Name = "panelContinueTextBase";
            // 
            // groupBoxContinueForm
            // 
            this.groupBoxContinueForm.AccessibleDescription = null;
            this.groupBoxContinueForm.AccessibleName = null;
            resources.ApplyResources(this.groupBoxContinueForm, "groupBoxContinueForm");
            this.groupBoxContinueForm.BackgroundImage = null;
            this.groupBoxContinueForm.Controls.Add(this.ContinueTextContent);
            this.groupBoxContinueForm.Font = null;
            this.groupBoxContinueForm.Name = "groupBoxContinueForm";
            this.groupBoxContinueForm.TabStop = false;
            // 
            // ContinueTextContent
            // 
            this.ContinueTextContent.AccessibleDescription = null;
            this.ContinueTextContent.AccessibleName = null;
            resources.ApplyResources(this.ContinueTextContent, "ContinueTextContent");
            this.ContinueTextContent.BackColor = System.Drawing.SystemColors.Control;
            this.ContinueTextContent.BackgroundImage = null;
            this.ContinueTextContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ContinueTextContent.Cursor = System.Windows.Forms.Cursors.No;
            this.ContinueTextContent.Font = null;
            this.ContinueTextContent.Name = "ContinueTextContent";
            this.ContinueTextContent.ReadOnly = true;
            this.ContinueTextContent.TabStop = false;
            // 
            // panelContinueChBase
            // 
            this.panelContinueChBase.AccessibleDescription = null;
            this.panelContinueChBase.AccessibleName = null;
            resources.ApplyResources(this.panelContinueChBase, "panelContinueChBase");
            this.panelContinueChBase.BackgroundImage = null;
            this.panelContinueChBase.Controls.Add(this.gridContinueFrame);
            this.panelContinueChBase.Controls.Add(this.panelContinueTextBase);
            this.panelContinueChBase.Font = null;
            this.panelContinueChBase.Name = "panelContinueChBase";
            // 
            // panelContinueOkButtonBase
            // 
            this.panelContinueOkButtonBase.AccessibleDescription = null;
            this.panelContinueOkButtonBase.AccessibleName = null;
            resources.ApplyResources(this.panelContinueOkButtonBase, "panelContinueOkButtonBase");
            this.panelContinueOkButtonBase.BackgroundImage = null;
            this.panelContinueOkButtonBase.Controls.Add(this.ContinueButtonOK);
            this.panelContinueOkButtonBase.Controls.Add(this.ContinuebuttonCancel);
            this.panelContinueOkButtonBase.Font = null;
            this.panelContinueOkButtonBase.Name = "panelContinueOkButtonBase";
            // 
            // ContinueButtonOK
            // 
            this.ContinueButtonOK.AccessibleDescription = null;
            this.ContinueButtonOK.AccessibleName = null;
            resources.ApplyResources(this.ContinueButtonOK, "ContinueButtonOK");
            this.ContinueButtonOK.BackColor = System.Drawing.SystemColors.Control;
            this.ContinueButtonOK.BackgroundImage = null;
            this.ContinueButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ContinueButtonOK.Font = null;
            this.ContinueButtonOK.ImageList = this.imageListContinue16;
            this.ContinueButtonOK.Name = "ContinueButtonOK";
            this.ContinueButtonOK.UseVisualStyleBackColor = true;
            this.ContinueButtonOK.Click += new System.EventHandler(this.ContinueButtonOK_Click);
            // 
            // imageListContinue16
            // 
            this.imageListContinue16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListContinue16.ImageStream")));
            this.imageListContinue16.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListContinue16.Images.SetKeyName(0, "Continue.bmp");
            // 
            // ContinuebuttonCancel
            // 
            this.ContinuebuttonCancel.AccessibleDescription = null;
            this.ContinuebuttonCancel.AccessibleName = null;
            resources.ApplyResources(this.ContinuebuttonCancel, "ContinuebuttonCancel");
            this.ContinuebuttonCancel.BackgroundImage = null;
            this.ContinuebuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ContinuebuttonCancel.Font = null;
            this.ContinuebuttonCancel.Name = "ContinuebuttonCancel";
            this.ContinuebuttonCancel.UseVisualStyleBackColor = true;
            this.ContinuebuttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // RepeatNoContinue
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RepeatNoContinue.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.RepeatNoContinue, "RepeatNoContinue");
            this.RepeatNoContinue.Name = "RepeatNoContinue";
            this.RepeatNoContinue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProfileNoContinue
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProfileNoContinue.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ProfileNoContinue, "ProfileNoContinue");
            this.ProfileNoContinue.Name = "ProfileNoContinue";
            this.ProfileNoContinue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SeqNoContinue
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SeqNoContinue.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.SeqNoContinue, "SeqNoContinue");
            this.SeqNoContinue.Name = "SeqNoContinue";
            this.SeqNoContinue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ContinueCombo
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ContinueCombo.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.ContinueCombo, "ContinueCombo");
            this.ContinueCombo.Items.AddRange(new object[] {
            "NextProfile",
            "FromSeqNo",
            "Stop"});
            this.ContinueCombo.Name = "ContinueCombo";
            // 
            // Column6
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            // 
            // Column4
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // FormContinue
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelContinueChBase);
            this.Controls.Add(this.panelContinueOkButtonBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContinue";
            ((System.ComponentModel.ISupportInitialize)(this.gridContinueFrame)).EndInit();
            this.contextMenuContinueForm.ResumeLayout(false);
            this.panelContinueTextBase.ResumeLayout(false);
            this.groupBoxContinueForm.ResumeLayout(false);
            this.groupBoxContinueForm.PerformLayout();
            this.panelContinueChBase.ResumeLayout(false);
            this.panelContinueOkButtonBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds the grid and the per-channel and per-row arrays; the grid stays empty until a
        /// setContinueForm overload is called.
        /// </summary>
        public FormContinue()
        {
            // bLoad is set before InitializeComponent so that CellValueChanged returns at once if
            // setup raises it, before _ChListContinueGrid has been created.
            bLoad = true;
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // グリッド初期化
            initContinueFrom();

            // 画面情報を初期化
            continueFormInfo = new ContinueFormInfo[MelmeVo.GlobalInfo.MaxCh];
            // There is one slot per channel, 0..MaxCh-1, and it is filled in before any ChNo is
            // used as an index into it.
            for (int ch = 0; ch < MelmeVo.GlobalInfo.MaxCh; ch++)
            {
                continueFormInfo[ch] = new ContinueFormInfo();
            }
            // 連続モードでの開始シーケンスプロファイル番号を保持
            SettingSeqNo = new int[MelmeVo.GlobalInfo.MaxCh];
            // Every entry starts at zero until a fill method writes the row's values.
            SettingProfileNo = new int[MelmeVo.GlobalInfo.MaxCh];
            SettingRepeatNo = new int[MelmeVo.GlobalInfo.MaxCh];

            // 表示リストを初期化
            _ChListContinueGrid = new System.Collections.Generic.List<PfxModel>();
            // From here on, cell changes are treated as user input and checked.
            bLoad = false;
        }

        // グリッド初期化
        private void initContinueFrom()
        {
            // 連続開始条件　コンボボックス内容
            DataGridViewComboBoxColumn clm = new DataGridViewComboBoxColumn();
            // The three strings in this source become the combo's items, and a combo cell's value
            // is the selected string itself, which is why the rest of the form compares cell 4
            // with these msgtxt constants.
            BindingSource bSource = new BindingSource();

            // 親コンボボックス
            bSource.Add(msgtxt.FCONTINUE_NEXTPROFILE);
            bSource.Add(msgtxt.FCONTINUE_FORMSEQNO);
            bSource.Add(msgtxt.FCONTINUE_STOP);
            clm.HeaderText = msgtxt.FCONTINUE_CONTINUECOND;
            // Because the column is bound to these strings, a cell value written by code must
            // equal one of them, as FCONTINUE_FORMSEQNO does in setContinueForm.
            clm.DataSource = bSource;
            clm.Width = 120;

            // The column is removed and inserted at the same index, so index 4 stays the mode
            // column and columns 5 to 7 keep their positions.
            gridContinueFrame.Columns.RemoveAt(4);
            gridContinueFrame.Columns.Insert(4, clm);
            // EditingControlShowing finds the combo through OwningColumn.Name, so this name must
            // match the string tested there.
            gridContinueFrame.Columns[4].Name = "ContinueCombo";

            // 列ごとのデータグリットフォーマット
            for (int iCol = 0; iCol < gridContinueFrame.ColumnCount; iCol++)
            {
                // Columns 0–1 and 5–7 get the control colour and 2–4 get white. The per-cell
                // styles set in setContinueForm override this for 5–7.
                if ((iCol <= 1 || iCol >= 5))
                {
                    gridContinueFrame.Columns[iCol].DefaultCellStyle.BackColor = SystemColors.Control;
                }
                else
                {
                    gridContinueFrame.Columns[iCol].DefaultCellStyle.BackColor = Color.White;
                }

                gridContinueFrame.Columns[iCol].DefaultCellStyle.ForeColor = Color.Black;
                // A pale yellow highlight with black text replaces the system selection colours
                // for every column.
                gridContinueFrame.Columns[iCol].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                gridContinueFrame.Columns[iCol].DefaultCellStyle.SelectionForeColor = Color.Black;
                gridContinueFrame.Columns[iCol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gridContinueFrame.Columns[iCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gridContinueFrame.Columns[iCol].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Repeats the centring of the header done in the loop; only the cell alignment below
            // differs.
            gridContinueFrame.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Only the combo column is left-aligned. This overrides the centring done in the loop.
            gridContinueFrame.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }


        /*======================================================
		 *  機能  ： 連続開始情報のデータグリッド表示
		 *  説明  ： 連続動作可能チャンネルの設定状態を表示する
		 *  引数　：　なし
		 *  戻値  ： なし
		 *  備考  ： ＦＯＲＭ初期表示時とＯＫボタン押下時に呼ばれる
		 *=======================================================*/
        public void setContinueForm(PfxModel[] ChList)
        {
            // bLoad stays true until the end, so every cell written below is passed over by
            // CellValueChanged.
            bLoad = true;
            // Becomes true once any PAUSE row is seen, and picks the prompt after the loop.
            bool OPERATION = false;
            // i counts grid rows, and iCh counts list positions. They diverge when entries are
            // null. For example, [A, null, B] gives rows 0 and 1 labelled Ch1 and Ch3.
            int i = 0;
            // データをクリアする
            gridContinueFrame.Rows.Clear();
            // Rows and list are cleared together, so the row index and the list index stay in
            // step.
            _ChListContinueGrid.Clear();
            // Every channel is reset to NULL before refilling, so a channel that is no longer
            // listed does not keep an earlier choice.
            for (int iCh = 0; iCh < MelmeVo.GlobalInfo.MaxCh; iCh++)
            {
                continueFormInfo[iCh].mode = ContinueMode.NULL;
            }

            // Walks ChList.Length entries, not MaxCh, and the row label uses the list position, so
            // the label is right only if ChList is ordered by channel.
            for (int iCh = 0; iCh < ChList.Length; iCh++)
            {
                // null 対策
                if (ChList[iCh] == null) { continue; }

                // デフォルト行を挿入
                gridContinueFrame.Rows.Add();

                // 連続動作する
                gridContinueFrame.Rows[i].Cells[0].Value = false;

                // チャネル番号
                gridContinueFrame.Rows[i].Cells[1].Value = "Ch" + (iCh + 1).ToString();

                // 状態表示
                gridContinueFrame.Rows[i].Cells[2].Value = ChList[iCh].State.ToString();

                // 試験条件ファイル名
                if (ChList[iCh].Condition != null)
                {
                    // A model with no Condition shows "---" here and in columns 5 to 7, and its
                    // row is forced read-only further down.
                    gridContinueFrame.Rows[i].Cells[3].Value = ChList[iCh].Condition.FileName;
                }
                else
                {
                    gridContinueFrame.Rows[i].Cells[3].Value = "---";
                }

                // コンボボックス
                gridContinueFrame.Rows[i].Cells[4].Value = msgtxt.FCONTINUE_FORMSEQNO;

                // Cells 5–7 start editable and white to match the default "From sequence" mode put
                // in cell 4.
                for (int iCol = 5; iCol < 8; iCol++)
                {
                    // Cell styles take precedence over the row's DefaultCellStyle set in
                    // redraw_gridContinueFrame, so these three cells keep black text even in a row
                    // that is greyed out there.
                    gridContinueFrame.Rows[i].Cells[iCol].ReadOnly = false;
                    gridContinueFrame.Rows[i].Cells[iCol].Style.BackColor = Color.White;
                    gridContinueFrame.Rows[i].Cells[iCol].Style.ForeColor = Color.Black;
                    gridContinueFrame.Rows[i].Cells[iCol].Style.SelectionForeColor = Color.Black;
                }

                // In this overload only END_COND_STANDBY rows can be edited.
                if (ChList[iCh].State == PfxState.PAUSE)
                {
                    // 状態表示が "終了　条件待ち" だったら選択可能
                    gridContinueFrame.Rows[i].ReadOnly = false;
                    // A PAUSE row still counts toward OPERATION even when its missing Condition
                    // later makes it read-only.
                    OPERATION = true;
                }
                else
                {
                    // 選択不可
                    gridContinueFrame.Rows[i].ReadOnly = true;
                }

                // シーケンス番号
                if (ChList[iCh].Condition != null)
                {
                    // シーケンスを終了していて次の試験条件 が存在しない場合はその試験条件が表示される
                    gridContinueFrame.Rows[i].Cells[5].Value = (ChList[iCh].Condition.sequence.GetCurrentSeqNo() + 1).ToString();

                    // プロファイル番号
                    gridContinueFrame.Rows[i].Cells[6].Value = (ChList[iCh].Condition.sequence.GetCurrentProfNo() + 1).ToString();                    

                    // リピート回数
                    gridContinueFrame.Rows[i].Cells[7].Value = ChList[iCh].Condition.sequence.seqNo[(int)ChList[iCh].Condition.sequence.GetCurrentSeqNo()].RepeatCount.ToString();
                    
                    // The sequence and profile indexes are zero-based and are shown plus one. For
                    // example, index 0 is shown as "1". The repeat count is shown as stored for
                    // the current sequence.
                    SettingSeqNo[i] = (int)ChList[iCh].Condition.sequence.GetCurrentSeqNo() + 1;
                    // These values are also what CellValueChanged writes back when the user enters
                    // something that is not a number.
                    SettingProfileNo[i] = (int)ChList[iCh].Condition.sequence.GetCurrentProfNo() + 1;
                    // The repeat count comes from the seqNo entry at the current sequence index,
                    // the same item shown in cell 7.
                    SettingRepeatNo[i] =  ChList[iCh].Condition.sequence.seqNo[(int)ChList[iCh].Condition.sequence.GetCurrentSeqNo()].RepeatCount;
                }
                else
                {
                    // Rows without a condition show "---", which CellValueChanged could not parse,
                    // but the row is locked just below and bLoad blocks the event during filling.
                    gridContinueFrame.Rows[i].Cells[5].Value = "---";
                    
                    // プロファイル番号
                    gridContinueFrame.Rows[i].Cells[6].Value = "---";
                    
                    // リピート回数
                    gridContinueFrame.Rows[i].Cells[7].Value = "---";

                    SettingRepeatNo[i] = 0;
                    SettingProfileNo[i] = 0;
                    SettingRepeatNo[i] = 0;
                    // 選択不可
                    gridContinueFrame.Rows[i].ReadOnly = true;
                }
                // 入力不可行は文字列の色が見やすいようにグレーで表示する
                redraw_gridContinueFrame();

                // 表示リストを保持する
                //* ⇒ StopSearchの時など常にリストの最新を参照したいので、
                //*     _ChListContinueGridにはポインタのみを添えて、実データは常に元テーブルを参照する
                _ChListContinueGrid.Add(ChList[iCh]);
                // i moves on only for non-null entries, so it ends as the number of grid rows.
                i++;
            }
            // The prompt tells whether at least one row can be edited.
            if (OPERATION)
            {
                // Tells the user settings can be made; with no editable row the other message is
                // shown.
                ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_SETTING_OK;
            }
            else
            {
                ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_NOSETTING;
            }

            // From here, every change to a cell is taken as user input.
            bLoad = false;
        }

        /*======================================================
		 *  機能  ： 連続開始情報のデータグリッド表示
		 *  説明  ： 連続動作可能チャンネルの設定状態を表示する
		 *  引数　：　なし
		 *  戻値  ： なし
		 *  備考  ： ＦＯＲＭ初期表示時とＯＫボタン押下時に呼ばれる
		 *=======================================================*/
        public void setContinueForm(PfxModel[] ChList, int SeqNo, int ProfNo, int RepeatNo)
        {
            // Same as the other overload, except that the start point is taken from the three
            // parameters and not from each channel's current sequence, and more states make a row
            // editable.
            bLoad = true;

            // Grid row index, which falls behind iCh whenever a null entry is skipped.
            int i = 0;
            // データをクリアする
            gridContinueFrame.Rows.Clear();
            // Cleared together with the rows so that row and list indexes line up again.
            _ChListContinueGrid.Clear();

            bool OPERATION = false;
            // Every mode is reset to NULL, so only rows ticked at the next OK get a mode.
            for (int iCh = 0; iCh < MelmeVo.GlobalInfo.MaxCh; iCh++)
            {
                continueFormInfo[iCh].mode = ContinueMode.NULL;
            }

            // 終了シーケンスからの継続可能を判定するためパラメータ追加
            // その際  chkDisable の判定した文だけだと停止や自動停止などではロジック不足なので追加
            // CHSTATUS.END_COND_STANDBY 以外は 対象外
            for (int iCh = 0; iCh < ChList.Length; iCh++)
            {
                // null 対策
                if (ChList[iCh] == null) { continue; }

                // データ挿入前に行を挿入
                gridContinueFrame.Rows.Add();

                // 連続動作する
                gridContinueFrame.Rows[i].Cells[0].Value = false;

                // チャネル番号
                gridContinueFrame.Rows[i].Cells[1].Value = "Ch" + (iCh + 1).ToString();

                // 状態表示
                gridContinueFrame.Rows[i].Cells[2].Value = ChList[iCh].State.ToString();

                // 試験条件ファイル名
                if (ChList[iCh].Condition != null)
                {
                    // File name only; the numbers for columns 5 to 7 come from the parameters
                    // below.
                    gridContinueFrame.Rows[i].Cells[3].Value = ChList[iCh].Condition.FileName;
                }
                else
                {
                    gridContinueFrame.Rows[i].Cells[3].Value = "---";
                }

                // コンボボックス
                gridContinueFrame.Rows[i].Cells[4].Value = msgtxt.FCONTINUE_FORMSEQNO;

                // Starts columns 5 to 7 editable and white, to match the default "From sequence"
                // mode put in cell 4.
                for (int iCol = 5; iCol < 8; iCol++)
                {
                    gridContinueFrame.Rows[i].Cells[iCol].ReadOnly = false;
                    gridContinueFrame.Rows[i].Cells[iCol].Style.BackColor = Color.White;
                    gridContinueFrame.Rows[i].Cells[iCol].Style.ForeColor = Color.Black;
                    gridContinueFrame.Rows[i].Cells[iCol].Style.SelectionForeColor = Color.Black;
                }

                // This overload also lets STOP and SEQ_END_STOP rows be edited.
                if ((ChList[iCh].State == PfxState.PAUSE) || (ChList[iCh].State == PfxState.ALM) || (ChList[iCh].State == PfxState.END))
                {
                    // 状態表示が "終了　条件待ち" だったら選択可能
                    gridContinueFrame.Rows[i].ReadOnly = false;
                    // An editable row in any of the three states makes the prompt read as settings
                    // allowed.
                    OPERATION = true;
                }
                else
                {
                    // 選択不可
                    gridContinueFrame.Rows[i].ReadOnly = true;
                }


                // A missing Condition overrides the state test above and locks the row.
                if (ChList[iCh].Condition != null)
                {
                    // シーケンス番号
                    gridContinueFrame.Rows[i].Cells[5].Value = (SeqNo + 1).ToString();

                    // プロファイル番号
                    gridContinueFrame.Rows[i].Cells[6].Value = (ProfNo + 1).ToString();

                    // リピート回数
                    gridContinueFrame.Rows[i].Cells[7].Value = RepeatNo.ToString();
                    // The same SeqNo, ProfNo and RepeatNo, taken as zero-based sequence and
                    // profile, are applied to every row that has a condition. For example, SeqNo 0
                    // is shown as "1".
                    SettingSeqNo[i] = SeqNo + 1;
                    // The values are not checked here against each channel's own sequence count,
                    // because bLoad stops CellValueChanged; a check only runs when the user edits
                    // the cell.
                    SettingProfileNo[i] = ProfNo + 1;
                    SettingRepeatNo[i] = RepeatNo;
                }
                else
                {
                    // Rows without a condition show "---" and are made read-only, so the user
                    // cannot tick them and OK never parses this text.
                    gridContinueFrame.Rows[i].Cells[5].Value = "---";

                    // プロファイル番号
                    gridContinueFrame.Rows[i].Cells[6].Value = "---";

                    // リピート回数
                    gridContinueFrame.Rows[i].Cells[7].Value = "---";

                    SettingRepeatNo[i] = 0;
                    SettingProfileNo[i] = 0;
                    SettingRepeatNo[i] = 0;
                    // 選択不可
                    gridContinueFrame.Rows[i].ReadOnly = true;
                }
                // 入力不可行は文字列の色が見やすいようにグレーで表示する
                redraw_gridContinueFrame();

                // The prompt is set on every pass. OPERATION never goes back to false, so the last
                // pass leaves the same text as a check after the loop would.
                if (OPERATION)
                {
                    ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_SETTING_OK;
                }
                else
                {
                    ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_NOSETTING;
                }
                // 表示リストを保持する
                //* ⇒ StopSearchの時など常にリストの最新を参照したいので、
                //*     _ChListContinueGridにはポインタのみを添えて、実データは常に元テーブルを参照する
                _ChListContinueGrid.Add(ChList[iCh]);
                // The model is added after its cells are filled, so the row and list indexes match
                // when the loop ends.
                i++;
            }

            // Clearing bLoad hands control back to the user-edit checks in CellValueChanged.
            bLoad = false;
        }

        /*======================================================
		 *  機能　：　連続開始設定の確定
		 *  説明　：　条件入力完了をチェックし、確定する
		 *  引数　：　なし
		 *  戻値　：　なし
		 *  備考　：　なし
		 *=======================================================*/
        private void ContinueButtonOK_Click(object sender, EventArgs e)
        {
            // Grid rows and _ChListContinueGrid share the same index. continueFormInfo is indexed
            // by the model's ChNo, so the two indexes differ once null channels have been skipped.
            for (int row = 0; row < _ChListContinueGrid.Count; row++)
            {
                // 選択可能状態で　チェックボックスにチェックが入っていたら
                if ((bool)gridContinueFrame.Rows[row].Cells[0].Value == true)
                {
                    // The combo stores the chosen msgtxt string, so the mode is found by string
                    // comparison; a ticked row whose cell matches none of the three strings is
                    // stored as STOP by the else branch.
                    if ((string)gridContinueFrame.Rows[row].Cells[4].Value == msgtxt.FCONTINUE_NEXTPROFILE)
                    {
                        // 次のプロファイル継続
                        continueFormInfo[_ChListContinueGrid[row].ChNo].Channel = _ChListContinueGrid[row].ChNo;
                        // Columns 5 to 7 are read-only and grey in this mode, yet their shown
                        // numbers are still parsed and stored as the start point.
                        continueFormInfo[_ChListContinueGrid[row].ChNo].mode = ContinueMode.NEXTPROFILE;
                        // Parsing relies on the row holding numbers; rows showing "---" are
                        // read-only and cannot be ticked by the user or by the menu items.
                        continueFormInfo[_ChListContinueGrid[row].ChNo].seqNo = int.Parse(gridContinueFrame.Rows[row].Cells[5].Value.ToString()) - 1;
                        continueFormInfo[_ChListContinueGrid[row].ChNo].profileNo = int.Parse(gridContinueFrame.Rows[row].Cells[6].Value.ToString()) - 1;
                        continueFormInfo[_ChListContinueGrid[row].ChNo].repeatNo = int.Parse(gridContinueFrame.Rows[row].Cells[7].Value.ToString());
                    }
                    else if ((string)gridContinueFrame.Rows[row].Cells[4].Value == msgtxt.FCONTINUE_FORMSEQNO)
                    {
                        // 指定した試験条件から継続		
                        continueFormInfo[_ChListContinueGrid[row].ChNo].Channel = _ChListContinueGrid[row].ChNo;
                        // Every ticked row also sets the channel's IsStartCh on the shared PfxList
                        // after this block, whatever the mode.
                        continueFormInfo[_ChListContinueGrid[row].ChNo].mode = ContinueMode.FROMSEQNO;
                        // The grid shows one-based numbers and continueFormInfo stores them
                        // zero-based. For example, sequence "3" and profile "2" become seqNo 2 and
                        // profileNo 1. The repeat count is copied unchanged.
                        continueFormInfo[_ChListContinueGrid[row].ChNo].seqNo = int.Parse(gridContinueFrame.Rows[row].Cells[5].Value.ToString()) - 1;
                        continueFormInfo[_ChListContinueGrid[row].ChNo].profileNo = int.Parse(gridContinueFrame.Rows[row].Cells[6].Value.ToString()) - 1;
                        continueFormInfo[_ChListContinueGrid[row].ChNo].repeatNo = int.Parse(gridContinueFrame.Rows[row].Cells[7].Value.ToString());
                    }
                    else
                    {
                        // 停止	
                        continueFormInfo[_ChListContinueGrid[row].ChNo].Channel = _ChListContinueGrid[row].ChNo;
                        // A stopped channel keeps whatever seqNo, profileNo and repeatNo it held
                        // before. Only the mode is set.
                        continueFormInfo[_ChListContinueGrid[row].ChNo].mode = ContinueMode.STOP;
                    }

                    // 選択したchは連続動作開始
                    Program.ControlCenter.PfxList[_ChListContinueGrid[row].ChNo].IsStartCh = true;
                }
                else
                {
                    // null値はなし
                    continueFormInfo[_ChListContinueGrid[row].ChNo].mode = ContinueMode.NULL;

                }
            }
            // The caller reads ContinueInfo after the dialog closes.
            Close();
        }

        /*======================================================
		 *  機能　：　連続開始設定画面取消し処理
		 *  説明　：　取り消しボタン押下時
		 *  引数　：　なし
		 *  戻値　：　なし
		 *  備考　：　なし
		 *=======================================================*/
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without changing continueFormInfo, so after a fresh setContinueForm every
            // mode is still NULL; the button's DialogResult is Cancel, set in the designer.
            Close();
        }



        /*================================================================================
        ' 機　能： 選択モード（連続動作の開始条件）のコンボボックスを選択した時に
        '          テキストを表示させる
        ' 返　り： なし
        ' 引き数： sender       - コントローラ
        '          e            - コンボボックスの名前
        ' 機　能： なし
        '===============================================================================*/
        private void gridContinueFrame_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the grid raises this event, so the cast holds.
            DataGridView dtg = (DataGridView)sender;

            // ComboBoxだったら表示を開く
            if (dtg.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                // F4 opens a combo box's list, so entering the mode cell drops the list down
                // without a second click.
                SendKeys.Send("{F4}");
            }
        }

        /*======================================================
		 *  機能　：　連続開始設定画面の連続モードコンボボックス
		 *　　　　　更新処理
		 *  説明　：　
		 *  引数　：　なし
		 *  戻値　：　なし
		 *  備考　：　
		 *=======================================================*/
        private void gridContinueFrame_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While bLoad is set, rows are being filled by code and each cell write raises this
            // event. The row's model is added to _ChListContinueGrid only after its cells are
            // filled, and cells 5–7 may hold "---", so checking here would index past the list or
            // parse a non-number.
            if (bLoad) { return; }

            // Looks up the row's model; each row has a model, because setContinueForm adds one
            // list entry per row.
            if (_ChListContinueGrid[e.RowIndex] == null) { return; }

            // Only used as the out target of TryParse; the checks below read the cell again.
            int number;

            // The sequence number is kept within 1..getNum(). For example, with 3 sequences an
            // entry of 5 becomes "3" and 0 becomes "1". Writing the corrected value raises this
            // event again for the same cell, and that pass stores the value, which is now in
            // range. A cleared cell or a number too long for an int gets back the number last
            // stored for it, in the same way.
            if (e.ColumnIndex == 5)
            {
                // SequenceNo 数値異常が入力されたときの対策
                if (!int.TryParse(Convert.ToString(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value), out number)) gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = SettingSeqNo[e.RowIndex].ToString();
                // By this point the cell holds a number, either the user's or the stored value
                // written back by the line above.
                if (int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString()) > _ChListContinueGrid[e.RowIndex].Condition.sequence.getNum())
                {
                    // The maximum is written as a string, which raises this event again; that pass
                    // finds the value in range and stores it.
                    gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = _ChListContinueGrid[e.RowIndex].Condition.sequence.getNum().ToString();
                    SettingSeqNo[e.RowIndex] = _ChListContinueGrid[e.RowIndex].Condition.sequence.getNum();
                }
                else if (int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString()) < 1)
                {
                    // An entry below 1, such as 0, is replaced with "1", the first sequence.
                    gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = "1";
                    SettingSeqNo[e.RowIndex] = 1;
                }
                else
                {
                    // In-range values are stored, and they then set which sequence the profile and
                    // repeat limits are taken from.
                    SettingSeqNo[e.RowIndex] = int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString());
                }
            }
            else if (e.ColumnIndex == 6)
            {
                // Profile 数値異常が入力されたときの対策
                if (!int.TryParse(Convert.ToString(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value), out number)) gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = SettingProfileNo[e.RowIndex].ToString();
                // The upper limit is the profile count of the sequence shown in column 5. For
                // example, with SettingSeqNo 2 the limit is seqNo[1].getNum(); if that is 4, an
                // entry of 6 becomes "4".
                if (int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString()) > _ChListContinueGrid[e.RowIndex].Condition.sequence.seqNo[SettingSeqNo[e.RowIndex] - 1].getNum())
                {
                    gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = _ChListContinueGrid[e.RowIndex].Condition.sequence.seqNo[SettingSeqNo[e.RowIndex] - 1].getNum().ToString();
                    SettingProfileNo[e.RowIndex] = _ChListContinueGrid[e.RowIndex].Condition.sequence.seqNo[SettingSeqNo[e.RowIndex] - 1].getNum();
                }
                else if (int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString()) < 1)
                {
                    // Entries below 1 become "1", the first profile.
                    gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = "1";
                    SettingProfileNo[e.RowIndex] = 1;
                }
                else
                {
                    SettingProfileNo[e.RowIndex] = int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString());
                }
            }
            else if (e.ColumnIndex == 7)
            {
                // RepeatNo 数値異常が入力されたときの対策
                if (!int.TryParse(Convert.ToString(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value), out number)) gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = SettingRepeatNo[e.RowIndex].ToString();
                // The repeat limit is KiRepeat minus one and the lower limit is 0. For example,
                // KiRepeat 5 allows 0 to 4, and an entry of 9 becomes 4.
                if (int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString()) > _ChListContinueGrid[e.RowIndex].Condition.sequence.seqNo[SettingSeqNo[e.RowIndex] - 1].KiRepeat.ToInt32() - 1)
                {
                    // This branch writes an int rather than a string; the next pass still reads it
                    // through ToString and stores it.
                    gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = (_ChListContinueGrid[e.RowIndex].Condition.sequence.seqNo[SettingSeqNo[e.RowIndex] - 1].KiRepeat.ToInt32() - 1);
                    SettingRepeatNo[e.RowIndex] = _ChListContinueGrid[e.RowIndex].Condition.sequence.seqNo[SettingSeqNo[e.RowIndex] - 1].KiRepeat.ToInt32() - 1;
                }
                else if (int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString()) < 0)
                {
                    // Typing cannot give a negative value, since KeyPress blocks the minus sign,
                    // so this case needs the value to arrive another way.
                    gridContinueFrame[e.ColumnIndex, e.RowIndex].Value = "0";
                    SettingRepeatNo[e.RowIndex] = 0;
                }
                else
                {
                    SettingRepeatNo[e.RowIndex] = int.Parse(gridContinueFrame[e.ColumnIndex, e.RowIndex].Value.ToString());
                }
            }

            // The OK button stays disabled if any check cell is unset or no editable row is
            // checked. It is enabled again only at the end, once at least one editable row is
            // checked.
            ContinueButtonOK.Enabled = false;

            //チェックボックスのすべてにチェックが入っていなかったらアラームを出す
            for (int cnt = 0; cnt < gridContinueFrame.RowCount; cnt++)
            {
                // Any row whose tick cell is still null ends the handler here and leaves OK
                // disabled.
                if (gridContinueFrame.Rows[cnt].Cells[0].Value == null)
                {
                    return;
                }
            }

            // If no editable row is checked, the "settings OK" prompt is shown and OK is left
            // disabled.
            if (IsAllNChk())
            {
                // With nothing ticked on an editable row, the general prompt is shown again and OK
                // stays disabled.
                ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_SETTING_OK;
                return;
            }

            // Default text, kept when the changed row is not ticked or its mode matches none of
            // the three strings.
            ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_COMBOSELECT;

            // The guidance text follows the mode of the row that just changed, and only if that
            // row is checked.
            if ((bool)gridContinueFrame.Rows[e.RowIndex].Cells[0].Value == true)
            {
                // The cast to bool relies on cell 0 of every row having been set by
                // setContinueForm.
                if ((string)gridContinueFrame.Rows[e.RowIndex].Cells[4].Value == msgtxt.FCONTINUE_NEXTPROFILE)
                {
                    ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_NEXTPROFILE;
                }
                else if ((string)gridContinueFrame.Rows[e.RowIndex].Cells[4].Value == msgtxt.FCONTINUE_FORMSEQNO)
                {
                    // The "From sequence" guidance is two message strings joined by a line break.
                    ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_FORMSEQ1 + Environment.NewLine + msgtxt.MEG_FCONTINUE_FORMSEQ2;
                }
                else if ((string)gridContinueFrame.Rows[e.RowIndex].Cells[4].Value == msgtxt.FCONTINUE_STOP)
                {
                    ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_STOP;
                }
            }

            // Reached only when every tick cell is set and at least one editable row is ticked.
            ContinueButtonOK.Enabled = true;
        }

        /// <summary>
        /// Committing the edit at once makes a tick or untick raise CellValueChanged on the click,
        /// instead of only when the cell loses focus.
        /// </summary>
        private void gridContinueFrame_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dtg = (DataGridView)sender;

            if (e.ColumnIndex == 0)
            {
                // チェックボックスは押下時に値変更
                dtg.EndEdit();
            }
        }


        // カレントコントロールを変更する
        private void gridContinueFrame_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses the same text box control for each text cell, so the KeyPress
            // handler is first removed and then added again only for the number columns, and is
            // never attached twice.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;

                DataGridViewTextBoxEditingControl tb =
                    (DataGridViewTextBoxEditingControl)e.Control;

                //イベントハンドラを削除
                tb.KeyPress -= new KeyPressEventHandler(gridContinueFrame_KeyPress);

                // Among the text columns only 5–7 sit at index 4 or above, so only the number
                // cells get the digit filter and have the IME turned off.
                if (dgv.CurrentCell.ColumnIndex >= 4)
                {
                    // 入力時はスタックの関係で日本語入力をオフ
                    tb.ImeMode = System.Windows.Forms.ImeMode.Disable;
                    // Attaching here limits typed input in columns 5 to 7 to digits and backspace.
                    tb.KeyPress += new KeyPressEventHandler(gridContinueFrame_KeyPress);
                }
            }

            // The combo control is picked up only when the current cell is in the mode column.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;

                if (dgv.CurrentCell.OwningColumn.Name == "ContinueCombo")
                {
                    // Kept in a field so CellEndEdit can detach the handler when editing ends.
                    dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    //イベントの追加
                    dataGridViewComboBox.SelectedIndexChanged += new System.EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                }
            }
        }

        // 入力文字規制
        private void gridContinueFrame_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0–9 and backspace (char 8) get through. A minus sign cannot be
            // typed, so negative numbers can only arrive by other means such as pasting.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Character 8 is backspace, which stays allowed so digits can be erased.
                if (e.KeyChar != (char)8)
                {
                    // Marking the key handled keeps it out of the cell.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs while the drop-down is open, before the choice is written to the cell, so it works
        /// on the row of the grid's current cell and not on a row taken from the event.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Only the combo attached in EditingControlShowing raises this event, so the cast
            // holds.
            DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)sender;

            // SelectedItem is one of the msgtxt strings bound in initContinueFrom. "Next profile"
            // and "Stop" lock and grey out columns 5–7, and "From sequence" unlocks them.
            if (cb.SelectedItem.ToString() == msgtxt.FCONTINUE_NEXTPROFILE)
            {
                // Locking columns 5 to 7 for "Next profile" stops the user from changing the start
                // point, though OK still parses the numbers they show.
                for (int col = 5; col < 8; col++)
                {
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].ReadOnly = true;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.BackColor = SystemColors.Control;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.ForeColor = Color.Silver;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.SelectionForeColor = Color.Silver;
                }

                // Cell 0 is expected to hold a bool, which setContinueForm sets for every row.
                if ((bool)gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[0].Value == true)
                {
                    // The guidance text changes only if the row is ticked; an unticked row keeps
                    // the current prompt.
                    ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_NEXTPROFILE;
                }
                return;
            }
            else if (cb.SelectedItem.ToString() == msgtxt.FCONTINUE_FORMSEQNO)
            {
                // Choosing "From sequence" makes columns 5 to 7 editable and white again.
                for (int col = 5; col < 8; col++)
                {
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].ReadOnly = false;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.BackColor = Color.White;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.ForeColor = Color.Black;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.SelectionForeColor = Color.Black;
                }

                if ((bool)gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[0].Value == true)
                {
                    ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_FORMSEQ1 + Environment.NewLine + msgtxt.MEG_FCONTINUE_FORMSEQ2;
                }
                return;
            }
            else if (cb.SelectedItem.ToString() == msgtxt.FCONTINUE_STOP)
            {
                // "Stop" locks and greys columns 5 to 7 the same way as "Next profile".
                for (int col = 5; col < 8; col++)
                {
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].ReadOnly = true;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.BackColor = SystemColors.Control;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.ForeColor = Color.Silver;
                    gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[col].Style.SelectionForeColor = Color.Silver;
                }

                if ((bool)gridContinueFrame.Rows[gridContinueFrame.CurrentCell.RowIndex].Cells[0].Value == true)
                {
                    ContinueTextContent.Text = msgtxt.MEG_FCONTINUE_STOP;
                }
                return;

            }
        }

        /// <summary>
        /// CellEndEdit fires for every cell, so the null test limits the detach step to the case
        /// where a combo edit attached the handler.
        /// </summary>
        private void gridContinueFrame_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            if (dataGridViewComboBox != null)
            {
                // Detaching here stops the next combo edit from adding a second
                // SelectedIndexChanged handler to the same control.
                dataGridViewComboBox.SelectedIndexChanged -= new System.EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                // Clearing the field makes the next combo edit start from a freshly attached
                // handler.
                dataGridViewComboBox = null;
            }
        }

        /// <summary>
        /// The menu items change cells from code, so CellValueChanged runs for each write, but the
        /// combo's SelectedIndexChanged does not, and columns 5 to 7 keep whatever lock and colours
        /// they had.
        /// </summary>
        private void toolStripMenuAllChNextProfile_Click(object sender, EventArgs e)
        {
            for (int cnt = 0; cnt < gridContinueFrame.RowCount; cnt++)
            {
                // Only editable rows change. Setting cells from code raises CellValueChanged,
                // which updates the prompt and the OK button.
                if (gridContinueFrame.Rows[cnt].ReadOnly == false)
                {
                    // The tick is written before the mode, so the prompt from CellValueChanged
                    // ends up matching the new mode.
                    gridContinueFrame.Rows[cnt].Cells[0].Value = true;
                    gridContinueFrame.Rows[cnt].Cells[4].Value = msgtxt.FCONTINUE_NEXTPROFILE;
                }
            }
        }

        /// <summary>
        /// Ticks every editable row and sets its mode to "From sequence".
        /// </summary>
        private void toolStripMenuAllChSelectSeqNo_Click(object sender, EventArgs e)
        {
            for (int cnt = 0; cnt < gridContinueFrame.RowCount; cnt++)
            {
                if (gridContinueFrame.Rows[cnt].ReadOnly == false)
                {
                    gridContinueFrame.Rows[cnt].Cells[0].Value = true;
                    gridContinueFrame.Rows[cnt].Cells[4].Value = msgtxt.FCONTINUE_FORMSEQNO;
                }
            }
        }

        /// <summary>
        /// Ticks every editable row and sets its mode to "Stop".
        /// </summary>
        private void toolStripMenuAllchStop_Click(object sender, EventArgs e)
        {
            for (int cnt = 0; cnt < gridContinueFrame.RowCount; cnt++)
            {
                if (gridContinueFrame.Rows[cnt].ReadOnly == false)
                {
                    gridContinueFrame.Rows[cnt].Cells[0].Value = true;
                    gridContinueFrame.Rows[cnt].Cells[4].Value = msgtxt.FCONTINUE_STOP;
                }
            }
        }

        /// <summary>
        /// Unticks every editable row and leaves its mode as it is; OK will then store NULL for
        /// those channels.
        /// </summary>
        private void toolStripMenuUncheckContinue_Click(object sender, EventArgs e)
        {
            for (int cnt = 0; cnt < gridContinueFrame.RowCount; cnt++)
            {
                if (gridContinueFrame.Rows[cnt].ReadOnly == false)
                {
                    // Each untick raises CellValueChanged, and once no editable row is ticked that
                    // handler disables OK.
                    gridContinueFrame.Rows[cnt].Cells[0].Value = false;
                }
            }
        }



        /// <summary>
        /// データグリッドを一旦すべて表示してから入力不可行だけを色をグレーアウトする
        /// </summary>
        public void redraw_gridContinueFrame()
        {
            // Every row is recoloured on each call, so read-only rows show in silver and the rest
            // in black.
            for (int row = 0; row < gridContinueFrame.RowCount; row++)
            {
                // Row-level ReadOnly is the only test, so a row is greyed when setContinueForm has
                // locked it by state or by a missing condition.
                if (gridContinueFrame.Rows[row].ReadOnly == true)
                {
                    // Row DefaultCellStyle only shows where a cell has no colour of its own, so
                    // columns 5 to 7, which have cell styles, are not greyed by this.
                    gridContinueFrame.Rows[row].DefaultCellStyle.ForeColor = Color.Silver;
                    gridContinueFrame.Rows[row].DefaultCellStyle.SelectionForeColor = Color.Silver;
                }
                else
                {
                    gridContinueFrame.Rows[row].DefaultCellStyle.ForeColor = Color.Black;
                    gridContinueFrame.Rows[row].DefaultCellStyle.SelectionForeColor = Color.Black;
                }
            }
        }


        /// <summary>
        /// すべて未チェックかを判定
        /// </summary>
        private bool IsAllNChk()
        {
            // Looks at tick cells on editable rows only.
            for (int row = 0; row < gridContinueFrame.RowCount; row++)
            {
                // Read-only rows never count as checked. The cast expects cell 0 to hold a bool,
                // which setContinueForm sets to false on every row.
                if (gridContinueFrame.Rows[row].ReadOnly == false && (bool)gridContinueFrame.Rows[row].Cells[0].Value == true)
                {
                    // One ticked editable row is enough to return false.
                    return false;
                }
            }
            // An empty grid, or one with only read-only rows, counts as all unticked.
            return true;
        }

        /// <summary>
        /// The array is indexed by channel number. A NULL mode means the channel was not checked.
        /// </summary>
        public ContinueFormInfo[] ContinueInfo
        {
            // Gives out the form's own array and its objects, so the caller sees the entries OK
            // wrote, and a later setContinueForm resets the modes in those same objects.
            get { return continueFormInfo; }
        }



    }
}
