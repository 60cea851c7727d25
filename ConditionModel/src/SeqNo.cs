/*
 * Represents one sequence: a named, ordered list of profile/chamber-profile pairs with a repeat
 * count, a total-time limit and a chain setting, all but the list kept in IKiValue slots. At run
 * time GetNextProfileContainer walks the list in order, wrapping and counting passes until the
 * repeat count or the elapsed-time limit stops it, while GetAtProfileContainer jumps to a chosen
 * index. The chamber-step methods then act on whichever container was handed out last. Editing
 * methods insert, remove and swap pairs, recaption them by position and mirror the change into a
 * bound BindingSource. Drawing methods stack the profiles vertically for display and hit tests,
 * and XML writing stores the run counters in value slots 4–7 so that OnDeserialized can restore
 * them.
 */
using System;
using System.Collections.Generic;
using MelmeVo;
using DAO = dao;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.Drawing;

namespace ConditionModel
{
    [Serializable]
    public class SeqNo : AbstractCondition, IAsserEqual<SeqNo>
    {
        /// <summary>
        /// These are fixed slot indices into Values. _Name defaults to 0, followed by Repeat 1,
        /// TotalTime 2 and SeqChain 3, and the four run-counter slots take 4–7. The value array is
        /// sized 8 to match.
        /// </summary>
        private int _Repeat = 1;
        private int _TotalTime = 2;
        private int _Top;
        private int _Bottom;

        private int _Name;
        private enumChain _SeqChain;
        private int _KiSeqChain = 3;

        /// <summary>
        /// Ordered pairs of a profile and its chamber profile. The list order is both the execution
        /// order and the drawing order.
        /// </summary>
        private List<ProfileContainer> _ProfileContainer;

        /// <summary>
        /// Optional UI binding that mirrors the profiles in the list. It is excluded from binary
        /// serialization.
        /// </summary>
        [NonSerialized()]
        private BindingSource bindingSource;

        /// <summary>
        /// Count kept alongside the list. It numbers newly inserted profiles and bounds the caption
        /// renumbering loops.
        /// </summary>
        private int ProfileCnt;
        /// <summary>
        /// Index of the next container that GetNextProfileContainer will hand out. _NowProfileNo
        /// holds the index of the one handed out last.
        /// </summary>
        private int _CurrentProfileNo;
        private int _NowProfileNo;
        private int _RepeatWorkIndex = 4;
        private int _CurrentProfileNoIndex = 5;
        private int _NowProfileNoIndex = 6;
        private int _ElapsedTimeIndex = 7;

        [NonSerialized()]
        private Sequence _root;

        /// <summary>
        /// Number of completed passes over the list, compared against the Repeat value.
        /// </summary>
        private int _iRepeatWorking;
        /// <summary>
        /// Grows through IntegrlWork and is compared with TotalTime times 60. The ElapsedTime
        /// property divides it by 60 twice to format hours and minutes.
        /// </summary>
        private int _ElapsedTime;
        [NonSerialized()]
        private bool _TotalTimeFinish;
        private double _ElapsedCapa;
        private double _ElapsedPow;

        /// <summary>
        /// Container last returned by GetNextProfileContainer or GetAtProfileContainer. It is null
        /// before any is handed out and after the run ends; in that case the chamber-step calls
        /// fall back to the list entry at _CurrentProfileNo.
        /// </summary>
        private ProfileContainer _CurrentProfileContainer;

        private DefaultTimeValue dtSeqTotalTime;

        #region Constructor

        /// <summary>
        /// Values and the profile list are not created here, so members that index them need those
        /// assigned before use.
        /// </summary>
        public SeqNo()
            : base()
        {
            _iRepeatWorking = 0;
            _CurrentProfileNo = 0;
        }

