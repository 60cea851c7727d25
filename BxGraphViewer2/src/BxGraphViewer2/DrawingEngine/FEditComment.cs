/*
 * Edits the text of one graph comment in a modal dialog. Assigning Comment copies its text into a
 * multiline box, and the OK handler writes the box back into that same object before the dialog
 * closes with DialogResult.OK. Cancel, Escape or closing the window leave the comment unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine
{
    /// <summary>
    /// グラフ上のコメントの文字列を編集するダイアログ。OKで Comment.Text に反映する。
    /// </summary>
    public class FEditComment : Form
    {
        private TextBox textComment = new TextBox();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();
        private CGraphComment _Comment;

        public FEditComment()
        {
            textComment.Multiline = true;
            textComment.ScrollBars = ScrollBars.Vertical;
            textComment.AcceptsReturn = true;
            textComment.SetBounds(8, 8, 264, 80);
            buttonOK.Text = "OK";
            buttonOK.SetBounds(116, 96, 75, 23);
            buttonOK.DialogResult = DialogResult.OK;
            // This runs on click, before the form closes; with no comment assigned, OK just closes
            // and writes nothing.
            buttonOK.Click += delegate { if (_Comment != null) _Comment.Text = textComment.Text; };
            buttonCancel.Text = "Cancel";
            buttonCancel.SetBounds(197, 96, 75, 23);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Text = "Comment";
            ClientSize = new Size(280, 127);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { textComment, buttonOK, buttonCancel });
        }

        /// <summary>
        /// 編集するコメント
        /// </summary>
        public CGraphComment Comment
        {
            get { return _Comment; }
            set
            {
                _Comment = value;
                // A null comment clears the box, so text from an earlier comment is not left
                // showing; the object itself is kept and edited in place.
                textComment.Text = (value != null) ? value.Text : "";
            }
        }

        /// <summary>
        /// 画面上の表示位置を指定する
        /// </summary>
        public void SetStartPosition(Point pos)
        {
            // Manual must be set, or Location is ignored when the form is shown, so call this
            // before Show or ShowDialog.
            StartPosition = FormStartPosition.Manual;
            Location = pos;
        }
    }
}
