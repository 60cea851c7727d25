namespace BxGraphViewer2.Gui.Main.TreePane
{
    partial class USettingDisplayPane
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USettingDisplayPane));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.uGeneralTab = new BxGraphViewer2.Gui.Main.TreePane.UGeneralTab();
            this.tabCondition = new System.Windows.Forms.TabPage();
            this.uConditionTab = new BxGraphViewer2.Gui.Main.TreePane.UConditionTab();
            this.tabSeqTree = new System.Windows.Forms.TabPage();
            this.uSeqTreeTab = new BxGraphViewer2.Gui.Main.TreePane.USeqTreeTab();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabCondition.SuspendLayout();
            this.tabSeqTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabSeqTree);
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabCondition);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.uGeneralTab);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // uGeneralTab
            // 
            resources.ApplyResources(this.uGeneralTab, "uGeneralTab");
            this.uGeneralTab.Name = "uGeneralTab";
            // 
            // tabCondition
            // 
            this.tabCondition.Controls.Add(this.uConditionTab);
            resources.ApplyResources(this.tabCondition, "tabCondition");
            this.tabCondition.Name = "tabCondition";
            this.tabCondition.UseVisualStyleBackColor = true;
            // 
            // uConditionTab
            // 
            resources.ApplyResources(this.uConditionTab, "uConditionTab");
            this.uConditionTab.Name = "uConditionTab";
            // 
            // tabSeqTree
            // 
            this.tabSeqTree.Controls.Add(this.uSeqTreeTab);
            resources.ApplyResources(this.tabSeqTree, "tabSeqTree");
            this.tabSeqTree.Name = "tabSeqTree";
            this.tabSeqTree.UseVisualStyleBackColor = true;
            // 
            // uSeqTreeTab
            // 
            resources.ApplyResources(this.uSeqTreeTab, "uSeqTreeTab");
            this.uSeqTreeTab.Name = "uSeqTreeTab";
            // 
            // USettingDisplayPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "USettingDisplayPane";
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabCondition.ResumeLayout(false);
            this.tabSeqTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabCondition;
        private System.Windows.Forms.TabPage tabSeqTree;
        private USeqTreeTab uSeqTreeTab;
        private UGeneralTab uGeneralTab;
        private UConditionTab uConditionTab;
               
    }
}
