/*
 * Supplies plot geometry and axis scaling for a graph. The corner methods place the plot's corners
 * at fixed pixel margins inside a control size, and their Size overloads store that size for the
 * parameterless ones. GetRang picks a step from a 1-2-5 table for a data span, and GetUL widens a
 * min/max pair outward to multiples of that step. GetAB and GetY define and evaluate a straight
 * line through two points.
 */
using System;
using System.Drawing;

namespace BxGraphViewer.Life
{
    public class LifeConst
    {
        #region Level Flag
        /// <summary>
        /// The 1 variants leave 35 pixels at the left and right, the 2 variants a wider 77; the top
        /// is 35 and the bottom 30 for both.
        /// </summary>
        private const float Left1 = 35F;
        private const float Left2 = 77F;
        private const float Upper = 35f;
        private const float Buttom = 30f;
        private const float Right1 = 35f;
        private const float Right2 = 77F;
        #endregion

        #region Range
        /// <summary>
        /// Forty-two entries from 1e-7 to 5e6, so three entries down is one tenth; GetRang relies
        /// on that and on index 3 being 1e-6.
        /// </summary>
        private float[] m_Range = {
			0.0000001f,
			0.0000002f,
			0.0000005f,
			0.000001f,
			0.000002f,
			0.000005f,
			0.00001f,
			0.00002f,
			0.00005f,
			0.0001f,
			0.0002f,
			0.0005f,
			0.001f,
			0.002f,
			0.005f,
			0.01f,
			0.02f,
			0.05f,
			0.1f,
			0.2f,
			0.5f,
			1f,
			2f,
			5f,
			10f,
			20f,
			50f,
			100f,
			200f,
			500f,
			1000f,
			2000f,
			5000f,
			10000f,
			20000f,
			50000f,
			100000f,
			200000f,
			500000f,
			1000000f,
			2000000f,
			5000000f
		};
        #endregion

        /// <summary>
        /// Set by every Size overload and read by the parameterless right and bottom corners;
        /// before the first set it is empty, so those corners come out negative.
        /// </summary>
        private Size m_Size;

        #region level

        internal LifeConst()
        {
        }


        internal PointF GetUL1()
        {
            return new PointF( Left1, Upper );
        }

        internal PointF GetUL1( Size size )
        {
            m_Size = size;
            return GetUL1();
        }

        internal PointF GetUL2()
        {
            return new PointF( Left2, Upper );
        }

        internal PointF GetUL2( Size size )
        {
            m_Size = size;
            return GetUL2();
        }


        internal PointF GetUR1()
        {
            return new PointF( m_Size.Width - Right1, Upper );
        }

        internal PointF GetUR1( Size size )
        {
            m_Size = size;
            return GetUR1();
        }

        internal PointF GetUR2( Size size )
        {
            m_Size = size;
            return new PointF( m_Size.Width - Right2, Upper );
        }

        internal PointF GetBL1()
        {
            return new PointF( Left1, m_Size.Height - Buttom );
        }

        internal PointF GetBL1( Size size )
        {
            m_Size = size;
            return GetBL1();
        }

        internal PointF GetBL2()
        {
            return new PointF( Left2, m_Size.Height - Buttom );
        }

        internal PointF GetBL2( Size size )
        {
            m_Size = size;
            return GetBL2();
        }


        /// <summary>
        /// Example: a stored size of 400 by 300 gives (365, 270).
        /// </summary>
        internal PointF GetBR1()
        {
            return new PointF( m_Size.Width - Right1, m_Size.Height - Buttom );
        }

        internal PointF GetBR1( Size size )
        {
            m_Size = size;
            return GetBR1();
        }

        internal PointF GetBR2()
        {
            return new PointF( m_Size.Width - Right2, m_Size.Height - Buttom );
        }

        internal PointF GetBR2( Size size )
        {
            m_Size = size;
            return GetBR2();
        }

        #endregion

        #region GetAxis
        private void DebugData( float min, float max )
        {
            float low;
            float up;
            float div;

            GetUL( min, max, out low, out up, out div );
        }

