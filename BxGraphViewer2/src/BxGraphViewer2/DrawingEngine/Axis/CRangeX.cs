/*
 * Keeps an axis's current minimum and maximum, snapped to the resolution from the base class and
 * clamped to the input limits set in the constructor. SetMin and SetMax check one new end against
 * the other stored end and then hand both ends to ChangeRange, which snaps, clamps, checks and
 * stores them. ChangeRange only logs bad input and leaves the stored range as it was. Clone and
 * Merge copy only the auto flag, Min and Max; the input limits always keep the constructor values.
 */
using System;

namespace BxGraphViewer2.DrawingEngine.Axis {
	/// <summary>
	/// 軸の最小/最大値
	/// </summary>
	public class CRangeX : CResolution, ICloneable {
		private double _Min;
		private double _InputMin;
		/// <summary>自動指定（X軸）</summary>
		private bool _AutoRange = true;

		/// <summary>
		/// Starts the range at 0 to 1, so Max is above Min before any call.
		/// </summary>
		private double _Max = 1;
		private double _InputMax = 1;

		public CRangeX( EResolutionType type ) : base( type ) {
			// The limits are the float range held as doubles, so every clamp below stays within
			// what a float can hold.
			_InputMin = Single.MinValue;
			_InputMax = Single.MaxValue;
			_AutoRange = true;
		}

		//
		// PROPERTY
		//
		public bool AutoRange {
			get { return _AutoRange; }
			set { _AutoRange = value; }
		}
		public double Min {
			get { return _Min; }
		}
		public double Max {
			get { return _Max; }
		}



		//
		// AxisRange
		//
		public void AutoRangeRegulation( double min, double max ) {
			ChangeRange( min, max );
		}


		//
		// SET VALUE
		//
		public string SetMin( double value ) {
			string retval = null;
			// The value is raised to the input limit before it is checked, so a very low minimum
			// is clamped rather than rejected.
			value = Math.Max( _InputMin, value );

			if( CResolution.CheckValue( value ) ) {
				retval = string.Format( "Input Error. Invalid Value : min = {0}.", value );
			}
			else if( _Max <= value ) {
				retval = string.Format( "Input Error. Invalid Value : min = {0}.", value );
			}
			else {
				// ChangeRange returns null on every path, so SetMin yields null once it gets this
				// far, even when ChangeRange only logs an error.
				retval = ChangeRange( value, _Max );
			}
			return retval;
		}
		public string SetMax( double value ) {
			string retval = null;
			// Mirrors SetMin: the value is lowered to the input limit first, and a maximum at or
			// below the current Min is rejected.
			value = Math.Min( _InputMax, value );

			if( CResolution.CheckValue( value ) ) {
				retval = string.Format( "Input Error. Invalid Value : max = {0}.", value );
			}
			else if( _Min >= value ) {
				retval = string.Format( "Input Error. Invalid Value : max = {0}.", value );
			}
			else {
				retval = ChangeRange( _Min, value );
			}
			return retval;
		}

		//
		// CHANGE RESOLUTION
		//
		public string ChangeRange( double min, double max ) {
			string retval = null;
			double res = GetResolution();

			// 分解能に合わせる
			min = ChangeResolution( min );
			max = ChangeResolution( max );

			// 入力値範囲内かをチェック
			min = Math.Max( _InputMin, min );
			max = Math.Min( _InputMax, max );

			//最小目盛り幅(タイトル欄の表記と連携させる)の準備
			Math.Abs( min - max );

			//最小値チェック
			if( CResolution.CheckValue( min ) ) {
				Program.Logger.Error( string.Format( "Input Error. Invalid Value : min = {0}.", min ) );
			}
			//最大値チェック
			else if( CResolution.CheckValue( max ) ) {
				Program.Logger.Error( string.Format( "Input Error. Invalid Value : max = {0}.", max ) );
			}
			//最大/最小値関係チェック
			else if( min > max ) {
				Program.Logger.Error( string.Format( "Input Error. Invalid Value : min = {0}, max = {1}.", min, max ) );
			}
			// 最小値==最大値
			else if( min == max ) {
				_Min = Math.Max( min - res, _InputMin );
				_Max = Math.Min( max + res, _InputMax );
			}
			else {
				_Min = min;
				_Max = max;
			}
			return retval;
		}

		//
		// GET VALUE
		//
		public double GetRange() {
			return Math.Abs( _Max - _Min );
		}
		public string GetString( double value ) {
			string retval = "";

			if( CResolution.CheckValue( value ) ) {
				retval = "---";
			}
			else {
				retval = value.ToString();
			}

			return retval;
		}


		//
		// IClonable
		//
		public object Clone() {
			// The copy is built from the same resolution type, so it snaps values the same way as
			// the source.
			CRangeX retval = new CRangeX( _DataType );
			Copy( this, retval );
			return retval;
		}
		public void Merge( CRangeX obj ) {
			Copy( obj, this );
		}
		private void Copy( CRangeX src, CRangeX dst ) {
			dst._AutoRange = src._AutoRange;
			dst._Min = src._Min;
			dst._Max = src._Max;
		}
	}
}
