using System.Windows.Forms;

namespace BxGraphViewer2.Gui.Settings {
	/// <summary>
	/// 使用可能な電圧用、温度用、IV電圧用、IV温度用、拡張プロフィール電圧用、拡張プロフィール温度
	/// 電圧用1-6、拡張電圧用7-12、温度用1-6、拡張温度用7-12別の接続情報を表示可能。
	/// </summary>
	public interface IWaveCustomExp {
		/// <summary>
		/// 対象のBoardNo
		/// </summary>
		int BoardNo { get; set; }

		/// <summary>
		/// 表示名称。
		/// </summary>
		string Caption { get; }

		/// <summary>
		/// 対象一覧に含まれている数。
		/// </summary>
		int TermMax { get; }

		/// <summary>
		/// 全選択/全解除用のチェック状態
		/// </summary>
		CheckState AllEnabled { get; set; }

		/// <summary>
		/// 波形表示対象を返す。
		/// index+startIndex番目に入ったものからTermMax分格納される
		/// </summary>
		/// <param name="target">返却先</param>
		/// <param name="startIndex">返却先の開始位置</param>
		void GetEnabled( bool[] target, int startIndex );

		/// <summary>
		/// 波形表示対象を設定する。
		/// index+startIndex番目に入ったものからTermMax分格納される。
		/// setEnabled==trueかつ対象がNotPresent/NotUsedの場合未使用になる
		/// </summary>
		/// <param name="src">返却先</param>
		/// <param name="startIndex">返却先の開始位置</param>
		void SetEnabled( bool[] src, int startIndex );
	}
}
