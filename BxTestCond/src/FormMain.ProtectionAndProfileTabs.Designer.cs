namespace BxTestCond
{
    partial class FormMain 
    {

        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            //
            // textUnbalanceMargin
            //
            resources.ApplyResources(this.textUnbalanceMargin, "textUnbalanceMargin");
            this.textUnbalanceMargin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsUnbalanceMargin, "UnbalanceMargin", true));
            this.epNominal.SetIconAlignment(this.textUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textUnbalanceMargin.IconAlignment"))));
            this.epDutProtection.SetIconAlignment(this.textUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textUnbalanceMargin.IconAlignment1"))));
            this.epSocDod.SetIconAlignment(this.textUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textUnbalanceMargin.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.textUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textUnbalanceMargin.IconAlignment3"))));
            this.epProfile.SetIconAlignment(this.textUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textUnbalanceMargin.IconAlignment4"))));
            this.epUnbalanceMargin.SetIconAlignment(this.textUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textUnbalanceMargin.IconAlignment5"))));
            this.epLifeJudge.SetIconAlignment(this.textUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textUnbalanceMargin.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.textUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textUnbalanceMargin.IconAlignment7"))));
            this.textUnbalanceMargin.Name = "textUnbalanceMargin";
            this.textUnbalanceMargin.Leave += new System.EventHandler(this.textUnbalanceMargin_commit);
            this.textUnbalanceMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            //
            // bsUnbalanceMargin
            //
            this.bsUnbalanceMargin.DataSource = typeof (ConditionModel.Op01Info);
            //
            // checkUnbalancedEnabled
            //
            resources.ApplyResources(this.checkUnbalancedEnabled, "checkUnbalancedEnabled");
            this.checkUnbalancedEnabled.Checked = true;
            this.checkUnbalancedEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epComment.SetIconAlignment(this.checkUnbalancedEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUnbalancedEnabled.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.checkUnbalancedEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUnbalancedEnabled.IconAlignment1"))));
            this.epSocDod.SetIconAlignment(this.checkUnbalancedEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUnbalancedEnabled.IconAlignment2"))));
            this.epProfile.SetIconAlignment(this.checkUnbalancedEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUnbalancedEnabled.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.checkUnbalancedEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUnbalancedEnabled.IconAlignment4"))));
            this.epUnbalanceMargin.SetIconAlignment(this.checkUnbalancedEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUnbalancedEnabled.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.checkUnbalancedEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUnbalancedEnabled.IconAlignment6"))));
            this.epNominal.SetIconAlignment(this.checkUnbalancedEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUnbalancedEnabled.IconAlignment7"))));
            this.checkUnbalancedEnabled.Name = "checkUnbalancedEnabled";
            this.checkUnbalancedEnabled.UseVisualStyleBackColor = true;
            this.checkUnbalancedEnabled.Click += new System.EventHandler(this.checkUnbalancedEnabled_Click);
            //
            // panelTopBase
            //
            this.panelTopBase.Controls.Add(this.panelTopLeftBase);
            this.panelTopBase.Controls.Add(this.panelTopRightBase);
            resources.ApplyResources(this.panelTopBase, "panelTopBase");
            this.epDutProtection.SetIconAlignment(this.panelTopBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopBase.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.panelTopBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopBase.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.panelTopBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopBase.IconAlignment2"))));
            this.epSocDod.SetIconAlignment(this.panelTopBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopBase.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.panelTopBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopBase.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.panelTopBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopBase.IconAlignment5"))));
            this.epProfile.SetIconAlignment(this.panelTopBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopBase.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.panelTopBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopBase.IconAlignment7"))));
            this.panelTopBase.Name = "panelTopBase";
            //
            // panelTopLeftBase
            //
            this.panelTopLeftBase.Controls.Add(this.panelBtProtection);
            resources.ApplyResources(this.panelTopLeftBase, "panelTopLeftBase");
            this.epDutProtection.SetIconAlignment(this.panelTopLeftBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopLeftBase.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.panelTopLeftBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopLeftBase.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.panelTopLeftBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopLeftBase.IconAlignment2"))));
            this.epSocDod.SetIconAlignment(this.panelTopLeftBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopLeftBase.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.panelTopLeftBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopLeftBase.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.panelTopLeftBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopLeftBase.IconAlignment5"))));
            this.epProfile.SetIconAlignment(this.panelTopLeftBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopLeftBase.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.panelTopLeftBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopLeftBase.IconAlignment7"))));
            this.panelTopLeftBase.Name = "panelTopLeftBase";
            //
            // panelBtProtection
            //
            this.panelBtProtection.Controls.Add(this.groupDutProtection);
            resources.ApplyResources(this.panelBtProtection, "panelBtProtection");
            this.epUnbalanceMargin.SetIconAlignment(this.panelBtProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBtProtection.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.panelBtProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBtProtection.IconAlignment1"))));
            this.epSeqNo.SetIconAlignment(this.panelBtProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBtProtection.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.panelBtProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBtProtection.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.panelBtProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBtProtection.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.panelBtProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBtProtection.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.panelBtProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBtProtection.IconAlignment6"))));
            this.epProfile.SetIconAlignment(this.panelBtProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBtProtection.IconAlignment7"))));
            this.panelBtProtection.Name = "panelBtProtection";
            //
            // groupDutProtection
            //
            this.groupDutProtection.Controls.Add(this.gridDutProt);
            resources.ApplyResources(this.groupDutProtection, "groupDutProtection");
            this.epSeqNo.SetIconAlignment(this.groupDutProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDutProtection.IconAlignment"))));
            this.epProfile.SetIconAlignment(this.groupDutProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDutProtection.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.groupDutProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDutProtection.IconAlignment2"))));
            this.epDutProtection.SetIconAlignment(this.groupDutProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDutProtection.IconAlignment3"))));
            this.epLifeJudge.SetIconAlignment(this.groupDutProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDutProtection.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.groupDutProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDutProtection.IconAlignment5"))));
            this.epNominal.SetIconAlignment(this.groupDutProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDutProtection.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.groupDutProtection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDutProtection.IconAlignment7"))));
            this.groupDutProtection.Name = "groupDutProtection";
            this.groupDutProtection.TabStop = false;
            //
            // gridDutProt
            //
            this.gridDutProt.AllowUserToAddRows = false;
            this.gridDutProt.AllowUserToDeleteRows = false;
            this.gridDutProt.AllowUserToResizeRows = false;
            this.gridDutProt.AutoGenerateColumns = false;
            this.gridDutProt.BackgroundColor = System.Drawing.Color.White;
            this.gridDutProt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDutProt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridDutProt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDutProt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.enableDataGridViewCheckBoxColumn,
            this.cpationDataGridViewTextBoxColumn,
            this.protectValueDataGridViewTextBoxColumn,
            this.delayDataGridViewTextBoxColumn});
            this.gridDutProt.DataSource = this.bsDutProtection;
            resources.ApplyResources(this.gridDutProt, "gridDutProt");
            this.epNominal.SetIconAlignment(this.gridDutProt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridDutProt.IconAlignment"))));
            this.epUnbalanceMargin.SetIconAlignment(this.gridDutProt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridDutProt.IconAlignment1"))));
            this.epDutProtection.SetIconAlignment(this.gridDutProt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridDutProt.IconAlignment2"))));
            this.epProfile.SetIconAlignment(this.gridDutProt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridDutProt.IconAlignment3"))));
            this.epLifeJudge.SetIconAlignment(this.gridDutProt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridDutProt.IconAlignment4"))));
            this.epComment.SetIconAlignment(this.gridDutProt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridDutProt.IconAlignment5"))));
            this.epSocDod.SetIconAlignment(this.gridDutProt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridDutProt.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.gridDutProt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridDutProt.IconAlignment7"))));
            this.gridDutProt.MultiSelect = false;
            this.gridDutProt.Name = "gridDutProt";
            this.gridDutProt.RowHeadersVisible = false;
            this.gridDutProt.RowTemplate.Height = 21;
            this.gridDutProt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDutProt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCellEndEdit);
            this.gridDutProt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridView_EditingControlShowing);
            this.gridDutProt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            //
            // enableDataGridViewCheckBoxColumn
            //
            this.enableDataGridViewCheckBoxColumn.DataPropertyName = "Enable";
            resources.ApplyResources(this.enableDataGridViewCheckBoxColumn, "enableDataGridViewCheckBoxColumn");
            this.enableDataGridViewCheckBoxColumn.Name = "enableDataGridViewCheckBoxColumn";
            //
            // cpationDataGridViewTextBoxColumn
            //
            this.cpationDataGridViewTextBoxColumn.DataPropertyName = "Cpation";
            resources.ApplyResources(this.cpationDataGridViewTextBoxColumn, "cpationDataGridViewTextBoxColumn");
            this.cpationDataGridViewTextBoxColumn.Name = "cpationDataGridViewTextBoxColumn";
            this.cpationDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // protectValueDataGridViewTextBoxColumn
            //
            this.protectValueDataGridViewTextBoxColumn.DataPropertyName = "ProtectValue";
            resources.ApplyResources(this.protectValueDataGridViewTextBoxColumn, "protectValueDataGridViewTextBoxColumn");
            this.protectValueDataGridViewTextBoxColumn.Name = "protectValueDataGridViewTextBoxColumn";
            this.protectValueDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // delayDataGridViewTextBoxColumn
            //
            this.delayDataGridViewTextBoxColumn.DataPropertyName = "Delay";
            resources.ApplyResources(this.delayDataGridViewTextBoxColumn, "delayDataGridViewTextBoxColumn");
            this.delayDataGridViewTextBoxColumn.Name = "delayDataGridViewTextBoxColumn";
            this.delayDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // bsDutProtection
            //
            this.bsDutProtection.DataSource = typeof (ConditionModel.Protection);
            //
            // panelTopRightBase
            //
            this.panelTopRightBase.Controls.Add(this.labelOTPProtectNote);
            this.panelTopRightBase.Controls.Add(this.labelOAHProtectNote);
            this.panelTopRightBase.Controls.Add(this.groupModuleSettings);
            resources.ApplyResources(this.panelTopRightBase, "panelTopRightBase");
            this.epDutProtection.SetIconAlignment(this.panelTopRightBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopRightBase.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.panelTopRightBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopRightBase.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.panelTopRightBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopRightBase.IconAlignment2"))));
            this.epSocDod.SetIconAlignment(this.panelTopRightBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopRightBase.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.panelTopRightBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopRightBase.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.panelTopRightBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopRightBase.IconAlignment5"))));
            this.epProfile.SetIconAlignment(this.panelTopRightBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopRightBase.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.panelTopRightBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTopRightBase.IconAlignment7"))));
            this.panelTopRightBase.Name = "panelTopRightBase";
            //
            // labelOTPProtectNote
            //
            resources.ApplyResources(this.labelOTPProtectNote, "labelOTPProtectNote");
            this.epLifeJudge.SetIconAlignment(this.labelOTPProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOTPProtectNote.IconAlignment"))));
            this.epSocDod.SetIconAlignment(this.labelOTPProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOTPProtectNote.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.labelOTPProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOTPProtectNote.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.labelOTPProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOTPProtectNote.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.labelOTPProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOTPProtectNote.IconAlignment4"))));
            this.epDutProtection.SetIconAlignment(this.labelOTPProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOTPProtectNote.IconAlignment5"))));
            this.epSeqNo.SetIconAlignment(this.labelOTPProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOTPProtectNote.IconAlignment6"))));
            this.epProfile.SetIconAlignment(this.labelOTPProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOTPProtectNote.IconAlignment7"))));
            this.labelOTPProtectNote.Name = "labelOTPProtectNote";
            //
            // labelOAHProtectNote
            //
            resources.ApplyResources(this.labelOAHProtectNote, "labelOAHProtectNote");
            this.epLifeJudge.SetIconAlignment(this.labelOAHProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOAHProtectNote.IconAlignment"))));
            this.epSocDod.SetIconAlignment(this.labelOAHProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOAHProtectNote.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.labelOAHProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOAHProtectNote.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.labelOAHProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOAHProtectNote.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.labelOAHProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOAHProtectNote.IconAlignment4"))));
            this.epDutProtection.SetIconAlignment(this.labelOAHProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOAHProtectNote.IconAlignment5"))));
            this.epSeqNo.SetIconAlignment(this.labelOAHProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOAHProtectNote.IconAlignment6"))));
            this.epProfile.SetIconAlignment(this.labelOAHProtectNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOAHProtectNote.IconAlignment7"))));
            this.labelOAHProtectNote.Name = "labelOAHProtectNote";
            //
            // groupModuleSettings
            //
            this.groupModuleSettings.Controls.Add(this.checkContact);
            resources.ApplyResources(this.groupModuleSettings, "groupModuleSettings");
            this.epSeqNo.SetIconAlignment(this.groupModuleSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupModuleSettings.IconAlignment"))));
            this.epProfile.SetIconAlignment(this.groupModuleSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupModuleSettings.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.groupModuleSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupModuleSettings.IconAlignment2"))));
            this.epDutProtection.SetIconAlignment(this.groupModuleSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupModuleSettings.IconAlignment3"))));
            this.epLifeJudge.SetIconAlignment(this.groupModuleSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupModuleSettings.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.groupModuleSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupModuleSettings.IconAlignment5"))));
            this.epNominal.SetIconAlignment(this.groupModuleSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupModuleSettings.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.groupModuleSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupModuleSettings.IconAlignment7"))));
            this.groupModuleSettings.Name = "groupModuleSettings";
            this.groupModuleSettings.TabStop = false;
            //
            // checkContact
            //
            resources.ApplyResources(this.checkContact, "checkContact");
            this.checkContact.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsContact, "DUTConfirmCombine", true));
            this.epComment.SetIconAlignment(this.checkContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkContact.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.checkContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkContact.IconAlignment1"))));
            this.epSocDod.SetIconAlignment(this.checkContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkContact.IconAlignment2"))));
            this.epProfile.SetIconAlignment(this.checkContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkContact.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.checkContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkContact.IconAlignment4"))));
            this.epUnbalanceMargin.SetIconAlignment(this.checkContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkContact.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.checkContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkContact.IconAlignment6"))));
            this.epNominal.SetIconAlignment(this.checkContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkContact.IconAlignment7"))));
            this.checkContact.Name = "checkContact";
            this.checkContact.UseVisualStyleBackColor = true;
            //
            // bsContact
            //
            this.bsContact.DataSource = typeof (ConditionModel.Module);
            //
            // tabNEProf
            //
            this.tabNEProf.Controls.Add(this.pnlProfileListFill);
            this.tabNEProf.Controls.Add(this.pnlProfileListTop);
            this.epProfile.SetIconAlignment(this.tabNEProf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabNEProf.IconAlignment"))));
            this.epNominal.SetIconAlignment(this.tabNEProf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabNEProf.IconAlignment1"))));
            this.epSocDod.SetIconAlignment(this.tabNEProf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabNEProf.IconAlignment2"))));
            this.epUnbalanceMargin.SetIconAlignment(this.tabNEProf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabNEProf.IconAlignment3"))));
            this.epComment.SetIconAlignment(this.tabNEProf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabNEProf.IconAlignment4"))));
            this.epDutProtection.SetIconAlignment(this.tabNEProf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabNEProf.IconAlignment5"))));
            this.epSeqNo.SetIconAlignment(this.tabNEProf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabNEProf.IconAlignment6"))));
            this.epLifeJudge.SetIconAlignment(this.tabNEProf, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabNEProf.IconAlignment7"))));
            resources.ApplyResources(this.tabNEProf, "tabNEProf");
            this.tabNEProf.Name = "tabNEProf";
            this.tabNEProf.UseVisualStyleBackColor = true;
            //
            // pnlProfileListFill
            //
            resources.ApplyResources(this.pnlProfileListFill, "pnlProfileListFill");
            this.epDutProtection.SetIconAlignment(this.pnlProfileListFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListFill.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.pnlProfileListFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListFill.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.pnlProfileListFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListFill.IconAlignment2"))));
            this.epSocDod.SetIconAlignment(this.pnlProfileListFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListFill.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.pnlProfileListFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListFill.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.pnlProfileListFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListFill.IconAlignment5"))));
            this.epProfile.SetIconAlignment(this.pnlProfileListFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListFill.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.pnlProfileListFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListFill.IconAlignment7"))));
            this.pnlProfileListFill.Name = "pnlProfileListFill";
            //
            // pnlProfileListTop
            //
            this.pnlProfileListTop.Controls.Add(this.groupNewProfileType);
            resources.ApplyResources(this.pnlProfileListTop, "pnlProfileListTop");
            this.epDutProtection.SetIconAlignment(this.pnlProfileListTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListTop.IconAlignment"))));
            this.epProfile.SetIconAlignment(this.pnlProfileListTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListTop.IconAlignment1"))));
            this.epNominal.SetIconAlignment(this.pnlProfileListTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListTop.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.pnlProfileListTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListTop.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.pnlProfileListTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListTop.IconAlignment4"))));
            this.epUnbalanceMargin.SetIconAlignment(this.pnlProfileListTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListTop.IconAlignment5"))));
            this.epLifeJudge.SetIconAlignment(this.pnlProfileListTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListTop.IconAlignment6"))));
            this.epSocDod.SetIconAlignment(this.pnlProfileListTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlProfileListTop.IconAlignment7"))));
            this.pnlProfileListTop.Name = "pnlProfileListTop";
            //
            // groupNewProfileType
            //
            this.groupNewProfileType.Controls.Add(this.panel2);
            this.groupNewProfileType.Controls.Add(this.panel1);
            this.groupNewProfileType.Controls.Add(this.radioCcCvDischarge);
            this.groupNewProfileType.Controls.Add(this.radioCcDischarge);
            this.groupNewProfileType.Controls.Add(this.radioCvCharacteristics);
            this.groupNewProfileType.Controls.Add(this.radioCpDischarge);
            this.groupNewProfileType.Controls.Add(this.radioPattern);
            this.groupNewProfileType.Controls.Add(this.radioCpCvDischarge);
            this.groupNewProfileType.Controls.Add(this.radioCccvCharge);
            this.groupNewProfileType.Controls.Add(this.radioPause);
            this.groupNewProfileType.Controls.Add(this.radioCcCharge);
            this.groupNewProfileType.Controls.Add(this.cmdNew);
            this.epSeqNo.SetIconAlignment(this.groupNewProfileType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewProfileType.IconAlignment"))));
            this.epProfile.SetIconAlignment(this.groupNewProfileType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewProfileType.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.groupNewProfileType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewProfileType.IconAlignment2"))));
            this.epDutProtection.SetIconAlignment(this.groupNewProfileType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewProfileType.IconAlignment3"))));
            this.epLifeJudge.SetIconAlignment(this.groupNewProfileType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewProfileType.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.groupNewProfileType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewProfileType.IconAlignment5"))));
            this.epNominal.SetIconAlignment(this.groupNewProfileType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewProfileType.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.groupNewProfileType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewProfileType.IconAlignment7"))));
            resources.ApplyResources(this.groupNewProfileType, "groupNewProfileType");
            this.groupNewProfileType.Name = "groupNewProfileType";
            this.groupNewProfileType.TabStop = false;
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.epDutProtection.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment2"))));
            this.epSocDod.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment5"))));
            this.epProfile.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment7"))));
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.epDutProtection.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment2"))));
            this.epSocDod.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment5"))));
            this.epProfile.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment7"))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            //
            // radioCcCvDischarge
            //
            resources.ApplyResources(this.radioCcCvDischarge, "radioCcCvDischarge");
            this.epLifeJudge.SetIconAlignment(this.radioCcCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCvDischarge.IconAlignment"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioCcCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCvDischarge.IconAlignment1"))));
            this.epProfile.SetIconAlignment(this.radioCcCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCvDischarge.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.radioCcCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCvDischarge.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.radioCcCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCvDischarge.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.radioCcCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCvDischarge.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.radioCcCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCvDischarge.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.radioCcCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCvDischarge.IconAlignment7"))));
            this.radioCcCvDischarge.Name = "radioCcCvDischarge";
            this.radioCcCvDischarge.TabStop = true;
            this.radioCcCvDischarge.UseVisualStyleBackColor = true;
            //
            // radioCcDischarge
            //
            resources.ApplyResources(this.radioCcDischarge, "radioCcDischarge");
            this.epLifeJudge.SetIconAlignment(this.radioCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcDischarge.IconAlignment"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcDischarge.IconAlignment1"))));
            this.epProfile.SetIconAlignment(this.radioCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcDischarge.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.radioCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcDischarge.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.radioCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcDischarge.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.radioCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcDischarge.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.radioCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcDischarge.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.radioCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcDischarge.IconAlignment7"))));
            this.radioCcDischarge.Name = "radioCcDischarge";
            this.radioCcDischarge.UseVisualStyleBackColor = true;
            //
            // radioCvCharacteristics
            //
            resources.ApplyResources(this.radioCvCharacteristics, "radioCvCharacteristics");
            this.epLifeJudge.SetIconAlignment(this.radioCvCharacteristics, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCvCharacteristics.IconAlignment"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioCvCharacteristics, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCvCharacteristics.IconAlignment1"))));
            this.epProfile.SetIconAlignment(this.radioCvCharacteristics, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCvCharacteristics.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.radioCvCharacteristics, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCvCharacteristics.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.radioCvCharacteristics, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCvCharacteristics.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.radioCvCharacteristics, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCvCharacteristics.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.radioCvCharacteristics, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCvCharacteristics.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.radioCvCharacteristics, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCvCharacteristics.IconAlignment7"))));
            this.radioCvCharacteristics.Name = "radioCvCharacteristics";
            this.radioCvCharacteristics.UseVisualStyleBackColor = true;
            //
            // radioCpDischarge
            //
            resources.ApplyResources(this.radioCpDischarge, "radioCpDischarge");
            this.epLifeJudge.SetIconAlignment(this.radioCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpDischarge.IconAlignment"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpDischarge.IconAlignment1"))));
            this.epProfile.SetIconAlignment(this.radioCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpDischarge.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.radioCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpDischarge.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.radioCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpDischarge.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.radioCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpDischarge.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.radioCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpDischarge.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.radioCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpDischarge.IconAlignment7"))));
            this.radioCpDischarge.Name = "radioCpDischarge";
            this.radioCpDischarge.UseVisualStyleBackColor = true;
            //
            // radioPattern
            //
            resources.ApplyResources(this.radioPattern, "radioPattern");
            this.epLifeJudge.SetIconAlignment(this.radioPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPattern.IconAlignment"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPattern.IconAlignment1"))));
            this.epProfile.SetIconAlignment(this.radioPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPattern.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.radioPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPattern.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.radioPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPattern.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.radioPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPattern.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.radioPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPattern.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.radioPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPattern.IconAlignment7"))));
            this.radioPattern.Name = "radioPattern";
            this.radioPattern.UseVisualStyleBackColor = true;
            //
            // radioCpCvDischarge
            //
            resources.ApplyResources(this.radioCpCvDischarge, "radioCpCvDischarge");
            this.epDutProtection.SetIconAlignment(this.radioCpCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpCvDischarge.IconAlignment"))));
            this.epProfile.SetIconAlignment(this.radioCpCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpCvDischarge.IconAlignment1"))));
            this.epLifeJudge.SetIconAlignment(this.radioCpCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpCvDischarge.IconAlignment2"))));
            this.epNominal.SetIconAlignment(this.radioCpCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpCvDischarge.IconAlignment3"))));
            this.epSocDod.SetIconAlignment(this.radioCpCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpCvDischarge.IconAlignment4"))));
            this.epSeqNo.SetIconAlignment(this.radioCpCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpCvDischarge.IconAlignment5"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioCpCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpCvDischarge.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.radioCpCvDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCpCvDischarge.IconAlignment7"))));
            this.radioCpCvDischarge.Name = "radioCpCvDischarge";
            this.radioCpCvDischarge.UseVisualStyleBackColor = true;
            //
            // radioCccvCharge
            //
            resources.ApplyResources(this.radioCccvCharge, "radioCccvCharge");
            this.epLifeJudge.SetIconAlignment(this.radioCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCccvCharge.IconAlignment"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCccvCharge.IconAlignment1"))));
            this.epProfile.SetIconAlignment(this.radioCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCccvCharge.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.radioCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCccvCharge.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.radioCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCccvCharge.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.radioCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCccvCharge.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.radioCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCccvCharge.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.radioCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCccvCharge.IconAlignment7"))));
            this.radioCccvCharge.Name = "radioCccvCharge";
            this.radioCccvCharge.UseVisualStyleBackColor = true;
            //
            // radioPause
            //
            resources.ApplyResources(this.radioPause, "radioPause");
            this.epLifeJudge.SetIconAlignment(this.radioPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPause.IconAlignment"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPause.IconAlignment1"))));
            this.epProfile.SetIconAlignment(this.radioPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPause.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.radioPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPause.IconAlignment3"))));
            this.epNominal.SetIconAlignment(this.radioPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPause.IconAlignment4"))));
            this.epSocDod.SetIconAlignment(this.radioPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPause.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.radioPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPause.IconAlignment6"))));
            this.epSeqNo.SetIconAlignment(this.radioPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioPause.IconAlignment7"))));
            this.radioPause.Name = "radioPause";
            this.radioPause.UseVisualStyleBackColor = true;
            //
            // radioCcCharge
            //
            resources.ApplyResources(this.radioCcCharge, "radioCcCharge");
            this.radioCcCharge.Checked = true;
            this.epProfile.SetIconAlignment(this.radioCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCharge.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.radioCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCharge.IconAlignment1"))));
            this.epSocDod.SetIconAlignment(this.radioCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCharge.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.radioCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCharge.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.radioCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCharge.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.radioCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCharge.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.radioCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCharge.IconAlignment6"))));
            this.epUnbalanceMargin.SetIconAlignment(this.radioCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioCcCharge.IconAlignment7"))));
            this.radioCcCharge.Name = "radioCcCharge";
            this.radioCcCharge.TabStop = true;
            this.radioCcCharge.UseVisualStyleBackColor = true;
            //
            // cmdNew
            //
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.epUnbalanceMargin.SetIconAlignment(this.cmdNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNew.IconAlignment"))));
            this.epSocDod.SetIconAlignment(this.cmdNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNew.IconAlignment1"))));
            this.epNominal.SetIconAlignment(this.cmdNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNew.IconAlignment2"))));
            this.epComment.SetIconAlignment(this.cmdNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNew.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.cmdNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNew.IconAlignment4"))));
            this.epLifeJudge.SetIconAlignment(this.cmdNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNew.IconAlignment5"))));
            this.epDutProtection.SetIconAlignment(this.cmdNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNew.IconAlignment6"))));
            this.epProfile.SetIconAlignment(this.cmdNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNew.IconAlignment7"))));
            this.cmdNew.ImageList = this.imageListButton;
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            //
            // imageListButton
            //
            this.imageListButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButton.ImageStream")));
            this.imageListButton.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListButton.Images.SetKeyName(0, "DatabaseEdit.bmp");
            this.imageListButton.Images.SetKeyName(1, "New.bmp");
            //
            // tabSequence
            //
            this.tabSequence.BackColor = System.Drawing.SystemColors.Window;
            this.tabSequence.Controls.Add(this.panelSeqFill);
            resources.ApplyResources(this.tabSequence, "tabSequence");
            this.epProfile.SetIconAlignment(this.tabSequence, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSequence.IconAlignment"))));
            this.epNominal.SetIconAlignment(this.tabSequence, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSequence.IconAlignment1"))));
            this.epSocDod.SetIconAlignment(this.tabSequence, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSequence.IconAlignment2"))));
            this.epUnbalanceMargin.SetIconAlignment(this.tabSequence, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSequence.IconAlignment3"))));
            this.epComment.SetIconAlignment(this.tabSequence, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSequence.IconAlignment4"))));
            this.epDutProtection.SetIconAlignment(this.tabSequence, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSequence.IconAlignment5"))));
            this.epSeqNo.SetIconAlignment(this.tabSequence, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSequence.IconAlignment6"))));
            this.epLifeJudge.SetIconAlignment(this.tabSequence, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSequence.IconAlignment7"))));
            this.tabSequence.Name = "tabSequence";
            this.tabSequence.UseVisualStyleBackColor = true;
            this.tabSequence.Paint += new System.Windows.Forms.PaintEventHandler(this.tabSequence_Paint);
            //
            // panelSeqFill
            //
            this.panelSeqFill.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.panelSeqFill, "panelSeqFill");
            this.epDutProtection.SetIconAlignment(this.panelSeqFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSeqFill.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.panelSeqFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSeqFill.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.panelSeqFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSeqFill.IconAlignment2"))));
            this.epSocDod.SetIconAlignment(this.panelSeqFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSeqFill.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.panelSeqFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSeqFill.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.panelSeqFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSeqFill.IconAlignment5"))));
            this.epProfile.SetIconAlignment(this.panelSeqFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSeqFill.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.panelSeqFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSeqFill.IconAlignment7"))));
            this.panelSeqFill.Name = "panelSeqFill";
            //
            // tabBlock
            //
            resources.ApplyResources(this.tabBlock, "tabBlock");
            this.tabBlock.Controls.Add(this.panelBlock);
            this.epProfile.SetIconAlignment(this.tabBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBlock.IconAlignment"))));
            this.epNominal.SetIconAlignment(this.tabBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBlock.IconAlignment1"))));
            this.epSocDod.SetIconAlignment(this.tabBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBlock.IconAlignment2"))));
            this.epUnbalanceMargin.SetIconAlignment(this.tabBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBlock.IconAlignment3"))));
            this.epComment.SetIconAlignment(this.tabBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBlock.IconAlignment4"))));
            this.epDutProtection.SetIconAlignment(this.tabBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBlock.IconAlignment5"))));
            this.epSeqNo.SetIconAlignment(this.tabBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBlock.IconAlignment6"))));
            this.epLifeJudge.SetIconAlignment(this.tabBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBlock.IconAlignment7"))));
            this.tabBlock.Name = "tabBlock";
            this.tabBlock.UseVisualStyleBackColor = true;
            //
            // panelBlock
            //
            this.panelBlock.Controls.Add(this.picBlock);
            resources.ApplyResources(this.panelBlock, "panelBlock");
            this.epDutProtection.SetIconAlignment(this.panelBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBlock.IconAlignment"))));
            this.epLifeJudge.SetIconAlignment(this.panelBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBlock.IconAlignment1"))));
            this.epUnbalanceMargin.SetIconAlignment(this.panelBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBlock.IconAlignment2"))));
            this.epSocDod.SetIconAlignment(this.panelBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBlock.IconAlignment3"))));
            this.epSeqNo.SetIconAlignment(this.panelBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBlock.IconAlignment4"))));
            this.epNominal.SetIconAlignment(this.panelBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBlock.IconAlignment5"))));
            this.epProfile.SetIconAlignment(this.panelBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBlock.IconAlignment6"))));
            this.epComment.SetIconAlignment(this.panelBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBlock.IconAlignment7"))));
            this.panelBlock.Name = "panelBlock";
            //
            // picBlock
            //
            this.picBlock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBlock.ContextMenuStrip = this.contextMenuStripStart;
            this.picBlock.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bsBlock, "DrawSequenceImage", true));
            resources.ApplyResources(this.picBlock, "picBlock");
            this.epSocDod.SetIconAlignment(this.picBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBlock.IconAlignment"))));
            this.epProfile.SetIconAlignment(this.picBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBlock.IconAlignment1"))));
            this.epSeqNo.SetIconAlignment(this.picBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBlock.IconAlignment2"))));
            this.epDutProtection.SetIconAlignment(this.picBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBlock.IconAlignment3"))));
            this.epComment.SetIconAlignment(this.picBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBlock.IconAlignment4"))));
            this.epLifeJudge.SetIconAlignment(this.picBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBlock.IconAlignment5"))));
            this.epUnbalanceMargin.SetIconAlignment(this.picBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBlock.IconAlignment6"))));
            this.epNominal.SetIconAlignment(this.picBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBlock.IconAlignment7"))));
            this.picBlock.Name = "picBlock";
            this.picBlock.TabStop = false;

        }
    }
}
