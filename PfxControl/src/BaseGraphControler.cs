/*
 * Shared base for the graph and grid controllers: it holds a drawer, a grid viewer and a data
 * creator, along with the current form selection (param) and the custom graph settings. Subclasses
 * fill graphDataList or gridDataList and call an UpDateView overload to render that data into a
 * PictureBox's Graphics or a DataGridView. GetGraphData picks the data source from the selected
 * graph tab. SaveImage renders the same kind of data into a fixed-size bitmap and writes it in the
 * format chosen in the dialog. Param must be set before any drawing or saving, because both read
 * it without a null check.
 */
using MelmeVo;
using ConditionModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ResultModel;

namespace PfxControl
{
	/// <summary>
	/// Base of Control Class
	/// </summary>
	public abstract class BaseGraphControler
	{
		protected GraphDrawer			graphDrawer;
		protected GridViewer			gridViewer;
		protected GraphDataCreator		graphDataCreator;

		protected List<List<IKiValue>>	graphDataList;
		protected List<List<IKiValue>>	gridDataList;
		protected FormSelectInfo		param;
		protected GraphCustomData       graphCustomData;

		protected ControlCenter			controlCenter;

		/// <summary>
		/// Snapshots are always rendered at 640x400, whatever size the on-screen picture box has.
		/// </summary>
		private readonly Size			SNAPSHOT_SIZE = new Size(640, 400);

		/// <summary>
		/// Static, so setting AxisColor on any controller changes the axis colour for every
		/// controller instance.
		/// </summary>
		protected static Color _AxisColor;

		protected bool					_RollMode = false;
		
		/// <summary>
		/// Pause flag exposed through KeepUpDate; subclasses such as TestExecCondControler.UpDate
		/// skip refreshing while it is false.
		/// </summary>
		private	bool					keepUpDate = true;


		/// <summary>
		/// initialize
		/// </summary>
		public BaseGraphControler()
		{
			this.graphDataCreator		= new GraphDataCreator();
			this.graphDataList			= new List<List<IKiValue>>();
			this.gridDataList			= new List<List<IKiValue>>();
            this.graphCustomData        = new GraphCustomData();
			this.graphDrawer			=new GraphDrawer();
			this.gridViewer				= new GridViewer();
		}

		/// <summary>
		///  Save image
		/// </summary>
		public void SaveImage(SaveFileDialog sfd)
		{
			List<List<IKiValue>>	snapShotDataList;
			Bitmap					bmp;
			Graphics				graphics;
			SaveFormat				saveFormat;

			bmp				= new Bitmap(SNAPSHOT_SIZE.Width, SNAPSHOT_SIZE.Height);
			graphics		= Graphics.FromImage(bmp);
			// Fetches a fresh data set rather than reusing graphDataList, so the data shown on
			// screen is left untouched; this set is cleared at the end.
			snapShotDataList = GetGraphData(this.graphCustomData);

			this.graphDrawer.DrawGraph(this.param, this.graphCustomData, snapShotDataList, SNAPSHOT_SIZE, graphics, _AxisColor);
			// The dialog's FilterIndex is cast straight to SaveFormat; an index that matches none
			// of the three cases writes no file, but the bitmap is still disposed.
			saveFormat = (SaveFormat)sfd.FilterIndex;

			switch(saveFormat)
			{
				case SaveFormat.JPG:
					bmp.Save(sfd.FileName, ImageFormat.Jpeg);
					break;
				case SaveFormat.BMP:
					bmp.Save(sfd.FileName, ImageFormat.Bmp);
					break;
				case SaveFormat.PNG:
					bmp.Save(sfd.FileName, ImageFormat.Png);
					break;
			}
			bmp.Dispose();
			graphics.Dispose();
			// Only the lists are emptied here; unlike DisposeGraphDataList, the IKiValue items are
			// not disposed.
			foreach (List<IKiValue> valList in snapShotDataList)
			{
				valList.Clear();
			}
			snapShotDataList.Clear();
			snapShotDataList = null;
		}		

		/// <summary>
		/// dispose graphDataList
		/// </summary>
		public void DisposeGraphDataList()
		{
			// Each value is disposed before its list is cleared, so nothing else may keep using
			// items taken from graphDataList after this call.
			foreach (List<IKiValue> graphData in this.graphDataList)
			{
				foreach (IKiValue value in graphData)
				{
					value.Dispose();			
				}
				graphData.Clear();
			}
			this.graphDataList.Clear();
		}

