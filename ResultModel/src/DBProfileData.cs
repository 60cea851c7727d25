/*
 * Stores and reads test results for one channel in a DAO database file. A result file is made from
 * the ResultBase.mdb template next to the executable, and writes go to a work copy under the
 * user's roaming application data folder. mdbOptimization then compacts that work copy with Jet
 * and copies it back over the result file. The constructor picks the mode: Create prepares both
 * files, Read opens a chosen file directly with no work copy, and any other mode rebuilds the work
 * copy from the existing result file and opens it. Most query methods read through the shared dbDb
 * handle, log failures through log4net, and return null, 0 or an empty value instead of throwing.
 * VIDataRec is a voltage and current pair that sorts by current.
 */
using System;
using System.Collections.Generic;
using System.Text;

using MelmeVo;
using ConditionModel;
using JRO;
using System.Reflection;
using System.IO;
using System.Diagnostics;

using dao;
using log4net;

namespace ResultModel {
    /// <summary>
    /// データレコード定義クラス
    /// </summary>
    public class DBRec {
        /// <summary>
        /// Cycle number of the row. The single-row queries below select a Result row by this value.
        /// </summary>
        public int CycleNo;
        public string SeqName;
        public string ProfileName;
        /// <summary>
        /// SeqNo, ProfNo and Repeat together pick one cycle, as GetCycleNo and GetProfileType query
        /// them.
        /// </summary>
        public int SeqNo;
        public int ProfNo;
        public int Repeat;
        /// <summary>
        /// The Result table stores this as text. GetDBRec parses it as an integer and maps it
        /// through TranslateUtil.GetProfileTypeByInt.
        /// </summary>
        public enumProfileType ProfileType;
    }

    /// <summary>
    /// Holds at most one open DAO Database per instance. _IsOpen guards every open call, so a
    /// second open is skipped until CloseDataBase clears the flag.
    /// </summary>
    public class DBProfileData : IDisposable {

        /// <summary>
        /// Logger
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Zero-based channel index. SetWkName adds one to it when it builds the file names.
        /// </summary>
        private int _ChNo;
        private Workspace dbWs;
        /// <summary>
        /// Every query uses this one handle. It stays null until an open succeeds, so queries made
        /// before that fail inside their own try blocks and return their defaults.
        /// </summary>
        private Database dbDb;
        /// <summary>
        /// ResultMode用
        /// </summary>
        private Recordset _dbResult = null;
        /// <summary>
        /// ResultMode用
        /// </summary>
        private Recordset _dbWave = null;

        /// <summary>
        /// Kept so that SetRecord can open the work copy later without being handed the engine
        /// again.
        /// </summary>
        private DBEngine _DBE = null;
        /// <summary>
        /// Folder of the result file. mdbOptimization also writes its temporary compacted file
        /// here.
        /// </summary>
        private string OutputFile;
        /// <summary>
        /// Static, so each construction overwrites the value shared by all instances. The value is
        /// computed the same way every time.
        /// </summary>
        private static string spAppData;
        /// <summary>
        /// Static template path, reassigned by every constructor. It points at ResultBase.mdb in
        /// the executable's folder.
        /// </summary>
        private static string mdbBase;
        /// <summary>
        /// The result file in the output folder, or the file opened directly in Read mode.
        /// mdbOptimization copies the work file over this path.
        /// </summary>
        private string mdbName;
        /// <summary>
        /// The work copy that writes go to. It is null in Read mode, and that null is the signal
        /// for mdbOptimization to do nothing.
        /// </summary>
        private string mdbWkName;

        /// <summary>
        /// Set by the open methods and cleared by CloseDataBase. The open methods and SetRecord
        /// only open a database while it is false.
        /// </summary>
        private bool _IsOpen = false;

        /// <summary>
        /// Databaseのメソッドで必要なmissingパラメータ
        /// </summary>
        private Object oMissing = Missing.Value;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="outputPath">フォルダパス</param>
        /// <param name="filename">ファイル名</param>
        /// <param name="cpenMode">オープンモード</param>
        /// <param name="dbE">DBEngineオブジェクト</param>
        /// <param name="ch">チャンネル番号</param>
        /// <param name="isEff">trueならfilenameをそのまま開く</param>
        public DBProfileData(string outputPath, string filename, DBOpenMode cpenMode, DBEngine dbE, int ch, bool isEff) {
            // Folder of the running executable. The ResultBase.mdb template is expected to be
            // there.
            string jaPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

            spAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Dorvatix\\SD007-BPC_V2";
            mdbBase = jaPath + "\\ResultBase.mdb";

            // チャンネル数
            _ChNo = ch;

            // Stored before any open, so that SetRecord can reopen the work copy later.
            _DBE = dbE;
            // Create mode (a new run) only creates the result file from the template and makes its
            // work copy. The DAO database is opened later, by the first SetRecord.
            if (cpenMode == DBOpenMode.Create) {
                OutputFile = outputPath;

                // リザルトファイルを開く
                OpenDataBase(dbE, true);
            } else if (cpenMode == DBOpenMode.Read) {
                OutputFile = outputPath;
                // When isEff is true, filename is already a full path. Otherwise it is joined to
                // outputPath with a backslash, so outputPath C:\Out and filename Result2.mdb give
                // C:\Out\Result2.mdb.
                if (isEff) {
                    // リザルトファイルを開く
                    OpenDataBase(dbE, filename);
                } else {
                    OpenDataBase(dbE, outputPath + "\\" + filename);
                }
            } else {
                // Any other mode continues an existing run. The saved result file becomes the new
                // work copy, so later writes build on what was already stored.
                OutputFile = outputPath;
                SetWkName();

                // File.Copy without overwrite throws when the target exists, so a stale work copy
                // is removed first. If mdbName itself is missing, the copy throws out of the
                // constructor.
                if (File.Exists(mdbWkName)) {
                    File.Delete(mdbWkName);
                }
                File.Copy(mdbName, mdbWkName);
                // リザルトファイルを開く
                OpenDataBasePowerFailRecovery(dbE);
            }
        }

