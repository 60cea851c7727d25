/*
 * Prints a report one page at a time from PrintPageEventArgs. Page 1 holds a graph drawn from the
 * canvas in its upper part, with table rows in two text columns below it; later pages fill both
 * columns from the top. Init must run before the first page: it resets the progress counters,
 * records the print time and builds the DataSet through the subclass. The fields _TableName,
 * _RowCount and _ColumnCount carry the print position from one column and page to the next, and
 * subclasses supply the table names and data. CReportPrinterLife supplies one general table.
 */
using System.Drawing;
using System.Security;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using System;
using BxGraphViewer2.DrawingEngine;

namespace BxGraphViewer2.Svc.Printer
{
    /// <summary>
    /// An instance can be reused for several print runs, because PrintPage calls Init again after
    /// the last page. Dispose uses the canvas and manager passed to Init, so it must come after
    /// Init.
    /// </summary>
    public abstract class AReportPrinter : IReportPrinter, IDisposable
    {
        #region メンバー

        /// <summary>
        /// These three helpers are created once in the constructor and reused for every page; each
        /// keeps only its own font.
        /// </summary>
        protected CReportHeaderFooter _HeaderFooter;
        protected CReportDocument _Document;
        protected CReportGraph _Graph;

        #region プログレスパラメータ
        /// <summary>
        /// This is the page number shown in the footer; the value 1 makes PrintPage draw the graph
        /// page.
        /// </summary>
        protected int _PageNo = 0;
        /// <summary>
        /// Index of the next row to print in the current table. It is kept across columns and pages
        /// so a table continues where it stopped, and 0 also means the table's title is still to be
        /// printed.
        /// </summary>
        protected int _RowCount = 0;
        /// <summary>
        /// 0 selects the left text column and 1 the right one; NextPrint ends the page once the
        /// count reaches 2.
        /// </summary>
        protected int _ColumnCount = 0;
        /// <summary>
        /// An empty string means no table remains to print.
        /// </summary>
        protected string _TableName = "";
        /// <summary>
        /// PrintPage1 treats an empty name, or a name missing from the DataSet, as nothing to
        /// print.
        /// </summary>
        protected abstract string GetFirstTableName();
        /// <summary>
        /// Called after each column. Returning the same name continues that table, and returning ""
        /// ends the report.
        /// </summary>
        protected abstract string GetNextTableName(string nowTableName);
        #endregion // プログレスパラメータ
        /// <summary>
        /// Captured in Init so that every page of one run shows the same time in its header.
        /// </summary>
        private DateTime _PrintTime;
        private bool _GrayScale;
        public bool GrayScale { set { _GrayScale = value; } get { return _GrayScale; } }

        protected WaveManager.IWaveManager _Manager;
        protected CCanvas _Canvas;
        
        protected CGVSvc _Svc;
        /// <summary>
        /// Built in Init; tables are looked up by the names that GetFirstTableName and
        /// GetNextTableName return.
        /// </summary>
        protected DataSet _DataSet;
        protected abstract DataSet CreateDataSet();

        #endregion // メンバー

        #region コンストラクタ
        public AReportPrinter()
        {
            _HeaderFooter = new CReportHeaderFooter();
            _Document = new CReportDocument();
            _Graph = new CReportGraph();
        }
        #endregion // コンストラクタ

        #region メソッド

