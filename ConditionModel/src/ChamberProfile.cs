/*
 * Holds one temperature-chamber profile: six settings plus an ordered list of chamber steps, with
 * an optional WinForms BindingSource mirrored alongside the list. It can be built fresh from
 * Pfx2500 defaults, copied from existing values, read back from XML or from a database Recordset,
 * and written back out the same two ways. During a run, GetNextChamberStep hands out steps in
 * order and records the new target temperature. CanStartChgDis is then polled until the chamber
 * has stayed inside the judge band long enough. ResetChamberStep must be called before a new pass
 * so the counters start again from zero.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;
using MelmeVo;
using System.ComponentModel;
using dao;

namespace ConditionModel
{
    public class ChamberProfile : AbstractProfile, IDisposable
    {
        IKiValue _EnableGroupSync;                  // 恒温槽全体同期するかどうか
        IKiValue _EnableRepeat;                     // 恒温槽Stepで繰り返すかどうか
        IKiValue _EnableFirstStepSync;              // 初回同期するかどうか
        IKiValue _JudgeTemp;                        // 温度指令到達完了判定
        IKiValue _WaitTime;                         // ステップ遷移完了待ち時間
        IKiValue _TempWaitLimitedTime;              // 温度到達待ちリミット時間

        /// <summary>
        /// Steps in run order; GetNextChamberStep reads it by _counter, GetChild exposes it to
        /// writers, and Renumber rewrites captions from positions.
        /// </summary>
        List<ChamberStep> _ListChamberStep;
        /// <summary>
        /// When set, it must hold the same steps at the same indices as _ListChamberStep, because
        /// swap and Insert address both by index.
        /// </summary>
        private BindingSource bindingSource;
        /// <summary>
        /// Index of the step GetNextChamberStep will return next; it wraps to 0 only when repeat is
        /// on.
        /// </summary>
        private int _counter;
        /// <summary>
        /// Number of steps handed out since the last reset; it keeps growing across repeat wraps,
        /// and CanStartChgDis treats the value 1 as the first step.
        /// </summary>
        private int _TotalCounter;
        /// <summary>
        /// Number of CanStartChgDis calls counted since the temperature first came inside the judge
        /// band; 0 means the band has not been reached yet for the current step.
        /// </summary>
        private int _work_waitTime;
        /// <summary>
        /// Chamber temperature of the step last returned by GetNextChamberStep, compared against in
        /// CanStartChgDis.
        /// </summary>
        private double _TargetTemp;
        private double _TargetWaitTime;
        /// <summary>
        /// Both fields are reassigned from a cast on every access to WaitTime or
        /// TempWaitLimitedTime and hold nothing between calls.
        /// </summary>
        private DefaultTimeValue dtWaitTime;
        private DefaultTimeValue dtTempWaitLimitedTime;

        #region 拡張プロパティ
        /// <summary>
        /// 恒温槽全体同期するかどうか
        /// </summary>
        public bool EnableGroupSync
        {
            set { _EnableGroupSync.Checked = value; }
            get { return _EnableGroupSync.Checked; }
        }
        /// <summary>
        /// Kiプロパティを取得
        /// </summary>
        public IKiValue KiEnableChamber
        {
            get { return _EnableGroupSync; }
        }

        /// <summary>
        /// 恒温槽Stepで繰り返すかどうか
        /// </summary>
        public bool EnableRepeat
        {
            set { _EnableRepeat.Checked = value; }
            get { return _EnableRepeat.Checked; }
        }
        /// <summary>
        /// Kiプロパティを取得
        /// </summary>
        public IKiValue KiEnableRepeat
        {
            get { return _EnableRepeat; }
        }

        /// <summary>
        /// 初回同期するかどうか
        /// </summary>
        public bool EnableFirstStepSync
        {
            set { _EnableFirstStepSync.Checked = value; }
            get { return _EnableFirstStepSync.Checked; }
        }
        /// <summary>
        /// Kiプロパティを取得
        /// </summary>
        public IKiValue KiEnableSync
        {
            get { return _EnableFirstStepSync; }
        }

        /// <summary>
        /// 温度指令到達完了判定
        /// </summary>
        public string JudgeTemp
        {
            set { _JudgeTemp.Text = value; }
            get { return _JudgeTemp.Text; }
        }
        /// <summary>
        /// Kiプロパティを取得
        /// </summary>
        public IKiValue KiJudgeTemp
        {
            get { return _JudgeTemp; }
        }

        /// <summary>
        /// ステップ遷移完了待ち時間
        /// </summary>
        public string WaitTime
        {
            // The cast throws InvalidCastException if _WaitTime is not a DefaultTimeValue; Time_M
            // carries the value as a string.
            set { dtWaitTime = (DefaultTimeValue)_WaitTime; dtWaitTime.Time_M = value; }
            get { dtWaitTime = (DefaultTimeValue)_WaitTime; return dtWaitTime.Time_M; }
        }
        /// <summary>
        /// Kiプロパティを取得
        /// </summary>
        public IKiValue KiWaitTime
        {
            get { return _WaitTime; }
        }

        /// <summary>
        /// 温度到達待ちリミット時間
        /// </summary>
        public string TempWaitLimitedTime
        {
            set { dtTempWaitLimitedTime = (DefaultTimeValue)_TempWaitLimitedTime; dtTempWaitLimitedTime.Time_M = value; }
            get { dtTempWaitLimitedTime = (DefaultTimeValue)_TempWaitLimitedTime; return dtTempWaitLimitedTime.Time_M; }
        }
        /// <summary>
        /// Kiプロパティを取得
        /// </summary>
        public IKiValue KiTempWaitLimitedTime
        {
            get { return _TempWaitLimitedTime; }
        }

        /// <summary>
        /// ChamberStepリストを取得
        /// </summary>
        public List<ChamberStep> ListChamberStep
        {
            get { return _ListChamberStep; }
        }

        /// <summary>
        /// トータルカウンタを返します。
        /// </summary>
        public int TotalCounter
        {
            get { return _TotalCounter; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private void Constructor(Pfx2500 pfx2500)
        {
            _ListChamberStep = new List<ChamberStep>();

            // The order of Values is the order used when reading and writing XML, so changing it
            // breaks files written earlier.
            Values = new IKiValue[6];
            /*30xxx*/
            Values[0] = _EnableGroupSync = new DefaultValue(30001, "EnableSyncChamber", false, 0);
            Values[1] = _EnableRepeat = new DefaultValue(30002, "EnableRepeat", false, 0);
            Values[2] = _EnableFirstStepSync = new DefaultValue(30003, "EnableSync", false, 0);
            // The three time and temperature settings start as copies of the Pfx2500 settings,
            // then get this profile's own ids 30004 to 30006 next to the three flags.
            Values[3] = _JudgeTemp = pfx2500.GetJudgeTempClone();
            Values[3].Id = 30004;
            Values[4] = _WaitTime = pfx2500.GetWaitTimeClone();
            Values[4].Id = 30005;
            Values[5] = _TempWaitLimitedTime = pfx2500.GetTempWaitLimitedTimeClone();
            Values[5].Id = 30006;


            // A fixed caption; the public constructors overwrite it with a numbered caption, the
            // XML tag, or leave it as is for the Recordset path.
            SetCaption("ChamberProfile");

            _TotalCounter = _counter = 0;
            _work_waitTime = 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChamberProfile(int no, Pfx2500 pfx2500)
        {
            Constructor(pfx2500);
            SetCaption("ChamberProfile" + no.ToString());

        }
        /// <summary>
        /// Clones each of the first six entries of val in the same slot order as Constructor, but
        /// keeps listChamberStep itself, so the caller hands over ownership of that list.
        /// </summary>
        public ChamberProfile(string caption, IKiValue[] val, List<ChamberStep> listChamberStep, Pfx2500 pfx2500)
        {
            _ListChamberStep = listChamberStep;
            Values = new IKiValue[6];
            Values[0] = _EnableGroupSync = val[0].Clone();
            Values[1] = _EnableRepeat = val[1].Clone();
            Values[2] = _EnableFirstStepSync = val[2].Clone();
            Values[3] = _JudgeTemp = val[3].Clone();
            Values[4] = _WaitTime = val[4].Clone();
            Values[5] = _TempWaitLimitedTime = val[5].Clone();


            SetCaption(caption);

            _TotalCounter = _counter = 0;
            _work_waitTime = 0;
        }

        /// <summary>
        /// XMLから復元するコンストラクタ
        /// </summary>
        public ChamberProfile(XmlReader reader, string tag, Pfx2500 pfx2500)
        {
            Constructor(pfx2500);

            // Expected layout: the tag element, the six values in Values order, an optional Child
            // element holding ChamberStep1, ChamberStep2 and so on, and then the closing tag.
            reader.ReadStartElement(tag);
            for (int i = 0; i < Values.Length; i++)
            {
                Values[i].ReadXml(reader);
            }

            if (reader.IsStartElement("Child"))
            {
                try
                {
                    reader.ReadStartElement("Child");
                    // Step names must be numbered consecutively from 1; reading stops at the first
                    // missing number, so ChamberStep1 and ChamberStep3 without ChamberStep2 loads
                    // only one step.
                    int cnt = 1;
                    while (reader.IsStartElement("ChamberStep" + cnt.ToString()))
                    {
                        ChamberStep step = new ChamberStep(reader, cnt, pfx2500);
                        _ListChamberStep.Add(step);
                        cnt++;
                    }

                    reader.ReadEndElement();
                }
                catch { }
            }

            reader.ReadEndElement();

            SetCaption(tag);
        }

        /// <summary>
        /// dbRecordから復元するコンストラクタ
        /// </summary>
        public ChamberProfile(Recordset dbRs, Pfx2500 pfx2500)
        {
            Constructor(pfx2500);
            try
            {
                // The four flag and judge values load themselves from the record. The two time
                // values are read as text from the column named by their Caption. An exception
                // stops loading at that point and leaves the later values at their Pfx2500
                // defaults.
                Values[0].SetValue(dbRs);
                Values[1].SetValue(dbRs);
                Values[2].SetValue(dbRs);
                Values[3].SetValue(dbRs);

                _WaitTime.Text = dbRs.Fields[_WaitTime.Caption].Value.ToString();
                _TempWaitLimitedTime.Text = dbRs.Fields[_TempWaitLimitedTime.Caption].Value.ToString();
            }
            catch { }
        }
        #endregion

        #region XMLに書き込む
        /// <summary>
        /// XmlWriterに自らをXmlとして書き込む
        /// </summary>
        /// <param name="writer">Xmlの書き込み操作を行うXmlWriter</param>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            // The element name is the current Caption, which the XML constructor later uses as its
            // tag and caption.
            writer.WriteStartElement(this.Caption);


            for (int i = 0; i < Values.Length; i++)
            {
                Values[i].WriteXml(writer);
            }

            // The Child element is written only when there is at least one step; GetChild returns
            // null past the last index, which ends the loop.
            if (GetChild(0) != null)
            {
                writer.WriteStartElement("Child");

                int i = 0;
                IConditionModel step;
                while ((step = GetChild(i)) != null)
                {
                    step.WriteXml(writer);

                    i++;
                }

                writer.WriteEndElement();
            }

            writer.WriteEndElement();

        }
        #endregion

        /// <summary>
        /// 自分のデータをデータベースに保存する。
        /// </summary>
        /// <param name="dbRs">データベース</param>
        public override void SetRecord(Recordset dbRs)
        {
            try
            {
                // Mirrors the Recordset constructor: four values write themselves, and the two
                // times are stored as integers under their Caption columns. An exception leaves
                // the record only partly filled.
                Values[0].GetValue(dbRs);
                Values[1].GetValue(dbRs);
                Values[2].GetValue(dbRs);
                Values[3].GetValue(dbRs);

                dbRs.Fields[_WaitTime.Caption].Value = _WaitTime.ToInt32();
                dbRs.Fields[_TempWaitLimitedTime.Caption].Value = _TempWaitLimitedTime.ToInt32();
            }
            catch { }
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Only stores the reference; the caller must make sure its contents already match
            // _ListChamberStep.
            this.bindingSource = bindingSource;
        }

        /// <summary>
        /// bindingSourceも合わせて設定
        /// </summary>
        /// <param name="bindingSource"></param>
        public void SetBindingSourceAndData(BindingSource bindingSource)
        {
            this.bindingSource = bindingSource;
            // Clearing first and then adding in list order keeps each binding index equal to the
            // list index.
            this.bindingSource.Clear();

            for (int i = 0; i < _ListChamberStep.Count; i++)
            {
                this.bindingSource.Add(_ListChamberStep[i]);
            }
        }

        public void setProfileNo(String ProNo)
        {
            SetCaption("ChamberProfile" + ProNo);
        }

        public void ClearChamberStep()
        {
            _ListChamberStep.Clear();

            if (bindingSource != null)
            {
                bindingSource.Clear();
            }
        }

        public void AddChamberStep(ChamberStep step)
        {
            // Every list change is repeated on the binding source when one is set, so the two stay
            // in step.
            _ListChamberStep.Add(step);
            if (bindingSource != null)
            {
                bindingSource.Add(step);
            }
        }

        public void InsertChamberStep(int idx, ChamberStep step)
        {
            _ListChamberStep.Insert(idx, step);
            if (bindingSource != null)
            {
                bindingSource.Insert(idx, step);
            }
        }
        /// <summary>
        /// Listの指定のChamberStepを取得する。
        /// </summary>
        /// <returns></returns>
        public ChamberStep GetChamberStep(Int32 s)
        {
            // An empty list gives null, but an out-of-range s on a non-empty list throws from the
            // List indexer.
            if (_ListChamberStep.Count == 0)
            {
                return null;
            }
            return _ListChamberStep[s];
        }
        public ChamberStep GetChamberStep()
        {
            if (_ListChamberStep.Count == 0)
            {
                return null;
            }
            // The parameterless overload returns the last step, or null when there are none.
            return _ListChamberStep[_ListChamberStep.Count - 1];
        }
        /// <summary>
        /// Listから指定のChamberStepを除外する。
        /// </summary>
        /// <param name="step"></param>
        public void RemoveSeq(ChamberStep step)
        {
            _ListChamberStep.Remove(step);

            if (bindingSource != null)
            {
                bindingSource.Remove(step);
            }
        }
        /// <summary>
        /// Listの指定のChamberStepを次に移す。
        /// </summary>
        /// <param name="no"></param>
        public void swap(int no)
        {
            // Swaps positions no and no+1 in both the list and the binding source, so no must be
            // between 0 and Count-2 and a binding source must be set.
            ChamberStep chamberstep1 = _ListChamberStep[no];
            ChamberStep chamberstep2 = _ListChamberStep[no + 1];

            _ListChamberStep[no] = chamberstep2;
            _ListChamberStep[no + 1] = chamberstep1;

            chamberstep1 = (ChamberStep)bindingSource[no];
            chamberstep2 = (ChamberStep)bindingSource[no + 1];

            bindingSource[no] = chamberstep2;
            bindingSource[no + 1] = chamberstep1;
        }

        public void ResetChamberStep()
        {
            // Resets only the run counters; steps and the last target temperature are kept.
            _TotalCounter = _counter = 0;
            _work_waitTime = 0;
        }
        /// <summary>
        /// Listの要素数を返す
        /// </summary>
        /// <returns></returns>
        public int GetChamberStepCount()
        {
            return _ListChamberStep.Count;
        }
        public ChamberStep GetNextChamberStep()
        {
            if (_ListChamberStep.Count == 0)
            {
                return null;
            }
            // Example with three steps and repeat off: the calls return steps 0, 1 and 2, and
            // after that null. With repeat on, _counter goes back to 0 after step 2, so it never
            // returns null while steps exist.
            if (_counter >= _ListChamberStep.Count)
            {
                return null;
            }
            ChamberStep chamberStep = _ListChamberStep[_counter];
            _counter++;

            if (_counter >= _ListChamberStep.Count && _EnableRepeat.Checked)
            {
                _counter = 0;
            }

            // Starting a new step also restarts the settle count, so CanStartChgDis waits afresh
            // for the new target.
            _TotalCounter++;
            _TargetTemp = chamberStep.KiChamberTemp.ToDouble();
            _TargetWaitTime = chamberStep.KiChamberTime.ToDouble();
            _work_waitTime = 0;
            return chamberStep;
        }

        public bool CanStartChgDis(double temp)
        {
            // Without group sync the step may start at once.
            if (this._EnableGroupSync.Checked == false)
            {
                return true;
            }
            // With first-step sync off, waiting applies only while _TotalCounter is 1, and every
            // other step starts at once.
            if (_EnableFirstStepSync.Checked == false && _TotalCounter!=1)
            {
                return true;
            }

            // The count starts only when the temperature is strictly inside the JudgeTemp band
            // around the target; after that it rises on every call even if the temperature drifts
            // back out.
            if (_work_waitTime == 0)
            {
                if (Math.Abs(temp - _TargetTemp) < _JudgeTemp.ToDouble())
                {
                    _work_waitTime++;
                }
            }
            else
            {
                _work_waitTime++;
            }

            // Example: WaitTime 3, JudgeTemp 1.0, target 25. A reading of 24.5 sets the count to
            // 1, and later calls make it 2, 3 and 4. Only the fourth call, where 4 > 3, returns
            // true.
            if (_work_waitTime > this._WaitTime.ToDouble())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ChamberStepを連番に更新
        /// </summary>
        public void Renumber()
        {
            for (int i = 0; i < _ListChamberStep.Count; i++)
            {
                // Captions become ChamberStep1 to ChamberStepN, the same names the XML constructor
                // looks for in order.
                _ListChamberStep[i].SetCaption("ChamberStep" + (i + 1).ToString());
            }
        }

        #region IConditionModelプロパティ

        /// <summary>
        /// The profile has no time of its own to report, so both times are zero.
        /// </summary>
        public override int GetTimeSec() { return 0; }
        public override int GetRestTimeSec() { return 0; }

        /// <summary>
        /// ConditionModelに異常な値が設定されていないかどうかをチェックして問題な場合は例外を投げる
        /// </summary>
        public override void ChkErrMsg()
        {
            // Turns the first message found by Error into an ArgumentException.
            if (Error != null)
                throw new ArgumentException(Error);
        }

        /// <summary>
        /// エラーメッセージを取得する。有効なメッセージが取得できない場合は、nullを返すべきです。
        /// </summary>
        public override string Error
        {
            get
            {
                try
                {
                    // The settings are checked in a fixed order and then each step; the message of
                    // the first ArgumentException is returned. Other exception types are not
                    // caught here.
                    _EnableGroupSync.ChkErrMsg();
                    _EnableRepeat.ChkErrMsg();
                    _EnableFirstStepSync.ChkErrMsg();
                    _JudgeTemp.ChkErrMsg();
                    _WaitTime.ChkErrMsg();
                    _TempWaitLimitedTime.ChkErrMsg();

                    //Stepがセットされているか
                    foreach (ChamberStep step in _ListChamberStep)
                    {
                        step.ChkErrMsg();
                    }

                }
                catch (ArgumentException ex)
                {
                    return ex.Message;
                }
                // Only when none of these checks throws does the base class decide the result.
                return base.Error;
            }
        }
        /// <summary>
        /// 引数　columnNameに含まれるプロパティのエラー表示
        /// </summary>
        /// <param name="columnName">プロパティ名</param>
        /// <returns>エラーメッセージ</returns>
        public override string this[string columnName]
        {
            get
            {
                // These keys are the names the binding layer passes in; any other name returns
                // null.
                switch (columnName)
                {
                    case "EnableChamber":
                        return _EnableGroupSync.GetErrMsg();
                    case "EnableRepeat":
                        return _EnableRepeat.GetErrMsg();
                    case "EnableSync":
                        return _EnableFirstStepSync.GetErrMsg();
                    case "JudgeTemp":
                        return _JudgeTemp.GetErrMsg();
                    case "WaitTime":
                        return _WaitTime.GetErrMsg();
                    case "TempWaitLimitedTime":
                        return _TempWaitLimitedTime.GetErrMsg();
                    default:
                        break;

                }

                return null;
            }
        }

        #endregion
        #region IConditionModelメソッド

        /// <summary>
        /// データベースのクラス名を取得する。
        /// </summary>
        public override string GetTableName()
        {
            return "tblChamberProfile";
        }

        ///<summary>
        /// この要素の子要素を取得する。
        ///</summary>
        public override IConditionModel GetChild(int id)
        {
            // Any id at or beyond Count returns null, which the WriteXml loop relies on to stop.
            if (_ListChamberStep.Count > id)
            {
                return _ListChamberStep[id];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ChamberProfileの各要素のCloneを作成して返す。
        /// ディープコピーではなく独立性を確保するために必要最低限の分離を行っている。
        /// </summary>
        public override IConditionModel Clone()
        {
            // Each step is cloned, and the copying constructor clones each value. The copy
            // therefore shares no steps or values with this profile, starts with zero counters and
            // has no binding source.
            List<ChamberStep> listchamberstep = new List<ChamberStep>();
            for (int i = 0; i < _ListChamberStep.Count; i++)
            {
                listchamberstep.Add((ChamberStep)_ListChamberStep[i].Clone());
            }
            ChamberProfile retobj = new ChamberProfile(this.Caption, Values, listchamberstep, pfx2500);
            return retobj;
        }

        /// <summary>
        /// 恒温槽は恒温槽ドライバで動かすので、PFXへ送るパラメータはありません(Pauseと同じ)。
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            return null;
        }

        public override void SetParameter(byte[] param)
        {
        }

        public override void OnDeserialized()
        {
        }

        /// <summary>
        /// 恒温槽プロファイルにはOPカットオフもリンクで受ける値もありません。
        /// </summary>
        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            return null;
        }

        public override void OpCopy(int no)
        {
        }

        public override void OpPaste(int no)
        {
        }

        public override void SetChainResult(Link val)
        {
        }
        #endregion
        #region IDisposableメンバ
        ~ChamberProfile()
        {
            Dispose();
        }

        void IDisposable.Dispose()
        {
            // Nothing is released when the running product is named BxTestCond, and in that case
            // finalization is not suppressed either.
            if (!Application.ProductName.Equals("BxTestCond"))
            {
                _EnableGroupSync.Dispose();
                _EnableRepeat.Dispose();
                _EnableFirstStepSync.Dispose();
                _JudgeTemp.Dispose();
                _WaitTime.Dispose();
                _TempWaitLimitedTime.Dispose();

                // Each step is disposed, its slot is set to null, and then the list is emptied, so
                // the profile holds no steps afterwards.
                for (int i = 0; i < _ListChamberStep.Count; i++)
                {
                    _ListChamberStep[i].Dispose();
                    _ListChamberStep[i] = null;
                }
                _ListChamberStep.Clear();

                GC.SuppressFinalize(this);
            }

        }
        #endregion
    }
}
