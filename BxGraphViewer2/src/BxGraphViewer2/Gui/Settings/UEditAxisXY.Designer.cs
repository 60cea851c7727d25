namespace BxGraphViewer2.Gui.Settings {
    partial class UEditAxisXY {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UEditAxisXY));
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.uiEditAxisX = new BxGraphViewer2.Gui.Settings.UEditAxisX();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.uiEditAxisY = new BxGraphViewer2.Gui.Settings.UEditAxisY();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.groupBox3, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.groupBox4, 1, 2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.uiEditAxisX);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // uiEditAxisX
            // 
            resources.ApplyResources(this.uiEditAxisX, "uiEditAxisX");
            this.uiEditAxisX.Name = "uiEditAxisX";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.uiEditAxisY);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // uiEditAxisY
            // 
            resources.ApplyResources(this.uiEditAxisY, "uiEditAxisY");
            this.uiEditAxisY.Name = "uiEditAxisY";
            // 
            // UEditAxisXY
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "UEditAxisXY";
            this.tableLayoutPanel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private UEditAxisX uiEditAxisX;
        private UEditAxisY uiEditAxisY;

    }
}
