/*
 * Serves as the base for profile editing panels. It implements IUiProfile by forwarding the
 * profile, the binding sources, the history combos and the combo-list XML calls to one UiProfile
 * it creates, and it adds shared helpers. The board-count methods size the OP-01 end-condition
 * rows and the OP-03 rows of the current Profile, and leave the profile alone while none is set.
 * The History handlers are meant for HistoryCombo events: they filter keystrokes and push edited
 * text into each combo's KiBind binding source.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    //==============================
    // プロファイル編集パネルの基底クラス
    // 保存用の UiProfile を持ち、IUiProfile をそれに委ねる
    //==============================
    public class AbstractUiProfile : UserControl, IUiProfile
    {
        /// <summary>
        /// enProfileType returns this field; this class never assigns it.
        /// </summary>
        protected enumProfileType type;
        protected UiProfile _UiProfile;
        protected Op01Measure[] opMeasSetting;
        protected Spec spec;
        // OP-01 終止条件グリッド（UiProfileEx1 を使わないパネル用）
        protected DataGridView gridEnd;

        //------------------------------
        // Constructor
        //------------------------------
        public AbstractUiProfile()
        {
            // Every constructor creates the UiProfile, since all IUiProfile members dereference
            // it.
            _UiProfile = new UiProfile();
        }

        public AbstractUiProfile(Op01Measure[] measSetting, Spec spec)
            : this()
        {
            this.opMeasSetting = measSetting;
            this.spec = spec;
        }

        //-------------------------------
        // IUiProfile
        //-------------------------------
        public enumProfileType enProfileType
        {
            get { return type; }
        }

        public List<HistoryCombo> HistoryCombos
        {
            get { return _UiProfile.HistoryCombos; }
            set { _UiProfile.HistoryCombos = value; }
        }

        public virtual IProfile Profile
        {
            get { return _UiProfile.Profile; }
            set { _UiProfile.Profile = value; }
        }

        public BindingSource Bs
        {
            get { return _UiProfile.Bs; }
            set { _UiProfile.Bs = value; }
        }

        public BindingSource OpCutOffBindingSource
        {
            get { return _UiProfile.OpCutOffBindingSource; }
            set { _UiProfile.OpCutOffBindingSource = value; }
        }

        /// <summary>
        /// OP-01 の枚数 count (１枚４ゾーン) だけ終止条件の行を並べる
        /// </summary>
        public void SetOpBoardCount(int count, bool group)
        {
            // The count is stored before the null check, so it is kept even without a profile.
            _UiProfile.OpBaordCount = count;
            if (Profile == null)
            {
                return;
            }
            Profile.CellGroupExists = group;
            if (OpCutOffBindingSource != null)
            {
                // Each board gets four rows, e.g. 3 boards give 12 rows; nothing is rebound while
                // OpCutOffBindingSource is null, though CellGroupExists is still set.
                Profile.SetBindingSource(Profile.GetProfileType(), OpCutOffBindingSource, count * 4);
            }
        }

        /// <summary>
        /// 新しいプロファイル: OP-01 の行と OP-03 の行を作り直す
        /// </summary>
        public void SetOpNewBoardCount(int count, int op03Cnt, bool group)
        {
            // The OP-01 rows are set first and the OP-03 rows are rebuilt after them; unlike
            // SetOp03BoardCount, this passes true.
            SetOpBoardCount(count, group);
            if (Profile != null)
            {
                Profile.SetBindingSourceOp03(op03Cnt, true);
            }
        }

        /// <summary>
        /// 読み込んだプロファイル: OP-03 の行は持っているものを使う
        /// </summary>
        public void SetOp03BoardCount(int op03Cnt, bool group)
        {
            if (Profile == null)
            {
                return;
            }
            Profile.CellGroupExists = group;
            Profile.SetBindingSourceOp03(op03Cnt, false);
        }

        public void writeComboListXml()
        {
            _UiProfile.writeComboListXml();
        }

        public void readComboListXml(bool option)
        {
            _UiProfile.readComboListXml(option);
        }

        public void SetProfileOp03BindingSource(BindingSource bs)
        {
            _UiProfile.BsEx2 = bs;
        }

        /// <summary>
        /// OP-03 の行が揃ったときに呼ばれる。グループ条件を見るパネルが上書きする。
        /// </summary>
        public virtual void Op03RowsAddEvent()
        {
        }

        public virtual void SetWidth(int w)
        {
            this.Width = w;
        }

        //-------------------------------
        // OP-01 終止条件グリッド
        //-------------------------------
        protected void resize_gridProfileEndCondCell()
        {
            if (gridEnd == null || gridEnd.ColumnCount < 2)
            {
                return;
            }
            int width = gridEnd.Width;
            // This assumes 21-pixel rows: when the rows plus the header exceed the grid height, 18
            // pixels are kept for the vertical scroll bar.
            if (gridEnd.Height < gridEnd.RowCount * 21 + gridEnd.ColumnHeadersHeight)
            {
                width -= 18;    // 垂直スクロールバー
            }
            // For example, width 400, 3 columns, 10 rows, a header of 23 and a height of 200 give
            // a width of 382 and 126 per column. The last column gets 127: it takes the remainder
            // and is at least 20.
            int each = (width - 3) / gridEnd.ColumnCount;
            for (int i = 0; i < gridEnd.ColumnCount - 1; i++)
            {
                gridEnd.Columns[i].Width = each;
            }
            gridEnd.Columns[gridEnd.ColumnCount - 1].Width = Math.Max(20, width - 3 - each * (gridEnd.ColumnCount - 1));
        }

        //-------------------------------
        // 履歴コンボ（HistoryCombo）のイベント
        //-------------------------------
        public virtual void History_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter で履歴へ加え、プロファイルへ書き込む
        /// </summary>
        public virtual void History_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits: AddText updates the history, EndEdit writes the combo's value to the
            // bound item, and ResetBindings(false) refreshes the bound controls from the data.
            if (e.KeyCode == Keys.Return)
            {
                HistoryCombo kiCombo = (HistoryCombo)sender;
                kiCombo.AddText();
                kiCombo.KiBind.EndEdit();
                kiCombo.KiBind.ResetBindings(false);
            }
        }

        /// <summary>
        /// 数字、コンマ、マイナス、ドット、コロン、BackSpace、Enter 以外は捨てる
        /// </summary>
        public virtual void History_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char.IsNumber also accepts non-ASCII numeric characters such as full-width digits.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '-' && e.KeyChar != '.'
                && e.KeyChar != ':' && e.KeyChar != (char)8 && e.KeyChar != (char)13)
            {
                // Setting Handled keeps the character from reaching the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 時間の欄: 数字、コロン、BackSpace、Enter 以外は捨てる
        /// </summary>
        public virtual void History_TimeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != ':' && e.KeyChar != (char)8 && e.KeyChar != (char)13)
            {
                e.Handled = true;
            }
        }

        public virtual void History_Leave(object sender, EventArgs e)
        {
            // Leaving the combo commits in the same way as Enter, so typed text is saved without
            // pressing Enter.
            HistoryCombo kiCombo = (HistoryCombo)sender;
            kiCombo.AddText();
            kiCombo.KiBind.EndEdit();
            kiCombo.KiBind.ResetBindings(false);
        }

        public virtual void History_SelectedIndexChanged(object sender, EventArgs e)
        {
            HistoryCombo kiCombo = (HistoryCombo)sender;
            // Text is copied from the selected item before EndEdit, so the value written back is
            // the chosen entry.
            kiCombo.Text = (String)kiCombo.SelectedItem;
            kiCombo.KiBind.EndEdit();
        }
    }
}
