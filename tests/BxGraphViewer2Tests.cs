using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ConditionModel;
using ResultModel;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Settings;
using BxGraphViewer2.Svc.WaveManager;
using BxGraphViewer2.Svc.Worker;
using Xunit;

namespace Tests
{
    public class BxGraphViewer2Tests
    {
        // The viewer's service reads ResultBase.mdb beside the executable and keeps its settings
        // under ApplicationData, so the jobs run in one child mono process (ChildProgram); each
        // fact checks its own lines of that output.
        static readonly Lazy<string[]> Output = new Lazy<string[]>(() => ChildProgram.Run(typeof(BxGraphViewer2Tests), nameof(ViewerJob)).Split('\n'));

        static string Line(string key)
        {
            return Array.Find(Output.Value, l => l.StartsWith(key + " "));
        }

        static string Run(IWorker worker)
        {
            worker.Start();
            while (!worker.IsCompleted)
            {
                Application.DoEvents();
            }
            worker.Stop();
            return worker.ErrMsg;
        }

        // A run as the test executive records it on a PFX 60V 20A unit: one sequence of a CC
        // charge and a CC discharge, three monitor rows each, capacities 2.0 and 1.0.
        static string Record(string dir)
        {
            LifeData life = new LifeData(0, ResultModelTests.MakeCondition(dir, "ID_8104"), new dao.DBEngineClass());
            for (int cycle = 0; cycle < 2; cycle++)
            {
                ResultModelTests.RunProfile(life, cycle, 2.0 - cycle, 3.5 + cycle * 0.5);
            }
            life.Dispose();
            return life.BpclFilePath;
        }

