/*
 * A vertical A/B cursor for an IV chart that draws its line, marker, name and, while selected, its
 * current value. The value comes from BaseDraeIV, which converts the cursor's pixel X into a
 * value. SaveSize records X, size and value together. Afterwards, MoveTo puts the cursor at the
 * saved value's current pixel position, while LoadSize restores the saved pixel X and size as they
 * were.
 */
using System;
using System.Drawing;

namespace BxGraphViewer.IVChar
{
    /// <summary>
    /// IV用ABカーソル
    /// </summary>
    public class IVABCurrsor : ABCursor
    {
        /// <summary>
        /// Converts between pixel X and value. Only SaveSize checks it for null; the other methods
        /// call it directly.
        /// </summary>
        BaseDraeIV m_BaseDraeIV;
        Size sizeBack;
        /// <summary>
        /// Value under the cursor as recorded by SaveSize; MoveTo converts it back into a pixel
        /// position.
        /// </summary>
        float valueBack=0;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name"></param>
        /// <param name="lr">ABにたいするフラグ</param>
        public IVABCurrsor(String name, Boolean lr, int x, BaseDraeIV baseDraeIV)
            : base(name, lr, x)
        {
            m_BaseDraeIV = baseDraeIV;
        }

        /// <summary>
        /// IV用にカーソルを描く。
        /// 選択中は現在値を表示する。
        /// </summary>
        /// <param name="g"></param>
        public void  DrawIV(Graphics g)
        {
            if (!_Enable)
            {
                return;
            }
            Point from = new Point();
            from.X = _X;
            from.Y = 2;
            Point to = new Point();
            to.X = _X;
            // The line spans the drawing height, leaving a 2-pixel margin at the top and bottom.
            to.Y = _size.Height - 2;
            Point textPoint = new Point();
            textPoint.X = _X - 2;
            textPoint.Y = _size.Height - 15;

            g.DrawLine(pen, from, to);
            g.FillPolygon(bs, target);

            //選択変化情報を描く
            if (_Selected)
            {
                float value = GetCurr();
                String str = value.ToString("0.000");
                SizeF size = g.MeasureString(str, font);
                // Shifting left by the measured text width makes the value end 2 px left of the
                // cursor line.
                textPoint.X -= (int)size.Width;
                g.DrawString(str, font, bs, textPoint);
            }

            //名称を描く
            textPoint.X = _X + 3;
            // For the B cursor, when A is less than 10 px to its left, the name moves right by the
            // shortfall; with _X=100 and A at 95 it is drawn at 103+5=108.
            if (_LR && _other.X + 10 > _X)
            {
                textPoint.X += 10 - (_X - _other.X); 
            }
            g.DrawString(_Name, font, bs, textPoint);
        }
        /// <summary>
        ///　現在値[A]を取得
        /// </summary>
        /// <returns></returns>
        public float GetCurr()
        {
            return m_BaseDraeIV.GetValue(_X);
        }

        /// <summary>
        /// スタート地点のカーソルの端にもってゆく。
        /// </summary>
        public void MoveStart()
        {
            _XBack = _X;
            // The position before the move is pushed so it can be recovered later.
            _XBackStack.Push(_XBack);
            if (_LR)//Bのときは、Endの方へ。
            {
                MoveTo((int)m_BaseDraeIV.FrameEnd.X);
            }
            else
            {
                MoveTo((int)m_BaseDraeIV.FrameStart.X);
            }
        }

        public void SaveSize()
        {
            if (m_BaseDraeIV == null)
            {
                return;
            }
            _XBack = _X;
            sizeBack = _size;
            valueBack = m_BaseDraeIV.GetValue(_X);
        }
        public void MoveTo()
        {
            int x = m_BaseDraeIV.GetPoint(valueBack);
            Move(x);
            MouseUp(x);
        }
        public void LoadSize()
        {
            // _XBack is also overwritten by MoveStart, so this restores whichever of the two ran
            // last.
            _X = _XBack;
            int x = _X;
            _size = sizeBack;
            Move(x);
            MouseUp(x);
        }
    }
}
