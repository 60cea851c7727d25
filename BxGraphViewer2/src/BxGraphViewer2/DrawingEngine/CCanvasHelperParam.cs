/*
 * Holds a canvas, the picture box it draws on, and a double buffer tied to that box. The
 * constructor builds the buffer at once, so Buffer is ready straight after construction.
 * CreateDoubleBuffer can be called again to rebuild it; it disposes the old buffer first and
 * leaves Buffer null when there is no control.
 */
using System;
using System.Windows.Forms;

namespace BxGraphViewer2.DrawingEngine {
	/// <summary>
	/// ALL PARAMETER
	/// </summary>
	public class CCanvasHelperParam {
		private CCanvas _Canvas;
		/// <summary>画面を登録(推奨)</summary>
		private PictureBox _Control;
		/// <summary>ダブルバッファリング処理機能</summary>
		private CDoubleBuffer _Buffer;

		//
		// プロパティ
		//
		public CCanvas Canvas {
			get { return _Canvas; }
		}
		/// <summary>
		/// The picture box is returned as a plain Control.
		/// </summary>
		public Control Control {
			get { return _Control; }
		}
		public CDoubleBuffer Buffer {
			get { return _Buffer; }
		}

		//
		// CONSTRUCT
		//
		public CCanvasHelperParam( CCanvas canvas, PictureBox control ) {
			_Canvas = canvas;
			_Control = control;
			CreateDoubleBuffer();
		}


		//
		// METHOD
		//
		public void CreateDoubleBuffer() {
			// Disposing before replacing means a rebuild never leaves the old buffer undisposed.
			if( _Buffer != null ) {
				_Buffer.Dispose();
				_Buffer = null;
			}

			if( _Control != null ) {
				_Buffer = new CDoubleBuffer( _Control );
			}
		}
	}
}