        /// <summary>
        /// The total-time value is cloned from pfx2500's template, given its own id and set to
        /// 3600. Repeat defaults to 1, within 1–9999.
        /// </summary>
        public SeqNo(string name, Pfx2500 pfx2500)
            : base()
        {
            this.pfx2500 = pfx2500;
            Values = new IKiValue[8];
            Values[_Name] = new DefaultValue(27001, "Name", name, 20);
            Values[_Repeat] = new DefaultValue(27002, "Repeat", 1, 1, 9999, 1.0, "", true, true, -1, 4, 32, 0);
            Values[_TotalTime] = pfx2500.GetSeqTimeClone();
            Values[_TotalTime].Id = 27003;
            Values[_TotalTime].SetValue(ActionMode.DIRECT, 3600);

            // Slots 4–7 only carry the run counters through XML. SeqNoWriteXml fills them and
            // OnDeserialized reads them back.
            Values[_RepeatWorkIndex] = new DefaultValue(27003, "RepeatWork", 0, 0, 9999, 1.0, "", true, true, -1, 4, 32, 0);
            Values[_CurrentProfileNoIndex] = new DefaultValue(27004, "CurrentProfileNo", 0, 0, 9999, 1.0, "", true, true, -1, 4, 32, 0);
            Values[_NowProfileNoIndex] = new DefaultValue(27005, "NowProfileNoIndex", 0, 0, 9999, 1.0, "", true, true, -1, 4, 32, 0);
            Values[_ElapsedTimeIndex] = new DefaultValue(27006, "CurrentProfileNo", 0, 0, 9999, 1.0, "", true, true, -1, 4, 32, 0);

            _ProfileContainer = new List<ProfileContainer>();
            Values[_KiSeqChain] = new DefaultValue(27012, "SeqChain", "NEXT", 20);
            _SeqChain = enumChain.NEXT;
            SetCaption("SeqNo");

            _iRepeatWorking = 0;
            _CurrentProfileNo = 0;
        }

        /// <summary>
        /// The first eight incoming values are cloned, but the profile list is taken as given, not
        /// copied. The chain slot is rebuilt from Ch, and the run counters start at zero.
        /// </summary>
        public SeqNo(IKiValue[] val, enumChain Ch, List<ProfileContainer> profile, Pfx2500 pfx2500)
            : base()
        {
            this.pfx2500 = pfx2500;
            Values = new IKiValue[8];
            // val must hold at least eight entries.
            for (int cnt = 0; cnt < Values.Length; cnt++)
            {
                Values[cnt] = val[cnt].Clone();
            }

            _ProfileContainer = profile;
            ProfileCnt = profile.Count;
            Values[_KiSeqChain] = new DefaultValue(27012, "SeqChain", "NEXT", 20);
            _SeqChain = Ch;
            Values[_KiSeqChain].Text = Ch.ToString();
            SetCaption("SeqNo");
            _iRepeatWorking = 0;
            _CurrentProfileNo = 0;
        }

        #endregion

        #region METHOD - PROPERTY

        public string Name
        {
            get
            {
                return Values[_Name].Text;
            }
            set
            {
                // A null name is ignored and the current text is kept.
                if (value!=null)
                    Values[_Name].Text = value;
            }
        }

        public string Repeat
        {
            get { return Values[_Repeat].Text; }
            set
            {
                Values[_Repeat].Text = value;
            }
        }

        public string RepeatWork
        {
            get { return _iRepeatWorking.ToString(); }
            // int.Parse throws on text that is not a whole number.
            set { _iRepeatWorking = int.Parse(value); }
        }

        public int iRepeatWork
        {
            get { return _iRepeatWorking; }
            set { _iRepeatWorking = value; }
        }

        public string ElapsedTime
        {
            get
            {
                // Example: 5430 gives t = 90, so h = 1 and m = 30, and the text is "1:30".
                int t = _ElapsedTime / 60;
                int h = t / 60;
                int m = t % 60;
                return h.ToString() + ":" + m.ToString("00");
            }
        }

        public string TotalTime
        {
            get
            {
                return Values[_TotalTime].Text;
            }
            set
            {
                if (value !=null)
                    Values[_TotalTime].Text = value;
            }
        }

        public bool TotalTimeFinish
        {
            get
            {
                return _TotalTimeFinish;
            }
            set
            {
                _TotalTimeFinish = value;
            }
        }

