/*
 * Represents one IV result as a pair of an OFF-point wave and an ON-point wave, with ΔV, Ion and R
 * stored beside them. Setting the OFF wave copies its name, file name and model into this object.
 * The string properties then use that model to format each value with its unit. The numeric values
 * start as NaN until they are assigned.
 */
namespace BxGraphViewer2.DrawingEngine.WaveData {
    /// <summary>
    /// IV測定波形データを表すクラス
    /// </summary>
    public class CWaveDataIv : AWaveData {
        protected IWaveData _Off = null;
        protected IWaveData _On = null;
        protected double _DeltaV = double.NaN;
        protected double _Ion = double.NaN;
        protected double _R = double.NaN;

        /// <summary>
        /// 波形データをコピーする
        /// </summary>
        /// <returns>波形データ</returns>
        public override object Clone() {
            // The copy takes the name, model and the three values; the OFF and ON waves and the
            // file name are not copied.
            CWaveDataIv ret = new CWaveDataIv();
            ret._Name = this._Name;
            ret._Model = this._Model;
            ret._DeltaV = this._DeltaV;
            ret._Ion = this._Ion;
            ret._R = this._R;
            return ret;
        }

        /// <summary>
        /// OFFポイント波形データにアクセスするプロパティを取得します。
        /// </summary>
        public override IWaveData iIvOff {
            get { return _Off; }
            set {
                _Off = value;
                if (_Off != null) {
                    this._Name = _Off.Name;
                    this._FileName = _Off.FileName;
                    this._Model = _Off.Model;
                }
                else {
                    // Clearing the OFF wave also resets the name and file name to empty and the
                    // model to null.
                    this._Name = "";
                    this._FileName = "";
                    this._Model = null;
                }
            }
        }

        /// <summary>
        /// ONポイント波形データにアクセスするプロパティを取得します。
        /// </summary>
        public override IWaveData iIvOn {
            get { return _On; }
            set { _On = value; }
        }

        /// <summary>
        /// ΔVをdouble型に変換する。
        /// </summary>
        public override double dIvDeltaV {
            get { return _DeltaV; }
            set { _DeltaV = value; }
        }

        /// <summary>
        /// Ionをdouble型に変換する。
        /// </summary>
        public override double dIvIon {
            get { return _Ion; }
            set { _Ion = value; }
        }

        /// <summary>
        /// Rをdouble型に変換する。
        /// </summary>
        public override double dIvR {
            get { return _R; }
            set { _R = value; }
        }

        /// <summary>
        /// ΔVを文字に変換する。単位付き。
        /// </summary>
        public override string sIvDeltaV {
            get { return ToString(_Model.GetMonVoltageClone(), _DeltaV); }
        }

        /// <summary>
        /// Ionを文字に変換する。単位付き。
        /// </summary>
        public override string sIvIon {
            get { return ToString(_Model.GetMonCurrentClone(), _Ion); }
        }

        /// <summary>
        /// Rを文字に変換する。単位付き。
        /// </summary>
        public override string sIvR {
            get { return ToString(_Model.GetGVResistance(), _R); }
        }
    }
}
