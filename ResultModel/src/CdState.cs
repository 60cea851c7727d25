/*
 * Codes device states in numbered bands: idle and protect states from 0, charge 10–13, discharge
 * 14–17, pause 18, sync 19, pattern 30–33, and VI 34–37.
 */
namespace ResultModel
{
    public enum CdState
    {
        STS_STANDBY = 0,
        STS_IDLE,
        STS_IDLE_CON_WAN,
        STS_IDLE_PRO_WAN,
        STS_HPROTECT,


        STS_CHARGE = 10,
        STS_CHARGE_REST,
        STS_CHARGE_SYNC,
        STS_CHARGE_END,

        STS_DISCHG,
        STS_DISCHG_REST,
        STS_DISCHG_SYNC,
        STS_DISCHG_END,

        STS_PAUSE,
        STS_SYNC,


        STS_PATTERN = 30,
        STS_PATTERN_REST,
        STS_PATTERN_SYNC,
        STS_PATTERN_END,

        STS_VI = 34,
        STS_VI_REST,
        STS_VI_SYNC,
        STS_VI_END,
    }
}
