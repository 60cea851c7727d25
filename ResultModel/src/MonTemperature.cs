/*
 * Describes a signed temperature reading stored as a 2-byte count in 0.1 steps and displayed as
 * text. Outside the field, the count is the value divided by the resolution. Serializing rounds
 * that count, and the text view turns certain reserved counts into status words. Reading and
 * writing swap byte order in place around BitConverter. The shared static counter in AbstractValue
 * places each field in the frame.
 */
using System;
using MelmeVo;

namespace ResultModel
{
	[Serializable()]
	public class MonTemperature : AbstractValue
	{
		public MonTemperature()
		{
			dataType					= DataType.TYPE_DOUBLE;
			_Id							= 9009;						// ID
			sCaption			        = "Temperature";			// キャプション
			dValue                      = 0.0;						// 初期値
			dMax						= 400;						// Max	0x190
			dMin						= -100;						// Min -100
			dResolution                 = 0.1;						//0.1
			sFormat				        = "0.0";					//表示形式
			sSuffix						= "°C";					//接尾語
			engineeringSuffixMode		= EngineeringSuffixMode.ESM_NORMAL;

			_EnableOption				= false;	// Enableに何か割り当てるか=false
			_Enabled					= true;
			_iCansel					= -1;		// Cancel値
			_ByteSize					= 2;		// バイナリサイズ		
			_BitSize					= 16;		// ビットサイズ		
			_BitOffset					= 0;		// ビットオフセット		
			_Text						= "";		// 文字列
			sCaptionLocal				= "温度";
		}
		public MonTemperature(double val)
			:this()
		{
			dValue = val;
		}
		public override string Text
		{
			get
			{
				// Worked example: 25.0 / 0.1 gives 250, which falls to the default case and is
				// formatted as "25.0".
				int val = (int)Math.Ceiling(dValue / dResolution);

				switch (val)
				{
					case 0x7ff1: return "SHORT";
					case 0x7ff2: return "OPEN";
					case 0x7ff3: return "OVER";
					// Both 0x7ff4 and 0x7ff5 map to "UNDER".
					case 0x7ff4:
					case 0x7ff5: return "UNDER";
					default: return getStrValue(dValue, engineeringSuffixMode);
				}
			}

			set
			{
				SetValue(value);
			}
		}
		public override IKiValue  Clone()
		{
			return new MonTemperature(dValue);
		}
		/// <summary>
		/// The bytes are reversed inside the caller's buffer before reading, so the buffer stays
		/// swapped afterwards. For 2 bytes the read is signed: on a little-endian host, 0xFF 0x9C
		/// gives -100.
		/// </summary>
		protected override int getReaDataByte(byte[]array, int offset, int byteSize)
		{
			int data=0;

			switch(byteSize)
			{
				case 1:	// 一バイト
					data = array[offset];
					break;
				case 2:	// ２バイト
					reverse2(array, offset);
					data = BitConverter.ToInt16(array, offset);
					break;
				case 4:	// ４バイト
					reverse4(array, offset);
					data = BitConverter.ToInt32(array, offset);
					break;
			}

			return data;
		}
		/// <summary>
		/// Stores the value as given; no range check against dMin or dMax is made here.
		/// </summary>
		public void setData(double data)
		{
			dValue = data;
		}
		public double ToDouble()
		{
			return dValue;
		}

		/// <summary>
		/// setData only reassigns the current value, so any action mode leaves the reading
		/// unchanged and reports OK.
		/// </summary>
		public override ActionStatus DoAction(ActionMode mode)
		{
			setData(dValue);

			return ActionStatus.ACTST_OK;
		}


		#region private
		private void reverse2(byte[] array, int offset)
		{
			byte tmp= array[offset];
			array[offset]	= array[offset+1];
			array[offset+1]	= tmp;
		}
		private void reverse4(byte[] array, int offset)
		{
			byte tmp = array[offset];
			array[offset]	= array[offset+3];
			array[offset+3]	= tmp;

			tmp = array[offset+1];
			array[offset+1]	= array[offset+2];
			array[offset+2]	= tmp;
		}

		/// <summary>
		/// When an enable option is set and the value is disabled, the cancel value is written
		/// instead of the reading.
		/// </summary>
		private void setArryByte(byte[] array, int offset, int byteSize)
		{
			byte[] arryByte;

			switch(dataType)
			{
				case DataType.TYPE_FLAOT:
					float data;

					if (_EnableOption && ! _Enabled) data = _iCansel;
					else data = ((float)dValue);

					arryByte = BitConverter.GetBytes(data);
					for (int count = 0; count < byteSize; count++)
					{
						array[count + offset] = arryByte[count];
					}
					break;
				case DataType.TYPE_DOUBLE:
					int val;
					if (_EnableOption && ! _Enabled) val = _iCansel;
					else val = (int)Math.Round(dValue / dResolution);

					arryByte = BitConverter.GetBytes(val);
					for (int count = 0; count < byteSize; count++)
					{
						array[count + offset] = arryByte[count];
					}
					break;
				case DataType.TYPE_INT:
				case DataType.TYPE_H_M_S:
				case DataType.TYPE_H_M_S_D:
				case DataType.TYPE_H_M:
					if (_EnableOption && ! _Enabled) arryByte = BitConverter.GetBytes((int)_iCansel);
					else arryByte = BitConverter.GetBytes((int)iValue);
					for (int count = 0; count < byteSize; count++)
					{
						array[count + offset] = arryByte[count];
					}
					break;

				// Nothing is written for strings, but the byte swap below still runs on that
				// range.
				case DataType.TYPE_STRING:
					break;
			}

			// Reverses the copied bytes so the buffer holds the opposite order from BitConverter.
			if (byteSize == 2)
				reverse2(array, offset);
			else if (byteSize == 4)
				reverse4(array, offset);
		}
		public override int BinarySerialize(byte[] array, int offset)
		{
			if (_ByteSize != 0)
				setArryByte(array, offset, _ByteSize);
			else
				setArryBit(array, offset, _BitOffset);

			// Bit fields have _ByteSize 0, so they return the same offset and the next field can
			// share that byte.
			return offset + _ByteSize;
		}
		public override int BinarySerialize(byte[] array)
		{
			// Worked example: a bit field leaves the counter at 5 with Befor 0. A following 2-byte
			// field then moves to 6, writes bytes 6 and 7, and leaves the counter at 8.
			if (AbstractValue._SerailzeCounterBefor == 0 && _ByteSize != 0)	//*1			
				AbstractValue._SerailzeCounter ++;

			AbstractValue._SerailzeCounter = BinarySerialize(array, AbstractValue._SerailzeCounter);
			AbstractValue._SerailzeCounterBefor = _ByteSize;	//*1

			//0バイトデータの時に配列の書き込みが連続性をもって処理できるように、以前の値が0バイトならカウンタ変数を１進める。
			return AbstractValue._SerailzeCounter;
		}


		private void setArryBit(byte[] array, int offset, int bitOffset)//KiValueBitフィールドデータ
		{
			byte data=0;

			switch(dataType)
			{
				case DataType.TYPE_BOOL:
					if (bValue)
					{
						data =1;
						data <<= bitOffset;
					}
					break;
				case DataType.TYPE_INT:
					data = (byte)iValue;
					data <<= bitOffset;
					break;
			}

			// Bits are ORed in, so several bit fields can share one byte, but bits already set are
			// never cleared.
			array[offset] |= data;
		}
		#endregion
	}
}
