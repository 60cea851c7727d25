/*
 * Holds the display settings for a multi-line graph: the background, axis, grid and frame colors,
 * the grid spacing, the x-axis scrolling options, and one LineCustomData entry per SelectedColumn
 * value. The constructors first build the per-column list with captions and axis limits. Init then
 * fills in colors, grid values and a few column-specific ranges, so the list must exist before
 * Init runs. ReadXml and WriteXml move the same fields through one fixed element sequence, and
 * Clone builds a copy whose per-column entries are cloned one by one. Per-column lookups index the
 * list with (int)SelectedColumn, which relies on each entry's position matching its enum value.
 */
using MelmeVo;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Drawing;

namespace ResultModel
{
    /// <summary>
    /// Implements IXmlSerializable, so ReadXml and WriteXml alone decide the XML layout, not the
    /// public properties.
    /// </summary>
    [Serializable]
    public class GraphCustomData : IXmlSerializable
    {
        private Color axisColor;
        private Color gridColor;
        /// <summary>
        /// graphBackColor holds a Brush, while _backColor holds the color that the color getters
        /// and WriteXml use. Init and ReadXml set both together.
        /// </summary>
        private Brush graphBackColor;
        private Color frameColor;
        /// <summary>
        /// Grid spacing in X and Y. Init sets both to 4, and ReadXml parses them as unsigned
        /// integers.
        /// </summary>
        private uint gridSpaceXLine;
        private uint gridSpaceYLine;
        /// <summary>
        /// Init sets the grid division counts and Clone copies them, but ReadXml and WriteXml leave
        /// them out. A loaded object keeps the values it had before ReadXml.
        /// </summary>
        private uint gridDivXLine;
        private uint gridDivYLine;
        private XAxisExtendMode extendMode;
        private uint scrollTimeSpan;
        private uint extendRate;
        /// <summary>
        /// Holds one entry per SelectedColumn value, in the order Enum.GetValues returns them.
        /// Init, ReadXml and SetEffWorkCaption reach entries by position.
        /// </summary>
        private List<LineCustomData> customDataList;
        private Color _backColor;


        /// <summary>
        /// Element names used by ReadXml and WriteXml. Both methods must use each name at the same
        /// position in the sequence.
        /// </summary>
        readonly string GRAPH_CUSTOM_DATA = "GraphCustomData";
        readonly string COLOR_A = "ColorA";
        readonly string COLOR_R = "ColorR";
        readonly string COLOR_G = "ColorG";
        readonly string COLOR_B = "ColorB";
        readonly string GRID_SPACE_XLINE = "GridSpaceXLine";
        readonly string GRID_SPACE_YLINE = "GridSpaceYLine";
        readonly string XAXIS_EXTEND_MODE = "XAxisExtendMode";
        readonly string XAXIS_EXTEND_RATE = "XAxisExtendRate";
        readonly string SCROLL_TIMESPAN = "ScrollTimeSpan";

        /// <summary>
        /// LINE_WIDTH, AXIS_WIDTH, AXIS_MAX and AXIS_MIN are used only when writing. ReadXml reads
        /// those elements with ReadElementContentAsFloat, which does not check the element name.
        /// </summary>
        readonly string CUSTOM_DATA = "CustomData";
        readonly string GRAPH_BACK_COLOR = "GraphBackColor";
        readonly string GRAPH_GRID_COLOR = "GraphGridColor";
        readonly string GRAPH_AXIS_COLOR = "GraphAxisColor";
        readonly string GRAPH_FRAME_COLOR = "GraphFrameColor";
        readonly string LINE_CUSTOM_DATA = "LineCustomData";
        readonly string CAPTION = "Caption";
        readonly string LINE_COLOR = "LineColor";
        readonly string LINE_WIDTH = "LineWidth";
        readonly string AXIS_COLOR = "AxisColor";
        readonly string AXIS_WIDTH = "AxisWidth";
        readonly string IS_AUTO_RANGE = "IsAutoRange";
        readonly string AXIS_MAX = "AxisMax";
        readonly string AXIS_MIN = "AxisMin";
        readonly string AXIS_SCALE_INTERVAL = "AxisScaleInterval";
        readonly string AXIS_SCALE_INTERVAL_MODE = "AxisScaleIntervalMode";
        readonly string AXIS_SCALE_DIV = "AxisScaleDiv";

        /// <summary>
        /// Builds the column list and applies the Navy-background defaults of Init(true).
        /// </summary>
        public GraphCustomData()
        {
            SubGraphCustomData();
            Init(true);
        }

        /// <summary>
        /// sw picks the background: true gives Navy and false gives LightGray. Every other default
        /// is the same for both.
        /// </summary>
        public GraphCustomData(bool sw)
        {
            // The list has to be built before Init runs, because Init indexes into it by column.
            SubGraphCustomData();
            Init(sw);
        }

