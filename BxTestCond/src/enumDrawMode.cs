/*
 * Declares six draw modes, NOMAL through OFF_TIME, visible only within this assembly.
 */
namespace BxTestCond
{
    enum enumDrawMode
    {
        NOMAL,
        SATRT_CURR,
        END_CURR,
        STEP,
        ON_TIME,
        OFF_TIME
    }
}
