/*
 * Lists the cycles of the current project as check boxes so the user can pick several to overlay.
 * Init fills the list from the service's project maps, and after the dialog returns the caller
 * reads CycleList. Its values are row positions, which equal the cycle numbers because rows are
 * added in order starting at 0.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.Svc;

namespace BxGraphViewer2.Gui.Other
{
    /// <summary>
    /// 重ね描きするサイクルを選ぶ
    /// </summary>
    public class FOverlap : Form
    {
        private CheckedListBox listCycle = new CheckedListBox();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        public FOverlap()
        {
            listCycle.CheckOnClick = true;
            listCycle.SetBounds(8, 8, 304, 250);
            buttonOK.Text = "OK";
            buttonOK.SetBounds(156, 266, 75, 23);
            buttonOK.DialogResult = DialogResult.OK;
            buttonCancel.Text = "Cancel";
            buttonCancel.SetBounds(237, 266, 75, 23);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Text = msgtxt.BTN_OVERLAP;
            ClientSize = new Size(320, 297);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { listCycle, buttonOK, buttonCancel });
        }

        /// <summary>
        /// 開いているプロジェクトのサイクルを一覧にする
        /// </summary>
        public void Init(CGVSvc svc)
        {
            // Clearing first lets one dialog be initialised again; with no open project the list
            // stays empty and CycleList returns an empty list.
            listCycle.Items.Clear();
            if (null == svc.CurrentProject)
            {
                return;
            }
            // Rows are capped by LifeCountMax, e.g. LifeCountMax 5 with 3 sequence entries gives
            // rows 0 to 2; MapRepeatNo and MapProfNo must have at least as many entries as are
            // listed.
            int count = System.Math.Min(svc.LifeCountMax, svc.CurrentProject.MapSeqNo.Count);
            for (int i = 0; i < count; i++)
            {
                // The row index is shown 0-based, while the sequence, repeat and profile numbers
                // are stored 0-based and shown plus one.
                listCycle.Items.Add(string.Format("{0}  {1} {2} / {3} {4} / {5} {6}", i,
                    msgtxt.ST_SEQ_NAME, svc.CurrentProject.MapSeqNo[i] + 1,
                    msgtxt.ST_REPEAT, svc.CurrentProject.MapRepeatNo[i] + 1,
                    msgtxt.ST_PROFILE, svc.CurrentProject.MapProfNo[i] + 1));
            }
        }

        /// <summary>
        /// 選ばれたサイクル番号
        /// </summary>
        public List<int> CycleList
        {
            get
            {
                List<int> ret = new List<int>();
                foreach (int idx in listCycle.CheckedIndices)
                {
                    ret.Add(idx);
                }
                return ret;
            }
        }
    }
}
