/*
 * Groups per-file measurement results and works out plotting ranges from them. SumAll keeps, for
 * one file name, a list of SumnailData results alongside the ProfileData each one carries, and
 * forwards MonData to whichever result was added last. MonMinMax folds monitor samples, board
 * samples, high-speed samples or other MonMinMax instances into running minimum and maximum values
 * per channel. It publishes those limits into a static Range array that every instance shares, and
 * each Range chooses between the automatic limits and manually entered ones. OneWaveDrawData holds
 * the x/y float series for one plotted wave and can append another wave after it, while
 * ProfileIndex and ProfileCondition are read-only records filled in their constructors.
 */
using System;
using System.Collections.Generic;
using MelmeVo;
using System.Windows.Forms;
namespace ResultModel
{
	/// <summary>
	/// 解析データ管理クラス　ファイル名単位でリスト管理
	/// </summary>
	[Serializable]
	public class SumAll
	{
		/// <summary>
		/// Both lists are created in the constructor, so they are never null, but the getters hand
		/// out the live lists, so callers that add to them directly break the pairing that Add
		/// keeps.
		/// </summary>
		string _fileName = null;
		public SumAll(string name)
		{
			_fileName = name;
			_SumnailDatas = new List<SumnailData>();
			_ProfileDatas = new List<ProfileData>();
		}
		public string FileName
		{
			set{_fileName = value;}
			get{return _fileName;}
		}
		List<SumnailData> _SumnailDatas = null; //プロファイルごとの測定結果配列
		public List<SumnailData> SumnailDatas
		{
			get{return _SumnailDatas;}
		}
		List<ProfileData> _ProfileDatas = null; //プロファイル命令を順に並べたファイル 構築データ
		public List<ProfileData> ProfileDatas
		{
			get{return _ProfileDatas;}
		}
		/// <summary>
		/// The result most recently passed to Add; it stays null until the first Add, so SetMonData
		/// called before any Add throws a NullReferenceException.
		/// </summary>
		SumnailData nowSun;
		public void SetMonData(MonData mon)
		{
			nowSun.SetMonData(mon);
		}
		public void Add(SumnailData s)
		{
			// Add keeps SumnailDatas and ProfileDatas parallel: after n calls both hold n entries,
			// and entry i of ProfileDatas is the ProfileData of entry i of SumnailDatas. It also
			// makes s the target of later SetMonData calls.
			nowSun = s;
			_SumnailDatas.Add(s);
			_ProfileDatas.Add(s.ProfileData);
		}
	}
	/// <summary>
	/// One plotted series: XDataList and YDataList are paired point by point, with MaxValue and
	/// MinValue as the value limits given at construction. The constructor leaves YDataList2 and
	/// both Hs lists null; they are filled only through their setters.
	/// </summary>
	public class OneWaveDrawData
	{
		SelectedColumn xName = SelectedColumn.NONE;
		SelectedColumn yName = SelectedColumn.NONE;
		float minValue=0;
		float maxValue=0;
		List<float> xDataList=null;
		List<float> yDataList=null;
		List<float> yDataList2 = null;
		List<List<float>> xHsDataList = null;
		List<List< float>> yHsDataList =null;
		public SelectedColumn XName
		{
			set{xName = value;}
			get{return xName;}
		}
		/// <summary>
		/// Read-only after construction, unlike XName, which can be changed later.
		/// </summary>
		public SelectedColumn YName
		{
			get{return yName;}
		}
		public float MaxValue
		{
			get{return maxValue;}
			set{maxValue=value;}
		}
		public float MinValue
		{
			get{return minValue;}
			set{minValue = value;}
		}
		public  List<float> XDataList
		{
			get{return xDataList;}
			set{xDataList = value;}
		}
		public List<float> YDataList
		{
			get{return yDataList;}
			set{yDataList = value;}
		}
		public List<float> YDataList2
		{
			get{return yDataList2;}
			set{yDataList2 = value;}
		}
		public List<List<float>> XHsDataList
		{
			get{return xHsDataList;}
			set{xHsDataList = value;}
		}
		public List<List<float>> YHsDataList
		{
			get{return yHsDataList;}
			set{yHsDataList = value;}
		}
		/// <summary>
		/// Appends other after this wave by shifting other's x values by this wave's last x.
		/// Example: with this x = [0, 1, 2] and other x = [0, 1], other's x becomes [2, 3] and this
		/// x ends as [0, 1, 2, 2, 3]. The shift is written into other.XDataList itself, so other is
		/// changed too.
		/// </summary>
		public void Joint(OneWaveDrawData other)
		{
			// Nothing is joined when other has no y data. Otherwise this wave must hold at least
			// one x value, and YDataList2 must be set on both waves, since List.AddRange throws on
			// a null argument.
			if(other.YDataList == null)
			{
				return;
			}
			float last = xDataList[xDataList.Count-1];
			for(int i = 0 ; i < other.XDataList.Count; i++)
			{
				other.XDataList[i] =other.XDataList[i] + last;
			}
			// The y lists are extended before x; the three lists stay the same length only if
			// other's three lists have equal length.
			yDataList.AddRange(other.YDataList);
			yDataList2.AddRange(other.YDataList2);
			xDataList.AddRange(other.XDataList);
		}
		public OneWaveDrawData(SelectedColumn xName,SelectedColumn yName,float maxValue,float minValue,List<float> xDataList,List<float> yDataList)
		{
			this.xName = xName;
			this.yName = yName;
			this.maxValue = maxValue;
			this.minValue = minValue;
			this.xDataList = xDataList;
			this.yDataList = yDataList;
		}
	}
	#region MonMonMax
	/// <summary>
	/// プロファイル区分単位の最大-最小　構築データ
	/// </summary>
	[Serializable]
	public class MonMinMax : System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Static, so the array assigned through the Range property is shared by every MonMinMax
		/// instance, and the Make overloads write their automatic limits into it. Slot numbers
		/// match the _dMin/_dMax indexes: 1 voltage, 2 current, 3 temperature, 4 power, 5 Ah, 6 Wh,
		/// 7 Soc, 9 cell voltage, 10 cell temperature, 15 elapsed time, 16 chamber temperature.
		/// </summary>
		static Range[] _Range = null;
		/// <summary>
		/// Every minimum starts at float.MaxValue and every maximum at float.MinValue, so the first
		/// sample folded in replaces both; a pair still at these values means no data reached it,
		/// which the IsValidate methods test.
		/// </summary>
		float _dCapacityAhMin = float.MaxValue;
		float _dCapacityAhMax = float.MinValue;
		float _dCapacityWhMin = float.MaxValue;
		float _dCapacityWhMax = float.MinValue;
		float _dCurrentMin = float.MaxValue;
		float _dCurrentMax = float.MinValue;
		float _dElapsedTimeMin = float.MaxValue;
		float _dElapsedTimeMax = float.MinValue;
		float _dPowerMin = float.MaxValue;
		float _dPowerMax = float.MinValue;
		float _dTemperatureMin = float.MaxValue;
		float _dTemperatureMax = float.MinValue;
		float _dVoltageMin = float.MaxValue;
		float _dVoltageMax = float.MinValue;
		float _dChamberTemperatureMin = float.MaxValue;
		float _dChamberTemperatureMax = float.MinValue;
		float _SocMin = float.MaxValue;
		float _SocMax = float.MinValue;
		float _dCellVoltageMin = float.MaxValue;
		float _dCellVoltageMax = float.MinValue;
		float _dCellTemperatureMin = float.MaxValue;
		float _dCellTemperatureMax = float.MinValue;
		float _dHsVoltageMin = float.MaxValue;
		float _dHsVoltageMax = float.MinValue;
		float _dHsCurrentMin = float.MaxValue;
		float _dHsCurrentMax = float.MinValue;
		float _dHsElapsedTimeMin = float.MaxValue;
		float _dHsElapsedTimeMax = float.MinValue;
		/// <summary>
		/// Index-addressed copies of the tracked limits, using the Range slot numbers plus 17 to 19
		/// for high-speed elapsed time, voltage and current. An entry is written only when its
		/// limit changes, so slots never touched stay 0.
		/// </summary>
		float[] _dMax = new float[20];
		float[] _dMin = new float[20];
		public MonMinMax()
		{
		}
		#region ISerializable メンバ

