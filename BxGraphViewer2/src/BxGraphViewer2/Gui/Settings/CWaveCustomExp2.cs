/*
 * Holds the channel-selection state of one board as eight channel flags, with the channel limit
 * for the all-selected state taken from GlobalInfo. Each channel property setter stores its flag
 * and then recomputes the cached overall state through UpdateAllEnabled and ChackAllEnabled,
 * keeping the inherited AllEnabled getter in step with the flags after each channel change.
 * Setting AllEnabled to Checked or Unchecked goes through EnabledAllChange, which writes all eight
 * flags. GetEnabled and SetEnabled copy the flags to and from a caller-supplied array at a given
 * offset.
 */
namespace BxGraphViewer2.Gui.Settings
{
    using System;
    using System.Windows.Forms;
    using MelmeVo;

    /// <summary>
    /// 基板の抽出Ch選択コントロールです。
    /// </summary>
    public class CWaveCustomExp2 : AWaveCustomExp
    {
        /// <summary>Ch1を選択しているかを保持するフラグです。</summary>
        protected bool m_Term1;
        /// <summary>Ch2を選択しているかを保持するフラグです。</summary>
        protected bool m_Term2;
        /// <summary>Ch3を選択しているかを保持するフラグです。</summary>
        protected bool m_Term3;
        /// <summary>Ch4を選択しているかを保持するフラグです。</summary>
        protected bool m_Term4;
        /// <summary>Ch5を選択しているかを保持するフラグです。</summary>
        protected bool m_Term5;
        /// <summary>Ch6を選択しているかを保持するフラグです。</summary>
        protected bool m_Term6;
        /// <summary>Ch7を選択しているかを保持するフラグです。</summary>
        protected bool m_Term7;
        /// <summary>Ch8を選択しているかを保持するフラグです。</summary>
        protected bool m_Term8;

        #region Statics

        /// <summary>基板の数を取得します。</summary>
        /// <returns>基板の数</returns>
        public static int GetMaxBord()
        {
            // Board count and channel count are read from GlobalInfo on each call, so nothing is
            // cached in this class.
            return GlobalInfo.MaxOp03;
        }

        /// <summary>Ch数を取得します。</summary>
        /// <returns>Ch数</returns>
        public static int GetMaxTerm()
        {
            return GlobalInfo.MaxOp03Term;
        }

        /// <summary>総Ch数を取得します。</summary>
        /// <returns>総Ch数</returns>
        public static int GetMaxTerms()
        {
            // Product of board count and per-board channel count, for example 4 boards of 8
            // channels give 32.
            return CWaveCustomExp2.GetMaxBord() * CWaveCustomExp2.GetMaxTerm();
        }

        #endregion

        /// <summary>Ch数が8チャネルの基板の抽出Ch選択コントロールを構築します。</summary>
        /// <param name="boardNo">基板No</param>
        public CWaveCustomExp2(int boardNo)
            : base(boardNo)
        {
            // TermMax is the count ChackAllEnabled compares with, so it decides when all channels
            // count as selected.
            this.m_TermMax = CWaveCustomExp2.GetMaxTerm();
        }

        #region 継承された関数

