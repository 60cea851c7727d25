/*
 * Carries one monitor sample as seven IKiValue values, each exposed through a get/set property
 * over a private field with no checks or conversion. Nothing here reads or combines them, and a
 * property that was never set returns null.
 */
using MelmeVo;

namespace ResultModel {
    public class FMonData {
        IKiValue _Gr;
        IKiValue _MonStataus;
        IKiValue _Operation;
        IKiValue _State;
        IKiValue _ElapsedTime;
        IKiValue _Current;
        IKiValue _Voltage;

        public IKiValue KiGr {
            get { return _Gr; }
            set { this._Gr = value; }
        }

        public IKiValue KiMonStataus {
            get { return _MonStataus; }
            set { this._MonStataus = value; }
        }

        public IKiValue KiOperation {
            get { return _Operation; }
            set { this._Operation = value; }
        }

        public IKiValue KiState {
            get { return _State; }
            set { this._State = value; }
        }

        public IKiValue KiElapsedTime {
            get { return _ElapsedTime; }
            set { this._ElapsedTime = value; }
        }

        public IKiValue KiCurrent {
            get { return _Current; }
            set { this._Current = value; }
        }

        public IKiValue KiVoltage {
            get { return _Voltage; }
            set { this._Voltage = value; }
        }

    }
}
