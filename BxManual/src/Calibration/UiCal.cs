/*
 * Hosts one calibration run driven by an ICal, which supplies the stage drawing, the page controls
 * and the progress logic. Next asks the ICal to advance. When the ICal reports that the run should
 * start, the page calls Start and polls TimerTick every 200 ms until it reports the end. After
 * each step, ShowCal places the ICal's current control in the middle panel, enables Next only
 * while idle and repaints the stage drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BxManual.Calibration
{
    /// <summary>
    /// 校正ページ: 上に ICal が描く工程図、中に ICal の画面(GetUserControl)、下に Next / Cancel。
    /// Next で工程を進め、校正が始まるとタイマで TimerTick を回し、終わると Complete の画面を出す。
    /// </summary>
    public class UiCal : UserControl
    {
        ICal m_Cal;
        Panel m_PanelStage;
        Panel m_PanelCal;
        Button m_BtnNext;
        Button m_BtnCancel;
        Timer m_Timer;

        public UiCal(FormCal formCal, ICal cal)
        {
            m_Cal = cal;

            m_PanelStage = new Panel();
            m_PanelStage.Dock = DockStyle.Top;
            m_PanelStage.Height = 180;
            m_PanelStage.BackColor = Color.White;
            m_PanelStage.Paint += delegate(object sender, PaintEventArgs e) { m_Cal.Paint(e.Graphics); };

            m_PanelCal = new Panel();
            m_PanelCal.Dock = DockStyle.Fill;

            m_BtnNext = new Button();
            m_BtnNext.Name = "cmdNext";
            m_BtnNext.Text = "Next";
            m_BtnNext.Location = new Point(10, 8);
            m_BtnNext.Click += new EventHandler(cmdNext_Click);

            m_BtnCancel = new Button();
            m_BtnCancel.Name = "cmdCancel";
            m_BtnCancel.Text = "Cancel";
            m_BtnCancel.Location = new Point(100, 8);
            m_BtnCancel.Click += new EventHandler(cmdCancel_Click);

            Panel panelButton = new Panel();
            panelButton.Dock = DockStyle.Bottom;
            panelButton.Height = 40;
            panelButton.Controls.Add(m_BtnNext);
            panelButton.Controls.Add(m_BtnCancel);

            // Docking is laid out from the last added control backwards, so the Fill panel is
            // added first and takes only the space the top and bottom panels leave.
            Controls.Add(m_PanelCal);
            Controls.Add(m_PanelStage);
            Controls.Add(panelButton);

            m_Timer = new Timer();
            m_Timer.Interval = 200;
            m_Timer.Tick += new EventHandler(m_Timer_Tick);

            // 校正中にダイアログを閉じたときは中止と同じにする
            formCal.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                // Closing while idle does nothing; during a run it stops the timer and the ICal in
                // the same way as Cancel.
                if (m_Timer.Enabled)
                {
                    cmdCancel_Click(sender, e);
                }
            };
            // Showing the page again re-attaches the current control, since another page may have
            // taken it.
            VisibleChanged += delegate(object sender, EventArgs e) { ShowCal(m_Cal.GetUserControl()); };

            ShowCal(m_Cal.GetUserControl());
        }

        // 画面の差し替え(状態表示は電圧・電流で共用なので、表示するページに移す)
        //
        void ShowCal(UserControl uc)
        {
            if (uc.Parent != m_PanelCal)
            {
                m_PanelCal.Controls.Clear();
                m_PanelCal.Controls.Add(uc);
            }
            m_BtnNext.Enabled = !m_Timer.Enabled;
            m_PanelStage.Invalidate();
        }

        void cmdNext_Click(object sender, EventArgs e)
        {
            // A false result only shows the next page, and Next stays enabled.
            if (m_Cal.Next())
            {
                m_Cal.Start();
                m_Timer.Start();
            }
            ShowCal(m_Cal.GetUserControl());
        }

        void cmdCancel_Click(object sender, EventArgs e)
        {
            // The timer is stopped before Stop, so no further TimerTick runs after the ICal is
            // stopped.
            m_Timer.Stop();
            m_Cal.Stop();
            ShowCal(m_Cal.GetUserControl());
        }

        void m_Timer_Tick(object sender, EventArgs e)
        {
            if (m_Cal.TimerTick())
            {
                m_Timer.Stop();
                // Only FinishCode 100 shows the Complete control; any other finish code shows the
                // ICal's current control.
                if (m_Cal.FinishCode == 100)
                {
                    ShowCal(m_Cal.Complete());
                    return;
                }
            }
            ShowCal(m_Cal.GetUserControl());
        }
    }
}
