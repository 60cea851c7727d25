namespace BxGraphViewer2.Gui.Settings
{
    partial class UEditAxisY
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UEditAxisY));
            this.gridAxis = new System.Windows.Forms.DataGridView();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colColor = new System.Windows.Forms.DataGridViewImageColumn();
            this.colZoomPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colAuto,
            this.colColor,
            this.colZoomPoint});
            resources.ApplyResources(this.gridAxis, "gridAxis");
            this.gridAxis.Name = "gridAxis";
            this.gridAxis.RowHeadersVisible = false;
            this.gridAxis.RowTemplate.Height = 21;
            this.gridAxis.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAxis_CellEndEdit);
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
            // colColor
            // 
            this.colColor.FillWeight = 50F;
            resources.ApplyResources(this.colColor, "colColor");
            this.colColor.Name = "colColor";
            this.colColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colZoomPoint
            // 
            resources.ApplyResources(this.colZoomPoint, "colZoomPoint");
            this.colZoomPoint.Name = "colZoomPoint";
            this.colZoomPoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UEditAxisY
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridAxis);
            this.Name = "UEditAxisY";
            ((System.ComponentModel.ISupportInitialize)(this.gridAxis)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridAxis;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaption;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAuto;
        private System.Windows.Forms.DataGridViewImageColumn colColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZoomPoint;
    }
}
