/*
 * Maps the graph type and combo selection on the profile customize form to fixed slots in
 * Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList, and reads or writes each slot's
 * caption, auto/fixed range mode, and axis min and max. Graph type 0 uses SelectProfile (0 time, 1
 * Ah, 2 Wh, which map to slots 0, 12 and 13). Type 1 uses slot 19. Type 2 uses SelectLife,
 * translated through ConvConboIndex2UserDefineIndex. Type 3 does nothing. Every getter and
 * SetMin/SetMax record the graph type in m_Type, and SetAutoManu relies on that stored value. Only
 * the type 0 setters call back into the form through SetRangeFromCustomData.
 */
using System;
using MelmeVo;

namespace BxGraphViewer
{
    /// <summary>
    /// Medeate *_custom.xml for form "プロファイルカスタマイズ" 
    /// </summary>
    public class XAxisMediator
    {
        /// <summary>
        /// Profile sub-selection for graph type 0; only 0, 1 and 2 have a matching slot, and any
        /// other value makes the profile getters return false or "0" and the setters do nothing.
        /// </summary>
        private Int32 m_SelectProfile = 0;
        /// <summary>
        /// Combo index for graph type 2; it is passed unchanged to ConvConboIndex2UserDefineIndex
        /// and also used as an index into m_ContentLocaLifel.
        /// </summary>
        private Int32 m_SelectLife    = 0;
        /// <summary>
        /// Last graph type passed to GetCaption, GetAutoManu, GetMin, GetMax, SetMin or SetMax;
        /// SetAutoManu takes no type and acts on this value, which starts at 0 (profile).
        /// </summary>
        private Int32 m_Type          = 0;

        /// <summary>
        /// Captions for the life graph, indexed by m_SelectLife; GetCaption(2) dereferences this
        /// array, so it must be set first and must be long enough for the selection.
        /// </summary>
        private String[] m_ContentLocaLifel = null;
        /// <summary>
        /// Form that the profile setters notify after they change a slot; it must be assigned
        /// before any type 0 setter runs, or the call on it fails with a null reference.
        /// </summary>
        private FormProfileCustom m_FormProfileCustom = null;

        public XAxisMediator()
        {

        }