        /// <summary>
        /// ワークファイルのパスを生成
        /// </summary>
        private void SetWkName() {
            // Built from the roaming application data folder on each call, not from spAppData.
            string appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Dorvatix\\SD007-BPC_V2";

            // For _ChNo 2 the names end in Result3.mdb and Result3.bak, so each channel keeps its
            // own pair of files.
            mdbName = OutputFile + "\\Result" + (_ChNo + 1).ToString() + ".mdb";		// Ch1=Result1,Ch2=Result2,…という名前になる
            mdbWkName = appData + "\\Result" + (_ChNo + 1).ToString() + ".bak";		// 作業用ファイルLocal Settingsに生成
        }

        /// <summary>
        /// 指定されたファイル名の.mdbを開く
        /// </summary>
        /// <param name="dbE">DBEngineオブジェクト</param>
        /// <param name="create">trueなら新規作成</param>
        public bool OpenDataBase(DBEngine dbE, bool create) {
            // With create false this method only sets the paths and opens no DAO database. Every
            // return in the method gives false, whether or not the copies succeeded.
            bool read = false;

            // ワークファイルのパスを生成
            SetWkName();

            // 指定されたファイルを削除
            if (create == true) {
                // 既に同じファイルが有る場合は削除
                if (File.Exists(mdbName) == true) {
                    // The delete matters because File.Copy here does not overwrite. A leftover
                    // file from an earlier run would make the copy throw.
                    File.Delete(mdbName);
                }
                // WkResult.mdbをコピーして新規ファイルを生成
                File.Copy(mdbBase, mdbName);
                // 失敗したらfalse
                if (File.Exists(mdbName) == false) {
                    // The method returns here before the work copy is made, so no work file is
                    // created when the result file is missing.
                    logger.Fatal("Data Base File Not Fund:" + mdbName);
                    return false;
                }

                // 既に同じファイルが有る場合は削除
                if (File.Exists(mdbWkName) == true) {
                    File.Delete(mdbWkName);
                }
                // ワーク領域にも作成
                File.Copy(mdbName, mdbWkName);
                // 失敗したら終了
                if (File.Exists(mdbWkName) == false) {
                    logger.Fatal("Data Base File Not Fund:" + mdbWkName);
                    return false;
                }
            }

            // No DAO database is opened here. In Create mode the first SetRecord opens the work
            // copy.
            return read;
        }

        /// <summary>
        /// 指定されたファイル名の.mdbを開く
        /// </summary>
        /// <param name="dbE">DBEngineオブジェクト</param>
        /// <param name="mdbName">開くファイルのパス</param>
        public void OpenDataBase(DBEngine dbE, string mdbName) {
            // The parameter hides the mdbName field, so this assignment makes the opened file the
            // target of mdbOptimization's copy back. The work path is cleared, so
            // mdbOptimization leaves an instance opened this way untouched.
            this.mdbName = mdbName;
            mdbWkName = null;		// 再生モードではワークファイルを使わない

            // An open failure is only logged. _IsOpen stays false and dbDb keeps its old value, so
            // later queries fail inside their own try blocks and return their defaults.
            try {
                if (_IsOpen == false) {
                    // Workspaces[0] is the engine's default workspace.
                    dbWs = dbE.Workspaces[0];
                    // Resultデータベースを開く
                    dbDb = dbWs.OpenDatabase(mdbName, oMissing, oMissing, oMissing);
                    _IsOpen = true;
                }
            } catch (Exception) {
                logger.Fatal("OpenDatabase:" + mdbName);
            }
            return;
        }

        /// <summary>
        /// 指定されたワークファイル名の.mdbを開く
        /// </summary>
        /// <param name="dbE">DBEngineオブジェクト</param>
        public void OpenDataBasePowerFailRecovery(DBEngine dbE) {
            // Used on the recovery path in the constructor. It opens the freshly copied work file
            // rather than the result file, so the result file changes only when mdbOptimization
            // copies back.
            try {
                // ワーク領域を使う
                if (_IsOpen == false) {
                    dbWs = dbE.Workspaces[0];
                    // Resultデータベースを開く
                    dbDb = dbWs.OpenDatabase(mdbWkName, oMissing, oMissing, oMissing);
                    _IsOpen = true;
                }
            }
            catch (Exception) {
                logger.Fatal("OpenDatabase:" + mdbName);
            }
            return;
        }