		/// <summary>
		/// Reads back the 22 values GetObjectData writes. Field initializers still run first, so
		/// the high-speed limits restart at their sentinels and _dMin/_dMax come back as
		/// zero-filled arrays.
		/// </summary>
		protected MonMinMax(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			_dCapacityAhMin = (float)info.GetValue("dCapacityAhMin",typeof(float));
			_dCapacityAhMax = (float)info.GetValue("dCapacityAhMax",typeof(float));
			_dCapacityWhMin = (float)info.GetValue("dCapacityWhMin",typeof(float));
			_dCapacityWhMax = (float)info.GetValue("dCapacityWhMax",typeof(float));
			_dCurrentMin = (float)info.GetValue("dCurrentMin",typeof(float));
			_dCurrentMax = (float)info.GetValue("dCurrentMax",typeof(float));
			_dElapsedTimeMin = (float)info.GetValue("dElapsedTimeMin",typeof(float));
			_dElapsedTimeMax = (float)info.GetValue("dElapsedTimeMax",typeof(float));
			_dPowerMin = (float)info.GetValue("dPowerMin",typeof(float));
			_dPowerMax = (float)info.GetValue("dPowerMax",typeof(float));
			_dTemperatureMin = (float)info.GetValue("dTemperatureMin",typeof(float));
			_dTemperatureMax = (float)info.GetValue("dTemperatureMax",typeof(float));
			_dVoltageMin = (float)info.GetValue("dVoltageMin",typeof(float));
			_dVoltageMax = (float)info.GetValue("dVoltageMax",typeof(float));
			_dChamberTemperatureMin = (float)info.GetValue("dChamberTemperatureMin",typeof(float));
			_dChamberTemperatureMax = (float)info.GetValue("dChamberTemperatureMax",typeof(float));
			_SocMin=(float)info.GetValue("SocMin",typeof(float));
			_SocMax=(float)info.GetValue("SocMax",typeof(float));
			_dCellVoltageMin = (float)info.GetValue("dCellVoltageMin", typeof(float));
			_dCellVoltageMax = (float)info.GetValue("dCellVoltageMax", typeof(float));
			_dCellTemperatureMin = (float)info.GetValue("dCellTemperatureMin", typeof(float));
			_dCellTemperatureMax = (float)info.GetValue("dCellTemperatureMax", typeof(float));
		}
		#endregion
		/// <summary>
		/// Folds every sample in list order; an empty list leaves all limits unchanged.
		/// </summary>
		public void Make(List<IMonData> mons)
		{
			for(int i=0;i<mons.Count;i++)
			{
				Make(mons[i]);
			}
		}
		/// <summary>
		/// Widens each limit when the sample lies outside it. Example: after samples with fVoltage
		/// 3.2 and then 3.5, the voltage minimum is 3.2 and the maximum 3.5, and _dMin[1] and
		/// _dMax[1] hold the same values.
		/// </summary>
		public void Make(IMonData mon)
		{
			if(_dVoltageMin > mon.fVoltage) {_dMin[1] =_dVoltageMin = mon.fVoltage;}
			if(_dVoltageMax < mon.fVoltage) {_dMax[1] =_dVoltageMax = mon.fVoltage;}
			if(_dCurrentMin > mon.fCurrent){_dMin[2] = _dCurrentMin = mon.fCurrent;}
			if(_dCurrentMax < mon.fCurrent){_dMax[2] = _dCurrentMax = mon.fCurrent;}
			if(_dTemperatureMin > mon.fTemperature) {_dMin[3] = _dTemperatureMin = mon.fTemperature;}
			if(_dTemperatureMax < mon.fTemperature) {_dMax[3] = _dTemperatureMax = mon.fTemperature;}
			if(_dPowerMin > mon.fPower) {_dMin[4] = _dPowerMin = mon.fPower;}
			if(_dPowerMax < mon.fPower) {_dMax[4] = _dPowerMax = mon.fPower;}
			if(_dCapacityAhMin > mon.fAh) {_dMin[5] = _dCapacityAhMin = mon.fAh;}
			if(_dCapacityAhMax < mon.fAh) {_dMax[5] = _dCapacityAhMax = mon.fAh;}
			if(_dCapacityWhMin > mon.fWh) {_dMin[6] = _dCapacityWhMin = mon.fWh;}
			if(_dCapacityWhMax < mon.fWh) {_dMax[6] = _dCapacityWhMax = mon.fWh;}
			if(_dElapsedTimeMin > mon.fElapsedTime) { _dMin[15] = _dElapsedTimeMin = mon.fElapsedTime; }
			if(_dElapsedTimeMax < mon.fElapsedTime) { _dMax[15] = _dElapsedTimeMax = mon.fElapsedTime; }
			// A NaN chamber temperature resets the chamber limits to the fixed span 0 to 10,
			// replacing whatever earlier samples set; in the else branch a NaN would fail both
			// comparisons anyway.
			if (float.IsNaN(mon.fChamberTemperature))
			{
				_dMin[16] = _dChamberTemperatureMin = 0;
				_dMax[16] = _dChamberTemperatureMax = 10f;
			}
			else
			{
				if (_dChamberTemperatureMin > mon.fChamberTemperature){_dMin[16] = _dChamberTemperatureMin = mon.fChamberTemperature;}
				if (_dChamberTemperatureMax < mon.fChamberTemperature){_dMax[16] = _dChamberTemperatureMax = mon.fChamberTemperature;}
			}
			if(_SocMin > mon.fSoc) { _dMin[7] = _SocMin = mon.fSoc; }
			if(_SocMax < mon.fSoc) { _dMax[7] = _SocMax = mon.fSoc; }
			// When a shared Range array is set, slot 15 is forced to automatic and the auto limits
			// of slots 1 to 6 are refreshed; the other slots' auto limits are not written here.
			// The array must have at least 16 entries.
			if(_Range != null)
			{
				_Range[15].AutoManual = true;
				_Range[ 5].autoMin = (float)_dCapacityAhMin;
				_Range[ 5].autoMax = (float)_dCapacityAhMax;
				_Range[ 6].autoMin = (float)_dCapacityWhMin;
				_Range[ 6].autoMax = (float)_dCapacityWhMax;
				_Range[ 2].autoMin = (float)_dCurrentMin; 
				_Range[ 2].autoMax = (float)_dCurrentMax; 
				_Range[ 4].autoMin = (float)_dPowerMin;
				_Range[ 4].autoMax = (float)_dPowerMax;
				_Range[ 3].autoMin = (float)_dTemperatureMin; 
				_Range[ 3].autoMax = (float)_dTemperatureMax; 
				_Range[ 1].autoMin = (float)_dVoltageMin; 
				_Range[ 1].autoMax = (float)_dVoltageMax;
			}
		}

