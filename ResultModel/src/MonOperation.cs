/*
 * Represents the Operation field of a monitor record as a 2-byte integer value. Text maps each
 * operation code to a mode name. Changing the value through Text or copying it through Clone is
 * not supported. BinarySerialize writes the value into a byte array, either as whole bytes or as
 * bits ORed into one byte. Byte writes go through setArryByte, which copies the value's bytes and
 * then reverses them in place. The parameterless overload keeps its write position in static
 * counters that all AbstractValue instances share, so a record has to be written field by field in
 * order, one array at a time.
 */
using System;
using System.Text;
using MelmeVo;

namespace ResultModel
{
    /// <summary>
    /// モニタデータChgCCの内、Operationを扱うクラスです。
    /// </summary>
    [Serializable()]
    public class MonOperation : MelmeVo.AbstractValue
    {
        /**
         * デフォルトコンストラクタ
         * @date 2013.12.13
         * @version 1.0.0
         */
        public MonOperation()
            : base()
        {
            // These base settings pick the code paths below: TYPE_INT and a byte size of 2 select
            // the integer case and the 2-byte reversal.
            base.SetDataType(DataType.TYPE_INT);
            base.ByteSize = 2;
            base.BitSize = 16;
            base.BitOffset = 0;
            base.Caption = "Operation";
            // Allowed range 0 to 9999 for the base class's checks; Text names only some codes in
            // that range.
            this._iMax = 9999;
            this._iMin = 0;
        }

        private string operation;
    
        /// <summary>
        /// Read-only label for the mode. The setter throws, so the value changes only through
        /// setData or the inherited members.
        /// </summary>
        public override string Text
        {
            get
            {
                // Codes with no case below, such as 6 or 16 to 23, fall through to the default.
                switch (this.iValue)
                {
                    case 0:
                        return "OFF";
                    case 1:
                        return "CC";
                    case 2:
                        return "CV";
                    case 3:
                        return "CP";
                    case 4:
                        return "Power Limit";
                    case 5:
                        return "CC Pulse";
                    case 7:
                        return "CP Pulse";
                    case 8:
                        return "CC(Pattern0)";
                    case 9:
                        return "CC(Pattern1)";
                    case 10:
                        return "CC(Pattern2)";
                    case 11:
                        return "CC(Pattern3)";
                    case 12:
                        return "CR";
                    case 13:
                        return "CR Limit";
                    case 14:
                        return "CC Limit";
                    case 15:
                        return "CC(Pattern End)";
                    case 24:
                        return "CV(Pattern0)";
                    case 25:
                        return "CV(Pattern1)";
                    case 26:
                        return "CV(Pattern2)";
                    case 27:
                        return "CV(Pattern3)";
                    case 31:
                        return "CV(Pattern End)";
                    case 32:
                        return "CP(Pattern0)";
                    case 33:
                        return "CP(Pattern1)";
                    case 34:
                        return "CP(Pattern2)";
                    case 35:
                        return "CP(Pattern3)";
                    case 39:
                        return "CP(Pattern End)";
                    case 40:
                        return "CV Limit";
                    case 50:
                        return "Cell CV";
                    // Unknown codes show the same label as code 0, so the text cannot tell them
                    // apart.
                    default:
                        return "OFF";
                }
            }
            set
            {
                // Text cannot be parsed back into a code; the value has to be set through setData.
                throw new NotSupportedException();
            }
        }

        public override IKiValue Clone()
        {
            // Callers that clone value objects generically will get NotSupportedException from
            // this type.
            throw new NotSupportedException();
        }

        /// <summary>
        /// データをセットします。
        /// </summary>
        /// <param name="data">Int32 - モニタデータCHCCのOperationのデータ</param>
        /// <date>2013.11.15</date>
        /// <version>1.0.0</version>
        public void setData(Int32 data)
        {
            this.iValue = data;
        }

        /// <summary>
        /// データをInt32で返却
        /// </summary>
        /// <returns>データ(Int32)</returns>
        /// <date>2013.11.15</date>
        /// <version>1.0.0</version>
        public override Int32 ToInt32()
        {
            return this.iValue;
        }