        /// <summary>
        /// データベースを閉じる
        /// </summary>
        public void CloseDataBase() {
            // 閉じたフラグを立てる
            _IsOpen = false;
            // The recordsets are closed before the database that owns them.
            if (_dbResult != null) {
                try {
                    // InvalidComObjectException is swallowed because the underlying COM object may
                    // already be released, as can happen when this runs from the finalizer.
                    _dbResult.Close();
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException) {
                }
                // The field is nulled whether or not Close succeeded, so a later CloseDataBase
                // call skips this handle.
                _dbResult = null;
            }

            if ((_dbWave != null)) {
                try {
                    _dbWave.Close();
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException) {
                }
                _dbWave = null;
            }

            if (dbDb != null) {
                try {
                    // Any exception from closing the database is ignored, so this step never
                    // throws out of CloseDataBase.
                    dbDb.Close();
                } catch (System.Runtime.InteropServices.InvalidComObjectException) {
                } catch {
                }
                dbDb = null;
            }
        }

        /// <summary>
        /// Resultファイルをワークファイルから本生成
        /// </summary>
        public void mdbOptimization() {
            //再生モードの場合はなにもしない
            if (mdbWkName != null) {
                // ws is the work copy. wk is a separate target in the output folder, because Jet
                // compaction writes into a new file instead of compacting in place.
                string ws = mdbWkName;
                string wk;
                wk = OutputFile + "\\ResultWork.bak";
                try {
                    // JetEngine.CompactDatabase takes OLE DB connection strings for source and
                    // destination. Jet needs the source closed, so CloseDataBase should come
                    // before this method.
                    JetEngine JetEng = new JetEngineClass();
                    string r_pData = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ws;
                    string w_pData = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + wk;

                    // ワークファイルが残っているとデータベース圧縮失敗なので消しておく
                    if (File.Exists(wk))
                        File.Delete(wk);

                    // データベースを圧縮
                    JetEng.CompactDatabase(r_pData, w_pData);

                    // ファイルを差し替え(ワークファイルからバックアップしておいた名前に差し替え)
                    File.Delete(ws);
                    // The compacted file replaces the work copy. If compaction or this swap
                    // throws, the catch gives up on compacting and the copy below still runs.
                    File.Move(wk, ws);
                }
                catch (Exception) {
                    //失敗したらResult.mdbは圧縮しない
                }
                // Result.mdbに書き戻す(もどさないとResult.mdbがワークファイルの更新内容に変更されないままになる…)
                try {
                    // Overwrite is allowed, so a successful copy leaves the result file equal to
                    // the current work copy. IOException is silent, and other failures are logged
                    // as warnings.
                    File.Copy(ws, mdbName, true);
                }
                catch (IOException) {
                    // コピー失敗
                }
                catch (System.Exception e) {
                    logger.Warn("mdbOptimization:" + e.Message.ToString());
                }
            }
        }

        /// <summary>
        /// 任意の位置のMemoryStram書き戻し
        /// </summary>
        public void SetCondition(MemoryStream ms) {
            try {
                string xml;
                // GetBuffer returns the stream's whole internal array, which can be longer than
                // the data. Only the first Length bytes are decoded, and Position is ignored.
                byte[] buffer = ms.GetBuffer();
                xml = Encoding.UTF8.GetString(buffer, 0, (int)ms.Length);

                // The Condition table is treated as holding one XML row. If a row exists, the
                // current (first) record is overwritten. Otherwise one row is added.
                Recordset dbCon = dbDb.OpenRecordset("SELECT XMLData FROM Condition", RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbCon.RecordCount > 0) {
                    dbCon.Edit();
                    dbCon.Fields["XMLData"].Value = xml;
                    // 1 is DAO's regular update type. The edit takes effect only when Update is
                    // called.
                    dbCon.Update(1, false);
                }
                else {
                    dbCon.AddNew();
                    dbCon.Fields["XMLData"].Value = xml;
                    dbCon.Update(1, false);
                }
                dbCon.Close();
            }
            catch (Exception e) {
                // Failures go to Trace, with a timestamp and the method name, and to the log. They
                // are not rethrown, so the caller cannot learn from this method whether the XML
                // was saved.
                Trace.WriteLine(string.Format("{0} ## Error          {1}()", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), System.Reflection.MethodBase.GetCurrentMethod().Name));
                Trace.WriteLine(e.Message);
                Trace.WriteLine(e.StackTrace);

                logger.Warn("SetCondition:" + e.Message.ToString());
                logger.Warn("SetCondition:" + e.StackTrace.ToString());
            }
        }

