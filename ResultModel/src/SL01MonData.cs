/*
 * Holds one monitoring snapshot for a fixed number of 8-terminal boards. For each board it keeps
 * terminal voltages, a state word, a board type, and a max and min channel with voltage for a
 * cut-off pair and an alarm pair. The board count is set at construction and sizes every per-board
 * array and the flat voltage array of count × 8. BinarySeriailze writes a length-prefixed record,
 * and the two BinaryDeSerialze methods read the body of such a record. They build four
 * channel-to-voltage dictionaries and then call CalcUnbalanceCutOff and CalcUnbalanceAlarm to pick
 * the overall extremes. Voltages are converted through one shared IKiValue whose held value each
 * use overwrites.
 */
namespace ResultModel
{
    using MelmeVo;
    using ConditionModel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Dispose clears and nulls the dictionaries and the shared IKiValue, reports the hash code to
    /// GcDebugger and suppresses finalization. The finalizer calls the same Dispose when it was not
    /// called explicitly.
    /// </summary>
    [Serializable]
    public class SL01MonData : IDisposable
    {
        /// <summary>
        /// Terminals per board. The loops and the term-to-board mapping write the literal 8 rather
        /// than this constant, so both must change together.
        /// </summary>
        private const int OP03_TERMINAL_NUM = 8;
        private const int RESERVE_SIZE = 10;
        /// <summary>
        /// Per-board copies of the serialized max/min channel bytes and voltages for the cut-off
        /// and alarm pairs, one element per board. Each deserialization rewrites them and
        /// BinarySeriailze writes them back.
        /// </summary>
        private byte[] _MaxSL01No_Alarm;
        private byte[] _MaxSL01No_CutOff;
        private byte[] _MaxSlotNo_Alarm;
        private byte[] _MaxSlotNo_CutOff;
        private byte[] _MaxTermNo_Alarm;
        private byte[] _MaxTermNo_CutOff;
        private byte[] _MinSL01No_Alarm;
        private byte[] _MinSL01No_CutOff;
        private byte[] _MinSlotNo_Alarm;
        private byte[] _MinSlotNo_CutOff;
        private byte[] _MinTermNo_Alarm;
        private byte[] _MinTermNo_CutOff;
        private int[] _OpVoltMax_Alarm;
        private int[] _OpVoltMax_CutOff;
        private int[] _OpVoltMin_Alarm;
        private int[] _OpVoltMin_CutOff;
        /// <summary>
        /// Shared value used both to decode voltages from bytes and to turn raw voltages into
        /// float, double or text; each use replaces its held value.
        /// </summary>
        private IKiValue _KiOpVolt;
        private bool m_Graph;
        private ushort[] m_BoardType;
        private int m_etime;
        private int m_InsertOPBNum;
        /// <summary>
        /// One state word per board; IsWarn tests these.
        /// </summary>
        private int[] m_OpState;
        /// <summary>
        /// Raw voltages laid out flat as board × 8 + terminal; for example, board 2 terminal 5 is
        /// index 21.
        /// </summary>
        private int[] m_OpVolt;
        /// <summary>
        /// Overall extremes chosen by CalcUnbalanceCutOff and CalcUnbalanceAlarm. They keep their
        /// previous values when the matching dictionary is empty.
        /// </summary>
        private int m_OpMaxVolt_Alarm;
        private int m_OpMaxVolt_CutOff;
        private int m_OpMinVolt_Alarm;
        private int m_OpMinVolt_CutOff;
        private byte m_MaxSL01No_Alarm;
        private byte m_MaxSL01No_CutOff;
        private byte m_MaxSlotNo_Alarm;
        private byte m_MaxSlotNo_CutOff;
        private byte m_MaxTermNo_Alarm;
        private byte m_MaxTermNo_CutOff;
        private byte m_MinSL01No_Alarm;
        private byte m_MinSL01No_CutOff;
        private byte m_MinSlotNo_Alarm;
        private byte m_MinSlotNo_CutOff;
        private byte m_MinTermNo_Alarm;
        private byte m_MinTermNo_CutOff;
        /// <summary>
        /// Voltage value marking an unused reading. A board's pair is left out of the dictionaries
        /// when either its max or its min voltage equals it.
        /// </summary>
        private const int SL01_NULL_CODE = 0x7ffffff0;
        /// <summary>
        /// Channel-to-voltage maps built during deserialization. They are null until the first
        /// BinaryDeSerialze call, so the Calc methods need one to run first.
        /// </summary>
        private Dictionary<ST_UB_CH, int> m_ubMax_Alarm;
        private Dictionary<ST_UB_CH, int> m_ubMax_CutOff;
        private Dictionary<ST_UB_CH, int> m_ubMin_Alarm;
        private Dictionary<ST_UB_CH, int> m_ubMin_CutOff;

