/*
 * Shows the non-null channels of a PfxModel array in a grid, with each channel's hardware OVP and
 * UVP as read back from the channel and a High or Low voltage range kept per channel number in an
 * XML file under the user's application data folder. setHardProtectForm fills the grid and
 * _ChListhardProtectGrid together, so list entry i belongs to grid row i, and every handler relies
 * on that pairing. The user ticks rows, and cmdSet_Click opens FormInput for the first ticked
 * channel, then writes range, OVP and UVP to every ticked row of the same model and reads the
 * values back. The range array is loaded at construction and on each grid fill, and saved when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using PfxControl;
using MelmeVo;

namespace BxTestExec
{
    /// <summary>
    /// ハードプロテクトフォームクラス
    /// </summary>
    public partial class FormHardProtect2 : Form
    {
        /// <summary>
        /// グリッドに表示中のチャンネル
        /// </summary>
        private List<PfxModel> _ChListhardProtectGrid;

        /// <summary>
        /// 電圧レンジ情報
        /// </summary>
        private VoltRange[] m_VoltRange;

        /// <summary>
        /// データ初期化
        /// </summary>
        private bool bLoad = true;

        /// <summary>
        /// VoltRangeファイル名
        /// </summary>
        private readonly string m_VoltRangeFile = String.Concat(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "\\Dorvatix\\SD007-BPC_V2\\VoltRange.xml");

        /// <summary>
        /// コンストラクタ(初期化)
        /// </summary>
        public FormHardProtect2()
        {
            bLoad = true;
            InitializeComponent();
            // Runs after InitializeComponent because it styles the grid columns that
            // InitializeComponent creates.
            initHprotectForm();

            //定義初期化
            _ChListhardProtectGrid = new List<PfxModel>();
            bLoad = false;

            //電圧レンジ情報初期化
            MakeVoltRange();
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void initHprotectForm()
        {
            //カラムのデフォルトスタイルを設定
            for (int i = 0; i < gridHardProtectFrame.ColumnCount; i++)
            {

                // Columns 0 and 1 (the tick box and the channel label) get the gray Control
                // background, and the value columns get white.
                if (i <= 1)
                {
                    gridHardProtectFrame.Columns[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;

                }
                else
                {
                    gridHardProtectFrame.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
                gridHardProtectFrame.Columns[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                // A column's DefaultCellStyle takes precedence over the grid-wide style set in the
                // designer, so this selection color is the one shown.
                gridHardProtectFrame.Columns[i].DefaultCellStyle.SelectionBackColor =
                    Color.FromArgb(255, 255, 179);
                gridHardProtectFrame.Columns[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                gridHardProtectFrame.Columns[i].HeaderCell.Style.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
                gridHardProtectFrame.Columns[i].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;

                gridHardProtectFrame.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;   //ソートをNotSortableにする
            }
        }

        /// <summary>
        /// 電圧レンジ情報作成
        /// </summary>
        private void MakeVoltRange()
        {
            // Any failure to open or deserialize the file leaves 15 freshly constructed entries
            // instead. The array is indexed by ChNo, so in that case it covers ChNo 0 to 14.
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(VoltRange[]));
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTDs prohibited and no resolver, the reader rejects DTDs and does not fetch
                // external resources while it reads the file.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (Stream stream = new FileStream(m_VoltRangeFile, FileMode.Open))
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    m_VoltRange = (VoltRange[])serializer.Deserialize(reader);
                    stream.Close();
                }
            }
            catch
            {
                m_VoltRange = new VoltRange[15];
                for (int i = 0; i < m_VoltRange.Length; i++)
                {
                    m_VoltRange[i] = new VoltRange();
                }
            }
        }

        /// <summary>
        /// 電圧レンジ情報保存
        /// </summary>
        private void SaveVoltRange()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(VoltRange[]));
            // FileMode.Create creates the file or truncates an existing one. Nothing here catches
            // I/O errors, so they reach the FormClosed handler.
            using (Stream stream = new FileStream(m_VoltRangeFile, FileMode.Create))
            {
                serializer.Serialize(stream, m_VoltRange);
                stream.Close();
            }
        }
        
        /// <summary>
        /// グリッドのセット
        /// </summary>
        /// <param name="ChList">表示、設定するPfxControl配列</param>
        public void setHardProtectForm(PfxModel[] ChList)
        {
            // Reloads the ranges from the file, so the grid shows the last saved state rather than
            // unsaved changes from an earlier fill.
            bLoad = true;
            bool OK=false;

            //電圧レンジ情報取得
            MakeVoltRange();

            // gridcount is the next grid row and falls behind i when null entries are skipped. The
            // label uses the array position: for ChList = [a, null, b] the rows are 0 and 1,
            // labelled Ch1 and Ch3.
            int gridcount = 0;
            gridHardProtectFrame.Rows.Clear();
            _ChListhardProtectGrid.Clear();
            //グリッドにDATA設定
            for (int i = 0; i < ChList.Length; i++)
            {
                if (ChList[i] != null)
                {
                    gridHardProtectFrame.Rows.Add();
                    gridHardProtectFrame.Rows[gridcount].Cells[0].Value = false;    // Checkbox
                    gridHardProtectFrame.Rows[gridcount].Cells[1].Value = "Ch" + (i + 1).ToString(); // Ch

                    // Rows for channels in UNKNOWN, LOCAL or UNREADY state are made read-only and
                    // are later drawn in silver. OK becomes true once at least one row is
                    // editable, and it selects the message shown at the end.
                    if (ChList[i].State == PfxState.UNKNOWN || ChList[i].State == PfxState.LOCAL || ChList[i].State == PfxState.UNREADY)
                    {
                        gridHardProtectFrame.Rows[gridcount].ReadOnly = true;
                    }
                    else
                    {
                        gridHardProtectFrame.Rows[gridcount].ReadOnly = false;
                        OK = true;
                    }

                    // MonHProtect is called before HOvp and HUvp are read into the OVP and UVP
                    // cells.
                    ChList[i].MonHProtect();
                    gridHardProtectFrame.Rows[gridcount].Cells[2].Value = ChList[i].HOvp; // OVP
                    gridHardProtectFrame.Rows[gridcount].Cells[3].Value = ChList[i].HUvp; // UVP
                    // Restyles every row added so far, so the last call covers the whole grid.
                    redraw_gridHardProtectFrame();

                    _ChListhardProtectGrid.Add(ChList[i]);
                    gridcount++;
                }
            }
            // Second pass once the list is complete. m_VoltRange is looked up by the channel's
            // ChNo, not by row. A Range of 1 shows High and any other value shows Low.
            for (int i = 0; i < _ChListhardProtectGrid.Count; i++)
            {
                if (m_VoltRange[_ChListhardProtectGrid[i].ChNo].Range == 1)
                {
                    gridHardProtectFrame.Rows[i].Cells[4].Value = "High";   // VoltRange
                }
                else
                {
                    gridHardProtectFrame.Rows[i].Cells[4].Value = "Low";   // VoltRange
                }
            }
            if (OK)
            {
                HardProtectTextContent.Text = msgtxt.MEG_FHARDPROTECT_SETTINGOK;
            }
            else
            {
                HardProtectTextContent.Text = msgtxt.MEG_FHARDPROTECT_NOSETTING;
            }
            bLoad = false;
        }
        /// <summary>
        /// セットボタン_ClickEvent
        /// </summary>
        /// <param name="sender">セットボタン</param>
        /// <param name="e">Click</param>
        private void cmdSet_Click(object sender, EventArgs e)
        {
            // Collects 1-based channel numbers after "Ch". For example, ticked ChNo 0 and 2 give
            // "Ch1,3" for the dialog.
            StringBuilder strMsgChno = new StringBuilder("Ch");
            FormInput inputForm = new FormInput();
            List<PfxModel> updateChList = new List<PfxModel>();
            bool UpDateFlag = false;
            int chno = 0;
            PfxModel ChasePfx = null;
            //画面上で入力値をチェックする。OKなら、画面から値を取得する(LSI側に値は格納しない)
           
            for (int i = 0; i < gridHardProtectFrame.RowCount; i++)
            {
                // The null check covers rows whose tick cell was never set before the value is
                // cast to bool.
                if (gridHardProtectFrame.Rows[i].Cells[0].Value != null && (bool)gridHardProtectFrame.Rows[i].Cells[0].Value)
                {
                    // The first ticked row becomes the reference channel. Its ChNo picks the range
                    // mode, and its model decides which other ticked rows are included.
                    if (!UpDateFlag)
                    {
                        ChasePfx = _ChListhardProtectGrid[i];
                        float ovp = float.Parse((string)gridHardProtectFrame.Rows[i].Cells[2].Value);
                        float uvp = float.Parse((string)gridHardProtectFrame.Rows[i].Cells[3].Value);
                        chno = _ChListhardProtectGrid[i].ChNo;
                        UpDateFlag = true;
                        updateChList.Add(_ChListhardProtectGrid[i]);
                        strMsgChno.Append(_ChListhardProtectGrid[i].ChNo + 1);
                    }
                    else
                    {
                        // Later ticked rows join only if their Model equals the reference
                        // channel's model. Others are unticked, so one dialog edit never applies
                        // across models.
                        if (ChasePfx.Model == _ChListhardProtectGrid[i].Model)
                        {
                            updateChList.Add(_ChListhardProtectGrid[i]);
                            strMsgChno.Append(",");
                            strMsgChno.Append(_ChListhardProtectGrid[i].ChNo + 1);
                        }
                        else
                        {
                            gridHardProtectFrame.Rows[i].Cells[0].Value = false;
                        }
                    }
                }
            }

            // Nothing happens unless at least one row was ticked.
            if (UpDateFlag)
            {
                bool ReadOnlVoltRange = false;
                // The range choice in the dialog is editable only when the reference channel's
                // stored Range is 1 (High). Otherwise it is passed as read-only.
                if (m_VoltRange[chno].Range == 1)
                {
                    ReadOnlVoltRange = false;
                }
                else
                {
                    ReadOnlVoltRange = true;
                }
                // The dialog is seeded with clones of the reference channel's HOVP and HUVP
                // values.
                if (inputForm.ShowDialog(ReadOnlVoltRange, strMsgChno.ToString(), ChasePfx.GetHOVPClone(), ChasePfx.GetHUVPClone()) == System.Windows.Forms.DialogResult.OK)
                {
                    for (int i = 0; i < gridHardProtectFrame.RowCount; i++)
                    {
                        if ((bool)gridHardProtectFrame.Rows[i].Cells[0].Value)
                        {
                            // The dialog's VoltRange flag is the inverse of the stored code: true
                            // is written as Low (Range 0) and false as High (Range 1). The same
                            // flag is passed on to SetVoltRange.
                            if (inputForm.VoltRange)
                            {
                                gridHardProtectFrame.Rows[i].Cells[4].Value = "Low";   // VoltRange
                                m_VoltRange[_ChListhardProtectGrid[i].ChNo].Range = 0;
                            }
                            else
                            {
                                gridHardProtectFrame.Rows[i].Cells[4].Value = "High";   // VoltRange
                                m_VoltRange[_ChListhardProtectGrid[i].ChNo].Range = 1;
                            }

                            _ChListhardProtectGrid[i].SetVoltRange(inputForm.VoltRange);
                            _ChListhardProtectGrid[i].HOvp = inputForm.Ovp.ToString();
                            _ChListhardProtectGrid[i].HUvp = inputForm.Uvp.ToString();
                            _ChListhardProtectGrid[i].SetHProtect();
                        }
                        // Every row is unticked after applying, whether or not it was ticked.
                        gridHardProtectFrame.Rows[i].Cells[0].Value = false;
                    }
                    // Disabled after the loop because unticking cells raises CellValueChanged,
                    // which would otherwise enable the button again.
                    cmdSet.Enabled = false;

                    //モニタ更新
                    UpDateProtectMonitor();

                    // Only application settings are saved here. The voltage range file is written
                    // when the form closes.
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// コンテキストメニューの全てチェック処理_ClickEvent
        /// </summary>
        /// <param name="sender">全てチェック</param>
        /// <param name="e">Click</param>
        private void toolStripMenuAllCheckHprotect_Click(object sender, EventArgs e)
        {
            // Read-only rows are skipped, so the menu cannot tick channels in a non-editable
            // state.
            for (int i = 0; i < gridHardProtectFrame.RowCount; i++)
            {
                if (!gridHardProtectFrame.Rows[i].ReadOnly)
                {
                    gridHardProtectFrame.Rows[i].Cells[0].Value = true;
                }
            }
        }
        /// <summary>
        /// コンテキストメニューの全てチェック解除_ClickEvent
        /// </summary>
        /// <param name="sender">全て解除</param>
        /// <param name="e">Click</param>
        private void toolStripMenuAllUnCheckHprotect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridHardProtectFrame.RowCount; i++)
            {
                if (!gridHardProtectFrame.Rows[i].ReadOnly)
                {
                    gridHardProtectFrame.Rows[i].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// 行内の値変更後イベント
        /// </summary>
        /// <param name="sender">行内の値</param>
        /// <param name="e">行内の値変更後イベント</param>
        private void gridHardProtectFrame_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            // Any committed cell change, including an untick, enables Set.
            cmdSet.Enabled = true;
            for (int i = 0; i < gridHardProtectFrame.RowCount; i++)
            {
                if (gridHardProtectFrame.Rows[i].Cells[0].Value != null && (bool)gridHardProtectFrame.Rows[i].Cells[0].Value)
                {
                    cmdSet.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A checkbox edit is normally committed only when the cell loses focus. Committing on the
        /// dirty state for column 0 makes CellValueChanged fire at the click itself.
        /// </summary>
        private void gridHardProtectFrame_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gridHardProtectFrame.CurrentCellAddress.X == 0 && gridHardProtectFrame.IsCurrentCellDirty)
            {
                gridHardProtectFrame.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// UIのプロテクト値更新
        /// </summary>
        private void UpDateProtectMonitor()
        {
            // Reads the values back from each channel after setting, so the grid shows what the
            // channels report rather than what was typed.
            for (int i = 0; i < gridHardProtectFrame.RowCount; i++)
            {
                _ChListhardProtectGrid[i].MonHProtect();
                gridHardProtectFrame.Rows[i].Cells[2].Value = _ChListhardProtectGrid[i].HOvp; // OVP
                gridHardProtectFrame.Rows[i].Cells[3].Value = _ChListhardProtectGrid[i].HUvp; // UVP
            }
        }

        /// <summary>
        /// 行単位でルーチン
        /// </summary>
        public void redraw_gridHardProtectFrame()
        {
            // Read-only rows are drawn silver and editable rows black, even when selected.
            for (int i = 0; i < gridHardProtectFrame.RowCount; i++)
            {
                if (gridHardProtectFrame.Rows[i].ReadOnly)
                {
                    gridHardProtectFrame.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Silver;
                    gridHardProtectFrame.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Silver;
                }
                else
                {
                    gridHardProtectFrame.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    gridHardProtectFrame.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// 電圧レンジ情報保存
        /// </summary>
        private void FormHardProtect2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists m_VoltRange, including any ranges changed through cmdSet_Click during this
            // session.
            SaveVoltRange();
        }
    }
}