        /// <summary>
        /// 任意の位置のMemoryStram取りだし
        /// </summary>
        public MemoryStream GetCondition(uint _FileVer) {
            MemoryStream ms = null;

            try {
                string xml;
                byte[] buffer;
                // Reads XMLData from the first Condition row. With no rows the method returns
                // null.
                Recordset dbCon = dbDb.OpenRecordset("SELECT XMLData FROM Condition", RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbCon.RecordCount > 0) {
                    xml = (string)dbCon.Fields["XMLData"].Value;

                    // The stored string is turned back into bytes. A file version of 0x00000101 or
                    // lower uses code page 932, later versions use UTF-8, and whoever reads the
                    // stream must expect that byte encoding.
                    if(_FileVer <= 0x00000101){
                        buffer = Encoding.GetEncoding(932).GetBytes(xml);
                    }else{
                        buffer = Encoding.UTF8.GetBytes(xml);
                    }

                    // The stream wraps the new array and starts at position 0, ready to read.
                    ms = new MemoryStream(buffer);
                }

                dbCon.Close();
            }
            catch (Exception e) {
                logger.Warn("GetCondition:" + e.Message.ToString());
                logger.Warn("GetCondition:" + e.StackTrace.ToString());
                ms = null;
            }
            return ms;
        }

