/*
 * Lets the user pick a colour and an on/off flag for three series (voltage, SOC and chamber) and
 * keeps them in the application's user settings. On load, the stored settings fill both the public
 * fields and the controls. Clicking a swatch label changes only that label's colour. OK copies the
 * controls into the fields, persists them, notifies the graph controller's observers with an
 * UpDate event and closes. Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BxGraphViewer
{
    [Serializable] 
    public partial class FormAllPainCust : Form
    {
        public FormAllPainCust()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the six public fields into Properties.Settings.Default and then calls Save;
        /// without that call the new values would not be written to the user settings store.
        /// </summary>
        private void save()
        {

            Properties.Settings.Default.AllVoltColor =   this._VoltageColor;
            Properties.Settings.Default.AllSocColor =   this._SocColor;
            Properties.Settings.Default.AllChmberColor =this._ChamberColor;

            Properties.Settings.Default.AllVoltEnable = this._VoltageEnable;
            Properties.Settings.Default.AllSocEnable= this._SocEnable; ;
            Properties.Settings.Default.AllChamberEnable = this._ChamberEnable;

            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// The designer wires all three swatch labels to this handler, so the sender decides which
        /// one changes. The dialog opens preset to the label's current colour, and the label
        /// changes only if the user confirms with OK. The label therefore holds the pending choice
        /// until cmdOk_Click copies it.
        /// </summary>
        private void labVolt_Click(object sender, EventArgs e)
        {
            Label lable = ((Label)sender);
            this.colorDialog1.Color = lable.BackColor;
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lable.BackColor = this.colorDialog1.Color;
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            this._VoltageColor = this.labVolt.BackColor;
            this._SocColor  = this.labSOC.BackColor;
            this._ChamberColor = this.labChmber.BackColor;

            this._VoltageEnable = this.chkVolt.Checked;
            this._SocEnable = this.chkSOC.Checked;
            this._ChamberEnable = this.chkChamber.Checked;

            // Saving comes before the notification, so the settings are already persisted when the
            // observers are told of the update.
            this.save();

            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormAllPainCust));
            this.Close();
        }

       
        private void cmdApply_Click(object sender, EventArgs e)
        {
            this._VoltageColor = this.labVolt.BackColor;
            this._SocColor = this.labSOC.BackColor;
            this._ChamberColor = this.labChmber.BackColor;
            
            this._VoltageEnable = this.chkVolt.Checked;
            this._SocEnable = this.chkSOC.Checked;
            this._ChamberEnable = this.chkChamber.Checked;

            save();
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormAllPainCust));
        }

        /// <summary>
        /// Closes without touching the fields or the settings, so any swatch colours changed in
        /// this session are dropped.
        /// </summary>
        private void cmdCansel_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        /// <summary>
        /// Each chained assignment sets the field and the control to the same stored value, so the
        /// fields match the settings even if the dialog is then cancelled.
        /// </summary>
        private void FormAllPainCust_Load(object sender, EventArgs e)
        {
            this.labVolt.BackColor = this._VoltageColor =Properties.Settings.Default.AllVoltColor;
            this.labSOC.BackColor = this._SocColor =Properties.Settings.Default.AllSocColor;
            this.labChmber.BackColor = this._ChamberColor = Properties.Settings.Default.AllChmberColor;

            this.chkVolt.Checked = this._VoltageEnable = Properties.Settings.Default.AllVoltEnable;
            this.chkSOC.Checked = this._SocEnable = Properties.Settings.Default.AllSocEnable; 
            this.chkChamber.Checked = this._ChamberEnable = Properties.Settings.Default.AllChamberEnable; 
               
        }

     
    }
}
