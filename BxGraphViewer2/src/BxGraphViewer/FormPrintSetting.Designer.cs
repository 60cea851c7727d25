namespace BxGraphViewer
{
    partial class FormPrintSetting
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrintSetting));
            this.groupWave = new System.Windows.Forms.GroupBox();
            this.radioEff = new System.Windows.Forms.RadioButton();
            this.radioWaveLife = new System.Windows.Forms.RadioButton();
            this.radioWaveVI = new System.Windows.Forms.RadioButton();
            this.radioWave2Profile = new System.Windows.Forms.RadioButton();
            this.radioWaveProfile = new System.Windows.Forms.RadioButton();
            this.groupData = new System.Windows.Forms.GroupBox();
            this.checkDataCondition = new System.Windows.Forms.CheckBox();
            this.checkDataInfo = new System.Windows.Forms.CheckBox();
            this.checkBW = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupWave.SuspendLayout();
            this.groupData.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupWave
            // 
            this.groupWave.Controls.Add(this.radioEff);
            this.groupWave.Controls.Add(this.radioWaveLife);
            this.groupWave.Controls.Add(this.radioWaveVI);
            this.groupWave.Controls.Add(this.radioWave2Profile);
            this.groupWave.Controls.Add(this.radioWaveProfile);
            resources.ApplyResources(this.groupWave, "groupWave");
            this.groupWave.Name = "groupWave";
            this.groupWave.TabStop = false;
            // 
            // radioEff
            // 
            resources.ApplyResources(this.radioEff, "radioEff");
            this.radioEff.Name = "radioEff";
            this.radioEff.TabStop = true;
            this.radioEff.UseVisualStyleBackColor = true;
            // 
            // radioWaveLife
            // 
            resources.ApplyResources(this.radioWaveLife, "radioWaveLife");
            this.radioWaveLife.Name = "radioWaveLife";
            this.radioWaveLife.TabStop = true;
            this.radioWaveLife.UseVisualStyleBackColor = true;
            // 
            // radioWaveVI
            // 
            resources.ApplyResources(this.radioWaveVI, "radioWaveVI");
            this.radioWaveVI.Name = "radioWaveVI";
            this.radioWaveVI.TabStop = true;
            this.radioWaveVI.UseVisualStyleBackColor = true;
            // 
            // radioWave2Profile
            // 
            resources.ApplyResources(this.radioWave2Profile, "radioWave2Profile");
            this.radioWave2Profile.Name = "radioWave2Profile";
            this.radioWave2Profile.TabStop = true;
            this.radioWave2Profile.UseVisualStyleBackColor = true;
            // 
            // radioWaveProfile
            // 
            resources.ApplyResources(this.radioWaveProfile, "radioWaveProfile");
            this.radioWaveProfile.Name = "radioWaveProfile";
            this.radioWaveProfile.TabStop = true;
            this.radioWaveProfile.UseVisualStyleBackColor = true;
            // 
            // groupData
            // 
            this.groupData.Controls.Add(this.checkDataCondition);
            resources.ApplyResources(this.groupData, "groupData");
            this.groupData.Name = "groupData";
            this.groupData.TabStop = false;
            // 
            // checkDataCondition
            // 
            resources.ApplyResources(this.checkDataCondition, "checkDataCondition");
            this.checkDataCondition.Name = "checkDataCondition";
            this.checkDataCondition.UseVisualStyleBackColor = true;
            // 
            // checkDataInfo
            // 
            resources.ApplyResources(this.checkDataInfo, "checkDataInfo");
            this.checkDataInfo.Checked = true;
            this.checkDataInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDataInfo.Name = "checkDataInfo";
            this.checkDataInfo.UseVisualStyleBackColor = true;
            // 
            // checkBW
            // 
            resources.ApplyResources(this.checkBW, "checkBW");
            this.checkBW.Name = "checkBW";
            this.checkBW.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonCancel_MouseClick);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormPrintSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkDataInfo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBW);
            this.Controls.Add(this.groupData);
            this.Controls.Add(this.groupWave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintSetting";
            this.groupWave.ResumeLayout(false);
            this.groupWave.PerformLayout();
            this.groupData.ResumeLayout(false);
            this.groupData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupWave;
        private System.Windows.Forms.RadioButton radioWaveLife;
        private System.Windows.Forms.RadioButton radioWaveVI;
        private System.Windows.Forms.RadioButton radioWave2Profile;
        private System.Windows.Forms.RadioButton radioWaveProfile;
        private System.Windows.Forms.GroupBox groupData;
        private System.Windows.Forms.CheckBox checkDataInfo;
        private System.Windows.Forms.CheckBox checkDataCondition;
        private System.Windows.Forms.CheckBox checkBW;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RadioButton radioEff;
    }
}