        /// <summary>
        /// The getter reads the index handed out last, but the setter writes the index to hand out
        /// next. A value set here is therefore not what the getter returns.
        /// </summary>
        public int CurrentProfileNo
        {
            get { return _NowProfileNo; }
            set { _CurrentProfileNo = value; }
        }

        public int RepeatCount
        {
            get { return _iRepeatWorking; }
            set { _iRepeatWorking = value; }
        }

        public List<ProfileContainer> ProfileContainer
        {
            get
            {
                return _ProfileContainer;
            }
        }


        public enumChain SeqChain
        {
            get
            {
                return _SeqChain;
            }
            set
            {
                _SeqChain = value;
                 // Keeps the chain slot's text in step with the enum, so the slot is written to
                 // XML and parsed back in OnDeserialized.
                 Values[_KiSeqChain].Text = _SeqChain.ToString();
            }
        }

        public IKiValue KiName
        {
            get
            {
                return Values[_Name];
            }
        }

        public IKiValue KiRepeat
        {
            get
            {
                return Values[_Repeat];
            }
        }

        public IKiValue KiTotalTime
        {
            get
            {
                return Values[_TotalTime];
            }
        }

        public Sequence Root
        {
            get
            {
                return _root;
            }
            set
            {
                _root = value;
            }
        }
        #endregion

        #region Child
        public void SetCaption(string s)
        {
            base.Caption = s;
        }

        public string GetCaption()
        {
            return base.Caption;
        }



        public void setBindingSource(BindingSource bindingSource)
        {
            this.bindingSource = bindingSource;
        }

        /// <summary>
        /// Adds each pair's profile, not the container itself, to the binding source in list order.
        /// </summary>
        public void setBindingSourceAndData(BindingSource bindingSource)
        {
            this.bindingSource = bindingSource;
            foreach (ProfileContainer p in _ProfileContainer)
            {
                bindingSource.Add(p.Profile);
            }
        }

        public string[] getTreeData()
        {
            String[] returnStr = new String[_ProfileContainer.Count];
            int cnt = 0;
            foreach (ProfileContainer pro in _ProfileContainer)
            {
                returnStr[cnt++] = pro.Profile.ProfileName;
            }
            return returnStr;
        }

        public void clearSeq()
        {
            _ProfileContainer.Clear();
            ProfileCnt = 0;

            if (bindingSource != null)
            {
                bindingSource.Clear();
            }
        }

        /// <summary>
        /// The new profile's number is the incremented count, not its position. With two profiles,
        /// inserting at 0 gives it number 3 but caption Profile1, because the loop then recaptions
        /// every pair by position. The binding source is required here, as it is updated
        /// unconditionally.
        /// </summary>
        public void insertProfile(int index,IProfile pro,ChamberProfile chmb)
        {
            ProfileCnt++;
            pro.Root = _root;
            pro.SetProfileNo(ProfileCnt.ToString());
            chmb.setProfileNo(ProfileCnt.ToString());

            _ProfileContainer.Insert(index, new ProfileContainer(pro, chmb));

            for (int cnt = 0; cnt < ProfileCnt; cnt++)
            {
                string stCnt = (cnt + 1).ToString();
                _ProfileContainer[cnt].ChamberProfile.SetCaption("ChamberProfile" + stCnt);
                _ProfileContainer[cnt].Profile.SetCaption("Profile" + stCnt);
            }
            bindingSource.Insert(index, pro);
        }

        public void removeProfile(ProfileContainer pro)
        {

            pro.Profile.ClearJump();
            pro.Profile.ClearLink();
            _ProfileContainer.Remove(pro);
            if (bindingSource != null)
            {
                bindingSource.Remove(pro.Profile);
            }

            ProfileCnt--;

            if (ProfileCnt < 0) ProfileCnt = 0;
            // Recaptions the remaining pairs 1..n by their position in the list.
            for (int cnt = 0; cnt < ProfileCnt; cnt++)
            {
                string stCnt = (cnt + 1).ToString();
                _ProfileContainer[cnt].ChamberProfile.SetCaption("ChamberProfile" + stCnt);
                _ProfileContainer[cnt].Profile.SetCaption("Profile" + stCnt);
            }
        }