        /// <summary>
        /// 動作実行
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>動作結果</returns>
        /// @date 2013.11.15
        /// @version 1.0.0
        public override ActionStatus DoAction(ActionMode mode)
        {
            // Stores the value it already holds, so the state does not change and the result is
            // always ACTST_OK.
            setData(iValue);
            return ActionStatus.ACTST_OK;
        }
        /// <summary>
        /// 双方向の2バイト文字列の配列から、書き込み先の文字列に2バイト文字列を
        /// 反転させながら書き込みます。
        /// Modbusなど、若いバイトからデータを入れる方式のため必要です。
        /// 
        /// 例：01 02 => 02 01
        /// </summary>
        /// <param name="array">書き込み先配列</param>
        /// <param name="offset">書き込み先配列の開始位置</param>
        /// <date>2013.11.15</date>
        /// <version>1.0.0</version>
        private void reverse2(byte[] array, int offset)
        {
            // Swaps two bytes in place, changing a little-endian pair into big-endian order or
            // back.
            byte b1 = array[offset];
            byte b2 = array[offset + 1];
            array[offset] = b2;
            array[offset + 1] = b1;
        }

        /// <summary>
        /// 双方向の4バイト文字列の配列から、書き込み先の文字列に4バイト文字列を
        /// 反転させながら書き込みます。
        /// Modbusなど、若いバイトからデータを入れる方式のため必要です。
        /// 
        /// 例：01 02 03 04 => 04 03 02 01
        /// </summary>
        /// <param name="array">書き込み先配列</param>
        /// <param name="offset">書き込み先配列の開始位置</param>
        /// <date>2013.11.15</date>
        /// <version>1.0.0</version>
        private void reverse4(byte[] array, int offset)
        {
            // Reverses four bytes in place, so 01 02 03 04 becomes 04 03 02 01.
            byte b1 = array[offset];
            byte b2 = array[offset + 1];
            byte b3 = array[offset + 2];
            byte b4 = array[offset + 3];
            array[offset] = b4;
            array[offset + 1] = b3;
            array[offset + 2] = b2;
            array[offset + 3] = b1;
        }

        /// <summary>
        /// 当本数値の持つ値をバイトでアレイへ書き込みます。
        /// </summary>
        /// <param name="array">書き込み先</param>
        /// <param name="offset">書き込み先アレイの開始位置</param>
        /// <param name="byteSize">書き込みバイト数</param>
        /// <date>2013.11.15</date>
        /// <version>1.0.0</version>
        private void setArryByte(byte[] array, int offset, int byteSize)
        {
            byte[] Bytes;

            // Copies the first byteSize bytes that BitConverter produces. These are the low-order
            // bytes when the machine is little-endian.
            switch (this.dataType)
            {
                case DataType.TYPE_FLAOT:
                    float fValue;
                    // When the enable option is on and the value is disabled, the cancel code is
                    // written instead of the real value.
                    if (this._EnableOption && !_Enabled)
                    {
                        fValue = _iCansel;
                    }
                    else
                    {
                        fValue = (float)dValue;
                    }
                    Bytes = BitConverter.GetBytes(fValue);
                    for (int i = 0; i < byteSize; i++)
                    {
                        array[i + offset] = Bytes[i];
                    }
                    break;
                case DataType.TYPE_DOUBLE:
                    int tmpInt;
                    if (this._EnableOption && !_Enabled)
                    {
                        tmpInt = _iCansel;
                    }
                    else
                    {
                        // Stores the value as a scaled integer, truncated toward zero; for
                        // example, 3.257 with resolution 0.01 becomes 325.
                        tmpInt = (int)(dValue / dResolution);
                    }
                    Bytes = BitConverter.GetBytes(tmpInt);
                    for (int i = 0; i < byteSize; i++)
                    {
                        array[i + offset] = Bytes[i];
                    }
                    break;
                case DataType.TYPE_INT:
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M_S_D:
                case DataType.TYPE_H_M:
                    // For example, iValue 258 (0x0102) with byteSize 2 copies 02 01 on a
                    // little-endian machine, and reverse2 then turns it into 01 02.
                    if (this._EnableOption && !_Enabled)
                    {
                        Bytes = BitConverter.GetBytes(this._iCansel);
                    }
                    else
                    {
                        // BitConverter yields four bytes for an int, so byteSize must be 4 or less
                        // or the copy loop runs past the end.
                        Bytes = BitConverter.GetBytes(this.iValue);
                    }
                    for (int i = 0; i < byteSize; i++)
                    {
                        array[i + offset] = Bytes[i];
                    }
                    break;
                case DataType.TYPE_STRING:
                    //何もしない
                    break;
            }

            // Sizes other than 2 or 4 are written in BitConverter order, with no reversal.
            if (byteSize == 2)
            {
                reverse2(array, offset);
                return;
            }
            if (byteSize == 4)
            {
                reverse4(array, offset);
                return;
            }
        }

