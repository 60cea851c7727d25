/*
 * A modal dialog for building a named list of IV combinations from the profile tab's current
 * waveform. Init must run first: it binds the read-only left grid to the waveform's points and the
 * right grid to the service's IvPoint.Combination list. Every add, remove, move and wizard run
 * goes through _Svc.IvPoint, and the binding source is then re-pointed and reset so the grid shows
 * the service's list again. Typed point numbers are checked against the waveform's point count,
 * and each accepted edit makes that row recompute its resistance. OK closes the dialog only with a
 * name and at least two combinations, after which the caller reads IvName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ConditionModel;
using ResultModel;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Iv;

namespace BxGraphViewer2.Gui.Analysis {
	public class FIvAnalysis : System.Windows.Forms.Form {
		private CGVSvc _Svc = null;
		/// <summary>
		/// The wizard dialog is created once with the form and reused for every run; Init passes it
		/// the common graph settings and the Y current axis color.
		/// </summary>
		private FIvAnalysisWizard _Wizard = new FIvAnalysisWizard();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private Button btnAddIvCombination;
		private Button btnUpIvCombination;
		private Button btnDownIvCombination;
		private TableLayoutPanel tableLayoutPanel2;
		private GroupBox grpCombination;
		private DataGridView gridIvCombination;
		private GroupBox grpFormula;
		private Button btnOk;
		private Button btnCancel;
		private TableLayoutPanel tableLayoutPanel3;
		private TableLayoutPanel tableLayoutPanel4;
		private FlowLayoutPanel flowLayoutPanel1;
		private BindingSource bsIvCombination;
		private Label label1;
		private Button btnRemoveIvCombination;
		protected DataGridView gridMaster;
		private BindingSource bsMaster;
		private DataGridViewTextBoxColumn sElapsedTimeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sVoltageDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sCurrentDataGridViewTextBoxColumn;
		private GroupBox grpMeas;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labName;
		private TextBox textName;
		private Button btnIvWizard;
		private DataGridViewTextBoxColumn dispOffDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dispOnDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn deltaVDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn iOnDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn rDataGridViewTextBoxColumn;

		public FIvAnalysis() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// With column generation off, rebinding to the service's list never adds columns
			// beyond the five designer columns bound to DispOff, DispOn, DeltaV, IOn and R.
			gridIvCombination.AutoGenerateColumns = false;
		}

		/// <summary>
		/// Read by the caller after the dialog closes; when it closed with OK, btnOk_Click has
		/// already rejected an empty name.
		/// </summary>
		public string IvName {
			get {
				return textName.Text;
			}
		}

		/// <summary>
		/// This must be called before the dialog is shown, because every handler reads _Svc.
		/// </summary>
		public void Init(CGVSvc svc) {
			_Svc = svc;
			_Wizard.Init(svc.Settings.GraphSettings.GraphCommon, svc.Settings.GraphSettings.ProfileAxisList.Y[DrawingEngine.EAxisType.Y_Current].Color);

			UpdateMaster();
			UpdateCombination();
		}

		private void UpdateMaster() {
			// UpdateMaster is called only from Init, so the master grid keeps showing the waveform
			// that was current when the dialog was initialised.
			bsMaster.DataSource = _Svc.ManagerList[EGraphPaneTabType.ProfileTab].Current.WaveData;
			bsMaster.ResetBindings(false);
		}

		private void UpdateCombination() {
			// Rebinding followed by ResetBindings(false) refreshes the rows after the service
			// changes the list in place.
			bsIvCombination.DataSource = _Svc.IvPoint.Combination;
			bsIvCombination.ResetBindings(false);
		}

		private void gridIvCombination_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
			// e.RowIndex is the first of e.RowCount consecutive new rows, so the loop counts
			// RowCount down while walking the index up; for example RowIndex 3 with RowCount 2
			// tints rows 3 and 4.
			int start_row_index = e.RowIndex;
			// Columns 0 and 1 (DispOff, DispOn) are the only editable ones, and each added row
			// gets them tinted.
			for(int i = e.RowCount; 0 < i; i--) {
				gridIvCombination[0, start_row_index].Style.BackColor = System.Drawing.Color.Beige;
				gridIvCombination[1, start_row_index].Style.BackColor = System.Drawing.Color.Beige;
				start_row_index++;
			}
		}

		private void btnAddIvCombination_Click(object sender, EventArgs e) {
			// Nothing is added while the profile has no recorded points.
			if (0 < bsMaster.Count) {
				int new_index;
				int old_index;
				if (null != gridIvCombination.CurrentCell) {
					// The new combination goes right below the current row, or at the top if
					// nothing is selected. The same index is then selected, so the cursor lands on
					// the new row.
					new_index = gridIvCombination.CurrentCell.RowIndex + 1;
					old_index = new_index;
				} else {
					new_index = 0;
					old_index = 0;
				}

				List<CIvCombination> list = new List<CIvCombination>();
				list.Add(new CIvCombination());
				_Svc.IvPoint.AddIvCombination(new_index, list, _Svc.ManagerList[EGraphPaneTabType.ProfileTab].Current.WaveData);

				bsIvCombination.DataSource = _Svc.IvPoint.Combination;
				bsIvCombination.ResetBindings(false);
				// For example, with the cursor on row 2 the blank combination is inserted at index
				// 3, and column 0 of row 3 becomes current after the reset.
				gridIvCombination.CurrentCell = gridIvCombination[0, old_index];
			}
		}

		private void btnRemoveIvCombination_Click(object sender, EventArgs e) {
			List<CIvCombination> selected_combinshion = new List<CIvCombination>();
			List<int> selected_row_idxs = new List<int>();
			// SelectedCells can hold several cells from one row, so rows are de-duplicated. The
			// objects are collected before removal because row indexes shift once items are gone.
			foreach (DataGridViewCell cell in gridIvCombination.SelectedCells) {
				if (-1 == selected_row_idxs.IndexOf(cell.RowIndex)) {
					selected_row_idxs.Add(cell.RowIndex);
					selected_combinshion.Add((CIvCombination)bsIvCombination[cell.RowIndex]);
				}
			}
			if (0 < selected_combinshion.Count) {
				// Removal is by object rather than index, so the order in which the cells were
				// selected does not matter.
				_Svc.IvPoint.RemoveIvCombination(selected_combinshion);
				bsIvCombination.DataSource = _Svc.IvPoint.Combination;
				bsIvCombination.ResetBindings(false);
			}
		}

		private void btnUpIvCombination_Click(object sender, EventArgs e) {
			if (null != gridIvCombination.CurrentCell) {
				int old_x = gridIvCombination.CurrentCell.ColumnIndex;
				int old_y = gridIvCombination.CurrentCell.RowIndex;
				// The service reports whether the move happened. The selection follows the row
				// only then, keeping its column.
				if (_Svc.IvPoint.UpIvCombination(old_y)) {
					bsIvCombination.DataSource = _Svc.IvPoint.Combination;
					bsIvCombination.ResetBindings(false);
					// After a true result the combination sits one index higher, so moving row 3
					// up selects row 2 in the same column.
					gridIvCombination.CurrentCell = gridIvCombination[old_x, old_y-1];
				}
			}
		}

		private void btnDownIvCombination_Click(object sender, EventArgs e) {
			if (null != gridIvCombination.CurrentCell) {
				int old_x = gridIvCombination.CurrentCell.ColumnIndex;
				int old_y = gridIvCombination.CurrentCell.RowIndex;
				if (_Svc.IvPoint.DownIvCombination(old_y)) {
					bsIvCombination.DataSource = _Svc.IvPoint.Combination;
					bsIvCombination.ResetBindings(false);
					// After a true result the combination sits one index lower, so moving row 3
					// down selects row 4 in the same column.
					gridIvCombination.CurrentCell = gridIvCombination[old_x, old_y+1];
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			// Edits already passed to _Svc.IvPoint are left as they are; this handler only sets
			// DialogResult, which closes the modal form.
			this.DialogResult = DialogResult.Cancel;			
		}

		private void btnOk_Click(object sender, EventArgs e) {
			// A name and at least two combinations are required before the dialog can close with
			// OK.
			if (2 > bsIvCombination.Count) {
				MessageBox.Show(ErrMsg.NOT_2_POINT_LESS_THAN);
				return;
			}
			if ("" == textName.Text) {
				MessageBox.Show(ErrMsg.NAME_BLANK);
				return;
			}
			// Setting DialogResult closes the modal form; the early returns above leave it open so
			// the user can correct the input.
			this.DialogResult = DialogResult.OK;			
		}

		private void gridIvCombination_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			// A RowIndex of -1 is the header, which has no combination behind it.
			if (0 <= e.RowIndex) {
				// CalcResistance runs on the row's bound CIvCombination with the current waveform
				// each time a committed edit changes a cell, and the other columns of the row read
				// from that same object.
				CIvCombination ivcomb = (CIvCombination)bsIvCombination[e.RowIndex];
				ivcomb.CalcResistance(_Svc.ManagerList[EGraphPaneTabType.ProfileTab].Current.WaveData);
			}
		}

		private void gridIvCombination_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			DataGridView dgv = (DataGridView)sender;

			// Don't try to validate the 'new row' until finished 
			// editing since there
			// is not any point in validating its initial value.
			if (e.RowIndex == dgv.NewRowIndex || !dgv.IsCurrentCellDirty) {
				return;
			}

			bool is_error = false;
			string error_msg = "";
			int i;
			// Text that is not an integer, including an empty cell or a number beyond the int
			// range, gets the OVER_DIGIT message instead of the range message.
			if (int.TryParse(e.FormattedValue.ToString(), out i)) {
				if (0 >= i || _Svc.ManagerList[EGraphPaneTabType.ProfileTab].Current.WaveData.Count < i) {
					// Point numbers are 1-based, so the accepted range is 1 to the waveform's
					// point count. For example, with 500 points, 0 and 501 are rejected and 500 is
					// accepted. CancelEdit puts the old value back, and e.Cancel keeps focus in
					// the cell.
					is_error = true;
					error_msg = ErrMsg.ENTER_DIGIT;
				}
			} else {
				is_error = true;
				error_msg = ErrMsg.OVER_DIGIT;
			}

			if (is_error) {
				MessageBox.Show(error_msg);
				dgv.CancelEdit();
				e.Cancel = true;
			}
		}

		private void gridIvCombination_CellValidated(object sender, DataGridViewCellEventArgs e) {
			DataGridView dgv = (DataGridView)sender;

			// ErrorText is cleared after each validated cell; this form reports errors with a
			// MessageBox rather than with row error text.
			dgv.Rows[e.RowIndex].ErrorText = null;
		}

		/// <summary>
		/// Both grids use this handler. The header shows RowIndex + 1, matching the 1-based point
		/// numbers typed into the combination grid, and the text is inset 4 px from the right.
		/// </summary>
		private void gridMaster_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
			DataGridView dgv = (DataGridView)sender;

			// RowBounds spans the whole row, so the width is cut to the header width, which keeps
			// the number inside the header column.
			Rectangle rect = new Rectangle(e.RowBounds.Location.X,
				e.RowBounds.Location.Y,
				dgv.RowHeadersWidth - 4,
				e.RowBounds.Height);

			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
				dgv.RowHeadersDefaultCellStyle.Font,
				rect,
				dgv.RowHeadersDefaultCellStyle.ForeColor,
				TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}

		private void btnIvWizard_Click(object sender, EventArgs e) {
			// The wizard runs only for a CV characteristic profile in CCC mode with a delta fixed
			// time of 0.1. Each failed check shows its own message and stops before the wizard
			// opens.
			if (!_Svc.IsCVChar()) {
				MessageBox.Show(ErrMsg.IV_WIZARD_NOT_IV);
				return;
			}

			B3kResultFile result = _Svc.GetCurrentResultData();
			ProfileCVCharateristic cv_profile = (ProfileCVCharateristic)result.ProfileContainer.Profile;
			if (cv_profile.GetCVCMode() != MelmeVo.enumCCCPPERCENT.CC) {
				MessageBox.Show(ErrMsg.IV_WIZARD_CAPACITY_STEP);
				return;
			}
			if (!cv_profile.GetProfileName().EnableSelectDeltaFixedTime) {
				MessageBox.Show(ErrMsg.IV_WIZARD_NOT_DELTA_FIXITED_TIME);
				return;
			}
			decimal tmp_dec = 0M;
			// The check compares decimal values, not text, so "0.10" parses to 0.10M and passes
			// like "0.1". Text that does not parse fails with the same message as a disabled fixed
			// time.
			if (!decimal.TryParse(cv_profile.GetProfileName().DeltaFixedTIme, out tmp_dec) || 0.1M != tmp_dec) {
				MessageBox.Show(ErrMsg.IV_WIZARD_NOT_DELTA_FIXITED_TIME);
				return;
			}

			if (DialogResult.OK == _Wizard.ShowDialog()) {
				// The wizard's Charge and Positive choices, the CV profile and the configured
				// current polarity go to the service together with the waveform; UpdateCombination
				// then rebinds the grid to the service's list. If the wizard is cancelled, the
				// combinations are left unchanged.
				_Svc.IvPoint.DoWizard(_Svc.ManagerList[EGraphPaneTabType.ProfileTab].Current.WaveData, cv_profile, _Wizard.Charge, _Wizard.Positive, _Svc.Settings.GraphSettings.GraphCommon.CurrentPolarity);

				UpdateCombination();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Components held in the designer container are disposed only when disposing is true,
			// and the base form is disposed in either case.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The master grid is read-only with full-row selection, the combination grid makes only
		/// its DeltaV, IOn and R columns read-only, and both grids use gridMaster_RowPostPaint to
		/// draw row numbers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIvAnalysis));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnAddIvCombination = new System.Windows.Forms.Button();
			this.btnUpIvCombination = new System.Windows.Forms.Button();
			this.btnDownIvCombination = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.gridIvCombination = new System.Windows.Forms.DataGridView();
			this.dispOffDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dispOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.deltaVDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.iOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsIvCombination = new System.Windows.Forms.BindingSource(this.components);
			this.btnRemoveIvCombination = new System.Windows.Forms.Button();
			this.btnIvWizard = new System.Windows.Forms.Button();
			this.grpCombination = new System.Windows.Forms.GroupBox();
			this.grpFormula = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.grpMeas = new System.Windows.Forms.GroupBox();
			this.gridMaster = new System.Windows.Forms.DataGridView();
			this.sElapsedTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sCurrentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsMaster = new System.Windows.Forms.BindingSource(this.components);
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridIvCombination)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsIvCombination)).BeginInit();
			this.grpCombination.SuspendLayout();
			this.grpFormula.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.grpMeas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMaster)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMaster)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "Add.bmp");
			this.imageList1.Images.SetKeyName(1, "UpBlue.bmp");
			this.imageList1.Images.SetKeyName(2, "DownBlue.bmp");
			this.imageList1.Images.SetKeyName(3, "Del.bmp");
			this.imageList1.Images.SetKeyName(4, "CVFill.bmp");
			// 
			// btnAddIvCombination
			// 
			resources.ApplyResources(this.btnAddIvCombination, "btnAddIvCombination");
			this.btnAddIvCombination.ImageList = this.imageList1;
			this.btnAddIvCombination.Name = "btnAddIvCombination";
			this.btnAddIvCombination.UseVisualStyleBackColor = true;
			this.btnAddIvCombination.Click += new System.EventHandler(this.btnAddIvCombination_Click);
			// 
			// btnUpIvCombination
			// 
			resources.ApplyResources(this.btnUpIvCombination, "btnUpIvCombination");
			this.btnUpIvCombination.ImageList = this.imageList1;
			this.btnUpIvCombination.Name = "btnUpIvCombination";
			this.btnUpIvCombination.UseVisualStyleBackColor = true;
			this.btnUpIvCombination.Click += new System.EventHandler(this.btnUpIvCombination_Click);
			// 
			// btnDownIvCombination
			// 
			resources.ApplyResources(this.btnDownIvCombination, "btnDownIvCombination");
			this.btnDownIvCombination.ImageList = this.imageList1;
			this.btnDownIvCombination.Name = "btnDownIvCombination";
			this.btnDownIvCombination.UseVisualStyleBackColor = true;
			this.btnDownIvCombination.Click += new System.EventHandler(this.btnDownIvCombination_Click);
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.gridIvCombination, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnAddIvCombination, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnDownIvCombination, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.btnUpIvCombination, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.btnRemoveIvCombination, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.btnIvWizard, 1, 4);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// gridIvCombination
			// 
			this.gridIvCombination.AllowUserToAddRows = false;
			this.gridIvCombination.AllowUserToDeleteRows = false;
			this.gridIvCombination.AutoGenerateColumns = false;
			this.gridIvCombination.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridIvCombination.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dispOffDataGridViewTextBoxColumn,
            this.dispOnDataGridViewTextBoxColumn,
            this.deltaVDataGridViewTextBoxColumn,
            this.iOnDataGridViewTextBoxColumn,
            this.rDataGridViewTextBoxColumn});
			this.gridIvCombination.DataSource = this.bsIvCombination;
			resources.ApplyResources(this.gridIvCombination, "gridIvCombination");
			this.gridIvCombination.Name = "gridIvCombination";
			this.tableLayoutPanel2.SetRowSpan(this.gridIvCombination, 5);
			this.gridIvCombination.RowTemplate.Height = 21;
			this.gridIvCombination.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridIvCombination_CellValueChanged);
			this.gridIvCombination.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridIvCombination_CellValidated);
			this.gridIvCombination.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridMaster_RowPostPaint);
			this.gridIvCombination.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridIvCombination_CellValidating);
			this.gridIvCombination.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridIvCombination_RowsAdded);
			// 
			// dispOffDataGridViewTextBoxColumn
			// 
			this.dispOffDataGridViewTextBoxColumn.DataPropertyName = "DispOff";
			resources.ApplyResources(this.dispOffDataGridViewTextBoxColumn, "dispOffDataGridViewTextBoxColumn");
			this.dispOffDataGridViewTextBoxColumn.Name = "dispOffDataGridViewTextBoxColumn";
			// 
			// dispOnDataGridViewTextBoxColumn
			// 
			this.dispOnDataGridViewTextBoxColumn.DataPropertyName = "DispOn";
			resources.ApplyResources(this.dispOnDataGridViewTextBoxColumn, "dispOnDataGridViewTextBoxColumn");
			this.dispOnDataGridViewTextBoxColumn.Name = "dispOnDataGridViewTextBoxColumn";
			// 
			// deltaVDataGridViewTextBoxColumn
			// 
			this.deltaVDataGridViewTextBoxColumn.DataPropertyName = "DeltaV";
			resources.ApplyResources(this.deltaVDataGridViewTextBoxColumn, "deltaVDataGridViewTextBoxColumn");
			this.deltaVDataGridViewTextBoxColumn.Name = "deltaVDataGridViewTextBoxColumn";
			this.deltaVDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// iOnDataGridViewTextBoxColumn
			// 
			this.iOnDataGridViewTextBoxColumn.DataPropertyName = "IOn";
			resources.ApplyResources(this.iOnDataGridViewTextBoxColumn, "iOnDataGridViewTextBoxColumn");
			this.iOnDataGridViewTextBoxColumn.Name = "iOnDataGridViewTextBoxColumn";
			this.iOnDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// rDataGridViewTextBoxColumn
			// 
			this.rDataGridViewTextBoxColumn.DataPropertyName = "R";
			resources.ApplyResources(this.rDataGridViewTextBoxColumn, "rDataGridViewTextBoxColumn");
			this.rDataGridViewTextBoxColumn.Name = "rDataGridViewTextBoxColumn";
			this.rDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// bsIvCombination
			// 
			this.bsIvCombination.DataSource = typeof(BxGraphViewer2.Svc.Iv.CIvCombination);
			// 
			// btnRemoveIvCombination
			// 
			resources.ApplyResources(this.btnRemoveIvCombination, "btnRemoveIvCombination");
			this.btnRemoveIvCombination.ImageList = this.imageList1;
			this.btnRemoveIvCombination.Name = "btnRemoveIvCombination";
			this.btnRemoveIvCombination.UseVisualStyleBackColor = true;
			this.btnRemoveIvCombination.Click += new System.EventHandler(this.btnRemoveIvCombination_Click);
			// 
			// btnIvWizard
			// 
			resources.ApplyResources(this.btnIvWizard, "btnIvWizard");
			this.btnIvWizard.ImageList = this.imageList1;
			this.btnIvWizard.Name = "btnIvWizard";
			this.btnIvWizard.UseVisualStyleBackColor = true;
			this.btnIvWizard.Click += new System.EventHandler(this.btnIvWizard_Click);
			// 
			// grpCombination
			// 
			this.grpCombination.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.grpCombination, "grpCombination");
			this.grpCombination.Name = "grpCombination";
			this.grpCombination.TabStop = false;
			// 
			// grpFormula
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.grpFormula, 2);
			this.grpFormula.Controls.Add(this.flowLayoutPanel1);
			resources.ApplyResources(this.grpFormula, "grpFormula");
			this.grpFormula.Name = "grpFormula";
			this.grpFormula.TabStop = false;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label1);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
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
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.grpCombination, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.grpFormula, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 5);
			this.tableLayoutPanel3.Controls.Add(this.grpMeas, 0, 4);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labName, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textName, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labName
			// 
			resources.ApplyResources(this.labName, "labName");
			this.labName.Name = "labName";
			// 
			// textName
			// 
			resources.ApplyResources(this.textName, "textName");
			this.textName.Name = "textName";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.btnOk, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnCancel, 1, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// grpMeas
			// 
			this.grpMeas.Controls.Add(this.gridMaster);
			resources.ApplyResources(this.grpMeas, "grpMeas");
			this.grpMeas.Name = "grpMeas";
			this.grpMeas.TabStop = false;
			// 
			// gridMaster
			// 
			this.gridMaster.AllowUserToAddRows = false;
			this.gridMaster.AllowUserToDeleteRows = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
			this.gridMaster.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.gridMaster.AutoGenerateColumns = false;
			this.gridMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sElapsedTimeDataGridViewTextBoxColumn,
            this.sVoltageDataGridViewTextBoxColumn,
            this.sCurrentDataGridViewTextBoxColumn});
			this.gridMaster.DataSource = this.bsMaster;
			resources.ApplyResources(this.gridMaster, "gridMaster");
			this.gridMaster.Name = "gridMaster";
			this.gridMaster.ReadOnly = true;
			this.gridMaster.RowTemplate.Height = 21;
			this.gridMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridMaster.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridMaster_RowPostPaint);
			// 
			// sElapsedTimeDataGridViewTextBoxColumn
			// 
			this.sElapsedTimeDataGridViewTextBoxColumn.DataPropertyName = "sElapsedTime";
			resources.ApplyResources(this.sElapsedTimeDataGridViewTextBoxColumn, "sElapsedTimeDataGridViewTextBoxColumn");
			this.sElapsedTimeDataGridViewTextBoxColumn.Name = "sElapsedTimeDataGridViewTextBoxColumn";
			this.sElapsedTimeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// sVoltageDataGridViewTextBoxColumn
			// 
			this.sVoltageDataGridViewTextBoxColumn.DataPropertyName = "sVoltage";
			resources.ApplyResources(this.sVoltageDataGridViewTextBoxColumn, "sVoltageDataGridViewTextBoxColumn");
			this.sVoltageDataGridViewTextBoxColumn.Name = "sVoltageDataGridViewTextBoxColumn";
			this.sVoltageDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// sCurrentDataGridViewTextBoxColumn
			// 
			this.sCurrentDataGridViewTextBoxColumn.DataPropertyName = "sCurrent";
			resources.ApplyResources(this.sCurrentDataGridViewTextBoxColumn, "sCurrentDataGridViewTextBoxColumn");
			this.sCurrentDataGridViewTextBoxColumn.Name = "sCurrentDataGridViewTextBoxColumn";
			this.sCurrentDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// bsMaster
			// 
			this.bsMaster.DataSource = typeof(BxGraphViewer2.DrawingEngine.WaveData.IWaveData);
			// 
			// FIvAnalysis
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FIvAnalysis";
			this.ShowIcon = false;
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridIvCombination)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsIvCombination)).EndInit();
			this.grpCombination.ResumeLayout(false);
			this.grpFormula.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.grpMeas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridMaster)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMaster)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