        #region I/F
        /// <summary>
        /// Resets the progress so the next page printed is page 1, and rebuilds the DataSet from
        /// the current service state on every call.
        /// </summary>
        public void Init(CGVSvc svc, CCanvas canvas, WaveManager.IWaveManager mng)
        {
            _PageNo = 1;
            _RowCount = 0;
            _ColumnCount = 0;

            _PrintTime = System.DateTime.Now;

            _Svc = svc;
            _Canvas = canvas;
            _Manager = mng;

            // This runs last because CreateDataSet implementations read _Svc, which must already
            // be set.
            _DataSet = CreateDataSet();
        }
        /// <summary>
        /// Handles one page: the header and footer are drawn on every page before the body.
        /// </summary>
        public void Print(PrintPageEventArgs e)
        {
            CReportPage page = new CReportPage(e, _GrayScale);

            _HeaderFooter.Print(page, _PrintTime, _PageNo);

            PrintPage(page);
        }
        /// <summary>
        /// Disposes the canvas and calls Init on the manager, then drops both references.
        /// </summary>
        public void Dispose()
        {
            _Canvas.Dispose();
            _Canvas = null;

            _Manager.Init();
            _Manager = null;

        }
        #endregion // I/F
        /// <summary>
        /// 次に印刷する対象を設定する
        /// </summary>
        /// <param name="nextPage"></param>
        /// <param name="hasMorePage"></param>
        private void NextPrint(ref bool nextPage, ref bool hasMorePage)
        {
            // With CReportPrinterLife the name stays the same until every row of the table is
            // printed.
            _TableName = GetNextTableName(_TableName);

            _ColumnCount++;

            // カラムが２以上になったら次のページ
            if (2 > _ColumnCount)
            {
                // Fewer than two columns are used, so the right column of the same page comes
                // next.
                nextPage = false;
                hasMorePage = false;
            }
            else
            {
                // Both columns are used, so the page ends and another page is requested.
                nextPage = true;
                hasMorePage = true;
            }
            // これ以上テーブルがない場合は次のページで終了
            if ("" == _TableName)
            {
                // This check comes last, so it overrides the column case and the report ends on
                // this page even if the right column is unused. Example: a 50-row table whose left
                // column holds 30 rows keeps its name and moves to column 1. The right column then
                // prints rows 30 to 49, the name becomes "", and printing stops with HasMorePages
                // false.
                nextPage = true;
                hasMorePage = false;
            }
        }

        /// <summary>
        /// Matches the PrintPageEventHandler signature and forwards to Print.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Print(e);
        }

        private void PrintPage(CReportPage page)
        {
            if (1 == _PageNo)
            {
                PrintPage1(page);
            }
            else
            {
                PrintPage2(page);
            }
            // After the last page, Init is called with the same service, canvas and manager. This
            // resets the page number, counters, print time and DataSet for the next run.
            if (false == page.Args.HasMorePages)
            {
                Init(_Svc, _Canvas, _Manager);
            }
        }


        private void PrintPage1(CReportPage page)
        {
            Point endPos;    // ドキュメントの描画終了位置
            Point nextPos;

            #region 初期化

            bool nextPage = false;
            bool hasMorePage = false;

            #region プログレスパラメータ
            // The row index starts at 0 so the first table begins with its title.
            _RowCount = 0;
            #endregion // プログレスパラメータ
            #endregion // 初期化

            #region グラフ印刷
            // グラフを印刷し
            endPos = PrintGraph(page);
            #endregion // グラフ印刷

            #region 文書印刷
            _TableName = GetFirstTableName();

            // 印刷すべきテーブル名がなければ終了する
            if ("" == _TableName || null == _DataSet.Tables[_TableName])
            {
                // With no table, the page keeps only the header, footer and graph, and _PageNo and
                // HasMorePages are left unchanged.
                return;
            }

            _ColumnCount = 0;
            while( false == nextPage )
            {
                if (0 == _ColumnCount)
                {
                    nextPos = page.Document1StartPos;
                }
                else
                {
                    nextPos = page.Document2StartPos;
                }
                // On page 1 both columns start just below the graph, at the Y that PrintGraph
                // returned, not at the top of the text area.
                nextPos.Y = endPos.Y;

                nextPos = PrintDocument(page, nextPos, _DataSet.Tables[_TableName], _TableName);

                NextPrint(ref nextPage, ref hasMorePage);
            }
            #endregion // 文章印刷

            _PageNo++;
            // Set only after the loop, so the framework calls Print again for another page while
            // rows remain.
            page.Args.HasMorePages = hasMorePage;
        }

