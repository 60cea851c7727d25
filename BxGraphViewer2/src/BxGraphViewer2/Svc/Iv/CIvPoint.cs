/*
 * Keeps an ordered list of IV OFF/ON point combinations and can fill it from a charge-discharge
 * profile. DoWizard walks the profile steps against the measured waves. GetOffOnPeriodList turns
 * each qualifying pair of steps into index ranges of I-V waves, and GetIvCombination picks one OFF
 * index and one ON index from each range. Added combinations share one helper and get their
 * resistance calculated before insertion. The list can also be reordered, trimmed or cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.WaveData;
using ConditionModel;

namespace BxGraphViewer2.Svc.Iv {
    /// <summary>
    /// IVポイントを管理するクラス
    /// </summary>
    public class CIvPoint {
        private List<CIvCombination> _Combination = new List<CIvCombination>();
        private CWaveDataIvHelper _Helper = new CWaveDataIvHelper();

        /// <summary>
        /// IV OFF点、ON点の組み合わせのリスト
        /// </summary>
        public List<CIvCombination> Combination {
            get { return _Combination; }
        }

        /// <summary>
        /// Combinationリストに格納されている波形データを返す
        /// </summary>
        /// <returns>波形データリスト</returns>
        public List<IWaveData> GetWaveDataIv() {
            List<IWaveData> ret = new List<IWaveData>();
            foreach (CIvCombination item in _Combination) {
                ret.Add(item.Data);
            }

            return ret;
        }

        /// <summary>
        /// IV OFF点、ON点の組み合わせのリストを挿入する。
        /// </summary>
        /// <param name="id">OFF点、ON点の組み合わせを挿入するインデックス</param>
        /// <param name="list">挿入する対象のOFF点、ON点の組み合わせのリスト</param>
        /// <param name="waveList">対象の波形リスト</param>
        public void AddIvCombination(int id, List<CIvCombination> list, List<IWaveData> waveList) {
            // An empty list changes nothing. Each item gets the shared helper and its resistance
            // before it enters the list.
            if (0 < list.Count) {
                foreach (CIvCombination item in list) {
                    item.Helper = this._Helper;
                    item.CalcResistance(waveList);
                }

                // An id at or past the end appends; for example, id 7 on a 3-item list adds at
                // position 3 onward.
                if (id < this._Combination.Count) {
                    this._Combination.InsertRange(id, list);
                }
                else {
                    this._Combination.AddRange(list);
                }
            }
        }

        /// <summary>
        /// 対象のIV OFF点、ON点の組み合わせ（存在するもの）を削除する。
        /// </summary>
        /// <param name="list">対象のIV OFF点、ON点の組み合わせのリスト</param>
        public void RemoveIvCombination(List<CIvCombination> list) {
            foreach (CIvCombination item in list) {
                // Items not in the list are ignored, and each call removes only the first matching
                // entry.
                this._Combination.Remove(item);
            }
        }

        /// <summary>
        /// 対象のIV OFF点、ON点の組み合わせの順序を昇順に並び替える。
        /// </summary>
        /// <param name="id">対象の組み合わせ</param>
        /// <returns>true : 移動成功, false : 移動できない</returns>
        public bool UpIvCombination(int id) {
            bool ret = false;
            // Index 0 cannot move up; for example, id 2 is removed and reinserted at index 1.
            if (0 < id) {
                CIvCombination tmp = _Combination[id];
                _Combination.RemoveAt(id);
                _Combination.Insert(id - 1, tmp);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 対象のIV OFF点、ON点の組み合わせの順序を降順に並び替える。
        /// </summary>
        /// <param name="id">対象の組み合わせ</param>
        /// <returns>true : 移動成功, false : 移動できない</returns>
        public bool DownIvCombination(int id) {
            bool ret = false;
            // The last index cannot move down; on a 4-item list id 3 returns false, while id 2
            // moves to 3.
            if (_Combination.Count - 1 > id) {
                CIvCombination tmp = _Combination[id];
                _Combination.RemoveAt(id);
                _Combination.Insert(id + 1, tmp);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Combinationリストのすべてを削除する
        /// </summary>
        public void ClearIvPoint() {
            this._Combination.Clear();
        }

        public void DoWizard(List<IWaveData> wave, ProfileCVCharateristic ivProfile, bool charge, bool positive, ECurrentPolarity pol) {
            List<CIvOffOnPeriod> offOnList = this.GetOffOnPeriodList(wave, ivProfile, charge, positive, pol);
            List<CIvCombination> comb = this.GetIvCombination(offOnList, positive);
            if(0 < comb.Count)
                this.AddIvCombination(this._Combination.Count, comb, wave);
        }

        private List<CIvCombination> GetIvCombination(List<CIvOffOnPeriod> list, bool positive) {
            List<CIvCombination> ret = new List<CIvCombination>();

            // A period yields a combination only if it has at least one OFF index and more than
            // two ON indices. The OFF point is the last OFF index, the one just before ON begins.
            foreach (CIvOffOnPeriod item in list) {
                int off = item.Off.Count;
                if (0 < off) {
                    int k = item.On.Count;
                    if (2 < k) {
                        CIvCombination comb = new CIvCombination();
                        comb.Off = item.Off[off - 1];

                        // With positive set, the second ON index is taken, otherwise the last; for
                        // example, ON indices 20..24 give 21 or 24.
                        if (positive) {
                            comb.On = item.On[1]; // ２番目
                        }
                        else {
                            comb.On = item.On[k - 1]; // ビリ
                        }

                        ret.Add(comb);
                    }
                }
            }

            return ret;
        }

        private List<CIvOffOnPeriod> GetOffOnPeriodList(List<IWaveData> wave, ProfileCVCharateristic ivProfile, bool charge, bool positive, ECurrentPolarity pol) {
            List<CIvOffOnPeriod> ret = new List<CIvOffOnPeriod>();
            CIvOffOnPeriod periods = null;
            ConditionModel.CVCStep before = null;
            double val;
            int index = 0;
            int off = 0;
            int on = 0;
            List<int> offList = null;
            List<int> onList = null;

            // index marks where the previous step's data starts. Each pass first skips ahead to
            // the next wave whose status is I-V, and the method returns early once the waves run
            // out.
            foreach (CVCStep cur in ivProfile.Step) {
                // index を I-V にあわせる。
                if (wave.Count <= index) {
                    return ret;
                }
                while (("I-V" != wave[index].sStatus)) {
                    index++;
                    if (wave.Count <= index) {
                        return ret;
                    }
                }

                try {
                    // A value that fails to parse, or any error while building the period, skips
                    // that step, but the index still advances below.
                    val = double.Parse(cur.Value);
                    val = CnvPol(val, pol);

                    // A period needs a previous step as the OFF part and a current value whose
                    // sign matches the charge direction. OFF starts at index and ON follows it;
                    // for example, 5 OFF loops at index 10 give OFF 10..14 and ON from 15.
                    if (this.ChkEnableOnPeriod(val, charge) && (null != before)) {
                        off = this.GetLoopCount(before, ivProfile);
                        offList = this.GetPeriodIndexList(wave, index, off);

                        on = this.GetLoopCount(cur, ivProfile);
                        onList = this.GetPeriodIndexList(wave, index + off, on);

                        periods = new CIvOffOnPeriod(offList, onList);
                        ret.Add(periods);
                    }
                }
                catch { }

                // The advance uses the previous step's loops because index still points at that
                // step's data.
                if (null != before) {
                    index += GetLoopCount(before, ivProfile);
                }

                before = cur;
            }

            return ret;
        }

        /// <summary>
        /// Returns up to cnt consecutive indices starting at index, stopping at the end of wave,
        /// for example index 10 and cnt 3 give
        /// 10, 11, 12. A count of 0 or less gives an empty list.
        /// </summary>
        private List<int> GetPeriodIndexList(List<IWaveData> wave, int index, int cnt) {
            List<int> ret = new List<int>();

            for (; 0 < cnt && index < wave.Count; cnt--) {
                ret.Add(index);
                index++;
            }

            return ret;
        }

        private int GetLoopCount(CVCStep step, ProfileCVCharateristic ivProfile) {
            // A step's loop count is its time divided by the profile's fixed delta time,
            // truncated; for example, 10 over 3 gives 3.
            decimal fixedTime = decimal.Parse(ivProfile.GetProfileName().DeltaFixedTIme);
            decimal kiTime = (decimal)step.KiTime.ToDouble();
            kiTime = kiTime / fixedTime;
            return (int)kiTime;
        }



        private double CnvPol(double val, ECurrentPolarity pol) {
            // ChgDown_DisUp flips the sign and ChgUp_DisUp takes the absolute value; other
            // polarities keep the value.
            switch (pol) {
                case ECurrentPolarity.ChgDown_DisUp:
                    val = val * -1;
                    break;
                case ECurrentPolarity.ChgUp_DisUp:
                    val = Math.Abs(val);
                    break;
                default:
                    break;
            }

            return val;
        }

        private bool ChkEnableOnPeriod(double val, bool charge) {
            bool isOk;
            // Charge accepts only positive values and discharge only negative ones; zero never
            // qualifies.
            if (charge && 0 < val) {
                isOk = true;
            }
            else if (!charge && 0 > val) {
                isOk = true;
            }
            else {
                isOk = false;
            }
            return isOk;
        }
    }
}
