namespace BxGraphViewer2.Gui.Settings
{
    partial class FThumbnailSettings
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FThumbnailSettings));
            this.chkVolt = new System.Windows.Forms.CheckBox();
            this.chkSOC = new System.Windows.Forms.CheckBox();
            this.chkChamber = new System.Windows.Forms.CheckBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCansel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.chkCurr = new System.Windows.Forms.CheckBox();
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
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCansel
            // 
            this.cmdCansel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cmdCansel, "cmdCansel");
            this.cmdCansel.Name = "cmdCansel";
            this.cmdCansel.UseVisualStyleBackColor = true;
            this.cmdCansel.Click += new System.EventHandler(this.cmdCansel_Click);
            // 
            // chkCurr
            // 
            resources.ApplyResources(this.chkCurr, "chkCurr");
            this.chkCurr.Name = "chkCurr";
            this.chkCurr.UseVisualStyleBackColor = true;
            // 
            // FThumbnailSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCansel;
            this.Controls.Add(this.chkCurr);
            this.Controls.Add(this.cmdCansel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.chkChamber);
            this.Controls.Add(this.chkSOC);
            this.Controls.Add(this.chkVolt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FThumbnailSettings";
            this.Load += new System.EventHandler(this.FormAllPaneCust_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkVolt;
        private System.Windows.Forms.CheckBox chkSOC;
        private System.Windows.Forms.CheckBox chkChamber;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCansel;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.CheckBox chkCurr;
    }
}
