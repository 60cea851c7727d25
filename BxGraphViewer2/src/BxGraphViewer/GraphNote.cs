/*
 * Draws a graph caption as a dash followed by comment text inside a white, black-bordered box
 * placed near the bottom-right of the picture and stacked upward by row number. Position comes
 * from text measurements taken when the caption is built, and Draw re-measures with the target
 * Graphics on every paint. IsInner hit-tests a point against that measured box and sets the
 * selection flag, which makes Draw add a red outline through DrawRect. Serialization keeps only
 * picture size, comment and position; everything else is rebuilt on load.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace BxGraphViewer
{
	/// <summary>
	/// 波形タイトルクラス
	/// </summary>
	[Serializable]
	public class GraphNote : GraphComent, ISerializable
	{
		private string fileName;
		private Brush _backColor;	// コメント背景に表示するブラシ
		private Brush _waveBrush;
		private SizeF _lineCommentSizeF;
		private string _line;		// '-'行
		private string _lineComment;// '-' + コメント
		private bool _IsSelected;	// コメントを選択した
		private int _YNo;			// 表示列番
		private OverLapInfo _OverLapInfo;
		private OverLapInfo _OverLapInfo2;
		private Graphics graphics;
		private Bitmap bitmap;

		#region constructor

		/// <summary>
		/// 波形タイトルの初期化
		/// </summary>
		/// <param name="size">図のサイズ</param>
		/// <param name="caption">図</param>
		public GraphNote(Size size, string caption, int yNo) : base (size)
		{
			bitmap = new Bitmap(size.Width, size.Height);
			graphics = Graphics.FromImage(bitmap);

			_Comment = caption;
			_line = " － ";
			_lineComment = _line + _Comment;
			_picSize = size;
			_sizef = TextRenderer.MeasureText(_line, _font);
			_lineCommentSizeF = TextRenderer.MeasureText(_lineComment, _font);
			_YNo = yNo;
			// Right-aligns the box 32 pixels in from the right edge: with a 400-wide picture and
			// 100-wide text, X is 268.
			_X = (int)(size.Width - _lineCommentSizeF.Width) - 32;
			// Stacks rows upward from the bottom: with a 300-high picture, 20-high text and yNo 1,
			// Y is 300-20-22-34 = 224, while row 0 gives 246.
			_Y = (int)(size.Height - _lineCommentSizeF.Height) - ((int)_lineCommentSizeF.Height + 2) * yNo - 34;
			this._Size = 10;
			_font = new Font("Verdana", 10);
			_waveBrush = new SolidBrush(Color.Black);
			_backColor = new SolidBrush(Color.White);
			_brush = new SolidBrush(Color.Black);
			_Enable = true;
		}

		public GraphNote()
		{
		}

		/// <summary>
		/// Deserialization constructor, whose keys must match those written by GetObjectData; YNo,
		/// file name and brushes are not stored, so they come back as defaults.
		/// </summary>
		protected GraphNote(SerializationInfo info, StreamingContext context)
		{
			this._picSize = (Size)info.GetValue("picSize", typeof(Size));
			this._Comment = (string)info.GetValue("Comment", typeof(string));
			this._X = (int)info.GetValue("X", typeof(int));
			this._Y = (int)info.GetValue("Y", typeof(int));

			// The bitmap is rebuilt from the restored picture size rather than being read from the
			// stream.
			bitmap = new Bitmap(_picSize.Width, _picSize.Height);
			graphics = Graphics.FromImage(bitmap);

			_line = " － ";
			_lineComment = _line + _Comment;
			_sizef = TextRenderer.MeasureText(_line, _font);
			_lineCommentSizeF = TextRenderer.MeasureText(_lineComment, _font);
			this._Size = 10;
			_font = new Font("Verdana", 10);
			_waveBrush = new SolidBrush(Color.Black);
			_backColor = new SolidBrush(Color.White);
			_brush = new SolidBrush(Color.Black);
			_Enable = true;
		}

		#endregion

		#region property members

		/// <summary>かんむり'-'文字列のブラシを設定／取得します。</summary>
		public Brush WaveBrush
		{
			get { return _waveBrush; }
			set { _waveBrush = value; }
		}

		/// <summary>ファイル名を設定／取得します。</summary>
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		public override string Comment
		{
			get { return _Comment; }
			set
			{
				// Keeps the dash-prefixed text and both measurements in step, since position
				// clamping and hit-testing read _lineCommentSizeF.
				_Comment = value;
				_lineComment = _line + _Comment;
				_sizef = TextRenderer.MeasureText(_line, _font);
				_lineCommentSizeF = TextRenderer.MeasureText(_lineComment, _font);
			}
		}

		/// <summary>コメントの選択状態を取得します。設定すると選択が解除されます。</summary>
		public bool IsSelected
		{
			get { return _IsSelected; }
			// The assigned value is ignored, so any assignment clears the selection, the same as
			// ClearIsSelected.
			set { _IsSelected = false; }
		}

		/// <summary>コメントを表示する列番を設定／取得します。</summary>
		public int YNo
		{
			get { return _YNo; }
			set { _YNo = value; }
		}

		/// <summary>コメントが表示されている列を設定／取得します。</summary>
		public OverLapInfo OverLapInfo
		{
			get { return _OverLapInfo; }
			set { _OverLapInfo = value; }
		}

		/// <summary>コメントが表示されている列を設定／取得します。</summary>
		public OverLapInfo OverLapInfo2
		{
			get { return _OverLapInfo2; }
			set { _OverLapInfo2 = value; }
		}

		public override string X
		{
			get { return _X.ToString(); }
			set
			{
				_X = int.Parse(value);
				// Keeps the whole box inside the picture: with width 400, text width 100 and
				// "350", X becomes 250, and a negative value becomes 0. The right-edge check runs
				// first, so text wider than the picture leaves X negative.
				if (_picSize.Width < _X + _lineCommentSizeF.Width)
				{
					_X = _picSize.Width - (int)_lineCommentSizeF.Width;
				}
				else if (0 > _X)
				{
					_X = 0;
				}
			}
		}

		public override string Y
		{
			get { return _Y.ToString(); }
			set
			{
				_Y = int.Parse(value);
				// Same clamping as X, against the picture height.
				if (_picSize.Height < _Y + _lineCommentSizeF.Height)
				{
					_Y = _picSize.Height - (int)_lineCommentSizeF.Height;
				}
				else if (0 > _Y)
				{
					_Y = 0;
				}
			}
		}

		#endregion

		#region GraphSeal methods

		/// <summary>
		/// 指定されたグラフィック・オブジェクトに図形を表示。
		/// </summary>
		/// <param name="g">'筆'に使うグラフィック・オブジェクト。</param>
		public override void Draw(Graphics g, Size drawPicSize)
		{
			// Skips painting into a zero-sized or negative-sized area.
			if (0 >= drawPicSize.Width || 0 >= drawPicSize.Height)
			{
				return;
			}

			if (_Comment == null)
			{
				return;
			}

			// A caption equal to msgtxt.CMB_None or a disabled one is not painted, but the
			// selection outline can still be drawn below.
			if (_Enable && !_Comment.Equals(msgtxt.CMB_None))
			{
				int x = _X;
				int y = _Y;
				// Re-measuring with the target Graphics means the box used later by IsInner and
				// DrawRect follows the last paint.
				_sizef = g.MeasureString(_line, _font);
				_lineCommentSizeF = g.MeasureString(_lineComment, _font);

				Pen p = new Pen(Color.Black);
				g.FillRectangle(_backColor, new Rectangle(x, y, (int)_lineCommentSizeF.Width, (int)_lineCommentSizeF.Height + 1));
				g.DrawRectangle(p, x, y, _lineCommentSizeF.Width, _lineCommentSizeF.Height + 1);
				g.DrawString(@_line, _font, _waveBrush, x, y);
				g.DrawString(_Comment, _font, _brush, x + _sizef.Width, y + 1);
			}

			if (_IsSelected)
			{
				DrawRect(g);
			}
		}

		public void ClearIsSelected()
		{
			_IsSelected = false;
		}

		/// <summary>
		/// 指定されたPointがGraphicに重なるかどうか判定を行います。
		/// </summary>
		/// <param name="p">判定を行うPointオブジェクト。</param>
		/// <returns>ブールオブジェクト。</returns>
		public override bool IsInner(Point p)
		{
			if (!_Enable)
			{
				this._IsSelected = false;
				return false;
			}
			// The test includes the box edges on all four sides.
			if (p.X >= _X && p.X <= _X + _lineCommentSizeF.Width && p.Y >= _Y && p.Y <= _Y + _lineCommentSizeF.Height)
			{
				// 選択できた場合
				if (!_Comment.Equals(msgtxt.CMB_None))
				{
					this._IsSelected = true;
					return true;
				}
				// Returns false for a CMB_None caption without touching the selection flag.
				return false;
			}
			_IsSelected = false;
			return false;
		}

		/// <summary>
		/// コメントに「None」が登録されているかを調べます。
		/// </summary>
		/// <returns>「None」の有無（True=なし  False=有）</returns>
		public bool IsNone()
		{
			bool flgNone = false;
			// Compares against the literal "None", not msgtxt.CMB_None.
			if (_Comment.Equals("None"))
			{
				flgNone = true;
			}
			return flgNone;
		}

		/// <summary>
		/// 指定されたグラフィック・オブジェクトに四角の表示。
		/// </summary>
		/// <param name="g">'筆'に使うグラフィック・オブジェクト。</param>
		public override void DrawRect(Graphics g)
		{
			if (_Enable)
			{
				Pen pen = new Pen(Color.Red);
				// The red outline is one pixel shorter than the black border drawn in Draw.
				g.DrawRectangle(pen, _X, _Y, _lineCommentSizeF.Width, _lineCommentSizeF.Height);
			}
		}

		#endregion

		#region implement ISerializable

		/// <summary>
		/// シリアライズ化のメソッドです。
		/// </summary>
		/// <param name="info">指定したオブジェクトに必要なデータの情報を含んでいます。</param>
		/// <param name="context">ストリームの転送元転送先のコンテキスト情報です。</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only these four values are written, so the deserialization constructor can restore
			// nothing more.
			info.AddValue("picSize", this._picSize, typeof(Size));
			info.AddValue("Comment", this._Comment, typeof(string));
			info.AddValue("X", this._X, typeof(int));
			info.AddValue("Y", this._Y, typeof(int));
		}
		#endregion
	}
}
