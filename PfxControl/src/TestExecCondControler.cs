using MelmeVo;
using ConditionModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ResultModel;


namespace PfxControl
{
	/// <summary>
	/// Observer Pattern. Select Result Information 
	/// </summary>
	public class TestExecCondControler : BaseGraphControler, IObserver
	{

		private readonly ApplicationType	appType;		
		private PictureBox					picBox;
		private DataGridView				gridView;		
		private DataGridView				gridGene;
		private DataGridView				gridCondition;
		private DataGridView				gridSsequence;
		private TreeView					treeSequence;

		/// <summary>
		/// Advanced once per timer tick while the model is running; selects which arrow pattern is
		/// shown in front of the running profile.
		/// </summary>
		private int							treeTimeCount;

		/// <summary>
		/// The now* fields hold the position read on the current tick; the pretree* fields hold the
		/// position recorded at the last rebuild or tick and locate the node to restore.
		/// </summary>
		private uint						nowtreeSeqNo ;
		private uint						nowtreeProfileNo ;
		private uint						nowtreeRepeatNo ;
		private uint						pretreeSeqNo ;
		private uint						pretreeProfileNo ;
		private uint						pretreeRepeatNo ;
		private int							pretreeCh;


		/// <summary>
		/// Constructor
		/// </summary>
		public TestExecCondControler()
		{
		}

		/// <summary>
		/// Initialize part of test conditions
		/// </summary>
		/// <param name="param">Form data</param>
		/// <param name="custom">Graph Cutom Data</param>
		/// <param name="lifeData">Life Data</param>
		/// <param name="controlCenter">PFXCenter</param>
		/// <param name="picBox">Graph</param>
		/// <param name="gridgene">Gene Grid</param>
		/// <param name="gridcondition">Cond Grid</param>
		/// <param name="gridssequence">Seq Grid</param>
		/// <param name="treesequence">Seq Tree</param>
		public void Init(
			FormSelectInfo param,
			GraphCustomData custom,						 
			LifeData lifeData,
			ControlCenter controlCenter,
			PictureBox picBox,
			DataGridView gridgene,
			DataGridView gridcondition,
			DataGridView gridssequence,
			TreeView treesequence )
		{
			this.Param						= param;
			// ControlCenter is stored on the creator because UpDataTimerTreeView later fetches the
			// PfxModel for the channel through it.
			this.GraphDataCreator.LifeData	= lifeData;
			this.GraphDataCreator.ControlCenter = controlCenter;			
			this.picBox						= picBox;
			this.gridGene					= gridgene;
			this.gridCondition				= gridcondition;
			this.gridSsequence				= gridssequence;
			this.treeSequence				= treesequence;

			this.param.AppType				= this.appType;
		}
				
		/// <summary>
		/// update TestExecForm
		/// </summary>
		public bool UpDate(PfxEvent pfxEvent)
		{
			// While updates are paused this still returns true, so the caller sees success without
			// any refresh.
			if (!this.KeepUpDate)
			{
				return true;
			}

			// Only timer events act; any other event code falls through and returns true.
			if (pfxEvent.EventCode == EventCode.UPDATE_TIMER)
			{
				// The sequence-block tab does nothing; an unrecognised tab returns false.
				switch(param.SelectedCondTabIndex)
				{
					case ViewTypeCond.CT_SEQ_BLOCK:
						break;
					case ViewTypeCond.CT_CENE:	
						// The previous tick's grid values are disposed before the timer variant
						// fetches new ones.
						DisposeGridDataList();
						this.gridDataList = this.GetGridTimerData();							
						// The timer path draws into the fixed grids given to Init, while
						// UpDateCondForm draws into whichever grid it is passed.
						this.UpDateCondView(this.gridGene);
						break;
					case ViewTypeCond.CT_COND:	
						DisposeGridDataList();
						this.gridDataList = this.GetGridTimerData();							
						this.UpDateCondView(this.gridCondition);
						break;
					case ViewTypeCond.CT_SEQ:	
						this.UpDataTimerTreeView(this.treeSequence, this.graphDataCreator.LifeData);
						break;
					default:
						return false;
				}
			}			
			return true;
		}
		