        public ProfileContainer getProfile(int index)
        {
            return _ProfileContainer[index];
        }

        public int getNum()
        {
            return _ProfileContainer.Count;
        }

        /// <summary>
        /// Exchanges the pair at no with the one after it, so no + 1 must be a valid index, and a
        /// binding source must be set. After the exchange, every pair is recaptioned by its new
        /// position.
        /// </summary>
        public void swap(int no)
        {
            ProfileContainer a = _ProfileContainer[no];
            ProfileContainer b = _ProfileContainer[no + 1];
            _ProfileContainer[no] = b;
            _ProfileContainer[no + 1] = a;
            string s = b.GetCaption();
            string s2 = a.GetCaption();
            b.SetCaption(s2);
            a.SetCaption(s);

            bindingSource[no] = b.Profile;
            bindingSource[no + 1] = a.Profile;

            for (int cnt = 0; cnt < ProfileCnt; cnt++)
            {
                string stCnt = (cnt + 1).ToString();
                _ProfileContainer[cnt].ChamberProfile.SetCaption("ChamberProfile" + stCnt);
                _ProfileContainer[cnt].Profile.SetCaption("Profile" + stCnt);
            }
            
        }
        #endregion

        #region XmlReader
        /// <summary>
        /// Each profile entry starts with a ModelID element whose text is read and discarded,
        /// followed by the profile and then its chamber profile. The loop ends at the first element
        /// that is not ModelID. Captions run Profile1, Profile2 and so on in read order, and
        /// ProfileCnt becomes the number of entries read.
        /// </summary>
        public void readProfile(XmlReader reader, double dVolt, bool currPol)
        {

            IProfile profile = null;
            ChamberProfile pro;

            int cnt = 1;
            while (reader.IsStartElement("ModelID"))
            {
                reader.ReadElementString("ModelID");

                profile = AbstractProfile.CreateProfile(reader, "Profile" + cnt, pfx2500, dVolt, currPol);

                pro = new ChamberProfile(reader, "ChamberProfile" + cnt, pfx2500);
                _ProfileContainer.Add(new ProfileContainer(profile, pro));
                cnt++;
            }
            ProfileCnt = cnt - 1;
        }
        #endregion
        /// <summary>
        /// Example with Repeat 2 and three profiles: successive calls return indices 0, 1 and 2,
        /// then wrap to 0 with the pass count at 1 and return 0, 1 and 2 again. The next call sees
        /// the count reach 2 and returns null. Each returned profile is stamped with its index and
        /// the current pass number.
        /// </summary>
        public ProfileContainer GetNextProfileContainer()
        {
            _CurrentProfileContainer = null;

            // Checked first, so a finished sequence keeps returning null without advancing any
            // counter.
            if (_iRepeatWorking >= Values[_Repeat].ToInt32())
            {
                return null;
            }

            // TotalTime is multiplied by 60 before the comparison. A TotalTime of 3600 stops the
            // run once _ElapsedTime reaches 216000.
            if (_ElapsedTime >= Values[_TotalTime].ToInt32() * 60)
            {
                _TotalTimeFinish = true;
                return null;
            }

            // Past the end of the list: wrap to the first profile and count one more finished
            // pass.
            if (_CurrentProfileNo >= _ProfileContainer.Count)
            {
                _CurrentProfileNo = 0;
                _iRepeatWorking++;
                if (_iRepeatWorking >= Values[_Repeat].ToInt32())
                {
                    return null;
                }
            }

            ProfileContainer no = _ProfileContainer[_CurrentProfileNo];
            // Stamped before the index advances, so ProfNo is this profile's zero-based index.
            no.Profile.ProfNo = (uint)_CurrentProfileNo;
            _NowProfileNo = _CurrentProfileNo;
            no.Profile.Repeat = (uint)_iRepeatWorking;
            _CurrentProfileNo++;

            _CurrentProfileContainer = no;
            return no;
        }

        public ProfileContainer GetCurrentProfileContainer()
        {
            return _CurrentProfileContainer;
        }

