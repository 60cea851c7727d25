using System;
using System.Text;

using System.Resources;
using System.Windows.Forms;
using MelmeVo;

namespace ResultModel
{	
	/// <summary>
	/// リザルトで使用可能なMonFIの値駆動
	/// </summary>	
	[Serializable()]	
	public class MonOPStataus : AbstractValue
	{
		public MonOPStataus()
		{
			//data情報			
			base.SetDataType(DataType.TYPE_INT);
			//data size			
			this.ByteSize = 1;
			this.BitSize = 8;
			//表示情報
			this.BitOffset = 0;
			this.Caption = "OP_State";
			_iMax = 255;
			_iMin = 0;
		}

		string operation;
		/// <summary>
		/// Bits are tested from the lowest up, and only the first set one is named, so 0x06 gives
		/// "SOVP". A value with only bit 7 set gives "---".
		/// </summary>
		public override String Text
		{
			get 
			{
				if(iValue == 0) return "Idle";	
				//Conn
				if((iValue & 0x01)!= 0) return "Conn";	
				//SOVP
				if((iValue & 0x02)!= 0) return "SOVP";
				//SUVP
				if((iValue & 0x04)!= 0) return "SUVP";
				//Burn Out
				if((iValue & 0x08)!= 0) return "Burn Out";
				//OTP
				if((iValue & 0x10)!= 0) return "OTP";				
				//UnBalance
				if((iValue & 0x20)!= 0) return "UnBalance";
				//Comm
				if((iValue & 0x40)!= 0) return "Comm";	
				return "---";
			}
			set { operation = value; }
		}	

		public override IKiValue Clone()
		{
			MonOPStataus clone = new MonOPStataus();
			clone.setData(iValue);
			return clone;
		}

		public void setData(int data)
		{
			iValue = data;
		}

		/// <summary>
		/// MonDataから取得したiValueをIntで取得
		/// </summary>
		/// <returns></returns>
		public override int ToInt32()
		{
			return iValue;
		}

		/// <summary>
		/// フォーカス移動など。主にDataTypeがToggleStingButtonの場合に必要。他は無関係？（多分）
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public override ActionStatus DoAction(ActionMode mode)
		{
            setData(iValue);
			
			return ActionStatus.ACTST_OK;
		}

		private void reverse2(byte[] array,int offset)
		{
			byte b1 = array[offset];
			byte b2 = array[offset + 1];
			array[offset] = b2;
			array[offset + 1] = b1;
		}
		private void reverse4(byte[] array,int offset)
		{
			byte b1 = array[offset];
			byte b2 = array[offset + 1];
			byte b3 = array[offset + 2];
			byte b4 = array[offset + 3];
			array[offset] = b4;
			array[offset+1] = b3;
			array[offset+2] = b2;
			array[offset+3] = b1;
		}

