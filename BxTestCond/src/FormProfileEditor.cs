/*
 * Shows one profile in three parts: ProfileName fields bound through bsProfileName, chamber
 * settings bound through bsChamber, and a type-specific IUiProfile panel docked in panelProfile.
 * Prepare clears everything and then, by mode, builds a new profile, loads one from the master
 * through DatabaseUtils, or shows EditProfile. ShowProfile is the one path that fills the screen.
 * Every save runs EndEditAll and then CheckProfile before writing to the master, to a
 * ProfileContainer XML file, or back to the caller through EditProfile. setUtils must run before
 * DBEdit, SetLoadedProfile or a master save, because du stays null until then.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    /// <summary>
    /// プロファイル編集画面。上に名称・データ記録・恒温槽の設定、下に種類ごとの編集パネル（IUiProfile）。
    /// 新規、プロファイルマスタから、ファイル（またはシーケンスのプロファイル）から開き、
    /// プロファイルマスタかファイルへ保存する。
    /// </summary>
    public class FormProfileEditor : Form
    {
        private FormMain mm;
        private MainUtils mu;
        private DatabaseUtils du;
        /// <summary>
        /// Set by Prepare and only read there to choose what to show.
        /// </summary>
        private ProfileEditMode editMode;
        private IUiProfile uiProfile;
        private IProfile profile;
        private ChamberProfile chamber;

        /// <summary>
        /// Read by Prepare in XMLEdit mode, and cleared after the first successful save to the
        /// master.
        /// </summary>
        public bool bNew = true;
        // シーケンスのプロファイルを編集するとき、その複製（OK で編集後のものに替わる）
        public IProfile EditProfile;

        public BindingSource bsProfileName;
        private BindingSource bsChamber;

        public TextBox textProfileName;
        public ComboBox comboProfileMemo;
        public ComboBox comboProfileOperator;
        public ComboBox comboCategory1;
        public ComboBox comboCategory2;
        public RadioButton radioFixTime;
        public RadioButton radioDeltaTime;
        public ComboBox comboFixTime;
        public CheckBox checkDeltaVolt;
        public ComboBox comboDeltaVolt;
        public CheckBox checkDeltaCurr;
        public ComboBox comboDeltaCurr;
        public CheckBox checkSyncChamber;
        public CheckBox checkRepeat;
        public CheckBox checkFirstSetting;
        public ComboBox comboChamberJudgeTemp;
        public ComboBox comboChamberWaitTime;
        public ComboBox comboChamberLimitedTime;
        public Label labelProfileType;
        public Panel panelProfile;
        public Button buttonSaveDb;
        public Button buttonSaveFile;
        public Button buttonOpenFile;
        public Button buttonOK;
        public Button buttonClose;
        private OpenFileDialog openProfileFile;
        private SaveFileDialog saveProfileFile;
        private ErrorProvider epProfileName;

        public FormProfileEditor(FormMain fmMain, MainUtils mu)
        {
            this.mm = fmMain;
            this.mu = mu;
            Program.SetFormProfileEditor(this);
            InitializeComponent();
        }

        public void setUtils()
        {
            // The only place du is created; every master read and write goes through it.
            du = new DatabaseUtils();
        }

        /// <summary>
        /// mode と type で開く:
        /// New はその種類の新しいプロファイル、DBEdit はプロファイル一覧で選んだもの
        /// （PROFILE_ALL なら FormMain の読み込みが終わってから SetLoadedProfile で入る）、
        /// XMLEdit は EditProfile（bNew なら空で、ファイルから開く）。
        /// </summary>
        public DialogResult ShowDialog(ProfileEditMode mode, enumProfileType type)
        {
            // Prepare fills the controls before the modal loop starts.
            Prepare(mode, type);
            return ShowDialog();
        }

        /// <summary>
        /// ShowDialog(mode, type) が画面を出す前にする準備
        /// </summary>
        public void Prepare(ProfileEditMode mode, enumProfileType type)
        {
            editMode = mode;
            // Clearing first writes back and disposes the previous panel. OK stays hidden except
            // for an existing EditProfile, and Open file appears only in XMLEdit.
            ClearProfile();
            buttonOK.Visible = false;
            buttonOpenFile.Visible = (mode == ProfileEditMode.XMLEdit);
            switch (mode)
            {
                case ProfileEditMode.New:
                    EditProfile = null;
                    // With isNew true, ShowProfile keeps the panel's own new profile, so this
                    // object only supplies the type; only the pause type, which has no panel, uses
                    // it directly.
                    ShowProfile(NewProfile(type), new ChamberProfile(0, Program.Condition.Pfx2500Info), true);
                    break;
                case ProfileEditMode.DBEdit:
                    EditProfile = null;
                    // For PROFILE_ALL the editor stays empty until FormMain calls SetLoadedProfile
                    // after its background read.
                    if (type != enumProfileType.PROFILE_ALL)
                    {
                        ProfileName pn = mu.getFormProfileList().SelectedProfileName;
                        // With no selection or no stored profile, the editor stays cleared with
                        // the save buttons disabled.
                        if (pn != null)
                        {
                            IProfile prof = du.getProfile(pn.ProfileName_ID, false);
                            if (prof != null)
                            {
                                ShowProfile(prof, du.getChamberProfile(pn.ProfileName_ID, null), false);
                            }
                        }
                    }
                    break;
                case ProfileEditMode.XMLEdit:
                    // When bNew is set or EditProfile is null, the editor stays empty and only
                    // Open file and Cancel remain usable.
                    if (!bNew && EditProfile != null)
                    {
                        buttonOK.Visible = true;
                        ShowProfile(EditProfile, null, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// 別スレッドで読んだプロファイルマスタのプロファイルを出す
        /// </summary>
        public void SetLoadedProfile(IProfile prof, ProfileName pn)
        {
            // pn must not be null, and du must already exist.
            ShowProfile(prof, du.getChamberProfile(pn.ProfileName_ID, null), false);
        }

        public IProfile Profile
        {
            get { return profile; }
        }

        #region 編集パネル
        private void ClearProfile()
        {
            // The outgoing panel saves its combo history before it is disposed.
            if (uiProfile != null)
            {
                uiProfile.writeComboListXml();
            }
            foreach (Control c in panelProfile.Controls)
            {
                c.Dispose();
            }
            panelProfile.Controls.Clear();
            uiProfile = null;
            profile = null;
            chamber = null;
            labelProfileType.Text = "";
            // Pointing the sources back at types empties every bound control until ShowProfile
            // sets real objects.
            bsProfileName.DataSource = typeof(ProfileName);
            bsChamber.DataSource = typeof(ChamberProfile);
            SetEnable(false);
        }

        private enumVoltRange VoltRange
        {
            // mu.VoltRange true means the low range, so it maps to VOLT_LO.
            get { return mu.VoltRange ? enumVoltRange.VOLT_LO : enumVoltRange.VOLT_HI; }
        }

        private double NominalVoltage
        {
            get
            {
                double d;
                // Falls back to 0.0 when the nominal text does not parse, for example for "" or
                // "3.6V"; "3.6" gives 3.6.
                return double.TryParse(Program.Condition.general.nominal.sVoltage, out d) ? d : 0.0;
            }
        }

        private IProfile NewProfile(enumProfileType type)
        {
            int id = Program.Condition.ModelID;
            // Discharge types also need the nominal voltage. Any type not listed, including
            // PROFILE_ALL, becomes a ProfilePattern.
            switch (type)
            {
                case enumProfileType.PROFILE_CHG_CC: return new ProfileChgCC(id, VoltRange, IDTable.Singleton);
                case enumProfileType.PROFILE_CHG_CC_CV: return new ProfileChgCCCV(id, VoltRange, IDTable.Singleton);
                case enumProfileType.PROFILE_DIS_CC: return new ProfileDisCC(id, VoltRange, NominalVoltage, IDTable.Singleton);
                case enumProfileType.PROFILE_DIS_CC_CV: return new ProfileDisCCCV(id, VoltRange, NominalVoltage, IDTable.Singleton);
                case enumProfileType.PROFILE_DIS_CP: return new ProfileDisCP(id, VoltRange, NominalVoltage, IDTable.Singleton);
                case enumProfileType.PROFILE_DIS_CP_CV: return new ProfileDisCPCV(id, VoltRange, NominalVoltage, IDTable.Singleton);
                case enumProfileType.PROFILE_CV_CHARACT: return new ProfileCVCharateristic(id, VoltRange, IDTable.Singleton);
                case enumProfileType.PROFILE_PAUSE: return new ProfilePause(id);
                default: return new ProfilePattern(id, VoltRange, IDTable.Singleton);
            }
        }

        /// <summary>
        /// 種類の編集パネル（休止は名称だけで、パネルを持たない）
        /// </summary>
        private IUiProfile NewPanel(enumProfileType type)
        {
            int id = Program.Condition.ModelID;
            Spec spec = Program.Spec;
            Op01Measure[] meas = Program.Condition.btProtectionAndOptions.Op01Pfx.OpMeasEnable;
            // Only PROFILE_PATTERN gets the pattern panel. The pause type and any other unlisted
            // type get null, and the profile is then shown by its name fields alone.
            switch (type)
            {
                case enumProfileType.PROFILE_CHG_CC: return new UiProfileChgCC(id, spec, VoltRange, meas);
                case enumProfileType.PROFILE_CHG_CC_CV: return new UiProfileChgCCCV(id, spec, VoltRange, meas);
                case enumProfileType.PROFILE_DIS_CC: return new UiProfileDisCC(id, spec, VoltRange, NominalVoltage, meas);
                case enumProfileType.PROFILE_DIS_CC_CV: return new UiProfileDisCCCV(id, spec, VoltRange, NominalVoltage, meas);
                case enumProfileType.PROFILE_DIS_CP: return new UiProfileDisCP(id, spec, VoltRange, NominalVoltage, meas);
                case enumProfileType.PROFILE_DIS_CP_CV: return new UiProfileDisCPCV(id, spec, VoltRange, NominalVoltage, meas);
                case enumProfileType.PROFILE_CV_CHARACT: return new UiProfileCVCharateristic(id, spec, VoltRange, true, meas);
                case enumProfileType.PROFILE_PATTERN: return new UiProfilePattern(id, spec, VoltRange, true, meas);
                default: return null;
            }
        }

        /// <summary>
        /// プロファイルを出す。isNew ならパネルが作ったプロファイルを使い、OP の行を作り直す。
        /// </summary>
        private void ShowProfile(IProfile prof, ChamberProfile chamberProfile, bool isNew)
        {
            // Prepare has already cleared, but SetLoadedProfile and Open file reach here directly.
            ClearProfile();
            enumProfileType type = prof.GetProfileType();
            bool group = Program.Condition.CellGroupExists();
            uiProfile = NewPanel(type);
            if (uiProfile != null)
            {
                // An existing profile is handed to the panel; a new one stays the panel's own.
                if (!isNew)
                {
                    uiProfile.Profile = prof;
                }
                // The board counts are the ones the model dialog stored in mu; group tells whether
                // the condition has cell groups.
                uiProfile.SetOpNewBoardCount(mu.OpCount, mu.Op03Count, group);
                if (!isNew)
                {
                    uiProfile.SetOp03BoardCount(mu.Op03Count, group);
                }
                uiProfile.readComboListXml(false);
                // The panel keeps its own height; the editor scrolls when it is taller.
                Control c = (Control)uiProfile;
                c.Dock = DockStyle.Top;
                panelProfile.Controls.Add(c);
                // One new context is shared by the panel and all its children.
                SetBindingContext(c, new BindingContext());
                // Read back from the panel, so profile is whatever object the panel edits, not
                // necessarily prof.
                profile = uiProfile.Profile;
            }
            else
            {
                profile = prof;
            }
            // A missing chamber, as for EditProfile or a file without one, becomes a default
            // ChamberProfile.
            chamber = chamberProfile ?? new ChamberProfile(0, Program.Condition.Pfx2500Info);

            ProfileName pn = profile.GetProfileName();
            labelProfileType.Text = pn.LocalTypeName;
            bsProfileName.DataSource = pn;
            bsChamber.DataSource = chamber;
            // The two radios are not data-bound. They are set here and written back in EndEditAll.
            radioFixTime.Checked = pn.EnableSelectDeltaFixedTime;
            radioDeltaTime.Checked = !pn.EnableSelectDeltaFixedTime;
            SetEnable(true);
        }

        /// <summary>
        /// Mono looks up a control's bindings only when its own binding context is set, which a
        /// panel made anew in the editor already shown never has: its boxes would stay empty.
        /// </summary>
        private static void SetBindingContext(Control c, BindingContext context)
        {
            c.BindingContext = context;
            foreach (Control child in c.Controls)
            {
                SetBindingContext(child, context);
            }
        }

        private void SetEnable(bool en)
        {
            buttonSaveDb.Enabled = en;
            buttonSaveFile.Enabled = en;
            buttonOK.Enabled = en;
            textProfileName.Enabled = en;
        }

        private void EndEditAll()
        {
            // The focused control is committed first, then every binding source, so the objects
            // hold what is on screen before checks or saves.
            FormMain.WriteActiveControl(this);
            bsProfileName.EndEdit();
            bsChamber.EndEdit();
            if (uiProfile != null)
            {
                uiProfile.Bs.EndEdit();
            }
            ProfileName pn = profile.GetProfileName();
            // Exactly one radio is checked, so for a fixed-time choice the two flags end up true
            // and false.
            pn.EnableSelectDeltaFixedTime = radioFixTime.Checked;
            pn.EnableDeltaTimeSelect = radioDeltaTime.Checked;
        }

        /// <summary>
        /// 保存できる状態か（名前があり、範囲外の値がない）。だめなら知らせて false。
        /// </summary>
        private bool CheckProfile()
        {
            // A name of only spaces counts as empty.
            if (string.IsNullOrEmpty(textProfileName.Text.Trim()))
            {
                new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_NO_PROFILENAME, (int)MainUtils.dlgBtn.OK).ShowDialog();
                return false;
            }
            string err = profile.Error;
            // Saving is blocked by a non-empty Error or by CanSave being false. The message shows
            // Error, or Reson when Error is empty.
            if (!string.IsNullOrEmpty(err) || !profile.CanSave)
            {
                string msg = msgtxt.WARN_ERR_EXISTS + "\r\n" + (string.IsNullOrEmpty(err) ? profile.Reson : err);
                new FormDialog(msgtxt.DIALOG_WARN, msg, (int)MainUtils.dlgBtn.OK).ShowDialog();
                return false;
            }
            return true;
        }
        #endregion

        #region ボタン
        /// <summary>
        /// プロファイルマスタへ保存する。新しいプロファイルと同じ名前があれば上書きを尋ねる。
        /// </summary>
        public void buttonSaveDb_Click(object sender, EventArgs e)
        {
            EndEditAll();
            if (!CheckProfile())
            {
                return;
            }
            ProfileName pn = profile.GetProfileName();
            ProfileName same = du.getProfileName(pn.sProfileName);
            // Matching the current ID means this profile's own row, which is simply overwritten.
            // Another row with the same name is deleted only after the user answers Yes.
            if (same != null && same.ProfileName_ID != pn.ProfileName_ID)
            {
                FormDialog md = new FormDialog(msgtxt.DIALOG_QUES, msgtxt.WarnProfileOverWrite, (int)MainUtils.dlgBtn.YesNo);
                if (md.ShowDialog() != DialogResult.Yes)
                {
                    return;
                }
                du.deleteProfileName(same.sProfileName, same.enumType, same.ProfileName_ID);
            }
            // saveProfile returns the row ID as text, which is parsed on the next line.
            string id = du.saveProfile(profile, pn, chamber);

            // 以後の保存は同じ行へ
            profile.SetProfileName(du.getProfileName(int.Parse(id)));
            bsProfileName.DataSource = profile.GetProfileName();
            bNew = false;
            if (uiProfile != null)
            {
                uiProfile.writeComboListXml();
            }
            new FormDialog(msgtxt.DIALOG_INFO, msgtxt.INFO_SAVE_PROFILE, (int)MainUtils.dlgBtn.none).ShowDialog();
        }

        /// <summary>
        /// プロファイルをファイル（XML）へ保存する
        /// </summary>
        private void buttonSaveFile_Click(object sender, EventArgs e)
        {
            EndEditAll();
            if (!CheckProfile())
            {
                return;
            }
            if (saveProfileFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            SaveFile(saveProfileFile.FileName);
        }

        public void SaveFile(string file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ProfileContainer));
            // FileMode.Create replaces an existing file. The container holds both the profile and
            // the chamber settings.
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(fs, new ProfileContainer(profile, chamber));
            }
        }

        /// <summary>
        /// プロファイルのファイル（XML）を開く
        /// </summary>
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            if (openProfileFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                ProfileContainer pc;
                XmlSerializer serializer = new XmlSerializer(typeof(ProfileContainer));
                XmlReaderSettings settings = new XmlReaderSettings();
                // The reader neither processes a DTD nor resolves external references.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                settings.IgnoreWhitespace = true;
                using (XmlReader reader = XmlReader.Create(openProfileFile.FileName, settings))
                {
                    pc = (ProfileContainer)serializer.Deserialize(reader);
                }
                ShowProfile(pc.Profile, pc.ChamberProfile, false);
            }
            catch
            {
                string msg = string.Format(msgtxt.WarnProjectFileReadError, openProfileFile.FileName, "\r\n");
                new FormDialog(msgtxt.DIALOG_WARN, msg, (int)MainUtils.dlgBtn.OK).ShowDialog();
            }
        }

        /// <summary>
        /// シーケンスのプロファイルの編集を終える
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            EndEditAll();
            if (!CheckProfile())
            {
                return;
            }
            // The caller reads the edited profile from EditProfile after OK.
            EditProfile = profile;
            DialogResult = DialogResult.OK;
        }

        private void FormProfileEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (uiProfile != null)
            {
                uiProfile.writeComboListXml();
            }
            // Runs on every close, including Cancel, so combo histories are kept either way.
            lastState.writeProfComboListXml(this);
        }
        #endregion

        #region 画面
        private void InitializeComponent()
        {
            bsProfileName = new BindingSource();
            bsProfileName.DataSource = typeof(ProfileName);
            bsChamber = new BindingSource();
            bsChamber.DataSource = typeof(ChamberProfile);
            epProfileName = new ErrorProvider();
            epProfileName.ContainerControl = this;
            epProfileName.DataSource = bsProfileName;

            // 名称
            GroupBox groupName = NewGroup(msgtxt.PROF_NAME, 8, 8, 420, 150);
            labelProfileType = new Label();
            labelProfileType.AutoSize = true;
            labelProfileType.ForeColor = Color.FromArgb(0, 70, 213);
            labelProfileType.Location = new Point(110, 20);
            groupName.Controls.Add(labelProfileType);
            AddLabel(groupName, msgtxt.PROFILE_TYPE, 20);
            textProfileName = new TextBox();
            AddRow(groupName, msgtxt.PROF_NAME, 44, textProfileName, "Text", "sProfileName");
            comboProfileMemo = new ComboBox();
            AddRow(groupName, msgtxt.PROF_MEMO, 70, comboProfileMemo, "Text", "Memo");
            comboProfileOperator = new ComboBox();
            AddRow(groupName, msgtxt.PROF_OPERATOR, 96, comboProfileOperator, "Text", "Operator");
            comboCategory1 = new ComboBox();
            AddRow(groupName, msgtxt.CATEGORY1, 122, comboCategory1, "Text", "Category1");
            comboCategory1.Width = 140;
            comboCategory2 = new ComboBox();
            comboCategory2.Width = 140;
            comboCategory2.Location = new Point(260, 118);
            comboCategory2.DataBindings.Add("Text", bsProfileName, "Category2", true, DataSourceUpdateMode.OnPropertyChanged);
            groupName.Controls.Add(comboCategory2);

            // データ記録
            GroupBox groupData = NewGroup("Data", 436, 8, 300, 150);
            radioFixTime = new RadioButton();
            radioFixTime.Text = msgtxt.FixTime;
            radioFixTime.AutoSize = true;
            radioFixTime.Location = new Point(10, 20);
            radioDeltaTime = new RadioButton();
            radioDeltaTime.Text = "Delta";
            radioDeltaTime.AutoSize = true;
            radioDeltaTime.Location = new Point(10, 46);
            comboFixTime = new ComboBox();
            comboFixTime.Location = new Point(150, 18);
            comboFixTime.Width = 120;
            comboFixTime.DataBindings.Add("Text", bsProfileName, "DeltaFixedTIme", true, DataSourceUpdateMode.OnPropertyChanged);
            checkDeltaVolt = new CheckBox();
            checkDeltaVolt.Text = "dV";
            checkDeltaVolt.AutoSize = true;
            checkDeltaVolt.Location = new Point(30, 72);
            checkDeltaVolt.DataBindings.Add("Checked", bsProfileName, "EnableDeltaVolt", true, DataSourceUpdateMode.OnPropertyChanged);
            comboDeltaVolt = new ComboBox();
            comboDeltaVolt.Location = new Point(150, 70);
            comboDeltaVolt.Width = 120;
            comboDeltaVolt.DataBindings.Add("Text", bsProfileName, "DeltaVolt", true, DataSourceUpdateMode.OnPropertyChanged);
            checkDeltaCurr = new CheckBox();
            checkDeltaCurr.Text = "dI";
            checkDeltaCurr.AutoSize = true;
            checkDeltaCurr.Location = new Point(30, 100);
            checkDeltaCurr.DataBindings.Add("Checked", bsProfileName, "EnableDeltaCurr", true, DataSourceUpdateMode.OnPropertyChanged);
            comboDeltaCurr = new ComboBox();
            comboDeltaCurr.Location = new Point(150, 98);
            comboDeltaCurr.Width = 120;
            comboDeltaCurr.DataBindings.Add("Text", bsProfileName, "DeltaCurr", true, DataSourceUpdateMode.OnPropertyChanged);
            groupData.Controls.AddRange(new Control[] { radioFixTime, radioDeltaTime, comboFixTime, checkDeltaVolt, comboDeltaVolt, checkDeltaCurr, comboDeltaCurr });

            // 恒温槽
            GroupBox groupChamber = NewGroup("Chamber", 744, 8, 320, 150);
            checkSyncChamber = NewCheck("Sync", 10, 20, "EnableGroupSync");
            checkRepeat = NewCheck("Repeat", 110, 20, "EnableRepeat");
            checkFirstSetting = NewCheck("First step", 200, 20, "EnableFirstStepSync");
            comboChamberJudgeTemp = new ComboBox();
            AddRow(groupChamber, "Judge temp.", 50, comboChamberJudgeTemp, "Text", "JudgeTemp", bsChamber);
            comboChamberWaitTime = new ComboBox();
            AddRow(groupChamber, "Wait time", 78, comboChamberWaitTime, "Text", "WaitTime", bsChamber);
            comboChamberLimitedTime = new ComboBox();
            AddRow(groupChamber, "Limited time", 106, comboChamberLimitedTime, "Text", "TempWaitLimitedTime", bsChamber);
            groupChamber.Controls.AddRange(new Control[] { checkSyncChamber, checkRepeat, checkFirstSetting });

            Panel panelTop = new Panel();
            panelTop.Height = 166;
            panelTop.Dock = DockStyle.Top;
            panelTop.Controls.AddRange(new Control[] { groupName, groupData, groupChamber });

            panelProfile = new Panel();
            panelProfile.Dock = DockStyle.Fill;
            panelProfile.AutoScroll = true;
            panelProfile.BorderStyle = BorderStyle.Fixed3D;

            buttonOpenFile = NewButton("Open file...", new EventHandler(buttonOpenFile_Click));
            buttonSaveFile = NewButton("Save file...", new EventHandler(buttonSaveFile_Click));
            buttonSaveDb = NewButton("Save to master", new EventHandler(buttonSaveDb_Click));
            buttonOK = NewButton(msgtxt.BTN_OK, new EventHandler(buttonOK_Click));
            buttonClose = NewButton(msgtxt.BTN_CANCEL, null);
            buttonClose.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Height = 40;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Padding = new Padding(4);
            panelButtons.Controls.AddRange(new Control[] { buttonClose, buttonOK, buttonSaveDb, buttonSaveFile, buttonOpenFile });

            openProfileFile = new OpenFileDialog();
            openProfileFile.DefaultExt = "xml";
            openProfileFile.Filter = "Profile (*.xml)|*.xml|All files (*.*)|*.*";
            saveProfileFile = new SaveFileDialog();
            saveProfileFile.DefaultExt = "xml";
            saveProfileFile.Filter = openProfileFile.Filter;

            Controls.Add(panelProfile);
            Controls.Add(panelTop);
            Controls.Add(panelButtons);
            CancelButton = buttonClose;
            Text = msgtxt.TitleProfileEdit;
            ClientSize = new Size(1040, 800);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(FormProfileEditor_FormClosing);
        }

        private static GroupBox NewGroup(string text, int x, int y, int w, int h)
        {
            GroupBox g = new GroupBox();
            g.Text = text;
            g.Location = new Point(x, y);
            g.Size = new Size(w, h);
            return g;
        }

        private static void AddLabel(Control parent, string text, int y)
        {
            Label l = new Label();
            l.Text = text;
            l.AutoSize = true;
            l.Location = new Point(10, y);
            parent.Controls.Add(l);
        }

        private void AddRow(Control parent, string caption, int y, Control c, string prop, string member)
        {
            AddRow(parent, caption, y, c, prop, member, bsProfileName);
        }

        private void AddRow(Control parent, string caption, int y, Control c, string prop, string member, BindingSource bs)
        {
            AddLabel(parent, caption, y + 3);
            c.Location = new Point(110, y);
            // Fills the group to 10 pixels from its right edge; a 420-wide group gives 300, from x
            // 110 to 410.
            c.Width = (parent.Width - 120);
            c.DataBindings.Add(prop, bs, member, true, DataSourceUpdateMode.OnPropertyChanged);
            parent.Controls.Add(c);
        }

        private CheckBox NewCheck(string text, int x, int y, string member)
        {
            CheckBox c = new CheckBox();
            c.Text = text;
            c.AutoSize = true;
            c.Location = new Point(x, y);
            // Chamber checks bind to bsChamber, unlike the name rows, which default to
            // bsProfileName.
            c.DataBindings.Add("Checked", bsChamber, member, true, DataSourceUpdateMode.OnPropertyChanged);
            return c;
        }

        private static Button NewButton(string text, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Size = new Size(120, 28);
            // Cancel passes null and closes the dialog through its DialogResult instead.
            if (click != null)
            {
                b.Click += click;
            }
            return b;
        }
        #endregion
    }
}
