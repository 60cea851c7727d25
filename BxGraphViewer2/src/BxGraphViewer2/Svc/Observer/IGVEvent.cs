/*
 * Event codes broadcast to observers, plus the interface that exposes an event's code. Codes take
 * implicit integers in declaration order starting with Init as 0, so inserting a member renumbers
 * every later one.
 */
namespace BxGraphViewer2.Svc.Observer {
	/// <summary>
	/// イベントコード
	/// </summary>
	public enum GVEventCode {
		Init,                   //!<Init(テストコード)
		UpdateMainProgress,     //!<Mainのプログレスバーの表示を更新する。
		StartSlowProcessing,    //!<Mainの処理にお時間のかかる処理時間に突入することを通知
		EndSlowProcessing,      //!<Mainを処理にお時間のかかる処理時間に突入したことを解除することを通知
		StartDialogShow,        //!<Mainが通常ダイアログに入ることを通知
		EndDialogShow,          //!<Mainが通常ダイアログを抜けることを通知
		Exit,                   //!<Mainが終了するすることを通知
		Open,                   //!<WaveManagerがプロフィールを開いたことを監視者に通知
		CloseBefore,            //!<WaveManagerが管理しているプロフィールが解放されることを監視者に通知
		Close,                  //!<WaveManagerが管理しているプロフィールが解放されたことを監視者に通知
		SelectProfileWithThumbnail,//!<プロフィールサマリのサムネイルボタンを押して、結果ファイル全体が選択されたことを通知
		SelectProfileWithTree,  //!<ツリーペインでプロフィールが選択されたことを通知
		SelectProfileWithResult,//!<結果ペインでプロフィールが選択されたことを通知
		/// <summary>
		/// Profile, Iv and Life each get their own overlap-selection code, even though all three
		/// report a change to WaveManager.OverlapCollections.
		/// </summary>
		SelectProfileOverlap,   //!<WaveManager.OverlapCollectionsの配列が変更されたことを通知
		SelectIvOverlap,        //!<WaveManager.OverlapCollectionsの配列が変更されたことを通知
		SelectLifeOverlap,      //!<WaveManager.OverlapCollectionsの配列が変更されたことを通知
		ChangeSettings,         //!<IVコントロールがマネージャの全ウィンドウのグラフを更新することを通知
		ChangeAllPaneSettings,  //!<全体設定が更新されたことを通知
		ChangeGraphSettings,    //!<グラフ個々設定が更新されたことを通知
		ChangeMultiple,         //!<一部データ表示ポイント拡大表示切替が更新されたことを通知
		ChangeTab,              //!<プロフィールの種類が変更されたことを通知
		/// <summary>
		/// Profile changes are announced in three steps: Before, the change itself, and After. The
		/// profile overlap, IV overlap and life overlap changes follow the same three-step naming.
		/// </summary>
		ChangeProfileBefore,    //!<CProfileManager.Currentプロフィールが変更完了する直前を通知
		ChangeProfile,          //!<WaveManager.Currentプロフィールが変更が完了する直前に変更するために最後の手続き途中を通知
		ChangeProfileAfter,     //!<CProfileManager.Currentプロフィールが変更が完了の通知
		ChangeProfileOverlapBefore,//!<プロフィール比較データの変更が完了する直前を通知
		ChangeProfileOverlap,   //!<プロフィール比較データの変更が完了する直前に変更するために最後の手続き途中を通知
		ChangeProfileOverlapAfter,//!<プロフィール比較データの変更が完了の通知
		ChangeIv,               //!<IV計算データの変更を通知
		ChangeIvOverlapBefore,  //!<IV計算比較データの変更が開始する直前を通知
		ChangeIvOverlap,        //!<IV計算比較データの変更が完了する直前に変更するために最後の手続き途中を通知
		ChangeIvOverlapAfter,   //!<IV計算比較データの変更完了の通知
		ChangeLife,             //!<拡張プロファイル表示サイクルの変更を通知
		ChangeLifeOverlapBefore,//!<拡張プロフィール比較データの変更が開始する直前を通知
		ChangeLifeOverlap,      //!<拡張プロフィール比較データの変更が完了する直前に変更するために最後の手続き途中を通知
		ChangeLifeOverlapAfter, //!<拡張プロフィール比較データの変更が完了の通知
		PrintShortcut,          //!<ショートカットキー押下により、印刷ダイアログを表示する必要があることを通知
		ChangeResult,           //!<結果の変更を通知(サムネイルが受ける)
		ChangeRepetition,       //!<繰り返し表示の変更を通知(サムネイルが受ける)
		SelectMoblabOverlap,    //!<比較データの選択を通知(サムネイルが受ける)
		ChangeMoblabOverlapAfter,//!<比較データの変更完了の通知(サムネイルが受ける)
	}

	/// <summary>
	/// イベント情報を入手するために必要なインターフェイス
	/// </summary>
	public interface IGVEvent {
		/// <summary>
		/// This is the interface's only member, so an event is identified by its code alone.
		/// </summary>
		GVEventCode Code { get; }
	}
}