		/// <summary>
		/// このクラスについて定義したバイトサイズまでarrayに書き込み
		/// </summary>
		/// <param name="array"></param>
		/// <param name="offset"></param>
		/// <param name="byteSize"></param>
		private void setArryByte(byte[] array,int offset,int byteSize)
		{
			byte[] b = null;
			switch(dataType)
			{
					//data情報  Data format
					#region Float
				case DataType.TYPE_FLAOT:
					float f;
					//Kikan No.66 Set MonDATACancel if the parameter Enabled = False 					
					//Ki ON/OFF	
					if(_EnableOption && !_Enabled)
					{
						f = _iCansel;					
					}
					else
					{
						f = (float)dValue;
					}

					// Only the first byteSize bytes of the 4-byte result are copied, so a byteSize
					// above 4 throws.
					b = BitConverter.GetBytes(f);
					for(int i=0;i<byteSize;i++)
					{
						array[i+offset] = b[i];
					}
					break;
					#endregion					   
					#region fix long
				case DataType.TYPE_DOUBLE:
					int i2;
					//Kikan No.66 Set MonDATACancel if the parameter Enabled = False 					
					//Ki ON/OFF
					if(_EnableOption && !_Enabled)
					{
						i2 = _iCansel;
					}
					else
					{
						// The cast truncates toward zero: 12.5 with resolution 0.5 stores 25.
						i2 = (int)(dValue / dResolution);
					}					
					b = BitConverter.GetBytes(i2);					
					for(int i=0;i<byteSize;i++)
					{
						array[i+offset] = b[i];
					}			
					break;
					#endregion
					#region long
				case DataType.TYPE_INT:
				case DataType.TYPE_H_M_S:
				case DataType.TYPE_H_M_S_D:
				case DataType.TYPE_H_M:
					//Kikan No.66 Set MonDATACancel if the parameter Enabled = False 	
					//Ki ON/OFF
					if(_EnableOption && !_Enabled)
					{
						
						b = BitConverter.GetBytes(_iCansel);					
					}
					else
					{						
						b = BitConverter.GetBytes(iValue);					
					}
					for(int i=0;i<byteSize;i++)
					{
						array[i+offset] = b[i];
					}
					break;
					#endregion
					#region String
				case DataType.TYPE_STRING:
					break;
					#endregion
			}

			// 6バイトデータ等への対応はまだ想定していません。					
			if(byteSize == 2)
			{
				// BitConverter gives machine order, which is little-endian on Windows, so the swap
				// stores the field big-endian. 0x1234 in 2 bytes is copied as 34 12 and becomes 12
				// 34. One-byte fields need no swap.
				reverse2(array,offset);
			}
			else if(byteSize == 4)
			{
				reverse4(array,offset);
			}
				
		}
		/// <summary>
		/// このクラスについて定義したビットサイズ書き込み
		/// </summary>
		/// <param name="array"></param>
		/// <param name="offset"></param>
		/// <param name="bitOffset"></param>
		private void setArryBit(byte[] array,int offset,int bitOffset)
		{
			byte b = 0;
			switch(dataType)
			{
					//data情報  Data format
				case DataType.TYPE_BOOL:
					//boolean型はtrueならば1として
					//win32-->intel の場合、ビット並びはそのままでOK
					if(this.bValue)
					{
						b = 1;					
						//ここはビットオフセットより1だけ左シフト
						//1-->1   0-->2   2-->4   3-->8 イメージ
						b <<= bitOffset;					
						// This ORs into the byte and never clears, so the array must start zeroed,
						// and an unchecked toggle leaves its bit as found.
						array[offset] |= b;
					}
					break;
				case DataType.TYPE_INT:
					// Only the low 8 bits of iValue are used, and bits shifted past bit 7 are
					// lost: 3 at bit offset 2 gives 0x0C.
					b = (byte)iValue;
					//ここは指数シフト
					//1-->1   0-->2   2-->4   3-->8 イメージ
					b <<= bitOffset;					
					array[offset] |= b;
					break;
				default:
					break;
			}
		}



		/// <summary>
		/// BinarySerialization
		/// </summary>
		/// <param name="offset"></param>
		/// <returns></returns>
		public override int BinarySerialize(byte[] array,int offset)
		{
			//バイト単位のデータとしてビットを設定
			if(this._ByteSize != 0)
			{
				setArryByte(array,offset,this._ByteSize);
			}
			//ビット単位のデータとしてビット設定
			else
			{
				setArryBit(array,offset,this._BitOffset);
			}

			// Bit fields return the offset unchanged, so consecutive bit fields OR into the same
			// byte.
			return offset + this._ByteSize;			
		}

		/// <summary>
		/// 呼出し元でoffset計算を消すよう改変
		/// </summary>
		/// <param name="array"></param>
		/// <returns></returns>
		public override int BinarySerialize(byte[] array)
		{
			//↓は　AbstractValueクラスで保持しているMonDataの
			//テキストファイルに書き込む際と同じoffset計算式。
			//これを使い、ビットサイズをバイト配列に組み込む
			if(_SerailzeCounterBefor == 0) // 前回がByteSizeの場合 or 初っ端
			{
				// When the previous value was a bit field (recorded size 0), a byte field first
				// steps one byte on, past the byte the bit fields share. With bit fields in byte
				// 4, a 2-byte field lands in bytes 5 and 6, and 7 is returned.
				if(_ByteSize != 0)
				{
					_SerailzeCounter++;
				}
			}
			_SerailzeCounter = this.BinarySerialize(array,_SerailzeCounter);
			_SerailzeCounterBefor = _ByteSize;
			return _SerailzeCounter;
		}

	}
}