        /// <summary>
        /// Called from Clone. It runs neither SubGraphCustomData nor Init, so the new list holds
        /// only the entries cloned from _customDataList. gridColor, gridDivXLine and gridDivYLine
        /// are not parameters and stay at their defaults until Clone sets them.
        /// </summary>
        private GraphCustomData(Color axisColor, Brush graphBackColor, Color frameColor, uint gridSpaceXLine, uint gridSpaceYLine, XAxisExtendMode extendMode, uint extendRate, uint scrollTimeSpan, List<LineCustomData> _customDataList, Color _backColor)
        {
            this.axisColor = axisColor;
            // The brush reference is stored as passed, so the copy and the source hold the same
            // Brush object.
            this.graphBackColor = graphBackColor;
            this.frameColor = frameColor;
            this.gridSpaceXLine = gridSpaceXLine;
            this.gridSpaceYLine = gridSpaceYLine;
            this.extendMode = extendMode;
            this.extendRate = extendRate;
            this.scrollTimeSpan = scrollTimeSpan;

            // A new list is created, so the copy never shares the list object with the source.
            // Each entry is whatever LineCustomData.Clone returns.
            this.customDataList = new List<LineCustomData>();
            this._backColor = _backColor;

            for (int i = 0; i < _customDataList.Count; i++)
            {
                this.customDataList.Add(_customDataList[i].Clone());
            }
        }

