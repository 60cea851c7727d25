/*
 * Hosts two read-only grids, one for cell voltages and one for temperatures, which callers fill
 * directly. The properties only switch the visibility of a placeholder panel and of the
 * temperature group.
 */
using System.Windows.Forms;

namespace BxTestExec
{
    public partial class UiCellMonitor : UserControl
    {
        // ====================================================================
        // ====================================================================

        public UiCellMonitor()
        {
            InitializeComponent();
        }

        // ====================================================================
        // ====================================================================

        public bool VisiblePanelNone
        {
            get { return panelNone.Visible; }
            set { panelNone.Visible = value; }
        }

        /// <summary>
        /// Hiding this group hides the temperature grid it contains.
        /// </summary>
        public bool EnableCellTemp
        {
            get { return grpCellT.Visible; }
            set { grpCellT.Visible = value; }
        }

    }
}
