/*
 * Runs a modal settings dialog for a graph viewer: which quantity each of four Y axes and the X
 * axis shows, per-cell voltage and temperature lines, line colours, Y and X ranges and scale
 * divisions, and time, capacity and mass units. The constructor fills the controls and private
 * caches from Settings.Default and from the list entries of the passed UserDefineInfo. The caches
 * are the range slots, colour slots and axis indexes. ShowDialog(object) copies the stored X range
 * into Settings, then shows the form, and the Load handler runs LoadDefault again. On OK,
 * SaveDefault writes the controls back to Settings and into the UserDefineInfo,
 * SetOpBoardToBollAry stores the cell flags, and the graph controller's observers are notified.
 * X-axis edits go live to an XAxisMediator, but only after the constructor clears bLoad; other
 * callers query GetColor, GetSelectedColumn and the public properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using MelmeVo;
using ResultModel;

using BxGraphViewer.Properties;

namespace BxGraphViewer
{
	/// <summary>
	/// FormProfileCustom の概要の説明です。
	/// </summary>
	public class FormProfileCustom : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by the shared Y axis combo handler and the shared check box handler; DoProfileCustom
		/// reads it to decide whether to send the YSelect event.
		/// </summary>
		bool			_YChageFlag;					// Y軸の登録リストが変更された
		/// <summary>
		/// Brightness factors that GetColor picks by the per-item counter in ModColor.
		/// </summary>
		double[]		tabel;
		/// <summary>
		/// Shade counters for GetColor, one per item number from 0 to 11; each runs 0..7 and wraps.
		/// </summary>
		int[]			ModColor;
		/// <summary>
		/// Line colours by combo number (combo index + 1); slots 1..11 are the Y quantities and 12
		/// and 13 hold the charge and discharge colours.
		/// </summary>
		Color[]			_ItemColor;
		// 通常表示
		Range[]			_Range;							// レンジ格納用
		/// <summary>
		/// Receives live X-axis changes (profile, graph type range, auto flag, limits) and supplies
		/// captions and limits for the X page.
		/// </summary>
		XAxisMediator	m_XAxisMediator;

		/// <summary>
		/// The scale handlers add 1 to this value to get the number that Index2SelectedColumn
		/// expects.
		/// </summary>
		int				YAxsisOldSelectIndex;			// 変更前に選択されていた項目番号（Range配列添え字）（Index2SelectedColumn()回数を減らすためのキャッシュ）

		// ユーザー情報の初期化時
		UserDefineInfo	_UserDefineInfo;
		/// <summary>
		/// Filled by InitOpBaord in channel order; null until then, which SetOpBoardToBollAry
		/// tests.
		/// </summary>
		CheckBox[]		OpBoardVolt;
		CheckBox[]		OpBoardTemp;
		Color[]			LabelColor;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.ComboBox cmbXAxis;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbY4Axis;
		private System.Windows.Forms.ComboBox cmbY3Axis;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbY2Axis;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbY1Axis;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkVoltOnlyMinMax;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox chkTerm34T;
		private System.Windows.Forms.CheckBox chkTerm33T;
		private System.Windows.Forms.CheckBox chkTerm32T;
		private System.Windows.Forms.CheckBox chkTerm31T;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.CheckBox chkTerm24T;
		private System.Windows.Forms.CheckBox chkTerm23T;
		private System.Windows.Forms.CheckBox chkTerm22T;
		private System.Windows.Forms.CheckBox chkTerm21T;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.CheckBox chkTerm14T;
		private System.Windows.Forms.CheckBox chkTerm13T;
		private System.Windows.Forms.CheckBox chkTerm12T;
		private System.Windows.Forms.CheckBox chkTerm11T;
		private System.Windows.Forms.CheckBox chkTempOnlyMinMax;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chkTerm34V;
		private System.Windows.Forms.CheckBox chkTerm33V;
		private System.Windows.Forms.CheckBox chkTerm32V;
		private System.Windows.Forms.CheckBox chkTerm31V;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox chkTerm24V;
		private System.Windows.Forms.CheckBox chkTerm23V;
		private System.Windows.Forms.CheckBox chkTerm22V;
		private System.Windows.Forms.CheckBox chkTerm21V;
		private System.Windows.Forms.CheckBox chkTerm14V;
		private System.Windows.Forms.CheckBox chkTerm13V;
		private System.Windows.Forms.CheckBox chkTerm12V;
		private System.Windows.Forms.CheckBox chkTerm11V;
		private System.Windows.Forms.Label labVolt;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox chkSame;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.RadioButton rdoNumOfParY;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtMaxY;
		private System.Windows.Forms.TextBox txtMinY;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.RadioButton rdoManualY;
		private System.Windows.Forms.RadioButton rdoAutoY;
		private System.Windows.Forms.ComboBox cmbYAxis;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtIntervalY;
		private System.Windows.Forms.TextBox txtNumOfParY;
		private System.Windows.Forms.RadioButton rdoIntervalY;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtGridNumY;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.RadioButton rdos;
		private System.Windows.Forms.RadioButton rdom;
		private System.Windows.Forms.RadioButton rdoms;
		private System.Windows.Forms.RadioButton rdohm;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txtIntervalX;
		private System.Windows.Forms.TextBox txtNumOfParX;
		private System.Windows.Forms.RadioButton rdoIntervalX;
		private System.Windows.Forms.RadioButton rdoNumOfParX;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txtMaxX;
		private System.Windows.Forms.TextBox txtMinX;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.RadioButton rdoManualX;
		private System.Windows.Forms.RadioButton rdoAutoX;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.TextBox txtL;
		private System.Windows.Forms.TextBox txtKg;
		private System.Windows.Forms.RadioButton rdol;
		private System.Windows.Forms.RadioButton rdokg;
		private System.Windows.Forms.RadioButton rdonone;
		private System.Windows.Forms.RadioButton rdowh;
		private System.Windows.Forms.RadioButton rdoah;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox txtGridNumX;
		private System.Windows.Forms.Label label26;
		/// <summary>
		/// Shared by the four colour pickers; three of them preset it with the label's current
		/// colour.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog;
		/// <summary>
		/// TestBox2Float marks errors through epMinY, epMaxY, epMinX and epMaxX.
		/// </summary>
		private System.Windows.Forms.ErrorProvider epMinY;
		private System.Windows.Forms.ErrorProvider epMaxY;
		private System.Windows.Forms.ErrorProvider epNumOfParY;
		private System.Windows.Forms.ErrorProvider epIntervalY;
		private System.Windows.Forms.ErrorProvider epGridNumY;
		private System.Windows.Forms.ErrorProvider epMinX;
		private System.Windows.Forms.ErrorProvider epMaxX;
		private System.Windows.Forms.ErrorProvider epNumOfParX;
		private System.Windows.Forms.ErrorProvider epIntervalX;
		private System.Windows.Forms.ErrorProvider epKg;
		private System.Windows.Forms.ErrorProvider epL;
		private System.Windows.Forms.ErrorProvider epGridNumX;
		private System.Windows.Forms.ComboBox cmbSeleColorProfile;
		private System.Windows.Forms.ComboBox cmbSeleColorLife;
		private System.Windows.Forms.ComboBox cmbSeleColorVI;
		private System.Windows.Forms.Label labColorLife;
		private System.Windows.Forms.Label labColorVI;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label labEff;
		private System.Windows.Forms.Label labColorEff;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;

		// 下記以降のIndexは MelmeVo.SelectedColumn なので、注意
		// 選択中のY軸の項目Index
		int				_Y1AXsisSelect = 1;
		/// <summary>
		/// For Y2..Y4 the combo index already equals the Index2SelectedColumn number, because item
		/// 0 is None and maps to NONE.
		/// </summary>
		int				_Y2AXsisSelect;
		int				_Y3AXsisSelect;
		int				_Y4AXsisSelect;
		// X軸
		int				_XAXsisSelect;
		/// <summary>
		/// Text of txtL and txtKg, taken on save and put back by LoadDefault; also exposed through
		/// Mass and Capa.
		/// </summary>
		string			_Mass;
		string			_Capa;
		private System.Windows.Forms.Label label18;
		/// <summary>
		/// Captions for the cycle colour combo; LoadDefault skips the first one.
		/// </summary>
		string[] ContentLocal = new string[]{
												 msgtxt.LI_CycleNo,
												 msgtxt.LI_OpenVoltage,
												 msgtxt.LI_OpenTemperature,
												 msgtxt.LI_StartingVoltage,
												 msgtxt.LI_StartingTemperature,
												 msgtxt.LI_StartSOC,
												 msgtxt.LI_CellCutVoltage,
												 msgtxt.LI_CellCutTemperature,
												 msgtxt.LI_CellUnbalance,
												 msgtxt.LI_CutVoltage,
												 msgtxt.LI_CutCurrent,
												 msgtxt.LI_CutTemperature,
												 msgtxt.LI_EndSOC,
												 msgtxt.LI_MaxVoltage,
												 msgtxt.LI_MinVoltage,
												 msgtxt.LI_ChgMaxPower,
												 msgtxt.LI_DisMaxPower,
												 msgtxt.LI_MaxTemperature,
												 msgtxt.LI_Capacity,
												 msgtxt.LI_Power,
												 msgtxt.LI_ElapsedTime
											 };

		/// <summary>
		/// Read-only; SetIndex puts the mediator's caption for the chosen graph type here.
		/// </summary>
		private System.Windows.Forms.TextBox txtXType;
		/// <summary>
		/// True while the constructor runs; the X-axis, tab, graph-type, auto-X and min-X handlers
		/// return at once while it is set.
		/// </summary>
		bool bLoad = true;

		/// <summary>
		/// Four items from resources; its index is the graph type number passed to the mediator.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbGrType;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Builds the dialog from the given user settings, or from fresh ones when null is passed.
		/// If loading the stored settings throws, user settings are reset and every range box gets
		/// a fixed default.
		/// </summary>
		public FormProfileCustom( UserDefineInfo userDefineInfo,XAxisMediator xAxisMediator )
		{
			// Stored before the controls exist; nothing calls the mediator until bLoad is cleared
			// at the end of the constructor.
			m_XAxisMediator = xAxisMediator;
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Any failure while reading Settings.Default (a bad bool string, a missing list entry)
			// lands in the catch below instead of aborting the dialog.
			try
			{
				// An exception thrown partway keeps whatever was already filled, which is why the
				// fallback fills only the range slots that are still null.
				SubFormProfileCustom( userDefineInfo );
			}
			catch( Exception )
			{
				// Resetting means later reads of Settings.Default see the defaults rather than the
				// values that failed.
				Settings.Default.Reset();

				// Fallback texts for the Y range and scale boxes; they are not written to Settings
				// here.
				txtMinY.Text = "0";
				txtMaxY.Text = "10";
				txtNumOfParY.Text = "4";
				txtIntervalY.Text = "4";
				txtGridNumY.Text = "4";

				// X fallbacks; ShowDialog later replaces txtMinX and txtMaxX with the values in
				// list entry 0.
				txtMinX.Text = "0";
				txtMaxX.Text = "100";
				txtNumOfParX.Text = "4";
				txtIntervalX.Text = "4";
				txtGridNumX.Text = "4";
				// Only slots InitRange did not reach stay null; filling them with 0..10 lets later
				// code read any slot without a null check.
				for(int i = 0; i < _Range.Length; i++ )
				{
					if(_Range[i] == null )
					{
						_Range[i] = new Range(true,0,10);
					}
				}

			}
			// The X axis list is filled after the try block so it exists even when loading failed.
			// Its index order 0/1/2 must match GetSelectedColumnX, GetXSelectedColumn and the
			// XUnit switch in SaveDefault.
			cmbXAxis.Items.Clear();
			cmbXAxis.Items.Add("[h:min]");
			cmbXAxis.Items.Add("[Ah]");
			cmbXAxis.Items.Add("[Wh]");
			// This raises cmbXAxis_SelectedIndexChanged, which returns at once because bLoad is
			// still true.
			cmbXAxis.SelectedIndex = 0;

			// Keeps the cache in step with combo index 0, which GetSelectedColumnX reports as
			// TIME.
			_XAXsisSelect = 0;
		
			// Until this point the X-axis, tab, graph-type and auto-X handlers return early, so
			// filling the controls does not push values into the mediator.
			bLoad = false;
		}

		/// <summary>
		/// Order matters: arrays first, then ranges, then the check box table, then LoadDefault,
		/// which reads all of them.
		/// </summary>
		private void SubFormProfileCustom( UserDefineInfo userDefineInfo)
		{
			// Brightness factors used by GetColor when one colour is shaded per line. Entries 0..3
			// darken and 4..7 lighten, each running from a small change to a large one.
			tabel = new double[]{0.8, 0.6, 0.4, 0.2,0.2, 0.4, 0.6, 0.8};

			// One shade counter per colour slot; GetColor moves it through 0..7 and wraps.
			ModColor = new int[12];
			for(int i = 0; i < ModColor.Length; i++)
				ModColor[i] = 0;

			tabel[0] = 0.8;
			tabel[1] = 0.6;
			tabel[2] = 0.4;
			tabel[3] = 0.2;
			tabel[4] = 0.2;
			tabel[5] = 0.4;
			tabel[6] = 0.6;
			tabel[7] = 0.8;

			// Slots 1..13 hold line colours; slot 0 is never set because item 0 always maps to
			// white.
			_ItemColor = new Color[14];
			// Indexed by the 1-based combo number, as Index2SelectedColumn reads it, not by
			// SelectedColumn.
			_Range = new Range[45];

			// ユーザー設定情報が来てなかったら新しく作る
			if( userDefineInfo == null )
			{		
				// A fresh UserDefineInfo gets new selection info and graph custom data, and
				// InitRange reads the list from the latter.
				_UserDefineInfo = new UserDefineInfo();
				_UserDefineInfo.Info = new FormSelectInfo();
				// 表示グラフ属性設定
				_UserDefineInfo.Custom = new GraphCustomData();
			}
			else
			{
				// ユーザー設定情報が来ているなら
				// 保持しておく
				_UserDefineInfo = userDefineInfo;
			}
			// 全体のレンジを取得する
			InitRange( _UserDefineInfo.Custom.CustomDataList);

			// InitRange has already read list entries up to 18, and LoadDefault reads up to entry
			// 43. A list with fewer than 44 entries therefore throws and sends the constructor
			// into its fallback.
			InitOpBaord();

			InitLabelColor();

			// ロード時初期設定
			LoadDefault();

		}

		/// <summary>
		/// Copies the stored X range into Settings before showing, because LoadDefault (run again
		/// on Load) reads XMin and XMax from Settings and would otherwise show older values.
		/// </summary>
		public DialogResult ShowDialog(object obj)
		{

			// List entry 0 holds the X axis settings, the same entry SaveDefault writes.
			if( _UserDefineInfo.Custom.CustomDataList[0].IsAutoRange == RangeMode.RM_AUTO )
			{
				rdoAutoX.Checked = true;
				rdoManualX.Checked = false;
			}
			else
			{
				rdoAutoX.Checked = false;
				rdoManualX.Checked = true;
			}
			// ToString and the later float.TryParse both use the current culture, so the text goes
			// back to the same number.
			txtMinX.Text = _UserDefineInfo.Custom.CustomDataList[0].AxisMin.ToString();
			txtMaxX.Text = _UserDefineInfo.Custom.CustomDataList[0].AxisMax.ToString();
			Settings.Default.XMin	= txtMinX.Text;
			Settings.Default.XMax	= txtMaxX.Text;
			// The obj argument is not passed on; the plain modal ShowDialog runs, and the Load
			// handler calls LoadDefault.
			return base.ShowDialog();
		}

		// 全体のレンジを取得する
		private void InitRange( System.Collections.Generic.List<LineCustomData> customDataList)
		{
			// Slot 0 is never reached through a combo (combo index + 1 starts at 1), so it gets a
			// plain 0..10 range.
			_Range[0] = new Range(false,0,10);
			// Slots 1..10 follow the order of the Y axis combo items. The list index beside each
			// slot is the SelectedColumn value of that quantity.
			_Range[1] =CreateRange(customDataList[2]);
			// Example: combo item 1, current, uses slot 2, built from entry 6, the same entry its
			// colour comes from in LoadDefault.
			_Range[2] =CreateRange(customDataList[6]);
			_Range[3] =CreateRange(customDataList[7]);
			_Range[4] =CreateRange(customDataList[11]);
			_Range[5] =CreateRange(customDataList[12]);
			_Range[6] =CreateRange(customDataList[13]);
			_Range[7] =CreateRange(customDataList[14]);
			_Range[8] =CreateRange(customDataList[15]);
			_Range[9] =CreateRange(customDataList[3]);
			_Range[10] =CreateRange(customDataList[8]);
			// Slot 11 is the chamber temperature item, the 11th combo entry, which
			// Index2SelectedColumn maps to CHAMBER_TEMP. Slots 12..14 are left null here;
			// SaveDefault skips them because Index2SelectedColumn maps them to NONE.
			_Range[11] =CreateRange(customDataList[18]);
			// Slots 15 and 17..23 are filled, but Index2SelectedColumn maps numbers above 11 to
			// NONE, so SaveDefault never copies them back. Slot 16 and slots 24..44 stay null
			// here.
			_Range[15] =CreateRange(customDataList[0]);
			_Range[17] =CreateRange(customDataList[0]);
			_Range[18] =CreateRange(customDataList[2]);
			_Range[19] =CreateRange(customDataList[6]);
			_Range[20] =CreateRange(customDataList[2]);
			_Range[21] =CreateRange(customDataList[6]);
			_Range[22] =CreateRange(customDataList[2]);
			_Range[23] =CreateRange(customDataList[6]);
		}

		/// <summary>
		/// Builds a new Range from one entry's auto flag, minimum and maximum. Later edits to the
		/// Range reach the entry only when SaveDefault or SetMinMax copies them.
		/// </summary>
		private Range CreateRange(LineCustomData lineCustom)
		{
			Range range = new Range( lineCustom.IsAutoRange == RangeMode.RM_AUTO ,lineCustom.AxisMin ,lineCustom.AxisMax );
			return range;
		}

		/// <summary>
		/// Allocates twenty LabelColor entries; nothing else in this class reads or writes them.
		/// </summary>
		private void InitLabelColor()
		{
			LabelColor = new Color[20];
		}

		/// <summary>
		/// Both arrays let SetOpBoardToBollAry loop over the cell boxes by channel number.
		/// </summary>
		private void InitOpBaord()
		{
			// Twelve channels in three groups of four; the array position matches each check box's
			// Tag and its index in Settings CellVolt and CellTemp.
			OpBoardVolt = new CheckBox[12];
			OpBoardTemp = new CheckBox[12];

			OpBoardVolt[0] = chkTerm11V;
			OpBoardVolt[1] = chkTerm12V;
			OpBoardVolt[2] = chkTerm13V;
			OpBoardVolt[3] = chkTerm14V;
			OpBoardVolt[4] = chkTerm21V;
			OpBoardVolt[5] = chkTerm22V;
			OpBoardVolt[6] = chkTerm23V;
			OpBoardVolt[7] = chkTerm24V;
			OpBoardVolt[8] = chkTerm31V;
			OpBoardVolt[9] = chkTerm32V;
			OpBoardVolt[10] = chkTerm33V;
			OpBoardVolt[11] = chkTerm34V;

			OpBoardTemp[0] = chkTerm11T;
			OpBoardTemp[1] = chkTerm12T;
			OpBoardTemp[2] = chkTerm13T;
			OpBoardTemp[3] = chkTerm14T;
			OpBoardTemp[4] = chkTerm21T;
			OpBoardTemp[5] = chkTerm22T;
			OpBoardTemp[6] = chkTerm23T;
			OpBoardTemp[7] = chkTerm24T;
			OpBoardTemp[8] = chkTerm31T;
			OpBoardTemp[9] = chkTerm32T;
			OpBoardTemp[10] = chkTerm33T;
			OpBoardTemp[11] = chkTerm34T;
		}

		/// <summary>
		/// When a min/max-only box is checked, every per-cell flag of that kind is saved as false,
		/// whatever its check box shows.
		/// </summary>
		private void SetOpBoardToBollAry()
		{
			_UserDefineInfo.Info.CellVoltOnlyMinMax = chkVoltOnlyMinMax.Checked;
			_UserDefineInfo.Info.CellTempOnlyMinMax = chkTempOnlyMinMax.Checked;
			// Stops here when InitOpBaord never ran, as happens when loading failed before it; the
			// two min/max flags above are still stored.
			if(OpBoardVolt == null)
				return;
			// DrawCellVolt and DrawCellTemp must each hold at least twelve entries.
			for(int i = 0; i < OpBoardVolt.Length; i++ )
			{
				// 個別にすべて選択されたら
				// ブロック線は表示個数０
				if( _UserDefineInfo.Info.CellVoltOnlyMinMax )
				{
					_UserDefineInfo.Info.DrawCellVolt[i] = false;
				}
				else
				{
					_UserDefineInfo.Info.DrawCellVolt[i] = OpBoardVolt[i].Checked;
				}

			}
			for(int i = 0; i < OpBoardTemp.Length; i++ )
			{
				// 個別にすべて選択されたら
				// ブロック線は表示個数０
				if( _UserDefineInfo.Info.CellTempOnlyMinMax )
				{
					_UserDefineInfo.Info.DrawCellTemp[i] = false;
				}
				else
				{
					_UserDefineInfo.Info.DrawCellTemp[i] = OpBoardTemp[i].Checked;
				}

			}
		}

		// 初期設定表示
		private void LoadDefault()
		{
			// Filling the combos below raises their change events, which set this flag; the flag
			// still counts as a change for DoProfileCustom.
			_YChageFlag = false;

			// On the run from Load, bLoad is false, so a real index change here would go through
			// cmbGrType_SelectedIndexChanged to SetIndex and the mediator.
			cmbGrType.SelectedIndex = 0;

				// 表示項目の選択リスト
			cmbY1Axis.Items.Clear();
			// Y1 has no "None" entry, so its combo index is one less than the Y2..Y4 index for the
			// same quantity. This is why Y1Wave is stored 1-based.
			cmbY1Axis.Items.Add(msgtxt.CMB_Voltage);
			cmbY1Axis.Items.Add(msgtxt.CMB_Current);
			cmbY1Axis.Items.Add(msgtxt.CMB_Temperature);
			cmbY1Axis.Items.Add(msgtxt.CMB_Power);
			cmbY1Axis.Items.Add(msgtxt.CMB_Capacity_Ah);
			cmbY1Axis.Items.Add(msgtxt.CMB_Capacity_Wh);
			cmbY1Axis.Items.Add(msgtxt.CMB_SOC_Mesure);
			cmbY1Axis.Items.Add(msgtxt.CMB_SOC_BMS);
			cmbY1Axis.Items.Add(msgtxt.CMB_CellVoltage);
			cmbY1Axis.Items.Add(msgtxt.CMB_CellTemperature);
			cmbY1Axis.Items.Add(msgtxt.CMB_ChamberTemperature);

			// Y2..Y4 share one list, with None first; Index2SelectedColumn takes their combo index
			// unchanged.
			cmbY2Axis.Items.Clear();
			cmbY2Axis.Items.Add(msgtxt.CMB_None);
			cmbY2Axis.Items.Add(msgtxt.CMB_Voltage);
			cmbY2Axis.Items.Add(msgtxt.CMB_Current);
			cmbY2Axis.Items.Add(msgtxt.CMB_Temperature);
			cmbY2Axis.Items.Add(msgtxt.CMB_Power);
			cmbY2Axis.Items.Add(msgtxt.CMB_Capacity_Ah);
			cmbY2Axis.Items.Add(msgtxt.CMB_Capacity_Wh);
			cmbY2Axis.Items.Add(msgtxt.CMB_SOC_Mesure);
			cmbY2Axis.Items.Add(msgtxt.CMB_SOC_BMS);
			cmbY2Axis.Items.Add(msgtxt.CMB_CellVoltage);
			cmbY2Axis.Items.Add(msgtxt.CMB_CellTemperature);
			cmbY2Axis.Items.Add(msgtxt.CMB_ChamberTemperature);

			cmbY3Axis.Items.Clear();
			cmbY3Axis.Items.Add(msgtxt.CMB_None);
			cmbY3Axis.Items.Add(msgtxt.CMB_Voltage);
			cmbY3Axis.Items.Add(msgtxt.CMB_Current);
			cmbY3Axis.Items.Add(msgtxt.CMB_Temperature);
			cmbY3Axis.Items.Add(msgtxt.CMB_Power);
			cmbY3Axis.Items.Add(msgtxt.CMB_Capacity_Ah);
			cmbY3Axis.Items.Add(msgtxt.CMB_Capacity_Wh );
			cmbY3Axis.Items.Add(msgtxt.CMB_SOC_Mesure);
			cmbY3Axis.Items.Add(msgtxt.CMB_SOC_BMS );
			cmbY3Axis.Items.Add(msgtxt.CMB_CellVoltage);
			cmbY3Axis.Items.Add(msgtxt.CMB_CellTemperature);
			cmbY3Axis.Items.Add(msgtxt.CMB_ChamberTemperature);

			cmbY4Axis.Items.Clear();
			cmbY4Axis.Items.Add(msgtxt.CMB_None);
			cmbY4Axis.Items.Add(msgtxt.CMB_Voltage);
			cmbY4Axis.Items.Add(msgtxt.CMB_Current);
			cmbY4Axis.Items.Add(msgtxt.CMB_Temperature);
			cmbY4Axis.Items.Add(msgtxt.CMB_Power);
			cmbY4Axis.Items.Add(msgtxt.CMB_Capacity_Ah);
			cmbY4Axis.Items.Add(msgtxt.CMB_Capacity_Wh );
			cmbY4Axis.Items.Add(msgtxt.CMB_SOC_Mesure);
			cmbY4Axis.Items.Add(msgtxt.CMB_SOC_BMS );
			cmbY4Axis.Items.Add(msgtxt.CMB_CellVoltage);
			cmbY4Axis.Items.Add(msgtxt.CMB_CellTemperature);
			cmbY4Axis.Items.Add(msgtxt.CMB_ChamberTemperature);

			// 谷表示カラー用
			cmbSeleColorProfile.Items.Clear();
			// Same order as cmbY1Axis, so combo index + 1 is the _ItemColor slot that
			// labColor_Click writes.
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_Voltage );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_Current );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_Temperature );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_Power );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_Capacity_Ah );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_Capacity_Wh );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_SOC_Mesure );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_SOC_BMS );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_CellVoltage );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_CellTemperature );
			cmbSeleColorProfile.Items.Add(msgtxt.CMB_ChamberTemperature );
			cmbSeleColorProfile.SelectedIndex = 0;

			// 充放電カラー
			cmbSeleColorVI.Items.Clear();
			// Index 0 (charge) maps to list entry 20 and index 1 (discharge) to entry 21 in both
			// VI colour handlers.
			cmbSeleColorVI.Items.Add(msgtxt.CMB_Charge);
			cmbSeleColorVI.Items.Add(msgtxt.CMB_DisCharge);
			cmbSeleColorVI.SelectedIndex = 0;

			// サイクルカラー
			cmbSeleColorLife.Items.Clear();
			// Starts at 1 so the first ContentLocal entry is not offered. Combo index n then maps
			// to custom list entry 23 + n, covering 20 entries (23..42).
			for( int i = 1; i < ContentLocal.Length; i++ )
			{
				cmbSeleColorLife.Items.Add(ContentLocal[i]);
			}

			// When the index actually changes, this raises cmbSeleColorLife_SelectedIndexChanged,
			// which shows list entry 23 in labColorLife.
			cmbSeleColorLife.SelectedIndex = 0;

			// Reset to 0 here; Settings.XUnit is not read back into the X selection.
			_XAXsisSelect = 0;

			// Y1Wave is 1-based: a stored 1 selects combo index 0. Y2..Y4 store the combo index
			// directly, where 0 is "None".
			cmbY1Axis.SelectedIndex = (_Y1AXsisSelect = Settings.Default.Y1Wave) - 1;
			// As with Y1, a stored value past the last item makes ComboBox throw
			// ArgumentOutOfRangeException, and -1 leaves the combo empty. Each change also raises
			// the shared handler that sets _YChageFlag.
			_Y2AXsisSelect = cmbY2Axis.SelectedIndex = Settings.Default.Y2Wave;
			_Y3AXsisSelect = cmbY3Axis.SelectedIndex = Settings.Default.Y3Wave;
			_Y4AXsisSelect = cmbY4Axis.SelectedIndex = Settings.Default.Y4Wave;

			// 電圧最大最小
			chkVoltOnlyMinMax.Checked= Settings.Default.MinMaxCellVolt;
			chkTempOnlyMinMax.Checked = Settings.Default.MinMaxCellTemp;

			// Each entry must be the text "True" or "False"; anything else throws and sends the
			// constructor into its fallback.
			chkTerm11V.Checked = Boolean.Parse(Settings.Default.CellVolt[0]);
			chkTerm12V.Checked = Boolean.Parse(Settings.Default.CellVolt[1]);
			chkTerm13V.Checked = Boolean.Parse(Settings.Default.CellVolt[2]);
			chkTerm14V.Checked = Boolean.Parse(Settings.Default.CellVolt[3]);
			chkTerm21V.Checked = Boolean.Parse(Settings.Default.CellVolt[4]);
			chkTerm22V.Checked = Boolean.Parse(Settings.Default.CellVolt[5]);
			chkTerm23V.Checked = Boolean.Parse(Settings.Default.CellVolt[6]);
			chkTerm24V.Checked = Boolean.Parse(Settings.Default.CellVolt[7]);
			chkTerm31V.Checked = Boolean.Parse(Settings.Default.CellVolt[8]);
			chkTerm32V.Checked = Boolean.Parse(Settings.Default.CellVolt[9]);
			chkTerm33V.Checked = Boolean.Parse(Settings.Default.CellVolt[10]);
			chkTerm34V.Checked = Boolean.Parse(Settings.Default.CellVolt[11]);

			// CellTemp follows the same channel order and must also hold twelve entries that
			// Boolean.Parse accepts.
			chkTerm11T.Checked = Boolean.Parse(Settings.Default.CellTemp[0]);
			chkTerm12T.Checked = Boolean.Parse(Settings.Default.CellTemp[1]);
			chkTerm13T.Checked = Boolean.Parse(Settings.Default.CellTemp[2]);
			chkTerm14T.Checked = Boolean.Parse(Settings.Default.CellTemp[3]);
			chkTerm21T.Checked = Boolean.Parse(Settings.Default.CellTemp[4]);
			chkTerm22T.Checked = Boolean.Parse(Settings.Default.CellTemp[5]);
			chkTerm23T.Checked = Boolean.Parse(Settings.Default.CellTemp[6]);
			chkTerm24T.Checked = Boolean.Parse(Settings.Default.CellTemp[7]);
			chkTerm31T.Checked = Boolean.Parse(Settings.Default.CellTemp[8]);
			chkTerm32T.Checked = Boolean.Parse(Settings.Default.CellTemp[9]);
			chkTerm33T.Checked = Boolean.Parse(Settings.Default.CellTemp[10]);
			chkTerm34T.Checked = Boolean.Parse(Settings.Default.CellTemp[11]);

			// chkSame decides whether GetColor shades one colour per call or returns each item's
			// own colour.
			chkSame.Checked = Settings.Default.SameColor;


			// 初期設定
			// デフォルトと、前回閉じた時点の値を比較して
			//	初回起動時は、デフォルトが入っている
			//	二回目からは、Program内で持っているデータを
			//	初期化
			_ItemColor[1] = _UserDefineInfo.Custom.CustomDataList[2].LineColor;
			_ItemColor[2] = _UserDefineInfo.Custom.CustomDataList[6].LineColor;
			_ItemColor[3] = _UserDefineInfo.Custom.CustomDataList[7].LineColor;
			_ItemColor[4] = _UserDefineInfo.Custom.CustomDataList[11].LineColor;
			_ItemColor[5] = _UserDefineInfo.Custom.CustomDataList[12].LineColor;
			_ItemColor[6] = _UserDefineInfo.Custom.CustomDataList[13].LineColor;
			_ItemColor[7] = _UserDefineInfo.Custom.CustomDataList[14].LineColor;
			_ItemColor[8] = _UserDefineInfo.Custom.CustomDataList[15].LineColor;
			_ItemColor[9] = _UserDefineInfo.Custom.CustomDataList[3].LineColor;
			_ItemColor[10] = _UserDefineInfo.Custom.CustomDataList[8].LineColor;
			_ItemColor[11] = _UserDefineInfo.Custom.CustomDataList[18].LineColor;
			// Slots 12 and 13 take the charge and discharge colours from entries 20 and 21.
			// SaveDefault does not copy these two back; labColorVI_Click writes those entries
			// directly.
			_ItemColor[12] = _UserDefineInfo.Custom.CustomDataList[20].LineColor;
			_ItemColor[13] = _UserDefineInfo.Custom.CustomDataList[21].LineColor;

			// Entry 43 is shown in labColorEff, and labColorEff_Click writes both the label and
			// the entry.
			labColorEff.BackColor = _UserDefineInfo.Custom.CustomDataList[43].LineColor;

			cmbYAxis.Items.Clear();
			// Same order as cmbY1Axis, so combo index + 1 is both the _Range slot and the
			// Index2SelectedColumn number.
			cmbYAxis.Items.Add(msgtxt.CMB_Voltage);
			cmbYAxis.Items.Add(msgtxt.CMB_Current);
			cmbYAxis.Items.Add(msgtxt.CMB_Temperature);
			cmbYAxis.Items.Add(msgtxt.CMB_Power);
			cmbYAxis.Items.Add(msgtxt.CMB_Capacity_Ah);
			cmbYAxis.Items.Add(msgtxt.CMB_Capacity_Wh );
			cmbYAxis.Items.Add(msgtxt.CMB_SOC_Mesure );
			cmbYAxis.Items.Add(msgtxt.CMB_SOC_BMS );
			cmbYAxis.Items.Add(msgtxt.CMB_CellVoltage );
			cmbYAxis.Items.Add(msgtxt.CMB_CellTemperature );
			cmbYAxis.Items.Add(msgtxt.CMB_ChamberTemperature );

			// Reset so the scale handlers do not keep an index from a previous run before the
			// combo event sets it again.
			YAxsisOldSelectIndex = -1;
			// Each assignment raises cmbYAxis_SelectedIndexChanged, which fills the range and
			// scale boxes from _Range. The dialog always ends on the first item.
			cmbYAxis.SelectedIndex = Settings.Default.YWave;
			cmbYAxis.SelectedIndex = 0;
			// YPar true means count mode (rdoNumOfParY), false means interval mode.
			if(Settings.Default.YPar )
			{
				rdoNumOfParY.Checked = true;
				rdoIntervalY.Checked = false;
			}
			else
			{
				rdoNumOfParY.Checked = false;
				rdoIntervalY.Checked = true;
			}
			// Read after the combo event above, so these stored texts replace the values that
			// handler wrote.
			txtNumOfParY.Text = Settings.Default.YNum;
			txtIntervalY.Text = Settings.Default.YDiv;

			// Same radio set-up that ShowDialog does; it runs again here because Load rereads
			// everything.
			if( _UserDefineInfo.Custom.CustomDataList[0].IsAutoRange == RangeMode.RM_AUTO )
			{
				rdoAutoX.Checked = true;
				rdoManualX.Checked = false;
			}
			else
			{
				rdoAutoX.Checked = false;
				rdoManualX.Checked = true;
			}
			// Comes from Settings, which ShowDialog has just filled from list entry 0.
			txtMinX.Text = Settings.Default.XMin;
			txtMaxX.Text = Settings.Default.XMax;

			if(Settings.Default.XPar )
			{
				rdoNumOfParX.Checked = true;
				rdoIntervalX.Checked = false;
			}
			else
			{
				rdoNumOfParX.Checked = false;
				rdoIntervalX.Checked = true;
			}
			txtNumOfParX.Text = Settings.Default.XNum;
			txtIntervalX.Text = Settings.Default.XDiv;

			// 0 = h:min, 1 = m:s, 2 = m, anything else = s. SaveDefault writes 3 for the last, and
			// the same number is cast to X_TimeUnit.
			switch( Settings.Default.TUnit)
			{
				case 0:
					rdohm.Checked = true;
					rdoms.Checked = false;
					rdom.Checked = false;
					rdos.Checked = false;
					break;
				case 1:
					rdohm.Checked = false;
					rdoms.Checked = true;
					rdom.Checked = false;
					rdos.Checked = false;
					break;
				case 2:
					rdohm.Checked = false;
					rdoms.Checked = false;
					rdom.Checked = true;
					rdos.Checked = false;
					break;
				default:
					rdohm.Checked = false;
					rdoms.Checked = false;
					rdom.Checked = false;
					rdos.Checked = true;
					break;
			}

			// 0 = Ah, anything else = Wh; SaveDefault writes only 0 or 1, and the number is cast
			// to X_CapacityUnit.
			if(Settings.Default.CapaUnit == 0)
			{
				rdoah.Checked = true;
				rdowh.Checked = false;
			}
			else
			{
				rdoah.Checked = false;
				rdowh.Checked = true;
			}

			// 0 = none, 1 = kg, anything else = L; saved as 0/1/2 and cast to X_MassUnit.
			switch( Settings.Default.MassUnit)
			{
				case 0:
					rdonone.Checked = true;
					rdokg.Checked = false;
					rdol.Checked = false;
					break;
				case 1:
					rdonone.Checked = false;
					rdokg.Checked = true;
					rdol.Checked = false;
					break;
				default:
					rdonone.Checked = false;
					rdokg.Checked = false;
					rdol.Checked = true;
					break;
			}


			// 線分線
			txtGridNumX.Text = _UserDefineInfo.Custom.GridDivYLine.ToString();
			// The grid boxes are crossed: txtGridNumX shows GridDivYLine and txtGridNumY shows
			// GridDivXLine, and SaveDefault writes them back crossed the same way.
			txtGridNumY.Text = _UserDefineInfo.Custom.GridDivXLine.ToString();

			// _Capa goes to txtKg and _Mass to txtL; SaveDefault reads them back the same way
			// round.
			txtKg.Text = _Capa;
			txtL.Text = _Mass;

			// Repaints the label so the colour just assigned from entry 43 shows at once.
			labColorEff.Refresh();

		}


		// 現在のコンボボックスの値をプロパティに読み込む
		private void SaveDefault()
		{
			// Ｘ軸
			// 時間期法または容量のどちらか
			_XAXsisSelect = Settings.Default.XUnit = cmbXAxis.SelectedIndex;
			// Stored back 1-based for Y1 (combo index + 1) to match LoadDefault.
			_Y1AXsisSelect = Settings.Default.Y1Wave = cmbY1Axis.SelectedIndex + 1;
			// Y2..Y4 are stored as their combo index, the same number LoadDefault puts back and
			// Index2SelectedColumn takes.
			_Y2AXsisSelect = Settings.Default.Y2Wave = cmbY2Axis.SelectedIndex;
			_Y3AXsisSelect = Settings.Default.Y3Wave = cmbY3Axis.SelectedIndex;
			_Y4AXsisSelect = Settings.Default.Y4Wave = cmbY4Axis.SelectedIndex;

			// 電圧最大最小
				// 設定保存
				Settings.Default.MinMaxCellVolt = chkVoltOnlyMinMax.Checked;

			// 温度最大最小
				// 設定保存
				Settings.Default.MinMaxCellTemp = chkTempOnlyMinMax.Checked;

			// bool.ToString writes "True" or "False", which Boolean.Parse in LoadDefault reads
			// back.
			Settings.Default.CellVolt[0] = chkTerm11V.Checked.ToString();
			Settings.Default.CellVolt[1] = chkTerm12V.Checked.ToString();
			Settings.Default.CellVolt[2] = chkTerm13V.Checked.ToString();
			Settings.Default.CellVolt[3] = chkTerm14V.Checked.ToString();
			Settings.Default.CellVolt[4] = chkTerm21V.Checked.ToString();
			Settings.Default.CellVolt[5] = chkTerm22V.Checked.ToString();
			Settings.Default.CellVolt[6] = chkTerm23V.Checked.ToString();
			Settings.Default.CellVolt[7] = chkTerm24V.Checked.ToString();
			Settings.Default.CellVolt[8] = chkTerm31V.Checked.ToString();
			Settings.Default.CellVolt[9] = chkTerm32V.Checked.ToString();
			Settings.Default.CellVolt[10] = chkTerm33V.Checked.ToString();
			Settings.Default.CellVolt[11] = chkTerm34V.Checked.ToString();

			Settings.Default.CellTemp[0] = chkTerm11T.Checked.ToString();
			Settings.Default.CellTemp[1] = chkTerm12T.Checked.ToString();
			Settings.Default.CellTemp[2] = chkTerm13T.Checked.ToString();
			Settings.Default.CellTemp[3] = chkTerm14T.Checked.ToString();
			Settings.Default.CellTemp[4] = chkTerm21T.Checked.ToString();
			Settings.Default.CellTemp[5] = chkTerm22T.Checked.ToString();
			Settings.Default.CellTemp[6] = chkTerm23T.Checked.ToString();
			Settings.Default.CellTemp[7] = chkTerm24T.Checked.ToString();
			Settings.Default.CellTemp[8] = chkTerm31T.Checked.ToString();
			Settings.Default.CellTemp[9] = chkTerm32T.Checked.ToString();
			Settings.Default.CellTemp[10] = chkTerm33T.Checked.ToString();
			Settings.Default.CellTemp[11] = chkTerm34T.Checked.ToString();


				// 設定保存
				Settings.Default.SameColor = chkSame.Checked;

			// 選択リストに応じたカラーをセットする
			_UserDefineInfo.Custom.CustomDataList[2].LineColor = _ItemColor[1];
			// Each slot goes back to the same list entry LoadDefault read it from; for example,
			// slot 2 goes to entry 6.
			_UserDefineInfo.Custom.CustomDataList[6].LineColor= _ItemColor[2];
			_UserDefineInfo.Custom.CustomDataList[7].LineColor= _ItemColor[3];
			_UserDefineInfo.Custom.CustomDataList[11].LineColor = _ItemColor[4];
			_UserDefineInfo.Custom.CustomDataList[12].LineColor = _ItemColor[5];
			_UserDefineInfo.Custom.CustomDataList[13].LineColor = _ItemColor[6];
			_UserDefineInfo.Custom.CustomDataList[14].LineColor = _ItemColor[7];
			_UserDefineInfo.Custom.CustomDataList[15].LineColor = _ItemColor[8];
			_UserDefineInfo.Custom.CustomDataList[3].LineColor= _ItemColor[9];
			_UserDefineInfo.Custom.CustomDataList[8].LineColor= _ItemColor[10];
			_UserDefineInfo.Custom.CustomDataList[18].LineColor= _ItemColor[11];
			_UserDefineInfo.Custom.CustomDataList[43].LineColor = labColorEff.BackColor;

			// The scale settings go to the quantity now shown in cmbYAxis. Messure means there is
			// no mapped column, and then nothing is written.
			SelectedColumn sel = Index2SelectedColumn(cmbYAxis.SelectedIndex + 1);
			if( sel != SelectedColumn.NONE )
			{
				uint uiTemp;
				float fTemp;
				// Text that does not parse leaves the stored value as it was.
				if( uint.TryParse(txtNumOfParY.Text,out uiTemp ))
				{
					// (int)sel is used as a list index, so SelectedColumn values double as
					// positions in CustomDataList.
					_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisScaleCount = uiTemp;
				}

				if( float.TryParse(txtIntervalY.Text,out fTemp ))
				{
					_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisScaleInterval = fTemp;
				}

				// AxisScaleMode true means "number of divisions" and false means "fixed interval".
				if( rdoIntervalY.Checked==true )
				{
					_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisScaleMode = false;
				}
				else
				{
					_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisScaleMode = true;
				}
			}

			Settings.Default.YWave = cmbYAxis.SelectedIndex;
			// YAuto, YMin and YMax are saved, but LoadDefault does not read them back; the Y range
			// shown comes from _Range.
			Settings.Default.YAuto = (bool)rdoAutoY.Checked;
			Settings.Default.YMin = txtMinY.Text;
			Settings.Default.YMax = txtMaxY.Text;
			Settings.Default.YPar = rdoNumOfParY.Checked;
			Settings.Default.YNum = txtNumOfParY.Text;
			Settings.Default.YDiv = txtIntervalY.Text;

			// Set here and again further down; the second block also copies the manual min and
			// max.
			if( rdoAutoX.Checked == true )
			{
				_UserDefineInfo.Custom.CustomDataList[0].IsAutoRange = RangeMode.RM_AUTO;
			}
			else
			{
				_UserDefineInfo.Custom.CustomDataList[0].IsAutoRange = RangeMode.RM_FIX;
			}
			// LoadDefault reads XMin and XMax back, and ShowDialog overwrites them from entry 0
			// before each showing.
			Settings.Default.XMin	= txtMinX.Text;
			Settings.Default.XMax	= txtMaxX.Text;
			Settings.Default.XPar = rdoNumOfParX.Checked;
			Settings.Default.XNum = txtNumOfParX.Text;
			Settings.Default.XDiv = txtIntervalX.Text;

			// 時間単位
			if( rdohm.Checked)
			{
				Settings.Default.TUnit = 0;
			}
			else if( rdoms.Checked )
			{
				Settings.Default.TUnit = 1;
			}
			else if( rdom.Checked )
			{
				Settings.Default.TUnit = 2;
			}
			else
			{
				Settings.Default.TUnit = 3;
			}
			// 容量単位
			if( rdoah.Checked)
			{
				Settings.Default.CapaUnit = 0;
			}
			else
			{
				Settings.Default.CapaUnit = 1;
			}
			// 質量単位
			if( rdonone.Checked)
			{
				Settings.Default.MassUnit = 0;
			}
			else if( rdokg.Checked )
			{
				Settings.Default.MassUnit = 1;
			}
			else
			{
				Settings.Default.MassUnit = 2;
			}

			// Rangeのカスタムリストを設定へ反映
			for( int i = 1; i < _Range.Length; i++)
			{
				// Example: i = 1 maps to VOLTAGE, so slot 1's auto flag and limits go to that
				// entry. Numbers from 12 up map to NONE and are skipped, so null slots there are
				// never touched.
				SelectedColumn xx = Index2SelectedColumn(i);
				if( xx != SelectedColumn.NONE)
				{
					_UserDefineInfo.Custom.CustomDataList[(int)xx].IsAutoRange 
						= _Range[i].AutoManual?RangeMode.RM_AUTO:RangeMode.RM_FIX;
					_UserDefineInfo.Custom.CustomDataList[(int)xx].AxisMax = _Range[i].Max;
					_UserDefineInfo.Custom.CustomDataList[(int)xx].AxisMin = _Range[i].Min;
				}
			}


			// A selected X index outside 0..2 leaves the X column unchanged.
			switch( Settings.Default.XUnit )
			{
				// Entry 0 of SelectedGraphColumnList receives the X column chosen in cmbXAxis.
				case 0:
					_UserDefineInfo.Info.SelectedGraphColumnList[0] = SelectedColumn.TIME;
					break;
				case 1:
					_UserDefineInfo.Info.SelectedGraphColumnList[0] = SelectedColumn.CAPACITY_AH;
					break;
				case 2:
					_UserDefineInfo.Info.SelectedGraphColumnList[0] = SelectedColumn.CAPACITY_WH;
					break;
			}

			// These casts rely on the 0-based numbering chosen above matching the enum order.
			_UserDefineInfo.Info.TimeUnitType = (X_TimeUnit)Settings.Default.TUnit;
			_UserDefineInfo.Info.CapacityUnitType = (X_CapacityUnit)Settings.Default.CapaUnit;
			_UserDefineInfo.Info.MassUnitType = (X_MassUnit)Settings.Default.MassUnit;

			// Copies the flags just saved, so Info matches Settings even on a path that does not
			// call SetOpBoardToBollAry.
			_UserDefineInfo.Info.CellTempOnlyMinMax = Settings.Default.MinMaxCellTemp;
			_UserDefineInfo.Info.CellVoltOnlyMinMax = Settings.Default.MinMaxCellVolt;

			// Kept for the Capa and Mass properties and for the next LoadDefault.
			_Capa = txtKg.Text;
			_Mass = txtL.Text;

			// In manual mode the X range also becomes the controller's zoom window.
			if( rdoAutoX.Checked == true )
			{
				_UserDefineInfo.Custom.CustomDataList[0].IsAutoRange = RangeMode.RM_AUTO;
			}
			else
			{
				_UserDefineInfo.Custom.CustomDataList[0].IsAutoRange = RangeMode.RM_FIX;
				// As with the TryParse calls above, text that does not parse leaves the stored
				// value as it was.
				float fMinMax;
				if( float.TryParse( txtMinX.Text, out fMinMax ) )
				{
					_UserDefineInfo.Custom.CustomDataList[0].AxisMin = fMinMax;
				}
				if( float.TryParse( txtMaxX.Text, out fMinMax ) )
				{
					_UserDefineInfo.Custom.CustomDataList[0].AxisMax = fMinMax;
				}
				// The controller is a static member of Program. Its zoom window follows the manual
				// X limits, which keep their earlier values when the text did not parse.
				Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime = _UserDefineInfo.Custom.CustomDataList[0].AxisMin;
				Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime = _UserDefineInfo.Custom.CustomDataList[0].AxisMax;
			}

			// 線分線
			uint uiGrid;
			float fInterval;
			// uint.TryParse rejects negative or non-numeric text, so such input leaves the grid
			// count unchanged.
			if( uint.TryParse( txtGridNumX.Text, out uiGrid ) )
			{
				_UserDefineInfo.Custom.GridDivYLine = uiGrid;
			}
			if( uint.TryParse( txtGridNumY.Text, out uiGrid ) )
			{
				_UserDefineInfo.Custom.GridDivXLine = uiGrid;
			}


			// Written from the radio on every save, unlike the count and interval, which change
			// only when they parse.
			_UserDefineInfo.Custom.CustomDataList[0].AxisScaleMode = rdoNumOfParX.Checked;
			if( uint.TryParse( txtNumOfParX.Text, out uiGrid ) )
			{
				_UserDefineInfo.Custom.CustomDataList[0].AxisScaleCount = uiGrid;
			}
			if( float.TryParse( txtIntervalX.Text, out fInterval ) )
			{
				_UserDefineInfo.Custom.CustomDataList[0].AxisScaleInterval = fInterval;
			}

			// 保存
			Settings.Default.Save();
		}

		/// <summary>
		/// Applies the settings and notifies the graph before closing. The dialog result is not set
		/// here.
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			DoProfileCustom();
			Close();
		}

		/// <summary>
		/// SaveDefault runs first so the min/max flags it stores are the ones SetOpBoardToBollAry
		/// reads.
		/// </summary>
		public void CopyToUserDef()
		{
			SaveDefault();
			SetOpBoardToBollAry();
		}

		/// <summary>
		/// Copies the settings first and notifies afterwards, so observers read the new values.
		/// </summary>
		public void DoProfileCustom()
		{
			CopyToUserDef();
			// YSelect is sent only when an axis combo or a cell check box changed. The update
			// events are always sent.
			if( _YChageFlag )
			{
				// Y軸の選択が変わったことを通知する
				Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.FormProfPainCust));
			}
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormProfPainCust));
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.LifeDataUpDate, GVElement.FormProfPainCust));
		}

		/// <summary>
		/// Writes the slot under the current profile item, the combo index + 1 scheme used by
		/// _ItemColor.
		/// </summary>
		private void labColor_Click(object sender, System.EventArgs e)
		{
			// labVolt is the only label whose Click event is wired to this handler.
			Label lv = (Label)sender;
			colorDialog.Color = lv.BackColor;
			if(colorDialog.ShowDialog() == DialogResult.OK )
			{
				lv.BackColor = colorDialog.Color;
				// Example: with current selected (index 1), the colour goes to slot 2, which
				// SaveDefault writes to entry 6.
				_ItemColor[cmbSeleColorProfile.SelectedIndex + 1] = lv.BackColor;
			}
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Only closes the form. Changes made live stay in _UserDefineInfo and the mediator:
			// colours written into the list, mediator updates and values from the leave handlers.
			Close();
		}

		/// <summary>
		/// Saves without the per-cell flags and without the YSelect or life data events that
		/// DoProfileCustom sends.
		/// </summary>
		private void cmdApply_Click(object sender, System.EventArgs e)
		{
			SaveDefault();
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormProfPainCust));
		}

		/// <summary>
		/// Runs LoadDefault a second time, after ShowDialog has refreshed the X range in Settings.
		/// </summary>
		private void FormProfileCustom_Load(object sender, System.EventArgs e)
		{
			LoadDefault();
		}

		// 現在のカラーを取得する
		public Color GetNowColor(int item)
		{
			// Item 0 is white; any other item returns its cached colour unshaded, and a number
			// above 13 throws IndexOutOfRangeException.
			if( item == 0 )
			{
				return Color.White;
			}
			return _ItemColor[item];
		}

		// 同色指定時は濃淡を変えながらカラーを取得する
		public Color GetColor(int item)
		{
			if( item == 0 )
			{
				return Color.White;
			}
			// When unchecked, each item keeps its own colour and its counter does not move.
			if( !chkSame.Checked )
			{
				return _ItemColor[item];
			}
			Color color;
			try
			{
				// Example with a red channel of 200 and counter 0: factor 0.8 gives 160. At
				// counter 4, factor 0.2 gives 255 - 55*0.2 = 244.
				color = GetNextColor(_ItemColor[item], tabel[ModColor[item]], ModColor[item]);
				// Over eight calls the shade goes from slightly darker to much darker (counters
				// 0..3). It then jumps to near white and moves back toward the base colour (4..7).
				ModColor[item]++;
				if( ModColor[item] >= 8 )
				{
					ModColor[item] = 0;
				}
			}
			catch
			{
				// Any exception in the lookup, such as an item number outside either array, gives
				// red.
				color = Color.Red;
			}
			return color;
		}

		private Color GetNextColor(Color x, double mul, int item)
		{
			// R, G and B all use the same factor and counter; FromArgb with three values gives an
			// opaque colour.
			Color color = Color.FromArgb(GetNextByte(x.R, mul, item), GetNextByte(x.G, mul, item), GetNextByte(x.B, mul, item));
			return color;
		}

		/// <summary>
		/// Below 4 the channel is scaled toward 0; otherwise the distance to 255 is scaled, moving
		/// toward white. The result is clamped to 0..255.
		/// </summary>
		private byte GetNextByte(byte x, double mul, int item)
		{
			double value;
			// item here is the shade counter from ModColor, not a colour slot.
			if( item < 4 )
			{
				// 暗くする
				value = x * mul;
			}
			else
			{
				// 明るくする
				value = 255d - (255 - x) * mul;
			}
			byte result;
			// For factors between 0 and 1 neither branch leaves 0..255; the clamp keeps the byte
			// cast in range for any factor.
			if( value >= 255d )
			{
				result = 255;
			}
			else if( value <= 0d )
			{
				result = 0;
			}
			else
			{
				// The cast truncates. Example: x = 100 at counter 5 (factor 0.4) gives 255 - 155 *
				// 0.4 = 193.
				result = (byte)value;
			}
			return result;
		}

		/// <summary>
		/// y is the axis number 0..3; any other value is treated as Y4. A Y2..Y4 value of 0
		/// ("None") gives Messure.
		/// </summary>
		public SelectedColumn GetSelectedColumn(int y)
		{
			// Example: a Y2 value of 3 returns TEMP, and a Y1 value of 1 returns VOLTAGE.
			switch( y )
			{
				case 0:
					return Index2SelectedColumn(_Y1AXsisSelect);
				case 1:
					return Index2SelectedColumn(_Y2AXsisSelect);
				case 2:
					return Index2SelectedColumn(_Y3AXsisSelect);
				default:
					return Index2SelectedColumn(_Y4AXsisSelect);
			}
		}

		public SelectedColumn GetSelectedColumnX()
		{
			// Reads the cached index, which only the constructor, LoadDefault, SaveDefault and the
			// XAXsisSelect setter change; any value other than 0 or 1 gives CAPACITY_WH.
			switch( _XAXsisSelect )
			{
				case 0:
					return SelectedColumn.TIME;
				case 1:
					return SelectedColumn.CAPACITY_AH;
				default:
					return SelectedColumn.CAPACITY_WH;
			}
		}

		// コンボボックスの項目番号を SelectedColumn に変換する
		private SelectedColumn Index2SelectedColumn(int index)
		{
			// Numbers 1..11 follow the Y1 combo order plus one; 0, negative and larger numbers
			// give NONE.
			SelectedColumn sel = SelectedColumn.NONE;
			switch( index )
			{
				case 1:
					sel = SelectedColumn.VOLTAGE;
					break;
				case 2:
					sel = SelectedColumn.CURRENT;
					break;
				case 3:
					sel = SelectedColumn.TEMP;
					break;
				case 4:
					sel = SelectedColumn.POWER;
					break;
				case 5:
					sel = SelectedColumn.CAPACITY_AH;
					break;
				case 6:
					sel = SelectedColumn.CAPACITY_WH;
					break;
				case 7:
					sel = SelectedColumn.SOC;
					break;
				case 8:
					sel = SelectedColumn.SOCBMS;
					break;
				case 9:
					sel = SelectedColumn.CELL_VOLTAGE;
					break;
				case 10:
					sel = SelectedColumn.CELL_TEMP;
					break;
				case 11:
					sel = SelectedColumn.CHAMBER_TEMP;
					break;
			}
			return sel;
		}

		// SelectedColumn をレンジ配列の添え字に変換する
		private MonMinMaxIndex SelectedColumn2Index(SelectedColumn index)
		{
			// Columns other than the eleven Y quantities, such as TIME or NONE, give IndexNone.
			MonMinMaxIndex result = MonMinMaxIndex.IndexNone;
			switch( index )
			{
				case SelectedColumn.VOLTAGE:
					result = MonMinMaxIndex.IndexVolatege;
					break;
				case SelectedColumn.CURRENT:
					result = MonMinMaxIndex.IndexCurrent;
					break;
				case SelectedColumn.TEMP:
					result = MonMinMaxIndex.IndexTemperature;
					break;
				case SelectedColumn.POWER:
					result = MonMinMaxIndex.IndexPower;
					break;
				case SelectedColumn.CAPACITY_AH:
					result = MonMinMaxIndex.IndexCapacityAh;
					break;
				case SelectedColumn.CAPACITY_WH:
					result = MonMinMaxIndex.IndexCapacityWh;
					break;
				case SelectedColumn.SOC:
					result = MonMinMaxIndex.IndexSOC;
					break;
				case SelectedColumn.SOCBMS:
					result = MonMinMaxIndex.IndexSOCBMS;
					break;
				case SelectedColumn.CELL_VOLTAGE:
					result = MonMinMaxIndex.IndexCellVoltage;
					break;
				case SelectedColumn.CELL_TEMP:
					result = MonMinMaxIndex.IndexCellTemperature;
					break;
				case SelectedColumn.CHAMBER_TEMP:
					result = MonMinMaxIndex.IndexChamberTemp;
					break;
			}
			return result;
		}

		/// <summary>
		/// The MonMinMaxIndex value is used directly as the _Range slot, so those enum values must
		/// match the slot layout.
		/// </summary>
		public void SetRangeFromCustomData(SelectedColumn sel)
		{
			MonMinMaxIndex index = SelectedColumn2Index(sel);
			// The reverse of the copy loop in SaveDefault; the Y page shows the new values the
			// next time cmbYAxis changes.
			_Range[(int)index].AutoManual = _UserDefineInfo.Custom.CustomDataList[(int)sel].IsAutoRange == RangeMode.RM_AUTO;
			_Range[(int)index].Max = _UserDefineInfo.Custom.CustomDataList[(int)sel].AxisMax;
			_Range[(int)index].Min = _UserDefineInfo.Custom.CustomDataList[(int)sel].AxisMin;
		}

		/// <summary>
		/// no is the 1-based combo number; list and range are written only for values that parse as
		/// a number, the same test TestBox2Float makes.
		/// </summary>
		private void SetMinMax(int no)
		{
			float num;
			SelectedColumn sel = Index2SelectedColumn(no);
			if( float.TryParse(txtMinY.Text,out num) )
			{
				_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisMin = (float)num;
				// Both the list entry and the slot are updated, because SaveDefault copies _Range
				// back into the list and would otherwise undo the edit.
				_Range[no].Min = num;
			}
			if( float.TryParse(txtMaxY.Text,out num) )
			{
				_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisMax = (float)num;
				_Range[no].Max = num;
			}
		}

		/// <summary>
		/// The null check covers events raised before SubFormProfileCustom has built the arrays.
		/// </summary>
		private void cmbYAxis_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SelectedColumn sel;
			if( _Range == null )
			{
				return;
			}
			ComboBox cmb = (ComboBox)sender;
			// A selected index of -1 means no item is selected and changes nothing.
			if( cmb.SelectedIndex >= 0 )
			{
				// Slot = combo index + 1, the same scheme as InitRange.
				Range range = _Range[cmb.SelectedIndex + 1];
				rdoAutoY.Checked = range.AutoManual;
				rdoManualY.Checked = !range.AutoManual;
				txtMinY.Text = range.Min.ToString();
				txtMaxY.Text = range.Max.ToString();
				txtIntervalY.Text = range.Scale.ToString();
				// Cached before the lookups below so that the scale leave handlers and
				// rdoIntervalY_CheckedChanged work on this quantity.
				YAxsisOldSelectIndex = cmb.SelectedIndex;

				LineCustomData lineCustom;
				sel = Index2SelectedColumn(YAxsisOldSelectIndex+1);
				lineCustom = _UserDefineInfo.Custom.CustomDataList[(int)sel];
				txtIntervalY.Text = lineCustom.AxisScaleInterval.ToString();
				txtNumOfParY.Text = lineCustom.AxisScaleCount.ToString();
				// Setting these radios raises rdoIntervalY_CheckedChanged, which writes
				// AxisScaleMode back to the same entry with the value it already holds.
				rdoIntervalY.Checked = !lineCustom.AxisScaleMode;
				rdoNumOfParY.Checked = lineCustom.AxisScaleMode;
			}
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProfileCustom));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.chkTerm34T = new System.Windows.Forms.CheckBox();
			this.chkTerm33T = new System.Windows.Forms.CheckBox();
			this.chkTerm32T = new System.Windows.Forms.CheckBox();
			this.chkTerm31T = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.chkTerm24T = new System.Windows.Forms.CheckBox();
			this.chkTerm23T = new System.Windows.Forms.CheckBox();
			this.chkTerm22T = new System.Windows.Forms.CheckBox();
			this.chkTerm21T = new System.Windows.Forms.CheckBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.chkTerm14T = new System.Windows.Forms.CheckBox();
			this.chkTerm13T = new System.Windows.Forms.CheckBox();
			this.chkTerm12T = new System.Windows.Forms.CheckBox();
			this.chkTerm11T = new System.Windows.Forms.CheckBox();
			this.chkTempOnlyMinMax = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkTerm34V = new System.Windows.Forms.CheckBox();
			this.chkTerm33V = new System.Windows.Forms.CheckBox();
			this.chkTerm32V = new System.Windows.Forms.CheckBox();
			this.chkTerm31V = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkTerm24V = new System.Windows.Forms.CheckBox();
			this.chkTerm23V = new System.Windows.Forms.CheckBox();
			this.chkTerm22V = new System.Windows.Forms.CheckBox();
			this.chkTerm21V = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkTerm14V = new System.Windows.Forms.CheckBox();
			this.chkTerm13V = new System.Windows.Forms.CheckBox();
			this.chkTerm12V = new System.Windows.Forms.CheckBox();
			this.chkTerm11V = new System.Windows.Forms.CheckBox();
			this.chkVoltOnlyMinMax = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbY4Axis = new System.Windows.Forms.ComboBox();
			this.cmbY3Axis = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbY2Axis = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbY1Axis = new System.Windows.Forms.ComboBox();
			this.cmbXAxis = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.labColorEff = new System.Windows.Forms.Label();
			this.labEff = new System.Windows.Forms.Label();
			this.labColorLife = new System.Windows.Forms.Label();
			this.labColorVI = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbSeleColorLife = new System.Windows.Forms.ComboBox();
			this.cmbSeleColorVI = new System.Windows.Forms.ComboBox();
			this.cmbSeleColorProfile = new System.Windows.Forms.ComboBox();
			this.chkSame = new System.Windows.Forms.CheckBox();
			this.labVolt = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtGridNumY = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtIntervalY = new System.Windows.Forms.TextBox();
			this.txtNumOfParY = new System.Windows.Forms.TextBox();
			this.rdoIntervalY = new System.Windows.Forms.RadioButton();
			this.rdoNumOfParY = new System.Windows.Forms.RadioButton();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtMaxY = new System.Windows.Forms.TextBox();
			this.txtMinY = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.rdoManualY = new System.Windows.Forms.RadioButton();
			this.rdoAutoY = new System.Windows.Forms.RadioButton();
			this.cmbYAxis = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.label25 = new System.Windows.Forms.Label();
			this.txtGridNumX = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.txtL = new System.Windows.Forms.TextBox();
			this.txtKg = new System.Windows.Forms.TextBox();
			this.rdol = new System.Windows.Forms.RadioButton();
			this.rdokg = new System.Windows.Forms.RadioButton();
			this.rdonone = new System.Windows.Forms.RadioButton();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.rdowh = new System.Windows.Forms.RadioButton();
			this.rdoah = new System.Windows.Forms.RadioButton();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.rdos = new System.Windows.Forms.RadioButton();
			this.rdom = new System.Windows.Forms.RadioButton();
			this.rdoms = new System.Windows.Forms.RadioButton();
			this.rdohm = new System.Windows.Forms.RadioButton();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.label24 = new System.Windows.Forms.Label();
			this.txtIntervalX = new System.Windows.Forms.TextBox();
			this.txtNumOfParX = new System.Windows.Forms.TextBox();
			this.rdoIntervalX = new System.Windows.Forms.RadioButton();
			this.rdoNumOfParX = new System.Windows.Forms.RadioButton();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.txtXType = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.cmbGrType = new System.Windows.Forms.ComboBox();
			this.txtMaxX = new System.Windows.Forms.TextBox();
			this.txtMinX = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.rdoManualX = new System.Windows.Forms.RadioButton();
			this.rdoAutoX = new System.Windows.Forms.RadioButton();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.epMinY = new System.Windows.Forms.ErrorProvider(this.components);
			this.epMaxY = new System.Windows.Forms.ErrorProvider(this.components);
			this.epNumOfParY = new System.Windows.Forms.ErrorProvider(this.components);
			this.epIntervalY = new System.Windows.Forms.ErrorProvider(this.components);
			this.epGridNumY = new System.Windows.Forms.ErrorProvider(this.components);
			this.epMinX = new System.Windows.Forms.ErrorProvider(this.components);
			this.epMaxX = new System.Windows.Forms.ErrorProvider(this.components);
			this.epNumOfParX = new System.Windows.Forms.ErrorProvider(this.components);
			this.epIntervalX = new System.Windows.Forms.ErrorProvider(this.components);
			this.epKg = new System.Windows.Forms.ErrorProvider(this.components);
			this.epL = new System.Windows.Forms.ErrorProvider(this.components);
			this.epGridNumX = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.epMinY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epMaxY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epNumOfParY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epIntervalY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epGridNumY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epMinX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epMaxX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epNumOfParX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epIntervalX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epKg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epGridNumX)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox5);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.cmbY4Axis);
			this.tabPage1.Controls.Add(this.cmbY3Axis);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.cmbY2Axis);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.cmbY1Axis);
			this.tabPage1.Controls.Add(this.cmbXAxis);
			this.tabPage1.Controls.Add(this.label1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.groupBox6);
			this.groupBox5.Controls.Add(this.groupBox7);
			this.groupBox5.Controls.Add(this.groupBox8);
			this.groupBox5.Controls.Add(this.chkTempOnlyMinMax);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.chkTerm34T);
			this.groupBox6.Controls.Add(this.chkTerm33T);
			this.groupBox6.Controls.Add(this.chkTerm32T);
			this.groupBox6.Controls.Add(this.chkTerm31T);
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// chkTerm34T
			// 
			resources.ApplyResources(this.chkTerm34T, "chkTerm34T");
			this.chkTerm34T.Name = "chkTerm34T";
			this.chkTerm34T.Tag = "11";
			this.chkTerm34T.UseVisualStyleBackColor = true;
			this.chkTerm34T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm33T
			// 
			resources.ApplyResources(this.chkTerm33T, "chkTerm33T");
			this.chkTerm33T.Name = "chkTerm33T";
			this.chkTerm33T.Tag = "10";
			this.chkTerm33T.UseVisualStyleBackColor = true;
			this.chkTerm33T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm32T
			// 
			resources.ApplyResources(this.chkTerm32T, "chkTerm32T");
			this.chkTerm32T.Name = "chkTerm32T";
			this.chkTerm32T.Tag = "9";
			this.chkTerm32T.UseVisualStyleBackColor = true;
			this.chkTerm32T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm31T
			// 
			resources.ApplyResources(this.chkTerm31T, "chkTerm31T");
			this.chkTerm31T.Name = "chkTerm31T";
			this.chkTerm31T.Tag = "8";
			this.chkTerm31T.UseVisualStyleBackColor = true;
			this.chkTerm31T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.chkTerm24T);
			this.groupBox7.Controls.Add(this.chkTerm23T);
			this.groupBox7.Controls.Add(this.chkTerm22T);
			this.groupBox7.Controls.Add(this.chkTerm21T);
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// chkTerm24T
			// 
			resources.ApplyResources(this.chkTerm24T, "chkTerm24T");
			this.chkTerm24T.Name = "chkTerm24T";
			this.chkTerm24T.Tag = "7";
			this.chkTerm24T.UseVisualStyleBackColor = true;
			this.chkTerm24T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm23T
			// 
			resources.ApplyResources(this.chkTerm23T, "chkTerm23T");
			this.chkTerm23T.Name = "chkTerm23T";
			this.chkTerm23T.Tag = "6";
			this.chkTerm23T.UseVisualStyleBackColor = true;
			this.chkTerm23T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm22T
			// 
			resources.ApplyResources(this.chkTerm22T, "chkTerm22T");
			this.chkTerm22T.Name = "chkTerm22T";
			this.chkTerm22T.Tag = "5";
			this.chkTerm22T.UseVisualStyleBackColor = true;
			this.chkTerm22T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm21T
			// 
			resources.ApplyResources(this.chkTerm21T, "chkTerm21T");
			this.chkTerm21T.Name = "chkTerm21T";
			this.chkTerm21T.Tag = "4";
			this.chkTerm21T.UseVisualStyleBackColor = true;
			this.chkTerm21T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.chkTerm14T);
			this.groupBox8.Controls.Add(this.chkTerm13T);
			this.groupBox8.Controls.Add(this.chkTerm12T);
			this.groupBox8.Controls.Add(this.chkTerm11T);
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			// 
			// chkTerm14T
			// 
			resources.ApplyResources(this.chkTerm14T, "chkTerm14T");
			this.chkTerm14T.Name = "chkTerm14T";
			this.chkTerm14T.Tag = "3";
			this.chkTerm14T.UseVisualStyleBackColor = true;
			this.chkTerm14T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm13T
			// 
			resources.ApplyResources(this.chkTerm13T, "chkTerm13T");
			this.chkTerm13T.Name = "chkTerm13T";
			this.chkTerm13T.Tag = "2";
			this.chkTerm13T.UseVisualStyleBackColor = true;
			this.chkTerm13T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm12T
			// 
			resources.ApplyResources(this.chkTerm12T, "chkTerm12T");
			this.chkTerm12T.Name = "chkTerm12T";
			this.chkTerm12T.Tag = "1";
			this.chkTerm12T.UseVisualStyleBackColor = true;
			this.chkTerm12T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm11T
			// 
			resources.ApplyResources(this.chkTerm11T, "chkTerm11T");
			this.chkTerm11T.Name = "chkTerm11T";
			this.chkTerm11T.Tag = "0";
			this.chkTerm11T.UseVisualStyleBackColor = true;
			this.chkTerm11T.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTempOnlyMinMax
			// 
			resources.ApplyResources(this.chkTempOnlyMinMax, "chkTempOnlyMinMax");
			this.chkTempOnlyMinMax.Name = "chkTempOnlyMinMax";
			this.chkTempOnlyMinMax.UseVisualStyleBackColor = true;
			this.chkTempOnlyMinMax.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.chkVoltOnlyMinMax);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.chkTerm34V);
			this.groupBox4.Controls.Add(this.chkTerm33V);
			this.groupBox4.Controls.Add(this.chkTerm32V);
			this.groupBox4.Controls.Add(this.chkTerm31V);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// chkTerm34V
			// 
			resources.ApplyResources(this.chkTerm34V, "chkTerm34V");
			this.chkTerm34V.Name = "chkTerm34V";
			this.chkTerm34V.Tag = "11";
			this.chkTerm34V.UseVisualStyleBackColor = true;
			this.chkTerm34V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm33V
			// 
			resources.ApplyResources(this.chkTerm33V, "chkTerm33V");
			this.chkTerm33V.Name = "chkTerm33V";
			this.chkTerm33V.Tag = "10";
			this.chkTerm33V.UseVisualStyleBackColor = true;
			this.chkTerm33V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm32V
			// 
			resources.ApplyResources(this.chkTerm32V, "chkTerm32V");
			this.chkTerm32V.Name = "chkTerm32V";
			this.chkTerm32V.Tag = "9";
			this.chkTerm32V.UseVisualStyleBackColor = true;
			this.chkTerm32V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm31V
			// 
			resources.ApplyResources(this.chkTerm31V, "chkTerm31V");
			this.chkTerm31V.Name = "chkTerm31V";
			this.chkTerm31V.Tag = "8";
			this.chkTerm31V.UseVisualStyleBackColor = true;
			this.chkTerm31V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.chkTerm24V);
			this.groupBox3.Controls.Add(this.chkTerm23V);
			this.groupBox3.Controls.Add(this.chkTerm22V);
			this.groupBox3.Controls.Add(this.chkTerm21V);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// chkTerm24V
			// 
			resources.ApplyResources(this.chkTerm24V, "chkTerm24V");
			this.chkTerm24V.Name = "chkTerm24V";
			this.chkTerm24V.Tag = "7";
			this.chkTerm24V.UseVisualStyleBackColor = true;
			this.chkTerm24V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm23V
			// 
			resources.ApplyResources(this.chkTerm23V, "chkTerm23V");
			this.chkTerm23V.Name = "chkTerm23V";
			this.chkTerm23V.Tag = "6";
			this.chkTerm23V.UseVisualStyleBackColor = true;
			this.chkTerm23V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm22V
			// 
			resources.ApplyResources(this.chkTerm22V, "chkTerm22V");
			this.chkTerm22V.Name = "chkTerm22V";
			this.chkTerm22V.Tag = "5";
			this.chkTerm22V.UseVisualStyleBackColor = true;
			this.chkTerm22V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm21V
			// 
			resources.ApplyResources(this.chkTerm21V, "chkTerm21V");
			this.chkTerm21V.Name = "chkTerm21V";
			this.chkTerm21V.Tag = "4";
			this.chkTerm21V.UseVisualStyleBackColor = true;
			this.chkTerm21V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkTerm14V);
			this.groupBox2.Controls.Add(this.chkTerm13V);
			this.groupBox2.Controls.Add(this.chkTerm12V);
			this.groupBox2.Controls.Add(this.chkTerm11V);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// chkTerm14V
			// 
			resources.ApplyResources(this.chkTerm14V, "chkTerm14V");
			this.chkTerm14V.Name = "chkTerm14V";
			this.chkTerm14V.Tag = "3";
			this.chkTerm14V.UseVisualStyleBackColor = true;
			this.chkTerm14V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm13V
			// 
			resources.ApplyResources(this.chkTerm13V, "chkTerm13V");
			this.chkTerm13V.Name = "chkTerm13V";
			this.chkTerm13V.Tag = "2";
			this.chkTerm13V.UseVisualStyleBackColor = true;
			this.chkTerm13V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm12V
			// 
			resources.ApplyResources(this.chkTerm12V, "chkTerm12V");
			this.chkTerm12V.Name = "chkTerm12V";
			this.chkTerm12V.Tag = "1";
			this.chkTerm12V.UseVisualStyleBackColor = true;
			this.chkTerm12V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkTerm11V
			// 
			resources.ApplyResources(this.chkTerm11V, "chkTerm11V");
			this.chkTerm11V.Name = "chkTerm11V";
			this.chkTerm11V.Tag = "0";
			this.chkTerm11V.UseVisualStyleBackColor = true;
			this.chkTerm11V.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// chkVoltOnlyMinMax
			// 
			resources.ApplyResources(this.chkVoltOnlyMinMax, "chkVoltOnlyMinMax");
			this.chkVoltOnlyMinMax.Name = "chkVoltOnlyMinMax";
			this.chkVoltOnlyMinMax.UseVisualStyleBackColor = true;
			this.chkVoltOnlyMinMax.CheckedChanged += new System.EventHandler(this.chkVoltOnlyMinMax_CheckedChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// cmbY4Axis
			// 
			this.cmbY4Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbY4Axis.FormattingEnabled = true;
			resources.ApplyResources(this.cmbY4Axis, "cmbY4Axis");
			this.cmbY4Axis.Name = "cmbY4Axis";
			this.cmbY4Axis.SelectedIndexChanged += new System.EventHandler(this.cmbY1Axis_SelectedIndexChanged);
			// 
			// cmbY3Axis
			// 
			this.cmbY3Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbY3Axis.FormattingEnabled = true;
			resources.ApplyResources(this.cmbY3Axis, "cmbY3Axis");
			this.cmbY3Axis.Name = "cmbY3Axis";
			this.cmbY3Axis.SelectedIndexChanged += new System.EventHandler(this.cmbY1Axis_SelectedIndexChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// cmbY2Axis
			// 
			this.cmbY2Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbY2Axis.FormattingEnabled = true;
			resources.ApplyResources(this.cmbY2Axis, "cmbY2Axis");
			this.cmbY2Axis.Name = "cmbY2Axis";
			this.cmbY2Axis.SelectedIndexChanged += new System.EventHandler(this.cmbY1Axis_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cmbY1Axis
			// 
			this.cmbY1Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbY1Axis.FormattingEnabled = true;
			resources.ApplyResources(this.cmbY1Axis, "cmbY1Axis");
			this.cmbY1Axis.Name = "cmbY1Axis";
			this.cmbY1Axis.SelectedIndexChanged += new System.EventHandler(this.cmbY1Axis_SelectedIndexChanged);
			// 
			// cmbXAxis
			// 
			this.cmbXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbXAxis.FormattingEnabled = true;
			resources.ApplyResources(this.cmbXAxis, "cmbXAxis");
			this.cmbXAxis.Name = "cmbXAxis";
			this.cmbXAxis.SelectedIndexChanged += new System.EventHandler(this.cmbXAxis_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label16);
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.labColorEff);
			this.tabPage2.Controls.Add(this.labEff);
			this.tabPage2.Controls.Add(this.labColorLife);
			this.tabPage2.Controls.Add(this.labColorVI);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.cmbSeleColorLife);
			this.tabPage2.Controls.Add(this.cmbSeleColorVI);
			this.tabPage2.Controls.Add(this.cmbSeleColorProfile);
			this.tabPage2.Controls.Add(this.chkSame);
			this.tabPage2.Controls.Add(this.labVolt);
			this.tabPage2.Controls.Add(this.label6);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// labColorEff
			// 
			this.labColorEff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.labColorEff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labColorEff, "labColorEff");
			this.labColorEff.Name = "labColorEff";
			this.labColorEff.Click += new System.EventHandler(this.labColorEff_Click);
			// 
			// labEff
			// 
			resources.ApplyResources(this.labEff, "labEff");
			this.labEff.Name = "labEff";
			// 
			// labColorLife
			// 
			this.labColorLife.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.labColorLife.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labColorLife, "labColorLife");
			this.labColorLife.Name = "labColorLife";
			this.labColorLife.Click += new System.EventHandler(this.labColorLife_Click);
			// 
			// labColorVI
			// 
			this.labColorVI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.labColorVI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labColorVI, "labColorVI");
			this.labColorVI.Name = "labColorVI";
			this.labColorVI.Click += new System.EventHandler(this.labColorVI_Click);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// cmbSeleColorLife
			// 
			this.cmbSeleColorLife.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSeleColorLife.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSeleColorLife, "cmbSeleColorLife");
			this.cmbSeleColorLife.Name = "cmbSeleColorLife";
			this.cmbSeleColorLife.SelectedIndexChanged += new System.EventHandler(this.cmbSeleColorLife_SelectedIndexChanged);
			// 
			// cmbSeleColorVI
			// 
			this.cmbSeleColorVI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSeleColorVI.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSeleColorVI, "cmbSeleColorVI");
			this.cmbSeleColorVI.Name = "cmbSeleColorVI";
			this.cmbSeleColorVI.SelectedIndexChanged += new System.EventHandler(this.cmbSeleColorVI_SelectedIndexChanged);
			// 
			// cmbSeleColorProfile
			// 
			this.cmbSeleColorProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSeleColorProfile.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSeleColorProfile, "cmbSeleColorProfile");
			this.cmbSeleColorProfile.Name = "cmbSeleColorProfile";
			this.cmbSeleColorProfile.SelectedIndexChanged += new System.EventHandler(this.cmbSeleColorProfile_SelectedIndexChanged);
			// 
			// chkSame
			// 
			resources.ApplyResources(this.chkSame, "chkSame");
			this.chkSame.Name = "chkSame";
			this.chkSame.UseVisualStyleBackColor = true;
			// 
			// labVolt
			// 
			this.labVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.labVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labVolt, "labVolt");
			this.labVolt.Name = "labVolt";
			this.labVolt.Click += new System.EventHandler(this.labColor_Click);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox11);
			this.tabPage3.Controls.Add(this.groupBox10);
			this.tabPage3.Controls.Add(this.groupBox9);
			this.tabPage3.Controls.Add(this.cmbYAxis);
			this.tabPage3.Controls.Add(this.label7);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.label17);
			this.groupBox11.Controls.Add(this.txtGridNumY);
			this.groupBox11.Controls.Add(this.label15);
			resources.ApplyResources(this.groupBox11, "groupBox11");
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.TabStop = false;
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// txtGridNumY
			// 
			resources.ApplyResources(this.txtGridNumY, "txtGridNumY");
			this.txtGridNumY.Name = "txtGridNumY";
			this.txtGridNumY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.label13);
			this.groupBox10.Controls.Add(this.txtIntervalY);
			this.groupBox10.Controls.Add(this.txtNumOfParY);
			this.groupBox10.Controls.Add(this.rdoIntervalY);
			this.groupBox10.Controls.Add(this.rdoNumOfParY);
			resources.ApplyResources(this.groupBox10, "groupBox10");
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.TabStop = false;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// txtIntervalY
			// 
			resources.ApplyResources(this.txtIntervalY, "txtIntervalY");
			this.txtIntervalY.Name = "txtIntervalY";
			this.txtIntervalY.Leave += new System.EventHandler(this.txtIntervalY_Leave);
			this.txtIntervalY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// txtNumOfParY
			// 
			resources.ApplyResources(this.txtNumOfParY, "txtNumOfParY");
			this.txtNumOfParY.Name = "txtNumOfParY";
			this.txtNumOfParY.Leave += new System.EventHandler(this.txtNumOfParY_Leave);
			this.txtNumOfParY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// rdoIntervalY
			// 
			resources.ApplyResources(this.rdoIntervalY, "rdoIntervalY");
			this.rdoIntervalY.Name = "rdoIntervalY";
			this.rdoIntervalY.UseVisualStyleBackColor = true;
			this.rdoIntervalY.CheckedChanged += new System.EventHandler(this.rdoIntervalY_CheckedChanged);
			// 
			// rdoNumOfParY
			// 
			resources.ApplyResources(this.rdoNumOfParY, "rdoNumOfParY");
			this.rdoNumOfParY.Checked = true;
			this.rdoNumOfParY.Name = "rdoNumOfParY";
			this.rdoNumOfParY.TabStop = true;
			this.rdoNumOfParY.UseVisualStyleBackColor = true;
			this.rdoNumOfParY.CheckedChanged += new System.EventHandler(this.rdoNumOfParY_CheckedChanged);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.label11);
			this.groupBox9.Controls.Add(this.txtMaxY);
			this.groupBox9.Controls.Add(this.txtMinY);
			this.groupBox9.Controls.Add(this.label9);
			this.groupBox9.Controls.Add(this.rdoManualY);
			this.groupBox9.Controls.Add(this.rdoAutoY);
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// txtMaxY
			// 
			resources.ApplyResources(this.txtMaxY, "txtMaxY");
			this.txtMaxY.Name = "txtMaxY";
			this.txtMaxY.Leave += new System.EventHandler(this.txtMaxY_Leave);
			this.txtMaxY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// txtMinY
			// 
			resources.ApplyResources(this.txtMinY, "txtMinY");
			this.txtMinY.Name = "txtMinY";
			this.txtMinY.Leave += new System.EventHandler(this.txtMinY_Leave);
			this.txtMinY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// rdoManualY
			// 
			resources.ApplyResources(this.rdoManualY, "rdoManualY");
			this.rdoManualY.Name = "rdoManualY";
			this.rdoManualY.TabStop = true;
			this.rdoManualY.UseVisualStyleBackColor = true;
			// 
			// rdoAutoY
			// 
			resources.ApplyResources(this.rdoAutoY, "rdoAutoY");
			this.rdoAutoY.Name = "rdoAutoY";
			this.rdoAutoY.TabStop = true;
			this.rdoAutoY.UseVisualStyleBackColor = true;
			// 
			// cmbYAxis
			// 
			this.cmbYAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYAxis.FormattingEnabled = true;
			resources.ApplyResources(this.cmbYAxis, "cmbYAxis");
			this.cmbYAxis.Name = "cmbYAxis";
			this.cmbYAxis.SelectedIndexChanged += new System.EventHandler(this.cmbYAxis_SelectedIndexChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox17);
			this.tabPage4.Controls.Add(this.groupBox16);
			this.tabPage4.Controls.Add(this.groupBox15);
			this.tabPage4.Controls.Add(this.groupBox14);
			this.tabPage4.Controls.Add(this.groupBox13);
			this.tabPage4.Controls.Add(this.groupBox12);
			resources.ApplyResources(this.tabPage4, "tabPage4");
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.label25);
			this.groupBox17.Controls.Add(this.txtGridNumX);
			this.groupBox17.Controls.Add(this.label26);
			resources.ApplyResources(this.groupBox17, "groupBox17");
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.TabStop = false;
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// txtGridNumX
			// 
			resources.ApplyResources(this.txtGridNumX, "txtGridNumX");
			this.txtGridNumX.Name = "txtGridNumX";
			this.txtGridNumX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.txtL);
			this.groupBox16.Controls.Add(this.txtKg);
			this.groupBox16.Controls.Add(this.rdol);
			this.groupBox16.Controls.Add(this.rdokg);
			this.groupBox16.Controls.Add(this.rdonone);
			resources.ApplyResources(this.groupBox16, "groupBox16");
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.TabStop = false;
			// 
			// txtL
			// 
			resources.ApplyResources(this.txtL, "txtL");
			this.txtL.Name = "txtL";
			this.txtL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// txtKg
			// 
			resources.ApplyResources(this.txtKg, "txtKg");
			this.txtKg.Name = "txtKg";
			this.txtKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// rdol
			// 
			resources.ApplyResources(this.rdol, "rdol");
			this.rdol.Name = "rdol";
			this.rdol.TabStop = true;
			this.rdol.UseVisualStyleBackColor = true;
			// 
			// rdokg
			// 
			resources.ApplyResources(this.rdokg, "rdokg");
			this.rdokg.Name = "rdokg";
			this.rdokg.TabStop = true;
			this.rdokg.UseVisualStyleBackColor = true;
			// 
			// rdonone
			// 
			resources.ApplyResources(this.rdonone, "rdonone");
			this.rdonone.Name = "rdonone";
			this.rdonone.TabStop = true;
			this.rdonone.UseVisualStyleBackColor = true;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.rdowh);
			this.groupBox15.Controls.Add(this.rdoah);
			resources.ApplyResources(this.groupBox15, "groupBox15");
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.TabStop = false;
			// 
			// rdowh
			// 
			resources.ApplyResources(this.rdowh, "rdowh");
			this.rdowh.Name = "rdowh";
			this.rdowh.TabStop = true;
			this.rdowh.UseVisualStyleBackColor = true;
			// 
			// rdoah
			// 
			resources.ApplyResources(this.rdoah, "rdoah");
			this.rdoah.Name = "rdoah";
			this.rdoah.TabStop = true;
			this.rdoah.UseVisualStyleBackColor = true;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.rdos);
			this.groupBox14.Controls.Add(this.rdom);
			this.groupBox14.Controls.Add(this.rdoms);
			this.groupBox14.Controls.Add(this.rdohm);
			resources.ApplyResources(this.groupBox14, "groupBox14");
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.TabStop = false;
			// 
			// rdos
			// 
			resources.ApplyResources(this.rdos, "rdos");
			this.rdos.Name = "rdos";
			this.rdos.TabStop = true;
			this.rdos.UseVisualStyleBackColor = true;
			// 
			// rdom
			// 
			resources.ApplyResources(this.rdom, "rdom");
			this.rdom.Name = "rdom";
			this.rdom.TabStop = true;
			this.rdom.UseVisualStyleBackColor = true;
			// 
			// rdoms
			// 
			resources.ApplyResources(this.rdoms, "rdoms");
			this.rdoms.Name = "rdoms";
			this.rdoms.TabStop = true;
			this.rdoms.UseVisualStyleBackColor = true;
			// 
			// rdohm
			// 
			resources.ApplyResources(this.rdohm, "rdohm");
			this.rdohm.Name = "rdohm";
			this.rdohm.TabStop = true;
			this.rdohm.UseVisualStyleBackColor = true;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.label24);
			this.groupBox13.Controls.Add(this.txtIntervalX);
			this.groupBox13.Controls.Add(this.txtNumOfParX);
			this.groupBox13.Controls.Add(this.rdoIntervalX);
			this.groupBox13.Controls.Add(this.rdoNumOfParX);
			resources.ApplyResources(this.groupBox13, "groupBox13");
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.TabStop = false;
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// txtIntervalX
			// 
			resources.ApplyResources(this.txtIntervalX, "txtIntervalX");
			this.txtIntervalX.Name = "txtIntervalX";
			this.txtIntervalX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// txtNumOfParX
			// 
			resources.ApplyResources(this.txtNumOfParX, "txtNumOfParX");
			this.txtNumOfParX.Name = "txtNumOfParX";
			this.txtNumOfParX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// rdoIntervalX
			// 
			resources.ApplyResources(this.rdoIntervalX, "rdoIntervalX");
			this.rdoIntervalX.Name = "rdoIntervalX";
			this.rdoIntervalX.TabStop = true;
			this.rdoIntervalX.UseVisualStyleBackColor = true;
			// 
			// rdoNumOfParX
			// 
			resources.ApplyResources(this.rdoNumOfParX, "rdoNumOfParX");
			this.rdoNumOfParX.Name = "rdoNumOfParX";
			this.rdoNumOfParX.TabStop = true;
			this.rdoNumOfParX.UseVisualStyleBackColor = true;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.txtXType);
			this.groupBox12.Controls.Add(this.label22);
			this.groupBox12.Controls.Add(this.label18);
			this.groupBox12.Controls.Add(this.cmbGrType);
			this.groupBox12.Controls.Add(this.txtMaxX);
			this.groupBox12.Controls.Add(this.txtMinX);
			this.groupBox12.Controls.Add(this.label23);
			this.groupBox12.Controls.Add(this.rdoManualX);
			this.groupBox12.Controls.Add(this.rdoAutoX);
			resources.ApplyResources(this.groupBox12, "groupBox12");
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.TabStop = false;
			// 
			// txtXType
			// 
			resources.ApplyResources(this.txtXType, "txtXType");
			this.txtXType.Name = "txtXType";
			this.txtXType.ReadOnly = true;
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// cmbGrType
			// 
			this.cmbGrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrType.FormattingEnabled = true;
			this.cmbGrType.Items.AddRange(new object[] {
            resources.GetString("cmbGrType.Items"),
            resources.GetString("cmbGrType.Items1"),
            resources.GetString("cmbGrType.Items2"),
            resources.GetString("cmbGrType.Items3")});
			resources.ApplyResources(this.cmbGrType, "cmbGrType");
			this.cmbGrType.Name = "cmbGrType";
			this.cmbGrType.SelectedIndexChanged += new System.EventHandler(this.cmbGrType_SelectedIndexChanged);
			// 
			// txtMaxX
			// 
			resources.ApplyResources(this.txtMaxX, "txtMaxX");
			this.txtMaxX.Name = "txtMaxX";
			this.txtMaxX.Leave += new System.EventHandler(this.txtMaxX_Leave);
			this.txtMaxX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// txtMinX
			// 
			resources.ApplyResources(this.txtMinX, "txtMinX");
			this.txtMinX.Name = "txtMinX";
			this.txtMinX.Leave += new System.EventHandler(this.txtMinX_Leave);
			this.txtMinX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// rdoManualX
			// 
			resources.ApplyResources(this.rdoManualX, "rdoManualX");
			this.rdoManualX.Name = "rdoManualX";
			this.rdoManualX.TabStop = true;
			this.rdoManualX.UseVisualStyleBackColor = true;
			// 
			// rdoAutoX
			// 
			resources.ApplyResources(this.rdoAutoX, "rdoAutoX");
			this.rdoAutoX.Name = "rdoAutoX";
			this.rdoAutoX.TabStop = true;
			this.rdoAutoX.UseVisualStyleBackColor = true;
			this.rdoAutoX.CheckedChanged += new System.EventHandler(this.rdoAutoX_CheckedChanged);
			// 
			// cmdOk
			// 
			resources.ApplyResources(this.cmdOk, "cmdOk");
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// epMinY
			// 
			this.epMinY.ContainerControl = this;
			// 
			// epMaxY
			// 
			this.epMaxY.ContainerControl = this;
			// 
			// epNumOfParY
			// 
			this.epNumOfParY.ContainerControl = this;
			// 
			// epIntervalY
			// 
			this.epIntervalY.ContainerControl = this;
			// 
			// epGridNumY
			// 
			this.epGridNumY.ContainerControl = this;
			// 
			// epMinX
			// 
			this.epMinX.ContainerControl = this;
			// 
			// epMaxX
			// 
			this.epMaxX.ContainerControl = this;
			// 
			// epNumOfParX
			// 
			this.epNumOfParX.ContainerControl = this;
			// 
			// epIntervalX
			// 
			this.epIntervalX.ContainerControl = this;
			// 
			// epKg
			// 
			this.epKg.ContainerControl = this;
			// 
			// epL
			// 
			this.epL.ContainerControl = this;
			// 
			// epGridNumX
			// 
			this.epGridNumX.ContainerControl = this;
			// 
			// FormProfileCustom
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProfileCustom";
			this.Load += new System.EventHandler(this.FormProfileCustom_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.epMinY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epMaxY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epNumOfParY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epIntervalY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epGridNumY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epMinX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epMaxX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epNumOfParX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epIntervalX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epKg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epGridNumX)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the live array, so changes a caller makes to its Range objects are seen here and
		/// copied by SaveDefault.
		/// </summary>
		public Range[] Range
		{
			get { return _Range; }
		}

		public ResultModel.UserDefineInfo UserDefineInfo
		{
			get { return _UserDefineInfo; }
			// Setting new user info rebuilds the range slots from its list; other cached state
			// such as colours is not reloaded.
			set
			{
				_UserDefineInfo = value;
				InitRange(_UserDefineInfo.Custom.CustomDataList);
			}
		}

		public int Y1AXsisSelect
		{
			get { return _Y1AXsisSelect; }
			// Takes the 1-based Y1 value. The combo is moved only once its items exist; before
			// LoadDefault there are none.
			set
			{
				_Y1AXsisSelect = value;
				Settings.Default.Y1Wave = _Y1AXsisSelect;
				if (cmbY1Axis.Items.Count != 0)
				{
					// アクセスデータが入っているｍ自動変更でイベント発生
					// おなじアイテムを選択した時点で初期化祖
					cmbY1Axis.SelectedIndex = _Y1AXsisSelect - 1;
				}
			}
		}
		public int Y2AXsisSelect
		{
			// A combo with no selection leaves -1; the getter reports that as 0, "None".
			get { return Math.Max(0,_Y2AXsisSelect); }
			set
			{
				_Y2AXsisSelect = value;
				// Setting SelectedIndex raises the shared Y handler, so this also sets
				// _YChageFlag; a value past the last item throws.
				Settings.Default.Y2Wave = cmbY2Axis.SelectedIndex = _Y2AXsisSelect;
			}
		}
		public int Y3AXsisSelect
		{
			get { return Math.Max(0,_Y3AXsisSelect); }
			set
			{
				_Y3AXsisSelect = value;
				Settings.Default.Y3Wave = cmbY3Axis.SelectedIndex = _Y3AXsisSelect;
			}
		}
		public int Y4AXsisSelect
		{
			get { return Math.Max(0,_Y4AXsisSelect); }
			set
			{
				_Y4AXsisSelect = value;
				Settings.Default.Y4Wave = cmbY4Axis.SelectedIndex = _Y4AXsisSelect;
			}
		}

		/// <summary>
		/// Moves the combo, and once bLoad is false that change reaches the mediator through
		/// cmbXAxis_SelectedIndexChanged.
		/// </summary>
		public int XAXsisSelect
		{
			get { return _XAXsisSelect; }
			set
			{
				_XAXsisSelect = value;
				Settings.Default.XUnit = cmbXAxis.SelectedIndex = _XAXsisSelect;
			}
		}

		/// <summary>
		/// Plain text that LoadDefault puts into txtL.
		/// </summary>
		public string Mass
		{
			get { return _Mass; }
			set
			{
				_Mass = value;
			}
		}

		/// <summary>
		/// Plain text that LoadDefault puts into txtKg.
		/// </summary>
		public string Capa
		{
			get { return _Capa; }
			set
			{
				_Capa = value;
			}
		}

		// 抵抗のカラーを持っておく
		public Color EffColor
		{
			get {return labColorEff.BackColor;}
		}

		/// <summary>
		/// Shared by all four Y axis combos.
		/// </summary>
		private void cmbY1Axis_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any selection change counts, including a return to the earlier item.
			_YChageFlag = true;

		}

		/// <summary>
		/// Shared by both min/max boxes and all 24 cell boxes.
		/// </summary>
		private void chkVoltOnlyMinMax_CheckedChanged(object sender, System.EventArgs e)
		{
			_YChageFlag = true;
		}


		// 文字列から実数型に変換してみてエラーだったら
		// エラー表示する
		bool TestBox2Float( object sender, ErrorProvider ep,out float div)
		{
			// div stays 0 when parsing fails; callers use the return value to tell the cases
			// apart.
			div = 0;
			float num;
			TextBox box = ((TextBox)sender);
			if (!Single.TryParse(box.Text,out num))
			{
				// Shows ErrMsg.ER_FORMAT beside the box; a later good value clears every error on
				// this provider.
				ep.SetError(box, ErrMsg.ER_FORMAT);
				return false;
			}
			else
			{
				ep.Clear();
				div =  num;
			}
			return true;
		}

		// ターゲット修正なし
		private void CheckMinMax(float min,float max,ErrorProvider epMin,ErrorProvider epMax)
		{
		}

		private void txtMinY_Leave(object sender, System.EventArgs e)
		{
			float num;
			// The parsed number only drives the error mark; SetMinMax parses the text again
			// itself.
			TestBox2Float(sender,epMinY,out num);
			// Runs even when the text failed to parse; SetMinMax then keeps the old value.
			SetMinMax(cmbYAxis.SelectedIndex+1);
		}

		private void txtMaxY_Leave(object sender, System.EventArgs e)
		{
			float num;
			TestBox2Float(sender,epMaxY,out num);
			SetMinMax(cmbYAxis.SelectedIndex+1);
		}

		private void cmbSeleColorProfile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Indexes 0..10 all map to a column, so the check skips only -1, no selection.
			SelectedColumn sel2 = Index2SelectedColumn(cmbSeleColorProfile.SelectedIndex+1);
			if(sel2 != SelectedColumn.NONE)
				labVolt.BackColor = _ItemColor[cmbSeleColorProfile.SelectedIndex+1];
		}

		private void labColorLife_Click(object sender, System.EventArgs e)
		{
			Label lv = (Label)sender;
			colorDialog.Color = lv.BackColor;
			if(colorDialog.ShowDialog() == DialogResult.OK )
			{
				lv.BackColor = colorDialog.Color;
				// Entries 23..42 hold the life colours, one per ContentLocal item after the first.
				_UserDefineInfo.Custom.CustomDataList[23 + cmbSeleColorLife.SelectedIndex].LineColor = lv.BackColor;
			}
		}

		private void cmbSeleColorLife_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Example: index 0 shows entry 23, the colour for the second ContentLocal item.
			labColorLife.BackColor = _UserDefineInfo.Custom.CustomDataList[23 + cmbSeleColorLife.SelectedIndex].LineColor;
		}

		private void labColorEff_Click(object sender, System.EventArgs e)
		{
			// Unlike the other pickers, the dialog is not preset with the label's current colour.
			if( colorDialog.ShowDialog() == DialogResult.OK )
			{
				labColorEff.BackColor = colorDialog.Color;
				// Entry 43 is the colour behind EffColor.
				_UserDefineInfo.Custom.CustomDataList[43].LineColor = labColorEff.BackColor;
			}
		}

		/// <summary>
		/// The value from this box goes into AxisScaleCount, and the interval handler below
		/// writes AxisScaleInterval, as SaveDefault does. Both use the cached Y index, not a
		/// fresh lookup.
		/// </summary>
		private void txtNumOfParY_Leave(object sender, System.EventArgs e)
		{
			uint num;
			SelectedColumn sel = Index2SelectedColumn(YAxsisOldSelectIndex+1);
			if( uint.TryParse(txtNumOfParY.Text,out num) )
			{
				_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisScaleCount = num;
			}
		}

		private void txtIntervalY_Leave(object sender, System.EventArgs e)
		{
			float num;
			SelectedColumn sel = Index2SelectedColumn(YAxsisOldSelectIndex+1);
			if( Single.TryParse(txtIntervalY.Text,out num) )
			{
				_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisScaleInterval = num;
			}
		}

		private void rdoNumOfParY_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void rdoIntervalY_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking either radio changes rdoIntervalY, so this one handler keeps AxisScaleMode
			// equal to the opposite of rdoIntervalY.Checked.
			SelectedColumn sel = Index2SelectedColumn(YAxsisOldSelectIndex+1);
			_UserDefineInfo.Custom.CustomDataList[(int)sel].AxisScaleMode = !rdoIntervalY.Checked;
		}

		//文字制限
		private void History_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//0x0～0x9でなく、小数点（"."）でなく、マイナス符号でなく、BackSpaceでなく、Enterでない時、イベントをキャンセル（入力させない）する
			if (!Char.IsNumber(e.KeyChar) &&
				e.KeyChar != '-' &&
				e.KeyChar != '.' &&
				e.KeyChar != '\b' &&
				(char)e.KeyChar != '\r') {
				// Char.IsNumber also lets through other Unicode numeric characters. Text that
				// still does not parse is caught later by the TryParse calls.
				e.Handled = true;
			}
		}

		private void labColorVI_Click(object sender, System.EventArgs e)
		{
			Label lv = (Label)sender;
			colorDialog.Color = lv.BackColor;
			if(colorDialog.ShowDialog() == DialogResult.OK )
			{
				lv.BackColor = colorDialog.Color;
				if(cmbSeleColorVI.SelectedIndex == 0)
				{
					_UserDefineInfo.Custom.CustomDataList[20].LineColor = lv.BackColor;
				}
				else
				{
					_UserDefineInfo.Custom.CustomDataList[21].LineColor = lv.BackColor;
				}
			}
		}

		private void cmbSeleColorVI_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Mirrors labColorVI_Click: index 0 reads entry 20, and any other index reads entry
			// 21.
			if(cmbSeleColorVI.SelectedIndex == 0)
			{
				labColorVI.BackColor = _UserDefineInfo.Custom.CustomDataList[20].LineColor;
			}
			else
			{
				labColorVI.BackColor = _UserDefineInfo.Custom.CustomDataList[21].LineColor;
			}
		}

		/// <summary>
		/// Reads the combo directly, unlike GetSelectedColumnX, and returns Messure when nothing is
		/// selected.
		/// </summary>
		public SelectedColumn GetXSelectedColumn()
		{
			switch( cmbXAxis.SelectedIndex )
			{
				case 0:
					return SelectedColumn.TIME;
				case 1:
					return SelectedColumn.CAPACITY_AH;
				case 2:
					return SelectedColumn.CAPACITY_WH;
					default:return SelectedColumn.NONE;
			}
		}

		private void cmbXAxis_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (bLoad)
			{
				return;
			}
			// The mediator gets the raw combo index, 0..2, or -1 when nothing is selected.
			m_XAxisMediator.SelectProfile = cmbXAxis.SelectedIndex;
		}


		/// <summary>
		/// index is the graph type number the mediator uses for its caption and range.
		/// </summary>
		private void SetIndex(int index)
		{
			// Replaces what LoadDefault put on the X page with the caption, auto flag and limits
			// the mediator holds for this graph type.
			txtXType.Text = m_XAxisMediator.GetCaption( index );
			// Changing this radio raises rdoAutoX_CheckedChanged, which sends the same flag back
			// to the mediator.
			rdoAutoX.Checked = m_XAxisMediator.GetAutoManu(index);
			rdoManualX.Checked = !rdoAutoX.Checked;
			txtMinX.Text =  m_XAxisMediator.GetMin(index);
			txtMaxX.Text =  m_XAxisMediator.GetMax(index);
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (bLoad)
			{
				return;
			}
			// Taken before the mediator switches profile so the page shows the graph type that was
			// selected.
			int backup = cmbGrType.SelectedIndex;
			// いったん元のタブを覚えておく
			m_XAxisMediator.SelectProfile = cmbXAxis.SelectedIndex;

			// タブに反映
			SetIndex( backup );
		}



		private void cmbGrType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (bLoad)
			{
				return;
			}
			// -1, no selection, is passed on unchanged.
			int index = cmbGrType.SelectedIndex;
			SetIndex( index );
		}

		private void rdoAutoX_CheckedChanged(object sender, System.EventArgs e)
		{
			if (bLoad)
			{
				return;
			}
			// No graph type index is passed here, unlike the SetMin and SetMax calls.
			m_XAxisMediator.SetAutoManu( rdoAutoX.Checked );
		}

		/// <summary>
		/// txtMaxX_Leave has no bLoad guard, so only the min box is ignored during construction.
		/// </summary>
		private void txtMinX_Leave(object sender, System.EventArgs e)
		{
			if (bLoad)
			{
				return;
			}
			// The value goes to the mediator only if it parses; otherwise the box keeps its error
			// mark.
			int index = cmbGrType.SelectedIndex;
			float temp;
			if (TestBox2Float(sender,epMinX,out temp))
			{
				m_XAxisMediator.SetMin(index,temp);
			}
		}

		private void txtMaxX_Leave(object sender, System.EventArgs e)
		{
			int index = cmbGrType.SelectedIndex;
			float temp;
			if (TestBox2Float(sender,epMaxX,out temp))
			{
				m_XAxisMediator.SetMax(index,temp);	
			}
		}
	}
}