        /// <summary>
        /// Rebuilds customDataList from scratch. It makes one new LineCustomData per SelectedColumn
        /// value and tags each with its column. The switch then gives it a caption and, for most
        /// columns, axis limits.
        /// </summary>
        private void SubGraphCustomData()
        {
            customDataList = new List<LineCustomData>();
            // Enum.GetValues returns the values sorted by numeric value. Entry i matches
            // (int)column only when the enum values run 0, 1, 2 and so on with no gaps.
            Array columns = Enum.GetValues(typeof(SelectedColumn));

            foreach (SelectedColumn column in columns)
            {
                LineCustomData data = new LineCustomData();
                data.SelectedColumn = column;
                // The entry is added to the list before the switch fills it in. Because data is a
                // reference, the later assignments still reach the listed entry.
                customDataList.Add(data);

                // Columns without a case, and fields a case leaves unset, keep the LineCustomData
                // defaults. For example, CHARGE_DISCHARGE_COUNT and IMPEDANCE get only a caption, and RESULT_CAPACITY_AH gets limits but
                // no AxisDiffLimit.
                switch (column)
                {
                    // TIME sets only a lower limit of 0 and the smallest difference limit, 0.0001.
                    // No upper limit is set.
                    case SelectedColumn.TIME:
                        data.Caption = "[h:min:s]";
                        data.AxisMinLimit = 0;
                        data.AxisDiffLimit = 0.0001f;
                        break;
                    case SelectedColumn.CHARGE_DISCHARGE_COUNT:
                        data.Caption = "[Cycle]";
                        break;
                    case SelectedColumn.VOLTAGE:
                        // Captions that start with \n have an empty first line. Prefixed captions
                        // such as cell\n[V] put the prefix on the first line and the unit on the
                        // second.
                        data.Caption = "\n[V]";
                        data.AxisMaxLimit = 100;
                        data.AxisMinLimit = -100;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    // The five cell-voltage columns share one caption and use the same ±100 limits
                    // and 0.1 difference limit as VOLTAGE.
                    case SelectedColumn.CELL_VOLTAGE_MAX:
                    case SelectedColumn.CELL_VOLTAGE:
                    case SelectedColumn.CELL_VOLTAGE_MIN:
                    case SelectedColumn.RESULT_CUT_CELL_VOLTAGE:
                    case SelectedColumn.RESULT_CUT_CELL_UNBALANCE:
                        data.Caption = "cell\n[V]";
                        data.AxisMaxLimit = 100;
                        data.AxisMinLimit = -100;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.CURRENT:
                        data.Caption = "\n[A]";
                        data.AxisMaxLimit = 800;
                        data.AxisMinLimit = -800;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    // TEMP and the three result temperatures listed here share the ±200 limits of
                    // the cell temperature group below; only the caption differs.
                    case SelectedColumn.TEMP:
                    case SelectedColumn.RESULT_OPEN_TEMP:
                    case SelectedColumn.RESULT_STARTING_TEMP:
                    case SelectedColumn.RESULT_CUT_TEMP:
                        data.Caption = "\n[℃]";
                        data.AxisMaxLimit = 200;
                        data.AxisMinLimit = -200;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.CELL_TEMP:
                    case SelectedColumn.RESULT_CUT_CELL_TEMP:
                    case SelectedColumn.CELL_TEMP_MAX:
                    case SelectedColumn.CELL_TEMP_MIN:
                        data.Caption = "cell\n[℃]";
                        data.AxisMaxLimit = 200;
                        data.AxisMinLimit = -200;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.POWER:
                        data.Caption = "\n[W]";
                        data.AxisMaxLimit = 20000;
                        data.AxisMinLimit = -20000;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.CAPACITY_AH:
                        data.Caption = "\n[Ah]";
                        data.AxisMaxLimit = 20000;
                        data.AxisMinLimit = -20000;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.CAPACITY_WH:
                        data.Caption = "\n[Wh]";
                        data.AxisMaxLimit = 20000;
                        data.AxisMinLimit = -20000;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.SOC:
                    case SelectedColumn.SOCBMS:
                        data.Caption = "\n[%]";
                        data.AxisMaxLimit = 200;
                        data.AxisMinLimit = -200;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.LIFE_CAPATICY:
                        data.Caption = "life\n[%]";
                        data.AxisMaxLimit = 200;
                        data.AxisMinLimit = -200;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.IMPEDANCE:
                        data.Caption = "\n[Z]";
                        break;
                    case SelectedColumn.CHAMBER_TEMP:
                        data.Caption = "cham\n[℃]";
                        data.AxisMaxLimit = 200;
                        data.AxisMinLimit = -200;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    // IV uses the [A] caption with ±200 limits, narrower than the ±800 that
                    // CURRENT gets.
                    case SelectedColumn.IV:
                        data.Caption = "\n[A]";
                        data.AxisMaxLimit = 200;
                        data.AxisMinLimit = -200;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    case SelectedColumn.VI_CHARGE:
                    case SelectedColumn.VI_DISCHARGE:
                        data.Caption = "I-V\n[V]";
                        data.AxisMaxLimit = 100;
                        // VI_CHARGE and VI_DISCHARGE are the only voltage columns limited to 0..100 instead of
                        // -100..100.
                        data.AxisMinLimit = 0;
                        data.AxisDiffLimit = 0.01f;
                        break;
                    // USER_DEFINE and EFFICIENT_WORK get an empty unit caption and no limits.
                    // SetEffWorkCaption can replace the EFFICIENT_WORK caption later.
                    case SelectedColumn.USER_DEFINE:
                    case SelectedColumn.EFFICIENT_WORK:
                        data.Caption = "\n[]";
                        break;
                    // These three result voltages use a finer difference limit, 0.01, than the 0.1
                    // that VOLTAGE gets.
                    case SelectedColumn.RESULT_OPEN_VOLTAGE:
                    case SelectedColumn.RESULT_STARTING_VOLTAGE:
                    case SelectedColumn.RESULT_CUT_VOLTAGE:
                        data.Caption = "\n[V]";
                        data.AxisMaxLimit = 100;
                        data.AxisMinLimit = -100;
                        data.AxisDiffLimit = 0.01f;
                        break;
                    case SelectedColumn.RESULT_CUT_CURRENT:
                        data.Caption = "\n[A]";
                        data.AxisMaxLimit = 400;
                        data.AxisMinLimit = -400;
                        data.AxisDiffLimit = 0.1f;
                        break;
                    // RESULT_ELAPSED_TIME sets no max or min limit, only its caption and the
                    // 0.0001 difference limit.
                    case SelectedColumn.RESULT_ELAPSED_TIME:
                        data.Caption = "\n[s]";
                        data.AxisDiffLimit = 0.0001f;
                        break;
                    // From here to the end of the switch, each result column sets a caption and
                    // max/min limits but no AxisDiffLimit.
                    case SelectedColumn.RESULT_CAPACITY_AH:
                        data.Caption = "\n[Ah]";
                        data.AxisMaxLimit = 20000;
                        data.AxisMinLimit = -20000;
                        break;
                    case SelectedColumn.RESULT_CAPACITY_WH:
                        data.Caption = "\n[Wh]";
                        data.AxisMaxLimit = 20000;
                        data.AxisMinLimit = -20000;
                        break;
                    case SelectedColumn.RESULT_CHG_POWER:
                    case SelectedColumn.RESULT_DIS_POWER:
                        data.Caption = "\n[W]";
                        data.AxisMaxLimit = 20000;
                        data.AxisMinLimit = -20000;
                        break;
                    case SelectedColumn.RESULT_MAX_VOLTAGE:
                    case SelectedColumn.RESULT_MIN_VOLTAGE:
                        data.Caption = "\n[V]";
                        data.AxisMaxLimit = 100;
                        data.AxisMinLimit = -100;
                        break;
                    case SelectedColumn.RESULT_MAX_TEMP:
                        data.Caption = "\n[℃]";
                        data.AxisMaxLimit = 200;
                        data.AxisMinLimit = -200;
                        break;
                    case SelectedColumn.RESULT_START_SOC:
                    case SelectedColumn.RESULT_END_SOC:
                        data.Caption = "\n[%]";
                        data.AxisMaxLimit = 200;
                        data.AxisMinLimit = -200;
                        break;
                }
            }
        }

