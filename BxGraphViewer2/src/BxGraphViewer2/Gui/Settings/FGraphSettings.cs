/*
 * A modal dialog that edits a caller-supplied CGraphSettings object: the Load handler copies the
 * settings' colors, grid splits, line width, axis lists, cell options and unit choices into the
 * controls, and each control's change handler writes its new value straight back into that same
 * object. The Settings property must be assigned before the form loads, because every Set method
 * and handler dereferences m_Settings. Setting control values during load fires those change
 * handlers too, so loading writes the current values back unchanged. The cell-expression enables
 * are pulled from their editors only when OK is clicked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.Gui.Settings;
using BxGraphViewer2.Svc.Settings;

namespace BxGraphViewer2.Gui.Settings
{
    public partial class FGraphSettings : Form
    {
        /// <summary>
        /// Line-width choices in points; each is shown as "{0}pt", and SetArea matches the current
        /// width by that exact text, so entries must format to distinct strings.
        /// </summary>
        protected float[] m_DataLineWidth = new float[] { 1.5f, 2f, 2.5f, 3f, 3.5f };

        protected CGraphSettings m_Settings;
        public CGraphSettings Settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        public FGraphSettings()
        {
            InitializeComponent();
        }

        void FormGraphSettings_Load(object sender, EventArgs e)
        {
            SetArea();
            SetProfile();
            SetIv();
            SetLife();
            SetOther();
        }

        /// <summary>
        /// Control values are assigned before the line-width items exist, so the cmbLineWidth
        /// handler cannot fire until an item is selected below.
        /// </summary>
        private void SetArea()
        {
            labBackColor.BackColor = m_Settings.GraphCommon.BackColor;
            labOutsideColor.BackColor = m_Settings.GraphCommon.GridOutsideColor;
            labInsideColor.BackColor = m_Settings.GraphCommon.GridInsideColor;
            labScaleColor.BackColor = m_Settings.GraphCommon.ScaleColor;
            // SplitX and SplitY are one-based while the combo index is zero-based: SplitX 4
            // selects index 3, and the handler adds the 1 back; with ten items the range is 1 to
            // 10.
            cmbSplitX.SelectedIndex = m_Settings.GraphCommon.SplitX - 1;
            cmbSplitY.SelectedIndex = m_Settings.GraphCommon.SplitY - 1;
            // The current width is formatted the same way as the list items, so 2.5 becomes
            // "2.5pt" and is found at index 2; a width not in the list, such as 1, matches nothing
            // and leaves the combo unselected and the setting untouched.
            string temp = m_Settings.GraphCommon.LineWidth.ToString() + "pt";
            cmbLineWidth.Items.Clear();
            foreach (float f in m_DataLineWidth)
            {
                float width = (float)f;
                cmbLineWidth.Items.Add(string.Format("{0}pt", width));
            }
            int pos = cmbLineWidth.Items.IndexOf(temp);
            if (0 <= pos)
            {
                cmbLineWidth.SelectedIndex = pos;
            }
        }

        private void GetEx1(bool[] enabled, List<CWaveCustomExp1> list)
        {
            int pos;
            for (int index = 0; index < list.Count; index++)
            {
                // The offset is index times that entry's TermMax, which equals SetEx1's running
                // sum only when every entry has the same TermMax.
                pos = index * list[index].TermMax;
                list[index].GetEnabled(enabled, pos);
            }
        }

        private void GetEx2(bool[] enabled, List<CWaveCustomExp2> list)
        {
            int pos;
            // Ex2 flags follow the Ex1 block in the same array, so their offsets start after
            // CWaveCustomExp1.GetMaxTerms() slots.
            int size = CWaveCustomExp1.GetMaxTerms();
            for (int index = 0; index < list.Count; index++)
            {
                pos = index * list[index].TermMax + size;
                list[index].GetEnabled(enabled, pos);
            }
        }

        private List<CWaveCustomExp1> SetEx1(bool[] enabled)
        {
            List<CWaveCustomExp1> list = new List<CWaveCustomExp1>();
            CWaveCustomExp1 obj;

            int pos = 0;
            int max = CWaveCustomExp1.GetMaxBord();
            // Board numbers run from 1 through GetMaxBord inclusive; each object reads its flags
            // at pos, and pos then advances by its TermMax so the next object starts right after
            // it.
            for (int index = 1; index <= max; index++)
            {
                obj = new CWaveCustomExp1(index);
                obj.SetEnabled(enabled, pos);
                list.Add(obj);

                pos += obj.TermMax;
            }

            return list;
        }

        private List<CWaveCustomExp2> SetEx2(bool[] enabled)
        {
            List<CWaveCustomExp2> list = new List<CWaveCustomExp2>();
            CWaveCustomExp2 obj;

            // Starts after the Ex1 block, matching the layout GetEx2 reads.
            int pos = CWaveCustomExp1.GetMaxTerms();
            int max = CWaveCustomExp2.GetMaxBord();
            for (int index = 1; index <= max; index++)
            {
                obj = new CWaveCustomExp2(index);
                obj.SetEnabled(enabled, pos);
                list.Add(obj);

                pos += obj.TermMax;
            }

            return list;
        }

        void SetOther()
        {
            // Assigning Checked fires the checkbox handlers when the value changes, which also
            // sets the cell editors' voltage and temperature enables.
            chkVoltMinMax.Checked = m_Settings.GraphCommon.CellVoltMinMax;
            chkTempMinMax.Checked = m_Settings.GraphCommon.CellTempMinMax;

            uiEditCellEx1.Init(m_Settings.GraphCommon.CellVoltEnable, m_Settings.GraphCommon.CellTempEnable);
            uiEditCellEx2.Init(m_Settings.GraphCommon.CellVoltEnable);

            // The designer checks rdS, roCuDd and rdNone by default, so matching settings raise no
            // CheckedChanged here; values outside these cases leave the defaults checked.
            switch (m_Settings.GraphCommon.TimeUnit)
            {
                case ETimeUnit.HMin:
                    rdHMin.Checked = true;
                    break;
                case ETimeUnit.MinS:
                    rdMinS.Checked = true;
                    break;
                case ETimeUnit.Min:
                    rdMin.Checked = true;
                    break;
                case ETimeUnit.S:
                    rdS.Checked = true;
                    break;
            }

            switch (m_Settings.GraphCommon.CurrentPolarity)
            {
                case ECurrentPolarity.ChgUp_DisDown:
                    roCuDd.Checked = true;
                    break;
                case ECurrentPolarity.ChgDown_DisUp:
                    roCdDu.Checked = true;
                    break;
                case ECurrentPolarity.ChgUp_DisUp:
                    roCuDu.Checked = true;
                    break;
            }

            switch (m_Settings.GraphCommon.CapacityUnit)
            {
                case ECapacityUnit.None:
                    rdNone.Checked = true;
                    break;
                case ECapacityUnit.G:
                    rdG.Checked = true;
                    break;
                case ECapacityUnit.L:
                    rdL.Checked = true;
                    break;
            }
            // Called directly because when CapacityUnit is None no radio button changes and no
            // event fires, yet the volume box and unit caption still need to reflect the checked
            // button.
            rdNone_CheckedChanged(null, null);
        }

        void SetProfile()
        {
            this.uiEditAxisXYProfile.SetAxisList(m_Settings.ProfileAxisList);
        }

        void SetIv()
        {
            this.uiEditAxisXYIv.SetAxisList(m_Settings.IvAxisList);
        }

        void SetLife()
        {
            this.uiEditAxisXYLife.SetAxisList(m_Settings.LifeAxisList);
        }

        /// <summary>
        /// The dialog opens on the swatch's current color; cancelling leaves both the swatch and
        /// the setting unchanged.
        /// </summary>
        private void labBackColor_Click(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            colorDialog1.Color = lab.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lab.BackColor = colorDialog1.Color;
                m_Settings.GraphCommon.BackColor = colorDialog1.Color;
            }
        }
        private void labOutsideColor_Click(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            colorDialog1.Color = lab.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lab.BackColor = colorDialog1.Color;
                m_Settings.GraphCommon.GridOutsideColor = colorDialog1.Color;
            }
        }

        private void labInsideColor_Click(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            colorDialog1.Color = lab.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lab.BackColor = colorDialog1.Color;
                m_Settings.GraphCommon.GridInsideColor = colorDialog1.Color;
            }
        }

        private void labAxisColor_Click(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            colorDialog1.Color = lab.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lab.BackColor = colorDialog1.Color;
                m_Settings.GraphCommon.ScaleColor = colorDialog1.Color;
            }
        }

        private void chkVoltMinMax_CheckedChanged(object sender, EventArgs e)
        {
            m_Settings.GraphCommon.CellVoltMinMax = chkVoltMinMax.Checked;
            // With min/max display on, the per-cell voltage choices in both expression editors are
            // disabled.
            uiEditCellEx1.CellVEnable = !chkVoltMinMax.Checked;
            uiEditCellEx2.CellVEnable = !chkVoltMinMax.Checked;
        }

        private void chkTempMinMax_CheckedChanged(object sender, EventArgs e)
        {
            m_Settings.GraphCommon.CellTempMinMax = chkTempMinMax.Checked;
            uiEditCellEx1.CellTEnable = !chkTempMinMax.Checked;
            uiEditCellEx2.CellTEnable = !chkTempMinMax.Checked;
        }

        /// <summary>
        /// Shared by all four time-unit buttons, so one click runs it twice, once for the button
        /// losing its check and once for the one gaining it; each run reads every button, and
        /// seconds is the fallback when none of the first three is checked.
        /// </summary>
        private void rdHMin_CheckedChanged(object sender, EventArgs e)
        {
            if (rdHMin.Checked)
            {
                m_Settings.GraphCommon.TimeUnit = ETimeUnit.HMin;
                return;
            }
            if (rdMinS.Checked)
            {
                m_Settings.GraphCommon.TimeUnit = ETimeUnit.MinS;
                return;
            }
            if (rdMin.Checked)
            {
                m_Settings.GraphCommon.TimeUnit = ETimeUnit.Min;
                return;
            }
            m_Settings.GraphCommon.TimeUnit = ETimeUnit.S;
        }

        /// <summary>
        /// Shared by the three polarity buttons; charge-up/discharge-up is the fallback when
        /// neither of the first two is checked.
        /// </summary>
        private void roCuDd_CheckedChanged(object sender, EventArgs e)
        {
            if (roCuDd.Checked)
            {
                m_Settings.GraphCommon.CurrentPolarity = ECurrentPolarity.ChgUp_DisDown;
                return;
            }
            if (roCdDu.Checked)
            {
                m_Settings.GraphCommon.CurrentPolarity = ECurrentPolarity.ChgDown_DisUp;
                return;
            }
            m_Settings.GraphCommon.CurrentPolarity = ECurrentPolarity.ChgUp_DisUp;
        }

        private void rdNone_CheckedChanged(object sender, EventArgs e)
        {
            if (rdNone.Checked)
            {
                // CapacityUnit is assigned before textVolume.Text in every branch, because setting
                // Text fires textVolume_TextChanged, which routes the parsed number by
                // CapacityUnit; with None it stores nothing, so the fixed "1" is never saved.
                m_Settings.GraphCommon.CapacityUnit = ECapacityUnit.None;
                textVolume.Enabled = false;
                textVolume.Text = "1";
                labelUnitCaption.Text = "";
                return;
            }
            textVolume.Enabled = true;
            if (rdG.Checked)
            {
                m_Settings.GraphCommon.CapacityUnit = ECapacityUnit.G;
                // Reloads the stored mass, which TextChanged then writes back unchanged, so
                // switching between G and L keeps each unit's own value.
                textVolume.Text = m_Settings.GraphCommon.CapacityUnitMass.ToString();
                labelUnitCaption.Text = "kg";
                return;
            }
            m_Settings.GraphCommon.CapacityUnit = ECapacityUnit.L;
            textVolume.Text = m_Settings.GraphCommon.CapacityUnitVolume.ToString();
            labelUnitCaption.Text = "l";
        }

        private void textVolume_TextChanged(object sender, EventArgs e)
        {
            float num;
            // Unparsable text, such as an empty box or "abc", is ignored and the last stored value
            // stays.
            if (!float.TryParse(textVolume.Text, out num))
            {
                return;
            }
            switch (m_Settings.GraphCommon.CapacityUnit)
            {
                case ECapacityUnit.G:
                    // Under G, typing "2.5" stores a mass of 2.5.
                    m_Settings.GraphCommon.CapacityUnitMass = num;
                    return;
                case ECapacityUnit.L:
                    m_Settings.GraphCommon.CapacityUnitVolume = num;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// btnOk's DialogResult is OK, so the form closes after this runs; the cell enable arrays
        /// are handed to the editors only on this path.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            uiEditCellEx1.GetValue(m_Settings.GraphCommon.CellVoltEnable, m_Settings.GraphCommon.CellTempEnable);
            uiEditCellEx2.GetValue(m_Settings.GraphCommon.CellVoltEnable);
        }

        private void cmbSplitX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 stores a split count of 1.
            m_Settings.GraphCommon.SplitX = cmbSplitX.SelectedIndex + 1;
        }

        private void cmbSplitY_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_Settings.GraphCommon.SplitY = cmbSplitY.SelectedIndex + 1;
        }

        private void cmbLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            string temp = (string)cmbLineWidth.SelectedItem;
            // Strips the suffix added in SetArea, so "3.5pt" parses back to 3.5; formatting and
            // parsing both use the current culture.
            temp = temp.Replace("pt", "");
            m_Settings.GraphCommon.LineWidth = float.Parse(temp);
        }
    }
}
