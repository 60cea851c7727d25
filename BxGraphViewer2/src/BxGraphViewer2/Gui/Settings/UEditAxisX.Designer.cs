namespace BxGraphViewer2.Gui.Settings
{
    partial class UEditAxisX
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
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UEditAxisX));
            this.gridAxis = new System.Windows.Forms.DataGridView();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // gridAxis
            // 
            this.gridAxis.AllowUserToAddRows = false;
            this.gridAxis.AllowUserToDeleteRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.LightCyan;
            this.gridAxis.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.gridAxis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAxis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCaption,
            this.colAuto});
            resources.ApplyResources(this.gridAxis, "gridAxis");
            this.gridAxis.Name = "gridAxis";
            this.gridAxis.RowHeadersVisible = false;
            this.gridAxis.RowTemplate.Height = 21;
            this.gridAxis.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAxis_CellContentClick);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AllowFullOpen = false;
            // 
            // colCaption
            // 
            resources.ApplyResources(this.colCaption, "colCaption");
            this.colCaption.Name = "colCaption";
            this.colCaption.ReadOnly = true;
            this.colCaption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAuto
            // 
            resources.ApplyResources(this.colAuto, "colAuto");
            this.colAuto.Name = "colAuto";
            // 
            // UEditAxisX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridAxis);
            this.Name = "UEditAxisX";
            ((System.ComponentModel.ISupportInitialize)(this.gridAxis)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridAxis;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaption;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAuto;
    }
}