        #region [-- caption --] 
        /// <summary>
        /// Type 0 gives the localized time label with "[s]" appended; types 1 and 2 give the Ah and
        /// Wh labels unchanged; any other value gives null.
        /// </summary>
        private String GetCaptionProfile(Int32 type)
        {
            String ret = null;
            switch (type)
            {
                case 0:
                    ret = msgtxt.TIME + "[s]";
                    break;
                case 1:
                    ret = msgtxt.HC_CAPA_AH;
                    break;
                case 2:
                    ret = msgtxt.HC_CAPA_WH;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Along with returning the caption, this stores grtype in m_Type, so calling it sets the
        /// target of a later SetAutoManu; graph type 3 and unknown types return null.
        /// </summary>
        public String GetCaption(Int32 grtype)
        {
            String ret = null;
            m_Type = grtype;
            switch (grtype)
            {
                case 0:
                    ret = GetCaptionProfile(m_SelectProfile);
                    break;
                case 1:
                    ret = msgtxt.CURRENT;
                    break;
                case 2:
                    // No bounds check is done here; a null array or an out-of-range m_SelectLife
                    // throws instead of returning a caption.
                    ret = m_ContentLocaLifel[m_SelectLife];
                    break;
                case 3:
                    break;
            }
            return ret;
        }
        #endregion 

        #region [-- Auto & Manu --]
        /// <summary>
        /// True means automatic range (RangeMode.RM_AUTO). Slot 0 holds time, 12 holds Ah and 13
        /// holds Wh. These slots must match the ones used by the setters and the Min/Max methods.
        /// </summary>
        private Boolean GetAutoManuProfile(Int32 type)
        {
            // Types other than 0, 1 and 2 report false, which reads the same as fixed range.
            Boolean ret = false;
            switch (type)
            {
                case 0:
                    //本体配列[0]=時間, Dllでの配列[0]＝時間・・・0スタート
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[0].IsAutoRange == RangeMode.RM_AUTO;
                    break;
                case 1:
                     // AH
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[12].IsAutoRange == RangeMode.RM_AUTO;
                    break;
                case 2:
                    // WH
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[13].IsAutoRange == RangeMode.RM_AUTO;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Translates a life combo index into a CustomDataList slot. Combos 1 to 17 follow slot =
        /// combo + 22 (combo 3 gives slot 25), while combo 0 gives slot 1, 18 gives 16, 19 gives 11
        /// and 20 gives 42.
        /// </summary>
        private Int32 ConvConboIndex2UserDefineIndex(Int32 combo)
        {
            Int32 ret = -1;
            switch (combo)
            {
                case 0:    //充放電サイクル
                    ret = 1;    //本体配列（2）＝Dllでの配列（1）
                    break;
                case 1:    //CV充電時間
                    ret = 23;
                    break;
                case 2:    //CV放電時間
                    ret = 24;
                    break;
                case 3:    //CC充電時間
                    ret = 25;
                    break;
                case 4:    //CC放電時間
                    ret = 26;
                    break;
                case 5:    //一定時間充電時間
                    ret = 27;
                    break;
                case 6:    //一定時間放電時間
                    ret = 28;
                    break;
                case 7:    //パルス充電時間
                    ret = 29;
                    break;
                case 8:    //パルス放電時間
                    ret = 30;
                    break;
                case 9:    //CV充電電流積算
                    ret = 31;
                    break;
                case 10:   //CV放電電流積算
                    ret = 32;
                    break;
                case 11:   //CC充電電流積算
                    ret = 33;
                    break;
                case 12:   //CC放電電流積算
                    ret = 34;
                    break;
                case 13:   //一定時間充電電流積算
                    ret = 35;
                    break;
                case 14:   //一定時間放電電流積算
                    ret = 36;
                    break;
                case 15:   //パルス充電電流積算
                    ret = 37;
                    break;
                case 16:   //パルス放電電流積算
                    ret = 38;
                    break;
                case 17:   //一定電流充電時間
                    ret = 39;
                    break;
                case 18:   //幅
                    ret = 16;
                    break;
                case 19:   //セルインピーダンス
                    ret = 11;
                    break;
                // Sits outside the sequential run; combo 20 jumps to slot 42.
                case 20:
                    ret = 42;
                    break;
            }
            // An unmapped combo returns -1, and the Life methods pass it unchecked to the list
            // indexer, so an unknown selection fails there rather than falling back to a default.
            return ret;
        }

        /// <summary>
        /// Example: with SelectLife 2 the slot is 24, and the result is true only when that slot's
        /// IsAutoRange equals RM_AUTO.
        /// </summary>
        private Boolean GetAutoManuLife(Int32 type)
        {
            Boolean ret = false;
            Int32 index = ConvConboIndex2UserDefineIndex(type);
            ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[index].IsAutoRange == RangeMode.RM_AUTO;
            return ret;
        }

        /// <summary>
        /// True maps to RM_AUTO and false to RM_FIX; after the slot is written, the form is called
        /// with the column that matches the slot (TIME, CAPACITY_AH or CAPACITY_WH).
        /// </summary>
        private void SetAutoManuProfile(Int32 type, Boolean val)
        {
            RangeMode mode = val ? RangeMode.RM_AUTO : RangeMode.RM_FIX;

            switch (type)
            {
                case 0:
                    // 本体配列[0] = Time, Dllでの配列[0]=Time・・・0スタート
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[0].IsAutoRange = mode;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.TIME);
                    break;
                case 1:
                    // AH
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[12].IsAutoRange = mode;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.CAPACITY_AH);
                    break;
                case 2:
                    // WH
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[13].IsAutoRange = mode;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.CAPACITY_WH);
                    break;
            }
        }

        /// <summary>
        /// Unlike the profile setter, this only writes the slot and makes no call back to the form.
        /// </summary>
        private void SetAutoManuLife(Int32 type, Boolean val)
        {
            Int32 index = ConvConboIndex2UserDefineIndex(type);
            RangeMode mode = val ? RangeMode.RM_AUTO : RangeMode.RM_FIX;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[index].IsAutoRange = mode;
        }

        /// <summary>
        /// Also records grtype in m_Type, which is the usual way to aim a following SetAutoManu at
        /// the right graph type.
        /// </summary>
        public Boolean GetAutoManu(Int32 grtype)
        {
            Boolean ret = false;
            m_Type = grtype;
            switch (grtype)
            {
                case 0:
                    ret = GetAutoManuProfile(m_SelectProfile);
                    break;
                case 1:
                    // Graph type 1 has a single slot, 19, with no sub-selection.
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[19].IsAutoRange == RangeMode.RM_AUTO;
                    break;
                case 2:
                    ret = GetAutoManuLife(m_SelectLife);
                    break;
                case 3:
                    break;
            }
            return ret;
        }
        
        /// <summary>
        /// Acts on the graph type stored by the most recent getter or SetMin/SetMax call, so the
        /// order of calls decides which slot changes; type 3 and unknown types change nothing.
        /// </summary>
        public void SetAutoManu(Boolean val)
        {
            switch (m_Type)
            {
                case 0:
                    SetAutoManuProfile(m_SelectProfile, val);
                    break;
                case 1:
                    // Uses the same true-to-RM_AUTO and false-to-RM_FIX rule as the helper
                    // setters, but makes no call back to the form.
                    if (val)
                        Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[19].IsAutoRange = RangeMode.RM_AUTO;
                    else
                        Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[19].IsAutoRange = RangeMode.RM_FIX;
                    break;
                case 2:
                    SetAutoManuLife(m_SelectLife, val);
                    break;
                case 3:
                    break;
            }
        }
        #endregion

        #region [-- isMin & isMax --]
        /// <summary>
        /// Returns the slot's AxisMin as text; an unknown type leaves ret at 0, so the result is
        /// "0" rather than null.
        /// </summary>
        private String GetMinProfile(Int32 type)
        {
            Single ret = 0.0F;
            switch (type)
            {
                case 0:
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[0].AxisMin;
                    break;
                case 1:  // AH
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[12].AxisMin;
                    break;
                case 2:  // WH
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[13].AxisMin;
                    break;
            }
            // Single.ToString() follows the current culture, so 1.5 can come back as "1,5" on
            // systems that use a comma decimal separator.
            return ret.ToString();
        }

        /// <summary>
        /// Writes AxisMin to slot 0, 12 or 13 and then tells the form to refresh that column's
        /// range; unknown types write nothing and make no call.
        /// </summary>
        private void SetMinProfile(Int32 type, Single val)
        {
            switch (type)
            {
                case 0://本体配列[0] = Time, Dllでの配列[0]=Time・・・0スタート
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[0].AxisMin = val;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.TIME);
                    break;
                case 1:     // AH
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[12].AxisMin = val;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.CAPACITY_AH);
                    break;
                case 2:     // WH
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[13].AxisMin = val;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.CAPACITY_WH);
                    break;
            }
        }

        /// <summary>
        /// Same slot choice as GetMinProfile, reading AxisMax; unknown types give "0".
        /// </summary>
        private String GetMaxProfile(Int32 type)
        {
            Single ret = 0.0F;
            switch (type)
            {
                case 0://本体配列[0] = Time, Dllでの配列[0]=Time・・・0スタート
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[0].AxisMax;
                    break;
                case 1:  // AH
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[12].AxisMax;
                    break;
                case 2:  // WH
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[13].AxisMax;
                    break;
            }
            return ret.ToString();
        }

        /// <summary>
        /// Mirrors SetMinProfile for AxisMax, with the same slots and the same call back to the
        /// form.
        /// </summary>
        private void SetMaxProfile(Int32 type, Single val)
        {
            switch (type)
            {
                case 0:  // Time[s]
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[0].AxisMax = val;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.TIME);
                    break;
                case 1:  // AH
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[12].AxisMax = val;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.CAPACITY_AH);
                    break;
                case 2:  // WH
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[13].AxisMax = val;
                    m_FormProfileCustom.SetRangeFromCustomData(SelectedColumn.CAPACITY_WH);
                    break;
            }
        }

        /// <summary>
        /// Example: SelectLife 0 reads slot 1's AxisMin, and SelectLife 19 reads slot 11's AxisMin.
        /// </summary>
        private String GetMinLife(Int32 type)
        {
            Int32 index = ConvConboIndex2UserDefineIndex(type);
            Single ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[index].AxisMin;
            return ret.ToString();
        }

        private String GetMaxLife(Int32 type)
        {
            Int32 index = ConvConboIndex2UserDefineIndex(type);
            Single ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[index].AxisMax;
            return ret.ToString();
        }

        /// <summary>
        /// Life min and max writes change only the list entry; the form is not notified.
        /// </summary>
        private void SetMinLife(Int32 type, Single val)
        {
            Int32 index = ConvConboIndex2UserDefineIndex(type);
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[index].AxisMin = val;
        }

        private void SetMaxLife(Int32 type, Single val)
        {
            Int32 index = ConvConboIndex2UserDefineIndex(type);
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[index].AxisMax = val;
        }

        /// <summary>
        /// Type 1 reads slot 19 directly; type 3 and unknown types return null, not "0" as the
        /// profile helper does.
        /// </summary>
        public String GetMin(Int32 grtype)
        {
            String ret = null;
            m_Type = grtype;
            switch (m_Type)
            {
                case 0:
                    ret = GetMinProfile(m_SelectProfile);
                    break;
                case 1:
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[19].AxisMin.ToString();
                    break;
                case 2:
                    ret = GetMinLife(m_SelectLife);
                    break;
                case 3:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Same dispatch as GetMin, reading AxisMax and recording grtype in m_Type.
        /// </summary>
        public String GetMax(Int32 grtype)
        {
            String ret = null;
            m_Type = grtype;
            switch (m_Type)
            {
                case 0:
                    ret = GetMaxProfile(m_SelectProfile);
                    break;
                case 1:
                    ret = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[19].AxisMax.ToString();
                    break;
                case 2:
                    ret = GetMaxLife(m_SelectLife);
                    break;
                case 3:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Records grtype in m_Type and then writes the value; nothing here checks that max stays
        /// above the stored min.
        /// </summary>
        public void SetMax(Int32 grtype, Single max)
        {
            m_Type = grtype;
            switch (m_Type)
            {
                case 0:
                    SetMaxProfile(m_SelectProfile, max);
                    break;
                case 1:
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[19].AxisMax = max;
                    break;
                case 2:
                    SetMaxLife(m_SelectLife, max);
                    break;
                case 3:
                    break;
            }
        }

        /// <summary>
        /// Same as SetMax for AxisMin; the type 1 branch writes slot 19 without notifying the form.
        /// </summary>
        public void SetMin(Int32 grtype, Single min)
        {
            m_Type = grtype;
            switch (m_Type)
            {
                case 0:
                    SetMinProfile(m_SelectProfile, min);
                    break;
                case 1:
                    Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[19].AxisMin = min;
                    break;
                case 2:
                    SetMinLife(m_SelectLife, min);
                    break;
                case 3:
                    break;
            }
        }
        #endregion

        #region [-- プロパティ --]
        /// <summary>
        /// Must be set before any type 0 call, since those calls read it at call time rather than
        /// receiving it as a parameter.
        /// </summary>
        public Int32 SelectProfile
        {
            get { return m_SelectProfile; }
            set { m_SelectProfile = value; }
        }

        /// <summary>
        /// Holds the raw combo index (0 to 20 are mapped); it is not validated when set.
        /// </summary>
        public Int32 SelectLife
        {
            get { return m_SelectLife; }
            set { m_SelectLife = value; }
        }

        /// <summary>
        /// Indexed by SelectLife in GetCaption; its order must match the combo order that
        /// SelectLife comes from.
        /// </summary>
        public String[] ContentLocaLifel
        {
            get { return m_ContentLocaLifel; }
            set { m_ContentLocaLifel = value; }
        }

        /// <summary>
        /// Required before the SetAutoManu, SetMin or SetMax calls reach the type 0 branch.
        /// </summary>
        public FormProfileCustom FormProfileCustom 
        {
            get { return m_FormProfileCustom; }
            set { m_FormProfileCustom = value; }
        }
        #endregion 
    }
}
