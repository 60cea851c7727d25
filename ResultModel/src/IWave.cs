/*
 * IWave returns per-quantity IKiValue series, and the internal IWaveData holds IMonData samples
 * alongside an IKiValue wave list.
 */
using System.Collections.Generic;
using MelmeVo;

namespace ResultModel
{
    public interface IWave
    {
        List<IKiValue> GetElapsedTimes();
        List<IKiValue> GetCapacities();
        List<IKiValue> GetPoweres();
        List<IKiValue> GetCurrests();
        List<IKiValue> GetVoltages();
    }

    interface IWaveData
    {
        List<IKiValue> GetWaveData();
        List<IMonData> MonDataes { get; set; }
        List<IKiValue> WaveData { get; set; }
    }
}