        /// <summary>
        /// ページ2以降を印刷
        /// </summary>
        /// <param name="page"></param>
        private void PrintPage2(CReportPage page)
        {
            Point startPos;    // ドキュメントの描画開始位置
            bool nextPage = false;
            bool hasMorePage = false;

            #region 初期化
            // Continues _TableName from the _RowCount left by the previous page. Both columns
            // start at the top of the text area because no graph is drawn here.
            _ColumnCount = 0;
            #endregion // 初期化

            while (false == nextPage)
            {
                if (0 == _ColumnCount )
                {
                    startPos = page.Document1StartPos;
                }
                else
                {
                    startPos = page.Document2StartPos;
                }
                startPos = PrintDocument(page, startPos, _DataSet.Tables[_TableName], _TableName);

                NextPrint(ref nextPage, ref hasMorePage);
            }

            _PageNo++;
            page.Args.HasMorePages = hasMorePage;
        }

        private Point PrintGraph(CReportPage page)
        {
            Point endPos;

            // The returned position lies just below the graph, where the page-1 text columns
            // begin.
            endPos = _Graph.Print(page, _Canvas, _Manager);

            return endPos;
        }

        /// <summary>
        /// ドキュメントを印刷する
        /// </summary>
        /// <param name="startPos">印刷開始位置</param>
        /// <param name="table">印刷するテーブル情報</param>
        /// <returns>印刷終了位置</returns>
        private Point PrintDocument(CReportPage page, Point startPos, DataTable table, string title)
        {
            // Draws rows into the current column starting at _RowCount and advances _RowCount as
            // it goes. It returns the position below the last drawn line, or the column's end when
            // the column is full.
            Point endPos = startPos;

            #region 終了位置を決定
            Point docEndPos;

            // The limit follows _ColumnCount, so this method must be called for the column that
            // NextPrint has just selected.
            if (0 == _ColumnCount)
            {
                docEndPos = page.Document1EndPos;
            }
            else
            {
                docEndPos = page.Document2EndPos;
            }

            #endregion // 終了位置を決定

            #region タイトルを印刷
            // A table continued from an earlier column or page starts directly with rows, without
            // its title.
            if (0 == _RowCount)
            {
                endPos = _Document.PrintTitle(page, endPos, docEndPos, title);
            }
            #endregion // タイトルを印刷

            #region 描画可能か
            // The title did not fit, so the method returns early and the next column retries it
            // with _RowCount still 0.
            if (docEndPos.Y <= endPos.Y)
            {
                return endPos;
            }
            #endregion // 描画可能か

            #region 文書を印刷
            for (; _RowCount < table.Rows.Count; _RowCount++)
            {
                // The column names come from msgtxt constants and must match the table that
                // CreateDataSet builds.
                string item = table.Rows[_RowCount][msgtxt.STR_PRINT_INDEX_ITEM].ToString();
                string value = table.Rows[_RowCount][msgtxt.STR_PRINT_INDEX_VALUE].ToString();
                // An item starting with "*" is a section heading: a blank row for spacing, then a
                // title. PrintTitle skips the gray fill when the text contains "*".
                if (0 == item.IndexOf("*"))
                {
                    endPos = _Document.PrintData(page, endPos, docEndPos, " ", " ");
                    endPos = _Document.PrintTitle(page, endPos, docEndPos, item);
                }
                else
                {
                    // Ordinary rows are trimmed; headings keep their text as it is.
                    item = item.Trim();
                    value = value.Trim();

                    endPos = _Document.PrintData(page, endPos, docEndPos, item, value);
                }

                #region 描画可能か
                // PrintData and PrintTitle return the column end only when they drew nothing.
                // Breaking here before the increment therefore leaves _RowCount on the row that
                // did not fit, and the next column or page starts with that row.
                if (docEndPos.Y <= endPos.Y)
                {
                    break;
                }
                #endregion // 描画可能か
            }
            #endregion // 文書を印刷

            return endPos;
        }
        #endregion // メソッド

        #region 型
        /// <summary>
        /// Page layout computed from the event's page bounds: a header line at the top margin, a
        /// footer line at the bottom margin, a graph area across the top and two text columns side
        /// by side. All positions are absolute on the page and are fixed at construction.
        /// </summary>
        protected class CReportPage
        {
            #region メンバー

