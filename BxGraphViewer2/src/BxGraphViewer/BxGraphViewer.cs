using PfxControl;

namespace BxGraphViewer
{
    /// <summary>
    /// Integer values are fixed so an element can be stored or compared as a number; append new
    /// members before Dummy.
    /// </summary>
    public enum GVElement : int {
		MainForm = 0,
		AllPain = 1,
		TreePain = 2,
		Profile = 3,
		Profile2 = 4,
		Life = 5,
		VI = 6,
		Efficient = 7,
		FormAllPainCust = 8,
		FormProfPainCust = 9,
		FormOverLap = 10,
		FormLife = 11,
		FormEfficient = 12,
		Dummy = 13
	}

	/// <summary>
	/// Codes are passed inside GraphEvent to every observer; keep existing values when adding
	/// codes, and add them before Dummy.
	/// </summary>
	public enum GVEventCode : int {
		UpDate = 0,
		Init = 1,
		Open = 2,
		IndepOpen = 3,
		PreCountNo = 4,
		PostCountNo = 5,
		UpDateCountNo = 6,
		YSelect = 7,
		ButtonZoomIn = 8,
		ButtonZoomOut = 9,
		ButtonUp = 10,
		ButtonDown = 11,
		ABCursor = 12,
		Search = 13,
		Comment = 14,
		LifeDataUpDate = 15,
		EfficientDataUpDate = 16,
		Close = 17,
		Dummy = 18
	}

    //
	// オブザーバインタフェース
	//
	public interface IGVObservable {
		// オブザーバに通知する。戻り値でイベント終了を助言する。True はイベント継続
		bool NotifyObservers(
				GraphEvent	pfxEvent		// 通知情報
			);
		/// <summary>
		/// Registers an observer that NotifyObservers will call with each event.
		/// </summary>
		void AddObserver(
				IGVObserver	element         // オブザーバ
			);
	}

	/// <summary>
	/// Observers return false to advise the notifier that the event should stop.
	/// </summary>
	public interface IGVObserver {
		// オブザーバを通知する。戻り値でイベント終了を助言する。True はイベント継続
		bool UpDate(
				GraphEvent	pfxEvent		// 通知情報
			);
	}
}

namespace BxGraphViewer
{
    /// <summary>
    /// Current polarity as stored in Settings.CurrPol and handed to B3kResultFile.CurrPol:
    /// UP keeps the sign, DOWN inverts it, BOTH inverts the discharge profiles only.
    /// </summary>
    public enum ProfileDirection : int
    {
        UP = 0,
        DOWN = 1,
        BOTH = 2
    }
}
