using System.Windows.Forms;
using System.Xml.Serialization;

using log4net;

namespace ResultModel
{
	/// <summary>
	/// Straight-line graph stored as a fixed-size array of points, with a write index that moves
	/// forward.
	/// </summary>
	public class StraightGraphData : AbstractGraphData
	{
		public StraightGraphData(Axis x, Axis y, int cnt)
		{
			// The thumbnail buffer always holds 100 points, whatever cnt is.
			_Samnail = new float[100];
			_XAxis = x;
			_YAxis = y;
			_Data = new GraphData[cnt];
			Rcnt = 0;
			Wcnt = 0;
			LastXData = 0;

			_GtaphType = GtaphType.STRAIGHT_LINE;
		}

		public override void SetData(GraphData data)
		{
			// There is no bounds check. More than cnt calls throws IndexOutOfRangeException.
			_Data[Wcnt] = data;
			Wcnt++;
		}

		public override void SetData(float x, float y)
		{
			// Writes into the slot in place. This needs _Data[Wcnt] to be usable as is, which
			// holds because the array elements are created by the constructor.
			_Data[Wcnt].X = x;
			_Data[Wcnt].Y = y;
			Wcnt++;
		}

		/// <summary>
        /// Return true when ths graph "a" can be marge to me, false overs.
        /// </summary>
        /// <param name="a">Graph data to be marged to me.</param>
        /// <returns>judjement value</returns>
        public bool CanMerge(StraightGraphData a)
        {
            // X axis should be same
            if (this._XAxis != a.X)
            {
                // Compares axis references, not axis contents.
                return false;
            }

            // X number of data should be same
            if (this.Data.Length != a.Data.Length)
            {
                return false;
            }

            // X value of each data should be same
            for (int i = 0; i < this.Data.Length; i++)
            {
                // X values must match exactly by float equality. The lengths match here because of
                // the check above.
                if (this.Data[i].X != a.Data[i].X)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Marge Graph data "a" to me and return the created new graph data.
        /// NOTE: This method doesn't marge "Maximum", "Sample", and "Minimum" value. 
        /// So it is necessary to calculate  afterthat.
        /// </summary>
        /// <param name="a">Graph data to be marged to me.</param>
        /// <returns>merged graph data</returns>
		public StraightGraphData Merge(StraightGraphData a)
		{
			// The result plots a's Y values as X against this graph's Y values, with matching
			// axes. It relies on CanMerge having confirmed equal lengths and equal X values.
			StraightGraphData ret = new StraightGraphData(a._YAxis, this._YAxis, this.Data.Length);

			for (int i = 0; i < this.Data.Length; i++)
			{
				// Only X and Y are copied, so the write index of ret stays 0.
				ret.Data[i].X = a.Data[i].Y;
				ret.Data[i].Y = this.Data[i].Y;							
			}
			return ret;
		}
	}
}
