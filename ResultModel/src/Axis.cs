/*
 * Numbers the quantities a graph axis can plot; CNT is 12, equal to the twelve measured axes
 * before it, and USER follows as 13.
 */
namespace ResultModel
{
    public enum Axis
    {
        TIME = 0,
        VOLT = 1,
        CELL_VOLT = 2,
        AMPEA = 3,
        WATT = 4,
        SOC = 5,

        TEMP = 6,
        CHAMBER_TEMP = 7,
        AMPEA_H = 8,
        WATT_H = 9,
        CAPA_RATIO = 10,
        OHM = 11,

        CNT = 12,
        // ユーザ定義
        USER = 13,

    }
}
