/*
 * Holds an ordered list of SeqNo entries and steps through them during a condition run. A cursor
 * (CurrentSeqNo) points at the active entry, and GetNextProfileContainer asks that entry for its
 * next profile container. When an entry runs out, the cursor moves to the next entry; when none
 * remain, the run is marked finished with a code and added finish-reason values. The editing
 * methods insert, remove and swap entries, mirror each change into an optional BindingSource used
 * by a settings screen, and raise a modified flag. ReadXml and WriteXml persist the cursor, the
 * total cycle count and the entries inside a Sequence element, and ReBindLink reconnects profile
 * links after loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using MelmeVo;
using Common;
using ConditionModel;
using log4net;
using System.Reflection;

namespace ConditionModel
{
    /// <summary>
    /// コンディションファイルクラス
    /// </summary>
    [Serializable]
    public class Sequence : IAsserEqual<Sequence>,IXmlSerializable,IDisposable
    {
        /// <summary>
        /// Element name used both to open the Sequence element and, in ReadXml, to detect the
        /// closing tag that ends the entry loop.
        /// </summary>
        [NonSerialized]
        private const string Caption = "Sequence";

        /// <summary>
        /// Last container handed out by the stepping methods; getCurrentProfile reads it, and it is
        /// set to null whenever the run finishes or a requested entry index is out of range.
        /// </summary>
        [NonSerialized]
        private ProfileContainer ProfileBack;
        
        /// <summary>
        /// The list is shared by reference with the DrawSequence built from it, so code that
        /// replaces the list, as ReadXml does, must also rebuild _DrawSequence.
        /// </summary>
        public List<SeqNo> seqNo;
        
        [NonSerialized]
        private BindingSource bindingSource;
        /// <summary>
        /// Starts at 1 for an empty list and at Count + 1 after building from a list or reading
        /// XML; insertSeq tests it to choose between creating a fresh entry and cloning an existing
        /// row.
        /// </summary>
        [NonSerialized]
        private int cnt;
        /// <summary>
        /// Finish reasons add 1, 2, 4 or 8 in GetNextProfileContainer, and nothing here clears
        /// them, so one run can hold a sum such as 2 + 8 = 10.
        /// </summary>
        [NonSerialized]
        private byte _SeqFinishBy;
        /// <summary>
        /// Zero-based index into seqNo; setNextCurrentSeqNo can leave it equal to Count, which the
        /// Count-guarded getters handle.
        /// </summary>
        private int CurrentSeqNo;
        private int _TotalCycle = 0;
        public int TotalCycle
        {
            get { return _TotalCycle; }
            set { _TotalCycle = value; }
        }
        [NonSerialized]
        private XmlDocument xml;
        [NonSerialized]
        private XmlNode root;

        private Pfx2500 pfx2500;

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the no-sequence warning when the list is empty; otherwise returns the first
        /// non-null error found in list order, or null when every entry reports none.
        /// </summary>
        public string Error
        {
            get
            {
                if (seqNo.Count == 0)
                {
                    return msgCondModel.WarnNoSequence;
                }
                string strErr ;
                for (int i = 0; i < seqNo.Count; i++)
                {
                    strErr = seqNo[i].Error;
                    if (strErr != null)
                    {
                        return strErr;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// コンディションファイルクラス コンストラクタ。
        /// </summary>
        private Sequence()
        {
        }

        /// <summary>
        /// Creates an empty sequence whose DrawSequence shares the new list, so later insertions
        /// show up in drawings.
        /// </summary>
        public Sequence(Pfx2500 _pfx2500)
            : this()
        {
            seqNo = new List<SeqNo>();
            cnt = 1;
            CurrentSeqNo = 0;
            pfx2500 = _pfx2500;
            _modify = false;
            _DrawSequence = new DrawSequence(seqNo);
        }

        /// <summary>
        /// Uses the given list without copying it; for example, 3 entries set cnt to 4, so the next
        /// insertSeq by name clones a row instead of creating one.
        /// </summary>
        public Sequence(List<SeqNo> seqNo, Pfx2500 _pfx2500)
            : this()
        {
            this.seqNo = seqNo;
            cnt = this.seqNo.Count + 1;
            CurrentSeqNo = 0;
            pfx2500 = _pfx2500;
            _modify = false;
            _DrawSequence = new DrawSequence(this.seqNo);
        }

        /// <summary>
        /// コンディション処理を終了したか？
        /// </summary>
        public bool IsFinish
        {
            get
            {
                return _IsFinish;
            }
            set
            {
                _IsFinish = value;
            }
        }
        /// <summary>
        /// シーケンス終了理由
        /// </summary>
        public byte SeqFinishBy
        {
            get
            {
                return _SeqFinishBy;
            }
            set
            {
                _SeqFinishBy = value;
            }
        }

        
        /// <summary>
        /// カレントのシーケンスNOを返す
        /// </summary>
        /// <returns>カレントのシーケンスNo</returns>
        public uint GetCurrentSeqNo()
        {
            return (uint)CurrentSeqNo;
        }
 
        /// <summary>
        /// 現在のプロファイルNOを返す
        /// </summary>
        /// <returns>現在のプロファイルNo</returns>
        public uint GetCurrentProfNo()
        {
            // Indexes seqNo directly, so CurrentSeqNo must be below Count; the null test only
            // covers a null element at that index.
            if (seqNo[CurrentSeqNo] == null)
            {
                return 0;
            }
            return (uint)seqNo[CurrentSeqNo].CurrentProfileNo;
        }

        /// <summary>
        /// 現在のリピート回数を返す
        /// </summary>
        /// <returns>現在のリピート回数</returns>
        public uint GetCurrentRepeat()
        {
            if (seqNo[CurrentSeqNo] == null)
            {
                return 0;
            }
            return (uint)seqNo[CurrentSeqNo].KiRepeat.ToInt32();
        }

        /// <summary>
        /// 現在のプロファイルが選択されたシーケンスの最後のプロファイルかどうかを
        /// 判定する
        /// </summary>
        /// <returns>
        /// bool    TRUE    = 最後のプロファイルである
        ///         FALSE   = 最後のプロファイルではない
        /// </returns>
        public Boolean IsLastProfile()
        {
            return seqNo[CurrentSeqNo].IsLastProfile();
        }
        /// <summary>
        /// 現在のシーケンスが最後のシーケンスかどうかを判定する
        /// </summary>
        public Boolean IsLastSeq()
        {
            return seqNo[CurrentSeqNo].IsLastSeq();
        }

        /// <summary>
        /// 設定画面でバインドするソースをセットする
        /// </summary>
        /// <param name="bindingSource">BindingSourceのオブジェクト</param>
        public void setBindingSource(BindingSource bindingSource)
        {
            this.bindingSource = bindingSource;
        }

        /// <summary>
        /// プロパティ部の表示用BindingSourceに内部seqNoListをbindingSourceにセットする
        /// </summary>
        /// <param name="bindingSource">BindingSourceのオブジェクト</param>
        public void setBindingSourceAndData(BindingSource bindingSource)
        {
            // Clears the new binding source and refills it in list order, so row i matches
            // seqNo[i], which swap and insertSeq rely on.
            this.bindingSource = bindingSource;
            this.bindingSource.Clear();

            for (int i = 0; i < seqNo.Count; i++)
            {
                this.bindingSource.Add(seqNo[i]);
            }
        }
        /// <summary>
        /// シーケンツNOを削除する
        /// </summary>
        public void clearSeqAll()
        {
            // The modified flag is raised only when there was something to remove, and each entry
            // runs its own clearSeq before the list is emptied.
            if (seqNo.Count != 0)
            {
                _modify = true;
            }
            for (int i = 0; i < seqNo.Count; i++)
            {
                seqNo[i].clearSeq();
            }
            seqNo.Clear();

            if (bindingSource != null)
                bindingSource.Clear();

            // Resetting to 1 makes the next insertSeq by name create a new entry rather than clone
            // one.
            cnt = 1;
        }

        /// <summary>
        /// 現在位置にシーケンスNoのインスタンスを追加する
        /// </summary>
        public void insertSeq(int nrow, string seqName)
        {
            // While cnt is 1 or less, a new SeqNo is appended and nrow is ignored. Otherwise row
            // nrow is cloned, renamed, emptied with clearSeq and inserted right after it; for
            // example, nrow 0 places the copy at index 1.
            if (cnt <= 1)
            {
                SeqNo seqNo;
                seqNo = new SeqNo(seqName, pfx2500);
                seqNo.Root = this;
                this.seqNo.Add(seqNo);
                if (bindingSource != null)
                    bindingSource.Add(seqNo);
                cnt++;
            }
            else
            {
                SeqNo seqNo = (SeqNo)this.seqNo[nrow].Clone();
                seqNo.Name = seqName;
                seqNo.clearSeq();
                this.seqNo.Insert(nrow + 1, seqNo);
                if (bindingSource != null)
                {
                    bindingSource.Insert(nrow + 1, seqNo);
                }
                cnt++;
            }
            _modify = true;

        }

        /// <summary>
        /// 指定位置にシーケンスNoのインスタンスを追加する
        /// </summary>
        public void insertSeq(int index, SeqNo seq)
        {
            // Inserts the caller's entry at the same position in both the list and the binding
            // source, and raises cnt so later inserts by name clone.
            this.seqNo.Insert(index, seq);
            if (bindingSource != null)
                bindingSource.Insert(index, seq);
            cnt++;
            _modify = true;
        }
        /// <summary>
        /// リストからシーケンツNOを削除する
        /// </summary>
        /// <param name="seq">削除するシーケンス</param>
        public void removeSeq(SeqNo seq)
        {
            // Removes by reference from both the list and the binding source; once cnt falls back
            // to 1, the next insert by name creates a fresh entry.
            this.seqNo.Remove(seq);
            if (bindingSource != null)
                bindingSource.Remove(seq);

            cnt--;
            _modify = true;
        }
        /// <summary>
        /// 入れ替え
        /// </summary>
        /// <param name="no">入れ替え行</param>
        public void swap(int no)
        {
            // Swaps entries no and no + 1 in the list, then swaps the caption text of the two
            // bound objects before swapping the rows. Each caption therefore stays with its
            // position while the object moves. no + 1 must be a valid index, and a binding source
            // must have been set.
            SeqNo work1 = seqNo[no];
            SeqNo work2 = seqNo[no + 1];
            this.seqNo[no] = work2;
            this.seqNo[no + 1] = work1;
            work1 = (SeqNo)this.bindingSource[no];
            work2 = (SeqNo)this.bindingSource[no + 1];
            string str1 = work1.GetCaption();
            string str2 = work2.GetCaption();
            work1.SetCaption(str2);
            work2.SetCaption(str1);
            this.bindingSource[no] = work2;
            this.bindingSource[no + 1] = work1;
            _modify = true;
        }

        /// <summary>
        /// 現在のシーケンスを取得し返す。
        /// </summary>
        public SeqNo getSeq()
        {
            // Returns null when the cursor has moved past the last entry.
            if (seqNo.Count <= CurrentSeqNo)
                return null;
            return(seqNo[CurrentSeqNo]);
        }

        /// <summary>
        /// シーケンスの数を返す。
        /// </summary>
        public int getNum()
        {
            return (seqNo.Count);
        }

        /// <summary>
        /// BindingSourceを取得する
        /// </summary>
        /// <returns>BndingSourceのインスタンス</returns>
        /// <remarks>
        /// 設定画面でBindingSourceが必要。
        /// </remarks>
        public BindingSource getBindingSource()
        {
            return this.bindingSource;
        }

        /// <summary>
        /// すべてのプロファイル数のカウントを返す。
        /// </summary>
        public int GetProfileCount()
        {
            // This local cnt shadows the field; it sums the container counts of all entries
            // without applying repeats.
            int cnt = 0;
           
            for (int i = 0; i < seqNo.Count; i++)
            {
                cnt += seqNo[i].ProfileContainer.Count;
            }
            return cnt;
     
        }

        /// <summary>
        /// すべてのプロファイル数をリピートを含めてカウントする
        /// </summary>
        public int GetProfileCountRepeat()
        {
            int cnt = 0;
            for (int i = 0; i < seqNo.Count; i++)
            {
                // Each entry's container count is multiplied by its Repeat text parsed as an
                // integer; for example, 3 containers with Repeat "2" add 6. A non-numeric Repeat
                // throws a FormatException.
                cnt += seqNo[i].ProfileContainer.Count * int.Parse ( seqNo[i].Repeat);
            }
            return cnt;
        }

        /// <summary>
        /// Counts steps only for profiles whose iProfileType is 0, which are cast to
        /// ProfilePattern; profiles of any other type add nothing.
        /// </summary>
        public int GetPatternStepCount()
        {
            int iStepCnt = 0;
            IProfile iprofile;
            for (int i = 0; i < seqNo.Count; i++)
            {
                for (int j = 0; j < seqNo[i].ProfileContainer.Count; j++)
                {
                    iprofile = seqNo[i].ProfileContainer[j].Profile;
                    if (iprofile.iProfileType == 0u)
                    {
                        ProfilePattern ppattern = (ProfilePattern)iprofile;
                        iStepCnt += ppattern.Step.Count;
                    }
                }
            }

            return iStepCnt;
        }

        /// <summary>
        /// Sums the chamber steps of each container's ChamberProfile across all entries.
        /// </summary>
        public int GetChamberStepCount()
        {
            int iStepCnt = 0;

            for (int i = 0; i < seqNo.Count; i++)
            {
                for (int j = 0; j < seqNo[i].ProfileContainer.Count; j++)
                {
                    iStepCnt += seqNo[i].ProfileContainer[j].ChamberProfile.ListChamberStep.Count;
                }
            }
            return iStepCnt;
        }

        /// <summary>
        /// 現在のプロファイルNOをリセットする
        /// </summary>
        public void RestProfileCount()
        {
            // Resets the profile counter and the work values of the current entry only; the cursor
            // itself does not move.
            seqNo[CurrentSeqNo].resetProfileCount();
            seqNo[CurrentSeqNo].clearWork();
        }

        /// <summary>
        /// Returns the next container and sets finishCode: 4 means the run had already finished, 5
        /// means the cursor was past the end, 6 means an entry whose chain is END ran out, and 7
        /// means the last entry ran out. With a jump, the target entry is reset and the requested
        /// profile is fetched. An out-of-range jump target ends the run inside
        /// GetAtProfileContainer and returns null with finishCode still 0.
        /// </summary>
        public ProfileContainer GetNextProfileContainer(Jump jump,out int finishCode)
        {
            finishCode = 0;
            if (_IsFinish)
            {
                finishCode = 4;
                return null;
            }
#region "Jumpあり"
            if (jump != null)
            {
                logger.Info("Jump:SEQ:" + jump.Start.Seq + ",PRO:" + jump.Start.Pro);
                if (jump.Start.Seq >= seqNo.Count)
                {
                    return GetAtProfileContainer(jump.Start.Seq, jump.Start.Pro);
                }
                ResetSeqWork(jump.Start.Seq);
                ProfileContainer p = GetAtProfileContainer(jump.Start.Seq, jump.Start.Pro);
                // Sets the target entry's profile number to 1 only after the requested container
                // has been fetched.
                seqNo[jump.Start.Seq].CurrentProfileNo = 1;
                return p;
            }
#endregion
#region "Jumpなし"
            // Reached without a jump; a cursor already at or past Count finishes the run and adds
            // 1 to the reasons.
            if (CurrentSeqNo >= seqNo.Count)
            {
                _IsFinish = true;
                ProfileBack = null;
                ++_SeqFinishBy;
                finishCode = 5;
                return null;
            }
            ProfileContainer profileContainer;
            profileContainer = seqNo[CurrentSeqNo].GetNextProfileContainer();
            // The entry reports a total-time finish through TotalTimeFinish; 2 is added and the
            // flag is cleared so the same finish is counted once.
            if (seqNo[CurrentSeqNo].TotalTimeFinish)
            {
                _SeqFinishBy += 2;
                seqNo[CurrentSeqNo].TotalTimeFinish = false;
            }
            // The current entry is exhausted. Example: with two entries, if entry 0 returns null
            // and its chain is not END, the cursor becomes 1, entry 1 is reset and its first
            // container is fetched. If entry 1 then runs out, the cursor wraps to 0 and the call
            // returns code 7 with 8 added to the reasons.
            if (profileContainer == null)
            {
                if (seqNo[CurrentSeqNo].SeqChain == enumChain.END)
                {
                    _IsFinish = true;
                    ProfileBack = null;
                    _SeqFinishBy += 4;
                    finishCode = 6;
                    return null;
                }
                CurrentSeqNo++;
                if (CurrentSeqNo >= seqNo.Count)
                {
                    _IsFinish = true;
                    CurrentSeqNo = 0;
                    ProfileBack = null;
                    _SeqFinishBy += 8;
                    finishCode = 7;
                    return null;
                }
                seqNo[CurrentSeqNo].resetProfileCount();
                seqNo[CurrentSeqNo].clearWork();
                profileContainer = seqNo[CurrentSeqNo].GetNextProfileContainer();

            }
            // Records the entry index on the returned profile, so its consumers can tell which
            // entry the profile came from.
            profileContainer.Profile.SeqNo = (uint)CurrentSeqNo;
            ProfileBack = profileContainer;
            return profileContainer;
#endregion
        }

        /// <summary>
        /// Passes the elapsed time to the current entry's own accumulation.
        /// </summary>
        public void IntegrlWork(int Time)
        {
            seqNo[CurrentSeqNo].IntegrlWork(Time);
        }
        /// <summary>
        /// Sets the current entry's profile number and repeat count directly, without stepping
        /// through containers.
        /// </summary>
        public void SetCurrentProfileNoRepeatNo(int no, int rep)
        {
            seqNo[CurrentSeqNo].CurrentProfileNo = no;
            seqNo[CurrentSeqNo].RepeatCount = rep;
        }
        /// <summary>
        /// 指定シーケンスの指定プロファイルを返す
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="profNo"></param>
        /// <returns></returns>
        public ProfileContainer GetAtProfileContainer(int seq, int profNo)
        {
            // An index at or past Count finishes the run and returns null. Otherwise the cursor
            // moves to seq without resetting that entry's counters; the jump path calls
            // ResetSeqWork first.
            if (seq >= seqNo.Count)
            {
                _IsFinish = true;
                ProfileBack = null;
                return null;
            }
            CurrentSeqNo = seq;
            ProfileContainer p = seqNo[CurrentSeqNo].GetAtProfileContainer(profNo);
            ProfileBack = p;
            return p;
        }
        /// <summary>
        /// Clears the target entry's profile count and work values, then moves the cursor to it.
        /// </summary>
        private void ResetSeqWork(int seq)
        {
            seqNo[seq].resetProfileCount();
            seqNo[seq].clearWork();
            CurrentSeqNo = seq;
        }

        public void ResetChamberStep()
        {
            seqNo[CurrentSeqNo].ResetChamberStep();
        }

        /// <summary>
        /// Returns null when the cursor is past the end; otherwise it returns the current entry's
        /// next chamber step.
        /// </summary>
        public ChamberStep GetNextChmberStep()
        {
            if (seqNo.Count <= CurrentSeqNo)
                return null;
            ChamberStep step = seqNo[CurrentSeqNo].GetNextChamberStep();
            return step;
        }

        public ChamberProfile GetChamberProfile()
        {
            ChamberProfile prof = seqNo[CurrentSeqNo].GetChamberProfile();
            return prof;
        }

        public ChamberProfile GetCurrentChamberProfile()
        {
            if (seqNo.Count <= CurrentSeqNo)
                return null;
            ChamberProfile prof = seqNo[CurrentSeqNo].GetCurrentChamberProfile();
            return prof;
        }

        /// <summary>
        /// 現在プロファイルを返す
        /// </summary>
        public IProfile getCurrentProfile()
        {
            // Returns null after the run finishes, because every finishing path clears
            // ProfileBack.
            if (ProfileBack == null)
                return null;
            return ProfileBack.Profile;
        }
        /// <summary>
        /// カレントシーケンスのシーケンス名を返す
        /// </summary>
        public String getCurrentSeuenceName()
        {
            // Returns an empty name when the cursor is past the end, instead of indexing the list.
            if (CurrentSeqNo >= seqNo.Count) return ("");
            return seqNo[CurrentSeqNo].Name;
        }

        /// <summary>
        /// Clears the finish flag and rewinds to entry 0, resetting its counters; this needs at
        /// least one entry. SeqFinishBy keeps its accumulated value here.
        /// </summary>
        public void resetCurrentSeqNo()
        {
            _IsFinish = false;
            CurrentSeqNo = 0;
            seqNo[CurrentSeqNo].resetProfileCount();
            seqNo[CurrentSeqNo].clearWork();
        }

        /// <summary>
        /// branchで使用
        /// </summary>
        public void setNextCurrentSeqNo()
        {
            // Advances the cursor without the finish checks of GetNextProfileContainer, so it may
            // end equal to Count; the next entry is reset only when it exists.
            CurrentSeqNo++;
            if (CurrentSeqNo < seqNo.Count)
            {
                seqNo[CurrentSeqNo].resetProfileCount();
                seqNo[CurrentSeqNo].clearWork();
            }
        }

        ///<summary>
        ///シーケンスの情報をデバック出力
        ///</summary>
        public void debugPrint()
        {
            foreach (SeqNo sn in seqNo)
            {
                sn.DebugPrint();
            }
        }
        #region IAsserEqual 関連
        #region IDispose Member
        /// <summary>
        /// The finalizer calls the same Dispose, which suppresses any further finalization.
        /// </summary>
        ~Sequence()
        {
            Dispose();
        }
        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Drops the device and XML references, then disposes the last handed-out container,
            // the drawing object and every entry.
            pfx2500 = null;
            xml = null;
            root = null;
            if (ProfileBack != null)
            {
                ProfileBack.Dispose();
            }
            if (_DrawSequence != null)
            {
                _DrawSequence.Dispose();
            }
            if (seqNo != null)
            {
                for (int i = 0; i < seqNo.Count; i++)
                {
                    seqNo[i].Dispose();
                }
            }
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
        #region IClone Member
        /// <summary>
        /// クローン
        /// </summary>
        public object Clone()
        {
            // Deep-copies each entry through its own Clone and wraps the copies in a new Sequence
            // with the same pfx2500. The cursor, finish state, TotalCycle and binding source come
            // from the constructor's starting values rather than from this instance.
            Sequence tmp;
            List<SeqNo> l = new List<SeqNo>();
            for (int i = 0; i < seqNo.Count; i++)
            {
                l.Add((SeqNo)seqNo[i].Clone());  
            }
            tmp = new Sequence(l, pfx2500);

            return tmp;
        }
        #endregion

        #region ツリー用
        public AbstractCondition GetChild(int id)
        {
            // Returns null for an id at or past Count.
            if (seqNo.Count > id)
                return seqNo[id];
            return null;
        }
        //--------------------------------------------------------
        /// <summary>
        /// リスト取得
        /// </summary>
        /// <param name="list"></param>
        public void GetObjects(List<IKiValue> list)
        {
            for (int i = 0; i < seqNo.Count; i++)
            {
                // Each entry appends its own values to the shared list, in entry order.
                seqNo[i].GetObjectData(list);
            }
        }
        #endregion
        #region プロファイル描画
        private bool _modify;
        private bool _IsFinish;
        private DrawSequence _DrawSequence;

        /// <summary>
        /// イメージビットマップ 
        /// プロファイル描画用
        /// </summary>
        public Bitmap DrawSequenceImage
        {
            get
            {
                return _DrawSequence.MakeBitmap();
            }
        }
        /// <summary>
        /// イメージビットマップ 
        /// プロファイル描画用（TE用）
        /// </summary>
        public Bitmap DrawSequenceImage_TE
        {
            get
            {
                // Leaves 30 pixels per jump below ten, so 4 jumps give (10 - 4) * 30 = 180, and
                // shifts the shared static DrawConst x positions left by that amount. The bitmap
                // is drawn, and the positions are then restored so other drawings see the original
                // layout. More than ten jumps give a negative space and shift the positions right.
                int space = (10 - _DrawSequence.GetJump().Count) * 30;

                DrawConst.SEQ_RECT_TOP_X -= space;
                DrawConst.PRO_RECT_X -= space;
                DrawConst.ARROW_X -= space;
                DrawConst.J_ARROW_X -= space;

                Bitmap bmp = _DrawSequence.MakeBitmap();

                DrawConst.SEQ_RECT_TOP_X += space;
                DrawConst.PRO_RECT_X += space;
                DrawConst.ARROW_X += space;
                DrawConst.J_ARROW_X += space;

                return bmp;
            }
        }
        /// <summary>
        /// シーケンス描画オブジェクト
        /// </summary>
        public DrawSequence DrawSequence
        {
            get
            {
                return _DrawSequence;
            }
        }
        /// <summary>
        /// １シーケンスでもジャンプがあるか？
        /// </summary>
        public Boolean HaveJump()
        {
            // Stops at the first entry that reports a jump; an empty list returns false.
            Boolean bRet = false;
            for (int i = 0; i < seqNo.Count; i++)
            {
                bRet = seqNo[i].HaveJump();
                if (bRet == true)
                {
                    return true;
                }
            }
            return bRet;
        }
        #endregion
        #region 等価演算子（メモリ・前回コンディションの比較用）
        /// <summary>
        /// 等価演算子 もし２つのインスタンスが、指定したプロパティが同じであるならTrue
        /// 違っていたらFalse
        /// </summary>
        public Boolean Equals(Sequence other)
        {
            // True only when both sequences have the same count and the entries are pairwise equal
            // in the same order.
            if (seqNo.Count != other.seqNo.Count) return false;
            for (int i = 0; i < seqNo.Count; i++)
            {
                if (seqNo[i].Equals(other.seqNo[i]) == false) return false;
            }
            return true;
        }

        public void AssertEqual(Sequence other, Boolean tf)
        {
            // Compares by index over this instance's count, so other must have at least as many
            // entries.
            int l = seqNo.Count;
            int z = other.seqNo.Count;
            for (int i = 0; i < seqNo.Count; i++)
            {
                seqNo[i].AssertEqual(other.seqNo[i], tf);
            } 

        }
        #endregion

        #region IXmlSerializable メンバー

        public XmlSchema GetSchema()
        {
            // Returns no schema, so serialization relies on ReadXml and WriteXml alone.
            return null;
        }

        /// <summary>
        /// ファイルリード
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(XmlReader reader)
        {

        }

        /// <summary>
        /// ファイルリード
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="dVolt"></param>
        /// <param name="currPol"></param>
        public void ReadXml(XmlReader reader,double dVolt,bool currPol)
        {
            // Replaces the list and reads an optional CurrentSeqNo element, which must be followed
            // directly by TotalCycle, the order WriteXml uses.
            seqNo = new List<SeqNo>();

            reader.ReadStartElement(Caption);
            if (reader.Name == "CurrentSeqNo")
            {
                reader.ReadStartElement("CurrentSeqNo");
                CurrentSeqNo = int.Parse(reader.ReadString());
                reader.ReadEndElement();
                reader.ReadStartElement("TotalCycle");
                _TotalCycle = int.Parse(reader.ReadString());
                reader.ReadEndElement();
            }

            // The early return leaves _DrawSequence and cnt unchanged from their previous values.
            if (reader.Depth == 1)
            {
                // xmlファイルが正常でない場合空ファイルを返し。後で件数が０なのでチェック
                reader.ReadEndElement();
                return;
            }

            SeqNo tmp;

            int iNo = 1;
            // Each child element's name becomes the entry name. The entry reads its own data, then
            // an optional Child element supplies its profiles, read with dVolt and currPol. The
            // loop ends at the closing Sequence tag.
            while (reader.Name != Caption)
            {
                tmp = new SeqNo(reader.Name, pfx2500);
                tmp.ReadXml(reader);
                tmp.OnDeserialized();
                if (reader.IsStartElement("Child"))
                {
                    reader.ReadStartElement("Child");
                    tmp.readProfile(reader, dVolt, currPol);
                    reader.ReadEndElement();
                }
                seqNo.Add(tmp);
                reader.ReadEndElement();
                iNo++;
            }
            // cnt follows the Count + 1 rule, and the drawing is rebuilt because the list object
            // was replaced.
            cnt = seqNo.Count + 1;

            reader.ReadEndElement();

            _DrawSequence = new DrawSequence(seqNo);
        }

        /// <summary>
        /// ファイルライト
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            // Writes CurrentSeqNo, then TotalCycle, then each entry, in the order ReadXml expects.
            writer.WriteStartElement(Caption);
            
            writer.WriteStartElement("CurrentSeqNo");
            writer.WriteString(CurrentSeqNo.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement("TotalCycle");
            writer.WriteString(_TotalCycle.ToString());
            writer.WriteEndElement();

            for (int i = 0; i < seqNo.Count; i++)
            {
                seqNo[i].SeqNoWriteXml(writer);
            }

            writer.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// LINK情報の再設定
        /// </summary>
        public void ReBindLink()
        {
            // First collects every non-null Link across all profiles. Each link's Start names an
            // entry index and a profile index, and the profile found there gets the link as its
            // LinkOut. Both indexes must exist in the current lists.
            List<Link> le = new List<Link>();
            Link link;
            SeqNo s;
            for (int i = 0; i < seqNo.Count; i++)
            {
                s = seqNo[i];
                for (int j = 0; j < s.ProfileContainer.Count; j++)
                {
                    link = s.ProfileContainer[j].Profile.Link;
                    if (link != null)
                    {
                        le.Add(link);
                    }
                }
            }

            SeqProf sp;
            for (int i = 0; i < le.Count; i++)
            {
                link = le[i];
                sp = link.Start;
                seqNo[sp.Seq].ProfileContainer[sp.Pro].Profile.LinkOut = link;
            }
        }
    }
}
