/*
 * Builds wave points from a result file and recomputes their derived values. Create and CreateHs
 * first ask the file to read its monitor, operation-board and SL01 data. They then wrap each
 * monitor row, or each high-speed row, in a wave object and pass it straight through Update with
 * the profile's volume and mass. Update, also called later after user edits, works per item:
 * high-speed items only get their current re-signed, while normal items get current, power, Ah and
 * Wh re-signed by the configured polarity, and Ah and Wh divided by mass or volume. Every derived
 * value is recomputed from the stored base values, so repeated updates do not compound.
 */
using System;
using System.Collections.Generic;

namespace BxGraphViewer2.DrawingEngine.WaveData {
	public class CWaveDataHelper : IWaveDataHelper {
		/// <summary>
		/// 1ファイル分の各測定値、作業データをインポートする
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public List<IWaveData> Create(CGraphCommon common, IWaveDataCollection profile, ResultModel.B3kResultFile file) {
			// Same as the four-argument overload with an offset of zero hours, minutes, seconds
			// and milliseconds.
			return Create(common, profile, file, "00:00:00.000");
		}
		/// <summary>
		/// 1ファイル分の各測定値、作業データをインポートする
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public List<IWaveData> Create(CGraphCommon common, IWaveDataCollection profile, ResultModel.B3kResultFile file, string offset) {
			List<IWaveData> list = new List<IWaveData>();

			// Mon
			file.ReadMonData();
			// All three reads must run before the loop, which indexes MonDataes, MonOpBoard and
			// SL01MonData.
			file.ReadOpBoardData();
			file.ReadSl01Data();

			// MonDataes sets the row count; MonOpBoard is indexed with the same i, so it needs at
			// least this many entries, while SL01MonData may be shorter.
			int Cnt = file.MonDataes.Count;
			Program.Logger.Info("Mon Import Cnt = " + Cnt);
			for (int i = 0; i < Cnt; i++) {
				CWaveData d;
				// Rows past the end of SL01MonData get null for that argument, e.g. 5 monitor rows
				// with 3 SL01 rows build rows 3 and 4 with null.
				if(file.SL01MonData.Count > i) {
					d = new CWaveData(file, file.MonDataes[i], file.MonOpBoard[i], file.SL01MonData[i], offset);
				} else {
					d = new CWaveData(file, file.MonDataes[i], file.MonOpBoard[i], null, offset);
				}
				// Each new row is signed and unit-scaled right away, using the collection's
				// current Volume and Mass.
				this.Update(d, common, profile.Volume, profile.Mass);
				list.Add(d);

			}
			return list;
		}

