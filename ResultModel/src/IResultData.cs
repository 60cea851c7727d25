/*
 * Declares the contract for one result record of a test step. The record holds the step's place in
 * the run (sequence, profile, repeat and total cycle numbers), the profile's kind and name, and
 * its start and end times. It keeps measured values at open, start, cut and end as settable
 * strings. Many of these values are also exposed as IKiValue. The group maximum and minimum
 * voltage entries carry slot and terminal numbers, both as running values and as values fixed at
 * the step's end. Records compare, serialize to bytes and back, and dispose.
 */
using System;
using System.Collections.Generic;
using ConditionModel;
using MelmeVo;

namespace ResultModel
{
    public interface IResultData : IComparable<IResultData>, System.Runtime.Serialization.ISerializable, System.IDisposable
    {
        string FileName { get;set;}
        uint TotalCycle { get;set;}
        uint SeqNo { get;set;}
        uint ProfNo { get;set;}
        uint RepeatCount { get;set;}

        /// <summary>
        /// enumProfileType, ProfileName, Jump and Sequence come from ConditionModel.
        /// </summary>
        enumProfileType ProfileType { get;set;}
        ProfileName ProfileName { get;set;}
        int OPNum { get;set;}

        string StartTime { get;set;}
        string EndTime { get;set;}
        string StartSOC { get; set; }
        string EndSOC { get; set; }
        string FinishedBy { get;set;}
        string sProfileKind { get;set;}
        string sProfileName { get;set;}


        /// <summary>
        /// Voltage, power and temperature extremes are plain settable strings, separate from the
        /// group voltage members below.
        /// </summary>
        string MaxVoltage { get;set;}
        string MinVoltage { get;set;}

        string ChgMaxPower { get; set; }
        string DisMaxPower { get; set; }

        string MaxTemperature { get; set; }

        string CellCutVoltage { get; set; }
        string CellCutTemperature { get; set; }

        string CellUnbalance { get; set; }

        string RestFinishedBy { get; set; }
        string RestElapsedTime { get; set; }
        string RestTemperature { get; set; }

        /// <summary>
        /// The Open values pair with KiOpenVoltage, KiOpenCurrent and KiOpenTemperature.
        /// </summary>
        string OpenVoltage { get;	set;}
        string OpenCurrent { get;	set;}
        string OpenTemperature { get;	set;}

        string StartingVoltage { get;set;}			// バックアップ開始電圧
        string StartingCurrent { get; set; }        // バックアップ開始電流
        string StartingTemperature { get; set; }   // バックアップ開始温度


        string CutVoltage { get;set;}		// カット電圧
        string CutCurrent { get; set; }  	// カット電流
        string CutTemperature { get; set; }  	// カット温度

        string ElapsedTime { get;set;}		// 経過時間
        string Capacity { get;set;}			// 容量
        string Power { get;set;}			// 電力量

        /// <summary>
        /// The group voltage strings are read-only, so implementations build them from the Ki group
        /// members rather than storing them.
        /// </summary>
        string GroupMaxVoltage { get; }
        string GroupMaxVoltageTerm { get; }
        string GroupMaxVoltageTermAndVoltage { get; }
        string GroupMinVoltage { get; }
        string GroupMinVoltageTerm { get; }
        string GroupMinVoltageTermAndVoltage { get; }

        /// <summary>
        /// The Fin variants mirror the group members above but hold the extreme as kept at the
        /// step's end.
        /// </summary>
        string FinGroupMaxVoltage { get; }
        string FinGroupMaxVoltageTerm { get; }
        string FinGroupMaxVoltageTermAndVoltage { get; }
        string FinGroupMinVoltage { get; }
        string FinGroupMinVoltageTerm { get; }
        string FinGroupMinVoltageTermAndVoltage { get; }

        #region KiValue リザルトに表示するときの仕様変更を個別対応するためにKiとしてもデータ保持する
        IKiValue KiFinishedBy { get;}
        IKiValue KiOpenVoltage { get; }
        IKiValue KiOpenCurrent { get; }
        IKiValue KiOpenTemperature { get; }
        IKiValue KiStartingVoltage { get; }
        IKiValue KiStartingCurrent { get; }
        IKiValue KiStartingTemperature { get; }

        IKiValue KiCutVoltage { get; }		// カット電圧
        IKiValue KiCutCurrent { get; }  	// カット電流
        IKiValue KiCutTemperature { get; }  	// カット温度
        IKiValue KiElapsedTime { get; }			// 経過時間
        IKiValue KiCapacity { get; }			// 容量
        IKiValue KiPower { get; }			// 電力量

        IKiValue KiGroupMaxVoltagePFXSlotNo { get; }
        IKiValue KiGroupMaxVoltageSLNo { get; }
        IKiValue KiGroupMaxVoltageSLSlotNo { get; }
        IKiValue KiGroupMaxVoltageTermNo { get; }
        IKiValue KiGroupMaxVoltage { get;  }

        IKiValue KiGroupMinVoltagePFXSlotNo { get; }
        IKiValue KiGroupMinVoltageSLNo { get; }
        IKiValue KiGroupMinVoltageSLSlotNo { get; }
        IKiValue KiGroupMinVoltageTermNo { get; }
        IKiValue KiGroupMinVoltage { get; }

        //　工程の最後での値を保存したい、PFXスロット番号
        IKiValue KiFinGroupMaxVoltagePFXSlotNo { get; }
        IKiValue KiFinGroupMaxVoltageSLNo { get; }
        IKiValue KiFinGroupMaxVoltageSLSlotNo { get; }
        IKiValue KiFinGroupMaxVoltageTermNo { get; }
        IKiValue KiFinGroupMaxVoltage { get; }

        IKiValue KiFinGroupMinVoltagePFXSlotNo { get; }
        IKiValue KiFinGroupMinVoltageSLNo { get; }
        IKiValue KiFinGroupMinVoltageSLSlotNo { get; }
        IKiValue KiFinGroupMinVoltageTermNo { get; }
        IKiValue KiFinGroupMinVoltage { get; }

        /// <summary>
        /// KiValues exposes the IKiValue members as one array.
        /// </summary>
        IKiValue[] KiValues { get; }
        #endregion

        /// <summary>
        /// GetResultList returns its IKiValue entries as a fresh array call, separate from the
        /// KiValues property.
        /// </summary>
        IKiValue[] GetResultList();

        /// <summary>
        /// Picks a Jump from the given list based on this result.
        /// </summary>
        Jump GetNextJump(List<Jump> jp);

        void BinaryDeSerialze(byte[] array);
        byte[] BinarySeriailze();

        /// <summary>
        /// Tests this result against the Sequence and reports the reason through finishCode, which
        /// is set even when the method returns false.
        /// </summary>
        bool IsFinish(Sequence seq, out int finishCode);

    }
}
