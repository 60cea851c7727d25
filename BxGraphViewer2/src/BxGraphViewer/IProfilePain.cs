/*
 * Declares the shared types of the profile panes: identifiers for five graph kinds and the
 * matching five tabs, pane result codes, layer values, the text pane's tab indexes, and
 * IUiProfilePain, which a pane implements to draw into a bitmap, save a snapshot, report whether
 * it is the current tab and restore its A/B cursor position.
 */
using System.Windows.Forms;
using System.Drawing;

#region ProfilePainEnum
namespace BxGraphViewer {
	public enum ProfilePainEnum : int {
		Profile = 0, Profile2, Life, VI, Efficient
	}
}
#endregion

#region IUiProfilePain
namespace BxGraphViewer {
	public interface IUiProfilePain {
		void WriteFullScreen( Bitmap bmp );
		void Snapshot( SaveFileDialog sfd, Size size );
		void SetPaintPictureEvent();

		Bitmap GetBitmap( Size size );
		bool IsCurrentTab { get; }

		void RestoreABCurrPosition();
	}
}
#endregion

#region ProfilePainReturnCode
namespace BxGraphViewer {
	public enum ProfilePainReturnCode : int {
		eSuccess = 0,
		eSuccessContinue,
		eSuccessCancel,
		eErrorParam,
		eErrorDataNull,
		eErrorInit
	}
}
#endregion

#region ProfilePainLayer
namespace BxGraphViewer {
	public enum ProfilePainLayer : int {
		eNon = 0,
		eWaveLayer,
		eOverLapLayer,
		eOtherLayer,
		eBottomLayer
	}
}
#endregion

#region TextPainSelectTab
namespace BxGraphViewer {
	internal enum TextPainSelectTab : int {
		eInfo = 0,
		eCondition,
		eData,
		eOpBoard,
		eResult,
		eOverlap,
		/// <summary>
		/// Implicit numbering makes eNon 6, so no member has the value 7 before eHsMon's explicit
		/// 8.
		/// </summary>
		eNon,
		// 高速モニタのタブ（tabPage3）
		eHsMon = 8
	}
}
#endregion

#region ProfilePainSelectTab
namespace BxGraphViewer {
	public enum ProfilePainSelectTab : int {
		eProfile = 0,
		e2Profile,
		eLife,
		eVI,
		eEfficient
	}
}
#endregion