        // Drives the viewer's service on a recorded run as the main window does.
        public static string ViewerJob(string dir)
        {
            string bpcl = Record(dir);
            Type program = typeof(CGVSvc).Assembly.GetType("BxGraphViewer2.Program");
            program.GetField("Logger").SetValue(null, log4net.LogManager.GetLogger("viewer"));
            var svc = new CGVSvc();
            program.GetField("Svc").SetValue(null, svc);
            svc.Start();
            var lines = new List<string>();

            string notRun = Path.Combine(dir, "notes.BPCL3");
            File.WriteAllText(notRun, "no run");
            string err = Run(new CWorkerOpen(svc, notRun, new TreeView()));
            lines.Add("refused " + ("" != err) + " " + (null == svc.CurrentProject));

            var tree = new TreeView();
            // The path as the file dialog and the command line give it under Mono, with '/'.
            err = Run(new CWorkerOpen(svc, bpcl.Replace('\\', '/'), tree));
            lines.Add("open [" + err + "] " + svc.LifeCountMax + " " + tree.Nodes[0].Nodes[0].Text);

            // The tree menu's export to text of the run (its root node); a failure's message box is closed.
            ChildProgram.OnDialog<Form>(f => { f.Close(); return true; }, "MessageBoxForm");
            var text = new CTextOutputter { tabkanma = ",", tempfilePath = Path.Combine(dir, "run.csv") };
            svc.CurrentProject.ExportSeqText(text, true, 0, new List<string> { "SeqA" });
            lines.Add("text " + (File.ReadAllLines(text.tempfilePath).Length - 1));

            IWaveManager profiles = svc.ManagerList[EGraphPaneTabType.ProfileTab];
            profiles.Multiple = true;
            IWaveDataCollection cur = profiles.SetCurrent(svc.GetCurrentResultData(), svc.GetCurrentResultData2());
            lines.Add("profile " + cur.WaveData.Count + " " + cur.WaveData[0].dVoltage + " " + cur.WaveData[5].dVoltage);
            // Charge drawn downward with rests hidden: the rows of both profiles follow.
            svc.Settings.GraphSettings.GraphCommon.CurrentPolarity = ECurrentPolarity.ChgDown_DisUp;
            profiles.RestData = false;
            profiles.UpdateWaveData();
            lines.Add("polarity " + cur.AllWaveData[0].dCurrent + " " + cur.AllWaveData[5].dCurrent);
            svc.Settings.GraphSettings.GraphCommon.CurrentPolarity = ECurrentPolarity.ChgUp_DisDown;
            profiles.RestData = true;
            profiles.UpdateWaveData();

            svc.CreateOverlap(new List<int> { 1 });
            string over = Path.Combine(dir, "o.OVER2");
            svc.SaveOverlap(over, profiles.Collections);
            profiles.RemoveOverlap();
            svc.LoadOverlap(over);
            lines.Add("overlap " + profiles.OverlapCollections.Count + " " + profiles.OverlapCollections[0].FileName);

            svc.SetLife("L", "SELECT * FROM Result ORDER BY CycleNo", 0);
            List<IWaveData> life = svc.ManagerList[EGraphPaneTabType.LifeTab].Current.AllWaveData;
            lines.Add("life " + life.Count + " " + life[1].dLifeIndex + " " + life[1].dLifeAhRatio);

            string set = Path.Combine(dir, "s.SET2");
            svc.Settings.GraphSettings.GraphCommon.SplitY = 10;
            CGVSettings.Save(set, svc.Settings);
            lines.Add("settings " + CGVSettings.Load(set).GraphSettings.GraphCommon.SplitY);

            // A run of two sequences (a charge and a discharge each): the thumbnail pane's next
            // sequence button goes to the start of the second one.
            Condition two = new Condition(false, false, false);
            two.FullPath = Path.Combine(dir, "RunB.xml");
            two.setModelID("ID_8104", false);
            two.sequence.insertSeq(0, "SeqA");
            two.sequence.insertSeq(0, "SeqB");
            foreach (SeqNo seq in two.sequence.seqNo)
            {
                seq.setBindingSource(new BindingSource());
                seq.insertProfile(0, new ProfileChgCC(two.Pfx2500Info), new ChamberProfile(1, two.Pfx2500Info));
                seq.insertProfile(1, new ProfileDisCC(two.Pfx2500Info), new ChamberProfile(2, two.Pfx2500Info));
            }
            LifeData run = new LifeData(0, two, new dao.DBEngineClass());
            for (int cycle = 0; cycle < 4; cycle++)
            {
                ResultModelTests.RunProfile(run, cycle, 2.0);
            }
            run.Dispose();
            err = Run(new CWorkerOpen(svc, run.BpclFilePath.Replace('\\', '/'), new TreeView()));
            lines.Add("nextseq [" + err + "] " + svc.NextSeq() + " " + svc.CycleNo + " " + svc.CurrentSeqNo);

            // A profile whose two files come to 26 MB asks before it loads; a Cancel is not asked again.
            foreach (string f in Directory.GetFiles(Path.GetDirectoryName(run.BpclFilePath.Replace('\\', '/')), "*.BPCG3"))
                using (FileStream s = File.OpenWrite(f)) s.SetLength(13 << 20);
            int asked = 0;
            ChildProgram.OnDialog<Form>(f => { asked++; f.Close(); return false; }, "MessageBoxForm");
            svc.ChangeCurrentProfile(svc.CycleNo, BxGraphViewer2.Svc.Observer.GVEventCode.SelectProfileWithThumbnail);
            for (DateTime end = DateTime.Now.AddSeconds(8); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
            lines.Add("asked " + asked);
            return string.Join("\n", lines);
        }

        [Fact]
        public void OpeningAFileThatIsNoRunIsRefused()
        {
            Assert.Equal("refused True True", Line("refused"));
        }

        [Fact]
        public void ARunOpensWithItsSequenceTreeAndProfiles()
        {
            Assert.Equal("open [] 2 SeqA", Line("open"));
            // Two profiles of three rows joined into one timeline.
            Assert.Equal("profile 6 3.5 4.2", Line("profile"));
        }

        [Fact]
        public void BothProfilesFollowThePolarityWithRestsHidden()
        {
            Assert.Equal("polarity -2 -2", Line("polarity"));
        }

        [Fact]
        public void NextSequenceGoesToTheStartOfTheNextSequence()
        {
            Assert.Equal("nextseq [] True 2 1", Line("nextseq"));
        }

        [Fact]
        public void CancelledLargeProfileLoadIsNotAskedAgain()
        {
            Assert.Equal("asked 1", Line("asked"));
        }

        [Fact]
        public void TextExportHoldsEveryCyclesRows()
        {
            Assert.Equal("text 6", Line("text"));
        }

        [Fact]
        public void SavedOverlapLoadsBack()
        {
            Assert.Equal("overlap 1 CYCLE1_DIS.BPCG3", Line("overlap"));
        }

        [Fact]
        public void LifeAnalysisGivesOnePointPerCycleAgainstTheBaseCycle()
        {
            Assert.Equal("life 2 2 50", Line("life"));
        }

        [Fact]
        public void ExportedGraphSettingsImportAgain()
        {
            Assert.Equal("settings 10", Line("settings"));
        }

        [Fact]
        public void YRangeCoversTheDataInOneTwoFiveSteps()
        {
            CRangeY range = CRangeY.Create(EAxisType.Y_Volt, 8);
            range.SetRealValue(3.21, 4.19);
            range.AutoRangeRegulation();
            Assert.Equal(0.2, range.RangeDetail);
            Assert.Equal(new[] { 2.8, 4.4 }, new[] { range.Min, range.Max });
            Assert.Equal(9, range.GetMeasureList().Length);
            Assert.Equal("4.4", range.GetMeasureList()[0]);

            range.Up();
            Assert.Equal(4.6, range.Max);
            range.ChangeDivRange(range.RangeIdx - 1);
            Assert.Equal(0.1, range.RangeDetail);

            // No data (min above max) keeps the range as it is.
            range.SetRealValue(double.MaxValue, double.MinValue);
            range.AutoRangeRegulation();
            Assert.Equal(0.1, range.RangeDetail);
            // A zoom point beyond what the axis can show is refused, as the axis editor expects.
            Assert.Throws<OverflowException>(() => range.GetString(1e30));
        }
    }
}