		/// <summary>
		/// 高速モニタの測定値をインポートする
		/// </summary>
		/// <param name="file">B3kファイル</param>
		/// <returns></returns>
		public List<IWaveData> CreateHs(CGraphCommon common, IWaveDataCollection profile, ResultModel.B3kResultFile file) {
			return CreateHs(common, profile, file, "00:00:00.000");
		}
		/// <summary>
		/// 高速モニタの測定値をインポートする
		/// </summary>
		/// <param name="file">B3kファイル</param>
		/// <param name="offset">オフセット値</param>
		/// <returns></returns>
		public List<IWaveData> CreateHs(CGraphCommon common, IWaveDataCollection profile, ResultModel.B3kResultFile file, string offset) {
			List<IWaveData> list = new List<IWaveData>();

			// Mon
			file.ReadMonData();
			file.ReadOpBoardData();
			file.ReadSl01Data();

			// Only the high-speed rows are counted here, though the same three reads as in Create
			// run first.
			int Cnt = file.MonDataHSLight.Count;
			Program.Logger.Info("HighSpeedMon Import Cnt = " + Cnt);
			for (int i = 0; i < Cnt; i++) {
				// Each row takes its model and profile name from the file's ProfileContainer, not
				// from the normal monitor lists.
				CWaveDataHs d = new CWaveDataHs(file.ProfileContainer.Pfx2500, file.ProfileContainer.Profile.ProfileName, file.FileName, file.MonDataHSLight[i], offset);
				this.Update(d, common, profile.Volume, profile.Mass);
				list.Add(d);
			}
			return list;
		}
		/// <summary>
		/// 寿命データはCWaveDataLifeHelperが作る
		/// </summary>
		public List<IWaveData> CreateLife(CGraphCommon common, IWaveDataCollection profile, MelmeVo.Pfx2500 model, List<ResultModel.DBColumn> columns, string name, string fileName, int baseCycle) {
			// Always throws NotImplementedException, so calling it through IWaveDataHelper fails
			// at runtime.
			throw new NotImplementedException();
		}
		/// <summary>
		/// ユーザー操作によりCsvファイルから生成したWaveDataを編集した後、
		/// 積み上げ等の値の再計算などを行うためのメソッド
		/// </summary>
		/// <param name="list"></param>
		/// <param name="common"></param>
		public void Update(List<IWaveData> list, CGraphCommon common, float volume, float mass) {
			// Applies the per-item update in list order; an empty list does nothing.
			foreach (IWaveData data in list) {
				this.Update(data, common, volume, mass);
			}
		}
        private void Update(IWaveData data, CGraphCommon common, float volume, float mass) {
            // Items flagged as high speed only have current recomputed; their power, Ah and Wh are
            // left as they are.
            if (data.HasHighSpeedData) {
                UpdateHs(data, common, volume, mass);
                return;
            }

            MelmeVo.IKiValue cur = data.Model.GetMonCurrentClone();
            MelmeVo.IKiValue pow = data.Model.GetMonPowerClone();
            MelmeVo.IKiValue ah = data.Model.GetMonAhClone();
            MelmeVo.IKiValue wh = data.Model.GetMonWhClone();

            // 極性
            bool absolute = false;
            float sign = 1f;
            // ChgUp_DisDown keeps the sign, ChgDown_DisUp negates it, ChgUp_DisUp takes absolute
            // values, and any other polarity passes values through unchanged. Example: a base
            // current of -2.5 gives -2.5, 2.5 and 2.5 in that order.
            switch (common.CurrentPolarity) {
            case ECurrentPolarity.ChgUp_DisDown:
                sign = 1f;
                break;
            case ECurrentPolarity.ChgDown_DisUp:
                sign = -1f;
                break;
            case ECurrentPolarity.ChgUp_DisUp:
                absolute = true;
                break;
            }
            // Always starts from the dBase fields, so calling Update twice gives the same result
            // rather than flipping the sign back.
            if (absolute) {
                cur.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Math.Abs(data.dBaseCurrent));
                pow.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Math.Abs(data.dBasePower));
                ah.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Math.Abs(data.dBaseAh));
                wh.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Math.Abs(data.dBaseWh));
            } else if (0f > sign) {
                cur.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBaseCurrent * sign);
                pow.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBasePower * sign);
                ah.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBaseAh * sign);
                wh.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBaseWh * sign);
            } else {
                cur.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBaseCurrent);
                pow.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBasePower);
                ah.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBaseAh);
                wh.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBaseWh);
            }

            // ユニット単位
            switch (common.CapacityUnit) {
            case ECapacityUnit.G:
                // A zero mass gives 0 for Ah and Wh instead of dividing by zero.
                if (0f == mass) {
                    ah.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, 0d);
                    wh.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, 0d);
                } else {
                    // The division goes through decimal, e.g. Ah 1.2 with mass 0.5 gives 2.4; a
                    // NaN or out-of-range value makes Convert.ToDecimal throw OverflowException.
                    ah.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Convert.ToDouble((Convert.ToDecimal(ah.ToDouble())) / Convert.ToDecimal(mass)));
                    wh.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Convert.ToDouble((Convert.ToDecimal(wh.ToDouble())) / Convert.ToDecimal(mass)));
                }
                break;
            case ECapacityUnit.L:
                // Same rule with volume: zero gives 0, otherwise Ah 3.0 with volume 1.5 gives 2.0.
                if (0f == volume) {
                    ah.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, 0d);
                    wh.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, 0d);
                } else {
                    ah.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Convert.ToDouble((Convert.ToDecimal(ah.ToDouble())) / Convert.ToDecimal(volume)));
                    wh.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Convert.ToDouble((Convert.ToDecimal(wh.ToDouble())) / Convert.ToDecimal(volume)));
                }
                break;
            }

            // Only the derived fields are written; the dBase values stay as the source for later
            // recalculation.
            data.dCurrent = cur.ToDouble();
            data.dPower = pow.ToDouble();
            data.dAh = ah.ToDouble();
            data.dWh = wh.ToDouble();

        }
        private void UpdateHs(IWaveData data, CGraphCommon common, float volume, float mass) {
            MelmeVo.IKiValue cur = data.Model.GetMonCurrentClone();

            // 極性
            bool absolute = false;
            float sign = 1f;
            switch (common.CurrentPolarity) {
            case ECurrentPolarity.ChgUp_DisDown:
                sign = 1f;
                break;

            case ECurrentPolarity.ChgDown_DisUp:
                sign = -1f;
                break;

            case ECurrentPolarity.ChgUp_DisUp:
                absolute = true;
                break;
            }
            // Same polarity rule as Update, applied to current only.
            if (absolute) {
                cur.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, Math.Abs(data.dBaseCurrent));
            } else if (0f > sign) {
                cur.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBaseCurrent * sign);
            } else {
                cur.SetValue(MelmeVo.ActionMode.DIRECT_NOCHK, data.dBaseCurrent);
            }

            data.dCurrent = cur.ToDouble();
        }
	}
}
