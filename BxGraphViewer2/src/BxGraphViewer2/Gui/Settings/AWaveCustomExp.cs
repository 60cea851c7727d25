namespace BxGraphViewer2.Gui.Settings
{
    using System.Windows.Forms;

    /// <summary>
    /// 基板の抽出Ch選択コントロールで実装する抽象クラスです。
    /// </summary>
    public abstract class AWaveCustomExp : IWaveCustomExp
    {
        /// <summary>基板番号を保持します。</summary>
        protected int m_BoardNo;
        /// <summary>扱う対象の最大Ch数を保持します。</summary>
        protected int m_TermMax;
        /// <summary>すべてのチェックボックスが選択されているかを保持します。</summary>
        protected CheckState m_AllEnabled;

        /// <summary>
        /// 全て選択用チェックボックスの状態が変更された場合にシステムで呼び出される関数です。
        /// </summary>
        /// <param name="enabled">選択あるいは未選択のどちらの状態になったかの状態</param>
        protected abstract void EnabledAllChange(bool enabled);

        /// <summary>
        /// コントロール内のチェックボックスの状態を調査し、全体で見た場合の値（全て選択／部分的に選択／全て未選択）を取得します。
        /// </summary>
        /// <returns>調査結果</returns>
        protected abstract CheckState ChackAllEnabled();

        /// <summary>
        /// コントロール内に配置されているチェックボックスの状態を、指定された配列に展開します。<br/>
        /// 展開時の位置は、指定された位置を起点にチェックボックスの数だけ展開されます
        /// </summary>
        /// <param name="target">結果を展開する配列</param>
        /// <param name="startIndex">展開時の配列の起点となる位置</param>
        /// <remarks>
        /// Sample:
        /// <code>
        /// // startIndex が 0 の場合、以下のように展開される。
        /// //   target[0] = chk_Term1.Checked;
        /// //   target[1] = chk_Term2.Checked;
        /// //      .
        /// //      .
        /// //   target[7] = chk_Term8.Checked;
        /// // startIndex が 9 の場合、以下のように展開される。
        /// //   target[9 ] = chk_Term1.Checked;
        /// //   target[10] = chk_Term2.Checked;
        /// //      .
        /// //      .
        /// //   target[16] = chk_Term8.Checked;
        /// </code>
        /// </remarks>
        public abstract void GetEnabled(bool[] target, int startIndex);

        /// <summary>
        /// 指定された配列からチェックボックスの状態を、チェックボックスに反映します。
        /// </summary>
        /// <param name="src">変換元</param>
        /// <param name="startIndex">変換時の配列の起点となる位置</param>
        /// <remarks>
        /// Sample:
        /// <code>
        /// // startIndex が 0 の場合、以下のように展開される。
        /// //   chk_Term1.Checked = target[0];
        /// //   chk_Term2.Checked = target[1];
        /// //      .
        /// //      .
        /// //   chk_Term8.Checked = target[7];
        /// // startIndex が 9 の場合、以下のように展開される。
        /// //   chk_Term1.Checked = target[9 ];
        /// //   chk_Term2.Checked = target[10];
        /// //      .
        /// //      .
        /// //   chk_Term8.Checked = target[16];
        /// </code>
        /// </remarks>
        public abstract void SetEnabled(bool[] src, int startIndex);

        /// <summary>基板の抽出設定コントロールを構築します。</summary>
        /// <param name="boardNo">基板No</param>
        public AWaveCustomExp(int boardNo)
            : base()
        {
            // Only the board number is set here. m_TermMax stays 0 until a subclass constructor
            // assigns it, so derived classes must set it before any selection query.
            this.m_BoardNo = boardNo;
        }

        /// <summary>
        /// オブジェクトの簡易表記を生成して取得する関数です。
        /// </summary>
        /// <returns>オブジェクトの簡易表記</returns>
        public override string ToString()
        {
            // The caption is the board number followed by a fixed "-x" suffix, for example board 3
            // gives "3-x". Caption returns this same text.
            return string.Format("{0}-x", this.m_BoardNo);
        }

        /// <summary>
        /// 全て選択用チェックボックスの選択状態を更新します。
        /// </summary>
        protected void UpdateAllEnabled()
        {
            // This recalculates the cached tri-state from the individual channel flags. Subclasses
            // call it after every single-channel change, so AllEnabled never lags behind the
            // checkboxes.
            this.m_AllEnabled = this.ChackAllEnabled();
        }

        #region メンバアクセサ

        /// <summary>基板Noのアクセサ</summary>
        public int BoardNo
        {
            get { return this.m_BoardNo; }
            set { this.m_BoardNo = value; }
        }

        /// <summary>
        /// キャプションのアクセサ
        /// </summary>
        public string Caption
        {
            get { return this.ToString(); }
        }

        /// <summary>
        /// 全て選択用チェックボックスのアクセサです。<br />
        /// チェックボックスの全体としての選択状態を取得・設定します。<br />
        /// 全体の選択状態には、「全てが選択されている／全てが選択されていない／一部のみが選択されている」の３つがあります。
        /// </summary>
        /// <remarks>
        ///     取得：CheckState.Checked->全て選択されている / CheckState.Unchecked->全て未選択 / CheckState.Indeterminate->一部のみが選択されている<br />
        ///     設定：CheckState.Checked->全て選択する / CheckState.Unchecked->全て未選択にする / CheckState.Indeterminate->逆の状態にする（全て選択していたら全体を未選択状態に・全て未選択だったら全体を選択状態に）
        /// </remarks>
        public CheckState AllEnabled
        {
            get
            {
                return this.m_AllEnabled;
            }
            set
            {
                // The raw value is stored first. Checked and Unchecked then overwrite it through
                // EnabledAllChange, while Indeterminate is resolved by UpdateState.
                this.m_AllEnabled = value;
                switch (this.m_AllEnabled)
                {
                    case CheckState.Checked:
                        this.EnabledAllChange(true);
                        break;
                    case CheckState.Unchecked:
                        this.EnabledAllChange(false);
                        break;
                    // Indeterminate is used as a toggle request, not stored as a real state.
                    // UpdateState inverts the current all-on or all-off selection.
                    default:
                        this.UpdateState();
                        break;
                }
            }
        }

        /// <summary>
        /// AllEnabledの動作をサポートするサブ関数です。<br />
        /// チェックボックスの選択状態をUI上から確定します。選択すべきものが選択されているか状態が変更をした後に呼び出します。
        /// </summary>
        protected void UpdateState()
        {
            // This reads the actual channel state rather than m_AllEnabled, because the setter has
            // already overwritten that field with the requested value.
            CheckState result = this.ChackAllEnabled();
            // If every channel is on, all are turned off, and if every channel is off, all are
            // turned on. With a partial selection nothing changes and m_AllEnabled stays
            // Indeterminate. Setting AllEnabled to Checked or Unchecked here cannot loop back into
            // this method.
            switch (result)
            {
                case CheckState.Checked:
                    this.AllEnabled = CheckState.Unchecked;
                    break;
                case CheckState.Unchecked:
                    this.AllEnabled = CheckState.Checked;
                    break;
            }
        }

        /// <summary>
        /// コントロールが扱う対象の最大Ch数を取得します。
        /// </summary>
        public int TermMax
        {
            get
            {
                return this.m_TermMax;
            }
        }

        #endregion
    }
}