            #region 共通
            public readonly Point PageStartPos;
            public readonly Point PageEndPos;
            public readonly Size PageSize;
            #endregion // 共通

            #region ヘッダー&フッター
            public readonly Point HeaderStartPos;
            public readonly Point HeaderEndPos;
            public readonly Point FooterStartPos; // フッターに出力する場合は Y = PageEnd.Y
            public readonly Point FooterEndPos; // フッターに出力する場合は Y = PageEnd.Y
            #endregion // ヘッダー

            #region 文書
            public readonly Point Document1StartPos;
            public readonly Point Document1EndPos;
            public readonly Point Document2StartPos;
            public readonly Point Document2EndPos;
            public readonly Size DocumentSize;
            #endregion // 文書

            #region グラフ
            public readonly Point GraphStartPos;
            public readonly Point GraphEndPos;
            public readonly Size GraphSize;
            #endregion // グラフ

            public readonly PrintPageEventArgs Args;
            public readonly bool GrayScale;

            /// <summary>
            /// Margins in page units: 40 at left and right, 60 at top and bottom.
            /// </summary>
            private readonly int WidthBaseOffset = 40;  // 左右 
            private readonly int HeightBaseOffset = 60; // 上下

            /// <summary>
            /// 10 above and below the text area; the 40 is also the gap between the two columns.
            /// </summary>
            private readonly int HeightDocumentOffset = 10; // ドキュメントを出力するページの上下
            private readonly int WidthDocumentOffset = 40;  // ドキュメントを出力するページ左右

            #endregion // メンバー

            #region コンストラクタ
            public CReportPage(PrintPageEventArgs e, bool grayScale)
            {
                GrayScale = grayScale;

                Args = e;

                #region 共通
                PageStartPos = new Point(WidthBaseOffset, HeightBaseOffset);
                // Example with both bounds 850 by 1100: PageStartPos is (40, 60) and PageEndPos is
                // (810, 1040).
                PageEndPos = new Point(e.PageBounds.Width - WidthBaseOffset, e.PageBounds.Height - HeightBaseOffset);
                PageSize = e.PageSettings.Bounds.Size;
                // The width is recomputed from the margins and the height is reduced by both
                // vertical margins, giving 770 by 980 in the example.
                PageSize.Width = PageEndPos.X - PageStartPos.X;
                PageSize.Height = PageSize.Height - HeightBaseOffset * 2;
                #endregion // 共通

                #region ヘッダー&フッター
                // The header line runs along Y = PageStartPos.Y and the footer line along Y =
                // PageEndPos.Y. Text goes above the header line and below the footer line.
                HeaderStartPos = PageStartPos;
                HeaderEndPos = new Point(PageEndPos.X, PageStartPos.Y);

                FooterEndPos = PageEndPos;
                FooterStartPos = new Point(PageStartPos.X, PageEndPos.Y);
                #endregion // ヘッダー&フッター

                #region 文書
                // In the example, each column is (770 - 40) / 2 = 365 wide and 980 - 20 = 960
                // tall.
                DocumentSize = new Size(
                    (PageSize.Width - WidthDocumentOffset) / 2,
                    PageSize.Height - HeightDocumentOffset * 2);

                // In the example, the left column runs from (40, 70) to (405, 1030).
                Document1StartPos = new Point(PageStartPos.X, PageStartPos.Y + HeightDocumentOffset);
                Document1EndPos = new Point(
                    PageStartPos.X + (PageSize.Width - WidthDocumentOffset) / 2,
                    PageEndPos.Y - HeightDocumentOffset
                    );

                // In the example, the right column starts at X = 40 + (770 + 40) / 2 = 445, which
                // leaves a 40-unit gap after the left column, and it ends at (810, 1030).
                Document2StartPos = new Point(
                    PageStartPos.X + (PageSize.Width + WidthDocumentOffset) / 2,
                    PageStartPos.Y + HeightDocumentOffset
                    );
                Document2EndPos = new Point(
                    PageEndPos.X,
                    PageEndPos.Y - HeightDocumentOffset
                    );
                #endregion // 文書

                #region グラフ
                GraphStartPos = Document1StartPos;
                // The graph spans both columns from the left column's top. In the example it is
                // 770 by (980 - 10) / 2 = 485 and ends at (810, 555).
                GraphSize = new Size(
                    PageSize.Width,
                    (PageSize.Height - HeightDocumentOffset) / 2);
                GraphEndPos = new Point(
                    Document2EndPos.X,
                    GraphStartPos.Y + GraphSize.Height);
                #endregion // グラフ

            }
            #endregion // コンストラクタ
        }

