namespace BxGraphViewer
{
    public partial class FormAllPainCust : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.CheckBox chkVolt;
        private global::System.Windows.Forms.CheckBox chkSOC;
        private global::System.Windows.Forms.CheckBox chkChamber;
        private global::System.Windows.Forms.Label labVolt;
        private global::System.Windows.Forms.Label labSOC;
        private global::System.Windows.Forms.Label labChmber;
        private global::System.Windows.Forms.Button cmdOk;
        private global::System.Windows.Forms.Button cmdCansel;
        private global::System.Windows.Forms.ColorDialog colorDialog1;

        public global::System.Drawing.Color _VoltageColor;
        public global::System.Drawing.Color _SocColor;
        public global::System.Drawing.Color _ChamberColor;

        public bool _VoltageEnable;
        public bool _SocEnable;
        public bool _ChamberEnable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::BxGraphViewer.FormAllPainCust));
            this.chkVolt = new global::System.Windows.Forms.CheckBox();
            this.chkSOC = new global::System.Windows.Forms.CheckBox();
            this.chkChamber = new global::System.Windows.Forms.CheckBox();
            this.labVolt = new global::System.Windows.Forms.Label();
            this.labSOC = new global::System.Windows.Forms.Label();
            this.labChmber = new global::System.Windows.Forms.Label();
            this.cmdOk = new global::System.Windows.Forms.Button();
            this.cmdCansel = new global::System.Windows.Forms.Button();
            this.colorDialog1 = new global::System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // chkVolt
            // 
            resources.ApplyResources(this.chkVolt, "chkVolt");
            this.chkVolt.Name = "chkVolt";
            this.chkVolt.UseVisualStyleBackColor = true;
            // 
            // chkSOC
            // 
            resources.ApplyResources(this.chkSOC, "chkSOC");
            this.chkSOC.Name = "chkSOC";
            this.chkSOC.UseVisualStyleBackColor = true;
            // 
            // chkChamber
            // 
            resources.ApplyResources(this.chkChamber, "chkChamber");
            this.chkChamber.Name = "chkChamber";
            this.chkChamber.UseVisualStyleBackColor = true;
            // 
            // labVolt
            // 
            resources.ApplyResources(this.labVolt, "labVolt");
            this.labVolt.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.labVolt.Name = "labVolt";
            this.labVolt.Click += new global::System.EventHandler(this.labVolt_Click);
            // 
            // labSOC
            // 
            resources.ApplyResources(this.labSOC, "labSOC");
            this.labSOC.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSOC.Name = "labSOC";
            this.labSOC.Click += new global::System.EventHandler(this.labVolt_Click);
            // 
            // labChmber
            // 
            resources.ApplyResources(this.labChmber, "labChmber");
            this.labChmber.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.labChmber.Name = "labChmber";
            this.labChmber.Click += new global::System.EventHandler(this.labVolt_Click);
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new global::System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCansel
            // 
            this.cmdCansel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cmdCansel, "cmdCansel");
            this.cmdCansel.Name = "cmdCansel";
            this.cmdCansel.UseVisualStyleBackColor = true;
            this.cmdCansel.Click += new global::System.EventHandler(this.cmdCansel_Click);
            // 
            // FormAllPainCust
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCansel;
            this.Controls.Add(this.cmdCansel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.labChmber);
            this.Controls.Add(this.labSOC);
            this.Controls.Add(this.labVolt);
            this.Controls.Add(this.chkChamber);
            this.Controls.Add(this.chkSOC);
            this.Controls.Add(this.chkVolt);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAllPainCust";
            this.Load += new global::System.EventHandler(this.FormAllPainCust_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