		/// <summary>
		/// dispose gridDataList
		/// </summary>
		protected void DisposeGridDataList()
		{
			// Needed because subclasses replace gridDataList with results from their grid getters,
			// which return null for tabs that have no grid data.
			if (this.gridDataList == null)
			{
				return;
			}

			foreach (List<IKiValue> graphData in this.gridDataList)
			{
				foreach (IKiValue value in graphData)
				{
					value.Dispose();			
				}
				graphData.Clear();
			}
			this.gridDataList.Clear();
		}
		


		/// <summary>
		/// return GraphData
		/// </summary>
		protected List<List<IKiValue>> GetGraphData(GraphCustomData custom)
		{
			List<List<IKiValue>>	data = null;

			// Only the one-cycle profile tab passes the custom settings and roll mode to the
			// creator; any tab not listed leaves data null.
			switch (this.param.SelectedTabIndex)
			{
				case ViewTypeGraph.GT_PROF_ONE_CYCLE:
					data = this.graphDataCreator.GetSumnailProf(this.param.SelectedGraphColumnList, custom, _RollMode);
					break;
				case ViewTypeGraph.GT_PROF_ALL:
					data = this.graphDataCreator.GetSumnailProfAll(this.param.SelectedGraphColumnList);
					break;
				case ViewTypeGraph.GT_SEQ_ALL:
					data = this.graphDataCreator.GetSumnailSeqAll(this.param.SelectedGraphColumnList);
					break;
				case ViewTypeGraph.GT_ALL:
					data = this.graphDataCreator.GetSumnailAll(this.param.SelectedGraphColumnList);
					break;
			}

			return data;
		}

		/// <summary>
		/// update view
		/// </summary>
		protected void UpDateView(PictureBox picBox, Graphics graphics)
		{
			// The first custom entry's range mode is set before every draw: scroll only for the
			// one-cycle profile tab with RollMode on, otherwise auto. CustomDataList must
			// therefore hold at least one entry.
			if(this.param.SelectedTabIndex == ViewTypeGraph.GT_PROF_ONE_CYCLE && RollMode)
			{
				this.graphCustomData.CustomDataList[0].IsAutoRange = RangeMode.RM_SCROLL;
			}
			else
			{
				this.graphCustomData.CustomDataList[0].IsAutoRange = RangeMode.RM_AUTO;
			}
			this.graphDrawer.DrawGraph(this.param, this.graphCustomData, this.graphDataList, picBox.Size, graphics, _AxisColor);						
		}

		/// <summary>
		/// update view
		/// </summary>
		protected void UpDateView(DataGridView gridView, PfxModel pfx)
		{
			this.gridViewer.UpDateItem(param, this.gridDataList, gridView, pfx);			
		}

		/// <summary>
		/// update view
		/// </summary>
		protected void UpDateView(DataGridView gridView, DataGridView gridView2, PfxModel pfx)
		{
			this.gridViewer.UpDateItem(param, this.gridDataList, gridView, gridView2, pfx);			
		}

		/// <summary>
		/// update CondView
		/// </summary>
		protected void UpDateCondView(DataGridView gridView)
		{
			this.gridViewer.UpDateCondItem(param, this.gridDataList, gridView);			
		}

		/// <summary>
		/// update view
		/// </summary>
		protected void UpDateView(List<List<List<IKiValue>>> dataList, PictureBox picBox, Graphics graphics)
		{			
			// Draws several data sets stacked together; each element of dataList is itself a list
			// of series.
			this.graphDrawer.DrawPileGraph(this.param, this.graphCustomData, dataList, picBox.Size, graphics, _AxisColor);
		}

		/// <summary>
		/// Param
		/// </summary>
		public FormSelectInfo Param
		{
			get	{	return this.param;	}
			set	{	this.param = value;	}	 
		}

		/// <summary>
		/// GraphDataCreator
		/// </summary>
		public GraphDataCreator GraphDataCreator
		{
			get	{	return this.graphDataCreator;		}
			set	{	this.graphDataCreator = value;		}	 
		}

		/// <summary>
		/// KeepUpDate
		/// </summary>
		public bool KeepUpDate
		{
			get	{	return this.keepUpDate;	}
			set	{	this.keepUpDate = value;	}	 
		}

        /// <summary>
        /// Get graph custom data
        /// </summary>
        public GraphCustomData GraphCustomData
        {
            get { return this.graphCustomData; }
        }

		/// <summary>
		/// Axis color
		/// </summary>
		public Color AxisColor
		{
			get	{	return _AxisColor;		}
			set	{	_AxisColor = value;		}	 
		}

		/// <summary>
		/// Roll Mode
		/// </summary>
		public bool RollMode
		{
			get	{	return _RollMode;		}
			set	{	_RollMode = value;		}	 
		}

	}
}
