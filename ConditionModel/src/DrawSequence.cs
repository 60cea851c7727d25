/*
 * Draws a list of sequences onto one bitmap and answers mouse hit tests against the same layout.
 * MakeBitmap first sums each SeqNo's draw size to size the bitmap. It then stacks the sequences
 * downward with connector arrows, fills an optional popup menu, and draws link and jump arrows,
 * drawing any highlighted arrow a second time so it sits on top. Callers set the mouse position
 * and menu properties before calling MakeBitmap, which consumes the menu request. Other methods
 * delegate to SeqNo items by sequence index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;

namespace ConditionModel
{
    /// <summary>
    /// シーケンスボタンを表す図形
    /// </summary>
    public class DrawSequence : IDisposable
    {
        #region メンバ
        /// <summary>
        /// Mouse position is passed into every draw, fill and arrow call, which use it to decide
        /// highlighting and menu placement.
        /// </summary>
        private int _MousePointX = 0;
        private int _MousePointY = 0;
        private string _MenuString;
        /// <summary>
        /// One-shot request: MakeBitmap clears it after attempting to fill the menu.
        /// </summary>
        private bool _IsMenuActive = false;
        /// <summary>
        /// Set true when a sequence's FillSeq reports success; only the property setter resets it.
        /// </summary>
        private bool _StsMenuActive = false;
        
        #endregion

        #region フィールド
        private SeqProf _Start = null;
        private SeqProf _End = null;
        List<SeqNo> seqNo;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// Keeps the caller's list reference, so later changes to the list are seen by drawing and
        /// hit tests, and Dispose disposes its items.
        /// </summary>
        public DrawSequence(List<SeqNo> s)
        {
            seqNo = s;
        }
        #endregion

        #region パブリックメソッド
        public Bitmap MakeBitmap()
        {
            bool sflg;
            int TopY = DrawConst.SEQ_RECT_TOP_Y;

            //プロファイルの表示位置を設定
            for (int i = 0; i < seqNo.Count; i++)
            {
                // First pass only measures: with sizes 250 and 400 and a start Y of 20, TopY ends
                // at 670 and the 800-wide bitmap gets height max(600, 680) = 680.
                TopY = TopY + seqNo[i].GetDrawSize();
            }

            //ビットマップを格納する変数
            Bitmap bitmap = new Bitmap(800, (Math.Max(600, TopY + 10)));

            //ビットマップ上に描画
            Graphics gPanel = Graphics.FromImage(bitmap);
            Pen p = new Pen(System.Drawing.Color.Black);
            // Reset so the drawing pass starts at the same Y as the measuring pass.
            TopY = DrawConst.SEQ_RECT_TOP_Y;

            //シーケンス0図形描画
            for (int i = 0; i < seqNo.Count; i++)
            {
                // DrawSeq returns the Y where the next sequence begins; its sflg result is not
                // used here.
                TopY = seqNo[i].DrawSeq(TopY, new Point(_MousePointX, _MousePointY), out sflg, gPanel);
                // A connector is drawn only after a sequence whose SeqChain is 0, and never after
                // the last one.
                if (seqNo[i].SeqChain == 0 && i != seqNo.Count - 1)
                {
                    // Vertical line from 20 pixels above the next sequence's top down to that top,
                    // at X offset 65.
                    gPanel.DrawLine(p, DrawConst.SEQ_RECT_TOP_X + 65, TopY, DrawConst.SEQ_RECT_TOP_X + 65, TopY - 20);

                    // Downward arrowhead: tip at TopY, corners 3 pixels up and 3 pixels to each
                    // side; the fourth point repeats the tip.
                    Point[] arrowpoint = new Point[4];
                    arrowpoint[0] = new Point(DrawConst.SEQ_RECT_TOP_X + 65, TopY);
                    arrowpoint[1] = new Point(DrawConst.SEQ_RECT_TOP_X + 65 + 3, TopY - 3);
                    arrowpoint[2] = new Point(DrawConst.SEQ_RECT_TOP_X + 65 - 3, TopY - 3);
                    arrowpoint[3] = new Point(DrawConst.SEQ_RECT_TOP_X + 65, TopY);


                    gPanel.FillPolygon(Brushes.Black, arrowpoint);

                }

            }
            //サブウィンドウ表示
            if (_IsMenuActive)
            {

                // Menu pass recomputes positions from the top and stops at the first sequence
                // whose FillSeq reports success.
                TopY = DrawConst.SEQ_RECT_TOP_Y;
                for (int i = 0; i < seqNo.Count; i++)
                {
                    TopY = seqNo[i].FillSeq(TopY, new Point(_MousePointX, _MousePointY), _MenuString, out sflg, gPanel);
                    if (sflg)
                    {
                        _StsMenuActive = true;
                        break;
                    }
                }
                _IsMenuActive = false;
            }

            bool bFlg = false;
            bool bHilightFlg = false;
            int hilightNo = 0;
            
            //矢印表示
            try
            {
                // Any exception while building or drawing arrows is swallowed, and the bitmap is
                // returned with whatever was already drawn.
                List<Link> linklist = this.GetLink();
                for (int i = 0; i < linklist.Count; i++)
                {


                    // Each link gets its own column, ARROW_X + 30*i, where i is its position in
                    // the combined list. It runs from the start item's top to the end item's top
                    // plus 30. If several calls return true, the last one becomes the highlight.
                    bFlg = linklist[i].DrawArrowCond(gPanel,DrawConst.ARROW_X + (i * 30), i, new Point(_MousePointX, _MousePointY),
                        GetAtTop(linklist[i].Start), GetAtTop(linklist[i].End) + 30);

                    if (bFlg)
                    {
                        hilightNo = i;
                        bHilightFlg = true;
                    }
                }

                // ハイライト表記を最後に行う
                if (bHilightFlg)
                {
                    // Redrawing the highlighted link after all others puts it on top of any
                    // overlapping arrows.
                    bFlg = linklist[hilightNo].DrawArrowCond(gPanel, DrawConst.ARROW_X + (hilightNo * 30), hilightNo, new Point(_MousePointX, _MousePointY),
                        GetAtTop(linklist[hilightNo].Start), GetAtTop(linklist[hilightNo].End) + 30);
                }

                // Reset for the jump pass; hilightNo is reused and is only read when the flag is
                // set again.
                bHilightFlg = false;

                List<Jump> jumplist = this.GetJump();

                // cnt accumulates label widths so each jump is placed further left of J_ARROW_X
                // than the previous one.
                int cnt = 0;
                int posCnt = 0;

                for (int i = 0; i < jumplist.Count; i++)
                {
                    // Jumps run from the end item's top to 30 above the start item's top.
                    bFlg = jumplist[i].DrawArrowJump(gPanel, DrawConst.J_ARROW_X - cnt, i, new Point(_MousePointX, _MousePointY),
                        GetAtTop(jumplist[i].End), GetAtTop(jumplist[i].Start) - 30);

                    if (bFlg)
                    {
                        hilightNo = i;
                        bHilightFlg = true;
                        // Keep this jump's offset so the highlighted redraw lands in the same
                        // column.
                        posCnt = cnt;
                    }

                    // Offsets for labels 40 and 60 pixels wide are 0, 45 and 110, because each
                    // label adds its width plus a 5-pixel buffer.
                    Size sz = TextRenderer.MeasureText(jumplist[i].ResultString, jumplist[i].GetFont());
                    cnt += sz.Width;
                    cnt += 5;    // 周辺バッファサイズ5
                }

                // ハイライト表記を最後に行う
                if (bHilightFlg)
                {
                    bFlg = jumplist[hilightNo].DrawArrowJump(gPanel, DrawConst.J_ARROW_X - posCnt, hilightNo, new Point(_MousePointX, _MousePointY),
                        GetAtTop(jumplist[hilightNo].End), GetAtTop(jumplist[hilightNo].Start) - 30);
                }

            }
            catch (Exception)
            {

            }
            

            gPanel.Dispose();
            return bitmap;
        }

        /// <summary>
        /// プロファイルの判定図形のエリア範囲内であればtrueを返します。
        /// </summary>
        public bool IsInner(Point mouse)
        {
            // True as soon as any sequence reports the point inside its judgement area.
            for (int i = 0; i < seqNo.Count; i++)
            {
                if (seqNo[i].IsInner(mouse))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// オブジェクト判定処理
        /// </summary>
        public SeqProf GetSeqProf(Point mouse)
        {
            SeqProf sp;
            //各シーケンス数分、判定
            for (int i = 0; i < seqNo.Count; i++)
            {
                // Each sequence receives its own index; the first non-null match wins.
                sp = seqNo[i].GetSeqProf(mouse, i);
                if (sp != null)
                {
                    return sp;
                }
            }


            return null;
        }


        public SeqProf GetSeq(Point mouse)
        {
            for (int i = 0; i < seqNo.Count; i++)
            {
                if (seqNo[i].IsInnerSeq(mouse))
                {
                    // A hit on the sequence area itself is reported with profile index 0.
                    return new SeqProf(i, 0);
                }
            }
            return null;
        }

        /// <summary>
        /// 指定された項目の上端のY座標を返す
        /// </summary>
        private int GetAtTop(SeqProf obj)
        {

            // A sequence index past the end yields Y 0 instead of throwing.
            if (seqNo.Count <= obj.Seq)
            {
                return 0;
            }

            return seqNo[obj.Seq].GetAtTop(obj.Pro);
        }

        /// <summary>
        /// コンテナ判定線追加
        /// </summary>
        public List<Link> GetLink()
        {
            // Links are concatenated in sequence order, and MakeBitmap derives arrow columns from
            // positions in this list.
            List<Link> linklist = new List<Link>();

            for (int i = 0; i < seqNo.Count; i++)
            {
                linklist.AddRange(seqNo[i].GetLink(i));
            }
            return linklist;
        }

        /// <summary>
        /// プロファイルジャンプ線追加
        /// </summary>
        public List<Jump> GetJump()
        {
            List<Jump> jumplist = new List<Jump>();

            for (int i = 0; i < seqNo.Count; i++)
            {
                jumplist.AddRange(seqNo[i].GetJump(i));
            }
            return jumplist;

        }

        /// <summary>
        /// プロファイルジャンプ線追加
        /// </summary>
        public List<Jump> GetJump(int iseq)
        {
            List<Jump> jumplist = new List<Jump>();

            // iseq must be a valid index into the sequence list; it is not range-checked here.
            jumplist.AddRange(seqNo[iseq].GetJump(iseq));

            return jumplist;

        }

        /// <summary>
        /// Run after sequences are removed, so that no jump refers to a sequence number that no
        /// longer exists.
        /// </summary>
        public void ReBindJump()
        {
            //シーケンス毎に　指定しているジャンプ先が現在 存在するシーケンスNoを超えている場合はルートへバインド
            foreach (SeqNo seq in seqNo)
            {
                foreach (ProfileContainer pc in seq.ProfileContainer)
                {
                    for (int i = 0; i < pc.Profile.Jumpes.Count; i++)
                    {
                        Jump jmp = pc.Profile.Jumpes[i];
                        // A jump is cleared when either endpoint's sequence index is at or past
                        // the current sequence count.
                        if (jmp.Start.Seq >= seqNo.Count || jmp.End.Seq >= seqNo.Count)
                        {
                            // クリアしてルートへ
                            pc.Profile.ClearJump(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// リンク判定クリア
        /// </summary>
        public void ClearLink()
        {
            for (int i = 0; i < seqNo.Count; i++)
            {
                seqNo[i].ClearLink();
            }
        }

        /// <summary>
        /// リンク判定クリア
        /// </summary>
        public void ClearLink(int i, int ipro)
        {
            // Indices are passed through unchecked to the sequence at position i.
            seqNo[i].ClearLink(ipro);
        }

        /// <summary>
        /// ジャンプ線クリア
        /// </summary>
        public void ClearJump()
        {
            for (int i = 0; i < seqNo.Count; i++)
            {
                seqNo[i].ClearJump();
            }
        }

        /// <summary>
        /// ジャンプ線クリア
        /// </summary>
        public void ClearJump(int iseq, int i, int ipro)
        {
            // Clears one jump, chosen by sequence, jump index and profile index.
            seqNo[iseq].ClearJump(i,ipro);
        }
        /// <summary>
        /// 表示文字列設定
        /// </summary>
        public void SetLinkMag(int iseq,string s, int ipro)
        {
            // Sets the display string for one profile's link in the given sequence.
            seqNo[iseq].SetLinkMag(s, ipro);
        }


        #endregion

        #region プロパティ
        public int MousePointX
        {
            get
            {
                return _MousePointX;
            }
            set
            {
                _MousePointX = value;
            }
        }

        public int MousePointY
        {
            get
            {
                return _MousePointY;
            }
            set
            {
                _MousePointY = value;
            }
        }

        public string MenuString
        {
            get
            {
                return _MenuString;
            }
            set
            {
                _MenuString = value;
            }
        }

        public bool IsMenuActive
        {
            get
            {
                return _IsMenuActive;
            }
            set
            {
                _IsMenuActive = value;
            }
        }

        public bool StsMenuActive
        {
            get
            {
                return _StsMenuActive;
            }
            set
            {
                _StsMenuActive = value;
            }
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DrawSequence()
        {
            // The finalizer runs the same Dispose, so it also disposes the SeqNo items in the
            // shared list.
            Dispose();
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            if (_Start != null)
			{
				_Start.Dispose();
			}
            if (_End != null)
			{
				_End.Dispose();
			}
            if (seqNo != null)
            {
                for (int i = 0; i < seqNo.Count; i++)
                {
                    seqNo[i].Dispose();
                }
            }
            // Prevents the finalizer from running after an explicit Dispose.
            GC.SuppressFinalize(this);

        }
        #endregion

    }

}
