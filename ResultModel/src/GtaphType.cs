/*
 * Tells a graph to draw a plain line or a line with min/max band.
 */
namespace ResultModel
{
    public enum GtaphType
    {
        STRAIGHT_LINE = 0,
        STRAIGHT_LINE_MIN_MAX,


    }
}
