namespace BxTestCond
{
    /// <summary>
    /// Column order of the OP-03 cut-off grid of UiProfileEx2Min: term, cut, minimum voltage, UB.
    /// </summary>
    public enum dgvOp03CuoffLineCutPattern
    {
        Term,
        Enable,
        Min,
        Unb
    }

    /// <summary>
    /// Column order of the OP-03 cut-off grid of UiProfileEx2Max: term, cut, maximum voltage, UB.
    /// </summary>
    public enum ProfileOp03MaxType
    {
        Term,
        Enable,
        Max,
        UnbEnable
    }
}
