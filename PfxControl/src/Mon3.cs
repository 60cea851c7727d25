using MelmeVo;

namespace PfxControl
{
	/// <summary>
	/// 校正用の測定値(Mon3 コマンド)。State の下位 4 bit: 0x08 出力 OFF, 0x04 正常(0 でアラーム),
	/// 0x02 CV 側非動作, 0x01 CC 側非動作。
	/// </summary>
	public class Mon3
	{
		private int _State;
		private IKiValue _Volt;
		private IKiValue _Curr;

		public Mon3(Pfx2500 pfx)
		{
			_Volt = pfx.GetMonVoltageClone();
			_Curr = pfx.GetMonCurrentClone();
		}

		/// <summary>
		/// [len][cmd][state][電圧][電流] の受信データを読む
		/// </summary>
		public void BinaryDeSerialze(byte[] array)
		{
			_State = array[2];
			int offset = _Volt.BinaryDeSerialize(array, 3);
			_Curr.BinaryDeSerialize(array, offset);
		}

		/// <summary>
		/// 受信データ長
		/// </summary>
		public int Length
		{
			get { return 3 + _Volt.ByteSize + _Curr.ByteSize; }
		}

		public int State
		{
			get { return _State; }
		}

		public IKiValue KiVolt
		{
			get { return _Volt; }
		}

		public IKiValue KiCurr
		{
			get { return _Curr; }
		}

		public string Volt
		{
			get { return _Volt.Text; }
		}

		public string Curr
		{
			get { return _Curr.Text; }
		}

		public bool PsCc
		{
			get { return (_State & 0x01) == 0; }
		}

		public bool PsCv
		{
			get { return (_State & 0x02) == 0; }
		}
	}
}
