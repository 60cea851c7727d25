/*
 * Declares what a profile editor view exposes to its Op03 sub-views and callers: its profile type,
 * model profile, binding sources, history combos and width, plus setters for board counts, Op03
 * binding hooks and combo-list XML save and load.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BxTestCond
{
    public interface IUiProfile
    {
        MelmeVo.enumProfileType enProfileType{ get; }
        List<HistoryCombo> HistoryCombos { get; set; }
        ConditionModel.IProfile Profile { get; set; }
        System.Windows.Forms.BindingSource Bs { get; set; }
        System.Windows.Forms.BindingSource OpCutOffBindingSource{ get; set; }
        void SetOpBoardCount(int count,bool group);
        void SetOpNewBoardCount(int count, int op03Cnt,bool group);
        void SetOp03BoardCount(int op03Cnt,bool group);
        void writeComboListXml();
        void SetProfileOp03BindingSource(System.Windows.Forms.BindingSource bs);
        void Op03RowsAddEvent();
        void readComboListXml(bool option);
        int Width { get; set; }
    }
}
