/*
 * Runs a timer-driven current calibration for a power supply through the ICal steps. Next moves a
 * page counter (m_GenState) from the intro picture to a confirmation dialog and then to page 2,
 * where each TimerTick advances the m_CalStage state machine by at most one step. That machine
 * checks the monitored State bits and narrows the protection limits. It then drives the 16-bit DAC
 * to an offset point and a gain point, with ten-tick settling waits, and reads the current at
 * each. It fits a line through the two readings and sends the result as a calibration value. Paint
 * and GetUserControl both follow m_GenState, and FinishCode reports 100 on success or 200 on
 * failure.
 */
using System.Windows.Forms;
using MelmeVo;
using BxManual.Properties;

namespace BxManual.Calibration
{
    public class PsCcCal : ICal
    {
        FormCal m_FormCal;
        UiCalStsBar m_UiCalStsBar;
        UiPict1 m_UiPict1;

        /// <summary>
        /// Shared by every prompt and status message this class draws; created once per instance
        /// and reused.
        /// </summary>
        System.Drawing.Font m_Font = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);

        System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="formCal"></param>
        /// <param name="uiCalStsBar"></param>
        public PsCcCal(FormCal formCal, UiCalStsBar uiCalStsBar)
        {
            m_FormCal = formCal;
            m_UiCalStsBar = uiCalStsBar;
            // 
            // m_UiPict1
            // 
            m_UiPict1 = new UiPict1();
            this.m_UiPict1.Dock = System.Windows.Forms.DockStyle.Fill;
            // The same intro text is redrawn by Stop and by the reset branch of Next.
            m_UiPict1.DrawString("電流の校正をします。", m_Font, brush, 10, 10);
        }

        /// <summary>
        /// Protection limits read from the device in CalStage2, held so CalStage9, Alm and Stop can
        /// write them back.
        /// </summary>
        float HOvp;
        float HUvp;

        public void Start()
        {
            // Start only arms the machine: CalStage0 consumes m_Start on a later tick while
            // m_GenState is 2, so nothing is sent to the device here.
            m_CalStage = 0;
            m_Start = true;
        }

        /// <summary>
        /// Returns to page 0 and sends manual mode 1. Protection limits changed in CalStage2 are
        /// put back when the sequence is stopped after it.
        /// </summary>
        public void Stop()
        {
            if (m_CalStage > 2)
                m_FormCal.Pfx.SetHProtect(HOvp, HUvp);
            m_CalStage = 0;
            m_Start = false;
            m_GenState = 0;
            m_UiPict1.SetPicture(null);
            m_UiPict1.DrawString("電流の校正をします。", m_Font, brush, 10, 10);
            m_FormCal.Pfx.SendManualMode(1);
        }


        /// <summary>
        /// m_CalStage is the step within the timed sequence (0 to 9, then 100 for success or 200
        /// for failure); m_GenState is the page: 0 intro, 1 wiring picture, 2 running, 3 complete.
        /// </summary>
        int m_CalStage;
        int m_GenState;

        string m_ErrorMessage;

        public bool TimerTick()
        {
            bool ret = false;

            // Only page 2 runs the sequence; on other pages ticks do nothing and return false. The
            // result is true only on the tick that handles 100 or 200.
            int page = m_GenState;
            switch(page)
            {
            default:
                break;
            case 2:
                ret = CalStage();
                break;
            }

            return ret;
        }

        bool m_Start = false;

        public bool Next()
        {
            int state = m_GenState;
            switch (state)
            {
            // First Next shows the wiring picture and sends manual mode 0; step 1 of the sequence
            // sends mode 1 once its state check passes.
            case 0:
                m_GenState++;
                    m_UiPict1.DrawString(null, m_Font, brush, 10, 10);
                m_UiPict1.SetPicture("PFX2512PsCalCc.gif");

                m_FormCal.Pfx.SendManualMode(0);
                break;
            case 1:
                // Cancel drops to page 0 and returns false; the picture is left as it is, and the
                // following Next shows it again and resends mode 0.
                DialogResult dr = MessageBox.Show("校正を開始します", "校正を開始します",MessageBoxButtons.OKCancel);
                if (dr != DialogResult.OK)
                {
                    m_GenState = 0; break;
                }

                m_UiCalStsBar.DrawString(null, m_Font, brush, 10, 10);
                // m_Start lets CalStage0 leave step 0 on the next tick; returning true tells the
                // caller the sequence has begun.
                m_Start = true;
                m_GenState++;
                return true;
            // Any Next from page 2 or 3 resets to the intro page without touching m_CalStage or
            // the device.
            default:
                    m_UiPict1.SetPicture(null);
                    m_UiPict1.DrawString("電流の校正をします。", m_Font, brush, 10, 10);
                    m_GenState = 0;
                    break;
            }

            return false;
        }
        /// <summary>
        /// Page 2 shows the status bar that CalStage updates; every other page shows the picture
        /// control.
        /// </summary>
        public System.Windows.Forms.UserControl GetUserControl()
        {
            int state = m_GenState;
            switch (state)
            {
                case 0:
                    return m_UiPict1;
                case 1:
                    return m_UiPict1;
                case 2:
                    return m_UiCalStsBar;
                default:
                    return m_UiPict1;
            }
        }