		/// <summary>
		/// Merges another instance's limits. It reads mon's public properties, so when the shared
		/// Range slot for a channel is manual, the manual Min or Max takes part in the merge
		/// instead of mon's tracked value. Cell and high-speed limits are not merged.
		/// </summary>
		public void Make(MonMinMax mon)
		{
			if (_dVoltageMin > mon.dVoltageMin) { _dMin[1] = _dVoltageMin = mon.dVoltageMin; }
			if (_dVoltageMax < mon.dVoltageMax) { _dMax[1] = _dVoltageMax = mon.dVoltageMax; }
			if (_dCurrentMin > mon.dCurrentMin) { _dMin[2] = _dCurrentMin = mon.dCurrentMin; }
			if (_dCurrentMax < mon.dCurrentMax) { _dMax[2] = _dCurrentMax = mon.dCurrentMax; }
			if (_dTemperatureMin > mon.dTemperatureMin) { _dMin[3] = _dTemperatureMin = mon.dTemperatureMin; }
			if (_dTemperatureMax < mon.dTemperatureMax) { _dMax[3] = _dTemperatureMax = mon.dTemperatureMax; }
			if (_dPowerMin > mon.dPowerMin) { _dMin[4] = _dPowerMin = mon.dPowerMin; }
			if (_dPowerMax < mon.dPowerMax) { _dMax[4] = _dPowerMax = mon.dPowerMax; }
			if (_dCapacityAhMin > mon.dCapacityAhMin) { _dMin[5] = _dCapacityAhMin = mon.dCapacityAhMin; }
			if (_dCapacityAhMax < mon.dCapacityAhMax) { _dMax[5] = _dCapacityAhMax = mon.dCapacityAhMax; }
			if (_dCapacityWhMin > mon.dCapacityWhMin) { _dMin[6] = _dCapacityWhMin = mon.dCapacityWhMin; }
			if (_dCapacityWhMax < mon.dCapacityWhMax) { _dMax[6] = _dCapacityWhMax = mon.dCapacityWhMax; }
			if (_dElapsedTimeMin > mon.dElapsedTimeMin) { _dMin[15] = _dElapsedTimeMin = mon.dElapsedTimeMin; }
			if (_dElapsedTimeMax < mon.dElapsedTimeMax) { _dMax[15] = _dElapsedTimeMax = mon.dElapsedTimeMax; }
			if (_dChamberTemperatureMin > mon.dChamberTemperatureMin) { _dMin[16] = _dChamberTemperatureMin = mon.dChamberTemperatureMin; }
			if (_dChamberTemperatureMax < mon.dChamberTemperatureMax) { _dMax[16] = _dChamberTemperatureMax = mon.dChamberTemperatureMax; }
			if (_SocMin > mon.dSocMin) { _dMin[7] = _SocMin = mon.dSocMin; }
			if (_SocMax < mon.dSocMax) { _dMax[7] = _SocMax = mon.dSocMax; }
			if (_Range != null)
			{
				_Range[15].AutoManual = true;
				_Range[15].AutoManual = true;
				_Range[5].autoMin = (float)_dCapacityAhMin;
				_Range[5].autoMax = (float)_dCapacityAhMax;
				_Range[6].autoMin = (float)_dCapacityWhMin;
				_Range[6].autoMax = (float)_dCapacityWhMax;
				_Range[2].autoMin = (float)_dCurrentMin;
				_Range[2].autoMax = (float)_dCurrentMax;
				_Range[4].autoMin = (float)_dPowerMin;
				_Range[4].autoMax = (float)_dPowerMax;
				_Range[3].autoMin = (float)_dTemperatureMin;
				_Range[3].autoMax = (float)_dTemperatureMax;
				_Range[1].autoMin = (float)_dVoltageMin;
				_Range[1].autoMax = (float)_dVoltageMax;
			}
		}
		public void Make(List<MonOpBoard> monop)
		{
			for (int i = 0; i < monop.Count; i++)
			{
				Make(monop[i]);
			}
		}
		/// <summary>
		/// Updates cell temperature from the board's OpMinTemp and OpMaxTemp and cell voltage from
		/// OpMinVolt and OpMaxVolt, each value compared against the running limit like a single
		/// sample.
		/// </summary>
		public void Make(MonOpBoard monop)
		{
			for (int i = 0; i < 12; i++)
			{
				if (_dCellTemperatureMin > monop.OpMinTemp) { _dMin[10] = _dCellTemperatureMin = monop.OpMinTemp; }
				if (_dCellTemperatureMax < monop.OpMaxTemp) { _dMax[10] = _dCellTemperatureMax = monop.OpMaxTemp; }
			}
			if (_dCellVoltageMin > monop.OpMinVolt){_dMin[9] = _dCellVoltageMin = monop.OpMinVolt;}
			if (_dCellVoltageMax < monop.OpMaxVolt){_dMax[9] = _dCellVoltageMax = monop.OpMaxVolt;}
			if (_Range != null)
			{
				// Only cell slots 9 and 10 are refreshed here, and their AutoManual mode is left
				// as it is.
				_Range[9].autoMin = (float)_dCellVoltageMin;
				_Range[9].autoMax = (float)_dCellVoltageMax;
				_Range[10].autoMin = (float)_dCellTemperatureMin;
				_Range[10].autoMax = (float)_dCellTemperatureMax;
			}
		}
		public void Make(List<MonDataHSLight> monhs)
		{
			for (int i = 0; i < monhs.Count; i++)
			{
				Make(monhs[i]);
			}
		}
		/// <summary>
		/// Tracks the high-speed voltage, current and elapsed-time limits in _dMin/_dMax slots 18,
		/// 19 and 17 only; no Range slot is touched.
		/// </summary>
		public void Make(MonDataHSLight monhs)
		{
			if (_dHsVoltageMin > monhs.fVoltage) { _dMin[18] = _dHsVoltageMin = monhs.fVoltage; }
			if (_dHsVoltageMax < monhs.fVoltage) { _dMax[18] = _dHsVoltageMax = monhs.fVoltage; }
			if (_dHsCurrentMin > monhs.fCurrent) { _dMin[19] = _dHsCurrentMin = monhs.fCurrent; }
			if (_dHsCurrentMax < monhs.fCurrent) { _dMax[19] = _dHsCurrentMax = monhs.fCurrent; }
			if (_dHsElapsedTimeMin > monhs.fElapsedTime) { _dMin[17] = _dHsElapsedTimeMin = monhs.fElapsedTime; }
			if (_dHsElapsedTimeMax < monhs.fElapsedTime) { _dMax[17] = _dHsElapsedTimeMax = monhs.fElapsedTime; }
		}