		/// <summary>
		/// UpDateForm
		/// </summary>
		public bool UpDateCondForm(FormSelectInfo param, GraphCustomData custom, LifeData lifeData, PictureBox picBox, DataGridView gridView, 
			TreeView treeSequence, Graphics graphics)
		{

			// Overwrites the stored selection and life data, so later timer updates use what was
			// passed here.
			this.param						= param;
			this.graphDataCreator.LifeData	= lifeData;
			this.picBox						= picBox;
			this.gridView					= gridView;

			switch(this.param.SelectedCondTabIndex)
			{
                    case ViewTypeCond.CT_CENE: 
					    DisposeGridDataList();
					    this.gridDataList = this.GetGridData();
					    this.UpDateCondView(this.gridView);
                        break;
                    case ViewTypeCond.CT_COND: 
					    DisposeGridDataList();
					    this.gridDataList = this.GetGridData();	
					    this.UpDateCondView(this.gridView);
                        break;
                    case ViewTypeCond.CT_SEQ: 
                        // Rebuilds the whole tree from the tree stored by Init.
                        this.UpDateCondTreeView(this.treeSequence, lifeData);
                        break;
                    case ViewTypeCond.CT_SEQ_BLOCK: 
                        break;
				
				default:
					return false;
			}

			return true;
		}

		/// <summary>
		/// return Grid Data
		/// </summary>
		protected List<List<IKiValue>> GetGridData()
		{
			List<List<IKiValue>>	data = null;
			List<IKiValue>			colData = null;

			// Gene and condition tabs produce a list with a single column of values; sequence tabs
			// return null, which DisposeGridDataList tolerates.
			switch (this.param.SelectedCondTabIndex)
			{
				case ViewTypeCond.CT_CENE:
					data = new List<List<IKiValue>>();
					colData = this.graphDataCreator.GetCondGene(param);
					break;
				case ViewTypeCond.CT_COND:
					data = new List<List<IKiValue>>();
					colData = this.graphDataCreator.GetCondition(param);
					break;
				case ViewTypeCond.CT_SEQ:
					break;
				case ViewTypeCond.CT_SEQ_BLOCK:
					break;
			}
			// If the creator returns no column, an empty outer list is returned rather than null.
			if (colData != null)
			{
				data.Add(colData);
			}
			return data;
		}

		/// <summary>
		/// return Grid Data
		/// </summary>
		protected List<List<IKiValue>> GetGridTimerData()
		{
			List<List<IKiValue>> data = null;
			List<IKiValue> colData = null;

			// Same shape as GetGridData, but it uses the creator's timer variants for refreshes
			// during a run.
			switch (this.param.SelectedCondTabIndex)
			{
				case ViewTypeCond.CT_CENE:
					data = new List<List<IKiValue>>();
					colData = this.graphDataCreator.GetCondGeneTimer(param);
					break;
				case ViewTypeCond.CT_COND:
					data = new List<List<IKiValue>>();
					colData = this.graphDataCreator.GetConditionTimer(param);
					break;
				case ViewTypeCond.CT_SEQ:
					break;
				case ViewTypeCond.CT_SEQ_BLOCK:
					break;
			}
			if (colData != null)
			{
				data.Add(colData);
			}
			return data;
		}