        /// <summary>
        /// num fixes the board count for the life of the object; the dictionaries are not created
        /// here.
        /// </summary>
        public SL01MonData(IKiValue volt, int num)
        {
            this.m_InsertOPBNum = num;
            this.m_OpState = new int[this.m_InsertOPBNum];
            this.m_BoardType = new ushort[this.m_InsertOPBNum];
            this._KiOpVolt = volt;
            this.m_OpVolt = new int[this.m_InsertOPBNum * 8];
            this._MaxSL01No_CutOff = new byte[this.m_InsertOPBNum];
            this._MaxSlotNo_CutOff = new byte[this.m_InsertOPBNum];
            this._MaxTermNo_CutOff = new byte[this.m_InsertOPBNum];
            this._OpVoltMax_CutOff = new int[this.m_InsertOPBNum];
            this._MinSL01No_CutOff = new byte[this.m_InsertOPBNum];
            this._MinSlotNo_CutOff = new byte[this.m_InsertOPBNum];
            this._MinTermNo_CutOff = new byte[this.m_InsertOPBNum];
            this._OpVoltMin_CutOff = new int[this.m_InsertOPBNum];
            this._MaxSL01No_Alarm = new byte[this.m_InsertOPBNum];
            this._MaxSlotNo_Alarm = new byte[this.m_InsertOPBNum];
            this._MaxTermNo_Alarm = new byte[this.m_InsertOPBNum];
            this._OpVoltMax_Alarm = new int[this.m_InsertOPBNum];
            this._MinSL01No_Alarm = new byte[this.m_InsertOPBNum];
            this._MinSlotNo_Alarm = new byte[this.m_InsertOPBNum];
            this._MinTermNo_Alarm = new byte[this.m_InsertOPBNum];
            this._OpVoltMin_Alarm = new int[this.m_InsertOPBNum];
        }

