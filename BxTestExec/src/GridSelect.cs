/*
 * Lets the user choose which monitor grid columns are shown, in what order and in which of three
 * fonts, and keeps those choices in application settings. The constructor builds a fixed catalog
 * of fifteen column descriptors. It fills the shown and hidden list boxes from the stored index
 * lists and checks the radio button for the stored size. Each button and radio handler changes the
 * list boxes first and then calls SetListAndSave. SetListAndSave rebuilds the exposed list from
 * the shown list's order, rewrites both stored lists and the size, and saves. Callers read the
 * result through KeyValPair and FontSelected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BxTestExec
{
    public partial class GridSelect : UserControl
    {
        // ====================================================================
        // ====================================================================

        private List<KeyValPair> _KeyValPair;
        /// <summary>
        /// Catalog of every column descriptor, indexed by its No value. The same objects are placed
        /// in the list boxes and in _KeyValPair, so a font set here reaches every list that holds
        /// them.
        /// </summary>
        private KeyValPair[] tmpValPair;

        //フォント用の固定記憶場所
        Font fontS = new Font("Verdana", 9);
        /// <summary>
        /// These three instances are shared by all descriptors. Changing the size swaps which
        /// instance each descriptor gets and creates no new fonts.
        /// </summary>
        Font fontM = new Font("Verdana", 16);
        Font fontL = new Font("Verdana", 24);
        Font _fontSelected;

        /// <summary>
        /// The font matching the current size radio button, for callers that lay out the grid to
        /// match.
        /// </summary>
        public Font FontSelected
        {
            // Set by the constructor from the stored size, and again by each SetListAndSave.
            get { return _fontSelected; }
        }
        // ====================================================================
        // ====================================================================

        public GridSelect()
        {
            InitializeComponent();

            //非公開メンバの初期化
            _KeyValPair = new List<KeyValPair>();
            // The array length fixes the catalog at fifteen entries. Valid stored indexes are
            // therefore 0 to 14.
            tmpValPair = new KeyValPair[15];
            //固定情報を登録する。
            tmpValPair[0] = new KeyValPair(0, "Status", msgtxt.OPMON_STATUS, "", new DataGridViewTextBoxColumn(), 140);
            // Selected image cells use a white background in place of the highlight colour.
            DataGridViewImageColumn col = new DataGridViewImageColumn();
            col.DefaultCellStyle.SelectionBackColor = Color.White;
            tmpValPair[1] = new KeyValPair(1, "SocImage", msgtxt.OPMON_SOCIMAGE, "", col, 140);
            tmpValPair[2] = new KeyValPair(2, "Operation", msgtxt.OPMON_OPERATION, "", new DataGridViewTextBoxColumn(), 100);
            tmpValPair[3] = new KeyValPair(3, "Volt", msgtxt.OPMON_VOLTAGE, "[V]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[4] = new KeyValPair(4, "Curr", msgtxt.OPMON_CURRENT, "[A]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[5] = new KeyValPair(5, "Watt", msgtxt.OPMON_POWER, "[W]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[6] = new KeyValPair(6, "Ah", msgtxt.OPMON_CAPACITY, "[Ah]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[7] = new KeyValPair(7, "SOCBase", msgtxt.OPMON_SOCBASE, "[Ah]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[8] = new KeyValPair(8, "Wh", msgtxt.OPMON_ELECTRICENERGY, "[Wh]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[9] = new KeyValPair(9, "Temp", msgtxt.OPMON_TEMPERATURE, "[℃]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[10] = new KeyValPair(10, "ElapsedTime", msgtxt.OPMON_ELAPSEDTIME, "[h:min:s]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[11] = new KeyValPair(11, "RepeatCount", msgtxt.OPMON_REPEATCOUNT, "", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[12] = new KeyValPair(12, "Information", msgtxt.OPMON_INFOMATION, "", new DataGridViewTextBoxColumn(), 160);
            tmpValPair[13] = new KeyValPair(13, "GroupMaxVoltage", msgtxt.OPMON_GROUP_MAX_VOLTAGE, "[V]", new DataGridViewTextBoxColumn(), 80);
            tmpValPair[14] = new KeyValPair(14, "GroupMinVoltage", msgtxt.OPMON_GROUP_MIN_VOLTAGE, "[V]", new DataGridViewTextBoxColumn(), 80);
            //表示するグリッドをセットする
            for (int i = 0; i < Properties.Settings.Default.GridViewSelect.Count; i++)
            {
                // The stored string is an index into tmpValPair. A non-numeric value makes
                // int.Parse throw, and a value outside 0–14 throws on the array access, so
                // construction fails either way.
                int c = int.Parse(Properties.Settings.Default.GridViewSelect[i]);       // 0, 1, 2 ..、
                _KeyValPair.Add(tmpValPair[c]);
                listView.Items.Add(tmpValPair[c]);
            }
            //表示しないグリッドをセットする
            for (int i = 0; i < Properties.Settings.Default.GridHideSelect.Count; i++)
            {
                // Hidden columns go only to the list box and never into _KeyValPair, so callers
                // see only the shown ones.
                int c = int.Parse(Properties.Settings.Default.GridHideSelect[i]);       // 0, 1, 2 ..、
                listHide.Items.Add(tmpValPair[c]);
            }

            //フォントサイズをセットする
            rdoS.Checked = false;
            rdoM.Checked = false;
            rdoL.Checked = false;
            if (Properties.Settings.Default.FontSize == 0) rdoS.Checked = true;
            else if (Properties.Settings.Default.FontSize == 1) rdoM.Checked = true;
            else rdoL.Checked = true;
            Font f = rdoS.Checked ? fontS : (rdoM.Checked ? fontM : fontL);
            _fontSelected = f;
            // The font is applied to the whole catalog, hidden entries included, so moving an
            // entry to the shown list needs no extra font step.
            for (int i = 0; i < tmpValPair.Length; i++) tmpValPair[i].SetFont(f);
        }

        // ====================================================================
        // ====================================================================

        public List<KeyValPair> KeyValPair
        {
            // Returns the live list, not a copy. SetListAndSave clears and refills this same
            // instance, so a reference a caller holds follows later changes.
            get { return _KeyValPair; }
        }

        // ====================================================================
        // ====================================================================

        private void SetListAndSave()
        {
            //表示する項目を反映させる
            _KeyValPair.Clear();
            // Both stored lists are rebuilt from scratch, so their contents always mirror the two
            // list boxes at the moment of the call.
            Properties.Settings.Default.GridViewSelect.Clear();
            Properties.Settings.Default.GridHideSelect.Clear();
            KeyValPair tmp;
            for (int i = 0; i < listView.Items.Count; i++)
            {
                tmp = (KeyValPair)listView.Items[i];
                _KeyValPair.Add(tmp);
                Properties.Settings.Default.GridViewSelect.Add(tmp.No.ToString());
            }
            for (int i = 0; i < listHide.Items.Count; i++)
            {
                tmp = (KeyValPair)listHide.Items[i];
                Properties.Settings.Default.GridHideSelect.Add(tmp.No.ToString());
            }

            // The radio test runs for every entry but gives the same branch each time. After the
            // loop every descriptor has one font, and FontSize and _fontSelected agree with the
            // checked button.
            for (int i = 0; i < tmpValPair.Length; i++)
            {
                if (rdoS.Checked)
                {
                    tmpValPair[i].SetFont(fontS);
                    Properties.Settings.Default.FontSize = 0;
                    _fontSelected = fontS;
                }
                else if (rdoM.Checked)
                {
                    tmpValPair[i].SetFont(fontM);
                    Properties.Settings.Default.FontSize = 1;
                    _fontSelected = fontM;
                }
                else
                {
                    tmpValPair[i].SetFont(fontL);
                    Properties.Settings.Default.FontSize = 2;
                    _fontSelected = fontL;
                }
            }

            //表示項目を保存しておく
            Properties.Settings.Default.Save();
        }
        // ====================================================================
        // ====================================================================
        private void cmdInit_Click(object sender, EventArgs e)
        {
            // Resets to the default layout, with all fifteen columns shown in catalog order and
            // none hidden.
            listHide.Items.Clear();
            listView.Items.Clear();
            for (int i = 0; i < tmpValPair.Length; i++)
            {
                listView.Items.Add(tmpValPair[i]);
            }
            SetListAndSave();
        }
        // ====================================================================
        // ====================================================================
        private void cmdAllHide_Click(object sender, EventArgs e)
        {
            // The count is taken before the loop because Items.Count shrinks with each removal.
            // Reading index 0 every time works because each removal shifts the next item to the
            // front, so the original order is kept and appended after any items already hidden.
            int count = listView.Items.Count;
            object tmpConfig;
            for (int ii = 0; ii < count; ii++)
            {
                tmpConfig = listView.Items[0];
                listHide.Items.Add(tmpConfig);
                listView.Items.RemoveAt(0);
            }
            SetListAndSave();
        }
        // ====================================================================
        // ====================================================================
        private void cmdHide_Click(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means nothing is selected, and the click does nothing.
            if (listView.SelectedIndex < 0) return;
            object tmpConfig = listView.Items[listView.SelectedIndex];
            listHide.Items.Add(tmpConfig);
            listView.Items.Remove(tmpConfig);

            SetListAndSave();
        }
        // ====================================================================
        // ====================================================================
        private void cmdView_Click(object sender, EventArgs e)
        {
            if (listHide.SelectedIndex < 0) return;
            object tmpConfig = listHide.Items[listHide.SelectedIndex];
            listView.Items.Add(tmpConfig);
            listHide.Items.Remove(tmpConfig);

            SetListAndSave();
        }

        /// <summary>
        /// Mirrors cmdAllHide in the other direction. Hidden items are appended, in order, after
        /// the columns already shown.
        /// </summary>
        private void cmdAllView_Click(object sender, EventArgs e)
        {
            int count = listHide.Items.Count;
            object tmpConfig;
            for (int ii = 0; ii < count; ii++)
            {
                tmpConfig = listHide.Items[0];
                listView.Items.Add(tmpConfig);
                listHide.Items.RemoveAt(0);
            }
            SetListAndSave();
        }

        private void cmdUp_Click(object sender, EventArgs e)
        {
            // Index 0 is already at the top and -1 means no selection. Both cases leave the list
            // unchanged.
            if (listView.SelectedIndex <= 0) return;
            object tmpConfig;
            int index = listView.SelectedIndex;
            tmpConfig = listView.Items[listView.SelectedIndex];
            listView.Items.Remove(tmpConfig);
            index--;
            // For example, selecting index 3 removes that item and reinserts it at 2. Selection
            // then moves with it, so repeated clicks keep raising the same item.
            listView.Items.Insert(index, tmpConfig);
            listView.SelectedIndex = index;

            SetListAndSave();
        }

        private void cmdDown_Click(object sender, EventArgs e)
        {
            if (listView.SelectedIndex <= -1) return;
            // The last item cannot move lower.
            if (listView.SelectedIndex >= listView.Items.Count - 1) return;
            object tmpConfig;
            int index = listView.SelectedIndex;
            tmpConfig = listView.Items[listView.SelectedIndex];
            listView.Items.Remove(tmpConfig);
            index++;
            // The insert runs after the removal, so the index refers to the shortened list. With
            // [A,B,C] and B selected, removing gives [A,C], and inserting at 2 gives [A,C,B].
            listView.Items.Insert(index, tmpConfig);
            listView.SelectedIndex = index;

            SetListAndSave();
        }

        private void GridSelect_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// All three size radio buttons are wired to this handler. SetListAndSave reads whichever
        /// one is checked and stores that size.
        /// </summary>
        private void rdoS_Click(object sender, EventArgs e)
        {
            SetListAndSave();
        }
    }
}