		/// <summary>
		/// Update Sequence TreeView
		/// </summary>
		/// <param name="treeSequenceExe">Sequence tree view</param>
		/// <param name="lifedata">life data</param>
		public void UpDateCondTreeView(TreeView treeSequenceExe, LifeData lifedata)
		{
            // The tree is cleared first, so every call rebuilds it from scratch.
            treeSequenceExe.Nodes.Clear();

			// Clearing the test-started flag stops the next timer pass from triggering another
			// rebuild.
			if (this.param.IsTestStartedTreeSequence)
			{
                this.param.IsTestStartedTreeSequence = false;
			}

            if (lifedata == null)
            {
                return;
            }

			Condition	cond = lifedata.condition;
            if (cond == null)
            {
                return;
            }

			// Any exception while building is swallowed by the empty catch, which leaves a partly
			// built tree and the previous pretree* values in place.
			try
			{
				TreeNode tn1,tn2;
				// Sequence nodes are added in seqNo order, so tree node indices match sequence
				// indices. The loop stops at the first entry whose Name is null.
				for(int z = 0; z < cond.sequence.seqNo.Count; z++)
				{
					if(cond.sequence.seqNo[z].Name == null)
					{
						break;
					}

					if(cond.sequence.seqNo[z].Name != null)
					{
						tn1 = new TreeNode();
						// For example, Name "A", RepeatWork "2" and Repeat 5 give "A (" +
						// REPEATCOUNT + "2/5)".
						tn1.Text = cond.sequence.seqNo[z].Name+" ("+
							msgtxt.REPEATCOUNT+cond.sequence.seqNo[z].RepeatWork+
							"/"+cond.sequence.seqNo[z].Repeat+")";
						// Image indices 0/1 (sequences) and 2/3 (profiles) refer to entries in the
						// TreeView's image list.
						tn1.ImageIndex = 0;
						tn1.SelectedImageIndex = 1;
						tn1.ForeColor = Color.FromArgb(0,70,213);
						treeSequenceExe.Nodes.Add(tn1);

						if(cond.sequence.seqNo[z].ProfileContainer.Count >= 1)
						{
							// Profile children are added only when the first container entry
							// exists and its ToString is not empty.
							if(cond.sequence.seqNo[z].ProfileContainer[0] != null && cond.sequence.seqNo[z].ProfileContainer[0].ToString() != "")
							{
								for(int i = 0; i < cond.sequence.seqNo[z].ProfileContainer.Count; i++)
								{
									tn2 = new TreeNode();
									// When the finish time is null, concatenating it adds nothing
									// and the label is just the profile name; otherwise the total
									// time is appended in brackets.
									if( cond.sequence.seqNo[z].ProfileContainer[i].Profile.ProfFinishTime == null)
									{
										tn2.Text =  cond.sequence.seqNo[z].ProfileContainer[i].Profile.ProfileName+
											cond.sequence.seqNo[z].ProfileContainer[i].Profile.ProfFinishTime;
									}
									else
									{
										tn2.Text =  cond.sequence.seqNo[z].ProfileContainer[i].Profile.ProfileName+
											"  [ "+msgtxt.ProfTotalTime+cond.sequence.seqNo[z].ProfileContainer[i].Profile.ProfFinishTime+" ]";
									}
									tn2.ImageIndex = 2;
									tn2.SelectedImageIndex = 3;													
									tn2.ForeColor = Color.Red;
									tn1.Nodes.Add(tn2);
								}															
								treeSequenceExe.ExpandAll();
							}
						}	
					}
				}
				// Records the position right after the rebuild so the next timer pass compares
				// against it; RepeatCount is cast to uint.
				pretreeSeqNo = cond.sequence.GetCurrentSeqNo();
				pretreeProfileNo = cond.sequence.GetCurrentProfNo();
				pretreeRepeatNo = (uint)cond.sequence.seqNo[(int)pretreeSeqNo].RepeatCount;
			}
			catch
			{
			}			
		}
		
