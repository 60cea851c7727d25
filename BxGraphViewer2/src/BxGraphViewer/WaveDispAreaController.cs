/*
 * Keeps the per-tab chart state for a graph viewer and turns navigation and axis choices into
 * calls on a WaveMemory that holds the plotted results. A position is one index into the parallel
 * LifeData lists of the shared GraphViewerGraphController (MapSeqNo, MapProfNo, MapRepeatNo,
 * MapType). The Next/Prev methods scan those lists and update all four position counters together.
 * The OverLap, Change, Init and Clear methods then pass the result at that index, and the Y item
 * choices of the active tab, to WaveMemory. Outside changes arrive through UpDate: axis selections
 * go to SetYName, and posted count numbers move the position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MelmeVo;
using BxGraphViewer;
using ConditionModel;
using ResultModel;

namespace BxGraphViewer
{
    /// <summary>
    /// Registered as an observer in its constructor, so it receives graph events from
    /// GraphViewerGraphController for as long as that controller keeps it.
    /// </summary>
    public class WaveDispAreaController : IGVObserver
    {
        /// <summary>
        /// Created in the constructor from the two binding sources. Every overlay, print and result
        /// call goes through it.
        /// </summary>
        private WaveMemory _WaveMemory;

        /// <summary>
        /// X axis captions looked up by the X item index of the active tab; nine entries are filled
        /// in the constructor.
        /// </summary>
        private string[] _XName;

        public const string NAME_TIME           = "Time";
        public const string NAME_CYCLE          = "Cycle";
        public const string NAME_NONE           = "None";
        public const string NAME_VOLTAGE        = "Voltage";
        public const string NAMe_CURRENT        = "Current";
        public const string NAME_TEMPRETURE     = "Temperature";
        public const string NAME_CAPACITY_AH    = "Capacity[Ah]";
        public const string NAME_CAPACITY_WH    = "Capacity[Wh]";
        public const string NAME_MEASURE_SOC    = "SOC(Measure)";
        public const string NAME_BMS_SOC        = "SOC(BMS)";
        public const string NAME_SOC            = "SOC";
        public const string NAME_CELL_VOLTAGE   = "Cell Voltage";
        public const string NAME_CELL_TEMPRATURE = "Cell Temperature";


        /// <summary>
        /// Assigned only through its property; no method here reads it.
        /// </summary>
        private int _TotalCount;
        /// <summary>
        /// The four counters below describe one position. _CurrentNo indexes the LifeData map
        /// lists, and the other three copy MapSeqNo, MapProfNo and MapRepeatNo at that index; every
        /// navigation method rewrites all four at once.
        /// </summary>
        private int _CurrentSeqNo;
        private int _CurrentProfNo;
        private int _CurrentRepeatNo;
        private int _CurrentNo;

        /// <summary>
        /// Axis item indexes for tab 0: the X item indexes _XName, and the Y items index
        /// WaveMemory.YName.
        /// </summary>
        private int _ProfXItem;
        private int _ProfYItem1;
        private int _ProfYItem2;
        private int _ProfYItem3;
        private int _ProfYItem4;

        /// <summary>
        /// Axis item indexes for tab 1, kept apart from tab 0 so each tab shows its own selection.
        /// </summary>
        private int _2ProfXItem;
        private int _2ProfYItem1;
        private int _2ProfYItem2;
        private int _2ProfYItem3;
        private int _2ProfYItem4;

        /// <summary>
        /// Axis item indexes for tab 3. Y1 and Y2 hold either Charge or DisCharge; Y3 and Y4 hold
        /// plain YName indexes.
        /// </summary>
        private int _VIXItem;
        private int _VIYItem1;
        private int _VIYItem2;
        private int _VIYItem3;
        private int _VIYItem4;

        /// <summary>
        /// Both are used as indexes into WaveMemory.YName for the first two Y items of tab 3.
        /// </summary>
        private const int Charge = 12;
        private const int DisCharge = 13;

        /// <summary>
        /// One zoom range per tab index 0 to 4, read and written through ZoomInStartTime and
        /// ZoomInEndTime for the current SelectTabIndex.
        /// </summary>
        private float[] _ZoomInStartTime;
        private float[] _ZoomInEndTime;

        /// <summary>
        /// Chooses which per-tab fields the name and zoom properties use; values outside 0 to 4
        /// would make the zoom properties index past their arrays.
        /// </summary>
        private int _SelectTabIndex;

        public int VIYItem1
        {
            get { return _VIYItem1; }
            set { _VIYItem1 = value; }
        }

        public int VIYItem2
        {
            get { return _VIYItem2; }
            set { _VIYItem2 = value; }
        }

        /// <summary>
        /// Counters start at index 0. Y1 defaults to item 1 on the profile tabs and to Charge on
        /// tab 3. With _VIXItem 4, tab 3 starts with _XName[4] as its X caption.
        /// </summary>
        public WaveDispAreaController(BindingSource bsOver,BindingSource bsResult)
        {
            _WaveMemory = new WaveMemory(bsOver, bsResult);
            Program.GraphViewerGraphController.AddObserver(this);
            _TotalCount = 0;
            _CurrentSeqNo = 0;
            _CurrentProfNo = 0;
            _CurrentRepeatNo = 0;
            _CurrentNo = 0;
            _ProfXItem = 0;
            _ProfYItem1 = 1;
            _ProfYItem2 = 0;
            _ProfYItem3 = 0;
            _ProfYItem4 = 0;
            _2ProfXItem = 0;
            _2ProfYItem1 = 1;
            _2ProfYItem2 = 0;
            _2ProfYItem3 = 0;
            _2ProfYItem4 = 0;
            _VIXItem = 4;
            _VIYItem1 = Charge;
            _VIYItem2 = 0;
            _VIYItem3 = 0;
            _VIYItem4 = 0;

            _XName = new string[9];
            _XName[0] = NAME_TIME;
            _XName[1] = NAME_CAPACITY_AH;
            _XName[2] = NAME_CAPACITY_WH;
            _XName[3] = NAME_CYCLE;
            _XName[4] = WaveDispAreaController.NAMe_CURRENT;
            _XName[5] = WaveDispAreaController.NAME_VOLTAGE;
            _XName[6] = "Temprature";
            _XName[7] = NAME_MEASURE_SOC;
            _XName[8] = NAME_BMS_SOC;

            _ZoomInStartTime = new float[5];
            _ZoomInEndTime = new float[5];

            // float.MinValue and float.MaxValue give each tab a starting range that covers every
            // time value.
            for (int i = 0; i < 5; i++)
            {
                _ZoomInStartTime[i] = float.MinValue;
                _ZoomInEndTime[i] = float.MaxValue;
            }
        }

        public WaveMemory WaveMemory
        {
            get { return _WaveMemory;}
            set { _WaveMemory = value; }
        }

        public int TotalCount
        {
            get { return _TotalCount;}
            set { _TotalCount = value; }
        }

        public int CurrentSeqNo
        {
            get { return _CurrentSeqNo; }
            set { _CurrentSeqNo = value; }
        }

        public int CurrentProfNo
        {
            get { return _CurrentProfNo; }
            set { _CurrentProfNo = value; }
        }

        public int CurrentRepeatNo
        {
            get { return _CurrentRepeatNo; }
            set { _CurrentRepeatNo = value; }
        }

        public int CurrentNo
        {
            get { return _CurrentNo; }
            set { _CurrentNo = value; }
        }

        /// <summary>
        /// Only tabs 0, 1 and 3 are mapped; any other tab index gives null. For example, with the
        /// defaults, tab 0 gives _XName[0] (NAME_TIME) and tab 3 gives _XName[4] (NAMe_CURRENT).
        /// </summary>
        public string XName
        {
            get
            {
                string ret = null;
                switch (SelectTabIndex)
                {
                    case 0:
                        ret = _XName[_ProfXItem];
                        break;

                    case 1:
                        ret = _XName[_2ProfXItem];
                        break;

                    case 3:
                        ret = _XName[_VIXItem];
                        break;

                }

                return ret;
            }
        }

        /// <summary>
        /// On tab 3 only the Charge and DisCharge indexes are used; any other stored value shows
        /// YName[0]. Tabs other than 0, 1 and 3 give null.
        /// </summary>
        public string YName1
        {
            get
            {
                string ret = null;
                switch (SelectTabIndex) 
                {
                    case 0:
                        ret = _WaveMemory.YName[_ProfYItem1];
                    	break;

                    case 1:
                        ret = _WaveMemory.YName[_2ProfYItem1];
                        break;

                    case 3:
                        if (_VIYItem1 == DisCharge || _VIYItem1 == Charge)
                        {
                            ret = _WaveMemory.YName[_VIYItem1];
                        }
                        else
                        {
                            ret = _WaveMemory.YName[0];
                        }
                            
                        break;

                }

                return ret;
            }
        }

        /// <summary>
        /// Same mapping as YName1, using the second Y item of each tab.
        /// </summary>
        public string YName2
        {
            get
            {
                string ret = null;
                switch (SelectTabIndex) 
                {
                    case 0:
                        ret = _WaveMemory.YName[_ProfYItem2];
                        break;

                    case 1:
                        ret = _WaveMemory.YName[_2ProfYItem2];
                        break;

                    case 3:
                        if (_VIYItem2 == DisCharge || _VIYItem2 == Charge)
                        {
                            ret = _WaveMemory.YName[_VIYItem2];
                        }
                        else
                        {
                            ret = _WaveMemory.YName[0];
                        }

                        break;

                }

                return ret;
            }
        }

        /// <summary>
        /// On tab 3 the stored item is used only if it is below YName.Length; otherwise YName[0] is
        /// returned.
        /// </summary>
        public string YName3
        {
            get
            {
                string ret = null;
                switch (SelectTabIndex) 
                {
                    case 0:
                        ret = _WaveMemory.YName[_ProfYItem3];
                        break;

                    case 1:
                        ret = _WaveMemory.YName[_2ProfYItem3];
                        break;

                    case 3:
                        if (_VIYItem3 < _WaveMemory.YName.Length)
                        {
                            ret = _WaveMemory.YName[_VIYItem3];
                        }
                        else
                        {
                            ret = _WaveMemory.YName[0];
                        }

                        break;

                }

                return ret;
            }
        }

        /// <summary>
        /// Same bounds rule as YName3, for the fourth Y item.
        /// </summary>
        public string YName4
        {
            get
            {
                string ret = null;
                switch (SelectTabIndex) 
                {
                    case 0:
                        ret = _WaveMemory.YName[_ProfYItem4];
                        break;

                    case 1:
                        ret = _WaveMemory.YName[_2ProfYItem4];
                        break;

                    case 3:
                        if (_VIYItem4 < _WaveMemory.YName.Length)
                        {
                            ret = _WaveMemory.YName[_VIYItem4];
                        }
                        else
                        {
                            ret = _WaveMemory.YName[0];
                        }

                        break;

                }

                return ret;
            }
        }


        /// <summary>
        /// Changing SelectTabIndex switches which stored range this reads and writes.
        /// </summary>
        public float ZoomInStartTime
        {
            get { return _ZoomInStartTime[_SelectTabIndex]; }
            set { _ZoomInStartTime[_SelectTabIndex] = value; }
        }

        public float ZoomInEndTime
        {
            get { return _ZoomInEndTime[_SelectTabIndex]; }
            set { _ZoomInEndTime[_SelectTabIndex] = value; }
        }

        public int SelectTabIndex
        {
            get { return _SelectTabIndex; }
            set { _SelectTabIndex = value; }
        }

        /// <summary>
        /// Scans forward from the current index, counting the current entry, for the first entry of
        /// the same sequence with a higher repeat number. For example, with repeats [0,0,1] in one
        /// sequence and the position at index 0, it moves to index 2. If nothing matches, it
        /// returns false and leaves the counters unchanged.
        /// </summary>
        public bool NextRep()
        {
            for (int i = _CurrentNo; i < Program.GraphViewerGraphController.LifeData.MapSeqNo.Count; i++)
            {
                if ((Program.GraphViewerGraphController.LifeData.MapRepeatNo[i] > _CurrentRepeatNo) && Program.GraphViewerGraphController.LifeData.MapSeqNo[i] == _CurrentSeqNo)
                {
                    _CurrentSeqNo = Program.GraphViewerGraphController.LifeData.MapSeqNo[i];
                    _CurrentNo = i;
                    _CurrentProfNo = Program.GraphViewerGraphController.LifeData.MapProfNo[i];
                    _CurrentRepeatNo = Program.GraphViewerGraphController.LifeData.MapRepeatNo[i];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Scans backward from the current index for the nearest entry of the same sequence with a
        /// lower repeat number. Because it stops at the first hit, it lands on the last entry of
        /// that earlier repeat, not its first. For example, repeats [0,0,1] with the position at 2
        /// move to index 1.
        /// </summary>
        public bool PrevRep()
        {
            for (int i = _CurrentNo; i >= 0; i--)
            {
                if ((Program.GraphViewerGraphController.LifeData.MapSeqNo[i] == _CurrentSeqNo) 
                    && Program.GraphViewerGraphController.LifeData.MapRepeatNo[i] < _CurrentRepeatNo)
                {
                    _CurrentSeqNo = Program.GraphViewerGraphController.LifeData.MapSeqNo[i];
                    _CurrentNo = i;
                    _CurrentProfNo = Program.GraphViewerGraphController.LifeData.MapProfNo[i];
                    _CurrentRepeatNo = Program.GraphViewerGraphController.LifeData.MapRepeatNo[i];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Moves to the first entry after the current position, counting the current one, whose
        /// sequence number is higher. This may skip over several sequence numbers if they are
        /// absent from the map.
        /// </summary>
        public bool NextSeq()
        {
            for (int i = _CurrentNo; i < Program.GraphViewerGraphController.LifeData.MapSeqNo.Count; i++)
            {
                if (Program.GraphViewerGraphController.LifeData.MapSeqNo[i] > _CurrentSeqNo)
                {
                    _CurrentSeqNo = Program.GraphViewerGraphController.LifeData.MapSeqNo[i];
                    _CurrentNo = i;
                    _CurrentProfNo = Program.GraphViewerGraphController.LifeData.MapProfNo[i];
                    _CurrentRepeatNo = Program.GraphViewerGraphController.LifeData.MapRepeatNo[i];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// An entry qualifies only if it has a lower sequence number and both profile and repeat
        /// are 0. For example, with seq [0,0,1,1], prof [0,1,0,1] and the position at 3, index 2
        /// fails (same sequence), index 1 fails (prof 1), and index 0 is chosen.
        /// </summary>
        public bool PrevSeq()
        {
            for (int i = _CurrentNo; i >= 0; i--)
            {
                if ((Program.GraphViewerGraphController.LifeData.MapSeqNo[i] < _CurrentSeqNo) 
                    && (Program.GraphViewerGraphController.LifeData.MapProfNo[i] == 0)
                    && (Program.GraphViewerGraphController.LifeData.MapRepeatNo[i] == 0))
                {
                    _CurrentSeqNo = Program.GraphViewerGraphController.LifeData.MapSeqNo[i];
                    _CurrentNo = i;
                    _CurrentProfNo = Program.GraphViewerGraphController.LifeData.MapProfNo[i];
                    _CurrentRepeatNo = Program.GraphViewerGraphController.LifeData.MapRepeatNo[i];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks from the current index on for an entry of a higher sequence number, as NextSeq
        /// does.
        /// </summary>
        public bool CanNextSeq()
        {
            for (int i = _CurrentNo; i < Program.GraphViewerGraphController.LifeData.MapSeqNo.Count; i++)
            {
                if (Program.GraphViewerGraphController.LifeData.MapSeqNo[i] > _CurrentSeqNo)
                {
                    return true;
                }
            }

            return false;
            
        }

        /// <summary>
        /// Checks only the counter value, not the map; it does not confirm that PrevSeq will find a
        /// matching entry.
        /// </summary>
        public bool CanPrevtSeq()
        {
            if (_CurrentSeqNo > 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Scans from the current index down to 0 for any entry with a higher repeat number or a
        /// higher sequence number than the current ones.
        /// </summary>
        public bool CanNextPro()
        {
            for (int i = _CurrentNo; i >= 0; i--)
            {
                if ((Program.GraphViewerGraphController.LifeData.MapRepeatNo[i] > _CurrentRepeatNo) || 
                    Program.GraphViewerGraphController.LifeData.MapSeqNo[i] > _CurrentSeqNo)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True whenever the current repeat number is above 0; it does not search the map.
        /// </summary>
        public bool CanPrevtPro()
        {
            if (_CurrentRepeatNo > 0)
            {
                return true;
            }

            return false;

        }

        public bool IsCVChar()
        {
            return IsCVChar(_CurrentNo);
        }

        /// <summary>
        /// Moves to the first CV characteristic entry at or after the current index and returns its
        /// result. It returns null, leaving the counters unchanged, when none exists.
        /// </summary>
        public B3kResultFile GetVIData()
        {
            for (int i = _CurrentNo; i < Program.GraphViewerGraphController.LifeData.MapSeqNo.Count; i++)
            {
                if (IsCVChar(i))
                {
                    _CurrentSeqNo = Program.GraphViewerGraphController.LifeData.MapSeqNo[i];
                    _CurrentNo = i;
                    _CurrentProfNo = Program.GraphViewerGraphController.LifeData.MapProfNo[i];
                    _CurrentRepeatNo = Program.GraphViewerGraphController.LifeData.MapRepeatNo[i];
                    return _WaveMemory.GetResultData(_CurrentNo);
                }
            }

            return null;

        }

        /// <summary>
        /// Starts one past the current index, so a position already on a CV entry moves to the next
        /// one.
        /// </summary>
        public B3kResultFile GetNextVIData()
        {
            for (int i = _CurrentNo + 1; i < Program.GraphViewerGraphController.LifeData.MapSeqNo.Count; i++)
            {
                if (IsCVChar(i))
                {
                    _CurrentSeqNo = Program.GraphViewerGraphController.LifeData.MapSeqNo[i];
                    _CurrentNo = i;
                    _CurrentProfNo = Program.GraphViewerGraphController.LifeData.MapProfNo[i];
                    _CurrentRepeatNo = Program.GraphViewerGraphController.LifeData.MapRepeatNo[i];
                    return _WaveMemory.GetResultData(_CurrentNo);
                }
            }

            return null;

        }

        /// <summary>
        /// Starts one before the current index and walks back to 0; it returns null with no change
        /// if no earlier CV entry exists.
        /// </summary>
        public B3kResultFile GetPrevVIData()
        {
            for (int i = _CurrentNo - 1; i >= 0; i--)
            {
                if (IsCVChar(i))
                {
                    _CurrentSeqNo = Program.GraphViewerGraphController.LifeData.MapSeqNo[i];
                    _CurrentNo = i;
                    _CurrentProfNo = Program.GraphViewerGraphController.LifeData.MapProfNo[i];
                    _CurrentRepeatNo = Program.GraphViewerGraphController.LifeData.MapRepeatNo[i];
                    return _WaveMemory.GetResultData(_CurrentNo);
                }
            }

            return null;

        }

        /// <summary>
        /// Returns false when there is no LifeData or the index is at or past the MapType count.
        /// Otherwise it is true only for PROFILE_CV_CHARACT.
        /// </summary>
        public bool IsCVChar(int serch)
        {
            if (Program.GraphViewerGraphController.LifeData == null)
            {
                return false;

            }

            if (Program.GraphViewerGraphController.LifeData.MapType.Count <= serch)
            {
                return false;

            }

            if (Program.GraphViewerGraphController.LifeData.MapType[serch] == enumProfileType.PROFILE_CV_CHARACT)
            {
                return true;

            }

            return false;

        }

        /// <summary>
        /// Resets the position to index 0 without reading LifeData. The counters are then not
        /// rederived from the map.
        /// </summary>
        public void InitCounter()
        {
            _CurrentSeqNo = 0;
            _CurrentProfNo = 0;
            _CurrentRepeatNo = 0;
            _CurrentNo = 0;
        }

        public B3kResultFile GetResultData()
        {
            return _WaveMemory.GetResultData(_CurrentNo);
        }

        /// <summary>
        /// Reads the entry after the current one without moving the position; the bounds handling
        /// is left to WaveMemory.GetResultData.
        /// </summary>
        public B3kResultFile GetResultData2()
        {
            return _WaveMemory.GetResultData(_CurrentNo + 1);
        }

        public B3kResultFile GetResultData2(int no)
        {
            return _WaveMemory.GetResultData(no + 1);
        }

        /// <summary>
        /// The upper clamp lets _CurrentNo equal MaxCount, so MaxCount is treated as the last valid
        /// index.
        /// </summary>
        public B3kResultFile GetNextResultData()
        {
            _CurrentNo++;
            if (Program.GraphViewerGraphController.MaxCount < _CurrentNo)
            {
                _CurrentNo = Program.GraphViewerGraphController.MaxCount;
            }
            return _WaveMemory.GetResultData(_CurrentNo);
        }

        /// <summary>
        /// Clamped at 0, so calling this at the first entry returns that same entry again.
        /// </summary>
        public B3kResultFile GetPrevResultData()
        {
            _CurrentNo--;
            if (_CurrentNo < 0)
            {
                _CurrentNo = 0;
            }
            return _WaveMemory.GetResultData(_CurrentNo);
        }

        public B3kResultFile GetIndepResultData()
        {
            return _WaveMemory.GetIndepResultData();
        }


        /// <summary>
        /// Adds the result at the current position to the tab 0 overlay using the tab 0 Y items.
        /// </summary>
        public void OverLapProfile()
        {
            B3kResultFile result = _WaveMemory.GetResultData(_CurrentNo);
            B3kResult b3kResult = _WaveMemory.GetB3kResult(_CurrentNo);
            _WaveMemory.AddResultProfile(result, b3kResult, _ProfYItem1, _ProfYItem2, _ProfYItem3, _ProfYItem4);

        }

        /// <summary>
        /// When another result follows currentNo in LifeData.resultData, that next result is added
        /// first. The pair is then passed to AddResult2Profile; otherwise result1Next stays null.
        /// For example, with 5 results and currentNo 4, only the two-profile call runs, with a null
        /// next result.
        /// </summary>
        public void OverLap2Profile(int currentNo)
        {
            B3kResultFile result;
            B3kResult b3kResult;
            B3kResultFile result1Next = null;
            result = _WaveMemory.GetResultData(currentNo);
            b3kResult = _WaveMemory.GetB3kResult(currentNo);
            if (currentNo+1 < _WaveMemory.LifeData.resultData.Count) 
            {
                result1Next = _WaveMemory.GetResultData(currentNo+1);
                B3kResult b3kResultNext = _WaveMemory.GetB3kResult(currentNo + 1);
                _WaveMemory.AddResultNextProfile(result1Next, b3kResultNext, _2ProfYItem1, _2ProfYItem2, _2ProfYItem3, _2ProfYItem4);
                
            }

            _WaveMemory.AddResult2Profile(result, result1Next, b3kResult, _2ProfYItem1, _2ProfYItem2, _2ProfYItem3, _2ProfYItem4);

        }

        public void OverLap2Profile()
        {
            OverLap2Profile(_CurrentNo);

        }

        /// <summary>
        /// Uses the tab 3 Y items, which hold the Charge or DisCharge indexes set by SetYName.
        /// </summary>
        public void OverLapVI()
        {
            B3kResultFile result0 = _WaveMemory.GetResultData(_CurrentNo);
            B3kResult b3kResult = _WaveMemory.GetB3kResult(_CurrentNo);
            _WaveMemory.AddResultVI(result0, b3kResult, _VIYItem1, _VIYItem2);

        }

        public void ChangeOverLapProfile()
        {
            B3kResultFile result0 = _WaveMemory.GetResultData(_CurrentNo);
            B3kResult b3kResult = _WaveMemory.GetB3kResult(_CurrentNo);
            _WaveMemory.ChangeResultProfile(result0, b3kResult, _ProfYItem1, _ProfYItem2, _ProfYItem3, _ProfYItem4);

        }

        /// <summary>
        /// Fetches the current result before the LifeData null check. The count comparison that
        /// follows needs LifeData, so a missing one ends the method before WaveMemory is changed.
        /// </summary>
        public void ChangeOverLap2Profile()
        {
            B3kResultFile result0;
            B3kResult b3kResult;
            B3kResultFile result1Next = null;

            result0 = _WaveMemory.GetResultData(_CurrentNo);
            b3kResult = _WaveMemory.GetB3kResult(_CurrentNo);
            if (null == _WaveMemory.LifeData)
            {
                return;
            }
            if (_CurrentNo + 1 < _WaveMemory.LifeData.resultData.Count) 
            {
                result1Next = _WaveMemory.GetResultData(_CurrentNo + 1);
                B3kResult b3kResultNext = _WaveMemory.GetB3kResult(_CurrentNo + 1);
                _WaveMemory.ChangeResultNextProfile(result1Next, b3kResultNext, _2ProfYItem1, _2ProfYItem2, _2ProfYItem3, _2ProfYItem4);
                
            }

            _WaveMemory.ChangeResult2Profile(result0, result1Next, b3kResult, _2ProfYItem1, _2ProfYItem2, _2ProfYItem3, _2ProfYItem4);
        }

        /// <summary>
        /// Skips the change when there is no result at the current index.
        /// </summary>
        public void ChangeOverLapVI()
        {
            B3kResultFile result0 = _WaveMemory.GetResultData(_CurrentNo);
            B3kResult b3kResult = _WaveMemory.GetB3kResult(_CurrentNo);
            if (null == result0) 
            {
                return;
            }
            
            _WaveMemory.ChangeResultVI(result0, b3kResult, _VIYItem1, _VIYItem2);

        }

        /// <summary>
        /// Adds nothing when there is no result at the current position. The Clear methods rely on
        /// this to re-add the current profile after clearing.
        /// </summary>
        public void InitOverLap()
        {
            B3kResultFile result0 = _WaveMemory.GetResultData(_CurrentNo);
            if (null == result0)
            {
                return;
            }
            B3kResult b3kResult = _WaveMemory.GetB3kResult(_CurrentNo);
            _WaveMemory.AddResultProfile(result0, b3kResult, _ProfYItem1, _ProfYItem2, _ProfYItem3, _ProfYItem4);
        }

        /// <summary>
        /// Same flow as OverLap2Profile for the current index, but it returns early when the
        /// current result is null.
        /// </summary>
        public void InitOverLap2Profile()
        {
            B3kResultFile result;
            B3kResult b3kResult;
            B3kResultFile result1Next = null;

            result = _WaveMemory.GetResultData(_CurrentNo);
            b3kResult = _WaveMemory.GetB3kResult(_CurrentNo);
            if (null == result)
            {
                return;
            }
            if (_CurrentNo + 1 < _WaveMemory.LifeData.resultData.Count)
            {
                result1Next = _WaveMemory.GetResultData(_CurrentNo + 1);
                B3kResult b3kResultNext = _WaveMemory.GetB3kResult(_CurrentNo + 1);
                _WaveMemory.AddResultNextProfile(result1Next, b3kResultNext, _2ProfYItem1, _2ProfYItem2, _2ProfYItem3, _2ProfYItem4);

            }

            _WaveMemory.AddResult2Profile(result, result1Next, b3kResult, _2ProfYItem1, _2ProfYItem2, _2ProfYItem3, _2ProfYItem4);
        }

        /// <summary>
        /// Re-adds the current result to the tab 3 overlay after a clear; it returns early when
        /// there is no current result.
        /// </summary>
        public void InitOverLapVI()
        {
            B3kResultFile result0 = _WaveMemory.GetResultData(_CurrentNo);
            B3kResult b3kResult = _WaveMemory.GetB3kResult(_CurrentNo);
            if (null == result0)
            {
                return;
            }

            _WaveMemory.AddResultVI(result0, b3kResult, _VIYItem1, _VIYItem2);
        }

        private B3kResult GetB3kResult()
        {

            B3kResult ret = _WaveMemory.GetB3kResult(_CurrentNo);
            
            return ret;

        }

        /// <summary>
        /// The bar Value follows the loop index, ending at Count - 1. The caller must set its
        /// Maximum to at least that value, because ToolStripProgressBar throws when Value leaves
        /// its range.
        /// </summary>
        public void AddOverLap(List<int> countNoList, ToolStripProgressBar bar)
        {
            B3kResultFile result;
            B3kResult b3kResult;
            for (int i = 0; i < countNoList.Count;i++ )
            {
                result = _WaveMemory.GetResultData(countNoList[i]);
                b3kResult = _WaveMemory.GetB3kResult(countNoList[i]);
                _WaveMemory.AddResultProfile(result, b3kResult, _ProfYItem1, _ProfYItem2, _ProfYItem3, _ProfYItem4);
                bar.Value = i;
            }
        }

        /// <summary>
        /// Each index in countNoListA goes through OverLap2Profile, so each also brings in its
        /// following result when one exists.
        /// </summary>
        public void AddOverLap2(List<int> countNoListA, List<int> countNoListB, ToolStripProgressBar bar)
        {
            for (int i = 0; i < countNoListA.Count; i++)
            {
                OverLap2Profile(countNoListA[i]);
            }
        }

        /// <summary>
        /// Opens the named file through WaveMemory using the tab 0 Y items.
        /// </summary>
        public void IndepOpen(string fileName)
        {
            _WaveMemory.IndepOpen(fileName, _ProfYItem1, _ProfYItem2, _ProfYItem3, _ProfYItem4);
        }

        public void Marge(List<B3kResultFile> result)
        {
            _WaveMemory.MargeProfile(result);

        }

        /// <summary>
        /// Clearing is followed by InitOverLap, so the current result stays on the chart.
        /// </summary>
        public void ClearOverLapProfile()
        {
            _WaveMemory.ClearOverLapProfile();
            InitOverLap();

        }

        /// <summary>
        /// Unlike the parameterless overload, this does not re-add the current result.
        /// </summary>
        public void ClearOverLapProfile(int no)
        {
            _WaveMemory.ClearOverLapProfile(no);

        }

        /// <summary>
        /// Clears and then re-adds the current pair through InitOverLap2Profile.
        /// </summary>
        public void ClearOverLap2Profile()
        {
            _WaveMemory.ClearOverLap2Profile();
            InitOverLap2Profile();

        }

        /// <summary>
        /// Clears and then re-adds the current result through InitOverLapVI.
        /// </summary>
        public void ClearOverLapVI()
        {
            _WaveMemory.ClearOverLapVI();
            InitOverLapVI();

        }

        public List<B3kResultFile> GetResultDatas()
        {
            return _WaveMemory.B3kResultFilesProfile;
        }

        public List<OverLapInfo> GetOverLapDatas()
        {
            return _WaveMemory.OverLapInfosProfile;
        }

        public void BackupWaveMemory()
        {
            _WaveMemory.BackupWaveMemory();
            
        }

        public void ChangeWaveEnabled(int no, bool enabled)
        {
            _WaveMemory.ChangeWaveEnabled(no, enabled);

        }

        public void ChangeLegendEnabled(int no, bool enabled)
        {
            _WaveMemory.ChangeLegendEnabled(no, enabled);

        }

        public List<B3kResultFile> GetBackupResults()
        {
            return _WaveMemory.BackupResultFiles;
        }
        
        /// <summary>
        /// Tabs 0 and 1 always take the same four items, and tab 3 always takes y3 and y4. The
        /// branch uses WaveMemory's selected tab, not SelectTabIndex. On tab 3, y1 and y2 act as a
        /// switch: 0 maps to DisCharge and anything else to Charge. For example, (0, 2, 5, 6)
        /// stores 13 and 12 and sends (13, 12, 5, 6) to WaveMemory.
        /// </summary>
        private void SetYName(int y1, int y2, int y3, int y4)
        {
            _ProfYItem1 = y1;
            _ProfYItem2 = y2;
            _ProfYItem3 = y3;
            _ProfYItem4 = y4;

            _2ProfYItem1 = y1;
            _2ProfYItem2 = y2;
            _2ProfYItem3 = y3;
            _2ProfYItem4 = y4;

            _VIYItem3 = y3;
            _VIYItem4 = y4;

            if (_WaveMemory.GetSelectedTab() != 3)
            {
                _WaveMemory.SetYName(y1, y2, y3, y4);

            }
            else
            {
                if (y1 == 0)
                {
                    _VIYItem1 = DisCharge;
                }
                else
                {
                    _VIYItem1 = Charge;
                }

                if (y2 == 0)
                {
                    _VIYItem2 = DisCharge;
                }
                else
                {
                    _VIYItem2 = Charge;
                }

                _WaveMemory.SetYName(_VIYItem1, _VIYItem2, y3, y4);
            }
     
        }


        #region IGVObserver メンバー

        /// <summary>
        /// Always returns true, and event codes other than the two below are ignored.
        /// </summary>
        public bool UpDate(GraphEvent pfxEvent)
        {
            switch (pfxEvent.EventCode)
            {
                case GVEventCode.YSelect:
                    // The four Y axis selections come from Program.tmProfileCustom, so it must
                    // hold the new values before this event is raised.
                    SetYName(Program.tmProfileCustom.Y1AXsisSelect, Program.tmProfileCustom.Y2AXsisSelect, Program.tmProfileCustom.Y3AXsisSelect, Program.tmProfileCustom.Y4AXsisSelect);
                    break;

                case GVEventCode.PostCountNo:
                    // Only indexes below the map count are taken; other posted values leave the
                    // position unchanged.
                    if (Program.GraphViewerGraphController.LifeData.MapSeqNo.Count > pfxEvent.Data)
                    {
                        _CurrentNo = pfxEvent.Data;
                        _CurrentSeqNo = Program.GraphViewerGraphController.LifeData.MapSeqNo[_CurrentNo];
                        _CurrentProfNo = Program.GraphViewerGraphController.LifeData.MapProfNo[_CurrentNo];
                        _CurrentRepeatNo = Program.GraphViewerGraphController.LifeData.MapRepeatNo[_CurrentNo];
                    }
                    break;

                default:
                    break;

            }

            return true;
        }

        #endregion

        #region Excel版
        /// <summary>
        /// Builds on LifeData's own print list and appends the current sequence name, indexed by
        /// _CurrentSeqNo, then the current profile's name and memo. It returns null when no
        /// LifeData is loaded.
        /// </summary>
        public List<string> GetPrintData1()
        {
            if (null == _WaveMemory.LifeData) 
            {
                return null;
            }

            List<string> data;
            Condition cond = _WaveMemory.LifeData.condition;
            data = _WaveMemory.LifeData.GetPrintData1();
            data.Add(cond.sequence.seqNo[_CurrentSeqNo].Name);
            B3kResultFile result = GetResultData();
            data.Add(result.ProfileContainer.Profile.ProfileName);
            data.Add(result.ProfileContainer.Profile.Memo);
            return data;
        }

        /// <summary>
        /// Returns only LifeData's own print list, without the current position's fields, or null
        /// when no LifeData is loaded.
        /// </summary>
        public List<string> GetPrintLifeData1()
        {
            if (null == _WaveMemory.LifeData)
            {
                return null;
            }

            Condition cond = _WaveMemory.LifeData.condition;
            List<string> data = _WaveMemory.LifeData.GetPrintData1();
            return data;
        }

        /// <summary>
        /// Row order is profile type, cycle, repeat, battery type, nominal capacity, voltage,
        /// volume, mass, start time and end time. It returns null without LifeData.
        /// </summary>
        public List<string> GetPrintData2()
        {
            List<string> data = new List<string>();
            if(null == _WaveMemory.LifeData)
            {
                return null;
            }
            Condition cond = _WaveMemory.LifeData.condition;
            B3kResultFile resultFile = GetResultData();
            B3kResult result = GetB3kResult();
            data.Add(resultFile.ProfileContainer.Profile.ProfileType);
            // The header counts are shown plus one with unsigned arithmetic; a TotalCycle of 0 is
            // written as "1".
            data.Add((resultFile.B3kFileHeader.TotalCycle + 1u).ToString());
            data.Add((resultFile.B3kFileHeader.RepeatCount + 1u).ToString());
            data.Add(cond.general.comment.BatteryType);
            data.Add(cond.general.nominal.sCapacity);
            data.Add(cond.general.nominal.sVoltage);
            data.Add(cond.general.nominal.sVolume);
            data.Add(cond.general.nominal.sMass);
            data.Add(result.StartTime);
            data.Add(result.EndTime);
            return data;
        }

        /// <summary>
        /// Returns only the battery type and the four nominal values from the condition, or null
        /// without LifeData.
        /// </summary>
        public List<string> GetPrintLifeData2()
        {
            List<string> data = new List<string>();
            if (null == _WaveMemory.LifeData)
            {
                return null;
            }
            Condition cond = _WaveMemory.LifeData.condition;
            B3kResultFile resultFile = GetResultData();
            B3kResult result = GetB3kResult();
            data.Add(cond.general.comment.BatteryType);
            data.Add(cond.general.nominal.sCapacity);
            data.Add(cond.general.nominal.sVoltage);
            data.Add(cond.general.nominal.sVolume);
            data.Add(cond.general.nominal.sMass);
            return data;
        }
        #endregion

        
    }
}
