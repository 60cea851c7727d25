using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using BxIoConfig;
using BxTestCond;
using BxTestExec;
using MelmeVo;
using PfxControl;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    // Each job opens BxIoConfig's FormMain in a child mono process with a fresh ApplicationData
    // (ChildProgram), and answers its dialogs as a user would. The search broadcasts, so the test
    // run has to be inside its own network namespace; the unit stands on channel 6, which no other
    // test uses.
    [Collection("PFX units")]
    public class BxIoConfigTests
    {
        /// <summary>
        /// Finds the private instance overload whose parameter types exactly match the runtime
        /// types of args, so a null argument fails in GetType; exceptions from the handler come
        /// back wrapped in TargetInvocationException, which EepromJob checks for.
        /// </summary>
        static void Call(Form form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
        }

        static void Search(BxIoConfig.FormMain form)
        {
            // OK is disabled while the search runs.
            bool running = false;
            // running latches once OK has been seen disabled, so OK is clicked and true returned
            // only after it turns enabled again, that is, when the search has ended.
            OnDialog<FormSystemConfig>(f =>
            {
                Button ok = Field<Button>(f, "buttonOK");
                running |= !ok.Enabled;
                if (running && ok.Enabled) ok.PerformClick();
                return running && ok.Enabled;
            });
            Click(form, "cmdSerch_Click");
        }

        public static string ModelIdJob(string dir)
        {
            var form = new BxIoConfig.FormMain();
            form.Show();
            Search(form);
            string found = string.Join(",", Field<ComboBox>(form, "cmbCh").Items.Cast<object>()) + " " + Field<TextBox>(form, "txtIPAddr").Text;
            OnDialog<FormNewProject>(f =>
            {
                // Makes the row whose second cell is model ID 8305 current before OK, so the
                // project is set up for that model.
                f.gridIdSelect.CurrentCell = f.gridIdSelect.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "8305").Cells[1];
                Field<Button>(f, "buttonOK").PerformClick();
                return true;
            });
            // The dialog answered above is expected from cmdSelect; cmdModelIdSend then sends the
            // chosen ID.
            Click(form, "cmdSelect_Click");
            Click(form, "cmdModelIdSend_Click");
            // Read back as the user does: the next search shows the unit's model.
            Search(form);
            string model = Field<List<PfxModel>>(form, "pfxModels")[0].Model;
            form.Close();
            return found + " " + model;
        }

        static string RunWithUnit(string job)
        {
            // Asserted before anything is started, since the search broadcasts.
            AssertInNamespace();
            return WithStandIns(() => Run(typeof(BxIoConfigTests), job), StartUnits("6=127.0.0.16"));
        }

        [Fact]
        public void SearchFindsUnitAndModelIdIsSetAndReadBack()
        {
            Assert.Equal("Ch6 127.0.0.16 8305", RunWithUnit(nameof(ModelIdJob)));
        }

        // With the EepTool setting, File offers EEPROM save and load: the unit's 256 words go to a
        // file and come back from it.
        public static string EepromJob(string dir)
        {
            // The Settings class is reached by name, and its EepTool flag is set on the Default
            // instance before FormMain is constructed.
            Type settings = typeof(BxIoConfig.FormMain).Assembly.GetType("BxIoConfig.Properties.Settings");
            settings.GetProperty("EepTool").SetValue(settings.GetProperty("Default").GetValue(null), true);
            var form = new BxIoConfig.FormMain();
            form.Show();
            ToolStripItemCollection file = Field<ToolStripMenuItem>(form, "fileToolStripMenuItem").DropDownItems;
            Search(form);
            string path = Path.GetTempFileName();
            Call(form, "SaveEepRom", path);
            string[] words = File.ReadAllLines(path);
            // Word 0 becomes 8305, so a successful load changes the model that GetVersion reports.
            words[0] = "8305";
            File.WriteAllLines(path, words);
            Call(form, "LoadEepRom", path);
            PfxModel pfx = Field<PfxModel>(form, "Pfx");
            pfx.GetVersion();
            string loaded = pfx.Model;
            // A file that is not a saved EEPROM stops the load, and the unit takes no more writes.
            words[0] = "x";
            File.WriteAllLines(path, words);
            // A non-numeric first word makes LoadEepRom throw, and reflection wraps that
            // exception.
            Assert.Throws<TargetInvocationException>(() => Call(form, "LoadEepRom", path));
            // Writes 8104 to word 0 directly; the expected result needs the model still to read
            // 8305 afterwards.
            pfx.SendEEPROM(0, 8104);
            pfx.GetVersion();
            // Gives e.g. "True 3 256 8305 8305": both menu texts match, File has three items, the
            // file has 256 lines, then the model after the load and after the direct write.
            return string.Format("{0} {1} {2} {3} {4}", file[0].Text == msgtxt.EEPROMSave && file[1].Text == msgtxt.EEPROMLoad, file.Count, words.Length, loaded, pfx.Model);
        }

        [Fact]
        public void EepromIsSavedAndLoadedBack()
        {
            Assert.Equal("True 3 256 8305 8305", RunWithUnit(nameof(EepromJob)));
        }

        public static string ChamberJob(string dir)
        {
            var form = new BxIoConfig.FormMain();
            form.Show();
            // Driver, VISA address and max-channel index are set straight on the combo boxes;
            // index 2 reads back from ControlCenter as Ch2.
            Field<ComboBox>(form, "cmbDriver").Text = "SocketChamber";
            Field<ComboBox>(form, "cmbVisa").Text = "TCPIP0::127.0.0.1::57733::SOCKET";
            Field<ComboBox>(form, "cmbMaxCh").SelectedIndex = 2;
            bool refused = false;
            OnDialog<FormChamberLanSettings>(f =>
            {
                TextBox[] ip = Field<TextBox[]>(f, "txtIpAddress");
                Field<CheckBox[]>(f, "chkEnable")[1].Checked = true;
                // An out-of-range octet must leave DialogResult at None, so the dialog stays open;
                // the valid address and port then accept it.
                ip[1].Text = "127.0.0.300";
                ((Button)f.AcceptButton).PerformClick();
                refused = f.DialogResult == DialogResult.None;
                ip[1].Text = "127.0.0.1";
                Field<TextBox[]>(f, "txtPortNumber")[1].Text = "57800";
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });
            Click(form, "buttonLANConnection_Click");
            form.Close();

            // The test executive reads both files when it makes its ControlCenter.
            var cc = new ControlCenter(new BindingSource(), new dao.DBEngineClass(), new IPAddress[GlobalInfo.MaxCh], enumALMSYNC.ALM, new ToolStripStatusLabel());
            ChamberLanSettings lan = cc.ChamberLanSettings;
            return string.Format("{0} {1} {2} {3} {4}{5} {6}:{7}", refused, cc.ChamberControlCenter.DriverName, cc.ChamberControlCenter.VisaAdr,
                cc.ChamberControlCenter.MaxCh, lan.EnableLanConnection[0], lan.EnableLanConnection[1], lan.IpAddress[1], lan.PortNumber[1]);
        }

        [Fact]
        public void ChamberSettingsAreSavedForTheTestExecutive()
        {
            // Runs without a unit and without the namespace check, because the chamber settings
            // use no PFX.
            Assert.Equal("True SocketChamber TCPIP0::127.0.0.1::57733::SOCKET Ch2 FalseTrue 127.0.0.1:57800", Run(typeof(BxIoConfigTests), nameof(ChamberJob)));
        }

        public static string BadIpJob(string dir)
        {
            // The form is never shown and no search runs, so Pfx stays null unless the new-IP
            // handler connects by itself.
            var form = new BxIoConfig.FormMain();
            TextBox newIp = Field<TextBox>(form, "txtNewIP");
            Field<TextBox>(form, "txtMask").Text = "255.255.255.0";
            Field<TextBox>(form, "txtDGW").Text = "192.168.1.1";
            var errors = new List<string>();
            foreach (string bad in new[] { "192.168.1", "192.168.300.1" })
            {
                newIp.Text = bad;
                Click(form, "cmdNewIP_Click_1");
                // A rejected address shows msgtxt.FormatErr on epIPadr for the text box; any other
                // state counts as taken.
                errors.Add(Field<ErrorProvider>(form, "epIPadr").GetError(newIp) == msgtxt.FormatErr ? "refused" : "taken");
            }
            // Nothing was connected, so nothing was sent to a unit.
            return string.Join(" ", errors) + " " + (Field<PfxModel>(form, "Pfx") == null);
        }

        [Fact]
        public void MalformedNewIpAddressIsRefused()
        {
            Assert.Equal("refused refused True", Run(typeof(BxIoConfigTests), nameof(BadIpJob)));
        }
    }
}
