/*
 * Wraps one chamber and sends setpoint writes and temperature, humidity and status reads to the
 * LAN driver singleton when both LAN flags are true, and otherwise to the standard chamber
 * interface. GetNowTemp reads all three values together and caches them. It reads on the first
 * call and after that on every 20th call, while the string and status getters return the cache.
 * SetStepData sends a step's setpoints only when they differ from the last step it kept, and
 * IsInnerTemp checks the current reading against that step. Failed direct writes surface as
 * ApplicationException.
 */
namespace PfxControl
{
    using System;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using Dorvatix.ChamberFactory.Interop;
    using ConditionModel;

    public class ChamberControl
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set only when the device name is exactly "None"; IsInnerTemp then reports the chamber as
        /// settled without reading anything.
        /// </summary>
        private bool IsOpenAir = false;
        private bool ChSync = false;
        private string _dev;
        private DateTime _ActionTime;
        private DateTime _WaitTime;
        private ChamberStep NowSetteing;
        private Dorvatix.B2kStdChamberInterface.Interop.IStdChamber _stdChamber;
        private ChamberVisa32Driver _chamberVisa32Driver;

        /// <summary>
        /// NaN marks that no reading has been taken yet, so the first GetNowTemp call reads the
        /// device at once instead of waiting for the poll counter.
        /// </summary>
        private float _BackUpTemp = float.NaN;
        private float _BackUpHumid;
        /// <summary>
        /// Cached device status. It stays 0 until the first poll, so the status gates on the
        /// LAN-only path pass before any reading exists.
        /// </summary>
        private int _Status;

        /// <summary>
        /// Poll counter for GetNowTemp; it runs 1..19 and wraps to 0 on the 20th call, which
        /// triggers a fresh read.
        /// </summary>
        private int count = 0;

        public ChamberControl(string dev, Dorvatix.B2kStdChamberInterface.Interop.IStdChamber stdChamber)
        {

            _dev = dev;
            if (dev == "None")
            {
                IsOpenAir = true;
            }
            _stdChamber = stdChamber;

            // Every instance shares the driver object returned by Instance(), and each driver call
            // is routed by _chamberNumber.
            _chamberVisa32Driver = ChamberVisa32Driver.Instance();
        }

        public ChamberStep ChamberNowSetteing
        {
            get { return this.NowSetteing; }
            set { this.NowSetteing = value; }
        }

        public Dorvatix.B2kStdChamberInterface.Interop.IStdChamber StdChamber
        {
            get { return this._stdChamber; }
            set { this._stdChamber = value; }
        }

        public float GetNowTemp()
        {
            if (_stdChamber == null)
            {
                if (!_isLanEnabled || !_isVisa32Connected)
                {
                    // With no standard interface and no usable LAN link, a fixed 23.0 is returned
                    // and the cache and poll counter stay untouched.
                    return 23.0f;
                }
            }
            this.count++;


            // Example: calls 1 to 19 leave count at 1 to 19, and call 20 reaches 20 and resets it
            // to 0, so the read below happens once per 20 calls.
            if (this.count >= 20)
            {
                this.count = 0;
            }

            // Humidity and status are refreshed only here, together with temperature, so
            // GetHumidString and GetStatus stay stale until this method runs.
            if (float.IsNaN(_BackUpTemp))
            {
                if (IsLanEnabled && IsVisa32Connected)
                {
                    _BackUpTemp = (float)_chamberVisa32Driver.GetTemparature(_chamberNumber);
                    _BackUpHumid = (float)_chamberVisa32Driver.GetHumidity(_chamberNumber);
                    _Status = _chamberVisa32Driver.GetStatus(_chamberNumber);
                }
                else
                {
                    _BackUpTemp = (float)_stdChamber.TempMon;
                    _BackUpHumid = (float)_stdChamber.HumidMon;
                    _Status = _stdChamber.Status;
                }
            }
            else
            {
                if (this.count == 0)
                {
                    if (IsLanEnabled && IsVisa32Connected)
                    {
                        _BackUpTemp = (float)_chamberVisa32Driver.GetTemparature(_chamberNumber);
                        _BackUpHumid = (float)_chamberVisa32Driver.GetHumidity(_chamberNumber);
                        _Status = _chamberVisa32Driver.GetStatus(_chamberNumber);
                    }
                    else
                    {
                        _BackUpTemp = (float)_stdChamber.TempMon;
                        _BackUpHumid = (float)_stdChamber.HumidMon;
                        _Status = _stdChamber.Status;
                    }
                }
            }
            return _BackUpTemp;
        }

        public string GetTempString()
        {

            if (float.IsNaN(_BackUpTemp))
            {
                this.GetNowTemp();
            }
            // Always refreshes when nothing is cached, but otherwise returns the cached value
            // without touching the poll counter.
            return this._BackUpTemp.ToString("0.0");
        }

        public string GetHumidString()
        {
            // No read is triggered here; before the first poll this gives 0.0.
            return this._BackUpHumid.ToString("0.0");
        }

        public int GetStatus()
        {
            return this._Status;
        }

