/*
 * Holds the data-grid side of the graph viewer form, along with user-settings persistence and
 * shared menu handling. Settings are XML-serialized `UserDefineInfo` objects stored under the
 * roaming application-data folder, in a default file plus numbered slot files. The grid shows the
 * current result data, and A/B cursor positions are marked in its first cell. `SetABCurr` writes
 * those marks and records the rows in `acurrBack`/`bcurrBack`; `ClrABCurr` and the jump methods
 * read them back. Cursor moves from the context menu or keys, and observer events through
 * `UpDateTextData`, all clear the old marks before re-marking.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using ResultModel;
using System.Threading;
using System.Diagnostics;
using System.IO;
using Common;

namespace BxGraphViewer
{
    public partial class FormGraphViewer : Form, IGVObserver
    {
        #region Action
        /// <summary>
        /// Alternates between jumping to the A row and the B row on each call. `ab` starts false,
        /// so the first `Jump` goes to B, the next to A, and so on.
        /// </summary>
        private class JumpAB
        {
            private bool ab;
            private FormGraphViewer _gv;
            public JumpAB(FormGraphViewer gv)
            {
                _gv = gv;
            }
            public void Jump()
            {
                if (ab)
                    _gv.JumpA();
                else
                    _gv.JumpB();
                ab = !ab;
            }
        }
        #endregion

        private static readonly string spAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Dorvatix\\SD007-BPC";

        #region 共通処理
        /// <summary>
        /// Routes the shared Add command to whichever profile tab is selected (index 0 or 1); any
        /// other tab index does nothing.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabProfilePain.SelectedIndex == 0)
            {
                uiProfile.tsAddComment_Click(sender, e);
            }
            else if (tabProfilePain.SelectedIndex == 1)
            {
                ui2Profile.tsAddComment_Click(sender, e);
            }
        }

        /// <summary>
        /// Routes Delete to the selected profile tab. The two profile views expose differently
        /// named delete handlers, so each branch calls its own.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabProfilePain.SelectedIndex == 0)
            {
                uiProfile.tsDellComment_Click(sender, e);
            }
            else if (tabProfilePain.SelectedIndex == 1)
            {
                ui2Profile.tsbDelete_Click(sender, e);
            }
        }

        private void excelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
             excelToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Writes the current settings twice, to the default file and to slot 0, so both hold
        /// identical content afterwards.
        /// </summary>
        public void SaveInfo()
        {
            SaveInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser.set");
            SaveInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser0.set");
        }
        /// <summary>
        /// Copies the current graph column choices into the shared settings object before
        /// serializing it. That object is therefore changed in memory even if the write fails.
        /// </summary>
        public void SaveInfo(String filePath)
        {
            if (filePath == null) { return; }

            UserDefineInfo ud = Program.tmProfileCustom.UserDefineInfo;

            // X軸に割当てたデータ名を保存する
            ud.Info.SelectedGraphColumnList[0] = Program.tmProfileCustom.GetSelectedColumnX();
            // Slots 1 to 4 take the four selected graph columns by index 0 to 3, after the X
            // column in slot 0.
            ud.Info.SelectedGraphColumnList[1] = Program.tmProfileCustom.GetSelectedColumn(0);
            ud.Info.SelectedGraphColumnList[2] = Program.tmProfileCustom.GetSelectedColumn(1);
            ud.Info.SelectedGraphColumnList[3] = Program.tmProfileCustom.GetSelectedColumn(2);
            ud.Info.SelectedGraphColumnList[4] = Program.tmProfileCustom.GetSelectedColumn(3);

            XmlSerializer xs = new XmlSerializer(typeof(UserDefineInfo));
            // `FileMode.Create` replaces any existing file, so each save fully overwrites the
            // earlier settings.
            using (Stream fs = new FileStream(filePath, FileMode.Create))
            {
                xs.Serialize(fs, ud);
                fs.Close();
            }
        }
        public UserDefineInfo Load_LastSettings()
        {
            // Loads the default settings file; see the path overload for missing-file and
            // read-failure behaviour.
            return Load_LastSettings(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser.set");
        }
        public UserDefineInfo Load_LastSettings(int no)
        {
            // Slot files are named by appending the number, so `no` = 2 gives
            // `GraphViewerUser2.set`.
            String filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser"+no+".set";
            // Returns null when the slot file is missing. The path overload would instead return
            // fresh defaults, so callers can tell an absent slot from an empty one.
            if(File.Exists(filePath))
                return Load_LastSettings(filePath);
            return null;
        }
        public void SaveInfo(int no)
        {
            String filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser"+no+".set";
            SaveInfo(filePath);
        }
        public UserDefineInfo Load_LastSettings(String filePath)
        {
            // A missing file yields a new object with empty `Info` and `Custom` parts rather than
            // null.
            if (!File.Exists(filePath))
            {
                UserDefineInfo define = new UserDefineInfo();
                define.Info   = new FormSelectInfo();
                define.Custom = new GraphCustomData();
                return define;
            }
            XmlSerializer xs = new XmlSerializer(typeof(UserDefineInfo));

            UserDefineInfo info;
            try
            {
                using (Stream fs = new FileStream(filePath, FileMode.Open))
                {
                    info = (UserDefineInfo)xs.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                // A read or deserialization failure is reported in a message box and the method
                // returns null. The default object built in this block is not returned.
                MessageBox.Show(msgtxt.It_failed_in_reading_the_file + ex.Message);
                info = new UserDefineInfo();
                info.Info   = new FormSelectInfo();
                info.Custom = new GraphCustomData();
                return null;
            }
            return info;
        }
        /// <summary>
        /// Removes the default settings file and slot files 0 through 4. `File.Delete` does not
        /// throw for a missing file, so the first call needs no existence check.
        /// </summary>
        private void DeleatUserSetting()
        {
            String filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser.set";
            File.Delete(filePath);

            filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser0.set";
            if (File.Exists(filePath))
                File.Delete(filePath);
            filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser1.set";
            if (File.Exists(filePath))
                File.Delete(filePath);
            filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser2.set";
            if (File.Exists(filePath))
                File.Delete(filePath);
            filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser3.set";
            if (File.Exists(filePath))
                File.Delete(filePath);
            filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser4.set";
            if (File.Exists(filePath))
                File.Delete(filePath);
        }

        /// <summary>
        /// Copies slot `no` into slot `no+1`, replacing the target; for example `no` = 2 copies
        /// slot 2 over slot 3. Nothing happens when the source slot does not exist.
        /// </summary>
        private void CopyUserDefInfo(int no)
        {
            String filePath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser"+no+".set";
            String filePath2 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\\\Dorvatix\\\\SD007-BPC\\\\GraphViewerUser"+(no+1)+".set";
            if (!File.Exists(filePath1))
                return;
            if (File.Exists(filePath2))
                File.Delete(filePath2);
            File.Copy(filePath1, filePath2);
        }


        /// <summary>
        /// Moves cursor A to the time of the selected grid row and redraws the graph. It then
        /// clears the old grid marks and re-marks the rows for both cursors' current times.
        /// </summary>
        private void camAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            float time = GetSelectedTime();
            uiProfile.ABCursor[0].Move(time);
            uiProfile.GraphPicBoxRefresh();
            ClrABCurr();
            SetABCurr(_gcc.GetResultData(), uiProfile.ABCursor[0].GetFSec(), uiProfile.ABCursor[1].GetFSec());
        }

        /// <summary>
        /// Same as the A handler but moves cursor B; both cursors are re-marked afterwards so a
        /// shared row still shows "AB".
        /// </summary>
        private void comeBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            float time = GetSelectedTime();
            uiProfile.ABCursor[1].Move(time);
            uiProfile.GraphPicBoxRefresh();
            ClrABCurr();
            SetABCurr(_gcc.GetResultData(), uiProfile.ABCursor[0].GetFSec(), uiProfile.ABCursor[1].GetFSec());
        }


        #region キー
        //AB Cursor
        private void gridData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys A and B (either case) call the cursor handlers with null arguments, and space
            // toggles between the two marked rows via `JumpAB`.
            if (e.KeyChar == 'a' || e.KeyChar == 'A')
            {
                camAToolStripMenuItem_Click(null, null);
            }
            else if (e.KeyChar == 'b' || e.KeyChar == 'B')
            {
                comeBToolStripMenuItem_Click(null, null);
            }
            else if (e.KeyChar == ' ')
            {
                jump.Jump();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// The menu item's image is the toggle state itself: an image present means hidden is on.
        /// Observers are then notified so views can redraw with the new flag.
        /// </summary>
        private void hideNormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //トグル
            if (hideNormalToolStripMenuItem.Image == null)
            {
                hideNormalToolStripMenuItem.Image = imgCheck.Images[0];
                _HiddenNormal = true;
            }
            else
            {
                hideNormalToolStripMenuItem.Image = null;
                _HiddenNormal = false;
            }
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.MainForm));

        }

        //↑アクセサのみ
        public bool HiddenNormal
        {
            get { return _HiddenNormal; }
        }

        #region イベント



        private void FormGraphViewer_Load(object sender, EventArgs e)
        {
            // Reads command-line entries from index 1 onward. Tool buttons are initialized only
            // when at least one such entry exists.
            if (command.Length >= 2)
            {
                string file_extension = Path.GetExtension(command[1]).ToUpper();

                // A single `.BPCL3` argument opens a life file. Otherwise every `.BPCG3` argument
                // is opened independently and other extensions are ignored. Extension checks are
                // case-insensitive through `ToUpper`.
                if (command.Length == 2 && ".BPCL3".Equals(Path.GetExtension(command[1]).ToUpper()))
                {
                    this.OpenLifeFile(command[1]);  
                }
                else
                {
                    for (int i = 1; i < command.Length; i++)
                    {
                        if (".BPCG3".Equals(Path.GetExtension(command[i]).ToUpper()))
                        {
                            _gcc.IndepOpen(command[i]);
                        }
                    }
                }
                InitToolButton();
            }
        }
        private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // LCID 1041 is the Japanese locale, which selects the Japanese help file; other
                // cultures get the default file.
                if (Thread.CurrentThread.CurrentUICulture.LCID == 1041)
                    Process.Start(Application.StartupPath+"\\Graph_Viewer_j.chm");
                else
                    Process.Start(Application.StartupPath+@"\Graph_Viewer.chm");
            }
            catch
            {
                // Any failure to launch the help file is swallowed, so the menu item silently does
                // nothing.
                ;
            }
        }
        #endregion

        #region TextData
        private void init_TextData()
        {
            // With auto-generation off, only the eleven columns defined here appear. Each
            // `DataPropertyName` must match a property name on the bound row objects or that
            // column stays empty.
            gridData.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "ElapsedTime";
            pData.Name = "ElapsedTime";
            pData.HeaderText = msgtxt.HC_ELAPSEDTIME + "[h:min:s]";
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "State";
            pData.Name = "State";
            pData.HeaderText = msgtxt.HC_STATUS;
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "Operation";
            pData.Name = "Operation";
            pData.HeaderText = msgtxt.HC_OPETATION;
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "Voltage";
            pData.Name = "Voltage";
            pData.HeaderText = msgtxt.HC_VOLT+"[V]";
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "Current";
            pData.Name = "Current";
            pData.HeaderText = msgtxt.HC_CURR+"[A]";
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "Capacity";
            pData.Name = "Capacity";
            pData.HeaderText = msgtxt.HC_CAPA_AH;
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "Power";
            pData.Name = "Power";
            pData.HeaderText = msgtxt.HC_CAPA_WH;
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "Temperature";
            pData.Name = "Temperature";
            pData.HeaderText = msgtxt.HC_TEMP+"[℃]";
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "ChamberTemp";
            pData.Name = "ChamberTemp";
            pData.HeaderText = msgtxt.HC_CHAMBER_TEMP;
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "Soc";
            pData.Name = "Soc";
            pData.HeaderText = "Soc[%]";
            gridData.Columns.Add(pData);

            pData = new DataGridViewTextBoxColumn();
            pData.DataPropertyName = "SocBMS";
            pData.Name = "SocBMS";
            pData.HeaderText = "SocBMS[%]";
            gridData.Columns.Add(pData);
        }

        /// <summary>
        /// Removes the A/B marks from the rows stored by the last `SetABCurr`. The bounds checks
        /// guard against the grid having been rebound with fewer rows since then.
        /// </summary>
        private void ClrABCurr()
        {
            if (gridData.RowCount > this.acurrBack)
                gridData.Rows[this.acurrBack].Cells[0].Value = null;
            if (gridData.RowCount > this.bcurrBack)
                gridData.Rows[this.bcurrBack].Cells[0].Value = null;
        }
        /// <summary>
        /// Finds the monitor record index for each cursor time by binary search, starting from half
        /// the record count with a quarter-count step. The result is treated as a grid row index.
        /// </summary>
        private void SetABCurr(B3kResultFile b3k, float aData, float bData)
        {
            List<IMonData> mondatas = b3k.GetMonDataes();
            int i = b3k.BinarySearchTime(mondatas, aData, (mondatas.Count / 2), (mondatas.Count / 4));
            // An index past the last row is not marked but is clamped to the final row, so the
            // jump methods still have a valid target.
            if (gridData.RowCount > i)
                this.gridData.Rows[i].Cells[0].Value = "A";
            else
                i = (gridData.RowCount - 1);
            int j = b3k.BinarySearchTime(mondatas, bData, (mondatas.Count / 2), (mondatas.Count / 4));
            if (gridData.RowCount > j)
                this.gridData.Rows[j].Cells[0].Value = "B";
            else
                j = (gridData.RowCount - 1);

            // When both cursors land on the same row, the single cell shows "AB" instead of
            // whichever mark was written last.
            if (i == j)
            {
                gridData.Rows[j].Cells[0].Value = "AB";
            }
            // Stored rows are what `ClrABCurr`, `JumpA` and `JumpB` use later, so they must be
            // updated on every call.
            acurrBack = i;
            bcurrBack = j;
        }
        /// <summary>カーソル更新</summary>
        /// <returns>true : ﾃﾞｰﾀあり  false: ﾃﾞｰﾀなし</returns>
        public bool UpDateTextData(GraphEvent ev)
        {
            // Old marks are cleared first so a stale A or B never stays visible, even when the
            // method returns false.
            ClrABCurr();
            if (ev.EventCode == GVEventCode.PostCountNo)
            {
                // A new count number reloads the result data and rebinds the grid to it.
                b3kfTextData = _gcc.GetResultData();
                if (b3kfTextData == null)
                    return false;
                //ﾃﾞｰﾀ位置検索用ﾃﾞｰﾀ作成
                b3kfTextData.SetBindinSourceProfileData(gridData);
            }
            else if (ev.EventCode == GVEventCode.ABCursor)
            {
                // A cursor event only updates the stored times; the marks are reapplied below
                // using the current data.
                ACurrTextData = ev.fDataA;
                BCurrTextData = ev.fDataB;
            }
            // If no data has been bound yet, for example on a cursor event before any load, the
            // method tries once to fetch and bind it.
            if (b3kfTextData == null)
            {
                b3kfTextData = _gcc.GetResultData();
                if (b3kfTextData != null)
                    b3kfTextData.SetBindinSourceProfileData(gridData);
            }
            if (b3kfTextData == null)
                return false;
            SetABCurr(b3kfTextData, this.ACurrTextData, this.BCurrTextData);
            return true;
        }

        private void JumpA()
        {
            // Scrolls the A row to the top and selects it. This relies on `acurrBack` being a
            // valid row index.
            gridData.FirstDisplayedScrollingRowIndex = acurrBack;
            gridData.Rows[acurrBack].Selected = true;
        }
        private void JumpB()
        {
            gridData.FirstDisplayedScrollingRowIndex = bcurrBack;
            gridData.Rows[bcurrBack].Selected = true;
        }

        //カーソル位置の時間を取得
        private float GetSelectedTime()
        {
            // Returns 0 when no cell is current or the text cannot be parsed, so callers then move
            // a cursor to time 0.
            DataGridViewCell selectedCell = gridData.CurrentCell;
            if (selectedCell == null)
                return 0;
            int rowIndex = selectedCell.RowIndex;
            if (rowIndex == gridData.Rows.Count)
                return 0;
            // Reads the row's time from column index 1 as a string and parses it with
            // `DateTime.TryParse`.
            string val = (string)gridData.Rows[rowIndex].Cells[1 /* Time column */].Value;
            DateTime date;
            if (DateTime.TryParse(val, out date))
            {
                // Converts the parsed time of day to seconds; "01:02:03.500" gives 3600 + 120 + 3
                // + 0.5 = 3723.5.
                float time = date.Hour * 3600 + date.Minute * 60 + date.Second + date.Millisecond / 1000.0f;
                return time;
            }
            return 0;
        }
        #endregion
        /// <summary>右クリックメニューCopyクリック (テキストﾃﾞｰﾀ)</summary>
        private void copyToolStripMenuItemData_Click(object sender, EventArgs e)
        {
            // The clipboard is cleared before copying. `GetClipboardContent` returns null when no
            // cells are selected, and in that case the clipboard stays empty.
            Clipboard.Clear();
            DataObject content = gridData.GetClipboardContent();
            if (content != null)
                Clipboard.SetDataObject(content);
        }
    }
}
