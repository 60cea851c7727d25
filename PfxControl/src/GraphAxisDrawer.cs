/*
 * Draws graph axes, ticks, labels and dashed grid lines with GDI+. The drawPointInfo overload of
 * DrawAxis is a separate, self-contained path: it draws one horizontal axis and a row of vertical
 * axes, sharing one pen, at positions that are already computed. The GraphDrawer overload stores
 * the drawer, its Graphics, the custom settings and the form info in fields, and every other
 * private helper reads them. That overload draws the frame and axes, then X ticks and labels
 * (linear or base-10 logarithmic), then each graph's Y scale. It finishes with dashed grid lines
 * spaced by the tick steps those helpers return. Entry 0 of CustomDataList describes the X axis,
 * and entries from 1 upward describe the Y axes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PfxControl
{
	/// <summary>
	/// クラスグラフのredraw処理の分
	/// </summary>
	internal class GraphAxisDrawer
	{
		/// <summary>
		/// Serves both as the logarithm base and as the number of divisions of the log X axis, so
		/// tick n sits at XAxisLength * log10(n) from StartXPoint.
		/// </summary>
		private const int logGradCount = 10;
		private const int xUnitYPoint = 2;
		/// <summary>
		/// Pixel offsets for label placement: -7 moves numeric X labels left of their tick and Y
		/// labels above theirs, and -22 gives the wider h:min:s X labels more room.
		/// </summary>
		private const int xUnitZeroPoint = -7;
		private const int xUnitXPoint = -22;
		/// <summary>
		/// The -18 offset places each Y caption left of its axis, and the -8 offset places
		/// negative-side Y labels above their tick.
		/// </summary>
		private const int yUnitPlusPoint = -18;
		private const int yUnitMinusPoint = -8;
		private const int gradLength = 3;
		private const string unitFont = "Arial";
		private const int unitFontSize = 8;
		private const int gradCountOfAuto = 6;

		/// <summary>
		/// Set by the GraphDrawer overload of DrawAxis; the helpers other than DrawXAxis and
		/// DrawYAxis read drawer, graphics, custom and formInfo, so they depend on that call
		/// running first.
		/// </summary>
		private GraphDrawer drawer;
		private Graphics graphics;
		private ResultModel.GraphCustomData custom;
		private ResultModel.FormSelectInfo formInfo;
		/// <summary>
		/// Far alignment makes each Y label end at its anchor point, so a label anchored at an axis
		/// X lies to the left of that axis.
		/// </summary>
		private StringFormat format;
		/// <summary>
		/// Reused endpoints for the drawPointInfo path; each draw overwrites only the coordinates
		/// its line needs.
		/// </summary>
		private PointF coordinatesOfTop;
		private PointF coordinatesOfBottom;
		private PointF coordinatesOfLeft;
		private PointF coordinatesOfRight;
		/// <summary>
		/// Pen for the drawPointInfo path, rebuilt on each call from the user's custom axis colour
		/// at a width of 1.2.
		/// </summary>
		private Pen axisPen;
		private Color axisColor;
		private float axisWidth = 1.2f;

		internal GraphAxisDrawer()
		{
			this.coordinatesOfTop = new PointF();
			this.coordinatesOfBottom = new PointF();
			this.coordinatesOfLeft = new PointF();
			this.coordinatesOfRight = new PointF();
			this.format = new StringFormat();
			this.format.Alignment = StringAlignment.Far;
		}

		#region 関数名：X、Y軸描画Newbeta
		/// <summary>
		/// X、Y軸描画
		/// </summary>
		/// <param name="userInfo"></param>
		/// <param name="graphics"></param>
		/// <param name="drawPointInfo"></param>
		internal void DrawAxis(ResultModel.UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo)
		{
			// On an error status nothing is drawn and the pen fields keep their earlier values.
			if ( drawPointInfo.GraphDrawPointInfoStatus == GraphDrawPointInfo.ObjectStatus.S_ERROR )
			{
				return;
			}
			this.axisColor = userInfo.Custom.AxisColor;
			this.axisPen = new Pen( this.axisColor, this.axisWidth );
			// The pen is created first because both the horizontal and the vertical axes are drawn
			// with it.
			this.DrawXAxis( graphics, drawPointInfo );
			this.DrawYAxis( graphics, drawPointInfo );
		}
		#endregion

		#region 関数名：X軸描画
		/// <summary>
		/// X軸描画
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="drawPointInfo"></param>
		private void DrawXAxis( Graphics graphics, GraphDrawPointInfo drawPointInfo )
		{
			// A horizontal line: both ends share the Y, and only the X extents differ.
			this.coordinatesOfLeft.Y = this.coordinatesOfRight.Y = drawPointInfo.YCoordinatesOfXAxis;
			this.coordinatesOfLeft.X = drawPointInfo.LeftPointOfXAxis;
			this.coordinatesOfRight.X = drawPointInfo.RightPointOfXAxis;
			graphics.DrawLine( this.axisPen, this.coordinatesOfLeft, this.coordinatesOfRight );
		}
		#endregion

		#region 関数名：Y軸描画
		/// <summary>
		/// Y軸描画
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="drawPointInfo"></param>
		private void DrawYAxis( Graphics graphics, GraphDrawPointInfo drawPointInfo )
		{
			this.coordinatesOfTop.Y = drawPointInfo.TopPointOfYAxis;
			this.coordinatesOfBottom.Y = drawPointInfo.BottomPointOfYAxis;
			// One vertical line per index from 0 to DrawAxisCount - 1, all with the same top and
			// bottom Y; a count of 0 draws none.
			for ( int cnt = 0; cnt < drawPointInfo.DrawAxisCount; cnt++ )
			{
				this.coordinatesOfTop.X = this.coordinatesOfBottom.X = drawPointInfo.GetDrawXPointOfYAxis( cnt );
				graphics.DrawLine( this.axisPen, this.coordinatesOfTop, this.coordinatesOfBottom );
			}
		}
		#endregion

		#region 関数名：X、Y軸と枠描画
		/// <summary>
		/// X、Y軸と枠描画
		/// </summary>
		/// <param name="drawCount">グラフ数</param>
		/// <param name="axiscolor">軸の色</param>
		private void DrawXYAxis( int drawCount, Color axiscolor )
		{
			// Frame corners pair StartXPoint/FullXpoint with ZeroYpoint/FullYpoint, and the middle
			// pair marks the horizontal axis at MiddleYpoint.
			PointF leftTop = new PointF( this.drawer.StartXPoint, this.drawer.ZeroYpoint );
			PointF rightTop = new PointF( this.drawer.FullXpoint, this.drawer.ZeroYpoint );
			PointF leftBottom = new PointF( this.drawer.StartXPoint, this.drawer.FullYpoint );
			PointF rightBottom = new PointF( this.drawer.FullXpoint, this.drawer.FullYpoint );
			PointF leftMiddle = new PointF( this.drawer.StartXPoint, this.drawer.MiddleYpoint );
			PointF rightMiddle = new PointF( this.drawer.FullXpoint, this.drawer.MiddleYpoint );
			PointF topAxisCorp = new PointF();
			PointF bottomAxisCorp = new PointF();
			topAxisCorp.Y = this.drawer.FullYpoint;
			bottomAxisCorp.Y = this.drawer.ZeroYpoint;

			// Graph index cnt gets its vertical axis at (drawCount - cnt) * IntervalYpoint, the
			// same position DrawAxis passes to DrawYGraduation. With drawCount 3, index 1 sits at
			// 2 intervals and index 2 at 1. Index 0 gets no vertical line, and a drawCount of 1
			// draws none.
			for ( int cnt = 1; cnt < drawCount; cnt++ )
			{
				topAxisCorp.X = bottomAxisCorp.X = ( drawCount - cnt ) * this.drawer.IntervalYpoint;
				Pen yAxisPen = new Pen( this.custom.CustomDataList[cnt].AxisColor, this.custom.CustomDataList[cnt].AxisWidth );
				this.graphics.DrawLine( yAxisPen, topAxisCorp, bottomAxisCorp );
			}

			// The horizontal axis takes entry 0's colour and width, because entry 0 describes the
			// X axis.
			Pen xAxisPen = new Pen( this.custom.CustomDataList[0].AxisColor, this.custom.CustomDataList[0].AxisWidth );
			this.graphics.DrawLine( xAxisPen, leftMiddle, rightMiddle );

			// The frame is a fixed 1.2-pixel rectangle in FrameColor, drawn after the axes so it
			// paints over their ends.
			Pen framePen = new Pen( this.custom.FrameColor, 1.2f );
			this.graphics.DrawLine( framePen, leftTop, leftBottom );
			this.graphics.DrawLine( framePen, rightTop, rightBottom );
			this.graphics.DrawLine( framePen, leftBottom, rightBottom );
			this.graphics.DrawLine( framePen, leftTop, rightTop );
		}
		#endregion

		#region 関数名：Y軸描画（非自動レンジ）
		/// <summary>
		/// Y軸描画（非自動レンジ）
		/// </summary>
		/// <param name="count">グラフ番号</param>
		/// <param name="drawPoint">描画位置</param>
		private void DrawRegularAxis( int count, int drawPoint )
		{
			PointF topAxisCorp = new PointF();
			PointF bottomAxisCorp = new PointF();
			Pen axisPen = new Pen( this.custom.CustomDataList[count].AxisColor, this.custom.CustomDataList[count].AxisWidth );
			// Starts as YAxisLength times AxisMax + |AxisMin|, the full span when AxisMin is not
			// positive; the branches below may replace this before scaling it.
			float axisLength = this.drawer.YAxisLength * ( this.custom.CustomDataList[count].AxisMax + Math.Abs( this.custom.CustomDataList[count].AxisMin ) );
			topAxisCorp.X = bottomAxisCorp.X = drawPoint * this.drawer.IntervalYpoint;

			// The side with the larger magnitude picks the anchor. A dominant AxisMax extends the
			// line from FullYpoint toward larger Y; otherwise the line runs from ZeroYpoint toward
			// smaller Y. Example: YAxisLength 200, AxisMax 10, AxisMin -5 gives 200*15/(10*2) =
			// 150, so the line spans FullYpoint to FullYpoint+150.
			if ( this.custom.CustomDataList[count].AxisMax > Math.Abs( this.custom.CustomDataList[count].AxisMin ) )
			{
				// When both ends are positive, the length uses their difference instead of their
				// sum.
				if ( this.custom.CustomDataList[count].AxisMin > 0 )
				{
					axisLength = this.drawer.YAxisLength * ( this.custom.CustomDataList[count].AxisMax - Math.Abs( this.custom.CustomDataList[count].AxisMin ) );
				}
				if ( this.custom.CustomDataList[count].AxisMax != 0 )
				{
					axisLength /= this.custom.CustomDataList[count].AxisMax * 2;
				}
				else
				{
					axisLength = 0;
				}
				topAxisCorp.Y = this.drawer.FullYpoint + axisLength;
				bottomAxisCorp.Y = this.drawer.FullYpoint;
			}
			else
			{
				// Mirror case: when both ends are negative, the length uses the difference of
				// magnitudes. An AxisMin of 0 gives zero length instead of a division by zero.
				if ( this.custom.CustomDataList[count].AxisMax < 0 )
				{
					axisLength = this.drawer.YAxisLength * ( Math.Abs( this.custom.CustomDataList[count].AxisMin ) - Math.Abs( this.custom.CustomDataList[count].AxisMax ) );
				}
				if ( this.custom.CustomDataList[count].AxisMin != 0 )
				{
					axisLength /= Math.Abs( this.custom.CustomDataList[count].AxisMin ) * 2;
				}
				else
				{
					axisLength = 0;
				}
				topAxisCorp.Y = this.drawer.ZeroYpoint;
				bottomAxisCorp.Y = this.drawer.ZeroYpoint - axisLength;
			}
			this.graphics.DrawLine( axisPen, topAxisCorp, bottomAxisCorp );
		}
		#endregion

		#region 関数名：グラフ目盛Xlog軸描画
		/// <summary>
		/// グラフ目盛Xlog軸描画
		/// </summary>
		/// <param name="xAxisMaxValue">最大値</param>
		/// <param name="count">グラフ数</param>
		/// <returns></returns>
		private float DrawXGraduation( float xAxisMaxValue, int count )
		{
			float grad = 0;
			string xUnit = this.custom.CustomDataList[0].Caption;
			Font drawfont = new Font( unitFont, unitFontSize );
			SolidBrush drawbrush = new SolidBrush( this.custom.FrameColor );
			Pen axisPen = new Pen( this.custom.CustomDataList[0].AxisColor, this.custom.CustomDataList[0].AxisWidth );
			PointF topAxisCorp = new PointF();
			PointF bottomAxisCorp = new PointF();
			// Caption anchor; it is moved a further 18 left and 4 up before drawing, ending at
			// FullXpoint-48, MiddleYpoint-14.
			PointF unitCorp = new PointF( this.drawer.FullXpoint - 30, this.drawer.MiddleYpoint - 10 );

			// Ticks are 6-pixel vertical strokes centred on the horizontal axis at MiddleYpoint.
			topAxisCorp.Y = this.drawer.MiddleYpoint + 3;
			bottomAxisCorp.Y = this.drawer.MiddleYpoint - 3;

			if ( this.formInfo.GraphMode == MelmeVo.GraphMode.GM_NORMAL )
			{

				// Auto range splits the axis into GradLineSpan(max) equal parts.
				if ( this.custom.CustomDataList[0].IsAutoRange == MelmeVo.RangeMode.RM_AUTO )
				{
					grad = ( float ) this.drawer.XAxisLength / ( float ) GradLineSpan( xAxisMaxValue );
				}
				else if ( this.custom.CustomDataList[0].IsAutoRange == MelmeVo.RangeMode.RM_SCROLL )
				{
					// Scroll mode uses 4 divisions when more than 3 graphs are configured,
					// otherwise 5.
					if ( count > 3 )
					{
						grad = this.drawer.XAxisLength / 4;
					}
					else
					{
						grad = this.drawer.XAxisLength / 5;
					}
				}
				else
				{
					if ( this.custom.CustomDataList[0].AxisScaleInterval != 0 )
					{
						// Manual range: the span count cancels out, leaving grad = XAxisLength *
						// AxisScaleInterval / (AxisMax - AxisMin), the pixels per scale interval.
						// Example: length 500, range 0..100 and interval 20 give 500/5 = 100
						// pixels.
						double GradLineSpans = ( ( int ) ( ( this.custom.CustomDataList[0].AxisMax - this.custom.CustomDataList[0].AxisMin ) / this.custom.CustomDataList[0].AxisScaleInterval ) + 1 );
						double interVal = ( this.custom.CustomDataList[0].AxisMax - this.custom.CustomDataList[0].AxisMin ) / this.custom.CustomDataList[0].AxisScaleInterval;
						double TmpGrad = GradLineSpans * this.drawer.XAxisLength / interVal;
						grad = ( float ) ( TmpGrad / GradLineSpans );
					}
					else
					{
						// A zero scale interval gives one division spanning the whole axis.
						grad = this.drawer.XAxisLength;
					}
				}

				// Example: length 500 and grad 100 give 501/100 truncated to 5, plus 1, so ticks 1
				// to 5 fall 100..500 pixels from StartXPoint. The +1 on the length keeps a tick
				// that lands exactly on the end counted. The break drops any tick at or past
				// FullXpoint.
				int Grad_Cnt = ( int ) ( ( this.drawer.XAxisLength + 1 ) / grad ) + 1;

				for ( int cnt = 1; cnt < Grad_Cnt; cnt++ )
				{
					topAxisCorp.X = bottomAxisCorp.X = this.drawer.StartXPoint + grad * cnt;
					if ( topAxisCorp.X >= this.drawer.FullXpoint )
					{
						break;
					}
					this.graphics.DrawLine( axisPen, topAxisCorp, bottomAxisCorp );
				}

			}
			else
			{
				//Log
				grad = this.drawer.XAxisLength / ( float ) logGradCount;
				// Log mode: grad is a tenth of the axis, and tick n lands at XAxisLength *
				// log10(n). For n = 1 the position is 0 and the tick is skipped, so ticks 2..9 are
				// drawn; length 500 puts 2 near 150.5 and 5 near 349.5. The linear tenth is still
				// returned, and DrawGridHeight rebuilds these positions from it.
				for ( int cnt = 1; cnt < logGradCount; cnt++ )
				{
					float coord = ( float ) ( grad * logGradCount * Math.Log( cnt, logGradCount ) );
					if ( !float.IsNaN( coord ) && coord != 0 )
					{
						topAxisCorp.X = bottomAxisCorp.X = this.drawer.StartXPoint + coord;

						if ( topAxisCorp.X >= this.drawer.FullXpoint )
						{
							break;
						}
						this.graphics.DrawLine( axisPen, topAxisCorp, bottomAxisCorp );
					}
				}
			}


			// Labels and the unit caption are drawn only when the selected channel is not
			// scrolling; ticks are drawn in either case.
			if ( !this.drawer.ControllCenter.IsScroll( this.formInfo.SelectedChannelNo ) )
			{
				if ( this.custom.CustomDataList[0].IsAutoRange == MelmeVo.RangeMode.RM_AUTO || this.custom.CustomDataList[0].IsAutoRange == MelmeVo.RangeMode.RM_SCROLL )
				{
					this.DrawAutoGradX( xAxisMaxValue, grad );
				}
				else
				{
					this.DrawRegGradX( grad );
				}
				unitCorp.X -= 18;
				unitCorp.Y -= 4;
				this.graphics.DrawString( xUnit, drawfont, drawbrush, unitCorp );
			}

			// The returned spacing becomes xLineGap in DrawAxis, the spacing of the vertical grid.
			return grad;
		}
		#endregion

		#region 関数名：Log軸での分割数算出
		/// <summary>
		/// Log軸での分割数算出
		/// </summary>
		/// <param name="xAxisMaxValue"></param>
		/// <returns></returns>
		private int GradLineSpan( System.Single xAxisMaxValue )
		{
			int GradLineSpans = 0;
			int TmpMaxValue = 11;
			int Minute = 1;
			int cnt = 2;

			// Scans timeTable from index 2 for an entry exactly equal to the max, and a match
			// divides the max by the entry two places earlier. Reaching the end of the table falls
			// back to 4 or 5, so the loop always ends with a nonzero count.
			while ( GradLineSpans == 0 )
			{
				//3時間以内
				if ( cnt >= this.drawer.timeTable.Length )
				{
					Minute = 1;
					// TmpMaxValue starts at 11 so this runs at least once, dividing the max by
					// 3600, 36000 and so on until the quotient drops below 10. Example: 7200 gives
					// 2 on the first pass, hence 4 spans; 360000 gives 100, then 10, then 1, hence
					// 5.
					while ( TmpMaxValue >= logGradCount )
					{
						TmpMaxValue = ( int ) ( xAxisMaxValue / ( 3600 * Minute ) );
						Minute = Minute * logGradCount;
					}
					Minute = Minute / logGradCount;
					if ( TmpMaxValue == 2 || TmpMaxValue == 3 || TmpMaxValue == 4 )
					{
						GradLineSpans = logGradCount - 6;
					}
					else
					{
						GradLineSpans = logGradCount - 5;
					}
				}
				else if ( xAxisMaxValue == this.drawer.timeTable[cnt] )
				{
					GradLineSpans = ( int ) ( xAxisMaxValue / this.drawer.timeTable[cnt - 2] );
				}
				cnt++;
			}
			return GradLineSpans;
		}
		#endregion

		#region 関数名：グラフ目盛X軸描画（自動レンジ）
		/// <summary>
		/// グラフ目盛X軸描画（自動レンジ）
		/// </summary>
		/// <param name="xAxisMaxValue"></param>
		/// <param name="interval"></param>
		private void DrawAutoGradX( System.Single xAxisMaxValue, float interval )
		{
			string strval;
			float Tmpval;
			PointF unitCorp = new PointF();
			Font drawfont = new Font( unitFont, unitFontSize );
			SolidBrush drawbrush = new SolidBrush( this.custom.FrameColor );
			// X labels sit 2 pixels below the horizontal axis.
			unitCorp.Y = this.drawer.MiddleYpoint + 2;
			unitCorp.X = this.drawer.StartXPoint + xUnitZeroPoint;

			if ( this.formInfo.GraphMode == MelmeVo.GraphMode.GM_NORMAL )
			{
				int renge;
				if ( interval != 0 )
				{
					// Number of label intervals: the axis length over the spacing truncated to
					// whole pixels, with a zero spacing falling back to one interval. Example: 500
					// over 100 gives 5, so six labels are drawn for cnt 0..5.
					renge = ( int ) ( this.drawer.XAxisLength / ( int ) interval );
				}
				else
				{
					renge = 1;
				}

				for ( int cnt = 0; cnt < renge + 1; cnt++ )
				{

					if ( this.custom.CustomDataList[0].IsAutoRange == MelmeVo.RangeMode.RM_SCROLL )
					{
						// Scroll labels step ScrollTimeSpan evenly from AxisMin. The 0.1 added to
						// every value means a value a hair below a whole second still truncates to
						// that second in the h:min:s form.
						Tmpval = ( ( float ) this.custom.ScrollTimeSpan / ( float ) renge ) * cnt + this.custom.CustomDataList[0].AxisMin;
						Tmpval = Tmpval + 0.1f;
					}
					else
					{
						// Otherwise labels step evenly from 0 to xAxisMaxValue.
						Tmpval = ( xAxisMaxValue / ( float ) renge ) * cnt;
					}

					//時間単位だった場合
					if ( this.custom.CustomDataList[0].Caption == "[h:min:s]" )
					{
						// Splits whole seconds into hours, minutes and seconds, dropping any
						// fraction; 3725 gives 1:02:05, with the hours unpadded.
						int[] hms = new int[3];
						int nAllSec = ( int ) Tmpval;

						hms[0] = nAllSec / 3600;
						int nRemain = nAllSec - hms[0] * 3600;

						hms[1] = nRemain / 60;
						hms[2] = nRemain % 60;

						strval = hms[0].ToString() + ":" + string.Format( "{0:D2}", hms[1] )/*分*/ + ":" + string.Format( "{0:D2}", hms[2] )/*秒*/;
						// Time labels are wider, so they start 22 pixels left of the tick instead
						// of 7.
						unitCorp.X = this.drawer.StartXPoint + interval * cnt + xUnitXPoint;
					}
					else
					{
						strval = Tmpval.ToString( "0.0" );
						unitCorp.X = this.drawer.StartXPoint + interval * cnt + xUnitZeroPoint;
					}

					// The first label moves right by half its measured width and the last label
					// moves 25 pixels further left, pulling both ends inward from the axis ends.
					if ( cnt == 0 ) //ゼロのとき
					{
						SizeF drawMeasure = this.graphics.MeasureString( strval, drawfont );
						unitCorp.X += ( drawMeasure.Width / 2 );
					}
					else if ( cnt == renge ) //最大値の目盛りを描くとき
					{
						unitCorp.X -= 25;
					}

					this.graphics.DrawString( strval, drawfont, drawbrush, unitCorp );

				}
			}
			else
			{
				// Log mode writes 0.0 at the origin, then |max|/10*n at interval*10*log10(n). For
				// n = 1 the position is 0 and no label is drawn, so the labels are 0.0 followed by
				// n = 2..10, and n = 10 falls a full ten intervals from StartXPoint.
				for ( int cnt = 0; cnt < 11; cnt++ )
				{
					if ( cnt == 0 )
					{
						this.graphics.DrawString( "0.0", drawfont, drawbrush, unitCorp );
					}
					else
					{
						float coord = ( float ) ( interval * 10 * Math.Log( cnt, 10 ) );
						Tmpval = Math.Abs( xAxisMaxValue ) / 10 * cnt;

						if ( !float.IsNaN( coord ) && coord != 0 )
						{
							unitCorp.X = this.drawer.StartXPoint + coord + xUnitZeroPoint;
							strval = Tmpval.ToString( "0.0" );
							this.graphics.DrawString( strval, drawfont, drawbrush, unitCorp );
						}
					}
				}
			}
		}
		#endregion

		#region 関数名：グラフ目盛X軸描画（非自動レンジ）
		/// <summary>
		/// グラフ目盛X軸描画（非自動レンジ）
		/// </summary>
		/// <param name="interval"></param>
		private void DrawRegGradX( float interval )
		{
			string strval = string.Empty;
			float tmpval;

			float tmp_Max = this.custom.CustomDataList[0].AxisMax;
			float tmp_Min = this.custom.CustomDataList[0].AxisMin;
			// Interval count from the spacing that DrawXGraduation returned. In manual mode this
			// is about (AxisMax-AxisMin)/AxisScaleInterval, truncated; 0..100 by 20 gives 5, so
			// labels run 0.0 to 100.0.
			int nRenge = ( int ) ( this.drawer.XAxisLength / interval );
			PointF unitCorp = new PointF();
			Font drawfont = new Font( unitFont, unitFontSize );
			SolidBrush drawbrush = new SolidBrush( this.custom.FrameColor );
			unitCorp.Y = this.drawer.MiddleYpoint + 2;
			unitCorp.X = this.drawer.StartXPoint + xUnitZeroPoint;
			for ( int cnt = 0; cnt < nRenge + 1; cnt++ )
			{
				if ( formInfo.GraphMode == MelmeVo.GraphMode.GM_NORMAL )
				{
					// Linear labels step by AxisScaleInterval from AxisMin, one per spacing.
					tmpval = ( this.custom.CustomDataList[0].AxisScaleInterval * cnt ) + tmp_Min;
					unitCorp.X = this.drawer.StartXPoint + interval * cnt + xUnitZeroPoint;

					if ( this.custom.CustomDataList[0].Caption == "[h:min:s]" )
					{
						// TimeSpan formatting pads the hours as well, so 3725 seconds prints
						// 01:02:05, unlike the auto-range labels.
						TimeSpan ts = new TimeSpan( 0, 0, ( int ) tmpval );
						strval = ts.ToString();
						unitCorp.X = this.drawer.StartXPoint + interval * cnt + xUnitXPoint;
					}
					else
					{
						strval = tmpval.ToString( "0.0" );
						unitCorp.X = this.drawer.StartXPoint + interval * cnt + xUnitZeroPoint;
					}
					this.graphics.DrawString( strval, drawfont, drawbrush, unitCorp );
				}
				else
				{
					if ( cnt == 0 )
					{
						this.graphics.DrawString( "0.0", drawfont, drawbrush, unitCorp );
					}
					else
					{
						// Log labels are spread linearly over AxisMin..AxisMax but placed at
						// logarithmic positions; with a tenth-of-axis spacing, n runs to about 10.
						float coord = ( float ) ( interval * 10f * Math.Log( cnt, 10 ) );
						tmpval = ( Math.Abs( tmp_Max - tmp_Min ) / 10 * cnt ) + tmp_Min;
						if ( !float.IsNaN( coord ) && coord != 0 )
						{
							unitCorp.X = this.drawer.StartXPoint + coord + xUnitZeroPoint;
							strval = tmpval.ToString( "0.0" );
							this.graphics.DrawString( strval, drawfont, drawbrush, unitCorp );
						}
					}
				}
			}

			// When AxisMax is not a multiple of the scale interval, the stepped labels stop short
			// of it, so AxisMax is written on its own 22 pixels left of FullXpoint. Example: range
			// 0..100 by 30 labels 0, 30, 60 and 90, then adds 100.
			if ( this.custom.CustomDataList[0].AxisMax % this.custom.CustomDataList[0].AxisScaleInterval != 0 )
			{ //AxisMaxがギリギリの値じゃない時
				if ( this.custom.CustomDataList[0].Caption == "[h:min:s]" )
				{ //時間のときは時分秒表示
					TimeSpan ts = new TimeSpan( 0, 0, ( int ) this.custom.CustomDataList[0].AxisMax );
					strval = ts.ToString();
				}
				else
				{
					strval = this.custom.CustomDataList[0].AxisMax.ToString();
				}
				unitCorp.X = this.drawer.FullXpoint + xUnitXPoint;
				this.graphics.DrawString( strval, drawfont, drawbrush, unitCorp );
			}
		}
		#endregion

		#region 関数名：グラフ目盛Y軸描画
		/// <summary>
		/// グラフ目盛Y軸描画
		/// </summary>
		/// <param name="yAxisMaxValue">最大値</param>
		/// <param name="count">グラフ番号</param>
		/// <param name="drowPoint">描画位置</param>
		/// <returns></returns>
		private float DrawYGraduation( System.Single yAxisMaxValue, int count, int drowPoint )
		{
			float zattou;

			// Only RM_AUTO uses the symmetric auto scale; every other mode, scroll included, uses
			// the AxisMin..AxisMax labels. Both return YAxisHalfLength/6, which becomes the
			// horizontal grid spacing.
			if ( this.custom.CustomDataList[count].IsAutoRange == MelmeVo.RangeMode.RM_AUTO )
			{
				zattou = this.DrawAutoGradY( yAxisMaxValue, count, drowPoint );
			}
			else
			{
				zattou = this.DrawRegularGradY( count, drowPoint );
			}
			return zattou;
		}
		#endregion

		#region 関数名：グラフ目盛Y軸描画（自動レンジ）
		/// <summary>
		/// グラフ目盛Y軸描画（自動レンジ）
		/// </summary>
		/// <param name="yAxisMaxValue">最大値</param>
		/// <param name="count">グラフ番号</param>
		/// <param name="drawPoint">描画位置</param>
		/// <returns></returns>
		private float DrawAutoGradY( System.Single yAxisMaxValue, int count, int drawPoint )
		{
			string strval;
			float zattou;
			// Negative step: adding it moves toward smaller Y from MiddleYpoint, so six steps
			// reach MiddleYpoint - YAxisHalfLength.
			zattou = ( -this.drawer.YAxisHalfLength / 6 );

			Font drawfont = new Font( unitFont, unitFontSize );
			SolidBrush drawbrush = new SolidBrush( this.custom.FrameColor );
			Pen axisPen = new Pen( this.custom.CustomDataList[count].AxisColor, this.custom.CustomDataList[count].AxisWidth );
			PointF unitCorp = new PointF( drawPoint * this.drawer.IntervalYpoint + yUnitPlusPoint, 1 );
			PointF topAxisCorp = new PointF();
			PointF bottomAxisCorp = new PointF();
			PointF unitCorp2 = new PointF();
			topAxisCorp.X = drawPoint * this.drawer.IntervalYpoint;
			// Ticks are 3-pixel strokes to the right of this graph's axis at drawPoint *
			// IntervalYpoint.
			bottomAxisCorp.X = drawPoint * this.drawer.IntervalYpoint + 3;

			//プラス側
			for ( int cnt = 0; cnt < 7; cnt++ )
			{
				topAxisCorp.Y = bottomAxisCorp.Y = this.drawer.MiddleYpoint + ( zattou * cnt );
				unitCorp2.X = drawPoint * this.drawer.IntervalYpoint;
				unitCorp2.Y = this.drawer.MiddleYpoint + zattou * cnt + xUnitZeroPoint;
				// Labels run from 0 to 1.2 times the max in six steps, so a max of 50 gives 0, 10,
				// ..., 60. Each nonzero value is mirrored as a negative label at the same distance
				// on the other side of MiddleYpoint.
				float TmpVal = yAxisMaxValue * 1.2f / 6 * cnt;
				strval = TmpVal.ToString( "0.0" );
				this.graphics.DrawString( strval, drawfont, drawbrush, unitCorp2, this.format );
				this.graphics.DrawLine( axisPen, topAxisCorp, bottomAxisCorp );
				// Skipping 0 keeps the centre tick and label from being drawn twice.
				if ( TmpVal != 0 )
				{
					//マイナス側
					topAxisCorp.Y = bottomAxisCorp.Y = this.drawer.MiddleYpoint - ( zattou * cnt );
					unitCorp2.X = drawPoint * this.drawer.IntervalYpoint;
					unitCorp2.Y = this.drawer.MiddleYpoint - zattou * cnt + yUnitMinusPoint;
					TmpVal = TmpVal * -1;
					strval = TmpVal.ToString( "0.0" );
					this.graphics.DrawString( strval, drawfont, drawbrush, unitCorp2, this.format );
					this.graphics.DrawLine( axisPen, topAxisCorp, bottomAxisCorp );
				}
			}
			this.graphics.DrawString( this.custom.CustomDataList[count].Caption, drawfont, drawbrush, unitCorp );

			return ( float ) Math.Abs( zattou );
		}
		#endregion

		#region 関数名：グラフ目盛Y軸描画（非自動レンジ）
		/// <summary>
		/// グラフ目盛Y軸描画（非自動レンジ）
		/// </summary>
		/// <param name="count">グラフ番号</param>
		/// <param name="drawPoint">描画位置</param>
		/// <returns></returns>
		private float DrawRegularGradY( int count, int drawPoint )
		{
			string Y_Unit;
			float TmpVal;
			float zattou;
			// Same step as the auto case, but here the ticks start at FullYpoint and subtracting
			// the negative step moves toward larger Y; twelve steps cover 2 * YAxisHalfLength.
			zattou = ( -this.drawer.YAxisHalfLength / 6 );

			Font drawfont = new Font( unitFont, unitFontSize );
			SolidBrush drawbrush = new SolidBrush( this.custom.FrameColor );
			Pen axisPen = new Pen( this.custom.CustomDataList[count].AxisColor, this.custom.CustomDataList[count].AxisWidth );
			PointF unitCorp = new PointF( drawPoint * this.drawer.IntervalYpoint + yUnitPlusPoint, 1 );
			PointF topAxisCorp = new PointF();
			PointF bottomAxisCorp = new PointF();
			PointF unitCorp2 = new PointF();
			topAxisCorp.X = drawPoint * this.drawer.IntervalYpoint;
			bottomAxisCorp.X = drawPoint * this.drawer.IntervalYpoint + 3;
			float TmpAxisMax, TmpAxisMin;
			//AxisMaxとAxisMinの絶対値が大きい方を基準とする。

			if ( this.custom.CustomDataList[count].AxisMax > Math.Abs( this.custom.CustomDataList[count].AxisMin ) )
			{
				TmpAxisMax = this.custom.CustomDataList[count].AxisMax;
				TmpAxisMin = Math.Abs( this.custom.CustomDataList[count].AxisMin );
			}
			else
			{
				TmpAxisMax = this.custom.CustomDataList[count].AxisMax;
				TmpAxisMin = Math.Abs( this.custom.CustomDataList[count].AxisMin );
			}
			// Twelve equal value steps map onto the 13 ticks, so the first label is AxisMax and
			// the last is AxisMin; a range of 60 to -60 steps by 10.
			float Kuri = ( this.custom.CustomDataList[count].AxisMax - this.custom.CustomDataList[count].AxisMin ) / 12;
			for ( int cnt = 0; cnt < 13; cnt++ )
			{
				topAxisCorp.Y = bottomAxisCorp.Y = this.drawer.FullYpoint - zattou * cnt;
				unitCorp2.X = drawPoint * this.drawer.IntervalYpoint;
				unitCorp2.Y = this.drawer.FullYpoint - zattou * cnt + xUnitZeroPoint;
				TmpVal = this.custom.CustomDataList[count].AxisMax - ( Kuri * cnt );
				Y_Unit = TmpVal.ToString( "0.0" );
				this.graphics.DrawString( Y_Unit, drawfont, drawbrush, unitCorp2, this.format );
				this.graphics.DrawLine( axisPen, topAxisCorp, bottomAxisCorp );
			}
			this.graphics.DrawString( this.custom.CustomDataList[count].Caption, drawfont, drawbrush, unitCorp );

			return ( float ) Math.Abs( zattou );

		}
		#endregion

		#region 関数名：グラフ内部横線の幅算出
		/// <summary>
		/// グラフ内部横線の幅算出
		/// </summary>
		/// <param name="interval">グラフ内部横線の幅</param>
		/// <param name="axisColor">Y軸の色</param>
		private void DrawGridWidth( float interval, Color axisColor )
		{
			Pen LinePen = new Pen( axisColor, 0.5f );
			PointF topAxisCorp = new PointF();
			PointF bottomAxisCorp = new PointF();
			LinePen.DashStyle = DashStyle.Dash;
			topAxisCorp.X = this.drawer.StartXPoint;
			bottomAxisCorp.X = this.drawer.FullXpoint;
			int ItemCnt;

			// Lines are mirrored about MiddleYpoint at each multiple of interval. A half length of
			// 180 and an interval of 30 give 181/30 = 6, so lines fall at ±30 through ±150. A zero
			// interval draws one pair at half of YAxisHalfLength.
			if ( interval != 0 )
			{
				ItemCnt = ( int ) ( ( this.drawer.YAxisHalfLength + 1 ) / interval );
			}
			else
			{
				interval = this.drawer.YAxisHalfLength / 2;
				ItemCnt = 2;
			}

			for ( int cnt = 1; cnt < ItemCnt; cnt++ )
			{
				topAxisCorp.Y = bottomAxisCorp.Y = this.drawer.MiddleYpoint + ( interval * cnt );
				this.graphics.DrawLine( LinePen, topAxisCorp, bottomAxisCorp );
				topAxisCorp.Y = bottomAxisCorp.Y = this.drawer.MiddleYpoint - ( interval * cnt );
				this.graphics.DrawLine( LinePen, topAxisCorp, bottomAxisCorp );
			}
		}
		#endregion

		#region 関数名：グラフ内部縦線の幅算出
		/// <summary>
		/// グラフ内部縦線の幅算出
		/// </summary>
		/// <param name="interval">グラフ内部横線の幅</param>
		/// <param name="axisColor">Y軸の色</param>
		private void DrawGridHeight( float interval, Color axisColor )
		{
			Pen LinePen = new Pen( axisColor, 0.5f );
			PointF topAxisCorp = new PointF();
			PointF bottomAxisCorp = new PointF();
			LinePen.DashStyle = DashStyle.Dash;
			topAxisCorp.Y = this.drawer.ZeroYpoint;
			bottomAxisCorp.Y = this.drawer.FullYpoint;
			int ItemCnt;

			// A zero interval falls back to two halves, giving one line at the middle of the axis
			// in normal mode.
			if ( interval != 0 )
			{
				ItemCnt = ( int ) ( this.drawer.XAxisLength / interval ) + 1;
			}
			else
			{
				interval = this.drawer.XAxisLength / 2;
				ItemCnt = 2;
			}

			for ( int cnt = 1; cnt < ItemCnt; cnt++ )
			{
				if ( this.formInfo.GraphMode == MelmeVo.GraphMode.GM_NORMAL )
				{
					topAxisCorp.X = bottomAxisCorp.X = this.drawer.StartXPoint + ( interval * cnt );
					if ( topAxisCorp.X >= this.drawer.FullXpoint )
					{
						break;
					}
					this.graphics.DrawLine( LinePen, topAxisCorp, bottomAxisCorp );
				}
				else
				{
					//Log用の値を取り出す
					float coord = ( float ) ( interval * 10 * Math.Log( cnt, 10 ) );
					// Rebuilds the log tick positions of DrawXGraduation, which depends on
					// interval being a tenth of the axis. For n = 1 the position is 0 and the line
					// is skipped, and the break stops any line at or beyond FullXpoint.
					if ( !float.IsNaN( coord ) && coord != 0 )
					{
						topAxisCorp.X = bottomAxisCorp.X = this.drawer.StartXPoint + coord;
						if ( topAxisCorp.X >= this.drawer.FullXpoint )
						{
							break;
						}
						this.graphics.DrawLine( LinePen, topAxisCorp, bottomAxisCorp );
					}
				}
			}
		}
		#endregion

		#region 関数名：X、Y軸描画
		/// <summary>
		/// X、Y軸描画
		/// </summary>
		/// <param name="graphDrawer"></param>
		/// <param name="customData"></param>
		/// <param name="formInfo"></param>
		/// <param name="axisColor"></param>
		internal void DrawAxis( GraphDrawer graphDrawer, ResultModel.GraphCustomData customData, ResultModel.FormSelectInfo formInfo, Color axisColor )
		{
			float xLineGap = 0;
			float yLineGap = 0;
			// Fields are assigned before the guard, so the helpers below always read this call's
			// drawer and settings.
			this.drawer = graphDrawer;
			this.graphics = this.drawer.Graphics;
			this.custom = customData;
			this.formInfo = formInfo;

			// Nothing is drawn without max values or settings.
			if ( this.drawer.MaxValueList == null || this.drawer.MaxValueList.Count == 0 || this.custom == null || this.formInfo == null )
			{
				return;
			}

			// Frame and axes are drawn first, then X ticks and labels, and the X tick spacing is
			// kept for the vertical grid.
			this.DrawXYAxis( customData.CustomDataList.Count, axisColor );
			xLineGap = this.DrawXGraduation( this.drawer.MaxValueList[0], customData.CustomDataList.Count );
			// Index into MaxValueList, walked backward from its last entry in step with the
			// graphs.
			int changeValueListCnt = this.drawer.MaxValueList.Count - 1;

			// Y scales are drawn from the last graph down to index 1, with drawPoint = Count -
			// cnt. With Count 3, graph 2 sits at position 1 and uses the last max value, and graph
			// 1 sits at position 2 and uses the entry before it.
			for ( int cnt = customData.CustomDataList.Count - 1; cnt > 0; cnt-- )
			{
				yLineGap = this.DrawYGraduation( this.drawer.MaxValueList[changeValueListCnt], cnt, ( customData.CustomDataList.Count - cnt ) );
				// An auto-ranged graph with either of these cell captions uses up one extra max
				// value. The index is clamped at 0, so any later graphs reuse the first entry
				// instead of going negative.
				if ( customData.CustomDataList[cnt].Caption == "cell\n[V]" || customData.CustomDataList[cnt].Caption == "cell\n[℃]" )
				{
					if ( customData.CustomDataList[cnt].IsAutoRange == MelmeVo.RangeMode.RM_AUTO )
					{
						changeValueListCnt -= 1;
					}
				}
				changeValueListCnt -= 1;
				if ( changeValueListCnt <= 0 )
				{
					changeValueListCnt = 0;
				}
			}

			// Horizontal grid spacing comes from the last Y scale drawn, graph 1. With only the X
			// entry it stays 0, which triggers the one-pair fallback.
			this.DrawGridWidth( yLineGap, axisColor );
			this.DrawGridHeight( xLineGap, axisColor );
		}
		#endregion
	}
}
