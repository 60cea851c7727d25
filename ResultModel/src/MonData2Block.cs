/*
 * Holds one high-speed monitor record as 65 IKiValue entries in the inherited Values array,
 * addressed by index fields that the parameterless constructor assigns, and exposes them through
 * string, bool and IKiValue properties. The Pfx2500 constructor fills each entry from a PFX clone
 * or a new instance, while the parameterless constructor leaves them all null. Binary
 * serialization writes a shared header first: entries 0 to 23 without _Power, starting at byte 1.
 * It then writes the entries from _GrFlag onward into block n's region at 53 + n * 96. SetMonData
 * keeps a received frame and decodes block 0, and GetMonData(n) decodes block n of that frame into
 * this same instance. Chamber temperature, current polarity and offset time live in plain fields
 * outside the binary image, so IMonClone copies them separately, and Dispose disposes the entries
 * and clears Values.
 */
using System;
using MelmeVo;

namespace ResultModel
{
    /// <summary>
    /// ハイスピードモニタデータクラス
    /// Hs1-Hs2データ
    /// </summary>
    public class MonData2Block : AbstractMondata
    {
        
#region Constの定義
        /// <summary>
        /// Byte stride between consecutive per-block regions in the binary buffer: block n's tail
        /// section starts at 53 + n * 96, so block 0 starts at offset 53, block 1 at 149 and block
        /// 2 at 245.
        /// </summary>
        private const int MON2_DATA_BLOCK_SIZE = 96;
#endregion

#region フィールドの定義
        /// <summary>
        /// PFXオブジェクトです。状態確認用
        /// </summary>
        private Pfx2500 _pfx;

        /// <summary>
        /// The index fields below are positions in Values, set once by the parameterless
        /// constructor. Each Slot…_OPBoard… field is the first of four consecutive entries, one per
        /// board.
        /// </summary>
        private int _Mon2BlockNum;
        private int _HsMon_Startflag;
        private int _Pattern_RepeatCount;
        /// <summary>OP基盤温度データ</summary>
        private int _Slot1_OPBoardTemp;
        private int _Slot2_OPBoardTemp;
        private int _Slot3_OPBoardTemp;
        private int _OPBoardMaxVoltage;
        private int _OPBoardMinVoltage;
        private int _OPBoardMaxTemp;
        private int _OPBoardMinTemp;
        /// <summary>
        /// This is the first entry of the per-block tail. From here up to _Terminator, the index
        /// order is also the byte order inside block n's region.
        /// </summary>
        private int _GrFlag;
        private int _NmlAlm;
        private int _State;
        private int _Slot1_OPBoardState;
        private int _Slot1_OPBoardVoltage;
        private int _Slot2_OPBoardState;
        private int _Slot2_OPBoardVoltage;
        private int _Slot3_OPBoardState;
        private int _Slot3_OPBoardVoltage;
        private int _MonGroupMaxVoltagePFXSlotNo;
        private int _MonGroupMaxVoltageSLNo;
        private int _MonGroupMaxVoltageSLSlotNo;
        private int _MonGroupMaxVoltageTermNo;
        private int _MonGroupMaxVoltage;
        private int _MonGroupMinVoltagePFXSlotNo;
        private int _MonGroupMinVoltageSLNo;
        private int _MonGroupMinVoltageSLSlotNo;
        private int _MonGroupMinVoltageTermNo;
        private int _MonGroupMinVoltage;
        /// <summary>
        /// Used both as the length of Values and as the exclusive end of the tail loops in the two
        /// serializers.
        /// </summary>
        private int _Terminator;
        /// <summary>
        /// These three values sit outside Values, so neither serializer writes them. IMonClone
        /// copies them by hand.
        /// </summary>
        private float _ChamberTemperature;
        private int _OffsetTime;
        private bool _CurrPol;
#endregion

#region コンストラクタ
        /// <summary>
        /// 各データのインデックスを設定します。
        /// </summary>
        public MonData2Block()
        {
            // These are slot indexes into Values, not byte offsets. Each per-slot group reserves
            // four consecutive entries, so every group base is four above the previous one (8, 12,
            // 16 and 31, 35, 39, ...).
            _Ah = 0;
            _Wh = 1;
            _Power = 2;
            _SOC = 3;
            _Temperature = 4;
            // Entries 5 to 7 still belong to the shared header, which ends at index 23. The header
            // is read and written at the same byte offsets for every block number.
            _Mon2BlockNum = 5;
            _HsMon_Startflag = 6;
            _Pattern_RepeatCount = 7;
            _Slot1_OPBoardTemp = 8;
            _Slot2_OPBoardTemp = 12;
            _Slot3_OPBoardTemp = 16;
            _OPBoardMaxVoltage = 20;
            _OPBoardMinVoltage = 21;
            _OPBoardMaxTemp = 22;
            _OPBoardMinTemp = 23;
            // Index 24 is the boundary between the shared header and the block tail. Moving an
            // index across it moves that field between the two binary areas and shifts every later
            // byte offset.
            _GrFlag = 24;
            _NmlAlm = 25;
            _Operation = 26;
            _State = 27;
            // The status index is shared with _State, so base-class code that reads _MonStataus
            // sees the same MonStataus2 entry that State and MonStataus2 expose.
            _MonStataus = _State;
            // Elapsed time, voltage and current (28 to 30) are per-block tail fields, unlike the
            // temperature and capacity values in the header.
            _ElapsedTime = 28;
            _Voltage = 29;
            _Current = 30;
            _Slot1_OPBoardState = 31;
            _Slot1_OPBoardVoltage = 35;
            _Slot2_OPBoardState = 39;
            _Slot2_OPBoardVoltage = 43;
            _Slot3_OPBoardState = 47;
            _Slot3_OPBoardVoltage = 51;
            // The four location entries must stay consecutive and in this order (PFX slot, SL, SL
            // slot, terminal), because GetTerm reads them as pfxSlot, pfxSlot + 1, pfxSlot + 2 and
            // pfxSlot + 3.
            _MonGroupMaxVoltagePFXSlotNo = 55;
            _MonGroupMaxVoltageSLNo = 56;
            _MonGroupMaxVoltageSLSlotNo = 57;
            _MonGroupMaxVoltageTermNo = 58;
            _MonGroupMaxVoltage = 59;
            // The minimum-voltage location uses the same four-entry layout as the maximum one,
            // starting at 60, with the voltage itself at 64.
            _MonGroupMinVoltagePFXSlotNo = 60;
            _MonGroupMinVoltageSLNo = 61;
            _MonGroupMinVoltageSLSlotNo = 62;
            _MonGroupMinVoltageTermNo = 63;
            _MonGroupMinVoltage = 64;
            // Terminator is one past the last used index, so Values has 65 entries (0..64). Any
            // index added after 64 must move this value up.
            _Terminator = 65;
            // Every entry stays null here. A block built only by this constructor throws
            // NullReferenceException from any property, serializer or Dispose-free access until
            // its entries are assigned.
            Values = new IKiValue[_Terminator];
        }

