namespace BxGraphViewer2.Gui.Analysis {
    partial class FIvAnalysisWizard {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIvAnalysisWizard));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPolarity = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rdCharge = new System.Windows.Forms.RadioButton();
            this.rdDischarge = new System.Windows.Forms.RadioButton();
            this.grpSamplingPointOn = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rdFistOnPeriod = new System.Windows.Forms.RadioButton();
            this.rdLastOnPeriod = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.grpSamplingPointOff = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.rdLastOffPeriod = new System.Windows.Forms.RadioButton();
            this.grpExample = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labDescription = new System.Windows.Forms.Label();
            this.tableLayoutPanel4.SuspendLayout();
            this.grpPolarity.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpSamplingPointOn.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpSamplingPointOff.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.grpExample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 3);
            this.tableLayoutPanel4.Controls.Add(this.btnOk, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpPolarity
            // 
            this.grpPolarity.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.grpPolarity, "grpPolarity");
            this.grpPolarity.Name = "grpPolarity";
            this.grpPolarity.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rdCharge, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rdDischarge, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // rdCharge
            // 
            resources.ApplyResources(this.rdCharge, "rdCharge");
            this.rdCharge.Checked = true;
            this.rdCharge.Name = "rdCharge";
            this.rdCharge.TabStop = true;
            this.rdCharge.UseVisualStyleBackColor = true;
            this.rdCharge.CheckedChanged += new System.EventHandler(this.rdCharge_CheckedChanged);
            // 
            // rdDischarge
            // 
            resources.ApplyResources(this.rdDischarge, "rdDischarge");
            this.rdDischarge.Name = "rdDischarge";
            this.rdDischarge.UseVisualStyleBackColor = true;
            // 
            // grpSamplingPointOn
            // 
            this.grpSamplingPointOn.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.grpSamplingPointOn, "grpSamplingPointOn");
            this.grpSamplingPointOn.Name = "grpSamplingPointOn";
            this.grpSamplingPointOn.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.rdFistOnPeriod, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.rdLastOnPeriod, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rdFistOnPeriod
            // 
            resources.ApplyResources(this.rdFistOnPeriod, "rdFistOnPeriod");
            this.rdFistOnPeriod.Checked = true;
            this.rdFistOnPeriod.Name = "rdFistOnPeriod";
            this.rdFistOnPeriod.TabStop = true;
            this.rdFistOnPeriod.UseVisualStyleBackColor = true;
            this.rdFistOnPeriod.CheckedChanged += new System.EventHandler(this.rdPositive_CheckedChanged);
            // 
            // rdLastOnPeriod
            // 
            resources.ApplyResources(this.rdLastOnPeriod, "rdLastOnPeriod");
            this.rdLastOnPeriod.Name = "rdLastOnPeriod";
            this.rdLastOnPeriod.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.grpPolarity, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.grpSamplingPointOff, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.grpSamplingPointOn, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.grpExample, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labDescription, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // grpSamplingPointOff
            // 
            this.grpSamplingPointOff.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.grpSamplingPointOff, "grpSamplingPointOff");
            this.grpSamplingPointOff.Name = "grpSamplingPointOff";
            this.grpSamplingPointOff.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.rdLastOffPeriod, 1, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // rdLastOffPeriod
            // 
            resources.ApplyResources(this.rdLastOffPeriod, "rdLastOffPeriod");
            this.rdLastOffPeriod.Checked = true;
            this.rdLastOffPeriod.Name = "rdLastOffPeriod";
            this.rdLastOffPeriod.TabStop = true;
            this.rdLastOffPeriod.UseVisualStyleBackColor = true;
            // 
            // grpExample
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.grpExample, 2);
            this.grpExample.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.grpExample, "grpExample");
            this.grpExample.Name = "grpExample";
            this.tableLayoutPanel3.SetRowSpan(this.grpExample, 4);
            this.grpExample.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Resize += new System.EventHandler(this.pictureBox1_Resize);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // labDescription
            // 
            resources.ApplyResources(this.labDescription, "labDescription");
            this.tableLayoutPanel3.SetColumnSpan(this.labDescription, 3);
            this.labDescription.Name = "labDescription";
            // 
            // FIvAnalysisWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FIvAnalysisWizard";
            this.ShowIcon = false;
            this.tableLayoutPanel4.ResumeLayout(false);
            this.grpPolarity.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpSamplingPointOn.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grpSamplingPointOff.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.grpExample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpPolarity;
        private System.Windows.Forms.RadioButton rdDischarge;
        private System.Windows.Forms.RadioButton rdCharge;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpSamplingPointOn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton rdFistOnPeriod;
        private System.Windows.Forms.RadioButton rdLastOnPeriod;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grpSamplingPointOff;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.RadioButton rdLastOffPeriod;
        private System.Windows.Forms.GroupBox grpExample;
        private System.Windows.Forms.Label labDescription;
    }
}
