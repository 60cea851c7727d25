/*
 * Holds one monitor frame in the older layout and converts it to and from a 256-byte buffer. The
 * frame is a 14-slot array of values plus a header and a chamber temperature. The parameterless
 * constructor fixes which slot each quantity occupies. The Pfx2500 constructor then fills those
 * slots with clones from that object, while the array constructor deep-clones an existing set.
 * Header and slots go through the buffer in slot order using a counter that the values share, so
 * the header's counter reset must come first. Properties for data this layout lacks return fixed
 * placeholders.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using log4net;
using ConditionModel;
using dao;
using MelmeVo;


using System.Windows.Forms;	

namespace ResultModel
{
	/// <summary>
	/// Runtime serialization goes through GetObjectData, which stores the binary frame instead of
	/// the fields.
	/// </summary>
	[Serializable()]
	public class MonData :	AbstractMondata,ISerializable
	{
		/// <summary>
		/// Written and read before every slot, so it occupies the start of the buffer.
		/// </summary>
		private IKiValue _Header;
		/// <summary>
		/// Kept outside Values, so it is not part of the binary frame; GetObjectData stores it
		/// separately as a double.
		/// </summary>
		private IKiValue _ChamberTemperature ;
		/// <summary>
		/// Plain state that neither the binary frame nor GetObjectData carries.
		/// </summary>
		private int _OffsetTime;
		private bool _CurrPol;

		public MonData(Pfx2500 pfx2500)
			:this()
		{
			Constractor(pfx2500);
		}

		/// <summary>
		/// Slot 10 is left out here; Constractor fills it with a dummy so serialization offsets
		/// stay aligned.
		/// </summary>
		public MonData()
		{
			_MonStataus = 0;
			_Operation = 1;
			_ElapsedTime = 2;
			_Ah  = 3;
			_Wh  = 4;
			_Power = 5;
			_Current = 6;
			_Voltage = 7;
			_PulseA = 8;
			_PulseB = 9;
			_Temperature = 11;
			_PulseAInformation = 12;
			_PulseBInformation = 13;
		}

		public MonData(IKiValue[] values , IKiValue temp ,Pfx2500 pfx2500)
			:this()
		{
			// Every slot of the source values is copied, so the clone carries the same values.
			this.Values					= new IKiValue[values.Length];
			this.pfx2500				= pfx2500;
			this._ModelID				= pfx2500.ModelID;
			// The header is a fresh clone from pfx2500, not a copy of the source frame's header.
			this._Header				= pfx2500.GeResultHeaderClone();

			for(int i=0; i < this.Values.Length;i++)
			{
				this.Values[i]				= values[i].Clone();
			}

			// Stored as passed in, with no clone; Clone and IMonClone pass in a clone themselves.
			this._ChamberTemperature	= temp;
		}
		
		/// <summary>
		/// Dispose ends with GC.SuppressFinalize, so an explicit Dispose keeps this from running a
		/// second time.
		/// </summary>
		~MonData()
		{
			Dispose();
		}
		/// <summary>
		/// Each field is nulled after disposal, so a repeated call skips work already done.
		/// </summary>
		override public void Dispose()
		{
			if(Values!=null)
			{
				foreach(IKiValue val in Values)
				{
					if(val!=null)
						val.Dispose();
				}

				Values = null;
			}

			if(_Header !=null)
			{
				_Header.Dispose();
				_Header =null;
			}

			if(_ChamberTemperature!=null)
			{
				_ChamberTemperature.Dispose();
				_ChamberTemperature=null;
			}

			GC.SuppressFinalize(this);
		}

		public override float fChamberTemperature
		{
			get	
			{	return _ChamberTemperature.ToFloat();	}

			set	
			{	_ChamberTemperature.SetValue(ActionMode.IN_RANGE, value);	}
		}
		public override bool Graph
		{
			get	
			{	
				// The cast throws if the status slot holds a different type.
				MonStataus monStat= (MonStataus)Values[_MonStataus];
				return monStat.Graph;
			}

			set	
			{	
				MonStataus monStat= (MonStataus)Values[_MonStataus];
				monStat.Graph = value;	
			}
		}

		public override IKiValue KiHsMonflag 
		{
			get {return null;}
			set {}
		}

		/// <summary>
		/// Slots must be read in the same index order BinarySeriailze writes them, because each
		/// read advances the shared counter.
		/// </summary>
		public override void BinaryDeSerialze(byte[] array)
		{
			_Header.ResetSerializeCounter();
			_Header.BinaryDeSerialize(array);

			for(int i=0; i < Values.Length; i++)
			{	Values[i].BinaryDeSerialize(array);	}

			// Runs only after every field is read, so the status acts on the complete frame.
			Values[_MonStataus].DoAction(ActionMode.ACQUISITION);
		}
		
		public override byte[] BinarySeriailze()
		{
			// The size is fixed at 256; bytes no value writes stay zero.
			byte[] array = new byte[256];

			_Header.ResetSerializeCounter();
			_Header.BinarySerialize(array);

			for(int i = 0; i < Values.Length; i++)
			{	Values[i].BinarySerialize(array);	}

			return array;
		}

		public MonData Clone()
		{
			// The constructor clones every slot, so the copy shares no values with this frame.
			return new MonData(Values, _ChamberTemperature.Clone(), pfx2500);
		}
		public override IMonData IMonClone()
		{
			return new MonData(Values, _ChamberTemperature.Clone(), pfx2500);
		}
		public void Copy(MonData dist)
		{
			// Pairs slots by index, so dist needs at least as many slots as this frame.
			for (int i=0; i < Values.Length; i++)
			{
				Values[i].Copy(dist.Values[i]);
			}
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			byte[]	array;
			array=BinarySeriailze();

			// For example, a model ID of 5 is stored as "ID_5".
			info.AddValue("ModelID", string.Format("ID_{0}", _ModelID), typeof(string));
			info.AddValue("MonData", array,typeof(byte[]));
			info.AddValue("ChamberTemperature", _ChamberTemperature.ToDouble(), typeof(double));
		}

		public override int Command
		{
			get {return PfxCommand.Mon;}
		}

		public override void SetMonData(byte[] byte_mondata)
		{
			// The raw bytes are kept before parsing, and BinaryDeSerialze then fills the slots
			// from them.
			_bytemondata = byte_mondata;
			BinaryDeSerialze(byte_mondata);
		}

		/// <summary>
		/// The old layout carries one sample only.
		/// </summary>
		public override IMonData GetMonData(int n)
		{
			// n is ignored; this frame is returned whatever index is asked for.
			return this;
		}

		public override bool Almflag
		{
			// The setter is empty, so the flag changes only through deserialized status data.
			get	{	return ((MonStataus)Values[_MonStataus]).Alm;	}
			// The alarm comes from the status word of the frame.
			set	{	}
		}

		public override string ChamberTemp
		{
			get	{	return _ChamberTemperature.Text;	}
		}

		public override bool IsRest
		{
			// A rest is reported when the operation slot reads zero.
			get	{	return Values[_Operation].ToInt32() == 0;	}
		}

		public override int OffsetTime
		{
			get	{	return _OffsetTime;	}
			set	{	_OffsetTime = value;	}
		}

		public override bool CurrPol
		{
			get	{	return _CurrPol;	}
			set	{	_CurrPol = value;	}
		}

		public override void SetCurrPol(bool pol)
		{
			_CurrPol = pol;
		}

		public override MonOperation MonOperation
		{
			// The as cast yields null instead of throwing when the slot holds a different type.
			get	{	return Values[_Operation] as MonOperation;	}
		}

		public override MonStataus2 MonStataus2
		{
			get	{	return Values[_MonStataus] as MonStataus2;	}
		}

		#region The old layout has no SOC, count, pattern or cell-group data
		public override string Soc			{ get { return "---"; } set { } }
		public override string SocBMS		{ get { return "---"; } set { } }
		public override string OpMaxVolt	{ get { return "---"; } }
		public override string OpMinVolt	{ get { return "---"; } }
		public override string OpMaxVoltTerm	{ get { return "---"; } }
		public override string OpMinVoltTerm	{ get { return "---"; } }
		/// <summary>
		/// The extremes are reversed: the maximum reports the smallest float and the minimum the
		/// largest.
		/// </summary>
		public override float fOpMaxVolt	{ get { return Single.MinValue; } }
		public override float fOpMinVolt	{ get { return Single.MaxValue; } }
		public override IKiValue KiSoc		{ get { return null; } set { } }
		public override IKiValue KiSocBMS	{ get { return null; } set { } }
		public override IKiValue KiMonCount	{ get { return null; } set { } }
		public override IKiValue KiPatternRepeatNum	{ get { return null; } set { } }
		public override IKiValue KiHsMon3flag	{ get { return null; } set { } }
		public override IKiValue KiGroupMaxVoltage	{ get { return null; } }
		public override IKiValue KiGroupMinVoltage	{ get { return null; } }
		public override IKiValue KiGroupMaxVoltagePFXSlotNo	{ get { return null; } }
		public override IKiValue KiGroupMaxVoltageSLNo	{ get { return null; } }
		public override IKiValue KiGroupMaxVoltageSLSlotNo	{ get { return null; } }
		public override IKiValue KiGroupMaxVoltageTermNo	{ get { return null; } }
		public override IKiValue KiGroupMinVoltagePFXSlotNo	{ get { return null; } }
		public override IKiValue KiGroupMinVoltageSLNo	{ get { return null; } }
		public override IKiValue KiGroupMinVoltageSLSlotNo	{ get { return null; } }
		public override IKiValue KiGroupMinVoltageTermNo	{ get { return null; } }
		#endregion

		void Constractor(Pfx2500 pfx2500)
		{
			// Fourteen slots, indices 0 to 13, matching the positions set in the parameterless
			// constructor.
			Values		= new IKiValue[14];
			this.pfx2500	= pfx2500;
			_ModelID	= pfx2500.ModelID;
			_Header		= pfx2500.GeResultHeaderClone();

			Values[_MonStataus]				= new MonStataus();
			Values[_Operation]				= pfx2500.GetMonOperationClone();
			Values[_ElapsedTime]			= pfx2500.GetMonElapsedTimeClone2();
			Values[_Ah]						= pfx2500.GetMonAhClone();
			Values[_Wh]						= pfx2500.GetMonWhClone();
			Values[_Power]					= pfx2500.GetMonPowerClone();
			Values[_Current]				= pfx2500.GetMonCurrentClone();
			Values[_Voltage]				= pfx2500.GetMonVoltageClone();
			Values[_PulseA]					= pfx2500.GetMonPulseAClone();
			Values[_PulseB]					= pfx2500.GetMonPulseBClone();
			// Slot 10 has no field index of its own and is addressed as _PulseB + 1.
			Values[_PulseB + 1]				= new DefaultValue(0, "Dummy", "0.0", 0.0, 1.0, 0.1, "0.0", "X", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 2);//10		ダミー
			Values[_Temperature]			= pfx2500.GetMonTemperatureClone();
			Values[_PulseAInformation]		= pfx2500.GetMonPulseAInformationClone();
			Values[_PulseBInformation]		= pfx2500.GetMonPulseBInformationClone();

			// A second, independent clone of the same temperature template as slot 11.
			_ChamberTemperature				= pfx2500.GetMonTemperatureClone();

			// Set with DIRECT mode.
			_Header.SetValue(ActionMode.DIRECT, 40);
		}
	}
}
