/*
 * Draws monitored voltage, current, SOC and chamber-temperature curves against elapsed time in two
 * places: a small thumbnail bitmap filled by Draw from one or two sample lists, and a wide
 * overview strip built from the current project's profile list. The strip keeps one background
 * bitmap per ELevel plus a transparent cursor overlay. MakeBack draws boundaries, curves and
 * markers into a background, DrawAllPane hatches the current cycle onto the overlay, and
 * ModifyThumbnailAll stacks the two. Open must run first: it loads the profile list, computes the
 * shared min/max bounds that every curve is scaled by, and sets the flag that ResizeAll checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using ResultModel;
using BxGraphViewer2.Svc;

namespace BxGraphViewer2.DrawingEngine
{
	public class CThumbnail
	{
		/// <summary>
		/// Drawing surface over _ThumbnailBmp; Resize replaces both together, so Draw always paints
		/// at the current thumbnail size.
		/// </summary>
		protected Graphics _ThumbnailDrawer;
		protected Bitmap _ThumbnailBmp;
		protected Size _ProfileSize;
		protected CGVSvc _Svc;
		protected BxGraphViewer2.Svc.Settings.CGraphSettings _Settings;
		protected ELevel _Level;
		/// <summary>
		/// Profiles shown in the strip, in display order; replaced by Open, ChangeLevel, Update and
		/// SelectProfile depending on the level, and walked in this order by MakeBack, DrawAllPane
		/// and GetTotalElapesdTime.
		/// </summary>
		private List<ProfileData> _ProfileData = null;
		/// <summary>
		/// Chamber and SOC bounds start at 0, so the scale they define always includes 0;
		/// MakeMinMax only widens them.
		/// </summary>
		private float _minCamber = 0;
		private float _maxCamber = 0;
		private float _minSoc = 0;
		private float _maxSoc = 0;
		/// <summary>
		/// Status text built by DrawAllPane; empty until then and again after Close.
		/// </summary>
		public string Level { get { return _LevelText; } }
		protected string _LevelText = "";

		/// <summary>
		/// Voltage and current bounds start inverted (min 100, max -100), so any first sample
		/// between -100 and 100 replaces both; samples outside that span widen them further.
		/// </summary>
		private float _minVolt = 100;
		private float _maxVolt = -100;
		private float _minCurr = 100;
		private float _maxCurr = -100;

		/// <summary>
		/// Right-edge x of each profile in the strip, measured from the 10 px left margin, paired
		/// by index with _TotalNo; SelectProfile(MouseEventArgs) searches these.
		/// </summary>
		private List<Int32> _XPosi = null;
		private List<UInt32> _TotalNo = null;
		private Bitmap grAll = null;					// すべてのプロファイルを表示
		private Bitmap grSeqAll = null;					// 指定したシーケンスのプロファイルを表示
		private Bitmap grProfAll = null;				// 指定したシーケンスの指定したリピートのプロファイルを表示
		/// <summary>
		/// Overlay holding only the current-cycle hatching; it is composited over whichever
		/// background matches _Level.
		/// </summary>
		private Bitmap grCursor = null;
		/// <summary>
		/// Size of the four strip bitmaps; SetAllSize derives it from the panel size and HMag.
		/// </summary>
		private Size m_AllSize;
		private int m_HMag = 1; // 1～10

		/// <summary>
		/// With a null svc no settings are read. ResizeAll only stores the size here because _start
		/// is still false, so the strip bitmaps are first allocated by Open, while Resize allocates
		/// the thumbnail bitmap at once.
		/// </summary>
		public CThumbnail(CGVSvc svc, Size sizeAll, Size sizePri)
		{
			this._Svc = svc;
			if(this._Svc != null)
			{
				this._Settings = _Svc.Settings.GraphSettings;
			}
			this._XPosi = new List<int>();
			this._TotalNo = new List<uint>();

			// 非対称三角形
			this.mark = new PointF[4];
			// Triangle whose apex points down on screen, with the last point repeating the first
			// to close it; MakeBack moves a copy with Transform and fills it.
			this.mark[0] = new PointF(  -4f, -4f );
			this.mark[1] = new PointF(   4f, -4f );
			this.mark[2] = new PointF(   0f,  4f );
			this.mark[3] = new PointF(  -4f, -4f );

			_LevelText = "";

			// 全画面描画の初期化
			this.ResizeAll(sizeAll);

			// サムネイル描画の初期化
			this.Resize(sizePri);
		}

		/// <summary>
		/// 全画面描画サイズの設定
		/// </summary>
		/// <param name="size">パネルサイズ</param>
		private void SetAllSize(Size size)
		{
			// Example: a 300 x 120 panel with HMag 2 gives a 600 x 100 strip.
			int w = this.HMag * size.Width;		// 横幅 階級表示倍率（1～10）
			int h = size.Height - 20;			// 縦幅 マージン4+4, マーカ4+4, 最下段を少し上げる
			this.m_AllSize = new Size(w,h);
		}

		/// <summary>
		/// 全画面描画機能のリサイズ処理
		/// </summary>
		/// <param name="size">全画面描画機能に必要なサイズ</param>
		public void ResizeAll(Size size)
		{
			// パネルサイズの記憶
			this.SetAllSize(size);
			// Before Open nothing has been loaded, so only the size is kept; Open later allocates
			// buffers at that size.
			if(_start == false)
				return;
			this.MakeMinMax(m_AllSize.Height, true);		// データが無いと最小・最大が初期化されていない。


			// バッファへのメモリー確保
			this.MakeBuffer();

			// 背景の作成
			switch (_Level)
			{
				// Only the active level's background is redrawn; the other two bitmaps stay blank
				// after MakeBuffer until a level change or selection redraws them.
				case ELevel.Project:
					MakeAllBack();
					break;
				case ELevel.Seq:
					MakeSeqAllBack();
					break;
				case ELevel.SeqRep:
					MakeProfAllBack();
					break;
			}

			// 背景＋状態を表示
			DrawAllPane();
		}

		/// <summary>
		/// サムネイル描画機能のリサイズ処理
		/// </summary>
		/// <param name="size">サムネイル描画に必要なサイズ</param>
		public void Resize(Size size)
		{
			// パネルサイズの記憶
			this._ProfileSize = size;
			// Replacing both drops any earlier thumbnail content until the next Draw.
			this._ThumbnailBmp = new Bitmap(this._ProfileSize.Width, this._ProfileSize.Height);
			this._ThumbnailDrawer = Graphics.FromImage(this._ThumbnailBmp);
		}

		/// <summary>
		/// Propertyで設定された情報をもとに、サムネイル描画を行う（１種類）
		/// </summary>
		/// <param name="mon">Ｙ軸のバインドする値</param>
		public virtual void Draw(List<IMonData> mon)
		{
			Pen p;
			// パネルサイズを得る
			int h = this._ProfileSize.Height;		// 縦幅
			int w = this._ProfileSize.Width;		// 横幅

			// 前回の結果を消すためにクリアする
			this.AreaClear();

			// Series are drawn in this order, so current, then SOC, then chamber paint over
			// earlier series where they cross. Enable flags come from the service's thumbnail
			// settings and colors from the profile axis settings, so _Svc must be set.
			if(_Svc.Settings.ThumbnailSettings.EnableVoltage)
			{
				p = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Volt].Color);
				this.DrawProfileVolt(this._ThumbnailDrawer, mon, null, p, w, h);
			}

			if(_Svc.Settings.ThumbnailSettings.EnableCurrent)
			{
				p = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Current].Color);
				this.DrawProfileCurr(this._ThumbnailDrawer, mon, null, p, w, h);
			}
			if(_Svc.Settings.ThumbnailSettings.EnableSoc)
			{
				p = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Soc].Color);
				this.DrawProfileSoc(this._ThumbnailDrawer, mon, null, p, w, h);
			}
			if(_Svc.Settings.ThumbnailSettings.EnableChamber)
			{
				p = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Chamber].Color);
				this.DrawProfileChamber(this._ThumbnailDrawer, mon, null, p, w, h);
			}
		}

		/// <summary>
		/// PropertyでSettingされた情報をもとに、サムネイル描画を行う（２種類）
		/// </summary>
		/// <param name="mon1">Ｙ軸のバインドする値</param>
		/// <param name="mon2">Ｙ軸のバインドする値</param>
		public virtual void Draw(List<IMonData> mon1, List<IMonData> mon2)
		{
			Pen p;
			// パネルサイズを得る
			int h = this._ProfileSize.Height;		// 縦幅
			int w = this._ProfileSize.Width;		// 横幅

			// 前回の結果を消すためにクリアする
			this.AreaClear();

			// Same as the single-list Draw, except each series treats mon2 as continuing after
			// mon1, shifted by mon1's last elapsed time.
			if(_Svc.Settings.ThumbnailSettings.EnableVoltage)
			{
				p = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Volt].Color);
				this.DrawProfileVolt(this._ThumbnailDrawer, mon1, mon2, p, w, h);
			}

			if(_Svc.Settings.ThumbnailSettings.EnableCurrent)
			{
				p = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Current].Color);
				this.DrawProfileCurr(this._ThumbnailDrawer, mon1, mon2, p, w, h);
			}
			if(_Svc.Settings.ThumbnailSettings.EnableSoc)
			{
				p = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Soc].Color);
				this.DrawProfileSoc(this._ThumbnailDrawer, mon1, mon2, p, w, h);
			}
			if(_Svc.Settings.ThumbnailSettings.EnableChamber)
			{
				p = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Chamber].Color);
				this.DrawProfileChamber(this._ThumbnailDrawer, mon1, mon2, p, w, h);
			}
		}

		/// <summary>
		/// サムネイル描画の領域をクリアする
		/// </summary>
		protected void AreaClear()
		{
			this._ThumbnailDrawer.Clear(this._Settings.GraphCommon.BackColor);
		}

		/// <summary>
		/// サムネイル描画のメモリオブジェクトをDrawing.Graphicsに描画する
		/// </summary>
		/// <param name="g">描画先のDrawing.Graphcsを渡す</param>
		public void ModifyPreview(Graphics g)
		{
			// The target rectangle matches the bitmap size, so the image lands unscaled at the
			// top-left of g.
			Rectangle rect = new Rectangle(0, 0, this._ProfileSize.Width, this._ProfileSize.Height);
			g.DrawImage(this._ThumbnailBmp, rect);
		}

		/// <summary>
		/// 時間スケール：１～１０
		/// </summary>
		public int HMag
		{
			get
			{
				return this.m_HMag;
			}
			set
			{
				// Stored as given; the wider strip only takes effect at the next ResizeAll, which
				// calls SetAllSize.
				this.m_HMag = value;
			}
		}

		// ２×２の行列に適用
		private PointF[] Transform(PointF[] org, float x, float y, float deg)
		{
			// Each point is rotated about the origin by an angle computed from deg, then shifted
			// by (x, y). MakeBack passes deg 0, where cos is 1 and sin is 0, so the marker is only
			// translated; org is left unchanged and a new array is returned.
			PointF[] ret = new PointF[org.Length];
			PointF wk;
			float ox;
			float oy;
			float rad = (float)(Math.PI * deg / 360);
			for (int i=0;i<ret.Length;i++)
			{
				wk = org[i];
				ox = wk.X;
				oy = wk.Y;
				wk.X = (float)( ox * Math.Cos(rad) - oy * Math.Sin(rad) );
				wk.Y = (float)( ox * Math.Sin(rad) + oy * Math.Cos(rad) );

				// 平行移動
				wk.X += x;
				wk.Y += y;
				ret[i] = wk;
			}
			return ret;
		}

		#region 電圧の表示位置
		/// <summary>
		/// 電圧の値から表示位置（整数）を求める
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		private int GetVoltPoint(float x, float h, float margin)
		{
			// Voltage uses the bounds found by MakeMinMax as the bottom (min) and top (max) of the
			// plot.
			return (int)GetPointY(x, h, margin, _minVolt, _maxVolt);
		}
		#endregion

		#region 電流の表示位置
		/// <summary>
		/// 電流の値から表示位置（整数）を求める
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		private int GetCurrPoint(float x, float h, float margin)
		{
			int point = 0;
			// The polarity setting picks how current maps to height; an unrecognized value returns
			// 0, the top edge of the bitmap.
			switch (_Settings.GraphCommon.CurrentPolarity)
			{
					// 充電（上）放電（下）[＋][−]
				case ECurrentPolarity.ChgUp_DisDown:
					point = (int)GetPointY(x, h, margin, _minCurr, _maxCurr);
					break;

					// 充電（下）放電（上）[−][＋]
				case ECurrentPolarity.ChgDown_DisUp:
					// Negating the reading and using the negated bounds in swapped order flips the
					// axis. Example: bounds -5..3 become -3..5, so a reading of -5 becomes 5 and
					// plots at the top instead of the bottom.
					point = (int)GetPointY(x * -1, h, margin, (_maxCurr * -1), (_minCurr * -1));
					break;

					// 充電（上）放電（上）[＋][＋]
				case ECurrentPolarity.ChgUp_DisUp:
					// Both directions draw upward: the scale is 0 to the larger magnitude.
					float max = Math.Abs(_maxCurr);
					float min = Math.Abs(_minCurr);
					if (max < min)
					{
						float wk = max;
						max = min;
						min = wk;
					}
					// Example: bounds -8..5 give max 8 after the swap, so readings of -8 and 8
					// both reach the top and 0 sits at the bottom.
					min = 0;
					point = (int)GetPointY(Math.Abs(x), h, margin, min, max);
					break;

				default:
					point = 0;
					break;
			}
			return point;
		}
		#endregion

		#region チェンバー温度の表示位置
		/// <summary>
		/// チェンバー温度の値から表示位置（整数）を求める
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		private int GetChamberPoint(float x, float h, float margin)
		{
			return (int)GetPointY(x, h, margin, _minCamber, _maxCamber);
		}
		#endregion

		#region SOCの表示位置
		/// <summary>
		/// SOCの値から表示位置（整数）を求める
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		private int GetSocPoint(float x, float h, float margin)
		{
			return (int)GetPointY(x, h, margin, _minSoc, _maxSoc);
		}
		#endregion

		#region 求める値から表示位置（浮動小数点）を求める
		/// <summary>
		/// Linear map from value to pixel y with y growing downward: min lands at h - margin and
		/// max at margin, i.e. margin + inner * (max - x) / span, where inner is h minus both
		/// margins.
		/// </summary>
		private float GetPointY(float x, float h, float margin, float min, float max)
		{
			// Example: h 120, margin 20, bounds 0..4: inner 80, range -20, baseline 80, so x = 1
			// gives -20 + 80 + 20 = 80.
			h -= (margin * 2);
			float ymax = Math.Abs(max - min);
			// A flat series (min equals max) would divide by zero; the span becomes twice the
			// larger of max and 0.1, and the value plots at the bottom edge because x equals min.
			if(ymax == 0) 
				ymax = Math.Max(0.1f, max) * 2;

			float range = -1 * h / ymax;
			float baseline = ((float)h - range * min);
			return ((range * x) + baseline) + margin;
		}
		#endregion

		/// <summary>
		/// With skip false, scans every sample of every profile in _ProfileData and widens the
		/// eight bound fields; with skip true it does nothing. No code in this class resets the
		/// bounds, so they only grow across calls, and Open is the only caller passing false.
		/// </summary>
		private void MakeMinMax(int h, bool skip)
		{
			if(skip == false)
			{
				for(int i = 0; i < this._ProfileData.Count; i++)
				{
					for(int j = 0; j < this._ProfileData[i].MonData.Count; j++)
					{
						if(_minVolt >= this._ProfileData[i].MonData[j].fVoltage)
							_minVolt = this._ProfileData[i].MonData[j].fVoltage;
						if(_maxVolt <= this._ProfileData[i].MonData[j].fVoltage)
							_maxVolt = this._ProfileData[i].MonData[j].fVoltage;
						if(_minCurr >= this._ProfileData[i].MonData[j].fCurrent)
							_minCurr = this._ProfileData[i].MonData[j].fCurrent;
						if(_maxCurr <= this._ProfileData[i].MonData[j].fCurrent)
							_maxCurr = this._ProfileData[i].MonData[j].fCurrent;
						if(_minCamber >= this._ProfileData[i].MonData[j].fChamberTemperature)
							_minCamber = this._ProfileData[i].MonData[j].fChamberTemperature;
						if(_maxCamber <= this._ProfileData[i].MonData[j].fChamberTemperature)
							_maxCamber = this._ProfileData[i].MonData[j].fChamberTemperature;
						if(_minSoc >= this._ProfileData[i].MonData[j].fSoc)
							_minSoc = this._ProfileData[i].MonData[j].fSoc;
						if(_maxSoc <= this._ProfileData[i].MonData[j].fSoc)
							_maxSoc = this._ProfileData[i].MonData[j].fSoc;
					}
				}
			}
		}

		private void DrawProfileVolt(Graphics g, List<IMonData> mon1, List<IMonData> mon2, Pen p, int w, int h)
		{
			// mon1 must hold at least one sample, since its last elapsed time is read before any
			// filtering.
			if(mon1 == null) return;
			// mon2 times are shifted by this value, which is taken even if that last sample is
			// filtered out below.
			float mon1LastTime = mon1[mon1.Count - 1].fElapsedTime;

			List<float> valVoltage = new List<float>();
			List<float> valTimeSum = new List<float>();
			foreach(IMonData data in mon1)
			{
				// Samples for which CResolution.CheckValue returns true are dropped from both
				// lists together, keeping time and value aligned by index.
				if(CResolution.CheckValue(data.fVoltage) == false)
				{
					valVoltage.Add(data.fVoltage);
					valTimeSum.Add(data.fElapsedTime);
				}
			}
			if(mon2 != null)
			{
				foreach(IMonData data in mon2)
				{
					if(CResolution.CheckValue(data.fVoltage) == false)
					{
						valVoltage.Add(data.fVoltage);
						valTimeSum.Add(mon1LastTime + data.fElapsedTime);
					}
				}
			}

			// At least two kept samples are needed for a segment. The last time is the x divisor,
			// so the curve spans the full width with no x margin and a 20 px y margin. Example: w
			// 200, total 60, a sample at 30 is drawn at x 100.
			if(1 < valTimeSum.Count)
			{
				float max = valTimeSum[valTimeSum.Count - 1];
				this.DrawProfileVolt(g, valTimeSum, valVoltage, 0, max, p, w, h, 0, 20);
			}
		}

		/// <summary>
		/// Draws one profile of the strip: its own times are offset by xBase, the profile's start
		/// within the strip, and divided by d, the strip's total time.
		/// </summary>
		private void DrawProfileVolt(Graphics g, ProfileData pd, float xBase, float d, Pen p, int w, int h)
		{
			List<float> valTime = new List<float>();
			List<float> valVoltage = new List<float>();
			if(pd.MonData.Count < 2) return;
			foreach(IMonData data in pd.MonData)
			{
				if(CResolution.CheckValue(data.fVoltage) == false)
				{
					// Reads KiElapsedTime, whereas the list-based path reads fElapsedTime.
					valTime.Add(data.KiElapsedTime.ToFloat());
					valVoltage.Add(data.fVoltage);
				}
			}
			// Example: w 380, xBase 100, d 400: a sample at 50 is drawn at x 10 + 380 * 150 / 400
			// = 152.5; the 10 px x margin matches the offset of the boundary lines in MakeBack.
			this.DrawProfileVolt(g, valTime, valVoltage, xBase, d, p, w, h, 10f, 20f);

		}

		/// <summary>
		/// Connects consecutive points with straight segments; x and y must have the same length. y
		/// comes from GetVoltPoint, so the result depends on the shared voltage bounds.
		/// </summary>
		private void DrawProfileVolt(Graphics g, List<float> x, List<float> y, float xBase, float d, Pen p, int w, int h, float xMargin, float yMargin)
		{
			if(x.Count < 2) return;
			float vx0 = 0;
			float vy0 = 0;
			float vx1 = 0;
			float vy1 = 0;
			vx0 = x[0];
			vy0 = y[0];
			for(int i = 1; i < x.Count; i++)
			{
				vx1 = x[i];
				vy1 = y[i];
				g.DrawLine(p, xMargin + w * ((vx0 + xBase) / d), this.GetVoltPoint(vy0, h, yMargin),
					xMargin + w * ((vx1 + xBase) / d), this.GetVoltPoint(vy1, h, yMargin));
				vx0 = vx1;
				vy0 = vy1;
			}
		}

		/// <summary>
		/// Same as the voltage version, reading fCurrent and scaling through GetCurrPoint, so the
		/// polarity setting applies here too.
		/// </summary>
		private void DrawProfileCurr(Graphics g, List<IMonData> mon1, List<IMonData> mon2, Pen p, int w, int h)
		{
			if(mon1 == null) return;
			float mon1LastTime = mon1[mon1.Count - 1].fElapsedTime;

			List<float> valCurrent = new List<float>();
			List<float> valTimeSum = new List<float>();
			foreach(IMonData data in mon1)
			{
				if(CResolution.CheckValue(data.fCurrent) == false)
				{
					valCurrent.Add(data.fCurrent);
					valTimeSum.Add(data.fElapsedTime);
				}
			}
			if(mon2 != null)
			{
				foreach(IMonData data in mon2)
				{
					if(CResolution.CheckValue(data.fCurrent) == false)
					{
						valCurrent.Add(data.fCurrent);
						valTimeSum.Add(mon1LastTime + data.fElapsedTime);
					}
				}
			}

			if(1 < valTimeSum.Count)
			{
				float max = valTimeSum[valTimeSum.Count - 1];
				this.DrawProfileCurr(g, valTimeSum, valCurrent, 0, max, p, w, h, 0, 20);
			}
		}

		/// <summary>
		/// Per-profile current curve for the strip, with the same offsets and margins as the
		/// voltage version.
		/// </summary>
		private void DrawProfileCurr(Graphics g, ProfileData pd, float xBase, float d, Pen p, int w, int h)
		{
			List<float> valTime = new List<float>();
			List<float> valCurrent = new List<float>();
			if(pd.MonData.Count < 2) return;
			foreach(IMonData data in pd.MonData)
			{
				if(CResolution.CheckValue(data.fCurrent) == false)
				{
					valTime.Add(data.KiElapsedTime.ToFloat());
					valCurrent.Add(data.fCurrent);
				}
			}
			this.DrawProfileCurr(g, valTime, valCurrent, xBase, d, p, w, h, 10f, 20f);

		}

		/// <summary>
		/// Segment drawer for current; y comes from GetCurrPoint.
		/// </summary>
		private void DrawProfileCurr(Graphics g, List<float> x, List<float> y, float xBase, float d, Pen p, int w, int h, float xMargin, float yMargin)
		{
			if(x.Count < 2) return;
			float vx0 = 0;
			float vy0 = 0;
			float vx1 = 0;
			float vy1 = 0;
			vx0 = x[0];
			vy0 = y[0];
			for(int i = 1; i < x.Count; i++)
			{
				vx1 = x[i];
				vy1 = y[i];
				g.DrawLine(p, xMargin + w * ((vx0 + xBase) / d), this.GetCurrPoint(vy0, h, yMargin),
					xMargin + w * ((vx1 + xBase) / d), this.GetCurrPoint(vy1, h, yMargin));
				vx0 = vx1;
				vy0 = vy1;
			}
		}

		/// <summary>
		/// Chamber-temperature version of the list-based drawer, with the same mon2 time shift and
		/// filtering.
		/// </summary>
		protected void DrawProfileChamber(Graphics g, List<IMonData> mon1, List<IMonData> mon2, Pen p, int w, int h)
		{
			if(mon1 == null) return;
			float mon1LastTime = mon1[mon1.Count - 1].fElapsedTime;

			List<float> valChamber = new List<float>();
			List<float> valTimeSum = new List<float>();
			foreach(IMonData data in mon1)
			{
				if(CResolution.CheckValue(data.fChamberTemperature) == false)
				{
					valChamber.Add(data.fChamberTemperature);
					valTimeSum.Add(data.fElapsedTime);
				}
			}
			if(mon2 != null)
			{
				foreach(IMonData data in mon2)
				{
					if(CResolution.CheckValue(data.fChamberTemperature) == false)
					{
						valChamber.Add(data.fChamberTemperature);
						valTimeSum.Add(mon1LastTime + data.fElapsedTime);
					}
				}
			}

			if(1 < valTimeSum.Count)
			{
				float max = valTimeSum[valTimeSum.Count - 1];
				this.DrawProfileChamber(g, valTimeSum, valChamber, 0, max, p, w, h, 0, 20);
			}
		}

		/// <summary>
		/// Per-profile chamber curve for the strip.
		/// </summary>
		private void DrawProfileChamber(Graphics g, ProfileData pd, float xBase, float d, Pen p, int w, int h)
		{
			List<float> valTime = new List<float>();
			List<float> valChamber = new List<float>();
			if(pd.MonData.Count < 2) return;
			foreach(IMonData data in pd.MonData)
			{
				if(CResolution.CheckValue(data.fChamberTemperature) == false)
				{
					valTime.Add(data.KiElapsedTime.ToFloat());
					valChamber.Add(data.fChamberTemperature);
				}
			}
			this.DrawProfileChamber(g, valTime, valChamber, xBase, d, p, w, h, 10f, 20f);

		}

		/// <summary>
		/// Segment drawer for chamber temperature; y comes from GetChamberPoint.
		/// </summary>
		private void DrawProfileChamber(Graphics g, List<float> x, List<float> y, float xBase, float d, Pen p, int w, int h, float xMargin, float yMargin)
		{
			if(x.Count < 2) return;
			float vx0 = 0;
			float vy0 = 0;
			float vx1 = 0;
			float vy1 = 0;
			vx0 = x[0];
			vy0 = y[0];
			for(int i = 1; i < x.Count; i++)
			{
				vx1 = x[i];
				vy1 = y[i];
				g.DrawLine(p, xMargin + w * ((vx0 + xBase) / d), this.GetChamberPoint(vy0, h, yMargin),
					xMargin + w * ((vx1 + xBase) / d), this.GetChamberPoint(vy1, h, yMargin));
				vx0 = vx1;
				vy0 = vy1;
			}
		}

		/// <summary>
		/// SOC version of the list-based drawer.
		/// </summary>
		protected void DrawProfileSoc(Graphics g, List<IMonData> mon1, List<IMonData> mon2, Pen p, int w, int h)
		{
			if(mon1 == null) return;
			float mon1LastTime = mon1[mon1.Count - 1].fElapsedTime;

			List<float> valSoc = new List<float>();
			List<float> valTimeSum = new List<float>();
			foreach(IMonData data in mon1)
			{
				if(CResolution.CheckValue(data.fSoc) == false)
				{
					valSoc.Add(data.fSoc);
					valTimeSum.Add(data.fElapsedTime);
				}
			}
			if(mon2 != null)
			{
				foreach(IMonData data in mon2)
				{
					if(CResolution.CheckValue(data.fSoc) == false)
					{
						valSoc.Add(data.fSoc);
						valTimeSum.Add(mon1LastTime + data.fElapsedTime);
					}
				}
			}

			if(1 < valTimeSum.Count)
			{
				float max = valTimeSum[valTimeSum.Count - 1];
				this.DrawProfileSoc(g, valTimeSum, valSoc, 0, max, p, w, h, 0, 20);
			}
		}

		/// <summary>
		/// Per-profile SOC curve for the strip.
		/// </summary>
		private void DrawProfileSoc(Graphics g, ProfileData pd, float xBase, float d, Pen p, int w, int h)
		{
			List<float> valTime = new List<float>();
			List<float> valSoc = new List<float>();
			if(pd.MonData.Count < 2) return;
			foreach(IMonData data in pd.MonData)
			{
				if(CResolution.CheckValue(data.fSoc) == false)
				{
					valTime.Add(data.KiElapsedTime.ToFloat());
					valSoc.Add(data.fSoc);
				}
			}
			this.DrawProfileSoc(g, valTime, valSoc, xBase, d, p, w, h, 10f, 20f);

		}

		/// <summary>
		/// Segment drawer for SOC; y comes from GetSocPoint.
		/// </summary>
		private void DrawProfileSoc(Graphics g, List<float> x, List<float> y, float xBase, float d, Pen p, int w, int h, float xMargin, float yMargin)
		{
			if(x.Count < 2) return;
			float vx0 = 0;
			float vy0 = 0;
			float vx1 = 0;
			float vy1 = 0;
			vx0 = x[0];
			vy0 = y[0];
			for(int i = 1; i < x.Count; i++)
			{
				vx1 = x[i];
				vy1 = y[i];
				g.DrawLine(p, xMargin + w * ((vx0 + xBase) / d), this.GetSocPoint(vy0, h, yMargin),
					xMargin + w * ((vx1 + xBase) / d), this.GetSocPoint(vy1, h, yMargin));
				vx0 = vx1;
				vy0 = vy1;
			}
		}

		/// <summary>
		/// 必要バッファの確保
		/// </summary>
		private void MakeBuffer()
		{
			// Disposes and recreates all four strip bitmaps at m_AllSize, so every background and
			// the overlay start blank; the active background is redrawn afterwards, as ResizeAll,
			// Open and ChangeLevel's project case do.
			int h = this.m_AllSize.Height;
			int w = this.m_AllSize.Width;

			// リセット
			if(this.grAll != null) this.grAll.Dispose();
			if(this.grSeqAll!=null) this.grSeqAll.Dispose();
			if(this.grProfAll!= null) this.grProfAll.Dispose();
			if(this.grCursor != null) this.grCursor.Dispose();

			// new
			this.grAll = new Bitmap(this.m_AllSize.Width,  this.m_AllSize.Height);
			this.grSeqAll = new Bitmap(this.m_AllSize.Width,  this.m_AllSize.Height);
			this.grProfAll = new Bitmap(this.m_AllSize.Width,  this.m_AllSize.Height);
			this.grCursor = new Bitmap(this.m_AllSize.Width,  this.m_AllSize.Height);
		}

		/// <summary>
		/// 背景を作成する
		/// </summary>
		private void MakeBack(Graphics g)
		{
			// Clears g, then for each profile in order draws its boundary line, its enabled curves
			// and, when IsCVChar is true for its TotalNo, a triangle marker at the top. The
			// running offset o holds the current profile's start time, so x = 10 + w * o / lt
			// places each boundary at its start.
			int i;
			float lt = GetTotalElapesdTime();
			float o = 0;
			int h = this.m_AllSize.Height;
			// 20 px are reserved: drawing starts at x 10, leaving 10 px at each side.
			int w = this.m_AllSize.Width - 20;
			Pen p = new Pen(this._Settings.GraphCommon.GridOutsideColor, 2F);
			SolidBrush pb = new SolidBrush(this._Settings.GraphCommon.GridOutsideColor);

			// The position table is rebuilt here and again in DrawAllPane, both from the same
			// cumulative times.
			_XPosi.Clear();
			_TotalNo.Clear();

			g.Clear(_Settings.GraphCommon.BackColor);
			o = 0;
			// Here o accumulates end times, so each entry is a profile's right edge. Example:
			// times 10, 30, 60 with w 200 give 20, 80, 200.
			for(i = 0; i < _ProfileData.Count; i++)
			{
				o += _ProfileData[i].GetTotalElapsedTime();
				this._XPosi.Add((int)(w * (o / lt)));
				this._TotalNo.Add(this._ProfileData[i].TotalNo);
			}
			o = 0;
			// With zero total time no boundary or curve is drawn, which avoids dividing by lt.
			if(0 < lt)
			{
				for(i = 0; i < _ProfileData.Count; i++)
				{
					// サムネイル描画である場合は、シーケンス毎にライン表示する
					if(_ProfileData[i].Repeat == 0 && _ProfileData[i].ProfNo == 0)
					{
						g.DrawLine(p, (10) + w * (o / lt), 5, (10) + w * (o / lt), h - 5);
					}
					else if(_ProfileData[i].ProfNo == 0)
					{
						// First profile of a later repeat: a taller stub from 95% up to 70% of the
						// height.
						g.DrawLine(p, (10) + w * (o / lt), (float)h * 0.95f, (10) + w * (o / lt), (float)h * 0.70f);
					}
					else
					{
						// Any other profile: a shorter stub from 95% up to 80% of the height.
						g.DrawLine(p, (10) + w * (o / lt), (float)h * 0.95f, (10) + w * (o / lt), (float)h * 0.80f);
					}
					Pen vp;
					if(_Svc.Settings.ThumbnailSettings.EnableVoltage)
					{
						vp = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Volt].Color);
						this.DrawProfileVolt(g, _ProfileData[i], o, lt, vp, w, h);
					}
					if(_Svc.Settings.ThumbnailSettings.EnableCurrent)
					{
						vp = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Current].Color);
						this.DrawProfileCurr(g, _ProfileData[i], o, lt, vp, w, h);
					}
					if(_Svc.Settings.ThumbnailSettings.EnableSoc)
					{
						vp = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Soc].Color);
						this.DrawProfileSoc(g, _ProfileData[i], o, lt, vp, w, h);
					}
					if(_Svc.Settings.ThumbnailSettings.EnableChamber)
					{
						vp = new Pen(this._Settings.ProfileAxisList.Y[EAxisType.Y_Chamber].Color);
						this.DrawProfileChamber(g, _ProfileData[i], o, lt, vp, w, h);
					}
					if( _Svc.IsCVChar( (int) _ProfileData[i].TotalNo) == true)
					{
						// The marker is centered 2 px right of the boundary at y 6.
						this.target = this.Transform(this.mark, 12 + w * (o / lt), 6, 0);
						g.FillPolygon(pb, this.target);
					}
					// o advances only after drawing, so it stays the profile's start time
					// throughout.
					o = o + _ProfileData[i].GetTotalElapsedTime();
				}
			}
		}

		private PointF[] mark = null; // マーカ表示座標をコレで計算して表示
		/// <summary>
		/// Marker polygon last produced in MakeBack; it is used right after being set.
		/// </summary>
		private PointF[] target = null;

		/// <summary>
		/// ドラッグでプロファイルを選択した時
		/// </summary>
		/// <param name="m"></param>
		public void SelectProfile(System.Windows.Forms.MouseEventArgs m)
		{
			// Picks the first profile whose right edge lies beyond the click after removing the 10
			// px margin. Example: edges 50, 120, 300 and a click at x 100 give 90, so the second
			// profile is chosen; a click past the last edge selects nothing.
			for(int i = 0; i < this._XPosi.Count; i++)
			{
				if(m.X - 10 < this._XPosi[i])
				{
					int ss = (int)this._TotalNo[i];

					// Memory CheckProc
					if ( _Svc.ChkNowMemoryAndAddMemory( ss, (ss+1) ) )
					{
						// Runs only when ChkNowMemoryAndAddMemory(ss, ss + 1) returns true;
						// otherwise a message box is shown and the view stays as it was.
						_Svc.ChangeCurrentProfile(ss, BxGraphViewer2.Svc.Observer.GVEventCode.SelectProfileWithThumbnail);
						// Only the overlay is redrawn; the profile list and background are
						// unchanged.
						this.DrawAllPane();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING );
					}

					break;
				}
			}
		}
		///<summary>
		/// 現在選択しているシーケンス，リピートをもとに, _ProfileData,  grAll####, _LevelTextを作成する 
		/// </summary>
		public void SelectProfile()
		{
			// seq_bak and rep_bak hold the sequence and repeat the current background was built
			// for, so a selection within the same one only moves the hatching.
			uint ss = (uint)_Svc.CurrentSeqNo;
			uint rp = (uint)_Svc.CurrentRepeatNo;

			#region レベル別検索
			switch(this._Level)
			{
				// The project background already covers every profile, so only the overlay
				// changes.
				case ELevel.Project:
					this.DrawAllPane();
					return;

				case ELevel.Seq:
					if(ss != this.seq_bak)
					{
						this._ProfileData = this._Svc.CurrentProject.GetSumnailSeqAll(ss);
						this.seq_bak = ss;
						this.MakeSeqAllBack();
					}
					this.DrawAllPane();
					return;

				case ELevel.SeqRep:
					if(ss != this.seq_bak || rp != this.rep_bak)
					{
						this._ProfileData = this._Svc.CurrentProject.GetSumnailProfAll(ss, rp);
						this.seq_bak = ss;
						this.rep_bak = rp;
						this.MakeProfAllBack();
					}
					this.DrawAllPane();
					return;
				default:
					return;
			}
			#endregion
		}

		/// <summary>
		/// 全画面描画内で表示単位を切り替えます
		/// </summary>
		/// <param name="level">切り替える単位</param>
		public void ChangeLevel(ELevel level)
		{
			uint ss = (uint)_Svc.CurrentSeqNo;
			uint rp = (uint)_Svc.CurrentRepeatNo;

			this._Level = level;
			
			#region レベル別検索
			switch(this._Level)
			{
				case ELevel.Project:
					// Only the project level recreates the buffers; the other levels reuse the
					// existing bitmaps and just redraw their background.
					this._ProfileData = this._Svc.CurrentProject.GetSumnailAll();
					this.MakeBuffer();

					this.MakeAllBack();
					break;
				case ELevel.Seq:
					this._ProfileData = this._Svc.CurrentProject.GetSumnailSeqAll(ss);
					this.seq_bak = ss;

					this.MakeSeqAllBack();
					break;
				case ELevel.SeqRep:
					this._ProfileData = this._Svc.CurrentProject.GetSumnailProfAll(ss, rp);
					this.seq_bak = ss;
					this.rep_bak = rp;

					this.MakeProfAllBack();
					break;
			}
			#endregion

			// 背景＋状態描画
			this.DrawAllPane();
		}

		/// <summary>
		/// Sequence and repeat the Seq and SeqRep backgrounds were last built for.
		/// </summary>
		private uint seq_bak;
		private uint rep_bak;
		/// <summary>
		/// Set by Open and cleared by Close; while false ResizeAll only stores the size and
		/// ModifyThumbnailAll draws a plain background.
		/// </summary>
		private bool _start = false;
		/// <summary>
		/// Fetches the current result data, then reloads the profile list for the Seq and SeqRep
		/// levels on every call, rebuilding the background only when the sequence or repeat
		/// changed. At project level neither the list nor the background is refreshed; only the
		/// overlay is redrawn.
		/// </summary>
		public void Update()
		{
			uint ss = (uint)_Svc.CurrentSeqNo;
			uint rp = (uint)_Svc.CurrentRepeatNo;

			this._Svc.GetCurrentResultData();

			#region レベル別検索
			switch(this._Level)
			{
				case ELevel.Seq:
					this._ProfileData = this._Svc.CurrentProject.GetSumnailSeqAll(ss);
					if(this.seq_bak != ss)
					{
						this.MakeSeqAllBack();
					}
					this.seq_bak = ss;
					break;
				case ELevel.SeqRep:
					this._ProfileData = this._Svc.CurrentProject.GetSumnailProfAll(ss, rp);
					if(this.seq_bak != ss || this.rep_bak != rp)
					{
						this.MakeProfAllBack();
					}
					this.seq_bak = ss;
					this.rep_bak = rp;
					break;
			}
			#endregion

			// カーソル描画
			this.DrawAllPane();
		}

		/// <summary>
		/// Order matters: buffers first, then the profile list, then _start, then the bounds, which
		/// need the list, and finally the project background and overlay.
		/// </summary>
		public void Open()
		{
			this.MakeBuffer();
			this._ProfileData = this._Svc.CurrentProject.GetSumnailAll();
			this._start = true;

			// The only call that computes the bounds; later resizes pass skip true and keep them.
			this.MakeMinMax(this.m_AllSize.Height, false);
			MakeAllBack();

			// 背景＋状態表示
			this.DrawAllPane();
		}
		/// <summary>
		/// Bitmaps and profile data are kept; only the text and the started flag are reset.
		/// </summary>
		public void Close()
		{
			_LevelText = "";
			this._start = false;
		}

		/// <summary>
		/// 背景＋状態を表示
		/// </summary>
		private void DrawAllPane()
		{
			// Nothing to draw onto until MakeBuffer has run.
			if(this.grCursor == null) return;

			Graphics g;
			g = Graphics.FromImage(this.grCursor);
			HatchBrush hb = new HatchBrush(HatchStyle.LightUpwardDiagonal, Color.Gray, Color.FromArgb(64, _Settings.GraphCommon.BackColor));		// ハッチング
			int wx;
			float lt = 0;
			float o = 0;
			int s = 0;
			this._XPosi.Clear();
			this._TotalNo.Clear();
			int h = this.m_AllSize.Height;
			// Same 10 px side margins as MakeBack.
			int w = this.m_AllSize.Width - 20;

			// Cleared to the background color, which is made transparent at the end so only the
			// hatching shows over the background.
			g.Clear(_Settings.GraphCommon.BackColor);
			// グラフカーソル描画
			// 合計の測定時間を取得
			lt = this.GetTotalElapesdTime();
			if(0 < lt)
			{
				for(int i = 0; i < _ProfileData.Count; i++)
				{
					o += _ProfileData[i].GetTotalElapsedTime();
					this._XPosi.Add((int)(w * (o / lt)));
					this._TotalNo.Add(_ProfileData[i].TotalNo);
				}
				// 描画エリアの描画
				for(int i = 0; i < _ProfileData.Count; i++)
				{
					if(i == 0)
						s = 0;
					else
						s = this._XPosi[i - 1];
					// Hatches the current cycle's profile and, in multiple mode, the next one as
					// well.
					if( ( (_ProfileData[i].TotalNo == _Svc.CycleNo)  )
						|| ((_ProfileData[i].TotalNo == _Svc.CycleNo+1) && _Svc.Multiple == true) )
					{
						// Each hatch is inset 2 px from the previous edge and at least 4 px wide.
						// Example: edges 50 and 52 give 52 - 50 - 2 = 0, raised to 4.
						if(this._XPosi[i] - s - 2 < 4)
							wx = 4;
						else
							wx = this._XPosi[i] - s - 2;
						g.FillRectangle(hb, 10 + 2 + s, 5, wx, (int)h - 10);
					}
				}

			}
			// Comma-separated cycle number, project name, sequence name, 1-based repeat number and
			// profile name; rebuilt even when nothing was hatched.
			this._LevelText = string.Format("CycleNo={0}",_Svc.CycleNo);
			this._LevelText += ", ";
			this._LevelText += this._Svc.CurrentProject.condition.general.comment.ProjectName;
			this._LevelText += ", ";
			this._LevelText += this._Svc.CurrentProject.DBProfileData.GetSeqName(this._Svc.CurrentSeqNo);
			this._LevelText += ", ";
			this._LevelText += (this._Svc.CurrentRepeatNo + 1).ToString();
			this._LevelText += ", ";
			this._LevelText += this._Svc.CurrentProject.DBProfileData.GetProfName(this._Svc.CycleNo);
			// 透過色を指定
			this.grCursor.MakeTransparent(_Settings.GraphCommon.BackColor);
		}

		/// <summary>
		/// Each helper draws its level's background through a new Graphics on that level's bitmap.
		/// </summary>
		private void MakeAllBack()
		{
			this.MakeBack(Graphics.FromImage(this.grAll));
		}

		private void MakeSeqAllBack()
		{
			this.MakeBack(Graphics.FromImage(this.grSeqAll));
		}

		private void MakeProfAllBack()
		{
			this.MakeBack(Graphics.FromImage(this.grProfAll));
		}

		/// <summary>
		/// 今測定している合計経過時間を返す
		/// </summary>
		/// <returns></returns>
		private float GetTotalElapesdTime()
		{
			// Sum of every profile's total time; MakeBack and DrawAllPane divide by it to map time
			// to x.
			float r = 0;
			for(int i = 0; i < _ProfileData.Count; i++)
			{
				r += _ProfileData[i].GetTotalElapsedTime();
			}
			return r;
		}

		#region 全パネル用の画像作成
		/// <summary>
		/// 全パネルドロー用の画像を作成し、ビットマップオブジェクトで返す
		/// </summary>
		/// <returns>作成されたビットマップオブジェクトを返す</returns>
		public Bitmap ModifyThumbnailAll()
		{
			// A new bitmap is returned on each call, so the composed image does not change with
			// later redraws.
			Bitmap img = new Bitmap(this.m_AllSize.Width, this.m_AllSize.Height);
			Graphics g = Graphics.FromImage(img);
			// Background of the active level first, then the transparent overlay on top.
			if(this._start)
			{
				switch(this._Level)
				{
					case ELevel.Project:
						g.DrawImage(this.grAll, 0, 0);
						break;

					case ELevel.Seq:
						g.DrawImage(this.grSeqAll, 0, 0);
						break;

					case ELevel.SeqRep:
						g.DrawImage(this.grProfAll, 0, 0);
						break;
				}
				g.DrawImage(this.grCursor, 0, 0);
			}
			else
			{
				if(this._Svc != null) // デザイナに登録した際のエラー対応
				{
					SolidBrush b = new SolidBrush(_Settings.GraphCommon.BackColor);
					g.FillRectangle(b, new Rectangle(0, 0, this.m_AllSize.Width, this.m_AllSize.Height));
				}
			}
			g.Dispose();

			return img;
		}
		#endregion

	}
}
