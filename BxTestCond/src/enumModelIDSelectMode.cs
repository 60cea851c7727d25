/*
 * Declares two public model ID selection modes: TestCond and IOConfig.
 */
using ConditionModel;

namespace BxTestCond
{
    public enum enumModelIDSelectMode
    {
        TestCond,
        IOConfig
    }
}