        /// <summary>
        /// PFXの設定から各データを生成します。
        /// </summary>
        /// <param name="pfx">PFXオブジェクト</param>
        public MonData2Block(Pfx2500 pfx)
            : this()
        {
            // Every entry comes from a clone or a new instance, so each block owns its values and
            // Dispose on this block disposes only its own copies.
            _pfx = pfx;
            // The Power entry is filled too, but both serializers skip it. Its value therefore
            // comes only from this clone or from changes made through the object KiPower returns.
            Values[_Ah] = pfx.GetMonAhClone();
            Values[_Wh] = pfx.GetMonWhClone();
            Values[_Power] = pfx.GetMonPowerClone();
            Values[_SOC] = pfx.GetMonSocClone();
            // Temperature gets a fresh MonTemperature rather than a PFX clone. ChamberTemp also
            // borrows this entry's GetString to format the separate chamber float.
            Values[_Temperature] = new MonTemperature();
            Values[_Mon2BlockNum] = pfx.GetMonCountClone();
            // The start-flag slot reuses the count value's type, since it holds the Hs1/Hs2 bits
            // read by Hs1Monflag and Hs2Monflag.
            Values[_HsMon_Startflag] = pfx.GetMonCountClone();
            Values[_Pattern_RepeatCount] = pfx.GetMonPatternCountClone();

            // スロット毎のOP基盤温度
            for (int slot = 0; slot < 4; slot++)
            {
                // slot runs 0 to 3, so the three temperature groups fill 8..11, 12..15 and 16..19.
                Values[_Slot1_OPBoardTemp + slot] = pfx.GetMonTemperatureClone();
                Values[_Slot2_OPBoardTemp + slot] = pfx.GetMonTemperatureClone();
                Values[_Slot3_OPBoardTemp + slot] = pfx.GetMonTemperatureClone();
            }

            // Header entries 20 and 21 use the same op-voltage type as the slot voltages.
            // OpMaxVolt and OpMinVolt do not read them; those properties read the group entries at
            // 59 and 64.
            Values[_OPBoardMaxVoltage] = pfx.GetMonOpVoltageClone();
            Values[_OPBoardMinVoltage] = pfx.GetMonOpVoltageClone();
            Values[_OPBoardMaxTemp] = pfx.GetMonTemperatureClone();
            Values[_OPBoardMinTemp] = pfx.GetMonTemperatureClone();
            Values[_GrFlag] = pfx.GetMonGrflagClone();
            Values[_NmlAlm] = pfx.GetMonAlmflagClone();
            // These must stay the concrete MonOperation and MonStataus2 types. The MonOperation
            // and MonStataus2 properties cast these entries, and any other type there makes them
            // throw InvalidCastException.
            Values[_Operation] = new MonOperation();
            Values[_State] = new MonStataus2();
            Values[_ElapsedTime] = pfx.GetMonElapsedTimeClone2();
            Values[_Voltage] = pfx.GetMonVoltageClone();
            Values[_Current] = pfx.GetMonCurrentClone();

            // スロット毎のOP状態・OP基盤電圧
            for (int slot = 0; slot < 4; slot++)
            {
                // States get new MonOPStataus objects while voltages are PFX clones. Together they
                // fill 31..34, 39..42 and 47..50 for states, and 35..38, 43..46 and 51..54 for
                // voltages.
                Values[_Slot1_OPBoardState + slot] = new MonOPStataus();
                Values[_Slot1_OPBoardVoltage + slot] = pfx.GetMonOpVoltageClone();
                Values[_Slot2_OPBoardState + slot] = new MonOPStataus();
                Values[_Slot2_OPBoardVoltage + slot] = pfx.GetMonOpVoltageClone();
                Values[_Slot3_OPBoardState + slot] = new MonOPStataus();
                Values[_Slot3_OPBoardVoltage + slot] = pfx.GetMonOpVoltageClone();
            }

            // The ten group entries (55 to 64) close the tail, so they are the last fields written
            // into each block's region.
            Values[_MonGroupMaxVoltagePFXSlotNo] = pfx.GetMonGroupMaxVoltagePFXSlotNoClone();
            Values[_MonGroupMaxVoltageSLNo] = pfx.GetMonGroupMaxVoltageSLNoClone();
            Values[_MonGroupMaxVoltageSLSlotNo] = pfx.GetMonGroupMaxVoltageSLSlotNoClone();
            Values[_MonGroupMaxVoltageTermNo] = pfx.GetMonGroupMaxVoltageTermNoClone();
            Values[_MonGroupMaxVoltage] = pfx.GetMonGroupMaxVoltageClone();
            Values[_MonGroupMinVoltagePFXSlotNo] = pfx.GetMonGroupMinVoltagePFXSlotNoClone();
            Values[_MonGroupMinVoltageSLNo] = pfx.GetMonGroupMinVoltageSLNoClone();
            Values[_MonGroupMinVoltageSLSlotNo] = pfx.GetMonGroupMinVoltageSLSlotNoClone();
            Values[_MonGroupMinVoltageTermNo] = pfx.GetMonGroupMinVoltageTermNoClone();
            Values[_MonGroupMinVoltage] = pfx.GetMonGroupMinVoltageClone();
        }
#endregion

#region 公開プロパティ
/// <summary>
/// Returns the group maximum entry (index 59), the same object as KiGroupMaxVoltage, not the
/// OPBoardMaxVoltage header entry at index 20.
/// </summary>
public override MelmeVo.IKiValue KiOpMaxVolt
{
    get
    {
        return Values[_MonGroupMaxVoltage];
    }
}
/// <summary>
/// Returns the group minimum entry (index 64), the same object as KiGroupMinVoltage, not header
/// entry 21.
/// </summary>
public override MelmeVo.IKiValue KiOpMinVolt
{
    get
    {
        return Values[_MonGroupMinVoltage];
    }
}
        /// <summary>
        /// 電池容量(Ah)
        /// </summary>
        public String Capacity
        {
            get { return Values[_Ah].Text; }
            set { Values[_Ah].Text = value; }
        }

