/*
 * Builds a tab page titled SL01-PFX with the window background colour. When a control is given, it
 * is docked to fill the page; when null is passed, the tab is returned empty.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MelmeVo
{
    public class SL01GuiBuilder
    {

        /// <summary>
        /// SL01コントロールを格納したタブページを作成する。
        /// </summary>
        static public TabPage CreateProtectTab(UserControl sl01)
        {
            TabPage sl01Tab = new TabPage("SL01-PFX");
            sl01Tab.BackColor = System.Drawing.SystemColors.Window;
            if (sl01 != null)
            {
                sl01.Dock = DockStyle.Fill;
                sl01Tab.Controls.Add(sl01);
            }
            return sl01Tab;
        }
    }
}