        /// <summary>
        /// 全て選択用チェックボックスの状態が変更された場合にシステムで呼び出される関数です。
        /// </summary>
        /// <param name="enabled">選択あるいは未選択のどちらの状態になったかの状態</param>
        protected override void EnabledAllChange(bool enabled)
        {
            // Each property assignment re-runs UpdateAllEnabled, so the cached state passes
            // through Indeterminate while the flags change; the explicit assignment below then
            // fixes it to the requested state even when TermMax differs from eight.
            this.Term1 = this.Term2 = this.Term3 = this.Term4 = this.Term5 = this.Term6 = this.Term7 = this.Term8 = enabled;
            if (enabled)
            {
                this.m_AllEnabled = CheckState.Checked;
            }
            else
            {
                this.m_AllEnabled = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// コントロール内のチェックボックスの状態を調査し、全体で見た場合の値（全て選択／部分的に選択／全て未選択）を取得します。
        /// </summary>
        /// <returns>調査結果</returns>
        protected override CheckState ChackAllEnabled()
        {
            //  Ch全体の選択状態を設定する
            CheckState result;
            int enables = 0;
            if (this.m_Term1)
            {
                enables++;
            }
            if (this.m_Term2)
            {
                enables++;
            }
            if (this.m_Term3)
            {
                enables++;
            }
            if (this.m_Term4)
            {
                enables++;
            }
            if (this.m_Term5)
            {
                enables++;
            }
            if (this.m_Term6)
            {
                enables++;
            }
            if (this.m_Term7)
            {
                enables++;
            }
            if (this.m_Term8)
            {
                enables++;
            }
            // Only the eight flags are counted, so Checked needs enables to equal TermMax; the
            // first test wins, so a TermMax of 0 with no flags set gives Checked rather than
            // Unchecked. For example, 3 of 8 flags set gives Indeterminate.
            if (this.m_TermMax == enables)
            {
                result = CheckState.Checked;
            }
            else if (enables == 0)
            {
                result = CheckState.Unchecked;
            }
            else
            {
                result = CheckState.Indeterminate;
            }
            return result;
        }

        /// <summary>
        /// コントロール内に配置されているチェックボックスの状態を、指定された配列に展開します。<br />
        /// 展開時の位置は、指定された位置を起点にチェックボックスの数だけ展開されます
        /// </summary>
        /// <param name="target">結果を展開する配列</param>
        /// <param name="startIndex">展開時の配列の起点となる位置</param>
        public override void GetEnabled(bool[] target, int startIndex)
        {
            if (null == target)
            {
                throw new ArgumentNullException("target");
            }
            // The length test compares the whole array with TermMax and ignores startIndex, while
            // eight slots from startIndex are written: with a 16-slot array startIndex 8 fills
            // 8..15, but startIndex 9 throws IndexOutOfRangeException at the last write after
            // slots 9..15 are already filled.
            if (this.m_TermMax > target.Length)
            {
                throw new ArgumentException("target");
            }

            target[startIndex] = this.Term1; startIndex++;
            target[startIndex] = this.Term2; startIndex++;
            target[startIndex] = this.Term3; startIndex++;
            target[startIndex] = this.Term4; startIndex++;
            target[startIndex] = this.Term5; startIndex++;
            target[startIndex] = this.Term6; startIndex++;
            target[startIndex] = this.Term7; startIndex++;
            target[startIndex] = this.Term8;
        }

        /// <summary>
        /// 指定された配列からチェックボックスの状態を、チェックボックスに反映します。
        /// </summary>
        /// <param name="src">変換元</param>
        /// <param name="startIndex">変換時の配列の起点となる位置</param>
        public override void SetEnabled(bool[] src, int startIndex)
        {
            if (null == src)
            {
                throw new ArgumentNullException("target");
            }
            if (this.m_TermMax > src.Length)
            {
                throw new ArgumentException("target");
            }

            // Assigning through the properties rather than the fields recomputes the overall state
            // after each channel; if src runs out before the eighth read, the channels already
            // assigned keep their new values.
            this.Term1 = src[startIndex]; startIndex++;
            this.Term2 = src[startIndex]; startIndex++;
            this.Term3 = src[startIndex]; startIndex++;
            this.Term4 = src[startIndex]; startIndex++;
            this.Term5 = src[startIndex]; startIndex++;
            this.Term6 = src[startIndex]; startIndex++;
            this.Term7 = src[startIndex]; startIndex++;
            this.Term8 = src[startIndex];
        }

        #endregion

        #region メンバアクセサ

        /// <summary>Ch1を選択しているか・Ch1を選択するかを設定します。</summary>
        /// <remarks>設定の際にTrueを指定しても、抽出対象にキロされない場合があります</remarks>
        public bool Term1
        {
            get { return this.m_Term1; }
            set
            {
                // Storing the flag before UpdateAllEnabled matters: ChackAllEnabled reads the
                // fields, so reversing the two lines would cache the state from before this
                // change.
                this.m_Term1 = value;
                this.UpdateAllEnabled();
            }
        }

        /// <summary>Ch2を選択しているか・Ch2を選択するかを設定します。</summary>
        /// <remarks>設定の際にTrueを指定しても、抽出対象にキロされない場合があります</remarks>
        public bool Term2
        {
            get { return this.m_Term2; }
            set
            {
                this.m_Term2 = value;
                this.UpdateAllEnabled();
            }
        }

        /// <summary>Ch3を選択しているか・Ch3を選択するかを設定します。</summary>
        /// <remarks>設定の際にTrueを指定しても、抽出対象にキロされない場合があります</remarks>
        public bool Term3
        {
            get { return this.m_Term3; }
            set
            {
                this.m_Term3 = value;
                this.UpdateAllEnabled();
            }
        }

        /// <summary>Ch4を選択しているか・Ch4を選択するかを設定します。</summary>
        /// <remarks>設定の際にTrueを指定しても、抽出対象にキロされない場合があります</remarks>
        public bool Term4
        {
            get { return this.m_Term4; }
            set
            {
                this.m_Term4 = value;
                this.UpdateAllEnabled();
            }
        }

        /// <summary>Ch5を選択しているか・Ch5を選択するかを設定します。</summary>
        /// <remarks>設定の際にTrueを指定しても、抽出対象にキロされない場合があります</remarks>
        public bool Term5
        {
            get { return this.m_Term5; }
            set
            {
                this.m_Term5 = value;
                this.UpdateAllEnabled();
            }
        }

        /// <summary>Ch6を選択しているか・Ch6を選択するかを設定します。</summary>
        /// <remarks>設定の際にTrueを指定しても、抽出対象にキロされない場合があります</remarks>
        public bool Term6
        {
            get { return this.m_Term6; }
            set
            {
                this.m_Term6 = value;
                this.UpdateAllEnabled();
            }
        }

        /// <summary>Ch7を選択しているか・Ch7を選択するかを設定します。</summary>
        /// <remarks>設定の際にTrueを指定しても、抽出対象にキロされない場合があります</remarks>
        public bool Term7
        {
            get { return this.m_Term7; }
            set
            {
                this.m_Term7 = value;
                this.UpdateAllEnabled();
            }
        }

        /// <summary>Ch8を選択しているか・Ch8を選択するかを設定します。</summary>
        /// <remarks>設定の際にTrueを指定しても、抽出対象にキロされない場合があります</remarks>
        public bool Term8
        {
            get { return this.m_Term8; }
            set
            {
                // Setting the same value again still recomputes the overall state, which only
                // costs a count of the eight fields.
                this.m_Term8 = value;
                this.UpdateAllEnabled();
            }
        }

        #endregion
    }
}