		/// <summary>
		/// Each limit property returns the tracked value when no Range array is set or the
		/// channel's slot is automatic, and the manually entered Range Min or Max otherwise. For
		/// example, with _Range[1].AutoManual false and _Range[1].Min at 2.5, dVoltageMin returns
		/// 2.5 whatever samples were seen.
		/// </summary>
		public float dVoltageMin
		{
			get 
			{
				if(_Range == null)
				{
					return _dVoltageMin;
				}
				if(_Range[1].AutoManual)
				{
					return _dVoltageMin;
				}
				else
				{
					return _Range[1].Min;
				}
			}
		}

		public float dVoltageMax
		{
			get { if(_Range == null)
				{
					return _dVoltageMax;
				}
				if(_Range[1].AutoManual){
					return _dVoltageMax;
				}else{
					return _Range[1].Max;
				}
			}
		}

		public float dCurrentMin
		{
			get { if(_Range == null)
				{
					return _dCurrentMin;
				}
				if(_Range[2].AutoManual){
					return _dCurrentMin;
				}else{
					return _Range[2].Min;
				}
			}
		}

		public float dCurrentMax
		{
			get { if(_Range == null)
				{
					return _dCurrentMax;
				}
				if(_Range[2].AutoManual){
					return _dCurrentMax;
				}else{
					return _Range[2].Max;
				}
			}
		}

