/*
 * Lets a form hide and show pages of a TabControl while keeping their original order. The
 * constructor takes a snapshot of every page that exists at that moment. Each change then rebuilds
 * the control's page list from that snapshot, adding back only the pages marked visible.
 */
using System.Windows.Forms;

namespace BxTestExec
{
    /// <summary>
    /// タブページの表示／非表示を切り替える。
    /// ページ番号は作成時の並び（非表示のページも数える）で指定する。
    /// </summary>
    public class TabPageManager
    {
        private TabControl _tabControl;
        private TabPage[] _tabPages;
        private bool[] _visible;

        public TabPageManager(TabControl tabControl)
        {
            _tabControl = tabControl;
            _tabPages = new TabPage[tabControl.TabPages.Count];
            _visible = new bool[_tabPages.Length];
            for (int i = 0; i < _tabPages.Length; i++)
            {
                _tabPages[i] = tabControl.TabPages[i];
                _visible[i] = true;
            }
        }

        /// <summary>
        /// 指定ページを表示または非表示にする。表示中のページは作成時の並びを保つ。
        /// </summary>
        public void ChangeTabPageVisible(int index, bool visible)
        {
            // The index counts from 0 across the whole snapshot, and an index outside it throws
            // from the array access. Returning when nothing changes avoids rebuilding the page
            // list needlessly.
            if (_visible[index] == visible)
                return;
            _visible[index] = visible;

            _tabControl.SuspendLayout();
            // Clearing the list and adding pages back in snapshot order is how a hidden page
            // returns to its old place. For example, if pages 0 and 2 are visible, showing page 1
            // again gives the order 0, 1, 2.
            _tabControl.TabPages.Clear();
            for (int i = 0; i < _tabPages.Length; i++)
            {
                if (_visible[i])
                {
                    _tabControl.TabPages.Add(_tabPages[i]);
                }
            }
            _tabControl.ResumeLayout();
        }
    }
}
