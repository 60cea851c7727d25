namespace BxGraphViewer
{
    using System;
	using System.Reflection;
	using System.IO;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Diagnostics;

    /// <summary>
    /// バージョン情報を表示するフォーム。
    /// </summary>
    public class FormAbout : Form
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null; InitializeComponent never
        /// assigns it.
        /// </summary>
        private IContainer components;
        private Panel panelFill;
        private Button buttonOK;
        private LinkLabel linkDorvatix;
        private Label labelCopyright;
        private Label labelTitleAndVer;
        private PictureBox pictureDorvatix;
        private Panel panelLeft;
        private PictureBox pictureAbout;
        private Label labelSpec;

        /// <summary>
        /// When disposing is false, the call comes from finalization and only the base cleanup
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources looks up each control's properties by the name given as its key, so
        /// renaming a key here without changing the resource file loses that control's layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.panelFill = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.linkDorvatix = new System.Windows.Forms.LinkLabel();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelTitleAndVer = new System.Windows.Forms.Label();
            this.pictureDorvatix = new System.Windows.Forms.PictureBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.pictureAbout = new System.Windows.Forms.PictureBox();
            this.labelSpec = new System.Windows.Forms.Label();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDorvatix)).BeginInit();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.labelSpec);
            this.panelFill.Controls.Add(this.buttonOK);
            this.panelFill.Controls.Add(this.linkDorvatix);
            this.panelFill.Controls.Add(this.labelCopyright);
            this.panelFill.Controls.Add(this.labelTitleAndVer);
            this.panelFill.Controls.Add(this.pictureDorvatix);
            resources.ApplyResources(this.panelFill, "panelFill");
            this.panelFill.Name = "panelFill";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // linkDorvatix
            // 
            resources.ApplyResources(this.linkDorvatix, "linkDorvatix");
            this.linkDorvatix.Name = "linkDorvatix";
            this.linkDorvatix.TabStop = true;
            this.linkDorvatix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDorvatix_LinkClicked);
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // labelTitleAndVer
            // 
            resources.ApplyResources(this.labelTitleAndVer, "labelTitleAndVer");
            this.labelTitleAndVer.Name = "labelTitleAndVer";
            // 
            // pictureDorvatix
            // 
            this.pictureDorvatix.Image = global::BxGraphViewer.Properties.Resources.Dorvatix;
            resources.ApplyResources(this.pictureDorvatix, "pictureDorvatix");
            this.pictureDorvatix.Name = "pictureDorvatix";
            this.pictureDorvatix.TabStop = false;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.pictureAbout);
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            // 
            // pictureAbout
            // 
            resources.ApplyResources(this.pictureAbout, "pictureAbout");
            this.pictureAbout.Name = "pictureAbout";
            this.pictureAbout.TabStop = false;
            // 
            // labelSpec
            // 
            resources.ApplyResources(this.labelSpec, "labelSpec");
            this.labelSpec.Name = "labelSpec";
            // 
            // FormAbout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.panelFill.ResumeLayout(false);
            this.panelFill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDorvatix)).EndInit();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureAbout)).EndInit();
            this.ResumeLayout(false);

        }
        #region アセンブリ属性アクセサ

        private string AssemblyTitle
        {
            get
            {
                // Assembly タイトル属性を取得
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                // Passing false to GetCustomAttributes skips inherited attributes, and only the
                // first match is read.
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // Falls back to the executable file name when no title attribute exists or its
                // title is empty.
                return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        private string AssemblyProduct
        {
            get
            {
                // Assembly 製品属性を取得
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                // Returns an empty string rather than null when the product attribute is absent.
                if (attributes.Length < 1)
                    return "";
                // The cast cannot fail because GetCustomAttributes returned only attributes of
                // this type.
                return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
            }
        }
        private string AssemblyCopyright
        {
            get
            {
                // Assembly ｺﾋﾟｰ権属性を取得
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
                if (attributes.Length < 1)
                    return "";
                return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
        #endregion

        public FormAbout()
        {
            // InitializeComponent must run before Load, which writes to the labels it creates.
            InitializeComponent();
        }

        private void linkDorvatix_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.linkDorvatix.LinkVisited = true;
            // Process.Start hands the address to the shell, which opens it with the system's
            // default handler.
            System.Diagnostics.Process.Start("http://www.dorvatix.example");
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            // AssemblyInfo よりバージョン情報を得る。
            labelTitleAndVer.Text = AssemblyTitle + "  Ver" + Application.ProductVersion;
            // AssemblyInfo よりコピーライト情報を得る。
            labelCopyright.Text = AssemblyCopyright;
			// The spec label stays blank both when no spec is loaded and for the standard spec;
			// only a non-standard spec shows its name.
			if (Program.Spec == null)
			{
				this.labelSpec.Text = "";
			}
			else if (Program.Spec.IsStanderd)
			{
				this.labelSpec.Text = "";
			}
			else
			{
				this.labelSpec.Text = Program.Spec.SpecName;
			}
            // Gives the OK button focus so Enter closes the dialog.
            this.buttonOK.Select();
        }

        private void Transparent(Control parent, Control child)
        {
            // Moves the child into the parent's coordinate space so it keeps its on-screen
            // position over a transparent parent.
            parent.BackColor = System.Drawing.Color.Transparent;
            parent.Controls.Add(child);
            // For example, a child at (120, 40) over a parent at (100, 30) ends up at (20, 10)
            // inside the parent.
            child.Left -= parent.Left;
            child.Top -= parent.Top;
        }

        /// <summary>
        /// ダイアログをClose
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Closing the dialog with OK leaves the saved settings untouched.
            this.Close();
        }
    }
}
