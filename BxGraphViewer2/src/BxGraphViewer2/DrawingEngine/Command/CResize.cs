/*
 * Draw command that holds a target size; when run, it resizes the canvas and then recreates the
 * double buffer.
 */
namespace BxGraphViewer2.DrawingEngine.Command {
	using System.Drawing;

	public class CResize : ADrawCommand {
		private Size	_Size;

		public CResize(string sender, Size size)
			: base(sender, EDrawCommandType.Resize) {

			this._Size = size;
		}
		#region オーバーライド

		protected override void DoAction(CCanvasHelperParam param) {
			param.Canvas.Resize(this._Size);
			param.CreateDoubleBuffer();
		}
		#endregion
	}
}
