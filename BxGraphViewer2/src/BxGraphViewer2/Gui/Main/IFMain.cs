/*
 * Main window state: location, size and two integer layout values.
 */
using System.Drawing;

namespace BxGraphViewer2.Gui.Main {
	public interface IFMain {
		Point WindowLocation { get;set;}
		Size WindowSize { get;set;}
		int AllPaneAndOther { get;set;}
		int TreePaneAndOther { get;set;}
	}
}
