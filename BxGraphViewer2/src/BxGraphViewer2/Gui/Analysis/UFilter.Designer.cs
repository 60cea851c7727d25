namespace BxGraphViewer2.Gui.Analysis {
    partial class UFilter {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UFilter));
            this.labelMax = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.labelCate2 = new System.Windows.Forms.Label();
            this.radioScope = new System.Windows.Forms.RadioButton();
            this.comboCate2 = new System.Windows.Forms.ComboBox();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.labelCate1 = new System.Windows.Forms.Label();
            this.labelProfileName = new System.Windows.Forms.Label();
            this.comboCate1 = new System.Windows.Forms.ComboBox();
            this.comboProfileName = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.numMin = new System.Windows.Forms.NumericUpDown();
            this.numMax = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMax
            // 
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.Name = "labelMax";
            // 
            // txtCount
            // 
            resources.ApplyResources(this.txtCount, "txtCount");
            this.txtCount.Name = "txtCount";
            this.txtCount.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // labelCate2
            // 
            resources.ApplyResources(this.labelCate2, "labelCate2");
            this.labelCate2.Name = "labelCate2";
            // 
            // radioScope
            // 
            resources.ApplyResources(this.radioScope, "radioScope");
            this.radioScope.Name = "radioScope";
            this.radioScope.UseVisualStyleBackColor = true;
            // 
            // comboCate2
            // 
            resources.ApplyResources(this.comboCate2, "comboCate2");
            this.comboCate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCate2.FormattingEnabled = true;
            this.comboCate2.Name = "comboCate2";
            this.comboCate2.SelectedIndexChanged += new System.EventHandler(this.comboProfileName_SelectedIndexChanged);
            // 
            // radioAll
            // 
            resources.ApplyResources(this.radioAll, "radioAll");
            this.radioAll.Checked = true;
            this.radioAll.Name = "radioAll";
            this.radioAll.TabStop = true;
            this.radioAll.UseVisualStyleBackColor = true;
            this.radioAll.CheckedChanged += new System.EventHandler(this.radioAll_CheckedChanged);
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
            // comboCate1
            // 
            resources.ApplyResources(this.comboCate1, "comboCate1");
            this.comboCate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCate1.FormattingEnabled = true;
            this.comboCate1.Name = "comboCate1";
            this.comboCate1.SelectedIndexChanged += new System.EventHandler(this.comboProfileName_SelectedIndexChanged);
            // 
            // comboProfileName
            // 
            resources.ApplyResources(this.comboProfileName, "comboProfileName");
            this.comboProfileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProfileName.FormattingEnabled = true;
            this.comboProfileName.Name = "comboProfileName";
            this.comboProfileName.SelectedIndexChanged += new System.EventHandler(this.comboProfileName_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.radioScope, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.numMin, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMin, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.numMax, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMax, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboProfileName, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelProfileName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCate1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboCate1, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelCate2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboCate2, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtCount, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // numMin
            // 
            resources.ApplyResources(this.numMin, "numMin");
            this.numMin.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numMin.Name = "numMin";
            this.numMin.ValueChanged += new System.EventHandler(this.numMin_ValueChanged);
            // 
            // numMax
            // 
            resources.ApplyResources(this.numMax, "numMax");
            this.numMax.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMax.Name = "numMax";
            this.numMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMax.ValueChanged += new System.EventHandler(this.numMin_ValueChanged);
            // 
            // UFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UFilter";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Label labelCate2;
        private System.Windows.Forms.RadioButton radioScope;
        private System.Windows.Forms.ComboBox comboCate2;
        private System.Windows.Forms.RadioButton radioAll;
        private System.Windows.Forms.Label labelCate1;
        private System.Windows.Forms.Label labelProfileName;
        private System.Windows.Forms.ComboBox comboCate1;
        private System.Windows.Forms.ComboBox comboProfileName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.NumericUpDown numMin;
        private System.Windows.Forms.NumericUpDown numMax;

    }
}
