/*
 * Draw command with a type and a sender, run through Action.
 */
namespace BxGraphViewer2.DrawingEngine.Command {
	public interface IDrawCommand {
		EDrawCommandType Type { get; }

		string Sender { get; }

		void Action( CCanvasHelperParam param );
	}
}