        /// <summary>
        /// ヘッダー/フッター文章を出力するためのアイテム
        /// </summary>
        protected class CReportHeaderFooter
        {
            /// <summary>
            /// Print draws the print date and time right-aligned above the header line. It draws
            /// the product version at the left and the page number right-aligned below the footer
            /// line, all in this one font.
            /// </summary>
            private Font _HeaderFutterFont = new Font("Arial", 9);

            /// <summary>
            /// ヘッダー/フッター文章を印刷する
            /// </summary>
            public void Print(CReportPage page,
                DateTime printTime,
                int pageNo
                )
            {
                Graphics g = page.Args.Graphics;
                String msg;
                SizeF  fontSize;

                // ヘッダー
                #region 印刷時間
                msg = printTime.ToShortDateString() + " " + printTime.ToShortTimeString();
                // The measured size places the text's bottom-right corner at the right end of the
                // header line.
                fontSize = page.Args.Graphics.MeasureString(msg, _HeaderFutterFont);
                g.DrawString(msg, _HeaderFutterFont, new SolidBrush(Color.Black),
                            page.HeaderEndPos.X - (int)(fontSize.Width),
                            page.HeaderEndPos.Y - (int)(fontSize.Height));
                #endregion // 印刷時間

                g.DrawLine(new Pen(Color.Black), page.HeaderStartPos, page.HeaderEndPos);

                // フッター
                #region バージョン
                msg = "Dorvatix GraphViewer  Ver" + Application.ProductVersion;
                fontSize = page.Args.Graphics.MeasureString(msg, _HeaderFutterFont);
                g.DrawString(msg, _HeaderFutterFont, new SolidBrush(Color.Black),
                            page.FooterStartPos.X,
                            page.FooterStartPos.Y);
                #endregion // バージョン
                #region ページ
                msg = "Page " + pageNo;
                fontSize = page.Args.Graphics.MeasureString(msg, _HeaderFutterFont);
                g.DrawString(msg, _HeaderFutterFont, new SolidBrush(Color.Black),
                            page.FooterEndPos.X - fontSize.Width,
                            page.FooterStartPos.Y);
                #endregion // ページ
                g.DrawLine(new Pen(Color.Black), page.FooterStartPos, page.FooterEndPos);
            }
        }

        /// <summary>
        /// グラフを印刷するためのアイテム
        /// </summary>
        protected class CReportGraph
        {
            /// <summary>
            /// Changes the canvas's settings before drawing: it applies gray scale when the page
            /// asks for it, sets the line width to 1, resizes the canvas to the graph size and
            /// hides the anchors.
            /// </summary>
            public Point Print(CReportPage page, CCanvas ctrl, WaveManager.IWaveManager mng)
            {
                if (page.GrayScale)
                {
                    ctrl.GrayScale();
                }
                // 線の太さで調整
                ctrl.GraphCommon.LineWidth = 1.0f;

                Graphics g = page.Args.Graphics;
                Point startPos = page.GraphStartPos;
                Point endPos = page.GraphEndPos;
                Size size = page.GraphSize;

                // グラフのサイズを変更
                ctrl.Resize(size);

                ctrl.AnchorVisible = false;   // アンカー非表示

                // 描画位置に移動
                g.TranslateTransform(startPos.X, startPos.Y);

                #region グラフを描画する
                // The origin has just been shifted to the graph's top-left so the canvas draws in
                // its own coordinates. The shift is undone below so that later text uses page
                // coordinates.
                if (false == ctrl.AxisX.IsExists())
                {
                    // Without an X axis, only a no-data message is drawn in place of the layers.
                    ctrl.Clear(g, DrawingEngine.DrawingEngine.STR_CANVAS_NO_DATA);
                }
                else
                {
                    // 次にグリッドを描画する
                    ctrl.DrawGridLayer(g);

                    // 最後に、波形を描画します
                    ctrl.DrawWaveLayer(g);

                    ctrl.DrawStrongLayer(g, null, null, null);

                    ctrl.DrawCommentLayer(g, null);
                    ctrl.DrawAnchorLayer(g, null);
                    ctrl.DrawCursorLayer(g, false, true);
                }
                #endregion
                g.TranslateTransform(startPos.X * (-1), startPos.Y * (-1));

                // Computed from the graph size alone: in the example page, Y = 70 + 485 + 10 =
                // 565.
                return new Point(page.Document1StartPos.X, page.Document1StartPos.Y + (int)size.Height + 10);
            }
        }