        /// <summary>
        /// 本文字列の持つ値に合わせて、writeByteをビット演算したあと、バイトとして
        /// 配列のデータへ加えます。
        /// </summary>
        /// <param name="array">書き込み先データ</param>
        /// <param name="offset">書き込み先配列の開始位置</param>
        /// <param name="bitOffset">ビット演算の位置</param>
        /// <date>2013.11.15</date>
        /// <version>1.0.0</version>
        private void setArryBit(byte[] array, int offset, int bitOffset)
        {
            // Bits are only ORed in and never cleared, so the target byte must start at zero for
            // the result to be exact.
            byte writeByte = 0;

            switch (this.dataType)
            {
                case DataType.TYPE_BOOL: // Binary
                    if (this.bValue)
                    {
                        writeByte = 1;
                        writeByte <<= bitOffset;
                        array[offset] |= writeByte;
                    }
                    break;
                case DataType.TYPE_INT: // BinaryList
                    // The value is cut to its low byte and shifted within that byte, so bits moved
                    // past bit 7 are lost; for example, 3 at bitOffset 2 ORs in 0b1100.
                    writeByte = (Byte)this.iValue;
                    writeByte <<= bitOffset;
                    array[offset] |= writeByte;
                    break;
                default:
                    // Types other than bool and int leave the array unchanged in bit mode.
                    return;
            }
        }
        /// <summary>
        /// バイナリデータにして書き込む
        /// </summary>
        /// <param name="array">書き込み先</param>
        /// <param name="offset">書き込み先の開始位置</param>
        /// <returns>書き込み先のオフセット</returns>
        /// <date>2013.11.15</date>
        /// <version>1.0.0</version>
        public override int BinarySerialize(byte[] array, int offset)
        {
            // A byte size of 0 marks a bit field that shares one byte with its neighbours.
            if (this._ByteSize == 0)
            {
                setArryBit(array, offset, this._BitOffset);
            }
            else
            {
                setArryByte(array, offset, this._ByteSize);
            }
            // A bit field returns the same offset, so the next bit field goes into the same byte.
            return offset + this._ByteSize;
        }

        /// <summary>
        /// 保持用のバイト配列に配列のデータを書き込む
        /// </summary>
        /// <param name="array">書き込み先</param>
        /// <returns>書き込み先のオフセット</returns>
        /// <date>2013.11.15</date>
        /// <version>1.0.0</version>
        public override int BinarySerialize(byte[] array)
        {
            // When the previous field was a bit field and this one fills whole bytes, the counter
            // first moves past the shared byte; for example, 5 becomes 6, and a 2-byte write then
            // leaves the counter at 8.
            if ((AbstractValue._SerailzeCounterBefor == 0) && (this._ByteSize != 0))
            {
                AbstractValue._SerailzeCounter++;
            }
            // The static counter advances by this field's byte size, which sets where the next
            // field is written.
            AbstractValue._SerailzeCounter = BinarySerialize(array, AbstractValue._SerailzeCounter);
            // Records this field's size so the next call knows whether a bit-packed byte is still
            // open.
            AbstractValue._SerailzeCounterBefor = this._ByteSize;
            return AbstractValue._SerailzeCounter;
        }
    }
}