        /// <summary>
        /// The range value from GetRang is discarded. Example: 1.3 and 8.4 give span 7.1 and step
        /// 1, so low is 1 and up is 9.
        /// </summary>
        internal void GetUL( float min, float max, out float low, out float up, out float div )
        {
            float space = max - min;

            float rang;

            GetRang( space, out rang, out div );

            low = RoundMin( min, div );
            up = RoundMax( max, div );
        }

        /// <summary>
        /// Returns the nearest entry strictly above data when nextPrev is true, else strictly
        /// below: 5 gives 10 or 2. Returns 0 when none qualifies.
        /// </summary>
        public float GetNextRange( float data, bool nextPrev )
        {
            if( nextPrev )
            {
                for( int i = 0; i < m_Range.Length; i++ )
                {
                    if( data < m_Range[i] )
                        return m_Range[i];
                }
            }
            else
            {
                for( int i = m_Range.Length - 1; i >= 0; i-- )
                {
                    if( data > m_Range[i] )
                        return m_Range[i];
                }
            }

            return 0;
        }

        /// <summary>
        /// Math.Truncate rounds toward zero, so negative values need one step lower: -1.3 with
        /// div 0.5 gives -1.5.
        /// </summary>
        private float RoundMin( float data, float div )
        {
            float amount = (float)Math.Truncate( data / div );

            float min = amount * div;
            if( data < min )
            {
                return ( amount - 1 ) * div;
            }

            return min;
        }

        /// <summary>
        /// Truncation already rounds negative values up, so only values above the product need
        /// another step: 8.4 with div 1 gives 9, -1.3 with div 0.5 gives -1.
        /// </summary>
        private float RoundMax( float data, float div )
        {
            float amount = (float)Math.Truncate( data / div );

            float max = amount * div;
            if( data > max )
            {
                return ( amount + 1 ) * div;
            }

            return max;
        }

        /// <summary>
        /// div is a tenth of the first entry at or above the span's magnitude, and rang the entry
        /// just below it. Example: 7 first fits under 10, so div is 1 and rang is 5; -7 gives the
        /// same.
        /// </summary>
        internal void GetRang( float data, out float rang, out float div )
        {
            int i;

            if( Math.Abs( data ) < m_Range[3] )
            {
                div = m_Range[1];
                rang = m_Range[3];
                return;
            }
            if( data > 0 )
            {
                for( i = 4; i < m_Range.Length; i++ )
                {
                    if( data <= m_Range[i] )
                    {
                        div = m_Range[i - 3];
                        rang = m_Range[i - 1];
                        return;
                    }
                }
            }
            else
            {
                for( i = 4; i < m_Range.Length; i++ )
                {
                    if( data >= -m_Range[i] )
                    {
                        div = m_Range[i - 3];
                        rang = m_Range[i - 1];
                        return;
                    }
                }
            }

            // Spans beyond the table's largest value are scaled down by powers of ten first.
            if( Math.Abs( data ) > m_Range[m_Range.Length - 1] )
            {
                float scale = 1f;
                while( Math.Abs( data ) / scale > m_Range[m_Range.Length - 1] )
                    scale *= 10f;
                // Example: 2e7 scales by 10 to 2e6, giving div 2e5 and rang 1e6, so the results
                // are 2e6 and 1e7.
                GetRang( data / scale, out rang, out div );
                rang *= scale;
                div *= scale;
                return;
            }
            // Only NaN gets here, since it fails every comparison above.
            div = m_Range[1];
            rang = m_Range[3];
        }
        #endregion

        #region common
        /// <summary>
        /// Example: (0, 10) and (10, 30) give a = 2, b = 10. Equal x values divide by zero in float
        /// arithmetic, giving an infinite or NaN slope rather than an exception.
        /// </summary>
        internal void GetAB( float x1, float x2, float y1, float y2, out float a, out float b )
        {
            a = (float)( ( y2 - y1 ) / ( x2 - x1 ) );
            b = (float)( y1 - a * x1 );
        }

        internal float GetY( float x, float a, float b )
        {
            return x * a + b;
        }
        #endregion
    }

    /// <summary>
    /// 軸の選択項目配列（SelectedColumn[5]）の添え字：X, Y1, Y2, Y3, Y4
    /// </summary>
    internal enum XY
    {
        X = 0,
        Y,
        Y2,
        Y3,
        Y4
    }
}