        /// <summary>
        /// /ドキュメントを印刷するためのアイテム
        /// </summary>
        protected class CReportDocument
        {
            /// <summary>
            /// The 7-point base font. PrintTitle uses a bold copy of it, and PrintData shrinks from
            /// it for each row as needed.
            /// </summary>
            private Font _DataFont = new Font("Arial", 7);

            /// <summary>
            /// Draws a bold title with a gray background, or with none if the title contains "*",
            /// followed by an underline. It draws only if at least three title heights remain above
            /// endPos. Otherwise it moves to endPos without drawing, so the caller sees the
            /// overflow.
            /// </summary>
            public Point PrintTitle(CReportPage page, Point startPos, Point endPos, String title)
            {
                Size docSize = page.DocumentSize;
                int width = docSize.Width;

                Graphics g = page.Args.Graphics;
                Font titleFont = new Font(_DataFont, FontStyle.Bold);
                SolidBrush fontBrush = new SolidBrush(Color.Black);
                SolidBrush backBrush = new SolidBrush(Color.LightGray);
                Pen pen = new Pen(fontBrush);

                SizeF titleSize = g.MeasureString(title, titleFont);
                // The gray background spans from startPos.X to the column's right edge, one title
                // height tall.
                Rectangle rect = new Rectangle(startPos.X, startPos.Y, endPos.X - startPos.X, (int)titleSize.Height);

                // Example: with a title height of 12, a start Y of 1000 and a column end of 1030,
                // 1030 > 1036 is false, so nothing is drawn and 1030 is returned.
                if (endPos.Y > startPos.Y + (int)(titleSize.Height * 3.0f))
                {
                    // 背景を塗りつぶす
                    if (0 > title.IndexOf("*") )
                    {
                        g.FillRectangle(backBrush, rect);
                    }
                    // タイトルを出力する
                    g.DrawString(title, titleFont, fontBrush, startPos);
                    startPos.Y += (int)titleSize.Height;
                    // The underline is DocumentSize.Width long, measured from the title's left
                    // edge.
                    g.DrawLine(pen, startPos, new Point(startPos.X + page.DocumentSize.Width, startPos.Y));
                }
                else
                {
                    // Returning endPos tells PrintDocument that the column is full.
                    startPos.Y = endPos.Y;
                }

                return startPos;
            }

