/*
 * Holds one monitor record as a raw byte buffer and hands out decoded blocks from it.
 * BinaryDeSerialze copies incoming bytes into backup; GetMonData copies backup into work, has a
 * MonData2Block decode entry i from it, and stamps the block with the IOErr flag. BinarySeriailze
 * goes the other way: it sets byte 0 to 0xff and has a block write entries 0 through 9 into a new
 * 1024-byte array. Dispose releases the value objects and drops the buffers.
 */
using System;
using System.Runtime.Serialization;
using MelmeVo;

namespace ResultModel
{
	/// <summary>
	/// バイナリの構造を覚えていることが望ましい。モニタ値が全部セットされてからよ
	/// </summary>
	[Serializable]
	public class MonData2 : IDisposable
	{
		MonData2Block m2b;
		
		IKiValue 
			_ChamberTemperature ,
			_Header,
			_ElapsedTime,_Voltage,_Temperature;

		Pfx2500 _pfx;
		
		bool _IOErr;
		byte[] work; 

		/// <summary>
		/// Starts at 1024 bytes and is resized only when null, so an incoming array longer than its
		/// current length makes CopyTo throw.
		/// </summary>
		byte[] backup = new byte[1024];

		/// <summary>
		/// インスタンスを初期化するよぉぉ
		/// </summary>
		public MonData2(Pfx2500 pfx2500)
		{
			_pfx = pfx2500;
			_ChamberTemperature = _pfx.GetMonTemperatureClone();
			_ElapsedTime = _pfx.GetMonElapsedTimeClone2();
			_Voltage = _pfx.GetMonVoltageClone();
			_Temperature= _pfx.GetMonTemperatureClone();
		}
		   
		   public void BinaryDeSerialze(byte[] array)
		   {
			   // Only true after Dispose has cleared the buffer.
			   if(backup == null)
			   {
				   backup = new byte[array.Length];
			   }
			   array.CopyTo(backup,0);
		   }
		   
		   public byte[] BinarySeriailze()
		   {
			   byte[] total = new byte[1024];
			   // The new block is kept in m2b, so the MonData2Block property returns it
			   // afterwards.
			   m2b = new MonData2Block(_pfx);
			   total[0] = 0xff;
			   // All ten entries go into the same array; the block's own method decides where each
			   // one lands.
			   for(int j=0;j<10;j++)
			   {
				   m2b.BinarySeriailze(total,j);
			   }
			   return total;
		   }
			
		   public byte[] BinarySeriailze(MonData2Block m2b)
		   {
			   byte[] total = new byte[1024];
			   total[0] = 0xff;
			   for(int j=0;j<10;j++)
			   {
				   m2b.BinarySeriailze(total,j);
			   }
			   return total;
		   }
		   	
		/// <summary>
		/// backup領域にある配列をモニタ値に復元して第２領域に格納します
		/// </summary>
		public MonData2Block GetMonData(int i)
		{
			if(this.work == null)
			{
				work = new byte[backup.Length];
			}
			   
			backup.CopyTo(work,0);
		
			if(m2b == null)
			{
				m2b = new MonData2Block(_pfx);
			}
			
			// Byte 13 bounds the index: if it holds 3, i from 0 to 3 decodes and i = 4 returns
			// null.
			if(this.backup[13] < i)
			{
				return null;
			}

			// The same m2b is reused, so each call overwrites the block returned by the previous
			// one.
			m2b.BinaryDeSerialze(work,i);
			m2b.IOErr = this._IOErr;
			return m2b;
		}		   
		
		public void GetMonData(int i,MonData2Block m2bmon)
		{
			if(this.work == null)
			{
				work = new byte[backup.Length];
			}
			backup.CopyTo(work,0);
			
			// Unlike the other overload, this one does not check i against byte 13.
			m2bmon.BinaryDeSerialze(work,i);
			m2bmon.IOErr = this._IOErr;
		}

		public double ChamberTemperature
		{
			get{return _ChamberTemperature.ToDouble();}
			set{this._ChamberTemperature.SetValue(ActionMode.IN_RANGE , value);}
		}

		public IKiValue KiElapsedTime
		{
			get {return _ElapsedTime;}
			set {_ElapsedTime = value;}
		}
		
		public IKiValue KiVoltage
		{
			get {return _Voltage;}
			set {_Voltage = value;}
		}
		
		public IKiValue KiTemperature
		{
			get {return _Temperature;}
			set {_Temperature = value;}
		}

		public bool IOErr
		{
			get{return _IOErr;}
			set{_IOErr = value;}
		}
		
		public MonData2Block MonData2Block
		{
			get{return this.m2b;}
		}

		#region ISerializable Members

		public MonData2 Clone()
		{
			return null;
		}

		/// <summary>
		/// IOErrは格納しない、ElapsedTimeは格納しない。
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		#endregion

		#region IData       メンバ

		public int Command
		{
			get {return PfxCommand.Mon2;}
		}

		#endregion

		#region IDisposable       メンバ
		~MonData2()
		{
			Dispose();
		}
		
		public void Dispose()
		{
			m2b = null;
			if(this._ChamberTemperature != null)
			{
				_ChamberTemperature.Dispose();
				_ChamberTemperature = null;
			}
			if(this._Header != null)
			{
				_Header.Dispose();
				_Header = null;
			}
			
			if(this._ElapsedTime != null)
			{
				_ElapsedTime.Dispose();
				_ElapsedTime = null;
			}
			if(this._Voltage != null)
			{
				_Voltage.Dispose();
				_Voltage = null;
			}
			if(this._Temperature != null)
			{
				_Temperature.Dispose();
				_Temperature = null;
			}
			
			backup = null;
			work = null;
			_pfx = null;
			// Dispose has already run, so the finalizer does not need to call it again.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