        /// <summary>
        /// 指定したサイクル番号からファイル名を取得
        /// </summary>
        /// <param name="cnt"></param>
        /// <returns></returns>
        public string GetFileName(int cnt) {
            String filename = null;
            try {
                // The argument is an int, so the SQL text is always a plain number. If several
                // rows share the cycle number, the first row the recordset returns is used.
                String sql = "SELECT FileName FROM Result WHERE CycleNo = " + cnt.ToString();

                // sqlのデータベースレコードを使用可能にする
                Recordset dbResult = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                // sqlで取得する行数が1以上であるか
                // →1以上であるならfilenameに該当する指定された番号のファイル名を入れる
                if (dbResult.RecordCount > 0) {
                    filename = (string)dbResult.Fields["FileName"].Value;
                }
                dbResult.Close();
                return filename;
            }
            catch (Exception e) {
                logger.Warn("GetFileName:" + e.Message.ToString());
                logger.Warn("GetFileName:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// 指定したシーケンス番号からシーケンス名を取得
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        public String GetSeqName(int seq) {
            String SeqName = null;
            try {
                // Many rows can share a SeqNo, since GetCycleNo needs Repeat and ProfNo as well to
                // pick one. This method returns the name from the first matching row.
                string sql = "SELECT SeqName FROM Result WHERE SeqNo = " + seq.ToString();

                Recordset dbResult = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbResult.RecordCount > 0) {
                    SeqName = (string)dbResult.Fields["SeqName"].Value;
                }

                dbResult.Close();
                return SeqName;
            }
            catch (Exception e) {
                logger.Warn("GetSeqName:" + e.Message.ToString());
                logger.Warn("GetSeqName:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// 指定したサイクル番号からシーケンス名を取得
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public String GetSeqNameByTotalNo(int total) {
            String SeqName = null;
            try {
                // Same lookup as GetSeqName, but keyed by CycleNo.
                string sql = "SELECT SeqName FROM Result WHERE CycleNo = " + total.ToString();

                Recordset dbResult = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbResult.RecordCount > 0) {
                    SeqName = (string)dbResult.Fields["SeqName"].Value;
                }

                dbResult.Close();
                return SeqName;
            }
            catch (Exception e) {
                logger.Warn("GetSeqNameByTotalNo:" + e.Message.ToString());
                logger.Warn("GetSeqNameByTotalNo:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// 指定したサイクル番号からリピート回数を取得
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public int GetRepeatByTotalNo(int total) {
            // Walks forward from the given cycle while the following cycles keep the same SeqName,
            // and returns the Repeat of the last such row. Example: cycles 5, 6 and 7 have SeqName
            // A with Repeat 1, 1 and 2, and cycle 8 has B. For total 5 the loop reads 6 and 7,
            // then stops at 8 and returns 2.
            int rep = 0;

            String SeqName = null;
            try {
                // 指定したサイクル番号からシーケンス名取得
                string sql = "SELECT SeqName FROM Result WHERE CycleNo = " + total.ToString();
                Recordset dbResult = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbResult.RecordCount > 0) {
                    SeqName = (string)dbResult.Fields["SeqName"].Value;
                }
                // 指定したサイクル番号
                int cnt = 1;
                // The loop stops at the first missing cycle number or the first name change. If
                // cycle total+1 already ends the run, rep stays 0.
                while (true) {
                    // 指定したサイクル番号の次のサイクル番号
                    sql = "SELECT SeqName, Repeat FROM Result WHERE CycleNo = " + (total + cnt).ToString();
                    dbResult = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                    // レコードが無いか、シーケンス名が指定した番号のシーケンス名と異なれば抜ける
                    if ((dbResult.RecordCount == 0) || (SeqName != (string)dbResult.Fields["SeqName"].Value)) {
                        break;
                    }
                    // 本来の繰り返し回数を保存
                    rep = (int)dbResult.Fields["Repeat"].Value;
                    cnt++;
                }
                dbResult.Close();
                return rep;
            }
            catch (Exception e) {
                logger.Warn("GetRepeatByTotalNo:" + e.Message.ToString());
                logger.Warn("GetRepeatByTotalNo:" + e.StackTrace.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 指定したサイクル番号からプロファイル名を取得
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public String GetProfNameByTotalNo(int total) {
            try {
                String prof = null;

                // 指定したサイクル番号
                string sql = "SELECT ProfileName FROM Result WHERE CycleNo = " + total.ToString();

                Recordset dbResult = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbResult.RecordCount > 0) {
                    prof = (string)dbResult.Fields["ProfileName"].Value;
                }

                dbResult.Close();
                return prof;
            }
            catch (Exception e) {
                logger.Warn("GetProfNameByTotalNo:" + e.Message.ToString());
                logger.Warn("GetProfNameByTotalNo:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// リストボックスで選択した行（指定した番号のサイクル番号）に該当するレコードを取得
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public DBRec GetDBRec(int total) {
            DBRec rec = null;
            try {
                // The casts below expect int values for the number columns and strings for the
                // name columns. Any other value makes a cast throw, and the method then returns
                // null rather than a partly filled record.
                string sql = "SELECT CycleNo, SeqName, ProfileName, SeqNo, ProfNo, Repeat, ProfileType FROM Result WHERE CycleNo = " + total.ToString();

                Recordset dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbRes.RecordCount > 0) {
                    rec = new DBRec();
                    rec.CycleNo = (int)dbRes.Fields["CycleNo"].Value;
                    rec.SeqName = (string)dbRes.Fields["SeqName"].Value;
                    rec.ProfileName = (string)dbRes.Fields["ProfileName"].Value;
                    rec.SeqNo = (int)dbRes.Fields["SeqNo"].Value;
                    rec.ProfNo = (int)dbRes.Fields["ProfNo"].Value;
                    rec.Repeat = (int)dbRes.Fields["Repeat"].Value;

                    // ProfileType is stored as text. A non-numeric value makes int.Parse throw,
                    // which is logged and gives null.
                    int s  = int.Parse((string)dbRes.Fields["ProfileType"].Value);
                    rec.ProfileType = GetProfileTypeByInt(s);
                }
                dbRes.Close();
                return rec;
            }
            catch (Exception e) {
                logger.Warn("GetDBRec:" + e.Message.ToString());
                logger.Warn("GetDBRec:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// 指定した番号のサイクル番号のレコードをB3kResultとして取得
        /// </summary>
        /// <param name="total"></param>
        /// <param name="pfx"></param>
        /// <returns></returns>
        public B3kResult GetB3kResult(int total, Pfx2500 pfx) {
            B3kResult chgResult = null;

            Stopwatch spw = new Stopwatch();

            try {
                spw.Start();

                // All columns are fetched because B3kResult reads its values from the recordset's
                // current row.
                string sql = "SELECT * FROM Result WHERE CycleNo = " + total.ToString();
                Recordset dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                // レコード数が1以上の時
                if (dbRes.RecordCount > 0) {
                    chgResult = new B3kResult(dbRes, pfx);
                }
                dbRes.Close();

                spw.Stop();
            }
            catch (Exception e) {
                logger.Warn("GetB3kResult:" + e.Message.ToString());
                logger.Warn("GetB3kResult:" + e.StackTrace.ToString());
            }
            finally {
                spw.Stop();
            }

            return chgResult;
        }

        /// <summary>
        /// 指定した番号のサイクル番号からプロファイル名を取得
        /// </summary>
        /// <param name="cycleNo"></param>
        /// <returns></returns>
        public string GetProfName(int cycleNo) {
            String profName = null;
            try {
                // Gives the same result as GetProfNameByTotalNo. Only the SQL is built
                // differently, with string.Format and a trailing semicolon.
                string sql = string.Format("SELECT ProfileName FROM Result WHERE CycleNo = {0};", cycleNo);
                Recordset dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbRes.RecordCount > 0) {
                    profName = (string)dbRes.Fields["ProfileName"].Value;
                }
                dbRes.Close();
                return profName;
            }
            catch (Exception e) {
                logger.Warn("GetProfName:" + e.Message.ToString());
                logger.Warn("GetProfName:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// 指定したシーケンス番号-リピート番号-プロファイル番号から指定したサイクル番号を取得
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="rep"></param>
        /// <param name="prof"></param>
        /// <returns></returns>
        public int GetCycleNo(int seq, int rep, int prof) {
            int cycle = 0;
            try {
                // The sequence, repeat and profile numbers together select the row. With no match
                // or an error the method returns 0.
                Recordset dbRes = dbDb.OpenRecordset("SELECT CycleNo FROM Result WHERE SeqNo = " + seq.ToString() +
                " AND Repeat =  " + rep.ToString() + " AND ProfNo =  " + prof.ToString(),
                RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbRes.RecordCount > 0) {
                    cycle = (int)dbRes.Fields["CycleNo"].Value;
                }
                dbRes.Close();
                return cycle;
            }
            catch (Exception e) {
                logger.Warn("GetCycleNo:" + e.Message.ToString());
                logger.Warn("GetCycleNo:" + e.StackTrace.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Thin wrapper, so the mapping from the stored integer to enumProfileType stays in
        /// TranslateUtil.
        /// </summary>
        private enumProfileType GetProfileTypeByInt(int s){
            return TranslateUtil.GetProfileTypeByInt(s);
        }

        /// <summary>
        /// 指定したシーケンス番号-リピート番号-プロファイル番号からプロファイルタイプを取得
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="rep"></param>
        /// <param name="prof"></param>
        /// <returns></returns>
        public enumProfileType GetProfileType(int seq, int rep, int prof) {
            // This default is returned only on the exception path. A missing row is handled below.
            enumProfileType prfType = enumProfileType.PROFILE_NONSELECT;
            int s = 0;
            try {
                Recordset dbRes = dbDb.OpenRecordset("SELECT ProfileType FROM Result WHERE SeqNo = " + seq.ToString() +
                " AND Repeat =  " + rep.ToString() + " AND ProfNo =  " + prof.ToString(),
                RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (dbRes.RecordCount > 0) {
                    s = int.Parse((string)dbRes.Fields["ProfileType"].Value);
                }
                dbRes.Close();
                // With no matching row, s stays 0 and is still mapped. PROFILE_NONSELECT is returned only when
                // the query or the parse throws.
                prfType = GetProfileTypeByInt(s);
                return prfType;
            }
            catch (Exception e) {
                logger.Warn("GetProfileType:" + e.Message.ToString());
                logger.Warn("GetProfileType:" + e.StackTrace.ToString());
            }
            return prfType;
        }

        /// <summary>
        /// 指定したシーケンス番号のリピート数を取得
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        public int GetRepCount(int seq) {
            // DISTINCT makes each repeat number count once. For rows with Repeat 1, 1, 2 and 3
            // under the same SeqNo, the count is 3.
            string sql = "SELECT DISTINCT Repeat FROM Result WHERE SeqNo = " + seq.ToString();
            return GetRecordCount(sql);
        }

        /// <summary>
        /// SQLで指定されたレコード数を取得
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int GetRecordCount(string sql) {
            // Counts by stepping through rows, adding one before each MoveNext. One row gives 1,
            // because the count becomes 1 and MoveNext then reaches EOF. Three rows give 3.
            int cnt = 0;
            try {
                Recordset dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                int i = 0;
                while (true) {
                    cnt++;
                    dbRes.MoveNext();
                    if (dbRes.EOF) {
                        break;
                    }
                    i++;
                }
                dbRes.Close();
                return cnt;
            }
            catch (Exception e) {
                logger.Warn("GetRecordCount:" + e.Message.ToString());
                logger.Warn("GetRecordCount:" + e.StackTrace.ToString());
            }
            return 0;
        }

        /// <summary>
        /// リザルトファイル名一覧取得メソッド
        /// リザルトで使用されているプロファイル名を重複しないようリストで返します
        /// </summary>
        /// <returns></returns>
        public List<string> GetPfofileNameList() {
            List<String> list = new List<String>();

            String sql = "SELECT DISTINCT ProfileName FROM Result";
            try {
                // Reads from the current row until EOF. A table with no rows gives an empty list,
                // while any error gives null.
                Recordset dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                int i = 0;
                while (true) {
                    if (dbRes.EOF) {
                        break;
                    }
                    // A value that is not a string makes the cast throw, and the whole list is
                    // then replaced by null.
                    list.Add((string)dbRes.Fields["ProfileName"].Value);
                    dbRes.MoveNext();
                    i++;
                }
                dbRes.Close();
                return list;
            }
            catch (Exception e) {
                logger.Warn("GetPfofileNameList:" + e.Message.ToString());
                logger.Warn("GetPfofileNameList:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// リザルトファイル名(Category1)一覧取得メソッド
        /// リザルトで使用されているCategory1を重複しないようリストで返します
        /// </summary>
        /// <returns></returns>
        public List<string> GetPfofileCategory1List() {
            List<String> list = new List<String>();

            // Same pattern as GetPfofileNameList, for the Category1 column.
            String sql = "SELECT DISTINCT Category1 FROM Result";
            try {
                Recordset dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                int i = 0;
                while (true) {
                    if (dbRes.EOF) {
                        break;
                    }
                    list.Add((string)dbRes.Fields["Category1"].Value);
                    dbRes.MoveNext();
                    i++;
                }
                dbRes.Close();
                return list;
            }
            catch (Exception e) {
                logger.Warn("GetPfofileCategory1List:" + e.Message.ToString());
                logger.Warn("GetPfofileCategory1List:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// リザルトファイル名(Category2)一覧取得メソッド
        /// リザルトで使用されているCategory2を重複しないようリストで返します
        /// </summary>
        /// <returns></returns>
        public List<string> GetPfofileCategory2List() {
            List<String> list = new List<String>();

            // Same pattern as GetPfofileNameList, for the Category2 column.
            String sql = "SELECT DISTINCT Category2 FROM Result";
            try {
                Recordset dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                int i = 0;
                while (true) {
                    if (dbRes.EOF) {
                        break;
                    }
                    list.Add((string)dbRes.Fields["Category2"].Value);
                    dbRes.MoveNext();
                    i++;
                }
                dbRes.Close();
                return list;
            }
            catch (Exception e) {
                logger.Warn("GetPfofileCategory2List:" + e.Message.ToString());
                logger.Warn("GetPfofileCategory2List:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// リザルトファイルサイクル番号一覧取得メソッド
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public List<int> GetCycleNoList(string sql) {
            List<int> List = new List<int>();
            Recordset dbRes;
            try {
                // Only the opening of the recordset is guarded. A bad query returns an empty list,
                // while errors in the loop below reach the caller.
                dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
            }
            catch (Exception e) {
                logger.Warn("GetCycleNoList:" + e.Message.ToString());
                logger.Warn("GetCycleNoList:" + e.StackTrace.ToString());

                return List;
            }

            int i = 0;
            while (true) {
                if (dbRes.EOF) {
                    break;
                }
                // The caller's SQL must return a column named CycleNo that holds int values.
                List.Add((int)dbRes.Fields["CycleNo"].Value);
                dbRes.MoveNext();
                i++;
            }
            dbRes.Close();
            return List;
        }


        /// <summary>
        /// 寿命試験を行う為のリストを取得
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="columns"></param>
        public void GetLifeRecList(string sql, List<DBColumn> columns)
        {
            // Declared outside the try, so the finally block can close it even after an error
            // partway through.
            Recordset dbRes = null;

            try {
                dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);

                string sVal;
                double cancelCode;

                // Each row appends exactly one entry to every column's Data, so the lists stay
                // aligned by row index.
                while (!dbRes.EOF) {

                    foreach (DBColumn column in columns) {

                        // Values are compared as text: the field's ToString is matched against the
                        // cancel code's ToString.
                        sVal = dbRes.Fields[column.ColumnName].Value.ToString();
                        cancelCode = column.CancelCode;

                        // A NaN cancel code turns the check off. Example: with CancelCode -1 and a
                        // field value of -1, both sides read -1, so the string form of NaN is
                        // stored in place of the value.
                        if (double.IsNaN(cancelCode) || sVal != cancelCode.ToString()) {
                            column.Data.Add(sVal);
                        }
                        else {
                            column.Data.Add(Double.NaN.ToString());
                        }
                    }
                    dbRes.MoveNext();
                }
            }
            catch (Exception e) {
                logger.Warn("GetLifeRecList:" + e.Message.ToString());
                logger.Warn("GetLifeRecList:" + e.StackTrace.ToString());
            }
            finally {
                if (dbRes != null) {
                    dbRes.Close();
                }
            }
        }

        /// <summary>
        /// 寿命試験を行う為のリストを取得 強制終了時使用予定
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="x"></param>
        /// <param name="y1"></param>
        /// <param name="y2"></param>
        /// <param name="y3"></param>
        /// <param name="y4"></param>
        /// <param name="nanX"></param>
        /// <param name="nan1"></param>
        /// <param name="nan2"></param>
        /// <param name="nan3"></param>
        /// <param name="nan4"></param>
        /// <returns></returns>
        public List<LifeRec> GetLifeRecList(string sql, string x, string y1, string y2, string y3, string y4,
        float nanX, float nan1, float nan2, float nan3, float nan4) {
            // Unlike the other overload, a single row that matches its cancel value makes the
            // whole method return null instead of marking just that value.
            List<LifeRec> List = new List<LifeRec>();
            Recordset dbRes;
            string sx;
            string sy1;
            // Y2 to Y4 default to 0 and are read only when their column name is not None. Unused
            // series therefore parse as 0.0 in every LifeRec.
            string sy2 = "0";
            string sy3 = "0";
            string sy4 = "0";

            try {
                dbRes = dbDb.OpenRecordset(sql, RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);

                int i = 0;
                while (true) {
                    if (dbRes.EOF) {
                        break;
                    }

                    //X
                    sx = dbRes.Fields[x].Value.ToString();
                    //ただし条件が当てはまらない場合以下を実行
                    if (!Single.IsNaN(nanX) && sx.Equals(nanX.ToString())) {
                        // The recordset is closed before each early return, because these returns
                        // skip the Close at the end of the loop.
                        dbRes.Close();
                        return null;
                    }

                    //Y1
                    sy1 = dbRes.Fields[y1].Value.ToString();
                    //ただし条件が当てはまらない場合以下を実行
                    if (!Single.IsNaN(nan1) && sy1.Equals(nan1.ToString())) {
                        dbRes.Close();
                        return null;
                    }

                    //Y2
                    if (y2 != "None") {
                        sy2 = dbRes.Fields[y2].Value.ToString();
                        //ただし条件が当てはまらない場合以下を実行
                        if (!Single.IsNaN(nan2) && sy2.Equals(nan2.ToString())) {
                            dbRes.Close();
                            return null;
                        }
                    }

                    //Y3
                    if (y3 != "None") {
                        sy3 = dbRes.Fields[y3].Value.ToString();
                        //ただし条件が当てはまらない場合以下を実行
                        if (!Single.IsNaN(nan3) && sy3.Equals(nan3.ToString())) {
                            dbRes.Close();
                            return null;
                        }
                    }

                    //Y4
                    if (y4 != "None") {
                        sy4 = dbRes.Fields[y4].Value.ToString();
                        //ただし条件が当てはまらない場合以下を実行
                        if (!Single.IsNaN(nan4) && sy4.Equals(nan4.ToString())) {
                            dbRes.Close();
                            return null;
                        }
                    }
                    // All five texts are parsed with Double.Parse in the current culture. A text
                    // that does not parse throws, and the catch returns null.
                    List.Add(new LifeRec(Double.Parse(sx), Double.Parse(sy1), Double.Parse(sy2), Double.Parse(sy3), Double.Parse(sy4)));

                    dbRes.MoveNext();
                    i++;
                }
                dbRes.Close();
                return List;
            }
            catch (Exception e) {
                logger.Warn("GetLifeRecList:" + e.Message.ToString());
                logger.Warn("GetLifeRecList:" + e.StackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// データの保存
        /// 
        /// </summary>
        /// <param name="chgResult"></param>
        /// <param name="cycle"></param>
        /// <param name="_SeqNo"></param>
        /// <param name="_ProfNo"></param>
        /// <param name="_RepeatCount"></param>
        /// <param name="filename"></param>
        /// <param name="ProfileName"></param>
        /// <param name="pro"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        public void SetRecord(B3kResult chgResult, uint cycle, uint _SeqNo, uint _ProfNo, uint _RepeatCount, string filename, string ProfileName, ProfileContainer pro, DateTime startTime, DateTime endTime) {
            try {
                // The work copy is opened here on demand. This is how Create mode, and any instance
                // closed earlier, gets its database.
                if (_IsOpen == false) {
                    dbWs = _DBE.Workspaces[0];
                    dbDb = dbWs.OpenDatabase(mdbWkName, oMissing, oMissing, oMissing);
                    _IsOpen = true;
                }
            }
            catch {
                // An open failure is only logged. The next step then fails on the null dbDb and is
                // logged as a warning, so nothing is written.
                logger.Fatal("OpenDatabase:" + mdbWkName);
            }
            try {
                // The whole Result table is opened as a dynaset and kept in _dbResult, so that
                // CloseDataBase can close it.
                _dbResult = dbDb.OpenRecordset("Result", RecordsetTypeEnum.dbOpenDynaset, oMissing, oMissing);
                if (chgResult != null) {
                    // B3kResult writes the row itself. With a null result the recordset is still
                    // opened, but nothing is written.
                    chgResult.SetRecord(_dbResult, cycle, _SeqNo, _ProfNo, _RepeatCount, filename, ProfileName, pro, startTime, endTime);
                }
            }
            catch (Exception e) {
                logger.Warn("SetRecord:" + e.Message.ToString());
                logger.Warn("SetRecord:" + e.StackTrace.ToString());
            }
        }

        /// <summary>
        /// _dbWaveの情報を返す
        /// </summary>
        public Recordset dbWave {
            // CloseDataBase sets the field to null, so callers should not hold the recordset past
            // a close.
            get { return _dbWave; }
        }

        /// <summary>
        /// trueなら開いてる
        /// </summary>
        public bool IsOpen {
            // Reflects only this class's own open and close calls, not whether the file is still
            // reachable.
            get { return _IsOpen; }
        }

        #region IDisposable メンバ

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~DBProfileData() {
            // Runs only when Dispose was never called, because Dispose suppresses finalization.
            Dispose();
        }

        /// <summary>
        /// A second call finds every handle already null and only clears _IsOpen again.
        /// </summary>
        public void Dispose() {
            // データベースを閉じる
            CloseDataBase();
            // GCにも処理済みであることを知らせる
            GC.SuppressFinalize(this);
        }
        #endregion
    }




    /// <summary>
    /// @差分プロファイル用電圧電流レコードクラス
    /// </summary>
    public class VIDataRec : IComparable<VIDataRec> {
        private float _volt;
        private float _curr;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="volt"></param>
        /// <param name="curr"></param>
        public VIDataRec(float volt, float curr) {
            _volt = volt;
            _curr = curr;
        }

        /// <summary>
        /// 電圧
        /// </summary>
        public float Volt {
            get { return _volt; }
            set { _volt = value; }
        }
        /// <summary>
        /// 電流
        /// </summary>
        public float Curr {
            get { return _curr; }
            set { _curr = value; }
        }

        /// <summary>
        /// 昇降順IComparers
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(VIDataRec other) {
            // Orders by current only, ascending: a record with Curr 0.5 sorts after one with 0.2.
            // Voltage is ignored, so records with equal current compare as 0 whatever their
            // voltage. A NaN current also compares as 0 with every other record, since both
            // comparisons are false.
            if (other.Curr < _curr) {
                return 1;
            }
            else {
                if (other.Curr > _curr) {
                    return -1;
                }
                return 0;
            }
        }
    }
}
