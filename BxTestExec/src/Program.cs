/*
 * Starts the desktop application after a chain of checks, each of which shows a message and exits
 * on failure: a readable spec file, no other process of the same name, a network connection, and
 * no other instance answering on the local network. It then reads the channel count from settings,
 * makes the per-user data folder, logs version and process figures, sizes the per-channel arrays
 * and runs the main form. Its static fields hold the shared objects and arrays set up here.
 */
using System;
using System.Windows.Forms;
using MelmeVo;
using ConditionModel;
using dao;
using System.Reflection;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BxTestExec {
    static class Program {

        public static readonly log4net.ILog logger
            = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static PfxLog pfxLog;   
        public static PfxControl.ControlCenter ControlCenter;
        private static CommonSetting _CommonSetting;
        public static FormMain mainUtils;
        public static startUtils startUtils;
        public static FormOption option;
        public static FormSystemConfig config;
        public static FormChangePriority formChangePriority;
        public static DBEngine dbE;
        public static int MaxCh = 7;
        public static IPAddress[] PfxIpAdress;
        public static int[] ModelID;
        public static Process process;
        public static bool[] CanUseChamber; 
        public static Spec Spec;

        [STAThread]
        static void Main() {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CDebugOption.Load();

            Spec = Spec.ReadSpecInfo();
            if( Spec == null ) {
                MessageBox.Show("Cant read Spec.xml.", "File Read Error");
                return;
            }
           

            //自分自身のプロセスを取得する
            process = Process.GetCurrentProcess();
            logger.Info( "BPC TestExec Start");
            //同じ名前のプロセスを調べる
            Process[] ps = System.Diagnostics.Process.GetProcessesByName(
                process.ProcessName);

            // The list includes this process, so more than one entry means another copy is
            // running.
            if (ps.Length>1)
            {
                //startしようとしているプロセスが既に起動していないか調べる
                MessageBox.Show("It is not possible to multiple start.", process.ProcessName);
                return;
            }
            if( !NetworkInterface.GetIsNetworkAvailable()) {
                MessageBox.Show("It is not connected with the network.", process.ProcessName);
                return;
            }
            try {
                pfxLog = new PfxLog();
                // True means another instance replied to the discovery broadcast, and a
                // SocketException means port 22510 is already held on this machine.
                if (pfxLog.Start()) {
                    MessageBox.Show("It is not possible to multiple start in same network.", "Error");
                    return;
                }
            }catch( System.Net.Sockets.SocketException e) {
                MessageBox.Show("It is not possible to multiple start in same network.", "Error");
                return;
            }

            // GlobalInfo and this class both take the same setting before the per-channel arrays
            // below are sized from it.
            GlobalInfo.MaxCh = BxTestExec.Properties.Settings.Default.MaxCh;
            MaxCh = BxTestExec.Properties.Settings.Default.MaxCh;

            String localApplicationPath =
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                "\\Dorvatix\\SD007-BPC_V2";
            if (!Directory.Exists(localApplicationPath)) {
                Directory.CreateDirectory(localApplicationPath);
            }

            logger.Info("ProductVersion:" + Application.ProductVersion);
            logger.Info("OSVersion.VersionString:" + Environment.OSVersion.VersionString);
            LogPocessInfo();

            // With a MaxCh of 7 this makes seven address slots and seven model IDs, null or zero
            // until filled.
            BxTestExec.Program.PfxIpAdress = new System.Net.IPAddress[BxTestExec.Program.MaxCh];

            ModelID = new int[MaxCh];
            CanUseChamber = new bool[7];
            dbE = new DBEngineClass();
            mainUtils = new FormMain();
            try {
                // Blocks until the main form closes; an exception escaping the message loop is
                // shown, and then Main returns.
                Application.Run( mainUtils );
            } catch( Exception e ) {
                MessageBox.Show( e.Message, "Error" );
            }
        }

        /// <summary>
        /// Logs memory and handle figures of this process, and adds the drive report only once
        /// ControlCenter has been assigned.
        /// </summary>
        public static void LogPocessInfo() {
            logger.Info("ModuleName:" + process.MainModule.ModuleName);
            logger.Info("HandleCount:" + process.HandleCount);
            logger.Info("VirtualMemorySize:" + process.VirtualMemorySize64);
            logger.Info("WorkingSet64:" + process.WorkingSet64);
            logger.Info("PrivateMemorySize64:" + process.PrivateMemorySize64);
            logger.Info("GC.GetTotalMemory:" + GC.GetTotalMemory(false).ToString());
            if (ControlCenter != null) {
                ControlCenter.DriveFreeInfo();
            }
        }

        /// <summary>
        /// Plain holder for the shared settings object, which stays null until a caller assigns it.
        /// </summary>
        public static CommonSetting CommonSetting {
            get
            {
                return _CommonSetting;
            }
            set {
                _CommonSetting = value;
            }
        }
        
    }
}
