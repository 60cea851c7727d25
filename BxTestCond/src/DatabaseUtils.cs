/*
 * Reads, writes and deletes measurement profiles in a Jet database file through DAO. It also
 * manages the file itself: a first-run copy from a template, a session backup that outlives an
 * unfinished run, and compaction. The connection is a static field, so every instance works on one
 * open database, and OpenTable reopens it lazily after CloseDataBase. A profile is rebuilt by
 * matching Profile_ID across the name table, a per-type settings table, the step tables keyed by
 * Pattern_ID, the OP-03 table and the chamber tables, mostly by scanning whole tables. Saving an
 * existing profile deletes all of its rows and writes them again instead of updating in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using dao;
using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    /// <summary>
    /// プロファイルマスタ（ProfileMaster.mdb）の操作。
    /// マスタは作業フォルダにあり、無ければ実行ファイルと同じフォルダのひな形を写す。
    /// 開いたデータベースはすべてのインスタンスで共有する。
    /// tblProfile に名称、プロファイルごとのテーブル（GetTableName）に設定値、
    /// tblPatternStep / tblCVCStep にステップ、tblProfileOp03 に OP-03 終止条件、
    /// tblChamberProfile / tblChamberStep に恒温槽の設定を Profile_ID で結んで持つ。
    /// </summary>
    public class DatabaseUtils
    {
        private const string MASTER_FILE = "ProfileMaster.mdb";
        private const string BACKUP_FILE = "ProfileMaster_Backup.mdb";
        private const string PATTERN_STEP_TABLE = "tblPatternStep";
        private const string CVC_STEP_TABLE = "tblCVCStep";
        private const string CHAMBER_STEP_TABLE = "tblChamberStep";
        private const string OP03_TABLE = "tblProfileOp03";
        private const string PROFILE_ID = "Profile_ID";
        private const string PROFILE_TABLE = "tblProfile";

        /// <summary>
        /// Static: the engine and the open database are shared by all instances, so closing through
        /// one closes it for every instance.
        /// </summary>
        private static DBEngine dbEngine = new DBEngineClass();
        private static Database dbDb = null;
        /// <summary>
        /// Stays empty until OpenDataBase finds a row in tblInfo.
        /// </summary>
        private static string _GUID = "";
        /// <summary>
        /// Passed for the optional DAO arguments that are left at their defaults.
        /// </summary>
        private object oMissing = System.Reflection.Missing.Value;

        public DatabaseUtils()
        {
        }

        #region データベースファイル
        public string GUID
        {
            get { return _GUID; }
        }

        /// <summary>
        /// 作業フォルダ（ユーザーのアプリケーションデータ）
        /// </summary>
        public string GetWorkPath()
        {
            // The master, the backup and the compaction work file are all built under this folder
            // in the user's roaming application data.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Dorvatix\\SD007-BPC_V2";
        }

        public string GetProfileMasterMdbPath()
        {
            return GetWorkPath() + "\\" + MASTER_FILE;
        }

        private string GetProfileMasterBackupPath()
        {
            return GetWorkPath() + "\\" + BACKUP_FILE;
        }

        /// <summary>
        /// 開いている間だけ作るバックアップが残っていれば、前回は正しく終わっていない
        /// </summary>
        public bool IsExistsProfileMasterBackup()
        {
            return File.Exists(GetProfileMasterBackupPath());
        }

        public void RestoreProfileMasterBackup()
        {
            // Overwrites first and deletes afterwards, so if the copy throws, the backup remains
            // for another attempt.
            File.Copy(GetProfileMasterBackupPath(), GetProfileMasterMdbPath(), true);
            File.Delete(GetProfileMasterBackupPath());
        }

        /// <summary>
        /// 前回のバックアップを戻さなかったとき（isExists）はそれを残す
        /// </summary>
        public void BackupProfileMasterBackup(bool isExists)
        {
            // When an earlier backup was found and kept, it is not overwritten by the master from
            // the unfinished session.
            if (!isExists && File.Exists(GetProfileMasterMdbPath()))
            {
                File.Copy(GetProfileMasterMdbPath(), GetProfileMasterBackupPath(), true);
            }
        }

        public void DeleteProfileMasterBackup(bool isExists)
        {
            // Same rule as the backup step: a kept backup from an earlier session is not removed
            // here.
            if (!isExists && File.Exists(GetProfileMasterBackupPath()))
            {
                File.Delete(GetProfileMasterBackupPath());
            }
        }

        public void OpenDataBase()
        {
            // OpenTable calls this before every read, so only the first call actually opens the
            // file.
            if (dbDb != null)
            {
                return;
            }
            string mdb = GetProfileMasterMdbPath();
            if (!File.Exists(mdb))
            {
                // 初回: 実行ファイルと同じフォルダのひな形を写す
                Directory.CreateDirectory(GetWorkPath());
                // Copies without overwrite, guarded by the Exists check; CreateDirectory does
                // nothing when the folder already exists.
                File.Copy(Path.Combine(Application.StartupPath, MASTER_FILE), mdb);
            }
            // Options false and ReadOnly false: opened non-exclusive and writable.
            dbDb = dbEngine.Workspaces[0].OpenDatabase(mdb, false, false, "");

            Recordset rs = dbDb.OpenRecordset("tblInfo", RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
            if (!rs.EOF)
            {
                // Only the first tblInfo row is read; an empty table leaves the previous GUID in
                // place.
                _GUID = rs.Fields["GUID"].Value.ToString();
            }
            rs.Close();
        }

        public void CloseDataBase()
        {
            if (dbDb != null)
            {
                dbDb.Close();
                // Setting the field to null lets the next OpenDataBase reopen the file.
                dbDb = null;
            }
        }

        /// <summary>
        /// プロファイルマスタの最適化（閉じて圧縮し、開き直す）
        /// </summary>
        public void mdbOptimization()
        {
            string mdb = GetProfileMasterMdbPath();
            string work = GetWorkPath() + "\\ProfileMaster_Compact.mdb";
            // Jet compacts only a closed file into a new one, so the shared connection is closed
            // first.
            CloseDataBase();
            try
            {
                if (File.Exists(work))
                {
                    // A work file left by an earlier run is removed, because the compaction target
                    // must not exist.
                    File.Delete(work);
                }
                JRO.JetEngine jet = new JRO.JetEngineClass();
                jet.CompactDatabase("Data Source=" + mdb, "Data Source=" + work);
                // The master is replaced only after compaction succeeds; on failure it is left
                // untouched.
                File.Copy(work, mdb, true);
                File.Delete(work);
            }
            finally
            {
                // Reopens even when compaction fails, so every instance keeps a connection.
                OpenDataBase();
            }
        }

        /// <summary>
        /// すべてのプロファイルが読めるかを調べ、読めないものを知らせる
        /// </summary>
        public void ValidiateDb()
        {
            List<string> broken = new List<string>();
            Recordset rs = OpenTable(PROFILE_TABLE);
            List<string[]> names = new List<string[]>();
            // Ids and names are gathered and the recordset closed before getProfile opens its own
            // recordsets.
            while (!rs.EOF)
            {
                names.Add(new string[] { rs.Fields[PROFILE_ID].Value.ToString(), rs.Fields["ProfileName"].Value.ToString() });
                rs.MoveNext();
            }
            rs.Close();
            foreach (string[] n in names)
            {
                IProfile prof = null;
                try
                {
                    // A profile counts as broken when getProfile throws or returns null. The full
                    // read (bEasy false) checks its steps and OP-03 rows too.
                    prof = getProfile(n[0], false);
                }
                catch
                {
                }
                if (prof == null)
                {
                    broken.Add(n[1]);
                }
            }

            FormDialog md;
            if (broken.Count == 0)
            {
                md = new FormDialog(msgtxt.DIALOG_INFO, msgtxt.NO_ERROR, (int)MainUtils.dlgBtn.OK);
            }
            else
            {
                md = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_ERR_EXISTS + "\r\n" + string.Join("\r\n", broken.ToArray()), (int)MainUtils.dlgBtn.OK);
            }
            md.ShowDialog();
        }
        #endregion

        #region 読み出し
        private Recordset OpenTable(string table)
        {
            OpenDataBase();
            // Dynaset over the whole table; the caller owns it and must Close it.
            return dbDb.OpenRecordset(table, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
        }

        /// <summary>
        /// column が value の最初の行に合わせたレコードセット（無ければ EOF）
        /// </summary>
        private Recordset FindRow(string table, string column, string value)
        {
            Recordset rs = OpenTable(table);
            // Linear scan comparing text, so an integer column matches its ToString form;
            // Convert.ToString turns DBNull into an empty string.
            while (!rs.EOF && Convert.ToString(rs.Fields[column].Value) != value)
            {
                rs.MoveNext();
            }
            return rs;
        }

        private Pfx2500 Pfx
        {
            // Settings of the condition currently loaded in the program, passed to every profile
            // object built here.
            get { return Program.Condition.Pfx2500Info; }
        }

        // 放電プロファイルに渡す公称電圧
        private double NominalVoltage
        {
            get
            {
                double d;
                // Empty or unparsable text gives 0.0.
                return double.TryParse(Program.Condition.general.nominal.sVoltage, out d) ? d : 0.0;
            }
        }

        public ProfileName getProfileName(int id)
        {
            return getProfileNameBy(PROFILE_ID, id.ToString());
        }

        public ProfileName getProfileName(string name)
        {
            return getProfileNameBy("ProfileName", name);
        }

        private ProfileName getProfileNameBy(string column, string value)
        {
            Recordset rs = FindRow(PROFILE_TABLE, column, value);
            // Only the first matching row is used; no match gives null.
            ProfileName pn = rs.EOF ? null : new ProfileName(rs, Pfx);
            rs.Close();
            return pn;
        }

        /// <summary>
        /// プロファイルを読む。bEasy（一覧の表示用）はステップと OP-03 を読まない。
        /// </summary>
        public IProfile getProfile(string ProfileID, bool bEasy)
        {
            int id;
            // A non-numeric id, a missing name row or a missing settings row each give null
            // instead of throwing.
            if (!int.TryParse(ProfileID, out id))
            {
                return null;
            }
            ProfileName pn = getProfileName(id);
            if (pn == null)
            {
                return null;
            }
            // The type stored with the name decides both the settings table and the class built
            // from it.
            enumProfileType type = pn.enumType;
            Recordset rs = FindRow(GetTableName(type), PROFILE_ID, ProfileID);
            if (rs.EOF)
            {
                rs.Close();
                return null;
            }
            IProfile prof = NewProfile(type, rs);
            rs.Close();
            prof.SetProfileName(pn);

            if (!bEasy)
            {
                // Both run after SetProfileName; ReadSteps relies on the Pattern_ID the settings
                // row filled in.
                ReadSteps(prof);
                ReadOp03(prof, id, type);
            }
            return prof;
        }

        private IProfile NewProfile(enumProfileType type, Recordset rs)
        {
            switch (type)
            {
                case enumProfileType.PROFILE_CHG_CC: return new ProfileChgCC(rs, Pfx);
                case enumProfileType.PROFILE_CHG_CC_CV: return new ProfileChgCCCV(rs, Pfx);
                case enumProfileType.PROFILE_DIS_CC: return new ProfileDisCC(rs, Pfx, NominalVoltage);
                case enumProfileType.PROFILE_DIS_CC_CV: return new ProfileDisCCCV(rs, Pfx, NominalVoltage);
                case enumProfileType.PROFILE_DIS_CP: return new ProfileDisCP(rs, Pfx, NominalVoltage);
                case enumProfileType.PROFILE_DIS_CP_CV: return new ProfileDisCPCV(rs, Pfx, NominalVoltage);
                case enumProfileType.PROFILE_PAUSE: return new ProfilePause(rs, Pfx);
                case enumProfileType.PROFILE_CV_CHARACT: return new ProfileCVCharateristic(rs, Pfx);
                // Unlisted types become patterns, matching tblPattern in GetTableName. Only the
                // discharge types receive the nominal voltage.
                default: return new ProfilePattern(rs, Pfx);
            }
        }

        /// <summary>
        /// 種類ごとのテーブル名（各プロファイルの GetTableName と同じ）
        /// </summary>
        public string GetTableName(enumProfileType type)
        {
            switch (type)
            {
                case enumProfileType.PROFILE_CHG_CC: return "tblCCCharge";
                case enumProfileType.PROFILE_CHG_CC_CV: return "tblCCCVCharge";
                case enumProfileType.PROFILE_DIS_CC: return "tblCCDischarge";
                case enumProfileType.PROFILE_DIS_CC_CV: return "tblCCCVDischarge";
                case enumProfileType.PROFILE_DIS_CP: return "tblCPDischarge";
                case enumProfileType.PROFILE_DIS_CP_CV: return "tblCPCVDischarge";
                case enumProfileType.PROFILE_PAUSE: return "tblPause";
                case enumProfileType.PROFILE_CV_CHARACT: return "tblCVChara";
                default: return "tblPattern";
            }
        }

        private void ReadSteps(IProfile prof)
        {
            ProfilePattern pat = prof as ProfilePattern;
            ProfileCVCharateristic cvc = prof as ProfileCVCharateristic;
            // Only pattern and CV-characteristic profiles own steps; any other profile is returned
            // unchanged.
            if (pat == null && cvc == null)
            {
                return;
            }
            int patternId = (pat != null) ? pat.Pattern_ID : cvc.Pattern_ID;
            Recordset rs = OpenTable(pat != null ? PATTERN_STEP_TABLE : CVC_STEP_TABLE);
            // Keyed by Step_ID, so steps are added in ascending number whatever the row order; a
            // repeated Step_ID keeps the later row.
            SortedList<int, object> steps = new SortedList<int, object>();
            while (!rs.EOF)
            {
                // Scans the whole step table; the cast requires an integer column.
                if ((int)rs.Fields["Pattern_ID"].Value == patternId)
                {
                    int no = (int)rs.Fields["Step_ID"].Value;
                    if (pat != null)
                    {
                        steps[no] = new Step(rs, patternId, no, Pfx, pat.GetPatternMode());
                    }
                    else
                    {
                        steps[no] = new CVCStep(rs, patternId, no, Pfx, cvc.GetCVCMode());
                    }
                }
                rs.MoveNext();
            }
            rs.Close();
            foreach (object step in steps.Values)
            {
                if (pat != null)
                {
                    pat.addStep((Step)step);
                }
                else
                {
                    cvc.addStep((CVCStep)step);
                }
            }
        }

        private void ReadOp03(IProfile prof, int id, enumProfileType type)
        {
            Recordset rs = FindRow(OP03_TABLE, PROFILE_ID, id.ToString());
            if (!rs.EOF)
            {
                string key = rs.Fields["SL01No"].Value.ToString();
                // The open database is passed along so ProfileSL01 reads its own rows by the
                // SL01No key.
                prof.ProfileSL01 = new ProfileSL01(dbDb, id, key, type, Pfx);
            }
            rs.Close();
        }

        /// <summary>
        /// 恒温槽の設定（無ければ既定の設定）。pfx が null なら今の条件のもの。
        /// </summary>
        public ChamberProfile getChamberProfile(string ProfileID, Pfx2500 pfx)
        {
            if (pfx == null)
            {
                pfx = Pfx;
            }
            // A default instance supplies the table name, and the same default is returned when no
            // row matches.
            Recordset rs = FindRow(new ChamberProfile(0, pfx).GetTableName(), PROFILE_ID, ProfileID);
            ChamberProfile chamber = rs.EOF ? new ChamberProfile(0, pfx) : new ChamberProfile(rs, pfx);
            rs.Close();

            rs = OpenTable(CHAMBER_STEP_TABLE);
            SortedList<int, ChamberStep> steps = new SortedList<int, ChamberStep>();
            while (!rs.EOF)
            {
                // Matched as text, as in FindRow, and sorted by ChamberStep_ID the same way
                // ReadSteps sorts steps.
                if (Convert.ToString(rs.Fields[PROFILE_ID].Value) == ProfileID)
                {
                    int no = (int)rs.Fields["ChamberStep_ID"].Value;
                    steps[no] = new ChamberStep(rs, ProfileID, no, pfx);
                }
                rs.MoveNext();
            }
            rs.Close();
            foreach (ChamberStep step in steps.Values)
            {
                chamber.AddChamberStep(step);
            }
            return chamber;
        }

        /// <summary>
        /// SQL（tblProfile の SELECT）で選んだプロファイル名を一覧へ入れ、件数を返す
        /// </summary>
        public int setProfileList2Grid(System.Windows.Forms.BindingSource bs, string sql)
        {
            OpenDataBase();
            // Cleared before the query, so a failing SQL statement leaves the list empty and
            // returns 0.
            bs.Clear();
            int count = 0;
            Recordset rs;
            try
            {
                // Any exception from the SQL text is swallowed.
                rs = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
            }
            catch
            {
                return 0;
            }
            while (!rs.EOF)
            {
                bs.Add(new ProfileName(rs, Pfx));
                count++;
                rs.MoveNext();
            }
            rs.Close();
            return count;
        }

        /// <summary>
        /// 絞り込み用の一覧（カテゴリ１、カテゴリ２、担当者）の値
        /// </summary>
        public Recordset getListForProfileSeek(string item)
        {
            string column = "Operator";
            // Any other item text falls back to the operator column.
            if (item == msgtxt.CATEGORY1)
            {
                column = "Category1";
            }
            else if (item == msgtxt.CATEGORY2)
            {
                column = "Category2";
            }
            OpenDataBase();
            // Distinct non-empty values in sorted order, as a read-only snapshot; the caller must
            // Close it.
            return dbDb.OpenRecordset("SELECT DISTINCT " + column + " FROM tblProfile WHERE " + column + " <> '' ORDER BY " + column,
                RecordsetTypeEnum.dbOpenSnapshot, oMissing, oMissing);
        }

        /// <summary>
        /// SQL（tblProfile の SELECT）で選んだプロファイルをすべて読む（書き出し用）
        /// </summary>
        public List<ProfileContainer> MakeProfileList(string sql)
        {
            System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
            // Reuses the list query with a throwaway binding source to collect the ids.
            setProfileList2Grid(bs, sql);
            List<ProfileContainer> list = new List<ProfileContainer>();
            foreach (ProfileName pn in bs)
            {
                IProfile prof = getProfile(pn.ProfileName_ID, false);
                // Unreadable profiles are skipped without notice; chambers use the current
                // condition's settings.
                if (prof != null)
                {
                    list.Add(new ProfileContainer(prof, getChamberProfile(pn.ProfileName_ID, null)));
                }
            }
            return list;
        }
        #endregion

        #region 書き込み・削除
        /// <summary>
        /// プロファイルを保存する。ProfileID が空なら新しく登録する。登録した Profile_ID を返す。
        /// </summary>
        public string saveProfile(IProfile prof, ProfileName pn, ChamberProfile chamber)
        {
            OpenDataBase();
            int id;
            // An empty or non-numeric id means the profile is new.
            bool bNew = !int.TryParse(pn.ProfileName_ID, out id);
            if (bNew)
            {
                // Highest Profile_ID in the name table plus one, or 1 when the table is empty.
                id = NextId(pn.GetTableName(), PROFILE_ID);
            }
            else
            {
                // An existing profile is cleared from every table, then written again under the
                // same id.
                DeleteRows(id, pn.enumType);
            }
            string sId = id.ToString();
            pn.DateEdit = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // The issue date is kept on a resave and set only for new profiles or when it is
            // blank.
            if (bNew || string.IsNullOrEmpty(pn.DateIssue))
            {
                pn.DateIssue = pn.DateEdit;
            }

            // 名称
            Recordset rs = OpenTable(pn.GetTableName());
            rs.AddNew();
            rs.Fields[PROFILE_ID].Value = id;
            rs.Fields["ModelID"].Value = Program.Condition.ModelID.ToString();
            pn.SetRecord(rs);
            rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);
            rs.Close();

            // 設定値
            rs = OpenTable(GetTableName(pn.enumType));
            rs.AddNew();
            rs.Fields[PROFILE_ID].Value = id;
            if (prof is ProfilePattern || prof is ProfileCVCharateristic)
            {
                // Pattern_ID is set equal to Profile_ID; ReadSteps and DeleteRows find the step
                // rows through it.
                rs.Fields["Pattern_ID"].Value = id;
            }
            prof.SetRecord(rs);
            rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);
            rs.Close();

            // ステップ
            if (prof is ProfilePattern)
            {
                rs = OpenTable(PATTERN_STEP_TABLE);
                List<Step> steps = ((ProfilePattern)prof).Step;
                for (int i = 0; i < steps.Count; i++)
                {
                    rs.AddNew();
                    // Each step receives the profile id and its list position i.
                    steps[i].setRecord(rs, id, i);
                    rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);
                }
                rs.Close();
            }
            else if (prof is ProfileCVCharateristic)
            {
                rs = OpenTable(CVC_STEP_TABLE);
                List<CVCStep> steps = ((ProfileCVCharateristic)prof).Step;
                for (int i = 0; i < steps.Count; i++)
                {
                    rs.AddNew();
                    steps[i].setRecord(rs, id, i);
                    rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);
                }
                rs.Close();
            }

            // OP-03 終止条件
            if (prof.ProfileSL01 != null)
            {
                // Written only when the profile has an OP-03 end condition; any old row was
                // already removed.
                prof.SetRecordOp03(dbDb, id);
            }

            // 恒温槽
            if (chamber != null)
            {
                // With no chamber nothing is written here, so a later getChamberProfile returns
                // the default settings.
                rs = OpenTable(chamber.GetTableName());
                rs.AddNew();
                rs.Fields[PROFILE_ID].Value = id;
                chamber.SetRecord(rs);
                rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);
                rs.Close();

                rs = OpenTable(CHAMBER_STEP_TABLE);
                for (int i = 0; i < chamber.ListChamberStep.Count; i++)
                {
                    rs.AddNew();
                    chamber.ListChamberStep[i].setRecord(rs, id, i);
                    rs.Update((int)UpdateTypeEnum.dbUpdateRegular, false);
                }
                rs.Close();
            }

            // Text form of the new or reused id.
            return sId;
        }

        private int NextId(string table, string column)
        {
            int max = 0;
            Recordset rs = OpenTable(table);
            while (!rs.EOF)
            {
                // Takes the maximum of Convert.ToInt32 over every row.
                max = Math.Max(max, Convert.ToInt32(rs.Fields[column].Value));
                rs.MoveNext();
            }
            rs.Close();
            return max + 1;
        }

        /// <summary>
        /// プロファイルを削除する（名称、設定値、ステップ、OP-03、恒温槽）
        /// </summary>
        public void deleteProfileName(string name, enumProfileType type, string id)
        {
            int iId;
            if (!int.TryParse(id, out iId))
            {
                return;
            }
            // Non-numeric ids return early above; rows are located by id and type alone.
            DeleteRows(iId, type);
        }

        // プロファイルの行をすべて消す（保存し直しと削除で使う）
        private void DeleteRows(int id, enumProfileType type)
        {
            string sId = id.ToString();
            // The type selects the settings table; the step tables are keyed by Pattern_ID, which
            // saveProfile sets equal to Profile_ID.
            DeleteWhere(PROFILE_TABLE, PROFILE_ID, sId);
            DeleteWhere(GetTableName(type), PROFILE_ID, sId);
            DeleteWhere(PATTERN_STEP_TABLE, "Pattern_ID", sId);
            DeleteWhere(CVC_STEP_TABLE, "Pattern_ID", sId);
            DeleteWhere(OP03_TABLE, PROFILE_ID, sId);
            DeleteWhere("tblChamberProfile", PROFILE_ID, sId);
            DeleteWhere(CHAMBER_STEP_TABLE, PROFILE_ID, sId);
        }

        private void DeleteWhere(string table, string column, string value)
        {
            Recordset rs = OpenTable(table);
            while (!rs.EOF)
            {
                // Text comparison as in FindRow; after Delete, MoveNext continues with the
                // following row.
                if (Convert.ToString(rs.Fields[column].Value) == value)
                {
                    rs.Delete();
                }
                rs.MoveNext();
            }
            rs.Close();
        }
        #endregion
    }
}
