/*
 * Gives manual debug controls over a PfxModel. One row sends a manual mode byte, one sends four
 * 16-bit DAC values, and one reads or writes the two hardware protection values as text. Each
 * button handler calls the model directly; NewNumber, AddLabel and AddButton only create controls
 * and place them at fixed pixel positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PfxControl;

namespace BxManual.Calibration
{
    /// <summary>
    /// デバック用の手動操作: 手動モードの切替、16bit DAC の設定、ハードウェア保護値の読出し・設定。
    /// </summary>
    public class UiDebug : UserControl
    {
        PfxModel m_Pfx;
        NumericUpDown numMode;
        NumericUpDown[] numDac = new NumericUpDown[4];
        TextBox txtHOvp;
        TextBox txtHUvp;

        public UiDebug(PfxModel pfx)
        {
            m_Pfx = pfx;

            // The range is 0..255, shown in hex, so the byte cast in Send cannot overflow.
            numMode = NewNumber(120, 10, 255);
            numMode.Hexadecimal = true;
            numMode.Value = 1;
            AddLabel("Manual mode", 10, 14);
            AddButton("Send", 420, 10, delegate { m_Pfx.SendManualMode((byte)numMode.Value); });

            AddLabel("DAC A, B, C, D", 10, 54);
            for (int i = 0; i < numDac.Length; i++)
            {
                // Four boxes 75 pixels apart, at x 120, 195, 270 and 345, each limited to 0..65535
                // to fit 16 bits.
                numDac[i] = NewNumber(120 + i * 75, 50, 65535);
            }
            AddButton("Set", 420, 50, delegate
            {
                m_Pfx.SendSet16DAC(0, (int)numDac[0].Value, (int)numDac[1].Value, (int)numDac[2].Value, (int)numDac[3].Value);
            });

            AddLabel("H-OVP, H-UVP", 10, 94);
            txtHOvp = new TextBox();
            txtHOvp.SetBounds(120, 90, 70, 24);
            txtHUvp = new TextBox();
            txtHUvp.SetBounds(195, 90, 70, 24);
            Controls.Add(txtHOvp);
            Controls.Add(txtHUvp);
            AddButton("Read", 420, 90, delegate
            {
                // MonHProtect runs first so that HOvp and HUvp hold the values just read.
                m_Pfx.MonHProtect();
                txtHOvp.Text = m_Pfx.HOvp;
                txtHUvp.Text = m_Pfx.HUvp;
            });
            AddButton("Set", 505, 90, delegate
            {
                // Both values are assigned before SetHProtect is called, so the call sees the
                // edited text.
                m_Pfx.HOvp = txtHOvp.Text;
                m_Pfx.HUvp = txtHUvp.Text;
                m_Pfx.SetHProtect();
            });
        }

        NumericUpDown NewNumber(int x, int y, int max)
        {
            NumericUpDown num = new NumericUpDown();
            // Minimum stays at the NumericUpDown default of 0.
            num.Maximum = max;
            num.SetBounds(x, y, 70, 24);
            Controls.Add(num);
            return num;
        }

        void AddLabel(string text, int x, int y)
        {
            Label lab = new Label();
            lab.Text = text;
            lab.SetBounds(x, y, 110, 20);
            Controls.Add(lab);
        }

        void AddButton(string text, int x, int y, EventHandler click)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.SetBounds(x, y, 80, 26);
            btn.Click += click;
            Controls.Add(btn);
        }
    }
}
