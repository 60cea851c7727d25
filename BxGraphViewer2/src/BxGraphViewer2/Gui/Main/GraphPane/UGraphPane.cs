/*
 * Hosts three graph tabs in one tab control and keeps them in step. Init hands the shared service
 * to each tab, and SetSplitVertically forwards one layout flag to all three. A tab change records
 * the selected tab's type in the program-wide service, and Init ends by running that handler
 * itself so the recorded type matches the first selection before any click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.Gui.Main.GraphPane;
using BxGraphViewer2.Gui.Main.GraphPane.Profile;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Gui.Main.GraphPane.Iv;
using BxGraphViewer2.Gui.Main.GraphPane.Life;

namespace BxGraphViewer2.Gui.Main.GraphPane
{
    public class UGraphPane : UserControl
    {
        #region 破棄
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go ahead when no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナで生成したコード
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabProfile;
        private TabPage tabIv;
        private TabPage tabLife;
        private UGraphPaneTabIv uiIvTab;
        private UGraphPaneTabProfile uiProfileTab;
        private UGraphPaneTabLife uiLifeTab;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGraphPane));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabProfile = new System.Windows.Forms.TabPage();
            this.uiProfileTab = new BxGraphViewer2.Gui.Main.GraphPane.Profile.UGraphPaneTabProfile();
            this.tabIv = new System.Windows.Forms.TabPage();
            this.uiIvTab = new BxGraphViewer2.Gui.Main.GraphPane.Iv.UGraphPaneTabIv();
            this.tabLife = new System.Windows.Forms.TabPage();
            this.uiLifeTab = new BxGraphViewer2.Gui.Main.GraphPane.Life.UGraphPaneTabLife();
            this.tabControl1.SuspendLayout();
            this.tabProfile.SuspendLayout();
            this.tabIv.SuspendLayout();
            this.tabLife.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabProfile);
            this.tabControl1.Controls.Add(this.tabIv);
            this.tabControl1.Controls.Add(this.tabLife);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabProfile
            // 
            this.tabProfile.Controls.Add(this.uiProfileTab);
            resources.ApplyResources(this.tabProfile, "tabProfile");
            this.tabProfile.Name = "tabProfile";
            this.tabProfile.UseVisualStyleBackColor = true;
            // 
            // uiProfileTab
            // 
            resources.ApplyResources(this.uiProfileTab, "uiProfileTab");
            this.uiProfileTab.IsCurrentTab = false;
            this.uiProfileTab.Name = "uiProfileTab";
            // 
            // tabIv
            // 
            this.tabIv.Controls.Add(this.uiIvTab);
            resources.ApplyResources(this.tabIv, "tabIv");
            this.tabIv.Name = "tabIv";
            this.tabIv.UseVisualStyleBackColor = true;
            // 
            // uiIvTab
            // 
            resources.ApplyResources(this.uiIvTab, "uiIvTab");
            this.uiIvTab.IsCurrentTab = false;
            this.uiIvTab.Name = "uiIvTab";
            // 
            // tabLife
            // 
            this.tabLife.Controls.Add(this.uiLifeTab);
            resources.ApplyResources(this.tabLife, "tabLife");
            this.tabLife.Name = "tabLife";
            this.tabLife.UseVisualStyleBackColor = true;
            // 
            // uiLifeTab
            // 
            resources.ApplyResources(this.uiLifeTab, "uiLifeTab");
            this.uiLifeTab.IsCurrentTab = false;
            this.uiLifeTab.Name = "uiLifeTab";
            // 
            // UGraphPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UProfilePane";
            this.tabControl1.ResumeLayout(false);
            this.tabProfile.ResumeLayout(false);
            this.tabIv.ResumeLayout(false);
            this.tabLife.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// <para name="createdate">2016/10/07</para>
        /// </summary>
        public UGraphPane()
        {
            InitializeComponent();
        }
        #endregion

        #region 初期化
        /// <summary>
        /// super.Load後に呼ばれる
        /// <para name="createdate">2016/10/07</para>
        /// </summary>
        /// <param name="svc">GV共通サービスクラス</param>
        public void Init(CGVSvc svc)
        {
            // 全タブのInitを呼ぶ
            this.uiProfileTab.Init(svc);
            this.uiIvTab.Init(svc);
            this.uiLifeTab.Init(svc);

            //タブ切替時のイベント呼出
            this.tabControl1_SelectedIndexChanged(this.uiProfileTab, null);
        }
        #endregion

        #region SetSplitVertically
        /// <summary>
        /// SetSplitVertically
        /// <para name="createdate">2016/11/24</para>
        /// </summary>
        /// <param name="enable"></param>
        public void SetSplitVertically(bool enable)
        {
            // The same flag goes to all three tabs so their split orientation stays alike.
            this.uiProfileTab.SetSplitVertically(enable);
            this.uiIvTab.SetSplitVertically(enable);
            this.uiLifeTab.SetSplitVertically(enable);
        }
        #endregion

        #region イベント：タブ切替
        /// <summary>
        /// イベント：タブ切替
        /// <para name="createdate">2016/11/24</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three flags are cleared on every switch; the handler reads neither sender nor e,
            // which is why Init can call it with a null argument.
            this.uiProfileTab.IsCurrentTab = false;
            this.uiIvTab.IsCurrentTab = false;
            this.uiLifeTab.IsCurrentTab = false;

            // Indices 0, 1 and 2 follow the order the pages are added in InitializeComponent; any
            // other index, such as -1 when no tab is selected, leaves the recorded type unchanged.
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    Program.Svc.CurrentProfilePaneTabType = EGraphPaneTabType.ProfileTab;
                    break;
                case 1:
                    Program.Svc.CurrentProfilePaneTabType = EGraphPaneTabType.IvTab;
                    break;
                case 2:
                    Program.Svc.CurrentProfilePaneTabType = EGraphPaneTabType.LifeTab;
                    break;
            }
        }
        #endregion
    }
}
