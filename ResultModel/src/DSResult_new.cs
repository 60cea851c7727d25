/*
 * Holds the form's saved view state (selected tabs, graph columns, window and splitter size,
 * channel grid items and colors, gauge range and many display flags) and writes part of it to XML
 * and reads it back. The constructor fills every field with a default through Init. WriteXml and
 * ReadXml then handle a fixed subset of those fields in one fixed element order, so any field left
 * out of the XML keeps its default after loading. The wave classes turn a list of monitoring
 * samples into a parallel list holding one chosen value per sample. ProjectIndex keeps one
 * channel's run counters and its profile index list, and saves them as named ISerializable
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ResultModel
{
    using MelmeVo;

    /// <summary>
    /// Only some fields go through WriteXml and ReadXml: the tab indexes, channel number, gauge
    /// settings, the main column list, window size, splitter distance, both grid colors, app type,
    /// graph mode, view type and the 14 monitor items. Every other field keeps its Init value or
    /// whatever a caller assigns after loading.
    /// </summary>
    public class FormSelectInfo : System.Xml.Serialization.IXmlSerializable
    {
        /// <summary>
        ///ファイル単位の書き込みはWriteXml,ReadXmlを使用する.
        /// </summary>
        private MelmeVo.ViewTypeGraph selectedTabIndex = ViewTypeGraph.GT_PROF_ONE_CYCLE;
        private MelmeVo.ViewTypeCond selectedCondTabIndex = ViewTypeCond.CT_CENE;
        /// <summary>
        /// This is the only column list that goes into the XML. Init starts it with TIME, CURRENT
        /// and VOLTAGE, and ReadXml clears it and refills it from the file.
        /// </summary>
        private List<MelmeVo.SelectedColumn> selectedGraphColumnList = new List<MelmeVo.SelectedColumn>();
        /// <summary>
        /// The per-view column lists below start empty, Init adds nothing to them, and the XML
        /// methods never touch them.
        /// </summary>
        private List<MelmeVo.SelectedColumn> selectedGraphColumnListProfile = new List<MelmeVo.SelectedColumn>();
        private List<MelmeVo.SelectedColumn> selectedGraphColumnList2Profile= new List<MelmeVo.SelectedColumn>();
        private List<MelmeVo.SelectedColumn> selectedGraphColumnListLife = new List<MelmeVo.SelectedColumn>();
        private List<MelmeVo.SelectedColumn> selectedGraphColumnListIV = new List<MelmeVo.SelectedColumn>();
        private List<MelmeVo.SelectedColumn> selectedGraphColumnListEff = new List<MelmeVo.SelectedColumn>();
        /// <summary>
        /// Defaults to 1024 by 768. The XML stores Height before Width.
        /// </summary>
        private Size windowSize;

        private MelmeVo.ApplicationType appType;
        private MelmeVo.GraphMode graphMode;
        private int selectedGridExecRowNo = 0;
        private int selectedChannelNo;
        private bool isNextProf;
        private float userDef_a;
        private float userDef_b;
        private uint seqNo;
        private uint profNo;
        private uint performNo;
        private uint totalNo;
        private int splitterDistance;
        private bool isTestStarted = false;
        /// <summary>
        /// グループ条件の新規作成時、上記とは違いをつける
        /// </summary>
        private bool isTestStartedCondGene = false;
        private bool isTestStartedCond = false;
        private bool isTestStartedResult = false;
        private bool isTestStartedTreeSequence = false;

        private uint condViewNowProfile;
        private uint condViewSeqNo;
        private uint condViewProfNo;
        private uint condViewRepeatNo;
        /// <summary>
        /// Neither op array is set by Init, so both stay null until a caller assigns them through
        /// Op01PfxNumID or Op03PfxNumID.
        /// </summary>
        private int[] op01pfxnumID;
        private int[] op03pfxnumID;
        /// <summary>
        /// Always holds 14 entries. Init, ReadXml and WriteXml all loop over exactly 14 slots.
        /// </summary>
        private int[] chGridMonitorItem;
        private bool cellGaugeAutoRange;
        private float cellGaugeMaxVoltage;
        private float cellGaugeMinVoltage;
        private Color chGridSelectionColor;
        private Color chGridAlmStateColor;
        private MelmeVo.ViewTypeGraph viewType;
        private MelmeVo.ViewTypeCond viewCondType;
        /// <summary>
        /// ReadXml and WriteXml share these element names, so renaming one changes both the written
        /// file and what is expected on reading. Files written under the old name would then no
        /// longer load.
        /// </summary>
        private readonly string FORM_SELECT_INFO = "FormSelectInfo";
        private readonly string SELECTED_TAB_INDEX = "SelectedTabIndex";
        private readonly string SELECTED_COND_TAB_INDEX = "SelectedCondTabIndex";
        private readonly string SELECTED_GRAPH_COLUMN_LIST = "SelectedGraphColumnList";
        private readonly string HEIGHT = "Height";
        private readonly string WIDTH = "Width";
        private readonly string SPLITTERDISTANCE = "SplitterDistance";
        private readonly string APPLICATION_TYPE = "ApplicationType";
        private readonly string GRAPH_MODE = "GraphMode";
        private readonly string COLUMN_COUNT = "ColumnCount";
        private readonly string SELECTED_COLUMN = "SelectedColumn";
        private readonly string WINDOW_SIZE = "WindowSize";
        private readonly string SELECTED_CH_NO = "SelectedChannelNo";
        private readonly string VIEW_TYPE = "ViewTypeGraph";
        private readonly string FILE_LIST = "FileList";
        private readonly string FILE = "File";
        private readonly string USER_DEF_A = "UserDef_a";
        private readonly string USER_DEF_B = "UserDef_b";
        private readonly string SEQ_NO = "SeqNo";
        private readonly string PROF_NO = "ProfNo";
        private readonly string PERFORM_NO = "PerformNo";
        private readonly string CHGRID_MONITORITEM = "ChGridMonitorItem";
        private readonly string CELLGAUGE_AUTORANGE = "CellGaugeAutoRange";
        private readonly string CELLGAUGE_MAXVOLT = "CellGaugeMaxVolt";
        private readonly string CELLGAUGE_MINVOLT = "CellGaugeMinVolt";
        private readonly string COLOR_A = "ColorA";
        private readonly string COLOR_R = "ColorR";
        private readonly string COLOR_G = "ColorG";
        private readonly string COLOR_B = "ColorB";
        private readonly string ChGrid_SelectionColor = "ChGridSelectionColor";
        private readonly string ChGrid_AlmStateColor = "ChGridAlmStateColor";
        private int currentPol = (int)MelmeVo.KiValueIdx.KiValueDefaultIdx;
        /// <summary>
        /// 残りステート時間描画フラグ。充放電,サイクル残ステート、計測中の場合にtrueになる
        /// </summary>
        private bool drawRest;

        private bool isSoc;
        private bool isPercent;
        private bool cellVoltOnlyMinMax;
        private bool cellTempOnlyMinMax;
        /// <summary>
        /// Init allocates 12 flags for temperature and 12 plus GlobalInfo.MaxOp03Terms for voltage,
        /// all false. A caller that assigns another array through the properties replaces those
        /// sizes.
        /// </summary>
        private bool[] drawCellTemp;
        private bool[] drawCellVolt;
        private int minBeforeZoom = 0;
        private int maxBeforeZoom = 0;
        private MelmeVo.X_TimeUnit timeUnitType = X_TimeUnit.TIME_S;
        private MelmeVo.X_CapacityUnit capacityUnitType=X_CapacityUnit.AH;
        private MelmeVo.X_MassUnit massUnitType=X_MassUnit.NONE;
        private double xAxisDivNum;

        private int tUnit = 0;
        private int capaUnit = 0;
        private int massUnit = 0;

        /// <summary>
        /// An IXmlSerializable type is built through its parameterless constructor before ReadXml
        /// runs. So the defaults set here are what every field not stored in the XML keeps after
        /// loading.
        /// </summary>
        public FormSelectInfo()
        {
            Init();
        }

        /// <summary>
        /// Init appends to selectedGraphColumnList without clearing it first. It relies on running
        /// once, from the constructor, on the empty list made by the field initializer; a second
        /// call would add the three default columns again.
        /// </summary>
        private void Init()
        {
            selectedTabIndex = MelmeVo.ViewTypeGraph.GT_PROF_ONE_CYCLE;
            selectedCondTabIndex = MelmeVo.ViewTypeCond.CT_CENE;
            selectedChannelNo = 0;
            selectedGridExecRowNo = 0;
            selectedGraphColumnList.Add(MelmeVo.SelectedColumn.TIME);
            selectedGraphColumnList.Add(MelmeVo.SelectedColumn.CURRENT);
            selectedGraphColumnList.Add(SelectedColumn.VOLTAGE);
            windowSize = new Size(1024, 768);
            splitterDistance = 180;
            graphMode = MelmeVo.GraphMode.GM_NORMAL;
            isNextProf = false;
            isTestStarted = false;
            isTestStartedCond = false;
            isTestStartedCondGene = false;
            // This goes through the property rather than the field; IsTestStartedCondResult reads
            // and writes isTestStartedResult.
            IsTestStartedCondResult = false;
            isTestStartedTreeSequence = false;
            viewType = ViewTypeGraph.GT_PROF_ONE_CYCLE;
            viewCondType = ViewTypeCond.CT_CENE;

            userDef_a = 0;
            userDef_b = 0;
            seqNo = 0;
            profNo = 0;
            performNo = 0;
            totalNo = 0;
            drawRest = true;

            currentPol = (int)MelmeVo.KiValueIdx.KiValueDefaultIdx;
            isSoc = true;
            isPercent = true;
            cellTempOnlyMinMax = false;
            cellVoltOnlyMinMax = false;
            drawCellTemp = new bool[12];
            // Voltage flags cover 12 cells plus the extra Op03 terms. With MaxOp03Terms at 4, for
            // example, the array would have 16 entries.
            drawCellVolt = new bool[12 + MelmeVo.GlobalInfo.MaxOp03Terms];

            maxBeforeZoom = 0;
            minBeforeZoom = 0;

            tUnit = 0;
            capaUnit = 0;
            massUnit = 0;
            xAxisDivNum = 1.0;
            timeUnitType=X_TimeUnit.TIME_S;
            capacityUnitType=X_CapacityUnit.AH;
            massUnitType=X_MassUnit.NONE;

            // Slot i starts out showing item i, so slot 3 holds 3. ChGridMonitorItem(i, value)
            // later changes that mapping one slot at a time.
            chGridMonitorItem = new int[14];
            for (int i = 0; i < 14; i++)
            {
                chGridMonitorItem[i] = i;
            }

            cellGaugeAutoRange = true;
            // With auto range on, the gauge bounds default to 0 and 20.
            cellGaugeMaxVoltage = 20;
            cellGaugeMinVoltage = 0;

            // The three-argument FromArgb overload makes the color fully opaque (alpha 255), and
            // WriteXml saves that alpha along with R, G and B.
            chGridSelectionColor = Color.FromArgb(0xff, 0xff, 0xb3);

            // Also opaque. ReadXml restores both colors through the four-argument overload, so a
            // stored alpha below 255 survives a round trip.
            chGridAlmStateColor = Color.FromArgb(255, 0, 100);
        }

        public ViewTypeGraph SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set { selectedTabIndex = value; }
        }
        public ViewTypeCond SelectedCondTabIndex
        {
            get { return selectedCondTabIndex; }
            set { selectedCondTabIndex = value; }
        }

        /// <summary>
        /// グループ表示のグリッドの選択行を保持する。0～
        /// </summary>
        public int SelectedGridExecRowNo
        {
            get { return selectedGridExecRowNo; }
            set { selectedGridExecRowNo = value; }
        }

        /// <summary>
        /// Gridの選択行を保持する。1～
        /// </summary>
        public int SelectedChannelNo
        {
            get { return selectedChannelNo; }
            set { selectedChannelNo = value; }
        }

        public List<SelectedColumn> SelectedGraphColumnList
        {
            get { return selectedGraphColumnList; }
            set { selectedGraphColumnList = value; }
        }

        public List<SelectedColumn> SelectedGraphColumnListProfile
        {
            get { return selectedGraphColumnListProfile; }
            set { selectedGraphColumnListProfile = value; }
        }
        public List<SelectedColumn> SelectedGraphColumnList2Profile
        {
            get { return selectedGraphColumnList2Profile; }
            set { selectedGraphColumnList2Profile = value; }
        }
        public List<SelectedColumn> SelectedGraphColumnListLife
        {
            get { return selectedGraphColumnListLife; }
            set { selectedGraphColumnListLife = value; }
        }
        public List<SelectedColumn> SelectedGraphColumnListIV
        {
            get { return selectedGraphColumnListIV; }
            set { selectedGraphColumnListIV = value; }
        }
        public List<SelectedColumn> SelectedGraphColumnListEff
        {
            get { return selectedGraphColumnListEff; }
            set { selectedGraphColumnListEff = value; }
        }
        public Size WindowSize
        {
            get { return windowSize; }
            set { windowSize = value; }
        }

        public int SplitterDistance
        {
            get { return splitterDistance; }
            set { splitterDistance = value; }
        }

        public MelmeVo.ApplicationType AppType
        {
            get { return appType; }
            // Choosing AT_TEST_EXECUTIVE forces isTestStarted to true. Switching to another type later
            // does not reset it.
            set
            {
                appType = value;
                // モニタの場合
                if (ApplicationType.AT_TEST_EXECUTIVE == appType)
                {
                    isTestStarted = true;
                }
            }
        }

        /// <summary>
        /// グループ条件表示に表示するGroup番号
        /// </summary>
        public uint CondViewNowProfile
        {
            get { return condViewNowProfile; }
            set { condViewNowProfile = value; }
        }
        public uint CondViewSeqNo
        {
            get { return condViewSeqNo; }
            set { condViewSeqNo = value; }
        }
        public uint CondViewProfNo
        {
            get { return condViewProfNo; }
            set { condViewProfNo = value; }
        }
        public uint CondViewRepeatNo
        {
            get { return condViewRepeatNo; }
            set { condViewRepeatNo = value; }
        }


        public int[] Op01PfxNumID
        {
            get { return op01pfxnumID; }
            set { op01pfxnumID = value; }
        }

        public int[] Op03PfxNumID
        {
            get { return op03pfxnumID; }
            set { op03pfxnumID = value; }
        }

        /// <summary>
        /// The index must be 0 to 13. Anything else throws IndexOutOfRangeException from the array
        /// access, and the setter below has the same range.
        /// </summary>
        public int ChGridMonitorItem(int i)
        {
            return chGridMonitorItem[i];
        }

        public void ChGridMonitorItem(int i, int settingval)
        {
            chGridMonitorItem[i] = settingval;
        }

        public bool CellGaugeAutoRange
        {
            get { return cellGaugeAutoRange; }
            set { cellGaugeAutoRange = value; }
        }

        public float CellGaugeMaxVoltage
        {
            get { return cellGaugeMaxVoltage; }
            set { cellGaugeMaxVoltage = value; }
        }

        public float CellGaugeMinVoltage
        {
            get { return cellGaugeMinVoltage; }
            set { cellGaugeMinVoltage = value; }
        }

        public Color ChGridSelectionColor
        {
            get { return chGridSelectionColor; }
            set { chGridSelectionColor = value; }
        }

        public Color ChGridAlmStateColor
        {
            get { return chGridAlmStateColor; }
            set { chGridAlmStateColor = value; }
        }

        public MelmeVo.GraphMode GraphMode
        {
            get { return graphMode; }
            set { graphMode = value; }
        }

        public MelmeVo.ViewTypeGraph ViewType
        {
            get { return viewType; }
            set { viewType = value; }
        }

        public MelmeVo.ViewTypeCond ViewCondType
        {
            get { return viewCondType; }
            set { viewCondType = value; }
        }

        public bool IsNextProf
        {
            get { return isNextProf; }
            set { isNextProf = value; }
        }

        public float UserDef_a
        {
            get { return userDef_a; }
            set { userDef_a = value; }
        }

        public float UserDef_b
        {
            get { return userDef_b; }
            set { userDef_b = value; }
        }

        public uint SeqNo
        {
            get { return seqNo; }
            set { seqNo = value; }
        }

        public uint ProfNo
        {
            get { return profNo; }
            set { profNo = value; }
        }

        public uint PerformNo
        {
            get { return performNo; }
            set { performNo = value; }
        }

        public uint TotalNo
        {
            get { return totalNo; }
            set { totalNo = value; }
        }

        public bool IsTestStarted
        {
            get { return isTestStarted; }
            set { isTestStarted = value; }
        }
        public bool IsTestStartedCond
        {
            get { return isTestStartedCond; }
            set { isTestStartedCond = value; }
        }
        public bool IsTestStartedCondGene
        {
            get { return isTestStartedCondGene; }
            set { isTestStartedCondGene = value; }
        }
        public bool IsTestStartedCondResult
        {
            get { return isTestStartedResult; }
            set { isTestStartedResult = value; }
        }
        public bool IsTestStartedTreeSequence
        {
            get { return isTestStartedTreeSequence; }
            set { isTestStartedTreeSequence = value; }
        }

        public int CurrentPol
        {
            get { return currentPol; }
            set { currentPol = value; }
        }
        public bool DrawRest
        {
            get { return drawRest; }
            set { drawRest = value; }
        }

        public bool IsSoc
        {
            get { return isSoc; }
            set { isSoc = value; }
        }

        public bool IsPercent
        {
            get { return isPercent; }
            set { isPercent = value; }
        }

        public bool CellTempOnlyMinMax
        {
            get { return cellTempOnlyMinMax; }
            set { cellTempOnlyMinMax = value; }
        }

        public bool CellVoltOnlyMinMax
        {
            get { return cellVoltOnlyMinMax; }
            set { cellVoltOnlyMinMax = value; }
        }

        public bool[] DrawCellTemp
        {
            get { return drawCellTemp; }
            set { drawCellTemp = value; }
        }

        public bool[] DrawCellVolt
        {
            get { return drawCellVolt; }
            set { drawCellVolt = value; }
        }

        public int MinBeforeZoom
        {
            get { return minBeforeZoom; }
            set { minBeforeZoom = value; }
        }

        public int MaxBeforeZoom
        {
            get { return maxBeforeZoom; }
            set { maxBeforeZoom = value; }
        }

        public X_TimeUnit TimeUnitType
        {
            get { return timeUnitType; }
            set { timeUnitType = value; }
        }

        public X_CapacityUnit CapacityUnitType
        {
            get { return capacityUnitType; }
            set { capacityUnitType = value; }
        }

        public X_MassUnit MassUnitType
        {
            get { return massUnitType; }
            set { massUnitType = value; }
        }

        public double XAxisDivNum
        {
            get { return xAxisDivNum; }
            set { xAxisDivNum = value; }
        }

        /// <summary>
        /// Returning null from GetSchema is the usual IXmlSerializable practice; the element layout
        /// is defined only by ReadXml and WriteXml.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads elements strictly in the order WriteXml writes them. ReadElementString checks each
        /// element's name, so a missing, renamed or reordered element throws XmlException. Text
        /// that fails Enum.Parse, Int32.Parse, float.Parse, bool.Parse or byte.Parse throws as
        /// well, and the fields read up to that point stay changed.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            reader.ReadStartElement(FORM_SELECT_INFO);
            selectedTabIndex = (MelmeVo.ViewTypeGraph)Enum.Parse(typeof(MelmeVo.ViewTypeGraph), reader.ReadElementString(SELECTED_TAB_INDEX));
            selectedCondTabIndex = (MelmeVo.ViewTypeCond)Enum.Parse(typeof(MelmeVo.ViewTypeCond), reader.ReadElementString(SELECTED_COND_TAB_INDEX));

            // Numbers are parsed with the current culture, the same way WriteXml formats them with
            // ToString. A file round-trips when writing and reading use matching number formats.
            selectedChannelNo = Int32.Parse(reader.ReadElementString(SELECTED_CH_NO));
            cellGaugeAutoRange = bool.Parse(reader.ReadElementString(CELLGAUGE_AUTORANGE));
            cellGaugeMaxVoltage = float.Parse(reader.ReadElementString(CELLGAUGE_MAXVOLT));
            cellGaugeMinVoltage = float.Parse(reader.ReadElementString(CELLGAUGE_MINVOLT));
            // Clearing first replaces the Init defaults instead of adding to them. An empty list
            // in the file therefore gives an empty list here.
            selectedGraphColumnList.Clear();
            // The count comes before the list so the loop knows how many indexed elements to read.
            // For example, a count of 3 means reading SelectedColumn0, SelectedColumn1 and
            // SelectedColumn2.
            int columnCount = System.Int32.Parse(reader.ReadElementString(COLUMN_COUNT));
            // MoveToContent skips whitespace so the reader sits on the list element.
            // IsEmptyElement is true when the writer produced a self-closing tag, which XmlWriter
            // does when no child was written.
            reader.MoveToContent();
            bool isEmptyColumnList = reader.IsEmptyElement;
            // On an empty element, ReadStartElement consumes the whole element, so there is no end
            // tag left to read. That is why ReadEndElement below runs only for a non-empty list.
            reader.ReadStartElement(SELECTED_GRAPH_COLUMN_LIST);
            MelmeVo.SelectedColumn selectedColumn;
            for (int i = 0; i < columnCount; i++)
            {
                // Each element name is SELECTED_COLUMN with the loop index added, matching the
                // names WriteXml builds with its counter.
                selectedColumn = (MelmeVo.SelectedColumn)Enum.Parse(typeof(MelmeVo.SelectedColumn), reader.ReadElementString(SELECTED_COLUMN + i));
                selectedGraphColumnList.Add(selectedColumn);
            }
            if (!isEmptyColumnList)
            {
                reader.ReadEndElement();
            }
            // The WindowSize group holds Height, Width and SplitterDistance, in that order. The
            // splitter value is read inside it even though it is a separate field.
            reader.ReadStartElement(WINDOW_SIZE);
            int height = Int32.Parse(reader.ReadElementString(HEIGHT));
            int width = Int32.Parse(reader.ReadElementString(WIDTH));
            splitterDistance = Int32.Parse(reader.ReadElementString(SPLITTERDISTANCE));
            reader.ReadEndElement();
            // Size takes width first, while the file stores height first; this swaps them back
            // into place.
            windowSize = new Size(width, height);

            reader.ReadStartElement(ChGrid_SelectionColor);
            // Each channel must parse as a byte from 0 to 255. A color is rebuilt only after all
            // four channels, read in A, R, G, B order, have been parsed.
            byte colorA = byte.Parse(reader.ReadElementString(COLOR_A));
            byte colorR = byte.Parse(reader.ReadElementString(COLOR_R));
            byte colorG = byte.Parse(reader.ReadElementString(COLOR_G));
            byte colorB = byte.Parse(reader.ReadElementString(COLOR_B));
            chGridSelectionColor = Color.FromArgb(colorA, colorR, colorG, colorB);
            reader.ReadEndElement();

            reader.ReadStartElement(ChGrid_AlmStateColor);
            colorA = byte.Parse(reader.ReadElementString(COLOR_A));
            colorR = byte.Parse(reader.ReadElementString(COLOR_R));
            colorG = byte.Parse(reader.ReadElementString(COLOR_G));
            colorB = byte.Parse(reader.ReadElementString(COLOR_B));
            chGridAlmStateColor = Color.FromArgb(colorA, colorR, colorG, colorB);
            reader.ReadEndElement();

            // appType is assigned to the field directly, so loading AT_TEST_EXECUTIVE does not set
            // isTestStarted the way the AppType setter does.
            appType = (MelmeVo.ApplicationType)Enum.Parse(typeof(MelmeVo.ApplicationType), reader.ReadElementString(APPLICATION_TYPE));
            graphMode = (MelmeVo.GraphMode)Enum.Parse(typeof(MelmeVo.GraphMode), reader.ReadElementString(GRAPH_MODE));
            viewType = (MelmeVo.ViewTypeGraph)Enum.Parse(typeof(MelmeVo.ViewTypeGraph), reader.ReadElementString(VIEW_TYPE));
            // Reads exactly 14 items named ChGridMonitorItem0 to ChGridMonitorItem13. This
            // overwrites the identity mapping that Init set up.
            for (int i = 0; i < 14; i++)
            {
                chGridMonitorItem[i] = Int32.Parse(reader.ReadElementString(CHGRID_MONITORITEM + i));
            }

            // This closes the FormSelectInfo element opened at the start. After it the reader sits
            // past this object's XML.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes its own FormSelectInfo wrapper element, then the fields in the exact order
        /// ReadXml expects. Enums are saved by name through ToString, and ReadXml turns them back
        /// with Enum.Parse, so renaming an enum member makes older files fail to load.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement(FORM_SELECT_INFO);//1
            writer.WriteElementString(SELECTED_TAB_INDEX, selectedTabIndex.ToString());
            writer.WriteElementString(SELECTED_COND_TAB_INDEX, selectedCondTabIndex.ToString());
            writer.WriteElementString(SELECTED_CH_NO, selectedChannelNo.ToString());
            writer.WriteElementString(CELLGAUGE_AUTORANGE, cellGaugeAutoRange.ToString());
            writer.WriteElementString(CELLGAUGE_MAXVOLT, cellGaugeMaxVoltage.ToString());
            writer.WriteElementString(CELLGAUGE_MINVOLT, cellGaugeMinVoltage.ToString());
            // The count is written before the list because ReadXml loops by this number rather
            // than reading until the list ends.
            writer.WriteElementString(COLUMN_COUNT, selectedGraphColumnList.Count.ToString());
            writer.WriteStartElement(SELECTED_GRAPH_COLUMN_LIST);//1
            int i = 0;
            foreach (MelmeVo.SelectedColumn col in selectedGraphColumnList)
            {
                // The index suffix makes element names unique: SelectedColumn0, SelectedColumn1
                // and so on, in list order.
                writer.WriteElementString(SELECTED_COLUMN + i, col.ToString());
                i++;
            }
            // When the list is empty, no child was written, so XmlWriter closes this element as a
            // self-closing tag. ReadXml detects that case through IsEmptyElement.
            writer.WriteEndElement();//1
            writer.WriteStartElement(WINDOW_SIZE);//2
            // Height is written before Width; ReadXml reads them in this order and swaps them when
            // it builds the Size.
            writer.WriteElementString(HEIGHT, windowSize.Height.ToString());
            writer.WriteElementString(WIDTH, windowSize.Width.ToString());
            writer.WriteElementString(SPLITTERDISTANCE, splitterDistance.ToString());
            writer.WriteEndElement();//2

            writer.WriteStartElement(ChGrid_SelectionColor);//3
            Color ctmp = chGridSelectionColor;
            // Alpha is saved too, so colors restored by ReadXml keep their transparency.
            writer.WriteElementString(COLOR_A, ctmp.A.ToString());
            writer.WriteElementString(COLOR_R, ctmp.R.ToString());
            writer.WriteElementString(COLOR_G, ctmp.G.ToString());
            writer.WriteElementString(COLOR_B, ctmp.B.ToString());
            writer.WriteEndElement();//3
            writer.WriteStartElement(ChGrid_AlmStateColor);//4
            ctmp = chGridAlmStateColor;
            writer.WriteElementString(COLOR_A, ctmp.A.ToString());
            writer.WriteElementString(COLOR_R, ctmp.R.ToString());
            writer.WriteElementString(COLOR_G, ctmp.G.ToString());
            writer.WriteElementString(COLOR_B, ctmp.B.ToString());
            writer.WriteEndElement();//4
            writer.WriteElementString(APPLICATION_TYPE, appType.ToString());
            writer.WriteElementString(GRAPH_MODE, graphMode.ToString());
            writer.WriteElementString(VIEW_TYPE, viewType.ToString());
            // This reuses the column counter, reset to 0, and writes exactly 14 monitor items to
            // match the fixed loop in ReadXml.
            for (i = 0; i < 14; i++)
            {
                writer.WriteElementString(CHGRID_MONITORITEM + i, chGridMonitorItem[i].ToString());
            }
            writer.WriteEndElement();//1
        }
    }

    /// <summary>
    /// 電圧の波形データを処理する。<BR/>
    /// </summary>
    public class VoltWave : AbstractWaveData
    {
        /// <summary>
        /// Stores the caller's list reference in _MonData without copying it. It then builds
        /// _WaveData with one KiVoltage per sample, in sample order. An empty list gives an empty
        /// wave, and a null list throws at _MonData.Count.
        /// </summary>
        public VoltWave(List<IMonData> mon)
        {
            _MonData = mon;
            _WaveData = new List<IKiValue>();
            for (int i = 0; i < _MonData.Count; i++)
            {
                _WaveData.Add(_MonData[i].KiVoltage);
            }
        }

        /// <summary>
        /// Returns the same list instance built in the constructor, so a caller that changes it
        /// changes this object's data.
        /// </summary>
        public override List<IKiValue> GetWaveData()
        {
            return _WaveData;
        }
    }

    /// <summary>
    /// 電流波形のデータを処理する。<BR/>
    /// </summary>
    public  class CurrWavw : AbstractWaveData
    {
        /// <summary>
        /// Same pattern as VoltWave, but takes KiCurrent from each sample. Index i of the wave
        /// matches sample i.
        /// </summary>
        public CurrWavw(List<IMonData> mon)
        {
            _MonData = mon;
            _WaveData= new List<IKiValue>();
            for (int i = 0; i < _MonData.Count; i++)
            {
                _WaveData.Add(_MonData[i].KiCurrent);
            }
        }

        /// <summary>
        /// Returns the list built in the constructor itself, not a copy.
        /// </summary>
        public override List<IKiValue> GetWaveData()
        {
            return _WaveData;
        }
    }


    /// <summary>
    /// 電力データを処理する。<BR/>
    /// </summary>
    public class PowerWave:AbstractWaveData
    {
        /// <summary>
        /// Same pattern as VoltWave, taking KiWh from each sample in order.
        /// </summary>
        public PowerWave(List<IMonData> mon)
        {
            _MonData = mon;
            _WaveData = new List<IKiValue>();
            for (int i = 0; i < _MonData.Count; i++)
            {
                _WaveData.Add(_MonData[i].KiWh);
            }
        }
     
        public override List<IKiValue> GetWaveData()
        {
             return _WaveData;
        }
    }

    /// <summary>
    /// 容量波形データを処理する。<BR/>
    /// </summary>
    public class CapacityWave:AbstractWaveData
    {
        /// <summary>
        /// Same pattern as VoltWave, taking KiAh from each sample in order.
        /// </summary>
        public CapacityWave(List<IMonData> mon)
        {
            _MonData = mon;
            _WaveData = new List<IKiValue>();
            for (int i = 0; i < _MonData.Count; i++)
            {
                _WaveData.Add(_MonData[i].KiAh);
            }
        }

        public override List<IKiValue> GetWaveData()
        {
            return _WaveData;
        }
    }

    /// <summary>
    /// 経過時間波形データを処理する。<BR/>
    /// </summary>
    public class ElapsedTimeWave:AbstractWaveData
    {
        /// <summary>
        /// Same pattern as VoltWave, taking KiElapsedTime from each sample. It gives the time
        /// values that line up index by index with the other waves built from the same sample list.
        /// </summary>
        public ElapsedTimeWave(List<IMonData> mon)
        {
            _MonData = mon;
            _WaveData = new List<IKiValue>();
            for (int i = 0; i < _MonData.Count; i++)
            {
                _WaveData.Add(_MonData[i].KiElapsedTime);
            }
        }

        public override List<IKiValue> GetWaveData()
        {
            return _WaveData;
        }
    }

    /// <summary>
    /// 温度波形データを処理する。<BR/>
    /// </summary>
    public class TempWave:AbstractWaveData
    {
        /// <summary>
        /// Same pattern as VoltWave, taking KiTemperature from each sample in order.
        /// </summary>
        public TempWave(List<IMonData> mon)
        {
            _MonData = mon;
            _WaveData = new List<IKiValue>();
            for (int i = 0; i < _MonData.Count; i++)
            {
                _WaveData.Add(_MonData[i].KiTemperature);
            }
        }

        public override List<IKiValue> GetWaveData()
        {
            return _WaveData;
        }
    }
    #region "プロジェクトインデックス"

   
    /// <summary>
    /// プロジェクトインデックスのクラス。<BR/>
    /// 1電源分一つ、チャンネルごとにインデックスを持つ。<BR/>
    /// </summary>
    [Serializable]
    public class ProjectIndex :System.Runtime.Serialization.ISerializable
    {
        #region  "フィールド"
        /// <summary>
        /// ブースタークラスのインスタンス。
        /// </summary>
        [NonSerialized]
        private MelmeVo.Pfx2500 _pfx2500=null;
        /// <summary>
        /// チャンネル番号。
        /// </summary>
        private int _Ch;
        /// <summary>
        /// 計測開始日時
        /// </summary>
        private DateTime _StartTime = new DateTime();
        /// <summary>
        /// 計測完了日時
        /// </summary>
        private DateTime _EndTime = new DateTime();
        /// <summary>
        /// 総サイクル数。<BR/>
        /// 0:無制限<BR/>
        /// </summary>
        private uint _TotalCycle;
        /// <summary>
        /// 現在実行中のSEQ番号。<BR/>
        /// </summary>
        private uint _SeqNo;
        /// <summary>
        /// 現在実行中のProf番号。<BR/>
        /// </summary>
        private uint _ProfNo;
        /// <summary>
        /// ループカウント数。<BR/>
        /// </summary>
        private uint _RepeatCount;
        /// <summary>
        /// プロファイルの種類<BR/>
        /// 0:一般<BR/>
        /// 1:グループ間データ表示条件<BR/>
        /// 2:OCV測定<BR/>
        /// 3:IR測定<BR/>
        /// 4:alm条件<BR/>
        /// 5:簡易条件<BR/>
        /// </summary>
        private uint _ProfType;
        /// <summary>
        /// プロファイルインデックスのリスト。<BR/>
        /// </summary>
        private List<ProfileIndex> _ProfileIndexList;
        #endregion
        #region "コンストラクタ"

        /// <summary>
        /// This constructor leaves _ProfileIndexList null and StartTime at the DateTime default.
        /// Add and any use of ProfileIndexList need an instance made by the channel constructor or
        /// by deserialization.
        /// </summary>
        public ProjectIndex()
        {
        }

        /// <summary>
        /// Used by the formatter when deserializing. It reads each value by the same name
        /// GetObjectData used to store it. _pfx2500 is neither stored nor read, so it is null on a
        /// deserialized instance.
        /// </summary>
        protected ProjectIndex(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context)
        {
            this._Ch = (int)info.GetValue("_Ch", typeof(int));

            this._StartTime = (DateTime)info.GetValue("_StartTime", typeof(DateTime));
            this._EndTime = (DateTime)info.GetValue("_EndTime", typeof(DateTime));

            this._TotalCycle = (uint)info.GetValue("_TotalCycle", typeof(uint));

            this._SeqNo = (uint)info.GetValue("_SeqNo", typeof(uint));
            this._ProfNo = (uint)info.GetValue("_ProfNo", typeof(uint));
            this._RepeatCount = (uint)info.GetValue("_RepeatCount", typeof(uint));
            this._ProfType = (uint)info.GetValue("_ProfType", typeof(uint));

            this._ProfileIndexList = (List<ProfileIndex>)info.GetValue("_ProfileIndexList", typeof(List<ProfileIndex>));
        }

        /// <summary>
        /// Creates an empty profile list so Add can be called right away. StartTime is taken from
        /// the local clock at construction, while EndTime stays at the DateTime default until a
        /// caller sets it.
        /// </summary>
        public ProjectIndex(int ch, MelmeVo.Pfx2500 pfx2500)
        {
            this._Ch = ch;
            this._pfx2500 = pfx2500;
            // プロジェクトインデックスのクラスはリストを初期化しておく
            this._ProfileIndexList = new List<ProfileIndex>();
            this._StartTime = DateTime.Now;
        }

        #endregion

        #region "メソッド"

        // プロファイルインデックスの追加メソッド
        public void Add(ProfileIndex index)
        {
            // Appends in call order with no duplicate check. The same ProfileIndex added twice
            // appears twice.
            this._ProfileIndexList.Add(index);
        }
        
        #endregion


        #region "プロパティ"

        /// <summary>
        /// Ch and StartTime are read-only; only the constructors or deserialization set them.
        /// </summary>
        public int Ch
        {
            get { return this._Ch; }
        }

        public DateTime StartTime
        {
            get { return this._StartTime; }
        }


        public DateTime EndTime
        {
            get { return this._EndTime; }
            set { this._EndTime = value; }
        }

        public uint TotalCycle
        {
            get { return this._TotalCycle; }
            set { this._TotalCycle = value; }
        }

        public uint SeqNo
        {
            get { return this._SeqNo; }
            set { this._SeqNo = value; }
        }

        public uint ProfNo
        {
            get { return this._ProfNo; }
            set { this._ProfNo = value; }
        }

        public uint RepeatCount
        {
            get { return this._RepeatCount; }
            set { this._RepeatCount = value; }
        }
        /// <summary>
        /// プロファイルの種類<BR/>
        /// 0:一般<BR/>
        /// 1:グループ間データ表示条件<BR/>
        /// 2:OCV測定<BR/>
        /// 3:IR測定<BR/>
        /// 4:alm条件<BR/>
        /// 5:簡易条件<BR/>
        /// </summary>
        public uint ProfType
        {
            get { return this._ProfType; }
            set { this._ProfType = value; }
        }
        /// <summary>
        /// プロファイルインデックスのリスト。<BR/>
        /// </summary>
        public List<ProfileIndex> ProfileIndexList
        {
            // Returns the live list, so callers can read or change its contents directly. It is
            // null on an instance built with the parameterless constructor.
            get { return this._ProfileIndexList; }
        }

        #endregion

        #region ISerializable メンバ

        /// <summary>
        /// Stores each field under a fixed name that the deserialization constructor reads back.
        /// Renaming an entry in only one of the two places makes older or newer data fail to load.
        /// _pfx2500 is left out on purpose through NonSerialized.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("_Ch", this._Ch, typeof(int));

            info.AddValue("_StartTime", this._StartTime, typeof(System.DateTime));
            info.AddValue("_EndTime", this._EndTime, typeof(System.DateTime));

            info.AddValue("_TotalCycle", this._TotalCycle, typeof(uint));

            info.AddValue("_SeqNo", this._SeqNo, typeof(uint));
            info.AddValue("_ProfNo", this._ProfNo, typeof(uint));
            info.AddValue("_RepeatCount", this._RepeatCount, typeof(uint));
            info.AddValue("_ProfType", this._ProfType, typeof(uint));

            // The list is saved as one value. Its ProfileIndex items therefore have to be
            // serializable by the same formatter, or serialization fails.
            info.AddValue("_ProfileIndexList", this._ProfileIndexList, typeof(List<ProfileIndex>));
        }
        #endregion
    }
    #endregion

}