        /// <summary>
        /// Applies defaults on top of the list built by SubGraphCustomData. It sets grid spacing
        /// and divisions of 4, the background chosen by texeOrGV, white axis and grid, a black
        /// frame, the x-axis scroll settings, and per-column axis and line colors.
        /// </summary>
        private void Init(bool texeOrGV)
        {
            gridSpaceXLine = 4;
            gridSpaceYLine = 4;

            gridDivXLine = 4;
            gridDivYLine = 4;

            // Only the background differs between the two branches. The axis, grid and frame
            // colors are identical in both.
            if (texeOrGV)
            {
                // graphBackColor and _backColor are set as a pair to the same color, as ReadXml
                // also does.
                graphBackColor = Brushes.Navy;
                _backColor = Color.Navy;

                axisColor = Color.White;
                gridColor = Color.White;
                frameColor = Color.Black;
            }
            else
            {
                graphBackColor = Brushes.LightGray;
                _backColor = Color.LightGray;

                axisColor = Color.White;
                gridColor = Color.White;
                frameColor = Color.Black;
            }

            // Defaults for x-axis scrolling: XM_MULTI mode, ExtendRate 2 and a 180 scroll
            // span.
            extendMode = XAxisExtendMode.XM_MULTI;
            extendRate = 2;
            scrollTimeSpan = 180;

            // Each column listed here gets the same AxisColor as the LineColor it gets below.
            // SOCBMS has a case in SubGraphCustomData but is in neither list here, so it keeps the
            // colors LineCustomData starts with.
            customDataList[(int)SelectedColumn.TIME].AxisColor = Color.Yellow;
            customDataList[(int)SelectedColumn.CHARGE_DISCHARGE_COUNT].AxisColor = Color.AliceBlue;
            customDataList[(int)SelectedColumn.VOLTAGE].AxisColor = Color.Red;
            customDataList[(int)SelectedColumn.CELL_VOLTAGE_MAX].AxisColor = Color.Beige;
            customDataList[(int)SelectedColumn.CELL_VOLTAGE].AxisColor = Color.Beige;
            customDataList[(int)SelectedColumn.CELL_VOLTAGE_MIN].AxisColor = Color.Beige;
            customDataList[(int)SelectedColumn.CURRENT].AxisColor = Color.Green;
            customDataList[(int)SelectedColumn.TEMP].AxisColor = Color.CadetBlue;
            customDataList[(int)SelectedColumn.CELL_TEMP].AxisColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.CELL_TEMP_MAX].AxisColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.CELL_TEMP_MIN].AxisColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.POWER].AxisColor = Color.Firebrick;
            customDataList[(int)SelectedColumn.CAPACITY_AH].AxisColor = Color.Blue;
            customDataList[(int)SelectedColumn.CAPACITY_WH].AxisColor = Color.HotPink;
            customDataList[(int)SelectedColumn.SOC].AxisColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.LIFE_CAPATICY].AxisColor = Color.Magenta;
            customDataList[(int)SelectedColumn.IMPEDANCE].AxisColor = Color.Navy;
            customDataList[(int)SelectedColumn.CHAMBER_TEMP].AxisColor = Color.Orange;
            customDataList[(int)SelectedColumn.IV].AxisColor = Color.Purple;

            customDataList[(int)SelectedColumn.VI_CHARGE].AxisColor = Color.Yellow;
            customDataList[(int)SelectedColumn.VI_DISCHARGE].AxisColor = Color.Orange;
            customDataList[(int)SelectedColumn.USER_DEFINE].AxisColor = Color.Snow;

            customDataList[(int)SelectedColumn.RESULT_OPEN_VOLTAGE].AxisColor = Color.Yellow;
            customDataList[(int)SelectedColumn.RESULT_OPEN_TEMP].AxisColor = Color.Red;
            customDataList[(int)SelectedColumn.RESULT_STARTING_VOLTAGE].AxisColor = Color.Beige;
            customDataList[(int)SelectedColumn.RESULT_STARTING_TEMP].AxisColor = Color.CadetBlue;
            customDataList[(int)SelectedColumn.RESULT_CUT_CELL_VOLTAGE].AxisColor = Color.Brown;
            customDataList[(int)SelectedColumn.RESULT_CUT_CELL_TEMP].AxisColor = Color.Brown;
            customDataList[(int)SelectedColumn.RESULT_CUT_CELL_UNBALANCE].AxisColor = Color.Brown;

            customDataList[(int)SelectedColumn.RESULT_CUT_VOLTAGE].AxisColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.RESULT_CUT_CURRENT].AxisColor = Color.Firebrick;
            customDataList[(int)SelectedColumn.RESULT_CUT_TEMP].AxisColor = Color.Blue;
            customDataList[(int)SelectedColumn.RESULT_ELAPSED_TIME].AxisColor = Color.HotPink;
            customDataList[(int)SelectedColumn.RESULT_CAPACITY_AH].AxisColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.RESULT_CAPACITY_WH].AxisColor = Color.Snow;
            customDataList[(int)SelectedColumn.RESULT_CHG_POWER].AxisColor = Color.Navy;
            customDataList[(int)SelectedColumn.RESULT_DIS_POWER].AxisColor = Color.HotPink;
            customDataList[(int)SelectedColumn.RESULT_MAX_VOLTAGE].AxisColor = Color.Orange;
            customDataList[(int)SelectedColumn.RESULT_MIN_VOLTAGE].AxisColor = Color.Snow;
            customDataList[(int)SelectedColumn.RESULT_MAX_TEMP].AxisColor = Color.Purple;
            customDataList[(int)SelectedColumn.RESULT_START_SOC].AxisColor = Color.Coral;
            customDataList[(int)SelectedColumn.RESULT_END_SOC].AxisColor = Color.Crimson;
            customDataList[(int)SelectedColumn.EFFICIENT_WORK].AxisColor = Color.Black;

            // Only TIME gets a scale interval here, 6. Every other column keeps the LineCustomData
            // default.
            customDataList[(int)SelectedColumn.TIME].AxisScaleInterval = 6;

            customDataList[(int)SelectedColumn.TIME].LineColor = Color.Yellow;
            customDataList[(int)SelectedColumn.CHARGE_DISCHARGE_COUNT].LineColor = Color.AliceBlue;
            customDataList[(int)SelectedColumn.VOLTAGE].LineColor = Color.Red;
            customDataList[(int)SelectedColumn.CELL_VOLTAGE_MAX].LineColor = Color.Beige;
            customDataList[(int)SelectedColumn.CELL_VOLTAGE].LineColor = Color.Beige;
            customDataList[(int)SelectedColumn.CELL_VOLTAGE_MIN].LineColor = Color.Beige;
            customDataList[(int)SelectedColumn.CURRENT].LineColor = Color.Green;
            customDataList[(int)SelectedColumn.TEMP].LineColor = Color.CadetBlue;
            customDataList[(int)SelectedColumn.CELL_TEMP].LineColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.CELL_TEMP_MAX].LineColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.CELL_TEMP_MIN].LineColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.POWER].LineColor = Color.Firebrick;
            customDataList[(int)SelectedColumn.CAPACITY_AH].LineColor = Color.Blue;
            customDataList[(int)SelectedColumn.CAPACITY_WH].LineColor = Color.HotPink;
            customDataList[(int)SelectedColumn.SOC].LineColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.LIFE_CAPATICY].LineColor = Color.Magenta;
            customDataList[(int)SelectedColumn.IMPEDANCE].LineColor = Color.Navy;
            customDataList[(int)SelectedColumn.CHAMBER_TEMP].LineColor = Color.Orange;
            customDataList[(int)SelectedColumn.IV].LineColor = Color.Purple;

            customDataList[(int)SelectedColumn.VI_CHARGE].LineColor = Color.Yellow;
            customDataList[(int)SelectedColumn.VI_DISCHARGE].LineColor = Color.Orange;
            customDataList[(int)SelectedColumn.USER_DEFINE].LineColor = Color.Snow;

            customDataList[(int)SelectedColumn.RESULT_OPEN_VOLTAGE].LineColor = Color.Yellow;
            customDataList[(int)SelectedColumn.RESULT_OPEN_TEMP].LineColor = Color.Red;
            customDataList[(int)SelectedColumn.RESULT_STARTING_VOLTAGE].LineColor = Color.Beige;
            customDataList[(int)SelectedColumn.RESULT_STARTING_TEMP].LineColor = Color.CadetBlue;
            customDataList[(int)SelectedColumn.RESULT_CUT_CELL_VOLTAGE].LineColor = Color.Brown;
            customDataList[(int)SelectedColumn.RESULT_CUT_CELL_TEMP].LineColor = Color.Brown;
            customDataList[(int)SelectedColumn.RESULT_CUT_CELL_UNBALANCE].LineColor = Color.Brown;

            customDataList[(int)SelectedColumn.RESULT_CUT_VOLTAGE].LineColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.RESULT_CUT_CURRENT].LineColor = Color.Firebrick;
            customDataList[(int)SelectedColumn.RESULT_CUT_TEMP].LineColor = Color.Blue;
            customDataList[(int)SelectedColumn.RESULT_ELAPSED_TIME].LineColor = Color.HotPink;
            customDataList[(int)SelectedColumn.RESULT_CAPACITY_AH].LineColor = Color.LightBlue;
            customDataList[(int)SelectedColumn.RESULT_CAPACITY_WH].LineColor = Color.Snow;
            customDataList[(int)SelectedColumn.RESULT_CHG_POWER].LineColor = Color.Navy;
            customDataList[(int)SelectedColumn.RESULT_DIS_POWER].LineColor = Color.HotPink;
            customDataList[(int)SelectedColumn.RESULT_MAX_VOLTAGE].LineColor = Color.Orange;
            customDataList[(int)SelectedColumn.RESULT_MIN_VOLTAGE].LineColor = Color.Snow;
            customDataList[(int)SelectedColumn.RESULT_MAX_TEMP].LineColor = Color.Purple;
            customDataList[(int)SelectedColumn.RESULT_START_SOC].LineColor = Color.Coral;
            customDataList[(int)SelectedColumn.RESULT_END_SOC].LineColor = Color.Crimson;
            customDataList[(int)SelectedColumn.EFFICIENT_WORK].LineColor = Color.Black;

            // TIME starts with AxisMin 0 and AxisMax 10. These are separate from the AxisMinLimit
            // of 0 set in SubGraphCustomData.
            customDataList[(int)SelectedColumn.TIME].AxisMin = 0;
            customDataList[(int)SelectedColumn.TIME].AxisMax = 10;

            // IV is the only column set here. SetAuto sets it again with
            // RM_AUTO like every other column.
            customDataList[(int)SelectedColumn.IV].IsAutoRange = RangeMode.RM_AUTO;
        }

        /// <summary>
        /// Switches every column, including IV, to RM_AUTO. Other per-column fields are left
        /// as they are.
        /// </summary>
        public void SetAuto()
        {
            // The loop runs to the list's count, not over the enum, so it also covers a list
            // supplied through the CustomDataList setter.
            for (int i = 0; i < customDataList.Count; i++)
            {
                customDataList[i].IsAutoRange = RangeMode.RM_AUTO;
            }
        }

        public Color AxisColor
        {
            get { return axisColor; }
            set { axisColor = value; }
        }

        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; }
        }

        /// <summary>
        /// AxisBackColor and GraphBackColor read and write the same _backColor field, so setting
        /// either one changes both.
        /// </summary>
        public Color AxisBackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        public Color FrameColor
        {
            get { return frameColor; }
            set { frameColor = value; }
        }

        public Color GraphBackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// The getter builds a new SolidBrush from _backColor on every call. SolidBrush is
        /// IDisposable, so each returned brush belongs to the caller.
        /// </summary>
        public Brush GraphBackBrush
        {
            get { return new SolidBrush(_backColor); }

            set { graphBackColor = value; }
        }

        public uint GridSpaceXLine
        {
            get { return gridSpaceXLine; }
            set { gridSpaceXLine = value; }
        }

        public uint GridSpaceYLine
        {
            get { return gridSpaceYLine; }
            set { gridSpaceYLine = value; }
        }

        public XAxisExtendMode ExtendMode
        {
            get { return extendMode; }
            set { extendMode = value; }
        }

        public uint ExtendRate
        {
            get { return extendRate; }
            set { extendRate = value; }
        }

        public uint ScrollTimeSpan
        {
            get { return scrollTimeSpan; }
            set { scrollTimeSpan = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers can edit entries in place. A replacement
        /// list must still line up with SelectedColumn for ReadXml and SetEffWorkCaption to reach
        /// the right entries.
        /// </summary>
        public List<LineCustomData> CustomDataList
        {
            get { return customDataList; }
            set { customDataList = value; }
        }

        public uint GridDivXLine
        {
            get { return gridDivXLine; }
            set { gridDivXLine = value; }
        }

        public uint GridDivYLine
        {
            get { return gridDivYLine; }
            set { gridDivYLine = value; }
        }

        /// <summary>
        /// IXmlSerializable permits returning null here. No schema is provided.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads the fixed element sequence that WriteXml produces. ReadStartElement,
        /// ReadElementString(name) and ReadEndElement throw XmlException when the current element
        /// is not the expected one, so the order here must match WriteXml exactly.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            reader.ReadStartElement(GRAPH_CUSTOM_DATA);

            reader.ReadStartElement(GRAPH_BACK_COLOR);
            // The components are read in A, R, G, B order and passed to Color.FromArgb in that
            // same order. byte.Parse throws on text outside 0..255, for example "256", and on
            // non-numeric text.
            byte b1 = byte.Parse(reader.ReadElementString(COLOR_A));
            byte b2 = byte.Parse(reader.ReadElementString(COLOR_R));
            byte b3 = byte.Parse(reader.ReadElementString(COLOR_G));
            byte b4 = byte.Parse(reader.ReadElementString(COLOR_B));
            _backColor = Color.FromArgb(b1, b2, b3, b4);
            // The brush is rebuilt from the loaded color so that the two background fields agree.
            graphBackColor = new SolidBrush(_backColor);
            reader.ReadEndElement();

            reader.ReadStartElement(GRAPH_AXIS_COLOR);
            b1 = byte.Parse(reader.ReadElementString(COLOR_A));
            b2 = byte.Parse(reader.ReadElementString(COLOR_R));
            b3 = byte.Parse(reader.ReadElementString(COLOR_G));
            b4 = byte.Parse(reader.ReadElementString(COLOR_B));
            axisColor = Color.FromArgb(b1, b2, b3, b4);
            reader.ReadEndElement();

            reader.ReadStartElement(GRAPH_GRID_COLOR);
            b1 = byte.Parse(reader.ReadElementString(COLOR_A));
            b2 = byte.Parse(reader.ReadElementString(COLOR_R));
            b3 = byte.Parse(reader.ReadElementString(COLOR_G));
            b4 = byte.Parse(reader.ReadElementString(COLOR_B));
            gridColor = Color.FromArgb(b1, b2, b3, b4);
            reader.ReadEndElement();

            reader.ReadStartElement(GRAPH_FRAME_COLOR);
            b1 = byte.Parse(reader.ReadElementString(COLOR_A));
            b2 = byte.Parse(reader.ReadElementString(COLOR_R));
            b3 = byte.Parse(reader.ReadElementString(COLOR_G));
            b4 = byte.Parse(reader.ReadElementString(COLOR_B));
            frameColor = Color.FromArgb(b1, b2, b3, b4);
            reader.ReadEndElement();

            // uint.Parse throws OverflowException on negative text such as "-1".
            gridSpaceXLine = uint.Parse(reader.ReadElementString(GRID_SPACE_XLINE));
            gridSpaceYLine = uint.Parse(reader.ReadElementString(GRID_SPACE_YLINE));

            // Enum.Parse expects the member name that extendMode.ToString() wrote. An unknown name
            // throws ArgumentException.
            extendMode = (XAxisExtendMode)Enum.Parse(typeof(XAxisExtendMode), reader.ReadElementString(XAXIS_EXTEND_MODE));
            extendRate = uint.Parse(reader.ReadElementString(XAXIS_EXTEND_RATE));
            scrollTimeSpan = uint.Parse(reader.ReadElementString(SCROLL_TIMESPAN));

            reader.ReadStartElement(LINE_CUSTOM_DATA);
            // The loop runs once per SelectedColumn value and overwrites the existing list
            // entries. customDataList must already hold at least that many entries, as the
            // constructors build. Each entry's SelectedColumn is not read and keeps its value.
            Array values = Enum.GetValues(typeof(SelectedColumn));

            for (int i = 0; i < values.Length; i++)
            {
                reader.ReadStartElement(CUSTOM_DATA);
                customDataList[i].Caption = reader.ReadElementString(CAPTION);

                reader.ReadStartElement(LINE_COLOR);
                b1 = byte.Parse(reader.ReadElementString(COLOR_A));
                b2 = byte.Parse(reader.ReadElementString(COLOR_R));
                b3 = byte.Parse(reader.ReadElementString(COLOR_G));
                b4 = byte.Parse(reader.ReadElementString(COLOR_B));
                customDataList[i].LineColor = Color.FromArgb(b1, b2, b3, b4);
                reader.ReadEndElement();

                // ReadElementContentAsFloat reads whatever element is current, so this depends on
                // LineWidth coming right after LineColor.
                customDataList[i].LineWidth = reader.ReadElementContentAsFloat();

                reader.ReadStartElement(AXIS_COLOR);
                b1 = byte.Parse(reader.ReadElementString(COLOR_A));
                b2 = byte.Parse(reader.ReadElementString(COLOR_R));
                b3 = byte.Parse(reader.ReadElementString(COLOR_G));
                b4 = byte.Parse(reader.ReadElementString(COLOR_B));
                customDataList[i].AxisColor = Color.FromArgb(b1, b2, b3, b4);
                reader.ReadEndElement();

                customDataList[i].AxisWidth = reader.ReadElementContentAsFloat();

                // The IsAutoRange element holds a RangeMode member name, for example RM_AUTO.
                customDataList[i].IsAutoRange = (RangeMode)Enum.Parse(typeof(RangeMode), reader.ReadElementString(IS_AUTO_RANGE));

                customDataList[i].AxisMax = reader.ReadElementContentAsFloat();
                customDataList[i].AxisMin = reader.ReadElementContentAsFloat();

                // AxisScaleMode is a bool stored under the AxisScaleIntervalMode name. bool.Parse
                // accepts True or False in any letter case.
                customDataList[i].AxisScaleMode = bool.Parse(reader.ReadElementString(AXIS_SCALE_INTERVAL_MODE));
                customDataList[i].AxisScaleCount = uint.Parse(reader.ReadElementString(AXIS_SCALE_DIV));
                // The order is mode, division count, then interval, the same order WriteXml uses,
                // even though the constants are declared in a different order.
                customDataList[i].AxisScaleInterval = float.Parse(reader.ReadElementString(AXIS_SCALE_INTERVAL));

                reader.ReadEndElement();
            }

            // Closes the LineCustomData wrapper opened before the loop.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes the wrapper element, then four colors as A/R/G/B child elements, then the grid
        /// spacing and x-axis settings, and last one CustomData element per list entry.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(GRAPH_CUSTOM_DATA);

            writer.WriteStartElement(GRAPH_BACK_COLOR);
            // The background is written from _backColor, not from the graphBackColor brush.
            Color cc = _backColor;
            writer.WriteElementString(COLOR_A, cc.A.ToString());
            writer.WriteElementString(COLOR_R, cc.R.ToString());
            writer.WriteElementString(COLOR_G, cc.G.ToString());
            writer.WriteElementString(COLOR_B, cc.B.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(GRAPH_AXIS_COLOR);
            cc = axisColor;
            writer.WriteElementString(COLOR_A, cc.A.ToString());
            writer.WriteElementString(COLOR_R, cc.R.ToString());
            writer.WriteElementString(COLOR_G, cc.G.ToString());
            writer.WriteElementString(COLOR_B, cc.B.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(GRAPH_GRID_COLOR);
            cc = gridColor;
            writer.WriteElementString(COLOR_A, cc.A.ToString());
            writer.WriteElementString(COLOR_R, cc.R.ToString());
            writer.WriteElementString(COLOR_G, cc.G.ToString());
            writer.WriteElementString(COLOR_B, cc.B.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(GRAPH_FRAME_COLOR);
            cc = frameColor;
            writer.WriteElementString(COLOR_A, cc.A.ToString());
            writer.WriteElementString(COLOR_R, cc.R.ToString());
            writer.WriteElementString(COLOR_G, cc.G.ToString());
            writer.WriteElementString(COLOR_B, cc.B.ToString());
            writer.WriteEndElement();

            writer.WriteElementString(GRID_SPACE_XLINE, gridSpaceXLine.ToString());
            writer.WriteElementString(GRID_SPACE_YLINE, gridSpaceYLine.ToString());

            // Enum values are written by name so that ReadXml can turn them back with Enum.Parse.
            writer.WriteElementString(XAXIS_EXTEND_MODE, extendMode.ToString());
            writer.WriteElementString(XAXIS_EXTEND_RATE, extendRate.ToString());
            writer.WriteElementString(SCROLL_TIMESPAN, scrollTimeSpan.ToString());

            writer.WriteStartElement(LINE_CUSTOM_DATA);
            // Writes one CustomData element per list entry, in list order. ReadXml reads back one
            // per SelectedColumn value, so the two counts must agree for a round trip.
            foreach (LineCustomData data in customDataList)
            {
                writer.WriteStartElement(CUSTOM_DATA);
                writer.WriteElementString(CAPTION, data.Caption);

                writer.WriteStartElement(LINE_COLOR);
                writer.WriteElementString(COLOR_A, data.LineColor.A.ToString());
                writer.WriteElementString(COLOR_R, data.LineColor.R.ToString());
                writer.WriteElementString(COLOR_G, data.LineColor.G.ToString());
                writer.WriteElementString(COLOR_B, data.LineColor.B.ToString());
                writer.WriteEndElement();

                // XmlConvert.ToString writes floats in the culture-independent XML form, which
                // ReadElementContentAsFloat reads back.
                writer.WriteElementString(LINE_WIDTH, XmlConvert.ToString(data.LineWidth));

                writer.WriteStartElement(AXIS_COLOR);
                writer.WriteElementString(COLOR_A, data.AxisColor.A.ToString());
                writer.WriteElementString(COLOR_R, data.AxisColor.R.ToString());
                writer.WriteElementString(COLOR_G, data.AxisColor.G.ToString());
                writer.WriteElementString(COLOR_B, data.AxisColor.B.ToString());
                writer.WriteEndElement();

                writer.WriteElementString(AXIS_WIDTH, XmlConvert.ToString(data.AxisWidth));
                writer.WriteElementString(IS_AUTO_RANGE, data.IsAutoRange.ToString());

                writer.WriteElementString(AXIS_MAX, XmlConvert.ToString(data.AxisMax));
                writer.WriteElementString(AXIS_MIN, XmlConvert.ToString(data.AxisMin));

                // bool.ToString writes True or False, which bool.Parse in ReadXml accepts.
                writer.WriteElementString(AXIS_SCALE_INTERVAL_MODE, data.AxisScaleMode.ToString());
                writer.WriteElementString(AXIS_SCALE_DIV, data.AxisScaleCount.ToString());
                writer.WriteElementString(AXIS_SCALE_INTERVAL, data.AxisScaleInterval.ToString());

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Passes the fields the private constructor takes, then sets the three it does not:
        /// gridColor and the two grid division counts.
        /// </summary>
        public GraphCustomData Clone()
        {
            // Passing customDataList makes the constructor clone each entry into a new list.
            // graphBackColor is passed as the same Brush reference.
            GraphCustomData copy = new GraphCustomData(axisColor, graphBackColor, frameColor,
                                gridSpaceXLine, gridSpaceYLine, extendMode,
                                extendRate, scrollTimeSpan, customDataList, _backColor);
            copy.gridColor = gridColor;
            copy.gridDivXLine = gridDivXLine;
            copy.gridDivYLine = gridDivYLine;
            return copy;
        }


        /// <summary>
        /// Changes only the caption of the EFFICIENT_WORK entry. Its default caption is "\n[]".
        /// </summary>
        public void SetEffWorkCaption(string cp)
        {
            // Reaches the entry by (int)SelectedColumn.EFFICIENT_WORK, so this relies on list
            // position matching the enum value.
            customDataList[(int)SelectedColumn.EFFICIENT_WORK].Caption = cp;
        }
    }
}
