/*
 * Graph pane tab that receives observer events, reports which tab type it draws and is initialised
 * with the service.
 */
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;

namespace BxGraphViewer2.Gui.Main.GraphPane {
	/// <summary>
	/// グラフペインタブコントロールのインターフェイス
	/// </summary>
	public interface IUGraphPaneTab : IGVObserver {
		/// <summary>
		/// 本コントロールが何のタブを描画させているか
		/// </summary>
		EGraphPaneTabType TabType { get; }

		void Init( CGVSvc svc );
	}
}
