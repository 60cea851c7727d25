/*
 * Draws a movable text comment on a graph and lets the user edit it from a context menu. It
 * measures its text in the current font, then takes its position from the comment plotter and the
 * drawing-area size from `AllSize`. Setting `Text` or `FontSize` calls `Resize`, which re-measures
 * the text and re-reads the point, so those changes re-place the label. The plotter must be
 * non-null when constructing, because the constructor and `Resize` both use it. The font-size
 * combo in the menu writes back through `FontSize`.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BxGraphViewer2.DrawingEngine.Item
{
    /// <summary>
    /// CGraphComment の概要の説明です。
    /// </summary>
    /// 
    public class CGraphComment
    {
        /// <summary>
        /// Supplies the comment's position and the area bounds on every `Resize`.
        /// </summary>
        protected BxGraphViewer2.DrawingEngine.Plotter.CCommentPlotter _Plotter;

        protected PointF _MyPoint;
        protected SizeF _MySize;

        /// <summary>
        /// Bounds that the X and Y setters clamp against; it is refreshed only by `Resize` and by
        /// `Clone`.
        /// </summary>
        protected SizeF _AreaSize;

        protected string _Text;
        protected int _FontSize;
        protected Color _FontColor;
        protected string _FontName;

        protected bool _Selected;

        public static string MenuItemRemove = "Remove";
        public static string MenuItemEdit = "Edit";
        public static string MenuItemFontSize = "FontSize";
        public static string MenuItemFontSizeCombo = "FontSizeCombo";
        /// <summary>
        /// These are the choices shown in the font-size combo; a current size outside this list
        /// leaves the combo with nothing selected.
        /// </summary>
        public static string[] FontSizeList = new string[]{"8","10","12","14","16","18","20"};

        public virtual string Text
        {
            get { return _Text; }
            set { _Text = value; Resize(); }
        }

        public virtual bool Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }

        public string sFontSize
        {
            get { return _FontSize.ToString(); }
            // Goes through `FontSize`, so it also triggers `Resize`; `int.Parse` throws on text
            // that is not an integer.
            set { FontSize = int.Parse(value); }
        }

        public virtual float X
        {
            get { return _MyPoint.X; }
            // The right edge is checked before the left. Example: with area width 500 and comment
            // width 60, 470 gives x2 530 > 500, so X becomes 440; -10 becomes 0; 100 stays 100. A
            // comment wider than the area ends up at a negative X.
            set
            {
                float x1 = value;
                float x2 = x1 + _MySize.Width;

                if (_AreaSize.Width < x2)
                {
                    _MyPoint.X = _AreaSize.Width - _MySize.Width;
                }
                else
                {
                    if (0.0 > x1)
                    {
                        _MyPoint.X = 0;
                    }
                    else
                    {
                        _MyPoint.X = x1;
                    }
                }
            }
        }

        public virtual float Y
        {
            get { return _MyPoint.Y; }
            // Uses the same clamping as X, with heights: the bottom edge is checked first, then
            // negative values become 0.
            set
            {
                float y1 = value;
                float y2 = y1 + _MySize.Height;

                if (_AreaSize.Height < y2)
                {
                    _MyPoint.Y = _AreaSize.Height - _MySize.Height;
                }
                else
                {
                    if (0.0 > y1)
                    {
                        _MyPoint.Y = 0;
                    }
                    else
                    {
                        _MyPoint.Y = value;
                    }
                }
            }
        }

        public virtual float Width
        {
            get { return _MySize.Width; }
            // The next `Resize` overwrites this with the measured text size.
            set { _MySize.Width = value; }
        }

        public virtual float Height
        {
            get { return _MySize.Height; }
            set { _MySize.Height = value; }
        }

        public int FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; Resize(); }
        }

        public virtual Color FontColor
        {
            get { return _FontColor; }
            set { _FontColor = value; }
        }

        public virtual SizeF PicSize
        {
            get { return _AreaSize; }
        }

		public CGraphComment( BxGraphViewer2.DrawingEngine.Plotter.CCommentPlotter plotter, Color color)
        {
            _Plotter = plotter;

            _AreaSize = plotter.AllSize;

            _MyPoint.X = 0;
            _MyPoint.Y = 0;
            _MySize.Height = 0;
            _MySize.Width = 0;

            _Text = "Comment";

            _FontSize = 8;
            _FontName = "Arial";
            _FontColor = color;

            Resize();
        }

        /// <summary>
        /// Replaces both the size and the point, so any earlier X/Y assignment is lost in favour of
        /// what the plotter returns for this comment.
        /// </summary>
        public virtual void Resize()
        {
            _MySize = TextRenderer.MeasureText(_Text, new Font(_FontName, _FontSize));

            _MyPoint = _Plotter.GetPoint(this);
            _AreaSize = _Plotter.AllSize;
        }

        /// <summary>
        /// Draws the text with its top-left corner at the stored point; the red selection frame
        /// uses the last measured size.
        /// </summary>
        public virtual void Draw(Graphics g)
        {
            float x = _MyPoint.X;
            float y = _MyPoint.Y;

            Font fon = new Font(_FontName, _FontSize);
            Brush bs = new SolidBrush(_FontColor);
            g.DrawString(_Text , fon, bs, x, y);

            if (_Selected)
            {
                Pen pen2 = new Pen(Color.Red);
                g.DrawRectangle(pen2, x, y, _MySize.Width, _MySize.Height);
                pen2.Dispose();
            }

            bs.Dispose();
        }

        /// <summary>
        /// Both bounds are inclusive. Example: at (10,5) with size 60x14, the point (70,19) counts
        /// as inside, while (71,19) does not.
        /// </summary>
        public virtual bool IsInner(Point p)
        {
            float my_x1, my_y1, my_x2, my_y2;
            bool result = false;

            result = false;

            my_x1 = _MyPoint.X;
            my_x2 = my_x1 + _MySize.Width;

            my_y1 = _MyPoint.Y;
            my_y2 = my_y1 + _MySize.Height;

            if((my_x1 <= (int)p.X) && ((int)p.X <= my_x2))
            {			
                if ((my_y1 <= (int)p.Y) && ((int)p.Y <= my_y2))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// The constructor already runs `Resize` with the default "Comment" text; the field copies
        /// that follow overwrite that result, so the clone keeps this comment's point and size
        /// exactly.
        /// </summary>
        public object Clone()
        {
			CGraphComment comment = new CGraphComment(_Plotter , _FontColor);

            comment._MyPoint  = this._MyPoint;
            comment._MySize   = this._MySize;
            comment._AreaSize = this._AreaSize;
            comment._Selected = this._Selected;
            comment._Text     = this._Text;
            comment._FontSize = this._FontSize;
            comment._FontName = this._FontName;

            return comment;
        }

        /// <summary>
        /// Each item carries this comment in `Tag` and one of the static menu names in `Name`, so a
        /// handler can find both the comment and the chosen command.
        /// </summary>
        public ContextMenuStrip GetContextMenu()
        {
            ContextMenuStrip strip = null;
            ToolStripMenuItem item = null;
            ToolStripComboBox combo = null;

            strip = new ContextMenuStrip();
            strip.Tag = this;

            //「Edit」
            item = new ToolStripMenuItem(DrawingEngine.STR_MENU_COMMENT_EDIT);
            item.Tag = this;
            item.Name = CGraphComment.MenuItemEdit;
            strip.Items.Add(item);

            //「Font Size」
            item = new ToolStripMenuItem(DrawingEngine.STR_MENU_COMMENT_FONT_SIZE);
            item.Tag = this;
            item.Name = CGraphComment.MenuItemFontSize;

            //「Font Size Combo」
            combo = new ToolStripComboBox();
            combo.Tag = this;
            combo.Name = CGraphComment.MenuItemFontSizeCombo;
            combo.Items.AddRange(CGraphComment.FontSizeList);
            combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            // The current size is preselected before the event handler is attached, so this
            // selection does not fire the handler.
            foreach(string val in combo.Items)
            {
                if(val == this.FontSize.ToString())
                {
                    combo.SelectedItem = val;
                    break;
                }
            }

            combo.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);

            item.DropDownItems.Add(combo);
            strip.Items.Add(item);

            //区切り
            strip.Items.Add(new ToolStripSeparator());

            //「Remove」
            item = new ToolStripMenuItem(DrawingEngine.STR_MENU_COMMENT_REMOVE);
            item.Tag  = this;
            item.Name = CGraphComment.MenuItemRemove;
            strip.Items.Add(item);

            return strip;
        }

        /// <summary>
        /// Parses the chosen list string and assigns `FontSize`, which re-measures and re-places
        /// the comment.
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox comb = (ToolStripComboBox)sender;
            int val = int.Parse((string)comb.SelectedItem);

            this.FontSize = val;
        }

        /// <summary>
        /// Does not call `Resize`, so size, point and area bounds stay from the previous plotter
        /// until the next `Resize`.
        /// </summary>
        public void ChangeCommentPlotter(BxGraphViewer2.DrawingEngine.Plotter.CCommentPlotter plotter)
        {
            _Plotter = plotter;
        }
    }
}
