/*
 * Copies the state, voltage and temperature of 12 OP channels out of a MonData2Block and keeps the
 * lowest and highest voltage and temperature across them. Both the constructor and SetData fill
 * the arrays and recompute these extremes; UpDateMinMaxFromOp03 can then widen the voltage range
 * with SL01 data. The Change*String helpers turn raw values into display text and return "---" for
 * sentinel or out-of-range values. BinarySeriailze and BinaryDeSerialze use one fixed layout of
 * 4-byte fields. FinishedBy builds a display string from a packed finish code: the reason sits in
 * the low byte and the SL, end-term and block numbers sit in higher nibbles.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using MelmeVo;
using ConditionModel;
using ResultModel;

namespace ResultModel
{	
	#region OP Variable Object
	[Serializable()]
	public class MonOpBoard:IDisposable
	{
		//
		MonData2Block _mon2b;
		/// <summary>
		/// Can be null; in that case _op01meas stays unset and every channel counts toward the
		/// voltage extremes.
		/// </summary>
		Condition _condition;
		Op01Measure[] _op01meas;
		int _etime;
		public int Etime
		{
			get { return _etime; }
			set { _etime = value; }
		}
		int[] _OpState;
		/// <summary>
		/// Sized 12 + GlobalInfo.MaxOp03Terms, but the constructor, SetData and the binary methods
		/// only read or write the first 12 slots.
		/// </summary>
		float[] _OpVoltage;
		float[] _OpTemperature;
		/// <summary>
		/// The max fields start at float.MinValue and the min fields at float.MaxValue. If no
		/// channel passes the filters they keep these sentinels, and the string helpers show them
		/// as "---".
		/// </summary>
		float _OpMaxVolt;
		float _OpMinVolt;
		float _OpMaxTemp;
		float _OpMinTemp;

		// UI表示用
		public MonData2Block Mon2b { get { return _mon2b; } set { _mon2b = value; } }
		public int[] OpState { get { return _OpState; } set { _OpState = value; } }
		public float[] OpVoltage { get { return _OpVoltage; } set { _OpVoltage = value; } }
        public float[] OpTemperature { get { return _OpTemperature; } set { _OpTemperature = value; } }
		public float OpMaxVolt { get { return _OpMaxVolt; } set { _OpMaxVolt = value; } }
		public float OpMinVolt { get { return _OpMinVolt; } set { _OpMinVolt = value; } }
		public float OpMaxTemp { get { return _OpMaxTemp; } set { _OpMaxTemp = value; } }
		public float OpMinTemp { get { return _OpMinTemp; } set { _OpMinTemp = value; } }

        // UI表示用
		public string sElapsedTime
		{
			get
			{
				// Needs _mon2b; the parameterless constructor leaves it null, and this property
				// reads from it without a check.
				return _mon2b.KiElapsedTime.GetString(_etime);
			}
		}

		public string sOpMaxTemp
		{
			get
			{
				return ChangeTempString(OpMaxTemp);
			}
		}

		public string sOpMinTemp
		{
			get
			{
				return ChangeTempString(OpMinTemp);
			}
		}

		public string sOpMaxVolt
		{
			get
			{				
				return ChangeVoltString(OpMaxVolt);
			}
		}

		public string sOpMinVolt
		{
			get
			{				
				return ChangeVoltString(OpMinVolt);
			}
		}

		
		/// <summary>
		/// The OpTemp0..11 and OpVolt0..11 properties are fixed-index versions of OpTemp(i) and
		/// OpVolt(i); each indexes 0 to 11 into the arrays.
		/// </summary>
		public string OpTemp0
		{
			get
			{
				return ChangeTempString(_OpTemperature[0]);
			}
		}
		public string OpTemp1
		{
			get
			{
				return ChangeTempString(_OpTemperature[1]);
			}
		}
		public string OpTemp2
		{
			get
			{
				return ChangeTempString(_OpTemperature[2]);
			}
		}
		public string OpTemp3
		{
			get
			{
				return ChangeTempString(_OpTemperature[3]);
			}
		}
		public string OpTemp4
		{
			get
			{
				return ChangeTempString(_OpTemperature[4]);
			}
		}
		public string OpTemp5
		{
			get
			{
				return ChangeTempString(_OpTemperature[5]);
			}
		}
		public string OpTemp6
		{
			get
			{
				return ChangeTempString(_OpTemperature[6]);
			}
		}
		public string OpTemp7
		{
			get
			{
				return ChangeTempString(_OpTemperature[7]);
			}
		}
		public string OpTemp8
		{
			get
			{
				return ChangeTempString(_OpTemperature[8]);
			}
		}
		public string OpTemp9
		{
			get
			{
				return ChangeTempString(_OpTemperature[9]);
			}
		}
		public string OpTemp10
		{
			get
			{
				return ChangeTempString(_OpTemperature[10]);
			}
		}
		public string OpTemp11
		{
			get
			{
				return ChangeTempString(_OpTemperature[11]);
			}
		}

		public string OpVolt0
		{
			get
			{
				return ChangeVoltString(_OpVoltage[0]);
			}
		}
		public string OpVolt1
		{
			get
			{
				return ChangeVoltString(_OpVoltage[1]);
			}
		}
		public string OpVolt2
		{
			get
			{
				return ChangeVoltString(_OpVoltage[2]);
			}
		}
		public string OpVolt3
		{
			get
			{
				return ChangeVoltString(_OpVoltage[3]);
			}
		}
		public string OpVolt4
		{
			get
			{
				return ChangeVoltString(_OpVoltage[4]);
			}
		}
		public string OpVolt5
		{
			get
			{
				return ChangeVoltString(_OpVoltage[5]);
			}
		}
		public string OpVolt6
		{
			get
			{
				return ChangeVoltString(_OpVoltage[6]);
			}
		}
		public string OpVolt7
		{
			get
			{
				return ChangeVoltString(_OpVoltage[7]);
			}
		}
		public string OpVolt8
		{
			get
			{
				return ChangeVoltString(_OpVoltage[8]);
			}
		}
		public string OpVolt9
		{
			get
			{
				return ChangeVoltString(_OpVoltage[9]);
			}
		}
		public string OpVolt10
		{
			get
			{
				return ChangeVoltString(_OpVoltage[10]);
			}
		}
		public string OpVolt11
		{
			get
			{
				return ChangeVoltString(_OpVoltage[11]);
			}
		}

        /// <summary>
        /// The text comes from the live _mon2b value object; the cached _OpState is only used to
        /// decide on "---".
        /// </summary>
        public string OpStatus(int i)
        {
            return ChangeStateString(i);
        }

        public string OpVolt(int i)
        {
            return ChangeVoltString(_OpVoltage[i]);
        }

        public string OpTemp(int i)
        {
            return ChangeTempString(_OpTemperature[i]);
        }
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MonOpBoard(IMonData mon2b,Condition cond)
		{
			//とりあえず初期は空として扱うよ
			_condition = cond;
			// This if governs only the next statement, and so does the one before _etime.
			if(_condition != null)
			_op01meas = _condition.btProtectionAndOptions.Op01Pfx.OpMeasEnable;
			// A null mon2b passes through the cast unchanged; any other IMonData implementation
			// makes the cast throw.
			this._mon2b = (MonData2Block)mon2b;
			_OpState = new int[12];
			_OpVoltage = new float[12 + GlobalInfo.MaxOp03Terms];
			_OpTemperature = new float[12];
			if(_mon2b != null)
			_etime = _mon2b.KiElapsedTime.ToInt32();

			_OpMaxTemp = float.MinValue;
			_OpMinTemp = float.MaxValue;
			_OpMaxVolt = float.MinValue;
			_OpMinVolt = float.MaxValue;
			// With a null mon2b, the arrays stay zero and the extremes keep their sentinels.
			if(mon2b != null)
			{
				for(int i=0;i<12;i++)
				{
					_OpState[i] = _mon2b.KiOpState(i).ToInt32();
					_OpVoltage[i] = _mon2b.KiOpVoltage(i).ToFloat();
					_OpTemperature[i] = _mon2b.KiOpTemperature(i).ToFloat();
				}


				#region ブロックの最小最大を算出
				if(_op01meas != null)
				{
					for(int i=0;i<12;i++)
					{
						// A voltage counts only if it is at most 20000 and that channel's group is
						// enabled. For example, voltages 3.2, 3.5 and 30000 on enabled channels
						// give min 3.2 and max 3.5. _op01meas needs at least 12 entries here.
						if(_OpVoltage[i] <= 20000f && _op01meas[i].kiOpGroupEnable.Enabled)
						{
							_OpMinVolt = Math.Min(_OpMinVolt,_OpVoltage[i]);
							_OpMaxVolt = Math.Max(_OpMaxVolt,_OpVoltage[i]);
						}
						// Temperatures use a 2000 bound and no enable check. The codes that
						// ChangeTempString decodes are 3200 or more, so they never reach the
						// extremes.
						if(_OpTemperature[i] <= 2000f)
						{
							_OpMinTemp = Math.Min(_OpMinTemp,_OpTemperature[i]);
							_OpMaxTemp = Math.Max(_OpMaxTemp,_OpTemperature[i]);
						}
					}
				}
				else  // null case : 条件からnullが取れる。
				{
					for(int i=0;i<12;i++)
					{
						if(_OpVoltage[i] <= 20000f)
						{
							_OpMinVolt = Math.Min(_OpMinVolt,_OpVoltage[i]);
							_OpMaxVolt = Math.Max(_OpMaxVolt,_OpVoltage[i]);
						}
						if(_OpTemperature[i] <= 2000f)
						{
							_OpMinTemp = Math.Min(_OpMinTemp,_OpTemperature[i]);
							_OpMaxTemp = Math.Max(_OpMaxTemp,_OpTemperature[i]);
						}
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Leaves _mon2b null, so the string helpers return "---". The extremes stay 0 rather than
		/// the sentinels until SetData is called.
		/// </summary>
		public MonOpBoard()
		{
			_OpState = new int[12];
			_OpVoltage = new float[12 + GlobalInfo.MaxOp03Terms];
			_OpTemperature = new float[12];
		}

		/// <summary>
		/// Empty_Voltage_EmergencyDataは特別扱いのため通常のコンストラクタが使用できないため追加。プロパティ駆動
		/// </summary>
		/// <param name="mon2b"></param>
		/// <param name="cond"></param>
		public void SetData(MonData2Block mon2b,Condition cond)
		{	
			// When cond is null, _op01meas keeps whatever it held before. The extremes are reset
			// before the null check, so a null mon2b keeps the old arrays but clears the min and
			// max.
			_condition = cond;
			if(_condition != null)
			_op01meas = _condition.btProtectionAndOptions.Op01Pfx.OpMeasEnable;

			#region メンバの初期化
			_OpMaxTemp = float.MinValue;
			_OpMinTemp = float.MaxValue;
			_OpMaxVolt = float.MinValue;
			_OpMinVolt = float.MaxValue;				
			#endregion

			if(mon2b == null) return;

			// メンバに値をセット
			this._mon2b = mon2b;
			_etime = mon2b.KiElapsedTime.ToInt32();
			for(int i=0;i<12;i++)
			{
				_OpState[i] = _mon2b.KiOpState(i).ToInt32();				
				_OpVoltage[i] = _mon2b.KiOpVoltage(i).ToFloat();
				_OpTemperature[i] = _mon2b.KiOpTemperature(i).ToFloat();
			}


			#region ブロックの最小最大を算出
			if(_op01meas != null)
			{
				for(int i=0;i<12;i++)
				{
					if(_OpVoltage[i] <= 20000f && _op01meas[i].kiOpGroupEnable.Enabled)
					{
						_OpMinVolt = Math.Min(_OpMinVolt,_OpVoltage[i]);
						_OpMaxVolt = Math.Max(_OpMaxVolt,_OpVoltage[i]);
					}
					if(_OpTemperature[i] <= 2000f)
					{
						_OpMinTemp = Math.Min(_OpMinTemp,_OpTemperature[i]);
						_OpMaxTemp = Math.Max(_OpMaxTemp,_OpTemperature[i]);
					}
				}
			}
			else	// null case : 条件からnullが取れる。
			{
				for(int i=0;i<12;i++)
				{
					if(_OpVoltage[i] <= 20000f)
					{
						_OpMinVolt = Math.Min(_OpMinVolt,_OpVoltage[i]);
						_OpMaxVolt = Math.Max(_OpMaxVolt,_OpVoltage[i]);
					}
					if(_OpTemperature[i] <= 2000f)
					{
						_OpMinTemp = Math.Min(_OpMinTemp,_OpTemperature[i]);
						_OpMaxTemp = Math.Max(_OpMaxTemp,_OpTemperature[i]);
					}
				}
			}
			#endregion
		}


		/// <summary>
		/// Op03の最小最大を反映
		/// </summary>
		/// <param name="sl01MonData"></param>
		public void UpDateMinMaxFromOp03(SL01MonData sl01MonData)
		{
			// Only widens the voltage range, and only when a condition is set. It must run after
			// the constructor or SetData, since both of those reset the extremes.
			if(_condition != null)
			{
				float minvolt = sl01MonData.GetMinData(_condition.btProtectionAndOptions.ProtectSL01.Op03Pfx);			
				float maxvolt = sl01MonData.GetMaxData(_condition.btProtectionAndOptions.ProtectSL01.Op03Pfx);
				_OpMinVolt = Math.Min(_OpMinVolt,minvolt);
				_OpMaxVolt = Math.Max(_OpMaxVolt,maxvolt);
			}
		}
		
		/// <summary>
		/// The layout is etime (int32), max volt, min volt, max temp, min temp, then 12 voltages
		/// and 12 temperatures, each 4 bytes in the platform byte order: 116 bytes in total.
		/// _OpState is not stored and is left as it was.
		/// </summary>
		public void BinaryDeSerialze(byte[] array)
		{
			int offsetCounter = 0;
			_etime = BitConverter.ToInt32(array,offsetCounter);
			offsetCounter += 4;
			this._OpMaxVolt = BitConverter.ToSingle(array,offsetCounter);
			offsetCounter += 4;
			this._OpMinVolt = BitConverter.ToSingle(array,offsetCounter);
			offsetCounter += 4;
			this._OpMaxTemp = BitConverter.ToSingle(array,offsetCounter);
			offsetCounter += 4;
			this._OpMinTemp = BitConverter.ToSingle(array,offsetCounter);
			offsetCounter += 4;
			for(int i=0;i<12;i++)
			{
				_OpVoltage[i] = BitConverter.ToSingle(array,offsetCounter);
				offsetCounter += 4;
			}
			for(int i=0;i<12;i++)
			{
				_OpTemperature[i] = BitConverter.ToSingle(array,offsetCounter);
				offsetCounter += 4;
			}
		}
		public byte[] BinarySeriailze()
		{
			// The buffer size comes from GlobalInfo.FileSizeNow.MonOpBoardSize. It must hold at
			// least the 116 bytes written below or CopyTo throws; any bytes past 116 stay zero.
			byte[] array = new byte[GlobalInfo.FileSizeNow.MonOpBoardSize];
			byte[] arrayTemp;
			int counter = 0;
			arrayTemp = BitConverter.GetBytes(_etime);
			arrayTemp.CopyTo(array,counter);
			counter += 4;
			arrayTemp = BitConverter.GetBytes(this._OpMaxVolt);
			arrayTemp.CopyTo(array,counter);
			counter += 4;
			arrayTemp = BitConverter.GetBytes(this._OpMinVolt);
			arrayTemp.CopyTo(array,counter);
			counter += 4;
			arrayTemp = BitConverter.GetBytes(this._OpMaxTemp);
			arrayTemp.CopyTo(array,counter);
			counter += 4;
			arrayTemp = BitConverter.GetBytes(this._OpMinTemp);
			arrayTemp.CopyTo(array,counter);
			counter += 4;
			for(int i=0;i<12;i++)
			{
				arrayTemp = BitConverter.GetBytes(this._OpVoltage[i]);
				arrayTemp.CopyTo(array,counter);
				counter += 4;
			}
			for(int i=0;i<12;i++)
			{
				arrayTemp = BitConverter.GetBytes(this._OpTemperature[i]);
				arrayTemp.CopyTo(array,counter);
				counter += 4;
			}
			return array;
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~MonOpBoard()
		{		
			// Dispose calls GC.SuppressFinalize, so after an explicit Dispose this finalizer no
			// longer runs.
			Dispose();
		}

		#region Computed method
		public string ChangeStateString(int i)
		{
			// The 20000 check uses the cached state, while the text is read again from _mon2b.
			if(_OpState[i] >= 20000 || _mon2b == null)
			{
				return "---";
			}
			else
			{
				return _mon2b.KiOpState(i).Text;
			}
		}
		/// <summary>
		/// Every voltage is formatted by channel 0's value object, so all channels share its
		/// formatting. A value above 5000, such as 5000.5, or the float.MinValue sentinel gives
		/// "---".
		/// </summary>
		public string ChangeVoltString(float opvoltdata)
		{
			// 5000を超えるデータは表示しない
			if(opvoltdata > 5000f || opvoltdata == float.MinValue || _mon2b == null)
			{
				return "---";
			}
			else
			{
				return _mon2b.KiOpVoltage(0).GetString((double)opvoltdata);
			}
		}

		public string ChangeTempString(float optempdata)
		{
			if(_mon2b == null)
			{
				return "---";
			}
			if(optempdata == float.MaxValue)
			{
				return "---";	
			}
			if(optempdata == float.MinValue)
			{
				return "---";
			}
			// Codes are compared at one hundred times their value. For example, 3275.5 becomes
			// 327550 and gives "OVER", 3275.6 gives "UNDER", 3275.4 gives "OPEN", 3200 gives
			// "SHORT", and anything above 327565 gives "---".
			if(optempdata >= 3200f)
			{
				int work = (int)(optempdata * 100f);
				if(work > 327565)
				{
					return "---";
				}
				else if(work > 327555)
				{
					return "UNDER";
				}
				else if(work > 327545)
				{
					return "OVER";
				}
				else if(work > 327535)
				{
					return "OPEN";
				}
				else
				{
					return "SHORT";
				}
			}
			else
			{
				// Every ordinary temperature is formatted by channel 0's value object.
				return _mon2b.KiOpTemperature(0).GetString((double)optempdata);
			}
		}
		#endregion

		#region IDisposable メンバ
		public void Dispose()
		{			
            // Clears the references so the string helpers return "---" afterward.
            _mon2b = null;
			_op01meas = null;
            _condition = null;

            GcDebugger.DisposeMonDataLight(GetHashCode());

            System.GC.SuppressFinalize(this);
		}
        #endregion  // IDisposable メンバ        
    }
	#endregion 
    #region FinishedBy01 Variable Object
	/// <summary>
	/// FinishedByをDictionaryValueにしてしまう
	/// </summary>	
	[Serializable()]	
	public class FinishedBy : AbstractValue, ISerializable
	{		
		/// <summary>
		/// Defines a 2-byte, 16-bit integer value with range 0 to 9999 and cancel value -1. The
		/// enable option is off, so GetStrMessage returns Text.
		/// </summary>
		public FinishedBy()
		{
			//data情報			
			dataType = DataType.TYPE_INT;
			//data size			
			_Id = 8002;
			sCaption = "FinishedBy";
			iValue = 0;
			_iMin = 0;
			_iMax = 9999;
			dResolution = 1;
			sSuffix = "";
			engineeringSuffixMode = EngineeringSuffixMode.ESM_NORMAL;
			_EnableOption = false;
			_Enabled = true;
			_iCansel = -1;
			_ByteSize = 2;
			_BitSize = 16;
			_BitOffset = 0;
			_Text = "";
            sCaptionLocal = msgtxt.Finishedby;       
		}
		/// <summary>
		/// Runs the default constructor first and then restores only iValue. GetObjectData writes
		/// only iValue under the same key, so the enable flags return to their defaults after a
		/// round trip.
		/// </summary>
		protected FinishedBy(SerializationInfo info, StreamingContext context)
			:this()
		{						
			this.iValue = (int)info.GetValue("FinishedBy",typeof(int));
		}

		public override string GetStrMessage()
		{
			if(_EnableOption && !_Enabled)
			{
				return res.GetString("UNUSED");
			}
			else
			{
				return Text;
			}
		}

		/// <summary>
		/// デフォルトオーバーライド
		/// </summary>
		public override String Text
		{
			get 
			{
				string rep = "";
				string endterm = "";
				string block = "";
				string slno = "";
				// The low byte selects the reason text. Codes that are not listed, such as 13 or
				// 14, leave rep empty, and the result then holds only the prefixes.
				switch(iValue & 0xFF)
				{
					case 0:
						rep = msgtxt.FINISHBY_TESTING;
						break;
					case 1:
						rep = msgtxt.FINISHBY_MAXVOLT;
						break;
					case 2:
						rep = msgtxt.FINISHBY_TESTTIME;
						break;
					case 3:
						rep = msgtxt.FINISHBY_CVTIME;
						break;
					case 4:
						rep = msgtxt.FINISHBY_ITTIME;
						break;
					case 5:
						rep = msgtxt.FINISHBY_DV;
						break;
					case 6:
						rep = msgtxt.FINISHBY_dTdt;
						break;
					case 7:
						rep = msgtxt.FINISHBY_MAXTEMP;
						break;
					case 8:
						rep = msgtxt.FINISHBY_PATTERNTIME;
						break;
					case 9:
						rep = msgtxt.FINISHBY_CCLIMITTIME;
						break;
					case 10:
						rep = msgtxt.FINISHBY_MAXOFFTIME;
						break;
					case 11:
						rep = msgtxt.FINISHBY_CHGSTARTMAXVOLT;
						break;
					case 12:
						rep = msgtxt.FINISHBY_PATTERNEND;
						break;
					case 15:
						rep = msgtxt.FINISHBY_CAPACITY;
						break;
					case 16:
						rep = msgtxt.FINISHBY_ELECTRICENERGY;
						break;
					case 17:
						rep = msgtxt.FINISHBY_DISCAPACITY;				
						break;
					case 20:
						rep = msgtxt.FINISHBY_CUTVOLT;
						break;
					case 21:
						rep = msgtxt.FINISHBY_PATTERNREPEAT;
						break;
					case 22:
						rep = msgtxt.FINISHBY_MANUAL;
						break;
					case 50:
						rep = msgtxt.FINISHBY_STOP;
						break;
					case 100:
						rep = msgtxt.FINISHBY_OHP;
						break;
					case 101:
						rep = msgtxt.FINISHBY_PSB;
						break;
					case 102:
						rep = msgtxt.FINISHBY_CDB;
						break;
					case 103:
						rep = msgtxt.FINISHBY_HOCP;
						break;
					case 104:
						rep = msgtxt.FINISHBY_HUVP;
						break;
					case 105:
						rep = msgtxt.FINISHBY_HOVP;
						break;
					case 106:
						rep = msgtxt.FINISHBY_ACOFF;
						break;
					case 107:
						rep = msgtxt.FINISHBY_PARALLELCONNECTALM;
						break;
					case 108:
						rep = msgtxt.FINISHBY_EXTINALM;
						break;
					case 109:
						rep = msgtxt.FINISHBY_SHOCKDETECT;
						break;
					case 200:
						rep = msgtxt.FINISHBY_SOAH;
						break;
					case 201:
						rep = msgtxt.FINISHBY_CONNECTIONALM;
						break;
					case 202:
						rep = msgtxt.FINISHBY_SOTP;
						break;
					case 203:
						rep = msgtxt.FINISHBY_SOCP;
						break;
					case 204:
						rep = msgtxt.FINISHBY_SUVP;
						break;
					case 205:
						rep = msgtxt.FINISHBY_SOVP;
						break;
					case 206:
						rep = msgtxt.FINISHBY_THEMOCONNECTIONALM;
						break;
					case 207:
						rep = msgtxt.FINISHBY_EXTINREST;
						break;
					case 208:
						rep = msgtxt.FINISHBY_INIT;
						break;
					case 210:
						rep = msgtxt.FINISHBY_CELLUNBALVOLT;
						break;
					case 211:
						rep = msgtxt.FINISHBY_CELLTEMP;
						break;
					case 212:
						rep = msgtxt.FINISHBY_CELLCOMMUNICATIONALM;
						break;
					case 213:
						rep = msgtxt.FINISHBY_CELLUNBALVOLTALM;
						break;
					case 214:
						rep = msgtxt.FINISHBY_CELLBURNOUTALM;
						break;
					case 215:
						rep = msgtxt.FINISHBY_SLComm;
						break;
					case 0xFF:
						rep = msgtxt.FINISHBY_OPBOARDALM;
						break;
				}
				//エンドターム更新
				if((int)(iValue & 0xF0000) == 0x10000)
					slno = "SLNo-1:";
				// For example, iValue 0x12305 has low byte 5, which gives the FINISHBY_DV text.
				// Its 0xF0000 nibble is 0x10000, which gives "SLNo-1:"; its 0xF000 nibble is
				// 0x2000, which gives END_TERM + "2-"; and its 0xF00 nibble is 0x300, which gives
				// "3 / ". Nibble values 9 to F leave those parts empty.
				if(((iValue)& 0x0000F000) == 0x00001000)
					endterm = msgtxt.END_TERM + "1-";
				else if(((iValue)& 0x0000F000) == 0x00002000)
					endterm = msgtxt.END_TERM + "2-";
				else if(((iValue)& 0x0000F000) == 0x00003000)
					endterm = msgtxt.END_TERM + "3-";
				else if(((iValue)& 0x0000F000) == 0x00004000)
					endterm = msgtxt.END_TERM + "4-";
				else if(((iValue)& 0x0000F000) == 0x00005000)
					endterm = msgtxt.END_TERM + "5-";
				else if(((iValue)& 0x0000F000) == 0x00006000)
					endterm = msgtxt.END_TERM + "6-";
				else if(((iValue)& 0x0000F000) == 0x00007000)
					endterm = msgtxt.END_TERM + "7-";
				else if(((iValue)& 0x0000F000) == 0x00008000)
					endterm = msgtxt.END_TERM + "8-";

				//ブロック更新
				if(((iValue)& 0xF00) == 0x100)
					block = "1 / ";
				else if(((iValue)& 0xF00) == 0x200)
					block = "2 / ";
				else if(((iValue)& 0xF00) == 0x300)
					block = "3 / ";
				else if(((iValue)& 0xF00) == 0x400)
					block = "4 / ";
				else if(((iValue)& 0xF00) == 0x500)
					block = "5 / ";
				else if(((iValue)& 0xF00) == 0x600)
					block = "6 / ";
				else if(((iValue)& 0xF00) == 0x700)
					block = "7 / ";
				else if(((iValue)& 0xF00) == 0x800)
					block = "8 / ";

				// The parts are joined in the order SL number, end term, block, reason.
				return slno + endterm + block + rep;
			}
			set
			{
				base.SetValue(value);
			}
		}

		/// <summary>
		/// 終了コードを設定
		/// </summary>
		/// <param name="code"></param>
		public void SetSl01FinCode(int code)
		{					
			// Stores the raw code without checking it against _iMin or _iMax.
			this.iValue = code;
		}

		/// <summary>
		/// deepcopyによるクローン作成
		/// </summary>
		/// <returns></returns>
		public override IKiValue Clone()
		{	
			// Copies the value and both enable flags; every other field comes from the default
			// constructor.
			FinishedBy copy = new FinishedBy();
			copy.iValue = this.iValue;
			copy._EnableOption = this._EnableOption;
			copy._Enabled = this._Enabled;
			return copy;
		}		

		public override ActionStatus DoAction(ActionMode mode)
		{
			return ActionStatus.ACTST_OK;
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("FinishedBy", this.iValue, typeof(int));			
		}
    }
	#endregion
}
