namespace BxTestExec
{
    partial class UiCellMonitor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BxTestExec.UiCellMonitor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CellMonitorGridViewTextBox = new System.Windows.Forms.TextBox();
            this.dgvVolt = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpCellT = new System.Windows.Forms.GroupBox();
            this.dgvTemp = new System.Windows.Forms.DataGridView();
            this.grpCellV = new System.Windows.Forms.GroupBox();
            this.panelNone = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVolt)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpCellT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemp)).BeginInit();
            this.grpCellV.SuspendLayout();
            this.panelNone.SuspendLayout();
            this.SuspendLayout();
            // 
            // CellMonitorGridViewTextBox
            // 
            this.CellMonitorGridViewTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.CellMonitorGridViewTextBox, "CellMonitorGridViewTextBox");
            this.CellMonitorGridViewTextBox.Name = "CellMonitorGridViewTextBox";
            // 
            // dgvVolt
            // 
            this.dgvVolt.AllowUserToAddRows = false;
            this.dgvVolt.AllowUserToDeleteRows = false;
            this.dgvVolt.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVolt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvVolt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVolt.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dgvVolt, "dgvVolt");
            this.dgvVolt.Name = "dgvVolt";
            this.dgvVolt.ReadOnly = true;
            this.dgvVolt.RowHeadersVisible = false;
            this.dgvVolt.RowTemplate.Height = 21;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grpCellT, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpCellV, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grpCellT
            // 
            this.grpCellT.Controls.Add(this.dgvTemp);
            resources.ApplyResources(this.grpCellT, "grpCellT");
            this.grpCellT.Name = "grpCellT";
            this.grpCellT.TabStop = false;
            // 
            // dgvTemp
            // 
            this.dgvTemp.AllowUserToAddRows = false;
            this.dgvTemp.AllowUserToDeleteRows = false;
            this.dgvTemp.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTemp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvTemp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTemp.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dgvTemp, "dgvTemp");
            this.dgvTemp.Name = "dgvTemp";
            this.dgvTemp.ReadOnly = true;
            this.dgvTemp.RowHeadersVisible = false;
            this.dgvTemp.RowTemplate.Height = 21;
            // 
            // grpCellV
            // 
            this.grpCellV.Controls.Add(this.dgvVolt);
            resources.ApplyResources(this.grpCellV, "grpCellV");
            this.grpCellV.Name = "grpCellV";
            this.grpCellV.TabStop = false;
            // 
            // panelNone
            // 
            this.panelNone.Controls.Add(this.CellMonitorGridViewTextBox);
            resources.ApplyResources(this.panelNone, "panelNone");
            this.panelNone.Name = "panelNone";
            // 
            // UiCellMonitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelNone);
            this.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "UiCellMonitor";
            ((System.ComponentModel.ISupportInitialize)(this.dgvVolt)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpCellT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemp)).EndInit();
            this.grpCellV.ResumeLayout(false);
            this.panelNone.ResumeLayout(false);
            this.panelNone.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox CellMonitorGridViewTextBox;
        public System.Windows.Forms.DataGridView dgvVolt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.DataGridView dgvTemp;
        private System.Windows.Forms.GroupBox grpCellV;
        private System.Windows.Forms.GroupBox grpCellT;
        private System.Windows.Forms.Panel panelNone;
    }
}