        /// <summary>
        /// True right after a wrap to 0 in GetAtProfileContainer, before any profile has been
        /// handed out, or once the index has run past the end.
        /// </summary>
        public bool IsLastProfile()
        {
            return ((_CurrentProfileNo == 0) || (_ProfileContainer.Count <= _CurrentProfileNo));
        }

        /// <summary>
        /// Example: with Repeat 3 and the index past the last profile, this becomes true from pass
        /// index 2 onward, that is, during the third pass.
        /// </summary>
        public bool IsLastSeq()
        {
            // 最終プロファイルであり      かつ最終回数の場合
            if (_ProfileContainer.Count <= _CurrentProfileNo && Values[_Repeat].ToInt32()-1 <= _iRepeatWorking )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Jumps directly to profNo and leaves the pass count alone. After the last profile the
        /// next index wraps to 0, so IsLastProfile then reports true. An out-of-range profNo
        /// returns null and changes nothing.
        /// </summary>
        public ProfileContainer GetAtProfileContainer(int profNo)
        {
            if (_ProfileContainer.Count <= profNo)
            {
                return null;
            }
            _NowProfileNo = _CurrentProfileNo = profNo;

            ProfileContainer no = _ProfileContainer[_CurrentProfileNo];

            _CurrentProfileNo++;
            if (_CurrentProfileNo >= _ProfileContainer.Count)
            {
                _CurrentProfileNo = 0;
            }

            _CurrentProfileContainer = no;
            return no;
        }

        /// <summary>
        /// An out-of-range index yields 0 instead of throwing.
        /// </summary>
        public int GetAtTop(int pro)
        {
            if (_ProfileContainer.Count <= pro)
            {
                return 0;
            }
            return _ProfileContainer[pro].Profile.MyTop;
        }

        /// <summary>
        /// With no current container, the list entry at _CurrentProfileNo is used, and that index
        /// must then be valid.
        /// </summary>
        public ChamberProfile GetChamberProfile()
        {
            if (_CurrentProfileContainer == null)
            {
                return _ProfileContainer[_CurrentProfileNo].ChamberProfile;
            }
            return _CurrentProfileContainer.ChamberProfile;

        }
        /// <summary>
        /// Unlike GetChamberProfile, this returns null instead of falling back when nothing is
        /// current.
        /// </summary>
        public ChamberProfile GetCurrentChamberProfile()
        {
            ProfileContainer pro = GetCurrentProfileContainer();
            if (pro == null)
            {
                return null;
            }
            return GetCurrentProfileContainer().ChamberProfile;
        }


        /// <summary>
        /// Uses the same fallback as GetChamberProfile: it resets the current container's chamber
        /// profile, or the one at _CurrentProfileNo when none is current.
        /// </summary>
        public void ResetChamberStep()
        {
            if (_CurrentProfileContainer == null)
            {
                _ProfileContainer[_CurrentProfileNo].ChamberProfile.ResetChamberStep();
            }
            else
            {
                _CurrentProfileContainer.ChamberProfile.ResetChamberStep();
            }
        }

        /// <summary>
        /// Advances through the chamber steps of the current container, or of the entry at
        /// _CurrentProfileNo when none is current.
        /// </summary>
        public ChamberStep GetNextChamberStep()
        {
            ChamberStep step;
            if (_CurrentProfileContainer == null)
            {
                step = _ProfileContainer[_CurrentProfileNo].ChamberProfile.GetNextChamberStep();
            }
            else
            {
                step = _CurrentProfileContainer.ChamberProfile.GetNextChamberStep();
            }
            return step;

        }

        /// <summary>
        /// Restarts the walk at the first profile and first pass but leaves elapsed time as it is.
        /// clearWork below resets time but not the profile index.
        /// </summary>
        public void resetProfileCount()
        {
            _iRepeatWorking = _CurrentProfileNo = 0;
        }

        public void clearWork()
        {
            _iRepeatWorking = 0;
            _ElapsedTime = 0;
            _ElapsedCapa = 0.0;
            _ElapsedPow = 0.0;
        }

        /// <summary>
        /// Restores saved run counters. The profile index is not part of what it restores.
        /// </summary>
        public void setWork(int iRepeatWorking,  int ElapsedTime, double ElapsedCapa, double ElapsedPow)
        {

            _iRepeatWorking = iRepeatWorking;

            _ElapsedTime = ElapsedTime;
            _ElapsedCapa = ElapsedCapa;
            _ElapsedPow = ElapsedPow;
        }

        /// <summary>
        /// Adds Time to the elapsed total that GetNextProfileContainer checks against the limit.
        /// </summary>
        public void IntegrlWork(int Time)
        {
            _ElapsedTime = _ElapsedTime + Time;
        }

        #region 描画

        /// <summary>
        /// Height of the sequence block: one row per profile plus a fixed header height.
        /// </summary>
        public int GetDrawSize()
        {
            return (_ProfileContainer.Count * DrawConst.PRO_RECT_HEIGHT_A) + DrawConst.PRO_RECT_HEIGHT;
        }

        /// <summary>
        /// Saves top and the box height in _Top and _Bottom for IsInnerSeq, then draws the box and
        /// the name, cut to 16 characters plus "...". Profiles are then stacked from 30 below top,
        /// each DrawProfile returning the next top. IsIn ends up holding the last profile's result,
        /// and the return value is the top for the next sequence.
        /// </summary>
        public int DrawSeq(int top, Point mouse,out bool IsIn, Graphics g)
        {
            _Top = top;
            _Bottom = (_ProfileContainer.Count * DrawConst.PRO_RECT_HEIGHT_A) + 30;
            bool isInner = false;

            int profTop = top + 30;

            Pen pen = new Pen(Color.Black);
          

            g.DrawRectangle(pen
                , DrawConst.SEQ_RECT_TOP_X, top, DrawConst.SEQ_RECT_WIDTH
                , _Bottom);
  
            string stname;
            if (Values[_Name].Text.Length > 16)
            {
                stname = Values[_Name].Text.Substring(0, 16);
                stname += "...";
            }
            else
            {
                stname = Values[_Name].Text;
            }
            g.DrawString(stname,
           new Font("MS UI Gothic", 9), Brushes.Black, DrawConst.SEQ_RECT_TOP_X + 5, top + 2);

            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                profTop = _ProfileContainer[i].Profile.DrawProfile(profTop, mouse, out isInner, g);
            }
            IsIn = isInner;
            return top + GetDrawSize();
        }

