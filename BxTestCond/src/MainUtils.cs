/*
 * Serves as the central helper behind the main window of the test-condition editor. It owns the
 * database helper and the secondary profile windows. Each method works on the global
 * Program.Condition together with controls and binding sources on the FormMain passed to the
 * constructor. The constructor must run first: it settles the profile master backup, opens the
 * database and installs a fresh Condition before building the windows, and CloseDataBase later
 * uses the same backup flag. Projects come in through OpenProject (model ID check, XML
 * deserialization, rebinding) and go out through saveProjectFileAs/saveProjectFile, which run
 * saveTestCondition only after CheckError passes. The remaining methods lay out and fill the
 * sequence, profile, profile-contents and DUT-protection grids, keep mm.trSeq and the sequence
 * tree in step, and reorder combo box history.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ConditionModel;
using System.Drawing;
using Microsoft.Win32;
using MelmeVo;
using BxTestCond.Properties;

namespace BxTestCond
{
    /// <summary>
    /// Utilityクラス
    /// </summary>
    public class MainUtils
    {
        /// <summary>
        /// The FormMain this helper works on; nearly every method reads or writes its controls and
        /// binding sources.
        /// </summary>
        private FormMain mm;
        private FormProfileEditor pe = null;
        private FormProfileList pl = null;
        private FormProfileSelect ps = null;
        private ProfUtils pu;
        private FormNewProject modelID = null;
        /// <summary>
        /// Created in the constructor and used for every database call made through this class.
        /// </summary>
        private DatabaseUtils du = null;
        /// <summary>
        /// Reassigned each time a warning dialog is shown, so it only refers to the most recently
        /// shown dialog.
        /// </summary>
        private FormDialog md = null;
        private FormOptionDialog od = null;
        /// <summary>
        /// Set once in the constructor and cleared only if the user accepts the restore.
        /// CloseDataBase passes it to DeleteProfileMasterBackup, so the close step sees the same
        /// decision.
        /// </summary>
        private bool isExistsProfileMasterBackup = false;

        /// <summary>
        /// Backing fields for OpCount, Op03Count and VoltRange; callers must set those properties
        /// before enableControlTestCond pushes the values into the condition through
        /// setNumOp01Pfx/setNumOp03Pfx.
        /// </summary>
        private int _OpCount;
        private int _Op03Count;
        private bool _VoltRange;

        // 連結タイプ
        private KeyValuePair<string, enumChain>[] Chain = new KeyValuePair<string, enumChain>[]
        {
            new KeyValuePair<string, enumChain> ( "End", enumChain.END ),
            new KeyValuePair<string, enumChain> ( "Next" , enumChain.NEXT ),
        };

        public MainUtils(Form fmMain)
        {
            // The cast throws InvalidCastException if the form passed in is not a FormMain.
            mm = (FormMain)fmMain;
            du = new DatabaseUtils();
            // The flag is checked before the database is opened, so the restore prompt below runs
            // while the database is still closed.
            isExistsProfileMasterBackup = du.IsExistsProfileMasterBackup();
            // ツール側がpmdbのバックアップファイルを作って終了した場合は、開始時にバックアップファイルを戻す
            if (isExistsProfileMasterBackup == true)
            {
                // The OK/Cancel prompt lets the user decide whether to restore; on Cancel the flag
                // stays true and is passed on to the backup and delete calls.
                FormDialog tt = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.LastTime, (int)dlgBtn.OKCancel);
                tt.ShowDialog();
                Application.DoEvents();
                if (tt.DialogResult == DialogResult.OK)
                {
                    du.RestoreProfileMasterBackup();
                    isExistsProfileMasterBackup = false;
                }
            }
            // The database is opened only after any restore, and the backup is made only after
            // opening, so this order must be kept.
            du.OpenDataBase();
            // バックアップ作成
            du.BackupProfileMasterBackup(isExistsProfileMasterBackup);

            // A new Condition is built from the three common settings and installed globally
            // before the helper windows are created, so Program.Condition is never null while they
            // are constructed.
            Program.SetCondition(new Condition(Program.CommonSetting.bPowCapa, Program.CommonSetting.bVolume, Program.CommonSetting.bMass), du.GUID);

            // Each helper window receives both the main form and this object, which is how they
            // reach the shared database and condition.
            pu = new ProfUtils(mm, this);
            pe = new FormProfileEditor(mm, this);
            pl = new FormProfileList(mm, this);
            ps = new FormProfileSelect(mm, this);
            modelID = new FormNewProject(this);
            od = new FormOptionDialog(mm, this);
        }

        /// <summary>
        /// 初期データセット
        /// </summary>
        public void setUtils()
        {
            // Only the profile library helper and the profile editor are initialised here; the
            // other windows created in the constructor are not touched.
            pu.setUtils();
            pe.setUtils();
        }

        /// <summary>
        /// プロファイルライブラリウィンドウ操作用オブジェクト取得
        /// </summary>
        /// <returns></returns>
        public ProfUtils getProfUtils()
        {
            return pu;
        }

        /// <summary>
        /// プロファイル編集ウィンドウ操作用オブジェクト取得
        /// </summary>
        /// <returns></returns>
        public FormProfileEditor getFormProfileEditor()
        {
            return pe;
        }

        /// <summary>
        /// プロファイルウィンドウ操作用オブジェクト取得
        /// </summary>
        /// <returns></returns>
        public FormProfileList getFormProfileList()
        {
            return pl;
        }

        /// <summary>
        /// プロファイル新規生成ウィンドウ操作用オブジェクト取得
        /// </summary>
        /// <returns></returns>
        public FormProfileSelect getFormProfileSelect()
        {
            return ps;
        }
        /// <summary>
        /// ユーザーオプション　のダイアログを取得
        /// </summary>
        /// <returns></returns>
        public FormOptionDialog getFormDialogOD()
        {
            return od;
        }

        /// <summary>
        /// データソースの指定
        /// </summary>
        public void DataBindSet()
        {
            // アンバランスマージン
            mm.bsUnbalanceMargin.DataSource = Program.Condition.btProtectionAndOptions.Op01Pfx.Op01Info;
            // 定格	
            mm.bsNominal.DataSource = Program.Condition.general.nominal;
            // ライフサイクル判定
            mm.bsLifeJudge.DataSource = Program.Condition.general.lifeJudgement;
            // インタロックリレー
            mm.bsContact.DataSource = Program.Condition.btProtectionAndOptions.module;
            // コメント
            mm.bsComment.DataSource = Program.Condition.general.comment;
            // SOC/DOD
            mm.bsSocDod.DataSource = Program.Condition.general.socdod;
            // 出力条件
            Program.Condition.btProtectionAndOptions.Op01Pfx.setBindingSource(mm.bsOp01Ovp, mm.bsOp01Otp, mm.bsOp01Meas);

            // 单独测定相关
            Program.Condition.sequence.setBindingSource(mm.bsSeqNo);
            // bsBlock is rebound only when it already has a data source, so a source that was
            // never bound stays unbound.
            if (mm.bsBlock.DataSource != null)
                mm.bsBlock.DataSource = Program.Condition.sequence;

            // OP03(パルス負荷)
            Program.Condition.btProtectionAndOptions.ProtectSL01.setBindingSource(mm.bsOp03Meas, mm.bsOp03Protect);


        }

        /// <summary>
        /// 条件を開く
        /// </summary>
        public bool OpenProject(string sFile)
        {
            bool bRet = false;
            bool bCC9380 = false;
            // tmpCond is created but not used afterwards; the deserialized object goes straight
            // into Program.Condition.
            Condition tmpCond = new Condition();
            try
            {
                using (XmlTextReader xReader = new XmlTextReader(new FileStream(sFile, FileMode.Open, FileAccess.Read)))
                {
                    // DTDs are ignored and no resolver is set, so the reader does not fetch
                    // external entities while scanning for ModelID.
                    xReader.DtdProcessing = DtdProcessing.Ignore;
                    xReader.XmlResolver = null;
                    //　modelIDの要素までジャンプする
                    do
                    {
                        xReader.Read();
                    } while (xReader.Name != "ModelID" && !xReader.EOF);
                    xReader.Read();	// 要素のバリューを読み込み

                    // ID_****で格納されているので、***を引き出して、ID化する
                    int modelID = int.Parse(xReader.Value.Replace("ID_", ""));

                    // The model ID is written into the Condition that is current before loading,
                    // and updateModelID validates it there; a false result stops the load before
                    // deserialization.
                    Program.Condition.Pfx2500Info.setModelID(modelID);
                    if ((Program.Condition.updateModelID()) == false)
                    {
                        // ファイルと機種の不一致
                        string msg = string.Format(msgtxt.WarnModelIdNotFoundError, modelID);

                        md = new FormDialog(msgtxt.DIALOG_WARN, msg, (int)dlgBtn.OK);
                        md.ShowDialog();
                        Application.DoEvents();
                        // Returning from inside the using block still disposes the reader, and the
                        // method returns false.
                        return (bRet);
                    }

                    // This one model ID sets a flag that is applied after loading, once the final
                    // Condition is in place.
                    if (modelID == 8105)
                    bCC9380 = true;

                    xReader.Close();
                }

                // Xmlシリアライザ生成
                XmlSerializer xmlSer = new XmlSerializer(typeof(Condition));
                using (FileStream fs = new FileStream(sFile, FileMode.Open, FileAccess.Read))
                {
                    // 条件ファイルから取り出した条件モデルをグローバ変数に設定する
                    Program.SetCondition((Condition)xmlSer.Deserialize(fs));
                    fs.Close();
                    // シーケンスのバインド設定
                    Program.Condition.sequence.setBindingSourceAndData(mm.bsSeqNo);
                    Program.Condition.ResetCellGroupExists();

                }
                bRet = true;
            }
            catch (Exception e)
            {
                string msg = string.Format(msgtxt.WarnProjectFileReadError, sFile, "     \r\n");

                md = new FormDialog(msgtxt.DIALOG_WARN, msg, (int)dlgBtn.OK);
                md.ShowDialog();
                Application.DoEvents();
                bRet = false;
            }

            // This runs after the try/catch, so the UVP minimum of -60 is set on whatever
            // Program.Condition is current, whether or not deserialization succeeded.
            if (bCC9380)
            {
                Program.Condition.btProtectionAndOptions.UVP.kiProtectValue.dMin = -60;
            }


            return (bRet);
        }

        /// <summary>
        /// エラーの取得(プロジェクトファイル保存時使用)
        /// </summary>
        /// <returns></returns>
        public string getError()
        {
            return (Program.Condition.Error);
        }

        /// <summary>
        /// 現時点の条件情報を保存
        /// </summary>
        /// <returns></returns>
        public void saveLastCondition()
        {
            string savePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\LastState2.xml";
            saveTestCondition(savePath);
        }

        /// <summary>
        /// プロファイルマスタ保存
        /// </summary>
        /// <returns></returns>
        public void savePMDatabaseFileAs()
        {
            DialogResult dg = mm.saveProfileMaster.ShowDialog();
            Application.DoEvents();
            if (dg == DialogResult.OK)
            {
                string sFile = mm.saveProfileMaster.FileName;
                string mdbPath = du.GetProfileMasterMdbPath();
                try
                {
                    // The two-argument File.Copy does not overwrite, so an existing target file
                    // makes it throw and leads to the warning dialog.
                    File.Copy(mdbPath, sFile);
                }
                catch
                {
                    string msg = string.Format(msgtxt.WARN_BACKUP_MDB, "\r\n");
                    md = new FormDialog(msgtxt.DIALOG_WARN, msg, (int)dlgBtn.OK);
                    md.ShowDialog();
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// プロファイルマスタ読込
        /// </summary>
        /// <returns></returns>
        public bool restorePMDatabaseFileAs()
        {
            DialogResult dg = mm.openProfileMasterMdb.ShowDialog();
            Application.DoEvents();
            bool bRes = false;
            if (dg == DialogResult.OK)
            {
                DateTime d = System.DateTime.Now;
                string sFile = mm.openProfileMasterMdb.FileName;
                string mdbPath = du.GetProfileMasterMdbPath();
                // The timestamp parts are joined without zero padding, giving names of the form
                // ProfileMaster_<year><month><day>_<hour><minute><second>.bak.
                string sBackupFile = du.GetWorkPath() + @"\ProfileMaster_" + d.Year + d.Month + d.Day + "_" + d.Hour + d.Minute + d.Second + ".bak";

                try
                {
                    // The backup copy comes first. If it throws, the overwrite below is skipped
                    // and the current database stays unchanged.
                    File.Copy(mdbPath, sBackupFile, true);
                    File.Copy(sFile, mdbPath, true);
                }
                catch
                {
                    string msg = string.Format(msgtxt.WARN_RESTORE_MDB, "\r\n");
                    md = new FormDialog(msgtxt.DIALOG_WARN, msg, (int)dlgBtn.OK);
                    md.ShowDialog();
                    Application.DoEvents();
                }

                bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// 条件ファイル保存前のエラーチェック
        /// </summary>
        private bool CheckError()
        {
            bool bIsError = false;
            bool bIsZeroTime = false;
            string sErr = "";
            string sName = "";

            if (Program.Condition.sequence.GetProfileCount() > GlobalInfo.MAX_PROFILE_COUNT)
            {
                md = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_PROF_MAX_NUM, (int)dlgBtn.OK);
                md.ShowDialog();
                Application.DoEvents();
                return (true);
            }
            if (Program.Condition.sequence.GetPatternStepCount() > GlobalInfo.TOTAL_PATTERN_STEP_COUNT)
            {
                md = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_PAT_STEP_MAX_NUM, (int)dlgBtn.OK);
                md.ShowDialog();
                Application.DoEvents();
                return (true);
            }
            if (Program.Condition.sequence.GetChamberStepCount() > GlobalInfo.MAX_CHAMBER_STEP_COUNT)
            {
                md = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_CHAMBER_MAX_NUM, (int)dlgBtn.OK);
                md.ShowDialog();
                Application.DoEvents();
                return (true);
            }

            // Refreshes mm.trSeq from bsSeqNo, because the zero-time scan below reads the tree
            // entries and not the sequences.
            getTreeSeq();

            int ii;
            for (ii = 0; ii < Program.Condition.sequence.seqNo.Count; ii++)
            {
                // Stops at the first sequence with no profiles and keeps its caption, so that row
                // can be selected later.
                if (Program.Condition.sequence.seqNo[ii].ProfileContainer.Count < 1)	//プロファイル数ゼロを検索する
                {
                    bIsError = true;
                    sName = Program.Condition.sequence.seqNo[ii].Caption;
                    break;
                }
            }
            if (bIsError == false)
            {
                for (int i = 0; i < mm.trSeq.Length; i++)
                {
                    // A null time marks the end of the used entries in the fixed-size trSeq array.
                    if (mm.trSeq[i].time == null)
                    {
                        break;
                    }
                    // A total time of "0:00" counts as a zero-length sequence; only the first one
                    // found is recorded.
                    if (mm.trSeq[i].time == "0:00")	//時間ゼロを検索する
                    {
                        bIsZeroTime = true;
                        sName = mm.trSeq[i].name;
                        break;
                    }
                }
            }

            if (bIsError)
            {
                sErr = msgtxt.WarnNoProfile;
            }
            else if (bIsZeroTime)
            {
                sErr = msgtxt.WarnZeroTime;
            }
            // Whether the error dialog appears depends on Program.Condition.Error; sName from the
            // scans above only decides which sequence row gets selected afterwards.
            sErr = Program.Condition.Error;
            if (sErr != null && sErr.Length > 0)
            {
                sErr += "     ";
                md = new FormDialog(msgtxt.DIALOG_WARN, sErr, (int)dlgBtn.OK);
                md.ShowDialog();
                Application.DoEvents();
                // Selecting the row by name sets bRowChangeGridSequence when a row matches, so the
                // click handler then shows that sequence's profiles and redraws the tree. If no
                // row matches, the flag stays as it was.
                searchRowGridSequence(sName);
                gridSequence_CellClick(true);
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// プロジェクトファイル保存
        /// </summary>
        public string saveProjectFileAs()
        {
            string sFile = "";
            string sRes = null;
            bool bRet = CheckError();
            if (bRet == false)
            {
                DialogResult dg = mm.saveCondFileDialog.ShowDialog();
                Application.DoEvents();
                if (dg == DialogResult.OK)
                {
                    sFile = mm.saveCondFileDialog.FileName;
                    sRes = sFile;
                    saveProjectFile(sFile);
                    mm.Refresh();
                }
            }
            return sRes;
        }
        /// <summary>
        /// Saves to the given path only if CheckError passes, then records the file as the open one
        /// and clears the edited flag so the form no longer counts as changed.
        /// </summary>
        public void saveProjectFile(string sFile)
        {
            if (CheckError() == false)
            {
                saveTestCondition(sFile);
                mm.sOpenFileName = sFile;
                mm.bEdited = false;
                mm.Refresh();
            }
            return;
        }
        /// <summary>
        /// Copies UI and settings state into the condition and writes it with Condition.Save. No
        /// validation is done here, so callers that need it must run CheckError first.
        /// </summary>
        public void saveTestCondition(string sFile)
        {
            // チェックボックスの値設定
            Program.Condition.btProtectionAndOptions.Op01Pfx.Op01Info.EnableUnbalance = mm.checkUnbalancedEnabled.Checked;
            // 電流極性の設定
            Program.Condition.general.currpol.SelectPol1 = Settings.Default.CurrPol;
            Program.Condition.general.currpol.SelectPol2 = !Settings.Default.CurrPol;

            Program.Condition.Save(sFile);
            return;
        }

        /// <summary>
        /// シーケンス挿入
        /// </summary>
        /// <param name="nrow"></param>
        public void insSeq(int nrow)
        {
            List<SeqNo> seqbuf = Program.Condition.sequence.seqNo;
            string seqName = getNewSeqName(seqbuf, nrow);
            Program.Condition.sequence.insertSeq(nrow, seqName);

            return;
        }

        /// <summary>
        /// 挿入したシーケンスの名称を決める(Seqなんとか)
        /// </summary>
        /// <param name="seqbuf"></param>
        /// <param name="nrow"></param>
        /// <returns></returns>
        public string getNewSeqName(List<SeqNo> seqbuf, int nrow)
        {
            string seqName = "Seq",
                vDigit = "d";
            string[] readSeqName = new string[seqbuf.Count];

            if (seqbuf.Count < 1)
            {
                return ("Seq1");
            }
            for (int i = 0; i < seqbuf.Count; i++)
            {
                readSeqName[i] = seqbuf[i].Name;
            }

            string nmSource = "",
                nmDigit = "";
            // Scans backwards for the last non-digit: "Seq12" splits into nmSource "Seq" and
            // nmDigit "12". A name with no digits at the end keeps the whole name as prefix, so
            // "Test" yields "Test1". An all-digit name leaves both parts empty, giving bare
            // numbers.
            int max_j = readSeqName[nrow].Length;
            for (int j = max_j; j > 0; j--)
            {
                if ((readSeqName[nrow][j - 1] < '0') || (readSeqName[nrow][j - 1] > '9'))
                {
                    nmSource = readSeqName[nrow].Substring(0, j);
                    nmDigit = readSeqName[nrow].Substring(j);
                    break;
                }
            }
            vDigit = "{0:d}";
            // A leading zero keeps the padding width: from "Step007", nmDigit "007" produces the
            // format "{0:d3}" and candidates Step001, Step002, and so on.
            if (nmDigit.Length > 0 && nmDigit[0] == '0')
            {
                vDigit = "{0:d" + nmDigit.Length + "}";
            }

            // Tries candidates in increasing order and stops at the first one that matches none of
            // the existing names.
            for (int i = 1; i < int.MaxValue; i++)
            {
                seqName = nmSource + String.Format(vDigit, i);
                bool bDup = false;
                for (int j = 0; j < readSeqName.Length; j++)
                {
                    if (seqName == readSeqName[j])
                    {
                        bDup = true;
                        break;
                    }
                }
                if (bDup == false)
                {
                    break;
                }
            }

            return (seqName);
        }

        /// <summary>
        /// シーケンス削除
        /// </summary>
        public void removeSeq(SeqNo seq)
        {
            Program.Condition.sequence.removeSeq(seq);

            return;
        }

        /// <summary>
        /// シーケンスの入替え(下と入替える)
        /// </summary>
        /// <param name="nr"></param>
        public void swap(int nr)
        {
            Program.Condition.sequence.swap(nr);

            return;
        }

        /// <summary>
        /// Op01Pfx[番号]を設定
        /// </summary>
        public void setNumOp01Pfx()
        {
            int m = getNumOp01Pfx();
            bool bV = getVoltRange();
            Program.Condition.btProtectionAndOptions.Op01Pfx.setNum(m);
            Program.Condition.btProtectionAndOptions.Op01Pfx.Op01Info.Num = m.ToString();
            Program.Condition.btProtectionAndOptions.Op01Pfx.Op01Info.VoltageRange = bV;
        }

        /// <summary>
        /// プロテクションNo設定
        /// </summary>
        public void setNumOp03Pfx()
        {
            int m = getNumOp03Pfx();
            Program.Condition.btProtectionAndOptions.ProtectSL01.MakeOp03(m);
        }

        /// <summary>
        /// データベースを閉じる
        /// </summary>
        public void CloseDataBase()
        {
            du.CloseDataBase();

            du.DeleteProfileMasterBackup(isExistsProfileMasterBackup);
        }

        /// <summary>
        /// プロファイルマスタ最適化
        /// </summary>
        public void MdbOptimize()
        {
            du.mdbOptimization();
        }
        
        /// <summary>
        /// プロファイルマスタからプロファイルを引き出し
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <param name="bEasy"></param>
        /// <returns></returns>
        public IProfile getProfile(string ProfileID, bool bEasy)
        {
            return (du.getProfile(ProfileID, bEasy));
        }

        /// <summary>
        /// プロファイルマスタから恒温槽プロファイルを引き出し
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <returns></returns>
        public ChamberProfile getChamberProfile(string ProfileID)
        {
            return (du.getChamberProfile(ProfileID, null));
        }

        /// <summary>
        /// U/B限界値を操作可能にする
        /// </summary>
        public void chkUnbalancedEnabled()
        {
            bool a = mm.checkUnbalancedEnabled.Checked;
            mm.labelUnbalanceMargin.Enabled = a;
            mm.textUnbalanceMargin.Enabled = a;

        }

        /// <summary>
        /// FormProfileEditor.lateEditMode
        /// </summary>
        /// <returns></returns>
        public int getLastProfileType()
        {
            return (mm.lastProfileType);
        }
        /// <summary>
        /// Calls lastState.writeProfComboListXml with the profile editor before the new type is
        /// stored on the main form.
        /// </summary>
        public void setLastProfileType(int t)
        {
            lastState.writeProfComboListXml(pe);
            mm.lastProfileType = t;
        }

        /// <summary>
        /// レジストリに今の言語設定を記入
        /// </summary>
        public void setRegCulture()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(mm.sRegKey);
            try
            {
                key.SetValue("Culture", mm.sCultureInfo);
            }
            catch
            { }
            return;
        }

        /// <summary>
        /// DUT保護条件設定の初期化
        /// </summary>
        public void init_ModelInfo1()
        {
            init_gridDutProtection();
            return;
        }
        /// <summary>
        /// Gives every DUT protection column the same colours, centred text and no sorting;
        /// read-only cells are greyed later by setReadOnlyGridDutProtection.
        /// </summary>
        public void init_gridDutProtection()
        {
            for (int i = 0; i < mm.gridDutProt.ColumnCount; i++)
            {
                mm.gridDutProt.Columns[i].DefaultCellStyle.BackColor = Color.White;
                mm.gridDutProt.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                mm.gridDutProt.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                mm.gridDutProt.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                mm.gridDutProt.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                mm.gridDutProt.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            return;
        }
        /// <summary>
        /// Binds the DUT protection list from the current condition and then locks the fixed cells;
        /// the lock must follow the binding because it needs rows to exist.
        /// </summary>
        public void open_gridDutProtection()
        {
            mm.bsDutProtection.DataSource = Program.Condition.btProtectionAndOptions.getDUTProtections();
            setReadOnlyGridDutProtection();
            return;
        }
        /// <summary>
        /// Makes column 1 and three single cells read-only and greys them. DataGridView indexing is
        /// [column, row], so the cells are column 3 rows 2 and 3, and column 2 row 4. If the grid
        /// has fewer rows or columns than these indexes, the exception is swallowed and the
        /// remaining steps are skipped.
        /// </summary>
        public void setReadOnlyGridDutProtection()
        {
            try
            {
                if (mm.gridDutProt.RowCount > 0)
                {
                    if (mm.gridDutProt.Columns[1].ReadOnly == false)
                    {
                        mm.gridDutProt.Columns[1].ReadOnly = true;
                        mm.gridDutProt.Columns[1].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                        mm.gridDutProt.Columns[1].DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
                    }
                    // Returns early once all three cells are already read-only, so repeated calls
                    // do not restyle them.
                    if (mm.gridDutProt[3, 2].ReadOnly == true && mm.gridDutProt[3, 3].ReadOnly == true && mm.gridDutProt[2, 4].ReadOnly == true)
                    {
                        return;
                    }
                    mm.gridDutProt[3, 2].ReadOnly = true;
                    mm.gridDutProt[3, 3].ReadOnly = true;
                    mm.gridDutProt[2, 4].ReadOnly = true;
                    mm.gridDutProt[3, 2].Style.BackColor = System.Drawing.SystemColors.Control;
                    mm.gridDutProt[3, 2].Style.SelectionBackColor = System.Drawing.SystemColors.Control;
                    mm.gridDutProt[3, 3].Style.BackColor = System.Drawing.SystemColors.Control;
                    mm.gridDutProt[3, 3].Style.SelectionBackColor = System.Drawing.SystemColors.Control;
                    mm.gridDutProt[2, 4].Style.BackColor = System.Drawing.SystemColors.Control;
                    mm.gridDutProt[2, 4].Style.SelectionBackColor = System.Drawing.SystemColors.Control;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// シーケンスグリッドの初期化
        /// </summary>
        public void init_gridSequence()
        {
            for (int i = 0; i < mm.gridSequence.ColumnCount; i++)
            {
                if (i < 1)
                {
                    mm.gridSequence.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                    mm.gridSequence.Columns[i].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                    mm.gridSequence.Columns[i].ReadOnly = true;
                }
                else
                {
                    mm.gridSequence.Columns[i].DefaultCellStyle.BackColor = Color.White;
                    mm.gridSequence.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(202, 255, 202);
                    mm.gridSequence.Columns[i].ReadOnly = false;
                }
                mm.gridSequence.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                mm.gridSequence.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                mm.gridSequence.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (i == 1) //Seq名
                {
                    mm.gridSequence.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    mm.gridSequence.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            // グリッドシーケンス<連結タイプ>
            DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)mm.gridSequence.Columns[4];
            col.DataSource = Chain;
            col.DataPropertyName = "SeqChain";
            col.ValueMember = "Value";
            col.DisplayMember = "Key";
            col.Name = "SeqChain";
        }

        /// <summary>
        /// プロファイルリスト部の初期化
        /// </summary>
        public void init_gridProfile()
        {
            try
            {
                for (int i = 0; i < mm.gridProfile.ColumnCount; i++)
                {
                    if (i < 1)
                    {
                        mm.gridProfile.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                        mm.gridProfile.Columns[i].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                    }
                    else
                    {
                        mm.gridProfile.Columns[i].DefaultCellStyle.BackColor = Color.White;
                        mm.gridProfile.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(202, 255, 255);
                    }
                    mm.gridProfile.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                    mm.gridProfile.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                    mm.gridProfile.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (i >= 1)
                    {
                        mm.gridProfile.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        mm.gridProfile.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロファイル内容部の初期化
        /// </summary>
        public void init_gridProfContents()
        {
            // Selection colours match the normal colours, so selecting a row causes no visible
            // highlight.
            for (int i = 0; i < mm.gridProfContents.ColumnCount; i++)
            {
                mm.gridProfContents.Columns[i].DefaultCellStyle.BackColor = Color.White;
                mm.gridProfContents.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                mm.gridProfContents.Columns[i].DefaultCellStyle.SelectionBackColor = Color.White;
                mm.gridProfContents.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
            }

            mm.gridProfContents.CellBorderStyle = DataGridViewCellBorderStyle.None;
            // Ten blank rows are created up front. Columns 0 and 3 are the check-image columns and
            // get the unchecked image; all other cells get empty text.
            mm.gridProfContents.RowCount = 10;
            // 画面の最小サイズを設定
            DataGridView grd = mm.gridProfContents;
            // The panel height fits seven rows plus the title and 10 px. For example, row height
            // 22 and title height 20 give 22 * 7 + 20 + 10 = 184.
            mm.panelProfContentsBase.Height = (grd.RowTemplate.Height * 7) + mm.panelProfContentsTitle.Height + 10;
            grd.Dock = DockStyle.Fill;

            for (int r = 0; r < grd.RowCount; r++)
            {
                for (int c = 0; c < grd.ColumnCount; c++)
                {
                    if (c == 0 || c == 3)
                    {
                        grd.Rows[r].Cells[c].Value = mm.imageChk.Images[0];
                    }
                    else
                    {
                        grd.Rows[r].Cells[c].Value = "";
                    }
                }
            }
            return;
        }
        public void drawProfileContentsFromProfile(IProfile profile, DataGridView grdContents)
        {
            Color col = Color.Black;

            string s = "";
            if (profile != null)
            {
                s = profile.GetThumbnail();
            }
            if (string.IsNullOrEmpty(s))	// データ無しnullが入っている場合
            {
                return;
            }
            string s2 = s.Replace("\r\n", "|");
            string[] sRows = s2.Split('|');
            grdContents.RowCount = sRows.Length / 2;
            grdContents.ScrollBars = ScrollBars.Vertical;
            for (int i = 0; i < sRows.Length; i++)
            {
                // The first empty line ends drawing, so a trailing CRLF in the thumbnail does not
                // produce a blank row.
                if (string.IsNullOrEmpty(sRows[i]))
                {
                    return;
                }
                sRows[i] = sRows[i].Replace("[CNT]", msgtxt.loopCount);
                // A space is put before every "[" so units in brackets stand apart from the name;
                // "[CNT]" is first swapped for the localised loop-count text so its bracket is not
                // spaced.
                sRows[i] = sRows[i].Replace("[", " [");
                // Splitting on both '=' and ',' gives name, value and enable flag; a line with
                // fewer than three parts would make the ss[1] or ss[2] reads below throw.
                string[] ss = sRows[i].Split('=', ',');
                if (i < grdContents.RowCount)
                {
                    // For the capacity-ratio row the value shown is chosen from the flag field,
                    // replacing the raw value.
                    if (ss[0].IndexOf(MelmeVo.Resources.CapaRatio) >= 0)
                    {
                        if (ss[2].IndexOf("True") >= 0)
                        {
                            ss[1] = msgtxt.CapaRatioTrue;
                        }
                        else
                        {
                            ss[1] = msgtxt.CapaRatioFalse;
                        }

                    }
                    if (ss[0].IndexOf(MelmeVo.Resources.Comment) >= 0)
                    {
                        // コメント欄の不要な括弧を除去
                        ss[1] = ss[1].TrimEnd("[]".ToCharArray());
                        // Comment rows lose their trailing bracket characters and are always shown
                        // as enabled.
                        ss[2] = "True";
                    }

                    // "True" shows the checked image (index 1) in black; any other flag shows the
                    // unchecked image in grey.
                    if (ss[2] == "True")
                    {
                        grdContents.Rows[i].Cells[0].Value = mm.imageChk.Images[1];
                        col = Color.Black;
                    }
                    else
                    {
                        grdContents.Rows[i].Cells[0].Value = mm.imageChk.Images[0];
                        col = Color.Gray;
                    }
                    grdContents.Rows[i].Cells[1].Style.ForeColor = col;
                    grdContents.Rows[i].Cells[2].Style.ForeColor = col;
                    grdContents.Rows[i].Cells[1].Style.SelectionForeColor = col;
                    grdContents.Rows[i].Cells[2].Style.SelectionForeColor = col;
                    grdContents.Rows[i].Cells[1].Value = ss[0];
                    grdContents.Rows[i].Cells[2].Value = ss[1];
                }
                else
                {
                    // Right-half lines map back to rows from the top: r is the line index minus
                    // the row count.
                    int r = i - grdContents.RowCount;
                    if (r >= grdContents.RowCount)
                    {
                        return;
                    }

                    // The charge/discharge mode flag is shown as "CP" when it contains True and
                    // "CC" otherwise, and the row is always enabled.
                    if (ss[0].IndexOf(MelmeVo.Resources.ChargeDischargeMode) >= 0)
                    {
                        if (ss[1].IndexOf("True") >= 0)
                        {
                            ss[1] = "CP";
                        }
                        else
                        {
                            ss[1] = "CC";
                        }
                        ss[2] = "True";
                    }
                    if (ss[0].IndexOf(MelmeVo.Resources.CapaRatio) >= 0)
                    {
                        if (ss[2].IndexOf("True") >= 0)
                        {
                            ss[1] = msgtxt.CapaRatioTrue;
                        }
                        else
                        {
                            ss[1] = msgtxt.CapaRatioFalse;
                        }

                    }


                    // profile cannot be null here, since a null profile leaves the thumbnail empty
                    // and returns early. Type 0 is cast to ProfilePattern so its pattern mode can
                    // be checked.
                    if (profile.iProfileType == 0)
                    {
                        ProfilePattern bt = (ProfilePattern)profile;
                        if (bt.GetPatternMode() == enumCCCPPERCENT.CC || bt.GetPatternMode() == enumCCCPPERCENT.CP)
                        {
                            if (ss[2] == "True")
                            {
                                grdContents.Rows[r].Cells[3].Value = mm.imageChk.Images[1];
                                col = Color.Black;
                            }
                            else
                            {
                                grdContents.Rows[r].Cells[3].Value = mm.imageChk.Images[0];
                                col = Color.Gray;
                            }
                        }
                        else
                        {
                            // For patterns in neither CC nor CP mode, the upper and lower current
                            // limit rows are always shown unchecked and grey, whatever their flag
                            // says.
                            if (ss[0] == MelmeVo.Resources.UpperLimitCurr || ss[0] == MelmeVo.Resources.UnderLimitCurr)
                            {
                                grdContents.Rows[r].Cells[3].Value = mm.imageChk.Images[0];
                                col = Color.Gray;
                            }
                            else if (ss[2] == "True")
                            {
                                grdContents.Rows[r].Cells[3].Value = mm.imageChk.Images[1];
                                col = Color.Black;
                            }
                            else
                            {
                                grdContents.Rows[r].Cells[3].Value = mm.imageChk.Images[0];
                                col = Color.Gray;
                            }
                        }
                    }
                    else if (ss[2] == "True")
                    {
                        grdContents.Rows[r].Cells[3].Value = mm.imageChk.Images[1];
                        col = Color.Black;
                    }
                    else
                    {
                        grdContents.Rows[r].Cells[3].Value = mm.imageChk.Images[0];
                        col = Color.Gray;
                    }
                    grdContents.Rows[r].Cells[4].Style.ForeColor = col;
                    grdContents.Rows[r].Cells[5].Style.ForeColor = col;
                    grdContents.Rows[r].Cells[4].Value = ss[0];
                    grdContents.Rows[r].Cells[5].Value = ss[1];
                }
            }
            return;
        }

        /// <summary>
        /// グリッドプロファイルから初期表示の初期化
        /// </summary>
        /// <param name="grdList"></param>
        /// <param name="grdContents"></param>
        public void drawProfileContents(DataGridView grdList, DataGridView grdContents)
        {
            Color col = Color.Black;
            IProfile profile;
            ProfileName pName;
            string sProfId;
            // 一旦全行クリア
            for (int r = 0; r < grdContents.RowCount; r++)
            {
                for (int c = 0; c < grdContents.ColumnCount; c++)
                {
                    if (c == 0 || c == 3)
                    {
                        grdContents.Rows[r].Cells[c].Value = mm.imageChk.Images[0];
                    }
                    else
                    {
                        grdContents.Rows[r].Cells[c].Value = "";
                    }
                }
            }

            if (grdList.RowCount > 0)
            {
                int nr = -1;
                for (int i = 0; i < grdList.RowCount; i++)
                {
                    if (grdList.Rows[i].Selected == true)
                    {
                        nr = i;
                        break;
                    }
                }
                if (nr < 0)
                {
                    return;
                }
                // The profile name in column 1 is turned into a profile ID through
                // du.getProfileName. The profile is then loaded with bEasy set to true before
                // drawing.
                string sName = grdList.Rows[nr].Cells[1].Value.ToString();
                pName = du.getProfileName(sName);
                sProfId = pName.ProfileName_ID;
                profile = mm.mu.getProfile(sProfId, true);
                ChamberProfile c = mm.mu.getChamberProfile(sProfId);
                drawProfileContentsFromProfile(profile, grdContents);
            }
            return;
        }

        /// <summary>
        /// DUT保護条件設定の列幅を変更する
        /// </summary>
        public void resize_ModelInfo1()
        {
            int w = mm.gridDutProt.Width;
            // When the rows at 21 px each plus the header do not fit in the grid height, 18 px is
            // reserved for the vertical scroll bar.
            if (mm.gridDutProt.Height < (mm.gridDutProt.RowCount * 21) + mm.gridDutProt.ColumnHeadersHeight)
            {
                w -= 18;
            }
            double resource = (double)w;
            resource /= 4;
            mm.gridDutProt.Columns[0].Width = (int)(resource * 0.5);  //プロテクション種類
            mm.gridDutProt.Columns[1].Width = (int)(resource * 1.0);  //10%
            mm.gridDutProt.Columns[2].Width = (int)(resource * 1.3);  //ユーザーサンプル名称
            mm.gridDutProt.Columns[3].Width = w - 3 - mm.gridDutProt.Columns[0].Width - mm.gridDutProt.Columns[1].Width - mm.gridDutProt.Columns[2].Width;

            return;
        }

        /// <summary>
        /// シーケンスグリッドの列幅を変更する
        /// </summary>
        public void resize_gridSequence()
        {
            int w = mm.gridSequence.Width;
            if (mm.gridSequence.Height < (mm.gridSequence.RowCount * 21) + mm.gridSequence.ColumnHeadersHeight + 2)
            {
                w -= 18;
            }
            double resource = (double)w;
            mm.gridSequence.Columns[0].Width = 33;    //アイコン
            resource -= mm.gridSequence.Columns[0].Width;
            resource /= 5;
            mm.gridSequence.Columns[1].Width = (int)(resource * 1.0); //<-シーケンス名
            mm.gridSequence.Columns[2].Width = (int)(resource * 1.0); //<-ステータス
            mm.gridSequence.Columns[3].Width = (int)(resource * 1.1); //<-回数
            mm.gridSequence.Columns[4].Width = (int)(resource * 1.0); //<-連結
            mm.gridSequence.Columns[1].Width = w - 3 - mm.gridSequence.Columns[0].Width - mm.gridSequence.Columns[2].Width - mm.gridSequence.Columns[3].Width - mm.gridSequence.Columns[4].Width;
        }

        /// <summary>
        /// プロファイルリストとプロファイル内容部の列幅を変更する
        /// </summary>
        public void resize_gridProfile()
        {
            try
            {
                int w = mm.gridProfile.Width;
                if (mm.gridProfile.Height < (mm.gridProfile.RowCount * 21) + mm.gridProfile.ColumnHeadersHeight)
                {
                    w -= 18;
                }
                double resource;
                // Above 750 px the remaining width is split into fifths, otherwise into quarters,
                // which gives the flexible columns more room on narrow windows.
                if (w > 750)
                {
                    resource = (double)w;
                    resource -= mm.gridSequence.Columns[0].Width;
                    resource -= mm.gridSequence.Columns[1].Width;
                    resource /= 5;
                    mm.gridProfile.Columns[0].Width = mm.gridSequence.Columns[0].Width;	//ステータス
                    mm.gridProfile.Columns[1].Width = mm.gridSequence.Columns[1].Width;	//プロファイル名
                    mm.gridProfile.Columns[2].Width = (int)(resource * 0.8); //ステップ
                    mm.gridProfile.Columns[4].Width = (int)(resource * 0.8); //合計時間
                    mm.gridProfile.Columns[5].Width = (int)(resource * 1.2); //終了条件
                    mm.gridProfile.Columns[3].Width = w - 3 - mm.gridProfile.Columns[0].Width - mm.gridProfile.Columns[1].Width - mm.gridProfile.Columns[2].Width - mm.gridProfile.Columns[4].Width - mm.gridProfile.Columns[5].Width;
                }
                else
                {
                    resource = (double)w;
                    resource -= mm.gridSequence.Columns[0].Width;
                    resource -= mm.gridSequence.Columns[1].Width;
                    resource /= 4;
                    mm.gridProfile.Columns[0].Width = mm.gridSequence.Columns[0].Width;	//ステータス
                    mm.gridProfile.Columns[1].Width = mm.gridSequence.Columns[1].Width;	//プロファイル名
                    mm.gridProfile.Columns[2].Width = (int)(resource * 0.8); //ステップ
                    mm.gridProfile.Columns[4].Width = (int)(resource * 0.8); //合計時間
                    mm.gridProfile.Columns[5].Width = (int)(resource * 1.2); //終了条件
                    mm.gridProfile.Columns[3].Width = w - 3 - mm.gridProfile.Columns[0].Width - mm.gridProfile.Columns[1].Width - mm.gridProfile.Columns[2].Width - mm.gridProfile.Columns[4].Width - mm.gridProfile.Columns[5].Width;
                }


                //プロファイル内容部
                DataGridView grd = mm.gridProfContents;
                w = grd.Width;
                // The two check columns are fixed at 18 px; the rest is split 1.1 : 0.9 per half,
                // so width 436 gives 110, 90, 110 and 90.
                resource = (double)(w - 18 - 18);		// チェック欄の分
                resource /= 4;
                grd.Columns[0].Width = 18;	//チェック欄
                grd.Columns[3].Width = 18;	//チェック欄
                grd.Columns[1].Width = (int)(resource * 1.1);
                grd.Columns[2].Width = (int)(resource * 0.9);
                grd.Columns[4].Width = (int)(resource * 1.1);
                grd.Columns[5].Width = (int)(resource * 0.9);
            }
            catch
            { }
        }

        /// <summary>
        /// TestCondの画面制御
        /// </summary>
        public void enableControlTestCond()
        {
            bool flg = !String.IsNullOrEmpty(mm.textModelID.Text);

            mm.toolSaveProject.Enabled = flg;
            mm.menuFileSaveProject.Enabled = flg;
            mm.menuFileSaveProjectAs.Enabled = flg;

            mm.tabGeneral.Enabled = true;
            mm.tabBtProt.Enabled = flg;
            mm.tabSequence.Enabled = flg;
            mm.groupModelInfo.Enabled = true;
            mm.groupComment.Enabled = flg;
            mm.groupNominal.Enabled = flg;
            mm.groupLifeJudgment.Enabled = flg;

            // プロファイル作成
            mm.cmdNew.Enabled = flg;
            mm.UiProfileList.SetEnabled(flg);

            if (flg)
            {
                mm.labelinputModelId2.Text = "";
                mm.labelinputModelId1.Visible = false;
                mm.labelinputModelId2.Visible = false;
                mm.textModelInfo.Location = new Point(120, 58);
                mm.textModelInfo.Visible = true;

                // With a model ID present, the stored Op01/Op03 counts and voltage range are
                // pushed into the condition, so OpCount, Op03Count and VoltRange must be set
                // before this runs.
                setNumOp01Pfx();
                setNumOp03Pfx();
            }
            else
            {
                mm.textModelInfo.Visible = false;
                mm.labelinputModelId1.Location = new Point(95, 62);
                mm.labelinputModelId2.Location = new Point(120, 59);
                mm.labelinputModelId2.ForeColor = Color.Red;
                mm.labelinputModelId2.Text = string.Format(msgtxt.INFO_INPUT_MODELID, "\r\n");
                mm.labelinputModelId1.Visible = true;
                mm.labelinputModelId2.Visible = true;

                mm.labelinputModelId1.Enabled = true;
                mm.labelinputModelId2.Enabled = true;
            }
            return;
        }
        public int getNumOp01Pfx()
        {
            return (_OpCount);
        }
        public int getNumOp03Pfx()
        {
            return (_Op03Count);
        }
        public bool getVoltRange()
        {
            return (_VoltRange);
        }

        /// <summary>
        /// 選択された行の行番号を返す
        /// </summary>
        /// <returns></returns>
        public int getSelectedRowNo(DataGridView grd)
        {
            if (grd.RowCount < 1)
            {
                return (-1);
            }
            int nr = -1;
            for (int i = 0; i < grd.RowCount; i++)
            {
                if (grd.Rows[i].Selected == true)
                {
                    nr = i;
                    break;
                }
            }
            return (nr);
        }

        /// <summary>
        /// gridSequenceをクリックしたときの動作
        /// </summary>
        public void gridSequence_CellClick(bool bUpdateTree)
        {
            if ((mm.gridSequence.CurrentCell != null) && (mm.bRowChangeGridSequence == true))
            {
                mm.bRowChangeGridSequence = false;
                int nr = -1;
                nr = getSelectedRowNo(mm.gridSequence);
                if (nr >= 0)
                {
                    // Rebinds bsProfile to the selected sequence's profiles and shows its name
                    // from column 1 in the sequence label.
                    procGridSequenceSelection(nr);
                    mm.labelSeqName.Text = string.Format("{0} : {1}", msgtxt.SEQ_NAME, mm.gridSequence.Rows[nr].Cells[1].Value.ToString());
                }
                if (bUpdateTree)
                {
                    getTreeSeq();
                    redrawTreeSeq("Sequence");
                }
            }
            return;
        }
        public void procGridSequenceSelection(int currentRow)
        {
            // Assumes grid row indexes match bsSeqNo list positions, which holds while the grid is
            // bound unsorted to that source.
            SeqNo sel = (SeqNo)mm.bsSeqNo.List[currentRow];
            mm.bsProfile.Clear();
            sel.setBindingSourceAndData(mm.bsProfile);
        }

        /// <summary>
        /// ツリービュー用のシーケンス一覧を生成する
        /// </summary>
        public void getTreeSeq()
        {
            SeqNo Seq;
            for (int j = 0; j < mm.trSeq.Length; j++)
            {
                if (j >= mm.bsSeqNo.List.Count)
                {
                    if (mm.trSeq[j].name == null)
                    {
                        break;
                    }
                    else
                    {
                        mm.trSeq[j].name = null;
                        mm.trSeq[j].time = null;
                        mm.trSeq[j].prof = null;
                    }
                }
                else
                {
                    Seq = (SeqNo)(mm.bsSeqNo.List[j]);
                    mm.trSeq[j].name = Seq.Name;
                    mm.trSeq[j].time = Seq.TotalTime;
                    mm.trSeq[j].prof = Seq.getTreeData();
                }
            }
        }

        /// <summary>
        /// シーケンスツリーを再描画する
        /// </summary>
        public void redrawTreeSeq(string sFocus)
        {
            int nr = -1;
            mm.treeSequence.Nodes.Clear();
            string sSelRow = "";
            int posPrf = -1;
            int posSeq = -1;
            nr = getSelectedRowNo(mm.gridSequence);
            if (nr >= 0)
            {
                sSelRow = mm.gridSequence.Rows[nr].Cells[1].Value.ToString();
                posSeq = nr;
            }
            nr = -1;
            nr = getSelectedRowNo(mm.gridProfile);
            if (nr >= 0)
            {
                posPrf = nr;
            }


            TreeNode n;
            TreeNode n2;
            // Both default to new nodes not in the tree, so selection lands on a detached node
            // when no grid row is selected.
            TreeNode nodeSel = new TreeNode();
            TreeNode nodePrf = new TreeNode();
            try
            {
                for (int i = 0; i < mm.trSeq.Length; i++)
                {
                    if (mm.trSeq[i].name == null)
                    {
                        break;
                    }
                    else
                    {
                        n = new TreeNode();
                        n.Text = mm.trSeq[i].name;
                        n.ImageIndex = 0;
                        n.SelectedImageIndex = 1;
                        n.ForeColor = Color.FromArgb(0, 70, 213);
                        mm.treeSequence.Nodes.Add(n);

                        if (i == posSeq)
                        {
                            nodeSel = n;
                        }

                        if (mm.trSeq[i].prof.Length >= 1)	//プロファイルあり
                        {
                            // A first entry that is null or empty means the sequence has no
                            // profiles, so no child nodes are added.
                            if (mm.trSeq[i].prof[0] != null && mm.trSeq[i].prof[0].ToString() != "")
                            {
                                int j = 0;
                                foreach (string s in mm.trSeq[i].prof)
                                {
                                    n2 = new TreeNode();
                                    n2.Text = mm.trSeq[i].prof[j].ToString();
                                    n2.ImageIndex = 2;
                                    n2.SelectedImageIndex = 3;
                                    n2.ForeColor = Color.Red;
                                    n.Nodes.Add(n2);
                                    // The profile node to select is matched by the selected
                                    // sequence's name and the selected profile row index.
                                    if (n.Text == sSelRow && j == posPrf)
                                    {
                                        nodePrf = n2;
                                    }
                                    j++;
                                }
                            }
                        }
                    }
                }
                mm.treeSequence.ExpandAll();
                if (sFocus.IndexOf("Seq") >= 0)
                {
                    mm.treeSequence.SelectedNode = nodeSel;
                    mm.treeSequence.Select();
                    mm.treeSequence.EndUpdate();
                    mm.gridSequence.Select();
                }
                if (sFocus.IndexOf("Prof") >= 0)
                {
                    mm.treeSequence.SelectedNode = nodeSel;
                    mm.treeSequence.SelectedNode = nodePrf;
                    mm.treeSequence.Select();
                    mm.treeSequence.EndUpdate();
                    mm.gridProfile.Select();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 選択したコンボボックスアイテムを先頭へ移動する。
        /// </summary>
        /// <param name="cmb"></param>
        public void addComboItems(ComboBox cmb, string sText)
        {
            if (cmb == null)
                return;
            // 一旦退避させる
            string[] items = new string[] { "", "", "", "", "", "", "", "", "", "" };
            int i;
            for (i = 0; i < items.Length; i++)
            {
                if (i >= cmb.Items.Count)
                    break;
                items[i] = cmb.Items[i].ToString();
            }
            // いったんコンボボックスを空にして、退避させておいたコレクションから再追加を繰り返す
            cmb.Items.Clear();
            string[] newItems = new string[] { "", "", "", "", "", "", "", "", "", "" };
            int j = 0;
            newItems[j++] = sText;
            cmb.Text = sText;
            for (i = 0; i < 9; i++)
            {
                // Padding entries are copied like real items and count toward the cap of 8, but
                // are skipped when items are added back.
                if (items[i] != newItems[0])
                {
                    newItems[j++] = items[i];
                }
                if (j > 7)
                    break;
            }
            int maxItems = cmb.MaxDropDownItems;
            for (i = 0; i < maxItems; i++)
            {
                if (newItems[i].Length > 0)
                {
                    cmb.Items.Add(newItems[i]);
                }
            }
        }

        /// <summary>
        /// コンボボックスアイテムを逆順へ直す。
        /// </summary>
        /// <param name="cmb"></param>
        public void ReverseComboItems(ComboBox cmb)
        {
            if (cmb == null)
                return;
            if (cmb.Items.Count < 2)
                return;
            // 一旦退避させる
            string[] items = new string[] { "", "", "", "", "", "", "", "", "", "" };
            int i;
            for (i = 0; i < cmb.Items.Count; i++)
            {
                if (i >= items.Length)
                    break;
                items[i] = cmb.Items[i].ToString();
            }
            // いったんコンボボックスを空にして、退避させておいたコレクションから再追加を繰り返す
            cmb.Items.Clear();
            i = items.Length - 1;
            for (; i >= 0; i--)
            {
                if (items[i] != "")
                {
                    cmb.Items.Add(items[i]);
                }
            }
            return;
        }

        /// <summary>
        /// 入力されたコンボボックスのテキストを先頭へ収める。
        /// </summary>
        /// <param name="cmb"></param>
        public void addComboList(ComboBox cmb)
        {
            if (cmb == null)
                return;
            string sText = cmb.Text;
            addComboItems(cmb, sText);
        }

        /// <summary>
        /// アクティブなCBアイテムを取得する
        /// </summary>
        /// <returns></returns>
        public ComboBox getActiveCombo()
        {
            ComboBox cmb = null;
            try
            {
                if (mm.ActiveControl == null)
                    return null;
                if (mm.ActiveControl.Name == "comboFixTime")
                {
                    cmb = null;
                }
                else
                    if (mm.ActiveControl.Name == "comboDeltaVolt")
                    {
                        cmb = null;
                    }
                    else
                        if (mm.ActiveControl.Name == "comboDeltaCurr")
                        {
                            cmb = null;
                        }
                        else
                            if (mm.ActiveControl.Name == "comboDeltaTemp")
                            {
                                cmb = null;
                            }
                            else
                                if (mm.ActiveControl.Name == "comboCommentDate")
                                {
                                    cmb = mm.comboCommentDate;
                                }
                                else
                                    if (mm.ActiveControl.Name == "comboCommentOperator")
                                    {
                                        cmb = mm.comboCommentOperator;
                                    }
                                    else
                                        if (mm.ActiveControl.Name == "comboCommentBatteryType")
                                        {
                                            cmb = mm.comboCommentBatteryType;
                                        }
                                        else
                                            if (mm.ActiveControl.Name == "comboNominalCurrCapa")
                                            {
                                                cmb = mm.comboNominalCurrCapa;
                                            }
                                            else
                                                if (mm.ActiveControl.Name == "comboNominalPowerCapa")
                                                {
                                                    cmb = mm.comboNominalPowerCapa;
                                                }
                                                else
                                                    if (mm.ActiveControl.Name == "comboNominalVolt")
                                                    {
                                                        cmb = mm.comboNominalVolt;
                                                    }
                                                    else
                                                        if (mm.ActiveControl.Name == "comboNominalVolu")
                                                        {
                                                            cmb = mm.comboNominalVolu;
                                                        }
                                                        else
                                                            if (mm.ActiveControl.Name == "comboNominalMass")
                                                            {
                                                                cmb = mm.comboNominalMass;
                                                            }
                                                            else
                                                                if (mm.ActiveControl.Name == "comboLifeCapaRatio")
                                                                {
                                                                    cmb = mm.comboLifeCapaRatio;
                                                                }
                                                                else
                                                                    if (mm.ActiveControl.Name == "comboLifeJudgeCount")
                                                                    {
                                                                        cmb = mm.comboLifeJudgeCount;
                                                                    }
            }
            catch
            {
            }

            return cmb;
        }

        public void ValidiateDb()
        {
            du.ValidiateDb();
        }

        /// <summary>
        /// gridSequenceの行を紐づける
        /// </summary>
        /// <param name="name"></param>
        public void searchRowGridSequence(string name)
        {
            for (int r = 0; r < mm.gridSequence.RowCount; r++)
            {
                if (mm.gridSequence.Rows[r].Cells[1].Value.ToString() == name)
                {
                    mm.gridSequence.Rows[r].Selected = true;
                    mm.bRowChangeGridSequence = true;
                    break;
                }
            }
            return;
        }
        /// <summary>
        /// Index-based form of the search above; idx must be a valid row index.
        /// </summary>
        public void searchRowGridSequence(int idx)
        {
            mm.gridSequence.Rows[idx].Selected = true;
            mm.bRowChangeGridSequence = true;
        }
        /// <summary>
        /// gridProfileの行を指定する
        /// </summary>
        /// <param name="name"></param>
        public void searchRowGridProfile(string name)
        {
            for (int r = 0; r < mm.gridProfile.RowCount; r++)
            {
                if (mm.gridProfile.Rows[r].Cells[1].Value.ToString() == name)
                {
                    mm.gridProfile.Rows[r].Selected = true;
                    break;
                }
            }
            return;
        }

        /// <summary>
        /// 指定したプロファイル名からノードの深さを取得する
        /// </summary>
        /// <param name="profNode"></param>
        /// <param name="profName"></param>
        /// <returns></returns>
        public int getNodeDepth(TreeNode profNode, string profName)
        {
            int depth = 0;
            TreeNode curNode = profNode.FirstNode;
            for (int i = 0; i < 100; i++)
            {
                if (curNode != null)
                {
                    if (curNode.Text == profName)
                    {
                        break;
                    }
                    else
                    {
                        depth++;
                        curNode = curNode.NextNode;
                    }
                }
            }
            return (depth);
        }

        /// <summary>
        /// Passed to FormDialog as an int to choose which buttons the dialog shows.
        /// </summary>
        public enum dlgBtn
        {
            OK = 0,	//ok
            OKCancel = 1,	//ok,Cancel
            YesNo = 2,	//Yes,No
            EndCancel = 3,	//終了、キャンセル
            none = 4	//none
        }

        /// <summary>
        /// Setters for the values read by getNumOp01Pfx, getNumOp03Pfx and getVoltRange;
        /// enableControlTestCond applies them only when a model ID is present.
        /// </summary>
        public int OpCount { get => _OpCount; set => _OpCount = value; }
        public int Op03Count { get => _Op03Count; set => _Op03Count = value; }
        public bool VoltRange { get => _VoltRange; set => _VoltRange = value; }
    }
}