		public float dTemperatureMin
		{
			get { if(_Range == null)
				{
					return _dTemperatureMin;
				}
				if(_Range[3].AutoManual){
					return _dTemperatureMin;
				}else{
					return _Range[3].Min;
				}
			}
		}

		public float dTemperatureMax
		{
			get { if(_Range == null)
				{
					return _dTemperatureMax;
				}
				if(_Range[3].AutoManual){
					return _dTemperatureMax;
				}else{
					return _Range[3].Max;
				}
			}
		}

		public float dPowerMin
		{
			get { if(_Range == null)
				{
					return _dPowerMin;
				}
				if(_Range[4].AutoManual){
					return _dPowerMin;
				}else{
					return _Range[4].Min;
				}
			}
		}

		public float dPowerMax
		{
			get { if(_Range == null)
				{
					return _dPowerMax;
				}
				if(_Range[4].AutoManual){
					return _dPowerMax;
				}else{
					return _Range[4].Max;
				}
			}
		}

		public float dCapacityAhMin
		{
			get { if(_Range == null)
				{
					return _dCapacityAhMin;
				}
				if(_Range[5].AutoManual){
					return _dCapacityAhMin;
				}else{
					return _Range[5].Min;
				}
			}
		}

		public float dCapacityAhMax
		{
			get { if(_Range == null)
				{
					return _dCapacityAhMax;
				}
				if(_Range[5].AutoManual){
					return _dCapacityAhMax;
				}else{
					return _Range[5].Max;
				}
			}
		}

