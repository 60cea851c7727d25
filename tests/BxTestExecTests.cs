using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using BxTestCond;
using BxTestExec;
using ConditionModel;
using MelmeVo;
using PfxControl;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    // Each job runs the test executive's own forms in a child mono process with a fresh
    // ApplicationData (ChildProgram) and answers its dialogs as a user would. The run job searches
    // by broadcast for stand-in units on channels 4 and 5, so the test run has to be inside its
    // own network namespace.
    [Collection("PFX units")]
    public class BxTestExecTests
    {
        static void Wait(Func<bool> until)
        {
            for (int i = 0; i < 600 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        // The HW protect dialog's input box: a value outside the unit's range is refused with an
        // error and the box stays open; a value inside it is taken.
        public static string HwProtectInputJob(string dir)
        {
            var pfx = new Pfx2500();
            pfx.setModelID(8104);
            IKiValue ovp = pfx.GetVoltClone();
            var input = new FormInput();
            string error = null;
            OnDialog<FormDialog>(d => { error = Field<Label>(d, "labelTitle").Text; d.Close(); return true; });
            // First the value above the range, then (on a later tick, once the box is usable again)
            // a value inside it.
            bool refusedOnce = false;
            OnDialog<FormInput>(f =>
            {
                Field<TextBox>(f, "textOvp").Text = refusedOnce ? "1" : (ovp.dMax + 1).ToString();
                Field<Button>(f, "buttonOK").PerformClick();
                if (refusedOnce) return true;
                error += " " + f.Visible;
                refusedOnce = true;
                return false;
            });
            DialogResult r = input.ShowDialog(false, "Ch1", ovp, pfx.GetVoltClone());
            return string.Format("{0} {1} {2}", error, r, input.Ovp.ToDouble());
        }

        [Fact]
        public void HwProtectInputRefusesValueOutsideRange()
        {
            Assert.Equal(MelmeVo.msgtxt.DIALOG_ERROR + " True OK 1", Run(typeof(BxTestExecTests), nameof(HwProtectInputJob)));
        }

        // A condition of one sequence with a CC charge and a CC discharge profile for the
        // stand-in's model, saved as the condition editor saves it.
        static string ConditionFile(string dir)
        {
            Condition cond = new Condition(false, false, false);
            cond.sequence.insertSeq(0, "SeqA");
            SeqNo seq = cond.sequence.seqNo[0];
            seq.setBindingSource(new BindingSource());
            seq.insertProfile(0, new ProfileChgCC(cond.Pfx2500Info), new ChamberProfile(1, cond.Pfx2500Info));
            seq.insertProfile(1, new ProfileDisCC(cond.Pfx2500Info), new ChamberProfile(2, cond.Pfx2500Info));
            cond.VoltRange = enumVoltRange.VOLT_HI;
            cond.btProtectionAndOptions.Op01Pfx.Op01Info.Num = "0";
            string path = Path.Combine(dir, "Run.xml");
            using (Stream fs = new FileStream(path, FileMode.Create))
            {
                new XmlSerializer(typeof(Condition)).Serialize(fs, cond);
            }
            File.WriteAllText(path, File.ReadAllText(path).Replace("ID_7101", "ID_8104"));
            return path;
        }

        // As Program.Main prepares the test executive before its main window.
        static void PrepareProgram()
        {
            Type program = typeof(BxTestExec.FormMain).Assembly.GetType("BxTestExec.Program");
            Action<string, object> set = (n, v) => program.GetField(n).SetValue(null, v);
            GlobalInfo.MaxCh = 7;
            set("Spec", Spec.ReadSpecInfo());
            var log = new PfxLog();
            log.Start();
            set("pfxLog", log);
            set("PfxIpAdress", new IPAddress[7]);
            set("ModelID", new int[7]);
            set("CanUseChamber", new bool[7]);
            set("dbE", new dao.DBEngineClass());
            set("process", Process.GetCurrentProcess());
        }

        static string Status(BxTestExec.FormMain form, int row)
        {
            return ((OperationMonitor)Field<BindingSource>(form, "bsChStatus")[row]).Status;
        }

        // The main window as the program opens it: the search at start finds both units.
        static BxTestExec.FormMain ShowMain()
        {
            PrepareProgram();
            bool searching = false;
            OnDialog<FormSystemConfig>(f =>
            {
                Button ok = Field<Button>(f, "buttonOK");
                searching |= !ok.Enabled;
                if (searching && ok.Enabled) ok.PerformClick();
                return searching && ok.Enabled;
            });
            var form = new BxTestExec.FormMain();
            typeof(BxTestExec.FormMain).Assembly.GetType("BxTestExec.Program").GetField("mainUtils").SetValue(null, form);
            form.Show();
            DataGridView grid = Field<DataGridView>(form, "gridExecState");
            Wait(() => grid.RowCount == 2 && !Application.OpenForms.OfType<FormSystemConfig>().Any(f => f.Visible));
            return form;
        }

        static ControlCenter Center()
        {
            return (ControlCenter)typeof(BxTestExec.FormMain).Assembly.GetType("BxTestExec.Program").GetField("ControlCenter").GetValue(null);
        }

        // Mono's file dialog: the path typed into its name box, then Open.
        static void OpenFile(string path)
        {
            OnDialog<Form>(d =>
            {
                ComboBox name = AllControls(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                AllControls(d).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                return true;
            }, "DialogForm");
        }

        // The Start dialog: the condition file chosen for the first row and copied to all, the
        // first rows ticked, Start.
        static void StartCondition(BxTestExec.FormMain form, string cond, int chs)
        {
            OnDialog<Form>(f =>
            {
                DataGridView rows = Field<DataGridView>(f, "gridStartFrame");
                OpenFile(cond);
                Click(f, "gridFrame_CellContentClick", rows, new DataGridViewCellEventArgs(3, 0));
                rows.CurrentCell = rows[4, 0];
                Click(f, "toolStripMenuCopytoAllCh_Click");
                for (int i = 0; i < chs; i++) rows[0, i].Value = true;
                Field<Button>(f, "StartbuttonOK").PerformClick();
                return true;
            }, "startUtils");
            Click(form, "toolStart_Click");
        }

        // The user's run: the search at start finds both units, the condition is started on both
        // channels, Ch4 is paused, continued and stopped, Ch5 runs to its end and its results
        // show in the result grid.
        public static string RunJob(string dir)
        {
            BxTestExec.FormMain form = ShowMain();
            DataGridView grid = Field<DataGridView>(form, "gridExecState");
            StartCondition(form, ConditionFile(dir), 2);
            Wait(() => Status(form, 0) == "Charge" && Status(form, 1) == "Charge");

            OnDialog<FormPause>(f =>
            {
                Click(f, "toolStripMenuAllChPauseNow_Click");
                Field<DataGridView>(f, "gridPauseFrame")[0, 1].Value = false;
                Field<Button>(f, "PauseButtonOK").PerformClick();
                return true;
            });
            Click(form, "toolPause_Click");
            Wait(() => Status(form, 0) == "PAUSE");
            string paused = Status(form, 0) + "/" + Status(form, 1);

            OnDialog<FormContinue>(f =>
            {
                // A number too long for an int and a cleared cell: each puts back the number shown.
                Field<DataGridView>(f, "gridContinueFrame")[5, 0].Value = "99999999999";
                Field<DataGridView>(f, "gridContinueFrame")[6, 0].Value = null;
                Field<DataGridView>(f, "gridContinueFrame")[0, 0].Value = true;
                Field<Button>(f, "ContinueButtonOK").PerformClick();
                return true;
            });
            Click(form, "toolContinue_Click");
            Wait(() => Status(form, 0) == "Charge");
            string continued = Status(form, 0);

            OnDialog<FormStop>(f =>
            {
                Field<DataGridView>(f, "gridStopFrame")[0, 0].Value = true;
                Field<Button>(f, "StopButtonOK").PerformClick();
                return true;
            });
            Click(form, "toolStop_Click");
            Wait(() => Status(form, 1).StartsWith("Finish"));

            grid.CurrentCell = grid[0, 1];
            Field<TabControl>(form, "GraphTab").SelectedIndex = (int)ViewTypeGraph.GT_RESULT;
            Click(form, "gridExecState_Click");
            Application.DoEvents();
            DataGridView result = Field<DataGridView>(form, "gridResult");
            string type = result.Rows.Cast<DataGridViewRow>().Select(r => ((string)r.Cells[1].Value ?? "").Trim())
                .FirstOrDefault(v => v == MelmeVo.msgtxt.typeCcDis);
            string end = Status(form, 0) + " " + Status(form, 1);
            form.Close();
            return string.Format("{0} {1} {2} {3}", paused, continued, end, type);
        }

        static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        [Fact]
        public void RunPauseContinueStopAndResult()
        {
            AssertInNamespace();
            Assert.Equal("PAUSE/Charge Charge Finish(Stop) Finish " + MelmeVo.msgtxt.typeCcDis,
                         WithStandIns(() => Run(typeof(BxTestExecTests), nameof(RunJob)), StartUnits("--profile-sec 3 4=127.0.0.14 5=127.0.0.15")));
        }

        // Test > HW Protect during a run, with the settings as shipped (text files made): an OVP
        // below the running channel's voltage trips the unit's protection and the channel alarms.
        // The job ends without closing the window, which a channel still running would hold open.
        public static string HwProtectTripJob(string dir)
        {
            BxTestExec.FormMain form = ShowMain();
            StartCondition(form, ConditionFile(dir), 1);
            Wait(() => Status(form, 0) == "Charge");
            OnDialog<FormHardProtect2>(f =>
            {
                Field<DataGridView>(f, "gridHardProtectFrame")[0, 0].Value = true;
                OnDialog<FormInput>(i =>
                {
                    Field<TextBox>(i, "textOvp").Text = "3";
                    Field<Button>(i, "buttonOK").PerformClick();
                    return true;
                });
                Click(f, "cmdSet_Click");
                f.Close();
                return true;
            });
            Click(form, "menuTestHWProtect_Click");
            Wait(() => Status(form, 0).StartsWith("Alm"));
            Console.Write(Status(form, 0) + " " + Center().GetPfxModel(3).State);
            Environment.Exit(0);
            return null;
        }

        [Fact]
        public void AProtectionTripAlarmsTheRunningChannel()
        {
            AssertInNamespace();
            Assert.Equal("Alm:HOVP ALM", WithStandIns(() => Run(typeof(BxTestExecTests), nameof(HwProtectTripJob)),
                StartUnits("--profile-sec 60 4=127.0.0.14 5=127.0.0.15")));
        }

        // The program ends in the run's second profile, once the first profile's results are in
        // the run's .BPCL3.
        public static string InterruptedRunJob(string dir)
        {
            StartCondition(ShowMain(), ConditionFile(dir), 1);
            string bpcl = null;
            Wait(() => (bpcl = Directory.GetFiles(dir, "*.BPCL3", SearchOption.AllDirectories).FirstOrDefault()) != null);
            Console.Write(bpcl);
            Environment.Exit(0);
            return null;
        }

        // Started again: Tool > Recovery with that .BPCL3 chosen for Ch4 and the row ticked, OK,
        // then Continue; the run goes on to its end in the same result file.
        public static string RecoveryJob(string dir, string bpcl)
        {
            BxTestExec.FormMain form = ShowMain();
            OnDialog<FormRecovery>(f =>
            {
                DataGridView rows = Field<DataGridView>(f, "gridRecoveryFrame");
                OpenFile(bpcl);
                Click(f, "gridRecoveryFrame_CellContentClick", rows, new DataGridViewCellEventArgs(3, 0));
                rows[0, 0].Value = true;
                Field<Button>(f, "RecoverybuttonOK").PerformClick();
                return true;
            });
            OnDialog<FormContinue>(f =>
            {
                Field<DataGridView>(f, "gridContinueFrame")[0, 0].Value = true;
                Field<Button>(f, "ContinueButtonOK").PerformClick();
                return true;
            });
            Click(form, "menuToolRecover_Click");
            Wait(() => Status(form, 0).StartsWith("Finish"));
            PfxModel model = Center().GetPfxModel(3);
            string end = string.Format("{0} {1}: {2}", Status(form, 0), model.LifeData.BpclFilePath == bpcl, PfxControlTests.Results(model));
            form.Close();
            return end;
        }

        [Fact]
        public void RecoveryContinuesAnInterruptedRunInItsResultFile()
        {
            AssertInNamespace();
            string dir = TempDir();
            Assert.Equal("Finish True: CC charge Ah, CC charge Ah, CC discharge Ah", WithStandIns(() =>
                Run(typeof(BxTestExecTests), nameof(RecoveryJob), dir, Run(typeof(BxTestExecTests), nameof(InterruptedRunJob), dir)),
                StartUnits("--profile-sec 3 4=127.0.0.14 5=127.0.0.15")));
        }

        // Tool > Option, chamber tab: "Alarm the channels" chosen and saved.
        public static string AlarmOptionJob(string dir)
        {
            BxTestExec.FormMain form = ShowMain();
            OnDialog<FormOption>(f =>
            {
                Field<RadioButton>(f, "radiobuttonAlm").Checked = true;
                Field<Button>(f, "buttonOK").PerformClick();
                return true;
            });
            Click(form, "menuToolOption_Click");
            form.Close();
            return "";
        }

        // At the next start each chamber group acts on a chamber alarm as chosen.
        public static string AlarmGroupJob(string dir)
        {
            BxTestExec.FormMain form = ShowMain();
            string alm = Field<enumALMSYNC>(Center().GroupList[0], "AlmSync").ToString();
            form.Close();
            return alm;
        }

        [Fact]
        public void TheChamberAlarmOptionReachesTheGroups()
        {
            AssertInNamespace();
            string dir = TempDir();
            Assert.Equal("ALM", WithStandIns(() => Run(typeof(BxTestExecTests), nameof(AlarmOptionJob), dir) +
                Run(typeof(BxTestExecTests), nameof(AlarmGroupJob), dir), StartUnits("4=127.0.0.14 5=127.0.0.15")));
        }
    }
}
