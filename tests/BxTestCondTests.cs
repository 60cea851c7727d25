using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BxTestCond;
using ConditionModel;
using MelmeVo;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    // Each job opens BxTestCond's FormMain in a child mono process (ChildProgram) whose user folders
    // are in a fresh folder, and answers its dialogs as a user would. The licence
    // check stays in force (the dongle stand-in refuses): the jobs run what New and Open run after it.
    public class BxTestCondTests
    {
        // The job's result follows the last marker line, after anything the program itself writes.
        static string RunAsProgram(string job)
        {
            string output = ChildProgram.Run(typeof(BxTestCondTests), job);
            return output.Substring(output.LastIndexOf("=====\n") + 6);
        }

        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        // Answers the next shown dialog of type T; the timer stops first, as answering may open more dialogs.
        static void OnDialog<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 200 };
            bool done = false;
            timer.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f != null && !done)
                {
                    done = true;
                    timer.Stop();
                    answer(f);
                }
            };
            timer.Start();
        }

        // Types the file name into the (Mono) file dialog and presses its Save/Open button.
        static void AnswerFileDialog(FileDialog dialog, string path)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                if (name.FindForm() != null && name.FindForm().Visible)
                {
                    timer.Stop();
                    name.Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                }
            };
            timer.Start();
        }

        static FormMain Start(string file)
        {
            typeof(FormMain).Assembly.GetType("BxTestCond.Program").GetField("Spec").SetValue(null, Spec.ReadSpecInfo());
            var form = new FormMain(file);
            form.Show();
            Application.DoEvents();
            return form;
        }

        // A profile made in the profile editor (cmdNew on the profile library tab) and stored in the profile master.
        static void MakeProfile(FormMain form, RadioButton kind, string name)
        {
            kind.Checked = true;
            OnDialog<FormProfileEditor>(e =>
            {
                e.textProfileName.Text = name;
                e.buttonSaveDb.PerformClick();
                e.Close();
            });
            Click(form, "cmdNew_Click");
        }

        // Selects the sequence, then picks the profiles by name from the profile list (Add...).
        static void AddFromList(FormMain form, int seq, params string[] names)
        {
           
            form.tabMain.SelectedTab = form.tabSequence;
            Application.DoEvents();
            form.gridSequence.CurrentCell = form.gridSequence.Rows[seq].Cells[1];
            Call(form, "gridSequence_CellClick", null, new DataGridViewCellEventArgs(1, seq));
            OnDialog<FormProfileList>(l =>
            {
                DataGridView grid = Field<DataGridView>(l, "gridProfList");
                foreach (string name in names)
                {
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == name);
                    l.lastSelectedProfileRow = row.Index;
                    grid.CurrentCell = row.Cells[1];
                   
                    Field<Button>(l, "buttonOpen").PerformClick();
                }
                Field<Button>(l, "buttonCancel").PerformClick();
            });
            Click(form, "buttonProfileAdd_Click");
        }

        static string Describe(Condition c)
        {
            return string.Join(" | ", c.sequence.seqNo.Select(s => s.Name + ": " + string.Join(", ", s.ProfileContainer.Select(p => p.Profile.ProfileName + " (" + p.Profile.GetProfileType() + ")"))));
        }

        public static string ConditionJob(string dir)
        {
           
            FormMain form = Start(null);
            OnDialog<FormNewProject>(f =>
            {
                f.gridIdSelect.CurrentCell = f.gridIdSelect.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "8104").Cells[1];
                f.radioOp01_1p.Checked = true;
                Field<Button>(f, "buttonOK").PerformClick();
            });
            Call(form, "NewProject");

            MakeProfile(form, form.radioCcCharge, "Charge A");
            MakeProfile(form, form.radioCcDischarge, "Discharge B");
            MakeProfile(form, form.radioPause, "Rest C");
            Click(form, "buttonSequenceAdd_Click");
            Click(form, "buttonSequenceAdd_Click");
            AddFromList(form, 0, "Charge A", "Discharge B");
            AddFromList(form, 1, "Rest C");
            string made = Describe(Program_Condition());

            // A repeat count out of range: Save As warns and writes nothing.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            string repeat = Program_Condition().sequence.seqNo[0].Repeat;
            form.gridSequence.Rows[0].Cells[form.seqRepeatColumn.Index].Value = "99999999";
            bool warned = false;
            OnDialog<FormDialog>(d => { warned = true; d.AcceptButton.PerformClick(); });
            Click(form, "toolSaveProjectAs_Click");
            bool refused = warned && !File.Exists(path);

            form.gridSequence.Rows[0].Cells[form.seqRepeatColumn.Index].Value = repeat;
            AnswerFileDialog(form.saveCondFileDialog, path);
            Click(form, "toolSaveProjectAs_Click");
            Condition saved = Program_Condition().Clone();

            // A new empty condition, then the saved one opened again.
            OnDialog<FormNewProject>(f => Field<Button>(f, "buttonOK").PerformClick());
            OnDialog<FormDialog>(d => d.AcceptButton.PerformClick());
            Call(form, "NewProject");
            string cleared = Describe(Program_Condition());
            form.OpenFile(path);
            string opened = Describe(Program_Condition());
            string shown = string.Join(",", form.gridSequence.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value)) + " / "
                + string.Join(",", form.gridProfile.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue));
            string result = string.Join("\n", made, refused, cleared == "", opened == made && Program_Condition().Equals(saved), shown, form.textModelID.Text);
            OnDialog<FormDialog>(d => d.AcceptButton.PerformClick());
            form.Close();
            return "=====\n" + result;
        }

        static Condition Program_Condition()
        {
            return (Condition)typeof(FormMain).Assembly.GetType("BxTestCond.Program").GetProperty("Condition").GetValue(null);
        }

        [Fact]
        public void ConditionIsMadeSavedAndOpenedAgain()
        {
            string made = "Seq1: Charge A (PROFILE_CHG_CC), Discharge B (PROFILE_DIS_CC) | Seq2: Rest C (PROFILE_PAUSE)";
            Assert.Equal(string.Join("\n", made, true, true, true, "Seq1,Seq2 / Charge A,Discharge B", "8104"), RunAsProgram("ConditionJob"));
        }

        // A value typed into the General tab's operator field reaches the condition when the field is left.
        public static string TypedValueJob(string dir)
        {
            FormMain form = Start(null);
            OnDialog<FormNewProject>(f => Field<Button>(f, "buttonOK").PerformClick());
            Call(form, "NewProject");
            form.comboCommentOperator.Text = "Tester";
            Call(form, "comboHistory_Leave", form.comboCommentOperator, EventArgs.Empty);
            string result = Program_Condition().general.comment.Operator;
            OnDialog<FormDialog>(d => d.AcceptButton.PerformClick());
            form.Close();
            return "=====\n" + result;
        }

        [Fact]
        public void TypedValueReachesTheCondition()
        {
            Assert.Equal("Tester", RunAsProgram("TypedValueJob"));
        }

        // The profile library's Edited filter keeps a profile by the date it was last edited: one edited
        // today is in the 1-day list, one edited two weeks ago only in the 1-month list.
        public static string EditedFilterJob(string dir)
        {
            FormMain form = Start(null);
            OnDialog<FormNewProject>(f => Field<Button>(f, "buttonOK").PerformClick());
            Call(form, "NewProject");
            MakeProfile(form, form.radioCcCharge, "Today A");
            MakeProfile(form, form.radioCcCharge, "Old B");
            dao.Database db = new dao.DBEngine().Workspaces[0].OpenDatabase(new DatabaseUtils().GetProfileMasterMdbPath(), null, null, null);
            dao.Recordset rs = db.OpenRecordset("SELECT * FROM tblProfile WHERE ProfileName = 'Old B'", dao.RecordsetTypeEnum.dbOpenDynaset, null, null);
            rs.Edit();
            rs.Fields["DateEdit"].Value = DateTime.Now.AddDays(-14);
            rs.Update(1, false);
            db.Close();
            form.tabMain.SelectedTab = form.tabNEProf;
            Application.DoEvents();
            UiProfileList list = Field<UiProfileList>(form, "_UiProfileList");
            string shown = "";
            foreach (int i in new[] { 1, 4, 5 })
            {
                Field<ComboBox>(list, "comboEditDate").SelectedIndex = i;
                shown += string.Join(",", Field<DataGridView>(list, "gridProfList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value)) + " / ";
            }
            OnDialog<FormDialog>(d => d.AcceptButton.PerformClick());
            form.Close();
            return "=====\n" + shown;
        }

        [Fact]
        public void EditedFilterKeepsProfilesByTheirDate()
        {
            Assert.Equal("Today A / Today A / Old B,Today A / ", RunAsProgram("EditedFilterJob"));
        }

        // Toolbar Profile editor > Open profile: the profile chosen in the list opens in the editor; the list
        // then comes back until it is cancelled.
        public static string OpenProfileJob(string dir)
        {
            FormMain form = Start(null);
            OnDialog<FormNewProject>(f => Field<Button>(f, "buttonOK").PerformClick());
            Call(form, "NewProject");
            MakeProfile(form, form.radioCcCharge, "Charge A");
            MakeProfile(form, form.radioCcDischarge, "Discharge B");
            string opened = "";
            OnDialog<FormProfileSelect>(s =>
            {
                OnDialog<FormProfileList>(l =>
                {
                    DataGridView grid = Field<DataGridView>(l, "gridProfList");
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "Discharge B");
                    l.lastSelectedProfileRow = row.Index;
                    grid.CurrentCell = row.Cells[1];
                    OnDialog<FormProfileEditor>(e =>
                    {
                        while (e.Profile == null) Application.DoEvents();
                        opened = e.Profile.GetProfileName().sProfileName + " (" + e.Profile.GetProfileType() + ")";
                        e.Close();
                    });
                    OnDialog<FormProfileList>(l2 => Field<Button>(l2, "buttonCancel").PerformClick());
                    OnDialog<FormProfileSelect>(s2 => Field<Button>(s2, "buttonCancel").PerformClick());
                    Field<Button>(l, "buttonOpen").PerformClick();
                });
                Field<Button>(s, "buttonOK").PerformClick();
            });
            Click(form, "toolProfileEditor_Click");
            OnDialog<FormDialog>(d => d.AcceptButton.PerformClick());
            form.Close();
            return "=====\n" + opened;
        }

        [Fact]
        public void OpenProfileOpensTheChosenProfileInTheEditor()
        {
            Assert.Equal("Discharge B (PROFILE_DIS_CC)", RunAsProgram("OpenProfileJob"));
        }

        // A pattern step moved up twice in the profile editor goes up two places.
        public static string PatternStepJob(string dir)
        {
            FormMain form = Start(null);
            OnDialog<FormNewProject>(f => Field<Button>(f, "buttonOK").PerformClick());
            Call(form, "NewProject");
            string order = "";
            form.radioPattern.Checked = true;
            OnDialog<FormProfileEditor>(e =>
            {
                while (e.Profile == null) Application.DoEvents();
                UiProfilePattern ui = (UiProfilePattern)e.panelProfile.Controls[0];
                DataGridView grid = Field<DataGridView>(ui, "gridPattern");
                ProfilePattern prof = (ProfilePattern)e.Profile;
                foreach (string v in new[] { "1", "2", "3" })
                {
                    prof.addStep(new Step(Program_Condition().Pfx2500Info, prof.Step.Count, v + "\t1", prof.GetPatternMode()));
                }
                Field<BindingSource>(ui, "bsPattern").ResetBindings(false);
                Application.DoEvents();
                grid.CurrentCell = grid.Rows[2].Cells[1];
                Click(ui, "buttonPatternSortUpp_Click");
                Click(ui, "buttonPatternSortUpp_Click");
                order = string.Join(",", prof.Step.Select(s => s.kiValue.ToDouble()));
                e.Close();
            });
            Click(form, "cmdNew_Click");
            OnDialog<FormDialog>(d => d.AcceptButton.PerformClick());
            form.Close();
            return "=====\n" + order;
        }

        [Fact]
        public void PatternStepMovedUpTwiceGoesUpTwoPlaces()
        {
            Assert.Equal("3,1,2", RunAsProgram("PatternStepJob"));
        }

        // The dongle stand-in refuses: New closes the window, and a start with a condition file (as BxTestExec
        // starts it) closes it without opening the file.
        public static string LicenceJob(string dir)
        {
            FormMain form = Start(null);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Program_Condition().setModelID("8104", true);
            Program_Condition().Save(path);
            Click(form, "toolNewProject_Click");
            bool newClosed = !form.Visible;
            FormMain started = Start(path);
            return "=====\n" + newClosed + " " + !started.Visible + " " + (started.textModelID.Text == "");
        }

        [Fact]
        public void LicenceRefusalClosesTheEditor()
        {
            Assert.Equal("True True True", RunAsProgram("LicenceJob"));
        }
    }
}
