// Stand-in for the licence dongle check (MelmeVo.WibuKeyCheck): only the members this code base
// calls. No dongle can be reached here, so every check is refused: LastError is never 0 after
// CheckLicense, and nothing (key, setting, date or environment) turns that into a pass.
using System;

namespace MelmeVo
{
    public class WibuKeyCheck : IDisposable
    {
        // The error the check reports when no licence key is found.
        public const long ErrorNoKey = 1;

        public WibuKeyCheck(string product)
        {
            LastError = ErrorNoKey;
        }

        // 0 means a valid licence; this stand-in never reports 0.
        public long LastError { get; private set; }

        public bool CheckLicense()
        {
            LastError = ErrorNoKey;
            return false;
        }

        public void Dispose()
        {
        }
    }
}
