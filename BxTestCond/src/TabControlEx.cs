using System.Windows.Forms;

namespace BxTestCond
{
    /// <summary>
    /// A TabControl whose control collection passes over anything but tab pages instead of throwing.
    /// Under Mono an ErrorProvider puts its icon window into the parent of every control given an
    /// icon alignment, and the designer code sets one on each tab page; the tab pages themselves
    /// are unchanged.
    /// </summary>
    public class TabControlEx : TabControl
    {
        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        private class PageCollection : TabControl.ControlCollection
        {
            public PageCollection(TabControl owner)
                : base(owner)
            {
            }

            public override void Add(Control value)
            {
                if (value is TabPage)
                {
                    base.Add(value);
                }
            }

            public override void SetChildIndex(Control child, int newIndex)
            {
                if (child is TabPage)
                {
                    base.SetChildIndex(child, newIndex);
                }
            }
        }
    }
}
