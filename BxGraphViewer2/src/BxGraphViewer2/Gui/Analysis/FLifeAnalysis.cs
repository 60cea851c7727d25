/*
 * Lets the user pick cycles for a life analysis, taking them either from the current project or
 * from another .BPCL3 result file. The dialog also takes a base cycle, a name and a capacity
 * value. Svc must be set before the form loads, because Load starts ChangeProject, which reads the
 * cached settings. ChangeProject chooses the data, re-initialises uFilter and calls
 * ChangeCapacity. The filter's ConditionChanged event then refills the base-cycle combo. The
 * fields _Backup, _Data, _Mass and _Volume carry the selection between handlers, and the dialog
 * exposes the result through Data, Volume, Mass, BaseCycle, LifeName and CreateSqlLifeOther after
 * OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ResultModel;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.Svc;

namespace BxGraphViewer2.Gui.Analysis
{
    public class FLifeAnalysis : Form
    {
        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private OpenFileDialog openBPCL3;
        private TableLayoutPanel tableLayoutPanel3;
        private Label labelOtherUnit;
        private TextBox textOtherVolume;
        private GroupBox grpOtherFilter;
        /// <summary>
        /// Its CycleList feeds both the base-cycle combo and the two-cycle check in buttonOK_Click.
        /// </summary>
        private UFilter uFilter;
        private TableLayoutPanel tableLayoutPanel4;
        private TextBox textOtherCH;
        private RadioButton rdCurrent;
        private RadioButton rdOther;
        private Button buttonSelect;
        private ComboBox comboCycleNo;
        private GroupBox grpUnitofCapacity;
        private GroupBox grpRatio;
        private Label labelBaseCycleNo;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label labName;
        private TextBox textName;

        private CGVSvc _Svc;
        private CGraphCommon _Settings;
        /// <summary>
        /// The current project, cached from Svc; ChangeProject copies it into _Data when rdCurrent
        /// is checked.
        /// </summary>
        private LifeData _BaseData;
        /// <summary>
        /// Either _BaseData or a LifeData opened from textOtherCH by ChangeProject.
        /// </summary>
        private LifeData _Data;
        /// <summary>
        /// Set by ChangeCapacity on each project change and overwritten by
        /// textOtherVolume_Validated for the L unit.
        /// </summary>
        private float _Volume;
        private float _Mass;

        /// <summary>
        /// Makes the Load handler initialise only on the first Load event.
        /// </summary>
        private bool _Start = true;
        /// <summary>
        /// Path of the last other file loaded; an empty value forces the next ChangeProject to
        /// reopen the file.
        /// </summary>
        private string _Backup = "";
        /// <summary>
        /// A single engine created with the dialog, used for every other file ChangeProject opens
        /// and exposed through DbE.
        /// </summary>
        private dao.DBEngine _DbE = new dao.DBEngineClass();

        public FLifeAnalysis()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and texts come from resources, and the event hookups here connect the handlers.
        /// rdCurrent has no handler of its own. Both radio buttons share tableLayoutPanel4, so
        /// checking either one toggles rdOther, and rdOther_CheckedChanged handles both directions.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FLifeAnalysis));
            buttonOK = new Button();
            buttonCancel = new Button();
            openBPCL3 = new OpenFileDialog();
            tableLayoutPanel3 = new TableLayoutPanel();
            labelOtherUnit = new Label();
            textOtherVolume = new TextBox();
            grpOtherFilter = new GroupBox();
            uFilter = new UFilter();
            tableLayoutPanel4 = new TableLayoutPanel();
            grpRatio = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            labelBaseCycleNo = new Label();
            comboCycleNo = new ComboBox();
            textOtherCH = new TextBox();
            grpUnitofCapacity = new GroupBox();
            rdCurrent = new RadioButton();
            rdOther = new RadioButton();
            buttonSelect = new Button();
            tableLayoutPanel2 = new TableLayoutPanel();
            labName = new Label();
            textName = new TextBox();
            tableLayoutPanel3.SuspendLayout();
            grpOtherFilter.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            grpRatio.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            grpUnitofCapacity.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // buttonOK
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // buttonCancel
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // openBPCL3
            openBPCL3.FileName = "*.BPCL3";
            resources.ApplyResources(openBPCL3, "openBPCL3");
            // tableLayoutPanel3
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(labelOtherUnit, 1, 0);
            tableLayoutPanel3.Controls.Add(textOtherVolume, 0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // labelOtherUnit
            resources.ApplyResources(labelOtherUnit, "labelOtherUnit");
            labelOtherUnit.Name = "labelOtherUnit";
            // textOtherVolume
            resources.ApplyResources(textOtherVolume, "textOtherVolume");
            textOtherVolume.Name = "textOtherVolume";
            textOtherVolume.Validated += new EventHandler(textOtherVolume_Validated);
            textOtherVolume.Validating += new CancelEventHandler(textOtherVolume_Validating);
            // grpOtherFilter
            grpOtherFilter.Controls.Add(uFilter);
            resources.ApplyResources(grpOtherFilter, "grpOtherFilter");
            grpOtherFilter.Name = "grpOtherFilter";
            tableLayoutPanel4.SetRowSpan(grpOtherFilter, 3);
            grpOtherFilter.TabStop = false;
            // uFilter
            resources.ApplyResources(uFilter, "uFilter");
            uFilter.Name = "uFilter";
            uFilter.ConditionChanged += new EventHandler(uiOtherFilter_ConditionChanged);
            // tableLayoutPanel4
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(grpRatio, 1, 7);
            tableLayoutPanel4.Controls.Add(textOtherCH, 0, 4);
            tableLayoutPanel4.Controls.Add(grpUnitofCapacity, 1, 6);
            tableLayoutPanel4.Controls.Add(rdCurrent, 0, 2);
            tableLayoutPanel4.Controls.Add(grpOtherFilter, 0, 6);
            tableLayoutPanel4.Controls.Add(rdOther, 0, 3);
            tableLayoutPanel4.Controls.Add(buttonSelect, 2, 4);
            tableLayoutPanel4.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // grpRatio
            tableLayoutPanel4.SetColumnSpan(grpRatio, 2);
            grpRatio.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(grpRatio, "grpRatio");
            grpRatio.Name = "grpRatio";
            grpRatio.TabStop = false;
            // tableLayoutPanel1
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(labelBaseCycleNo, 0, 0);
            tableLayoutPanel1.Controls.Add(comboCycleNo, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // labelBaseCycleNo
            resources.ApplyResources(labelBaseCycleNo, "labelBaseCycleNo");
            labelBaseCycleNo.Name = "labelBaseCycleNo";
            // comboCycleNo
            resources.ApplyResources(comboCycleNo, "comboCycleNo");
            comboCycleNo.DropDownStyle = ComboBoxStyle.DropDownList;
            comboCycleNo.FormattingEnabled = true;
            comboCycleNo.Name = "comboCycleNo";
            // textOtherCH
            resources.ApplyResources(textOtherCH, "textOtherCH");
            tableLayoutPanel4.SetColumnSpan(textOtherCH, 2);
            textOtherCH.Name = "textOtherCH";
            textOtherCH.Validated += new EventHandler(textOtherCH_Validated);
            textOtherCH.Validating += new CancelEventHandler(textOtherCH_Validating);
            // grpUnitofCapacity
            tableLayoutPanel4.SetColumnSpan(grpUnitofCapacity, 2);
            grpUnitofCapacity.Controls.Add(tableLayoutPanel3);
            resources.ApplyResources(grpUnitofCapacity, "grpUnitofCapacity");
            grpUnitofCapacity.Name = "grpUnitofCapacity";
            grpUnitofCapacity.TabStop = false;
            // rdCurrent
            resources.ApplyResources(rdCurrent, "rdCurrent");
            rdCurrent.Checked = true;
            rdCurrent.Name = "rdCurrent";
            rdCurrent.TabStop = true;
            rdCurrent.UseVisualStyleBackColor = true;
            // rdOther
            resources.ApplyResources(rdOther, "rdOther");
            rdOther.Name = "rdOther";
            rdOther.UseVisualStyleBackColor = true;
            rdOther.CheckedChanged += new EventHandler(rdOther_CheckedChanged);
            // buttonSelect
            resources.ApplyResources(buttonSelect, "buttonSelect");
            buttonSelect.Name = "buttonSelect";
            buttonSelect.UseVisualStyleBackColor = true;
            buttonSelect.Click += new EventHandler(buttonSelect_Click);
            // tableLayoutPanel2
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel4.SetColumnSpan(tableLayoutPanel2, 2);
            tableLayoutPanel2.Controls.Add(labName, 0, 0);
            tableLayoutPanel2.Controls.Add(textName, 1, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // labName
            resources.ApplyResources(labName, "labName");
            labName.Name = "labName";
            // textName
            resources.ApplyResources(textName, "textName");
            textName.Name = "textName";
            // FLifeAnalysis
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            this.Controls.Add(tableLayoutPanel4);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "FLifeAnalysis";
            ShowIcon = false;
            Load += new EventHandler(FLifeComparisonAnalysis_Load);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            grpOtherFilter.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            grpRatio.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            grpUnitofCapacity.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Index into the filter's cycle list, not a cycle number; -1 while the combo is empty.
        /// </summary>
        public int BaseCycle { get { return comboCycleNo.SelectedIndex; } }

        public CGVSvc Svc
        {
            get { return _Svc; }
            // Caches the settings and current project that ChangeProject and ChangeCapacity use,
            // so value must not be null.
            set
            {
                _Svc = value;
                _Settings = value.Settings.GraphSettings.GraphCommon;
                _BaseData = value.CurrentProject;
            }
        }

        public string LifeName { get { return textName.Text; } }

        public bool IsCurrentProject
        {
            get { return rdCurrent.Checked; }
        }

        public dao.DBEngine DbE
        {
            get { return _DbE; }
        }

        /// <summary>
        /// Builds the query from the filter of whichever data ChangeProject last loaded into
        /// uFilter.
        /// </summary>
        public string CreateSqlLifeOther()
        {
            return CreateSqlLife(uFilter);
        }

        /// <summary>
        /// Returns an empty string when Svc is not set; the filter supplies the clause after the
        /// table name.
        /// </summary>
        private string CreateSqlLife(UFilter filter)
        {
            StringBuilder sb = new StringBuilder();
            if (_Svc != null)
            {
                DrawingEngine.Axis.CAxisList list = _Svc.Settings.GraphSettings.LifeAxisList;
                string join = filter.GetWhere();

                // The filter's clause is appended after one space without inspection, so its text
                // must already be valid after the table name.
                sb.AppendFormat("SELECT * FROM Result {0}",join);
            }
            
            return sb.ToString();
            
        }

        public ResultModel.LifeData Data { get { return _Data; } }
        public float Volume { get { return _Volume; } }
        public float Mass { get { return _Mass; } }

        private void FLifeComparisonAnalysis_Load(object sender, EventArgs e)
        {
            // Runs once to set the enabled state and load data for the initial radio choice; Svc
            // must already be set, because ChangeProject reads its settings.
            if (_Start) {
                // The handler ignores its arguments, so null is passed here.
                rdOther_CheckedChanged(null, null);
                _Start = false;
            }
             
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // At least two filtered cycles are required for a life analysis.
            if (uFilter.CycleList.Count < 2)
            {
                MessageBox.Show(ErrMsg.NOT_2_POINT_LESS_THAN);
                return;
            }

            if ("" == textName.Text) {
                MessageBox.Show(ErrMsg.NAME_BLANK);
                return;
            }
            // Setting DialogResult closes the modal dialog; Cancel closes it through its own
            // DialogResult property.
            DialogResult = DialogResult.OK;

        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // Starts the dialog at the path already entered.
            openBPCL3.FileName = textOtherCH.Text;
            if (openBPCL3.ShowDialog() == DialogResult.OK) {
                // The chosen path is checked again with the same rules used when the path is
                // typed.
                string err = CheckFileName(openBPCL3.FileName);
                if ("" != err) {
                    MessageBox.Show(err);
                }
                else {
                    textOtherCH.Text = openBPCL3.FileName;
                    // ChangeProject loads the file only if this path differs from _Backup.
                    ChangeProject();
                    
                }
            }
            // If the dialog is cancelled or rejected while no path is set, fall back to the
            // current project so "other" is never left checked with an empty path.
            if ("" == textOtherCH.Text) {
                rdCurrent.Checked = true;
                ChangeProject();
            }
        }

        private void rdOther_CheckedChanged(object sender, EventArgs e)
        {
            textOtherCH.Enabled = rdOther.Checked;
            buttonSelect.Enabled = rdOther.Checked;
            // Clearing the last loaded path makes the next ChangeProject reopen the other file
            // even if its path is unchanged.
            _Backup = "";
            if (rdOther.Checked && "" == textOtherCH.Text) {
                // With no path yet, the file dialog opens immediately. If it falls back to
                // rdCurrent, this handler re-enters with rdOther unchecked and loads the current
                // project.
                buttonSelect_Click(null,null);
            }
            else {
                ChangeProject();
            }
        }

        private void textOtherVolume_Validating(object sender, CancelEventArgs e)
        {
            string err;
            if ("" == textOtherVolume.Text) {
                err = ErrMsg.VOLUME_MASS_BLANK;
            }
            else {
                float val;
                // TryParse follows the current culture, so the accepted decimal separator depends
                // on the machine settings.
                if(!float.TryParse(textOtherVolume.Text,out val)){
                    err = ErrMsg.VOLUME_MASS_ENTER_DIGIT;
                }
                else {
                    err = "";
                }
            }
            if ("" != err) {
                MessageBox.Show(err);
                // Cancelling keeps focus here, so Validated only runs after the text parses as a
                // float.
                e.Cancel = true;
            }
        }

        private void textOtherVolume_Validated(object sender, EventArgs e)
        {
            // Only G and L store the entered value; other units leave mass and volume unchanged.
            switch (_Settings.CapacityUnit) {
                case ECapacityUnit.G:
                    // Parse succeeds here because Validating already accepted the text.
                    _Mass = float.Parse(textOtherVolume.Text);
                    break;
                case ECapacityUnit.L:
                    _Volume = float.Parse(textOtherVolume.Text);
                    break;
            }
        }

        /// <summary>
        /// Returns "" when the path is usable; otherwise it returns the message for the first
        /// failing rule, checked in this order: blank, missing file, extension. The extension
        /// comparison is case-sensitive, so "a.bpcl3" gets FILENAME_NOT_BPCL3.
        /// </summary>
        private string CheckFileName(string fileName)
        {
            string msg;
            if ("" == fileName) {
                msg = ErrMsg.FILENAME_BLANK;
            }
            else if(!File.Exists(fileName)) {
                msg = ErrMsg.FILE_NOT_EXIST;
            }
            else if (Path.GetExtension(fileName) != ".BPCL3") {
                msg = ErrMsg.FILENAME_NOT_BPCL3;
            }
            else {
                msg = "";
            }
            return msg;
        }

        private void textOtherCH_Validating(object sender, CancelEventArgs e)
        {
            string err;
            string fileName = textOtherCH.Text;
            // With the current project selected, any text passes, since the box is disabled and
            // unused.
            if (rdOther.Checked)
            {
                err = CheckFileName(fileName);
                if ("" != err)
                {
                    MessageBox.Show(err);
                    // An invalid path is put back to the last loaded one, and focus stays in the
                    // box until the path passes CheckFileName.
                    textOtherCH.Text = _Backup;
                    e.Cancel = true;
                }
            }
        }

        private void textOtherCH_Validated(object sender, EventArgs e)
        {
            // The path has passed Validating here, or rdCurrent is checked. For the same other
            // path, ChangeProject does nothing.
            ChangeProject();
        }

        private void ChangeCapacity(ECapacityUnit type, float mass, float volume)
        {
            // The capacity box is editable only for another file with a G or L unit; the current
            // project always uses the saved settings.
            _Mass = mass;
            _Volume = volume;
            // The box is disabled first, so a unit switch can never leave it enabled from an
            // earlier call.
            textOtherVolume.Enabled = false;
            switch (type)
            {
                case ECapacityUnit.G:
                    textOtherVolume.Text = mass.ToString();
                    labelOtherUnit.Text = "kg";
                    if (!IsCurrentProject)
                    {
                        textOtherVolume.Enabled = true;
                    }
                    break;
                case ECapacityUnit.L:
                    textOtherVolume.Text = volume.ToString();
                    labelOtherUnit.Text = "l";
                    if (!IsCurrentProject)
                        textOtherVolume.Enabled = true;
                    break;
                // Other units show a fixed 1 with no unit label and stay read-only.
                default:
                    textOtherVolume.Text = "1";
                    labelOtherUnit.Text = "";
                    break;
            }
        }

        private void ChangeProject()
        {
            float volume, mass;
            // This branch re-initialises the filter on every call, unlike the other-file branch,
            // which skips an unchanged path.
            if (IsCurrentProject)
            {
                // _Data refers to the same object as the cached project and is not opened again.
                _Data = _BaseData;
                volume = _Settings.CapacityUnitVolume;
                mass = _Settings.CapacityUnitMass;
                uFilter.Init(_Data);
                ChangeCapacity(_Settings.CapacityUnit,mass,volume);
            }
            else {
                // Reopen the file only when the path differs from the last one loaded, so
                // validating the same path again keeps the current data and filter state.
                if (_Backup != textOtherCH.Text)
                {
                    _Backup = textOtherCH.Text;
                    // The file is opened for reading with the shared DbE engine; its nominal
                    // volume and mass must parse as floats.
                    _Data = new LifeData(textOtherCH.Text, _DbE, null, ResultModel.DBOpenMode.Read);
                    // The nominal values are stored as text; a value that does not parse as a
                    // float makes Parse throw here.
                    volume = float.Parse(_Data.condition.general.nominal.sVolume);
                    mass = float.Parse(_Data.condition.general.nominal.sMass);
                    uFilter.Init(_Data);
                    ChangeCapacity(_Settings.CapacityUnit,mass,volume);
                }
            }
        }

        private void uiOtherFilter_ConditionChanged(object sender, EventArgs e)
        {
            List<int> cycleList = uFilter.CycleList;
            // Clearing first means an empty cycle list leaves the combo empty, and BaseCycle then
            // reads -1.
            comboCycleNo.Items.Clear();
            if (0 < cycleList.Count) {
                int i = 1;
                foreach (int cycle in cycleList)
                {
                    // Entries show position and cycle, e.g. cycles {5, 10, 20} give "1(5)",
                    // "2(10)", "3(20)".
                    comboCycleNo.Items.Add(string.Format("{0}({1})", i, cycle));
                    i++;
                }
                // The base cycle defaults to the first filtered cycle each time the filter
                // changes, so an earlier choice is lost.
                comboCycleNo.SelectedIndex = 0;
            }
        }

    }
}
