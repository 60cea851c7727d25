using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BxChSpy.Model;
using BxChSpy.View;
using MelmeVo.ChSpy;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    public class BxChSpyTests
    {
        // CTableModel's columns are static, so one table serves every test of this class, as the
        // one FMain makes serves the program.
        static readonly CTableModel Table = new CTableModel();
        static readonly CParsers Parsers = CParsers.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parser.xml"));

        static void Capture(ulong no, EChSpyProcType proc, params byte[] data)
        {
            EChSpyTargetType src = proc == EChSpyProcType.RECV ? EChSpyTargetType.PFX : EChSpyTargetType.TE;
            EChSpyTargetType dst = proc == EChSpyProcType.RECV ? EChSpyTargetType.TE : EChSpyTargetType.PFX;
            var sent = new CChSpyEventArgs(no, DateTime.Now.AddMilliseconds(10 * no), EChSpyTransType.TCP, proc, dst, src, "", data, data.Length);
            // The datagram as CChSpyClient sends it and FMain's timer parses it.
            Table.AddRow(CChSpyEventArgs.Parse(sent.GetBytes()));
        }

        static void CaptureVer()
        {
            Table.SetParsers(Parsers);
            Table.Clear();
            Capture(1, EChSpyProcType.SEND, 0x80, 0x0F);
            Capture(2, EChSpyProcType.RECV, 0x8C, 0x0F, 0x01, 0x00, 0x1F, 0xA8, 0, 0, 0, 0, 0, 0, 0, 0x63);
            Capture(3, EChSpyProcType.SEND, 0x80, 0x7E);
        }

        static string[] Column(System.Data.DataColumn col)
        {
            return Table.Table.Rows.Cast<System.Data.DataRow>().Select(r => r[col].ToString()).ToArray();
        }

        [Fact]
        public void DatagramIsParsedByShippedParserXml()
        {
            CaptureVer();
            Assert.Equal(new[] { "CmdVer", "RbkVer", "Unknown" }, Column(CTableModel.DataColInfo));
            Assert.Equal("8C0F0100", ((string)Table.Table.Rows[1][CTableModel.DataColData]).Substring(0, 8));
            TreeNode[] fields = Table.CreateTreeNode(Table.Table.Rows[1]);
            Assert.Equal("<ModelID> 0x1FA8 (8104)", fields[3].Text);
            Assert.Null(Table.CreateTreeNode(Table.Table.Rows[2]));
        }

        [Fact]
        public void SavedLogOpensAgainAndReAnalyses()
        {
            CaptureVer();
            string[] info = Column(CTableModel.DataColInfo);
            string[] diff = Column(CTableModel.DataColTimeDiff);
            string path = Path.GetTempFileName();
            File.Delete(path);
            var save = new FSaveFile();
            save.SetData(Table, path, "\t", true);
            Assert.Equal(DialogResult.OK, save.ShowDialog());
            // With parameters, each row's fields follow it on lines of their own.
            Assert.Contains("\t<ModelID> 0x1FA8 (8104)", File.ReadAllLines(path));

            Table.Clear();
            var open = new FOpenFile();
            open.SetData(Table, path, "\t");
            Assert.Equal(DialogResult.OK, open.ShowDialog());
            Assert.Equal(3, open.LineCount);
            Assert.Equal(info, Column(CTableModel.DataColInfo));
            Assert.Equal("<ModelID> 0x1FA8 (8104)", Table.CreateTreeNode(Table.Table.Rows[1])[3].Text);

            Table.Table.Rows[1][CTableModel.DataColInfo] = "";
            var re = new FReAnalysis();
            re.SetData(Table);
            Assert.Equal(DialogResult.OK, re.ShowDialog());
            Assert.Equal(info, Column(CTableModel.DataColInfo));
            Assert.Equal(diff, Column(CTableModel.DataColTimeDiff));
            File.Delete(path);
        }

        // Job: the spy's window as it opens (Parser.xml in the working folder), its log still
        // empty; a click on a column header. A class of its own, as FMain makes its own table.
        public static class Window
        {
            public static string HeaderClickJob(string dir)
            {
                Environment.CurrentDirectory = Bin;
                var form = new FMain();
                form.Show();
                Click(form, "gridLog_CellClick", Field<DataGridView>(form, "gridLog"), new DataGridViewCellEventArgs(0, -1));
                form.Close();
                return "clicked";
            }
        }

        [Fact]
        public void HeaderClickOnAnEmptyLog()
        {
            Assert.Equal("clicked", Run(typeof(Window), nameof(Window.HeaderClickJob)));
        }

        [Fact]
        public void BadFilesAreRefused()
        {
            string path = Path.GetTempFileName();
            // A parser file whose root is not Parsers: FMain ends the program.
            File.WriteAllText(path, "<Other><ParserGroup /></Other>");
            Assert.Null(CParsers.Load(path));

            // A text that holds no separated log line adds no row.
            File.WriteAllText(path, "not a log\n\n");
            Table.Clear();
            var open = new FOpenFile();
            open.SetData(Table, path, "\t");
            Assert.Equal(DialogResult.OK, open.ShowDialog());
            Assert.Equal(0, open.LineCount);
            Assert.Equal(0, Table.Table.Rows.Count);
            File.Delete(path);
        }
    }
}
