/*
 * Hosts the sequence-tree, general and condition tabs. Init passes the service on to each tab, and
 * SequenceTree exposes the sequence tab's tree view.
 */
using System.Windows.Forms;

using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc;
using msgtxt=BxGraphViewer2.msgtxt;

namespace BxGraphViewer2.Gui.Main.TreePane
{
    public partial class USettingDisplayPane : UserControl
    {
        public USettingDisplayPane()
        {
            InitializeComponent();
        }

        public void Init(CGVSvc svc)
        {
            this.uSeqTreeTab.Init(svc);
            this.uGeneralTab.Init(svc);
            this.uConditionTab.Init(svc);
        }

        public TreeView SequenceTree
        {
            get { return this.uSeqTreeTab.TreeSeq; }
        }
    }
}
