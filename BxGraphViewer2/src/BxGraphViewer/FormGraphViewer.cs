/*
 * Backs the main graph viewer window: it declares the window's controls and the helpers that keep
 * the sequence tree, the comment list and the result, condition, cell-monitor and high-speed grids
 * in step with the current result number. Clicking a leaf of the sequence tree sets the
 * controller's CurrentNo and sends PreCountNo and then PostCountNo to the observers. On
 * PostCountNo, UpDateCellData and UpDateHiSpeed fetch the current result file from _gcc and bind
 * it into gridCell and gridHSMON. Those two grids have automatic columns turned off, so
 * Init_gridCell and Init_gridHSMON must build their columns before any binding. The comment
 * handlers change GraphComent items in bsComment and then call ReDrawComment so the graph matches
 * the grid.
 */
namespace BxGraphViewer
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
	using MelmeVo;
	using ResultModel;
	using BxGraphViewer.IVChar;
	using BxGraphViewer.Life;

	public partial class FormGraphViewer : System.Windows.Forms.Form, IGVObserver
	{
		/// <summary>
		/// Container for components that need disposal; Dispose releases it only when called with
		/// disposing true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
		private System.Windows.Forms.ToolStripMenuItem menuFileClose;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuFileSaveText;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem menuFilePrint;
		private System.Windows.Forms.ToolStripMenuItem menuFilePrintSetup;
		private System.Windows.Forms.ToolStripMenuItem menuFilePrintPreview;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem menuFileResentFile;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem menuFileExit;
		private System.Windows.Forms.ToolStripMenuItem menuEdit;
		private System.Windows.Forms.ToolStripMenuItem menuEditGraphCopy;
		private System.Windows.Forms.ToolStripMenuItem menuView;
		private System.Windows.Forms.ToolStripMenuItem menuData;
		private System.Windows.Forms.ToolStripMenuItem menuDataAnalyze;
		private System.Windows.Forms.ToolStripMenuItem menuTool;
		private System.Windows.Forms.ToolStripMenuItem menuToolOption;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.SplitContainer spAll;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.ImageList imageList1;
		private UiAll uiAll;
		private UiProfile uiProfile;
		private Ui2Profile ui2Profile;
		private System.Windows.Forms.TabControl tabProfilePain;
		private System.Windows.Forms.TabPage tabProfile;
		private System.Windows.Forms.TabPage tab2Profile;
		private System.Windows.Forms.TabControl tabTextPain;
		private System.Windows.Forms.TabPage tabInformation;
		private System.Windows.Forms.TabPage tabCondition;
		private System.Windows.Forms.TreeView treeSeq;
		private System.Windows.Forms.TabPage tabLife;
		private System.Windows.Forms.TabPage tabVI;
		private System.Windows.Forms.DataGridView gridInfo;
		private System.Windows.Forms.TabPage tabData;
		private System.Windows.Forms.TabPage tabResult;
		private System.Windows.Forms.TabPage tabCellMon;
		private System.Windows.Forms.TabPage tabOverLap;
		private System.Windows.Forms.TabPage tabComment;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripProgressBar tsProgress;
		private System.Windows.Forms.DataGridView gridCondition;
		private System.Windows.Forms.DataGridView gridData;
		private System.Windows.Forms.DataGridView gridResult;
		private System.Windows.Forms.DataGridView gridCell;
		private System.Windows.Forms.DataGridView GridOverLap;
		private BxGraphViewer.Life.UiLife2 uiLife;
		private BxGraphViewer.Life.UiEfficient2 uiEfficient;
		private System.Windows.Forms.DataGridView gridComment;
		private BxGraphViewer.IVChar.UiIV2 uiVI;
		/// <summary>
		/// Holds GraphComent items whose order matches gridComment's rows; the delete handler
		/// depends on that match when it turns a grid row index into a list index.
		/// </summary>
		private System.Windows.Forms.BindingSource bsComment;
		private System.Windows.Forms.ToolStripMenuItem fullScreenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem efficientToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem overLapToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private ResultModel.LifeData lifeData;
		private System.Windows.Forms.TabPage tabEfficient;
		private System.Windows.Forms.DataGridViewTextBoxColumn waveNameDataGridViewTextBoxColumn;
		/// <summary>
		/// Public so code outside this form can reach the overlap and result lists directly.
		/// </summary>
		public System.Windows.Forms.BindingSource bsOverLap;
		public System.Windows.Forms.BindingSource bsB3kResult;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.DataGridViewTextBoxColumn xAxisDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn y1AxisDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn y2AxisDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn y3AxisDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn y4AxisDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsLife;
        private System.Windows.Forms.DataGridView dataGridLife;
        /// <summary>
        /// Public binding source for the condition grid; TextConditionSetData fills it from the
        /// current result file.
        /// </summary>
        public System.Windows.Forms.BindingSource bsCondition;
		private ProfilePainSelectTab _ProfilePainSelectTab;
		/// <summary>
		/// Supplies the current result file to UpDateCellData and UpDateHiSpeed;
		/// TextConditionSetData reads from Program.GraphViewerGraphController.GraphContorolCenter
		/// instead.
		/// </summary>
		private WaveDispAreaController _gcc;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.DataGridView gridHSMON;
		private System.Windows.Forms.ToolStripStatusLabel tslMemory;
		private System.Windows.Forms.ColorDialog colorOverDialog;
		private System.Windows.Forms.ToolStripMenuItem menuProfilePainCustom;
        private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ContextMenuStrip cmGridData;
		private System.Windows.Forms.ToolStripMenuItem jumpAToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem jumpToolStripMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cmdPTSet;
		private System.Windows.Forms.Button cmdCHEfficient;
		private System.Windows.Forms.Button cmdOver;
		private System.Windows.Forms.Button cmdFullScreen;
		private System.Windows.Forms.Button cmdZoomOut;
		private System.Windows.Forms.Button cmdZoomIn;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button cmdLife;
		private System.Windows.Forms.ContextMenuStrip cmProfile;
		private System.Windows.Forms.ToolStripMenuItem snapShotToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
		private string _sLifeFileName;
		private FormOverallPainCustom fmOverall;
		private System.Windows.Forms.ToolStripMenuItem menuSnapShot;
		private FormOverLap fmOverLap;
		private FormXAxis fmXAxis;
		private FormYAxis fmYAxis;
		private FormEfficient fmEff;
		private FormPrintSetting fmPrt;
		private PrintDocumentForBPC3000 printDocument;
		private FormLifeOverLap fmLife;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.ComponentModel.BackgroundWorker bgWorkerOverLap;
		private System.Windows.Forms.ToolStripMenuItem menuEditGraphPaste;
		private System.Windows.Forms.ToolStripMenuItem menuAllPain;
		private System.DirectoryServices.DirectorySearcher directorySearcher1;
		private System.Windows.Forms.ToolStripMenuItem tsmOverLapSave;
		private System.Windows.Forms.ToolStripMenuItem tsmCustomizeSave;
		private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsmOverLapLoad;
		private System.Windows.Forms.ToolStripMenuItem stmCustomizeLoad;
		private System.Windows.Forms.DataGridViewTextBoxColumn Prop;
		private System.Windows.Forms.DataGridViewTextBoxColumn Value;
		private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem commentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem profileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem overLapToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem efficientToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem1;
		private System.Windows.Forms.ContextMenuStrip cmOver;
		private System.Windows.Forms.ToolStripMenuItem checkAllWaveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unCheckAllWaveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkAllNoteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unCHeckAllNoteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmComment;
		private System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unCheckAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem1;
		
		private FormGraphViewer.JumpAB jump;
		private string[] command;
		private System.Windows.Forms.ToolStripMenuItem currsorMemClrToolStripMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn captionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Enable;
		private System.Windows.Forms.DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn yDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem camAToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem comeBToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ImageList imgCheck;
		/// <summary>
		/// Starts false, so normal entries are not hidden until something sets it.
		/// </summary>
		private bool _HiddenNormal=false;
		private int m_TabNo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem hideNormalToolStripMenuItem;
		private System.Collections.Generic.List<SelectedColumn>[] backupSelectedGraphColumnList;
		private XAxisMediator m_XAxisMediator;
		private System.Windows.Forms.ContextMenuStrip cmCell;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmHsMon;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem;
		private System.Windows.Forms.DataGridViewCheckBoxColumn enableWaveDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn enableNoteDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn WaveName1;
		private System.Windows.Forms.DataGridViewImageColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn WaveName2;
		private System.Windows.Forms.DataGridViewImageColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn WaveName3;
		private System.Windows.Forms.DataGridViewImageColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn WaveName4;
		private System.Windows.Forms.DataGridViewImageColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn category1DataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Category2;
		private System.Windows.Forms.DataGridViewTextBoxColumn finishedByDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn openVoltageDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn OpenTemperature;
		private System.Windows.Forms.DataGridViewTextBoxColumn startingVoltageDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn StartSOC;
		private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn CellCutVoltage;
		private System.Windows.Forms.DataGridViewTextBoxColumn CellCutTemperature;
		private System.Windows.Forms.DataGridViewTextBoxColumn CellUnbalance;
		private System.Windows.Forms.DataGridViewTextBoxColumn cutVoltageDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cutCurrentDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cutTemperatureDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn EndSOC;
		private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn RestFinishedBy;
		private System.Windows.Forms.DataGridViewTextBoxColumn RestElapsedTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn RestTemperature;
		private System.Windows.Forms.DataGridViewTextBoxColumn maxVoltageDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn MinVoltage;
		private System.Windows.Forms.DataGridViewTextBoxColumn ChgMaxPower;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisMaxPower;
		private System.Windows.Forms.DataGridViewTextBoxColumn maxTemperatureDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn capacityDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn powerDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn elapsedTimeDataGridViewTextBoxColumn1;
		private ResultModel.B3kResultFile b3kfTextData;
		private float ACurrTextData;
		private float BCurrTextData;
		private int acurrBack;
		private int bcurrBack;


		#region フォーム用実装
		private void CloseTree()
		{
			// Leaves the tree with no root, and SetCurrentTreeBackColor reads Nodes[0], so no
			// highlight refresh may run until InitTree has rebuilt the tree.
			this.treeSeq.Nodes.Clear();
		}
		/// <summary>
		/// Rebuilds the tree from the life data and always highlights the node tagged 0, not the
		/// controller's current number; it returns whatever count MakeTreeNode reports.
		/// </summary>
		private int InitTree( LifeData life )
		{
			this.treeSeq.Nodes.Clear();

			// MakeTreeNode must add at least one root node, because the highlight call on the next
			// line indexes Nodes[0] straight away.
			int nodes = life.MakeTreeNode( this.treeSeq );
			SetCurrentTreeBackColor( 0 );
			return nodes;
		}
		/// <summary>
		/// Only leaf nodes react to a click; a click on a node that has children does nothing, so
		/// group nodes never change the current number.
		/// </summary>
		private void treeSeq_NodeMouseClickTP(object sender, TreeNodeMouseClickEventArgs e)
		{
			TreeNode tn;
			tn = e.Node;
			if(tn.Nodes.Count == 0)
			{
				// Each leaf Tag must hold a boxed int, or this cast throws. CurrentNo is set
				// before either notification, so observers that read it during PreCountNo already
				// see the new number.
				Program.GraphViewerGraphController.GraphContorolCenter.CurrentNo = ( int )( tn.Tag );
				// PreCountNo goes out first and PostCountNo second; the cell-monitor and
				// high-speed grids refresh only on PostCountNo, so putting it first would make
				// them show the previous result.
				Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PreCountNo, GVElement.TreePain, (int)tn.Tag));
				Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PostCountNo, GVElement.TreePain, (int)(tn.Tag)));
			}
		}
		/// <summary>
		/// Overload that highlights the controller's current number, for callers that don't hold
		/// one.
		/// </summary>
		private void SetCurrentTreeBackColor()
		{
			this.SetCurrentTreeBackColor( Program.GraphViewerGraphController.GraphContorolCenter.CurrentNo );
		}
		/// <summary>
		/// Walks exactly three levels under the first root and recolours only the nodes at the
		/// third level; nodes at shallower depths keep their colour. For cnode 5, the third-level
		/// node tagged 5 turns red and every other third-level node turns white. If no tag matches,
		/// all of them turn white. Every third-level Tag must be an int.
		/// </summary>
		private void SetCurrentTreeBackColor( int cnode )
		{
			TreeNode t0, t1, t2, t3;
			t0 = this.treeSeq.Nodes[0];
			for ( int i = 0; i < t0.Nodes.Count; i++ )
			{
				t1 = t0.Nodes[i];
				for ( int j = 0; j < t1.Nodes.Count; j++ )
				{
					t2 = t1.Nodes[j];						
					for ( int k = 0; k < t2.Nodes.Count; k++ )
					{
						t3 = t2.Nodes[k];						
						if ( (int)t3.Tag == cnode )
						{
							t3.BackColor = Color.Red;
						}
						else
						{
							t3.BackColor = Color.White;
						}
					}
				}
			}
		}

		/// <summary>
		/// Column 0 is the enable check column: clicking it flips the bound item's Enable. A click
		/// in any other column changes no data but still redraws the comments.
		/// </summary>
		private void GridComment_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if( e.ColumnIndex == 0) 
			{
				// The grid row index is used directly as the list index, which only holds while
				// the grid shows bsComment in its own order.
				GraphComent	gc =(GraphComent)bsComment[e.RowIndex];
				gc.Enable = ! gc.Enable;
			}
			ReDrawComment();
		}
		/// <summary>
		/// Adding is handed to the profile view, which owns comment creation.
		/// </summary>
		private void addToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			uiProfile.tsAddComment_Click( sender, e );
		}

		/// <summary>
		/// Sets Enable on every item, then ResetBindings(false) makes the grid reread the values,
		/// because changing item properties in place raises no list-change event here. The false
		/// argument says the item schema did not change.
		/// </summary>
		private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			for( int i=0; i<bsComment.Count; i++)
			{
				GraphComent	gc =(GraphComent)bsComment[i];
				gc.Enable = true;
			}
			bsComment.ResetBindings(false);
			ReDrawComment();
		}

		private void unCheckAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			for( int i=0; i<bsComment.Count; i++)
			{
				GraphComent	gc =(GraphComent)bsComment[i];
				gc.Enable = false;
			}
			bsComment.ResetBindings(false);
			ReDrawComment();
		}

		/// <summary>
		/// Deletes only the first selected row: the loop stops after one removal, so any other
		/// selected rows stay. If no row is selected nothing is removed, yet the grid still rebinds
		/// and the graph still redraws.
		/// </summary>
		private void deleteToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			for(int i=0; i<gridComment.RowCount; i++)
			{
				if ( gridComment.Rows[i].Selected ) 
				{
					// The grid row index i serves as the bsComment index, which assumes rows and
					// list items line up one to one.
					this.bsComment.RemoveAt(i);
					break;
				}
			}
			bsComment.ResetBindings(false);
			ReDrawComment();
		}

		/// <summary>
		/// Delete-all is handed to the profile view, like adding.
		/// </summary>
		private void deleteAllToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			uiProfile.tsDellComment_Click( sender , e );
		}
		/// <summary>
		/// Collects the result grid's header texts, skipping columns 5 and 13. With 16 columns this
		/// gives 14 headers. GetResultData skips the same two columns, so headers and values line
		/// up by index.
		/// </summary>
		public System.Collections.Generic.List<string> GetResultHead()
		{
			System.Collections.Generic.List<string> HeadList= new System.Collections.Generic.List<string>();
			for( int i = 0; i < this.gridResult.ColumnCount; i++ )
			{
				switch ( i )
				{
					case 5:
					case 13:
						continue;
				}
				HeadList.Add( gridResult.Columns[i].HeaderText );
			}

			return HeadList;
		}
		/// <summary>
		/// Returns null when the result grid has no rows; otherwise it returns row no as strings,
		/// with columns 5 and 13 left out to match GetResultHead. The caller must keep no inside
		/// the row range, because no bound check is made.
		/// </summary>
		public System.Collections.Generic.List<string> GetResultData( int no )
		{
			System.Collections.Generic.List<string> Data =new System.Collections.Generic.List<string>();
			if ( gridResult.RowCount == 0 )
			{
				return null ;
			}
			for( int i = 0; i < this.gridResult.ColumnCount; i++ )
			{
				switch ( i )
				{
					case 5:
					case 13:
						continue;
				}
				// A direct cast, so each cell must hold a string or null; a null cell yields a
				// null entry in the list.
				Data.Add( (string)gridResult.Rows[no].Cells[i].Value );
			}

			return Data;
		}
		#endregion

		/// <summary>
		/// Builds the cell-monitor grid's columns by hand. With AutoGenerateColumns off, only these
		/// columns appear and each DataPropertyName must match a property on the bound items. The
		/// layout is elapsed time, maximum voltage, minimum voltage, 12 voltages, maximum
		/// temperature, minimum temperature and 12 temperatures, which is 29 columns.
		/// </summary>
		private void Init_gridCell()
		{
			gridCell.AutoGenerateColumns = false;
			DataGridViewTextBoxColumn ColsCell = new DataGridViewTextBoxColumn();
			ColsCell.DataPropertyName = "sElapsedTime";
			ColsCell.Name  = "sElapsedTime";
			ColsCell.HeaderText = msgtxt.HC_ELAPSEDTIME + "[h:min:s]";
			this.gridCell.Columns.Add(ColsCell);

			ColsCell = new DataGridViewTextBoxColumn();
			ColsCell.DataPropertyName = "sOpMaxVolt";
			ColsCell.Name  = "sOpMaxVolt";
			ColsCell.HeaderText = msgtxt.HC_MAX_VOLT + "[V]";
			this.gridCell.Columns.Add(ColsCell);

			ColsCell = new DataGridViewTextBoxColumn();
			ColsCell.DataPropertyName = "sOpMinVolt";
			ColsCell.Name  = "sOpMinVolt";
			ColsCell.HeaderText = msgtxt.HC_MIN_VOLT + "[V]";
			this.gridCell.Columns.Add(ColsCell);
			// Property names count from 0 but headers count from 1, so property OpVolt0 is shown
			// with header number 1 and OpVolt11 with header number 12.
			for( int i=0;i<12;i++)
			{
				ColsCell = new DataGridViewTextBoxColumn();
				ColsCell.DataPropertyName = "OpVolt" +i.ToString();
				ColsCell.Name  = "OpVolt" +i.ToString();
				ColsCell.HeaderText = msgtxt.HC_VOLT +(i+1).ToString() +"[V]";
				this.gridCell.Columns.Add(ColsCell);
			}
			ColsCell = new DataGridViewTextBoxColumn();
			ColsCell.DataPropertyName = "sOpMaxTemp";
			ColsCell.Name  = "sOpMaxTemp";
			ColsCell.HeaderText = msgtxt.HC_MAX_TEMP + "[℃]";
			this.gridCell.Columns.Add(ColsCell);

			ColsCell = new DataGridViewTextBoxColumn();
			ColsCell.DataPropertyName = "sOpMinTemp";
			ColsCell.Name  = "sOpMinTemp";
			ColsCell.HeaderText = msgtxt.HC_MIN_TEMP + "[℃]";
			this.gridCell.Columns.Add(ColsCell);
			// Same zero-based property and one-based header pattern as the voltage loop, here for
			// OpTemp0 to OpTemp11.
			for( int i=0;i<12;i++)
			{
				ColsCell = new DataGridViewTextBoxColumn();
				ColsCell.DataPropertyName = "OpTemp" +i.ToString();
				ColsCell.Name  = "OpTemp" +i.ToString();
				ColsCell.HeaderText = msgtxt.HC_TEMP +(i+1).ToString() +"[℃]";
				this.gridCell.Columns.Add(ColsCell);
			}
		}

		/// <summary>
		/// Builds the three high-speed monitor columns by hand: elapsed time, voltage and current.
		/// Automatic generation is off, so properties without a column here stay hidden.
		/// </summary>
		private void Init_gridHSMON()
		{
			gridHSMON.AutoGenerateColumns = false;
			DataGridViewTextBoxColumn ColsCell = new DataGridViewTextBoxColumn();
			ColsCell.DataPropertyName = "sElapsedTime";
			ColsCell.Name  = "sElapsedTime";
			ColsCell.HeaderText = msgtxt.HC_ELAPSEDTIME + "[h:min:s]";
			this.gridHSMON.Columns.Add(ColsCell);

			ColsCell = new DataGridViewTextBoxColumn();
			ColsCell.DataPropertyName = "sVoltage";
			ColsCell.Name  = "sVoltage";
			ColsCell.HeaderText = msgtxt.HC_VOLT + "[V]";
			this.gridHSMON.Columns.Add(ColsCell);

			ColsCell = new DataGridViewTextBoxColumn();
			ColsCell.DataPropertyName = "sCurrent";
			ColsCell.Name  = "sCurrent";
			ColsCell.HeaderText = msgtxt.HC_CURR + "[A]";
			this.gridHSMON.Columns.Add(ColsCell);
		}

		/// <summary>
		/// Acts only on PostCountNo; any other event code returns true without touching the grid.
		/// It returns false only when a PostCountNo arrives and _gcc has no result file, in which
		/// case the grid keeps its old rows.
		/// </summary>
		public bool UpDateCellData( GraphEvent ev )
		{
			if ( ev.EventCode == GVEventCode.PostCountNo )
			{
				B3kResultFile file = this._gcc.GetResultData();
				if ( file == null )
				{
					return false ;
				}
				file.SetBindinSourceOptionBaod( gridCell );
			}
			return true ;
		}
		/// <summary>
		/// Same contract as UpDateCellData, but it binds the high-speed monitor data into
		/// gridHSMON.
		/// </summary>
		public bool UpDateHiSpeed( GraphEvent ev )
		{
			if ( ev.EventCode == GVEventCode.PostCountNo )
			{
				B3kResultFile file = this._gcc.GetResultData();
				if ( file == null )
				{
					return false ;
				}
				file.SetBindinSourceHSMon( gridHSMON );
			}
			return true ;
		}

		private void copyToolStripMenuItemCell_Click(object sender, EventArgs e)
		{
			// The clipboard is cleared first, so when no cells are selected and
			// GetClipboardContent returns null, the clipboard ends up empty rather than holding
			// stale data.
			Clipboard.Clear();
			DataObject content = gridCell.GetClipboardContent();
			if ( content != null )
			{
				Clipboard.SetDataObject( content );
			}
		}

		private void copyToolStripMenuItemHsMon_Click(object sender, EventArgs e)
		{
			// Same clear-then-copy order as the cell grid copy, for the high-speed grid.
			Clipboard.Clear();
			DataObject content = gridHSMON.GetClipboardContent();
			if ( content != null )
			{
				Clipboard.SetDataObject( content );
			}
		}

		/// <summary>
		/// Giving selected cells the same white-on-black colours as normal cells hides the
		/// selection highlight. Turning off sorting keeps the rows in bound order. The resize call
		/// at the end sets the column widths and the per-row colours.
		/// </summary>
		private void init_TextCondition()
		{
			for( int i=0; i<gridCondition.ColumnCount;i++)
			{
				this.gridCondition.Columns[i].DefaultCellStyle.BackColor=Color.White;		
				this.gridCondition.Columns[i].DefaultCellStyle.ForeColor=Color.Black;
				this.gridCondition.Columns[i].DefaultCellStyle.SelectionBackColor=Color.White;	
				this.gridCondition.Columns[i].DefaultCellStyle.SelectionForeColor=Color.Black;
				this.gridCondition.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			resize_gridCondition();
		}

		/// <summary>
		/// Column 0 is fixed at 200 pixels and column 1 gets the rest of the width minus 20. For a
		/// 600-pixel grid, w is 580 and column 1 is 380. The grid needs at least two columns.
		/// </summary>
		public void resize_gridCondition()
		{
			int w=gridCondition.Width-20;
			gridCondition.Columns[0].Width=200;
			gridCondition.Columns[1].Width=w-200;
			for (int i = 0; i < this.gridCondition.Rows.Count; ++i)
			{
				// The first cell of every row must be non-null and non-empty, or ToString or
				// Substring throws. A row whose text starts with "*" is shaded light cyan; every
				// other row is ivory.
				string f = this.gridCondition.Rows[i].Cells[0].Value.ToString().Substring(0,1);
				if ( f == "*" )
				{
					gridCondition.Rows[i].DefaultCellStyle.BackColor=Color.LightCyan;
				}
				else
				{
					gridCondition.Rows[i].DefaultCellStyle.BackColor=Color.Ivory;
				}
			}
		}

		/// <summary>
		/// The result file is used without a null check, so a result must be loaded before this is
		/// called. Row colours are set only in resize_gridCondition, so it is run again after
		/// binding to colour the new rows.
		/// </summary>
		public void TextConditionSetData()
		{
			B3kResultFile File = Program.GraphViewerGraphController.GraphContorolCenter.GetResultData();
			File.SetConditionBindinSource(this.bsCondition );
			this.resize_gridCondition();
		}

		/// <summary>
		/// Follows the standard dispose pattern: owned components are released only on an explicit
		/// dispose, and the base form is always given the call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
