namespace BxGraphViewer
{
    partial class FormEfficient
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEfficient));
            this.groupBase = new System.Windows.Forms.GroupBox();
            this.labelAxisY = new System.Windows.Forms.Label();
            this.comboAxisY = new System.Windows.Forms.ComboBox();
            this.labelAxisX = new System.Windows.Forms.Label();
            this.comboAxisX = new System.Windows.Forms.ComboBox();
            this.groupFilter = new System.Windows.Forms.GroupBox();
            this.labelCate2 = new System.Windows.Forms.Label();
            this.labelCate1 = new System.Windows.Forms.Label();
            this.labelProfileName = new System.Windows.Forms.Label();
            this.comboCate2 = new System.Windows.Forms.ComboBox();
            this.comboCate1 = new System.Windows.Forms.ComboBox();
            this.comboProfileName = new System.Windows.Forms.ComboBox();
            this.groupOther = new System.Windows.Forms.GroupBox();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.textOtherCH = new System.Windows.Forms.TextBox();
            this.radioOtherCH = new System.Windows.Forms.RadioButton();
            this.radioSelf = new System.Windows.Forms.RadioButton();
            this.labelAxisYOther = new System.Windows.Forms.Label();
            this.comboAxisYOther = new System.Windows.Forms.ComboBox();
            this.groupFilterOther = new System.Windows.Forms.GroupBox();
            this.labelCate2Other = new System.Windows.Forms.Label();
            this.labelCate1Other = new System.Windows.Forms.Label();
            this.labelProfNameOther = new System.Windows.Forms.Label();
            this.comboCate2Other = new System.Windows.Forms.ComboBox();
            this.comboCate1Other = new System.Windows.Forms.ComboBox();
            this.comboProfNameOther = new System.Windows.Forms.ComboBox();
            this.check100Per = new System.Windows.Forms.CheckBox();
            this.text100Per = new System.Windows.Forms.TextBox();
            this.groupRatio = new System.Windows.Forms.GroupBox();
            this.txtL = new System.Windows.Forms.TextBox();
            this.txtKg = new System.Windows.Forms.TextBox();
            this.radioPerL = new System.Windows.Forms.RadioButton();
            this.radioPerKg = new System.Windows.Forms.RadioButton();
            this.radioNone = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.epKg = new System.Windows.Forms.ErrorProvider(this.components);
            this.epL = new System.Windows.Forms.ErrorProvider(this.components);
            this.ep100Per = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBase.SuspendLayout();
            this.groupFilter.SuspendLayout();
            this.groupOther.SuspendLayout();
            this.groupFilterOther.SuspendLayout();
            this.groupRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epKg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ep100Per)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBase
            // 
            this.groupBase.Controls.Add(this.labelAxisY);
            this.groupBase.Controls.Add(this.comboAxisY);
            this.groupBase.Controls.Add(this.labelAxisX);
            this.groupBase.Controls.Add(this.comboAxisX);
            this.groupBase.Controls.Add(this.groupFilter);
            resources.ApplyResources(this.groupBase, "groupBase");
            this.groupBase.Name = "groupBase";
            this.groupBase.TabStop = false;
            // 
            // labelAxisY
            // 
            resources.ApplyResources(this.labelAxisY, "labelAxisY");
            this.labelAxisY.Name = "labelAxisY";
            // 
            // comboAxisY
            // 
            this.comboAxisY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAxisY.FormattingEnabled = true;
            resources.ApplyResources(this.comboAxisY, "comboAxisY");
            this.comboAxisY.Name = "comboAxisY";
            // 
            // labelAxisX
            // 
            resources.ApplyResources(this.labelAxisX, "labelAxisX");
            this.labelAxisX.Name = "labelAxisX";
            // 
            // comboAxisX
            // 
            this.comboAxisX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAxisX.FormattingEnabled = true;
            resources.ApplyResources(this.comboAxisX, "comboAxisX");
            this.comboAxisX.Name = "comboAxisX";
            this.comboAxisX.SelectedIndexChanged += new System.EventHandler(this.comboAxisX_SelectedIndexChanged);
            // 
            // groupFilter
            // 
            this.groupFilter.Controls.Add(this.labelCate2);
            this.groupFilter.Controls.Add(this.labelCate1);
            this.groupFilter.Controls.Add(this.labelProfileName);
            this.groupFilter.Controls.Add(this.comboCate2);
            this.groupFilter.Controls.Add(this.comboCate1);
            this.groupFilter.Controls.Add(this.comboProfileName);
            resources.ApplyResources(this.groupFilter, "groupFilter");
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.TabStop = false;
            // 
            // labelCate2
            // 
            resources.ApplyResources(this.labelCate2, "labelCate2");
            this.labelCate2.Name = "labelCate2";
            // 
            // labelCate1
            // 
            resources.ApplyResources(this.labelCate1, "labelCate1");
            this.labelCate1.Name = "labelCate1";
            // 
            // labelProfileName
            // 
            resources.ApplyResources(this.labelProfileName, "labelProfileName");
            this.labelProfileName.Name = "labelProfileName";
            // 
            // comboCate2
            // 
            this.comboCate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCate2.FormattingEnabled = true;
            resources.ApplyResources(this.comboCate2, "comboCate2");
            this.comboCate2.Name = "comboCate2";
            // 
            // comboCate1
            // 
            this.comboCate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCate1.FormattingEnabled = true;
            resources.ApplyResources(this.comboCate1, "comboCate1");
            this.comboCate1.Name = "comboCate1";
            // 
            // comboProfileName
            // 
            this.comboProfileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProfileName.FormattingEnabled = true;
            resources.ApplyResources(this.comboProfileName, "comboProfileName");
            this.comboProfileName.Name = "comboProfileName";
            // 
            // groupOther
            // 
            this.groupOther.Controls.Add(this.buttonSelect);
            this.groupOther.Controls.Add(this.textOtherCH);
            this.groupOther.Controls.Add(this.radioOtherCH);
            this.groupOther.Controls.Add(this.radioSelf);
            this.groupOther.Controls.Add(this.labelAxisYOther);
            this.groupOther.Controls.Add(this.comboAxisYOther);
            this.groupOther.Controls.Add(this.groupFilterOther);
            resources.ApplyResources(this.groupOther, "groupOther");
            this.groupOther.Name = "groupOther";
            this.groupOther.TabStop = false;
            // 
            // buttonSelect
            // 
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // textOtherCH
            // 
            resources.ApplyResources(this.textOtherCH, "textOtherCH");
            this.textOtherCH.Name = "textOtherCH";
            // 
            // radioOtherCH
            // 
            resources.ApplyResources(this.radioOtherCH, "radioOtherCH");
            this.radioOtherCH.Name = "radioOtherCH";
            this.radioOtherCH.TabStop = true;
            this.radioOtherCH.UseVisualStyleBackColor = true;
            // 
            // radioSelf
            // 
            resources.ApplyResources(this.radioSelf, "radioSelf");
            this.radioSelf.Checked = true;
            this.radioSelf.Name = "radioSelf";
            this.radioSelf.TabStop = true;
            this.radioSelf.UseVisualStyleBackColor = true;
            // 
            // labelAxisYOther
            // 
            resources.ApplyResources(this.labelAxisYOther, "labelAxisYOther");
            this.labelAxisYOther.Name = "labelAxisYOther";
            // 
            // comboAxisYOther
            // 
            this.comboAxisYOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAxisYOther.FormattingEnabled = true;
            resources.ApplyResources(this.comboAxisYOther, "comboAxisYOther");
            this.comboAxisYOther.Name = "comboAxisYOther";
            // 
            // groupFilterOther
            // 
            this.groupFilterOther.Controls.Add(this.labelCate2Other);
            this.groupFilterOther.Controls.Add(this.labelCate1Other);
            this.groupFilterOther.Controls.Add(this.labelProfNameOther);
            this.groupFilterOther.Controls.Add(this.comboCate2Other);
            this.groupFilterOther.Controls.Add(this.comboCate1Other);
            this.groupFilterOther.Controls.Add(this.comboProfNameOther);
            resources.ApplyResources(this.groupFilterOther, "groupFilterOther");
            this.groupFilterOther.Name = "groupFilterOther";
            this.groupFilterOther.TabStop = false;
            // 
            // labelCate2Other
            // 
            resources.ApplyResources(this.labelCate2Other, "labelCate2Other");
            this.labelCate2Other.Name = "labelCate2Other";
            // 
            // labelCate1Other
            // 
            resources.ApplyResources(this.labelCate1Other, "labelCate1Other");
            this.labelCate1Other.Name = "labelCate1Other";
            // 
            // labelProfNameOther
            // 
            resources.ApplyResources(this.labelProfNameOther, "labelProfNameOther");
            this.labelProfNameOther.Name = "labelProfNameOther";
            // 
            // comboCate2Other
            // 
            this.comboCate2Other.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCate2Other.FormattingEnabled = true;
            resources.ApplyResources(this.comboCate2Other, "comboCate2Other");
            this.comboCate2Other.Name = "comboCate2Other";
            // 
            // comboCate1Other
            // 
            this.comboCate1Other.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCate1Other.FormattingEnabled = true;
            resources.ApplyResources(this.comboCate1Other, "comboCate1Other");
            this.comboCate1Other.Name = "comboCate1Other";
            // 
            // comboProfNameOther
            // 
            this.comboProfNameOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProfNameOther.FormattingEnabled = true;
            resources.ApplyResources(this.comboProfNameOther, "comboProfNameOther");
            this.comboProfNameOther.Name = "comboProfNameOther";
            // 
            // check100Per
            // 
            resources.ApplyResources(this.check100Per, "check100Per");
            this.check100Per.Name = "check100Per";
            this.check100Per.UseVisualStyleBackColor = true;
            // 
            // text100Per
            // 
            resources.ApplyResources(this.text100Per, "text100Per");
            this.text100Per.Name = "text100Per";
            this.text100Per.Leave += new System.EventHandler(this.text100Per_Leave);
            // 
            // groupRatio
            // 
            this.groupRatio.Controls.Add(this.txtL);
            this.groupRatio.Controls.Add(this.txtKg);
            this.groupRatio.Controls.Add(this.radioPerL);
            this.groupRatio.Controls.Add(this.radioPerKg);
            this.groupRatio.Controls.Add(this.radioNone);
            this.groupRatio.Controls.Add(this.text100Per);
            this.groupRatio.Controls.Add(this.check100Per);
            resources.ApplyResources(this.groupRatio, "groupRatio");
            this.groupRatio.Name = "groupRatio";
            this.groupRatio.TabStop = false;
            // 
            // txtL
            // 
            resources.ApplyResources(this.txtL, "txtL");
            this.txtL.Name = "txtL";
            this.txtL.Leave += new System.EventHandler(this.txtL_Leave);
            // 
            // txtKg
            // 
            resources.ApplyResources(this.txtKg, "txtKg");
            this.txtKg.Name = "txtKg";
            this.txtKg.Leave += new System.EventHandler(this.txtKg_Leave);
            // 
            // radioPerL
            // 
            resources.ApplyResources(this.radioPerL, "radioPerL");
            this.radioPerL.Name = "radioPerL";
            this.radioPerL.UseVisualStyleBackColor = true;
            // 
            // radioPerKg
            // 
            resources.ApplyResources(this.radioPerKg, "radioPerKg");
            this.radioPerKg.Name = "radioPerKg";
            this.radioPerKg.UseVisualStyleBackColor = true;
            // 
            // radioNone
            // 
            resources.ApplyResources(this.radioNone, "radioNone");
            this.radioNone.Checked = true;
            this.radioNone.Name = "radioNone";
            this.radioNone.TabStop = true;
            this.radioNone.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "*.mdb";
            // 
            // epKg
            // 
            this.epKg.ContainerControl = this;
            // 
            // epL
            // 
            this.epL.ContainerControl = this;
            // 
            // ep100Per
            // 
            this.ep100Per.ContainerControl = this;
            // 
            // FormEfficient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupRatio);
            this.Controls.Add(this.groupOther);
            this.Controls.Add(this.groupBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEfficient";
            this.Load += new System.EventHandler(this.FormEfficient_Load);
            this.groupBase.ResumeLayout(false);
            this.groupBase.PerformLayout();
            this.groupFilter.ResumeLayout(false);
            this.groupFilter.PerformLayout();
            this.groupOther.ResumeLayout(false);
            this.groupOther.PerformLayout();
            this.groupFilterOther.ResumeLayout(false);
            this.groupFilterOther.PerformLayout();
            this.groupRatio.ResumeLayout(false);
            this.groupRatio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epKg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ep100Per)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBase;
        private System.Windows.Forms.GroupBox groupOther;
        private System.Windows.Forms.GroupBox groupFilter;
        private System.Windows.Forms.Label labelAxisY;
        private System.Windows.Forms.ComboBox comboAxisY;
        private System.Windows.Forms.Label labelAxisX;
        private System.Windows.Forms.ComboBox comboAxisX;
        private System.Windows.Forms.Label labelCate2;
        private System.Windows.Forms.Label labelCate1;
        private System.Windows.Forms.Label labelProfileName;
        private System.Windows.Forms.ComboBox comboCate2;
        private System.Windows.Forms.ComboBox comboCate1;
        private System.Windows.Forms.ComboBox comboProfileName;
        private System.Windows.Forms.GroupBox groupFilterOther;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.TextBox textOtherCH;
        private System.Windows.Forms.RadioButton radioOtherCH;
        private System.Windows.Forms.RadioButton radioSelf;
        private System.Windows.Forms.Label labelAxisYOther;
        private System.Windows.Forms.ComboBox comboAxisYOther;
        private System.Windows.Forms.Label labelCate2Other;
        private System.Windows.Forms.Label labelCate1Other;
        private System.Windows.Forms.Label labelProfNameOther;
        private System.Windows.Forms.ComboBox comboCate2Other;
        private System.Windows.Forms.ComboBox comboCate1Other;
        private System.Windows.Forms.ComboBox comboProfNameOther;
        private System.Windows.Forms.CheckBox check100Per;
        private System.Windows.Forms.TextBox text100Per;
        private System.Windows.Forms.GroupBox groupRatio;
        private System.Windows.Forms.RadioButton radioNone;
        private System.Windows.Forms.RadioButton radioPerL;
        private System.Windows.Forms.RadioButton radioPerKg;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox txtL;
        private System.Windows.Forms.TextBox txtKg;
        private System.Windows.Forms.ErrorProvider epKg;
        private System.Windows.Forms.ErrorProvider epL;
        private System.Windows.Forms.ErrorProvider ep100Per;
    }
}
