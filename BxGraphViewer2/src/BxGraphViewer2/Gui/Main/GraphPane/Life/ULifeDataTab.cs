/*
 * A read-only grid that lists IWaveData items, one per row, in 22 text columns built in
 * InitializeComponent. Each column reads one property by name through the BindingSource bsLife.
 * The constructor must run first so the grid and columns exist. UpdateData then swaps the list
 * behind bsLife and rebinds the grid to it. A RowPostPaint handler writes a 1-based number into
 * each row header as that row paints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.Gui.Main.GraphPane.Life {
    /// <summary>
    /// Read-only grid with one row per IWaveData item. Row numbers are drawn into the row header
    /// after each row paints.
    /// </summary>
    public class ULifeDataTab : UserControl 
    {
        /// <summary>
        /// The controls do not exist until InitializeComponent runs, so every later member depends
        /// on it.
        /// </summary>
        public ULifeDataTab()
        {
            // Creates gridLife1, its columns and bsLife, and wires the RowPostPaint handler.
            InitializeComponent();
            // Set again after InitializeComponent so that binding IWaveData never adds a column
            // for each of its public properties. Only the 22 designer columns are shown.
            this.gridLife1.AutoGenerateColumns = false;
        }
        /// <summary>
        /// Binds data1 as the grid's row source. ResetBindings forces the grid to re-read every
        /// row, because a plain List raises no change events when its contents change. False means
        /// only the values changed, not the columns.
        /// </summary>
        public void UpdateData(List<IWaveData> data1, List<IWaveData> data2)
        {
            // The list itself is bound rather than a snapshot, so its row count decides how many
            // rows the grid shows. For example, three items give rows numbered 1 to 3.
            this.bsLife.DataSource = data1;
            // Done before the rebind below, so the grid binds to the BindingSource after it
            // already holds the new list.
            this.bsLife.ResetBindings(false);
            // Mono's grid keeps the column-to-property map it built for IWaveData, while the
            // binding then lists the properties of the items' own type; binding the grid again
            // rebuilds the map, so each column reads its own property.
            this.gridLife1.DataSource = null;
            // The null step matters. Assigning the same bsLife that is already set would be
            // treated as no change, and the column map would not be rebuilt.
            this.gridLife1.DataSource = this.bsLife;
        }
        /// <summary>
        /// 行番号の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridLife1_RowPostPaint(object sender,
            DataGridViewRowPostPaintEventArgs e)
        {
            //行ヘッダに行番号を出力する
            DataGridView dgv = (DataGridView)sender;
            // Four pixels narrower than the row header, so the right-aligned number keeps clear of
            // the header's right edge.
            Rectangle r = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dgv.RowHeadersWidth - 4,
                e.RowBounds.Height);
            // RowIndex is zero-based, so the first row shows 1.
            TextRenderer.DrawText(e.Graphics , (e.RowIndex + 1).ToString(),
                dgv.RowHeadersDefaultCellStyle.Font,
                r, dgv.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        #region アプリケーション プロパティ メソッド

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(Boolean disposing) {
            // components is the container that bsLife was created in, so disposing it also
            // disposes the binding source.
            if (disposing && components != null) {
                components.Dispose();
            }
            // Runs whatever the value of disposing is. The grid is released here as a child in
            // Controls, not through components.
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ULifeDataTab));
            this.gridLife1 = new System.Windows.Forms.DataGridView();
            this.sLifeIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeCycleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeAhDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeWhDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndCurrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndTempDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndSocDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndCellVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndCellUbVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndCellTempDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeAhRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeWhRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeTimeRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndVoltRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndCurrRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndTempRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndSocRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndCellVoltRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLifeEndCellTempRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsLife = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridLife1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLife)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLife1
            // 
            this.gridLife1.AllowUserToAddRows = false;
            this.gridLife1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.gridLife1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridLife1.AutoGenerateColumns = false;
            this.gridLife1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLife1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sLifeIndexDataGridViewTextBoxColumn,
            this.sLifeCycleDataGridViewTextBoxColumn,
            this.sLifeAhDataGridViewTextBoxColumn,
            this.sLifeWhDataGridViewTextBoxColumn,
            this.sLifeTimeDataGridViewTextBoxColumn,
            this.sLifeEndVoltDataGridViewTextBoxColumn,
            this.sLifeEndCurrDataGridViewTextBoxColumn,
            this.sLifeEndTempDataGridViewTextBoxColumn,
            this.sLifeEndSocDataGridViewTextBoxColumn,
            this.sLifeEndCellVoltDataGridViewTextBoxColumn,
            this.sLifeEndCellUbVoltDataGridViewTextBoxColumn,
            this.sLifeEndCellTempDataGridViewTextBoxColumn,
            this.sLifeAhRatioDataGridViewTextBoxColumn,
            this.sLifeWhRatioDataGridViewTextBoxColumn,
            this.sLifeTimeRatioDataGridViewTextBoxColumn,
            this.sLifeEndVoltRatioDataGridViewTextBoxColumn,
            this.sLifeEndCurrRatioDataGridViewTextBoxColumn,
            this.sLifeEndTempRatioDataGridViewTextBoxColumn,
            this.sLifeEndSocRatioDataGridViewTextBoxColumn,
            this.sLifeEndCellVoltRatioDataGridViewTextBoxColumn,
            this.sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn,
            this.sLifeEndCellTempRatioDataGridViewTextBoxColumn});
            this.gridLife1.DataSource = this.bsLife;
            resources.ApplyResources(this.gridLife1, "gridLife1");
            this.gridLife1.Name = "gridLife1";
            this.gridLife1.ReadOnly = true;
            this.gridLife1.RowTemplate.Height = 21;
            this.gridLife1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLife1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridLife1_RowPostPaint);
            // 
            // sLifeIndexDataGridViewTextBoxColumn
            // 
            this.sLifeIndexDataGridViewTextBoxColumn.DataPropertyName = "sLifeIndex";
            resources.ApplyResources(this.sLifeIndexDataGridViewTextBoxColumn, "sLifeIndexDataGridViewTextBoxColumn");
            this.sLifeIndexDataGridViewTextBoxColumn.Name = "sLifeIndexDataGridViewTextBoxColumn";
            this.sLifeIndexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeCycleDataGridViewTextBoxColumn
            // 
            this.sLifeCycleDataGridViewTextBoxColumn.DataPropertyName = "sLifeCycle";
            resources.ApplyResources(this.sLifeCycleDataGridViewTextBoxColumn, "sLifeCycleDataGridViewTextBoxColumn");
            this.sLifeCycleDataGridViewTextBoxColumn.Name = "sLifeCycleDataGridViewTextBoxColumn";
            this.sLifeCycleDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeAhDataGridViewTextBoxColumn
            // 
            this.sLifeAhDataGridViewTextBoxColumn.DataPropertyName = "sLifeAh";
            resources.ApplyResources(this.sLifeAhDataGridViewTextBoxColumn, "sLifeAhDataGridViewTextBoxColumn");
            this.sLifeAhDataGridViewTextBoxColumn.Name = "sLifeAhDataGridViewTextBoxColumn";
            this.sLifeAhDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeWhDataGridViewTextBoxColumn
            // 
            this.sLifeWhDataGridViewTextBoxColumn.DataPropertyName = "sLifeWh";
            resources.ApplyResources(this.sLifeWhDataGridViewTextBoxColumn, "sLifeWhDataGridViewTextBoxColumn");
            this.sLifeWhDataGridViewTextBoxColumn.Name = "sLifeWhDataGridViewTextBoxColumn";
            this.sLifeWhDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeTimeDataGridViewTextBoxColumn
            // 
            this.sLifeTimeDataGridViewTextBoxColumn.DataPropertyName = "sLifeTime";
            resources.ApplyResources(this.sLifeTimeDataGridViewTextBoxColumn, "sLifeTimeDataGridViewTextBoxColumn");
            this.sLifeTimeDataGridViewTextBoxColumn.Name = "sLifeTimeDataGridViewTextBoxColumn";
            this.sLifeTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndVoltDataGridViewTextBoxColumn
            // 
            this.sLifeEndVoltDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndVolt";
            resources.ApplyResources(this.sLifeEndVoltDataGridViewTextBoxColumn, "sLifeEndVoltDataGridViewTextBoxColumn");
            this.sLifeEndVoltDataGridViewTextBoxColumn.Name = "sLifeEndVoltDataGridViewTextBoxColumn";
            this.sLifeEndVoltDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndCurrDataGridViewTextBoxColumn
            // 
            this.sLifeEndCurrDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndCurr";
            resources.ApplyResources(this.sLifeEndCurrDataGridViewTextBoxColumn, "sLifeEndCurrDataGridViewTextBoxColumn");
            this.sLifeEndCurrDataGridViewTextBoxColumn.Name = "sLifeEndCurrDataGridViewTextBoxColumn";
            this.sLifeEndCurrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndTempDataGridViewTextBoxColumn
            // 
            this.sLifeEndTempDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndTemp";
            resources.ApplyResources(this.sLifeEndTempDataGridViewTextBoxColumn, "sLifeEndTempDataGridViewTextBoxColumn");
            this.sLifeEndTempDataGridViewTextBoxColumn.Name = "sLifeEndTempDataGridViewTextBoxColumn";
            this.sLifeEndTempDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndSocDataGridViewTextBoxColumn
            // 
            this.sLifeEndSocDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndSoc";
            resources.ApplyResources(this.sLifeEndSocDataGridViewTextBoxColumn, "sLifeEndSocDataGridViewTextBoxColumn");
            this.sLifeEndSocDataGridViewTextBoxColumn.Name = "sLifeEndSocDataGridViewTextBoxColumn";
            this.sLifeEndSocDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndCellVoltDataGridViewTextBoxColumn
            // 
            this.sLifeEndCellVoltDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndCellVolt";
            resources.ApplyResources(this.sLifeEndCellVoltDataGridViewTextBoxColumn, "sLifeEndCellVoltDataGridViewTextBoxColumn");
            this.sLifeEndCellVoltDataGridViewTextBoxColumn.Name = "sLifeEndCellVoltDataGridViewTextBoxColumn";
            this.sLifeEndCellVoltDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndCellUbVoltDataGridViewTextBoxColumn
            // 
            this.sLifeEndCellUbVoltDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndCellUbVolt";
            resources.ApplyResources(this.sLifeEndCellUbVoltDataGridViewTextBoxColumn, "sLifeEndCellUbVoltDataGridViewTextBoxColumn");
            this.sLifeEndCellUbVoltDataGridViewTextBoxColumn.Name = "sLifeEndCellUbVoltDataGridViewTextBoxColumn";
            this.sLifeEndCellUbVoltDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndCellTempDataGridViewTextBoxColumn
            // 
            this.sLifeEndCellTempDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndCellTemp";
            resources.ApplyResources(this.sLifeEndCellTempDataGridViewTextBoxColumn, "sLifeEndCellTempDataGridViewTextBoxColumn");
            this.sLifeEndCellTempDataGridViewTextBoxColumn.Name = "sLifeEndCellTempDataGridViewTextBoxColumn";
            this.sLifeEndCellTempDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeAhRatioDataGridViewTextBoxColumn
            // 
            this.sLifeAhRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeAhRatio";
            resources.ApplyResources(this.sLifeAhRatioDataGridViewTextBoxColumn, "sLifeAhRatioDataGridViewTextBoxColumn");
            this.sLifeAhRatioDataGridViewTextBoxColumn.Name = "sLifeAhRatioDataGridViewTextBoxColumn";
            this.sLifeAhRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeWhRatioDataGridViewTextBoxColumn
            // 
            this.sLifeWhRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeWhRatio";
            resources.ApplyResources(this.sLifeWhRatioDataGridViewTextBoxColumn, "sLifeWhRatioDataGridViewTextBoxColumn");
            this.sLifeWhRatioDataGridViewTextBoxColumn.Name = "sLifeWhRatioDataGridViewTextBoxColumn";
            this.sLifeWhRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeTimeRatioDataGridViewTextBoxColumn
            // 
            this.sLifeTimeRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeTimeRatio";
            resources.ApplyResources(this.sLifeTimeRatioDataGridViewTextBoxColumn, "sLifeTimeRatioDataGridViewTextBoxColumn");
            this.sLifeTimeRatioDataGridViewTextBoxColumn.Name = "sLifeTimeRatioDataGridViewTextBoxColumn";
            this.sLifeTimeRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndVoltRatioDataGridViewTextBoxColumn
            // 
            this.sLifeEndVoltRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndVoltRatio";
            resources.ApplyResources(this.sLifeEndVoltRatioDataGridViewTextBoxColumn, "sLifeEndVoltRatioDataGridViewTextBoxColumn");
            this.sLifeEndVoltRatioDataGridViewTextBoxColumn.Name = "sLifeEndVoltRatioDataGridViewTextBoxColumn";
            this.sLifeEndVoltRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndCurrRatioDataGridViewTextBoxColumn
            // 
            this.sLifeEndCurrRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndCurrRatio";
            resources.ApplyResources(this.sLifeEndCurrRatioDataGridViewTextBoxColumn, "sLifeEndCurrRatioDataGridViewTextBoxColumn");
            this.sLifeEndCurrRatioDataGridViewTextBoxColumn.Name = "sLifeEndCurrRatioDataGridViewTextBoxColumn";
            this.sLifeEndCurrRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndTempRatioDataGridViewTextBoxColumn
            // 
            this.sLifeEndTempRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndTempRatio";
            resources.ApplyResources(this.sLifeEndTempRatioDataGridViewTextBoxColumn, "sLifeEndTempRatioDataGridViewTextBoxColumn");
            this.sLifeEndTempRatioDataGridViewTextBoxColumn.Name = "sLifeEndTempRatioDataGridViewTextBoxColumn";
            this.sLifeEndTempRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndSocRatioDataGridViewTextBoxColumn
            // 
            this.sLifeEndSocRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndSocRatio";
            resources.ApplyResources(this.sLifeEndSocRatioDataGridViewTextBoxColumn, "sLifeEndSocRatioDataGridViewTextBoxColumn");
            this.sLifeEndSocRatioDataGridViewTextBoxColumn.Name = "sLifeEndSocRatioDataGridViewTextBoxColumn";
            this.sLifeEndSocRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndCellVoltRatioDataGridViewTextBoxColumn
            // 
            this.sLifeEndCellVoltRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndCellVoltRatio";
            resources.ApplyResources(this.sLifeEndCellVoltRatioDataGridViewTextBoxColumn, "sLifeEndCellVoltRatioDataGridViewTextBoxColumn");
            this.sLifeEndCellVoltRatioDataGridViewTextBoxColumn.Name = "sLifeEndCellVoltRatioDataGridViewTextBoxColumn";
            this.sLifeEndCellVoltRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn
            // 
            this.sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndCellUbVoltRatio";
            resources.ApplyResources(this.sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn, "sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn");
            this.sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn.Name = "sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn";
            this.sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sLifeEndCellTempRatioDataGridViewTextBoxColumn
            // 
            this.sLifeEndCellTempRatioDataGridViewTextBoxColumn.DataPropertyName = "sLifeEndCellTempRatio";
            resources.ApplyResources(this.sLifeEndCellTempRatioDataGridViewTextBoxColumn, "sLifeEndCellTempRatioDataGridViewTextBoxColumn");
            this.sLifeEndCellTempRatioDataGridViewTextBoxColumn.Name = "sLifeEndCellTempRatioDataGridViewTextBoxColumn";
            this.sLifeEndCellTempRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsLife
            // 
            this.bsLife.DataSource = typeof(BxGraphViewer2.DrawingEngine.WaveData.IWaveData);
            // 
            // ULifeDataTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridLife1);
            this.Name = "ULifeDataTab";
            ((System.ComponentModel.ISupportInitialize)(this.gridLife1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLife)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Owns bsLife, which is created with this container in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer types it to IWaveData so columns can be set up without data. At run time
        /// UpdateData gives it a real list.
        /// </summary>
        private BindingSource bsLife;
        /// <summary>
        /// Protected so derived tabs can reach the grid.
        /// </summary>
        protected DataGridView gridLife1;
        /// <summary>
        /// Each column binds by its DataPropertyName string. A property renamed on the data type
        /// leaves that column without a value.
        /// </summary>
        private DataGridViewTextBoxColumn sLifeIndexDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeCycleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeAhDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeWhDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndVoltDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndCurrDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndTempDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndSocDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndCellVoltDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndCellUbVoltDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndCellTempDataGridViewTextBoxColumn;
        /// <summary>
        /// The ten Ratio columns match, in the same order, the ten value columns from sLifeAh
        /// onward. On screen, columns appear in the order of the AddRange call, not the order of
        /// these fields.
        /// </summary>
        private DataGridViewTextBoxColumn sLifeAhRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeWhRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeTimeRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndVoltRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndCurrRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndTempRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndSocRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndCellVoltRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndCellUbVoltRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLifeEndCellTempRatioDataGridViewTextBoxColumn;
    }
        #endregion
    }
