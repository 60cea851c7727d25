/*
 * Draws a chart's axes, grid lines, axis captions and frame, reading data from a B3kResultFile.
 * The X range comes from the first list that GetDataVI returns, and both vertical axes take their
 * range from the second. Draw is the full pass: it works out the frame corners, draws the grids
 * and captions, then writes the X range back into the line customisation data. DrawMask repaints
 * the background outside the frame and redraws the same decorations on top. Each grid routine
 * picks auto scaling from data or fixed bounds, depending on the m_xauto, m_y1auto and m_y2auto
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MelmeVo;
using ResultModel;
using BxGraphViewer.Life;
using System.Windows.Forms;

namespace BxGraphViewer.IVChar
{
    public class BaseDraeIV : BaseDraw
    {
        public BaseDraeIV(IUiBase uiLife2)
            : base(uiLife2)
        {
        }

        #region 描画
        /// <summary>
        /// The caller must supply at least three columns: index 0 labels X, index 1 labels the
        /// first vertical axis, and index 2 controls the second. The same colour is used for both
        /// vertical-axis captions.
        /// </summary>
        public void Draw(Graphics g, Size size, SelectedColumn[] selectedColumn, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex1, MonMinMaxIndex monMinMaxIndex2, Color col)
        {
            m_selectedColumn = selectedColumn;

            // Without user definition info nothing at all is drawn, not even the no-data message.
            if (m_UiLife2.UserDefInfo == null)
            {
                return;
            }

            if (!m_UiLife2.HasData || b3k == null)
            {
                // The message is drawn at the centre of LifeWidth and LifeHeight, not the centre
                // of the size argument. BackRange is skipped on this path.
                g.DrawString(msgtxt.NO_DATA, new Font("Verdana", 10), new SolidBrush(Properties.Settings.Default.AxisColor), m_UiLife2.LifeWidth / 2f, m_UiLife2.LifeHeight / 2f);
                return;
            }
            
            PointF start, end;
            GetPoint(selectedColumn,size, out start, out end);

            // These run after GetPoint and before any grid drawing, which reads the axis fields on
            // each call.
            GetLineCustomDataX();
            GetLineCustomDataY1();

            #region 描画
            DrawGridV(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, b3k, monMinMaxIndex1,Single.NaN,Single.NaN);
            DrawCaptionY(g, m_UiLife2.AxisColor, start, end, selectedColumn[0]);

            #region 縦軸1Grid/目盛り
            DrawGridH(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, b3k, monMinMaxIndex1);
            DrawCaptionY1(g, start, selectedColumn[1], col);
            #endregion

            #region 縦軸2
            DrawCaptionYVI2(g,m_UiLife2.AxisColor,start, end, selectedColumn, b3k, monMinMaxIndex2, col);

            #endregion

            DrawFlame(g, m_UiLife2.AxisColor, start, end);
            #endregion

            // This is reached only after a full draw, so the early returns leave the customisation
            // data untouched.
            BackRange(selectedColumn);
        }

        public void DrawMask(Graphics g, Size size, SelectedColumn[] selectedColumn, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex1, MonMinMaxIndex monMinMaxIndex2, Color col1, Color col2)
        {
            m_selectedColumn = selectedColumn;
            Brush brush = new SolidBrush(m_UiLife2.BaseColor);

            if (m_UiLife2.UserDefInfo == null)
                return;

            if (!m_UiLife2.HasData)
                return;

            PointF start, end;
            // The frame corners are taken from the stored fields, not recomputed from size. This
            // keeps the mask aligned with the frame most recently stored there.
            start = m_FrameStart;
            end = m_FrameEnd;

            // Four strips cover everything outside the frame. For example, with size 400x300,
            // start (50,20) and end (380,270), the strips are: top 0–20 at full width, bottom
            // 270–300, left 0–50 and right 380–400, the last two spanning y 20–270.
            g.FillRectangle(brush, 0f, 0f, size.Width, start.Y);
            g.FillRectangle(brush, 0f, end.Y, size.Width, size.Height - end.Y);
            g.FillRectangle(brush, 0f, start.Y, start.X, end.Y - start.Y);
            g.FillRectangle(brush, end.X, start.Y, size.Width - end.X, end.Y - start.Y);

            try
            {
                #region 描画
                DrawGridV(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, b3k, monMinMaxIndex1, Single.NaN, Single.NaN);
                DrawCaptionY(g, m_UiLife2.AxisColor, start, end, selectedColumn[0]);

                #region 縦軸1
                DrawGridH(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, b3k, monMinMaxIndex1);
                DrawCaptionY1(g, start, selectedColumn[1], col1);
                #endregion

                #region 縦軸2
                DrawCaptionYVI2(g, m_UiLife2.AxisColor, start, end, selectedColumn, b3k, monMinMaxIndex2, col2);
                #endregion

                DrawFlame(g, m_UiLife2.AxisColor, start, end);
                #endregion
            }
            catch (Exception)
            {
                // If any drawing step throws, the surface is cleared instead of being left half
                // drawn. Draw has no such guard.
                Clear(g, size);
            }
        }

        /// <summary>
        /// カスタマイズ情報を反映する
        /// </summary>
        private void DrawGridV(Graphics g, Color color1, Color color2, PointF start, PointF end, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex, float optMin, float optMax)
        {
            float dataMin;
            float dataMax;

            GetMinMaxX(b3k, monMinMaxIndex, out dataMin, out dataMax);

            // Passing NaN means no override; both callers here pass NaN, so only the data range is
            // used.
            if (!Single.IsNaN(optMin))
                dataMin = Math.Min(dataMin, optMin);
            if (!Single.IsNaN(optMax))
                dataMax = Math.Min(dataMax, optMax);

            // A flat range is widened slightly so the grid has a non-zero span. For example, min =
            // max = 2 becomes 1.9999 to 2.
            if (Math.Abs(dataMax - dataMin) < 0.0001f)
                dataMin = dataMin - 0.0001f;

            if (m_xauto)
            {
                DrawGridVSub1(g, color1, color2, start, end, dataMin, dataMax);
            }
            else
            {
                // In fixed mode the stored bounds and division replace the data range completely.
                DrawGridVSub2(g, color1, color2, start, end, m_xmin, m_xmax, m_xdiv);
            }
        }
       
        /// <summary>
        /// カスタマイズ情報を反映する
        /// </summary>
        private void DrawGridH(Graphics g, Color color1, Color color2, PointF start, PointF end, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex)
        {
            float dataMin;
            float dataMax;

            GetMinMaxY(b3k, monMinMaxIndex, out dataMin, out dataMax);

            if (Math.Abs(dataMax - dataMin) < 0.0001f)
                dataMin = dataMin - 0.0001f;

            if (m_y1auto)
            {
                DrawGridHSub1(g, color1, color2, start, end, dataMin, dataMax);
            }
            else
            {
                DrawGridHSub2(g, color1, color2, start, end, m_y1min, m_y1max, m_y1div);
            }
        }

        /// <summary>
        /// 波形データの下限/上限を求める
        /// </summary>
        private void GetMinMaxX(B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex, out float min, out float max)
        {
            List<float> vList = null;
            List<float> iList = null;
            b3k.GetDataVI(monMinMaxIndex, float.MinValue, float.MaxValue, out vList, out iList);

            // These start values make any real sample replace them. For example, with vList {1.0,
            // 3.5, 2.0} the result is min 1.0 and max 3.5. An empty list returns float.MaxValue as
            // min and float.MinValue as max.
            float dataMin = float.MaxValue;
            float dataMax = float.MinValue;
            for (int i = 0; i < vList.Count; i++)
            {
                dataMin = Math.Min(dataMin, vList[i]);
                dataMax = Math.Max(dataMax, vList[i]);
            }

            min = dataMin;
            max = dataMax;
        }

        /// <summary>
        /// 波形データの下限/上限を求める
        /// </summary>
        private void GetMinMaxY(B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex, out float min, out float max)
        {
            List<float> vList = null;
            List<float> iList = null;
            b3k.GetDataVI(monMinMaxIndex, float.MinValue, float.MaxValue, out vList, out iList);

            // iMax collects the smallest value and iMin the largest, and they are returned as min
            // and max respectively. For example, {-0.2, 0.5} gives min -0.2 and max 0.5.
            float iMax = float.MaxValue;
            float iMin = float.MinValue;
            for (int i = 0; i < iList.Count; i++)
            {
                iMax = Math.Min(iMax, iList[i]);
                iMin = Math.Max(iMin, iList[i]);
            }

            min = iMax;
            max = iMin;
        }
        #endregion

        /// <summary>
        /// カスタマイズ情報を反映する
        /// </summary>
        private void DrawCaptionYVI2(Graphics g, Color col, PointF start, PointF end, SelectedColumn[] sc, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex, Color col2)
        {
            List<float> vList = null;
            List<float> iList = null;
            b3k.GetDataVI(monMinMaxIndex, float.MinValue, float.MaxValue, out vList, out iList);

            // The second vertical axis is drawn only when a third column is selected.
            if (sc[2] != SelectedColumn.NONE)
            {
                DrawGridH2(g, col, start, end, b3k, monMinMaxIndex);
                DrawCaptionY2(g, start, end, sc[2], col2);
            }
        }

        /// <summary>
        /// カスタマイズ情報を反映する
        /// </summary>
        private void DrawGridH2(Graphics g, Color color1, PointF start, PointF end, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex)
        {
            float dataMin;
            float dataMax;

            // No flat-range widening is applied here, so equal bounds reach DrawGridH2Sub1
            // unchanged.
            GetMinMaxY(b3k, monMinMaxIndex, out dataMin, out dataMax);
            
            if (m_y2auto)
            {
                DrawGridH2Sub1(g, color1, start, end, dataMin, dataMax);
            }
            else
            {
                DrawGridH2Sub2(g, color1, start, end, m_y2min, m_y2max, m_y2div);
            }
        }

        /// <summary>
        /// カスタマイズ情報を元に戻す
        /// </summary>
        /// <param name="selectedColumn"></param>
        private void BackRange(SelectedColumn[] selectedColumn)
        {
            // The column is read from the m_selectedColumn field, which Draw set at its start,
            // rather than from the parameter.
            LineCustomData lcd = m_UiLife2.GetLineCustomData(m_selectedColumn[0]);

            //  カスタマイズ情報の表示レンジを更新する（X軸）
            lcd.AxisMin = m_xmin;
            lcd.AxisMax = m_xmax;
            lcd.AxisScaleInterval = m_xdiv;
        }
    }
}
