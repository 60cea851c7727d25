/*
 * Builds a fixed About dialog that shows the program name and Application.ProductVersion on two
 * lines, with a single OK button that closes it with DialogResult.OK; Enter also triggers OK
 * through AcceptButton.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BxGraphViewer2.Gui.Other
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class FAbout : Form
    {
        public FAbout()
        {
            Label label = new Label();
            label.Text = string.Format("BxGraphViewer2\r\nVersion {0}", Application.ProductVersion);
            label.SetBounds(12, 12, 256, 40);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.SetBounds(193, 60, 75, 23);
            buttonOK.DialogResult = DialogResult.OK;

            Text = "About";
            ClientSize = new Size(280, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // CenterParent takes effect when the dialog is shown modally over an owner.
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = buttonOK;
            Controls.AddRange(new Control[] { label, buttonOK });
        }
    }
}