		public float dCapacityWhMin
		{
			get { if(_Range == null)
				{
					return _dCapacityWhMin;
				}
				if(_Range[6].AutoManual){
					return _dCapacityWhMin;
				}else{
					return _Range[6].Min;
				}
			}
		}

		public float dCapacityWhMax
		{
			get { if(_Range == null)
				{
					return _dCapacityWhMax;
				}
				if(_Range[6].AutoManual){
					return _dCapacityWhMax;
				}else{
					return _Range[6].Max;
				}
			}
		}
		/// <summary>
		/// Uses slot 16, so a non-null Range array needs at least 17 entries before this property
		/// is read.
		/// </summary>
		public float dChamberTemperatureMin
		{
			get{
				if(_Range == null) return _dChamberTemperatureMin;
				if(_Range[16].AutoManual) return _dChamberTemperatureMin;
				else{ return _Range[16].Min;}
			}
		}
		public float dChamberTemperatureMax
		{
			get{
				if(_Range == null) return _dChamberTemperatureMax;
				if(_Range[16].AutoManual) return _dChamberTemperatureMax;
				else{ return _Range[16].Max;}
			}
		}
		public float dSocMin
		{
			get{
				if(_Range == null) return _SocMin;
				if(_Range[7].AutoManual) return _SocMin;
				else{ return _Range[7].Min;}
			}
		}
		public float dSocMax
		{
			get{
				if(_Range == null) return _SocMax;
				if(_Range[7].AutoManual) return _SocMax;
				else{ return _Range[7].Max;}
			}
		}
		public float dCellVoltageMin
		{
			get
			{
				if (_Range == null) return _dCellVoltageMin;
				if (_Range[9].AutoManual) return _dCellVoltageMin;
				else { return _Range[9].Min; }
			}
		}
		public float dCellVoltageMax
		{
			get
			{
				if (_Range == null) return _dCellVoltageMax;
				if (_Range[9].AutoManual) return _dCellVoltageMax;
				else{return _Range[9].Max;}
			}
		}
		public float dCellTemperatureMin
		{
			get
			{
				if (_Range == null) return _dCellTemperatureMin;
				if (_Range[10].AutoManual) return _dCellTemperatureMin;
				else { return _Range[10].Min; }
			}
		}
		public float dCellTemperatureMax
		{
			get
			{
				if (_Range == null) return _dCellTemperatureMax;
				if (_Range[10].AutoManual) return _dCellTemperatureMax;
				else { return _Range[10].Max; }
			}
		}
		/// <summary>
		/// The elapsed-time limits ignore the Range array and always return the tracked values.
		/// </summary>
		public float dElapsedTimeMin
		{
			get{return _dElapsedTimeMin;}
		}
		public float dElapsedTimeMax
		{
			get{return _dElapsedTimeMax;}
		}
		/// <summary>
		/// Item numbers here differ from the _dMin/_dMax slots: items 5 and 6 return 0, Ah capacity
		/// is item 8 and Wh capacity item 9, and any other number returns 0. The Range array is not
		/// consulted, so manual limits never show up here.
		/// </summary>
		public float GetMin(int item)
		{
			switch(item)
			{
				case 1: return _dVoltageMin;			
				case 2: return _dCurrentMin;			
				case 3: return _dTemperatureMin;		
				case 4: return _dPowerMin;			
				case 5: return 0;		
				case 6: return 0;		
				case 7: return _SocMin;
				case 8: return _dCapacityAhMin;
				case 9: return _dCapacityWhMin;
			}
			return 0;
		}
		public float GetMax(int item)
		{
			switch(item)
			{
				case 1: return _dVoltageMax;
				case 2: return _dCurrentMax;
				case 3: return _dTemperatureMax;
				case 4: return _dPowerMax;
				case 5: return 0;
				case 6: return 0;
				case 7: return _SocMax;
				case 8: return _dCapacityAhMax;
				case 9: return _dCapacityWhMax;
			}
			return 0;
		}
		/// <summary>
		/// Setting this replaces the array for every instance, because the backing field is static.
		/// </summary>
		public Range[] Range
		{
			get{return _Range;}
			set{_Range = value;}
		}
		/// <summary>
		/// Hands out the live arrays, so writes by callers change this instance's values.
		/// </summary>
		public float[] dMax
		{
			get{return _dMax;}
		}
		public float[] dMin
		{
			get{return _dMin;}
		}
		/// <summary>
		/// 工程モニターデータ有効 
		/// </summary>
		/// <returns></returns>
		public bool IsValidateMon()
		{
			// Returns false as soon as any monitor limit is still at its sentinel, meaning no
			// sample has updated it. Cell and high-speed limits are not checked here.
			if ( _dCapacityAhMin >= float.MaxValue) return false;
			if ( _dCapacityAhMax <= float.MinValue) return false;
			if ( _dCapacityWhMin >= float.MaxValue) return false;
			if ( _dCapacityWhMax <= float.MinValue) return false;
			if ( _dCurrentMin >= float.MaxValue) return false;
			if ( _dCurrentMax <= float.MinValue) return false;
			if ( _dElapsedTimeMin >= float.MaxValue) return false;
			if ( _dElapsedTimeMax <= float.MinValue) return false;
			if ( _dPowerMin >= float.MaxValue) return false;
			if ( _dPowerMax <= float.MinValue) return false;
			if ( _dTemperatureMin >= float.MaxValue) return false;
			if ( _dTemperatureMax <= float.MinValue) return false;
			if ( _dVoltageMin >= float.MaxValue) return false;
			if ( _dVoltageMax <= float.MinValue) return false;
			// The chamber pair is checked only when its minimum is not NaN.
			if(!float.IsNaN(_dChamberTemperatureMin))
			{
				if ( _dChamberTemperatureMin >= float.MaxValue) return false;
				if ( _dChamberTemperatureMax <= float.MinValue) return false;
			}
			if ( _SocMin >= float.MaxValue) return false;
			if ( _SocMax <= float.MinValue) return false;
			return true;
		}
		/// <summary>
		/// 高速アナログデータ有効
		/// </summary>
		/// <returns></returns>
		public bool IsValidateCell()
		{
			// Stays false until board samples have moved both the cell voltage and cell
			// temperature pairs.
			if (_dCellVoltageMin >= float.MaxValue) return false;
			if (_dCellVoltageMax <= float.MinValue)return false;
			if (_dCellTemperatureMin >= float.MaxValue) return false;
			if (_dCellTemperatureMax <= float.MinValue) return false;
			return true;
		}
		/// <summary>
		/// 高速ログデータ
		/// </summary>
		/// <returns></returns>
		public bool IsValidateHSMon()
		{
			// Only Make(MonDataHSLight) moves these limits, and they are not serialized, so a
			// deserialized instance returns false here until new high-speed samples arrive.
			if (_dHsVoltageMin >= float.MaxValue) return false;
			if (_dHsVoltageMax <= float.MinValue) return false;
			if (_dHsCurrentMin >= float.MaxValue) return false;
			if (_dHsCurrentMax <= float.MinValue) return false;
			if (_dHsElapsedTimeMin >= float.MaxValue) return false;
			if (_dHsElapsedTimeMax <= float.MinValue) return false;
			return true;
		}
		#region ISerializable メンバの明示的な実装

