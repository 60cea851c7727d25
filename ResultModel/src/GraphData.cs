/*
 * Holds one plotted point as a pair of single-precision X and Y values.
 */
namespace ResultModel
{
    public struct GraphData
    {
        public float X;
        public float Y;
    }
}