        public System.Windows.Forms.UserControl Complete()
        {
            m_UiPict1.SetPicture(null);
            m_UiPict1.DrawString("完了しました。", m_Font, brush, 10, 10);

            // Page 3 makes DrawImage render all four checklist lines in black.
            m_GenState = 3;

            return m_UiPict1;
        }
        public void Paint(System.Drawing.Graphics g)
        {
            // Background image first, then the checklist for the current page on top of it.
            g.DrawImage(BxManual.Properties.Resources.PSCAL0, 0, 0);

            DrawImage(g, m_GenState);
        }

        private void DrawImage(System.Drawing.Graphics g, int stage)
        {
            // Each page draws the same four lines at y = 40, 70, 100 and 130; lines up to the
            // current page are black and later ones light gray, e.g. page 1 shows the first two in
            // black. Pages outside 0 to 3 draw only the background.
            int y_dif = 40;
            System.Drawing.Brush sbrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Brush dbrush = new System.Drawing.SolidBrush(System.Drawing.Color.LightGray);
            int page = stage;
            switch(page)
            {
            default:
                    break;
            case 0:
                    g.DrawString("１．電流の校正", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("２．出力端をショートしてください", m_Font, dbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("３．電流の校正をしています", m_Font, dbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("４．完了しました", m_Font, dbrush, 20, y_dif);
                    y_dif += 30;
                break;
            case 1:
                    g.DrawString("１．電流の校正", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("２．出力端をショートしてください", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("３．電流の校正をしています", m_Font, dbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("４．完了しました", m_Font, dbrush, 20, y_dif);
                    y_dif += 30;
                break;
            case 2:
                    g.DrawString("１．電流の校正", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("２．出力端をショートしてください", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("３．電流の校正をしています", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("４．完了しました", m_Font, dbrush, 20, y_dif);
                    y_dif += 30;
                break;
            case 3:
                    g.DrawString("１．電流の校正", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("２．出力端をショートしてください", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("３．電流の校正をしています", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                    g.DrawString("４．完了しました", m_Font, sbrush, 20, y_dif);
                    y_dif += 30;
                break;
            }
        }

        private bool CalStage()
        {
            bool ret = false;

            // Exactly one step runs per tick. Steps 3, 5 and 7 share CalStageWait, which holds the
            // preceding DAC setting for m_Wait ticks before the next step acts.
            switch (m_CalStage)
            {
                case 0:
                    m_CalStage = CalStage0(m_CalStage);
                    break;
                case 1:
                    m_CalStage = CalStage1(m_CalStage);
                    break;
                case 2:
                    m_CalStage = CalStage2(m_CalStage);
                    break;
                case 3: m_CalStage = CalStageWait(m_CalStage);
                    break;
                case 4:
                    m_CalStage = CalStage4(m_CalStage);
                    break;
                case 5: m_CalStage = CalStageWait(m_CalStage);
                    break;
                case 6: m_CalStage = CalStage6(m_CalStage);
                    break;
                case 7: m_CalStage = CalStageWait(m_CalStage);
                    break;
                case 8: m_CalStage = CalStage8(m_CalStage);
                    break;
                case 9: m_CalStage = CalStage9(m_CalStage);
                    break;
                // Terminal codes reset m_CalStage to 0, so a later page-2 tick would start again
                // at step 0, waiting for m_Start.
                case 100:
                    ret = true;
                    m_CalStage = 0;
                    m_UiCalStsBar.Msg = "完了";
                    m_FinishCode = 100;
                    break;
                case 200:
                    ret = true;
                    m_CalStage = 0;
                    m_FinishCode = 200;
                    m_UiCalStsBar.Msg = "校正に失敗しました。";
                    break;
            }

            // Progress is the step times ten, e.g. step 6 shows 60; after 100 or 200 the step has
            // already been reset, so the bar shows 0.
            m_UiCalStsBar.Value = m_CalStage * 10;
            return ret;
        }
        /// <summary>
        /// 0.
        /// </summary>
        /// <param name="sts"></param>
        /// <returns></returns>
        private int CalStage0(int sts)
        {
            // Stays at step 0 on every tick until Next or Start sets m_Start, then clears it so
            // one request starts one run.
            if (m_Start)
            {
                m_Start = false;
                sts++;
            }

            return sts;
        }

        /// <summary>
        /// 1.
        /// </summary>
        /// <param name="sts"></param>
        /// <returns></returns>
        private int CalStage1(int sts)
        {
            // The low nibble must be exactly 0x07. Otherwise the run fails at once with 200,
            // showing the output-off message if bit 0x08 is set, else the alarm message if bit
            // 0x04 is clear; other mismatches fail with no message.
            if ((m_FormCal.Pfx.Mon3Data.State & 0x0f) != 0x07)
            {
                if((m_FormCal.Pfx.Mon3Data.State & 0x08) == 0x08)
                {
                    m_UiCalStsBar.DrawString("電源の出力がOFFです。", m_Font, brush, 10, 10);
                }
                else if ((m_FormCal.Pfx.Mon3Data.State & 0x04) != 0x04)
                {
                    m_UiCalStsBar.DrawString("電源がアラームです。", m_Font, brush, 10, 10);
                }
                return 200;
            }

            m_FormCal.Pfx.SendManualMode(1);

            m_UiCalStsBar.Msg = "初期状態";
            sts++;
            return sts;
        }
        /// <summary>
        /// 2.
        /// </summary>
        /// <param name="sts"></param>
        /// <returns></returns>
        private int CalStage2(int sts)
        {
            // The protection settings are queried first, and the saved pair is read right after
            // that query.
            m_FormCal.Pfx.MonHProtect();
            HOvp = m_FormCal.Pfx.MonHOVP;
            HUvp = m_FormCal.Pfx.MonHUVP;
            // Temporary limits for the duration of calibration. They are put back in CalStage9,
            // in Alm on a failed run and in Stop.
            m_FormCal.Pfx.SetHProtect(66, -3);

            m_FormCal.Pfx.SendManualMode(0x97);


            // Gain DAC values come from the first model's config strings; int.Parse throws
            // FormatException if one is not a whole number. The same two values are resent with
            // every DAC setting below, only the last argument changing: 0x0000 here, 0x1000 at
            // step 4, 0x9000 at step 6.
            dac_a = int.Parse(m_FormCal.B3kModels.Models[0].ConfigInfo.PSCVGainDac);
            dac_c = int.Parse(m_FormCal.B3kModels.Models[0].ConfigInfo.PSCCGainDac);
            m_FormCal.Pfx.SendSet16DAC(0x00, dac_a, 0x2000, dac_c, 0x0000);
            // With m_Wait at 10, CalStageWait at step 3 counts down to 0 and advances on its tenth
            // call.
            m_Wait = 10;

            m_UiCalStsBar.Msg = "接続確認";
            sts++;
            return sts;
        }
        int m_Wait;
        private int CalStageWait(int sts)
        {
            m_Wait--;
            if (m_Wait <= 0)
            {
                m_Wait = 0;
                sts++;
            }

            return sts;
        }
        /// <summary>
        /// 4.
        /// </summary>
        /// <param name="sts"></param>
        /// <returns></returns>
        private int CalStage4(int sts)
        {
            m_FormCal.Pfx.SendSet16DAC(0x00, dac_a, 0x2000, dac_c,0x1000);
            m_Wait = 10;
            sts++;
            m_UiCalStsBar.Msg = "オフセット値設定";
            return sts;
        }
        /// <summary>
        /// 6.
        /// </summary>
        /// <param name="sts"></param>
        /// <returns></returns>
        private int CalStage6(int sts)
        {
            // Expects low nibble 0x05 while the DAC drives current; any other state runs Alm,
            // which puts mode and limits back, and fails with 200.
            if ((m_FormCal.Pfx.Mon3Data.State & 0x0f) != 0x05)
            {
                Alm();
                return 200;
            }

            // Current read while the DAC was at 0x1000 becomes the offset point for GetAB.
            m_MeasCurr_Offset = m_FormCal.Pfx.Mon3Data.KiCurr.ToDouble();

            m_FormCal.Pfx.SendSet16DAC(0x00, dac_a, 0x2000, dac_c, 0x9000);
            m_Wait = 10;
            m_UiCalStsBar.Msg = "ゲイン値設定";
            sts++;
            return sts;
        }
        /// <summary>
        /// 8.
        /// </summary>
        /// <param name="sts"></param>
        /// <returns></returns>
        private int CalStage8(int sts)
        {
            if ((m_FormCal.Pfx.Mon3Data.State & 0x0f) != 0x05)
            {
                Alm();
                return 200;
            }

            // Second reading, taken with the DAC at 0x9000, is the gain point.
            m_MeasCurr_Gain = m_FormCal.Pfx.Mon3Data.KiCurr.ToDouble();

            // DAC outputs are zeroed and manual mode 1 is sent before the computed values go out.
            m_FormCal.Pfx.SendSet16DAC(0x00, dac_a, 0x0000, dac_c, 0x0000);
            m_FormCal.Pfx.SendManualMode(1);

            int a, b;
            int offsetdac = 0x1000;
            // Readings are scaled by 1000 and truncated to int, e.g. 1.2345 becomes 1234.
            int offsetdata = (int)(m_MeasCurr_Offset * 1000.0);
            int gain = 0x9000;
            int gaindata = (int)(m_MeasCurr_Gain * 1000.0);
            GetAB(offsetdac, offsetdata, gain, gaindata, out a, out b);
            
            m_FormCal.Pfx.SendSetCalValue(0x01,a,b);

            m_Wait = 10;
            m_UiCalStsBar.Msg = "校正値計算";
            sts++;
            return sts;
        }
        /// <summary>
        /// Scale applied to the slope in GetAB and divided back out when computing the intercept.
        /// </summary>
        int fullscalse = 50000;
        private void GetAB(int x1, int y1, int x2, int y2, out int a, out int b)
        {
            double dda,ddb;
            double dx1 = x1;
            double dx2 = x2;
            double dy1 = y1;
            double dy2 = y2;

            // Fits DAC = b + a * reading / fullscalse through (x1, y1) and (x2, y2), x being DAC
            // codes and y scaled readings. Example: x1 = 4096, x2 = 36864, y1 = 1000, y2 = 9000
            // gives a = 32768 * 50000 / 8000 = 204800 and b = 36864 - 204800 * 9000 / 50000 = 0.
            // Both results are truncated toward zero.
            dda = (dx2-dx1)*fullscalse/(dy2-dy1);
            ddb = dx2 -  (dda * dy2)/fullscalse;

            a = (int)dda; b = (int)ddb;
        }
        /// <summary>
        /// 9.
        /// </summary>
        /// <param name="sts"></param>
        /// <returns></returns>
        private int CalStage9(int sts)
        {
            // On success, manual mode 1 and the saved limits are sent back before returning 100.
            m_FormCal.Pfx.SendManualMode(1);
            m_FormCal.Pfx.SetHProtect(HOvp, HUvp);
            return 100;
        }

        /// <summary>
        /// Messages are checked in priority order: output off, then alarm, then load not shorted.
        /// Manual mode 1 is always sent, even when no message applies, and the protection limits
        /// saved in CalStage2 are put back.
        /// </summary>
        private void Alm()
        {
            if((m_FormCal.Pfx.Mon3Data.State & 0x08) == 0x08)
            {
                m_UiCalStsBar.DrawString("電源の出力がOFFです。", m_Font, brush, 10, 10);
            }
            else if ((m_FormCal.Pfx.Mon3Data.State & 0x04) != 0x04)
            {
                m_UiCalStsBar.DrawString("電源がアラームです。", m_Font, brush, 10, 10);
            }
            else if ((m_FormCal.Pfx.Mon3Data.State & 0x02) == 0x02)
            {
                m_UiCalStsBar.DrawString("負荷がショートではありません。", m_Font, brush, 10, 10);
            }
            m_FormCal.Pfx.SendManualMode(1);
            m_FormCal.Pfx.SetHProtect(HOvp, HUvp);
        }

        double m_MeasCurr_Offset;

        double m_MeasCurr_Gain;

        int dac_a;

        int dac_c;
        /// <summary>
        /// Always 0 for this calibration.
        /// </summary>
        public int CalMainStage
        {
            get
            {
                return 0;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return m_ErrorMessage;
            }
        }

        /// <summary>
        /// Is 0 until a run first finishes, then 100 or 200; Start does not clear it, so it keeps
        /// the last run's result until the next finish.
        /// </summary>
        public int FinishCode
        {
            get
            {
                return m_FinishCode;
            }
        }

        int m_FinishCode;
    }
}