		/// <summary>
		/// Update Sequence TreeView
		/// </summary>
		/// <param name="treeSequenceExe">Sequence tree view</param>
		/// <param name="lifedata">life data</param>
		public void UpDataTimerTreeView(TreeView treeSequenceExe, LifeData lifedata)
		{
			// Returns without touching the tree when the life data, its condition or the model for
			// its channel is missing.
			if (lifedata == null)
			{
				return;
			}

			Condition	cond = lifedata.condition;
			if (cond == null)
			{
				return;
			}

			PfxModel pfx = this.GraphDataCreator.ControlCenter.GetPfxModel(lifedata.Ch);
			if (pfx == null)
			{
				return;
			}


			// The first timer pass after a test starts rebuilds the tree before anything is
			// compared.
			if (this.param.IsTestStartedTreeSequence)
			{
				UpDateCondTreeView(treeSequenceExe, lifedata);
				this.param.IsTestStartedTreeSequence = false;
			}
			nowtreeSeqNo = cond.sequence.GetCurrentSeqNo();
			nowtreeProfileNo = cond.sequence.GetCurrentProfNo();
			// uint.Parse throws on a RepeatWork value that is not a non-negative integer string,
			// and nothing here catches it.
			nowtreeRepeatNo = uint.Parse(cond.sequence.seqNo[(int)nowtreeSeqNo].RepeatWork);
			// A change in the current sequence's RepeatCount triggers a full rebuild, which
			// records new pretree* values; the rest of this pass is skipped.
			if(pretreeRepeatNo != cond.sequence.seqNo[(int)nowtreeSeqNo].RepeatCount)
			{
				UpDateCondTreeView(treeSequenceExe, lifedata);
				return;
			}
			// When the run has moved to another sequence or profile, the previous node gets back
			// its idle label with the total time, a white background and red text.
			if( pretreeSeqNo != nowtreeSeqNo ||  pretreeProfileNo != nowtreeProfileNo)
			{
				treeSequenceExe.Nodes[(int)pretreeSeqNo].Nodes[(int)pretreeProfileNo].Text = cond.sequence.seqNo[(int)pretreeSeqNo].ProfileContainer[(int)pretreeProfileNo].Profile.ProfileName+"  [ "+msgtxt.ProfTotalTime+cond.sequence.seqNo[(int)pretreeSeqNo].ProfileContainer[(int)pretreeProfileNo].Profile.ProfFinishTime+" ]";					
				treeSequenceExe.Nodes[(int)pretreeSeqNo].Nodes[(int)pretreeProfileNo].BackColor = Color.White;
				treeSequenceExe.Nodes[(int)pretreeSeqNo].Nodes[(int)pretreeProfileNo].ForeColor = Color.Red;
			}

			// Outside RUN, BEFORE_SYNC and AFTER_SYNC, the running node shows only its profile
			// name. The method then returns, so neither treeTimeCount nor the pretree* fields
			// advance.
			if((pfx.WhitchRunPauseSync() != PfxState.RUN) &&
				(pfx.WhitchRunPauseSync() != PfxState.BEFORE_SYNC) &&
				(pfx.WhitchRunPauseSync() != PfxState.AFTER_SYNC))
			{
				try
				{
					treeSequenceExe.Nodes[(int)nowtreeSeqNo].Nodes[(int)nowtreeProfileNo].Text = cond.sequence.seqNo[(int)nowtreeSeqNo].ProfileContainer[(int)nowtreeProfileNo].Profile.ProfileName;
				}
				catch
				{
				}
				return;
			}

					
			// Each arrow pattern stays for two ticks: counts 1–2 show "  >>    ", 3–4 show "  >  >
			// " and 5–6 show "    >>  ". The initial count of 0 matches no case, so the first
			// running tick leaves the text unchanged.
			switch(treeTimeCount)
			{
				case 1 :	
				case 2 :																
					treeSequenceExe.Nodes[(int)nowtreeSeqNo].Nodes[(int)nowtreeProfileNo].Text = msgtxt.TESTING+"  >>    "+cond.sequence.seqNo[(int)nowtreeSeqNo].ProfileContainer[(int)nowtreeProfileNo].Profile.ProfileName;
					break;
				
				case 3 :	
				case 4 :				
					treeSequenceExe.Nodes[(int)nowtreeSeqNo].Nodes[(int)nowtreeProfileNo].Text = msgtxt.TESTING+"  >  >  "+cond.sequence.seqNo[(int)nowtreeSeqNo].ProfileContainer[(int)nowtreeProfileNo].Profile.ProfileName;					
					break;

				case 5 :	
				case 6 :				
					treeSequenceExe.Nodes[(int)nowtreeSeqNo].Nodes[(int)nowtreeProfileNo].Text = msgtxt.TESTING+"    >>  "+cond.sequence.seqNo[(int)nowtreeSeqNo].ProfileContainer[(int)nowtreeProfileNo].Profile.ProfileName;					
					break;

				case 7 :	
				case 8 :				
					treeSequenceExe.Nodes[(int)nowtreeSeqNo].Nodes[(int)nowtreeProfileNo].Text = msgtxt.TESTING+"  >>    "+cond.sequence.seqNo[(int)nowtreeSeqNo].ProfileContainer[(int)nowtreeProfileNo].Profile.ProfileName;					
					treeSequenceExe.Nodes[(int)nowtreeSeqNo].Nodes[(int)nowtreeProfileNo].BackColor = Color.White;
					treeSequenceExe.Nodes[(int)nowtreeSeqNo].Nodes[(int)nowtreeProfileNo].BackColor = Color.Red;
					break;					
			}

			// After count 6 the counter resets to 0 and is then incremented to 1, so it cycles
			// through 1..6.
			if(treeTimeCount == 6)
			{
				treeTimeCount = 0;
			}
			treeTimeCount++;

			treeSequenceExe.EndUpdate();
			// Records this tick's position and channel for the comparisons on the next tick.
			pretreeSeqNo = cond.sequence.GetCurrentSeqNo();
			pretreeProfileNo = cond.sequence.GetCurrentProfNo();
			pretreeRepeatNo = (uint)cond.sequence.seqNo[(int)pretreeSeqNo].RepeatCount;			
			pretreeCh = lifedata.Ch;
		}

	}
}
