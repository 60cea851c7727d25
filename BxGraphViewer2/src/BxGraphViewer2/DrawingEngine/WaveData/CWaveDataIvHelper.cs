/*
 * Derives I-V figures for wave data from a paired off sample and on sample. The figures are the
 * voltage drop between the samples, the size of the on current, and their ratio scaled by 1000.
 * The list overload only runs the single-item Update on each element in order. Each result is
 * first written into a value object obtained from the item's model, then read back into the item's
 * dIvDeltaV, dIvIon and dIvR fields.
 */
using System;
using System.Collections.Generic;

using MelmeVo;

using ResultModel;
using ConditionModel;

namespace BxGraphViewer2.DrawingEngine.WaveData
{
    public class CWaveDataIvHelper : IWaveDataHelper
    {
        #region 更新
        public void Update(List<IWaveData> list, CGraphCommon common, float volume, float mass)
        {
            foreach (IWaveData nowData in list)
            {
                Update(nowData);
            }
        }

        public void Update(IWaveData nowData)
        {
            #region チェック
            // Without both samples the method returns early, and the item's dIvDeltaV, dIvIon and
            // dIvR keep whatever values they had.
            if (nowData.iIvOff == null || nowData.iIvOn == null)
            {
                return;
            }
            IWaveData OffData = nowData.iIvOff;
            IWaveData OnData = nowData.iIvOn;

            IKiValue DeltaVoltage = nowData.Model.GetMonVoltageClone();
            IKiValue IEnd = nowData.Model.GetMonCurrentClone();
            IKiValue InternalR = nowData.Model.GetGVResistance();
            #endregion "チェック"

            // The arithmetic is done in decimal; a NaN, infinite or out-of-range double makes
            // these casts throw OverflowException.
            decimal decOffV = (decimal)OffData.dVoltage;
            decimal decOnV = (decimal)OnData.dVoltage;
            decimal decIOn;

            decimal decDeltaV;
            decimal decR;

            decIOn = Math.Abs((decimal)OnData.dCurrent);
            // Both results are absolute values, so it does not matter which sample has the higher
            // voltage or which way the current flows.
            decDeltaV = Math.Abs(decOffV - decOnV);
            //I-V抵抗は0.4.2.9より、オフ－オン[V]/オン[A]に変更。（率ではない）

            IEnd.SetValue(ActionMode.DIRECT_NOCHK, System.Math.Abs(OnData.dCurrent));
            DeltaVoltage.SetValue(ActionMode.DIRECT_NOCHK, (double)decDeltaV);

            // A zero on current gives a result of 0 instead of a division by zero.
            if (0 == decIOn)
            {
                InternalR.SetValue(ActionMode.DIRECT_NOCHK, 0d);
            }
            else
            {
                decimal decKVal;
                // Example: an off voltage of 3.70, an on voltage of 3.65 and an on current of -2
                // give a drop of 0.05 and a current of 2, so 0.05 / 2 * 1000 = 25.
                decKVal = decDeltaV / decIOn * 1000;
                InternalR.SetValue(ActionMode.DIRECT_NOCHK, (double)decKVal);
            }

            // The values are read back from the value objects, so they carry whatever rounding or
            // resolution SetValue applied under DIRECT_NOCHK.
            nowData.dIvDeltaV = DeltaVoltage.ToDouble();
            nowData.dIvIon = IEnd.ToDouble();
            nowData.dIvR = InternalR.ToDouble();
        }
        #endregion "更新"

        #region 生成
        public List<IWaveData> Create(CGraphCommon common, IWaveDataCollection profile, B3kResultFile file)
        {
            throw new NotImplementedException();
        }

        public List<IWaveData> Create(CGraphCommon common, IWaveDataCollection profile, B3kResultFile file, String offset)
        {
            throw new NotImplementedException();
        }

        public List<IWaveData> CreateHs(CGraphCommon common, IWaveDataCollection profile, B3kResultFile file)
        {
            throw new NotImplementedException();
        }

        public List<IWaveData> CreateHs(CGraphCommon common, IWaveDataCollection profile, B3kResultFile file, String offset)
        {
            throw new NotImplementedException();
        }

        public List<IWaveData> CreateLife(CGraphCommon common, IWaveDataCollection profile, MelmeVo.Pfx2500 model, List<ResultModel.DBColumn> columns, String name, String fileName, int baseCycle)
        {
            throw new NotImplementedException();
        }
        #endregion
    } //class CWaveDataIvHelper
} //namespace BxGraphViewer2.DrawingEngine.WaveData
