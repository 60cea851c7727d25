/*
 * Two chain values joining profile steps: NEXT continues, END stops.
 */
using System.Windows.Forms;
using MelmeVo;

namespace ConditionModel
{
	/// <summary>
	/// プロファイル工程間のつなぎチェイン
	/// </summary>
	public enum enumChain
	{
		NEXT,
		END
	}
}
