namespace BxTestExec
{
    partial class GridSelect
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BxTestExec.GridSelect));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listHide = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listView = new System.Windows.Forms.ListBox();
            this.cmdHide = new System.Windows.Forms.Button();
            this.cmdAllHide = new System.Windows.Forms.Button();
            this.cmdView = new System.Windows.Forms.Button();
            this.cmdAllView = new System.Windows.Forms.Button();
            this.cmdUp = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmdDown = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoL = new System.Windows.Forms.RadioButton();
            this.rdoM = new System.Windows.Forms.RadioButton();
            this.rdoS = new System.Windows.Forms.RadioButton();
            this.monitorInit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listHide);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // listHide
            // 
            resources.ApplyResources(this.listHide, "listHide");
            this.listHide.FormattingEnabled = true;
            this.listHide.Name = "listHide";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listView);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            this.listView.FormattingEnabled = true;
            this.listView.Name = "listView";
            // 
            // cmdHide
            // 
            resources.ApplyResources(this.cmdHide, "cmdHide");
            this.cmdHide.Name = "cmdHide";
            this.cmdHide.UseVisualStyleBackColor = true;
            this.cmdHide.Click += new System.EventHandler(this.cmdHide_Click);
            // 
            // cmdAllHide
            // 
            resources.ApplyResources(this.cmdAllHide, "cmdAllHide");
            this.cmdAllHide.Name = "cmdAllHide";
            this.cmdAllHide.UseVisualStyleBackColor = true;
            this.cmdAllHide.Click += new System.EventHandler(this.cmdAllHide_Click);
            // 
            // cmdView
            // 
            resources.ApplyResources(this.cmdView, "cmdView");
            this.cmdView.Name = "cmdView";
            this.cmdView.UseVisualStyleBackColor = true;
            this.cmdView.Click += new System.EventHandler(this.cmdView_Click);
            // 
            // cmdAllView
            // 
            resources.ApplyResources(this.cmdAllView, "cmdAllView");
            this.cmdAllView.Name = "cmdAllView";
            this.cmdAllView.UseVisualStyleBackColor = true;
            this.cmdAllView.Click += new System.EventHandler(this.cmdAllView_Click);
            // 
            // cmdUp
            // 
            resources.ApplyResources(this.cmdUp, "cmdUp");
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "DownBlue.bmp");
            this.imageList1.Images.SetKeyName(1, "UpBlue.bmp");
            // 
            // cmdDown
            // 
            resources.ApplyResources(this.cmdDown, "cmdDown");
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoL);
            this.groupBox3.Controls.Add(this.rdoM);
            this.groupBox3.Controls.Add(this.rdoS);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rdoL
            // 
            resources.ApplyResources(this.rdoL, "rdoL");
            this.rdoL.Name = "rdoL";
            this.rdoL.UseVisualStyleBackColor = true;
            this.rdoL.Click += new System.EventHandler(this.rdoS_Click);
            // 
            // rdoM
            // 
            resources.ApplyResources(this.rdoM, "rdoM");
            this.rdoM.Name = "rdoM";
            this.rdoM.UseVisualStyleBackColor = true;
            this.rdoM.Click += new System.EventHandler(this.rdoS_Click);
            // 
            // rdoS
            // 
            resources.ApplyResources(this.rdoS, "rdoS");
            this.rdoS.Checked = true;
            this.rdoS.Name = "rdoS";
            this.rdoS.TabStop = true;
            this.rdoS.UseVisualStyleBackColor = true;
            this.rdoS.Click += new System.EventHandler(this.rdoS_Click);
            // 
            // monitorInit
            // 
            resources.ApplyResources(this.monitorInit, "monitorInit");
            this.monitorInit.Name = "monitorInit";
            this.monitorInit.UseVisualStyleBackColor = true;
            this.monitorInit.Click += new System.EventHandler(this.cmdInit_Click);
            // 
            // GridSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.monitorInit);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmdDown);
            this.Controls.Add(this.cmdUp);
            this.Controls.Add(this.cmdAllView);
            this.Controls.Add(this.cmdView);
            this.Controls.Add(this.cmdAllHide);
            this.Controls.Add(this.cmdHide);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "GridSelect";
            this.Load += new System.EventHandler(this.GridSelect_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox listView;
        private System.Windows.Forms.Button cmdHide;
        private System.Windows.Forms.Button cmdAllHide;
        private System.Windows.Forms.Button cmdView;
        private System.Windows.Forms.Button cmdAllView;
        private System.Windows.Forms.Button cmdUp;
        private System.Windows.Forms.Button cmdDown;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoL;
        private System.Windows.Forms.RadioButton rdoM;
        private System.Windows.Forms.RadioButton rdoS;
        private System.Windows.Forms.Button monitorInit;
        private System.Windows.Forms.ListBox listHide;
    }
}
