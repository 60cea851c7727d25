/*
 * Keeps the on/off selection of four Tx lanes for one first-generation pattern generator board and
 * reports it as a tri-state value for a select-all check box. Every lane setter stores its flag
 * and then calls the base UpdateAllEnabled, so bulk changes through EnabledAllChange or SetEnabled
 * refresh that state once per lane. GetEnabled and SetEnabled copy the four flags to and from a
 * shared bool array at a caller-given offset.
 */
using System;


using System.Windows.Forms;

namespace BxGraphViewer2.Gui.Settings
{
	/// <summary>
	/// 第1世代のPatternGenerator用の選択状態を保持するクラス。
	/// </summary>
	public class CWaveCustomExp1 : AWaveCustomExp
	{
#region フィールド
		/// <summary>
		/// Selection flags for Tx lanes 1 to 4; ChackAllEnabled reads these fields directly rather
		/// than through the properties.
		/// </summary>
		protected bool m_Term1;
		protected bool m_Term2;
		protected bool m_Term3;
		protected bool m_Term4;
#endregion

#region プロパティ
		///<summary>Txレーン1の選択状態を取得／設定します。</summary>
		public bool Term1
		{
			get { return m_Term1; }
			set
			{
				m_Term1 = value;
				UpdateAllEnabled( );
			}
		}

		///<summary>Txレーン2の選択状態を取得／設定します。</summary>
		public bool Term2
		{
			get { return m_Term2; }
			set
			{
				m_Term2 = value;
				UpdateAllEnabled( );
			}
		}

		///<summary>Txレーン3の選択状態を取得／設定します。</summary>
		public bool Term3
		{
			get { return m_Term3; }
			set
			{
				m_Term3 = value;
				UpdateAllEnabled( );
			}
		}

		///<summary>Txレーン4の選択状態を取得／設定します。</summary>
		public bool Term4
		{
			get { return m_Term4; }
			set
			{
				m_Term4 = value;
				UpdateAllEnabled( );
			}
		}
#endregion

#region メソッド
		/// <summary>
		/// 1世代目のPGの最大ボード数を取得します。
		/// </summary>
		/// <returns>1世代目のPGの最大ボード数</returns>
		public static int GetMaxBord( )
		{
			return MelmeVo.GlobalInfo.MaxPfxOp;
		}

		/// <summary>
		/// 1世代目のPGの最大Txレーン数を取得します。
		/// </summary>
		/// <returns>1世代目のPGの最大Txレーン数</returns>
		public static int GetMaxTerm( )
		{
			return MelmeVo.GlobalInfo.MaxPfxOpTerm;
		}

		/// <summary>
		/// 1世代目のPGの最大ボード数、Txレーン数を掛けたものを取得します。
		/// </summary>
		/// <returns>最大ボード数×最大Txレーン数</returns>
		public static int GetMaxTerms( )
		{
			// Size of a flat array that holds every lane of every board, e.g. 3 boards times 4
			// lanes gives 12.
			return GetMaxBord( ) * GetMaxTerm( );
		}
#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CWaveCustomExp1( int boardNo )
			: base( boardNo )
		{
			// m_TermMax is the count that means full selection in ChackAllEnabled and the minimum
			// array length checked in GetEnabled and SetEnabled.
			m_TermMax = MelmeVo.GlobalInfo.MaxPfxOpTerm;
		}

		/// <summary>
		/// 一括で全て変更するメソッド。
		/// </summary>
		/// <param name="enabled">true：全て選択、false：全て選択解除です。</param>
		protected override void EnabledAllChange( bool enabled )
		{
			// Each assignment goes through a property setter, so UpdateAllEnabled runs four times.
			Term1 = enabled;
			Term2 = enabled;
			Term3 = enabled;
			Term4 = enabled;
		}

		/// <summary>
		/// 全て選択状か調べるメソッド。
		/// </summary>
		/// <returns>全て選択のチェックボックスの状態</returns>
		protected override CheckState ChackAllEnabled( )
		{
			CheckState state;

			int count = 0;

			// 選択状態の個数を数えます。
			if( m_Term1 ) count++;
			if( m_Term2 ) count++;
			if( m_Term3 ) count++;
			if( m_Term4 ) count++;

			// The full-count test runs first; with m_TermMax 4, counts of 4, 0 and 2 give Checked,
			// Unchecked and Indeterminate.
			if( m_TermMax == count )
				state = CheckState.Checked;
			else if( count == 0 )
				state = CheckState.Unchecked;
			else
				state = CheckState.Indeterminate;

			return state;
		}

		/// <summary>
		/// ボードの選択状態を配列に並べて返します。1世代時代は4個です。
		/// </summary>
		/// <param name="target">返す配列</param>
		/// <param name="startIndex">返す配列内の格納開始位置</param>
		public override void GetEnabled( bool[] target, int startIndex )
		{
			if( target == null )
				throw new ArgumentNullException( "target" );
			if( m_TermMax > target.Length )
				throw new ArgumentException( "target" );

			// Writes four consecutive slots from startIndex, so startIndex 4 fills slots 4 to 7.
			target[startIndex] = Term1;
			startIndex++;
			target[startIndex] = Term2;
			startIndex++;
			target[startIndex] = Term3;
			startIndex++;
			target[startIndex] = Term4;
		}

		/// <summary>
		/// ボードの選択状態を受け取った配列から取得して反映します。
		/// </summary>
		/// <param name="src">取得する配列</param>
		/// <param name="startIndex">格納開始位置</param>
		public override void SetEnabled( bool[] src, int startIndex )
		{
			if( src == null )
				throw new ArgumentNullException( "target" );
			if( m_TermMax > src.Length )
				throw new ArgumentException( "target" );

			// Reads four consecutive slots through the setters, each of which refreshes the
			// select-all state.
			this.Term1 = src[startIndex];
			startIndex++;
			this.Term2 = src[startIndex];
			startIndex++;
			this.Term3 = src[startIndex];
			startIndex++;
			this.Term4 = src[startIndex];
		}
	}
}
