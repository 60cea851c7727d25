/*
 * Starts the graph viewer. It reads the product spec, runs a license check when the spec asks for
 * one, creates the DB engine and the graph controller, and then runs the main form's message loop.
 * The public static fields act as shared references that other parts of the program reach through
 * Program.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BxGraphViewer
{  
    static class Program
    {
        /// このアプリケーションで使用するグラフのモデル
        public static GraphViewerGraphController GraphViewerGraphController;
        /// <summary>
        /// Set by Main before the main form is created, so code that runs inside the form's message
        /// loop can use it.
        /// </summary>
        public static dao.DBEngine dbE;                                     //BD manager
        public static FormProfileCustom tmProfileCustom;                    //プロティファイルのViewのインスタンス
        public static FormGraphViewer formGraphViewer;                      //GraphViewerのViewのインスタンス
        public static FormLifeOverLap fmLife;                               //寿命重畳グラフのビュー
        public static FormEfficient fmEff;                                  //効率グラフのビュー
        public static ABCursor ACursor;                                     //Aカーソルの値を統括する大域クラス
        public static ABCursor BCursor;                                     //Bカーソルの値を統括する大域クラス
        public static FormAllPainCust formAllPaincust;                      //CustomeDatailパネルのビュー
        public static FormOverallPainCustom fmOverall;                      //OverallPainパネルのビュー

        /// <summary>
        /// Main never assigns this; it stays null until something sets it through the CommonSetting
        /// property.
        /// </summary>
        private static SpecInfo.CommonSetting _CommonSetting = null;        //common setting
        public static SpecInfo.Spec Spec = null;                            //Spec

        [STAThread]
        static void Main()
        {            
            // Both calls must come before the first window is created; WinForms rejects
            // SetCompatibleTextRenderingDefault once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // ファイル読み込む
            // 製品仕様設定クラスを作成
            Spec = SpecInfo.Spec.ReadSpecInfo();
            // A null spec ends startup before any DB engine, controller or form is created.
            if (Spec == null)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Cant read Spec.xml.",
                    "File Read Error");
                return;
            }

            // Wibuキー使用 
            if (Spec.UseWIBUKey)
            {
                MelmeVo.WibuKeyCheck wcheck;
                Int64 ret = -1;

                wcheck = new MelmeVo.WibuKeyCheck("BPChecker 3000 GraphViewer");
                wcheck.CheckLicense();
                // The error code is read before Dispose so that the result is still available;
                // zero means the license check passed.
                ret = wcheck.LastError;
                wcheck.Dispose();

                // Any nonzero code returns from Main without showing a message, so the application
                // just exits.
                if (ret != 0)
                {
                    return;
                }
            }          

            //DB接続用DBEcntineのインスタンス化
            dbE = new dao.DBEngineClass();
            //グラフの描画に使用するGraphViewerGraphController
            GraphViewerGraphController = new GraphViewerGraphController();

            //フォーム初期化
            formGraphViewer = new FormGraphViewer();
            // An exception that escapes the message loop is shown in a message box, and then Main
            // returns, which ends the application.
            try
            {
                Application.Run(formGraphViewer);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// 共通設定を取得および設定します。
        /// </summary>
        public static SpecInfo.CommonSetting CommonSetting
        {
            get { return _CommonSetting; }
            set { _CommonSetting = value; }
        }
    }
}
