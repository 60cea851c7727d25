/*
 * Central service behind the graph viewer: it owns the settings, a canvas and a wave manager for
 * each of the profile, Iv and life tabs, the open project and the current cycle index, and it
 * sends every state change as a CGVEvent to its observers in the order they were added. Start must
 * run first, because it builds the settings, canvases and managers that the other methods read.
 * Slow jobs go to IWorker objects through DoWork, which pumps UI messages until the worker
 * completes and returns its error text, with an empty string meaning success. Profile and overlap
 * selections are not applied at once: they record a pending EUpdateEvent and restart a one-second
 * countdown, and after three ticks UpdateGraphPane sends the matching events. Before loading more
 * data, navigation and overlap methods estimate memory from the managed heap size, in some cases
 * plus result file sizes, and refuse once the total reaches 1 GiB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using MelmeVo;

using ResultModel;

using ConditionModel;

using dao;

using PfxControl;
using static PfxControl.GridViewer;

using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc.Iv;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc.Settings;
using BxGraphViewer2.Svc.WaveManager;
using BxGraphViewer2.Svc.Worker;

namespace BxGraphViewer2.Svc
{
    public class CGVSvc : IGVSubject
    {
        /// <summary>
        /// Which deferred update UpdateGraphPane performs when the countdown ends. UpdateOverlap,
        /// UpdateIvOverlap, UpdateLifeOverlap and ChangeCurrentProfile set it before they kick the
        /// timer, and UpdateGraphPane sets it back to None.
        /// </summary>
        private enum EUpdateEvent
        {
            None                = 0,
            SelectProfile       = 1,
            SelectProfileOverlap= 2,
            SelectIvOverlap     = 3,
            SelectLifeOverlap   = 4,
        }

        public static int OverlapLimit = 100000;
        /// <summary>
        /// Multiplier applied to result file sizes when estimating the memory a load needs. For
        /// example, files of 100 MiB and 150 MiB count as (100 + 150) × 3 = 750 MiB. Because it is
        /// public static, a change affects every later check.
        /// </summary>
        public static long BPCG3OpenFileSizeRate = 3;

        /// <summary>
        /// Observers kept in registration order. NotifyObservers calls them synchronously on the
        /// caller's thread, and nothing in this class removes one.
        /// </summary>
        private List<IGVObserver> _Observers = new List<IGVObserver>();
        private CGVSettings _Settings;
        private EGraphPaneTabType _CurrentProfilePaneTab;
        private Dictionary<EGraphPaneTabType, IWaveManager> _ManagerList;
        private Dictionary<EGraphPaneTabType, CCanvas> _CanvasList;
        private CIvPoint _IvPoint;
        private LifeData _CurrentProject;
        /// <summary>
        /// Index into the project's MapSeqNo, MapProfNo, MapRepeatNo and MapType lists and into its
        /// result files. Memory checks and GetCurrentResultData2 also use the entry after it, and
        /// Close sets it to -1.
        /// </summary>
        private int _CycleNo;
        /// <summary>
        /// Sized by CreateProfileList. In this class only its length is used, as the upper bound
        /// for cycle indexes; the result files themselves come from _CurrentProject.
        /// </summary>
        private B3kResultFile[] _ProfileList;
        private bool _Multiple;
        private DBEngine _DbE;
        private CThumbnail _Thumbnail;
        /// <summary>
        /// Countdown timer with a 1000 ms interval. Start attaches the Elapsed handler, and
        /// KickUpdateGraphPane starts the timer.
        /// </summary>
        private System.Timers.Timer _UpdateTimer = new System.Timers.Timer( 1000 );
        /// <summary>
        /// Ticks counted since the last kick. Reaching _UpdateTimerMax, which is three ticks or
        /// about three seconds, applies the pending update.
        /// </summary>
        private int _UpdateTimerCnt;
        private int _UpdateTimerMax = 3;
        private EUpdateEvent _UpdateEvent;
        /// <summary>
        /// The worker most recently started through DoWork. It is kept after it finishes and is
        /// exposed by Worker.
        /// </summary>
        private IWorker _Worker;
        /// <summary>
        /// UI synchronization context captured in KickUpdateGraphPane. The timer handler uses it to
        /// get back onto the UI thread.
        /// </summary>
        private SynchronizationContext _UiContext;

        /// <summary>
        /// Progress state that observers read on UpdateMainProgress events. _MemoryUsed is the
        /// managed heap size read right after a forced collection.
        /// </summary>
        private long _MemoryUsed;
        private int _DrawProgressMin;
        private int _DrawProgressMax;
        private int _DrawProgressValue;

        public String MainStatus { get { return _MainStatus; } }
        public long MemoryUsed { get { return _MemoryUsed; } }
        public int DrawProgressMin { get { return _DrawProgressMin; } }
        public int DrawProgressMax { get { return _DrawProgressMax; } }
        public int DrawProgressValue { get { return _DrawProgressValue; } }
        public CGVSettings Settings { get { return _Settings; } }

        public EGraphPaneTabType CurrentProfilePaneTabType
        {
            get { return _CurrentProfilePaneTab; }
            set
            {
                // Assigning the tab that is already selected sends nothing; only an actual change
                // sends ChangeTab.
                if( _CurrentProfilePaneTab != value)
                {
                    _CurrentProfilePaneTab = value;
                    this.NotifyObservers( new CGVEvent( GVEventCode.ChangeTab ) );
                }
            }
        }
        public Dictionary<EGraphPaneTabType, IWaveManager> ManagerList
        {
            get { return _ManagerList; }
        }
        public Dictionary<EGraphPaneTabType, CCanvas> CanvasList
        {
            get { return _CanvasList; }
        }
        public bool Multiple
        {
            get { return _Multiple; }
        }
        public CIvPoint IvPoint
        {
            get { return _IvPoint; }
        }

        public LifeData CurrentProject 
        {
            get { return _CurrentProject; }
            set { _CurrentProject = value; }
        }
        public int CycleNo
        {
            get { return _CycleNo; }
            set { _CycleNo = value; }
        }
        public int LifeCountMax
        {
            get
            {
                // No profile list exists before CreateProfileList or after Close, so the count is
                // 0 then.
                if( null == _ProfileList )
                {
                    return 0;
                }
                else
                {
                    return _ProfileList.Length;
                }
            }
        }
        /// <summary>
        /// These three lookups index the project's maps with _CycleNo. With no project open they
        /// return -1 instead.
        /// </summary>
        public int CurrentSeqNo
        {
            get
            {
                if( null != _CurrentProject )
                {
                    return _CurrentProject.MapSeqNo[ _CycleNo ];
                }
                return -1;
            }
        }
        public int CurrentProfNo
        {
            get
            {
                if( null != _CurrentProject )
                {
                    return _CurrentProject.MapProfNo[ _CycleNo ];
                }
                return -1;
            }
        }
        public int CurrentRepeatNo
        {
            get
            {
                if( null != _CurrentProject )
                {
                    return _CurrentProject.MapRepeatNo[ _CycleNo ];
                }
                return -1;
            }
        }

        public CThumbnail Thumbnail { get { return _Thumbnail; } }
        public DBEngine DbE { get { return _DbE; } }

        public IWorker Worker { get { return _Worker; } }

        /// <summary>
        /// Logs the event code, then calls each observer's OnEvent in registration order. Each
        /// observer's handling finishes before the next one is called and before this method
        /// returns.
        /// </summary>
        public void NotifyObservers( CGVEvent gvEvent )
        {
            Program.Logger.Debug("gvEvent=" + gvEvent.Code.ToString());

            foreach( IGVObserver obs in _Observers )
            {
                obs.OnEvent( gvEvent );
            }
        }

        /// <summary>
        /// The list keeps duplicates, so an observer added twice receives each event twice.
        /// </summary>
        public void AddObserver( IGVObserver gvObs )
        {
            _Observers.Add( gvObs );
        }

        /// <summary>
        /// Disposes the open project, if any. Close sets _CurrentProject to null, and that case
        /// does nothing here.
        /// </summary>
        public void Dispose()
        {
            if( null != _CurrentProject )
            {
                _CurrentProject.Dispose();
            }
        }

        /// <summary>
        /// Builds the state every other method reads, so it runs before them. Settings are loaded
        /// from a fixed file under the user's application data folder. The profile, Iv and life
        /// tabs each get a canvas and a wave manager built from the shared GraphCommon settings,
        /// and the tab selection starts at ProfileTab without sending ChangeTab.
        /// </summary>
        public void Start()
        {
            _Settings      = CGVSettings.Load( System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Dorvatix\\SD007-BPC_V2\\GVSettings.xml");
            _DbE           = new DBEngineClass(); 

            _CurrentProfilePaneTab = EGraphPaneTabType.ProfileTab;

            _CanvasList    = new Dictionary<EGraphPaneTabType, CCanvas>();
            _CanvasList.Add( EGraphPaneTabType.ProfileTab, _Settings.GraphSettings.GraphCommon.CreateCanvas( true  ) );
            _CanvasList.Add( EGraphPaneTabType.IvTab     , _Settings.GraphSettings.GraphCommon.CreateCanvas( false ) );
            _CanvasList.Add( EGraphPaneTabType.LifeTab   , _Settings.GraphSettings.GraphCommon.CreateCanvas( false ) );
            // All three canvases report drawing progress into the same shared fields through the
            // axis_ handlers, so progress from one tab replaces whatever another tab showed.
            foreach( CCanvas cvs in _CanvasList.Values )
            {
                cvs.InitDrawProgress   += new DInitDrawProgress  (axis_InitDrawProgress);
                cvs.UpdateDrawProgress += new DUpdateDrawProgress(axis_UpdateDrawProgress);
                cvs.EndDrawProgress    += new DEndDrawProgress   (axis_EndDrawProgress);
            }

            _ManagerList   = new Dictionary<EGraphPaneTabType, IWaveManager>();
            _ManagerList.Add( EGraphPaneTabType.ProfileTab, new CWaveManager    ( _Settings.GraphSettings.GraphCommon ) );
            _ManagerList.Add( EGraphPaneTabType.IvTab     , new CWaveManagerIv  ( _Settings.GraphSettings.GraphCommon ) );
            _ManagerList.Add( EGraphPaneTabType.LifeTab   , new CWaveManagerLife( _Settings.GraphSettings.GraphCommon ) );

            _IvPoint       = new CIvPoint();

            _Thumbnail     = new CThumbnail( this,  new Size(100, 50), new Size(50, 50) );

            // The timer starts stopped; only KickUpdateGraphPane starts it.
            _UpdateTimer.Stop();
            _UpdateTimer.Enabled  = false;
            _UpdateTimer.Elapsed += new ElapsedEventHandler(m_UpdateTimer_Elapsed);
        }

        public void End()
        {
            // Exit goes to observers first, and then the current settings are written to
            // Settings.FileName.
            NotifyObservers( new CGVEvent( GVEventCode.Exit ) );
            CGVSettings.Save( Settings.FileName, Settings );
        }

        /// <summary>
        /// Fires on a thread-pool thread because this is a System.Timers.Timer, and each tick is
        /// passed to the UI context seen by KickUpdateGraphPane. Each tick counts
        /// down, and on the third tick the timer stops and the pending update is applied. Settings
        /// for a selection made within that window are replaced by later ones.
        /// </summary>
        protected void m_UpdateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // When a tick arrives on a thread with no synchronization context and a UI context has
            // been captured, the handler posts itself to that context and returns. The posted call
            // sees a context and falls through. If no context was ever captured, the tick is
            // handled on the timer's thread.
            if( null != _UiContext && null == SynchronizationContext.Current )
            {
                _UiContext.Post( delegate( object state ) { m_UpdateTimer_Elapsed( sender, e ); }, null );
                return;
            }
            // Drops ticks that were already queued or posted when the countdown stopped, so a late
            // tick does not apply the update a second time.
            if( !_UpdateTimer.Enabled )
            {
                return;
            }
            // Worked example: the kick shows 3. The first tick makes the count 1 and shows 2, the
            // second shows 1, and the third reaches 3, stops the timer, resets the status to
            // waiting and runs UpdateGraphPane.
            _UpdateTimerCnt++;
            if( _UpdateTimerCnt >= _UpdateTimerMax)
            {
                _UpdateTimer.Stop();
                _UpdateTimer.Enabled = false;

                axis_EndDrawProgress();
                UpdateGraphPane();
            }
            else
            {
                UpdateMainProgress( (String.Format( msgtxt.STR_UPDATE_COUNT_DOWN, _UpdateTimerMax - _UpdateTimerCnt) ), 0, _UpdateTimerMax, _UpdateTimerCnt );
            }
        }

        public void KickUpdateGraphPane()
        {
            // Keeps the earlier context when the kick comes from a thread without one, so the
            // timer handler can still post back to the UI thread.
            _UiContext = SynchronizationContext.Current ?? _UiContext;
            // Resetting the count restarts the countdown, so repeated selections keep putting off
            // the update until three ticks pass with no new kick.
            _UpdateTimerCnt  = 0;
            _UpdateTimer.AutoReset = true;

            UpdateMainProgress( (String.Format( msgtxt.STR_UPDATE_COUNT_DOWN, _UpdateTimerMax - _UpdateTimerCnt) ), 0, _UpdateTimerMax, _UpdateTimerCnt );

            _UpdateTimer.Start();
            _UpdateTimer.Enabled  = true;
        }

        /// <summary>
        /// Dispatches the deferred update. Every path resets _UpdateEvent to None, so one kick runs
        /// the update once.
        /// </summary>
        protected void UpdateGraphPane()
        {
            // None matches no case label, so a tick after a declined load, or with nothing
            // pending, does nothing.
            switch( _UpdateEvent)
            {
                case EUpdateEvent.SelectIvOverlap:
                    this.NotifyObservers( new CGVEvent( GVEventCode.ChangeIvOverlap ) );
                    this.NotifyObservers( new CGVEvent( GVEventCode.ChangeIvOverlapAfter ) );
                    _UpdateEvent = EUpdateEvent.None;
                    break;
                case EUpdateEvent.SelectLifeOverlap:
                    this.NotifyObservers( new CGVEvent( GVEventCode.ChangeLifeOverlap ) );
                    this.NotifyObservers( new CGVEvent( GVEventCode.ChangeLifeOverlapAfter ) );
                    _UpdateEvent = EUpdateEvent.None;
                    break;
                case EUpdateEvent.SelectProfileOverlap:
                    this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlap ) );
                    this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlapAfter ) );
                    _UpdateEvent = EUpdateEvent.None;
                    break;
                case EUpdateEvent.SelectProfile:
                {
                    long opnTime = GetProfileOpenTime();
                    // StartDialogShow and EndDialogShow enclose this whole branch, whether or not
                    // a dialog is shown.
                    this.NotifyObservers( new CGVEvent( GVEventCode.StartDialogShow ) );
                    bool contFlg;
                    // Only a load estimated at one or more units prompts the user. Declining
                    // drops the pending load.
                    if( 0 < opnTime)
                    {
                        string msg = string.Format(ErrMsg.PROFILE_OPEN_WARNING, opnTime);
                        DialogResult dlgRslt = System.Windows.Forms.MessageBox.Show(msg, "", MessageBoxButtons.OKCancel);
                        if( DialogResult.OK == dlgRslt)
                        {
                            contFlg = true;
                        }
                        else
                        {
                            contFlg = false;
                            _UpdateEvent = EUpdateEvent.None;
                        }
                    }
                    else
                    {
                        contFlg = true;
                    }
                   
                    if( contFlg)
                    {
                        this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileBefore ) );
                        // Only managers flagged ProfileManager are handed to the worker, so the
                        // other tabs keep their data when the profile changes.
                        List<IWaveManager> mngList = new List<IWaveManager>();
                        foreach ( IWaveManager mng in _ManagerList.Values )
                        {
                            if( mng.ProfileManager )
                            {
                                mngList.Add( mng );
                            }
                        }
                        _Worker = new CWorkerChangeCurrentProfile( this, mngList );
                        String err = DoWork( _Worker );
                        // A worker error is shown, but ChangeProfile and ChangeProfileAfter still
                        // fire, so observers refresh with whatever the worker left behind.
                        if( "" != err)
                        {
                            System.Windows.Forms.MessageBox.Show( err );
                        }
                        this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfile ) );
                        this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileAfter ) );
                        _UpdateEvent = EUpdateEvent.None;
                    }
                    this.NotifyObservers( new CGVEvent( GVEventCode.EndDialogShow ) );
                    break;
                }
            }
        }

        #region Overlap
        /// <summary>
        /// Writes one line per non-current collection as UTF-8 and replaces any existing file. An
        /// empty list, or one holding only the current collection, writes an empty file. Failures
        /// are logged and shown, not rethrown.
        /// </summary>
        public void SaveOverlap( string fileName, List<IWaveDataCollection> list)
        {
            string txt = GetOverlapInfo( list );
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter( fileName, false, Encoding.UTF8);
                sw.Write(txt);
            }
            catch( Exception ex)
            {
                Program.Logger.Error(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                if( null != sw)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads the whole file as UTF-8 and passes it to SetOverlapInfo for the profile-tab
        /// manager of Program.Svc. Any exception, whether from reading or from adding the overlaps,
        /// is logged and shown to the user.
        /// </summary>
        public void LoadOverlap( string fileName)
        {
            string msg;
            StreamReader sw = null;
            try
            {
                sw = new StreamReader( fileName, Encoding.UTF8);
                msg = sw.ReadToEnd();
                SetOverlapInfo( Program.Svc.ManagerList[ EGraphPaneTabType.ProfileTab ] , msg );
            }
            catch( Exception ex)
            {
                Program.Logger.Error(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                if( null != sw)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// An empty list returns before any event is sent. Otherwise Before, the worker run and the
        /// Overlap/After pair follow in that order, and the pair is sent even if the worker
        /// reported an error.
        /// </summary>
        public void CreateOverlap( List<int> cycleList)
        {
            if( 0 == cycleList.Count )
            {
                return;
            }

            this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlapBefore ) );

            _Worker = new CWorkerAddOverlap( this, this.ManagerList[ EGraphPaneTabType.ProfileTab ] , cycleList );
            String err = DoWork( _Worker );

            if( "" != err)
            {
                System.Windows.Forms.MessageBox.Show( err );
            }
            this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlap ) );
            this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlapAfter ) );
        }

        /// <summary>
        /// Memory is estimated from the on-disk sizes of the current collection's profile and
        /// next-profile files, times BPCG3OpenFileSizeRate. If the heap plus that estimate stays
        /// under 1 GiB, the current collection's OverlapInfo is added as an overlap.
        /// </summary>
        public void AddOverlap()
        {
            IWaveManager mng = Program.Svc.ManagerList[ EGraphPaneTabType.ProfileTab ];
            if( ChkNowMemoryAndAddMemory( mng.Current.OverlapInfo) )
            {
                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlapBefore ) );
                mng.AddOverlap( mng.Current.OverlapInfo );
                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlap ) );
                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlapAfter ) );
            }
            else
            {
                System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING );
            }
        }

        /// <summary>
        /// Events are sent even for an empty list, so observers always see a Before, Overlap, After
        /// sequence.
        /// </summary>
        public void RemoveOverlap( List<IWaveDataCollection> list )
        {
            IWaveManager mng = null;

            this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlapBefore ) );
            mng = Program.Svc.ManagerList[ EGraphPaneTabType.ProfileTab ];

            foreach ( IWaveDataCollection wdc in list )
            {
                mng.RemoveOverlap( wdc );
            }
            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeProfileOverlap ) );
            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeProfileOverlapAfter ) );
        }

        /// <summary>
        /// Clipboard.SetText rejects an empty string, hence the check. Copying a list that holds
        /// only the current collection leaves the clipboard unchanged.
        /// </summary>
        public void CopyOverlap( List<IWaveDataCollection> list )
        {
            string msg = GetOverlapInfo( list );
            if( null != msg && "" != msg)
            {
                Clipboard.SetText(msg);
            }
        }

        /// <summary>
        /// Skips the current collection and ends every line with a newline. For three collections,
        /// one of them current, the result is two lines plus a trailing newline, and that trailing
        /// newline leaves an empty last element when SetOverlapInfo splits the text.
        /// </summary>
        private string GetOverlapInfo( List<IWaveDataCollection> list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (IWaveDataCollection wdc in list)
            {
                if (!wdc.IsCurrent)
                {
                    sb.Append(wdc.OverlapInfo.GetClipbordText() + "\n");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Null or empty text returns without sending any event. The text is split on newline
        /// characters only, so text with CR-LF line ends reaches CWorkerAddOneOverlap with a
        /// carriage return at the end of each line. The Overlap/After pair is sent even when the
        /// worker reports an error.
        /// </summary>
        private void SetOverlapInfo( IWaveManager mng, string text)
        {
            if( null != text && "" != text)
            {
                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlapBefore ) );
                string[] lines = text.Split( new char[] {'\n'} );
                if(( null != lines) && ( 0 < lines.Length))
                {
                    _Worker = new CWorkerAddOneOverlap( mng, lines );
                    string err = DoWork( _Worker );
                    if( "" != err)
                    {
                        System.Windows.Forms.MessageBox.Show( err );
                    }
                }
                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlap ) );
                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeProfileOverlapAfter ) );
            }
        }

        /// <summary>
        /// Runs a worker while keeping the UI responsive. After StartSlowProcessing it spins on
        /// IsCompleted while Application.DoEvents processes queued window messages, so user input
        /// and other handlers can run in between. The error text is read before Stop, and callers
        /// treat an empty string as success.
        /// </summary>
        private string DoWork( IWorker worker)
        {
            this.NotifyObservers( new CGVEvent( GVEventCode.StartSlowProcessing ) );
            worker.Start();
            while( !worker.IsCompleted)
            {
                Application.DoEvents();
            }
            string ret = worker.ErrMsg;
            worker.Stop();
            this.NotifyObservers( new CGVEvent( GVEventCode.EndSlowProcessing ) );

            return ret;
        }

        /// <summary>
        /// With no text on the clipboard, GetText returns an empty string, and SetOverlapInfo then
        /// does nothing.
        /// </summary>
        public void PasteOverlap()
        {
            SetOverlapInfo(Program.Svc.ManagerList[ EGraphPaneTabType.ProfileTab ] , Clipboard.GetText());
        }

        public void UpdateOverlap()
        {
            // SelectProfileOverlap is sent at once; the ChangeProfileOverlap pair follows only
            // when the countdown ends. UpdateIvOverlap and UpdateLifeOverlap follow the same
            // pattern.
            this.NotifyObservers( new CGVEvent( GVEventCode.SelectProfileOverlap ) );
            _UpdateEvent = EUpdateEvent.SelectProfileOverlap;
            KickUpdateGraphPane();
        }
        #endregion

        #region Iv
        /// <summary>
        /// Replaces the Iv tab's current collection with the wave data built from _IvPoint under
        /// the given name, then sends ChangeIv. Existing Iv overlaps are left unchanged.
        /// </summary>
        public void SetIv( string name)
        {
            List<IWaveData> wdList = _IvPoint.GetWaveDataIv();
            _ManagerList[ EGraphPaneTabType.IvTab ].SetCurrent( name, wdList );

            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeIv ) );
        }

        /// <summary>
        /// Only the present heap size is checked, with no added estimate. Under 1 GiB, the current
        /// collection is cloned, flagged as not current and added as an overlap, so the overlap and
        /// the current collection are separate objects.
        /// </summary>
        public void AddIvOverlap()
        {
            IWaveManager mng = null;
            IWaveDataCollection wdc = null;

            if( ChkNowMemory() )
            {
                this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeIvOverlapBefore ) );
                mng = Program.Svc.ManagerList[ EGraphPaneTabType.IvTab ];
                wdc = (IWaveDataCollection)mng.Current.Clone();
                wdc.IsCurrent = false;

                mng.AddOverlap( wdc );

                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeIvOverlap ) );
                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeIvOverlapAfter ) );
            }
            else
            {
                System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING);
            }
        }

        public void RemoveIvOverlap( List<IWaveDataCollection> list )
        {
            IWaveManager mng = null;

            // Same event order as RemoveOverlap, applied to the Iv tab's manager.
            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeIvOverlapBefore ) );
            mng = Program.Svc.ManagerList[ EGraphPaneTabType.IvTab ];

            foreach ( IWaveDataCollection wdc in list )
            {
                mng.RemoveOverlap( wdc );
            }
            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeIvOverlap ) );
            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeIvOverlapAfter ) );
        }

        public void UpdateIvOverlap()
        {
            this.NotifyObservers(  new CGVEvent( GVEventCode.SelectIvOverlap ) );
            _UpdateEvent = EUpdateEvent.SelectIvOverlap;
            KickUpdateGraphPane();
        }
        #endregion

        #region life
        /// <summary>
        /// Queries the open project with sql for the columns of LifeAxisList and makes them the
        /// life tab's current collection, using the configured capacity units. Every overlap is
        /// then rebased: each of its items gets the current collection's entry at baseCycle as
        /// BaseData, and the overlap recomputes. baseCycle must be a valid index into the new
        /// current collection's AllWaveData.
        /// </summary>
        public void SetLife( string name, string sql, int baseCycle )
        {
            List<DBColumn> list = GetLifeData( _CurrentProject, sql, _Settings.GraphSettings.LifeAxisList );
            IWaveManager mng = this._ManagerList[ EGraphPaneTabType.LifeTab ];
            mng.SetCurrent( _CurrentProject.Pfx, name, Path.GetFileName(_CurrentProject.BpclFilePath), list, _Settings.GraphSettings.GraphCommon.CapacityUnitVolume, _Settings.GraphSettings.GraphCommon.CapacityUnitMass, baseCycle );

            IWaveData wd = mng.Current.AllWaveData[baseCycle];
            foreach( IWaveDataCollection wdc in mng.OverlapCollections )
            {
                foreach( IWaveData item in wdc.AllWaveData )
                {
                    item.BaseData = wd;
                }
                wdc.UpdateWaveData();
            }

            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeLife ) );
        }

        /// <summary>
        /// Same rebasing as the other overload, but it takes the project, volume and mass as
        /// arguments instead of using _CurrentProject and the capacity units from settings.
        /// </summary>
        public void SetLife( string name, LifeData life, string sql, float volume, float mass, int baseCycle )
        {
            List<DBColumn> list = GetLifeData( life, sql, _Settings.GraphSettings.LifeAxisList );
            IWaveManager mng = this._ManagerList[ EGraphPaneTabType.LifeTab ];
            mng.SetCurrent( life.Pfx, name, Path.GetFileName(life.BpclFilePath), list, volume, mass, baseCycle );

            IWaveData wd = mng.Current.AllWaveData[baseCycle];
            foreach( IWaveDataCollection wdc in mng.OverlapCollections )
            {
                foreach( IWaveData item in wdc.AllWaveData )
                {
                    item.BaseData = wd;
                }

                wdc.UpdateWaveData();
            }

            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeLife ) );
        }

        /// <summary>
        /// X-axis columns come first, then the Y-axis ones, and GetLifeRecList fills them from the
        /// query. If it throws, the error is only logged, and the same list is returned in whatever
        /// state the failed call left it.
        /// </summary>
        private List<DBColumn> GetLifeData( LifeData life, string sql, CAxisList axisList )
        {
            List<DBColumn> list = new List<DBColumn>();

            foreach( IAxisX axX in axisList.XValues )
            {
                list.Add( axX.CreateDBColumn() );
            }
            foreach( IAxisY axY in axisList.YValues )
            {
                // The none axis has no database column. A null column is also skipped, so the list
                // holds only columns the query can fill.
                if( EAxisType.Y_None != axY.AxisType )
                {
                    DBColumn col = axY.CreateDBColumn();
                    if( null != col)
                    {
                        list.Add( col );
                    }
                }
            }

            try
            {
                life.DBProfileData.GetLifeRecList( sql, list );
            }
            catch( Exception ex)
            {
                Program.Logger.Error( ex );
            }
            return list;
        }

        public void AddLifeOverlap()
        {
            IWaveManager mng = null;
            IWaveDataCollection wdc = null;

            // Same steps as AddIvOverlap, on the life tab. A later SetLife rebases this overlap
            // together with the others.
            if( ChkNowMemory() )
            {
                this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeLifeOverlapBefore ) );
                mng = Program.Svc.ManagerList[ EGraphPaneTabType.LifeTab ];
                wdc = (IWaveDataCollection)mng.Current.Clone();
                wdc.IsCurrent = false;

                mng.AddOverlap( wdc );

                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeLifeOverlap ) );
                this.NotifyObservers( new CGVEvent( GVEventCode.ChangeLifeOverlapAfter ) );
            }
            else
            {
                System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING);
            }
        }

        public void RemoveLifeOverlap( List<IWaveDataCollection> list )
        {
            IWaveManager mng = null;

            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeLifeOverlapBefore ) );
            mng = Program.Svc.ManagerList[ EGraphPaneTabType.LifeTab ];

            foreach ( IWaveDataCollection wdc in list )
            {
                mng.RemoveOverlap( wdc );
            }
            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeLifeOverlap ) );
            this.NotifyObservers(  new CGVEvent( GVEventCode.ChangeLifeOverlapAfter ) );
        }

        public void UpdateLifeOverlap()
        {
            // Sends SelectLifeOverlap at once; the ChangeLifeOverlap pair waits for the countdown.
            this.NotifyObservers(  new CGVEvent( GVEventCode.SelectLifeOverlap ) );
            _UpdateEvent = EUpdateEvent.SelectLifeOverlap;
            KickUpdateGraphPane();
        }
        #endregion
       
        /// <summary>
        /// Sums the sizes of the result files at both indexes, scales the sum by
        /// BPCG3OpenFileSizeRate and checks the heap plus that amount. An index at or past the end
        /// of the profile list counts as 0, so a check at the last entry adds only that entry's own
        /// file.
        /// </summary>
        public bool ChkNowMemoryAndAddMemory( int prof1, int prof2 )
        {
            long msize = 0;
            msize += GetResultFileSize( prof1 );
            msize += GetResultFileSize( prof2 );
            msize *= BPCG3OpenFileSizeRate;

            return ChkNowMemoryAndAddMemory( msize );
        }

        public static bool ChkNowMemory( )
        {
            
            // Integer division by 1 GiB turns the heap size into whole gibibytes, so any heap of 1
            // GiB or more fails: 900 MiB gives 0 and returns true, while 1.2 GiB gives 1 and
            // returns false. Passing false reads the size without forcing a collection.
            long f = System.GC.GetTotalMemory( false );
            
            f = f / ( 1024 * 1024 * 1024 );
            if( 0 < f)
            {
                return false;
            }
            return true;

        }
        public static bool ChkNowMemoryAndAddMemory( long addMem)
        {
            
            // Same threshold, with the estimate added first: 700 MiB in use plus 400 MiB requested
            // is 1100 MiB, which divides to 1 and returns false.
            long f = System.GC.GetTotalMemory( false );
            f += addMem;
            f = f / ( 1024 * 1024 * 1024 );
            if( 0 < f)
            {
                return false;
            }
           
            return true;

        }

        /// <summary>
        /// Uses the on-disk sizes of the overlap's profile and next-profile files. A file that does
        /// not exist, or a null path, for which File.Exists is false, adds nothing to the estimate.
        /// </summary>
        public static bool ChkNowMemoryAndAddMemory( COverlapInfo overlap )
        {
            FileInfo fi;
            long msize = 0;

            if( File.Exists( overlap.Profile ) )
            {
                fi = new FileInfo( overlap.Profile );
                fi.Refresh();
                msize += fi.Length;
            }
            
            if( File.Exists( overlap.NextProfile ) )
            {
                fi = new FileInfo( overlap.NextProfile );
                fi.Refresh();
                msize += fi.Length;
            }

            msize *= BPCG3OpenFileSizeRate;

            return ChkNowMemoryAndAddMemory( msize );
        }

        public void Init()
        {
            // Only sends Init; no state changes here.
            this.NotifyObservers( new CGVEvent( GVEventCode.Init ) );
        }


        public void Open( string fileName, TreeView treeSeq)
        {

            // A missing file is reported without starting a worker. Otherwise CWorkerOpen runs
            // through DoWork, and Open is sent only when it returns an empty string; on an error,
            // the message is logged and shown and no event is sent.
            if ( File.Exists( fileName ) )
            {
                _Worker = new CWorkerOpen( this, fileName, treeSeq );
                string ret = DoWork( _Worker );
                if( "" == ret)
                {
                    this.NotifyObservers( new CGVEvent( GVEventCode.Open ) );
                }
                else
                {
                    Program.Logger.Error( ret );
                    System.Windows.Forms.MessageBox.Show( ret, msgtxt.CANT_OPEN_THE_FILE, MessageBoxButtons.OK  );
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show( msgtxt.NOT_EXISTS_FILE, msgtxt.CANT_OPEN_THE_FILE );
            }
        }

        public void CreateProfileList( int max )
        {
            // Allocates max empty slots. The length is the bound that LifeCountMax, NextProfile
            // and the result lookups use for cycle indexes.
            _ProfileList = new B3kResultFile[max];
        }

        public void Close()
        {
            // CloseBefore goes out before anything is released. The project is disposed and the
            // list and cycle index are reset only if a project is open, but every manager is
            // re-initialised either way before Close is sent.
            this.NotifyObservers( new CGVEvent( GVEventCode.CloseBefore ) );

            if( null != _CurrentProject )
            {
                _CurrentProject.Dispose();
                _CurrentProject = null;

                _ProfileList = null;
                _CycleNo     = -1;
            }

            foreach ( IWaveManager mng in _ManagerList.Values )
            {
              mng.Init();
            }

            this.NotifyObservers( new CGVEvent( GVEventCode.Close ) );
        }

        public void PrintShortcut()
        {
            this.NotifyObservers( new CGVEvent( GVEventCode.PrintShortcut ) );
        }

        public void ChangeSettings( CGVSettings settings)
        {
            // Merges the new values into the current settings instead of swapping the object.
            // Every manager then recomputes its wave data before ChangeSettings is sent through
            // Program.Svc.
            _Settings.ThumbnailSettings.Merge( settings.ThumbnailSettings );
            _Settings.GraphSettings.Merge( settings.GraphSettings );

            foreach ( IWaveManager mng in _ManagerList.Values )
            {
                mng.UpdateWaveData();
            }

            Program.Svc.NotifyObservers( new CGVEvent( GVEventCode.ChangeSettings ) );
        }
        public void ChangeGraphSettings( CGraphSettings graphSettings)
        {
            // Like ChangeSettings, but only the graph settings are merged.
            _Settings.GraphSettings.Merge( graphSettings );

            foreach ( IWaveManager mng in _ManagerList.Values )
            {
                mng.UpdateWaveData();
            }

            Program.Svc.NotifyObservers( new CGVEvent(GVEventCode.ChangeGraphSettings ) );
        }

        public void ChangeThumbnailSettings( CThumbnailSettings settings)
        {
            // No wave data is recomputed for thumbnail changes; observers get
            // ChangeAllPaneSettings.
            _Settings.ThumbnailSettings.Merge( settings );
            Program.Svc.NotifyObservers( new CGVEvent(GVEventCode.ChangeAllPaneSettings ) );
        }

        public void ChangeMultiple( bool multiple )
        {
            _Multiple = multiple;
            // Only the profile-tab manager takes the flag; the Iv and life managers are left
            // unchanged.
            _ManagerList[ EGraphPaneTabType.ProfileTab ].Multiple = multiple;
            Program.Svc.NotifyObservers( new CGVEvent( GVEventCode.ChangeMultiple ) );
        }

        public void ChangeCurrentProfile( int currentNo, GVEventCode code )
        {
            // _CycleNo changes at once, so CurrentSeqNo and the other lookups report the new entry
            // immediately, while the profile data loads only when the countdown ends. The caller's
            // event code is sent after the timer is kicked.
            _CycleNo = currentNo;
            _UpdateEvent = EUpdateEvent.SelectProfile;
            KickUpdateGraphPane();
            this.NotifyObservers(  new CGVEvent( code ) );
        }

        /// <summary>
        /// Combined size of the current and next result files in whole MiB, divided by 25 with
        /// integer division. For example, 40 MiB plus 35 MiB gives 75, and 75 / 25 = 3, so
        /// UpdateGraphPane prompts; a 20 MiB total gives 0 and no prompt.
        /// </summary>
        protected long GetProfileOpenTime()
        {
            long ret = 0;
            ret += _CurrentProject.GetBPCG3FileSize( _CycleNo );
            ret += _CurrentProject.GetBPCG3FileSize( _CycleNo + 1 );

            ret /= 1048576;
            return (ret / 25);
        }

        /// <summary>
        /// Moves only within the profile list: with 10 entries, index 8 moves to 9, while index 9
        /// stays put and returns false. It changes _CycleNo only and does not start the deferred
        /// update. A failed memory check shows a message and leaves the index unchanged.
        /// </summary>
        public bool NextProfile()
        {
            bool r = false;
            
            int nextNo = _CycleNo;
            if (_ProfileList.Length - 1 > nextNo)
            {
                nextNo++;
                
                if( ChkNowMemoryAndAddMemory( nextNo, nextNo + 1 ) )
                {
                    _CycleNo = nextNo;
                    r = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING);
                }
            }

            return r;
        }
        
        public bool PrevProfile()
        {
            // Stops at index 0. The memory check covers the new index and the one after it, which
            // is the entry just left.
            bool r = false;
            int nextNo = _CycleNo;
            if (0 < nextNo)
            {
                nextNo--;
                
                if( ChkNowMemoryAndAddMemory( nextNo, nextNo + 1 ) )
                {
                    _CycleNo = nextNo;
                    r = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING);
                }
            }

            return r;
        }

        public bool NextRep()
        {
            int i;
            // Example: with MapSeqNo {0,0,0,1}, MapRepeatNo {0,1,2,0} and current index 0, index 0
            // fails the strict repeat test and index 1 matches, so _CycleNo becomes 1. An entry of
            // a different sequence is never chosen.
            int beforeSeq = CurrentSeqNo;
            int beforeRep = CurrentRepeatNo;

            bool r = false;

            // The loop stops at the first later entry of the same sequence with a higher repeat
            // number, so it runs one memory check and shows at most one dialog.
            for (i = _CycleNo; i < _CurrentProject.MapSeqNo.Count; i++)
            {
                if ( beforeRep < _CurrentProject.MapRepeatNo[i] && beforeSeq == _CurrentProject.MapSeqNo[i] )
                {
                    if( ChkNowMemoryAndAddMemory( i, i + 1 ) )
                    {
                        _CycleNo = i;
                        r = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING);
                    }
                    break;
                }
            }

            return r;
        }

        public bool PrevRep()
        {
            int i;
            // Mirrors NextRep going backwards. The current index never matches itself, because its
            // repeat number is not lower than its own.
            int beforeSeq = CurrentSeqNo;
            int beforeRep = CurrentRepeatNo;
            bool r = false;

            // The backward scan stops at the nearest matching entry with a lower repeat number.
            for (i = _CycleNo; 0 <= i; i--)
            {
                if (_CurrentProject.MapSeqNo[i] == beforeSeq && _CurrentProject.MapRepeatNo[i] < beforeRep )
                {
                    if( ChkNowMemoryAndAddMemory( i, i + 1 ) )
                    {
                        _CycleNo = i;
                        r = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING);
                    }
                    break;
                }
            }
            
            return r;
        }

        public bool NextSeq()
        {
            int i;
            // Example: with MapSeqNo {0,0,1,1} and current index 0, index 2 is the first entry
            // with a higher sequence number, so _CycleNo becomes 2.
            int beforeSeq = CurrentSeqNo;
            bool r = false;
            for (i = _CycleNo; i < _CurrentProject.MapSeqNo.Count; i++)
            {
                // The first later entry with a higher sequence number is the start of the next
                // sequence, and the loop stops there. The memory
                // estimate here does not apply BPCG3OpenFileSizeRate.
                if ( beforeSeq < _CurrentProject.MapSeqNo[i])
                {
                    long mem = 0;
                    mem += GetResultFileSize( i );
                    mem += GetResultFileSize( i + 1 );
                    if( ChkNowMemoryAndAddMemory( mem ) )
                    {
                        _CycleNo = i;
                        r = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING);
                    }
                    break;
                }
            }

            return r;
        }

        public bool PrevSeq()
        {
            int i;
            // Example: with MapSeqNo {0,0,1,1}, MapProfNo {0,1,0,1}, every MapRepeatNo 0 and
            // current index 3, indexes 3 and 2 are in sequence 1 and index 1 has profile 1, so
            // index 0 is chosen.
            int BeforeSeq = CurrentSeqNo;
            
            bool r = false;

            for (i = _CycleNo; 0 <= i; i--)
            {
                // Only entries with profile and repeat both 0 count as the start of a sequence.
                // The scan stops at the nearest such index before the current sequence.
                if (BeforeSeq > _CurrentProject.MapSeqNo[i] && 0 == _CurrentProject.MapProfNo[i] && 0 == _CurrentProject.MapRepeatNo[i])
                {
                    if( this.ChkNowMemoryAndAddMemory( i, i + 1 ) )
                    {
                        _CycleNo = i;
                        r = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show( ErrMsg.MEMORY_CAPACITY_MISSING);
                    }
                    break;
                }
            }

            return r;
        }

        public bool CanNextSeq()
        {
            // beforeSeq is read from the last entry of the project, so the comparison below
            // tells whether a later sequence exists.
            int beforeSeq = _CurrentProject.MapSeqNo[_CurrentProject.MapSeqNo.Count - 1];
            if (CurrentSeqNo < beforeSeq)
            {
                return true;
            }
            return false;
        }

        public bool CanPrevSeq()
        {
            // True for any sequence number above 0. With no project open, CurrentSeqNo is -1, so
            // the result is false.
            if (0 < CurrentSeqNo)
            {
                return true;
            }
            return false;
        }

        public bool CanNextPro()
        {
            int i;
            // Unlike NextRep, a higher repeat number in another sequence also counts here, and so
            // does any later sequence.
            int BeforeSeq = CurrentSeqNo;
            int BeforeRep = CurrentRepeatNo;

            // The scan runs from the current entry to the end and returns true on the first entry
            // with a higher repeat or sequence number.
            for (i = _CycleNo; i < _CurrentProject.MapSeqNo.Count; i++)
            {
                if (BeforeRep < _CurrentProject.MapRepeatNo[i] || 
                    BeforeSeq < _CurrentProject.MapSeqNo[i])
                {
                    return true;
                }
            }

            return false;
        }

        public bool CanPrevtPro()
        {
            // True whenever the current repeat number is above 0. With no project open it is -1,
            // so the result is false.
            if (0 < CurrentRepeatNo)
            {
                return true;
            }
            return false;
        }

        public bool IsCVChar()
        {
            return IsCVChar( _CycleNo );
        }

        public bool IsCVChar( int serch )
        {
            // False with no project open or with an index at or past the end of MapType; true only
            // when that entry's type is PROFILE_CV_CHARACT.
            if( null == _CurrentProject )
            {
                return false;
            }
            
            if( _CurrentProject.MapType.Count <= serch )
            {
                return false;
            }
            
            if (enumProfileType.PROFILE_CV_CHARACT == _CurrentProject.MapType[serch])
            {
                return true;
            }

            return false;
        }

       

        public B3kResultFile GetCurrentResultData()
        {
            return GetResultData( _CycleNo );
        }
        public B3kResultFile GetCurrentResultData2()
        {
            // The entry after the current one. At the last entry, the bound check in GetResultData
            // makes it null.
            return GetResultData( _CycleNo + 1 );
        }

        public long GetResultFileSize( int index )
        {
            // Returns 0 with no project, no profile list, or an index at or past the end of the
            // list, so callers can pass index + 1 at the last entry.
            long ret = 0;
            
            if( null == _CurrentProject)
            {
                return ret;
            }
            
            if( null == _ProfileList )
            {
                return ret;
            }

            if( _ProfileList.Length <= index)
            {
               return ret;
            }

            ret = _CurrentProject.GetBPCG3FileSize( index );
            return ret;
        }

        public B3kResultFile GetResultData( int index )
        {
            // Same guards as GetResultFileSize, returning null instead of 0. The file comes from
            // the project, not from _ProfileList.
            B3kResultFile r = null;
            
            if( null == _CurrentProject)
            {
                return r;
            }
            
            if( null == _ProfileList )
            {
                return r;
            }

            if( _ProfileList.Length <= index)
            {
               return r;
            }

            r = _CurrentProject.GetResultData( index );

            return r;
        }

        public void CreateConditionTable( DataSet dataSet, String tableName, MelmeVo.IKiValue[] values)
        {
            // Replaces any table of the same name with a two-column item/value table, with one row
            // per value described through ProfileCondition. Null values give a table with no rows.
            if( -1 < dataSet.Tables.IndexOf( tableName ) )
            {
                dataSet.Tables.Remove( tableName );
            }
            DataTable tbl = new DataTable( tableName );
            tbl.Columns.Add( new DataColumn( msgtxt.STR_PRINT_INDEX_ITEM  ) );
            tbl.Columns.Add( new DataColumn( msgtxt.STR_PRINT_INDEX_VALUE ) );
            if( null != values)
            {
                foreach( IKiValue data in values )
                {
                    ProfileCondition pfCond = new ProfileCondition( data );
                
                    DataRow row = tbl.NewRow();
                    row[ msgtxt.STR_PRINT_INDEX_ITEM ]  = pfCond.Caption;
                    row[ msgtxt.STR_PRINT_INDEX_VALUE ] = pfCond.Value;
                
                    tbl.Rows.Add( row );
                }
            }
            dataSet.Tables.Add( tbl );
        }

        public void CreateResultTable( DataSet dataSet, String tableName, MelmeVo.IKiValue[] values)
        {
            // Same replace-then-build steps as CreateConditionTable, with rows taken from
            // ResultBindingData.
            if( -1 < dataSet.Tables.IndexOf( tableName ) )
            {
                dataSet.Tables.Remove( tableName );
            }

            DataTable tbl = new DataTable( tableName );
            tbl.Columns.Add( new DataColumn( msgtxt.STR_PRINT_INDEX_ITEM  ) );
            tbl.Columns.Add( new DataColumn( msgtxt.STR_PRINT_INDEX_VALUE ) );
            foreach( IKiValue data in values )
            {
                ResultBindingData rbData = new ResultBindingData( data );
                
                DataRow row = tbl.NewRow();
                row[ msgtxt.STR_PRINT_INDEX_ITEM ]  = rbData.Property;
                row[ msgtxt.STR_PRINT_INDEX_VALUE ] = rbData.Value;
                
                tbl.Rows.Add( row );
            }
            dataSet.Tables.Add( tbl );
        }

        public void CreateGeneralTable( DataSet dataSet, string tableName, Condition cond)
        {
            // Lays out 24 fixed labels with empty values, then fills values by row index. Rows 0,
            // 2, 8, 13, 18 and 20 keep empty values. The indexes used below depend on the order of
            // this array, so inserting or removing a label shifts every later row. With a null
            // cond, only the labels appear.
            string[] stList =
            {
                msgtxt.ST_CONDITION_FILENALE
                ,msgtxt.ST_FILE_NAME
                ,msgtxt.ST_COMMENT
                ,msgtxt.ST_PROJECTNAME
                ,msgtxt.ST_DATE
                ,msgtxt.ST_OPERATOR
                ,msgtxt.ST_BATTERY_TYPE
                ,msgtxt.ST_NOTE
                ,msgtxt.ST_NOMINAL_VALUE
                ,msgtxt.ST_CAPACITY
                ,msgtxt.ST_VOLTAGE
                ,msgtxt.ST_VOLUME
                ,msgtxt.ST_MASS
                ,msgtxt.ST_DUT_PROTECTION
                ,"  OVP [V]"
                ,"  UVP [V]"
                ,"  OAH [%]"
                ,"  OTP [°C]"
                ,msgtxt.ST_MODULE_SETTING
                ,msgtxt.ST_DUT_CONFIRM_COMBINE
                ,msgtxt.ST_LIFE_JUDGMENT
                ,msgtxt.ST_LIFE_JUDGMENT_EN
                ,msgtxt.ST_CAPACITY_RATIO             
                ,msgtxt.ST_JUDGMENT_COUNT
            };

           if( -1 < dataSet.Tables.IndexOf( tableName ) )
            {
                dataSet.Tables.Remove( tableName );
            }

            DataTable tbl = new DataTable( tableName );
            tbl.Columns.Add( new DataColumn( msgtxt.STR_PRINT_INDEX_ITEM  ) );
            tbl.Columns.Add( new DataColumn( msgtxt.STR_PRINT_INDEX_VALUE ) );

            foreach ( String name in stList )
            {
               DataRow row = tbl.NewRow();
                row[ msgtxt.STR_PRINT_INDEX_ITEM ]  = name;
                row[ msgtxt.STR_PRINT_INDEX_VALUE ] = "";
                
                tbl.Rows.Add( row );
            }
            if( null != cond)
            {
                // Row indexes match the array positions: 1 is the file name, 3 to 7 are the
                // comment fields, 9 to 12 the nominal values, 14 to 17 the protection values, and
                // 19 and 21 to 23 the module and life judgment fields.
                tbl.Rows[1][ msgtxt.STR_PRINT_INDEX_VALUE ]  = cond.FileName;
                tbl.Rows[3][ msgtxt.STR_PRINT_INDEX_VALUE ]  = cond.general.comment.ProjectName;
                tbl.Rows[4][ msgtxt.STR_PRINT_INDEX_VALUE ]  = cond.general.comment.Date;
                tbl.Rows[5][ msgtxt.STR_PRINT_INDEX_VALUE ]  = cond.general.comment.Operator;
                tbl.Rows[6][ msgtxt.STR_PRINT_INDEX_VALUE ]  = cond.general.comment.BatteryType;
                tbl.Rows[7][ msgtxt.STR_PRINT_INDEX_VALUE ]  = cond.general.comment.Memo;
                tbl.Rows[9][ msgtxt.STR_PRINT_INDEX_VALUE ]  = cond.general.nominal.sCapacity;
                tbl.Rows[10][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.general.nominal.sVoltage;
                tbl.Rows[11][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.general.nominal.sVolume;
                tbl.Rows[12][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.general.nominal.sMass;
                tbl.Rows[14][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.btProtectionAndOptions.OVP.ProtectValue;
                tbl.Rows[15][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.btProtectionAndOptions.UVP.ProtectValue;
                tbl.Rows[16][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.btProtectionAndOptions.OAH.ProtectValue;
                tbl.Rows[17][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.btProtectionAndOptions.OTP.ProtectValue;
                tbl.Rows[19][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.btProtectionAndOptions.module.kiDUTConfirmCombine.Text;
                tbl.Rows[21][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.general.lifeJudgement.kiLifeJudgementOn.Text;
                tbl.Rows[22][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.general.lifeJudgement.kiCapacityRatio.Text;
                tbl.Rows[23][ msgtxt.STR_PRINT_INDEX_VALUE ] = cond.general.lifeJudgement.kiJudgeCount.Text;
            }
            dataSet.Tables.Add( tbl );
        }
        public void UpdateMainProgress( string status, int prgMin, int prgMax, int prgValue)
        {
            // Forces a full garbage collection so that MemoryUsed reflects the heap after
            // collection. It then records the status and range, sleeps 10 ms and pumps queued
            // window messages with Application.DoEvents before observers get UpdateMainProgress.
            // Every countdown tick and every drawing start or end pays for that collection.
            System.GC.Collect();
            
            _MainStatus = status;
            _MemoryUsed = System.GC.GetTotalMemory( false );
            _DrawProgressMin = prgMin;
            _DrawProgressMax = prgMax;
            _DrawProgressValue = prgValue;
            Thread.Sleep(10);
            Application.DoEvents();
            
            this.NotifyObservers(  new CGVEvent( GVEventCode.UpdateMainProgress ) );
        }

        public void UpdateMainProgress( int prgValue)
        {
            // Only the value changes here, with no collection, memory reading or message pumping;
            // the status, range and MemoryUsed keep their last values.
            _DrawProgressValue = prgValue;
            this.NotifyObservers(  new CGVEvent( GVEventCode.UpdateMainProgress ) );
        }

        /// <summary>
        /// Status text shown until the first progress update. axis_EndDrawProgress sets this same
        /// waiting text again.
        /// </summary>
        private string _MainStatus = msgtxt.ST_MAIN_WAIT;

        /// <summary>
        /// Canvas drawing callbacks wired in Start. Init sets the drawing status and range, update
        /// moves only the value, and end resets to the waiting status with a 0 to 0 range.
        /// </summary>
        protected virtual void axis_InitDrawProgress( int min, int max, int value )
        {
            UpdateMainProgress( msgtxt.ST_MAIN_DRAW, min, max, value );
        }

        protected virtual void axis_UpdateDrawProgress( int value )
        {
            UpdateMainProgress( value ); 
        }

        protected virtual void axis_EndDrawProgress()
        {
            UpdateMainProgress( msgtxt.ST_MAIN_WAIT, 0, 0, 0 ); 
        }
    }
}
