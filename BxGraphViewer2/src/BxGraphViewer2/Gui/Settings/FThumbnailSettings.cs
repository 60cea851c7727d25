/*
 * Edits a CThumbnailSettings through four check boxes. Assign Settings before the form is shown,
 * because Load copies its voltage, current, SOC and chamber flags into the boxes.
 */
using System;
using System.Windows.Forms;
using BxGraphViewer2.Svc.Settings;

namespace BxGraphViewer2.Gui.Settings
{
    [Serializable()]
    public partial class FThumbnailSettings : Form
    {
        protected CThumbnailSettings m_Settings;

        public FThumbnailSettings()
        {
            InitializeComponent();
        }

        public CThumbnailSettings Settings
        {
            get
            {
                return m_Settings;
            }
            set
            {
                m_Settings = value;
            }
        }

        /// <summary>
        /// The boxes are copied into m_Settings only here; Cancel leaves it unchanged.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            m_Settings.EnableVoltage = chkVolt.Checked;
            m_Settings.EnableCurrent = chkCurr.Checked;
            m_Settings.EnableSoc = chkSOC.Checked;
            m_Settings.EnableChamber = chkChamber.Checked;

            // Setting DialogResult closes a modal dialog and tells the caller to keep the edited
            // settings.
            DialogResult = DialogResult.OK;
        }

        private void cmdCansel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so ShowDialog returns
            // Cancel.
            Close();
        }

        private void FormAllPaneCust_Load(object sender, EventArgs e)
        {
            chkVolt.Checked = m_Settings.EnableVoltage;
            chkCurr.Checked = m_Settings.EnableCurrent;
            chkSOC.Checked = m_Settings.EnableSoc;
            chkChamber.Checked = m_Settings.EnableChamber;
        }
    }
}