		/// <summary>
		/// Writes the monitor and cell limits under fixed key names that the protected constructor
		/// reads back; a key renamed on one side only makes GetValue throw on load.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("dCapacityAhMin",_dCapacityAhMin,typeof(float));
			info.AddValue("dCapacityAhMax",_dCapacityAhMax,typeof(float));
			info.AddValue("dCapacityWhMin",_dCapacityWhMin,typeof(float));
			info.AddValue("dCapacityWhMax",_dCapacityWhMax,typeof(float));
			info.AddValue("dCurrentMin",_dCurrentMin,typeof(float));
			info.AddValue("dCurrentMax",_dCurrentMax,typeof(float));
			info.AddValue("dElapsedTimeMin",_dElapsedTimeMin,typeof(float));
			info.AddValue("dElapsedTimeMax",_dElapsedTimeMax,typeof(float));
			info.AddValue("dPowerMin",_dPowerMin,typeof(float));
			info.AddValue("dPowerMax",_dPowerMax,typeof(float));
			info.AddValue("dTemperatureMin",_dTemperatureMin,typeof(float));
			info.AddValue("dTemperatureMax",_dTemperatureMax,typeof(float));
			info.AddValue("dVoltageMin",_dVoltageMin,typeof(float));
			info.AddValue("dVoltageMax",_dVoltageMax,typeof(float));
			info.AddValue("dChamberTemperatureMin",_dChamberTemperatureMin,typeof(float));
			info.AddValue("dChamberTemperatureMax",_dChamberTemperatureMax,typeof(float));
			info.AddValue("SocMin",_SocMin,typeof(float));
			info.AddValue("SocMax",_SocMax,typeof(float));
			info.AddValue("dCellVoltageMin", _dCellVoltageMin, typeof(float));
			info.AddValue("dCellVoltageMax", _dCellVoltageMax, typeof(float));
			info.AddValue("dCellTemperatureMin", _dCellTemperatureMin, typeof(float));
			info.AddValue("dCellTemperatureMax", _dCellTemperatureMax, typeof(float));
		}

		#endregion
	}
	/// <summary>
	/// レンジ指定描画指定
	/// </summary>
	[Serializable]
	public class Range: System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// true:自動　false:手動
		/// </summary>
		public bool AutoManual = false;		//自動 

		/// <summary>
		/// m_Min and m_Max hold the manually entered limits, which MonMinMax uses only when
		/// AutoManual is false; autoMin and autoMax receive the tracked limits from MonMinMax.Make.
		/// Scale is stored and serialized but not read by the code here.
		/// </summary>
		float m_Min =0f;
		float m_Max = 0f;
		public float Scale=0f;
		public float autoMin=0f;		//自動　;
		public float autoMax=0f;		//自動 ;
		public Range()
		{
		}
		#region ISerializable メンバ

		/// <summary>
		/// Keys must match those written by GetObjectData below.
		/// </summary>
		protected Range(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			AutoManual=(bool)info.GetValue("AutoManual", typeof(bool));
			m_Min=(float)info.GetValue("Min", typeof(float));
			m_Max=(float)info.GetValue("Max", typeof(float));
			Scale=(float)info.GetValue("Scale", typeof(float));
			autoMin=(float)info.GetValue("autoMin", typeof(float));
			autoMax=(float)info.GetValue("autoMax", typeof(float));
		}
		/// <summary>
		/// Sets the mode and the manual limits; Scale and the auto limits stay 0.
		/// </summary>
		public Range(bool autoManual, float min, float max)
		{
			AutoManual = autoManual;
			m_Min = min;
			m_Max = max;
		}
		#endregion
		public float Min
		{
			get{return m_Min;}
			set{m_Min=value;}
		}

		public float Max
		{
			get{return m_Max;}
			set{m_Max=value;}
		}
		#region ISerializable メンバの明示的な実装

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("AutoManual",AutoManual,typeof(bool));
			info.AddValue("Min",m_Min,typeof(float));
			info.AddValue("Max",m_Max,typeof(float));
			info.AddValue("Scale",Scale,typeof(float));
			info.AddValue("autoMin",autoMin,typeof(float));
			info.AddValue("autoMax",autoMax,typeof(float));
		}

		#endregion
	}
	/// <summary>
	/// Read-only record of a profile's position: all values are set once in the constructor and
	/// exposed through getters only.
	/// </summary>
	[Serializable]
	public class ProfileIndex
	{
		uint _TotalCycle;
		uint _SeqNo;
		uint _ProfNo;
		uint _RepeatCount;
		uint _ProfType;
		string _ProfileName;
		string _FileName;
		/// <summary>
		/// The ProfCnt argument is stored and exposed as RepeatCount.
		/// </summary>
		public ProfileIndex(uint TotalCycle,uint SeqNo,uint ProfNo,uint ProfCnt,uint ProfType,string ProfileName,string FileName)
		{
			_TotalCycle = TotalCycle;
			_SeqNo = SeqNo;
			_ProfNo = ProfNo;
			_RepeatCount = ProfCnt;
			_ProfType = ProfType;
			_ProfileName = ProfileName;
			_FileName = FileName;
		}
		public uint TotalCycle
		{
			get{return _TotalCycle;}
		}
		public uint SeqNo
		{
			get{return _SeqNo;}
		}
		public uint ProfNo
		{
			get{return _ProfNo;}
		}
		public uint RepeatCount
		{
			get{return _RepeatCount;}
		}
		public uint ProfType
		{
			get{return _ProfType;}
		}
		public string ProfileName
		{
			get{return _ProfileName;}
		}
		public string FileName
		{
			get{return _FileName;}
		}
	}
	/// <summary>
	/// プロファイル条件
	/// </summary>
	public class ProfileCondition
	{
		/// <summary>
		/// Reads CaptionLocal and Text from val once at construction; both values are exposed
		/// read-only afterwards.
		/// </summary>
		public ProfileCondition(IKiValue val)
		{
			_Caption = val.CaptionLocal;
			_Value = val.Text;
		}
		string _Caption;
		string _Value;
		public string Caption
		{
			get{return _Caption;}
		}
		public string Value
		{
			get{return _Value;}
		}
	}
	#endregion
}
