/*
 * Holds one monitor-data record as an array of IKiValue slots (Values); each protected int index
 * field picks a slot, and the string, Ki and float properties read or write that slot. Subclasses
 * supply byte (de)serialization, SOC, group-voltage and device-specific status members. The
 * IncTime methods simulate one tick of a CC charge, a CC-CV charge, a CC discharge or a pattern
 * run. Each tick advances elapsed time, moves MonStataus.StandardState through run, rest and end
 * states against a profile's limits, fills the B3kResult when a run stops, then updates Ah,
 * voltage and Wh from the current. Counters for rest, CV and pattern steps persist between calls,
 * and Dispose drops the array, after which the Values-backed members throw.
 */
using MelmeVo;
using log4net;
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace ResultModel {
    using ConditionModel;

    /// <summary>
    /// Marked [Serializable], but IMonData also brings in ISerializable, so the abstract
    /// GetObjectData below decides what a derived instance writes.
    /// </summary>
    [Serializable]
    public abstract class AbstractMondata : IMonData {
        #region 変数定義
        protected Pfx2500 pfx2500;

        protected int _ModelID = 0;
        protected int _Grflag = 0;
        protected bool _Special = false;

        /// <summary>
        /// _Almflag through _OpMinTemp are slot indexes into Values, not readings. Each starts at 0
        /// except _MonStataus at 21, and the properties below follow whatever value the field holds
        /// when they are read.
        /// </summary>
        protected int _Almflag = 0; /// アラーム情報 UINT16 plus:正常 minus:アラームあり
        protected int _MonStataus = 21; /// モニタENet上のECモデルの状態,1Bm,PFX,PMX
        protected int _MonCount = 0; /// モニタENet上のECモデル数
        protected int _HsMon1flag = 0; /// ユーザ設定用
        protected int _HsMon2flag = 0; /// 装置稼動監視用
        protected int _HsMon3flag = 0; /// ソフトウェア開発用
        protected int _SOC = 0; /// SOC
        protected int _SOCBMS = 0; /// SOCBMS
        protected int _Operation = 0; /// 実稼働状態,ケーブル検出,検査済,正常終了,データセット数減少,オーバレンジ,終止電圧未達,過充電,エラー,その他
        protected int _ElapsedTime = 0; /// 充放電開始からの時間
        protected int _Ah = 0; /// アンペアアワー
        protected int _Wh = 0; /// ワットアワー
        protected int _Power = 0; /// 電力P=VI
        protected int _Current = 0; /// 電流
        protected int _Voltage = 0; /// 電圧
        protected int _PulseA = 0; /// パルスN-FET
        protected int _PulseB = 0; /// パルスP-FET
        protected int _Temperature = 0; /// 温度
        protected int _PulseAInformation = 0; /// パルスA情報
        protected int _PulseBInformation = 0; /// パルスB情報
        protected int _OpKindofSlot1 = 0; /// 子機別の実稼動状態:スロット１
        protected int _OpInfoofSlot1 = 0; /// 子機別の実稼動状態:スロット１
        protected int _OpKindofSlot2 = 0; /// 子機別の実稼動状態:スロット２
        protected int _OpInfoofSlot2 = 0; /// 子機別の実稼動状態:スロット２
        protected int _OpKindofSlot3 = 0; /// 子機別の実稼動状態:スロット３
        protected int _OpInfoofSlot3 = 0; /// 子機別の実稼動状態:スロット３
        protected int _OpMaxTemp = 0; /// グループ最大温度
        protected int _OpMinTemp = 0; /// グループ最小温度
        /// <summary>
        /// Backing store shared by every reading property. It is null until a subclass fills it and
        /// again after Dispose, so while it is null the Values-backed members throw
        /// NullReferenceException.
        /// </summary>
        protected IKiValue[] Values = null;

        /// <summary>
        /// ENetから送られてくるモニタデータ
        /// </summary>
        protected byte[] _bytemondata;
        protected byte[] _bytemondata_BK;

        protected bool _IOErr = false;

        /// <summary>
        /// Tick counters used by the IncTime methods: iRestTime grows by 10 per rest tick and is
        /// reset on leaving rest; iCVTime and iItTime grow by 1 per qualifying CV-phase tick and
        /// are not reset by this class.
        /// </summary>
        public int iRestTime;
        public int iCVTime;
        public int iItTime;
        /// <summary>
        /// Pattern playback position: step_cnt is the profile step index and step_time counts ticks
        /// spent in that step; both persist across IncTimePattern calls.
        /// </summary>
        private int step_cnt;
        private int step_time;

        /// <summary>
        /// Logger named after the declaring type; Dispose sets it to null.
        /// </summary>
        protected ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Seeded from the current millisecond, so seeds fall in 0–999 and instances created within
        /// the same millisecond produce the same sequence.
        /// </summary>
        protected Random r = new Random(DateTime.Now.Millisecond);
        protected double NoizeLevel = 1.0;

        #endregion 変数定義

        #region プロパティ

        /// <summary>
        /// Casts the status slot to MonStataus2, which throws InvalidCastException if the slot
        /// holds another IKiValue type; the IncTime methods read and change StandardState through
        /// this property.
        /// </summary>
        public MonStataus2 MonStataus {
            get {
                return (MonStataus2)Values[_MonStataus];
            }
            set {
                Values[_MonStataus] = value;
            }
        }

        MonStataus IMonData.MonStataus {
            get => throw new NotImplementedException();
        }

        public MonTemperature MonTemperature {
            get { return (MonTemperature)Values[_Temperature]; }
            set { Values[_Temperature] = value; }
        }

        /// <summary>
        /// Shares the status slot with MonStataus and KiMonStataus, reading and writing only its
        /// Text.
        /// </summary>
        public string State {
            get { return Values[_MonStataus].Text; }
            set { Values[_MonStataus].Text = value; }
        }

        public string Operation {
            get { return Values[_Operation].Text; }
            set { Values[_Operation].Text = value; }
        }

        public string Ah {
            get { return Values[_Ah].Text; }
            set { Values[_Ah].Text = value; }
        }

        public string Wh {
            get { return Values[_Wh].Text; }
            set { Values[_Wh].Text = value; }
        }

        public string Current {
            get { return Values[_Current].Text; }
            set { Values[_Current].Text = value; }
        }

        public string Voltage {
            get { return Values[_Voltage].Text; }
            set { Values[_Voltage].Text = value; }
        }

        public abstract string Soc {
            get; set;
        }
        public abstract string SocBMS {
            get; set;
        }

        public string Temperature {
            get { return Values[_Temperature].Text; }
            set { Values[_Temperature].Text = value; }
        }

        public string ElapsedTime {
            get { return Values[_ElapsedTime].Text; }
            set { Values[_ElapsedTime].Text = value; }
        }

        public string OpKindofSlot3 {
            get { return Values[_OpKindofSlot3].Text; }
            set { Values[_OpKindofSlot3].Text = value; }
        }

        public string OpKindofSlot2 {
            get { return Values[_OpKindofSlot2].Text; }
            set { Values[_OpKindofSlot2].Text = value; }
        }

        public string OpKindofSlot1 {
            get { return Values[_OpKindofSlot1].Text; }
            set { Values[_OpKindofSlot1].Text = value; }
        }

        public string OpInfoofSlot3 {
            get { return Values[_OpInfoofSlot3].Text; }
            set { Values[_OpInfoofSlot3].Text = value; }
        }

        public string OpInfoofSlot2 {
            get { return Values[_OpInfoofSlot2].Text; }
            set { Values[_OpInfoofSlot2].Text = value; }
        }

        public string OpInfoofSlot1 {
            get { return Values[_OpInfoofSlot1].Text; }
            set { Values[_OpInfoofSlot1].Text = value; }
        }

        public string OpMaxTemp {
            get { return Values[_OpMaxTemp].Text; }
            set { Values[_OpMaxTemp].Text = value; }
        }

        public string OpMinTemp {
            get { return Values[_OpMinTemp].Text; }
            set { Values[_OpMinTemp].Text = value; }
        }

        public bool IOErr {
            get { return _IOErr; }
            set { _IOErr = value; }
        }

        #endregion プロパティ

        #region Ki属性

        public IKiValue KiMonStataus {
            get { return this.Values[_MonStataus]; }
            set { Values[_MonStataus] = value; }
        }

        public IKiValue KiOperation {
            get { return this.Values[_Operation]; }
            set { Values[_Operation] = value; }
        }

        public IKiValue KiAh {
            get { return this.Values[_Ah]; }
            set { Values[_Ah] = value; }
        }

        public IKiValue KiWh {
            get { return this.Values[_Wh]; }
            set { Values[_Wh] = value; }
        }

        /// <summary>
        /// Read-only here; the getter of fPower is what writes this slot.
        /// </summary>
        public IKiValue KiPower {
            get { return this.Values[_Power]; }
        }

        public IKiValue KiElapsedTime {
            get { return this.Values[_ElapsedTime]; }
            set { Values[_ElapsedTime] = value; }
        }

        public IKiValue KiCurrent {
            get { return this.Values[_Current]; }
            set { Values[_Current] = value; }
        }

        public IKiValue KiVoltage {
            get { return this.Values[_Voltage]; }
            set { Values[_Voltage] = value; }
        }

        public virtual IKiValue KiOpMaxVolt {
            get => throw new NotImplementedException();
        }

        public virtual IKiValue KiOpMinVolt {
            get => throw new NotImplementedException();
        }

        public IKiValue KiTemperature {
            get { return this.Values[_Temperature]; }
            set { Values[_Temperature] = value; }
        }

        public IKiValue KiOpMaxTemp {
            get { return this.Values[_OpMaxTemp]; }
            set { Values[_OpMaxTemp] = value; }
        }

        public IKiValue KiOpMinTemp {
            get { return this.Values[_OpMinTemp]; }
            set { Values[_OpMinTemp] = value; }
        }

        /// <summary>
        /// Returns the backing array itself, so a caller that replaces an element changes what
        /// every property here reads.
        /// </summary>
        public IKiValue[] kiValues {
            get { return this.Values; }
        }

        public abstract IKiValue KiGroupMaxVoltage {
            get;
        }

        public abstract IKiValue KiGroupMinVoltage {
            get;
        }

        public abstract IKiValue KiGroupMaxVoltagePFXSlotNo {
            get;
        }

        public abstract IKiValue KiGroupMaxVoltageSLNo {
            get;
        }

        public abstract IKiValue KiGroupMaxVoltageSLSlotNo {
            get;
        }

        public abstract IKiValue KiGroupMaxVoltageTermNo {
            get;
        }

        public abstract IKiValue KiGroupMinVoltagePFXSlotNo {
            get;
        }

        public abstract IKiValue KiGroupMinVoltageSLNo {
            get;
        }

        public abstract IKiValue KiGroupMinVoltageSLSlotNo {
            get;
        }

        public abstract IKiValue KiGroupMinVoltageTermNo {
            get;
        }

        #endregion Ki属性

        #region float方式

        public float fAh {
            get { return this.Values[_Ah].ToFloat(); }
        }

        public float fWh {
            get { return Values[_Wh].ToFloat(); }
        }

        public float fCurrent {
            get { return this.Values[_Current].ToFloat(); }
        }

        public float fElapsedTime {
            get { return this.Values[_ElapsedTime].ToFloat(); }
            // Stores with ActionMode.INIT after widening to double, as SetElapsedTime does for
            // ints.
            set { this.Values[_ElapsedTime].SetValue(ActionMode.INIT, (double)value); }
        }

        /// <summary>
        /// Has a side effect: it multiplies current by voltage, writes the product into the power
        /// slot with ActionMode.IN_RANGE, and returns what that slot then yields, so the result is
        /// the stored value rather than the raw product (2.0 and 3.6 store 7.2).
        /// </summary>
        public float fPower {
            get {
                float f = this.Values[_Current].ToFloat() * this.Values[_Voltage].ToFloat();
                this.Values[_Power].SetValue(ActionMode.IN_RANGE, (double)f);
                f = this.Values[_Power].ToFloat();
                return f;
            }
        }

        public float fTemperature {
            get { return this.Values[_Temperature].ToFloat(); }
        }

        public float fVoltage {
            get { return this.Values[_Voltage].ToFloat(); }
        }

        /// <summary>
        /// Reads the SOC slot whose index the _SOC field holds, as SocImage does.
        /// </summary>
        public float fSoc {
            get { return this.Values[_SOC].ToFloat(); }
        }

        public float fSocBMS {
            get { return _SOCBMS; }
        }

        public abstract float fChamberTemperature { get; set; }

        public float fOpMaxTemp {
            get { return this.Values[_OpMaxTemp].ToFloat(); }
        }

        public float fOpMinTemp {
            get { return this.Values[_OpMinTemp].ToFloat(); }
        }

        public abstract float fOpMaxVolt {
            get;
        }

        public abstract float fOpMinVolt {
            get;
        }

        #endregion float方式

        public abstract string ChamberTemp {
            get;
        }

        /// <summary>
        /// Renders the SOC slot as a 118×15 gauge; a new Bitmap is created on every read and the
        /// caller owns it.
        /// </summary>
        public Bitmap SocImage {
            get {
                return MakeBitmap((float)Values[_SOC].ToDouble());
            }
        }

        /// <summary>
        /// Draws an 80-pixel bar on a white canvas and writes the percentage to its right. f is a
        /// percentage: the bar fills min(f, 100)% of its inner width, while the label prints f
        /// unclamped with one decimal.
        /// </summary>
        private Bitmap MakeBitmap(float f) {
            float drawableWidth = 80;
            Bitmap bmp = new Bitmap(118, 15);
            Graphics g = Graphics.FromImage(bmp);
            RectangleF rect = g.VisibleClipBounds;

            g.FillRectangle(Brushes.White, rect);

            // Confines the gauge to the left 80 pixels, leaving the rest of the canvas for the
            // label.
            rect.Width = drawableWidth;

            // detail of container
            g.DrawRectangle(Pens.Black, rect.X, rect.Y + 5, rect.Width - 1, rect.Height - 5 - 1);
            // Three 5-pixel ticks above the outline, at x 0, 39 and 79, mark 0%, 50% and 100%.
            g.DrawLine(Pens.Black, rect.X, rect.Y, rect.X, rect.Y + 5);
            g.DrawLine(Pens.Black, rect.X + rect.Width / 2 - 1, rect.Y, rect.X + rect.Width / 2 - 1, rect.Y + 5);
            g.DrawLine(Pens.Black, rect.X + rect.Width - 1, rect.Y, rect.X + rect.Width - 1, rect.Y + 5);

            // Moves inside the outline and below the tick area: (0,0,80,15) becomes (1,1,78,13),
            // then (1,6,78,8).
            rect.Inflate(new SizeF(-1, -1));
            rect.Y += 5;
            rect.Height -= 5;

            // detail of track bar
            g.FillRectangle(Brushes.LightGray, rect);

            // Scales the fill width: f = 45 gives 78 × 45 / 100 = 35.1 pixels, and any f above 100
            // fills the full 78.
            rect.Width = (rect.Width * Math.Min(f, 100)) / 100;

            // Color bands use the unclamped f: below 10 is red with a pink highlight, 10 up to 30
            // is orange with yellow, anything else is blue. The highlight is a 2-pixel strip
            // starting one pixel below the top of the fill.
            if (f < 10) {
                g.FillRectangle(Brushes.Red, rect);
                g.FillRectangle(Brushes.Pink, rect.X, rect.Y + 1, rect.Width, 2);
            }
            else if (f < 30) {
                g.FillRectangle(Brushes.Orange, rect);
                g.FillRectangle(Brushes.Yellow, rect.X, rect.Y + 1, rect.Width, 2);
            }
            else {
                g.FillRectangle(Brushes.DeepSkyBlue, rect);
                g.FillRectangle(Brushes.LightBlue, rect.X, rect.Y + 1, rect.Width, 2);}

            Font font = new Font("MS UI Gothic", 9);
            // The label starts at x = 1 + 80 = 81, just right of the bar, and 5 pixels down.
            PointF pt = new PointF(rect.X + drawableWidth, g.VisibleClipBounds.Y + 5);
            g.DrawString(string.Format("{0:0.0}%", f), font, Brushes.Black, pt);

            // Graphics and Font are released here; the bitmap itself is returned undisposed.
            g.Dispose();
            font.Dispose();

            return bmp;
        }

        public void SetElapsedTime(int t) {
            this.Values[_ElapsedTime].SetValue(ActionMode.INIT, t);
        }

        #region |継承メソッド|

        public void SetMonData(IMonData m) {
            throw new NotImplementedException();
        }

        public bool Special {
            get { return _Special; }
            set { _Special = value; }
        }

        #endregion OverrideMethod

        #region |抽象メソッド|

        public abstract void BinaryDeSerialze(byte[] array);

        public abstract byte[] BinarySeriailze();

        /// <summary>
        /// Orders records by the integer form of the voltage slot: ToInt32 values 3 and 5 give -2,
        /// so an ascending sort puts lower voltages first.
        /// </summary>
        public int CompareTo(IMonData other) {
            return this.KiVoltage.ToInt32() - other.KiVoltage.ToInt32();
        }

        public abstract void SetMonData(byte[] byte_mondata);

        public abstract IMonData GetMonData(int n);

        public abstract IMonData IMonClone();

        public abstract void GetObjectData(SerializationInfo info, StreamingContext context);

        public abstract string OpMaxVoltTerm {
            get;
        }

        public abstract string OpMinVoltTerm {
            get;
        }

        public abstract string OpMaxVolt {
            get;
        }

        public abstract string OpMinVolt {
            get;
        }

        #region コマンド

        public abstract int Command {
            get;
        }

        public abstract bool Graph {
            get; set;
        }

        public abstract bool Almflag {
            get; set;
        }

        #endregion コマンド

        #region 装置別設定値

        public abstract MonStataus2 MonStataus2 {
            get;
        }

        #endregion 装置別設定値

        #region 実稼動状態

        public abstract MonOperation MonOperation {
            get;
        }

        public abstract IKiValue KiMonCount {
            get;
            set;
        }

        public abstract IKiValue KiHsMonflag {
            get;
            set;
        }

        public abstract IKiValue KiPatternRepeatNum {
            get;
            set;
        }

        public abstract IKiValue KiHsMon3flag {
            get;
            set;
        }

        public abstract IKiValue KiSoc {
            get;
            set;
        }

        public abstract IKiValue KiSocBMS {
            get;
            set;
        }

        #endregion 実稼動状態

        public abstract int OffsetTime {
            get; set;
        }

        public abstract bool CurrPol {
            get; set;
        }

        public abstract bool IsRest {
            get;
        }

        #region IDisposable メンバ

        /// <summary>
        /// The finalizer routes to Dispose, which then suppresses further finalization.
        /// </summary>
        ~AbstractMondata() {
            this.Dispose();
        }

        /// <summary>
        /// Disposes each non-null slot and nulls the array, so a second call skips the loop;
        /// pfx2500 and logger are dropped too. SuppressFinalize keeps the finalizer from running
        /// after an explicit call.
        /// </summary>
        public virtual void Dispose() {
            if (this.Values != null) {
                foreach (var x in Values) {
                    x?.Dispose();
                }
                Values = null;
            }
            this.pfx2500 = null;
            this.logger = null;
            System.GC.SuppressFinalize(this);
        }

        #endregion IDisposable メンバ

        #endregion |抽象メソッド|

        /// <summary>
        /// One tick of a constant-current charge against profileChgCC: it advances elapsed time,
        /// stops the run on time or voltage, then updates Ah, voltage, Wh, temperature and the
        /// guide slots. A null profile returns before anything changes. chgResult is written only
        /// on the tick the run stops, so it must be non-null by then.
        /// </summary>
        public void IncTimeChgCC(double dCapa, ProfileChgCC profileChgCC, B3kResult chgResult) {
            double dI;
            if (profileChgCC == null) { return; }

            // Elapsed time keeps counting through rest and freezes only once the state is
            // STS_CHARGE_END.
            if (MonStataus.StandardState != (int)CdState.STS_CHARGE_END) {
                this.Values[_ElapsedTime].SetValue(ActionMode.INDIRECT, 1);
                }

            int te;
            double v;
            te = this.Values[_ElapsedTime].ToInt32();
            v = this.Values[_Voltage].ToDouble();

            switch (MonStataus.StandardState) {
            case (int)CdState.STS_CHARGE:
                // Time limit: te counts ticks and the profile's seconds are multiplied by 10, so
                // GetTimeSec() = 60 gives a limit of 600 and the stop comes on the tick where te
                // reaches 601. Zeroing the current here makes the Ah and voltage step below add
                // nothing on this tick.
                if (te > profileChgCC.GetTimeSec() * 10) {
                    chgResult.CutCurrent = this.Current;
                    MonStataus.StandardState = (int)CdState.STS_CHARGE_REST;
                    this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                    chgResult.FinishedBy = "2";
                    chgResult.ElapsedTime = this.ElapsedTime;
                    chgResult.Capacity = this.Ah;
                    }

                // The voltage limit applies only when KiMaxVolt is enabled and tests v from before
                // this tick's rise. Because it runs after the time check, FinishedBy ends as "1"
                // if both trip on the same tick.
                if (v > profileChgCC.KiMaxVolt.ToDouble() && profileChgCC.KiMaxVolt.Enabled) {
                    chgResult.CutCurrent = this.Current;
                    MonStataus.StandardState = (int)CdState.STS_CHARGE_REST;
                    this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                    chgResult.FinishedBy = "1";
                    chgResult.ElapsedTime = this.ElapsedTime;
                    chgResult.Capacity = this.Ah;
                    }

                // Current polarity is forced to false on every charging tick.
                this.Values[_Current].Pol = false;
                break;

            case (int)CdState.STS_CHARGE_REST:
                // Rest adds 10 per tick against GetRestTimeSec() × 10, so with R = 5 iRestTime
                // reaches 60 > 50 and ends rest on the sixth rest tick; the counter is cleared for
                // the next rest.
                this.iRestTime += 10;
                if (this.iRestTime > profileChgCC.GetRestTimeSec() * 10) {
                    MonStataus.StandardState = (int)CdState.STS_CHARGE_END;
                    this.iRestTime = 0;
                    }

                break;
            case (int)CdState.STS_CHARGE_END:
                break;

            case (int)CdState.STS_STANDBY:
                break;
            }

            // Uses the current after any stop above, so it is 0 from the stopping tick on. With dI
            // = 3.6, the Ah step is 3.6 / 360 = 0.01, and with dCapa = 1 the voltage rises by
            // 0.01. A dCapa of 0 makes that step infinite, or NaN when dI is also 0.
            dI = this.Values[_Current].ToDouble();
            double dIh;
            dIh = dI / 360;

            this.Values[_Ah].SetValue(ActionMode.INDIRECT, dIh);
            // Temperature comes from the voltage before this tick's rise: v = 4.0 stores 32.0.
            this.Values[_Temperature].SetValue(ActionMode.INIT, v * 8);
            v += dI / (360 * dCapa);

            this.Values[_Voltage].SetValue(ActionMode.INIT, v);
            this.Values[_Wh].SetValue(ActionMode.INIT, v * dI);

            // ガイド最大温度最小温度を暫定設定
            for (int i = 0; i < 4; i++) {
                // Fills four consecutive slots from each IDXMondata base, using v after this
                // tick's rise. For v = 4.0 the voltage guides are 0.97, 1.00 and 1.03, the term
                // slots are 0, 1 and 2, and the temperature guides are 31.7, 32.0 and 32.3.
                this.Values[(int)IDXMondata.GuideMinVolt + i].SetValue(ActionMode.INIT, v / 4 - 0.03);
                this.Values[(int)IDXMondata.GuideMidVolt + i].SetValue(ActionMode.INIT, v / 4 + 0.0);
                this.Values[(int)IDXMondata.GuideMaxVolt + i].SetValue(ActionMode.INIT, v / 4 + 0.03);
                //--- ガイド電圧最大値・最大値の暫定設定 ---
                this.Values[(int)IDXMondata.GuideMinVoltTerm + i].SetValue(ActionMode.INIT, 0.0);
                this.Values[(int)IDXMondata.GuideMidVoltTerm + i].SetValue(ActionMode.INIT, 1.0);
                this.Values[(int)IDXMondata.GuideMaxVoltTerm + i].SetValue(ActionMode.INIT, 2.0);

                this.Values[(int)IDXMondata.GuideMinTemp + i].SetValue(ActionMode.INIT, v * 8 - 0.3);
                this.Values[(int)IDXMondata.GuideMidTemp + i].SetValue(ActionMode.INIT, v * 8 + 0.0);
                this.Values[(int)IDXMondata.GuideMaxTemp + i].SetValue(ActionMode.INIT, v * 8 + 0.3);
                }
            }

        /// <summary>
        /// Same tick structure as IncTimeChgCC plus a constant-voltage phase: once v exceeds
        /// KiCVVolt, v is held there and the current decays by 1% per tick until the CV-time or
        /// taper-current limit stops the run. No temperature or guide slots are written.
        /// </summary>
        public void IncTimeChgCCCV(double dCapa, ProfileChgCCCV profileChgCCCV, B3kResult chgResult) {
            double dI;
            if (profileChgCCCV == null) { return; }

            if (MonStataus.StandardState != (int)CdState.STS_CHARGE_END) {
                this.Values[_ElapsedTime].SetValue(ActionMode.INDIRECT, 1);
                }

            int te;
            double v;
            te = this.Values[_ElapsedTime].ToInt32();
            v = this.Values[_Voltage].ToDouble();

            switch (MonStataus.StandardState) {
            case (int)CdState.STS_CHARGE:
                if (te > profileChgCCCV.GetTimeSec() * 10) {
                    chgResult.CutCurrent = this.Current;
                    MonStataus.StandardState = (int)CdState.STS_CHARGE_REST;
                    this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                    chgResult.FinishedBy = "2";
                    chgResult.ElapsedTime = this.ElapsedTime;
                    chgResult.Capacity = this.Ah;
                    }

                // No enable flag is checked for the CV voltage. Current goes 10 → 9.9 → 9.801, and
                // v is clamped before the rise below is added, so the stored voltage ends slightly
                // above KiCVVolt and the next tick clamps it again.
                if (v > profileChgCCCV.KiCVVolt.ToDouble()) {
                    v = profileChgCCCV.KiCVVolt.ToDouble();
                    dI = this.Values[_Current].ToDouble();
                    dI = dI * 0.99;
                    this.Values[_Current].SetValue(ActionMode.INIT, dI);
                    ++this.iCVTime;

                    // KiCVTime is compared with a raw tick count, without the ×10 used for the
                    // time limit; iCVTime is not cleared here, so it carries into later runs on
                    // the same object.
                    if (this.iCVTime > profileChgCCCV.KiCVTime.ToInt32()) {
                        MonStataus.StandardState = (int)CdState.STS_CHARGE_REST;
                        this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                        chgResult.FinishedBy = "3";
                        chgResult.ElapsedTime = this.ElapsedTime;
                        chgResult.Capacity = this.Ah;
                        }

                    // Taper stop: iItTime counts CV-phase ticks whose decayed current is below
                    // KiITCurr. Since this check follows the CV-time check, "4" is what remains
                    // when both trip on one tick.
                    if (dI < profileChgCCCV.KiITCurr.ToDouble()) {
                        ++this.iItTime;
                        if (this.iItTime > profileChgCCCV.KiITTime.ToInt32()) {
                            MonStataus.StandardState = (int)CdState.STS_CHARGE_REST;
                            this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                            chgResult.FinishedBy = "4";
                            chgResult.ElapsedTime = this.ElapsedTime;
                            chgResult.Capacity = this.Ah;
                            }
                        }
                    }

                this.Values[_Current].Pol = false;
                break;

            case (int)CdState.STS_CHARGE_REST:
                this.iRestTime += 10;
                if (this.iRestTime > profileChgCCCV.GetRestTimeSec() * 10) {
                    MonStataus.StandardState = (int)CdState.STS_CHARGE_END;
                    this.iRestTime = 0;
                    }
                break;
            case (int)CdState.STS_CHARGE_END:
                break;
            case (int)CdState.STS_STANDBY:
                break;
            }

            dI = this.Values[_Current].ToDouble();
            //ah = i *  100 ms
            double ah;
            ah = dI / 360;

            this.Values[_Ah].SetValue(ActionMode.INDIRECT, ah);
            v += dI / (360 * dCapa);

            this.Values[_Voltage].SetValue(ActionMode.INIT, v);
            this.Values[_Wh].SetValue(ActionMode.INIT, v * dI);
            }

        /// <summary>
        /// Discharge tick. Unlike the charge methods, elapsed time always advances, even after
        /// STS_DISCHG_END, and any state not listed is switched to STS_DISCHG, which starts the run
        /// on the first call. It stops on time ("2") or on voltage below KiCutVolt ("1"), and it
        /// records no CutCurrent.
        /// </summary>
        public void IncTimeDisCC(double dCapa, ProfileDisCC profileDisCC, B3kResult disResult) {
            double dI;

            if (profileDisCC == null) { return; }

            this.Values[_ElapsedTime].SetValue(ActionMode.INDIRECT, 1);

            int te;
            double v;
            te = this.Values[_ElapsedTime].ToInt32();
            v = this.Values[_Voltage].ToDouble();

            switch (MonStataus.StandardState) {
            case (int)CdState.STS_DISCHG:
                if (te > profileDisCC.GetTimeSec() * 10) {
                    MonStataus.StandardState = (int)CdState.STS_DISCHG_REST;
                    this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                    disResult.FinishedBy = "2";
                    disResult.ElapsedTime = this.ElapsedTime;
                    disResult.Capacity = this.Ah;
                    }

                if (v < profileDisCC.KiCutVolt.ToDouble()) {
                    MonStataus.StandardState = (int)CdState.STS_DISCHG_REST;
                    this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                    disResult.FinishedBy = "1";
                    disResult.ElapsedTime = this.ElapsedTime;
                    disResult.Capacity = this.Ah;
                    }

                // During discharge both the current and Ah slots get Pol = true, whereas the
                // charge methods set only the current slot to false.
                this.Values[_Current].Pol = true;
                this.Values[_Ah].Pol = true;
                break;

            case (int)CdState.STS_DISCHG_REST:
                this.iRestTime += 10;
                if (this.iRestTime > profileDisCC.GetRestTimeSec() * 10) {
                    MonStataus.StandardState = (int)CdState.STS_DISCHG_END;
                    this.iRestTime = 0;
                    }
                break;

            case (int)CdState.STS_DISCHG_END:
                break;

            default:
                MonStataus.StandardState = (int)CdState.STS_DISCHG;
                break;
            }

            dI = this.Values[_Current].ToDouble();
            //ah = i *  100 ms
            double ah;
            ah = dI / 360;

            this.Values[_Ah].SetValue(ActionMode.INDIRECT, ah);
            v += dI / (360 * dCapa);

            this.Values[_Voltage].SetValue(ActionMode.INIT, v);
            this.Values[_Wh].SetValue(ActionMode.INIT, v * dI);
            }

        /// <summary>
        /// Plays the profile's steps in order, taking each tick's current from the active step's
        /// kiValue. The run stops on total time ("2") or on voltage above PatternMaxVolt when that
        /// limit is enabled ("1"), then rests and moves to STS_CHARGE_END.
        /// </summary>
        public void IncTimePattern(double dCapa, ProfilePattern profileDisCC, B3kResult disResult) {
            double dI;

            if (profileDisCC == null) { return; }
            int te;
            //プロファイルを分断して実行する
            Step a = profileDisCC.GetStep(step_cnt);
            // When step_cnt runs past the last step, playback wraps to step 0. A profile with no
            // steps leaves a null after the wrap, and a.KiTime then throws NullReferenceException.
            if (a == null) {
                step_cnt = 0;
                a = profileDisCC.GetStep(step_cnt);
                step_time = 0;
                }
            this.Values[_ElapsedTime].SetValue(ActionMode.INDIRECT, 1);
            te = this.Values[_ElapsedTime].ToInt32();

            // A step lasts KiTime / 100 + 1 ticks: KiTime = 1000 gives 10, so step_cnt moves on
            // when step_time reaches 11. Integer division makes any KiTime under 100 last one
            // tick.
            step_time++;
            if (step_time > a.KiTime.ToInt32() / 100) {
                step_cnt++;
                step_time = 0;
                }

            int i_tim = profileDisCC.GetTimeSec();

            double v;
            v = this.Values[_Voltage].ToDouble();

            switch (MonStataus.StandardState) {
            case (int)CdState.STS_PATTERN:
                if (te > profileDisCC.GetTimeSec() * 10) {
                    disResult.CutCurrent = this.Current;
                    MonStataus.StandardState = (int)CdState.STS_PATTERN_REST;
                    this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                    disResult.FinishedBy = "2";
                    disResult.ElapsedTime = ElapsedTime;
                    disResult.Capacity = this.Ah;
                    }

                // The parse is the first operand of &&, so it runs on every STS_PATTERN tick
                // whether or not the limit is enabled; double.Parse throws on text it cannot read.
                if (v > double.Parse(profileDisCC.PatternMaxVolt) &&
                    profileDisCC.EnablePatternMaxVolt) {
                    disResult.CutCurrent = this.Current;
                    MonStataus.StandardState = (int)CdState.STS_PATTERN_REST;
                    this.Values[_Current].SetValue(ActionMode.INIT, 0.0);
                    disResult.FinishedBy = "1";
                    disResult.ElapsedTime = ElapsedTime;
                    disResult.Capacity = Ah;
                    }

                this.Values[_Current].Pol = false;
                break;

            // Leaving pattern rest sets STS_CHARGE_END, and later calls then fall through with no
            // state change.
            case (int)CdState.STS_PATTERN_REST:
                this.iRestTime += 10;
                if (this.iRestTime > profileDisCC.GetRestTimeSec() * 10) {
                    MonStataus.StandardState = (int)CdState.STS_CHARGE_END;
                    this.iRestTime = 0;
                    }
                break;
            case (int)CdState.STS_CHARGE_END:
                break;
            }

            // The current is rewritten every tick from the active step and forced to 0 in any
            // state other than STS_PATTERN, including the tick on which a limit stopped the run.
            this.Values[_Current].Pol = false;
            dI = a.kiValue.ToDouble();
            if (MonStataus.StandardState != (int)CdState.STS_PATTERN) {
                dI = 0.0f;
                }

            this.Values[_Current].SetValue(ActionMode.INIT, dI);

            //ah = i *  100 ms
            double ah;
            ah = dI / 360;

            this.Values[_Ah].SetValue(ActionMode.INDIRECT, ah);
            v += dI / (360 * dCapa);

            this.Values[_Voltage].SetValue(ActionMode.INIT, v);
            this.Values[_Wh].SetValue(ActionMode.INIT, v * dI);
            }

        /// <summary>
        /// Calls DebugPrint on each slot; a null slot, or Values being null after Dispose, throws
        /// NullReferenceException.
        /// </summary>
        public void debugPrint() {
            for (int i = 0; i < Values.Length; i++) {
                this.Values[i].DebugPrint();
                }
            }

        /// <summary>
        /// Empty in the base class; being virtual lets a subclass act on pol.
        /// </summary>
        public virtual void SetCurrPol(bool pol) {
        }
    }
}
