using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BxTestExec
{
    /// <summary>
    /// バージョン情報を表示するフォーム（試験実行と I/O 設定のもの。旧ビューアは自身の FormAbout を持つ）。
    /// </summary>
    public class FormAbout : Form
    {
        private PictureBox pictureDorvatix;
        private Label labelTitleAndVer;
        private Label labelCopyright;
        private Label labelSpec;
        private Button buttonOK;

        public FormAbout()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pictureDorvatix = new PictureBox();
            this.labelTitleAndVer = new Label();
            this.labelCopyright = new Label();
            this.labelSpec = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();

            this.pictureDorvatix.Image = Properties.Resources.Dorvatix;
            this.pictureDorvatix.Location = new Point(12, 12);
            this.pictureDorvatix.Size = new Size(64, 64);
            this.pictureDorvatix.SizeMode = PictureBoxSizeMode.Zoom;
            this.labelTitleAndVer.Location = new Point(90, 14);
            this.labelTitleAndVer.Size = new Size(260, 20);
            this.labelCopyright.Location = new Point(90, 38);
            this.labelCopyright.Size = new Size(260, 20);
            this.labelSpec.Location = new Point(90, 62);
            this.labelSpec.Size = new Size(260, 20);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(275, 92);
            this.buttonOK.Size = new Size(75, 25);

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(362, 129);
            this.Controls.AddRange(new Control[] { this.pictureDorvatix, this.labelTitleAndVer, this.labelCopyright,
                this.labelSpec, this.buttonOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new EventHandler(this.FormAbout_Load);
            this.ResumeLayout(false);
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            // GetEntryAssembly can return null, so the executing assembly is used instead.
            Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            // AssemblyInfo よりバージョン情報を得る。
            labelTitleAndVer.Text = asm.GetName().Name + "  Ver" + Application.ProductVersion;
            object[] attributes = asm.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            labelCopyright.Text = (attributes.Length > 0) ? ((AssemblyCopyrightAttribute)attributes[0]).Copyright : "";
            // Blank when no spec has been loaded.
            labelSpec.Text = (Program.Spec == null) ? "" : Program.Spec.SpecName;
            this.buttonOK.Select();
        }
    }
}
