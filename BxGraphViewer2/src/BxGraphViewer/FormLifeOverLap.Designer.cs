namespace BxGraphViewer
{
    partial class FormLifeOverLap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLifeOverLap));
            this.labelAxisX = new System.Windows.Forms.Label();
            this.comboAxisX = new System.Windows.Forms.ComboBox();
            this.comboAxisY1 = new System.Windows.Forms.ComboBox();
            this.labelAxisY1 = new System.Windows.Forms.Label();
            this.comboAxisY2 = new System.Windows.Forms.ComboBox();
            this.comboAxisY3 = new System.Windows.Forms.ComboBox();
            this.comboAxisY4 = new System.Windows.Forms.ComboBox();
            this.labelAxisY2 = new System.Windows.Forms.Label();
            this.labelAxisY3 = new System.Windows.Forms.Label();
            this.labelAxisY4 = new System.Windows.Forms.Label();
            this.groupFilter = new System.Windows.Forms.GroupBox();
            this.labelCate2 = new System.Windows.Forms.Label();
            this.comboCate2 = new System.Windows.Forms.ComboBox();
            this.labelCate1 = new System.Windows.Forms.Label();
            this.comboCate1 = new System.Windows.Forms.ComboBox();
            this.labelProfileName = new System.Windows.Forms.Label();
            this.comboProfileName = new System.Windows.Forms.ComboBox();
            this.labelMax = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.textMax = new System.Windows.Forms.TextBox();
            this.textMin = new System.Windows.Forms.TextBox();
            this.radioScope = new System.Windows.Forms.RadioButton();
            this.radioProfOverLap = new System.Windows.Forms.RadioButton();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label1Name = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.comboName = new System.Windows.Forms.ComboBox();
            this.labelSaveNo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.groupFilter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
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
            // 
            // comboAxisY1
            // 
            this.comboAxisY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAxisY1.FormattingEnabled = true;
            resources.ApplyResources(this.comboAxisY1, "comboAxisY1");
            this.comboAxisY1.Name = "comboAxisY1";
            // 
            // labelAxisY1
            // 
            resources.ApplyResources(this.labelAxisY1, "labelAxisY1");
            this.labelAxisY1.Name = "labelAxisY1";
            // 
            // comboAxisY2
            // 
            this.comboAxisY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAxisY2.FormattingEnabled = true;
            resources.ApplyResources(this.comboAxisY2, "comboAxisY2");
            this.comboAxisY2.Name = "comboAxisY2";
            // 
            // comboAxisY3
            // 
            this.comboAxisY3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAxisY3.FormattingEnabled = true;
            resources.ApplyResources(this.comboAxisY3, "comboAxisY3");
            this.comboAxisY3.Name = "comboAxisY3";
            // 
            // comboAxisY4
            // 
            this.comboAxisY4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAxisY4.FormattingEnabled = true;
            resources.ApplyResources(this.comboAxisY4, "comboAxisY4");
            this.comboAxisY4.Name = "comboAxisY4";
            // 
            // labelAxisY2
            // 
            resources.ApplyResources(this.labelAxisY2, "labelAxisY2");
            this.labelAxisY2.Name = "labelAxisY2";
            // 
            // labelAxisY3
            // 
            resources.ApplyResources(this.labelAxisY3, "labelAxisY3");
            this.labelAxisY3.Name = "labelAxisY3";
            // 
            // labelAxisY4
            // 
            resources.ApplyResources(this.labelAxisY4, "labelAxisY4");
            this.labelAxisY4.Name = "labelAxisY4";
            // 
            // groupFilter
            // 
            this.groupFilter.Controls.Add(this.labelCate2);
            this.groupFilter.Controls.Add(this.comboCate2);
            this.groupFilter.Controls.Add(this.labelCate1);
            this.groupFilter.Controls.Add(this.comboCate1);
            this.groupFilter.Controls.Add(this.labelProfileName);
            this.groupFilter.Controls.Add(this.comboProfileName);
            this.groupFilter.Controls.Add(this.labelMax);
            this.groupFilter.Controls.Add(this.labelMin);
            this.groupFilter.Controls.Add(this.textMax);
            this.groupFilter.Controls.Add(this.textMin);
            this.groupFilter.Controls.Add(this.radioScope);
            this.groupFilter.Controls.Add(this.radioProfOverLap);
            this.groupFilter.Controls.Add(this.radioAll);
            resources.ApplyResources(this.groupFilter, "groupFilter");
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.TabStop = false;
            // 
            // labelCate2
            // 
            resources.ApplyResources(this.labelCate2, "labelCate2");
            this.labelCate2.Name = "labelCate2";
            // 
            // comboCate2
            // 
            this.comboCate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCate2.FormattingEnabled = true;
            resources.ApplyResources(this.comboCate2, "comboCate2");
            this.comboCate2.Name = "comboCate2";
            // 
            // labelCate1
            // 
            resources.ApplyResources(this.labelCate1, "labelCate1");
            this.labelCate1.Name = "labelCate1";
            // 
            // comboCate1
            // 
            this.comboCate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCate1.FormattingEnabled = true;
            resources.ApplyResources(this.comboCate1, "comboCate1");
            this.comboCate1.Name = "comboCate1";
            // 
            // labelProfileName
            // 
            resources.ApplyResources(this.labelProfileName, "labelProfileName");
            this.labelProfileName.Name = "labelProfileName";
            // 
            // comboProfileName
            // 
            this.comboProfileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProfileName.FormattingEnabled = true;
            resources.ApplyResources(this.comboProfileName, "comboProfileName");
            this.comboProfileName.Name = "comboProfileName";
            // 
            // labelMax
            // 
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.Name = "labelMax";
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // textMax
            // 
            resources.ApplyResources(this.textMax, "textMax");
            this.textMax.Name = "textMax";
            // 
            // textMin
            // 
            resources.ApplyResources(this.textMin, "textMin");
            this.textMin.Name = "textMin";
            // 
            // radioScope
            // 
            resources.ApplyResources(this.radioScope, "radioScope");
            this.radioScope.Name = "radioScope";
            this.radioScope.UseVisualStyleBackColor = true;
            // 
            // radioProfOverLap
            // 
            resources.ApplyResources(this.radioProfOverLap, "radioProfOverLap");
            this.radioProfOverLap.Name = "radioProfOverLap";
            this.radioProfOverLap.UseVisualStyleBackColor = true;
            // 
            // radioAll
            // 
            resources.ApplyResources(this.radioAll, "radioAll");
            this.radioAll.Checked = true;
            this.radioAll.Name = "radioAll";
            this.radioAll.TabStop = true;
            this.radioAll.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            // label1Name
            // 
            resources.ApplyResources(this.label1Name, "label1Name");
            this.label1Name.Name = "label1Name";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // comboName
            // 
            this.comboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboName.FormattingEnabled = true;
            this.comboName.Items.AddRange(new object[] {
            resources.GetString("comboName.Items"),
            resources.GetString("comboName.Items1"),
            resources.GetString("comboName.Items2"),
            resources.GetString("comboName.Items3"),
            resources.GetString("comboName.Items4")});
            resources.ApplyResources(this.comboName, "comboName");
            this.comboName.Name = "comboName";
            this.comboName.SelectedIndexChanged += new System.EventHandler(this.comboName_SelectedIndexChanged);
            // 
            // labelSaveNo
            // 
            resources.ApplyResources(this.labelSaveNo, "labelSaveNo");
            this.labelSaveNo.Name = "labelSaveNo";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label1Name);
            this.groupBox1.Controls.Add(this.buttonSave);
            this.groupBox1.Controls.Add(this.labelSaveNo);
            this.groupBox1.Controls.Add(this.comboName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelAxisX);
            this.groupBox2.Controls.Add(this.comboAxisX);
            this.groupBox2.Controls.Add(this.comboAxisY1);
            this.groupBox2.Controls.Add(this.labelAxisY1);
            this.groupBox2.Controls.Add(this.comboAxisY2);
            this.groupBox2.Controls.Add(this.comboAxisY3);
            this.groupBox2.Controls.Add(this.comboAxisY4);
            this.groupBox2.Controls.Add(this.labelAxisY2);
            this.groupBox2.Controls.Add(this.labelAxisY3);
            this.groupBox2.Controls.Add(this.labelAxisY4);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3"),
            resources.GetString("comboBox1.Items4")});
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // FormLifeOverLap
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLifeOverLap";
            this.Load += new System.EventHandler(this.FormLifeOverLap_Load);
            this.groupFilter.ResumeLayout(false);
            this.groupFilter.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelAxisX;
        private System.Windows.Forms.ComboBox comboAxisX;
        private System.Windows.Forms.ComboBox comboAxisY1;
        private System.Windows.Forms.Label labelAxisY1;
        private System.Windows.Forms.ComboBox comboAxisY2;
        private System.Windows.Forms.ComboBox comboAxisY3;
        private System.Windows.Forms.ComboBox comboAxisY4;
        private System.Windows.Forms.Label labelAxisY2;
        private System.Windows.Forms.Label labelAxisY3;
        private System.Windows.Forms.Label labelAxisY4;
        private System.Windows.Forms.GroupBox groupFilter;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.TextBox textMax;
        private System.Windows.Forms.TextBox textMin;
        private System.Windows.Forms.RadioButton radioScope;
        private System.Windows.Forms.RadioButton radioProfOverLap;
        private System.Windows.Forms.RadioButton radioAll;
        private System.Windows.Forms.Label labelProfileName;
        private System.Windows.Forms.ComboBox comboProfileName;
        private System.Windows.Forms.ComboBox comboCate1;
        private System.Windows.Forms.Label labelCate1;
        private System.Windows.Forms.ComboBox comboCate2;
        private System.Windows.Forms.Label labelCate2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label1Name;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.ComboBox comboName;
        private System.Windows.Forms.Label labelSaveNo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
