using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BxTestExec;
using ConditionModel;
using MelmeVo;
using PfxControl;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    // The chamber and CAN paths of the test executive against the chamber and CAN tool stand-ins
    // (stubs/Chamber, stubs/CanTool) and stand-in units on channels 5 and 7. Jobs run in a child
    // mono process with its own ApplicationData, inside the network namespace of the test run
    // (ChildProgram).
    public class ChamberTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // As BxIoConfig saves them: chamber 1 through the chamber driver at the VISA socket address,
        // chamber 2 on the LAN (visa32).
        static string ChamberSettings(int driverPort, int lanPort)
        {
            string dir = TempDir();
            string app = Path.Combine(dir, "appdata", "Dorvatix", "SD007-BPC_V2");
            File.WriteAllText(Path.Combine(app, "ChamberControlCenter.xml"), "<ChamberControlCenter><VisaAdr>TCPIP0::127.0.0.1::" +
                driverPort + "::SOCKET</VisaAdr><DriverName>SocketChamber</DriverName><MaxCh>Ch2</MaxCh></ChamberControlCenter>");
            var lan = new ChamberLanSettings();
            lan.EnableLanConnection[1] = true;
            lan.IpAddress[1] = "127.0.0.1";
            lan.PortNumber[1] = lanPort.ToString();
            Assert.True(new XmlDataConverter().SerializeToXml(lan, Path.Combine(app, "ChamberLANSettings.xml")));
            return dir;
        }

        // The system configuration's chamber connection, as the test executive runs it when the
        // dialog loads; gives which chambers the start form may offer.
        static bool[] ConnectChambers(ControlCenter cc, FormSystemConfig form = null)
        {
            Type program = typeof(FormSystemConfig).Assembly.GetType("BxTestExec.Program");
            program.GetField("ControlCenter").SetValue(null, cc);
            program.GetField("CanUseChamber").SetValue(null, new bool[7]);
            typeof(FormSystemConfig).GetMethod("ChamberConnect", Any).Invoke(form ?? new FormSystemConfig(), null);
            return (bool[])program.GetField("CanUseChamber").GetValue(null);
        }

        // The chamber monitor's state and temperature cells of each chamber.
        static string Monitor(ControlCenter cc, int chamber)
        {
            List<List<IKiValue>> rows = new GraphDataCreator { ControlCenter = cc }.GetChamberMonitor(null);
            return rows[2][chamber].Text + " " + rows[4][chamber].Text;
        }

        // A condition whose chamber profile sets 26 °C and holds 2 s once the chamber is there,
        // started on the channel as the priority channel of the chamber.
        static void StartInChamber(ControlCenter cc, int ch, string chamber, string dir)
        {
            Condition cond = new Condition(false, false, false);
            cond.FullPath = Path.Combine(dir, "Chamber" + ch + ".xml");
            cond.sequence.insertSeq(0, "SeqA");
            SeqNo seq = cond.sequence.seqNo[0];
            seq.setBindingSource(new BindingSource());
            var profile = new ChamberProfile(1, cond.Pfx2500Info) { EnableFirstStepSync = true };
            profile.KiWaitTime.Text = "0:00:02";
            profile.AddChamberStep(new ChamberStep(cond.Pfx2500Info) { ChamberTemp = "26" });
            seq.insertProfile(0, new ProfileChgCC(cond.Pfx2500Info), profile);
            cc.MakeCh(ch, cond, chamber, true);
            cc.StartCh(ch);
        }

        public static string ChamberJob(string dir)
        {
            ControlCenter cc = PfxControlTests.Connect(4, 6);
            bool[] usable = ConnectChambers(cc);
            StartInChamber(cc, 4, "Chamber 1", dir);
            StartInChamber(cc, 6, "Chamber 2", dir);
            var states = new[] { new List<string>(), new List<string>() };
            var atRun = new string[2];
            PfxControlTests.Tick(cc, () =>
            {
                for (int g = 0; g < 2; g++)
                {
                    string state = cc.GroupList[g].GetChamberStateName();
                    if (atRun[g] == null && states[g].LastOrDefault() != state)
                        states[g].Add(state);
                    if (atRun[g] == null && state == "RUN")
                        atRun[g] = cc.GetPfxState(g == 0 ? 4 : 6) + ", " + Monitor(cc, g);
                }
                return atRun.All(a => a != null);
            });
            return string.Format("{0} {1}\n{2}: {3}\n{4}: {5}\n", usable[0], usable[1],
                string.Join(" ", states[0]), atRun[0], string.Join(" ", states[1]), atRun[1]);
        }

        [Fact]
        public void AChamberGroupWaitsForTheChamberTemperatureThenRuns()
        {
            AssertInNamespace();
            Assert.Equal("True True\n" +
                         "WAIT WAIT_TIME RUN: RUN, Running / Step1 26.0 / 26.0\n" +
                         "WAIT WAIT_TIME RUN: RUN, Running / Step1 26.0 / 26.0\n",
                         WithStandIns(() => Run(typeof(ChamberTests), nameof(ChamberJob), ChamberSettings(57741, 57742)),
                             StartUnits("--profile-sec 60 5=127.0.0.15 7=127.0.0.17"),
                             StartStandIn("ChamberStandIn.exe", "--port 57741 --rate 2", "listening"),
                             StartStandIn("ChamberStandIn.exe", "--port 57742 --rate 2", "listening")));
        }

        // A protection trip of the chamber's running channel, then Test > Alarm clear: the cleared
        // channel leaves the chamber's group, so the chamber can be started again.
        public static string AlarmClearJob(string dir)
        {
            ControlCenter cc = PfxControlTests.Connect(4);
            ConnectChambers(cc);
            StartInChamber(cc, 4, "Chamber 1", dir);
            PfxModel model = cc.GetPfxModel(4);
            PfxControlTests.Tick(cc, () => model.State == PfxState.RUN);
            model.SetHProtect(3, 0);
            PfxControlTests.Tick(cc, () => model.State == PfxState.ALM);
            cc.ResetAll();
            cc.TimerUpDate();
            return model.State + " " + cc.Observer(0).Contains(model);
        }

        [Fact]
        public void AlarmClearTakesTheChannelOutOfItsChamberGroup()
        {
            AssertInNamespace();
            Assert.Equal("END False", WithStandIns(() => Run(typeof(ChamberTests), nameof(AlarmClearJob), ChamberSettings(57745, 57746)),
                StartUnits("--profile-sec 60 5=127.0.0.15"), StartStandIn("ChamberStandIn.exe", "--port 57745 --rate 2", "listening")));
        }

        public static string NotAnsweringJob(string dir)
        {
            ControlCenter cc = PfxControlTests.Connect();
            bool[] usable = ConnectChambers(cc);
            return string.Format("{0} {1}\n{2}\n{3}", usable[0], usable[1], Monitor(cc, 0), Monitor(cc, 1));
        }

        [Fact]
        public void AChamberThatDoesNotAnswerShowsNotConnected()
        {
            AssertInNamespace();
            string error = msgtxt.MEG_CHAMBERCONNECTERROR + " --- / ---";
            Assert.Equal("False False\n" + error + "\n" + error,
                         Run(typeof(ChamberTests), nameof(NotAnsweringJob), ChamberSettings(57743, 57744)));
        }

        // The LAN chamber misses its polls while its stand-in is held: the chamber monitor shows
        // the error, then the chamber's readings again once it answers.
        public static string MissedPollJob(string dir, string pid)
        {
            ControlCenter cc = PfxControlTests.Connect();
            ConnectChambers(cc);
            ChamberControl chamber = cc.GroupList[1].ChamberControl;
            System.Diagnostics.Process.Start("kill", "-STOP " + pid).WaitForExit();
            PfxControlTests.Tick(cc, () => chamber.GetStatus() != 0);
            string missed = Monitor(cc, 1);
            System.Diagnostics.Process.Start("kill", "-CONT " + pid).WaitForExit();
            PfxControlTests.Tick(cc, () => chamber.GetStatus() == 0);
            return missed + "\n" + Monitor(cc, 1);
        }

        [Fact]
        public void AChamberThatMissesAPollShowsItsReadingsAgain()
        {
            AssertInNamespace();
            System.Diagnostics.Process chamber = StartStandIn("ChamberStandIn.exe", "--port 57748", "listening");
            Assert.Equal(msgtxt.MEG_CHAMBERCONNECTERROR + " --- / ---\nIdle 23.0 / ---",
                         WithStandIns(() => Run(typeof(ChamberTests), nameof(MissedPollJob), ChamberSettings(57747, 57748), chamber.Id.ToString()), chamber));
        }

        // The chamber tab keeps the humidity and on/off set for the end of a test per chamber:
        // choosing chamber 2 after chamber 1 shows (and keeps) chamber 2's own values.
        public static string LastValuesJob(string dir)
        {
            object settings = typeof(FormSystemConfig).Assembly.GetType("BxTestExec.Properties.Settings").GetProperty("Default").GetValue(null);
            Func<string, System.Collections.Specialized.StringCollection> last = name =>
                (System.Collections.Specialized.StringCollection)settings.GetType().GetProperty(name).GetValue(settings);
            last("ChamberLastHumidity")[0] = "50";
            last("ChamberLastHumidity")[1] = "60";
            last("ChamberLastEnable")[0] = "True";
            last("ChamberLastEnable")[1] = "False";
            var form = new FormSystemConfig();
            ConnectChambers(PfxControlTests.Connect(), form);
            ComboBox chamber = Field<ComboBox>(form, "comboChamberAdr");
            chamber.SelectedIndex = 0;
            chamber.SelectedIndex = 1;
            return string.Format("{0} {1} {2} {3}", Field<TextBox>(form, "textLastChamberHumidity").Text, Field<CheckBox>(form, "chkEnableLasetSet").Checked,
                last("ChamberLastHumidity")[1], last("ChamberLastEnable")[1]);
        }

        [Fact]
        public void EachChamberKeepsItsLastHumidityAndOnOff()
        {
            AssertInNamespace();
            Assert.Equal("60 False 60 False", WithStandIns(() => Run(typeof(ChamberTests), nameof(LastValuesJob), ChamberSettings(57749, 57750)),
                StartStandIn("ChamberStandIn.exe", "--port 57749", "listening"), StartStandIn("ChamberStandIn.exe", "--port 57750", "listening")));
        }

        // The CAN configuration as a user fills it: the tool's port, the channel that uses CAN,
        // Connect; the channel grid then shows the tool's SOC.
        public static string CanJob(string dir)
        {
            ControlCenter cc = PfxControlTests.Connect(4);
            var form = new FormCanConfig(cc.CANConnect);
            form.Show();
            Func<string, object> field = name => typeof(FormCanConfig).GetField(name, Any).GetValue(form);
            // Not yet connected, the tool is not busy.
            bool busy = cc.CANConnect.IsVspyBusy();
            ((TextBox)field("textPort")).Text = "8001";
            ((ComboBox)field("comboCh")).SelectedIndex = 5;
            typeof(FormCanConfig).GetMethod("buttonConnect_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
            PfxModel model = cc.GetPfxModel(4);
            PfxControlTests.Tick(cc, () => model.Soc != null);
            return string.Format("{0} {1} {2} {3}", busy, ((TextBox)field("textStatus")).Text, model.Soc, cc.getOperationMonitor(4).SocImage != null);
        }

        [Fact]
        public void CanConfigurationConnectsAndTheChannelShowsTheToolSoc()
        {
            AssertInNamespace();
            Assert.Equal("False Connect 80 True", WithStandIns(() => Run(typeof(ChamberTests), nameof(CanJob)),
                StartUnits("5=127.0.0.15"), StartStandIn("CanToolStandIn.exe", "--port 8001 23=80", "listening")));
        }

        // The CAN tool stops answering for a while, so the channel's SOC read fails; once it
        // answers again the user connects again and the channel reads the tool's SOC.
        public static string CanReconnectJob(string dir, string pid)
        {
            ControlCenter cc = PfxControlTests.Connect(4);
            var form = new FormCanConfig(cc.CANConnect);
            form.Show();
            Func<string, object> field = name => typeof(FormCanConfig).GetField(name, Any).GetValue(form);
            MethodInfo connect = typeof(FormCanConfig).GetMethod("buttonConnect_Click", Any);
            ((TextBox)field("textPort")).Text = "8002";
            ((ComboBox)field("comboCh")).SelectedIndex = 5;
            connect.Invoke(form, new object[] { null, EventArgs.Empty });
            System.Diagnostics.Process.Start("kill", "-STOP " + pid).WaitForExit();
            PfxControlTests.Tick(cc, () => cc.CANConnect.IOError);
            System.Diagnostics.Process.Start("kill", "-CONT " + pid).WaitForExit();
            connect.Invoke(form, new object[] { null, EventArgs.Empty });
            return ((TextBox)field("textStatus")).Text + " " + cc.CANConnect.GetSoc(4);
        }

        [Fact]
        public void CanConnectingAgainAfterAnErrorReadsTheToolSocAgain()
        {
            AssertInNamespace();
            System.Diagnostics.Process tool = StartStandIn("CanToolStandIn.exe", "--port 8002 23=80", "listening");
            Assert.Equal("Connect 80", WithStandIns(() => Run(typeof(ChamberTests), nameof(CanReconnectJob), null, tool.Id.ToString()),
                StartUnits("5=127.0.0.15"), tool));
        }
    }
}
