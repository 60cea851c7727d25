/*
 * Runs the options dialog for graph, chamber-alarm, text-output, channel-count and grid
 * double-click settings, loading them from Properties.Settings.Default when it opens and saving
 * them only when OK passes range validation. Graph colours and axis ranges are not part of those
 * settings: setOptionForm copies them from a ResultModel.GraphCustomData into the controls, and
 * setGraphParameter copies the edited values back together with the curve selection and scroll
 * mode. Colours live only in the colour labels' BackColor, while ranges live in float fields that
 * the Min/Max properties mirror into text boxes. Load restores the saved settings and then forces
 * checkbox events so enabled states match. GetCreateText and the grid pass-through properties give
 * callers the text-output and column choices.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MelmeVo;
#endregion


namespace BxTestExec
{
  /// <summary>
  /// フォームオプションの説明です。
  /// </summary>
  public class FormOption : System.Windows.Forms.Form
  {
    /// <summary>
    /// Source of the default axis ranges written by graphSettingInit_Click; the constructor sets
    /// its model ID before any range is read.
    /// </summary>
    private MelmeVo.Pfx2500 pfx2500;
    /// <summary>
    /// Backing fields for the twelve axis bounds. GraphMinMaxSetting parses straight into them, and
    /// the Min/Max properties write the field and its text box together, so the field and the box
    /// can differ while the user is typing.
    /// </summary>
    private float _MinVolt;
    /// <summary>
    /// Each maximum starts at 1 and each minimum at 0, so the min &lt; max check holds before any
    /// value is loaded or typed.
    /// </summary>
    private float _MaxVolt = 1;
    private float _MinCurr;
    private float _MaxCurr = 1;
    private float _MinCapa;
    private float _MaxCapa = 1;
    private float _MinTemp;
    private float _MaxTemp = 1;
    private float _MinCelVolt;
    private float _MaxCelVolt = 1;
    private float _MinCelTemp;
    private float _MaxCelTemp = 1;
    /// <summary>
    /// Set by GraphMinMaxSetting when the range boxes could not be parsed or a minimum is not below
    /// its maximum.
    /// </summary>
    private bool _rangeError;
    
    /// <summary>
    /// Index order is voltage, current, capacity, temperature, cell voltage, cell temperature. It
    /// must match the GraphSelect/GraphAuto setting indexes and the Tag values on the auto-range
    /// boxes.
    /// </summary>
    private CheckBox[] checkAxisItemList;
    /// <summary>
    /// Auto-range boxes, in the same order as checkAxisItemList. chkAuto_CheckedChanged finds each
    /// box's pair of range text boxes through its Tag, not through this array, so the two orders
    /// must agree.
    /// </summary>
    private CheckBox[] checkAxisAutoRangeList;
    
    /// <summary>
    /// One instance is reused, so every caller of GetCreateText gets the same object with its
    /// fields overwritten.
    /// </summary>
    private ResultModel.CTextOutputter _CreateText;
    /// <summary>
    /// Set by ShowDialog(bool) before the dialog opens, read in Load, and cleared by any tab
    /// change.
    /// </summary>
    private bool doGrSetTop;
    
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Panel panelFill;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.TabControl tabOption;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage CreateTextTab;
    private System.Windows.Forms.CheckBox TextSaveCheckBox;
    private System.Windows.Forms.RadioButton tabradio;
    private System.Windows.Forms.RadioButton Kanmaradio;
    private System.Windows.Forms.TextBox texttypetextBox;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupCreatTxt;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.RadioButton rdoMax15;
    private System.Windows.Forms.RadioButton rdoMax7;
    private System.Windows.Forms.Label labCurrColor;
    private System.Windows.Forms.Label labVoltColor;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label labAxisColor;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label labCapacity;
    private System.Windows.Forms.Label labBackColor;
    private System.Windows.Forms.ColorDialog colorDialog;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label labelChamber;
    private System.Windows.Forms.GroupBox groupBoxChamber;
    private System.Windows.Forms.RadioButton radiobuttonPause;
    private System.Windows.Forms.RadioButton radiobuttonAlm;
    private System.Windows.Forms.RadioButton radiobuttonContinue;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label labelCreateTxt;
    private System.Windows.Forms.Label labelCreateTxt2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox checkVoltage;
    private System.Windows.Forms.Label labTemp;
    private System.Windows.Forms.CheckBox checkTemperature;
    private System.Windows.Forms.CheckBox checkCapacity;
    private System.Windows.Forms.CheckBox checkCurrent;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.PictureBox pictureBox3;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.ErrorProvider epFormat;
    private System.Windows.Forms.CheckBox checkCellVoltage;
    private System.Windows.Forms.Label labCelTemp;
    private System.Windows.Forms.Label labCelVolt;
    private System.Windows.Forms.CheckBox checkCellTemperature;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.RadioButton radioButtonOpenResult;
    private System.Windows.Forms.RadioButton radioButtonOpenCondition;
    private System.Windows.Forms.Button graphSettingInit;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// Embedded column-selection control. The KeyValPair and FeontSelected properties read it
    /// directly, and nothing in this form saves its state.
    /// </summary>
    private GridSelect gridSelect1;
    private System.Windows.Forms.CheckBox checkAutoCelTemperature;
    private System.Windows.Forms.CheckBox checkAutoCelVoltage;
    private System.Windows.Forms.TextBox txtMaxTemp;
    private System.Windows.Forms.TextBox txtMinTemp;
    private System.Windows.Forms.TextBox txtMaxCapa;
    private System.Windows.Forms.TextBox txtMinCapa;
    private System.Windows.Forms.TextBox txtMaxCurr;
    private System.Windows.Forms.TextBox txtMinCurr;
    private System.Windows.Forms.TextBox txtMaxVolt;
    private System.Windows.Forms.TextBox txtMinVolt;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.CheckBox checkAutoTemperature;
    private System.Windows.Forms.CheckBox checkAutoCapacity;
    private System.Windows.Forms.CheckBox checkAutoCurrent;
    private System.Windows.Forms.CheckBox checkAutoVoltage;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.PictureBox pictureBox4;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.ComboBox comboBoxScrollMode;
    private System.Windows.Forms.Label labFrameColor;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.TextBox txtMaxCellTemp;
    private System.Windows.Forms.TextBox txtMinCellTemp;
    private System.Windows.Forms.TextBox txtMaxCellVolt;
    private System.Windows.Forms.TextBox txtMinCellVolt;
    private System.Windows.Forms.Label labXAxisColor;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.ComboBox comboBoxScrollTimeSpan;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.CheckBox OutputOldFormatCheckBox;
    private CheckBox GVSaveCheckBox;
    
    #region constructor
    /// <summary>
    /// InitializeComponent has to run before the rest of the constructor, because every later
    /// statement reads controls it creates.
    /// </summary>
    public FormOption()
    {
      //
      // Windowsフォームデザイナサポートにはこの呼び出しが必要です。
      //
      InitializeComponent();
      
      // One instance per dialog. graphSettingInit_Click reads the default ranges from the clones
      // it returns, so it needs the model ID set on the next line.
      pfx2500 = new MelmeVo.Pfx2500();
      pfx2500.setModelID(7101);

      // Both arrays must hold six entries in the same order, because the save, restore and Load
      // loops index them together.
      checkAxisItemList = new CheckBox[6];
      checkAxisAutoRangeList = new CheckBox[6];
      checkAxisItemList[0] = checkVoltage;
      checkAxisItemList[1] = checkCurrent;
      checkAxisItemList[2] = checkCapacity;
      checkAxisItemList[3] = checkTemperature;
      checkAxisItemList[4] = checkCellVoltage;
      checkAxisItemList[5] = checkCellTemperature;
      checkAxisAutoRangeList[0] = checkAutoVoltage;
      checkAxisAutoRangeList[1] = checkAutoCurrent;
      checkAxisAutoRangeList[2] = checkAutoCapacity;
      checkAxisAutoRangeList[3] = checkAutoTemperature;
      checkAxisAutoRangeList[4] = checkAutoCelVoltage;
      checkAxisAutoRangeList[5] = checkAutoCelTemperature;

      // This creates only the empty holder. GetCreateText fills its fields from the saved settings
      // each time it is called.
      _CreateText = new ResultModel.CTextOutputter();

      // These are only the defaults until Load runs OtherPropertiesRestore.
      rdoMax7.Checked = true;
      rdoMax15.Checked = false;

      radioButtonOpenCondition.Checked = true;
      radioButtonOpenResult.Checked = false;
    }
    #endregion
    #region Event handler
    /// <summary>
    /// The four restore calls set check states, combo texts and radio buttons, but no colours or
    /// range values. Colours and ranges that setOptionForm put in the controls before the dialog
    /// was shown therefore survive Load.
    /// </summary>
    private void FormOption_Load(object sender, System.EventArgs e)
    {
      // Restore runs before the toggles below so the forced events act on the restored values, not
      // the designer defaults.
      GraphPropertiesRestore();
      // Each restore method touches its own set of controls, so these four calls do not depend on
      // one another's order. They must all finish before the forced toggles below.
      ChamberPropertiesRestore();
      CreateTextPropertiesRestore();
      OtherPropertiesRestore();

      // Auto Range Checkへ、Offのイベントを発生させる。
      for(int i=0;i<6;i++)
      {
        // Setting Checked to its current value raises no event. Flipping it twice leaves the value
        // as it was but always runs chkAuto_CheckedChanged, so the min/max boxes are enabled or
        // disabled to match.
        checkAxisAutoRangeList[i].Checked = !checkAxisAutoRangeList[i].Checked;
        checkAxisAutoRangeList[i].Checked = !checkAxisAutoRangeList[i].Checked;
      }
      // create Text Checkへ、Offのイベントを発生させる。
      bool bol = GVSaveCheckBox.Checked;
      TextSaveCheckBox.Checked = !TextSaveCheckBox.Checked;
      TextSaveCheckBox.Checked = !TextSaveCheckBox.Checked;
      // If the saved value differs, putting it back raises GVSaveCheckBox_CheckedChanged. Example:
      // with both outputs saved as off, the flips leave GV on and text off; writing false to GV
      // then turns text output back on.
      GVSaveCheckBox.Checked = bol;

      // Moves to the first page, which holds the graph settings, only when the caller asked for it
      // and no tab change has cleared the request.
      if(doGrSetTop)
      {
        tabOption.SelectedIndex = 0;
      }
    }
    /// <summary>
    /// Only the check states and the two scroll combo texts go into the settings. Colours and axis
    /// ranges are not stored here and reach the caller through setGraphParameter instead.
    /// </summary>
    private void GraphPropertiesSave()
    {
      for (int i=0; i<checkAxisItemList.Length; i++)
      {
        // Stored as "True"/"False" so that bool.Parse in GraphPropertiesRestore can read it back.
        // The collections need at least six entries.
        Properties.Settings.Default.GraphSelect[i] = checkAxisItemList[i].Checked.ToString();
        Properties.Settings.Default.GraphAuto[i]   = checkAxisAutoRangeList[i].Checked.ToString();
      }
      // The combo's Text is stored, not its index, so GraphPropertiesRestore, RollMode and
      // GetScrollTimeSpan all compare against the same item text.
      Properties.Settings.Default.GraphScroll = comboBoxScrollMode.Text;
      Properties.Settings.Default.GraphScrollTimeSpan = comboBoxScrollTimeSpan.Text;
    }
    
    /// <summary>
    /// Reads all twelve range boxes straight into the backing fields, so the text boxes are not
    /// reformatted. A failed TryParse writes 0 into its field. Errors are only shown in a message
    /// box; nothing is returned to the caller.
    /// </summary>
    private void GraphMinMaxSetting()
    {
      // err collects parse failures and minMax collects ordering failures. Each one only ever goes
      // from false to true within a call.
      bool err = false;
      bool minMax = false;

      // Parsing uses the current culture's number format.
      if(!float.TryParse(txtMinVolt.Text, out _MinVolt)) err = true;
      if(!float.TryParse(txtMaxVolt.Text, out _MaxVolt)) err = true;
      if(!float.TryParse(txtMinCurr.Text, out _MinCurr)) err = true;
      if(!float.TryParse(txtMaxCurr.Text, out _MaxCurr)) err = true;
      if(!float.TryParse(txtMinCapa.Text, out _MinCapa)) err = true;
      if(!float.TryParse(txtMaxCapa.Text, out _MaxCapa)) err = true;
      if(!float.TryParse(txtMinTemp.Text, out _MinTemp)) err = true;
      if(!float.TryParse(txtMaxTemp.Text, out _MaxTemp)) err = true;
      // Cell voltage and cell temperature are parsed max first. The order has no effect, because
      // each parse writes its own field and err only accumulates.
      if(!float.TryParse(txtMaxCellVolt.Text, out _MaxCelVolt)) err = true;
      if(!float.TryParse(txtMinCellVolt.Text, out _MinCelVolt)) err = true;
      if(!float.TryParse(txtMaxCellTemp.Text, out _MaxCelTemp)) err = true;
      if(!float.TryParse(txtMinCellTemp.Text, out _MinCelTemp)) err = true;

      // A format error returns before the min/max comparison, so only one message is shown.
      if(err)
      {
        MessageBox.Show(msgtxt.ER_FORMAT, 
                        msgtxt.ER_MINMAXTiTLE);
        // Each call sets _rangeError on one of its two paths, here or after the comparisons.
        // buttonOK_Click therefore never sees a value left over from an earlier call.
        _rangeError = true;
        return;
      }

      // Equal bounds count as an error: min 5.0 with max 5.0 fails.
      if(_MinVolt >= _MaxVolt) minMax = true;
      if(_MinCurr >= _MaxCurr) minMax = true;
      if(_MinCapa >= _MaxCapa) minMax = true;
      if(_MinTemp >= _MaxTemp) minMax = true;
      if(_MinCelVolt >= _MaxCelVolt) minMax = true;
      if(_MinCelTemp >= _MaxCelTemp) minMax = true;
      _rangeError = minMax;
      

      // Both messages share one title. The min/max message appears once, however many of the six
      // pairs fail.
      if(minMax)
      {
        MessageBox.Show(msgtxt.ER_MINMAX, 
                        msgtxt.ER_MINMAXTiTLE);
      }
    }
  
    /// <summary>
    /// Assigning Checked raises chkVolt_CheckedChanged or chkAuto_CheckedChanged for each box whose
    /// state changes, so enabled states follow as the values land. Load later forces the auto-range
    /// events for the boxes that did not change.
    /// </summary>
    private void GraphPropertiesRestore()
    {
      for(int i=0; i<checkAxisItemList.Length; i++)
      {
        // bool.Parse throws if a stored entry is not "True" or "False".
        checkAxisItemList[i].Checked    = bool.Parse(Properties.Settings.Default.GraphSelect[i]);
        checkAxisAutoRangeList[i].Checked = bool.Parse(Properties.Settings.Default.GraphAuto[i]);
      }
      comboBoxScrollMode.Text = Properties.Settings.Default.GraphScroll;
      comboBoxScrollTimeSpan.Text = Properties.Settings.Default.GraphScrollTimeSpan;
      // The time span box is enabled only while scrolling is on. This checks the stored setting
      // against the literal combo text "OFF".
      if(Properties.Settings.Default.GraphScroll == "OFF")
      {
       comboBoxScrollTimeSpan.Enabled = false; 
      }
      else
      {
       comboBoxScrollTimeSpan.Enabled = true; 
      }
    }
    /// <summary>
    /// Change Object to Form
    /// </summary>
    public void setOptionForm(ResultModel.GraphCustomData custom)
    {
      // CustomDataList slots used here and in setGraphParameter: 0 X axis, 2 voltage, 5 cell
      // voltage, 6 current, 7 temperature, 10 cell temperature, 12 capacity. Both methods must
      // keep the same mapping.
      AxisColor = custom.AxisColor;
      AxisBackColor = custom.AxisBackColor; 
      FrameColor = custom.FrameColor; 
      // Slot 0 supplies only the X-axis colour. Its range is not shown on this form.
      XAxisColor = custom.CustomDataList[0].AxisColor;
      VoltColor = custom.CustomDataList[2].AxisColor; 
      CurrColor = custom.CustomDataList[6].AxisColor;
      CapacityColor = custom.CustomDataList[12].AxisColor; 
      TempColor = custom.CustomDataList[7].AxisColor;
      CelVoltColor  = custom.CustomDataList[5].AxisColor; 
      CelTempColor  = custom.CustomDataList[10].AxisColor;
      // The range setters update the field and also show the value with one decimal, so 3.14 is
      // displayed as "3.1".
      MinVolt = custom.CustomDataList[2].AxisMin;
      MaxVolt = custom.CustomDataList[2].AxisMax;
      MinCurr = custom.CustomDataList[6].AxisMin;
      MaxCurr = custom.CustomDataList[6].AxisMax;
      MinCapa = custom.CustomDataList[12].AxisMin;
      MaxCapa = custom.CustomDataList[12].AxisMax;
      MinTemp = custom.CustomDataList[7].AxisMin;
      MaxTemp = custom.CustomDataList[7].AxisMax;
      MinCelVolt = custom.CustomDataList[5].AxisMin;
      MaxCelVolt = custom.CustomDataList[5].AxisMax;
      MinCelTemp = custom.CustomDataList[10].AxisMin;
      MaxCelTemp = custom.CustomDataList[10].AxisMax;
    }
    /// <summary>
    /// Change Form Parameter to Object.
    /// </summary>
    public void setGraphParameter(ResultModel.GraphCustomData custom, ResultModel.FormSelectInfo formInfo, PfxControl.TestExecGraphControler controler)
    {
      // Colours are read back from the labels, so a colour picked with labVoltColor_Click reaches
      // custom only through this method.
      custom.AxisColor     = AxisColor;
      custom.AxisBackColor = AxisBackColor;
      // The graph background takes the same colour as the axis background.
      custom.GraphBackColor = AxisBackColor;
      custom.FrameColor    = FrameColor;

      // Slot 0 gets only an axis colour. Its line colour, range and auto mode are left as they
      // were.
      custom.CustomDataList[0].AxisColor = XAxisColor;

      // Each curve's line and its axis share one colour.
      custom.CustomDataList[2].LineColor = VoltColor; 
      custom.CustomDataList[2].AxisColor = VoltColor; 
      custom.CustomDataList[6].LineColor = CurrColor; 
      custom.CustomDataList[6].AxisColor = CurrColor; 
      custom.CustomDataList[12].LineColor = CapacityColor; 
      custom.CustomDataList[12].AxisColor = CapacityColor; 
      custom.CustomDataList[7].LineColor = TempColor; 
      custom.CustomDataList[7].AxisColor = TempColor; 
      custom.CustomDataList[5].LineColor = CelVoltColor; 
      custom.CustomDataList[5].AxisColor = CelVoltColor; 
      custom.CustomDataList[10].LineColor = CelTempColor; 
      custom.CustomDataList[10].AxisColor = CelTempColor; 
      // The scroll span is converted from the combo text to seconds by GetScrollTimeSpan.
      controler.RollMode = RollMode;
      custom.ScrollTimeSpan = GetScrollTimeSpan();

      // The list is rebuilt from scratch. CycleTime is always first, followed by the checked
      // curves in a fixed order.
      formInfo.SelectedGraphColumnList.Clear();
      formInfo.SelectedGraphColumnList.Add(SelectedColumn.TIME);
      // Example: with voltage and temperature checked, the list becomes TIME, VOLTAGE, TEMP.
      // Unchecked curves leave no gap.
      if(checkVoltage.Checked)     formInfo.SelectedGraphColumnList.Add(SelectedColumn.VOLTAGE);
      if(checkCurrent.Checked)     formInfo.SelectedGraphColumnList.Add(SelectedColumn.CURRENT);
      if(checkCapacity.Checked)    formInfo.SelectedGraphColumnList.Add(SelectedColumn.CAPACITY_AH);
      if(checkTemperature.Checked) formInfo.SelectedGraphColumnList.Add(SelectedColumn.TEMP);
      if(checkCellVoltage.Checked)    formInfo.SelectedGraphColumnList.Add(SelectedColumn.CELL_VOLTAGE_MAX);
      if(checkCellTemperature.Checked) formInfo.SelectedGraphColumnList.Add(SelectedColumn.CELL_TEMP_MAX);

      // The auto-range box selects RM_AUTO or RM_FIX. The same pattern repeats for each of the six
      // slots below.
      if(checkAutoVoltage.Checked) custom.CustomDataList[2].IsAutoRange = MelmeVo.RangeMode.RM_AUTO;
      else                         custom.CustomDataList[2].IsAutoRange = MelmeVo.RangeMode.RM_FIX;
      // The ranges are written even when auto range is on. They come from the fields, so edits in
      // the text boxes only reach here after GraphMinMaxSetting has parsed them.
      custom.CustomDataList[2].AxisMin = MinVolt;
      custom.CustomDataList[2].AxisMax = MaxVolt;
      if(checkAutoCurrent.Checked) custom.CustomDataList[6].IsAutoRange = MelmeVo.RangeMode.RM_AUTO;
      else                         custom.CustomDataList[6].IsAutoRange = MelmeVo.RangeMode.RM_FIX;
      custom.CustomDataList[6].AxisMin = MinCurr;
      custom.CustomDataList[6].AxisMax = MaxCurr;
      if(checkAutoCapacity.Checked) custom.CustomDataList[12].IsAutoRange = MelmeVo.RangeMode.RM_AUTO;
      else                          custom.CustomDataList[12].IsAutoRange = MelmeVo.RangeMode.RM_FIX;
      custom.CustomDataList[12].AxisMin = MinCapa;
      custom.CustomDataList[12].AxisMax = MaxCapa;
      if(checkAutoTemperature.Checked) custom.CustomDataList[7].IsAutoRange = MelmeVo.RangeMode.RM_AUTO;
      else                             custom.CustomDataList[7].IsAutoRange = MelmeVo.RangeMode.RM_FIX;
      custom.CustomDataList[7].AxisMin = MinTemp;
      custom.CustomDataList[7].AxisMax = MaxTemp;
      if(checkAutoCelVoltage.Checked) custom.CustomDataList[5].IsAutoRange = MelmeVo.RangeMode.RM_AUTO;
      else             custom.CustomDataList[5].IsAutoRange = MelmeVo.RangeMode.RM_FIX;
      custom.CustomDataList[5].AxisMin = MinCelVolt;
      custom.CustomDataList[5].AxisMax = MaxCelVolt;
      if(checkAutoCelTemperature.Checked) custom.CustomDataList[10].IsAutoRange = MelmeVo.RangeMode.RM_AUTO;
      else             custom.CustomDataList[10].IsAutoRange = MelmeVo.RangeMode.RM_FIX;
      custom.CustomDataList[10].AxisMin = MinCelTemp;
      custom.CustomDataList[10].AxisMax = MaxCelTemp;
    }
    #endregion

    #region UI Action
    /// <summary>
    /// Resets the graph page to its defaults. Turning auto range on disables the range boxes
    /// through chkAuto_CheckedChanged.
    /// </summary>
    public void graphSettingInit_Click(object sender, System.EventArgs e)
    {
      //色初期化
      labAxisColor.BackColor = Color.White;
      labBackColor.BackColor = Color.LightGray;
      labFrameColor.BackColor = Color.Black;
      // Colours are reset on the labels only. Nothing reaches a GraphCustomData until
      // setGraphParameter runs.
      labXAxisColor.BackColor = Color.LightYellow;
      
      // These strings must match the combo item texts that RollMode and GetScrollTimeSpan compare
      // against.
      comboBoxScrollMode.Text = "OFF";
      // These are the same texts GraphPropertiesRestore writes back from the settings. "30min"
      // maps to 1800 seconds in GetScrollTimeSpan.
      comboBoxScrollTimeSpan.Text = "30min";
      comboBoxScrollTimeSpan.Enabled = false;

      labVoltColor.BackColor = Color.Lime;
      labCurrColor.BackColor = Color.Red;
      labCapacity.BackColor = Color.Blue;
      labTemp.BackColor = Color.Yellow;
      labCelVolt.BackColor = Color.Cyan;
      labCelTemp.BackColor = Color.Magenta;
      
      //グラフ選択初期化
      checkVoltage.Checked=true;
      checkCurrent.Checked=true;
      checkCapacity.Checked=false;
      checkTemperature.Checked=false;
      checkCellVoltage.Checked=false;
      checkCellTemperature.Checked=false;

      //オートレンジ初期化
      checkAutoVoltage.Checked = true;
      checkAutoCurrent.Checked  = true;
      checkAutoCapacity.Checked   = true;
      checkAutoTemperature.Checked = true;
      checkAutoCelVoltage.Checked = true;
      checkAutoCelTemperature.Checked  = true;

      // Each box is filled from its own clone call and formatted with one decimal, matching the
      // range property setters. Only the text boxes change here; the fields wait for
      // GraphMinMaxSetting.
      txtMaxVolt.Text = pfx2500.GetVoltClone().dMax.ToString("0.0");
      txtMinVolt.Text = pfx2500.GetVoltClone().dMin.ToString("0.0");
      txtMaxCurr.Text = pfx2500.GetCurrClone().dMax.ToString("0.0");
      // Current and capacity both use the current limit, mirrored below zero: a dMax of 50 gives
      // "50.0" and "-50.0".
      txtMinCurr.Text = (pfx2500.GetCurrClone().dMax * -1).ToString("0.0");
      txtMaxCapa.Text = pfx2500.GetCurrClone().dMax.ToString("0.0");
      txtMinCapa.Text = (pfx2500.GetCurrClone().dMax * -1).ToString("0.0");
      txtMaxTemp.Text = pfx2500.GetTempClone().dMax.ToString("0.0");
      txtMinTemp.Text = pfx2500.GetTempClone().dMin.ToString("0.0");
      txtMaxCellVolt.Text = pfx2500.GetCellMaxVoltClone().dMax.ToString("0.0");
      txtMinCellVolt.Text = pfx2500.GetCellMaxVoltClone().dMin.ToString("0.0");
      txtMaxCellTemp.Text = pfx2500.GetCellMaxTempClone().dMax.ToString("0.0");
      txtMinCellTemp.Text = pfx2500.GetCellMaxTempClone().dMin.ToString("0.0");

      // Parses the default texts back into the fields, so setGraphParameter sees the new ranges.
      GraphMinMaxSetting();
    }

    /// <summary>
    /// Shared by every colour label. The label's BackColor is the stored colour, and cancelling the
    /// dialog leaves it unchanged.
    /// </summary>
    private void labVoltColor_Click(object sender, System.EventArgs e)
    {
      Label lab = (Label)sender;
      // colorDialog is one shared instance. It is preset from the clicked label each time, so it
      // opens on that label's colour rather than on the last colour picked.
      colorDialog.Color = lab.BackColor;
      if(colorDialog.ShowDialog() == DialogResult.OK)
      {
        lab.BackColor = colorDialog.Color;
      }
    }

    private void chkAuto_CheckedChanged(object sender, System.EventArgs e)
    {
      CheckBox chk = (CheckBox)sender;
      // Tag holds "0" to "5", set in the designer in the same order as checkAxisAutoRangeList. A
      // box without a numeric Tag throws here.
      switch(int.Parse(chk.Tag.ToString()))
      {
        case 0:
          // Manual min/max entry is possible only while auto range is off.
          txtMaxVolt.Enabled = !(chk.Checked);
          txtMinVolt.Enabled = !(chk.Checked);
          break;
        case 1:
          txtMaxCurr.Enabled = !(chk.Checked);
          txtMinCurr.Enabled = !(chk.Checked);
          break;
        case 2:
          txtMaxCapa.Enabled = !(chk.Checked);
          txtMinCapa.Enabled = !(chk.Checked);
          break;
        case 3:
          txtMaxTemp.Enabled = !(chk.Checked);
          txtMinTemp.Enabled = !(chk.Checked);
          break;
        case 4:
          txtMaxCellVolt.Enabled = !(chk.Checked);
          txtMinCellVolt.Enabled = !(chk.Checked);
          break;
        case 5:
          txtMaxCellTemp.Enabled = !(chk.Checked);
          txtMinCellTemp.Enabled = !(chk.Checked);
          break;
      }
    }
    /// <summary>
    /// Filters typed keys only. Pasted text is not checked, and '-' is accepted at any position, so
    /// the text can still fail to parse. GraphMinMaxSetting reports that.
    /// </summary>
    private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Example: '.' typed into an empty box is dropped, '.' typed into "12" gives "12.", and a
      // second '.' typed into "12.5" is dropped. Backspace and '-' always pass.
      TextBox txt = (TextBox)sender;
      if (e.KeyChar == '.') // '.'を入れる場合
      {
        // This checks the whole text, not the caret position, so only one '.' fits and never as
        // the first character.
        if (txt.Text.IndexOf('.') >= 0 || txt.Text.Length == 0) // '.'がすでにあるか最初に'.'だった場合
        {
          e.Handled = true; // キーを消去する（入力不可にする）
        }
      }
      else if ((e.KeyChar < '0' || e.KeyChar > '9') && // 数字以外か
               e.KeyChar != '\b' && // バックスペース以外(消せなくなると困る)か
               e.KeyChar != '-')      // '-'以外か
      {
        e.Handled = true; // キーを消去する（入力不可にする）
      }
    }
    /// <summary>
    /// Returns the span in seconds, for example "3min" gives 180. Any text not listed, including an
    /// empty one, also gives 180.
    /// </summary>
    private uint GetScrollTimeSpan()
    {
      // The case labels must match the combo item texts exactly; "30s" gives 30 and "60min" gives
      // 3600. The default branch also covers the empty text of a combo with nothing selected.
      switch(comboBoxScrollTimeSpan.Text)
      {
        case "10s":  return 10;
        case "30s":  return 30;
        case "1min": return 60;
        case "3min": return 180;
        case "5min": return 300;
        case "10min": return 600;
        case "30min": return 1800;
        case "60min": return 3600;
        default:      return 180;
      }

    }

    private void comboBoxScrollMode_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Only the exact text "ON" enables the span; anything else disables it.
      if(comboBoxScrollMode.Text == "ON")
      {
        comboBoxScrollTimeSpan.Enabled = true; 
      }
      else
      {
        comboBoxScrollTimeSpan.Enabled = false; 
      }
    }
    #endregion

    #region Property
    /// <summary>
    /// The colour properties have no field of their own. Each one reads and writes the BackColor of
    /// its colour label, which is also what labVoltColor_Click edits.
    /// </summary>
    public Color VoltColor
    {
      set { labVoltColor.BackColor = value; }
      get { return labVoltColor.BackColor; }
    }
    public Color CurrColor
    {
      set { labCurrColor.BackColor = value; }
      get { return labCurrColor.BackColor; }
    }
    public Color CapacityColor
    {
      set { labCapacity.BackColor = value; }
      get { return labCapacity.BackColor; }
    }
    public Color TempColor
    {
      set { labTemp.BackColor = value; }
      get { return labTemp.BackColor; }
    }
    public Color CelVoltColor
    {
      set { labCelVolt.BackColor = value; }
      get { return labCelVolt.BackColor; }
    }
    public Color CelTempColor
    {
      set { labCelTemp.BackColor = value; }
      get { return labCelTemp.BackColor; }
    }
    public Color AxisColor
    {
      set { labAxisColor.BackColor = value; }
      get { return labAxisColor.BackColor; }
    }
    public Color AxisBackColor
    {
      set { labBackColor.BackColor = value; }
      get { return labBackColor.BackColor; }
    }
    public Color FrameColor
    {
      set { labFrameColor.BackColor = value; }
      get { return labFrameColor.BackColor; }
    }
    public Color XAxisColor
    {
      set { labXAxisColor.BackColor = value; }
      get { return labXAxisColor.BackColor; }
    }
    //ボルトの最小最大を、電池によって変更する
    public float MinVolt
    {
      // The field is written before the box. KeyPress is raised only by typed keys, so
      // txt_KeyPress does not filter this formatted text.
      set { _MinVolt = value; txtMinVolt.Text = value.ToString("0.0"); }
      get { return _MinVolt; }
    }
    public float MaxVolt
    {
      set { _MaxVolt = value; txtMaxVolt.Text = value.ToString("0.0"); }
      get { return _MaxVolt; }
    }

    public float MinCurr
    {
      set { _MinCurr = value; txtMinCurr.Text = value.ToString("0.0"); }
      get { return _MinCurr; }
    }
    public float MaxCurr
    {
      set { _MaxCurr = value; txtMaxCurr.Text = value.ToString("0.0"); }
      get { return _MaxCurr; }
    }

    public float MinCapa
    {
      set { _MinCapa = value; txtMinCapa.Text = value.ToString("0.0"); }
      get { return _MinCapa; }
    }
    public float MaxCapa
    {
      set { _MaxCapa = value; txtMaxCapa.Text = value.ToString("0.0"); }
      get { return _MaxCapa; }
    }
    public float MinTemp
    {
      set { _MinTemp = value; txtMinTemp.Text = value.ToString("0.0"); }
      get { return _MinTemp; }
    }
    public float MaxTemp
    {
      set { _MaxTemp = value; txtMaxTemp.Text = value.ToString("0.0"); }
      get { return _MaxTemp; }
    }

    public float MinCelVolt
    {
      set { _MinCelVolt = value; txtMinCellVolt.Text = value.ToString("0.0"); }
      get { return _MinCelVolt; }
    }
    public float MaxCelVolt
    {
      set { _MaxCelVolt = value; txtMaxCellVolt.Text = value.ToString("0.0"); }
      get { return _MaxCelVolt; }
    }
    public float MinCelTemp
    {
      set { _MinCelTemp = value; txtMinCellTemp.Text = value.ToString("0.0"); }
      get { return _MinCelTemp; }
    }
    public float MaxCelTemp
    {
      set { _MaxCelTemp = value; txtMaxCellTemp.Text = value.ToString("0.0"); }
      get { return _MaxCelTemp; }
    }
    
    public bool RollMode
    {
      get 
      {
      // Only the exact text "ON" counts as scrolling.
      if(comboBoxScrollMode.Text == "ON") return true;
      else                                return false; 
      }
    }
    #endregion 

    #region Chamber
    /// <summary>
    /// Reads the radio buttons in priority order. Continue is stored whenever neither of the first
    /// two is checked.
    /// </summary>
    private void ChamberPropertiesSave()
    {
      // AlmSync values: 0 pause, 1 alarm, 2 continue.
      if(radiobuttonPause.Checked)
      {
        Properties.Settings.Default.AlmSync = 0;
      }
      else if(radiobuttonAlm.Checked)
      {
        Properties.Settings.Default.AlmSync = 1;
      }
      else
      {
        Properties.Settings.Default.AlmSync = 2;
      }
    }

    private void ChamberPropertiesRestore()
    {
      // All three are cleared first so that exactly one ends up checked. Any stored value other
      // than 0 or 1 is shown as continue.
      radiobuttonAlm.Checked = false;
      radiobuttonContinue.Checked = false;
      radiobuttonPause.Checked = false;
      switch(Properties.Settings.Default.AlmSync)
      {
        case 0:
          radiobuttonPause.Checked = true;
          break;
        case 1:
          radiobuttonAlm.Checked = true;
          break;
        default:
          radiobuttonContinue.Checked = true;
          break;
      }
    }
    #endregion

    #region Text作成
    /// <summary>
    /// Both pass-through properties read gridSelect1 when they are called and are not saved by
    /// buttonOK_Click. They reflect the control's current state whether or not OK was pressed.
    /// </summary>
    public System.Collections.Generic.List<KeyValPair> KeyValPair
    {
      get { return gridSelect1.KeyValPair; }
    }
    
    public System.Drawing.Font FeontSelected
    {
      get { return gridSelect1.FontSelected; }
    }


    /// <summary>
    /// Built from the saved settings, not the controls, so it reflects the dialog only after OK has
    /// saved.
    /// </summary>
    public ResultModel.CTextOutputter GetCreateText()
    {
      _CreateText.makeGVFiles = Properties.Settings.Default.IsMakeGVFiles;
      _CreateText.saveText = Properties.Settings.Default.CreateText;
      // True means tab-separated, false means comma-separated.
      if(Properties.Settings.Default.TabKanma)
      {
        _CreateText.tabkanma = "\t";
      }
      else
      {
        _CreateText.tabkanma = ",";
      }
      _CreateText.fileType = Properties.Settings.Default.FileType;
      _CreateText.outputOldFormat = Properties.Settings.Default.OutputOldFormat;
      return _CreateText;
    }

    /// <summary>
    /// Save Createtxt Properties
    /// </summary>
    private void CreateTextPropertiesSave()
    {
      // Values come straight from the controls. Format options that TextSaveCheckBox has disabled
      // are still saved with whatever they hold.
      Properties.Settings.Default.IsMakeGVFiles = GVSaveCheckBox.Checked;
      Properties.Settings.Default.CreateText = TextSaveCheckBox.Checked;
      // Only the tab choice is stored; comma is implied when it is false.
      Properties.Settings.Default.TabKanma = tabradio.Checked;
      Properties.Settings.Default.FileType = texttypetextBox.Text;
      Properties.Settings.Default.OutputOldFormat = OutputOldFormatCheckBox.Checked;
    }

    /// <summary>
    /// Restore Createtxt Properties
    /// </summary>
    private void CreateTextPropertiesRestore()
    {
      // Each assignment can fire the handlers that keep at least one output on. A stored pair with
      // both options off does not come out of here unchanged.
      GVSaveCheckBox.Checked = Properties.Settings.Default.IsMakeGVFiles;
      TextSaveCheckBox.Checked = Properties.Settings.Default.CreateText;
      // Only the tab button is assigned. Checking it unchecks Kanmaradio in the same group box;
      // assigning false leaves the other button as it was, which the designer sets to checked.
      tabradio.Checked = Properties.Settings.Default.TabKanma;
      texttypetextBox.Text = Properties.Settings.Default.FileType;
      OutputOldFormatCheckBox.Checked = Properties.Settings.Default.OutputOldFormat;
    }

    /// <summary>
    /// The format controls are usable only while text output is on. Forcing GV on below raises
    /// GVSaveCheckBox_CheckedChanged, which does nothing because GV is then checked.
    /// </summary>
    private void TextSaveCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if(TextSaveCheckBox.Checked)
      {
        Kanmaradio.Enabled = true;
        tabradio.Enabled = true;
        texttypetextBox.Enabled = true;
        OutputOldFormatCheckBox.Enabled = true;
      }
      else
      {
        Kanmaradio.Enabled = false;
        tabradio.Enabled = false;
        texttypetextBox.Enabled = false;
        OutputOldFormatCheckBox.Enabled = false;
        // Text output and GV files cannot both be off, so turning text off forces GV files on.
        GVSaveCheckBox.Checked = true;
      }
    }

    /// <summary>
    /// The two handlers can call each other, but each one only ever sets the other box to true. The
    /// chain therefore stops after one step.
    /// </summary>
    private void GVSaveCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if(!GVSaveCheckBox.Checked)
      {
        // The reverse rule: turning GV files off forces text output on.
        TextSaveCheckBox.Checked = true;
      }
    }
    #endregion

    #region other property
    private void OtherPropertiesSave()
    {
      // MaxCh is stored as 7 or 15. On restore, any value other than 7 selects 15.
      if(rdoMax7.Checked)
      {
        Properties.Settings.Default.MaxCh = 7;
      }
      else
      {
        Properties.Settings.Default.MaxCh = 15;
      }
      // ChGridDCAction false means open the condition, true means open the result.
      if(radioButtonOpenCondition.Checked)
      {
        Properties.Settings.Default.ChGridDCAction = false;
      }
      else
      {
        Properties.Settings.Default.ChGridDCAction = true;
      }
    }
    
    /// <summary>
    /// Checking one radio button unchecks its sibling in the same group box, so each pair is set
    /// with a single assignment.
    /// </summary>
    private void OtherPropertiesRestore()
    {
      if(Properties.Settings.Default.MaxCh == 7)
      {
        rdoMax7.Checked = true;
      }
      else
      {
        rdoMax15.Checked = true;
      }

      if(Properties.Settings.Default.ChGridDCAction)
      {
        radioButtonOpenResult.Checked = true;
      }
      else
      {
        radioButtonOpenCondition.Checked = true;
      }
    }

    /// <summary>
    /// Both properties read the radio buttons directly. After Cancel they still show the on-screen
    /// choice, which can differ from the saved ChGridDCAction.
    /// </summary>
    public bool ChGridOpenCondition
    {
      get { return radioButtonOpenCondition.Checked; }
    }
    public bool ChGridOpenResult
    {
      get { return radioButtonOpenResult.Checked; }
    }
    #endregion

    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      // Parsing comes first so the fields hold the typed ranges. If a message was shown, the
      // dialog stays open without saving.
      GraphMinMaxSetting();
      if(_rangeError) return;
      GraphPropertiesSave();
      ChamberPropertiesSave();
      CreateTextPropertiesSave();
      OtherPropertiesSave();

      // Without this call, the changes above live only in memory for this session.
      Properties.Settings.Default.Save();
      // ShowDialog(bool) passes this OK back to its caller. Cancel comes from buttonCancel's
      // DialogResult, set in the designer, and saves nothing.
      DialogResult = System.Windows.Forms.DialogResult.OK;
      Close();
    }

    private void tabOption_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // A tab change before Load reaches its check cancels the request to show the first page.
      doGrSetTop = false;
    }

    /// <summary>
    /// The flag must be set before base.ShowDialog, because Load reads it while the dialog opens.
    /// </summary>
    public DialogResult ShowDialog(bool grtop)
    {
      doGrSetTop = grtop;
      return base.ShowDialog();
    }

    /// <summary>
    /// グラフの項目は、最大６項目である。
    /// 6項目目を選択したら、後の項目は選択不可にする。
    /// </summary>
    private void chkVolt_CheckedChanged(object sender, System.EventArgs e)
    {
      // Shared handler for the six curve boxes. It counts how many are checked on every change.
      int count = 0;
      for(int i=0; i<checkAxisItemList.Length; i++)
      {
        if(checkAxisItemList[i].Checked) count++;
      }
      if(count >= 6)
      {
        for(int i=0; i<checkAxisItemList.Length; i++)
        {
          if(checkAxisItemList[i].Checked==false) checkAxisItemList[i].Enabled=false;
        }
      }
      else
      {
        // Any count below six re-enables all six boxes, undoing an earlier disable as soon as one
        // box is unchecked.
        for(int i=0; i<checkAxisItemList.Length; i++)
        {
          checkAxisItemList[i].Enabled = true;
        }
      }
    }
    /// <summary>
    /// 値チェック
    /// </summary>
    private bool TestBox2Float(object sender, System.Windows.Forms.ErrorProvider ep, out float div)
    {
      // On failure, div is left at 0 and the box gets the format error icon.
      div = 0.0f;
      TextBox txt = (TextBox)sender;
      // On failure, TryParse also sets div to 0, so the caller sees 0 on both paths.
      if(!float.TryParse(txt.Text, out div))
      {
        ep.SetError(txt, msgtxt.ER_FORMAT);
        return false;
      }
			// ErrorProvider.Clear removes the error icons from every control on this provider, not
			// only this box.
			ep.Clear();
      return true;
    }
      

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components owns designer-created components, such as epFormat, which was constructed with
      // this.components. The child controls are disposed through base.Dispose.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows フォーム デザイナで生成されたコード 
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOption));
        this.panelBottom = new System.Windows.Forms.Panel();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOK = new System.Windows.Forms.Button();
        this.panelFill = new System.Windows.Forms.Panel();
        this.tabOption = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.pictureBox4 = new System.Windows.Forms.PictureBox();
        this.label13 = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.graphSettingInit = new System.Windows.Forms.Button();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.txtMaxCellTemp = new System.Windows.Forms.TextBox();
        this.txtMinCellTemp = new System.Windows.Forms.TextBox();
        this.txtMaxCellVolt = new System.Windows.Forms.TextBox();
        this.txtMinCellVolt = new System.Windows.Forms.TextBox();
        this.checkAutoCelTemperature = new System.Windows.Forms.CheckBox();
        this.label3 = new System.Windows.Forms.Label();
        this.checkAutoCelVoltage = new System.Windows.Forms.CheckBox();
        this.label2 = new System.Windows.Forms.Label();
        this.checkCellTemperature = new System.Windows.Forms.CheckBox();
        this.labCelTemp = new System.Windows.Forms.Label();
        this.labCelVolt = new System.Windows.Forms.Label();
        this.checkCellVoltage = new System.Windows.Forms.CheckBox();
        this.txtMaxTemp = new System.Windows.Forms.TextBox();
        this.labTemp = new System.Windows.Forms.Label();
        this.txtMinTemp = new System.Windows.Forms.TextBox();
        this.checkTemperature = new System.Windows.Forms.CheckBox();
        this.txtMaxCapa = new System.Windows.Forms.TextBox();
        this.checkCapacity = new System.Windows.Forms.CheckBox();
        this.txtMinCapa = new System.Windows.Forms.TextBox();
        this.checkCurrent = new System.Windows.Forms.CheckBox();
        this.txtMaxCurr = new System.Windows.Forms.TextBox();
        this.checkVoltage = new System.Windows.Forms.CheckBox();
        this.txtMinCurr = new System.Windows.Forms.TextBox();
        this.labVoltColor = new System.Windows.Forms.Label();
        this.txtMaxVolt = new System.Windows.Forms.TextBox();
        this.labCurrColor = new System.Windows.Forms.Label();
        this.txtMinVolt = new System.Windows.Forms.TextBox();
        this.labCapacity = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.checkAutoVoltage = new System.Windows.Forms.CheckBox();
        this.checkAutoTemperature = new System.Windows.Forms.CheckBox();
        this.checkAutoCurrent = new System.Windows.Forms.CheckBox();
        this.checkAutoCapacity = new System.Windows.Forms.CheckBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.comboBoxScrollTimeSpan = new System.Windows.Forms.ComboBox();
        this.label16 = new System.Windows.Forms.Label();
        this.labXAxisColor = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.labFrameColor = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.comboBoxScrollMode = new System.Windows.Forms.ComboBox();
        this.label17 = new System.Windows.Forms.Label();
        this.labBackColor = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.labAxisColor = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.labelChamber = new System.Windows.Forms.Label();
        this.groupBoxChamber = new System.Windows.Forms.GroupBox();
        this.radiobuttonPause = new System.Windows.Forms.RadioButton();
        this.radiobuttonAlm = new System.Windows.Forms.RadioButton();
        this.radiobuttonContinue = new System.Windows.Forms.RadioButton();
        this.CreateTextTab = new System.Windows.Forms.TabPage();
        this.pictureBox2 = new System.Windows.Forms.PictureBox();
        this.label8 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.labelCreateTxt = new System.Windows.Forms.Label();
        this.groupCreatTxt = new System.Windows.Forms.GroupBox();
        this.OutputOldFormatCheckBox = new System.Windows.Forms.CheckBox();
        this.labelCreateTxt2 = new System.Windows.Forms.Label();
        this.tabradio = new System.Windows.Forms.RadioButton();
        this.Kanmaradio = new System.Windows.Forms.RadioButton();
        this.texttypetextBox = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.TextSaveCheckBox = new System.Windows.Forms.CheckBox();
        this.tabPage4 = new System.Windows.Forms.TabPage();
        this.gridSelect1 = new BxTestExec.GridSelect();
        this.pictureBox3 = new System.Windows.Forms.PictureBox();
        this.label25 = new System.Windows.Forms.Label();
        this.label26 = new System.Windows.Forms.Label();
        this.label27 = new System.Windows.Forms.Label();
        this.tabPage3 = new System.Windows.Forms.TabPage();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.radioButtonOpenResult = new System.Windows.Forms.RadioButton();
        this.radioButtonOpenCondition = new System.Windows.Forms.RadioButton();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.rdoMax15 = new System.Windows.Forms.RadioButton();
        this.rdoMax7 = new System.Windows.Forms.RadioButton();
        this.colorDialog = new System.Windows.Forms.ColorDialog();
        this.epFormat = new System.Windows.Forms.ErrorProvider(this.components);
        this.GVSaveCheckBox = new System.Windows.Forms.CheckBox();
        this.panelBottom.SuspendLayout();
        this.panelFill.SuspendLayout();
        this.tabOption.SuspendLayout();
        this.tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.groupBoxChamber.SuspendLayout();
        this.CreateTextTab.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        this.groupCreatTxt.SuspendLayout();
        this.tabPage4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        this.tabPage3.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.groupBox3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.epFormat)).BeginInit();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        resources.ApplyResources(this.panelBottom, "panelBottom");
        this.panelBottom.Controls.Add(this.buttonCancel);
        this.panelBottom.Controls.Add(this.buttonOK);
        this.epFormat.SetIconAlignment(this.panelBottom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelBottom.IconAlignment"))));
        this.panelBottom.Name = "panelBottom";
        // 
        // buttonCancel
        // 
        resources.ApplyResources(this.buttonCancel, "buttonCancel");
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.epFormat.SetIconAlignment(this.buttonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCancel.IconAlignment"))));
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.UseVisualStyleBackColor = true;
        // 
        // buttonOK
        // 
        resources.ApplyResources(this.buttonOK, "buttonOK");
        this.epFormat.SetIconAlignment(this.buttonOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOK.IconAlignment"))));
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.UseVisualStyleBackColor = true;
        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
        // 
        // panelFill
        // 
        resources.ApplyResources(this.panelFill, "panelFill");
        this.panelFill.Controls.Add(this.tabOption);
        this.epFormat.SetIconAlignment(this.panelFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelFill.IconAlignment"))));
        this.panelFill.Name = "panelFill";
        // 
        // tabOption
        // 
        resources.ApplyResources(this.tabOption, "tabOption");
        this.tabOption.Controls.Add(this.tabPage1);
        this.tabOption.Controls.Add(this.tabPage2);
        this.tabOption.Controls.Add(this.CreateTextTab);
        this.tabOption.Controls.Add(this.tabPage4);
        this.tabOption.Controls.Add(this.tabPage3);
        this.epFormat.SetIconAlignment(this.tabOption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabOption.IconAlignment"))));
        this.tabOption.Name = "tabOption";
        this.tabOption.SelectedIndex = 0;
        this.tabOption.SelectedIndexChanged += new System.EventHandler(this.tabOption_SelectedIndexChanged);
        // 
        // tabPage1
        // 
        resources.ApplyResources(this.tabPage1, "tabPage1");
        this.tabPage1.Controls.Add(this.pictureBox4);
        this.tabPage1.Controls.Add(this.label13);
        this.tabPage1.Controls.Add(this.label14);
        this.tabPage1.Controls.Add(this.label15);
        this.tabPage1.Controls.Add(this.graphSettingInit);
        this.tabPage1.Controls.Add(this.groupBox2);
        this.tabPage1.Controls.Add(this.groupBox1);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // pictureBox4
        // 
        resources.ApplyResources(this.pictureBox4, "pictureBox4");
        this.pictureBox4.Name = "pictureBox4";
        this.pictureBox4.TabStop = false;
        // 
        // label13
        // 
        resources.ApplyResources(this.label13, "label13");
        this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label13.Name = "label13";
        // 
        // label14
        // 
        resources.ApplyResources(this.label14, "label14");
        this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label14.Name = "label14";
        // 
        // label15
        // 
        resources.ApplyResources(this.label15, "label15");
        this.label15.Name = "label15";
        // 
        // graphSettingInit
        // 
        resources.ApplyResources(this.graphSettingInit, "graphSettingInit");
        this.epFormat.SetIconAlignment(this.graphSettingInit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("graphSettingInit.IconAlignment"))));
        this.graphSettingInit.Name = "graphSettingInit";
        this.graphSettingInit.UseVisualStyleBackColor = true;
        this.graphSettingInit.Click += new System.EventHandler(this.graphSettingInit_Click);
        // 
        // groupBox2
        // 
        resources.ApplyResources(this.groupBox2, "groupBox2");
        this.groupBox2.Controls.Add(this.txtMaxCellTemp);
        this.groupBox2.Controls.Add(this.txtMinCellTemp);
        this.groupBox2.Controls.Add(this.txtMaxCellVolt);
        this.groupBox2.Controls.Add(this.txtMinCellVolt);
        this.groupBox2.Controls.Add(this.checkAutoCelTemperature);
        this.groupBox2.Controls.Add(this.label3);
        this.groupBox2.Controls.Add(this.checkAutoCelVoltage);
        this.groupBox2.Controls.Add(this.label2);
        this.groupBox2.Controls.Add(this.checkCellTemperature);
        this.groupBox2.Controls.Add(this.labCelTemp);
        this.groupBox2.Controls.Add(this.labCelVolt);
        this.groupBox2.Controls.Add(this.checkCellVoltage);
        this.groupBox2.Controls.Add(this.txtMaxTemp);
        this.groupBox2.Controls.Add(this.labTemp);
        this.groupBox2.Controls.Add(this.txtMinTemp);
        this.groupBox2.Controls.Add(this.checkTemperature);
        this.groupBox2.Controls.Add(this.txtMaxCapa);
        this.groupBox2.Controls.Add(this.checkCapacity);
        this.groupBox2.Controls.Add(this.txtMinCapa);
        this.groupBox2.Controls.Add(this.checkCurrent);
        this.groupBox2.Controls.Add(this.txtMaxCurr);
        this.groupBox2.Controls.Add(this.checkVoltage);
        this.groupBox2.Controls.Add(this.txtMinCurr);
        this.groupBox2.Controls.Add(this.labVoltColor);
        this.groupBox2.Controls.Add(this.txtMaxVolt);
        this.groupBox2.Controls.Add(this.labCurrColor);
        this.groupBox2.Controls.Add(this.txtMinVolt);
        this.groupBox2.Controls.Add(this.labCapacity);
        this.groupBox2.Controls.Add(this.label10);
        this.groupBox2.Controls.Add(this.label12);
        this.groupBox2.Controls.Add(this.label11);
        this.groupBox2.Controls.Add(this.checkAutoVoltage);
        this.groupBox2.Controls.Add(this.checkAutoTemperature);
        this.groupBox2.Controls.Add(this.checkAutoCurrent);
        this.groupBox2.Controls.Add(this.checkAutoCapacity);
        this.epFormat.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.TabStop = false;
        // 
        // txtMaxCellTemp
        // 
        resources.ApplyResources(this.txtMaxCellTemp, "txtMaxCellTemp");
        this.txtMaxCellTemp.Name = "txtMaxCellTemp";
        this.txtMaxCellTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // txtMinCellTemp
        // 
        resources.ApplyResources(this.txtMinCellTemp, "txtMinCellTemp");
        this.txtMinCellTemp.Name = "txtMinCellTemp";
        this.txtMinCellTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // txtMaxCellVolt
        // 
        resources.ApplyResources(this.txtMaxCellVolt, "txtMaxCellVolt");
        this.txtMaxCellVolt.Name = "txtMaxCellVolt";
        this.txtMaxCellVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // txtMinCellVolt
        // 
        resources.ApplyResources(this.txtMinCellVolt, "txtMinCellVolt");
        this.txtMinCellVolt.Name = "txtMinCellVolt";
        this.txtMinCellVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // checkAutoCelTemperature
        // 
        resources.ApplyResources(this.checkAutoCelTemperature, "checkAutoCelTemperature");
        this.checkAutoCelTemperature.Checked = true;
        this.checkAutoCelTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkAutoCelTemperature.Name = "checkAutoCelTemperature";
        this.checkAutoCelTemperature.Tag = "5";
        this.checkAutoCelTemperature.UseVisualStyleBackColor = true;
        this.checkAutoCelTemperature.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.epFormat.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
        this.label3.Name = "label3";
        // 
        // checkAutoCelVoltage
        // 
        resources.ApplyResources(this.checkAutoCelVoltage, "checkAutoCelVoltage");
        this.checkAutoCelVoltage.Checked = true;
        this.checkAutoCelVoltage.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkAutoCelVoltage.Name = "checkAutoCelVoltage";
        this.checkAutoCelVoltage.Tag = "4";
        this.checkAutoCelVoltage.UseVisualStyleBackColor = true;
        this.checkAutoCelVoltage.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.epFormat.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
        this.label2.Name = "label2";
        // 
        // checkCellTemperature
        // 
        resources.ApplyResources(this.checkCellTemperature, "checkCellTemperature");
        this.epFormat.SetIconAlignment(this.checkCellTemperature, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCellTemperature.IconAlignment"))));
        this.checkCellTemperature.Name = "checkCellTemperature";
        this.checkCellTemperature.UseVisualStyleBackColor = true;
        this.checkCellTemperature.CheckedChanged += new System.EventHandler(this.chkVolt_CheckedChanged);
        // 
        // labCelTemp
        // 
        resources.ApplyResources(this.labCelTemp, "labCelTemp");
        this.epFormat.SetIconAlignment(this.labCelTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labCelTemp.IconAlignment"))));
        this.labCelTemp.BackColor = System.Drawing.Color.Magenta;
        this.labCelTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labCelTemp.Name = "labCelTemp";
        this.labCelTemp.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // labCelVolt
        // 
        resources.ApplyResources(this.labCelVolt, "labCelVolt");
        this.epFormat.SetIconAlignment(this.labCelVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labCelVolt.IconAlignment"))));
        this.labCelVolt.BackColor = System.Drawing.Color.Cyan;
        this.labCelVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labCelVolt.Name = "labCelVolt";
        this.labCelVolt.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // checkCellVoltage
        // 
        resources.ApplyResources(this.checkCellVoltage, "checkCellVoltage");
        this.epFormat.SetIconAlignment(this.checkCellVoltage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCellVoltage.IconAlignment"))));
        this.checkCellVoltage.Name = "checkCellVoltage";
        this.checkCellVoltage.UseVisualStyleBackColor = true;
        this.checkCellVoltage.CheckedChanged += new System.EventHandler(this.chkVolt_CheckedChanged);
        // 
        // txtMaxTemp
        // 
        resources.ApplyResources(this.txtMaxTemp, "txtMaxTemp");
        this.txtMaxTemp.Name = "txtMaxTemp";
        this.txtMaxTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // labTemp
        // 
        resources.ApplyResources(this.labTemp, "labTemp");
        this.epFormat.SetIconAlignment(this.labTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labTemp.IconAlignment"))));
        this.labTemp.BackColor = System.Drawing.Color.Yellow;
        this.labTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labTemp.Name = "labTemp";
        this.labTemp.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // txtMinTemp
        // 
        resources.ApplyResources(this.txtMinTemp, "txtMinTemp");
        this.txtMinTemp.Name = "txtMinTemp";
        this.txtMinTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // checkTemperature
        // 
        resources.ApplyResources(this.checkTemperature, "checkTemperature");
        this.epFormat.SetIconAlignment(this.checkTemperature, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkTemperature.IconAlignment"))));
        this.checkTemperature.Name = "checkTemperature";
        this.checkTemperature.UseVisualStyleBackColor = true;
        this.checkTemperature.CheckedChanged += new System.EventHandler(this.chkVolt_CheckedChanged);
        // 
        // txtMaxCapa
        // 
        resources.ApplyResources(this.txtMaxCapa, "txtMaxCapa");
        this.txtMaxCapa.Name = "txtMaxCapa";
        this.txtMaxCapa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // checkCapacity
        // 
        resources.ApplyResources(this.checkCapacity, "checkCapacity");
        this.epFormat.SetIconAlignment(this.checkCapacity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCapacity.IconAlignment"))));
        this.checkCapacity.Name = "checkCapacity";
        this.checkCapacity.UseVisualStyleBackColor = true;
        this.checkCapacity.CheckedChanged += new System.EventHandler(this.chkVolt_CheckedChanged);
        // 
        // txtMinCapa
        // 
        resources.ApplyResources(this.txtMinCapa, "txtMinCapa");
        this.txtMinCapa.Name = "txtMinCapa";
        this.txtMinCapa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // checkCurrent
        // 
        resources.ApplyResources(this.checkCurrent, "checkCurrent");
        this.checkCurrent.Checked = true;
        this.checkCurrent.CheckState = System.Windows.Forms.CheckState.Checked;
        this.epFormat.SetIconAlignment(this.checkCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCurrent.IconAlignment"))));
        this.checkCurrent.Name = "checkCurrent";
        this.checkCurrent.UseVisualStyleBackColor = true;
        this.checkCurrent.CheckedChanged += new System.EventHandler(this.chkVolt_CheckedChanged);
        // 
        // txtMaxCurr
        // 
        resources.ApplyResources(this.txtMaxCurr, "txtMaxCurr");
        this.txtMaxCurr.Name = "txtMaxCurr";
        this.txtMaxCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // checkVoltage
        // 
        resources.ApplyResources(this.checkVoltage, "checkVoltage");
        this.checkVoltage.Checked = true;
        this.checkVoltage.CheckState = System.Windows.Forms.CheckState.Checked;
        this.epFormat.SetIconAlignment(this.checkVoltage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkVoltage.IconAlignment"))));
        this.checkVoltage.Name = "checkVoltage";
        this.checkVoltage.UseVisualStyleBackColor = true;
        this.checkVoltage.CheckedChanged += new System.EventHandler(this.chkVolt_CheckedChanged);
        // 
        // txtMinCurr
        // 
        resources.ApplyResources(this.txtMinCurr, "txtMinCurr");
        this.txtMinCurr.Name = "txtMinCurr";
        this.txtMinCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // labVoltColor
        // 
        resources.ApplyResources(this.labVoltColor, "labVoltColor");
        this.epFormat.SetIconAlignment(this.labVoltColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labVoltColor.IconAlignment"))));
        this.labVoltColor.BackColor = System.Drawing.Color.Lime;
        this.labVoltColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labVoltColor.Name = "labVoltColor";
        this.labVoltColor.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // txtMaxVolt
        // 
        resources.ApplyResources(this.txtMaxVolt, "txtMaxVolt");
        this.txtMaxVolt.Name = "txtMaxVolt";
        this.txtMaxVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // labCurrColor
        // 
        resources.ApplyResources(this.labCurrColor, "labCurrColor");
        this.epFormat.SetIconAlignment(this.labCurrColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labCurrColor.IconAlignment"))));
        this.labCurrColor.BackColor = System.Drawing.Color.Red;
        this.labCurrColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labCurrColor.Name = "labCurrColor";
        this.labCurrColor.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // txtMinVolt
        // 
        resources.ApplyResources(this.txtMinVolt, "txtMinVolt");
        this.txtMinVolt.Name = "txtMinVolt";
        this.txtMinVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
        // 
        // labCapacity
        // 
        resources.ApplyResources(this.labCapacity, "labCapacity");
        this.epFormat.SetIconAlignment(this.labCapacity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labCapacity.IconAlignment"))));
        this.labCapacity.BackColor = System.Drawing.Color.Blue;
        this.labCapacity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labCapacity.Name = "labCapacity";
        this.labCapacity.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // label10
        // 
        resources.ApplyResources(this.label10, "label10");
        this.label10.Name = "label10";
        // 
        // label12
        // 
        resources.ApplyResources(this.label12, "label12");
        this.label12.Name = "label12";
        // 
        // label11
        // 
        resources.ApplyResources(this.label11, "label11");
        this.label11.Name = "label11";
        // 
        // checkAutoVoltage
        // 
        resources.ApplyResources(this.checkAutoVoltage, "checkAutoVoltage");
        this.checkAutoVoltage.Checked = true;
        this.checkAutoVoltage.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkAutoVoltage.Name = "checkAutoVoltage";
        this.checkAutoVoltage.Tag = "0";
        this.checkAutoVoltage.UseVisualStyleBackColor = true;
        this.checkAutoVoltage.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
        // 
        // checkAutoTemperature
        // 
        resources.ApplyResources(this.checkAutoTemperature, "checkAutoTemperature");
        this.checkAutoTemperature.Checked = true;
        this.checkAutoTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkAutoTemperature.Name = "checkAutoTemperature";
        this.checkAutoTemperature.Tag = "3";
        this.checkAutoTemperature.UseVisualStyleBackColor = true;
        this.checkAutoTemperature.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
        // 
        // checkAutoCurrent
        // 
        resources.ApplyResources(this.checkAutoCurrent, "checkAutoCurrent");
        this.checkAutoCurrent.Checked = true;
        this.checkAutoCurrent.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkAutoCurrent.Name = "checkAutoCurrent";
        this.checkAutoCurrent.Tag = "1";
        this.checkAutoCurrent.UseVisualStyleBackColor = true;
        this.checkAutoCurrent.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
        // 
        // checkAutoCapacity
        // 
        resources.ApplyResources(this.checkAutoCapacity, "checkAutoCapacity");
        this.checkAutoCapacity.Checked = true;
        this.checkAutoCapacity.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkAutoCapacity.Name = "checkAutoCapacity";
        this.checkAutoCapacity.Tag = "2";
        this.checkAutoCapacity.UseVisualStyleBackColor = true;
        this.checkAutoCapacity.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
        // 
        // groupBox1
        // 
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Controls.Add(this.comboBoxScrollTimeSpan);
        this.groupBox1.Controls.Add(this.label16);
        this.groupBox1.Controls.Add(this.labXAxisColor);
        this.groupBox1.Controls.Add(this.label18);
        this.groupBox1.Controls.Add(this.labFrameColor);
        this.groupBox1.Controls.Add(this.label19);
        this.groupBox1.Controls.Add(this.comboBoxScrollMode);
        this.groupBox1.Controls.Add(this.label17);
        this.groupBox1.Controls.Add(this.labBackColor);
        this.groupBox1.Controls.Add(this.label5);
        this.groupBox1.Controls.Add(this.labAxisColor);
        this.groupBox1.Controls.Add(this.label4);
        this.epFormat.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // comboBoxScrollTimeSpan
        // 
        resources.ApplyResources(this.comboBoxScrollTimeSpan, "comboBoxScrollTimeSpan");
        this.comboBoxScrollTimeSpan.FormattingEnabled = true;
        this.comboBoxScrollTimeSpan.Items.AddRange(new object[] {
            resources.GetString("comboBoxScrollTimeSpan.Items"),
            resources.GetString("comboBoxScrollTimeSpan.Items1"),
            resources.GetString("comboBoxScrollTimeSpan.Items2"),
            resources.GetString("comboBoxScrollTimeSpan.Items3"),
            resources.GetString("comboBoxScrollTimeSpan.Items4"),
            resources.GetString("comboBoxScrollTimeSpan.Items5"),
            resources.GetString("comboBoxScrollTimeSpan.Items6"),
            resources.GetString("comboBoxScrollTimeSpan.Items7")});
        this.comboBoxScrollTimeSpan.Name = "comboBoxScrollTimeSpan";
        // 
        // label16
        // 
        resources.ApplyResources(this.label16, "label16");
        this.label16.Name = "label16";
        // 
        // labXAxisColor
        // 
        resources.ApplyResources(this.labXAxisColor, "labXAxisColor");
        this.epFormat.SetIconAlignment(this.labXAxisColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labXAxisColor.IconAlignment"))));
        this.labXAxisColor.BackColor = System.Drawing.Color.LightYellow;
        this.labXAxisColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labXAxisColor.Name = "labXAxisColor";
        this.labXAxisColor.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // label18
        // 
        resources.ApplyResources(this.label18, "label18");
        this.epFormat.SetIconAlignment(this.label18, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label18.IconAlignment"))));
        this.label18.Name = "label18";
        // 
        // labFrameColor
        // 
        resources.ApplyResources(this.labFrameColor, "labFrameColor");
        this.epFormat.SetIconAlignment(this.labFrameColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFrameColor.IconAlignment"))));
        this.labFrameColor.BackColor = System.Drawing.Color.Black;
        this.labFrameColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labFrameColor.Name = "labFrameColor";
        this.labFrameColor.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // label19
        // 
        resources.ApplyResources(this.label19, "label19");
        this.epFormat.SetIconAlignment(this.label19, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label19.IconAlignment"))));
        this.label19.Name = "label19";
        // 
        // comboBoxScrollMode
        // 
        resources.ApplyResources(this.comboBoxScrollMode, "comboBoxScrollMode");
        this.comboBoxScrollMode.FormattingEnabled = true;
        this.comboBoxScrollMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxScrollMode.Items"),
            resources.GetString("comboBoxScrollMode.Items1")});
        this.comboBoxScrollMode.Name = "comboBoxScrollMode";
        this.comboBoxScrollMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxScrollMode_SelectedIndexChanged);
        // 
        // label17
        // 
        resources.ApplyResources(this.label17, "label17");
        this.label17.Name = "label17";
        // 
        // labBackColor
        // 
        resources.ApplyResources(this.labBackColor, "labBackColor");
        this.epFormat.SetIconAlignment(this.labBackColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labBackColor.IconAlignment"))));
        this.labBackColor.BackColor = System.Drawing.Color.LightGray;
        this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labBackColor.Name = "labBackColor";
        this.labBackColor.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // label5
        // 
        resources.ApplyResources(this.label5, "label5");
        this.epFormat.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
        this.label5.Name = "label5";
        // 
        // labAxisColor
        // 
        resources.ApplyResources(this.labAxisColor, "labAxisColor");
        this.epFormat.SetIconAlignment(this.labAxisColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labAxisColor.IconAlignment"))));
        this.labAxisColor.BackColor = System.Drawing.Color.White;
        this.labAxisColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labAxisColor.Name = "labAxisColor";
        this.labAxisColor.Click += new System.EventHandler(this.labVoltColor_Click);
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.epFormat.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
        this.label4.Name = "label4";
        // 
        // tabPage2
        // 
        resources.ApplyResources(this.tabPage2, "tabPage2");
        this.tabPage2.Controls.Add(this.pictureBox1);
        this.tabPage2.Controls.Add(this.label6);
        this.tabPage2.Controls.Add(this.label7);
        this.tabPage2.Controls.Add(this.labelChamber);
        this.tabPage2.Controls.Add(this.groupBoxChamber);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // pictureBox1
        // 
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.epFormat.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
        // 
        // label6
        // 
        resources.ApplyResources(this.label6, "label6");
        this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.epFormat.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
        this.label6.Name = "label6";
        // 
        // label7
        // 
        resources.ApplyResources(this.label7, "label7");
        this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.epFormat.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
        this.label7.Name = "label7";
        // 
        // labelChamber
        // 
        resources.ApplyResources(this.labelChamber, "labelChamber");
        this.epFormat.SetIconAlignment(this.labelChamber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelChamber.IconAlignment"))));
        this.labelChamber.Name = "labelChamber";
        // 
        // groupBoxChamber
        // 
        resources.ApplyResources(this.groupBoxChamber, "groupBoxChamber");
        this.groupBoxChamber.Controls.Add(this.radiobuttonPause);
        this.groupBoxChamber.Controls.Add(this.radiobuttonAlm);
        this.groupBoxChamber.Controls.Add(this.radiobuttonContinue);
        this.epFormat.SetIconAlignment(this.groupBoxChamber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxChamber.IconAlignment"))));
        this.groupBoxChamber.Name = "groupBoxChamber";
        this.groupBoxChamber.TabStop = false;
        // 
        // radiobuttonPause
        // 
        resources.ApplyResources(this.radiobuttonPause, "radiobuttonPause");
        this.radiobuttonPause.Checked = true;
        this.epFormat.SetIconAlignment(this.radiobuttonPause, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radiobuttonPause.IconAlignment"))));
        this.radiobuttonPause.Name = "radiobuttonPause";
        this.radiobuttonPause.TabStop = true;
        this.radiobuttonPause.UseVisualStyleBackColor = true;
        // 
        // radiobuttonAlm
        // 
        resources.ApplyResources(this.radiobuttonAlm, "radiobuttonAlm");
        this.epFormat.SetIconAlignment(this.radiobuttonAlm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radiobuttonAlm.IconAlignment"))));
        this.radiobuttonAlm.Name = "radiobuttonAlm";
        this.radiobuttonAlm.UseVisualStyleBackColor = true;
        // 
        // radiobuttonContinue
        // 
        resources.ApplyResources(this.radiobuttonContinue, "radiobuttonContinue");
        this.epFormat.SetIconAlignment(this.radiobuttonContinue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radiobuttonContinue.IconAlignment"))));
        this.radiobuttonContinue.Name = "radiobuttonContinue";
        this.radiobuttonContinue.UseVisualStyleBackColor = true;
        // 
        // CreateTextTab
        // 
        resources.ApplyResources(this.CreateTextTab, "CreateTextTab");
        this.CreateTextTab.Controls.Add(this.GVSaveCheckBox);
        this.CreateTextTab.Controls.Add(this.pictureBox2);
        this.CreateTextTab.Controls.Add(this.label8);
        this.CreateTextTab.Controls.Add(this.label9);
        this.CreateTextTab.Controls.Add(this.labelCreateTxt);
        this.CreateTextTab.Controls.Add(this.groupCreatTxt);
        this.CreateTextTab.Controls.Add(this.TextSaveCheckBox);
        this.CreateTextTab.Name = "CreateTextTab";
        this.CreateTextTab.UseVisualStyleBackColor = true;
        // 
        // pictureBox2
        // 
        resources.ApplyResources(this.pictureBox2, "pictureBox2");
        this.epFormat.SetIconAlignment(this.pictureBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox2.IconAlignment"))));
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.TabStop = false;
        // 
        // label8
        // 
        resources.ApplyResources(this.label8, "label8");
        this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.epFormat.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
        this.label8.Name = "label8";
        // 
        // label9
        // 
        resources.ApplyResources(this.label9, "label9");
        this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.epFormat.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
        this.label9.Name = "label9";
        // 
        // labelCreateTxt
        // 
        resources.ApplyResources(this.labelCreateTxt, "labelCreateTxt");
        this.epFormat.SetIconAlignment(this.labelCreateTxt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCreateTxt.IconAlignment"))));
        this.labelCreateTxt.Name = "labelCreateTxt";
        // 
        // groupCreatTxt
        // 
        resources.ApplyResources(this.groupCreatTxt, "groupCreatTxt");
        this.groupCreatTxt.Controls.Add(this.OutputOldFormatCheckBox);
        this.groupCreatTxt.Controls.Add(this.labelCreateTxt2);
        this.groupCreatTxt.Controls.Add(this.tabradio);
        this.groupCreatTxt.Controls.Add(this.Kanmaradio);
        this.groupCreatTxt.Controls.Add(this.texttypetextBox);
        this.groupCreatTxt.Controls.Add(this.label1);
        this.epFormat.SetIconAlignment(this.groupCreatTxt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCreatTxt.IconAlignment"))));
        this.groupCreatTxt.Name = "groupCreatTxt";
        this.groupCreatTxt.TabStop = false;
        // 
        // OutputOldFormatCheckBox
        // 
        resources.ApplyResources(this.OutputOldFormatCheckBox, "OutputOldFormatCheckBox");
        this.OutputOldFormatCheckBox.Name = "OutputOldFormatCheckBox";
        this.OutputOldFormatCheckBox.UseVisualStyleBackColor = true;
        // 
        // labelCreateTxt2
        // 
        resources.ApplyResources(this.labelCreateTxt2, "labelCreateTxt2");
        this.epFormat.SetIconAlignment(this.labelCreateTxt2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCreateTxt2.IconAlignment"))));
        this.labelCreateTxt2.Name = "labelCreateTxt2";
        // 
        // tabradio
        // 
        resources.ApplyResources(this.tabradio, "tabradio");
        this.epFormat.SetIconAlignment(this.tabradio, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabradio.IconAlignment"))));
        this.tabradio.Name = "tabradio";
        this.tabradio.UseVisualStyleBackColor = true;
        // 
        // Kanmaradio
        // 
        resources.ApplyResources(this.Kanmaradio, "Kanmaradio");
        this.Kanmaradio.Checked = true;
        this.epFormat.SetIconAlignment(this.Kanmaradio, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Kanmaradio.IconAlignment"))));
        this.Kanmaradio.Name = "Kanmaradio";
        this.Kanmaradio.TabStop = true;
        this.Kanmaradio.UseVisualStyleBackColor = true;
        // 
        // texttypetextBox
        // 
        resources.ApplyResources(this.texttypetextBox, "texttypetextBox");
        this.epFormat.SetIconAlignment(this.texttypetextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("texttypetextBox.IconAlignment"))));
        this.texttypetextBox.Name = "texttypetextBox";
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.epFormat.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
        this.label1.Name = "label1";
        // 
        // TextSaveCheckBox
        // 
        resources.ApplyResources(this.TextSaveCheckBox, "TextSaveCheckBox");
        this.epFormat.SetIconAlignment(this.TextSaveCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TextSaveCheckBox.IconAlignment"))));
        this.TextSaveCheckBox.Name = "TextSaveCheckBox";
        this.TextSaveCheckBox.UseVisualStyleBackColor = true;
        this.TextSaveCheckBox.CheckedChanged += new System.EventHandler(this.TextSaveCheckBox_CheckedChanged);
        // 
        // tabPage4
        // 
        resources.ApplyResources(this.tabPage4, "tabPage4");
        this.tabPage4.Controls.Add(this.gridSelect1);
        this.tabPage4.Controls.Add(this.pictureBox3);
        this.tabPage4.Controls.Add(this.label25);
        this.tabPage4.Controls.Add(this.label26);
        this.tabPage4.Controls.Add(this.label27);
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.UseVisualStyleBackColor = true;
        // 
        // gridSelect1
        // 
        resources.ApplyResources(this.gridSelect1, "gridSelect1");
        this.epFormat.SetIconAlignment(this.gridSelect1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridSelect1.IconAlignment"))));
        this.gridSelect1.Name = "gridSelect1";
        // 
        // pictureBox3
        // 
        resources.ApplyResources(this.pictureBox3, "pictureBox3");
        this.epFormat.SetIconAlignment(this.pictureBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox3.IconAlignment"))));
        this.pictureBox3.Name = "pictureBox3";
        this.pictureBox3.TabStop = false;
        // 
        // label25
        // 
        resources.ApplyResources(this.label25, "label25");
        this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.epFormat.SetIconAlignment(this.label25, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label25.IconAlignment"))));
        this.label25.Name = "label25";
        // 
        // label26
        // 
        resources.ApplyResources(this.label26, "label26");
        this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.epFormat.SetIconAlignment(this.label26, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label26.IconAlignment"))));
        this.label26.Name = "label26";
        // 
        // label27
        // 
        resources.ApplyResources(this.label27, "label27");
        this.epFormat.SetIconAlignment(this.label27, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label27.IconAlignment"))));
        this.label27.Name = "label27";
        // 
        // tabPage3
        // 
        resources.ApplyResources(this.tabPage3, "tabPage3");
        this.tabPage3.Controls.Add(this.groupBox5);
        this.tabPage3.Controls.Add(this.groupBox3);
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.UseVisualStyleBackColor = true;
        // 
        // groupBox5
        // 
        resources.ApplyResources(this.groupBox5, "groupBox5");
        this.groupBox5.Controls.Add(this.radioButtonOpenResult);
        this.groupBox5.Controls.Add(this.radioButtonOpenCondition);
        this.epFormat.SetIconAlignment(this.groupBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox5.IconAlignment"))));
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.TabStop = false;
        // 
        // radioButtonOpenResult
        // 
        resources.ApplyResources(this.radioButtonOpenResult, "radioButtonOpenResult");
        this.epFormat.SetIconAlignment(this.radioButtonOpenResult, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonOpenResult.IconAlignment"))));
        this.radioButtonOpenResult.Name = "radioButtonOpenResult";
        this.radioButtonOpenResult.UseVisualStyleBackColor = true;
        // 
        // radioButtonOpenCondition
        // 
        resources.ApplyResources(this.radioButtonOpenCondition, "radioButtonOpenCondition");
        this.radioButtonOpenCondition.Checked = true;
        this.epFormat.SetIconAlignment(this.radioButtonOpenCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonOpenCondition.IconAlignment"))));
        this.radioButtonOpenCondition.Name = "radioButtonOpenCondition";
        this.radioButtonOpenCondition.TabStop = true;
        this.radioButtonOpenCondition.UseVisualStyleBackColor = true;
        // 
        // groupBox3
        // 
        resources.ApplyResources(this.groupBox3, "groupBox3");
        this.groupBox3.Controls.Add(this.rdoMax15);
        this.groupBox3.Controls.Add(this.rdoMax7);
        this.epFormat.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.TabStop = false;
        // 
        // rdoMax15
        // 
        resources.ApplyResources(this.rdoMax15, "rdoMax15");
        this.epFormat.SetIconAlignment(this.rdoMax15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoMax15.IconAlignment"))));
        this.rdoMax15.Name = "rdoMax15";
        this.rdoMax15.UseVisualStyleBackColor = true;
        // 
        // rdoMax7
        // 
        resources.ApplyResources(this.rdoMax7, "rdoMax7");
        this.rdoMax7.Checked = true;
        this.epFormat.SetIconAlignment(this.rdoMax7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoMax7.IconAlignment"))));
        this.rdoMax7.Name = "rdoMax7";
        this.rdoMax7.TabStop = true;
        this.rdoMax7.UseVisualStyleBackColor = true;
        // 
        // epFormat
        // 
        this.epFormat.ContainerControl = this;
        // 
        // GVSaveCheckBox
        // 
        resources.ApplyResources(this.GVSaveCheckBox, "GVSaveCheckBox");
        this.epFormat.SetIconAlignment(this.GVSaveCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("GVSaveCheckBox.IconAlignment"))));
        this.GVSaveCheckBox.Name = "GVSaveCheckBox";
        this.GVSaveCheckBox.UseVisualStyleBackColor = true;
        this.GVSaveCheckBox.CheckedChanged += new System.EventHandler(this.GVSaveCheckBox_CheckedChanged);
        // 
        // FormOption
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.Controls.Add(this.panelFill);
        this.Controls.Add(this.panelBottom);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormOption";
        this.Load += new System.EventHandler(this.FormOption_Load);
        this.panelBottom.ResumeLayout(false);
        this.panelFill.ResumeLayout(false);
        this.tabOption.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.groupBoxChamber.ResumeLayout(false);
        this.groupBoxChamber.PerformLayout();
        this.CreateTextTab.ResumeLayout(false);
        this.CreateTextTab.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        this.groupCreatTxt.ResumeLayout(false);
        this.groupCreatTxt.PerformLayout();
        this.tabPage4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        this.tabPage3.ResumeLayout(false);
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.epFormat)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
  }
}
