/*
 * Draws a chart frame from lists of LifeRec points: an X grid, a left Y1 scale and, when selected,
 * a right Y2, a right Y3 and a left Y4 scale, each with captions. Each Draw overload checks the
 * data, picks the frame corners with GetPoint, loads fixed X and Y1 ranges from the custom
 * settings, draws grids and captions, outlines the frame, then writes any auto-computed X and Y1
 * range back into the settings. The grid *Sub2 methods store the range, step and pixel-mapping
 * coefficients they drew; GetPoint/GetValue, the properties, and the zoom and shift methods all
 * read these. DrawMask repaints only the margins around the frame stored by the last DrawFlame and
 * redraws the axes over them, so it depends on an earlier Draw. The zoom and shift methods rewrite
 * one Y axis in place and mark it fixed in its custom setting, so the next draw uses that range
 * instead of one computed from the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ResultModel;

using MelmeVo;         // SelectedColumn
using BxGraphViewer.Properties;

namespace BxGraphViewer.Life
{
    // ライフ共通
    public class BaseDraw
    {

        #region member

        // 共通インスタンス
        protected IUiBase m_UiLife2;

        // 枠のスタート、エンド
        protected PointF m_FrameStart;
        /// <summary>
        /// Together with m_FrameStart, these are the frame corners recorded by DrawFlame at the end
        /// of each successful draw. DrawMask and the FrameStart/FrameEnd properties read them back,
        /// so they keep their default (0,0) until a draw completes.
        /// </summary>
        protected PointF m_FrameEnd;

        // 選択されたカラムのインデックス
        protected SelectedColumn[] m_selectedColumn;

        // フォント
        Font font = new Font("Arial", 8);

        // X軸
        protected bool m_xauto = true;          // 自動
        /// <summary>
        /// Current X range and tick step. They are filled from a fixed custom setting in
        /// GetLineCustomDataX or by DrawGridVSub2 after each draw, so after an auto-range draw they
        /// hold the rounded range that was actually plotted.
        /// </summary>
        protected float m_xmin;                 // X軸の最小
        protected float m_xmax;                 // X軸の最大
        protected float m_xdiv;                 // X軸の区切
     
        // Y軸１
        protected bool m_y1auto = true;          // 自動
        /// <summary>
        /// Y1 range and step. These follow the same cycle as the X fields, and ZoomInY1, ZoomOutY1,
        /// UpY1 and DownY1 also rewrite them in place and clear m_y1auto.
        /// </summary>
        protected float m_y1min;                 // Y軸の最小
        protected float m_y1max;                 // Y軸の最大
        protected float m_y1div;                 // Y軸の区切

        // Y軸２
        protected bool m_y2auto = true;          // 自動
        /// <summary>
        /// Y2 range and step, written by DrawGridH2Sub2 and by the Y2 zoom and shift methods. No
        /// custom setting is loaded into them before a draw, so a fixed Y2 range is carried only by
        /// these fields and m_y2auto.
        /// </summary>
        protected float m_y2min;                 // Y軸の最小
        protected float m_y2max;                 // Y軸の最大
        protected float m_y2div;                 // Y軸の区切

        // Y軸３
        protected bool m_y3auto = true;          // 自動
        /// <summary>
        /// Y3 range and step, written by DrawGridH3Sub2 and by the Y3 zoom and shift methods.
        /// </summary>
        protected float m_y3min;                 // Y軸の最小
        protected float m_y3max;                 // Y軸の最大
        protected float m_y3div;                 // Y軸の区切

        // Y軸４
        protected bool m_y4auto = true;          // 自動
        /// <summary>
        /// Y4 range and step, written by DrawGridH4Sub2 and by the Y4 zoom and shift methods.
        /// </summary>
        protected float m_y4min;                 // Y軸の最小
        protected float m_y4max;                 // Y軸の最大
        protected float m_y4div;                 // Y軸の区切

        // 枠の変換式（Ｙ＝７２’）
        protected float m_xa;       // 傾き
        /// <summary>
        /// Slope and intercept of the X mapping, pixel = value * m_xa + m_xb, as applied by
        /// GetPoint and inverted by GetValue. DrawGridVSub2 stores them from LifeConst.GetAB.
        /// </summary>
        protected float m_xb;       // Ｙ切片

        // 枠の変換式（Ｙ＝７２’）
        protected float m_y1a;       // 傾き
        /// <summary>
        /// Y1 mapping coefficients, stored by DrawGridHSub2. They are used the same way for the Y
        /// part of GetPoint(PointF) and GetValue(Point).
        /// </summary>
        protected float m_y1b;       // Ｙ切片

        // 枠の変換式（Ｙ＝７２’）
        protected float m_y2a;       // 傾き
        /// <summary>
        /// Y2 coefficients stored by DrawGridH2Sub2; nothing in this class converts with them, and
        /// they are exposed only through y2a/y2b.
        /// </summary>
        protected float m_y2b;       // Ｙ切片

        // 枠の変換式（Ｙ＝７２’）
        protected float m_y3a;       // 傾き
        /// <summary>
        /// Y3 coefficients stored by DrawGridH3Sub2, exposed through y3a/y3b.
        /// </summary>
        protected float m_y3b;       // Ｙ切片

        // 枠の変換式（Ｙ＝７２’）
        protected float m_y4a;       // 傾き
        /// <summary>
        /// Y4 coefficients stored by DrawGridH4Sub2, exposed through y4a/y4b.
        /// </summary>
        protected float m_y4b;       // Ｙ切片

        #endregion

        #region Constructor

        // Constructor
        public BaseDraw(IUiBase uiLife2)
        {
            // Every color, size, data flag, caption, custom setting and LifeConst layout or scale
            // calculation in this class is reached through this object.
            m_UiLife2 = uiLife2;
        }

        #endregion

        #region Public

        // 画面クリア
        public void Clear(Graphics g, Size size)
        {
            // Wipes the surface to the base color, then writes the NO_DATA message with its
            // top-left corner at half of LifeWidth and LifeHeight; the size argument plays no part
            // in the placement. Every draw and mask method falls back to this when a drawing step
            // throws.
            Clear(g, m_UiLife2.BaseColor);
            g.DrawString(msgtxt.NO_DATA,
                        new Font("Verdana", 10),
                        new SolidBrush(Settings.Default.AxisColor),
                        m_UiLife2.LifeWidth / 2f, m_UiLife2.LifeHeight / 2f);
        }

        // 画面クリア(初回だけ背景を黒く塗る)
        public void InitClear(Graphics g)
        {
            // Only fills the background. Unlike Clear(g, size), it writes no message.
            Clear(g, m_UiLife2.BaseColor);
        }

        /// <summary>
        /// Single-series draw. It returns without drawing when UserDefInfo is null, and writes
        /// NO_DATA when there is no data, a null list or fewer than two records. Otherwise it draws
        /// the X grid and caption, the Y1 grid and caption, any selected extra Y axes and the
        /// frame. Index 0 of selectedColumn supplies the X caption column and index 1 the Y1
        /// caption column.
        /// </summary>
        public void Draw(Graphics g,
                         Size size,
                         SelectedColumn[] selectedColumn,
                         List<LifeRec> lifeRec)
        {

            // Stored before the early returns, so SetLineCustomData* and therefore the zoom and
            // shift methods use the latest selection even when nothing is drawn.
            m_selectedColumn = selectedColumn;

            // ライフＳあるか
            if (m_UiLife2.UserDefInfo == null)
            {
                return;
            }

            // データ無し
            if (!m_UiLife2.HasData ||
                lifeRec == null)
            {
                // Nothing is cleared first; the message goes over whatever is already on the
                // surface.
                g.DrawString(msgtxt.NO_DATA,
                             new Font("Verdana", 10),
                             new SolidBrush(Settings.Default.AxisColor),
                             m_UiLife2.LifeWidth / 2f,
                             m_UiLife2.LifeHeight / 2f);
                return;
            }

            // データは最低２個必要
            if (lifeRec.Count <= 1)
            {
                // A list with exactly one record gets the same message as an empty one, because a
                // scale needs at least two points here.
                g.DrawString(msgtxt.NO_DATA,
                             new Font("Verdana", 10),
                             new SolidBrush(Settings.Default.AxisColor),
                             m_UiLife2.LifeWidth / 2f,
                             m_UiLife2.LifeHeight / 2f);
                return;
            }

            // 表示範囲（オートレンジだと使用せず）
            PointF start;
            PointF end;

            // start and end are computed before the try block, so an exception raised while
            // picking the corners is not turned into the no-data screen.
            GetPoint(selectedColumn, size, out start, out end);

            // Any exception from the steps below, such as an index outside selectedColumn,
            // replaces the partial drawing with the cleared no-data screen.
            try
            {

                // カスタム設定の反映(X)
                GetLineCustomDataX();

                // カスタム設定の反映(Y1)
                GetLineCustomDataY1();

                // The custom settings must be loaded first: DrawGridV and DrawGridH choose between
                // the auto and fixed range from m_xauto and m_y1auto, which the two Get calls have
                // just set. Passing NaN for both options means no extra X range is merged in.
                DrawGridV(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, lifeRec, float.NaN, float.NaN);

                DrawCaptionY(g, m_UiLife2.AxisColor, start, end, selectedColumn[0]);

                DrawGridH(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, lifeRec);

                DrawCaptionY1(g, start, selectedColumn[1]);

                // The array overload draws a scale and caption for each of Y2, Y3 and Y4 whose
                // column is selected.
                DrawCaptionY(g, m_UiLife2.AxisColor, start, end, selectedColumn, lifeRec);

                // Drawn after the grids, so the outline sits over them. It also records the frame
                // that DrawMask relies on.
                DrawFlame(g, m_UiLife2.AxisColor, start, end);

                // カスタム設定(Ｙ)へ記録(X)
                SetLineCustomDataX();

                // カスタム設定(Ｙ１)へ記録
                SetLineCustomDataY1(false);



            }
            catch (Exception)
            {
                Clear(g, size);
            }
        }

        // メイン（左右２軸　かぶり）
        public void Draw(Graphics g,
                         Size size,
                         SelectedColumn[] selectedColumn,
                         List<LifeRec> lifeRec1,
                         List<LifeRec> lifeRec2,
                        float optMin,
                        float optMax)
        {

            // Comparison draw. lifeRec1 drives the X grid, the X caption and the left Y1 scale,
            // and lifeRec2 drives the right-hand scale through DrawCaptionYEff. Both lists need at
            // least two records, and the early returns match the single-series overload.
            m_selectedColumn = selectedColumn;

            // ライフＳあるか
            if (m_UiLife2.UserDefInfo == null)
            {
                return;
            }

            // データ無し
            if ((!m_UiLife2.HasData) ||
                (lifeRec1 == null) ||
                (lifeRec2 == null))
            {
                g.DrawString(msgtxt.NO_DATA,
                             new Font("Verdana", 10),
                             new SolidBrush(Settings.Default.AxisColor),
                             m_UiLife2.LifeWidth / 2f,
                             m_UiLife2.LifeHeight / 2f);
                return;
            }

            // データは最低２個必要
            if ((lifeRec1.Count <= 1) || (lifeRec2.Count <= 1))
            {
                g.DrawString(msgtxt.NO_DATA,
                             new Font("Verdana", 10),
                             new SolidBrush(Settings.Default.AxisColor),
                             m_UiLife2.LifeWidth / 2f,
                             m_UiLife2.LifeHeight / 2f);
                return;
            }

            // 表示範囲
            PointF start;
            PointF end;
            // Uses the same corner choice as the single-series draw, so a selected Y3 or Y4 column
            // still changes the frame here even though those axes are not drawn.
            GetPoint(selectedColumn, size, out start, out end);

            try
            {

                // カスタム設定の反映(X)
                GetLineCustomDataX();

                // カスタム設定の反映(Y1)
                GetLineCustomDataY1();

                // optMin and optMax may further widen the X range for the compared data.
                DrawGridV(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, lifeRec1, optMin, optMax);

                // The X caption comes from selectedColumn[0], as in the single-series draw.
                DrawCaptionY(g, m_UiLife2.AxisColor, start, end, selectedColumn[0]);

                DrawGridH(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, lifeRec1);

                DrawCaptionY1(g, start, selectedColumn[1]);

                // Unlike the single-series draw, Y3 and Y4 are never drawn here. The right-hand
                // scale is drawn whether or not a Y2 column is selected, and its caption uses
                // sc[Y2].
                DrawCaptionYEff(g, m_UiLife2.AxisColor, start, end, selectedColumn, lifeRec2);

                DrawFlame(g, m_UiLife2.AxisColor, start, end);

                // カスタム設定(Ｙ)へ記録(X)
                SetLineCustomDataX();

                // カスタム設定(Ｙ１)へ記録
                SetLineCustomDataY1(false);

            }
            catch (Exception)
            {
                Clear(g, size);
            }
        }

        /// <summary>
        /// Mask pass for one series. It repaints the four bands around the stored frame with the
        /// base color and redraws axes, captions and outline over them, leaving the plot interior
        /// untouched. It reuses m_FrameStart/m_FrameEnd instead of GetPoint and neither loads nor
        /// stores custom settings, so each axis keeps the auto or fixed mode left by the last draw,
        /// zoom or shift.
        /// </summary>
        public void DrawMask(Graphics g,
                             Size size,
                             SelectedColumn[] selectedColumn,
                             List<LifeRec> lifeRec)
        {

            // One brush serves all four margin fills.
            Brush baseBrush = new SolidBrush(m_UiLife2.BaseColor);

            m_selectedColumn = selectedColumn;

            // ライフＳあるか
            if (m_UiLife2.UserDefInfo == null)
            {
                return;
            }

            // データ無し
            if (!m_UiLife2.HasData)
            {
                return;
            }

            PointF start = m_FrameStart;
            PointF end = m_FrameEnd;

            // Top band: full width, from y 0 down to the frame top.
            g.FillRectangle(baseBrush, 0, 0, size.Width, start.Y);
            // Bottom band: full width, from the frame bottom to the surface height.
            g.FillRectangle(baseBrush, 0, end.Y, size.Width, size.Height - end.Y);
            // Left band between the frame's top and bottom, from x 0 to its left edge. Example:
            // frame (50,20)-(400,300) on a 450×340 surface gives bands of 450×20, 450×40, 50×280
            // and 50×280.
            g.FillRectangle(baseBrush, 0, start.Y, start.X, end.Y - start.Y);
            // Right band, from the frame's right edge to the surface width, at the same height as
            // the left band.
            g.FillRectangle(baseBrush, end.X, start.Y, size.Width - end.X, end.Y - start.Y);

            try
            {

                // Axes are redrawn in their current modes. An auto axis is recomputed from the
                // passed list, so the Sub2 methods overwrite the stored ranges and coefficients
                // again.
                DrawGridV(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, lifeRec, float.NaN, float.NaN);
                DrawCaptionY(g, m_UiLife2.AxisColor, start, end, selectedColumn[0]);

                DrawGridH(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, lifeRec);
                DrawCaptionY1(g, start, selectedColumn[1]);
                DrawCaptionY(g, m_UiLife2.AxisColor, start, end, selectedColumn, lifeRec);

                DrawFlame(g, m_UiLife2.AxisColor, start, end);

            }
            catch (Exception)
            {
                Clear(g, size);
            }
        }

        // メイン（左右２軸　かぶり）
        public void DrawMask(Graphics g,
                             Size size,
                             SelectedColumn[] selectedColumn,
                             List<LifeRec> lifeRec1,
                             List<LifeRec> lifeRec2,
                             float optMin,
                             float optMax)
        {

            // Comparison version of the mask pass. It paints the same four bands, then redraws the
            // axes from lifeRec1 and the right scale from lifeRec2, merging optMin/optMax into the
            // X range as the comparison draw does.
            Brush baseBrush = new SolidBrush(m_UiLife2.BaseColor);

            m_selectedColumn = selectedColumn;

            // ライフＳあるか
            if (m_UiLife2.UserDefInfo == null)
            {
                return;
            }

            // データ無し
            if (!m_UiLife2.HasData)
            {
                return;
            }

            // 表示範囲（オートレンジだと使用せず）
            PointF start = m_FrameStart;
            PointF end = m_FrameEnd;

            g.FillRectangle(baseBrush, 0, 0, size.Width, start.Y);
            g.FillRectangle(baseBrush, 0, end.Y, size.Width, size.Height - end.Y);
            g.FillRectangle(baseBrush, 0, start.Y, start.X, end.Y - start.Y);
            g.FillRectangle(baseBrush, end.X, start.Y, size.Width - end.X, end.Y - start.Y);

            try
            {

                // Non-NaN optMin/optMax can only widen the X data range, and only when X is in
                // auto mode.
                DrawGridV(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, lifeRec1, optMin, optMax);

                DrawCaptionY(g, m_UiLife2.AxisColor, start, end, selectedColumn[0]);

                DrawGridH(g, m_UiLife2.AxisColor, m_UiLife2.GridColor, start, end, lifeRec1);

                DrawCaptionY1(g, start, selectedColumn[1]);

                DrawCaptionYEff(g, m_UiLife2.AxisColor, start, end, selectedColumn, lifeRec2);

                DrawFlame(g, m_UiLife2.AxisColor, start, end);

            }
            catch (Exception)
            {
                Clear(g, size);
            }
        }

        #region Y1軸の拡大縮小（０露光軸）

        // Ｙ軸拡大
        public void ZoomInY1()
        {

            // Zoom keeps the centre of the current Y1 range and rebuilds the range around it with
            // the next tick step. Example: 0..10 with step 2 and a next step of 1 gives mid 5 and
            // two steps on each side, so the new range is 3..7 with step 1.
            float mid = (m_y1min + m_y1max) / 2;

            int minCount;
            int maxCount;

            // The zoom-in methods pass false and the zoom-out methods pass true to GetNextRange;
            // the result is rejected below if it reaches either limit.
            float next = m_UiLife2.LifeConst.GetNextRange(m_y1div, false);

            // A next step of 0.01 or less, or of 100 or more, leaves the axis and its custom
            // setting unchanged.
            if ((next <= RANG_MIN) || (next >= RANG_MAX))
            {
                return;
            }

            // Counts the whole old steps on each side of the centre; the cast truncates, so a
            // partial step is dropped. The counts use the old step and are then multiplied by the
            // new one.
            minCount = (int)((mid - m_y1min) / m_y1div);
            maxCount = (int)((m_y1max - mid) / m_y1div);

            m_y1min = mid - (minCount * next);
            m_y1max = mid + (maxCount * next);
            m_y1div = next;

            // 表示範囲が３を下回ると広げる
            if (((m_y1max - m_y1min) / m_y1div) < 3)
            {
                // Adds one more step on each side when fewer than three steps would remain.
                // Example: 0..4 with step 4 gives counts of 0, which collapses min and max to 2;
                // with a next step of 2 this widens the range to 0..4.
                m_y1min = mid - ((minCount + 1) * next);
                m_y1max = mid + ((maxCount + 1) * next);
            }

            // Marking the axis fixed makes the next draw use these values instead of a range
            // computed from the data, and the call below stores RM_FIX with them.
            m_y1auto = false;

            // カスタム設定(Ｙ)へ記録
            SetLineCustomDataY1(true);
        }

        // Ｙ軸縮小
        public void ZoomOutY1()
        {

            // Same procedure as ZoomInY1; only the direction argument passed to GetNextRange
            // differs.
            float mid = (m_y1min + m_y1max) / 2;

            int minCount;
            int maxCount;

            float next = m_UiLife2.LifeConst.GetNextRange(m_y1div, true);

            if ((next <= RANG_MIN) || (next >= RANG_MAX))
            {
                return;
            }

            minCount = (int)((mid - m_y1min) / m_y1div);
            maxCount = (int)((m_y1max - mid) / m_y1div);

            m_y1min = mid - (minCount * next);
            m_y1max = mid + (maxCount * next);
            m_y1div = next;

            // 表示範囲が３を下回ると広げる
            if (((m_y1max - m_y1min) / m_y1div) < 3)
            {
                m_y1min = mid - ((minCount + 1) * next);
                m_y1max = mid + ((maxCount + 1) * next);
            }

            m_y1auto = false;

            // カスタム設定(Ｙ)へ記録
            SetLineCustomDataY1(true);
        }

        #endregion

        #region Y2軸の拡大縮小（０露光軸）

        // Ｙ軸拡大
        public void ZoomInY2()
        {

            // Y2 copy of the Y1 zoom. The result stays in the m_y2 fields, which DrawGridH2 uses
            // once m_y2auto is false, and is stored through SetLineCustomDataY2.
            float mid = (m_y2min + m_y2max) / 2;

            int minCount;
            int maxCount;

            float next = m_UiLife2.LifeConst.GetNextRange(m_y2div, false);

            if ((next <= RANG_MIN) || (next >= RANG_MAX))
            {
                return;
            }

            minCount = (int)((mid - m_y2min) / m_y2div);
            maxCount = (int)((m_y2max - mid) / m_y2div);

            m_y2min = mid - (minCount * next);
            m_y2max = mid + (maxCount * next);
            m_y2div = next;

            // 表示範囲が３を下回ると広げる
            if (((m_y2max - m_y2min) / m_y2div) < 3)
            {
                m_y2min = mid - ((minCount + 1) * next);
                m_y2max = mid + ((maxCount + 1) * next);
            }

            m_y2auto = false;

            // カスタム設定(Ｙ２)へ記録
            SetLineCustomDataY2(true);
        }

        // Ｙ軸縮小
        public void ZoomOutY2()
        {

            // Y2 zoom-out, the same as ZoomInY2 apart from the GetNextRange direction.
            float mid = (m_y2min + m_y2max) / 2;

            int minCount;
            int maxCount;

            float next = m_UiLife2.LifeConst.GetNextRange(m_y2div, true);

            if ((next <= RANG_MIN) || (next >= RANG_MAX))
            {
                return;
            }

            minCount = (int)((mid - m_y2min) / m_y2div);
            maxCount = (int)((m_y2max - mid) / m_y2div);

            m_y2min = mid - (minCount * next);
            m_y2max = mid + (maxCount * next);
            m_y2div = next;

            // 表示範囲が３を下回ると広げる
            if (((m_y2max - m_y2min) / m_y2div) < 3)
            {
                m_y2min = mid - ((minCount + 1) * next);
                m_y2max = mid + ((maxCount + 1) * next);
            }

            m_y2auto = false;

            // カスタム設定(Ｙ２)へ記録
            SetLineCustomDataY2(true);
        }

        #endregion

        #region Y3軸の拡大縮小（０露光軸）

        // Ｙ軸拡大
        public void ZoomInY3()
        {

            // Y3 copy of the Y1 zoom, working on the m_y3 fields and stored through
            // SetLineCustomDataY3.
            float mid = (m_y3min + m_y3max) / 2;

            int minCount;
            int maxCount;

            float next = m_UiLife2.LifeConst.GetNextRange(m_y3div, false);

            if ((next <= RANG_MIN) || (next >= RANG_MAX))
            {
                return;
            }

            minCount = (int)((mid - m_y3min) / m_y3div);
            maxCount = (int)((m_y3max - mid) / m_y3div);

            m_y3min = mid - (minCount * next);
            m_y3max = mid + (maxCount * next);
            m_y3div = next;

            // 表示範囲が３を下回ると広げる
            if (((m_y3max - m_y3min) / m_y3div) < 3)
            {
                m_y3min = mid - ((minCount + 1) * next);
                m_y3max = mid + ((maxCount + 1) * next);
            }

            m_y3auto = false;

            // カスタム設定(Ｙ３)へ記録
            SetLineCustomDataY3(true);
        }

        // Ｙ軸縮小
        public void ZoomOutY3()
        {

            // Y3 zoom-out, the same as ZoomInY3 apart from the GetNextRange direction.
            float mid = (m_y3min + m_y3max) / 2;

            int minCount;
            int maxCount;

            float next = m_UiLife2.LifeConst.GetNextRange(m_y3div, true);

            if ((next <= RANG_MIN) || (next >= RANG_MAX))
            {
                return;
            }

            minCount = (int)((mid - m_y3min) / m_y3div);
            maxCount = (int)((m_y3max - mid) / m_y3div);

            m_y3min = mid - (minCount * next);
            m_y3max = mid + (maxCount * next);
            m_y3div = next;

            // 表示範囲が３を下回ると広げる
            if (((m_y3max - m_y3min) / m_y3div) < 3)
            {
                m_y3min = mid - ((minCount + 1) * next);
                m_y3max = mid + ((maxCount + 1) * next);
            }

            m_y3auto = false;

            // カスタム設定(Ｙ３)へ記録
            SetLineCustomDataY3(true);
        }

        #endregion

        #region Y4軸の拡大縮小（０露光軸）

        // Ｙ軸拡大
        public void ZoomInY4()
        {

            // Y4 copy of the Y1 zoom, working on the m_y4 fields and stored through
            // SetLineCustomDataY4.
            float mid = (m_y4min + m_y4max) / 2;

            int minCount;
            int maxCount;

            float next = m_UiLife2.LifeConst.GetNextRange(m_y4div, false);

            if ((next <= RANG_MIN) || (next >= RANG_MAX))
            {
                return;
            }

            minCount = (int)((mid - m_y4min) / m_y4div);
            maxCount = (int)((m_y4max - mid) / m_y4div);

            m_y4min = mid - (minCount * next);
            m_y4max = mid + (maxCount * next);
            m_y4div = next;

            // 表示範囲が３を下回ると広げる
            if (((m_y4max - m_y4min) / m_y4div) < 3)
            {
                m_y4min = mid - ((minCount + 1) * next);
                m_y4max = mid + ((maxCount + 1) * next);
            }

            m_y4auto = false;

            // カスタム設定(Ｙ４)へ記録
            SetLineCustomDataY4(true);
        }

        // Ｙ軸縮小
        public void ZoomOutY4()
        {

            // Y4 zoom-out, the same as ZoomInY4 apart from the GetNextRange direction.
            float mid = (m_y4min + m_y4max) / 2;

            int minCount;
            int maxCount;

            float next = m_UiLife2.LifeConst.GetNextRange(m_y4div, true);

            if ((next <= RANG_MIN) || (next >= RANG_MAX))
            {
                return;
            }

            minCount = (int)((mid - m_y4min) / m_y4div);
            maxCount = (int)((m_y4max - mid) / m_y4div);

            m_y4min = mid - (minCount * next);
            m_y4max = mid + (maxCount * next);
            m_y4div = next;

            // 表示範囲が３を下回ると広げる
            if (((m_y4max - m_y4min) / m_y4div) < 3)
            {
                m_y4min = mid - ((minCount + 1) * next);
                m_y4max = mid + ((maxCount + 1) * next);
            }

            m_y4auto = false;

            // カスタム設定(Ｙ４)へ記録
            SetLineCustomDataY4(true);
        }

        #endregion

        #region Y1軸の移動

        // Ｙ軸上
        public void UpY1()
        {

            // Shifts the window by exactly one tick step without changing its size; Up lowers both
            // ends. Example: 0..10 with step 2 becomes -2..8.
            m_y1min -= m_y1div;
            m_y1max -= m_y1div;

            m_y1auto = false;

            // カスタム設定(Ｙ)へ記録
            SetLineCustomDataY1(true);
        }

        // Ｙ軸下
        public void DownY1()
        {
            // Down raises both ends by one step; for example, 0..10 with step 2 becomes 2..12.
            m_y1min += m_y1div;
            m_y1max += m_y1div;

            m_y1auto = false;

            // カスタム設定(Ｙ)へ記録
            SetLineCustomDataY1(true);
        }
        #endregion

        #region Y2軸の移動

        // Ｙ軸上
        public void UpY2()
        {
            // Y2 version of UpY1, which also fixes the Y2 axis.
            m_y2min -= m_y2div;
            m_y2max -= m_y2div;

            m_y2auto = false;

            // カスタム設定(Ｙ２)へ記録
            SetLineCustomDataY2(true);
        }

        // Ｙ軸下
        public void DownY2()
        {
            // Y2 version of DownY1.
            m_y2min += m_y2div;
            m_y2max += m_y2div;

            m_y2auto = false;

            // カスタム設定(Ｙ２)へ記録
            SetLineCustomDataY2(true);
        }
        #endregion

        #region Y3軸の移動

        // Ｙ軸上
        public void UpY3()
        {
            // Y3 version of UpY1.
            m_y3min -= m_y3div;
            m_y3max -= m_y3div;

            m_y3auto = false;

            // カスタム設定(Ｙ３)へ記録
            SetLineCustomDataY3(true);
        }

        // Ｙ軸下
        public void DownY3()
        {
            // Y3 version of DownY1.
            m_y3min += m_y3div;
            m_y3max += m_y3div;

            m_y3auto = false;

            // カスタム設定(Ｙ３)へ記録
            SetLineCustomDataY3(true);
        }
        #endregion

        #region Y4軸の移動

        // Ｙ軸上
        public void UpY4()
        {
            // Y4 version of UpY1.
            m_y4min -= m_y4div;
            m_y4max -= m_y4div;

            m_y4auto = false;

            // カスタム設定(Ｙ４)へ記録
            SetLineCustomDataY4(true);
        }

        // Ｙ軸下
        public void DownY4()
        {
            // Y4 version of DownY1.
            m_y4min += m_y4div;
            m_y4max += m_y4div;

            m_y4auto = false;

            // カスタム設定(Ｙ４)へ記録
            SetLineCustomDataY4(true);
        }
        #endregion

        #endregion

        #region Protected

        /// <summary>
        /// Picks the frame corners from LifeConst. The bottom-right comes from GetBR2 when a Y3
        /// column is selected and GetBR1 otherwise; the top-left comes from GetUL2 when a Y4 column
        /// is selected and GetUL1 otherwise. selectedColumn must be long enough to index XY.Y3 and
        /// XY.Y4.
        /// </summary>
        protected void GetPoint(SelectedColumn[] selectedColumn, Size size, out PointF start, out PointF end)
        {

            if (selectedColumn[(int)XY.Y3] == SelectedColumn.NONE)
            {
                end = m_UiLife2.LifeConst.GetBR1(size);
            }
            else
            {
                end = m_UiLife2.LifeConst.GetBR2(size);
            }

            if (selectedColumn[(int)XY.Y4] == SelectedColumn.NONE)
            {
                start = m_UiLife2.LifeConst.GetUL1(size);
            }
            else
            {
                start = m_UiLife2.LifeConst.GetUL2(size);
            }

        }

        // 画面クリア
        protected void Clear(Graphics g, Color baseColor)
        {

            g.Clear(baseColor);

        }

        // 枠
        protected void DrawFlame(Graphics g, Color color, PointF start, PointF end)
        {

            // Draws a 1-pixel outline from start to end. The corners are stored afterwards, so
            // DrawMask and the frame properties always describe the last frame actually outlined.
            Pen pen = new Pen(color, 1);

            g.DrawRectangle(pen, start.X, start.Y, end.X - start.X, end.Y - start.Y);

            m_FrameStart = start;
            m_FrameEnd = end;



        }

        // X Grid  2軸比較
        protected void DrawGridV(Graphics g, Color color1, Color color2, PointF start, PointF end, List<LifeRec> lifeRec,
                                                                                                          float optMin, float optMax)
        {

            float min;
            float max;

            // 最小、最大を求める
            GetMinMaxX(lifeRec, out min, out max);

            // Widens the data range with the options when they are not NaN. Example: data 10..50
            // with optMin 5 and optMax NaN gives 5..50.
            if (!float.IsNaN(optMin))
            {
                min = Math.Min(min, optMin);
            }

            if (!float.IsNaN(optMax))
            {
                max = Math.Max(max, optMax);
            }

            // In auto mode the widened data range is rounded into a scale; in fixed mode the
            // stored X range and step are drawn and the data range is ignored.
            if (m_xauto)
            {
                DrawGridVSub1(g, color1, color2, start, end, min, max);
            }
            else
            {
                DrawGridVSub2(g, color1, color2, start, end, m_xmin, m_xmax, m_xdiv);
            }

        }

        // X Caption （文字数が変わると情報が残って表示される　要注意）
        protected void DrawCaptionY(Graphics g, Color color1, PointF start, PointF end, SelectedColumn sc)
        {

            // The trimmed caption's left edge sits at the horizontal middle of the frame, 15
            // pixels below its bottom, which is below the tick labels that DrawGridVSub2 places 5
            // pixels below the frame.
            string name = m_UiLife2.GetSelectedColumnCaption(sc).Trim();

            Brush brush = new SolidBrush(color1);
            PointF point = new PointF();
            point.X = (start.X + end.X) / 2;
            point.Y = end.Y + 15;

            g.DrawString(name, font, brush, point);

        }

        // Ｘ軸スケール
        protected void DrawGridVSub1(Graphics g, Color color1, Color color2, PointF start, PointF end, float min, float max)
        {

            float low;
            float up;
            float div;

            // GetUL turns the raw min and max into a lower bound, an upper bound and a tick step,
            // which the Sub2 method then draws and stores.
            m_UiLife2.LifeConst.GetUL(min, max, out low, out up, out div);

            DrawGridVSub2(g, color1, color2, start, end, low, up, div);

        }

        // Ｙ軸スケール
        protected void DrawGridHSub1(Graphics g, Color color1, Color color2, PointF start, PointF end, float min, float max)
        {

            float low;
            float up;
            float div;

            m_UiLife2.LifeConst.GetUL(min, max, out low, out up, out div);

            // The left-axis variant, which also draws dashed horizontal grid lines across the
            // frame.
            DrawGridHSub2(g, color1, color2, start, end, low, up, div);

        }

        // Ｙ２軸スケール
        protected void DrawGridH2Sub1(Graphics g, Color color1, PointF start, PointF end, float min, float max)
        {

            float low;
            float up;
            float div;

            m_UiLife2.LifeConst.GetUL(min, max, out low, out up, out div);

            // The right-axis variant, which draws ticks and labels only.
            DrawGridH2Sub2(g, color1, start, end, low, up, div);

        }
        #endregion

        #region Private

        // Ｙ３軸スケール
        private void DrawGridH3Sub1(Graphics g, Color color1, PointF start, PointF end, float min, float max)
        {

            float low;
            float up;
            float div;

            m_UiLife2.LifeConst.GetUL(min, max, out low, out up, out div);

            // Y3 variant; the result is drawn on the separate Y3 axis line.
            DrawGridH3Sub2(g, color1, start, end, low, up, div);

        }

        // Ｙ４軸スケール
        private void DrawGridH4Sub1(Graphics g, Color color1, PointF start, PointF end, float min, float max)
        {

            float low;
            float up;
            float div;

            m_UiLife2.LifeConst.GetUL(min, max, out low, out up, out div);

            // Y4 variant; the result is drawn on the separate Y4 axis line.
            DrawGridH4Sub2(g, color1, start, end, low, up, div);

        }

        // Y Grid
        private void DrawGridH(Graphics g,
                               Color color1,
                               Color color2,
                               PointF start,
                               PointF end,
                               List<LifeRec> lifeRec)
        {

            float min;
            float max;

            // 最小、最大を求める
            GetMinMaxY1(lifeRec, out min, out max);

            // Fixed mode ignores the data and redraws the stored Y1 range, loaded by
            // GetLineCustomDataY1 or set by a zoom or shift.
            if (m_y1auto)
            {
                DrawGridHSub1(g, color1, color2, start, end, min, max);
            }
            else
            {
                DrawGridHSub2(g, color1, color2, start, end, m_y1min, m_y1max, m_y1div);
            }

        }

        #region Ｙ２軸

        // Y Grid
        private void DrawGridH2(Graphics g,
                               Color color1,
                               PointF start,
                               PointF end,
                               List<LifeRec> lifeRec)
        {

            float min;
            float max;

            // 最小、最大を求める
            GetMinMaxY2(lifeRec, out min, out max);

            // The Y2 mode depends only on m_y2auto, which nothing in this class sets back to true.
            // After a Y2 zoom or shift, the Y2 axis stays fixed for the life of this object.
            if (m_y2auto)
            {
                DrawGridH2Sub1(g, color1, start, end, min, max);
            }
            else
            {
                DrawGridH2Sub2(g, color1, start, end, m_y2min, m_y2max, m_y2div);
            }

        }

        // Y Grid 真空度比較時
        private void DrawGridH2Eff(Graphics g,
                                   Color color1,
                                   PointF start,
                                   PointF end,
                                   List<LifeRec> lifeRec)
        {

            // Scales the right-hand axis from the Y1Data of the compared list rather than from
            // Y2Data, while sharing m_y2auto and the m_y2 fields with DrawGridH2.
            float min;
            float max;

            // 最小、最大を求める
            GetMinMaxY1(lifeRec, out min, out max);

            if (m_y2auto)
            {
                DrawGridH2Sub1(g, color1, start, end, min, max);
            }
            else
            {
                DrawGridH2Sub2(g, color1, start, end, m_y2min, m_y2max, m_y2div);
            }

        }


        #endregion

        #region Ｙ３軸

        // Y Grid
        private void DrawGridH3(Graphics g,
                               Color color1,
                               PointF start,
                               PointF end,
                               List<LifeRec> lifeRec)
        {

            float min;
            float max;

            // 最小、最大を求める
            GetMinMaxY3(lifeRec, out min, out max);

            // Y3 mode follows m_y3auto the same way Y2 follows m_y2auto.
            if (m_y3auto)
            {
                DrawGridH3Sub1(g, color1, start, end, min, max);
            }
            else
            {
                DrawGridH3Sub2(g, color1, start, end, m_y3min, m_y3max, m_y3div);
            }

        }


        #endregion

        #region Ｙ４軸

        // Y Grid
        private void DrawGridH4(Graphics g,
                               Color color1,
                               PointF start,
                               PointF end,
                               List<LifeRec> lifeRec)
        {

            float min;
            float max;

            // 最小、最大を求める
            GetMinMaxY4(lifeRec, out min, out max);

            // Y4 mode follows m_y4auto the same way.
            if (m_y4auto)
            {
                DrawGridH4Sub1(g, color1, start, end, min, max);
            }
            else
            {
                DrawGridH4Sub2(g, color1, start, end, m_y4min, m_y4max, m_y4div);
            }



        }

        #endregion


        // Ｘ軸スケール
        protected void DrawGridVSub2(Graphics g, Color color1, Color color2, PointF start, PointF end, float low, float up, float div)
        {

            float a;
            float b;

            float val;
            float pos;

            PointF p = new PointF();
            
            Pen grayPen = new Pen(color2, 0.1f);
            
            // Grid pen with a dash pattern of 1 on and 9 off, giving a sparse dotted line.
            grayPen.DashPattern = new float[] { 1F, 9F };

            // The label format depends only on the tick step.
            string format = GetFormat(div);

            // low is paired with the frame's left edge and up with its right edge. The slope and
            // intercept returned place each tick through GetY and are stored below for
            // GetPoint/GetValue.
            m_UiLife2.LifeConst.GetAB(low, up, start.X, end.X, out a, out b);

            // Ticks run upward from low in steps of div. The string test keeps the final tick when
            // float error leaves low + div * i just above up while both still print the same.
            // Example: low 0, up 1, div 0.2 gives six ticks from 0 to 1.
            for (int i = 0; up >= low + div * i || up.ToString().Equals((low + div * i).ToString()); i++)
            {

                val = low + div * i;
                pos = m_UiLife2.LifeConst.GetY(val, a, b);
                // Each tick draws a full-height vertical grid line.
                g.DrawLine(grayPen, pos, start.Y, pos, end.Y);

                p.X = pos;
                // The label is centred on the tick, 5 pixels below the frame bottom.
                p.Y = end.Y + 5;
                DrawVCenterStrData(g, color1, p, val, format);

            }

            // Storing the drawn range, step and coefficients is what makes an auto result visible
            // to SetLineCustomDataX, the conversions and the properties.
            m_xmin = low;
            m_xmax = up;
            m_xdiv = div;

            m_xa = a;
            m_xb = b;

        }

        // Ｙ軸スケール２軸用（左用）
        protected void DrawGridHSub2(Graphics g, Color color1, Color color2, PointF start, PointF end, float low, float up, float div)
        {

            float a;
            float b;

            float val;
            float pos;

            PointF p = new PointF();

            Pen grayPen = new Pen(color2, 0.1f);
            // Solid pen for the 5-pixel tick marks on the left edge; grayPen draws the dashed
            // full-width grid lines.
            Pen pen = new Pen(color1, 0.1f);

            grayPen.DashPattern = new float[] { 1F, 9F };

            string format = GetFormat(div);

            // Pixel Y grows downward, so the bottom edge end.Y is passed where the X version
            // passes the left edge. low therefore goes with the frame bottom and up with its top.
            m_UiLife2.LifeConst.GetAB(low, up, end.Y, start.Y, out a, out b);

            for (int i = 0; up >= low + div * i || up.ToString().Equals((low + div * i).ToString()); i++)
            {

                val = low + div * i;
                pos = m_UiLife2.LifeConst.GetY(val, a, b);
                g.DrawLine(grayPen, start.X, pos, end.X, pos);

                p.X = start.X;
                p.Y = pos;
                // With lr true the label is right-aligned just left of the frame edge.
                DrawHCenterStrData(g, color1, p, val, format, true);

                g.DrawLine(pen, start.X, pos, start.X + 5, pos);

            }

            // These are the values SetLineCustomDataY1 records and the Y1 zoom and shift methods
            // start from.
            m_y1min = low;
            m_y1max = up;
            m_y1div = div;

            m_y1a = a;
            m_y1b = b;
        }


        #region ２軸用（右用）

        // Ｙ２軸スケール
        protected void DrawGridH2Sub2(Graphics g, Color color1, PointF start, PointF end, float low, float up, float div)
        {

            float a;
            float b;


            float val;
            float pos;

            PointF p = new PointF();

            // The right axis gets no grid lines, only 5-pixel ticks pointing inward from the right
            // edge and labels starting at that edge.
            Pen solidPen = new Pen(color1, 0.1f);

            string format = GetFormat(div);

            // Maps onto the same frame height as Y1, so both scales span the same pixels even when
            // their ranges differ.
            m_UiLife2.LifeConst.GetAB(low, up, end.Y, start.Y, out a, out b);

            for (int i = 0; up >= low + div * i || up.ToString().Equals((low + div * i).ToString()); i++)
            {

                val = low + div * i;
                pos = m_UiLife2.LifeConst.GetY(val, a, b);

                p.X = end.X;
                p.Y = pos;
                DrawHCenterStrData(g, color1, p, val, format, false);

                g.DrawLine(solidPen, p.X, pos, p.X - 5, pos);

            }
            
            // Stores the drawn range for the Y2 zoom and shift methods and for
            // SetLineCustomDataY2.
            m_y2min = low;
            m_y2max = up;
            m_y2div = div;

            m_y2a = a;
            m_y2b = b;
        }

        // Ｙ３軸スケール
        private void DrawGridH3Sub2(Graphics g, Color color1, PointF start, PointF end, float low, float up, float div)
        {

            float a;
            float b;


            float val;
            float pos;

            // Ｙ３軸の描投画位置（BR)
            System.Drawing.PointF p = m_UiLife2.LifeConst.GetBR1();

            // Ｙ３軸の描投画位置（UR)
            System.Drawing.PointF q = m_UiLife2.LifeConst.GetUR1();

            // The Y3 axis is its own vertical line between the LifeConst BR1 and UR1 points. Its
            // values are still mapped onto the frame's vertical extent through start.Y and end.Y.
            Pen solidPen = new Pen(color1);

            // Ｙ３軸用
            g.DrawLine(solidPen, p, q);

            string format = GetFormat(div);

            m_UiLife2.LifeConst.GetAB(low, up, end.Y, start.Y, out a, out b);

            for (int i = 0; up >= low + div * i || up.ToString().Equals((low + div * i).ToString()); i++)
            {

                val = low + div * i;
                pos = m_UiLife2.LifeConst.GetY(val, a, b);

                // p keeps the X position from GetBR1 and only its Y changes per tick, so ticks and
                // labels line up on the Y3 line. The tick points left, and the label starts at the
                // line.
                p.Y = pos;

                g.DrawLine(solidPen, p.X, p.Y, p.X - 5, p.Y);

                DrawHCenterStrData(g, color1, p, val, format, false);

                
            }

            // Stores the drawn Y3 range for the Y3 zoom and shift methods.
            m_y3min = low;
            m_y3max = up;
            m_y3div = div;

            m_y3a = a;
            m_y3b = b;
        }

        // Ｙ４軸スケール
        private void DrawGridH4Sub2(Graphics g, Color color1, PointF start, PointF end, float low, float up, float div)
        {

            float a;
            float b;


            float val;
            float pos;

            // Ｙ４軸の描投画位置（BL)
            System.Drawing.PointF p = m_UiLife2.LifeConst.GetBL1();


            // Ｙ４軸の描投画位置（UL)
            System.Drawing.PointF q = m_UiLife2.LifeConst.GetUL1();

            // The Y4 line runs between the BL1 and UL1 points.
            Pen solidPen = new Pen(color1);

            // Ｙ４軸用
            g.DrawLine(solidPen, p, q);

            string format = GetFormat(div);

            m_UiLife2.LifeConst.GetAB(low, up, end.Y, start.Y, out a, out b);

            for (int i = 0; up >= low + div * i || up.ToString().Equals((low + div * i).ToString()); i++)
            {

                val = low + div * i;
                pos = m_UiLife2.LifeConst.GetY(val, a, b);

                p.Y = pos;

                // Ticks point right from the Y4 line, and the labels are right-aligned to its
                // left.
                g.DrawLine(solidPen, p.X, p.Y, p.X + 5, p.Y);

                DrawHCenterStrData(g, color1, p, val, format, true);


            }

            // Stores the drawn Y4 range for the Y4 zoom and shift methods.
            m_y4min = low;
            m_y4max = up;
            m_y4div = div;

            m_y4a = a;
            m_y4b = b;
        }

        #endregion

        // Ｙ１軸Caption
        protected void DrawCaptionY1(Graphics g, PointF start, SelectedColumn sc, Color col)
        {

            // The caption is right-aligned to the frame's left edge and set 5 pixels above its
            // top, using the measured text size.
            string name = m_UiLife2.GetSelectedColumnCaption(sc);

            Brush brush = new SolidBrush(col);

            SizeF sz = g.MeasureString(name, font);

            g.DrawString(name, font, brush, start.X - sz.Width, start.Y - sz.Height - 5);

        }

        // Ｙ１軸Caption
        protected void DrawCaptionY1(Graphics g, PointF start, SelectedColumn sc)
        {
            // The caption uses the color that GetColor returns for the column.
            Color col = m_UiLife2.GetColor(sc);
            DrawCaptionY1(g, start, sc, col);
        }

        // Ｙ２軸Caption
        protected void DrawCaptionY2(Graphics g, PointF start, PointF end, SelectedColumn sc)
        {

            // Y2 caption, colored by the column's own color.
            Color col = m_UiLife2.GetColor(sc);
            DrawCaptionY2(g, start, end, sc, col);
       
        }

        // Ｙ２軸Caption
        protected void DrawCaptionY2(Graphics g, PointF start, PointF end, SelectedColumn sc, Color col)
        {

            string name = m_UiLife2.GetSelectedColumnCaption(sc);

            Brush brush = new SolidBrush(col);

            SizeF sz = g.MeasureString(name, font);

            // Starts at the frame's right edge, at the same height as the Y1 caption.
            g.DrawString(name, font, brush, end.X, start.Y - sz.Height - 5);

        }

        // Ｙ３軸Caption
        private void DrawCaptionY3(Graphics g, PointF start, PointF end, SelectedColumn sc)
        {

            // ライフ２で使用するＹ３軸の描投画位置（UR）
            System.Drawing.PointF p = m_UiLife2.LifeConst.GetUR1();
            
            // Y3 caption in its column's color.
            Color col = m_UiLife2.GetColor(sc);

            string name = m_UiLife2.GetSelectedColumnCaption(sc);

            Brush brush = new SolidBrush(col);

            SizeF sz = g.MeasureString(name, font);

            // Starts at the X position of UR1, above the frame top.
            g.DrawString(name, font, brush, p.X, start.Y - sz.Height - 5);

        }

        // Ｙ４軸Caption
        private void DrawCaptionY4(Graphics g, PointF start, PointF end, SelectedColumn sc)
        {

            // ライフ２で使用するＹ４軸の描投画位置（UL）
            System.Drawing.PointF p = m_UiLife2.LifeConst.GetUL1();

            Color col = m_UiLife2.GetColor(sc);

            string name = m_UiLife2.GetSelectedColumnCaption(sc);

            Brush brush = new SolidBrush(col);

            SizeF sz = g.MeasureString(name, font);

            // Right-aligned to the X position of UL1, above the frame top.
            g.DrawString(name, font, brush, p.X - sz.Width, start.Y - sz.Height - 5);

        }

        // Y Caption
        private void DrawCaptionY(Graphics g, Color col, PointF start, PointF end, SelectedColumn[] sc, List<LifeRec> lifeRec)
        {

            // Y2軸（右側）
            if (sc[(int)XY.Y2] != SelectedColumn.NONE)
            {

                // Y2軸データ表示はMAXMIN値決定に影響しない。
                DrawGridH2(g, col, start, end, lifeRec);

                // The col argument colors the scale, while each caption uses its column's own
                // color. All extra axes are scaled from the same list.
                DrawCaptionY2(g, start, end, sc[(int)XY.Y2]);
            }


            //　Y3軸（右側）
            if (sc[(int)XY.Y3] != SelectedColumn.NONE)
            {

                // Y3 is checked after Y2; each extra axis is independent of the others.
                DrawGridH3(g, col, start, end, lifeRec);

                DrawCaptionY3(g, start, end, sc[(int)XY.Y3]);
            }

 
            //　Y4軸（左側）
            if (sc[(int)XY.Y4] != SelectedColumn.NONE)
            {

                // Y4 is drawn on the left, beside the Y1 scale.
                DrawGridH4(g, col, start, end, lifeRec);

                DrawCaptionY4(g, start, end, sc[(int)XY.Y4]);
            }



        }

        // Y Caption 2軸比較用
        private void DrawCaptionYEff(Graphics g, Color col, PointF start, PointF end, SelectedColumn[] sc, List<LifeRec> lifeRec)
        {


            // Draws the right scale from the compared list even when sc[Y2] is NONE, and labels it
            // with that entry.
            DrawGridH2Eff(g, col, start, end, lifeRec);

            DrawCaptionY2(g, start, end, sc[(int)XY.Y2]);

        }

        // 数値表示
        private void DrawVCenterStrData(Graphics g, Color color, PointF location, float data, string format)
        {

            // Labels use the shared 8-point Arial font.
            Brush brush = new SolidBrush(color);

            string val = data.ToString(format);
            SizeF sz = g.MeasureString(val, font);

            // Shifting left by half the measured width centres the text on location.X; its top is
            // at location.Y.
            float px = location.X - sz.Width / 2;

            g.DrawString(val, font, brush, px, location.Y);

        }

        // 数値表示
        private void DrawHCenterStrData(Graphics g, Color color, PointF location, float data, string format, bool lr)
        {

            Brush brush = new SolidBrush(color);

            string val = data.ToString(format);
            SizeF sz = g.MeasureString(val, font);

            // Centres the text vertically on location.Y.
            float py = location.Y - sz.Height / 2;

            float px;

            // base
            if (lr)
            {
                // With lr true the text's right edge ends 2 pixels left of location.X; for
                // example, a 30-pixel label at x 50 starts at 18. With lr false it starts at
                // location.X.
                px = location.X - sz.Width - 2;
            }
            else
            {
                px = location.X;
            }

            // 負の値は表示しない
            px = Math.Max(px, 0);

            g.DrawString(val, font, brush, px, py);

        }

        /// <summary>
        /// Picks the decimals from the size of the step, one more decimal for each tenfold smaller
        /// step: 0.5 gives "0.0", 0.05 gives "0.00", 0.000005 gives "0.000000". Steps of 0.9 and up
        /// show whole numbers.
        /// </summary>
        private string GetFormat(float div)
        {

            // Math.Abs applies the same rule to negative steps.
            float div2 = Math.Abs(div);

            if (div2 < 0.000009f)
            {
                return "0.000000";
            }
            else if (div2 < 0.00009f)
            {
                return "0.00000";
            }
            else if (div2 < 0.0009f)
            {
                return "0.0000";
            }
            else if (div2 < 0.009f)
            {
                return "0.000";
            }
            else if (div2 < 0.09f)
            {
                return "0.00";
            }
            else if (div2 < 0.9f)
            {
                return "0.0";
            }
            else if (div2 < 9f)
            {
                return "0";
            }
            
            return "0";
        }

        // 最小、最大を求める
        private void GetMinMaxX(List<LifeRec> lifeRec, out float min, out float max)
        {

            // 最小、最大を求める
            float lmin = float.MaxValue;
            // Linear scan for the smallest and largest XData. No minimum spread is enforced for X.
            // Because the scan starts from MaxValue/MinValue, an empty list would give min greater
            // than max, which the draw overloads rule out by requiring two records.
            float lmax = float.MinValue;
            for (int i = 0; i < lifeRec.Count; i++)
            {

                if (lifeRec[i].XData < lmin)
                {
                    lmin = lifeRec[i].XData;
                }

                if (lifeRec[i].XData > lmax)
                {
                    lmax = lifeRec[i].XData;
                }

            }

            min = lmin;
            max = lmax;

        }

        // 最小、最大を求める
        private void GetMinMaxY1(List<LifeRec> lifeRec, out float min, out float max)
        {

            // 最小、最大を求める
            float lmin = float.MaxValue;
            // Linear scan of Y1Data, starting from MaxValue/MinValue.
            float lmax = float.MinValue;
            for (int i = 0; i < lifeRec.Count; i++)
            {

                if (lifeRec[i].Y1Data < lmin)
                {
                    lmin = lifeRec[i].Y1Data;
                }

                if (lifeRec[i].Y1Data > lmax)
                {
                    lmax = lifeRec[i].Y1Data;
                }

            }

            // 差が小さければ調整する。
            if (Math.Abs(lmax - lmin) < RANG_MIN)
            {
                // Pads both sides by 0.01 when the spread is under 0.01, so a flat series still
                // hands GetUL a range of at least 0.02. Example: all values 5 gives 4.99..5.01.
                lmin -= RANG_MIN;
                lmax += RANG_MIN;
            }

            min = lmin;
            max = lmax;

        }

        // 最小、最大を求める
        private void GetMinMaxY2(List<LifeRec> lifeRec, out float min, out float max)
        {

            // 最小、最大を求める
            float lmin = float.MaxValue;
            // Same scan over Y2Data.
            float lmax = float.MinValue;
            for (int i = 0; i < lifeRec.Count; i++)
            {

                if (lifeRec[i].Y2Data < lmin)
                {
                    lmin = lifeRec[i].Y2Data;
                }

                if (lifeRec[i].Y2Data > lmax)
                {
                    lmax = lifeRec[i].Y2Data;
                }

            }

            // 差が小さければ調整する。
            if (Math.Abs(lmax - lmin) < RANG_MIN)
            {
                // Same 0.01 padding for Y2.
                lmin -= RANG_MIN;
                lmax += RANG_MIN;
            }

            min = lmin;
            max = lmax;

        }

        #region y3軸

        // 最小、最大を求める
        private void GetMinMaxY3(List<LifeRec> lifeRec, out float min, out float max)
        {

            // 最小、最大を求める
            float lmin = float.MaxValue;
            // Same scan over Y3Data.
            float lmax = float.MinValue;
            for (int i = 0; i < lifeRec.Count; i++)
            {

                if (lifeRec[i].Y3Data < lmin)
                {
                    lmin = lifeRec[i].Y3Data;
                }

                if (lifeRec[i].Y3Data > lmax)
                {
                    lmax = lifeRec[i].Y3Data;
                }

            }

            // 差が小さければ調整する。
            if (Math.Abs(lmax - lmin) < RANG_MIN)
            {
                // Same 0.01 padding for Y3.
                lmin -= RANG_MIN;
                lmax += RANG_MIN;
            }

            min = lmin;
            max = lmax;

        }

        #endregion

        #region Ｙ４軸

        // 最小、最大を求める
        private void GetMinMaxY4(List<LifeRec> lifeRec, out float min, out float max)
        {

            // 最小、最大を求める
            float lmin = float.MaxValue;
            // Same scan over Y4Data.
            float lmax = float.MinValue;
            for (int i = 0; i < lifeRec.Count; i++)
            {

                if (lifeRec[i].Y4Data < lmin)
                {
                    lmin = lifeRec[i].Y4Data;
                }

                if (lifeRec[i].Y4Data > lmax)
                {
                    lmax = lifeRec[i].Y4Data;
                }

            }

            // 差が小さければ調整する。
            if (Math.Abs(lmax - lmin) < RANG_MIN)
            {
                // Same 0.01 padding for Y4.
                lmin -= RANG_MIN;
                lmax += RANG_MIN;
            }

            min = lmin;
            max = lmax;

        }

        #endregion
        
        // カスタム設定へ、Ｘ軸情報を再設定
        private void SetLineCustomDataX()
        {

            // カスタム設定(Ｙ)へ記録（X)
            LineCustomData a = m_UiLife2.GetLineCustomData(m_selectedColumn[(int)XY.X]);

            // Only an auto X setting is updated, with the range and step of the last draw, and its
            // AxisScaleMode is cleared. A fixed setting is left alone.
            if (a.IsAutoRange == RangeMode.RM_AUTO)
            {
                a.AxisMin = m_xmin;
                a.AxisMax = m_xmax;
                a.AxisScaleInterval = m_xdiv;
                a.AxisScaleMode = false;
            }


        }

        // カスタム設定へ、Ｙ１軸情報を再設定
        private void SetLineCustomDataY1(bool setfix)
        {

            // Returns quietly when no draw or mask call has stored a selection yet. A Y1 zoom or
            // shift before the first draw then changes the fields but records nothing.
            if (m_selectedColumn == null)
            {
                return;
            }

            // カスタム設定(Ｙ)へ記録
            LineCustomData dataY = m_UiLife2.GetLineCustomData(m_selectedColumn[(int)XY.Y]);

            // setfix true, used by the zoom and shift methods, forces RM_FIX and stores the
            // current range. false, used after a draw, refreshes only auto settings, so a fixed
            // range is never replaced by computed values.
            if (setfix)
            {
                dataY.IsAutoRange = RangeMode.RM_FIX;
                dataY.AxisMin = m_y1min;
                dataY.AxisMax = m_y1max;
                dataY.AxisScaleInterval = m_y1div;
                dataY.AxisScaleMode = false;
            }
            else
            {

                if (dataY.IsAutoRange == RangeMode.RM_AUTO)
                {
                    dataY.AxisMin = m_y1min;
                    dataY.AxisMax = m_y1max;
                    dataY.AxisScaleInterval = m_y1div;
                    dataY.AxisScaleMode = false;
                }
            }
        }

        // カスタム設定へ、Ｙ２軸情報を再設定
        private void SetLineCustomDataY2(bool setfix)
        {

            // Same guard as Y1: nothing is stored until a selection exists.
            if (m_selectedColumn == null)
            {
                return;
            }

            // カスタム設定(Ｙ２)へ記録
            LineCustomData dataY = m_UiLife2.GetLineCustomData(m_selectedColumn[(int)XY.Y2]);

            // Same two modes as SetLineCustomDataY1, applied to the Y2 column.
            if (setfix)
            {
                dataY.IsAutoRange = RangeMode.RM_FIX;
                dataY.AxisMin = m_y2min;
                dataY.AxisMax = m_y2max;
                dataY.AxisScaleInterval = m_y2div;
                dataY.AxisScaleMode = false;
            }
            else
            {

                if (dataY.IsAutoRange == RangeMode.RM_AUTO)
                {
                    dataY.AxisMin = m_y2min;
                    dataY.AxisMax = m_y2max;
                    dataY.AxisScaleInterval = m_y2div;
                    dataY.AxisScaleMode = false;
                }
            }
        }

        #region Ｙ３軸

        // カスタム設定へ、Ｙ３軸情報を再設定
        private void SetLineCustomDataY3(bool setfix)
        {

            // カスタム設定(Ｙ３)へ記録
            LineCustomData dataY = m_UiLife2.GetLineCustomData(m_selectedColumn[(int)XY.Y3]);

            // Same rule as Y1 for the Y3 column. m_selectedColumn is indexed with no guard, so a
            // draw or mask call must have stored the selection first.
            if (setfix)
            {
                dataY.IsAutoRange = RangeMode.RM_FIX;
                dataY.AxisMin = m_y3min;
                dataY.AxisMax = m_y3max;
                dataY.AxisScaleInterval = m_y3div;
                dataY.AxisScaleMode = false;
            }
            else
            {
                if (dataY.IsAutoRange == RangeMode.RM_AUTO)
                {
                    dataY.AxisMin = m_y3min;
                    dataY.AxisMax = m_y3max;
                    dataY.AxisScaleInterval = m_y3div;
                    dataY.AxisScaleMode = false;
                }
            }
        }

        #endregion

        #region Ｙ４軸

        // カスタム設定へ、Ｙ４軸情報を再設定
        private void SetLineCustomDataY4(bool setfix)
        {

            // カスタム設定(Ｙ４)へ記録
            LineCustomData dataY = m_UiLife2.GetLineCustomData(m_selectedColumn[(int)XY.Y4]);

            // Same rule for the Y4 column, with the same need for a stored selection.
            if (setfix)
            {
                dataY.IsAutoRange = RangeMode.RM_FIX;
                dataY.AxisMin = m_y4min;
                dataY.AxisMax = m_y4max;
                dataY.AxisScaleInterval = m_y4div;
                dataY.AxisScaleMode = false;
            }
            else
            {
                if (dataY.IsAutoRange == RangeMode.RM_AUTO)
                {
                    dataY.AxisMin = m_y4min;
                    dataY.AxisMax = m_y4max;
                    dataY.AxisScaleInterval = m_y4div;
                    dataY.AxisScaleMode = false;
                }
            }
        }

        #endregion

        // カスタム設定を、Ｘ軸情報読込
        protected void GetLineCustomDataX()
        {

            // カスタム設定(Ｘ)読込
            LineCustomData dataX = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[CUSTOM_DATA_X];

            // Reads the X setting from the fixed slot CUSTOM_DATA_X of the profile's custom list,
            // not from the selected X column that SetLineCustomDataX writes to. Auto is assumed
            // first and turned off only for RM_FIX, whose min, max and step are copied into the X
            // fields.
            m_xauto = true;
            if (dataX.IsAutoRange == RangeMode.RM_FIX)
            {
                m_xauto = false;
                m_xmin = dataX.AxisMin;
                m_xmax = dataX.AxisMax;
                m_xdiv = dataX.AxisScaleInterval;
                dataX.AxisScaleMode = false;
            }


        }

        // カスタム設定を、Ｙ１軸情報読込
        protected void GetLineCustomDataY1()
        {

            // カスタム設定(Ｙ)読込
            LineCustomData dataY = m_UiLife2.GetLineCustomData(m_selectedColumn[(int)XY.Y]);

            // Reads the setting of the selected Y column. RM_FIX copies its range into the Y1
            // fields for DrawGridH to draw; any other mode leaves the fields for the auto draw to
            // overwrite.
            m_y1auto = true;
            if (dataY.IsAutoRange == RangeMode.RM_FIX)
            {
                m_y1auto = false;
                m_y1min = dataY.AxisMin;
                m_y1max = dataY.AxisMax;
                m_y1div = dataY.AxisScaleInterval;
                dataY.AxisScaleMode = false;
            }
        }
        #endregion


        /// <summary>
        /// Converts a pixel back to data values by inverting pixel = value * a + b for X and Y1,
        /// using the coefficients from the last grid draw. Example: with m_xa 2 and m_xb 50, pixel
        /// 70 gives 10.
        /// </summary>
        public System.Drawing.PointF GetValue(System.Drawing.Point p)
        {

            System.Drawing.PointF f = new System.Drawing.PointF();

            // Before any grid draw the coefficients are 0, so this float division yields infinity
            // or NaN instead of throwing.
            f.X = (p.X - m_xb) / m_xa;
            f.Y = (p.Y - m_y1b) / m_y1a;

            return f;
        }

        /// <summary>
        /// Forward mapping from data values to pixels with the same coefficients.
        /// </summary>
        public System.Drawing.Point GetPoint(System.Drawing.PointF val)
        {

            System.Drawing.Point p = new System.Drawing.Point();

            // The cast to int truncates toward zero, so 10.7 becomes 10, not 11.
            p.X = (int)(val.X * m_xa + m_xb);
            p.Y = (int)(val.Y * m_y1a + m_y1b);

            return p;
        }


        /// <summary>
        /// X-only inverse mapping, the same formula as the X part of GetValue(Point).
        /// </summary>
        public float GetValue(int x)
        {

            return (x - m_xb) / m_xa;

        }

        /// <summary>
        /// X-only forward mapping, truncated to int like GetPoint(PointF).
        /// </summary>
        public int GetPoint(float p)
        {
            int x = (int)(p * m_xa + m_xb);
            return x;
        }


        #region プロパティ

        /// <summary>
        /// Corners of the last outlined frame, as stored by DrawFlame.
        /// </summary>
        public PointF FrameStart
        {
            get { return m_FrameStart; }
        }

        public PointF FrameEnd
        {
            get { return m_FrameEnd; }
        }

        /// <summary>
        /// Read-only views of the range state. They reflect whichever came last: a draw, a
        /// fixed-setting load, a zoom or a shift.
        /// </summary>
        public float xmin
        {
            get { return m_xmin; }
        }
        public float xmax
        {
            get { return m_xmax; }
        }
        public float xdiv
        {
            get { return m_xdiv; }
        }
        public float y1min
        {
            get { return m_y1min; }
        }

        public float y1max
        {
            get { return m_y1max; }
        }

        public float y1div
        {
            get { return m_y1div; }
        }

        public float y2min
        {
            get { return m_y2min; }
        }

        public float y2max
        {
            get { return m_y2max; }
        }

        public float y2div
        {
            get { return m_y2div; }
        }

        public float y3min
        {
            get { return m_y3min; }
        }

        public float y3max
        {
            get { return m_y3max; }
        }

        public float y3div
        {
            get { return m_y3div; }
        }

        public float y4min
        {
            get { return m_y4min; }
        }

        public float y4max
        {
            get { return m_y4max; }
        }

        public float y4div
        {
            get { return m_y4div; }
        }

        /// <summary>
        /// Mapping coefficients from the last grid draw of each axis, in the form pixel = value * a
        /// + b.
        /// </summary>
        public float xa
        {
            get { return m_xa; }
        }

        public float xb
        {
            get { return m_xb; }
        }

        public float y1a
        {
            get { return m_y1a; }
        }

        public float y1b
        {
            get { return m_y1b; }
        }

        public float y2a
        {
            get { return m_y2a; }
        }

        public float y2b
        {
            get { return m_y2b; }
        }

        public float y3a
        {
            get { return m_y3a; }
        }

        public float y3b
        {
            get { return m_y3b; }
        }

        public float y4a
        {
            get { return m_y4a; }
        }

        public float y4b
        {
            get { return m_y4b; }
        }
        #endregion

        #region 定数

        /// <summary>
        /// Lower limit for a zoom step, and also the minimum data spread below which the Y ranges
        /// are padded; zoom refuses steps at or below it.
        /// </summary>
        private const float RANG_MIN = (float)0.01;
        /// <summary>
        /// Upper limit: zoom refuses steps of 100 or more.
        /// </summary>
        private const float RANG_MAX = (float)100;

        // カスタム設定一覧でのＸ軸の位置
        private const int CUSTOM_DATA_X = 19;

        #endregion

    }
}
