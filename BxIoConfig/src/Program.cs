/*
 * Starts the I/O configuration window only after a series of checks, and each failed check shows a
 * message box and returns. Spec.xml must load, no other process of the same name may run, a
 * network must be available, and PfxLog.Start must return false without a socket error. It then
 * creates the application data folder and runs FormMain.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using MelmeVo;
using BxTestExec;

namespace BxIoConfig {
    static class Program {

        /// <summary>
        /// Assigned once in Main and held statically, so the started PfxLog stays referenced while
        /// the application runs.
        /// </summary>
        public static PfxLog pfxLog;

        /// <summary>
        /// I/O 設定の起動。試験実行と同じ関門（Spec.xml、多重起動、ネットワーク）を通ってから FormMain を開く。
        /// </summary>
        [STAThread]
        static void Main() {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CDebugOption.Load();

            if( Spec.ReadSpecInfo() == null ) {
                MessageBox.Show("Cant read Spec.xml.", "File Read Error");
                return;
            }

            //同じ名前のプロセスを調べる
            Process process = Process.GetCurrentProcess();
            // The count includes the current process, so any count above 1 means another instance
            // with this name is already running.
            if (Process.GetProcessesByName(process.ProcessName).Length > 1) {
                MessageBox.Show("It is not possible to multiple start.", process.ProcessName);
                return;
            }
            if( !NetworkInterface.GetIsNetworkAvailable()) {
                MessageBox.Show("It is not connected with the network.", process.ProcessName);
                return;
            }
            try {
                pfxLog = new PfxLog();
                // A true result from Start and a SocketException are handled the same way, as
                // another instance on the same network, and both end startup.
                if (pfxLog.Start()) {
                    MessageBox.Show("It is not possible to multiple start in same network.", "Error");
                    return;
                }
            } catch( System.Net.Sockets.SocketException ) {
                MessageBox.Show("It is not possible to multiple start in same network.", "Error");
                return;
            }

            // FormMain writes ChamberControlCenter.xml, ChamberLANSettings.xml and the EEPROM backups here.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                "\\Dorvatix\\SD007-BPC_V2");

            try {
                // Any exception thrown out of Application.Run is shown as a message, and then Main
                // returns.
                Application.Run(new FormMain());
            } catch( Exception e ) {
                MessageBox.Show(e.Message, "Error");
            }
        }
    }
}
