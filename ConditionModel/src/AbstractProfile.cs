/*
 * Defines the shared base for one step of a test sequence: it holds the step's name data, its
 * setting values, twelve optional cutoff entries of the kind that fits the step, an incoming and
 * outgoing link, a list of jumps and an optional ProfileSL01 block. Subclasses supply the table,
 * time and link-result logic, while this base writes the whole step to XML and binds its cutoffs
 * to grid binding sources. The static CreateProfile reads a step back by looking at its Type
 * element and handing the reader to the matching subclass constructor. The base also checks all
 * parts for errors and compares two steps part by part. It draws the step as a box in a list and
 * hit-tests the mouse, using the top edge it stores while drawing.
 */
namespace ConditionModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using MelmeVo;
    using log4net;

    [Serializable]
    public abstract class AbstractProfile : AbstractCondition, IProfile, IAsserEqual<IProfile>
    {
        /// <summary>
        /// Element counts for each kind of step; the charge, discharge and pattern cutoff counts of
        /// 12 match the fixed size of the arrays built by the NewOPCutoff methods below.
        /// </summary>
        protected const int PROF_NAME_COUNT = 0x19;
        protected const int PROF_BASE_INFO = 0;
        protected const int PROF_CC_CHG_COUNT = 10;
        protected const int PROF_CCCV_CHG_COUNT = 11;
        protected const int PROF_CC_DCHG_COUNT = 10;
        protected const int PROF_CC_CV_DCHG_COUNT = 13;
        protected const int PROF_CP_DCHG_COUNT = 11;
        protected const int PROF_CP_CV_DCHG_COUNT = 14;
        protected const int PROF_PAUSE_COUNT = 1;
        protected const int PROF_CV_CHARA_COUNT = 5;
        protected const int PROF_PATTERN_COUNT = 0x13;
        protected const int PROF_CVCSTEP_COUNT = 3;
        protected const int PROF_OP_CHG_COUNT = 12;
        protected const int PROF_OP_DCHG_COUNT = 12;
        protected const int PROF_OP_PAT_COUNT = 12;
        /// <summary>
        /// Indices of the profile-name fields; they run from 0 to 0x18, which gives the 0x19
        /// entries of PROF_NAME_COUNT.
        /// </summary>
        protected const int _Type = 0;
        protected const int _ProfileName = 1;
        protected const int _Memo = 2;
        protected const int _Operator = 3;
        protected const int _DateIssue = 4;
        protected const int _DateEdit = 5;
        protected const int _DeltaTimeSelect = 6;
        protected const int _DeltaFixedTime = 7;
        protected const int _DeltaMaxDataNum = 8;
        protected const int _DeltaVolt = 9;
        protected const int _DeltaCurr = 10;
        protected const int _DeltaTemp = 11;
        protected const int _Category1 = 12;
        protected const int _Category2 = 13;
        protected const int _TrigVolt = 14;
        protected const int _DelayTime = 15;
        protected const int _SamplingTime = 0x10;
        protected const int _FastSampling = 0x11;
        protected const int _SOCStartSpecified = 0x12;
        protected const int _SOCEndSpecified = 0x13;
        protected const int _ModelId = 20;
        protected const int _SOCBaseEnable = 0x15;
        protected const int _ProfileMasterID = 0x16;
        protected const int _MeasureTime = 0x17;
        protected const int _HsVoltTrigEdge = 0x18;
        /// <summary>
        /// Indices into a step's setting values, one block per step kind; each block starts at 0
        /// because each subclass has its own Values layout.
        /// </summary>
        protected const int PROF_CC_CHG_CURR = 0;
        protected const int PROF_CC_CHG_TIME = 1;
        protected const int PROF_CC_CHG_MAX_VOLT = 2;
        protected const int PROF_CC_CHG_DELTA_VOLT = 3;
        protected const int PROF_CC_CHG_DELTA_V_MASKTIME = 4;
        protected const int PROF_CC_CHG_DELTA_TEMP = 5;
        protected const int PROF_CC_CHG_MAX_TEMP = 6;
        protected const int PROF_CC_CHG_REST_TIME = 7;
        protected const int PROF_CC_CHG_REST_TEMP = 8;
        protected const int PROF_CC_CHG_EXTEND_REST_TIME = 9;
        protected const int PROF_CCCV_CHG_CURR = 0;
        protected const int PROF_CCCV_CHG_CV_VOLT = 1;
        protected const int PROF_CCCV_CHG_TIME = 2;
        protected const int PROF_CCCV_CHG_CV_TIME = 3;
        protected const int PROF_CCCV_CHG_MAX_TEMP = 4;
        protected const int PROF_CCCV_CHG_IT_CURR = 5;
        protected const int PROF_CCCV_CHG_IT_TIME = 6;
        protected const int PROF_CCCV_CHG_REST_TIME = 7;
        protected const int PROF_CCCV_CHG_REST_TEMP = 8;
        protected const int PROF_CCCV_CHG_EXTEND_REST_TIME = 9;
        protected const int PROF_CCCV_CHG_CHG_CELL_CV_VOLT = 10;
        protected const int PROF_CC_DCHG_CURR = 0;
        protected const int PROF_CC_DCHG_TIME = 1;
        protected const int PROF_CC_DCHG_CUTOFF_VOLT = 2;
        protected const int PROF_CC_DCHG_CAPA_VOLT = 3;
        protected const int PROF_CC_DCHG_MAX_TEMP = 4;
        protected const int PROF_CC_DCHG_CURR_CAPA = 5;
        protected const int PROF_CC_DCHG_REST_TIME = 6;
        protected const int PROF_CC_DCHG_REST_TEMP = 7;
        protected const int PROF_CC_DCHG_EXTEND_REST_TIME = 8;
        protected const int PROF_CC_DCHG_JUDGELIFE = 9;
        protected const int PROF_CC_CV_DCHG_CURR = 0;
        protected const int PROF_CC_CV_DCHG_CV_VOLT = 1;
        protected const int PROF_CC_CV_DCHG_TIME = 2;
        protected const int PROF_CC_CV_DCHG_CV_TIME = 3;
        protected const int PROF_CC_CV_DCHG_MAX_TEMP = 4;
        protected const int PROF_CC_CV_DCHG_CURR_CAPA = 5;
        protected const int PROF_CC_CV_DCHG_IT_CURR = 6;
        protected const int PROF_CC_CV_DCHG_IT_TIME = 7;
        protected const int PROF_CC_CV_DCHG_REST_TIME = 8;
        protected const int PROF_CC_CV_DCHG_REST_TEMP = 9;
        protected const int PROF_CC_CV_DCHG_EXTEND_REST_TIME = 10;
        protected const int PROF_CC_CV_DCHG_JUDGELIFE = 11;
        protected const int PROF_CCCV_DCHG_DIS_CELL_CV_VOLT = 12;
        protected const int PROF_CP_DCHG_POW = 0;
        protected const int PROF_CP_DCHG_CURR = 1;
        protected const int PROF_CP_DCHG_TIME = 2;
        protected const int PROF_CP_DCHG_CUTOFF_VOLT = 3;
        protected const int PROF_CP_DCHG_CAPA_VOLT = 4;
        protected const int PROF_CP_DCHG_MAX_TEMP = 5;
        protected const int PROF_CP_DCHG_CURR_CAPA = 6;
        protected const int PROF_CP_DCHG_REST_TIME = 7;
        protected const int PROF_CP_DCHG_REST_TEMP = 8;
        protected const int PROF_CP_DCHG_EXTEND_REST_TIME = 9;
        protected const int PROF_CP_DCHG_JUDGELIFE = 10;
        protected const int PROF_CP_CV_DCHG_POW = 0;
        protected const int PROF_CP_CV_DCHG_CURR = 1;
        protected const int PROF_CP_CV_DCHG_CV_VOLT = 2;
        protected const int PROF_CP_CV_DCHG_TIME = 3;
        protected const int PROF_CP_CV_DCHG_CV_TIME = 4;
        protected const int PROF_CP_CV_DCHG_MAX_TEMP = 5;
        protected const int PROF_CP_CV_DCHG_CURR_CAPA = 6;
        protected const int PROF_CP_CV_DCHG_IT_CURR = 7;
        protected const int PROF_CP_CV_DCHG_IT_TIME = 8;
        protected const int PROF_CP_CV_DCHG_REST_TIME = 9;
        protected const int PROF_CP_CV_DCHG_REST_TEMP = 10;
        protected const int PROF_CP_CV_DCHG_EXTEND_REST_TIME = 11;
        protected const int PROF_CP_CV_DCHG_JUDGELIFE = 12;
        protected const int PROF_CP_CV_DCHG_DIS_CELL_CV_VOLT = 13;
        protected const int PROF_PAT_CHG_MODE = 0;
        protected const int PROF_PAT_CAPACITY = 1;
        protected const int PROF_PAT_TOTAL_TIME = 2;
        protected const int PROF_PAT_LOOP_COUNT = 3;
        protected const int PROF_PAT_MAX_VOLT = 4;
        protected const int PROF_PAT_LIMIT_VOLT = 5;
        protected const int PROF_PAT_MIN_VOLT = 6;
        protected const int PROF_PAT_UPPER_LIMIT = 7;
        protected const int PROF_PAT_UNDER_LIMIT = 8;
        protected const int PROF_PAT_MAX_TEMP = 9;
        protected const int PROF_PAT_MIN_TEMP = 10;
        protected const int PROF_PAT_INTG_CURR = 11;
        protected const int PROF_PAT_INTG_POW = 12;
        protected const int PROF_PAT_LASTSTEP_RESTTEMP = 13;
        protected const int PROF_PAT_REST_TIME = 14;
        protected const int PROF_PAT_REST_TEMP = 15;
        protected const int PROF_PAT_EXTEND_REST_TIME = 0x10;
        protected const int PROF_PAT_CHG_CELL_CV_VOLT = 0x11;
        protected const int PROF_PAT_DIS_CELL_CV_VOLT = 0x12;
        /// <summary>
        /// Left out of serialization, so after deserializing it is null until SetRecord assigns it
        /// again.
        /// </summary>
        [NonSerialized]
        protected dao.Recordset dbRs;
        protected const int PROF_STEP_COUNT = 4;
        protected const int PROF_PAT_STEP_TYPE = 0;
        protected const int PROF_PAT_STEP_VALUE = 1;
        protected const int PROF_PAT_STEP_TIME = 2;
        protected const int PROF_PAT_STEP_TRIG = 3;
        protected const int PROF_IV_MAX_VOLT = 0;
        protected const int PROF_IV_MIN_VOLT = 1;
        protected const int PROF_IV_CAPACITY = 2;
        protected const int PROF_IV_REST_TEMP = 3;
        protected const int PROF_IV_MAX_TEMP = 4;
        protected const int PROF_IV_START_CURR = 5;
        protected const int PROF_IV_END_CURR = 6;
        protected const int PROF_IV_STEP_COUNT = 7;
        protected const int PROF_IV_ONTIME = 8;
        protected const int PROF_IV_OFFTIME = 9;
        protected const int PROF_IV_START_STEP = 10;
        protected const int PROF_IV_STEP_TYPE = 0;
        protected const int PROF_IV_STEP_VALUE = 1;
        protected const int PROF_IV_STEP_TIME = 2;
        protected const string sTableEnable = "Enable";
        /// <summary>
        /// Set and read only through the ProfileID property here.
        /// </summary>
        protected string _ProfileID;
        protected const string sProfileID = "Profile_ID";
        protected const string sPatternID = "Pattern_ID";
        protected string sProfileType;
        protected enumProfileType _enumProfileType;
        protected ProfileName profileName;
        protected string seqNo;
        protected string ProNo;
        /// <summary>
        /// One array per cutoff kind; only the array that matches the step type is bound and read
        /// by SetBindingSource and GetOPCutOffEnable, and Error checks each array that is not null.
        /// </summary>
        protected OPCutoffChg[] oPCutoffChg;
        protected OPCutoffDis[] oPCutoffDis;
        protected OPCutoffPattern[] oPCutoffPattern;
        protected ProfileSL01 m_ProfileSL01;
        /// <summary>
        /// Grid binding source last filled by SetBindingSource(type, ...); it is not serialized.
        /// </summary>
        [NonSerialized]
        protected BindingSource bsOPCutoff;
        protected BindingSource bsThis;
        protected Sequence _root;
        /// <summary>
        /// Byte count of the last XML image made by GetBytes.
        /// </summary>
        private int _Length;
        private uint _TotalNo;
        private uint _SeqNo;
        private uint _ProfNo;
        private uint _Repeat;
        protected Link _LinkSeq;
        protected string _outString;
        protected Link _LinkSeqOut;
        protected List<Jump> _JumpSeq;
        /// <summary>
        /// Top edge of the box from the last DrawProfile or FillProfile call; IsInner hit-tests
        /// against this value, so it is only correct after the box has been drawn at its current
        /// position.
        /// </summary>
        private int _MyTop;
        /// <summary>
        /// When true, DrawProfile always outlines the box in red, whatever the mouse position.
        /// </summary>
        private bool _NowProfile;
        protected string _ProfFinishTime;
        protected bool _CurrPol;
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private bool _CellGroupExists;

        /// <summary>
        /// Creates only the empty jump list, because HaveJump, WriteXml and Equals read _JumpSeq
        /// without a null check; every other part stays null until a subclass or a setter fills it.
        /// </summary>
        protected AbstractProfile()
        {
            this._JumpSeq = new List<Jump>();
        }

        /// <summary>
        /// Copy constructor for subclasses: it clones the links, each jump and the profile name, so
        /// the new step shares no mutable parts with the source; a null link leaves the field null,
        /// but pn must not be null because it is cloned with no check.
        /// </summary>
        protected AbstractProfile(Link link, Link linkOut, List<Jump> jump, ProfileName pn)
        {
            if (link != null)
            {
                this._LinkSeq = link.Clone();
            }
            if (linkOut != null)
            {
                this._LinkSeqOut = linkOut.Clone();
            }
            this._JumpSeq = new List<Jump>();
            if (jump != null)
            {
                for (int i = 0; i < jump.Count; i++)
                {
                    this._JumpSeq.Add(jump[i].Clone());
                }
            }
            this.profileName = (ProfileName) pn.Clone();
        }

        /// <summary>
        /// Forwards to ProfileSL01 with no null check, so that block must already be set.
        /// </summary>
        public void SetOp03BindingSource(BindingSource bs)
        {
            this.m_ProfileSL01.setBindingSource(bs);
        }

        public abstract void SetRecord(dao.Recordset dbRs);
        /// <summary>
        /// With no ID table nothing changes; otherwise the table fills the inherited pfx2500 spec
        /// for this model ID, and the voltage range is set after that fill.
        /// </summary>
        public void SetModelID(int id, IDTable idTable, enumVoltRange voltRange)
        {
            if (idTable != null)
            {
                idTable.SetSpecValue(id, this.pfx2500);
                this.pfx2500.VoltRange = voltRange;
            }
        }

        public ProfileSL01 ProfileSL01
        {
            get
            {
                return this.m_ProfileSL01;
            }
            set
            {
                this.m_ProfileSL01 = value;
            }
        }

        public string GetStrProfileType()
        {
            return this.sProfileType;
        }

        public enumProfileType GetProfileType()
        {
            return this._enumProfileType;
        }

        /// <summary>
        /// Also sets the caption, e.g. ProNo "3" gives "Profile3"; WriteXml uses the caption as the
        /// name of the step's outer element.
        /// </summary>
        public void SetProfileNo(string ProNo)
        {
            this.ProNo = ProNo;
            this.SetCaption("Profile" + ProNo);
        }

        public void SetBindingSource(BindingSource bs)
        {
            this.bsThis = bs;
        }

        public BindingSource GetBindingSource()
        {
            return this.bsThis;
        }

        public abstract string GetTableName();
        public abstract void SetChainResult(Link val);
        public abstract void OpCopy(int no);
        public abstract void OpPaste(int no);
        public abstract int GetTimeSec();
        public abstract int GetRestTimeSec();
        public abstract IKiValue[] GetOpSettingList(Op01Pfx op01pfx);
        public virtual bool CellGroupExists
        {
            get
            {
                return this._CellGroupExists;
            }
            set
            {
                this._CellGroupExists = value;
            }
        }

        /// <summary>
        /// Empties the given binding source and refills it with the first no entries of the cutoff
        /// array for this type. no must not exceed the array length (12 from the NewOPCutoff
        /// methods). A type outside the listed cases, such as a pause, leaves the source empty. A
        /// null source changes nothing, and the stored source is then not replaced.
        /// </summary>
        public void SetBindingSource(enumProfileType type, BindingSource bsOPCutoff, int no)
        {
            if (bsOPCutoff != null)
            {
                this.bsOPCutoff = bsOPCutoff;
                this.bsOPCutoff.Clear();
                switch (type)
                {
                    case enumProfileType.PROFILE_PATTERN:
                    case enumProfileType.PROFILE_CV_CHARACT:
                        for (int j = 0; j < no; j++)
                        {
                            this.bsOPCutoff.Add(this.oPCutoffPattern[j]);
                        }
                        break;

                    case enumProfileType.PROFILE_CHG_CC:
                    case enumProfileType.PROFILE_CHG_CC_CV:
                        for (int k = 0; k < no; k++)
                        {
                            this.bsOPCutoff.Add(this.oPCutoffChg[k]);
                        }
                        break;

                    case enumProfileType.PROFILE_DIS_CC:
                    case enumProfileType.PROFILE_DIS_CC_CV:
                    case enumProfileType.PROFILE_DIS_CP:
                    case enumProfileType.PROFILE_DIS_CP_CV:
                        for (int i = 0; i < no; i++)
                        {
                            this.bsOPCutoff.Add(this.oPCutoffDis[i]);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the ProfileSL01 rows only when that block exists; bNew is passed on unchanged.
        /// </summary>
        public void SetBindingSourceOp03(int no, bool bNew)
        {
            if (this.m_ProfileSL01 != null)
            {
                this.m_ProfileSL01.MakeOp03(no, bNew);
            }
        }

        /// <summary>
        /// Index is not range-checked here, so no must be within 0..11 for arrays built by the
        /// NewOPCutoff methods.
        /// </summary>
        public OPCutoffChg GetOPCutoffChg(int no)
        {
            return this.oPCutoffChg[no];
        }

        public OPCutoffDis GetOPCutoffDis(int no)
        {
            return this.oPCutoffDis[no];
        }

        public OPCutoffPattern GetOPCutoffPattern(int no)
        {
            return this.oPCutoffPattern[no];
        }

        /// <summary>
        /// Reads the Enable flag from the cutoff array that fits the current step type; any type
        /// not listed, such as a pause, yields false.
        /// </summary>
        public bool GetOPCutOffEnable(int no)
        {
            bool enable = false;
            switch (this._enumProfileType)
            {
                case enumProfileType.PROFILE_PATTERN:
                case enumProfileType.PROFILE_CV_CHARACT:
                    enable = this.oPCutoffPattern[no].Enable;
                    break;

                case enumProfileType.PROFILE_CHG_CC:
                case enumProfileType.PROFILE_CHG_CC_CV:
                    enable = this.oPCutoffChg[no].Enable;
                    break;

                case enumProfileType.PROFILE_DIS_CC:
                case enumProfileType.PROFILE_DIS_CC_CV:
                case enumProfileType.PROFILE_DIS_CP:
                case enumProfileType.PROFILE_DIS_CP_CV:
                    enable = this.oPCutoffDis[no].Enable;
                    break;
            }
            return enable;
        }

        /// <summary>
        /// The returned stream is left positioned after the written XML and belongs to the caller,
        /// who must close it.
        /// </summary>
        public MemoryStream GetStream()
        {
            MemoryStream ms = new MemoryStream();
            // No XmlSerializer can be built for the interface IProfile, so the step writes its own
            // XML (WriteXml) into the stream.
            using (XmlWriter writer = XmlWriter.Create(ms))
            {
                this.WriteXml(writer);
            }
            return ms;
        }

        /// <summary>
        /// ToArray returns only the bytes written to the stream, so the result and _Length hold
        /// exactly the written data.
        /// </summary>
        public byte[] GetBytes()
        {
            // GetStream closes the XmlWriter before returning, so all XML has been flushed into
            // the stream by this point.
            MemoryStream ms = this.GetStream();
            byte[] values = ms.ToArray();
            ms.Close();
            this._Length = values.Length;
            return values;
        }

        /// <summary>
        /// True when at least one jump is stored.
        /// </summary>
        public bool HaveJump()
        {
            if (this._JumpSeq.Count == 0)
            {
                return false;
            }
            return true;
        }

        public string ProfileID
        {
            get
            {
                return this._ProfileID;
            }
            set
            {
                this._ProfileID = value;
            }
        }

        /// <summary>
        /// Exposes the step type as a number; the setter casts any uint to the enum with no range
        /// check.
        /// </summary>
        public uint iProfileType
        {
            get
            {
                return (uint) this._enumProfileType;
            }
            set
            {
                this._enumProfileType = (enumProfileType) ((int) value);
            }
        }

        public uint TotalNo
        {
            get
            {
                return this._TotalNo;
            }
            set
            {
                this._TotalNo = value;
            }
        }

        public uint SeqNo
        {
            get
            {
                return this._SeqNo;
            }
            set
            {
                this._SeqNo = value;
            }
        }

        public uint ProfNo
        {
            get
            {
                return this._ProfNo;
            }
            set
            {
                this._ProfNo = value;
            }
        }

        public uint Repeat
        {
            get
            {
                return this._Repeat;
            }
            set
            {
                this._Repeat = value;
            }
        }

        public Link Link
        {
            get
            {
                return this._LinkSeq;
            }
            set
            {
                this._LinkSeq = value;
            }
        }

        public Link LinkOut
        {
            get
            {
                return this._LinkSeqOut;
            }
            set
            {
                this._LinkSeqOut = value;
            }
        }

        public void AddJump(Jump jump)
        {
            this._JumpSeq.Add(jump);
        }

        /// <summary>
        /// Returns the live list, so changes through it change this step's jumps.
        /// </summary>
        public List<Jump> Jumpes
        {
            get
            {
                return this._JumpSeq;
            }
        }

        public bool NowProfile
        {
            get
            {
                return this._NowProfile;
            }
            set
            {
                this._NowProfile = value;
            }
        }

        /// <summary>
        /// Both link texts live on the incoming link, so OutString and InString require Link to be
        /// non-null.
        /// </summary>
        public string OutString
        {
            get
            {
                return this._LinkSeq.OutString;
            }
            set
            {
                this._LinkSeq.OutString = value;
            }
        }

        public string InString
        {
            get
            {
                return this._LinkSeq.InString;
            }
            set
            {
                this._LinkSeq.InString = value;
            }
        }

        public string ProfFinishTime
        {
            get
            {
                return this._ProfFinishTime;
            }
            set
            {
                this._ProfFinishTime = value;
            }
        }

        /// <summary>
        /// Gives the setting value at index 2 of Values; which setting that is depends on the
        /// subclass's layout.
        /// </summary>
        public IKiValue KiTime
        {
            get
            {
                return this.Values[2];
            }
        }

        public Sequence Root
        {
            get
            {
                return this._root;
            }
            set
            {
                this._root = value;
            }
        }

        /// <summary>
        /// Reading and writing both go to the inherited pfx2500 object, so the model ID is not
        /// stored in this class.
        /// </summary>
        public int ModelID
        {
            get
            {
                return this.pfx2500.ModelID;
            }
            set
            {
                this.pfx2500.setModelID(value);
            }
        }

        public bool CurrPol
        {
            get
            {
                return this._CurrPol;
            }
            set
            {
                this._CurrPol = value;
            }
        }

        /// <summary>
        /// A null assignment is ignored, which keeps sProfileName non-null for DrawProfile and
        /// FillProfile once it has been set.
        /// </summary>
        public string ProfileName
        {
            get
            {
                return this.profileName.sProfileName;
            }
            set
            {
                if (value != null)
                {
                    this.profileName.sProfileName = value;
                }
            }
        }

        /// <summary>
        /// Reading returns the localized type name, while writing sets the Type field of the
        /// profile name.
        /// </summary>
        public string ProfileType
        {
            get
            {
                return this.profileName.LocalTypeName;
            }
            set
            {
                this.profileName.Type = value;
            }
        }

        public string Memo
        {
            get
            {
                return this.profileName.Memo;
            }
            set
            {
                this.profileName.Memo = value;
            }
        }

        public string Operator
        {
            get
            {
                return this.profileName.Operator;
            }
            set
            {
                this.profileName.Operator = value;
            }
        }

        public string DateIssue
        {
            get
            {
                return this.profileName.DateIssue;
            }
            set
            {
                this.profileName.DateIssue = value;
            }
        }

        public string DateEdit
        {
            get
            {
                return this.profileName.DateEdit;
            }
            set
            {
                this.profileName.DateEdit = value;
            }
        }

        public string Category1
        {
            get
            {
                return this.profileName.Category1;
            }
            set
            {
                this.profileName.Category1 = value;
            }
        }

        public string Category2
        {
            get
            {
                return this.profileName.Category2;
            }
            set
            {
                this.profileName.Category2 = value;
            }
        }

        /// <summary>
        /// Does nothing by default; subclasses that scale their settings from nominal Ah and Wh
        /// override it.
        /// </summary>
        public virtual void ConvertByNominal(double dAh, double dWh)
        {
        }

        public void SetProfileName(ProfileName name)
        {
            this.profileName = name;
        }

        public ProfileName GetProfileName()
        {
            return this.profileName;
        }

        /// <summary>
        /// Each part's ChkErrMsg reports a problem by throwing ArgumentException; the first one
        /// thrown wins, in this order: profile name, charge, discharge and pattern cutoffs, then
        /// ProfileSL01. When no part throws, the base class result is returned.
        /// </summary>
        public override string Error
        {
            get
            {
                try
                {
                    if (this.profileName != null)
                    {
                        this.profileName.ChkErrMsg();
                    }
                    if (this.oPCutoffChg != null)
                    {
                        foreach (OPCutoffChg op in this.oPCutoffChg)
                        {
                            op.ChkErrMsg();
                        }
                    }
                    if (this.oPCutoffDis != null)
                    {
                        foreach (OPCutoffDis op in this.oPCutoffDis)
                        {
                            op.ChkErrMsg();
                        }
                    }
                    if (this.oPCutoffPattern != null)
                    {
                        foreach (OPCutoffPattern op in this.oPCutoffPattern)
                        {
                            op.ChkErrMsg();
                        }
                    }
                    if (this.m_ProfileSL01 != null)
                    {
                        this.m_ProfileSL01.ChkErrMsg();
                    }
                }
                catch (ArgumentException e)
                {
                    return e.Message;
                }
                return base.Error;
            }
        }

        /// <summary>
        /// Writes one element named by Caption that holds the name values, the setting values, the
        /// link, the jumps and, only when at least one child exists, a Child element with the
        /// children followed by ProfileSL01. When there are no children, ProfileSL01 is not written
        /// at all.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(this.Caption);
            for (int i = 0; i < this.profileName.kiPNValues.Length; i++)
            {
                ((IXmlSerializable) this.profileName.kiPNValues[i]).WriteXml(writer);
            }
            for (int j = 0; j < this.Values.Length; j++)
            {
                ((IXmlSerializable) this.Values[j]).WriteXml(writer);
            }
            if (this._LinkSeq != null)
            {
                // Renames the link in place so its element is written as Link, which is the name
                // ReadXmlSeqPorf looks for when reading it back.
                this._LinkSeq.Caption = "Link";
                this._LinkSeq.WriteXml(writer);
            }
            for (int k = 0; k < this._JumpSeq.Count; k++)
            {
                this._JumpSeq[k].WriteXml(writer);
            }
            if (this.GetChild(0) == null)
            {
                writer.WriteEndElement();
            }
            else
            {
                writer.WriteStartElement("Child");
                // Children are written in order until GetChild returns null, so the first null
                // ends the list.
                for (int l = 0; this.GetChild(l) != null; l++)
                {
                    this.GetChild(l).WriteXml(writer);
                }
                if (this.m_ProfileSL01 != null)
                {
                    this.m_ProfileSL01.WriteXml(writer);
                }
                // The first call closes Child and the second closes the outer Caption element.
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Builds one line per setting as "caption=value,enabled" followed by CRLF, with each value
        /// formatted by its "ws" format.
        /// </summary>
        public string GetThumbnail()
        {
            string thumb = "";
            for (int i = 0; i < this.Values.Length; i++)
            {
                object obj2 = thumb;
                thumb = string.Concat(new object[] { obj2, this.Values[i].CaptionLocal, "=", ((IFormattable) this.Values[i]).ToString("ws", null), ",", this.Values[i].Enabled, "\r\n" });
                // On any step type but a pattern, a disabled rest-temperature value also hides the
                // value after it, e.g. with values A, RestTemp (disabled), B, C the text lists A,
                // RestTemp and C.
                if ((this.Values[i].CaptionLocal == Resources.RestTemp) && (!this.Values[i].Enabled && (this._enumProfileType != enumProfileType.PROFILE_PATTERN)))
                {
                    i++;
                }
            }
            return thumb;
        }

        /// <summary>
        /// Clones each element into a new array of the same length; a null element throws.
        /// </summary>
        public IKiValue[] CloneValue(IKiValue[] KiVal)
        {
            IKiValue[] iKiValue = new IKiValue[KiVal.Length];
            for (int i = 0; i < KiVal.Length; i++)
            {
                iKiValue[i] = KiVal[i].Clone();
            }
            return iKiValue;
        }

        public OPCutoffChg[] CloneOPCutoffChg(OPCutoffChg[] op)
        {
            OPCutoffChg[] opc = new OPCutoffChg[op.Length];
            for (int i = 0; i < op.Length; i++)
            {
                // Each clone is given its source's caption, so the copies keep their captions.
                opc[i] = (OPCutoffChg) op[i].Clone();
                opc[i].Caption = op[i].Caption;
            }
            return opc;
        }

        public OPCutoffDis[] CloneOPCutoffDis(OPCutoffDis[] op)
        {
            OPCutoffDis[] opc = new OPCutoffDis[op.Length];
            for (int i = 0; i < op.Length; i++)
            {
                opc[i] = (OPCutoffDis) op[i].Clone();
                opc[i].Caption = op[i].Caption;
            }
            return opc;
        }

        public OPCutoffPattern[] CloneOPCutoffPattern(OPCutoffPattern[] op)
        {
            OPCutoffPattern[] opc = new OPCutoffPattern[op.Length];
            for (int i = 0; i < op.Length; i++)
            {
                opc[i] = (OPCutoffPattern) op[i].Clone();
                opc[i].Caption = op[i].Caption;
            }
            return opc;
        }

        /// <summary>
        /// Builds the 12 charge cutoffs with captions "row_column", four columns to a row. Traced:
        /// i=0 gives 1_1, i=3 gives 4 % 4 = 0 and so column 4 (1_4), and at i=4 the previous column
        /// was 4, so the row becomes 2 (2_1); the last is 3_4.
        /// </summary>
        public OPCutoffChg[] NewOPCutoffChg(Pfx2500 pfx2500)
        {
            int digit = 1;
            int digit2 = 0;
            OPCutoffChg[] arg = new OPCutoffChg[12];
            for (int i = 0; i < 12; i++)
            {
                // Advances the row when the previous column was 4; the test comes before digit2 is
                // recomputed, so it sees the last column used.
                if (digit2 == 4)
                {
                    digit++;
                }
                digit2 = (i + 1) % 4;
                if (digit2 == 0)
                {
                    digit2 = 4;
                }
                string digit_ = digit.ToString();
                string digit2_ = digit2.ToString();
                arg[i] = new OPCutoffChg(digit_ + "_" + digit2_, pfx2500);
            }
            return arg;
        }

        /// <summary>
        /// Same caption sequence as the overload above, but each cutoff reads its values from
        /// reader in turn, so the XML must list the cutoffs in order from 1_1 to 3_4.
        /// </summary>
        public OPCutoffChg[] NewOPCutoffChg(XmlReader reader, Pfx2500 pfx2500)
        {
            int digit = 1;
            int digit2 = 0;
            OPCutoffChg[] arg = new OPCutoffChg[12];
            for (int i = 0; i < 12; i++)
            {
                if (digit2 == 4)
                {
                    digit++;
                }
                digit2 = (i + 1) % 4;
                if (digit2 == 0)
                {
                    digit2 = 4;
                }
                string digit_ = digit.ToString();
                string digit2_ = digit2.ToString();
                arg[i] = new OPCutoffChg(reader, digit_ + "_" + digit2_, pfx2500);
            }
            return arg;
        }

        /// <summary>
        /// Discharge version of NewOPCutoffChg: the same 12 captions from 1_1 to 3_4.
        /// </summary>
        public OPCutoffDis[] NewOPCutoffDis(Pfx2500 pfx2500)
        {
            int digit = 1;
            int digit2 = 0;
            OPCutoffDis[] arg = new OPCutoffDis[12];
            for (int i = 0; i < 12; i++)
            {
                if (digit2 == 4)
                {
                    digit++;
                }
                digit2 = (i + 1) % 4;
                if (digit2 == 0)
                {
                    digit2 = 4;
                }
                string digit_ = digit.ToString();
                string digit2_ = digit2.ToString();
                arg[i] = new OPCutoffDis(digit_ + "_" + digit2_, pfx2500);
            }
            return arg;
        }

        /// <summary>
        /// Reads the 12 discharge cutoffs from reader in caption order, from 1_1 through 3_4.
        /// </summary>
        public OPCutoffDis[] NewOPCutoffDis(XmlReader reader, Pfx2500 pfx2500)
        {
            int digit = 1;
            int digit2 = 0;
            OPCutoffDis[] arg = new OPCutoffDis[12];
            for (int i = 0; i < 12; i++)
            {
                if (digit2 == 4)
                {
                    digit++;
                }
                digit2 = (i + 1) % 4;
                if (digit2 == 0)
                {
                    digit2 = 4;
                }
                string digit_ = digit.ToString();
                string digit2_ = digit2.ToString();
                arg[i] = new OPCutoffDis(reader, digit_ + "_" + digit2_, pfx2500);
            }
            return arg;
        }

        /// <summary>
        /// Pattern version: the same 12 captions, used for pattern and CV-characteristic steps by
        /// SetBindingSource.
        /// </summary>
        public OPCutoffPattern[] NewOPCutoffPattern(Pfx2500 pfx2500)
        {
            int digit = 1;
            int digit2 = 0;
            OPCutoffPattern[] arg = new OPCutoffPattern[12];
            for (int i = 0; i < 12; i++)
            {
                if (digit2 == 4)
                {
                    digit++;
                }
                digit2 = (i + 1) % 4;
                if (digit2 == 0)
                {
                    digit2 = 4;
                }
                string digit_ = digit.ToString();
                string digit2_ = digit2.ToString();
                arg[i] = new OPCutoffPattern(digit_ + "_" + digit2_, pfx2500);
            }
            return arg;
        }

        /// <summary>
        /// Reads the 12 pattern cutoffs from reader in caption order, from 1_1 through 3_4.
        /// </summary>
        public OPCutoffPattern[] NewOPCutoffPattern(XmlReader reader, Pfx2500 pfx2500)
        {
            int digit = 1;
            int digit2 = 0;
            OPCutoffPattern[] arg = new OPCutoffPattern[12];
            for (int i = 0; i < 12; i++)
            {
                if (digit2 == 4)
                {
                    digit++;
                }
                digit2 = (i + 1) % 4;
                if (digit2 == 0)
                {
                    digit2 = 4;
                }
                string digit_ = digit.ToString();
                string digit2_ = digit2.ToString();
                arg[i] = new OPCutoffPattern(reader, digit_ + "_" + digit2_, pfx2500);
            }
            return arg;
        }

        /// <summary>
        /// Replaces the current profile name with a fresh one of the given type, dropping any name
        /// data already set.
        /// </summary>
        public virtual void Preprocessing_ProfileName_New(string type)
        {
            this.profileName = new ProfileName(type, this.pfx2500);
        }

        /// <summary>
        /// Stores top before hit-testing, so IsInner checks the box at its new position. The box is
        /// red when this is the current step or the mouse is inside, and gray otherwise. Names
        /// longer than 13 characters are cut to 13 and "..." is added. The return value is the top
        /// for the next box.
        /// </summary>
        public int DrawProfile(int top, Point mouse, out bool IsIn, Graphics g)
        {
            this._MyTop = top;
            Pen rectPen = new Pen(Color.Gray);
            if (!this.NowProfile)
            {
                if (this.IsInner(mouse))
                {
                    rectPen = new Pen(Color.Red);
                    IsIn = true;
                }
                else
                {
                    rectPen = new Pen(Color.Gray);
                    IsIn = false;
                }
                g.DrawRectangle(rectPen, DrawConst.PRO_RECT_X, top, DrawConst.PRO_RECT_WIDTH, DrawConst.PRO_RECT_HEIGHT);
            }
            else
            {
                rectPen = new Pen(Color.Red);
                IsIn = true;
                g.DrawRectangle(rectPen, DrawConst.PRO_RECT_X, top, DrawConst.PRO_RECT_WIDTH, DrawConst.PRO_RECT_HEIGHT);
            }
            string nm = null;
            if (this.profileName.sProfileName.Length > 13)
            {
                nm = this.profileName.sProfileName.Substring(0, 13);
                nm = nm + "...";
            }
            else
            {
                nm = this.profileName.sProfileName;
            }
            g.DrawString(nm, new Font("MS UI Gothic", 9f), Brushes.Black, (float) (DrawConst.PRO_RECT_X + 5), (float) (top + 5));
            return (top + DrawConst.PRO_RECT_HEIGHT_A);
        }

        /// <summary>
        /// Stores top and draws only when the mouse is inside: a red filled box with the name and,
        /// below it, the text s, which is kept in _outString. The returned top steps by the box
        /// height plus 5, whether or not the box was drawn.
        /// </summary>
        public int FillProfile(int top, Point mouse, string s, out bool IsIn, Graphics g)
        {
            this._MyTop = top;
            if (this.IsInner(mouse))
            {
                this._outString = s;
                g.FillRectangle(Brushes.Red, DrawConst.PRO_RECT_X, top, DrawConst.PRO_RECT_WIDTH, DrawConst.PRO_RECT_HEIGHT);
                g.DrawString(this.profileName.sProfileName, new Font("MS UI Gothic", 9f), Brushes.Black, (float) (DrawConst.PRO_RECT_X + 5), (float) (top + 5));
                g.DrawString(this._outString, new Font("MS UI Gothic", 9f), Brushes.Black, (float) (DrawConst.PRO_RECT_X + 13), (float) (top + 0x12));
                IsIn = true;
            }
            else
            {
                IsIn = false;
            }
            return (top + DrawConst.PRO_RECT_HEIGHT + 5);
        }

        public bool IsInner(Point mouse)
        {
            // The bounds are strict, so a point on the box border counts as outside.
            if ((((mouse.X > DrawConst.PRO_RECT_X) && (mouse.X < (DrawConst.PRO_RECT_X + DrawConst.PRO_RECT_WIDTH))) && (mouse.Y > this._MyTop)) && (mouse.Y < (this._MyTop + DrawConst.PRO_RECT_HEIGHT)))
            {
                return true;
            }
            return false;
        }

        public int MyTop
        {
            get
            {
                return this._MyTop;
            }
        }

        /// <summary>
        /// Drops both links and the stored text; OutString and InString then need a new Link before
        /// use.
        /// </summary>
        public void ClearLink()
        {
            this._LinkSeq = null;
            this._outString = null;
            this._LinkSeqOut = null;
        }

        public void ClearJump()
        {
            this._JumpSeq.Clear();
        }

        public void ClearJump(int i)
        {
            // RemoveAt throws when i is outside 0..Count-1.
            this._JumpSeq.RemoveAt(i);
        }

        /// <summary>
        /// Requires Link to be set.
        /// </summary>
        public void SetLinkMag(string s)
        {
            this._LinkSeq.Mag = s;
        }

        public void AddSamplingTimeRadioButton(string cap, RadioButton rb)
        {
            this.profileName.AddSamplingTimeRadioButton(cap, rb);
        }

        /// <summary>
        /// Copies a linked result into setting x and logs the old and new text. With optInt the
        /// double is cast to int, which truncates toward zero, e.g. 3.7 becomes 3. The target is
        /// then enabled so the linked value is used.
        /// </summary>
        protected void SetChainResult(IKiValue val, int x, bool optInt)
        {
            this.logger.Info("Link:" + this.Values[x].Caption + ":" + this.Values[x].Text + "<-" + val.Text);
            double d = val.ToDouble();
            if (optInt)
            {
                this.Values[x].SetValue(ActionMode.DIRECT, (int) d);
            }
            else
            {
                this.Values[x].SetValue(ActionMode.DIRECT, d);
            }
            this.Values[x].Enabled = true;
        }

        /// <summary>
        /// Integer division drops the remainder, e.g. "125" gives "2"; the input must parse as an
        /// int or int.Parse throws.
        /// </summary>
        protected string Div60(string min)
        {
            int i_min = int.Parse(min);
            return (i_min / 60).ToString();
        }

        /// <summary>
        /// Turns "min:sec" into total seconds, e.g. "2:30" gives 150. A part that does not parse
        /// counts as 0, but the string must contain a colon or s[1] is out of range.
        /// </summary>
        protected string ConvTime(string sec)
        {
            string[] s = sec.Split(new char[] { ':' });
            if (!int.TryParse(s[0], out int i_min))
            {
                i_min = 0;
            }
            if (!int.TryParse(s[1], out int i_sec))
            {
                i_sec = 0;
            }
            return (i_sec + (i_min * 60)).ToString();
        }

        /// <summary>
        /// Reads the outer tag and the Type/Value element, then passes the reader on to the
        /// matching subclass constructor, which reads the rest of the step before the outer end tag
        /// is consumed here. dVolt goes only to discharge steps, and pol only to pattern and
        /// CV-characteristic steps. A type string that is not listed leaves the result null.
        /// </summary>
        public static IProfile CreateProfile(XmlReader reader, string tag, Pfx2500 pfx2500, double dVolt, bool pol)
        {
            IProfile prof = null;
            reader.ReadStartElement(tag);
            reader.ReadStartElement("Type");
            string type = reader.ReadElementString("Value");
            reader.ReadEndElement();
            switch (type)
            {
                case "CC Charge":
                    prof = new ProfileChgCC(reader, tag, pfx2500);
                    break;

                case "CC-CV Charge":
                    prof = new ProfileChgCCCV(reader, tag, pfx2500);
                    break;

                case "CC Discharge":
                    prof = new ProfileDisCC(reader, tag, pfx2500, dVolt);
                    break;

                case "CC-CV Discharge":
                    prof = new ProfileDisCCCV(reader, tag, pfx2500, dVolt);
                    break;

                case "CP Discharge":
                    prof = new ProfileDisCP(reader, tag, pfx2500, dVolt);
                    break;

                case "CP-CV Discharge":
                    prof = new ProfileDisCPCV(reader, tag, pfx2500, dVolt);
                    break;

                case "Pattern":
                    prof = new ProfilePattern(reader, tag, pfx2500, pol);
                    break;

                case "Pause":
                    prof = new ProfilePause(reader, tag, pfx2500);
                    break;

                case "CV Characteristic":
                    prof = new ProfileCVCharateristic(reader, tag, pfx2500, pol);
                    break;
            }
            reader.ReadEndElement();
            return prof;
        }

        /// <summary>
        /// Order of the list: a condition header, a line showing the sequence and profile numbers
        /// counted from 1 (SeqNo 0 shows as 1), the type, name, memo and two categories, a settings
        /// header, every setting value, and then the extra name fields.
        /// </summary>
        public virtual IKiValue[] GetSettingList()
        {
            List<IKiValue> list = new List<IKiValue>();
            list.Add(new DefaultValue(0, "CONDITION", "", _ModelId));
            List<IKiValue> list2 = list;
            string caption = "SeqNo_ProfNo";
            list2.Add(new DefaultValue(0, caption, msgtxt.SeqNo + ":" + (this.SeqNo + 1) + " / " + msgtxt.ProfNo + ":" + (this.ProfNo + 1), 30));
            list.Add(this.profileName.kiType);
            list.Add(this.profileName.kiProfileName);
            list.Add(this.profileName.kiMemo);
            list.Add(this.profileName.kiCategory1);
            list.Add(this.profileName.kiCategory2);
            list.Add(new DefaultValue(0, "SETLIST_SETTING", "", _ModelId));
            for (int i = 0; i < this.Values.Length; i++)
            {
                list.Add(this.Values[i]);
            }
            list.AddRange(this.profileName.GetProfileNameList());
            return list.ToArray();
        }

        public virtual bool CanSave
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Null by default; it goes with CanSave, which is true by default, and subclasses can
        /// override both.
        /// </summary>
        public virtual string Reson
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Compares the setting values one by one, then the links, the jumps, the children and the
        /// profile name. A link is compared only when this step has one. Children are checked up to
        /// this step's first null child, so extra children on other are not looked at. A null
        /// profile name on this step counts as equal.
        /// </summary>
        public bool Equals(IProfile other)
        {
            IKiValue[] ik = other.ToKiValues();
            if (this.Values.Length != ik.Length)
            {
                return false;
            }
            for (int i = 0; i < this.Values.Length; i++)
            {
                if (!this.Values[i].Equals(ik[i]))
                {
                    return false;
                }
            }
            if ((this._LinkSeq != null) && !this._LinkSeq.Equals(other.Link))
            {
                return false;
            }
            if ((this._LinkSeqOut != null) && !this._LinkSeqOut.Equals(other.LinkOut))
            {
                return false;
            }
            if (other.Jumpes.Count != this._JumpSeq.Count)
            {
                return false;
            }
            for (int i = 0; i < this._JumpSeq.Count; i++)
            {
                if (!this._JumpSeq[i].Equals(other.Jumpes[i]))
                {
                    return false;
                }
            }
            for (int i = 0; this.GetChild(i) != null; i++)
            {
                IConditionModel c1 = this.GetChild(i);
                IConditionModel c2 = other.GetChild(i);
                if (c2 == null)
                {
                    return false;
                }
                if (!c1.Equals(c2))
                {
                    return false;
                }
            }
            return ((this.GetProfileName() == null) || this.GetProfileName().Equals(other.GetProfileName()));
        }

        /// <summary>
        /// Walks this step's values and jumps by index, so other must have at least as many of
        /// each; tf is passed through to each part's AssertEqual.
        /// </summary>
        public void AssertEqual(IProfile other, bool tf)
        {
            IKiValue[] ik = other.ToKiValues();
            for (int i = 0; i < this.Values.Length; i++)
            {
                this.Values[i].AssertEqual(ik[i], tf);
            }
            if (this._LinkSeq != null)
            {
                this._LinkSeq.AssertEqual(other.Link, tf);
            }
            if (this._LinkSeqOut != null)
            {
                this._LinkSeqOut.AssertEqual(other.LinkOut, tf);
            }
            for (int i = 0; i < this._JumpSeq.Count; i++)
            {
                this._JumpSeq[i].AssertEqual(other.Jumpes[i], tf);
            }
            for (int i = 0; this.GetChild(i) != null; i++)
            {
                this.GetChild(i).Equals(other.GetChild(i));
            }
        }

        /// <summary>
        /// Reads an optional Link element and then any number of Jump elements. The loop stops only
        /// when the current element is no longer Jump, so each Jump read has to move the reader
        /// past its own element.
        /// </summary>
        protected void ReadXmlSeqPorf(XmlReader reader)
        {
            if (reader.Name == "Link")
            {
                this._LinkSeq = new Link(reader);
                this._LinkSeq.Caption = "Link";
            }
            while (reader.Name == "Jump")
            {
                Jump j = new Jump(reader);
                this._JumpSeq.Add(j);
            }
        }

        /// <summary>
        /// The finalizer runs the same cleanup as Dispose.
        /// </summary>
        ~AbstractProfile()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            // The whole cleanup, including SuppressFinalize, is skipped when the application's
            // product name matches this string.
            if (!Application.ProductName.Equals("BxTestCond"))
            {
                if (this.Values != null)
                {
                    for (int i = 0; i < this.Values.Length; i++)
                    {
                        if (this.Values[i] != null) this.Values[i].Dispose();
                        this.Values[i] = null;
                    }
                    // After this, Values is null, so methods that walk Values can no longer be
                    // used on this step.
                    this.Values = null;
                }
                GC.SuppressFinalize(this);
            }
        }

        public void SetRecordOp03(dao.Database dbDb, int no)
        {
            // Forwards to ProfileSL01 with no null check, so that block must already exist.
            this.m_ProfileSL01.setRecord(dbDb, no);
        }
    }
}
