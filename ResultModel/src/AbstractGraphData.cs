/*
 * Holds one series of graph points, with X and Y axes, a resolution and a value object per axis,
 * and a thumbnail array of Y values. Subclasses fill _Data through SetData. The Mul overloads
 * scale every Y in place and replace the Y axis. GetData walks the points with the read cursor
 * Rcnt. GetPoint turns the next point into a screen position, using the origin and scale stored by
 * SetPointInfo, so SetPointInfo must be called before the parameterless GetPoint. MakeSamnail
 * copies Y values, picked at even steps, into _Samnail.
 */
using System.Drawing;
using MelmeVo;

namespace ResultModel
{
	/// <summary>
	/// グラフデータとのアクセスを抽象化したクラス（フルスクラッチ）
	/// </summary>
	public abstract class AbstractGraphData
	{
		protected GtaphType _GtaphType;
		protected Axis _XAxis;
		protected Axis _YAxis;
		protected GraphData[] _Data;
		protected float[] _Samnail;

        //2006/11/28 解像度をグラフ構造がもつ
        protected float _ResolutionX;
        public float ResolutionX { get { return _ResolutionX; } }
        protected float _ResolutionY;
        public float ResolutionY { get { return _ResolutionY; } }
        //2011/1/11 プロパティのみの取得インターフェイスに変更
        protected IKiValue _KiDataX;
        public IKiValue KiValueX { get { return _KiDataX; } set { _KiDataX = value; } }
        protected IKiValue _KiDataY;
        public IKiValue KiValueY { get { return _KiDataY; } set { _KiDataY = value; } }

		public abstract void SetData(GraphData data);
		public abstract void SetData(float x, float y);

		//2006/12/6 Add from here
		public void Mul(float m, Axis y)
		{
			_YAxis = y;
			for (int i = 0; i < _Data.Length; i++)
			{
				_Data[i].Y *= m;
			}
		}
		/// <summary>
		/// m is indexed in step with _Data, so it needs at least _Data.Length entries; the array
		/// and GraphData[] overloads below have the same requirement.
		/// </summary>
		public void Mul(float[] m, Axis y)
		{
			_YAxis = y;
			for (int i = 0; i < _Data.Length; i++)
			{
				_Data[i].Y *= m[i];
			}
		}
		public void Mul(GraphData[] m, Axis y)
		{
			_YAxis = y;
			for (int i = 0; i < _Data.Length; i++)
			{
				_Data[i].Y *= m[i].Y;
			}
		}
		public void Mul(StraightGraphData m, Axis y)
		{
			_YAxis = y;
			for (int i = 0; i < _Data.Length; i++)
			{
				_Data[i].Y *= m.Data[i].Y;
			}
		}
		//2006/12/6 Add to here

		protected float LastXData = 0;
		/// <summary>
		/// Read cursor shared by GetData, GetData(n) and GetPoint(); each successful read moves it
		/// forward by one.
		/// </summary>
		protected int Rcnt = 0;
		protected int Wcnt = 0;
		/// <summary>
		/// データ列から先頭のDataを取る（ポインタは保持する）
		/// </summary>
		/// <returns></returns>
		public GraphData? GetData()
		{
			// Once the cursor reaches the end, every later call returns null until GetData(n)
			// moves the cursor back.
			if (_Data.Length <= Rcnt)
			{
				return null;
			}

			GraphData d = _Data[Rcnt];
			Rcnt++;

			return d;
		}
		/// <summary>
		/// データ列から取り出しポインタを別の点に移動させて取る
		/// </summary>
		/// <param name="n">ポインタ移動先</param>
		/// <returns>データ</returns>
        public GraphData? GetData(int n)
		{
			// Returns element n and leaves the cursor at n + 1, so later GetData calls go on from
			// there.
			Rcnt = n;
			return GetData();
		}
		//2008/02/13 Mod by Developers from here
		/// <summary>
		/// データ列から先頭のPointを取る（ポインタは保持する）
		/// </summary>
		/// <param name="zeroPoint"></param>
		/// <param name="magX"></param>
		/// <param name="magY"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public Point? GetPoint(Point zeroPoint,float magX,float magY,GraphData data)
		{
			Point point = new Point();
			
			// Casting truncates toward zero; for example origin (10,200), magX 2, magY -1.5 and
			// data (3.6, 40) give X = 10 + 7 = 17 and Y = 200 + (-60) = 140.
			point.X = zeroPoint.X + (int)(data.X * magX);
			point.Y = zeroPoint.Y + (int)(data.Y * magY);
			
			return point;
		}
		public void SetPointInfo(Point zeroPoint,float magX,float magY)
		{
			_zeroPoint = zeroPoint;
			_magX = magX;
			_magY = magY;
		}

		public void SetPointInfo(Point zeroPoint,int sizeX,int sizeY)
		{
			_zeroPoint = zeroPoint;
			// An int divided by a float gives a float scale; for example a width of 400 with
			// _MaxDataX = 100 gives 4 pixels per unit. _MaxDataX must already be set by the
			// subclass.
			_magX = sizeX / _MaxDataX;
			_magY = sizeY / _MaxDataY;
		}
		//2008/02/13 Mod by Developers to here


		protected float _magX;
		protected float _magY;
		protected Point _zeroPoint;
		/// <summary>
		/// データ列から先頭のPointを取る（単純な++型）
		/// </summary>
		/// <returns>先頭データを変換したもの</returns>
		public Point? GetPoint()
		{
			GraphData?  d = GetData();
			if (d == null)
				return null;

			return GetPoint(_zeroPoint,_magX,_magY,(GraphData)d);
		}
		//2008/02/13 Mod by Developers to here

		protected float _MaxDataX;
		protected float _MaxDataY;

		public void MakeSamnail()
		{
			// The step is Data.Length / Samnail.Length, for example 1000 / 100 = 10, which picks
			// indices 0, 10, 20 and so on. Because interval * i stays below Data.Length, every
			// index is in range. When the thumbnail is longer than the data, the step is below 1
			// and indices repeat.
			double interval = (double)_Data.Length / (double)_Samnail.Length;

			for (int i = 0; i < _Samnail.Length; i ++)
			{
				_Samnail[i] = _Data[(int)(interval * i)].Y;
			}

		}

		// getter setter使って公開
		public GtaphType GtaphType
		{
			get { return _GtaphType; }
		}
		public Axis X
		{
			get { return _XAxis; }
			set { _XAxis = value; }
		}
		public Axis Y
		{
			get { return _YAxis; }
			set { _YAxis = value; }
		}
		public GraphData[] Data
		{
			get { return _Data; }
		}
		public float[] Samnail
		{
			get { return _Samnail; }
		}
	}
}