            /// <summary>
            /// Draws one item/value row, each in half of the column width minus a 10-unit gap. For
            /// example, a document width of 365 gives a half width of 177. The position returned is
            /// one line lower, or endPos when nothing is drawn because the row would not fit.
            /// </summary>
            public Point PrintData(CReportPage page, Point startPos, Point endPos, String item, String value)
            {
                int offsetX = 10;   // 項目にOffesetX間隔をたす
                int widthSpace = 10;
                int width = (page.DocumentSize.Width - widthSpace) / 2;

                SolidBrush fontBrush = new SolidBrush(Color.Black);

                Graphics g = page.Args.Graphics;
                Font itemFont = _DataFont;
                Font valueFont;

                Point orgPoint = startPos;
                #region 要素１の印刷
                SizeF oneLine;
                oneLine = g.MeasureString(" ", itemFont);
                // Every row uses the line height of a blank in the base font, so the spacing stays
                // even when the text is shrunk. The text is drawn at the original top, and the
                // returned Y is one line lower.
                startPos.Y += (int)oneLine.Height;

                // The row needs room for two lines. With a line height of 11 and a column end of
                // 1030, a start Y of 1000 gives 1011 + 11 = 1022, so the row is drawn; a start Y
                // of 1010 gives 1032, so nothing is drawn.
                if (endPos.Y <= startPos.Y + (int)oneLine.Height)
                {
                    startPos.Y = endPos.Y;
                    return startPos;
                }

                SizeF itemSize = g.MeasureString(item, itemFont);

                // Shrinks the font by 0.25 point until the item is narrower than half the column.
                // For example, with a width of 177, text measuring 200 at 7 points is tried at
                // 6.75, then 6.5, and so on.
                while (width <= itemSize.Width)
                {
                    itemFont = new Font(itemFont.FontFamily, (itemFont.Size - 0.25f));
                    itemSize = g.MeasureString(item, itemFont);
                }
                // A copy is kept for the item because itemFont keeps shrinking for the value.
                Font tmpFont = (Font)itemFont.Clone();


                #endregion // 要素１の印刷

                #region 要素２の印刷
                // The value starts at the item's font size, so it is never drawn larger than the
                // item.
                SizeF valueSize = g.MeasureString(value, itemFont);

                while (width <= valueSize.Width)
                {
                    itemFont = new Font(itemFont.FontFamily, (itemFont.Size - 0.25f));
                    valueSize = g.MeasureString(value, itemFont);
                }
                valueFont = (Font)itemFont.Clone();

                #endregion // 要素２の印刷

                orgPoint.X += offsetX;
                Point tmpPoint = orgPoint;
                // Centers the possibly smaller text vertically inside the base-font line.
                tmpPoint.Y += (int)(oneLine.Height - itemSize.Height) / 2;
                g.DrawString(item, tmpFont, fontBrush, tmpPoint);

                // Example: with a column start X of 40 and a half width of 177, the item is drawn
                // at X 50 and the value at X 237.
                orgPoint.X += width + widthSpace;
                tmpPoint = orgPoint;
                tmpPoint.Y += (int)(oneLine.Height - valueSize.Height) / 2;

                g.DrawString(value, valueFont, fontBrush, tmpPoint);

                return startPos;
            }


        }
        #endregion // 型
    }

    /// <summary>
    /// Prints a single table named by msgtxt.STR_PRINT_GENERAL, which the service builds from the
    /// current project's condition.
    /// </summary>
    public class CReportPrinterLife : AReportPrinter
    {
        // 次のテーブル名を返す
        protected override String GetFirstTableName()
        {
            return msgtxt.STR_PRINT_GENERAL;
        }
        protected override String GetNextTableName(String nowTableName)
        {
            String retTableName = nowTableName;

            // Reads _RowCount after PrintDocument has run. When every row is printed, it resets
            // _RowCount for the next run and returns "", which ends the report; otherwise the same
            // table continues in the next column.
            if (_DataSet.Tables[nowTableName].Rows.Count <= _RowCount )
            {
                _RowCount = 0;
                retTableName = "";
            }
            return retTableName;
        }

        protected override DataSet CreateDataSet()
        {
            DataSet dataSet = new DataSet();
            // With no project or no condition the DataSet stays empty, and PrintPage1 then finds
            // no table and prints only the graph page.
            if (null == _Svc.CurrentProject)
            {
                return dataSet;
            }
            if (null == _Svc.CurrentProject.condition)
            {
                return dataSet;
            }

            // 存在するテーブルだけを作成する
            _Svc.CreateGeneralTable(dataSet,
                                    msgtxt.STR_PRINT_GENERAL,
                                    _Svc.CurrentProject.condition);

            return dataSet;
        }

    }
    
}