        public byte[] BinarySeriailze()
        {
            // Body size is 1 graph byte plus 4 elapsed-time bytes, then 66 bytes per board: 2 type
            // + 4 state + 8×4 voltages + 4×(3 channel bytes + 4 voltage). Example: 2 boards give 5
            // + 132 = 137, and the whole array is 145 with the two 4-byte prefixes.
            int dataSize = 5 + (0x42 * this.m_InsertOPBNum);
            byte[] array = new byte[(dataSize + 4) + 4];
            int index = 0;
            BitConverter.GetBytes(this.m_InsertOPBNum).CopyTo(array, index);
            index += 4;
            BitConverter.GetBytes(dataSize).CopyTo(array, index);
            index += 4;
            // GetBytes on a bool yields one byte, hence the single-step advance.
            BitConverter.GetBytes(this.m_Graph).CopyTo(array, index);
            index++;
            BitConverter.GetBytes(this.m_etime).CopyTo(array, index);
            index += 4;
            for (int i = 0; i < this.m_InsertOPBNum; i++)
            {
                BitConverter.GetBytes(this.m_BoardType[i]).CopyTo(array, index);
                index += 2;
                BitConverter.GetBytes(this.m_OpState[i]).CopyTo(array, index);
                index += 4;
                for (int j = 0; j < 8; j++)
                {
                    int volt = this.m_OpVolt[(i * 8) + j];
                    byte[] sourceArray = BitConverter.GetBytes(volt);
                    // Voltages are byte-reversed, the order _KiOpVolt reads them in; every other
                    // field is written in host order.
                    Array.Reverse(sourceArray);
                    sourceArray.CopyTo(array, index);
                    index += 4;
                }
                // Each channel number takes one byte. The short cast yields two bytes, but index
                // advances by one, so the next write overwrites the second byte; the order of
                // these writes must be kept for that to hold.
                BitConverter.GetBytes((short) this._MaxSL01No_CutOff[i]).CopyTo(array, index);
                index++;
                BitConverter.GetBytes((short) this._MaxSlotNo_CutOff[i]).CopyTo(array, index);
                index++;
                BitConverter.GetBytes((short) this._MaxTermNo_CutOff[i]).CopyTo(array, index);
                index++;
                // Threshold voltages are byte-reversed in the same way as the terminal voltages.
                GetSubArrayReverse(BitConverter.GetBytes(this._OpVoltMax_CutOff[i]), 0, 4).CopyTo(array, index);
                index += 4;
                BitConverter.GetBytes((short) this._MinSL01No_CutOff[i]).CopyTo(array, index);
                index++;
                BitConverter.GetBytes((short) this._MinSlotNo_CutOff[i]).CopyTo(array, index);
                index++;
                BitConverter.GetBytes((short) this._MinTermNo_CutOff[i]).CopyTo(array, index);
                index++;
                GetSubArrayReverse(BitConverter.GetBytes(this._OpVoltMin_CutOff[i]), 0, 4).CopyTo(array, index);
                index += 4;
                BitConverter.GetBytes((short) this._MaxSL01No_Alarm[i]).CopyTo(array, index);
                index++;
                BitConverter.GetBytes((short) this._MaxSlotNo_Alarm[i]).CopyTo(array, index);
                index++;
                BitConverter.GetBytes((short) this._MaxTermNo_Alarm[i]).CopyTo(array, index);
                index++;
                GetSubArrayReverse(BitConverter.GetBytes(this._OpVoltMax_Alarm[i]), 0, 4).CopyTo(array, index);
                index += 4;
                BitConverter.GetBytes((short) this._MinSL01No_Alarm[i]).CopyTo(array, index);
                index++;
                BitConverter.GetBytes((short) this._MinSlotNo_Alarm[i]).CopyTo(array, index);
                index++;
                BitConverter.GetBytes((short) this._MinTermNo_Alarm[i]).CopyTo(array, index);
                index++;
                GetSubArrayReverse(BitConverter.GetBytes(this._OpVoltMin_Alarm[i]), 0, 4).CopyTo(array, index);
                index += 4;
            }
            return array;
        }

