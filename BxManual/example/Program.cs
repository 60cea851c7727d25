using System;
using System.Net;
using System.Windows.Forms;
using BxManual.Calibration;
using PfxControl;

namespace BxManualExample
{
    /// <summary>
    /// README example: FormCal.ShowDialog on channel 1 of the unit at args[0] (default 127.0.0.1).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            IPAddress addr = args.Length > 0 ? IPAddress.Parse(args[0]) : IPAddress.Loopback;
            using (PfxModel pfx = new PfxModel(null, 0, addr, null, null, null, null))
            {
                new FormCal().ShowDialog("1", pfx);
            }
        }
    }
}
