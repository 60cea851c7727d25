/*
 * Keeps the list of text comments drawn on a graph and mirrors it in a BindingSource once
 * RefreshBindingSource has supplied one, so a bound grid edits the same objects that are painted.
 * AddComment and DellComment change both lists and redraw through DrawCommentLayer. Mouse handling
 * selects the topmost comment under the cursor with SetCurrentComment, then moves it with
 * MoveGraphObjects, and Mouse_Up resets each comment with ClearIsInner. The resize and position
 * methods apply one operation to every comment and, when overlap info was given, to both of its
 * nodes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace BxGraphViewer.Life
{
    class LifeComment
    {
        IUiBase m_UiLife2;
        List<GraphComent> gc;
        /// <summary>
        /// Null until RefreshBindingSource supplies one; after that, AddComment and DellComment
        /// keep it in step with gc.
        /// </summary>
        BindingSource bsComment;
        GraphComent currentComment;
        /// <summary>
        /// Set only by the second constructor and otherwise null, which the position methods check
        /// before walking it.
        /// </summary>
        readonly List<OverLapInfo> m_OverLapInfo;
        /// <summary>
        /// The font size handed to each new comment. AddComment refreshes it from the newest
        /// comment, so the value carries over even after DellComment empties the list.
        /// </summary>
        int commentFontSize = 10;

        internal LifeComment(IUiBase uiLife2)
        {
            m_UiLife2 = uiLife2;
            gc = new List<GraphComent>();
        }
        internal LifeComment(IUiBase uiLife2, List<OverLapInfo> overLapInfo)
        {
            m_UiLife2 = uiLife2;
            gc = new List<GraphComent>();
            m_OverLapInfo = overLapInfo;
        }

        /// <summary>
        /// Refills b1 with the same comment instances held in gc and remembers it, so later edits
        /// made through a bound grid change the drawn comments directly.
        /// </summary>
        internal void RefreshBindingSource(BindingSource b1)
        {
            bsComment = b1;
            b1.Clear();
            for (int i = 0; i < gc.Count; i++)
            {
                b1.Add(gc[i]);
            }
            b1.ResetBindings(false);
        }

        internal void AddComment(Graphics g, Size size)
        {
            // For example, if the newest comment's Size is "12", the new comment also gets "12";
            // with an empty list, the last remembered value (10 at first) is used. int.Parse
            // throws if Size is not an integer string.
            if (this.gc.Count != 0)
            {
                commentFontSize = int.Parse(gc[gc.Count - 1].Size);
            }
            var _new = new GraphComent(size);
            _new.Size = commentFontSize.ToString();
            if (bsComment != null)
            {
                bsComment.Add(_new);
                bsComment.ResetBindings(false);
            }
            gc.Add(_new);
            this.DrawCommentLayer(g, size);
        }
        internal void DellComment(Graphics g, Size size)
        {
            if (bsComment != null)
            {
                bsComment.Clear();
                bsComment.ResetBindings(false);
            }
            gc.Clear();
            this.DrawCommentLayer(g, size);
        }

        internal void DrawCommentLayer(Graphics g, Size size)
        {
            DrawCommentLayer(g, size, false);
        }
        internal void DrawCommentLayer(Graphics buffLayer, Size size, bool x)
        {
            foreach (var gc1 in this.gc)
            {
                gc1.Draw(buffLayer, size);
            }
        }

        internal bool SetCurrentComment(MouseEventArgs e, Point location)
        {
            // Converts the click to coordinates relative to location: a click at (150, 80) with
            // location (50, 30) tests the point (100, 50).
            var mouse = new Point(e.X - location.X, e.Y - location.Y);
            currentComment = null;
            // The selection is cleared first so that a miss deselects. The scan then runs from the
            // newest comment backwards, so the one added last wins where comments overlap.
            for (var i = gc.Count - 1; i >= 0; i--)
            {
                if (gc[i].IsInner(mouse))
                {
                    this.currentComment = gc[i];
                    return true;
                }
            }
            return false;
        }
        internal void DrawCurrentCommentRect(Graphics commentLayer)
        {
            if (this.currentComment != null)
            {
                this.currentComment.DrawRect(commentLayer);
            }
        }
        internal void MoveGraphObjects(MouseEventArgs e, Graphics commentLayer, Point location)
        {
            if (currentComment != null)
            {
                // X and Y are stored as strings of the relative position, using the same offset as
                // the hit test.
                currentComment.X = (e.X - location.X).ToString();
                currentComment.Y = (e.Y - location.Y).ToString();
                DrawCurrentCommentRect(commentLayer);
            }
        }

        /// <summary>
        /// Works like the other overload, but when nothing is selected it moves the passed comment
        /// instead.
        /// </summary>
        internal void MoveGraphObjects(MouseEventArgs e, Graphics commentLayer, Point location, GraphComent com)
        {
            if (currentComment != null)
            {
                currentComment.X = (e.X - location.X).ToString();
                currentComment.Y = (e.Y - location.Y).ToString();
                DrawCurrentCommentRect(commentLayer);
            }
            else if (com != null)
            {
                com.X = (e.X - location.X).ToString();
                com.Y = (e.Y - location.Y).ToString();
                DrawCurrentCommentRect(commentLayer);
            }
        }

        /// <summary>
        /// Calls ClearIsInner on every comment; currentComment itself stays selected.
        /// </summary>
        internal void Mouse_Up()
        {
            foreach (GraphComent item in gc)
            {
                item.ClearIsInner();
            }
        }

        /// <summary>
        /// Gives every comment and both nodes of each overlap entry the new picture size. The null
        /// check covers objects built with the constructor that takes no overlap info.
        /// </summary>
        internal void ReSize(Size size)
        {
            foreach (var comment in this.gc)
            {
                comment.PicSize = size;
            }
            if (m_OverLapInfo != null)
            {
                foreach (var overLap in this.m_OverLapInfo)
                {
                    overLap.Node1.PicSize = size;
                    overLap.Node2.PicSize = size;
                }
            }
        }
        /// <summary>
        /// CalcPosition, MovePosition, SavePosition and LoadPosition each apply one call to the
        /// same set: all comments plus Node1 and Node2 of every overlap entry. SavePosition calls
        /// SavePoint and LoadPosition calls ResetPoint.
        /// </summary>
        internal void CalcPosition(BaseDraw baseDraw)
        {
            foreach (var comment in this.gc)
            {
                comment.SetCalc2Value(baseDraw);
            }
            if (m_OverLapInfo != null)
            {
                foreach (var overLap in this.m_OverLapInfo)
                {
                    overLap.Node1.SetCalc2Value(baseDraw);
                    overLap.Node2.SetCalc2Value(baseDraw);
                }
            }
        }
        internal void MovePosition(BaseDraw baseDraw)
        {
            foreach (var comment in this.gc)
            {
                comment.SetCalc2Point(baseDraw);
            }
            if (m_OverLapInfo != null)
            {
                foreach (var overLap in this.m_OverLapInfo)
                {
                    overLap.Node1.SetCalc2Point(baseDraw);
                    overLap.Node2.SetCalc2Point(baseDraw);
                }
            }
        }
        internal void SavePosition()
        {
            foreach (var comment in this.gc)
            {
                comment.SavePoint();
            }
            if (m_OverLapInfo != null)
            {
                foreach (var overLap in this.m_OverLapInfo)
                {
                    overLap.Node1.SavePoint();
                    overLap.Node2.SavePoint();
                }
            }
        }
        internal void LoadPosition()
        {
            foreach (var comment in this.gc)
            {
                comment.ResetPoint();
            }
            if (m_OverLapInfo != null)
            {
                foreach (var overLap in this.m_OverLapInfo)
                {
                    overLap.Node1.ResetPoint();
                    overLap.Node2.ResetPoint();
                }
            }
        }
    }
}
