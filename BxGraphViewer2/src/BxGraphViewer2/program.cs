/*
 * Application entry point: it sets up Windows Forms rendering, makes sure a per-user folder under
 * roaming application data exists, creates the logger, and starts the CGVSvc service. It then runs
 * the main form until that form closes.
 */
using System;
using System.Windows.Forms;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Gui.Main;
using System.IO;
using log4net;
using System.Reflection;

namespace BxGraphViewer2
{
    /// <summary>
    /// これはプログラム起動中に確保していること
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Assigned once in Main, before the main form is created.
        /// </summary>
        public static CGVSvc Svc;
        public static ILog Logger;

        [STAThread]
        static void Main()
        {
            // Both calls must run before any form or control is created, or
            // SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // user settings dir
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                @"\Dorvatix\SD007-BPC_V2";

            // Directory.CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // init logger.
            Program.Logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
            // The logger is named after Program, the type that declares Main; ProductVersion is
            // read from the assembly's version attributes.
            Program.Logger.Debug(string.Format("<<GraphViewer2 Ver{0} Start>>", Application.ProductVersion));

            // run.
            Svc = new CGVSvc();
            // Started before Application.Run, so the service is already running when FMain is
            // constructed.
            Svc.Start();

            // Only an exception that escapes the message loop is logged and shown, after which
            // Main returns and the process ends; failures in the steps above are not caught here.
            try
            {
                Application.Run(new FMain());
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