        /// <summary>
        /// Stops at the first profile that reports the mouse inside and returns -1 to signal the
        /// hit. Otherwise it returns the next sequence's top, as DrawSeq does.
        /// </summary>
        public int FillSeq(int top, Point mouse, string s, out bool IsIn, Graphics g)
        {
            bool isInner = false;

            int profTop = top + 30;

            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                profTop = _ProfileContainer[i].Profile.FillProfile(profTop, mouse, s, out isInner, g);
                if (isInner)
                {
                    IsIn = isInner;
                    return -1;
                }
            }
            IsIn = isInner;
            return top + GetDrawSize();
        }
        #endregion

        public bool IsInner(Point mouse)
        {
            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                if (_ProfileContainer[i].Profile.IsInner(mouse))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Relies on the bounds saved by the last DrawSeq, so a draw must come first. Horizontally
        /// it tests the profile rectangle's X range.
        /// </summary>
        public bool IsInnerSeq(Point mouse)
        {
            if (mouse.X > DrawConst.PRO_RECT_X &&
                mouse.X < DrawConst.PRO_RECT_X + DrawConst.PRO_RECT_WIDTH &&
                mouse.Y > _Top &&
                mouse.Y < _Top + _Bottom)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs the given sequence number with the index of the first profile under the mouse, or
        /// returns null when none is.
        /// </summary>
        public SeqProf GetSeqProf(Point mouse, int seq)
        {
            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                if (_ProfileContainer[i].Profile.IsInner(mouse))
                {
                    return new SeqProf(seq, i);
                }
            }
            return null;
        }

        public List<Link> GetLink(int seq)
        {
            List<Link> links = new List<Link>();
            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                if (_ProfileContainer[i].Profile.Link != null)
                {
                    links.Add(_ProfileContainer[i].Profile.Link);
                }
            }
            return links;
        }

