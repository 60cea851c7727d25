/*
 * Keeps the grids and graph picture box of the test-executive view in step with the tab the user
 * has selected. Init binds the controls, UpDate refreshes the current tab on each timer event, and
 * the UpDateFromForm overloads rebind controls and redraw on demand. Grid views get a fresh
 * gridDataList each time, after DisposeGridDataList releases the previous one. Graph tabs either
 * repaint through Invalidate or build graphDataList, draw it and dispose every value at once. Grid
 * refreshes in UpDate use the PfxModel stored by the last UpDateFromForm call that took one, since
 * Init does not set it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using MelmeVo;
using ResultModel;

namespace PfxControl
{
	public class TestExecGraphControler : BaseGraphControler,IObserver
	{

		/// <summary>
		/// Stamped onto the selection info in Init.
		/// </summary>
		private readonly ApplicationType appType = ApplicationType.AT_TEST_EXECUTIVE;
		

		private PictureBox picBox = null;

		private DataGridView gridView = null;

		private DataGridView gridResult = null;

		private DataGridView gridCellMonitorVolt = null;

		private DataGridView gridCellMonitorTemp = null;

		private DataGridView gridCellMonitor2Volt = null;

		private DataGridView gridCellMonitor2Temp = null;

		private DataGridView gridChamber = null;

		/// <summary>
		/// PfxModel
		/// </summary>
		private PfxModel pfxModel;


		public TestExecGraphControler()
		{

		}


		/// <summary>
		/// Binds the grids the timer path writes to; the UpDateFromForm overloads may later replace
		/// the picture box and cell monitor grids, but never the result or chamber grids.
		/// </summary>
		public void Init(FormSelectInfo param, GraphCustomData custom,LifeData lifeData,ControlCenter controlCenter,PictureBox picBox,DataGridView gridresult,DataGridView gridcellmonitorVolt,DataGridView gridcellmonitorTemp,DataGridView gridcellmonitor2Volt,DataGridView gridcellmonitor2Temp,DataGridView gridchamber)
		{
			this.Param = param;
			this.GraphDataCreator.LifeData = lifeData;
			this.GraphDataCreator.ControlCenter = controlCenter;
			this.picBox = picBox;
			this.controlCenter = controlCenter;

			this.gridResult = gridresult;
			this.gridCellMonitorVolt = gridcellmonitorVolt;
			this.gridCellMonitorTemp = gridcellmonitorTemp;
			this.gridCellMonitor2Volt = gridcellmonitor2Volt;
			this.gridCellMonitor2Temp = gridcellmonitor2Temp;
			this.gridChamber = gridchamber;

			this.param.AppType = appType;
			this.graphDrawer.ControllCenter = controlCenter;
		}


		public bool UpDate(PfxEvent pfxEvent)
		{
			// While updates are paused, every event is acknowledged as handled.
			if (!this.KeepUpDate) return true;
			// Events other than the timer are ignored and reported as handled.
			if (pfxEvent.EventCode == EventCode.UPDATE_TIMER)
			{
				switch (param.SelectedTabIndex)
				{
					case ViewTypeGraph.GT_RESULT:
						DisposeGridDataList();
						// On the timer, the result tab uses the timer variant of the result query;
						// the other grid tabs use the same query as a form refresh.
						gridDataList = GetGridDataTimer();
						this.UpDateView(gridResult, pfxModel);
						break;
					case ViewTypeGraph.GT_CELL_MONITOR:
						DisposeGridDataList();
						gridDataList = GetGridData();
						this.UpDateView(this.gridCellMonitorVolt, this.gridCellMonitorTemp, pfxModel);
						break;
					case ViewTypeGraph.GT_CELL_MONITOR2:
						DisposeGridDataList();
						gridDataList = GetGridData();
						this.UpDateView(this.gridCellMonitor2Volt, this.gridCellMonitor2Temp, pfxModel);
						break;
					case ViewTypeGraph.GT_CHAMBER_MONITOR:
						DisposeGridDataList();
						gridDataList = GetGridData();
						this.UpDateView(this.gridChamber, pfxModel);
						break;

					case ViewTypeGraph.GT_PROF_ONE_CYCLE:
					case ViewTypeGraph.GT_PROF_ALL:
					case ViewTypeGraph.GT_ALL:
					case ViewTypeGraph.GT_SEQ_ALL:
						// Graph tabs are not rebuilt here; Invalidate only queues a repaint of the
						// picture box.
						if (picBox != null)
						{
							this.picBox.Invalidate();
						}
						break;

					// An unrecognised tab on a timer event returns false.
					default:
						return false;
				}
			}
			return true;
		}

		public bool UpDateFromForm(FormSelectInfo param, GraphCustomData custom, LifeData lifeData, PictureBox picBox , DataGridView gridView, Graphics graphics, PfxModel pfx)
		{
			this.param = param;
			this.graphDataCreator.LifeData = lifeData;
			this.picBox = picBox;
			this.gridView = gridView;
			this.pfxModel = pfx;
			switch  (param.SelectedTabIndex)
			{
				case ViewTypeGraph.GT_RESULT:
				// Result and chamber views draw into the grid passed by the form, not into
				// gridResult.
				case ViewTypeGraph.GT_CHAMBER_MONITOR:
					DisposeGridDataList();
					gridDataList = GetGridData();
					this.UpDateView(this.gridView, this.pfxModel);
					break;
				case ViewTypeGraph.GT_CELL_MONITOR:
					DisposeGridDataList();
					gridDataList = GetGridData();
					this.UpDateView(this.gridCellMonitorVolt, this.gridCellMonitorTemp, this.pfxModel);
					
					break;
				case ViewTypeGraph.GT_CELL_MONITOR2:
					DisposeGridDataList();
					gridDataList = GetGridData();
					this.UpDateView(this.gridCellMonitor2Volt, this.gridCellMonitor2Temp, this.pfxModel);
					
					break;
				case ViewTypeGraph.GT_PROF_ONE_CYCLE:
				case ViewTypeGraph.GT_PROF_ALL:
				case ViewTypeGraph.GT_ALL:
				case ViewTypeGraph.GT_SEQ_ALL:
					CreateGraphCustomData(custom);
					graphDataList = GetGraphData(custom);
					this.UpDateView(picBox, graphics);
					
					// Each IKiValue is disposed once drawn and the lists are cleared, so no graph
					// data outlives this call.
					for(int i = 0 ; i < graphDataList.Count; i++)
					{
						for (int j = 0 ; j < graphDataList[i].Count; j++)
						{
							graphDataList[i][j].Dispose();
						}
						graphDataList[i].Clear();
					}
					graphDataList.Clear();
					graphDataList = null;
					break;
				default:
					return false;
			}
			return true;
		}

		public bool UpDateFromForm(FormSelectInfo param, GraphCustomData custom, LifeData lifeData, DataGridView gridView, DataGridView gridView2, PfxModel pfx)
		{
			this.param = param;
			this.graphDataCreator.LifeData = lifeData;
			this.pfxModel = pfx;
			switch  (param.SelectedTabIndex)
			{
				// Only the two cell monitor tabs are accepted; any other tab returns false without
				// a refresh, though param, LifeData and the model have already been replaced.
				case ViewTypeGraph.GT_CELL_MONITOR:

					this.gridCellMonitorVolt = gridView;
					this.gridCellMonitorTemp = gridView2;
					break;
				case ViewTypeGraph.GT_CELL_MONITOR2:

					this.gridCellMonitor2Volt = gridView;
					this.gridCellMonitor2Temp = gridView2;
					break;

				default:
					return false;
			}
			DisposeGridDataList();
			gridDataList = GetGridData();
			this.UpDateView(gridView, gridView2, this.pfxModel);
			return true;
		}

		/// <summary>
		/// Draws the graph for selectedTab rather than for the tab stored in param; only the four
		/// graph tabs give GetGraphData a list, and other values yield null.
		/// </summary>
		public bool UpDateFromForm(FormSelectInfo param, GraphCustomData custom, LifeData lifeData, PictureBox picBox , DataGridView gridView, Graphics graphics, ViewTypeGraph selectedTab)
		{
			this.param = param;
			this.graphDataCreator.LifeData = lifeData;
			this.picBox = picBox;
			this.gridView = gridView;
			CreateGraphCustomData(custom);
			this.graphDataList = GetGraphData(selectedTab, custom);
			this.UpDateView(picBox, graphics);
			for(int i = 0 ; i < graphDataList.Count; i++)
			{
				for (int j = 0 ; j < graphDataList[i].Count; j++)
				{
					graphDataList[i][j].Dispose();
				}
				graphDataList[i].Clear();
			}
			graphDataList.Clear();
			graphDataList = null;
			return true;
		}

		public void CreateGraphCustomData(GraphCustomData custom)
		{
			// Cleared first, so a null custom leaves no per-column entries while the earlier
			// colours and spacing stay.
			graphCustomData.CustomDataList.Clear();
			if (custom == null) return;

			List<SelectedColumn> columnList = param.SelectedGraphColumnList;

			graphCustomData.AxisColor = custom.AxisColor;
			graphCustomData.GraphBackColor = custom.GraphBackColor;
			graphCustomData.FrameColor = custom.FrameColor;
			graphCustomData.GridSpaceXLine = custom.GridSpaceXLine;
			graphCustomData.GridSpaceYLine = custom.GridSpaceYLine;
			graphCustomData.ExtendMode = custom.ExtendMode;
			graphCustomData.ExtendRate = custom.ExtendRate;
			graphCustomData.ScrollTimeSpan = custom.ScrollTimeSpan;
			
			foreach(SelectedColumn column in columnList)
			{
				// Entries are picked by each selected column's enum value, in selection order,
				// e.g. columns with values 3 and 0 add custom entries 3 then 0; a value past the
				// end of the custom list throws.
				graphCustomData.CustomDataList.Add(custom.CustomDataList[(int)column]);
			}
		}

		protected List<List<IKiValue>> GetGridData()
		{
			List<List<IKiValue>> graphDataList = null;
			List<IKiValue> rResult = null;
			
			switch  (param.SelectedTabIndex)
			{
				case ViewTypeGraph.GT_RESULT:
					graphDataList = new List<List<IKiValue>>();
					// The result tab wraps the single result list in a new outer list, which stays
					// empty if GetResult returns null.
					rResult = graphDataCreator.GetResult(param);
					break;
				case ViewTypeGraph.GT_CELL_MONITOR:
					graphDataList = graphDataCreator.GetCellMonitor(param);
					break;
				case ViewTypeGraph.GT_CELL_MONITOR2:
					graphDataList = graphDataCreator.GetCellMonitor2(param);
					break;
				case ViewTypeGraph.GT_CHAMBER_MONITOR:
					try
					{
						// A failing chamber query is swallowed and leaves the list null.
						graphDataList = graphDataCreator.GetChamberMonitor(param);
					}
					catch
					{

					}
					break;
				// Tabs without grid data return null.
				default:
					break;
			}
			if (rResult != null)
			{
				graphDataList.Add(rResult);
			}
			return graphDataList;
		}

		/// <summary>
		/// Differs from GetGridData only in taking the result tab's data from GetResultTimer.
		/// </summary>
		protected List<List<IKiValue>> GetGridDataTimer()
		{
			List<List<IKiValue>> graphDataList = null;
			List<IKiValue> rResult = null;
			
			switch  (param.SelectedTabIndex)
			{
				case ViewTypeGraph.GT_RESULT:
					graphDataList = new List<List<IKiValue>>();
					rResult = graphDataCreator.GetResultTimer(param);

					break;
				case ViewTypeGraph.GT_CELL_MONITOR:
					graphDataList = graphDataCreator.GetCellMonitor(param);
					break;
				case ViewTypeGraph.GT_CELL_MONITOR2:
					graphDataList = graphDataCreator.GetCellMonitor2(param);
					break;
				case ViewTypeGraph.GT_CHAMBER_MONITOR:
					try
					{
						graphDataList = graphDataCreator.GetChamberMonitor(param);
					}
					catch
					{

					}
					break;
				default:
					break;
			}
			if (rResult != null)
			{
				graphDataList.Add(rResult);
			}
			return graphDataList;
		}

		protected List<List<IKiValue>> GetGraphData(ViewTypeGraph selectedTab, GraphCustomData custom)
		{
			List<List<IKiValue>> graphDataList = null;

			switch  (selectedTab)
			{
				// Only the one-cycle profile graph passes the custom settings and _RollMode; the
				// other views take just the selected columns.
				case ViewTypeGraph.GT_PROF_ONE_CYCLE:
					graphDataList = graphDataCreator.GetSumnailProf(
						this.param.SelectedGraphColumnList, 
						custom,
						this._RollMode);
					break;
				case ViewTypeGraph.GT_PROF_ALL:
					graphDataList = graphDataCreator.GetSumnailProfAll(
						this.param.SelectedGraphColumnList);
					break;
				case ViewTypeGraph.GT_SEQ_ALL:
					graphDataList = graphDataCreator.GetSumnailSeqAll(
						this.param.SelectedGraphColumnList);
					break;
				case ViewTypeGraph.GT_ALL:
					graphDataList = graphDataCreator.GetSumnailAll(
						this.param.SelectedGraphColumnList);
					break;
				// Non-graph tabs return null.
				default:
					break;
			}
			return graphDataList;
		}

	}
}
