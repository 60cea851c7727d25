/*
 * Prints a graph viewer report through the PrintDocument page event: a header with date and time,
 * a capture of the selected profile pane, tables of values, and a footer with the application
 * version. SetPrintSetting supplies the settings form, pane list, binding sources and grid views,
 * and must be called first. The fields carry state across PrintPage calls: a lineCounter of 0
 * marks the start of a job, when the wave image is drawn and the counters are reset. writeIndex
 * and textCounter record where a table broke across pages, so the next page resumes it. Each
 * drawing helper starts at a Point and returns the next free position below what it drew.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Printing;
using System.Collections.Generic;
using ResultModel;

namespace BxGraphViewer
{
    /// <summary>
    /// Each call to PrintPageForBPC3000 draws one page, and the methods below decide through
    /// e.HasMorePages whether another page follows.
    /// </summary>
    public class PrintDocumentForBPC3000 : PrintDocument
    {
        /// <summary>
        /// Settings form that chooses the pane, the text tables and gray-scale output. While it is
        /// null, each page event returns without drawing anything.
        /// </summary>
        FormPrintSetting printSetting = null;

        /// <summary>
        /// Panes indexed by the integer value of printSetting.SelectPain; the selected one supplies
        /// the wave bitmap.
        /// </summary>
        List<IUiProfilePain> listProfilePain = null;
        /// <summary>
        /// Row sources indexed by table number. The table printers read Current and advance it with
        /// MoveNext, so their positions change as printing goes on.
        /// </summary>
        List<BindingSource> listTextPain = null;
        /// <summary>
        /// Grid views whose column headers give the header row of the table with the same index.
        /// </summary>
        List<DataGridView> listTextPainColum = null;

        /// <summary>
        /// Next free drawing position. It is kept between pages so a table can resume where the
        /// last page left it.
        /// </summary>
        Point startPos;
        /// <summary>
        /// Counts printed rows across the job. While it is 0, the next page runs the first-page
        /// setup, so each path that ends a job sets it back to 0.
        /// </summary>
        int lineCounter;
        /// <summary>
        /// Rows of the current table already printed. A non-zero value means the table is being
        /// continued on a new page.
        /// </summary>
        int writeIndex;
        /// <summary>
        /// One-based count of text tables started, used as a position in
        /// printSetting.SelectTextList.
        /// </summary>
        int textCounter;

        /// <summary>
        /// Page number within the current job. Page 0 prints the information and result tables, and
        /// later pages print condition tables.
        /// </summary>
        int nowPage;


        public PrintDocumentForBPC3000()
            : base()
        {
            // Routes every page request to PrintPageForBPC3000. PrintDocument raises the event
            // again for as long as a handler leaves HasMorePages true.
            this.PrintPage += new PrintPageEventHandler(PrintPageForBPC3000);
        }

        /// <summary>
        /// listColum is not part of the null check in PrintPageForBPC3000, but CreateColum indexes
        /// it whenever a condition table starts.
        /// </summary>
        public void SetPrintSetting(FormPrintSetting fmPrt,List<IUiProfilePain> listProf,List<BindingSource> listText, List<DataGridView> listColum)
        {
            printSetting = fmPrt;
            listProfilePain = listProf;
            listTextPain = listText;
            listTextPainColum = listColum;

        }
        /// <summary>
        /// Setting lineCounter to 0 makes the next page start a fresh job, with a new wave capture
        /// and reset counters.
        /// </summary>
        public void InitPrintStatus()
        {
            this.lineCounter = 0;
        }

        /// <summary>
        /// Rewrites the bitmap in place, one pixel at a time, with the mean of R, G and B. For
        /// example, (255, 0, 0) becomes gray 85. The three-argument FromArgb makes each pixel fully
        /// opaque.
        /// </summary>
        private void ConvertGrayScaled(Bitmap bmp)
        {
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    Color cl = bmp.GetPixel(x, y);
                    int gray = (int)Math.Round((cl.R + cl.G + cl.B) / 3.0);
                    bmp.SetPixel(x, y, Color.FromArgb(gray, gray, gray));
                }
            }
        }

        /// <summary>
        /// Flow for each page: header; first-page setup if lineCounter is 0; one content block
        /// chosen by the selected pane; footer. The eLife and eEfficient branches never set
        /// HasMorePages, so they print one page.
        /// </summary>
        public void PrintPageForBPC3000(Object sender, PrintPageEventArgs e)
        {

            if (printSetting == null || listProfilePain == null || listTextPain == null) 
                { return; }

            // The header is drawn before the first-page test, so it appears on every page.
            this.PrintHeader(e);

            if (lineCounter == 0) 
            {
                nowPage = 0;

                //----印刷設定値取得----
                printSetting.SetSelectTextPain();
                // The wave capture starts 50 units from the left and top. The tables then continue
                // below it.
                startPos = new Point(50, 50);

                startPos = CreatePrintWave(startPos, e);
                writeIndex = 0;
                textCounter = 0;
            }

            // Without life data, the page carries only the header, the wave image (on the first
            // page) and the footer.
            if (Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.LifeData != null)
            {
                switch (printSetting.SelectPain)
                {
                    case ProfilePainSelectTab.eProfile:
                    case ProfilePainSelectTab.e2Profile:
                    case ProfilePainSelectTab.eVI:

                        // The first page holds the information and result tables. Each later page
                        // continues the condition tables.
                        if (nowPage == 0) { startPos = CreatePrintMatrix(startPos, e); }
                        else { startPos = CreatePrintMatrix2(startPos, e); }
                        break;
                    case ProfilePainSelectTab.eLife:
                        CreatePointMatrixForInfomationLile(startPos, e, 0);
                        break;

                    case ProfilePainSelectTab.eEfficient:
                        CreatePointMatrixForInfomationEff(startPos, e, 0);
                        break;
                }
            }
            this.PrintFooter(e);

            // Incremented after every page, so only the first page of a job sees nowPage 0.
            nowPage++;
        }

        /// <summary>
        /// Writes the current date and time at the top right, 260 and 140 units in from the page
        /// edge, above a rule at y 40.
        /// </summary>
        private void PrintHeader(PrintPageEventArgs e)
        {
            DateTime dt = DateTime.Now;

            Font foot = new Font("Arial", 9);
            Point Point1 = new Point(40, 40);
            Point Point2 = new Point(e.PageBounds.Width - 80, 40);
            e.Graphics.DrawString(dt.ToShortDateString(), foot, new SolidBrush(Color.Black), e.PageBounds.Width - 260, 25);
            e.Graphics.DrawString(dt.ToShortTimeString(), foot, new SolidBrush(Color.Black), e.PageBounds.Width - 140, 25);
            e.Graphics.DrawLine(new Pen(Color.Black), Point1, Point2);

        }

        /// <summary>
        /// Draws a rule 80 units above the page bottom and the application version 60 units above
        /// it.
        /// </summary>
        private void PrintFooter(PrintPageEventArgs e)
        {
            Font foot = new Font("Arial", 9);
            Point Point1 = new Point(40, e.PageBounds.Height - 80);
            Point Point2 = new Point(e.PageBounds.Width - 80, e.PageBounds.Height - 80);
            e.Graphics.DrawString("Dorvatix GraphViewer  Ver" + Application.ProductVersion, foot, new SolidBrush(Color.Black), 40, e.PageBounds.Height - 60);
            e.Graphics.DrawLine(new Pen(Color.Black), Point1, Point2);

        }

        /// <summary>
        /// Renders the selected pane to a 980 by 700 bitmap and draws it at startPos. Setting 144
        /// dpi makes DrawImage size it by its physical size, 980/144 by 700/144 inches, instead of
        /// one unit per pixel.
        /// </summary>
        private Point CreatePrintWave(Point startPos, PrintPageEventArgs e)
        {
            Size capSize = new Size(980, 700);

            Bitmap bmpTest = listProfilePain[(int)(printSetting.SelectPain)].GetBitmap(capSize);
            bmpTest.SetResolution(72.0F * 2, 72.0F * 2);

            if (printSetting.CheckedGlayScale())
            {
                ConvertGrayScaled(bmpTest);
            }

            e.Graphics.DrawImage(bmpTest, startPos.X, startPos.Y);

            // The next block starts 510 units below the image's top: a fixed 460 for the image
            // plus a 50 gap.
            startPos.Y = startPos.Y + 460 + 50;

            return startPos;
        }

        /// <summary>
        /// First-page table block: the information rows from table 0, then the result grid from
        /// table 4. If condition printing is enabled, a second page is requested, starting again at
        /// (50, 50).
        /// </summary>
        private Point CreatePrintMatrix(Point startPos, PrintPageEventArgs e)
        {
            Point middlePos;

            // With no text tables selected, the job ends after the wave image, and lineCounter 0
            // lets the next job start fresh.
            if (printSetting.SelectTextCounter == 0) 
            {
                e.HasMorePages = false;
                lineCounter = 0;
                return startPos; 
            }
            
            // Its return value is not used here. The call advances textCounter from 0 to 1, so the
            // next page's call moves it to 2.
            GetSelectTextTab();

            //----条件値の印刷----
            middlePos = CreatePointMatrixForInfomation(startPos, e, 0);

            //----結果値の印刷----
            startPos =  CreatePointMatrixForResult(middlePos, e, 4);

            // CreatePointMatrixForResult has just cleared HasMorePages, so this branch alone
            // decides whether a page follows.
            if (printSetting.EnablePrintCondition)
            {
                //----次の印刷リクエスト----
                startPos = new Point(50, 50);
                e.HasMorePages = true;
            }
            else
            {
                lineCounter = 0;
            }
            return startPos;
        }

        /// <summary>
        /// Page body for every page after the first: prints or continues the condition table named
        /// by the selected text tab.
        /// </summary>
        private Point CreatePrintMatrix2(Point startPos, PrintPageEventArgs e)
        {
            if (printSetting.SelectTextCounter == 0)
            {
                e.HasMorePages = false;
                lineCounter = 0;
                return startPos;
            }

            // When writeIndex is 0, this advances textCounter. When a table is being continued, it
            // returns the same tab again.
            TextPainSelectTab textPain = GetSelectTextTab();

            // The enum value doubles as the index into listTextPain and listTextPainColum.
            startPos = CreatePointMatrixForCondition(startPos, e, (int)textPain);

            // A page break inside the condition table leaves writeIndex non-zero; the next page
            // continues the table.
            if (writeIndex != 0) { return startPos; }

            // Resetting lineCounter makes the next print job redo the first-page setup.
            lineCounter = 0;

            // Once the condition table is complete, this ends the job.
            e.HasMorePages = false;

            return startPos;
        }


        /// <summary>
        /// Returns SelectTextList[textCounter - 1], or eNon once textCounter passes the list's
        /// count. textCounter moves on only when no table is half printed.
        /// </summary>
        private TextPainSelectTab GetSelectTextTab()
        {
            //----次のデータタブ取得----
            if (writeIndex == 0) { textCounter++; }
            if (printSetting.SelectTextList.Count < textCounter) { return TextPainSelectTab.eNon; }

            return printSetting.SelectTextList[textCounter - 1];
        }

        /// <summary>
        /// Finishes a table: clears writeIndex and rewinds its row source for the next print. The
        /// later HasMorePages settings depend on whether textCounter has reached SelectTextCounter.
        /// </summary>
        private Point TextPainSelectTabEndProcess(int index, PrintPageEventArgs e,Point startPos)
        {
            writeIndex = 0;
            listTextPain[index].MoveFirst();

            if (textCounter == printSetting.SelectTextCounter)
            {
                e.HasMorePages = false;
                lineCounter = 0;
            }
            // Leaves a 50-unit gap below the table in case more output follows on this page.
            startPos.Y = startPos.Y + 50;

            if (textCounter < printSetting.SelectTextCounter)
            {
                e.HasMorePages = true;
                // Requests another page and moves the position to the top margin so the next table
                // starts there.
                startPos.Y = e.MarginBounds.Y;
            }

            return startPos;
        }

        /// <summary>
        /// Checks the page bottom after a row has been drawn, so the row that crosses the bottom
        /// margin still prints on this page. On overflow, the row is counted here, a new page is
        /// requested and Y moves to the top margin.
        /// </summary>
        private Point TextPainSelectTabNextProcess(PrintPageEventArgs e, Point startPos)
        {
            if (startPos.Y > e.MarginBounds.Y + e.MarginBounds.Height)
            {
                // These increments stand in for the writeIndex++ and lineCounter++ that the
                // callers skip on overflow, so each drawn row is counted once.
                lineCounter++; writeIndex++;
                e.HasMorePages = true;

                startPos.Y = e.MarginBounds.Y;
                return startPos;
            }

            return startPos;
        }


        /// <summary>
        /// Draws a header row: one gray, outlined cell per grid column, movePos.X wide and
        /// movePos.Y high, with the column's header text in bold.
        /// </summary>
        private Point CreateColum(Point startPos, Point movePos, PrintPageEventArgs e, int index, int fontsize)
        {
            int basePointWidth = startPos.X;

            Font font = new Font("Arial", fontsize, FontStyle.Bold);
            Font font2 = new Font("Arial", fontsize); 

            for (int j = 0; j < listTextPainColum[index].Columns.Count; j++)
            {
                // 矩形を塗りつぶします
                SolidBrush brush = new SolidBrush(Color.Gray);
                e.Graphics.FillRectangle(brush, startPos.X, startPos.Y, movePos.X, movePos.Y);

                e.Graphics.DrawString(listTextPainColum[index].Columns[j].HeaderText, font, Brushes.Black, startPos);
                SizeF size = e.Graphics.MeasureString(listTextPainColum[index].Columns[j].HeaderText, font2);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, movePos.X, movePos.Y);

                startPos.X += movePos.X;
            }
            // X returns to the left edge and Y moves down one row, ready for the first data row.
            startPos.X = basePointWidth;
            startPos.Y += movePos.Y;

            // If the header row itself crosses the bottom margin, writeIndex becomes 1, so the
            // header is not drawn again on the next page.
            startPos = TextPainSelectTabNextProcess(e, startPos);

            return startPos;
        }

        /// <summary>
        /// Prints the information rows as full-width label/value rows, then the second list as a
        /// two-pair grid. It returns startPos unchanged when the first value is null.
        /// </summary>
        private Point CreatePointMatrixForInfomation(Point startPos, PrintPageEventArgs e, int index)
        {
            List<string> listHead = Program.formGraphViewer.GetInfoHead();
            List<string> listReult = Program.GraphViewerGraphController.GraphContorolCenter.GetPrintData1();

            if (listReult[0] == null) return startPos;

            startPos = this.PrintText1(startPos, e, index, listHead, listReult);

            listHead = Program.formGraphViewer.GetInfoHead2();
            listReult = Program.GraphViewerGraphController.GraphContorolCenter.GetPrintData2();

            return this.PrintText2(startPos, e, index, listHead, listReult);
        }

        /// <summary>
        /// Same as the information block, using the life lists, followed by a 10-unit gap and the
        /// life axis rows.
        /// </summary>
        private Point CreatePointMatrixForInfomationLile(Point startPos, PrintPageEventArgs e, int index)
        {
            List<string> listHead = Program.formGraphViewer.GetInfoLifeHead();
            List<string> listReult = Program.GraphViewerGraphController.GraphContorolCenter.GetPrintLifeData1();

            if (listReult[0] == null) return startPos;

            startPos = this.PrintText1(startPos, e, index, listHead, listReult);

            listHead = Program.formGraphViewer.GetInfoLifeHead2();
            listReult = Program.GraphViewerGraphController.GraphContorolCenter.GetPrintLifeData2();

            startPos = this.PrintText2(startPos, e, index, listHead, listReult);

            startPos.Y += 10;
            listHead = Program.formGraphViewer.GetLifeAxisHead();
            listReult = Program.formGraphViewer.GetLifeAxisData();

            return this.PrintText1(startPos, e, index, listHead, listReult);
        }

        /// <summary>
        /// Same as the life block except that the trailing rows come from the efficiency axis
        /// lists.
        /// </summary>
        private Point CreatePointMatrixForInfomationEff(Point startPos, PrintPageEventArgs e, int index)
        {
            List<string> listHead = Program.formGraphViewer.GetInfoLifeHead();
            List<string> listReult = Program.GraphViewerGraphController.GraphContorolCenter.GetPrintLifeData1();

            if (listReult[0] == null) return startPos;

            startPos = this.PrintText1(startPos, e, index, listHead, listReult);

            listHead = Program.formGraphViewer.GetInfoLifeHead2();
            listReult = Program.GraphViewerGraphController.GraphContorolCenter.GetPrintLifeData2();

            startPos = this.PrintText2(startPos, e, index, listHead, listReult);

            startPos.Y += 10;
            listHead = Program.formGraphViewer.GetEffAxisHead();
            listReult = Program.formGraphViewer.GetEffAxisData();

            return this.PrintText1(startPos, e, index, listHead, listReult);
        }

        /// <summary>
        /// Prints a two-column caption/value table from the ProfileCondition rows of table index,
        /// in 200 by 20 cells. It resumes at writeIndex and returns early whenever a page break is
        /// requested. A null Value leaves its cell empty.
        /// </summary>
        private Point CreatePointMatrixForCondition(Point startPos, PrintPageEventArgs e, int index)
        {
            Font font = new Font("Arial", 10);

            Point CellMove = new Point(startPos.X, startPos.Y);
            Point Move = new Point(200, 20);

            while (this.writeIndex < listTextPain[index].Count)
            {
                // The column header row is printed only at the very start of a table, not when the
                // table continues on a new page.
                if (this.writeIndex == 0)
                {
                    startPos = CreateColum(startPos, Move, e, index, 10);
                    if (e.HasMorePages) { return startPos; }
                }

                ProfileCondition tmpPain = (ProfileCondition)listTextPain[index].Current;

                e.Graphics.DrawString(tmpPain.Caption, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                if (tmpPain.Value != null)
                {
                    e.Graphics.DrawString(tmpPain.Value, font, Brushes.Black, startPos);
                }

                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);

                startPos.X = CellMove.X;
                startPos.Y += Move.Y;

                // The cursor moves on before the page check, so a continued table starts from the
                // next unprinted row.
                this.listTextPain[index].MoveNext();

                startPos = this.TextPainSelectTabNextProcess(e, startPos);
                if (e.HasMorePages) { return startPos; }

                writeIndex++;
                lineCounter++;

            }

            // Reached only when all rows are printed, which resets writeIndex and rewinds the
            // source.
            startPos = this.TextPainSelectTabEndProcess(index, e, startPos);
            return startPos;

        }

        /// <summary>
        /// Same paging pattern as the condition table for MonDataLight rows: ten 75-wide cells, or
        /// 750 units per row, in 8-point text with a 6-point header.
        /// </summary>
        private Point CreatePointMatrixForData(Point startPos, PrintPageEventArgs e, int index)
        {
            Font font = new Font("Arial", 8);
     
            Point CellMove = new Point(startPos.X,startPos.Y);
            Point Move = new Point(75, 20);

            while (this.writeIndex < listTextPain[index].Count)
            {
                if (this.writeIndex == 0)
                {
                    startPos = CreateColum(startPos, Move, e, index, 6);
                    if (e.HasMorePages) { return startPos; }
                }

                MonDataLight tmpPain = (MonDataLight)listTextPain[index].Current;

                e.Graphics.DrawString(tmpPain.ElapsedTime, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.State, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.Operation, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.Voltage, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.Current, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;


                e.Graphics.DrawString(tmpPain.Ah, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.Wh, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.Temperature, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.fChamberTemperature.ToString(), font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.Soc, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                startPos.X = CellMove.X;
                startPos.Y += Move.Y;

                this.listTextPain[index].MoveNext();

                startPos = this.TextPainSelectTabNextProcess(e, startPos);
                if (e.HasMorePages) { return startPos; }

                writeIndex++;
                lineCounter++;

            }

            startPos = this.TextPainSelectTabEndProcess(index, e, startPos);
            return startPos;

        }

        /// <summary>
        /// Same paging pattern for MonOpBoard rows: 29 cells 25 wide (3 leading, 12 voltages, 2
        /// temperature limits, 12 temperatures), or 725 units per row, in 4-point text.
        /// </summary>
        private Point CreatePointMatrixForOpBoard(Point startPos, PrintPageEventArgs e, int index)
        {
            Font font = new Font("Arial", 4);

            Point CellMove = new Point(startPos.X, startPos.Y);
            Point Move = new Point(25, 10);

            while (this.writeIndex < listTextPain[index].Count)
            {
                if (this.writeIndex == 0)
                {
                    startPos = CreateColum(startPos, Move, e, index, 3);
                    if (e.HasMorePages) { return startPos; }
                }

                MonOpBoard tmpPain = (MonOpBoard)listTextPain[index].Current;

                e.Graphics.DrawString(tmpPain.sElapsedTime, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.sOpMaxVolt, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.sOpMinVolt, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                // Reads exactly 12 entries of OpVoltage, so that list must hold at least 12.
                for (int i = 0; i < 12; i++)
                {
                    e.Graphics.DrawString(tmpPain.OpVoltage[i].ToString(), font, Brushes.Black, startPos);
                    e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                    startPos.X += Move.X;
                }

                e.Graphics.DrawString(tmpPain.sOpMaxTemp, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                e.Graphics.DrawString(tmpPain.sOpMinTemp, font, Brushes.Black, startPos);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                startPos.X += Move.X;

                for (int i = 0; i < 12; i++)
                {
                    e.Graphics.DrawString(tmpPain.OpTemperature[i].ToString(), font, Brushes.Black, startPos);
                    e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);
                    startPos.X += Move.X;
                }

                startPos.X = CellMove.X;
                startPos.Y += Move.Y;

                this.listTextPain[index].MoveNext();

                startPos = this.TextPainSelectTabNextProcess(e, startPos);
                if (e.HasMorePages) { return startPos; }

                writeIndex++;
                lineCounter++;

            }

            startPos = this.TextPainSelectTabEndProcess(index, e, startPos);
            return startPos;

        }

        /// <summary>
        /// Prints the result grid from the first result set, 10 units below startPos. It returns
        /// startPos unchanged when there are no results.
        /// </summary>
        private Point CreatePointMatrixForResult(Point startPos, PrintPageEventArgs e, int index)
        {
            List<string> listHead = Program.formGraphViewer.GetResultHead();
            List<string> listResult = Program.formGraphViewer.GetResultData(0);

            if (listResult == null) { return startPos; }

            startPos.Y += 10;
            Point ret = this.PrintText2(startPos, e, index, listHead, listResult);

            // Always clears the page request. CreatePrintMatrix may set it again when condition
            // printing is enabled.
            e.HasMorePages = false;    

            return ret;
        }

        /// <summary>
        /// Lays head/result pairs out as a grid of rows holding two pairs each, in four cells of
        /// 170 by 20: gray label, value, gray label, value. The first half of head fills the left
        /// pair and the rest fills the right. For example, with 5 entries, ofset is 1 and 3 rows
        /// print: left indexes 0 to 2, right indexes 3 and 4, and the last right pair is left
        /// empty.
        /// </summary>
        private Point PrintText2(Point startPos, PrintPageEventArgs e, int index, List<string> head,List<string> result)
        {
            Font font = new Font("Arial", 9);

            Point CellMove = new Point(startPos.X,startPos.Y);
            Point Move = new Point(170, 20);

            // Value text uses its own position, one cell to the right of the label it belongs to.
            Point tmpPrintResultPos = startPos;
            tmpPrintResultPos.X += Move.X;
            SolidBrush brush = new SolidBrush(Color.LightGray);

            int ofset = head.Count % 2;

            for (int i = 0; i < head.Count / 2 + ofset; i++)
            {
                //----印字加工----
                // 矩形を塗りつぶします
                e.Graphics.FillRectangle(brush, startPos.X, startPos.Y, Move.X, Move.Y);

                if (i < head.Count)
                    e.Graphics.DrawString(head[i].Trim() , font, Brushes.Black, startPos.X, startPos.Y + 1);
                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);

                //----印字加工----
                startPos.X += Move.X;

                // A result list shorter than head leaves the value cells empty instead of failing.
                if(i < result.Count)
                    e.Graphics.DrawString(result[i], font, Brushes.Black, tmpPrintResultPos.X, tmpPrintResultPos.Y + 1);

                e.Graphics.DrawRectangle(Pens.Black, startPos.X, startPos.Y, Move.X, Move.Y);

                tmpPrintResultPos.X += Move.X;

                // 矩形を塗りつぶします
                e.Graphics.FillRectangle(brush, startPos.X + 170, startPos.Y, Move.X, Move.Y);

                //----印字加工----
               
                if (!(i == head.Count + 1 && ofset == 0)) 
                {
                    // Right-hand index is i plus the left column's height (head.Count / 2 +
                    // ofset).
                    if (i + ofset + head.Count / 2 < head.Count)
                        e.Graphics.DrawString(head[i + ofset + head.Count / 2].Trim(), font, Brushes.Black, startPos.X + 170, startPos.Y + 1);
                }
                e.Graphics.DrawRectangle(Pens.Black, startPos.X + 170, startPos.Y, Move.X, Move.Y);

                startPos.X += Move.X;

                //----印字加工----
                
                if (!(i == head.Count + 1 && ofset == 0)) 
                {
                    if (i + ofset + head.Count / 2 < result.Count)
                        e.Graphics.DrawString(result[i + ofset + head.Count / 2], font, Brushes.Black, tmpPrintResultPos.X + 170, tmpPrintResultPos.Y + 1);
                }
                e.Graphics.DrawRectangle(Pens.Black, startPos.X + 170, startPos.Y, Move.X, Move.Y);


                tmpPrintResultPos.X += Move.X;

                // Both positions return to the left edge and move down one 20-unit row.
                startPos.X = CellMove.X;
                startPos.Y += Move.Y;

                tmpPrintResultPos.X = CellMove.X;
                tmpPrintResultPos.X += Move.X;
                tmpPrintResultPos.Y += Move.Y;

                // Each printed row also advances table index's cursor and lineCounter.
                listTextPain[index].MoveNext();
                 lineCounter++;
            }

            return startPos;
        }

        /// <summary>
        /// Prints one full-width row per head entry. result must have at least as many entries as
        /// head.
        /// </summary>
        private Point PrintText1(Point startPos, PrintPageEventArgs e, int index, List<string> head, List<string> result)
        {
            for (int i = 0; i < head.Count; i++)
            {
                startPos = PrintTextValiableSize(startPos, e, head[i], result[i]);

                listTextPain[index].MoveNext();
                lineCounter++;
            }

            return startPos;
        }

        /// <summary>
        /// Prints one 680-wide row: a 170-wide gray label cell and a value that wraps into 20-unit
        /// lines once a line would exceed 510 units. The return value is the position below the
        /// last line.
        /// </summary>
        private Point PrintTextValiableSize(Point startPos, PrintPageEventArgs e, string head, string result)
        {

            Point firstCell = startPos;

            Font font = new Font("Arial", 9);
            
            StringBuilder buf = new StringBuilder();

            for (int j = 0; j < result.Length; j++)
            {
                buf.Append(result.Substring(j, 1));
                // Text is built one character at a time and measured after each addition.
                if (e.Graphics.MeasureString(buf.ToString(), font).Width > 510)
                {
                    buf.Remove(buf.Length - 1, 1);
                    // The character that overflowed is removed and j is stepped back, so the same
                    // character starts the next line.
                    j--;
                    e.Graphics.DrawString(buf.ToString(), font, Brushes.Black, startPos.X + 170, startPos.Y + 1);
                    startPos.Y += 20;
                    buf.Remove(0, buf.Length);
                }
            }

            // Prints the remainder, so an empty result still yields one blank 20-unit line.
            e.Graphics.DrawString(buf.ToString(), font, Brushes.Black, startPos.X + 170, startPos.Y + 1);
            startPos.Y += 20;

            SolidBrush brush = new SolidBrush(Color.LightGray);

            // The fill covers only the label column, so the value text drawn earlier at X + 170
            // stays visible. Its height spans all wrapped lines; for example, three lines give 60.
            e.Graphics.FillRectangle(brush, (float)firstCell.X, (float)firstCell.Y, 170, startPos.Y - firstCell.Y);
            e.Graphics.DrawRectangle(Pens.Black, (float)firstCell.X, (float)firstCell.Y, 170, (float)(startPos.Y - firstCell.Y));
            e.Graphics.DrawRectangle(Pens.Black, (float)firstCell.X, (float)firstCell.Y, 680, (float)(startPos.Y - firstCell.Y));
            // The label is drawn after the fill so the gray does not cover it.
            e.Graphics.DrawString(head.Trim(), font, Brushes.Black, firstCell.X, firstCell.Y + 1);

            return startPos;
        }
    }
}
