/*
 * Manages one of a pair of vertical A/B cursors on a graph's X axis. Each cursor is drawn as a
 * line, a small triangle marker and its name, plus a time label while selected. The two instances
 * are linked through Other: Move keeps A left of B and both inside the axis pixel range, which
 * comes from the graph drawer fetched from Program.GraphViewerGraphController. Animated moves work
 * by calling MoveTo once and then MoveStep repeatedly until it returns true. Zooming pushes onto
 * three stacks: ZoomInStart pushes, ZoomOutStart pops position and time, and GetLastSide pops the
 * side value separately.
 */
namespace BxGraphViewer
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	public class ABCursor
	{
		protected int _X;
		protected int _Xold;
		protected string _Name;
		protected Size _size;
		protected ABCursor _other;
		protected bool _LR;		//true--right
		protected Graphics _g;
		/// <summary>
		/// Triangle in local coordinates, closed by repeating the first point; target holds it
		/// placed at (_X, 5).
		/// </summary>
		protected PointF[] mark;
		protected PointF[] target;
		protected Brush bs;
		protected Pen pen;
		protected bool _Enable;
		protected bool _Selected;
		protected bool _OtherSelected;
		protected int offsetX;
		protected bool _FirstZoom;
		protected int _XBack;
		protected float _TimeBack;
		/// <summary>
		/// Each ZoomInStart pushes one entry onto each stack, so the stacks stay equal in depth
		/// until popped.
		/// </summary>
		protected Stack<int> _XBackStack;
		protected Stack<float> _TimeBackStack;
		protected Stack<float> _GraphSideStack;
		protected Font font;
		protected PfxControl.GraphDrawer _GraphDrawer;
		/// <summary>
		/// _MoveTo is the animation's final pixel, _MoveToWork the pixels per step, and _step
		/// counts up to 10.
		/// </summary>
		protected int _MoveTo;
		protected int _MoveToWork;
		protected int _step;
		/// <summary>
		/// Creates a A/B cursor.
		/// </summary>
		/// <param name="lr">A is false, B is true.</param>
		public ABCursor(string name, bool lr, int x)
		{
			_Name = name;
			_LR = lr;
			bs = new SolidBrush(Properties.Settings.Default.AxisColor);
			pen = new Pen(Properties.Settings.Default.AxisColor);
			mark = new PointF[4];
			mark[0] = new PointF(-4.0f, -4.0f);
			mark[1] = new PointF( 4.0f, -4.0f);
			mark[2] = new PointF(       0f,  4.0f);
			mark[3] = new PointF(-4.0f, -4.0f);
			_X = x;
			_Enable = true;
			_FirstZoom = false;
			target = Transform(mark, _X, 5.0f, 0.0f);
			font = new Font("Verdana",10.0f);
			_XBackStack = new Stack<int>();
			_TimeBackStack = new Stack<float>();
			_GraphSideStack = new Stack<float>();
		}
		public void Draw(Graphics g)
		{
			if(	!_Enable )
				return;
			Point p1 = new Point();
			Point p2 = new Point();
			Point p3 = new Point();

			string strT;
			SizeF size;
			float ftim;
			p1.X = _X;
			p1.Y = 2;
			p2.X = _X;
			p2.Y = _size.Height - 2;
			p3.X = _X - 2;
			p3.Y = _size.Height - 15;
			g.DrawLine(pen, p1, p2);
			g.FillPolygon(bs, target);
			if(_Selected)
			{
				_GraphDrawer = Program.GraphViewerGraphController.GetGraphDrawer();
				ftim = _GraphDrawer.GetTimeFromPoint(_X);
				// Below 60 seconds, or when TUnit is 3, the label is plain seconds with one
				// decimal.
				if(ftim < 60.0f || Properties.Settings.Default.TUnit == 3 )   //Special for spec No.18
					strT = ftim.ToString("0.0");
				else
				{
					if( Properties.Settings.Default.TUnit==0 )
					{
						// Example: ftim 3725.5 gives hour 1, min 2, sec 5.5, shown as "1:02:05.5".
						int hour = (int)(ftim/3600);
						int min = (int)((ftim-hour*3600)/60);
						float sec = ftim-(hour*3600)-(min*60);
						strT = hour.ToString("0")+":"+min.ToString("00")+":"+sec.ToString("00.0");
					}
					else if( Properties.Settings.Default.TUnit==1 )
					{
						// Example: ftim 125 gives "2:05.0".
						int min = (int)(ftim/60);
						float sec = ftim-(min*60);
						strT = min.ToString("0")+":"+sec.ToString("00.0");
					}
					else
					{
						int sec = (int)(ftim/60);
						strT = sec.ToString("0");
					}
				}
				size = g.MeasureString(strT, font);
				// Shifts the label left by its own width so it ends just left of the cursor line.
				p3.X -= (int)size.Width;
				g.DrawString(strT, font, bs, p3);
			}
			p3.X = _X+3;
			// The B name is pushed right when A is within 10 px. Example: _X 100, A at 95 gives
			// p3.X 103 + 5 = 108.
			if( _LR && _other.X + 10 > _X )
			{
				p3.X += 10 -(_X - _other.X);
			}			
			g.DrawString(_Name, font, bs, p3);

		}
		#region Transform coordinate
		/// <summary>
		/// Rotates each point about the origin by an angle computed from deg, then translates it by
		/// (x, y); the source array is left unchanged.
		/// </summary>
		public static PointF[] Transform(PointF[] org, float x, float y, float deg)
		{
			PointF[] dest = new PointF[org.Length];
			PointF pf;
			float tmp0,tmp1;
			float rad = (float)(Math.PI*deg/360);
			for(int i=0; i<dest.Length; i++) 
			{
				pf = org[i];
				tmp0 = pf.X;tmp1 = pf.Y;
				pf.X = (float)(tmp0*Math.Cos(rad) - tmp1*Math.Sin(rad));
				pf.Y = (float)(tmp0*Math.Sin(rad) + tmp1*Math.Cos(rad));
				pf.X += x;pf.Y += y;
				dest[i] = pf;
			}
			return dest;
		}
		#endregion

		public bool IsInner(Point p)
		{
			bs = new SolidBrush(Properties.Settings.Default.AxisColor);

			// Hit test within 4 px either side; a hit also records _Xold as the drag origin that
			// Move uses to tilt the marker.
			if( p.X >= _X-4 && p.X <= _X+4)
			{
				_Xold = p.X;
				pen = new Pen(Color.Red);
				_Selected = true;
				return true;
			}
			else
			{
				pen = new Pen(Properties.Settings.Default.AxisColor);
				_Selected = false;
				return false;
			}
		}
		public void Move(int X)
		{
			// While the partner is being dragged, this cursor follows at the offset captured by
			// OtherSelected.
			if(_OtherSelected)
				X += offsetX;
			_GraphDrawer = Program.GraphViewerGraphController.GetGraphDrawer();
			if(!_LR)
			{
				// A is clamped to 5 px left of B, and B to 5 px right of A; the axis limits below
				// are applied afterwards and win over this rule.
				if(X > _other.X)
					_X = _other.X - 5;
				else
					_X = X;
			}
			else
			{
				if(X < _other.X)
					_X = _other.X + 5;
				else
					_X = X;
				if(_X < 2)
					_X = 2;
			}
			if(_X < _GraphDrawer.GraphDrawPointInfo.LeftPointOfXAxis)
			{
				_X = _GraphDrawer.GraphDrawPointInfo.LeftPointOfXAxis;
			}
			if(_X > _GraphDrawer.GraphDrawPointInfo.RightPointOfXAxis)
			{
				_X = _GraphDrawer.GraphDrawPointInfo.RightPointOfXAxis;
			}
			// The marker tilts in proportion to the distance dragged since _Xold; MouseUp resets
			// the angle to 0.
			target = Transform(mark, _X, 5.0f, (_X-_Xold)*16);


		}
		public void Move(Point p)
		{
			Move(p.X);
		}
		public void Move(float time)
		{
			// Relies on _GraphDrawer having been fetched by an earlier Draw, Move or zoom call.
			int x = _GraphDrawer.GetPointFromTime(time) + 1;
			Move(x);
			MouseUp(x);
		}
		public void MouseUp(int X)
		{
			if(_OtherSelected)
				X += offsetX;
			pen = new Pen(Properties.Settings.Default.AxisColor);
			_Selected = false;
			// The released position becomes the baseline for the next drag's tilt.
			_Xold = _X;
			target = Transform(mark, _X, 5.0f, 0.0f);
		}
		public void MouseUp(Point p)
		{
			MouseUp(p.X);
		}
		int GetZoomInPoint()
		{
			_GraphDrawer = Program.GraphViewerGraphController.GetGraphDrawer();
			int xNew;
			if( !_LR )  //A Cursor
			{
				xNew = _GraphDrawer.GraphDrawPointInfo.LeftPointOfXAxis;
			}
			else
			{
				xNew = _GraphDrawer.GraphDrawPointInfo.RightPointOfXAxis;
			}
			return xNew;
		}
		/// <summary>
		/// Saves the current pixel and the axis edge time (A takes the minimum, B the maximum),
		/// starts an animation to the axis edge, and returns the time at the old position for the
		/// caller's new range.
		/// </summary>
		public float ZoomInStart(float tim)
		{
			int xNew;
			xNew = GetZoomInPoint();
			_GraphSideStack.Push(tim);

			_XBack = _X;
			_XBackStack.Push(_XBack);
			if( !_LR )  //A Cursor
			{
				_TimeBack = _GraphDrawer.GraphScaleLevelInfo.MinScaleOfXAxis;
			}
			else
			{
				_TimeBack = _GraphDrawer.GraphScaleLevelInfo.MaxScaleOfXAxis;
			}
			_TimeBackStack.Push(_TimeBack);


			MoveTo(xNew);   //One time done.
			_MoveTo = xNew;
			return _GraphDrawer.GetTimeFromPoint(_XBack);
		}
		public float GetLastSide()
		{
			if( _GraphSideStack.Count == 0 )
			{
				return float.NaN;
			}
			return _GraphSideStack.Pop();
		}
		public float ZoomOutStart()
		{
			// Returns 0 when nothing was saved; otherwise animates back to the saved pixel and
			// returns the saved edge time.
			if( _XBackStack.Count <= 0 )	return 0;
			_XBack = _XBackStack.Pop();
			int xNew = _XBack;
			MoveTo(xNew);
			_MoveTo = xNew;
			if( _TimeBackStack.Count != 0 )
				_TimeBack = _TimeBackStack.Pop();
			return _TimeBack;
		}
		public void MoveToDiv2()
		{
			MoveTo(_X/2);
		}
		public void MoveTo(int x)
		{
			_XBack = _X;
			_MoveTo = x;
			// Integer division, e.g. _X 105 to x 300 gives 19 per step; the final step snaps to x,
			// absorbing the remainder of 5.
			_MoveToWork = (x - _X)/10;
			_step = 0;
			// Marks the cursor selected without changing the pen, so Draw shows the time label
			// during the animation.
			_Selected = true;
		}
		public bool MoveStep()
		{
			_step++;
			// Steps are measured from the start pixel in _XBack; the tenth call lands exactly on
			// _MoveTo, releases the cursor and returns true.
			Point p = new Point(_XBack + _MoveToWork*_step,0);
			Move(p);
			if(_step >= 10)
			{
				Point p2 = new Point(_MoveTo,0);
				Move(p2);
				MouseUp(p2);
				return true;
			}
			return false;
		}
		public int GetSec()
		{
			int sec;
			// Both branches truncate the time toward zero to whole seconds.
			if(!_LR)
				sec = (int)(_GraphDrawer.GetTimeFromPoint(_X) - 0);
			else
				sec = (int)(_GraphDrawer.GetTimeFromPoint(_X) + 0);

			return sec;
		}
		public float GetFSec()
		{
			_GraphDrawer = Program.GraphViewerGraphController.GetGraphDrawer();
			return _GraphDrawer.GetTimeFromPoint(_X);
		}
		public int GetSecBack()
		{
			return (int)_TimeBack;
		}
		public int StackClear()
		{
			_XBackStack.Clear();
			_TimeBackStack.Clear();
			_GraphSideStack.Clear();
			return GetStackSize();
		}
		public int GetStackSize()
		{
			// Depth is reported from the side stack only.
			return _GraphSideStack.Count;
		}
		//プロパティ
		/// <summary>
		/// A/B Cursor 位置Xを取得(セット)する。
		/// </summary>
		public int X
		{
			get{ return _X;}
			set{ _X = value;}
		}
		/// <summary>
		/// A/B Cursorのネーム(A or B)を取得する。
		/// </summary>
		public string Name
		{
			get{ return _Name;}
		}
		/// <summary>
		/// グラフのサイズをセットする。
		/// </summary>
		public Size Size
		{
			get{return _size;}
			set{_size = value;}
		}
		/// <summary>
		/// 相方のCursorのセット。
		/// </summary>
		public ABCursor Other
		{
			set{_other = value;}
		}
		/// <summary>
		/// 表示するかどうかを取得、セットする。
		/// </summary>
		public bool Enable
		{
			get{return _Enable;}
			set{_Enable = value;}
		}
		/// <summary>
		/// Cursor 選択済み
		/// </summary>
		public bool Selected
		{
			get{return _Selected;}
			set
			{
				_Selected = value;
				if(_Selected)
					pen = new Pen(Color.Red);
				else
					pen = new Pen(Properties.Settings.Default.AxisColor);
			}
		}
		/// <summary>
		/// other が選択されたことを通知する。　true___Offsetを覚えておく
		/// </summary>
		public bool OtherSelected
		{
			get{ return _OtherSelected; }
			set
			{
				_OtherSelected = value;
				if(_OtherSelected)
				{
					pen = new Pen(Color.DarkRed);
					// Offset is captured once at selection, so later Move calls keep the pair's
					// spacing.
					offsetX = _X - _other.X;
				}
				else
					pen = new Pen(Properties.Settings.Default.AxisColor);
			}
		}

	}
}
