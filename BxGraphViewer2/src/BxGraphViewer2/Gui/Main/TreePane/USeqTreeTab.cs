/*
 * Shows a project's tree of sequences, repeats and profiles beside a thumbnail preview, and keeps
 * both in step with the service's current profile. Init must run before use: it stores the
 * service, takes the service's thumbnail renderer, registers this control as an observer and draws
 * the current profile. Service events arrive in OnEvent, which re-highlights profile nodes and
 * redraws the preview. Tree clicks go the other way, asking the service to change profile or
 * exporting the selected node as text. Profile nodes hold their cycle number in Tag, which links
 * the tree, the highlight and the service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;
using ResultModel;
using System.Drawing;
using BxGraphViewer2.DrawingEngine;

namespace BxGraphViewer2.Gui.Main.TreePane
{
	public partial class USeqTreeTab : UserControl, IGVObserver
    {
	#region フィールド

		/// <summary>
		/// The kind of a node is not stored on it; GetNodeType works it out from the node's depth
		/// and children.
		/// </summary>
		protected enum ENodeType
		{
			Project,
			Sequence,
			Repeat,
			Profile
		}

        protected CGVSvc _Svc = null;
		protected CThumbnail _Thumbnail;
	#endregion

	#region 初期化メソッド
		public USeqTreeTab()
        {
            InitializeComponent();
        }
        public void Init(CGVSvc svc)
        {
            _Svc = svc;
            _Thumbnail = _Svc.Thumbnail;

            if (_Svc != null)
            {
                _Svc.AddObserver(this);
            }

			//[1-4]適切なサイズ変更
            _Thumbnail.Resize(this.picThumbnail.Size);
			// Fills the preview right after start-up with whatever profile the service already
			// holds.
			DrawCurrentThumbnail();
        }
	#endregion

		public void CloseTree()
		{
			this.treeSeq.Nodes.Clear();
		}

		public TreeView TreeSeq
		{
			get { return this.treeSeq; }
		}

	#region privateメソッド

		/// <summary>
		/// Assumes a project node at index 0. Walks every depth-three node and highlights those
		/// whose Tag equals either cycle; pass -1 as cnode2 when one profile is shown. For example,
		/// cnode 5 and cnode2 6 turn nodes 5 and 6 khaki and all others white. Each match becomes
		/// the selection in turn, so the last match in tree order stays selected, and selecting
		/// fires AfterSelect.
		/// </summary>
		private void SetCurrentTreeBackColor(int cnode, int cnode2)
		{
			TreeNode projectNode = treeSeq.Nodes[0];

			for (int iSeq = 0; iSeq < projectNode.Nodes.Count; iSeq++)
			{
				TreeNode seqNode = projectNode.Nodes[iSeq];

				for (int iRep = 0; iRep < seqNode.Nodes.Count; iRep++)
				{
					TreeNode repNode = seqNode.Nodes[iRep];

					for (int iProf = 0; iProf < repNode.Nodes.Count; iProf++)
					{
						TreeNode profNode = repNode.Nodes[iProf];
						if ((int)profNode.Tag == cnode || (int)profNode.Tag == cnode2)
						{
							profNode.BackColor = Color.Khaki;
							treeSeq.SelectedNode = profNode;
							treeSeq.SelectedNode.Expand();
						}
						else
						{
							profNode.BackColor = Color.White;
						}
					}
				}
			}
		}

		private void ModifyPreview(Graphics g)
		{
			if(null != _Thumbnail)
			{
				_Thumbnail.ModifyPreview(g);
			}
		}

		private void ThumbnailResize(Size size)
		{
			if(null != _Thumbnail)
			{
				_Thumbnail.Resize(size);
			}
		}

		private void DrawCurrentThumbnail()
		{
			if(null != _Thumbnail && null != _Svc)
			{
				DrawThumbnail(_Svc.GetCurrentResultData(), _Svc.GetCurrentResultData2());
			}
		}
		
		/// <summary>
		/// Previews the given cycle with the one after it; cycle 7 passes results 7 and 8.
		/// </summary>
		private void DrawPreviewThumbnail(int cycle)
		{
			if(null != _Thumbnail && null != _Svc)
			{
				DrawThumbnail(_Svc.GetResultData(cycle), _Svc.GetResultData(cycle + 1));
			}
		}

		/// <summary>
		/// Both results are drawn only when the second exists and the profile tab's manager is in
		/// multiple mode; otherwise only the first is drawn. A null first result draws null, which
		/// empties the preview.
		/// </summary>
		private void DrawThumbnail(B3kResultFile b3k1, B3kResultFile b3k2)
		{
			if (null != b3k1)
			{
				if (null != b3k2
					&&_Svc.ManagerList[EGraphPaneTabType.ProfileTab].Multiple)
				{
					_Thumbnail.Draw(b3k1.Sumnail, b3k2.Sumnail);
				}
				else
				{
					_Thumbnail.Draw(b3k1.Sumnail);
				}
			}
			else
			{
				_Thumbnail.Draw(null);
			}
		}
	#endregion

	#region 更新チェックメソッド
		public void OnEvent(CGVEvent gvEvent)
        {
            // Events can arrive off the UI thread, so the call is repeated on the control's thread
            // before touching any control.
            if (this.InvokeRequired)
            {
                this.Invoke(new DOnEvent(OnEvent), new object[] { gvEvent });
                return;
            }
            
            switch (gvEvent.Code)
            {
                //このタブ画面で動作保証するイベント
                case GVEventCode.SelectProfileWithThumbnail:
                case GVEventCode.SelectProfileWithResult:
                case GVEventCode.ChangeMultiple:
                    if (null != _Svc)
                    {
						// In multiple mode two adjacent cycles are highlighted, the current one
						// and the next.
						if(_Svc.Multiple)
							SetCurrentTreeBackColor(_Svc.CycleNo, _Svc.CycleNo + 1);
						else
							SetCurrentTreeBackColor(_Svc.CycleNo, -1);

						//[1-4]現在のプロファイルに合わせて、適切なサイズ変更
						DrawCurrentThumbnail();
						picThumbnail.Refresh();

                        break;
                    }
                    break;

                //このタブ画面で動作保証するイベント(レンダリング)
                case GVEventCode.SelectProfileWithTree:
                case GVEventCode.ChangeSettings:
                case GVEventCode.ChangeAllPaneSettings:
                case GVEventCode.ChangeGraphSettings:
                    DrawCurrentThumbnail();
                    picThumbnail.Refresh();
					break;

                //以下、重なり演算は非対応として、更新不要
               case GVEventCode.SelectProfileOverlap:
               case GVEventCode.SelectIvOverlap:
               case GVEventCode.SelectLifeOverlap:
                    // The tab is disabled while an overlap selection is active and enabled again
                    // by the matching After events.
                    this.Enabled = false;
                    break;

                case GVEventCode.ChangeProfileOverlapAfter:
                case GVEventCode.ChangeIvOverlapAfter:
                case GVEventCode.ChangeLifeOverlapAfter:
                    this.Enabled = true;
                    break;

                case GVEventCode.CloseBefore:
                case GVEventCode.Init:
					// On close or init the preview is emptied before the tree nodes are removed.
					_Thumbnail.Draw(null);
					picThumbnail.Refresh();

					treeSeq.Nodes.Clear();
                    break;
            }
        }
	#endregion

	#region 画面イベント

		/// <summary>
		/// Painting is handed to the thumbnail's ModifyPreview with this control's Graphics.
		/// </summary>
		private void picThumbnail_Paint(object sender, PaintEventArgs e)
		{
			ModifyPreview(e.Graphics);
		}

		private void picThumbnail_Resize(object sender, EventArgs e)
		{
			// The renderer is resized before redrawing so the new image fits the box's new size.
			ThumbnailResize(picThumbnail.Size);
			DrawCurrentThumbnail();
			picThumbnail.Refresh();
		}
		
		/// <summary>
		/// All sequence names are passed to every export. A project node exports all sequences, a
		/// sequence node exports the one at its sibling index, and a profile node exports the cycle
		/// in its Tag. Repeat nodes export nothing.
		/// </summary>
		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<string> seqNames = new List<string>();
			SaveFileDialog saveProfilefile = new SaveFileDialog();

			string fileName = treeSeq.SelectedNode.Text;
			int index = treeSeq.SelectedNode.Index;
			
			saveProfilefile.FileName = fileName + ".csv";
			saveProfilefile.Filter = "text file(*.txt)|*.txt|csv file(*.csv)|*.csv";
			saveProfilefile.FilterIndex = 2;

			TreeNode projectNode = treeSeq.Nodes[0];
		
			for ( int i = 0 ; i < projectNode.Nodes.Count ; i++ )
			{
				seqNames.Add( projectNode.Nodes[i].Text );
			}

			if(null != treeSeq.SelectedNode)
			{
				ENodeType type = GetNodeType(this.treeSeq.SelectedNode);
				if(type==ENodeType.Repeat)
					return;

				if (DialogResult.OK != saveProfilefile.ShowDialog())
				{
					return;
				}

				//書き込みテスト
				CTextOutputter profileExportor = new CTextOutputter();
				profileExportor.tabkanma = ",";
				profileExportor.tempfilePath = saveProfilefile.FileName;

				// An empty string from CanOutput lets the export go on; any other text is shown
				// and the export stops.
				string errMsg = profileExportor.CanOutput();
				if ("" != errMsg)
				{
					MessageBox.Show(errMsg);
					return;
				}

				// projectNode が選択されている場合
				// seqNode が選択されている場合
				// profileNode が選択されている場合
				switch (type)
				{
					case ENodeType.Project:
						_Svc.CurrentProject.ExportSeqText(profileExportor, true, index, seqNames);
						break;
					
					case ENodeType.Sequence:
						_Svc.CurrentProject.ExportSeqText(profileExportor, false, index, seqNames);
						break;
					
					case ENodeType.Profile:
						int cycleNo = (int)this.treeSeq.SelectedNode.Tag;
						B3kResult prof = _Svc.CurrentProject.GetB3kResult(cycleNo);
						
						_Svc.CurrentProject.ExportProfText(profileExportor, prof, seqNames);
						break;
				}
			}
		}
	#endregion

	#region Tree用
		/// <summary>
		/// The order of tests matters: a node without children counts as a profile before its depth
		/// is checked, so a sequence with no children is also treated as a profile.
		/// </summary>
		private ENodeType GetNodeType(TreeNode node)
		{
			ENodeType rtn;

			if (null == node.Parent)
			{
				rtn = ENodeType.Project;
			}
			else if (0 == node.Nodes.Count)
			{
				rtn = ENodeType.Profile;
			}
			else if (null == node.Parent.Parent)
			{
				rtn = ENodeType.Sequence;
			}
			else
			{
				rtn = ENodeType.Repeat;
			}


			return rtn;
		}

		private void treeSeq_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			ENodeType type = GetNodeType(e.Node);
			// Every click selects the node, so the context menu's export acts on the node that was
			// right-clicked.
			treeSeq.SelectedNode = e.Node;	//右クリック用

			if (MouseButtons.Right == e.Button)
			{
				if (ENodeType.Repeat != type)
				{
					this.cmMenu.Show(this.PointToScreen(e.Location));
				}
			}
		}

		private void treeSeq_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left:
					// Only leaf nodes, which are profiles, change the current profile.
					if (0 == e.Node.Nodes.Count)
					{
						// プロファイル変更
						int cycleNo = (int)e.Node.Tag;
						if (null != _Svc)
						{
							//[1-2]nextCycleNoメモリのチェック
							if (!_Svc.ChkNowMemoryAndAddMemory(cycleNo, cycleNo + 1))
							{
								// Memory for the cycle and the next could not be secured, so the
								// current profile is kept.
								MessageBox.Show(ErrMsg.MEMORY_CAPACITY_MISSING);
								return;
							}

							if(_Svc.CycleNo != cycleNo)
							{
								if(_Svc.Multiple)
									SetCurrentTreeBackColor(cycleNo, cycleNo+1);
								else
									SetCurrentTreeBackColor(cycleNo, -1);
							}
							// The SelectProfileWithTree code only redraws in OnEvent, which is why
							// the highlight is set here first.
							_Svc.ChangeCurrentProfile(cycleNo, GVEventCode.SelectProfileWithTree);
						}
					}
					break;
			}
		}

		private void treeSeq_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ENodeType type = GetNodeType(e.Node);

			switch (type)
			{
				case ENodeType.Profile:
					// Selecting a profile previews it without changing the service's current
					// profile.
					DrawPreviewThumbnail((int)e.Node.Tag);
					this.picThumbnail.Refresh();
					break;
			}
		}
	#endregion


	}
}
