/*
 * Lets the user pick a model from the singleton IDTable and, when a test condition is being
 * created, also the voltage range and the board counts. The constructor fills the grid from
 * IDTable.ClIDes. OK, whether from the button, Enter or a double-click on the grid, copies the
 * current row and the option controls into a fresh ClassModelID, which the ClassModelID property
 * exposes. When a MainUtils was given, the same choices also go into its OpCount, Op03Count and
 * VoltRange. ShowDialog(mode) hides the option panel for any mode other than TestCond.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MelmeVo;

namespace BxTestCond
{
    /// <summary>
    /// 選んだモデル ID と、条件で使う OP-01 / OP-03 の構成
    /// </summary>
    public class ClassModelID
    {
        /// <summary>
        /// Parsed from the Model ID column (cell 1) of the row that was current when OK was
        /// pressed.
        /// </summary>
        public int MODEL_ID;
        public bool VoltHigh;
        /// <summary>
        /// Ranges from 0 to 3 and comes from the radio buttons. Op03Count ranges from 0 to 8, the
        /// limits of numOp03.
        /// </summary>
        public int Op01Count;
        public int Op03Count;
    }

    /// <summary>
    /// 新しい条件のモデル ID を選ぶ画面（I/O 設定ではモデル ID だけを選ぶ）。
    /// 一覧はモデル ID 表（Config\IDTable.xml）から作る。
    /// </summary>
    public class FormNewProject : Form
    {
        private MainUtils mu;
        /// <summary>
        /// Replaced by a new object on every OK, so a reference taken before OK keeps the old
        /// values.
        /// </summary>
        private ClassModelID _ClassModelID = new ClassModelID();

        public DataGridView gridIdSelect;
        public RadioButton radioVHigh;
        public RadioButton radioVLow;
        public RadioButton radioOp01NotUse;
        public RadioButton radioOp01_1p;
        public RadioButton radioOp01_2p;
        public RadioButton radioOp01_3p;
        public NumericUpDown numOp03;
        private GroupBox groupVolt;
        private GroupBox groupOp01;
        private GroupBox groupOp03;
        private Panel panelOption;
        private Button buttonOK;
        private Button buttonCancel;

        /// <param name="mu">条件エディタのユーティリティ（I/O 設定からは null）</param>
        public FormNewProject(MainUtils mu)
        {
            this.mu = mu;
            InitializeComponent();
            FillModelList();
        }

        public ClassModelID ClassModelID
        {
            get { return _ClassModelID; }
        }

        /// <summary>
        /// mode: 条件の新規作成なら構成も選ぶ、I/O 設定ならモデル ID だけ
        /// </summary>
        public DialogResult ShowDialog(enumModelIDSelectMode mode)
        {
            // With the panel hidden, the option controls keep whatever they hold, and OK still
            // copies them.
            panelOption.Visible = (mode == enumModelIDSelectMode.TestCond);
            return ShowDialog();
        }

        /// <summary>
        /// モデルの表示内容: 0 ID, 1 シリーズ, 2 名称, 3 電源, 4..6 電源の V, A, W, 7 負荷, 8..10 負荷の V, A, W
        /// </summary>
        public string[] getModelIdContents(string modelId)
        {
            // Always returns 11 strings. They are all empty when the table is missing, when the ID
            // does not parse after "ID_" is removed, or when the number is not a key; for example
            // "ID_12" is looked up as key 12.
            string[] content = new string[11];
            for (int i = 0; i < content.Length; i++)
            {
                content[i] = "";
            }
            int id;
            IDTable table = IDTable.Singleton;
            if (table == null || !int.TryParse(modelId.Replace("ID_", ""), out id) || !table.ClIDes.ContainsKey(id))
            {
                return content;
            }
            ModelIDXml m = table.ClIDes[id];
            content[0] = m.sModelID;
            content[1] = m.cSeries;
            content[2] = m.cName;
            content[3] = m.pSupp;
            content[4] = m.pVolt.ToString();
            content[5] = m.pCurr.ToString();
            content[6] = m.pPower.ToString();
            content[7] = m.eLoad;
            content[8] = m.eVolt.ToString();
            content[9] = m.eCurr.ToString();
            content[10] = m.ePower.ToString();
            return content;
        }

        private void FillModelList()
        {
            IDTable table = IDTable.Singleton;
            if (table == null)
            {
                return;
            }
            // The No column counts from 1, and rows follow the order of ClIDes.Values.
            int no = 1;
            foreach (ModelIDXml m in table.ClIDes.Values)
            {
                gridIdSelect.Rows.Add(no++, m.sModelID, m.cName, m.pSupp, m.eLoad);
            }
            if (gridIdSelect.RowCount > 0)
            {
                // Selecting the first row's Model ID cell lets OK work without a click.
                gridIdSelect.CurrentCell = gridIdSelect.Rows[0].Cells[1];
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (gridIdSelect.CurrentCell == null)
            {
                // With no current cell, OK does nothing and the dialog stays open.
                return;
            }
            int row = gridIdSelect.CurrentCell.RowIndex;
            _ClassModelID = new ClassModelID();
            _ClassModelID.MODEL_ID = int.Parse((string)gridIdSelect.Rows[row].Cells[1].Value);
            _ClassModelID.VoltHigh = radioVHigh.Checked;
            // The highest checked count wins. With "not used" checked, all three tests fail and
            // the count is 0.
            _ClassModelID.Op01Count = radioOp01_3p.Checked ? 3 : radioOp01_2p.Checked ? 2 : radioOp01_1p.Checked ? 1 : 0;
            _ClassModelID.Op03Count = (int)numOp03.Value;
            // mu is null when the dialog is opened from the I/O settings, so there only the
            // returned ClassModelID carries the choices.
            if (mu != null)
            {
                mu.OpCount = _ClassModelID.Op01Count;
                mu.Op03Count = _ClassModelID.Op03Count;
                // VoltRange true は低電圧レンジ
                mu.VoltRange = !_ClassModelID.VoltHigh;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            gridIdSelect = new DataGridView();
            gridIdSelect.AllowUserToAddRows = false;
            gridIdSelect.AllowUserToDeleteRows = false;
            gridIdSelect.ReadOnly = true;
            gridIdSelect.MultiSelect = false;
            gridIdSelect.RowHeadersVisible = false;
            gridIdSelect.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridIdSelect.BackgroundColor = Color.White;
            gridIdSelect.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridIdSelect.Columns.Add("colNo", "No");
            gridIdSelect.Columns.Add("colModelID", "Model ID");
            gridIdSelect.Columns.Add("colName", "Name");
            gridIdSelect.Columns.Add("colSupply", "Power supply");
            gridIdSelect.Columns.Add("colLoad", "Electronic load");
            gridIdSelect.Columns[0].FillWeight = 30;
            gridIdSelect.Dock = DockStyle.Fill;
            gridIdSelect.DoubleClick += new EventHandler(buttonOK_Click);

            radioVHigh = NewRadio("High", 10, 20, true);
            radioVLow = NewRadio("Low", 90, 20, false);
            groupVolt = NewGroup(msgtxt.VOLTAGE_RANGE, 8, 180, radioVHigh, radioVLow);

            radioOp01NotUse = NewRadio(msgtxt.OP_NOT_USE, 10, 20, true);
            radioOp01_1p = NewRadio("1", 110, 20, false);
            radioOp01_2p = NewRadio("2", 160, 20, false);
            radioOp01_3p = NewRadio("3", 210, 20, false);
            groupOp01 = NewGroup("OP02-PFX", 196, 270, radioOp01NotUse, radioOp01_1p, radioOp01_2p, radioOp01_3p);

            numOp03 = new NumericUpDown();
            numOp03.Minimum = 0;
            numOp03.Maximum = 8;
            numOp03.Location = new Point(10, 20);
            numOp03.Width = 60;
            groupOp03 = NewGroup("OP03-PFX", 474, 90, numOp03);

            panelOption = new Panel();
            panelOption.Height = 56;
            panelOption.Dock = DockStyle.Bottom;
            panelOption.Controls.AddRange(new Control[] { groupVolt, groupOp01, groupOp03 });

            buttonOK = new Button();
            buttonOK.Text = msgtxt.BTN_OK;
            buttonOK.Size = new Size(90, 26);
            buttonOK.Location = new Point(380, 8);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = msgtxt.BTN_CANCEL;
            buttonCancel.Size = new Size(90, 26);
            buttonCancel.Location = new Point(476, 8);
            buttonCancel.DialogResult = DialogResult.Cancel;
            Panel panelButtons = new Panel();
            panelButtons.Height = 42;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Controls.AddRange(new Control[] { buttonOK, buttonCancel });

            Controls.Add(gridIdSelect);
            Controls.Add(panelOption);
            Controls.Add(panelButtons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Text = "Model ID";
            ClientSize = new Size(580, 340);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
        }

        private static RadioButton NewRadio(string text, int x, int y, bool check)
        {
            RadioButton r = new RadioButton();
            r.Text = text;
            r.AutoSize = true;
            r.Location = new Point(x, y);
            r.Checked = check;
            return r;
        }

        private static GroupBox NewGroup(string text, int x, int width, params Control[] controls)
        {
            GroupBox g = new GroupBox();
            g.Text = text;
            g.Location = new Point(x, 2);
            g.Size = new Size(width, 50);
            g.Controls.AddRange(controls);
            return g;
        }
    }
}
