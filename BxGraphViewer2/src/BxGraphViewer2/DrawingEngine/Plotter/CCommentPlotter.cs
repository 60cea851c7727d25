/*
 * Turns a comment's saved position into a drawing position for the current area size. Resize must
 * be called first; until then the size is zero and every point is pulled to zero or below.
 */
using System.Drawing;

using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine.Plotter {
	/// <summary>
	/// コメント用プロッタ
	/// </summary>
	public class CCommentPlotter {
		protected SizeF _AllSize;

		public SizeF AllSize {
			get { return _AllSize; }
		}

		public void Resize( SizeF size ) {
			_AllSize = size;
		}


		// 文字列が表示される座標を返す
		public PointF GetPoint( CGraphComment comment ) {
			SizeF numsize = comment.PicSize;
			SizeF size = _AllSize;

			float left, top;
			float ratiox = size.Width / numsize.Width;
			float ratioy = size.Height / numsize.Height;

			// 移動座標を、描画領域に合わせる
			left = comment.X * ratiox;
			if( left + comment.Width > size.Width ) {
				left = size.Width - comment.Width;
			}
			top = comment.Y * ratioy;
			if( top + comment.Height > size.Height ) {
				top = size.Height - comment.Height;
			}

			// The cast drops any fraction, so the point lands on a whole pixel.
			return new PointF( (int)left, (int)top );
		}
	}
}
