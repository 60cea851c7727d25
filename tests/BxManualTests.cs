using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BxManual.Calibration;
using PfxControl;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    // FormCal reads B3kAdd_<model>.XML beside Application.ExecutablePath, so each job runs in a
    // child mono process (ChildProgram) with a stand-in unit of its own on a loopback address.
    public class BxManualTests
    {
        static string Calibrate(string tab, string how, string addr)
        {
            return Run(typeof(BxManualTests), nameof(CalibrationJob), null, tab, how, addr);
        }

        // Job: open FormCal on a stand-in unit, go through one tab's wizard (0 voltage, 1 current)
        // and let it run to its end, cancel it, or make it fail once the unit is driven. Returns
        // the unit's output and the hard protection read back afterwards.
        public static string CalibrationJob(string dir, string tab, string how, string addr)
        {
            using (Process unit = StartUnits("1=" + addr))
            {
                var pfx = new PfxModel(null, 0, IPAddress.Parse(addr), null, null, null, null);
                var form = new FormCal();
                var tabs = (TabControl)form.Controls.Find("tabControl1", true)[0];
                int page = int.Parse(tab), step = 0;
                var watch = Stopwatch.StartNew();
                var timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                    if (box != null) { box.DialogResult = DialogResult.OK; return; }     // 校正を開始します: OK
                    Control cal = tabs.TabPages[page].Controls[0];
                    var next = (Button)cal.Controls.Find("cmdNext", true)[0];
                    int state = pfx.Mon3Data.State & 0x0f;
                    if (step == 0) { tabs.SelectedIndex = page; next.PerformClick(); step = 1; }
                    else if (step == 1) { step = 2; form.BeginInvoke((Action)next.PerformClick); }
                    else if (step == 2 && (state == 5 || state == 6))   // the run is past CalStage2
                    {
                        step = 3;
                        if (how == "cancel") ((Button)cal.Controls.Find("cmdCancel", true)[0]).PerformClick();
                        if (how == "fail") pfx.SendManualMode(1);
                    }
                    else if ((step == 3 && next.Enabled) || watch.Elapsed.TotalSeconds > 60) form.Close();
                };
                timer.Start();
                form.ShowDialog("1", pfx);
                timer.Stop();
                pfx.MonHProtect();
                unit.Kill();
                return unit.StandardOutput.ReadToEnd() + "H " + pfx.HOvp + " " + pfx.HUvp;
            }
        }

        [Fact]
        public void VoltageCalibrationSendsGainAndOffset()
        {
            string output = Calibrate("0", "end", "127.0.0.31");
            Assert.Contains("calibration value 0: gain 65536 offset 0", output);
            Assert.EndsWith("H 66.0 -6.0", output);
        }

        [Fact]
        public void CurrentCalibrationSendsGainAndOffset()
        {
            string output = Calibrate("1", "end", "127.0.0.32");
            Assert.Contains("calibration value 1: gain 65536 offset 0", output);
            Assert.EndsWith("H 66.0 -6.0", output);
        }

        // Cancel mid-way, or a failed check after the limits were widened, puts them back.
        [Theory]
        [InlineData("0", "cancel", "127.0.0.33")]
        [InlineData("1", "fail", "127.0.0.34")]
        [InlineData("1", "cancel", "127.0.0.35")]
        public void StoppedCalibrationRestoresProtection(string tab, string how, string addr)
        {
            string output = Calibrate(tab, how, addr);
            Assert.DoesNotContain("calibration value", output);
            Assert.EndsWith("H 66.0 -6.0", output);
        }
    }
}
