/*
 * Contract for an Op03 sub-view: it is initialised with a parent IUiProfile, an Op03Pfx array and
 * a profile type, and exposes its binding source.
 */
using System.Windows.Forms;
using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    public interface IUiProfileOp03
    {
        BindingSource Op03BindingSource { get; set; }
        void Init(IUiProfile parent, Op03Pfx [] measCond, enumProfileType type);
        void SetCellReadOnly();
        void SetParent(object obj);
        bool IsGroupEnable();
        bool CellCVEnable { set; }
        int Op03Num { get; }
    }
}