        /// <summary>
        /// 電力量(Wh)
        /// </summary>
        public String Power 
        {
            // Reads and writes the Wh entry (index 1), not the _Power entry. The _Power entry is
            // reachable only through KiPower.
            get { return Values[_Wh].Text; }
            set { Values[_Wh].Text = value; }
        }

        /// <summary>
        /// 温度
        /// </summary>
        public String Temperature
        {
            // Header entry 4, serialized with the block. ChamberTemp does not read this value; it
            // formats the separate _ChamberTemperature float.
            get { return Values[_Temperature].Text; }
            set { Values[_Temperature].Text = value; }
        }

        /// <summary>
        /// スロット1 OP基盤発熱温度データ
        /// 7bit
        /// </summary>
        public String[] Slot1_OPBoardTemp 
        {
            get
            {
                // The array always has four entries, one per board in the slot.
                String[] ret = new string[4];
                // A new array is built on each call, so editing the returned array does not change
                // the block. Changes must be written back through the setter.
                ret[0] = Values[_Slot1_OPBoardTemp + 0].Text;
                ret[1] = Values[_Slot1_OPBoardTemp + 1].Text;
                ret[2] = Values[_Slot1_OPBoardTemp + 2].Text;
                ret[3] = Values[_Slot1_OPBoardTemp + 3].Text;
                return ret;
            }

            set
            {
                // The value must hold at least four entries. A shorter array throws
                // IndexOutOfRangeException after the earlier entries are already written, and a
                // null array throws NullReferenceException.
                String[] tmp_value = value;
                Values[_Slot1_OPBoardTemp + 0].Text = tmp_value[0];
                Values[_Slot1_OPBoardTemp + 1].Text = tmp_value[1];
                Values[_Slot1_OPBoardTemp + 2].Text = tmp_value[2];
                Values[_Slot1_OPBoardTemp + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット2 OP基盤温度データ
        /// 7bit
        /// </summary>
        public String[] Slot2_OPBoardTemp
        {
            get
            {
                // Covers entries 12..15, the same ones Slot2_OPBoardTemperature reads.
                String[] ret = new String[4];
                ret[0] = Values[_Slot2_OPBoardTemp + 0].Text;
                ret[1] = Values[_Slot2_OPBoardTemp + 1].Text;
                ret[2] = Values[_Slot2_OPBoardTemp + 2].Text;
                ret[3] = Values[_Slot2_OPBoardTemp + 3].Text;
                return ret;
            }
            set
            {
                String[] tmp_value = value;
                Values[_Slot2_OPBoardTemp + 0].Text = tmp_value[0];
                Values[_Slot2_OPBoardTemp + 1].Text = tmp_value[1];
                Values[_Slot2_OPBoardTemp + 2].Text = tmp_value[2];
                Values[_Slot2_OPBoardTemp + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット3 OP基盤温度データ
        /// 7bit
        /// </summary>
        public String[] Slot3_OPBoardTemp
        {
            get
            {
                // Covers entries 16..19, the same ones Slot3_OPBoardTemperature reads.
                String[] ret = new String[4];
                ret[0] = Values[_Slot3_OPBoardTemp + 0].Text;
                ret[1] = Values[_Slot3_OPBoardTemp + 1].Text;
                ret[2] = Values[_Slot3_OPBoardTemp + 2].Text;
                ret[3] = Values[_Slot3_OPBoardTemp + 3].Text;
                return ret;
            }
            set
            {
                String[] tmp_value = value;
                Values[_Slot3_OPBoardTemp + 0].Text = tmp_value[0];
                Values[_Slot3_OPBoardTemp + 1].Text = tmp_value[1];
                Values[_Slot3_OPBoardTemp + 2].Text = tmp_value[2];
                Values[_Slot3_OPBoardTemp + 3].Text = tmp_value[3];
            }
        }
        /// <summary>
        /// グラフ作成フラグ
        /// </summary>
        public override bool Graph
        {
            // Any nonzero value counts as set, so a raw flag other than 1 from the device still
            // reads as true.
            get { if (Values[_GrFlag].ToInt32() == 0){return false;}
                  else{ return true;} }
            set { 
                int tmp_value;
                if (value) tmp_value = 1;
                else tmp_value = 0;
                // The setter writes only 0 or 1, so a value read from the device is normalized
                // when it is written back.
                Values[_GrFlag].SetValue(ActionMode.IN_RANGE, tmp_value); }
        }

        /// <summary>
        /// 正常・アラームフラグ
        /// </summary>
        public override bool Almflag
        {
            // Almflag and the NmlAlm string property share entry 25, so a write through either one
            // shows in the other.
            get { if (Values[_NmlAlm].ToInt32() == 0) { return false; }
                  else{return true;}}
            set { 
                int tmp_value ;
                if (value) tmp_value = 1;
                else tmp_value = 0;

                Values[_NmlAlm].SetValue(ActionMode.IN_RANGE, tmp_value); }
        }

        /// <summary>
        /// 正常・アラームフラグ 
        /// </summary>
        public String NmlAlm
        {
            // The raw text of the alarm entry, without the zero/nonzero mapping that Almflag
            // applies.
            get { return Values[_NmlAlm].Text; }
            set { Values[_NmlAlm].Text = value; }
        }

        /// <summary>
        /// ハイスピードモニタフラグ 
        /// </summary>
        public String HsMonflag
        {
            // The combined Hs1/Hs2 value as text. There is no setter, so changes go through
            // Hs1Monflag, Hs2Monflag or KiHsMonflag.
            get { return Values[_HsMon_Startflag].Text; }
        }

        /// <summary>
        /// Hs1モニタフラグ
        /// </summary>
        public bool Hs1Monflag
        {
            get 
            {
                // Bit 0 of the start flag is the Hs1 flag and bit 1 (0x2) is the Hs2 flag. Both
                // share one value.
                if ((Values[_HsMon_Startflag].ToInt32() & 0x1) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set 
            {
                // This is a read-modify-write of the shared flag value, so toggling Hs1 keeps the
                // Hs2 bit unchanged, and the reverse.
                int tmp_value = Values[_HsMon_Startflag].ToInt32();
                // Example: a stored value of 2 (only Hs2 set) becomes 2 | 1 = 3 when Hs1 is set to
                // true.
                if (value)
                {
                    tmp_value |= 0x1;
                }
                else
                {
                    // Example: 3 & ~1 = 2, so clearing Hs1 leaves Hs2 set.
                    tmp_value &= ~0x1;
                }
                Values[_HsMon_Startflag].SetValue(ActionMode.IN_RANGE, tmp_value);
            }
        }

        /// <summary>
        /// Hs2モニタフラグ
        /// </summary>
        public bool Hs2Monflag
        {
            get 
            {
                // Example: a stored 3 gives 3 & 2 = 2, which reads as true, and a stored 1 gives
                // 0, which reads as false.
                if ((Values[_HsMon_Startflag].ToInt32() & 0x2) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set 
            {
                // This is a read-modify-write of the shared flag value, so toggling Hs2 keeps the
                // Hs1 bit unchanged, and the reverse.
                int tmp_value = Values[_HsMon_Startflag].ToInt32();
                if (value)
                {
                    // Example: a stored 1 (only Hs1) becomes 1 | 2 = 3.
                    tmp_value |= 0x2;
                }
                else
                {
                    // Example: 3 & ~2 = 1, so clearing Hs2 keeps Hs1.
                    tmp_value &= ~0x2;
                }
                Values[_HsMon_Startflag].SetValue(ActionMode.IN_RANGE, tmp_value);
            }
        }

        /// <summary>
        /// パターン繰返し回数
        /// </summary>
        public String PatternRepeatNum 
        {
            // Read-only text of entry 7. KiPatternRepeatNum can replace the entry itself.
            get { return Values[_Pattern_RepeatCount].Text; }
        }

        /// <summary>
        /// 運転モード状態
        /// </summary>
        public String Operation
        {
            // Text of entry 26. IsRest reads the same entry as an integer through MonOperation.
            get { return Values[_Operation].Text; }
            set { Values[_Operation].Text = value; }
        }

        /// <summary>
        /// 状態
        /// </summary>
        public String State
        {
            // Entry 27 is shared with MonStataus2, KiMonStataus and the inherited _MonStataus
            // index, so all of them see the same state.
            get { return Values[_State].Text; }
            set { Values[_State].Text = value; }
        }

        /// <summary>
        /// 経過時間
        /// </summary>
        public String ElapsedTime
        {
            // Text of entry 28. KiElapsedTime returns the same object.
            get { return Values[_ElapsedTime].Text; }
            set { Values[_ElapsedTime].Text = value; }
        }

        /// <summary>
        /// 電圧
        /// </summary>
        public String Voltage
        {
            get { return Values[_Voltage].Text; }
            set { Values[_Voltage].Text = value; }
        }

        /// <summary>
        /// 電流
        /// </summary>
        public String Current
        {
            get { return Values[_Current].Text; }
            set { Values[_Current].Text = value; }
        }

        /// <summary>
        /// スロット1 OP状態データを取得
        /// </summary>
        public String[] Slot1_OPBoardState
        {
            get 
            {
                String[] ret = new String[4];
                // Slot 1 board states are entries 31..34. KiOpState(0..3) returns the same
                // objects.
                ret[0] = Values[_Slot1_OPBoardState].Text;
                ret[1] = Values[_Slot1_OPBoardState + 1].Text;
                ret[2] = Values[_Slot1_OPBoardState + 2].Text;
                ret[3] = Values[_Slot1_OPBoardState + 3].Text;
                return ret;
            }
            set 
            {
                String[] tmp_value = value;
                Values[_Slot1_OPBoardState].Text = tmp_value[0];
                Values[_Slot1_OPBoardState + 1].Text = tmp_value[1];
                Values[_Slot1_OPBoardState + 2].Text = tmp_value[2];
                Values[_Slot1_OPBoardState + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット1 OP基盤電圧データ
        /// </summary>
        public String[] Slot1_OPBoardVoltage
        {
            get 
            {
                String[] ret = new String[4];
                // Slot 1 board voltages are entries 35..38. KiOpVoltage(0..3) returns the same
                // objects.
                ret[0] = Values[_Slot1_OPBoardVoltage].Text;
                ret[1] = Values[_Slot1_OPBoardVoltage + 1].Text;
                ret[2] = Values[_Slot1_OPBoardVoltage + 2].Text;
                ret[3] = Values[_Slot1_OPBoardVoltage + 3].Text;
                return ret;
            }
            set 
            {
                String[] tmp_value = value;
                Values[_Slot1_OPBoardVoltage].Text = tmp_value[0];
                Values[_Slot1_OPBoardVoltage + 1].Text = tmp_value[1];
                Values[_Slot1_OPBoardVoltage + 2].Text = tmp_value[2];
                Values[_Slot1_OPBoardVoltage + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット1 OP基盤温度データ
        /// </summary>
        public String[] Slot1_OPBoardTemperature 
        {
            get 
            {
                String[] ret = new String[4];
                // This property uses the same entries 8..11 as Slot1_OPBoardTemp, so the two
                // properties are interchangeable.
                ret[0] = Values[_Slot1_OPBoardTemp].Text;
                ret[1] = Values[_Slot1_OPBoardTemp + 1].Text;
                ret[2] = Values[_Slot1_OPBoardTemp + 2].Text;
                ret[3] = Values[_Slot1_OPBoardTemp + 3].Text;
                return ret;
            }
            set 
            {
                String[] tmp_value = value;
                Values[_Slot1_OPBoardTemp].Text = tmp_value[0];
                Values[_Slot1_OPBoardTemp + 1].Text = tmp_value[1];
                Values[_Slot1_OPBoardTemp + 2].Text = tmp_value[2];
                Values[_Slot1_OPBoardTemp + 3].Text = tmp_value[3];
            } 
        }

        /// <summary>
        /// スロット2 OP状態データを取得
        /// </summary>
        public String[] Slot2_OPBoardState
        {
            get 
            {
                String[] ret = new String[4];
                // Slot 2 board states are entries 39..42, returned by KiOpState(4..7).
                ret[0] = Values[_Slot2_OPBoardState].Text;
                ret[1] = Values[_Slot2_OPBoardState + 1].Text;
                ret[2] = Values[_Slot2_OPBoardState + 2].Text;
                ret[3] = Values[_Slot2_OPBoardState + 3].Text;
                return ret;
            }
            set 
            {
                String[] tmp_value = value;
                Values[_Slot2_OPBoardState].Text = tmp_value[0];
                Values[_Slot2_OPBoardState + 1].Text = tmp_value[1];
                Values[_Slot2_OPBoardState + 2].Text = tmp_value[2];
                Values[_Slot2_OPBoardState + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット2 OP基盤電圧データ
        /// </summary>
        public String[] Slot2_OPBoardVoltage
        {
            get
            {
                String[] ret = new String[4];
                // Slot 2 board voltages are entries 43..46, returned by KiOpVoltage(4..7).
                ret[0] = Values[_Slot2_OPBoardVoltage].Text;
                ret[1] = Values[_Slot2_OPBoardVoltage + 1].Text;
                ret[2] = Values[_Slot2_OPBoardVoltage + 2].Text;
                ret[3] = Values[_Slot2_OPBoardVoltage + 3].Text;
                return ret;
            }
            set 
            {
                String[] tmp_value = value;
                Values[_Slot2_OPBoardVoltage].Text = tmp_value[0];
                Values[_Slot2_OPBoardVoltage + 1].Text = tmp_value[1];
                Values[_Slot2_OPBoardVoltage + 2].Text = tmp_value[2];
                Values[_Slot2_OPBoardVoltage + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット2 OP基盤温度データ
        /// </summary>
        public String[] Slot2_OPBoardTemperature 
        { 
            get
            {
                String[] ret = new String[4];
                // This property uses the same entries 12..15 as Slot2_OPBoardTemp.
                ret[0] = Values[_Slot2_OPBoardTemp].Text;
                ret[1] = Values[_Slot2_OPBoardTemp + 1].Text;
                ret[2] = Values[_Slot2_OPBoardTemp + 2].Text;
                ret[3] = Values[_Slot2_OPBoardTemp + 3].Text;
                return ret;
            }
            set 
            {
                String[] tmp_value = value;
                Values[_Slot2_OPBoardTemp].Text = tmp_value[0];
                Values[_Slot2_OPBoardTemp + 1].Text = tmp_value[1];
                Values[_Slot2_OPBoardTemp + 2].Text = tmp_value[2];
                Values[_Slot2_OPBoardTemp + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット3 OP状態データを取得
        /// </summary>
        public String[] Slot3_OPBoardState
        {
            get 
            {
                String[] ret = new String[4];
                // Slot 3 board states are entries 47..50, returned by KiOpState(8..11).
                ret[0] = Values[_Slot3_OPBoardState].Text;
                ret[1] = Values[_Slot3_OPBoardState + 1].Text;
                ret[2] = Values[_Slot3_OPBoardState + 2].Text;
                ret[3] = Values[_Slot3_OPBoardState + 3].Text;
                return ret;
            }
            set 
            {
                String[] tmp_value = value;
                Values[_Slot3_OPBoardState].Text = tmp_value[0];
                Values[_Slot3_OPBoardState + 1].Text = tmp_value[1];
                Values[_Slot3_OPBoardState + 2].Text = tmp_value[2];
                Values[_Slot3_OPBoardState + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット3 OP基盤電圧データ
        /// </summary>
        public String[] Slot3_OPBoardVoltage
        {
            get 
            {
                String[] ret = new String[4];
                // Slot 3 board voltages are entries 51..54, returned by KiOpVoltage(8..11).
                ret[0] = Values[_Slot3_OPBoardVoltage].Text;
                ret[1] = Values[_Slot3_OPBoardVoltage + 1].Text;
                ret[2] = Values[_Slot3_OPBoardVoltage + 2].Text;
                ret[3] = Values[_Slot3_OPBoardVoltage + 3].Text;
                return ret;
            }
            set
            {
                String[] tmp_value = value;
                Values[_Slot3_OPBoardVoltage].Text = tmp_value[0];
                Values[_Slot3_OPBoardVoltage + 1].Text = tmp_value[1];
                Values[_Slot3_OPBoardVoltage + 2].Text = tmp_value[2];
                Values[_Slot3_OPBoardVoltage + 3].Text = tmp_value[3];
            }
        }

        /// <summary>
        /// スロット3 OP基盤温度データ
        /// </summary>
        public String[] Slot3_OPBoardTemperature 
        {
            get 
            {
                String[] ret = new String[4];
                // This property uses the same entries 16..19 as Slot3_OPBoardTemp.
                ret[0] = Values[_Slot3_OPBoardTemp].Text;
                ret[1] = Values[_Slot3_OPBoardTemp + 1].Text;
                ret[2] = Values[_Slot3_OPBoardTemp + 2].Text;
                ret[3] = Values[_Slot3_OPBoardTemp + 3].Text;
                return ret;
            }
            set 
            {
                String[] tmp_value = value;
                Values[_Slot3_OPBoardTemp].Text = tmp_value[0];
                Values[_Slot3_OPBoardTemp + 1].Text = tmp_value[1];
                Values[_Slot3_OPBoardTemp + 2].Text = tmp_value[2];
                Values[_Slot3_OPBoardTemp + 3].Text = tmp_value[3];
            }
        }
        /// <summary>
        /// Returns the entry object itself, so changes made through it show in ElapsedTime and in
        /// the next serialization.
        /// </summary>
        public IKiValue KiElapsedTime
        {
            get { return Values[_ElapsedTime]; }
        }
        
#endregion

        /// <summary>
        /// 1256bの情報から、データを再構築する。
        /// </summary>
        /// <param name="array"></param>
        public void BinaryDeSerialze(byte[] array, int n)
        {
            // The header is read from byte 1 and does not depend on n. Every block number
            // therefore reads the same 23 header entries (0 to 23 without _Power).
            int tmp_offset = 1;
            byte tmp_command = array[60];
           
            // ブロック共通の領域
            for (int k = 0; k < 24; k++)
            {
                // Power is not part of the header bytes, so its offset is skipped and the next
                // entry follows directly after SOC.
                if (_Power!= k)
                {
                    // Each field's position is the sum of the ByteSize values of all earlier
                    // entries. Changing one entry's type or size moves every later field.
                    Values[k].BinaryDeSerialize(array, tmp_offset);
                    tmp_offset += Values[k].ByteSize;
                }
            }

            // Block n's tail section begins here. For example, with n = 2 the offset is 53 + 192 =
            // 245.
            tmp_offset = (53 + n * MON2_DATA_BLOCK_SIZE);
            // The tail holds the 41 entries from 24 through 64, read in index order.
            for (int k = _GrFlag; k < _Terminator; k++)
            {
                Values[k].BinaryDeSerialize(array, tmp_offset);
                tmp_offset += Values[k].ByteSize;
            }
        }        

        /// <summary>
        /// 124bのデータを265バイトに戻す
        /// </summary>
        /// <returns></returns>
        public void BinarySeriailze(byte[] array, int n)
        {
            // Offset 0 holds the command byte, so the header fields begin at 1. This must mirror
            // BinaryDeSerialze exactly or the round trip shifts the fields.
            int tmp_offset = 1;                     // コマンドサイズ
            for (int k = 0; k < 24; k++)
            {
                if (_Power != k)
                {
                    Values[k].BinarySerialize(array, tmp_offset);
                    tmp_offset += Values[k].ByteSize;
                }
            }

            // Each call writes only block n's tail region, so several blocks can share one buffer.
            // The header area is rewritten by each of them.
            tmp_offset = (53 + n * MON2_DATA_BLOCK_SIZE);
            for (int k = _GrFlag; k < _Terminator; k++)
            {
                Values[k].BinarySerialize(array, tmp_offset);
                tmp_offset += Values[k].ByteSize;
            }
        }

        public override void BinaryDeSerialze(byte[] array)
        {
            // The single-argument form always decodes block 0, the layout that the parameterless
            // BinarySeriailze produces.
            BinaryDeSerialze(array, 0);
        }

        public override byte[] BinarySeriailze()
        {
            // 53 + 96 = 149 bytes. This holds the header area plus block 0's tail, whose region
            // starts at 53 + 0 * 96.
            byte[] array = new byte[53 + MON2_DATA_BLOCK_SIZE];
            BinarySeriailze(array, 0);
            return array;
        }

        /// <summary>
        /// Keeps the received Mon2 frame; GetMonData(n) rebuilds this block from block n of it.
        /// </summary>
        public override void SetMonData(byte[] byte_mondata)
        {
            // The caller's array reference is stored, not copied. Later changes to that array are
            // seen by GetMonData.
            _bytemondata = byte_mondata;
            BinaryDeSerialze(byte_mondata, 0);
        }

        public override IMonData GetMonData(int n)
        {
            // This overwrites this instance's values and returns this, so a block returned by an
            // earlier call changes too. Callers that must keep a block take an IMonClone first.
            // SetMonData must have stored a frame before this is called.
            BinaryDeSerialze(_bytemondata, n);
            return this;
        }

        public override IMonData IMonClone()
        {
            // The new block gets its own value objects from _pfx, then takes this block's block-0
            // image. Power is outside that image, so the clone keeps whatever GetMonPowerClone
            // gave it.
            MonData2Block clone = new MonData2Block(_pfx);
            clone.BinaryDeSerialze(BinarySeriailze());
            // These three values are not in the binary image, so they are copied field by field.
            // IOErr is not among them.
            clone.fChamberTemperature = _ChamberTemperature;
            clone.CurrPol = _CurrPol;
            clone.OffsetTime = _OffsetTime;
            return clone;
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Only the 149-byte block-0 image is stored. Chamber temperature, current polarity and
            // offset time are not part of it.
            info.AddValue("MonData", BinarySeriailze(), typeof(byte[]));
        }

        /// <summary>
        /// ブロックnのOP状態を返す
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public IKiValue KiOpState(int n)
        {
            // Anything 8 or above falls into slot 3 without an upper check. A negative n or an n
            // of 12 or more reaches a neighboring or invalid entry.
            if (n < 4)
            {
                // Example: n = 6 fails n < 4 and passes n < 8, so it returns index 39 + 6 - 4 =
                // 41, the third slot-2 board.
                return Values[_Slot1_OPBoardState + n];
            }
            else if (n < 8)
            {                    
                return Values[_Slot2_OPBoardState + n - 4];
            }
            else
            {
                return Values[_Slot3_OPBoardState + n - 8];
            }
        }
        public IKiValue KiOpVoltage(int n)
        {
            if (n < 4)
            {
                // Example: n = 9 falls to the last branch and returns index 51 + 9 - 8 = 52, the
                // second slot-3 voltage.
                return Values[_Slot1_OPBoardVoltage + n];
            }
            else if (n < 8)
            {
                return Values[_Slot2_OPBoardVoltage + n - 4];
            }
            else
            {
                return Values[_Slot3_OPBoardVoltage + n - 8];
            }
        }

        public IKiValue KiOpTemperature(int n)
        {
            if (n < 4)
            {
                // Example: n = 5 returns index 12 + 5 - 4 = 13, the second slot-2 temperature.
                return Values[_Slot1_OPBoardTemp + n];
            }
            else if (n < 8)
            {
                return Values[_Slot2_OPBoardTemp + n - 4];
            }
            else
            {
                return Values[_Slot3_OPBoardTemp + n - 8];
            }
        }

        #region abstruct相違
        public override String Soc
        {
            // SOC is header entry 3, so it is shared by all blocks decoded from one frame.
            get { return Values[_SOC].Text; }
            set { Values[_SOC].Text = value; }
        }

        public String OpMaxTemp
        {
            // Header entry 22. It sits in the header area, so the same value appears for every
            // block number.
            get { return Values[_OPBoardMaxTemp].Text; }
            set { Values[_OPBoardMaxTemp].Text = value; }
        }
        public String OpMinTemp
        {
            // Header entry 23, read together with the other header fields.
            get { return Values[_OPBoardMinTemp].Text; }
            set { Values[_OPBoardMinTemp].Text = value; }
        }
        
        public System.Drawing.Bitmap SocImage
        {
            // This block has no SOC image and always returns null.
            get { return null; }
        }

        /// <summary>
        /// グラフ作成フラグ
        /// </summary>
        public Boolean Grflag { get { return (Values[_GrFlag].ToInt32() == 0) ? false : true; } }

        public override IKiValue KiPatternRepeatNum
        {
            get
            {
                return Values[_Pattern_RepeatCount];
            }
            // The setter swaps the entry object itself. The replacement should have the same
            // ByteSize, or every later header field's byte offset shifts during serialization.
            set { Values[_Pattern_RepeatCount] = value; }
        }

        public override String SocBMS
        {
            get { return Values[_SOCBMS].Text; }
            set { Values[_SOCBMS].Text = value; }
        }

        public override IKiValue KiMonCount
        {
            // Entry 5, filled from the PFX count clone and read in the header.
            get { return Values[_Mon2BlockNum]; }
            // Replacing this header entry carries the same ByteSize rule as the other Ki setters,
            // since the header offsets are cumulative.
            set { Values[_Mon2BlockNum] = value; }
        }

        /// <summary>
        /// The 2-block frame has one high-speed flag slot, so both flags read it.
        /// </summary>
        public override IKiValue KiHsMonflag
        {
            get { return Values[_HsMon_Startflag]; }
            set { Values[_HsMon_Startflag] = value; }
        }

        public override IKiValue KiHsMon3flag
        {
            // This returns the same entry as KiHsMonflag. A replacement set through either
            // property is seen by both, and by Hs1Monflag and Hs2Monflag.
            get { return Values[_HsMon_Startflag]; }
            set { Values[_HsMon_Startflag] = value; }
        }

        public override String ChamberTemp
        {
            // The text comes from _ChamberTemperature, formatted by the Temperature entry's
            // GetString. It is not the Temperature entry's own value.
            get { return Values[_Temperature].GetString((double)_ChamberTemperature); }
        }

        public override String OpMaxVolt
        {
            // Text of group entry 59. fOpMaxVolt gives the same entry as a float.
            get { return Values[_MonGroupMaxVoltage].Text; }
        }

        public override String OpMinVolt
        {
            get { return Values[_MonGroupMinVoltage].Text; }
        }

        public override float fOpMaxVolt
        {
            // Float view of the same entry that OpMaxVolt shows as text.
            get { return Values[_MonGroupMaxVoltage].ToFloat(); }
        }

        public override float fOpMinVolt
        {
            get { return Values[_MonGroupMinVoltage].ToFloat(); }
        }

        public override String OpMaxVoltTerm
        {
            // Passes index 55, so GetTerm reads the maximum location entries 55 to 58.
            get { return GetTerm(_MonGroupMaxVoltagePFXSlotNo); }
        }

        public override String OpMinVoltTerm
        {
            // Passes index 60, so GetTerm reads the minimum location entries 60 to 63.
            get { return GetTerm(_MonGroupMinVoltagePFXSlotNo); }
        }

        /// <summary>
        /// "Exp{SL+1}#{board}-{terminal}" from the four location slots that start at pfxSlot, as
        /// MonDataLight shows it; "---" when no PFX slot is recorded.
        /// </summary>
        private String GetTerm(int pfxSlot)
        {
            // A PFX slot number of 0 means no location is recorded, so the other three entries are
            // not read.
            if (Values[pfxSlot].ToInt32() == 0)
            {
                return "---";
            }
            // Example: an SL number of 0 gives expNo 1, and an SL number of 1 gives expNo 2.
            int expNo = Values[pfxSlot + 1].ToInt32() + 1;
            // With expNo 1 the board number is the PFX slot number. From expNo 2 on it is the SL
            // slot number.
            int boardNo = (expNo > 1) ? Values[pfxSlot + 2].ToInt32() : Values[pfxSlot].ToInt32();
            // Example: PFX slot 3, SL 0, SL slot 5, terminal 2 gives "Exp1#3-2". With SL set to 1
            // instead, it gives "Exp2#5-2".
            return String.Format("Exp{0}#{1}-{2}", expNo, boardNo, Values[pfxSlot + 3].ToInt32());
        }

        public override int Command
        {
            // This is a constant that does not depend on the decoded data.
            get { return PfxCommand.Mon2; }
        }

        public override int OffsetTime
        {
            // A plain field outside Values, so IMonClone copies it by hand.
            get { return _OffsetTime; }
            set { _OffsetTime = value; }
        }

        public override bool CurrPol
        {
            // A plain field outside Values, copied by IMonClone and not part of the binary image.
            get { return _CurrPol; }
            set { _CurrPol = value; }
        }

        public override void SetCurrPol(bool pol)
        {
            // Writes the same field as the CurrPol setter.
            _CurrPol = pol;
        }

        public override bool IsRest
        {
            // True only when the operation entry's integer value is 0. Any other value means not
            // resting.
            get { return MonOperation.ToInt32() == 0; }
        }

        /// <summary>
        /// The cast relies on the constructor having placed a MonStataus2 at entry 27.
        /// </summary>
        public override MonStataus2 MonStataus2 { get { return (MonStataus2)Values[_State]; } }

        /// <summary>
        /// 状態フラグ
        /// 2バイト以上のデータのため、クラスで返す。
        /// </summary>
        public override MonOperation MonOperation { get { return (MonOperation)Values[_Operation]; } }

        /// <summary>
        /// The same object that State and MonStataus2 expose.
        /// </summary>
        public IKiValue KiMonStataus
        {
            get { return Values[_State]; }
        }

        public IKiValue KiAh
        {
            get { return Values[_Ah]; }
        }
        public IKiValue KiWh
        {
            get { return Values[_Wh]; }
        }
        public IKiValue KiPower
        {
            // The only access to the Power entry. Its value is not written or read by either
            // serializer.
            get { return Values[_Power]; }
        }
        public override IKiValue KiSoc
        {
            get { return Values[_SOC]; }
            // Replacing entry 3 changes a header field, so the replacement should keep the same
            // ByteSize for the later offsets to stay right.
            set { Values[_SOC] = value; }
        }
        public override IKiValue KiSocBMS
        {
            get { return Values[_SOCBMS]; }
            set { Values[_SOCBMS] = value; }
        }
        public IKiValue KiVoltage
        {
            get { return Values[_Voltage]; }
        }
        public IKiValue KiCurrent
        {
            get { return Values[_Current]; }
        }
        public IKiValue KiTemperature
        {
            get { return Values[_Temperature]; }
        }

        #endregion

        #region 更新メソッド
        public Boolean IOErr
        {
            get
            {
                // An inherited field that is kept outside Values, so it is neither serialized nor
                // copied by IMonClone.
                return _IOErr;
            }
            set{
                _IOErr = value;
            }
        }

        #endregion

        public override float fChamberTemperature
        {
            get
            {
                // This is the raw float behind ChamberTemp. IMonClone sets it on the copy.
                return _ChamberTemperature;
            }
            set
            {
                _ChamberTemperature = value;
            }
        }

#region デストラクタ
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~MonData2Block()
        {
            // The finalizer runs the same Dispose, which ends by suppressing finalization, so an
            // explicit Dispose stops this from running a second time.
            this.Dispose();
        }
#endregion

#region Disposeメソッドです。
        /// <summary>
        /// オブジェクトを破棄します。
        /// </summary>
        public override void Dispose()
        {
            if (this.Values != null)
            {
                // Null entries are skipped, so a block whose entries were never filled can still
                // be disposed.
                foreach (IKiValue value in this.Values)
                {
                    if (value != null)
                    {
                        value.Dispose();
                    }
                }
                // Values is nulled after disposal, so any property access after Dispose throws.
                this.Values = null;
            }
            if (this._pfx != null)
            {
                // Clearing _pfx means a later IMonClone on this block has no PFX to build its copy
                // from.
                this._pfx = null;
            }
            if (this.logger != null)
            {
                this.logger = null;
            }
            // This runs on every call, including repeated ones, because only the Values and field
            // cleanup is guarded.
            GcDebugger.DisposeMonDataLight(this.GetHashCode());
            GC.SuppressFinalize(this);
        }
#endregion

        public override IKiValue KiGroupMaxVoltage
        {
            // The same entry as KiOpMaxVolt and OpMaxVolt, index 59.
            get { return Values[_MonGroupMaxVoltage]; }
        }

        public override IKiValue KiGroupMinVoltage
        {
            // The same entry as KiOpMinVolt and OpMinVolt, index 64.
            get { return Values[_MonGroupMinVoltage]; }
        }

        public override IKiValue KiGroupMaxVoltagePFXSlotNo
        {
            // The four maximum location entries (55 to 58) exposed here are the ones GetTerm
            // formats for OpMaxVoltTerm.
            get { return Values[_MonGroupMaxVoltagePFXSlotNo]; }
        }

        public override IKiValue KiGroupMaxVoltageSLNo
        {
            get { return Values[_MonGroupMaxVoltageSLNo]; }
        }

        public override IKiValue KiGroupMaxVoltageSLSlotNo
        {
            get { return Values[_MonGroupMaxVoltageSLSlotNo]; }
        }

        public override IKiValue KiGroupMaxVoltageTermNo
        {
            get { return Values[_MonGroupMaxVoltageTermNo]; }
        }

        public override IKiValue KiGroupMinVoltagePFXSlotNo
        {
            // The four minimum location entries (60 to 63) exposed here are the ones GetTerm
            // formats for OpMinVoltTerm.
            get { return Values[_MonGroupMinVoltagePFXSlotNo]; }
        }

        public override IKiValue KiGroupMinVoltageSLNo
        {
            get { return Values[_MonGroupMinVoltageSLNo]; }
        }

        public override IKiValue KiGroupMinVoltageSLSlotNo
        {
            get { return Values[_MonGroupMinVoltageSLSlotNo]; }
        }

        public override IKiValue KiGroupMinVoltageTermNo
        {
            get { return Values[_MonGroupMinVoltageTermNo]; }
        }
    }
}
