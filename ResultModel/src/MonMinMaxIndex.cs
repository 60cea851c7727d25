/*
 * Numbers monitored quantities from IndexNone = 0, ending with Count, which is 24, one past the
 * last quantity, so it gives the entry count.
 */
namespace ResultModel
{
    public enum MonMinMaxIndex
    {
        IndexNone = 0,

        IndexVolatege,
        IndexCurrent,
        IndexTemperature,
        IndexPower,
        IndexCapacityAh,
        IndexCapacityWh,
        IndexSOC,
        IndexSOCBMS,

        IndexCellVoltage,
        IndexCellTemperature,

        IndexCellVoltageMin,
        IndexCellVoltageMax,
        IndexCellTemperatureMin,
        IndexCellTemperatureMax,

        IndexElapsedTime,
        
        IndexChamberTemp,

        IndexHsElapsedTime,
        IndexHsMonVoltage,
        IndexHsMonCurrent,


        IndexVINeVolt,
        IndexVINeCurr,

        IndexVIPoVolt,
        IndexVIPoCurr,

        Count,
    }
}
