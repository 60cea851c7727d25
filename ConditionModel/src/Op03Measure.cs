/*
 * Holds the per-terminal measurement settings of an OP-03 board by reusing Op01Measure's four
 * values under its own caption, and clones all four values.
 */
using System;
using MelmeVo;

namespace ConditionModel
{
    /// <summary>
    /// OP-03(SL01)の端子毎の測定設定です。Op01Measureと同じ並び(Term, VoltEnable, TempEnable,
    /// GroupEnable)で、OP-03には温度測定がないのでTempEnableは使いません。
    /// </summary>
    [Serializable]
    public class Op03Measure : Op01Measure
    {
        public Op03Measure(IKiValue term, IKiValue OpVoltEnable, IKiValue OpTempEnable, IKiValue OpGroupEnable)
            : base(term, OpVoltEnable, OpTempEnable, OpGroupEnable)
        {
            SetCaption("Op03Measure");
        }

        public override IConditionModel Clone()
        {
            // Clone copies the values by position, so their order (term, volt, temp, group) must
            // stay the same as the constructor's parameters.
            return new Op03Measure(Values[0].Clone(), Values[1].Clone(), Values[2].Clone(), Values[3].Clone());
        }
    }
}
