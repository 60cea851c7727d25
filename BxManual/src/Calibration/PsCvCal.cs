/*
 * Runs the voltage calibration of the supply as two state machines driven by outside calls.
 * m_GenState tracks the screens: Next moves from the intro to the wiring picture and, once the
 * user confirms, to state 2, where each TimerTick steps m_CalStage through the measurement stages.
 * The stages widen the protection limits and drive two DAC codes. After a wait at each code they
 * read the voltage, compute a gain and offset pair, send it to the device and restore the limits.
 * Complete sets state 3 and the next Next returns to 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using PfxControl;
using MelmeVo;


namespace BxManual.Calibration
{
    public class PsCvCal : ICal
    {
        /// <summary>
        /// Scale used by GetAB: the slope is stored multiplied by 60000 and divided back out when
        /// computing the intercept.
        /// </summary>
        int fullscalse = 60000;

        Font m_Font = new Font("Verdana", 14, FontStyle.Bold);
        Brush brush = new SolidBrush(Color.Black);

        /// <summary>
        /// Protection limits saved in CalStage2 before widening them; Stop, Alm and CalStage9 write
        /// them back.
        /// </summary>
        float HOvp;
        float HUvp;

        FormCal m_FormCal;
        UiCalStsBar m_UiCalStsBar;
        UiPict1 m_UiPict1;

        int m_CalStage;

        int m_GenState;

        string m_ErrorMessage;

        bool m_Start;

        /// <summary>
        /// Tick count consumed by CalStageWait; set to 10 before each wait stage.
        /// </summary>
        int m_Wait;

        /// <summary>
        /// Parsed from the model settings in CalStage2 and passed unchanged to every SendSet16DAC
        /// call in the sequence.
        /// </summary>
        int dac_a;
        int dac_c;

        /// <summary>
        /// Voltage readings taken in CalStage6 and CalStage8 at DAC codes 4096 and 36864, which
        /// CalStage8 turns into the calibration pair.
        /// </summary>
        double m_MeasVolt_Offset;
        double m_MeasVolt_Gain;
        int m_FinishCode;

        // コンストラクタ
        //
        public PsCvCal(FormCal formCal, UiCalStsBar uiCalStsBar)
        {
            m_FormCal = formCal;
            // FormCal hands the same status bar to the voltage and the current calibration; the
            // picture control is this sequence's own.
            m_UiCalStsBar = uiCalStsBar;

            m_UiPict1 = new UiPict1();
            m_UiPict1.Dock = DockStyle.Fill;
            m_UiPict1.DrawString("電圧の校正をします。", m_Font, brush, 10, 10);
        }

        /// <summary>
        /// CalStage0 consumes m_Start on the next tick in state 2 and moves on to stage 1.
        /// </summary>
        public void Start()
        {
            m_CalStage = 0;
            m_Start = true;
        }

        // 待機状態に戻す
        //
        public void Stop()
        {
            // Stages 3 to 9 run with the limits widened in CalStage2: put them back.
            if (m_CalStage > 2)
                m_FormCal.Pfx.SetHProtect(HOvp, HUvp);

            m_CalStage = 0;
            m_Start = false;
            m_GenState = 0;


            m_UiPict1.SetPicture(null);
            m_UiPict1.DrawString("電圧の校正をします。", m_Font, brush, 10, 10);

            // デバック操作する
            //
            m_FormCal.Pfx.SendManualMode(1);
        }

        /// <summary>
        /// Only state 2 does work; returns true only on the tick where stage 100 or 200 is handled.
        /// </summary>
        public bool TimerTick()
        {
            switch (m_GenState)
            {
                case 0:
                    break;

                case 1:
                    break;

                case 2:
                    return CalStage();


                default:
                    break;
            }


            return false;
        }

        /// <summary>
        /// Returns true only when the user accepts the start prompt, which moves to state 2 and
        /// arms m_Start. State 0 shows the wiring picture and switches to manual mode 0. Cancelling
        /// in state 1 goes back to 0. Any other state, such as 3 after Complete, resets the picture
        /// and returns to 0.
        /// </summary>
        public bool Next()
        {
            switch (m_GenState)
            {
                case 0:
                    m_GenState++;

                    m_UiPict1.DrawString(null, m_Font, brush, 10, 10);

                    // リソースから取得しないほうがよいと思う。ここで指定する情報は校正に関するもので、
                    // パッチモデルにて固有のものとなる。
                    //
                    m_UiPict1.SetPicture("PFX2512PsCalCv.gif");

                    // デバック操作する
                    //
                    m_FormCal.Pfx.SendManualMode(0);

                    break;

                case 1:
                    // 実際のボタンは、2でかかれているので、このままでよい模様
                    //
                    if (MessageBox.Show("校正を開始します",
                        "校正を開始します", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        m_GenState = 0;
                    }
                    else
                    {
                        // 表示用オブジェクトに与えるタイミング
                        //
                        m_UiCalStsBar.DrawString(null, m_Font, brush, 10, 10);

                        m_Start = true;
                        m_GenState++;

                        // メッセージ処理ここまで
                        // 
                        return true;
                    }
                    break;

                default:
                    m_UiPict1.SetPicture(null);
                    m_UiPict1.DrawString("電圧の校正をします。", m_Font, brush, 10, 10);
                    m_GenState = 0;

                    break;
            }

            return false;
        }


        /// <summary>
        /// The status bar is shown while measuring in state 2, the picture otherwise.
        /// </summary>
        public System.Windows.Forms.UserControl GetUserControl()
        {
            switch (m_GenState)
            {
                case 0:
                    // 画像
                    return m_UiPict1;

                case 1:
                    return m_UiPict1;

                case 2:
                    return m_UiCalStsBar;

                default:
                    return m_UiPict1;
            }

        }

        /// <summary>
        /// State 3 makes Paint draw every step in black, and the next Next call resets to state 0.
        /// </summary>
        public System.Windows.Forms.UserControl Complete()
        {
            m_UiPict1.SetPicture(null);
            m_UiPict1.DrawString("完了しました。", m_Font, brush, 10, 10);
            m_GenState = 3;

            return m_UiPict1;
        }


        // ここで、それぞれのステージに対して描画する
        //
        public void Paint(System.Drawing.Graphics g)
        {
            Graphics g2 = g;

            // 構成図の描画
            //
            g2.DrawImage(BxManual.Properties.Resources.PSCAL0, 0, 0);

            // 項目ステータス表示
            DrawImage(g2, m_GenState);
        }
        /// <summary>
        /// Draws the four step lines at y 40, 70, 100 and 130. Lines up to the given stage are
        /// black and later ones light gray, so stage 1 shows two black lines; stages outside 0 to 3
        /// draw no lines.
        /// </summary>
        void DrawImage(System.Drawing.Graphics g, int stage)
        {
            int offset = 40;
            Brush brush_y = new SolidBrush(Color.Black);
            Brush brush_n = new SolidBrush(Color.LightGray);

            switch (stage)
            {
                // ステージ毎の表示
                default:
                    break;

                case 0:
                    g.DrawString("１．電圧の校正", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("２．電池端をオープンにしてください", m_Font, brush_n, 20, offset);
                    offset += 30;
                    g.DrawString("３．電圧の校正をしています", m_Font, brush_n, 20, offset);
                    offset += 30;
                    g.DrawString("４．完了しました", m_Font, brush_n, 20, offset);
                    offset += 30;

                    break;

                case 1:
                    g.DrawString("１．電圧の校正", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("２．電池端をオープンにしてください", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("３．電圧の校正をしています", m_Font, brush_n, 20, offset);
                    offset += 30;
                    g.DrawString("４．完了しました", m_Font, brush_n, 20, offset);
                    offset += 30;


                    break;

                case 2:
                    g.DrawString("１．電圧の校正", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("２．電池端をオープンにしてください", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("３．電圧の校正をしています", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("４．完了しました", m_Font, brush_n, 20, offset);
                    offset += 30;

                    break;

                case 3:
                    g.DrawString("１．電圧の校正", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("２．電池端をオープンにしてください", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("３．電圧の校正をしています", m_Font, brush_y, 20, offset);
                    offset += 30;
                    g.DrawString("４．完了しました", m_Font, brush_y, 20, offset);
                    offset += 30;

                    break;
            }
        }

        /// <summary>
        /// Advances at most one stage per call. Stages 3, 5 and 7 each wait ten calls, and any
        /// failed check jumps to 200. Stage 100 or 200 records FinishCode, returns true and resets
        /// to stage 0.
        /// </summary>
        bool CalStage()
        {
            bool retFlag = false;

            // 加工
            //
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

                case 3:
                    m_CalStage = CalStageWait(m_CalStage);
                    break;

                case 4:
                    m_CalStage = CalStage4(m_CalStage);
                    break;

                case 5:
                    m_CalStage = CalStageWait(m_CalStage);
                    break;

                case 6:
                    m_CalStage = CalStage6(m_CalStage);
                    break;

                case 7:
                    m_CalStage = CalStageWait(m_CalStage);
                    break;

                case 8:
                    m_CalStage = CalStage8(m_CalStage);
                    break;

                case 9:
                    m_CalStage = CalStage9(m_CalStage);
                    break;

                case 100:
                    retFlag = true;
                    m_CalStage = 0;
                    m_UiCalStsBar.Msg = "完了";
                    m_FinishCode = 100;

                    break;

                case 200:
                    retFlag = true;
                    m_CalStage = 0;
                    m_FinishCode = 200;
                    m_UiCalStsBar.Msg = "校正に失敗しました。";
                    break;
            }

            // Progress is stage times ten, so stage 4 shows 40; after 100 or 200 the stage is
            // already 0, so the bar drops to 0.
            m_UiCalStsBar.Value = m_CalStage * 10;


            return retFlag;
        }


        // 制御の初期化処理
        //
        int CalStage0(int sts)
        {
            if (m_Start == true)
            {
                m_Start = false;
                sts++;
            }
            return sts;
        }

        // ハードウェア接続確認
        //
        int CalStage1(int sts)
        {
            // Proceeds only when the low four bits of State equal 0x07, bits 0 to 2 set and bit 3
            // clear; otherwise the result is stage 200. If bit 3 is clear and bit 2 is set but bit
            // 0 or 1 is clear, it fails without drawing a message.
            Mon3 mon3 = m_FormCal.Pfx.Mon3Data;

            if ((mon3.State & 0x0f) != 0x07)
            {
                if ((mon3.State & 0x08) == 0x08)
                {
                    m_UiCalStsBar.DrawString("電源の出力がOFFです。", m_Font, brush, 10, 10);
                }
                else if ((mon3.State & 0x04) != 0x04)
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

        // 0Vの設定を行う
        //
        int CalStage2(int sts)
        {
            // アラーム設定を解除
            m_FormCal.Pfx.MonHProtect();
            HOvp = m_FormCal.Pfx.MonHOVP;
            HUvp = m_FormCal.Pfx.MonHUVP;
            // Comes after the limits are saved, so every later exit path can restore them.
            m_FormCal.Pfx.SetHProtect(66, -3);

            // 抵抗負荷設定
            m_FormCal.Pfx.SendManualMode(0x97);

            // Excel 計算式 ==> =(仕様数値 - マイコン設定切片数値) / 係数;
            dac_a = Int32.Parse(m_FormCal.B3kModels.Models[0].ConfigInfo.PSCVGainDac);
            dac_c = Int32.Parse(m_FormCal.B3kModels.Models[0].ConfigInfo.PSCCGainDac);
            m_FormCal.Pfx.SendSet16DAC((byte)0, dac_a, 0, dac_c, 0x2000);

            m_Wait = 10;
            m_UiCalStsBar.Msg = "接続確認";

            sts++;

            return sts;
        }


        /// <summary>
        /// With m_Wait at 10, the stage advances on the tenth call.
        /// </summary>
        int CalStageWait(int sts)
        {
            m_Wait--;
            if (m_Wait <= 0)
            {
                m_Wait = 0;
                sts++;
            }

            return sts;
        }

        // オフセット用の出力を設定する
        //
        int CalStage4(int sts)
        {
            // サーボ実行指令
            //
            // DA変換器の出力を行い、
            // フィードバック値とのPID制御を行い、
            // 出力制御を行う指令です。
            //
            m_FormCal.Pfx.SendSet16DAC((byte)0, dac_a, 4096, dac_c, 8192);


            m_Wait = 10;


            // タイミング
            sts++;

            //
            // 校正実行用の専用表示
            //
            m_UiCalStsBar.Msg = "オフセット値設定";


            return sts;
        }

        int CalStage6(int sts)
        {
            // エラーチェック追加
            //
            if ((m_FormCal.Pfx.Mon3Data.State & 0x0f) != 0x06)
            {
                Alm();
                return 200;
            }

            // 実計測によるオフセット取得
            //
            m_MeasVolt_Offset = m_FormCal.Pfx.Mon3Data.KiVolt.ToDouble();

            m_FormCal.Pfx.SendSet16DAC((byte)0, dac_a, 36864, dac_c, 0x2000);

            m_Wait = 10;

            m_UiCalStsBar.Msg = "ゲイン値設定";

            sts++;

            return sts;
        }


        int CalStage8(int sts)
        {
            // エラーチェック追加
            //
            if ((m_FormCal.Pfx.Mon3Data.State & 0x0f) != 0x06)
            {
                Alm();
                return 200;
            }

            // 実計測によるゲイン取得
            m_MeasVolt_Gain = m_FormCal.Pfx.Mon3Data.KiVolt.ToDouble();

            m_FormCal.Pfx.SendSet16DAC((byte)0, dac_a, 0, dac_c, 0x0000);
            
            m_FormCal.Pfx.SendManualMode(1);   // デバック終了

            // オフセット値、ゲイン値を計算する
            //
            int OffsetCalA;
            int OffsetCalB;

            // 計算可能な数値に直す
            //
            int x1 = (int)(m_MeasVolt_Offset * 1000);
            int y1 = (int)(m_MeasVolt_Gain * 1000);

            // 計算して、オフセット値、ゲイン値を取得する
            //
            GetAB(4096, x1, 36864, y1, out OffsetCalA, out OffsetCalB);


            m_FormCal.Pfx.SendSetCalValue(0, OffsetCalA, OffsetCalB);

            m_Wait = 10;

            m_UiCalStsBar.Msg = "校正値計算";

            // 終了
            //
            sts++;

            return sts;
        }

        // オフセット値、ゲイン値を計算する
        //
        void GetAB(int x1, int y1, int x2, int y2, out int a, out int b)
        {
            a = (x2 - x1) * fullscalse / (y2 - y1);
            // The long cast matters: 245760 * 9000 is 2211840000, past the int range, while 32768
            // * 60000 above still fits.
            b = x2 - (int)((long)a * y2 / fullscalse);
        }

        /// <summary>
        /// Last step on success: returns to manual mode 1 and restores the saved limits before
        /// reporting stage 100.
        /// </summary>
        int CalStage9(int sts)
        {
            m_FormCal.Pfx.SendManualMode(1);

            m_FormCal.Pfx.SetHProtect(HOvp, HUvp);

            return 100;
        }


        /// <summary>
        /// Reports the first failing bit in order: output off (bit 3 set), alarm (bit 2 clear),
        /// then load not open (bit 0 set). It then returns to manual mode 1 and puts back the
        /// protection limits saved in CalStage2.
        /// </summary>
        void Alm()
        {
            if ((m_FormCal.Pfx.Mon3Data.State & 0x08) == 0x08)
            {
                m_UiCalStsBar.DrawString("電源の出力がOFFです。", m_Font, brush, 10, 10);
            }
            else if ((m_FormCal.Pfx.Mon3Data.State & 0x04) != 0x04)
            {
                m_UiCalStsBar.DrawString("電源がアラームです。", m_Font, brush, 10, 10);
            }
            else if ((m_FormCal.Pfx.Mon3Data.State & 0x01) == 0x01)
            {
                m_UiCalStsBar.DrawString("負荷が開放ではありません。", m_Font, brush, 10, 10);
            }


            m_FormCal.Pfx.SendManualMode(1);
            m_FormCal.Pfx.SetHProtect(HOvp, HUvp);
        }

        // 定電圧完了コードを返す
        //
        public int CalMainStage
        {
            // Returns 0 whatever the stage.
            get
            {
                return 0;
            }
        }

        // エラーメッセージ
        //
        public string ErrorMessage
        {
            get
            {
                return m_ErrorMessage;
            }
        }

        /// <summary>
        /// 100 after success and 200 after failure; Stop leaves it unchanged until the next run
        /// finishes.
        /// </summary>
        public int FinishCode
        {
            get
            {
                return m_FinishCode;
            }
        }

    }
}
