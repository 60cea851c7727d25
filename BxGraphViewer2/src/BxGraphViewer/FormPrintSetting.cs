/*
 * Dialog that collects print options: one profile pane picked by radio buttons, zero to two text
 * panes picked by check boxes, and a grayscale flag. OK copies the control states into fields and
 * then closes, so SelectPain, SelectTextList and SelectTextCounter report the choices as they
 * stood at that moment. CheckedGlayScale and EnablePrintCondition instead read the check boxes
 * live.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BxGraphViewer
{
    public partial class FormPrintSetting : Form
    {
        /// <summary>
        /// Holds the enum's default value until a radio choice is copied in by
        /// SetSelectProfilePain.
        /// </summary>
        private ProfilePainSelectTab selectPain;
        private List<TextPainSelectTab> selectTextList;
        private int selectTextCounter;

        public FormPrintSetting()
        {
            InitializeComponent();
            this.selectTextList = new List<TextPainSelectTab>();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SetSelectProfilePain();
            SetSelectTextPain();
            this.Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetSelectProfilePain();
            SetSelectTextPain();
        }

        private void buttonCancel_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Radio buttons are tested in a fixed order and only the first checked one counts; if none
        /// is checked, the earlier value is kept.
        /// </summary>
        private void SetSelectProfilePain()
        {
            if (this.radioWaveProfile.Checked)
            {
                this.selectPain = ProfilePainSelectTab.eProfile;
            }
            else if (this.radioWave2Profile.Checked)
            {
                this.selectPain = ProfilePainSelectTab.e2Profile;
            }
            else if (this.radioWaveLife.Checked)
            {
                this.selectPain = ProfilePainSelectTab.eLife;
            }
            else if (this.radioWaveVI.Checked)
            {
                this.selectPain = ProfilePainSelectTab.eVI;
            }
            else if (this.radioEff.Checked) 
            {
                this.selectPain = ProfilePainSelectTab.eEfficient;
            }
        }

        /// <summary>
        /// Clears and refills the same list instance, so a reference taken earlier from
        /// SelectTextList sees the new contents. Info is added before Condition: with both boxes
        /// checked the list is [eInfo, eCondition] and the counter is 2.
        /// </summary>
        internal void SetSelectTextPain()
        {
            this.selectTextList.Clear();
            this.selectTextCounter = 0;

            if (this.checkDataInfo.Checked)
            {
                this.selectTextList.Add(TextPainSelectTab.eInfo);
                this.selectTextCounter++;
            }

            if (this.checkDataCondition.Checked)
            {
                this.selectTextList.Add(TextPainSelectTab.eCondition);
                this.selectTextCounter++;
            }
        }

        public bool CheckedGlayScale()
        {
            return this.checkBW.Checked;
        }

        internal ProfilePainSelectTab SelectPain
        {
            get
            {
                return this.selectPain;
            }
        }

        internal List<TextPainSelectTab> SelectTextList
        {
            get
            {
                return this.selectTextList;
            }
        }
        public int SelectTextCounter
        {
            get
            {
                return this.selectTextCounter;
            }
        }
        /// <summary>
        /// Reads the check box directly, so it can differ from SelectTextList if the box changes
        /// after OK.
        /// </summary>
        public bool EnablePrintCondition
        {
            get
            {
                return this.checkDataCondition.Checked;
            }
        }
    }
}
