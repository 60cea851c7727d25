/*
 * Handler signature for move-cursor-here events: a sender plus event arguments.
 */
namespace BxGraphViewer2.Gui.Main.GraphPane.Profile {
	public delegate void DMoveCursorHereEventHandler( object sender, CMoveCursorHereEventArgs args );
}