        //格納元に応じて設定値を設定する。
        public void SetStepData(ChamberStep step)
        {
            // A null step clears the remembered step, so the next non-null step is always sent to
            // the device.
            if (step == null)
            {
                NowSetteing = null;
                return;
            }
            // Without a standard interface, the step is applied only over a usable LAN link with
            // cached status 0; otherwise it returns without remembering the step.
            if (_stdChamber == null)
            {
                if (!_isLanEnabled || !_isVisa32Connected)
                {
                    return;
                }

                if (GetStatus() != 0)
                {
                    return;
                }
            }

            string msg = step.GetChamberCommand();
            if (NowSetteing == null)
            {
                if (IsLanEnabled && IsVisa32Connected)
                {
                    // Double.Parse throws on text that is not a number, and that exception
                    // propagates before the step is remembered.
                    _chamberVisa32Driver.SetTemparature(_chamberNumber, Double.Parse(step.ChamberTemp));
                    _chamberVisa32Driver.SetHumidity(_chamberNumber, Double.Parse(step.ChamberHumidity));
                }
                else
                {
                    _stdChamber.Temp = Double.Parse(step.ChamberTemp);
                    _stdChamber.Humid = Double.Parse(step.ChamberHumidity);
                }
                logger.Info("Chamber:" + _dev + ":" + msg);

            }
            else
            {
                // The comparison is on the setpoint strings, so "25" and "25.0" count as a change
                // and are re-sent.
                if (NowSetteing.ChamberTemp != step.ChamberTemp || NowSetteing.ChamberHumidity != step.ChamberHumidity)
                {
                    //変更がある時
                    if (IsLanEnabled && IsVisa32Connected)
                    {
                        _chamberVisa32Driver.SetTemparature(_chamberNumber, Double.Parse(step.ChamberTemp));
                        _chamberVisa32Driver.SetHumidity(_chamberNumber, Double.Parse(step.ChamberHumidity));
                    }
                    else
                    {
                        _stdChamber.Temp = Double.Parse(step.ChamberTemp);
                        _stdChamber.Humid = Double.Parse(step.ChamberHumidity);
                    }
                    logger.Info("Chamber:" + _dev + ":" + msg);
                }
            }
            // Remembered even when nothing was sent, so later steps are compared against this one.
            NowSetteing = step;
        }

        public bool IsInnerTemp(ChamberProfile chamberProfile)
        {
            if (IsOpenAir) return true;
            if (NowSetteing == null) return true;
            // Strict comparison: with a target of 25.0 and a tolerance of 0.5, a reading of 24.6
            // passes (0.4) and 24.5 fails (0.5). Calling GetNowTemp here also advances the poll
            // counter.
            if (Math.Abs(NowSetteing.KiChamberTemp.ToDouble() - GetNowTemp()) < chamberProfile.KiJudgeTemp.ToDouble())
            {
                return true;
            }
            return false;
        }

        public void SetTemperature(double temp)
        {
            // When neither route is available, the call does nothing and raises no error.
            if (_stdChamber != null || (_isLanEnabled && _isVisa32Connected && GetStatus() == 0))
            {
                try
                {
                    if (_isLanEnabled && _isVisa32Connected)
                    {
                        bool result = _chamberVisa32Driver.SetTemparature(_chamberNumber, temp);
                        if (!result)
                        {
                            // A false result from the driver is turned into an exception so the
                            // catch below reports it the same way as a thrown error.
                            throw new Exception();
                        }
                    }
                    else
                    {
                        _stdChamber.Temp = temp;
                    }
                }
                catch
                {
                    // On the standard path the interface is dropped after a failure, so later
                    // reads return the fixed 23.0 unless LAN becomes usable.
                    if (!_isLanEnabled || !_isVisa32Connected)
                    {
                        _stdChamber = null;
                    }
                    // The original exception is discarded; callers only see an
                    // ApplicationException.
                    throw new ApplicationException();
                }
            }
        }

        public void SetHumidity(double humid)
        {
            if (_stdChamber != null || (_isLanEnabled && _isVisa32Connected && GetStatus() == 0))
            {
                try
                {
                    if (_isLanEnabled && _isVisa32Connected)
                    {
                        // On the LAN path a negative humidity is skipped without error. The
                        // standard path below passes any value through.
                        if (humid >= 0.0)
                        {
                            bool result = _chamberVisa32Driver.SetHumidity(_chamberNumber, humid);
                            if (!result)
                            {
                                throw new Exception();
                            }
                        }
                    }
                    else
                    {
                        _stdChamber.Humid = humid;
                    }
                }
                catch
                {
                    if (!_isLanEnabled || !_isVisa32Connected)
                    {
                        _stdChamber = null;
                    }
                    throw new ApplicationException();
                }
            }
        }

        /// <summary>
        /// The driver route is used only while this flag and _isVisa32Connected are both true; both
        /// default to false, so the standard interface is used until they are set.
        /// </summary>
        private bool _isLanEnabled = false;


        private bool _isVisa32Connected = false;

        /// <summary>
        /// Passed to every driver call to select the chamber; the standard interface does not use
        /// it.
        /// </summary>
        private int _chamberNumber = 0;

        public bool IsLanEnabled
        {
            get { return _isLanEnabled; }
            set { _isLanEnabled = value; }
        }

        public bool IsVisa32Connected
        {
            get { return _isVisa32Connected; }
            set { _isVisa32Connected = value; }
        }

        public int ChamberNumber
        {
            get { return _chamberNumber; }
            set { _chamberNumber = value; }
        }
    }

}
