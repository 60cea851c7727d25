using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
	/// <summary>
	/// Winform のヘッダ
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridViewTextBoxColumn errorDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pfx2500DataGridViewTextBoxColumn;
		private System.Windows.Forms.OpenFileDialog openCondFileDialog;
		public System.Windows.Forms.SaveFileDialog saveCondFileDialog;

		private void InitializeComponentPart5()
		{  
			this.picBlock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBlock_MouseDown);

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));

            this.epProfile.SetIconAlignment((System.Windows.Forms.Control)this.contextMenuStripStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripStart.IconAlignment"))));
            this.epNominal.SetIconAlignment((System.Windows.Forms.Control)this.contextMenuStripStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripStart.IconAlignment1"))));
            this.epSeqNo.SetIconAlignment((System.Windows.Forms.Control)this.contextMenuStripStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripStart.IconAlignment2"))));
            this.epSocDod.SetIconAlignment((System.Windows.Forms.Control)this.contextMenuStripStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripStart.IconAlignment3"))));
            this.epDutProtection.SetIconAlignment((System.Windows.Forms.Control)this.contextMenuStripStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripStart.IconAlignment4"))));
            this.epComment.SetIconAlignment((System.Windows.Forms.Control)this.contextMenuStripStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripStart.IconAlignment5"))));
            this.epLifeJudge.SetIconAlignment((System.Windows.Forms.Control)this.contextMenuStripStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripStart.IconAlignment6"))));
            this.epUnbalanceMargin.SetIconAlignment((System.Windows.Forms.Control)this.contextMenuStripStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripStart.IconAlignment7"))));
            this.contextMenuStripStart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAXVToolStripMenuItem,
            this.startVToolStripMenuItem});
            this.contextMenuStripStart.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStripStart, "contextMenuStripStart");
            this.contextMenuStripStart.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripStart_ItemClicked);

            this.mAXVToolStripMenuItem.Name = "mAXVToolStripMenuItem";
            resources.ApplyResources(this.mAXVToolStripMenuItem, "mAXVToolStripMenuItem");

            this.startVToolStripMenuItem.Name = "startVToolStripMenuItem";
            resources.ApplyResources(this.startVToolStripMenuItem, "startVToolStripMenuItem");
 
			this.bsBlock.DataSource = typeof(ConditionModel.Sequence);
			// 
			// termDataGridViewTextBoxColumn
			// 
			this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
			resources.ApplyResources(this.termDataGridViewTextBoxColumn, "termDataGridViewTextBoxColumn");
			this.termDataGridViewTextBoxColumn.Name = "termDataGridViewTextBoxColumn";
			// 
			// opVoltEnableDataGridViewCheckBoxColumn
			// 
			this.opVoltEnableDataGridViewCheckBoxColumn.DataPropertyName = "OpVoltEnable";
			resources.ApplyResources(this.opVoltEnableDataGridViewCheckBoxColumn, "opVoltEnableDataGridViewCheckBoxColumn");
			this.opVoltEnableDataGridViewCheckBoxColumn.Name = "opVoltEnableDataGridViewCheckBoxColumn";
			// 
			// opTempEnableDataGridViewCheckBoxColumn
			// 
			this.opTempEnableDataGridViewCheckBoxColumn.DataPropertyName = "OpTempEnable";
			resources.ApplyResources(this.opTempEnableDataGridViewCheckBoxColumn, "opTempEnableDataGridViewCheckBoxColumn");
			this.opTempEnableDataGridViewCheckBoxColumn.Name = "opTempEnableDataGridViewCheckBoxColumn";
			// 
			// opUnBlanceEnableDataGridViewCheckBoxColumn
			// 
			this.opUnBlanceEnableDataGridViewCheckBoxColumn.DataPropertyName = "OpUnBlanceEnable";
			resources.ApplyResources(this.opUnBlanceEnableDataGridViewCheckBoxColumn, "opUnBlanceEnableDataGridViewCheckBoxColumn");
			this.opUnBlanceEnableDataGridViewCheckBoxColumn.Name = "opUnBlanceEnableDataGridViewCheckBoxColumn";
			// 
			// kiTermDataGridViewTextBoxColumn
			// 
			this.kiTermDataGridViewTextBoxColumn.DataPropertyName = "kiTerm";
			resources.ApplyResources(this.kiTermDataGridViewTextBoxColumn, "kiTermDataGridViewTextBoxColumn");
			this.kiTermDataGridViewTextBoxColumn.Name = "kiTermDataGridViewTextBoxColumn";
			// 
			// kiOpVoltEnableDataGridViewTextBoxColumn
			// 
			this.kiOpVoltEnableDataGridViewTextBoxColumn.DataPropertyName = "kiOpVoltEnable";
			resources.ApplyResources(this.kiOpVoltEnableDataGridViewTextBoxColumn, "kiOpVoltEnableDataGridViewTextBoxColumn");
			this.kiOpVoltEnableDataGridViewTextBoxColumn.Name = "kiOpVoltEnableDataGridViewTextBoxColumn";
			// 
			// kiOpTempEnableDataGridViewTextBoxColumn
			// 
			this.kiOpTempEnableDataGridViewTextBoxColumn.DataPropertyName = "kiOpTempEnable";
			resources.ApplyResources(this.kiOpTempEnableDataGridViewTextBoxColumn, "kiOpTempEnableDataGridViewTextBoxColumn");
			this.kiOpTempEnableDataGridViewTextBoxColumn.Name = "kiOpTempEnableDataGridViewTextBoxColumn";
			// 
			// kiOpUnBlanceEnableDataGridViewTextBoxColumn
			// 
			this.kiOpUnBlanceEnableDataGridViewTextBoxColumn.DataPropertyName = "kiOpUnBlanceEnable";
			resources.ApplyResources(this.kiOpUnBlanceEnableDataGridViewTextBoxColumn, "kiOpUnBlanceEnableDataGridViewTextBoxColumn");
			this.kiOpUnBlanceEnableDataGridViewTextBoxColumn.Name = "kiOpUnBlanceEnableDataGridViewTextBoxColumn";
			// 
			// errorDataGridViewTextBoxColumn
			// 
			this.errorDataGridViewTextBoxColumn.DataPropertyName = "Error";
			resources.ApplyResources(this.errorDataGridViewTextBoxColumn, "errorDataGridViewTextBoxColumn");
			this.errorDataGridViewTextBoxColumn.Name = "errorDataGridViewTextBoxColumn";
			this.errorDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// pfx2500DataGridViewTextBoxColumn
			// 
			this.pfx2500DataGridViewTextBoxColumn.DataPropertyName = "Pfx2500";
			resources.ApplyResources(this.pfx2500DataGridViewTextBoxColumn, "pfx2500DataGridViewTextBoxColumn");
			this.pfx2500DataGridViewTextBoxColumn.Name = "pfx2500DataGridViewTextBoxColumn";
			// 
			// openCondFileDialog
			// 
			this.openCondFileDialog.DefaultExt = "xml";
			resources.ApplyResources(this.openCondFileDialog, "openCondFileDialog");
			// 
			// saveCondFileDialog
			// 
			this.saveCondFileDialog.DefaultExt = "xml";
			resources.ApplyResources(this.saveCondFileDialog, "saveCondFileDialog");
			// 
			// epUnbalanceMargin
			// 
            this.epUnbalanceMargin.ContainerControl = this;
			this.epUnbalanceMargin.DataSource = this.bsUnbalanceMargin;
			// 
			// epNominal
			// 
			this.epNominal.ContainerControl = this;
			this.epNominal.DataSource = this.bsNominal;
			// 
			// epDutProtection
			// 
			this.epDutProtection.ContainerControl = this;
			this.epDutProtection.DataSource = this.bsDutProtection;
            // 
            // epLifeJudge
            // 
            this.epLifeJudge.ContainerControl = this;
            this.epLifeJudge.DataSource = this.bsLifeJudge;
            // 
            // epComment
            // 
            this.epComment.ContainerControl = this;
            this.epComment.DataSource = this.bsComment;
			// 
			// epSeqNo
			// 
			this.epSeqNo.ContainerControl = this;
			this.epSeqNo.DataSource = this.bsSeqNo;
			// 
			// epProfile
			// 
			this.epProfile.ContainerControl = this;
			this.epProfile.DataSource = this.bsProfile;
			// 
			// imageChk
			// 
			this.imageChk.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageChk.ImageStream")));
			this.imageChk.TransparentColor = System.Drawing.Color.Magenta;
			this.imageChk.Images.SetKeyName(0, "Brank16.bmp");
			this.imageChk.Images.SetKeyName(1, "ChkOn1.bmp");

			// 
			// epSocDod
			// 
			this.epSocDod.ContainerControl = this;
			this.epSocDod.DataSource = this.bsSocDod;
			// 
			// bsSocDod
			// 
			this.bsSocDod.DataSource = typeof(ConditionModel.SocDod);
			
			// 
			// saveProfileMaster
			// 
			this.saveProfileMaster.DefaultExt = "bak";
			resources.ApplyResources(this.saveProfileMaster, "saveProfileMaster");
			// 
			// openProfileMasterMdb
			// 
			this.openProfileMasterMdb.DefaultExt = "bak";
			resources.ApplyResources(this.openProfileMasterMdb, "openProfileMasterMdb");
			// 
			// bwGetProfile
			// 
			this.bwGetProfile.WorkerReportsProgress = true;
			this.bwGetProfile.DoWork += bwGetProfile_DoWork;
			this.bwGetProfile.RunWorkerCompleted += bwGetProfile_RunWorkerCompleted;
			this.bwGetProfile.ProgressChanged += bwGetProfile_ProgressChanged;
			
			this.dataGridViewTextBoxColumn1.DataPropertyName = "kiTerm";
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn2.DataPropertyName = "kiOpVoltEnable";
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn3.DataPropertyName = "kiOpTempEnable";
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn4.DataPropertyName = "kiOpUnBlanceEnable";
			resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			
			this.dataGridViewTextBoxColumn5.DataPropertyName = "Pfx2500";
			resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";

			this.profileNameBindingSource.DataSource = typeof(ConditionModel.ProfileName);
			
			
			//
			// FormMain
			// 

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");

			this.Controls.Add(this.panelMainBase);
			this.Controls.Add(this.toolBar);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.menu);
			this.MainMenuStrip = this.menu;
			this.Name = "FormMain";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSequence)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSeqNo)).EndInit();
			this.panelSeqAddButtonBase.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridProfile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsProfile)).EndInit();
			this.panelSeqName.ResumeLayout(false);
			this.panelSeqName.PerformLayout();
			this.panelProfContentsBase.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridProfContents)).EndInit();
			this.panelProfContentsTitle.ResumeLayout(false);
			this.panelProfContentsTitle.PerformLayout();
			this.panelProfAddButtonBase.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.panelTreeBase.ResumeLayout(false);
			this.panelSequenceFill.ResumeLayout(false);
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.statusBar.ResumeLayout(false);
			this.statusBar.PerformLayout();
			this.toolBar.ResumeLayout(false);
			this.toolBar.PerformLayout();
			this.panelMainBase.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.groupModelInfo.ResumeLayout(false);
			this.groupModelInfo.PerformLayout();
			this.groupLifeJudgment.ResumeLayout(false);
			this.groupLifeJudgment.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsLifeJudge)).EndInit();
			this.groupNominal.ResumeLayout(false);
			this.groupNominal.PerformLayout();
			
			((System.ComponentModel.ISupportInitialize)(this.bsNominal)).EndInit();
			this.groupComment.ResumeLayout(false);
			this.groupComment.PerformLayout();
			
			((System.ComponentModel.ISupportInitialize)(this.bsComment)).EndInit();
			
			this.tabBtProt.ResumeLayout(false);
			this.panelOp01Base.ResumeLayout(false);
			this.groupOp01.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabExp1.ResumeLayout(false);
			this.tabExp2.ResumeLayout(false);
			this.panelOp01RadioBase.ResumeLayout(false);
			this.panelOp01RadioBase.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();

			((System.ComponentModel.ISupportInitialize)(this.bsUnbalanceMargin)).EndInit();

			this.panelTopBase.ResumeLayout(false);
			this.panelTopLeftBase.ResumeLayout(false);
			this.panelBtProtection.ResumeLayout(false);
			this.groupDutProtection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridDutProt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDutProtection)).EndInit();
			this.panelTopRightBase.ResumeLayout(false);
			this.groupModuleSettings.ResumeLayout(false);
			this.groupModuleSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsContact)).EndInit();
			this.tabNEProf.ResumeLayout(false);
			this.pnlProfileListTop.ResumeLayout(false);
			this.groupNewProfileType.ResumeLayout(false);
			this.groupNewProfileType.PerformLayout();
			this.tabSequence.ResumeLayout(false);
			this.panelSeqFill.ResumeLayout(false);
			this.tabBlock.ResumeLayout(false);
			this.panelBlock.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBlock)).EndInit();
			this.contextMenuStripStart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bsBlock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epUnbalanceMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epNominal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epDutProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epLifeJudge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epSeqNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epProfile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epSocDod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSocDod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.profileNameBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