        /// <summary>
        /// ジャンプの始点を取得する
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        public List<Jump> GetJump(int seq)
        {
            // Collects, across all profiles in order, only the jumps whose Start is set.
            List<Jump> jumps = new List<Jump>();
            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                for (int j = 0; j < _ProfileContainer[i].Profile.Jumpes.Count; j++)
                {
                    Jump j1 = _ProfileContainer[i].Profile.Jumpes[j];
                    if (j1.Start != null)
                    {
                        jumps.Add(j1);
                    }
                }
            }
            return jumps;
        }

        public void ClearLink()
        {
            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                _ProfileContainer[i].Profile.ClearLink();
            }
        }

        public void ClearLink(int ipro)
        {
            _ProfileContainer[ipro].Profile.ClearLink();
        }

        public void ClearJump()
        {
            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                _ProfileContainer[i].Profile.ClearJump();
            }
        }


        public void ClearJump(int ilist, int ipro)
        {
            // An out-of-range ipro is ignored. Otherwise ilist is passed on to that profile.
            if (_ProfileContainer.Count > ipro)
            {
                _ProfileContainer[ipro].Profile.ClearJump(ilist);
            }
        }

        public void SetLinkMag(string s, int ipro)
        {
            _ProfileContainer[ipro].Profile.SetLinkMag(s);
        }

        /// <summary>
        /// Returns true as soon as any profile reports a jump.
        /// </summary>
        public bool HaveJump()
        {
            bool have = false;
            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                have = _ProfileContainer[i].Profile.HaveJump();
                if (have)
                {
                    return true;
                }
            }
            return false;
        }

        #region IModel メンバ

        /// <summary>
        /// Copies containers in order until the first null entry. The list constructor gives the
        /// new sequence cloned values, the same chain and run counters at zero. Root and the
        /// binding source are not carried over.
        /// </summary>
        public override IConditionModel Clone()
        {
            List<ProfileContainer> pro = new List<ProfileContainer>();
            ProfileContainer p1;

            for (int i = 0; i < _ProfileContainer.Count; i++)
            {
                p1 = _ProfileContainer[i];

                if (p1 == null)
                {
                    break;
                }
                else
                {
                    pro.Add((ProfileContainer)p1.Clone());
                }
            }

            SeqNo ret = new SeqNo(this.Values, this._SeqChain, pro, pfx2500);
            return ret;
        }

        /// <summary>
        /// Returns null past the end. SeqNoWriteXml relies on this to end its loop.
        /// </summary>
        public override IConditionModel GetChild(int id)
        {
            if (id < _ProfileContainer.Count)
            {
                return _ProfileContainer[id];
            }
            return null;
        }
        #endregion

        #region IErrorCheckModel メンバ
        public override void ChkErrMsg()
        {
            string errMsg = Error;
            if (errMsg != null)
                throw new ArgumentException(errMsg);
        }

        /// <summary>
        /// Reports the first problem found, in this order: a bad name, repeat or total-time value,
        /// then an empty profile list, then the first profile error. Null means no error was found.
        /// </summary>
        public override string  Error
        {
            get
            {
                try
                {
                    Values[_Name].ChkErrMsg();
                    Values[_Repeat].ChkErrMsg();
                    Values[_TotalTime].ChkErrMsg();
                }
                catch (ArgumentException ex)
                {
                    return ex.Message;
                }

                if (_ProfileContainer.Count == 0)
                {
                    string err = String.Format(msgtxt.WarnNoSetProfile,Values[_Name].Text);
                    return err;
                }

                for (int i = 0; i < _ProfileContainer.Count; i++)
                {
                    string msg = this._ProfileContainer[i].Error;
                    if (msg != null)
                    {
                        return msg;
                    }
                }

                return null;
            }
        }

        private string getErrStringStep1(string columnName)
        {
            switch (columnName)
            {
                case "Name":
                    return Values[_Name].GetErrMsg();
                case "Repeat":
                    return Values[_Repeat].GetErrMsg();
                case "TotalTime":
                    return Values[_TotalTime].GetErrMsg();
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Only Name, Repeat and TotalTime have per-column messages; any other column gives null.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                string msg = getErrStringStep1(columnName);
                if (msg != null)
                    return msg;

                return null;

            }
        }
        #endregion


        #region IAsserEqual<SeqNo> メンバ

        /// <summary>
        /// other must have at least as many profiles as this one, because its list is indexed up to
        /// this count.
        /// </summary>
        public bool Equals(SeqNo other)
        {
            if (this == other)
                return true;

            for (int i = 0; i < Values.Length; i++)
            {
                if (!Values[i].Equals(other.Values[i]))
                    return false;
            }


            for (int i = 0; i < this._ProfileContainer.Count; i++)
            {
                if (!this._ProfileContainer[i].Equals(other.ProfileContainer[i]))
                    return false;
            }

            return true;
        }

        public void AssertEqual(SeqNo other,bool tf)
        {
            for (int i = 0; i < Values.Length; i++)
            {
                Values[i].AssertEqual(other.Values[i],tf);
            }

            for (int i = 0; i < this._ProfileContainer.Count; i++)
            {
                this._ProfileContainer[i].AssertEqual(other.ProfileContainer[i], tf);
            }
        }
        #endregion

        #region IXmlSerializable メンバ

        /// <summary>
        /// Copies the run counters into slots 4–7 first, so they are written along with the other
        /// values. A Child element holding every profile is written only when there is at least
        /// one.
        /// </summary>
        public void SeqNoWriteXml(XmlWriter writer)
        {
            this.Values[_RepeatWorkIndex].SetValue(ActionMode.DIRECT, _iRepeatWorking);
            Values[_CurrentProfileNoIndex].SetValue(ActionMode.DIRECT, _CurrentProfileNo);
            Values[_NowProfileNoIndex].SetValue(ActionMode.DIRECT, _NowProfileNo);
            Values[_ElapsedTimeIndex].SetValue(ActionMode.DIRECT, _ElapsedTime);

            writer.WriteStartElement("SeqNo");
            foreach (IKiValue val in Values)
            {
                (val as IXmlSerializable).WriteXml(writer);
            }


            if (GetChild(0) == null)
            {
                writer.WriteEndElement();
                return;
            }

            writer.WriteStartElement("Child");

            ProfileContainer pro;
            int i = 0;
            while ((pro = (ProfileContainer)GetChild(i)) != null)
            {
                pro.WriteXml(writer);
                i++;
            }

            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the opening tag, then reads each value whose caption matches the current element.
        /// Matching runs in slot order, so the elements must appear in that order. If a Child
        /// element follows, the reader is left on it with this element still open; otherwise the
        /// end tag is read and any failure there is swallowed.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            reader.ReadStartElement(reader.Name);
            for (int i = 0; i < Values.Length; i++)
            {
                if (reader.Name == Values[i].Caption)
                {
                    (Values[i] as IXmlSerializable).ReadXml(reader);
                }
            }
            
            if (!reader.IsStartElement("Child"))
            {
                try
                {
                    reader.ReadEndElement();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region SpecialSerialize


        /// <summary>
        /// Rebuilds the chain enum from its slot text, which Enum.Parse requires to be a member
        /// name. It then restores the run counters that SeqNoWriteXml stored.
        /// </summary>
        public override void OnDeserialized()
        {
            _SeqChain = (enumChain)Enum.Parse(typeof(enumChain), Values[_KiSeqChain].Text);
            this._iRepeatWorking = Values[_RepeatWorkIndex].ToInt32();
            _CurrentProfileNo = Values[_CurrentProfileNoIndex].ToInt32();
            _NowProfileNo = Values[_NowProfileNoIndex].ToInt32();
            _ElapsedTime = Values[_ElapsedTimeIndex].ToInt32();

        }
        #endregion






        public override byte[] GetParameter(int cnt)
        {
            throw new NotImplementedException();
        }

        public override void SetParameter(byte[] param)
        {
            throw new NotImplementedException();
        }
    }
}
