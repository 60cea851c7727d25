/*
 * Maps a Y axis's visible span onto three values: a center, a per-division size picked from an
 * ascending 1-2-5 list, and a division count. The constructor builds the size list from the
 * decimal places the base class holds, and Create picks that resolution from the axis type. Min,
 * Max and the tick labels are computed on demand from _Center, _RangeIdx and _Split through
 * GetMeasure, so changing any one of them moves every tick. AutoRangeRegulation fits size and
 * center to the extent last given to SetRealValue. Arithmetic goes through decimal so tick values
 * stay exact multiples of the size.
 */
using System;
using System.Collections.Generic;

namespace BxGraphViewer2.DrawingEngine.Axis {
	/// <summary>
	/// Y軸の表示範囲: 中心値(ズームポイント)と1目盛あたりのレンジ(1-2-5系列)と目盛数で決まる
	/// </summary>
	public class CRangeY : CResolution {
		/// <summary>
		/// Only stored and returned here; nothing in this class reads it before calling
		/// AutoRangeRegulation.
		/// </summary>
		private bool _AutoRange = true;
		private int _Split;
		private int _RangeIdx;
		private double _Center;
		/// <summary>
		/// NaN until SetRealValue supplies the data extent that AutoRangeRegulation fits the axis
		/// to.
		/// </summary>
		private double _RealMin = double.NaN;
		private double _RealMax = double.NaN;
		/// <summary>
		/// Per-division sizes in ascending order; _RangeIdx indexes into it, and ChangeDivRange
		/// keeps that index in bounds.
		/// </summary>
		private List<double> _RangeList = new List<double>();

		/// <summary>
		/// レンジ一覧は分解能(10^-Unit)から10^6までの1-2-5系列
		/// </summary>
		public CRangeY( EResolutionType type, int split ) : base( type ) {
			// Clamped to at least 1 so the axis always has a span and at least two tick labels.
			_Split = Math.Max( 1, split );
			for( int exp = -_Unit; exp <= 6; exp++ ) {
				foreach( int step in new int[] { 1, 2, 5 } ) {
					// Each entry is 1, 2 or 5 times a power of ten, taken as decimal before the
					// multiply. With _Unit 2 the list starts 0.01, 0.02, 0.05 and ends at 5000000,
					// giving (_Unit + 7) × 3 entries.
					_RangeList.Add( (double)( step * (decimal)Math.Pow( 10, exp ) ) );
				}
			}
			// Starts at 1/div, which is index 6 when _Unit is 2. IndexOf gives -1 when 1 is not in
			// the list, and Max then falls back to the smallest size.
			_RangeIdx = Math.Max( 0, _RangeList.IndexOf( 1 ) );
		}

		/// <summary>
		/// 軸の種類に合った分解能でレンジを作る
		/// </summary>
		public static CRangeY Create( EAxisType type, int split ) {
			EResolutionType res;
			// Axis types not listed get EResolutionType.None; SOC and every ratio axis share Rate.
			switch( type ) {
			case EAxisType.Y_Volt:
			case EAxisType.Y_CellVolt:
			case EAxisType.Y_IvDeltaVoltage:
			case EAxisType.Y_LifeEndVolt:
			case EAxisType.Y_LifeEndCellVolt:
			case EAxisType.Y_LifeEndCellUbVolt:
				res = EResolutionType.Volt;
				break;
			case EAxisType.Y_Current:
			case EAxisType.Y_LifeEndCurr:
				res = EResolutionType.Curr;
				break;
			case EAxisType.Y_Temp:
			case EAxisType.Y_CellTemp:
			case EAxisType.Y_Chamber:
			case EAxisType.Y_LifeEndTemp:
			case EAxisType.Y_LifeEndCellTemp:
				res = EResolutionType.Temp;
				break;
			case EAxisType.Y_Power:
				res = EResolutionType.Power;
				break;
			case EAxisType.Y_Ah:
			case EAxisType.Y_LifeAh:
				res = EResolutionType.Ah;
				break;
			case EAxisType.Y_Wh:
			case EAxisType.Y_LifeWh:
				res = EResolutionType.Wh;
				break;
			case EAxisType.Y_IvResistance:
				res = EResolutionType.Reg;
				break;
			case EAxisType.Y_LifeTime:
				res = EResolutionType.Time;
				break;
			case EAxisType.Y_Soc:
			case EAxisType.Y_SocBms:
			case EAxisType.Y_LifeEndSoc:
			case EAxisType.Y_LifeAhRatio:
			case EAxisType.Y_LifeWhRatio:
			case EAxisType.Y_LifeTimeRatio:
			case EAxisType.Y_LifeEndVoltRatio:
			case EAxisType.Y_LifeEndCurrRatio:
			case EAxisType.Y_LifeEndTempRatio:
			case EAxisType.Y_LifeEndSocRatio:
			case EAxisType.Y_LifeEndCellVoltRatio:
			case EAxisType.Y_LifeEndCellUbVoltRatio:
			case EAxisType.Y_LifeEndCellTempRatio:
				res = EResolutionType.Rate;
				break;
			default:
				res = EResolutionType.None;
				break;
			}
			return new CRangeY( res, split );
		}

