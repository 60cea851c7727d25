using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ConditionModel;
using MelmeVo;
using MelmeVo.ChSpy;
using PfxControl;
using ResultModel;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    // These tests talk to stand-in PFX units inside the test run's network namespace
    // (ChildProgram). Each job runs in a child mono process: result files need ResultBase.mdb
    // beside the executable and a fresh ApplicationData.
    public class PfxControlTests
    {
        // As BxTestExec does at start and in its system configuration: search the channels, make
        // the ControlCenter with the found addresses and connect each found channel.
        internal static ControlCenter Connect(params int[] chs)
        {
            IPAddress[] adr = new IPAddress[GlobalInfo.MaxCh];
            foreach (int ch in chs)
            {
                adr[ch] = BxTestExec.Search.DoSearch(ch + 1);
            }
            var cc = new ControlCenter(new BindingSource(), new dao.DBEngineClass(), adr, enumALMSYNC.ALM, new ToolStripStatusLabel());
            cc.CreateTextInfo = new CTextOutputter { makeGVFiles = true };
            foreach (int ch in chs)
            {
                cc.MakeCh(new CChSpyClient(ch + 1), ch, adr[ch], null, "None");
            }
            return cc;
        }

        // A condition of one sequence with a CC charge and a CC discharge profile, saved and read
        // back as the test executive loads a condition file, then started on the channel.
        static void Start(ControlCenter cc, int ch, string dir)
        {
            Condition cond = new Condition(false, false, false);
            cond.FullPath = Path.Combine(dir, "Run" + ch + ".xml");
            cond.sequence.insertSeq(0, "SeqA");
            SeqNo seq = cond.sequence.seqNo[0];
            seq.setBindingSource(new BindingSource());
            seq.insertProfile(0, new ProfileChgCC(cond.Pfx2500Info), new ChamberProfile(1, cond.Pfx2500Info));
            seq.insertProfile(1, new ProfileDisCC(cond.Pfx2500Info), new ChamberProfile(2, cond.Pfx2500Info));
            cc.MakeCh(ch, cond, "None", false);
            cc.StartCh(ch);
        }

        // The main form's timer: one TimerUpDate every 200 ms until the condition holds.
        internal static void Tick(ControlCenter cc, Func<bool> until)
        {
            for (int i = 0; i < 150 && !until(); i++)
            {
                cc.TimerUpDate();
                Thread.Sleep(200);
            }
        }

        // The run's results as the viewer reads them back from its .BPCL3.
        internal static string Results(PfxModel model)
        {
            string bpcl = model.LifeData.BpclFilePath;
            model.LifeData.Dispose();
            LifeData view = new LifeData(bpcl, new dao.DBEngineClass());
            string s = string.Join(", ", view.resultData.Select(r =>
                string.Format("{0} {1}", r.sProfileKind, r.KiCapacity.ToDouble() > 0 ? "Ah" : "0")));
            view.Dispose();
            return s;
        }

        public static string RunJob(string dir)
        {
            ControlCenter cc = Connect(0, 1);
            Start(cc, 0, dir);
            Start(cc, 1, dir);
            Tick(cc, () => cc.GetPfxState(0) == PfxState.END && cc.GetPfxState(1) == PfxState.END);
            var sb = new StringBuilder();
            for (int ch = 0; ch < 2; ch++)
            {
                PfxModel m = cc.GetPfxModel(ch);
                sb.AppendFormat("Ch{0} {1} {2}: {3}\n", ch + 1, m.State, cc.getOperationMonitor(ch).Status, Results(m));
            }
            return sb.ToString();
        }

        public static string PauseContinueStopJob(string dir)
        {
            ControlCenter cc = Connect(2);
            PfxModel m = cc.GetPfxModel(2);
            OperationMonitor mon = cc.getOperationMonitor(2);
            var sb = new StringBuilder();
            Start(cc, 2, dir);
            Tick(cc, () => mon.Status == "Charge");
            cc.PauseCh(2);
            // The unit holds the profile: its elapsed time stands still.
            int n = 0;
            Tick(cc, () => n++ == 3);
            string held = m.Mon2Block.KiElapsedTime.Text;
            Tick(cc, () => n++ == 6);
            sb.AppendFormat("{0} {1} {2} {3}\n", m.State, m.Mon2Block.MonStataus2.Text, m.CycleNo, m.Mon2Block.KiElapsedTime.Text == held);
            // Continue from the next profile: the paused charge ends and the discharge runs.
            cc.ContinueNextCh(2);
            Tick(cc, () => mon.Status == "Discharge");
            sb.AppendFormat("{0} {1} {2}\n", m.State, mon.Status, m.CycleNo);
            cc.StopCh(2);
            sb.AppendFormat("{0} {1} {2} {3}\n", m.State, mon.Status, m.GetPropRunSts(), Results(m));
            return sb.ToString();
        }

        public static string LostUnitJob(string dir)
        {
            ControlCenter cc = Connect(3);
            OperationMonitor mon = cc.getOperationMonitor(3);
            Start(cc, 3, dir);
            Tick(cc, () => mon.Status == "Charge");
            // The unit goes away: the channel reports the I/O error and is disconnected.
            Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(dir, "unit.pid")))).Kill();
            Tick(cc, () => cc.GetPfxModel(3) == null);
            return string.Format("{0} {1} {2}", cc.GetPfxModel(3) == null, mon.Status, mon.IOErr);
        }

        [Fact]
        public void TwoUnitsRunAConditionToTheEnd()
        {
            AssertInNamespace();
            Assert.Equal("Ch1 END Finish: CC charge Ah, CC discharge Ah\n" +
                         "Ch2 END Finish: CC charge Ah, CC discharge Ah\n",
                         WithStandIns(() => Run(typeof(PfxControlTests), nameof(RunJob)), StartUnits("--profile-sec 1 1=127.0.0.11 2=127.0.0.12")));
        }

        [Fact]
        public void PauseContinueAndStopActOnARunningChannel()
        {
            AssertInNamespace();
            Assert.Equal("PAUSE Pause 0 True\nRUN Discharge 1\nEND Finish(Stop) False CC charge Ah, CC discharge Ah\n",
                         WithStandIns(() => Run(typeof(PfxControlTests), nameof(PauseContinueStopJob)), StartUnits("--profile-sec 60 3=127.0.0.13")));
        }

        [Fact]
        public void ALostUnitDisconnectsItsChannel()
        {
            AssertInNamespace();
            string dir = TempDir();
            using (Process units = StartUnits("--profile-sec 60 4=127.0.0.14"))
            {
                File.WriteAllText(Path.Combine(dir, "unit.pid"), units.Id.ToString());
                Assert.Equal("True IOErr True", Run(typeof(PfxControlTests), nameof(LostUnitJob), dir));
            }
        }

        // The test executive's test list graph of a recorded run, drawn as its form draws it: how
        // many pixels of the voltage wave's colour lie in the right half of the plot.
        public static string GraphJob(string dir)
        {
            ControlCenter cc = Connect(0);
            Start(cc, 0, dir);
            Tick(cc, () => cc.GetPfxState(0) == PfxState.END);
            var info = new FormSelectInfo();
            var custom = new GraphCustomData();
            var pic = new PictureBox { Width = 400, Height = 300 };
            var bmp = new System.Drawing.Bitmap(400, 300);
            var controler = new TestExecGraphControler();
            controler.Init(info, custom, null, cc, pic, null, null, null, null, null, null);
            controler.UpDateFromForm(info, custom, cc.GetPfxModel(0).LifeData, pic, null, System.Drawing.Graphics.FromImage(bmp), ViewTypeGraph.GT_ALL);
            int volt = custom.CustomDataList[(int)SelectedColumn.VOLTAGE].LineColor.ToArgb();
            return Enumerable.Range(200, 200).Sum(x => Enumerable.Range(0, 300).Count(y => bmp.GetPixel(x, y).ToArgb() == volt)).ToString();
        }

        [Fact]
        public void TheGraphDrawsTheRecordedWaves()
        {
            AssertInNamespace();
            Assert.InRange(int.Parse(WithStandIns(() => Run(typeof(PfxControlTests), nameof(GraphJob)), StartUnits("--profile-sec 2 1=127.0.0.11"))), 100, 2000);
        }

        // An X axis of two hours with a tick every 600 s (the customise dialog's interval mode).
        [Fact]
        public void IntervalTicksCoverTheWholeAxis()
        {
            const System.Reflection.BindingFlags Inner = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            var scale = new GraphScaleLevelInfo { MinScaleOfXAxis = 0, MaxScaleOfXAxis = 7200 };
            typeof(GraphScaleLevelInfo).GetMethod("SetScaleInterval", Inner).Invoke(scale, new object[] { 0, 600f, RangeMode.RM_FIX });
            Assert.Equal(Enumerable.Range(0, 13).Select(i => i * 600f), (System.Collections.Generic.List<float>)typeof(GraphScaleLevelInfo).GetProperty("ScaleLevelOfXAxisList", Inner).GetValue(scale));
        }

        // A profile sent while the IPC link to the tester is down shows as an I/O error. (Mono's
        // IPC channel is not securable, so the model is made without registering its channel.)
        [Fact]
        public void AProfileSentOverADownIpcLinkSetsIOError()
        {
            var msg = new RemoteMessage();
            msg.eventCall += data => { throw new System.Runtime.Remoting.RemotingException(); };
            var ipc = (PfxIpcModel)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PfxIpcModel));
            Pfx2500 pfx = new Pfx2500();
            pfx.setModelID(8104);
            ipc.SendProfile(1, msg, new ProfileChgCC(pfx));
            Assert.True(ipc.IOError);
        }
    }
}