        public void BinaryDeSerialze(byte[] array, int offset)
        {
            // offset must point at the graph byte, past the 8-byte count and size prefix. The
            // board count comes from the constructor, not from the data.
            int index = offset;
            // Recreated on each call so entries from an earlier record do not carry over.
            this.m_ubMax_CutOff = new Dictionary<ST_UB_CH, int>();
            this.m_ubMin_CutOff = new Dictionary<ST_UB_CH, int>();
            this.m_ubMax_Alarm = new Dictionary<ST_UB_CH, int>();
            this.m_ubMin_Alarm = new Dictionary<ST_UB_CH, int>();
            this.m_Graph = array[index] != 0;
            index++;
            this.m_etime = BitConverter.ToInt32(array, index);
            index += 4;
            for (int i = 0; i < this.m_InsertOPBNum; i++)
            {
                this.m_BoardType[i] = BitConverter.ToUInt16(array, index);
                index += 2;
                this.m_OpState[i] = BitConverter.ToInt32(array, index);
                index += 4;
                for (int j = 0; j < 8; j++)
                {
                    int termIndex = (i * 8) + j;
                    // The shared value decodes the four bytes at index, and ToInt32 reads the raw
                    // integer back out of it.
                    this._KiOpVolt.BinaryDeSerialize(array, index);
                    this.m_OpVolt[termIndex] = this._KiOpVolt.ToInt32();
                    index += 4;
                }
                // Each channel byte goes into the per-board array and into the key struct in a
                // single chained assignment.
                ST_UB_CH maxCutOffCh = new ST_UB_CH {
                    m_SL01No = this._MaxSL01No_CutOff[i] = array[index]
                };
                index++;
                maxCutOffCh.m_SlotNo = this._MaxSlotNo_CutOff[i] = array[index];
                index++;
                maxCutOffCh.m_TermNo = this._MaxTermNo_CutOff[i] = array[index];
                index++;
                this._KiOpVolt.BinaryDeSerialize(array, index);
                this._OpVoltMax_CutOff[i] = this._KiOpVolt.ToInt32();
                int maxCutOffVolt = this._OpVoltMax_CutOff[i];
                index += 4;
                ST_UB_CH minCutOffCh = new ST_UB_CH {
                    m_SL01No = this._MinSL01No_CutOff[i] = array[index]
                };
                index++;
                minCutOffCh.m_SlotNo = this._MinSlotNo_CutOff[i] = array[index];
                index++;
                minCutOffCh.m_TermNo = this._MinTermNo_CutOff[i] = array[index];
                index++;
                this._KiOpVolt.BinaryDeSerialize(array, index);
                this._OpVoltMin_CutOff[i] = this._KiOpVolt.ToInt32();
                int minCutOffVolt = this._OpVoltMin_CutOff[i];
                index += 4;
                ST_UB_CH maxAlarmCh = new ST_UB_CH {
                    m_SL01No = this._MaxSL01No_Alarm[i] = array[index]
                };
                index++;
                maxAlarmCh.m_SlotNo = this._MaxSlotNo_Alarm[i] = array[index];
                index++;
                maxAlarmCh.m_TermNo = this._MaxTermNo_Alarm[i] = array[index];
                index++;
                this._KiOpVolt.BinaryDeSerialize(array, index);
                this._OpVoltMax_Alarm[i] = this._KiOpVolt.ToInt32();
                int maxAlarmVolt = this._OpVoltMax_Alarm[i];
                index += 4;
                ST_UB_CH minAlarmCh = new ST_UB_CH {
                    m_SL01No = this._MinSL01No_Alarm[i] = array[index]
                };
                index++;
                minAlarmCh.m_SlotNo = this._MinSlotNo_Alarm[i] = array[index];
                index++;
                minAlarmCh.m_TermNo = this._MinTermNo_Alarm[i] = array[index];
                index++;
                this._KiOpVolt.BinaryDeSerialize(array, index);
                this._OpVoltMin_Alarm[i] = this._KiOpVolt.ToInt32();
                int minAlarmVolt = this._OpVoltMin_Alarm[i];
                index += 4;
                // The cut-off pair is kept only if both its voltages differ from the null code.
                // ContainsKey keeps the first voltage seen when boards name the same channel. The
                // alarm pair below is judged on its own.
                if ((maxCutOffVolt != SL01_NULL_CODE) && (minCutOffVolt != SL01_NULL_CODE))
                {
                    if (!this.m_ubMax_CutOff.ContainsKey(maxCutOffCh))
                    {
                        this.m_ubMax_CutOff.Add(maxCutOffCh, maxCutOffVolt);
                    }
                    if (!this.m_ubMin_CutOff.ContainsKey(minCutOffCh))
                    {
                        this.m_ubMin_CutOff.Add(minCutOffCh, minCutOffVolt);
                    }
                }
                if ((maxAlarmVolt != SL01_NULL_CODE) && (minAlarmVolt != SL01_NULL_CODE))
                {
                    if (!this.m_ubMax_Alarm.ContainsKey(maxAlarmCh))
                    {
                        this.m_ubMax_Alarm.Add(maxAlarmCh, maxAlarmVolt);
                    }
                    if (!this.m_ubMin_Alarm.ContainsKey(minAlarmCh))
                    {
                        this.m_ubMin_Alarm.Add(minAlarmCh, minAlarmVolt);
                    }
                }
            }
            // Runs only after all boards are read, because these methods pick extremes across the
            // whole dictionaries.
            this.CalcUnbalanceCutOff();
            this.CalcUnbalanceAlarm();
        }

