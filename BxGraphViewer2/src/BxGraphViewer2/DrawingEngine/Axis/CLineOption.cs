/*
 * Describes how one wave line is drawn: whether sampling markers show, which marker type is used,
 * and a dash style with an optional custom dash pattern. It turns these settings into a GDI+ Pen
 * on request. Only the marker flag can change after construction. The three public constructors
 * fix the style as solid, as given, or as custom with a pattern. Clone goes through the protected
 * copy constructor, so each copy gets its own dash array.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BxGraphViewer2.DrawingEngine.Axis
{
	/// <summary>
	/// 線の書式情報
	/// </summary>
	public class CLineOption : ICloneable
	{
		// fields ///////////////////////////////////////////////////////////

		private bool                _EnableSamplingMarker;  // サンプリングマーカー表示可否
		private ESamplingMarkerType _SamplingMarkerType;    // サンプリングマーカーの種類
		private DashStyle           _DashStyle;             // 線書式
		private float[]             _DashPattern;           // 線書式詳細情報


		// properties ////////////////////////////////////////////////////////

		/// <summary>
		/// サンプリングマーカー表示可否
		/// </summary>
		public bool                EnableSamplingMarker
		{
			get { return _EnableSamplingMarker; }
			set { _EnableSamplingMarker = value; }
		}

		/// <summary>
		/// サンプリングマーカーの種類
		/// </summary>
		public ESamplingMarkerType SamplingMarkerType
		{
			get { return _SamplingMarkerType; }
		}
		/// <summary>
		/// 線書式
		/// </summary>
		public DashStyle           DashStyle
		{
			get { return _DashStyle; }
		}

		/// <summary>
		/// 線書式詳細情報
		/// </summary>
		public float[]             DashPattern
		{
			get { return _DashPattern; }
		}


		// constructor ///////////////////////////////////////////////////

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="markerType">マーカー画象</param>
		public CLineOption(ESamplingMarkerType markerType)
		{
			_EnableSamplingMarker = false;
			_DashStyle            = DashStyle.Solid;
			_SamplingMarkerType   = markerType;
			_DashPattern          = null;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="markerType">マーカー画像</param>
		/// <param name="dashStyle">線書式</param>
		public CLineOption(ESamplingMarkerType markerType, DashStyle dashStyle)
		{
			_EnableSamplingMarker = false;
			_DashStyle            = dashStyle;
			_SamplingMarkerType   = markerType;
			_DashPattern          = null;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="markerType">マーカー画像</param>
		/// <param name="dashPattern">線書式の詳細情報</param>
		public CLineOption(ESamplingMarkerType markerType, float[] dashPattern)
		{
			_EnableSamplingMarker = false;
			_DashStyle = DashStyle.Custom;
			_SamplingMarkerType   = markerType;
			_DashPattern = dashPattern;
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="org">コピー元</param>
		protected CLineOption(CLineOption org)
		{
			this._EnableSamplingMarker = org.EnableSamplingMarker;
			this._SamplingMarkerType   = org.SamplingMarkerType;
			this._DashStyle            = org.DashStyle;
			// The dash array is copied so the clone and the original never share it; a null
			// pattern stays null.
			if (org.DashPattern != null) {
				this._DashPattern = (float[])(org.DashPattern.Clone());
			}
		}


		/// <summary>
		/// 線情報を返す
		/// </summary>
		/// <param name="color">色</param>
		/// <param name="width">幅</param>
		/// <returns></returns>
		public Pen GetPen(Color color, float width)
		{
			// A new Pen is made on each call and belongs to the caller, who has to dispose it.
			Pen ret = new Pen(color, width);
			
			ret.DashCap = DashCap.Flat ;
			ret.DashStyle = this._DashStyle;
			// The pattern is applied only for the Custom style with a non-null array, so the
			// preset styles draw with their built-in dashes.
			if ((DashStyle.Custom == this._DashStyle) && (_DashPattern != null)) {
				ret.DashPattern = _DashPattern;
			}

			return ret;
		}

		// operations ///////////////////////////////////////////////////////


		/// <summary>
		/// 自分を複製する
		/// </summary>
		/// <returns>複製物</returns>
		public object Clone()
		{
			return new CLineOption(this);
		}
	}
}
