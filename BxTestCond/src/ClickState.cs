namespace BxTestCond
{
    /// <summary>
    /// Where LinkMenu stands in making a link or jump on the block diagram: nothing picked, a step
    /// picked, its out-item chosen, the target step picked.
    /// </summary>
    public enum ClickState
    {
        None,
        First,
        FirstMenuSelected,
        Second
    }
}