        /// <summary>
        /// Same layout as BinaryDeSerialze, but elapsed time, board type and state are read with
        /// their bytes reversed. Channel bytes are single bytes, and voltages still go through the
        /// shared value unchanged.
        /// </summary>
        public void BinaryDeSerialzeWithEndianReversal(byte[] array, int offset)
        {
            int index = offset;
            this.m_ubMax_CutOff = new Dictionary<ST_UB_CH, int>();
            this.m_ubMin_CutOff = new Dictionary<ST_UB_CH, int>();
            this.m_ubMax_Alarm = new Dictionary<ST_UB_CH, int>();
            this.m_ubMin_Alarm = new Dictionary<ST_UB_CH, int>();
            this.m_Graph = array[index] != 0;
            index++;
            // The four bytes are copied out and reversed before BitConverter reads them; the
            // source array is not changed.
            byte[] sourceArray = GetSubArrayReverse(array, index, 4);
            this.m_etime = BitConverter.ToInt32(sourceArray, 0);
            index += 4;
            for (int i = 0; i < this.m_InsertOPBNum; i++)
            {
                sourceArray = GetSubArrayReverse(array, index, 2);
                this.m_BoardType[i] = BitConverter.ToUInt16(sourceArray, 0);
                index += 2;
                sourceArray = GetSubArrayReverse(array, index, 4);
                this.m_OpState[i] = BitConverter.ToInt32(sourceArray, 0);
                index += 4;
                for (int j = 0; j < 8; j++)
                {
                    int termIndex = (i * 8) + j;
                    this._KiOpVolt.BinaryDeSerialize(array, index);
                    this.m_OpVolt[termIndex] = this._KiOpVolt.ToInt32();
                    index += 4;
                }
                ST_UB_CH maxCutOffCh = new ST_UB_CH {
                    m_SL01No = this._MaxSL01No_CutOff[i] = array[index]
                };
                index++;
                maxCutOffCh.m_SlotNo = this._MaxSlotNo_CutOff[i] = array[index];
                index++;
                maxCutOffCh.m_TermNo = this._MaxTermNo_CutOff[i] = array[index];
                index++;
                this._KiOpVolt.BinaryDeSerialize(array, index);
                this._OpVoltMax_CutOff[i] = this._KiOpVolt.ToInt32();
                int maxCutOffVolt = this._OpVoltMax_CutOff[i];
                index += 4;
                ST_UB_CH minCutOffCh = new ST_UB_CH {
                    m_SL01No = this._MinSL01No_CutOff[i] = array[index]
                };
                index++;
                minCutOffCh.m_SlotNo = this._MinSlotNo_CutOff[i] = array[index];
                index++;
                minCutOffCh.m_TermNo = this._MinTermNo_CutOff[i] = array[index];
                index++;
                this._KiOpVolt.BinaryDeSerialize(array, index);
                this._OpVoltMin_CutOff[i] = this._KiOpVolt.ToInt32();
                int minCutOffVolt = this._OpVoltMin_CutOff[i];
                index += 4;
                ST_UB_CH maxAlarmCh = new ST_UB_CH {
                    m_SL01No = this._MaxSL01No_Alarm[i] = array[index]
                };
                index++;
                maxAlarmCh.m_SlotNo = this._MaxSlotNo_Alarm[i] = array[index];
                index++;
                maxAlarmCh.m_TermNo = this._MaxTermNo_Alarm[i] = array[index];
                index++;
                this._KiOpVolt.BinaryDeSerialize(array, index);
                this._OpVoltMax_Alarm[i] = this._KiOpVolt.ToInt32();
                int maxAlarmVolt = this._OpVoltMax_Alarm[i];
                index += 4;
                ST_UB_CH minAlarmCh = new ST_UB_CH {
                    m_SL01No = this._MinSL01No_Alarm[i] = array[index]
                };
                index++;
                minAlarmCh.m_SlotNo = this._MinSlotNo_Alarm[i] = array[index];
                index++;
                minAlarmCh.m_TermNo = this._MinTermNo_Alarm[i] = array[index];
                index++;
                this._KiOpVolt.BinaryDeSerialize(array, index);
                this._OpVoltMin_Alarm[i] = this._KiOpVolt.ToInt32();
                int minAlarmVolt = this._OpVoltMin_Alarm[i];
                index += 4;
                // Any exception from the dictionary step is discarded, and the loop goes on to the
                // next board.
                try
                {
                    if ((maxCutOffVolt != SL01_NULL_CODE) && (minCutOffVolt != SL01_NULL_CODE))
                    {
                        if (!this.m_ubMax_CutOff.ContainsKey(maxCutOffCh))
                        {
                            this.m_ubMax_CutOff.Add(maxCutOffCh, maxCutOffVolt);
                        }
                        if (!this.m_ubMin_CutOff.ContainsKey(minCutOffCh))
                        {
                            this.m_ubMin_CutOff.Add(minCutOffCh, minCutOffVolt);
                        }
                    }
                    if ((maxAlarmVolt != SL01_NULL_CODE) && (minAlarmVolt != SL01_NULL_CODE))
                    {
                        if (!this.m_ubMax_Alarm.ContainsKey(maxAlarmCh))
                        {
                            this.m_ubMax_Alarm.Add(maxAlarmCh, maxAlarmVolt);
                        }
                        if (!this.m_ubMin_Alarm.ContainsKey(minAlarmCh))
                        {
                            this.m_ubMin_Alarm.Add(minAlarmCh, minAlarmVolt);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            this.CalcUnbalanceCutOff();
            this.CalcUnbalanceAlarm();
        }

        /// <summary>
        /// Copies the keys and values of each alarm dictionary into parallel arrays; Keys and
        /// Values enumerate in matching order. It sorts each pair by voltage ascending, then takes
        /// the last max entry and the first min entry. Example: max entries {ch A: 3200, ch B:
        /// 3350} sort to [3200, 3350], so ch B and 3350 are chosen. Array.Sort is unstable, so
        /// among equal voltages the chosen channel is not fixed.
        /// </summary>
        public void CalcUnbalanceAlarm()
        {
            // Only the max count is checked. The min dictionary is non-empty whenever the max one
            // is, because both fill under the same null-code test and a skipped Add means that key
            // was already present.
            if (0 < this.m_ubMax_Alarm.Count)
            {
                ST_UB_CH[] key = new ST_UB_CH[this.m_ubMax_Alarm.Count];
                ST_UB_CH[] array = new ST_UB_CH[this.m_ubMin_Alarm.Count];
                int[] values = new int[this.m_ubMax_Alarm.Count];
                int[] minValues = new int[this.m_ubMin_Alarm.Count];
                this.m_ubMax_Alarm.Keys.CopyTo(key, 0);
                this.m_ubMax_Alarm.Values.CopyTo(values, 0);
                this.m_ubMin_Alarm.Keys.CopyTo(array, 0);
                this.m_ubMin_Alarm.Values.CopyTo(minValues, 0);
                Array.Sort<int, ST_UB_CH>(values, key);
                Array.Sort<int, ST_UB_CH>(minValues, array);
                int index = key.Length - 1;
                this.m_MaxSL01No_Alarm = key[index].m_SL01No;
                this.m_MaxSlotNo_Alarm = key[index].m_SlotNo;
                this.m_MaxTermNo_Alarm = key[index].m_TermNo;
                this.m_OpMaxVolt_Alarm = values[index];
                this.m_MinSL01No_Alarm = array[0].m_SL01No;
                this.m_MinSlotNo_Alarm = array[0].m_SlotNo;
                this.m_MinTermNo_Alarm = array[0].m_TermNo;
                this.m_OpMinVolt_Alarm = minValues[0];
            }
        }

        /// <summary>
        /// Same selection as CalcUnbalanceAlarm, applied to the cut-off dictionaries.
        /// </summary>
        public void CalcUnbalanceCutOff()
        {
            if (0 < this.m_ubMax_CutOff.Count)
            {
                ST_UB_CH[] key = new ST_UB_CH[this.m_ubMax_CutOff.Count];
                ST_UB_CH[] array = new ST_UB_CH[this.m_ubMin_CutOff.Count];
                int[] values = new int[this.m_ubMax_CutOff.Count];
                int[] minValues = new int[this.m_ubMin_CutOff.Count];
                this.m_ubMax_CutOff.Keys.CopyTo(key, 0);
                this.m_ubMax_CutOff.Values.CopyTo(values, 0);
                this.m_ubMin_CutOff.Keys.CopyTo(array, 0);
                this.m_ubMin_CutOff.Values.CopyTo(minValues, 0);
                Array.Sort<int, ST_UB_CH>(values, key);
                Array.Sort<int, ST_UB_CH>(minValues, array);
                int index = key.Length - 1;
                this.m_MaxSL01No_CutOff = key[index].m_SL01No;
                this.m_MaxSlotNo_CutOff = key[index].m_SlotNo;
                this.m_MaxTermNo_CutOff = key[index].m_TermNo;
                this.m_OpMaxVolt_CutOff = values[index];
                this.m_MinSL01No_CutOff = array[0].m_SL01No;
                this.m_MinSlotNo_CutOff = array[0].m_SlotNo;
                this.m_MinTermNo_CutOff = array[0].m_TermNo;
                this.m_OpMinVolt_CutOff = minValues[0];
            }
        }

        /// <summary>
        /// After this call sOpVolt returns "---". The dictionaries are nulled, so the Calc methods
        /// need a new deserialization before they can run again.
        /// </summary>
        public void Dispose()
        {
            this._KiOpVolt = null;
            if (this.m_ubMax_CutOff != null)
            {
                this.m_ubMax_CutOff.Clear();
                this.m_ubMax_CutOff = null;
            }
            if (this.m_ubMin_CutOff != null)
            {
                this.m_ubMin_CutOff.Clear();
                this.m_ubMin_CutOff = null;
            }
            if (this.m_ubMax_Alarm != null)
            {
                this.m_ubMax_Alarm.Clear();
                this.m_ubMax_Alarm = null;
            }
            if (this.m_ubMin_Alarm != null)
            {
                this.m_ubMin_Alarm.Clear();
                this.m_ubMin_Alarm = null;
            }
            GcDebugger.DisposeSL01MonData(base.GetHashCode());
            GC.SuppressFinalize(this);
        }

        ~SL01MonData()
        {
            this.Dispose();
        }

        /// <summary>
        /// Returns 0 for a term at or past the end. Otherwise it loads the raw value into the
        /// shared value and converts it, replacing that value's held contents.
        /// </summary>
        public float GetFloatData(int term)
        {
            if (this.m_OpVolt.Length <= term)
            {
                return 0f;
            }
            this._KiOpVolt.SetValue(ActionMode.IN_RANGE, this.m_OpVolt[term]);
            return this._KiOpVolt.ToFloat();
        }

        public double GetDoubleData(int term)
        {
            if (this.m_OpVolt.Length <= term)
            {
                return 0.0;
            }
            this._KiOpVolt.SetValue(ActionMode.IN_RANGE, this.m_OpVolt[term]);
            return this._KiOpVolt.ToDouble();
        }

        /// <summary>
        /// Starts at float.MinValue, which is also the result when there are no terminals.
        /// </summary>
        public float GetMaxData()
        {
            float max = float.MinValue;
            for (int i = 0; i < this.m_OpVolt.Length; i++)
            {
                max = Math.Max(max, this.GetFloatData(i));
            }
            return max;
        }

        /// <summary>
        /// Skips terminals whose group is disabled. Term i maps to board i / 8, terminal i % 8;
        /// term 11, for example, is board 1, terminal 3. op03 therefore needs at least one entry
        /// per board. With no enabled terminal the result is float.MinValue.
        /// </summary>
        public float GetMaxData(Op03Pfx[] op03)
        {
            float max = float.MinValue;
            for (int i = 0; i < this.m_OpVolt.Length; i++)
            {
                if (op03[i / 8].OpMeasEnable[i % 8].kiOpGroupEnable.Enabled)
                {
                    max = Math.Max(max, this.GetFloatData(i));
                }
            }
            return max;
        }

        /// <summary>
        /// Starts at float.MaxValue, which is also the result when there are no terminals.
        /// </summary>
        public float GetMinData()
        {
            float min = float.MaxValue;
            for (int i = 0; i < this.m_OpVolt.Length; i++)
            {
                min = Math.Min(min, this.GetFloatData(i));
            }
            return min;
        }

        /// <summary>
        /// Uses the same term-to-board mapping as the filtered GetMaxData; with no enabled terminal
        /// the result is float.MaxValue.
        /// </summary>
        public float GetMinData(Op03Pfx[] op03)
        {
            float min = float.MaxValue;
            for (int i = 0; i < this.m_OpVolt.Length; i++)
            {
                if (op03[i / 8].OpMeasEnable[i % 8].kiOpGroupEnable.Enabled)
                {
                    min = Math.Min(min, this.GetFloatData(i));
                }
            }
            return min;
        }

        /// <summary>
        /// Copies size bytes from startIndex into a new array and reverses that copy, leaving src
        /// untouched; for example, 01 02 03 04 becomes 04 03 02 01.
        /// </summary>
        private static byte[] GetSubArrayReverse(byte[] src, int startIndex, int size)
        {
            byte[] array = new byte[size];
            Array.Copy(src, startIndex, array, 0, size);
            Array.Reverse(array);
            return array;
        }

        /// <summary>
        /// True as soon as any board's state shares a bit with mask 0x6666; false when there are no
        /// boards.
        /// </summary>
        public bool IsWarn()
        {
            for (int i = 0; i < this.m_OpState.Length; i++)
            {
                if ((this.m_OpState[i] & 0x6666) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks only the upper bound.
        /// </summary>
        private bool IsInData(int no)
        {
            return (this.m_OpVolt.Length > no);
        }

        /// <summary>
        /// Returns "---" for an index past the end or after Dispose has nulled the shared value.
        /// Otherwise it formats the raw voltage through that shared value.
        /// </summary>
        public string sOpVolt(int i)
        {
            if (!this.IsInData(i))
            {
                return "---";
            }
            if (this._KiOpVolt == null)
            {
                return "---";
            }
            this._KiOpVolt.SetValue(ActionMode.IN_RANGE, this.m_OpVolt[i]);
            return this._KiOpVolt.Text;
        }

        /// <summary>
        /// Appends the serialized record as one line of upper-case hex, two digits per byte (0x0A
        /// becomes "0A"), to a file in the working directory.
        /// </summary>
        public void WriteDebugData()
        {
            byte[] buffer = this.BinarySeriailze();
            string dt = string.Empty;
            for (int i = 0; i < buffer.Length; i++)
            {
                dt = dt + string.Format("{0:X2}", buffer[i]);
            }
            this.WriteText_A("./SL01_WriteDebugData.txt", "UTF-8", dt + "\n");
        }

        /// <summary>
        /// cname is first resolved by Encoding.GetEncoding, so an unknown name throws. "UTF-8" and
        /// "UNICODE" are then replaced by BOM-less UTF-8 and BOM-less little-endian UTF-16. The
        /// file is opened for append, and the finally block closes the writer on both the success
        /// and the failure path.
        /// </summary>
        public void WriteText_A(string fpath, string cname, string dt)
        {
            StreamWriter writer = null;
            try
            {
                Encoding encoding = Encoding.GetEncoding(cname);
                if (cname == "UTF-8")
                {
                    encoding = new UTF8Encoding(false);
                }
                else if (cname == "UNICODE")
                {
                    encoding = new UnicodeEncoding(false, false);
                }
                writer = new StreamWriter(fpath, true, encoding);
                writer.Write(dt);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        public int InsertOPBNum
        {
            get
            {
                return this.m_InsertOPBNum;
            }
        }

        /// <summary>
        /// Fixed at 8, the same count as OP03_TERMINAL_NUM.
        /// </summary>
        public int OP03TermNum
        {
            get
            {
                return 8;
            }
        }

        public bool Graph
        {
            get
            {
                return this.m_Graph;
            }
            set
            {
                this.m_Graph = value;
            }
        }

        public int ElapsedTime
        {
            get
            {
                return this.m_etime;
            }
            set
            {
                this.m_etime = value;
            }
        }

        public string sElapsedTime
        {
            get
            {
                return DefaultTimeValue.ConvInt2String(this.m_etime);
            }
        }

        /// <summary>
        /// Key for the unbalance dictionaries. As a struct, its default equality compares all three
        /// bytes, so two boards naming the same channel share one key.
        /// </summary>
        private struct ST_UB_CH
        {
            public byte m_SL01No;
            public byte m_SlotNo;
            public byte m_TermNo;
        }
    }
}