		//
		// PROPERTY
		//
		public bool AutoRange {
			get { return _AutoRange; }
			set { _AutoRange = value; }
		}
		public int Split {
			get { return _Split; }
		}
		public int RangeIdx {
			get { return _RangeIdx; }
		}
		/// <summary>1目盛あたりのレンジ</summary>
		public double RangeDetail {
			get { return _RangeList[ _RangeIdx ]; }
		}
		/// <summary>中心値(ズームポイント)</summary>
		public double Center {
			get { return _Center; }
			// Direct assignments pass through ChangeResolution, while CenterUp and CenterDown
			// change _Center without it.
			set { _Center = ChangeResolution( value ); }
		}
		/// <summary>小数点以下の桁数</summary>
		public int Resolution {
			get { return _Unit; }
		}
		public double Min {
			// Bottom tick: GetMeasure counts ticks downward from the top, so index _Split is the
			// lowest.
			get { return GetMeasure( _Split ); }
		}
		public double Max {
			get { return GetMeasure( 0 ); }
		}

		//
		// SET VALUE
		//
		public void SetRealValue( double min, double max ) {
			_RealMin = min;
			_RealMax = max;
		}
		public void ChangeSplit( int split ) {
			_Split = Math.Max( 1, split );
		}
		public void ChangeDivRange( int idx ) {
			// Clamps into the list, so -3 selects the smallest size and any index past the end
			// selects the largest.
			_RangeIdx = Math.Max( 0, Math.Min( _RangeList.Count - 1, idx ) );
		}
		public void Up() {
			CenterUp();
		}
		public void Down() {
			CenterDown();
		}
		public void CenterUp() {
			// Moves the view by exactly one division; decimal keeps repeated steps from drifting,
			// so 0.1 added ten times gives exactly 1.
			_Center = (double)( (decimal)_Center + (decimal)RangeDetail );
		}
		public void CenterDown() {
			_Center = (double)( (decimal)_Center - (decimal)RangeDetail );
		}

		/// <summary>
		/// 実データの最小～最大が収まる最小のレンジを選び、中心をレンジの倍数に合わせる
		/// データが無い(最小&gt;最大)ときは変更しない
		/// </summary>
		public void AutoRangeRegulation() {
			// Values that CheckValue flags, or a minimum above the maximum, leave size and center
			// as they were.
			if( CResolution.CheckValue( _RealMin ) || CResolution.CheckValue( _RealMax ) || _RealMin > _RealMax ) {
				return;
			}
			decimal mid = ( (decimal)_RealMin + (decimal)_RealMax ) / 2;
			// Tries sizes from the smallest up and stops at the first whose span holds the data;
			// if none does, the largest size and its center remain.
			for( int idx = 0; idx < _RangeList.Count; idx++ ) {
				decimal detail = (decimal)_RangeList[ idx ];
				_RangeIdx = idx;
				// Centers on the midpoint snapped to a multiple of the size. Example: data 0.3 to
				// 4.1, split 10, mid 2.2. At 0.2/div the center is 2.2 and the span 1.2 to 3.2,
				// too small. At 0.5/div, 4.4 rounds to 4, giving center 2.0 and span -0.5 to 4.5,
				// which fits. Decimal Math.Round rounds halves to even.
				_Center = (double)( Math.Round( mid / detail ) * detail );
				if( Min <= _RealMin && _RealMax <= Max ) {
					break;
				}
			}
		}

		//
		// GET VALUE
		//
		public double GetRange() {
			// Full visible span, e.g. 0.5/div × 10 divisions = 5.
			return (double)( (decimal)RangeDetail * _Split );
		}
		public string GetString( double value ) {
			if( CResolution.CheckValue( value ) ) {
				return "---";
			}
			if( EResolutionType.Time == _DataType ) {
				return FormatTimeValue( value );
			}
			// decimalに収まらない値は例外になる(入力チェックに使われる)
			return Math.Round( (decimal)value, _Unit ).ToString();
		}
		/// <summary>目盛ラベル: 上(Max)から下(Min)へSplit+1個</summary>
		public string[] GetMeasureList() {
			string[] ret = new string[ _Split + 1 ];
			for( int i = 0; i <= _Split; i++ ) {
				// Index 0 holds Max and index _Split holds Min, matching top-to-bottom drawing.
				ret[ i ] = GetString( GetMeasure( i ) );
			}
			return ret;
		}
		/// <summary>レンジ選択用の一覧(1目盛あたり)</summary>
		public string[] GetRangeList() {
			string[] ret = new string[ _RangeList.Count ];
			for( int i = 0; i < _RangeList.Count; i++ ) {
				// Sizes are printed through GetString, so labels follow the axis's decimal places,
				// e.g. 0.05/div.
				ret[ i ] = GetString( _RangeList[ i ] ) + "/div";
			}
			return ret;
		}

		/// <summary>上からi番目の目盛の値</summary>
		private double GetMeasure( int i ) {
			decimal detail = (decimal)RangeDetail;
			// The top sits half the span above the center, and each step down subtracts one
			// division. Example: center 3, 0.5/div, split 10 gives 5.5 at i 0 and 0.5 at i 10.
			// With an odd split the ticks fall on half divisions, e.g. center 0, 1/div, split 5
			// puts 2.5 at the top.
			return (double)( (decimal)_Center + detail * _Split / 2 - detail * i );
		}
	}
}
