/*
 * Base tab control for a graph pane: it ties the shared settings, the axis objects, a wave manager
 * and a canvas together, and refreshes and redraws them when data or axes change. The
 * three-argument Init sets these up in a fixed order and then registers the tab with the service
 * as an observer. UpdateProfileData pushes the manager's data through the X axis and every Y axis,
 * then calls a GUI hook. Axis changes write the chosen axis type back into the shared axis
 * settings. Subclasses supply TabType, InitSettings and the empty hook methods.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Settings;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc.WaveManager;
using BxGraphViewer2.Svc.Printer;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.Axis;

namespace BxGraphViewer2.Gui.Main.GraphPane
{
    public class UGraphPaneTab : UserControl , IUGraphPaneTab , IGVObserver
    {
        #region メンバ
        protected CGVSvc _Svc;
        protected CGVSettings _Settings;
        protected CAxisList _AxisList;
        protected CAxisSettings _AxisSettings;
        protected IAxisX _AxisX;
        protected CAxisYCollection _AxisY;
        protected IWaveManager _Manager;
        protected UCanvas _Canvas;
        protected IReportPrinter _Printer;
        protected bool m_IsCurrentTab = false;
        protected EventArgs resizeEA = null;
        #endregion

        #region コンポーネント
        private System.ComponentModel.IContainer components;
        protected System.Drawing.Printing.PrintDocument printDocument;
        protected System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        protected System.Windows.Forms.PrintDialog printDialog;
        #endregion

        #region 構築・破棄
        public UGraphPaneTab()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGraphPaneTab));
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog
            // 
            resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Name = "printPreviewDialog";
            // 
            // printDialog
            // 
            this.printDialog.AllowPrintToFile = false;
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UProfilePaneTab";
            this.ResumeLayout(false);
        }
        #endregion

        #region 外部プロパティ
        public bool IsCurrentTab
        {
            get { return m_IsCurrentTab; }
            set { this.m_IsCurrentTab = value; }
        }

        /// <summary>
        /// The value is the key into svc.ManagerList and svc.CanvasList in Init and the name passed
        /// to the canvas, so each subclass's type needs an entry in both lists.
        /// </summary>
        public virtual EGraphPaneTabType TabType
        {
            get { return EGraphPaneTabType.ProfileTab; }
        }
        #endregion

        #region 外部メソッド
        public virtual void Init(CGVSvc svc)
        {
            this.Init(svc, null, 0);
        }

        /// <summary>
        /// InitSettings must run before InitAxis, which reads _AxisList and _AxisSettings, and both
        /// must run before Canvas.Start, which receives _AxisX and _AxisY; the observer
        /// registration comes after every field is set.
        /// </summary>
        public virtual void Init(CGVSvc svc, UCanvas canvas, int axisMax)
        {
            this._Svc = svc;
            this.InitSettings(svc.Settings);
            this._Manager = svc.ManagerList[TabType];
            this.InitAxis();
            // キャンバスの設定
            this._Canvas = canvas;
            this._Canvas.Start(TabType.ToString(), svc.CanvasList[TabType], this._Settings.GraphSettings.GraphCommon , this._AxisX, this._AxisY , axisMax);
            // プリンターの設定
            this.InitPrinter();
            this.InitContextMenu();
            
            svc.AddObserver(this);
        }

        /// <summary>
        /// Does nothing in the base class; the event-branch methods below are for overrides to
        /// call.
        /// </summary>
        public virtual void OnEvent(CGVEvent gvEvent)
        {
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// The base reads the Profile axis list and Profile pane settings; overrides choose another
        /// pane's.
        /// </summary>
        protected virtual void InitSettings(CGVSettings settings)
        {
            _Settings = settings;
            _AxisList = settings.GraphSettings.ProfileAxisList;
            _AxisSettings = settings.GraphPaneSettings.Profile;
        }

        /// <summary>
        /// The settings store axis type keys, not axes: each key indexes _AxisList to fetch the
        /// shared axis instance, one X axis and four Y slots Y1 to Y4.
        /// </summary>
        protected virtual void InitAxis()
        {
            _AxisX = _AxisList.X[_AxisSettings.X];
            _AxisY = new CAxisYCollection(
                _AxisList.Y[_AxisSettings.Y[EAxisYNum.Y1]]
              , _AxisList.Y[_AxisSettings.Y[EAxisYNum.Y2]]
              , _AxisList.Y[_AxisSettings.Y[EAxisYNum.Y3]]
              , _AxisList.Y[_AxisSettings.Y[EAxisYNum.Y4]]
            );
        }

        protected virtual void InitPrinter()
        {

        }

        protected virtual void InitContextMenu()
        {

        }

        public virtual void SetSplitVertically(bool enable)
        {
            //同時表示
        }

        protected virtual void UpdateProfileDataForGUI()
        {
        }

        protected virtual void ChangeEnable(bool enable)
        {
            
        }

        /// <summary>
        /// The data is sorted by the current X axis before any axis receives it. For each Y axis,
        /// ChangeSplit runs only when its split differs from the common SplitY, and it runs before
        /// AutoRangeRegulation so the range is computed under the current split. With no manager,
        /// the axes are left as they are but the GUI hook still runs.
        /// </summary>
        protected virtual void UpdateProfileData()
        {
            if (_Manager != null)
            {
                _Manager.Sort(_AxisX);//ソート

                _AxisX.SetData(_Manager.Collections);//軸に収めるデータの設定
                _AxisX.AutoRangeRegulation();//自動レンジ(Y軸以外なので実際作用しない)
                foreach (EAxisYNum num in _AxisY.Keys)
                {
                    _AxisY[num].SetData(_Manager.Collections);//軸に収めるデータの設定

                    //集計の変更があったかどうか
                    if (_AxisY[num].Range.Split != _Settings.GraphSettings.GraphCommon.SplitY)
                        _AxisY[num].Range.ChangeSplit(_Settings.GraphSettings.GraphCommon.SplitY);//変更があった場合はスプリット再設定

                    _AxisY[num].AutoRangeRegulation();//Y軸の自動レンジ
                }
            }
            UpdateProfileDataForGUI();
        }


        /// <summary>
        /// X軸の変更イベント用内部メソッド
        /// GUI側変更はこちらを使用
        /// </summary>
        /// <param name="axis"></param>
        public void ChangeAxisX(IAxisX axis)
        {
            // Nothing happens until Init has set a canvas. The axis type is written back to
            // _AxisSettings so a later InitAxis picks the same axis.
            if (_Canvas != null)
            {
                _AxisSettings.X = axis.AxisType;
                _AxisX = axis;
                if (_Manager != null)
                {
                    // Re-sorts with the new axis, then redraws X together with all Y axes, whereas
                    // ChangeAxisY redraws only its own slot.
                    _Manager.Sort(axis);
                    axis.SetData(this._Manager.Collections);
                    axis.AutoRangeRegulation();
                }
                UpdateProfileDataForGUI();//X軸内容をデータテーブル表示に反映
                _Canvas.Draw(_AxisX,_AxisY);
            }
        }

        /// <summary>
        /// Y軸の変更イベント用内部メソッド
        /// GUI側はこちらを使用
        /// </summary>
        /// <param name="num"></param>
        /// <param name="axis"></param>
        protected virtual void ChangeAxisY(EAxisYNum num, IAxisY axis)
        {
            if (_Canvas != null)
            {
                // Replaces slot num in both the settings and the collection, then applies the same
                // split check as UpdateProfileData before auto-ranging.
                _AxisSettings.Y[num] = axis.AxisType;
                _AxisY[num] = axis;
                if (_Manager != null)
                {
                    axis.SetData(this._Manager.Collections);
                    if (axis.Range.Split != _Settings.GraphSettings.GraphCommon.SplitY)
                        axis.Range.ChangeSplit(_Settings.GraphSettings.GraphCommon.SplitY);//集計方法の変更があった場合は再設定
                    axis.AutoRangeRegulation();
                }
                _Canvas.Draw(num, axis);
            }
        }

        #region イベント分岐先メソッド
        /// <summary>
        /// UpdateProfileData tolerates a missing manager, but Canvas.Draw needs a canvas, so either
        /// being unset skips the refresh.
        /// </summary>
        protected virtual void SelectedTabEvent(CGVEvent gvEvent)
        {
            if (_Manager == null) return;
            if (_Canvas == null) return;
            //データ更新
            UpdateProfileData();
            //グラフ再描画
            _Canvas.Draw(_AxisX, _AxisY);
        }

        protected virtual void UpdateProfileEvent(CGVEvent gvEvent)
        {
            UpdateProfileData();

            // ChangeSettings and ChangeGraphSettings also make the canvas re-apply common
            // settings; ChangeAllPaneSettings and any other code only refresh the data.
            switch (gvEvent.Code)
            {
                case GVEventCode.ChangeSettings:
                case GVEventCode.ChangeGraphSettings:
                    _Canvas.ChangeCommon();
                    break;
                case GVEventCode.ChangeAllPaneSettings:
                    break;
            }
        }

        protected virtual bool IsExists()
        {
            // True only when a manager exists and the canvas reports that it exists; the canvas is
            // consulted only after the manager check passes.
            bool enable=false;
            if (_Manager != null)
                if(_Canvas.IsExists())
                    enable=true;
            return enable;
        }
        #endregion

        #endregion

        #region イベント
        //印刷ダイアログ要求
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Printing a page does nothing while _Printer is unset; the base InitPrinter leaves it
            // unset.
            if (_Printer != null)
                _Printer.Print(e);
        }
        #endregion
    }
}
