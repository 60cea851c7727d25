/*
 * Starts the WinForms application and holds the state its forms share. Main reads the spec first
 * and exits if it cannot be read, then exits if another process with the same name is running,
 * makes sure a per-user data folder exists, and runs the main form with the optional first
 * argument. The static fields keep the current condition, the open forms and the common setting so
 * forms can reach each other. SetCondition attaches the spec read in Main, so it must be called
 * after Main has read it.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using ConditionModel;

namespace BxTestCond
{
    static class Program
    {
        static Condition condition;

        static FormMain formMain;

        static FormProfileEditor formProfileEditor;

        static FormProfileList formProfileList;

        static MelmeVo.CommonSetting _CommonSetting;
        public static MelmeVo.Spec Spec = null;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Read before any form exists, so every condition passed to SetCondition later gets a
            // non-null Spec.
            Spec = MelmeVo.Spec.ReadSpecInfo();
            if (Spec == null)
            {
                MessageBox.Show("Cant read Spec.xml.", "File Read Error");
                return;
            }

            Process[] myProcess = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            // The list includes this process itself, so a length of 2 means one other instance is
            // already running.
            if (1 < myProcess.Length)
            {
                MessageBox.Show("It is not possible to multiple start.", Process.GetCurrentProcess().ProcessName);
                return;
            }

            string root = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string corp = "\\Dorvatix";
            string app = "\\" + "SD007-BPC_V2";
            // The folder sits under the roaming application data folder; CreateDirectory below
            // also creates the intermediate company folder.
            string Path_Dir = root + corp + app;
            //ディレクトリが存在していなければディレクトリを生成
            if (!System.IO.Directory.Exists(Path_Dir))
            {
                System.IO.Directory.CreateDirectory(Path_Dir);
            }

            // Any exception that escapes the message loop is shown, and the application then ends.
            try
            {
                // BxTestExec passes the condition file to open as the first argument.
                Application.Run(new FormMain(args.Length > 0 ? args[0] : null));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error");
            }
        }

        public static void SetCondition(Condition _co)
        {
            condition = _co;
            // Overwrites the condition's Spec with the one read at startup.
            condition.Spec = Spec;
        }

        /// <summary>
        /// Same as the one-argument overload, but sets GUID before the spec is attached.
        /// </summary>
        public static void SetCondition(Condition _co, string guid)
        {
            condition = _co;
            condition.GUID = guid;

            condition.Spec = Spec;
        }

        /// <summary>
        /// Each form registers itself here, and its getter returns null until it does.
        /// </summary>
        public static void SetMainForm(FormMain f)
        {
            formMain = f;
        }

        public static FormMain GetFormMain()
        {
            return formMain;
        }


        public static void SetFormProfileEditor(FormProfileEditor f)
        {
            formProfileEditor = f;
        }

        public static FormProfileEditor GetFormProfileEditor()
        {
            return formProfileEditor;
        }

        public static void SetFormProfileList(FormProfileList f)
        {
            formProfileList = f;
        }

        public static FormProfileList GetFormProfileList()
        {
            return formProfileList;
        }

        public static Condition Condition
        {
            get { return condition; }
        }

        public static MelmeVo.CommonSetting CommonSetting
        {
            // Main never sets this, so it stays null until a caller assigns it.
            get { return _CommonSetting; }
            set { _CommonSetting = value; }
        }

    }
}
