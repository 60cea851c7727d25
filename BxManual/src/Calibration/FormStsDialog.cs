/*
 * Builds a small fixed-size status dialog whose only content is a label that fills the client area
 * with centred text; it opens centred on its parent and cannot be minimized or maximized.
 */
using System.Windows.Forms;

namespace BxManual.Calibration
{
    /// <summary>
    /// 状態表示用の小さなダイアログ。
    /// </summary>
    public class FormStsDialog : Form
    {
        Label labSts;

        public FormStsDialog()
        {
            labSts = new Label();
            labSts.Dock = DockStyle.Fill;
            labSts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(labSts);
            Text = "Status";
            ClientSize = new System.Drawing.Size(300, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }
    }
}
