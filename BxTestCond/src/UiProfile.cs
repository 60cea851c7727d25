/*
 * Saves and restores the input histories of a screen's history combo boxes in one XML file, and
 * binds that screen's condition profile to its binding sources. The file name must be set with
 * SetFileName before reading or writing. The file's root element is "ComboList", and each combo in
 * HistoryCombos writes one child element. Reading walks that list in the same order, so the list
 * must be built the same way when saving and loading. The Profile setter uses Bs, so Bs must be
 * assigned first, and setting BsEx2 in turn needs Profile.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using ConditionModel;

namespace BxTestCond
{
    //==============================
    // BxTestCondの保存用クラス
    // １画面するごとに作成
    //==============================
    public class UiProfile
    {
        private string fname;
        /// <summary>
        /// Combos whose history is saved; their order fixes the order of elements in the file.
        /// </summary>
        private List<HistoryCombo> _HistoryCombos;

        private IProfile _Profile;

        private BindingSource _Bs;
        private BindingSource _OpCutOffBindingSource;
        private BindingSource _BsEx2 = null;

        private int _OpBaordCount;
        //------------------------------
        // Constructor
        //------------------------------
        public UiProfile()
        {
            _HistoryCombos = new List<HistoryCombo>();
        }
        //-------------------------------
        // Property
        //-------------------------------
        public List<HistoryCombo> HistoryCombos
        {
            get { return _HistoryCombos; }
            set { _HistoryCombos = value; }
        }
        /// <summary>
        /// Setting a profile rebinds Bs to it, and also hands BsEx2 to ProfileSL01 when that is
        /// present.
        /// </summary>
        public IProfile Profile
        {
            get { return _Profile; }
            set {
                _Profile = value;
                _Bs.DataSource = _Profile;
                //複数銘柄（スプレッド）の初期化
                if (_Profile.ProfileSL01 != null)
                    _Profile.ProfileSL01.setBindingSource(_BsEx2);
            }
        }
        public BindingSource Bs
        {
            get { return _Bs; }
            set { _Bs = value; }
        }
        public BindingSource OpCutOffBindingSource
        {
            get { return _OpCutOffBindingSource; }
            set { _OpCutOffBindingSource = value; }
        }

        //複数銘柄（スプレッド）の初期化
        public BindingSource BsEx2
        {
            get { return _BsEx2; }
            // Unlike the Profile setter, this does not check ProfileSL01 for null, so Profile must
            // already hold one.
            set { _BsEx2 = value; _Profile.ProfileSL01.setBindingSource(_BsEx2); }
        }

        //===========================================
        // OP建日数  建玉選好値用
        //===========================================
        public int OpBaordCount
        {
            get { return _OpBaordCount; }
            set { _OpBaordCount = value; }
        }
        //-------------------------------
        // Method
        //-------------------------------
        public void SetFileName(string s)
        {
            fname = s;
        }
        //=======================================
        //履歴用XMLファイル入出力 File Save/Open
        //=======================================
        public void readComboListXml(bool option)
        {
            // No saved file yet means the combos keep their current contents.
            if (!File.Exists(fname)) return;
            //reader指定
            XmlTextReader read = new XmlTextReader(fname);
            // Turns off resolving of external resources such as DTDs while the history file is
            // read.
            read.XmlResolver = null;
            // Moves past the XML declaration so that ReadStartElement finds ComboList.
            read.Read();
            read.ReadStartElement("ComboList");
            ReadXml(read, option);
            // If a combo read stopped early, the reader may already be at the end, so the closing
            // tag is read only when data remains.
            if (!read.EOF)
                read.ReadEndElement();
            read.Close();
        }
        public void writeComboListXml()
        {
            // Overwrites any earlier file; WriteStartDocument(true) marks the document as
            // standalone.
            XmlTextWriter write = new XmlTextWriter(fname, Encoding.UTF8);
            write.Formatting = Formatting.Indented;
            write.WriteStartDocument(true);
            write.WriteStartElement("ComboList");
            WriteXml(write);
            write.WriteEndElement();
            write.WriteEndDocument();
            write.Close();
        }
        private void ReadXml(XmlTextReader reader, bool option)
        {
            // Each combo reads its own element in turn from the shared reader.
            for (int i = 0; i < _HistoryCombos.Count; i++)
                _HistoryCombos[i].ReadXml(reader, option);
        }
        private void WriteXml(XmlTextWriter writer)
        {
            for (int i = 0; i < _HistoryCombos.Count; i++)
                _HistoryCombos[i].WriteXml(writer);
        }
        //=====================================
        // 終止条件（セル毎）グリッドの初期化
        //=====================================
        public void init_gridProfileEndCondCell(DataGridView gridEnd)
        {
            for (int i = 0; i < gridEnd.ColumnCount; i++)
            {
                // Column 0 holds the read-only term label.
                gridEnd.Columns[i].DefaultCellStyle.BackColor = (i == 0) ? System.Drawing.SystemColors.Control : System.Drawing.Color.White;
                // Selected cells in editable columns get a pale yellow highlight, while column 0
                // keeps the control colour so it does not look editable.
                gridEnd.Columns[i].DefaultCellStyle.SelectionBackColor = (i == 0) ? System.Drawing.SystemColors.Control : System.Drawing.Color.FromArgb(255, 255, 179);
                gridEnd.Columns[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                gridEnd.Columns[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                gridEnd.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Sorting is turned off so that row order stays tied to the condition data.
                gridEnd.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            gridEnd.Columns[0].ReadOnly = true;
        }
        //=====================================
        // SL01,SL05（グリッド上で「単一左クリック選択」）で使用）
        //=====================================
        public int GetSelectedIndex(DataGridView gridEnd)
        {
            // Returns -1 when no row is selected; with several rows selected, the result is the
            // last one that SelectedRows yields.
            int nSelectedIndex = -1;
            foreach(DataGridViewRow drv in gridEnd.SelectedRows)
            {
                nSelectedIndex = drv.Index;
            }
            return nSelectedIndex;
        }
    }
}
