/*
 * Groups seven settings of one node's voltage protection in the inherited Values array: caption,
 * term, an enable flag, over-voltage and under-voltage protection values, a delay, and a UB enable
 * flag. The default constructor only assigns slot numbers. The full constructor chains to it,
 * stores the supplied entries as given, keeps the node name and a unit suffix, and sets the
 * caption "Protection"+Node. Enable and UBEnable are stored as "True"/"False" text. The Enable
 * setter also switches the protection values where EnableOption allows and sets ValueEnabled.
 * ChkErrMsg, Error and the column indexer check the protection values and the delay only while the
 * enable entry is Checked. Clone rebuilds the object through the full constructor with cloned
 * entries.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using MelmeVo;
namespace ConditionModel
{
	/// <summary>
	/// ProtectionVolt の概要の説明です。
	/// </summary>
	[Serializable]
	public class ProtectionVolt:AbstractCondition
	{
		/// <summary>
		/// Slot numbers into Values, assigned by the default constructor.
		/// </summary>
		private int sCaption, sTerm, bEnable,
			sProtectOVPValue, sProtectUVPValue,sDelay;
		/// <summary>
		/// NonSerialized keeps this field out of binary serialization.
		/// </summary>
		[NonSerialized()] string _Node;
		/// <summary>
		/// Appended to the caption text by the Caption getter only.
		/// </summary>
		private string _Unit = "";	//20120920
		private int bUBEnable;
		public ProtectionVolt()
		{	
			sCaption=0;sTerm=1;bEnable=2;
			sProtectOVPValue=3;sProtectUVPValue=4;sDelay=5;
			bUBEnable = 6;
		}
		public ProtectionVolt(string Node, string unit,
			IKiValue caption, IKiValue term, IKiValue enable,
			IKiValue protectValue,IKiValue protectValue2, IKiValue delay,
			IKiValue ubenable):this()
		{//外部から
			// The seven entries are stored without cloning.
			Values=new IKiValue[7];
			_Node = Node;
			_Unit = unit;	//20120920
			Values[sCaption]=caption;
			Values[sTerm]=term;
			Values[bEnable]=enable;
			Values[sProtectOVPValue] = protectValue;
			Values[sProtectUVPValue]=protectValue2;
			Values[sDelay]=delay;
			Values[bUBEnable]=ubenable;
			SetCaption("Protection"+Node);

		}
		#region プロパティ
		/// <summary>
		/// The getter appends the unit but the setter stores plain text. For example, setting "CH1"
		/// with unit "V" reads back as "CH1V".
		/// </summary>
		public string Caption {get{return Values[sCaption].Text+_Unit;}set{Values[sCaption].Text=value;}}
		public string Term { get { return Values[sTerm].Text; } set { Values[sTerm].Text = value; } }
		public bool Enable { 
			// bool.Parse throws unless the entry text is "True" or "False"; the setter writes
			// bool.ToString, which gives one of those.
			get { return bool.Parse(Values[bEnable].Text); }
			set {
				Values[bEnable].Text=value.ToString();
				// Only entries whose EnableOption is set are switched with the flag.
				if (Values[sProtectOVPValue].EnableOption) 
				{
					Values[sProtectOVPValue].Enabled=value;
					
				}
				if (Values[sProtectUVPValue].EnableOption) 
				{
					Values[sProtectUVPValue].Enabled=value;
					
				}
				ValueEnabled = value;
				}
		}
		public string ProtectOVPValue 
		{ 
			get { return Values[sProtectOVPValue].Text; }
			set { var save = ProtectOVPValue;	
				    try{Values[sProtectOVPValue].Text = value;}
				    catch { Values[sProtectOVPValue].Text = save;}}
		}

		public string ProtectUVPValue 
		{ 
			get { return Values[sProtectUVPValue].Text; }
			set { var save = ProtectUVPValue;	
				    try{Values[sProtectUVPValue].Text = value;}
				    catch { Values[sProtectUVPValue].Text = save;}}
		}
		public string Delay
		{
			get { return Values[sDelay].Text; }
			set { var save = Delay;
					try { Values[sDelay].Text = value; }
					catch { Values[sDelay].Text = save; }}
		}
		public bool UBEnable
		{
			get { return bool.Parse(Values[bUBEnable].Text); }
			set { Values[bUBEnable].Text = value.ToString(); }
		}
		[XmlIgnore()]
		public IKiValue kiCaption {get{return Values[sCaption];}set{Values[sCaption]=value;}}
		[XmlIgnore()]
		public IKiValue kiTerm { get { return Values[sTerm]; } set { Values[sTerm] = value; } }
		[XmlIgnore()]
		public IKiValue kiEnable 
		{ 
			// Assigning the whole entry sets ValueEnabled from its Checked state but, unlike
			// Enable, does not switch the protection values.
			get { return Values[bEnable]; } 
			set 
			{ 
				Values[bEnable]=value;
				if(Values[bEnable].Checked)
					ValueEnabled=true;
				else
					ValueEnabled=false;
			} 
		}
		[XmlIgnore()]
		public IKiValue kiProtectOVPValue {get{return Values[sProtectOVPValue];}set{Values[sProtectOVPValue]=value;}}
		/// <summary>
		/// 過放電を入れる
		/// </summary>
		[XmlIgnore()]
		public IKiValue kiProtectUVPValue
		{
			get { return Values[sProtectUVPValue]; }
			set { Values[sProtectUVPValue] = value; }
		}

		[XmlIgnore()]
		public IKiValue kiDelay {get{return Values[sDelay];}set{Values[sDelay]=value;}}
		#endregion
		public override string ToString()
		{
			// Returns the caption text without the unit that Caption adds.
			return Values[sCaption].Text;
		}
		#region IDProfile メンバ
		public override IConditionModel Clone()
		{
			// _Node and _Unit are passed along, so the copy gets the same caption and unit.
			ProtectionVolt pv=new ProtectionVolt(_Node, _Unit,
				Values[sCaption].Clone(),
				Values[sTerm].Clone(),
				Values[bEnable].Clone(),
				Values[sProtectOVPValue].Clone(),Values[sProtectUVPValue].Clone(),
				Values[sDelay].Clone(), Values[bUBEnable].Clone());
			return pv;
		}
		
		public override IConditionModel GetChild (int id)
		{
			return(null);
		}
		public override void ChkErrMsg()
		{			
			// Each entry's ChkValue runs before its GetErrMsg is read. Checks stop at the first
			// message, in the order over-voltage, under-voltage, delay.
			if(Values[bEnable].Checked)
			{
				Values[sProtectOVPValue].ChkValue();
				string err=Values[sProtectOVPValue].GetErrMsg();
				if (err!=null) throw new ArgumentException(err);
				Values[sProtectUVPValue].ChkValue();
				err=Values[sProtectUVPValue].GetErrMsg();
				if (err!=null) throw new ArgumentException(err);
				Values[sDelay].ChkValue();
				err=Values[sDelay].GetErrMsg();
				if (err!=null) throw new ArgumentException(err);
			}
		}
		#region DataErrorInfo
		public override string Error 
		{
			get 
			{
				// Runs the same checks as ChkErrMsg but returns the first message instead of
				// throwing, and returns null when the flag is not Checked.
				if(Values[bEnable].Checked)
				{
					Values[sProtectOVPValue].ChkValue();
					string err=Values[sProtectOVPValue].GetErrMsg();
					if (err != null) return err;
					Values[sProtectUVPValue].ChkValue();
					err=Values[sProtectUVPValue].GetErrMsg();
					if (err != null) return err;
					Values[sDelay].ChkValue();
					err=Values[sDelay].GetErrMsg();
					if (err != null) return err;
				}
				return null;
				}
		}
		public override string this[string columnName]
		{
			get 
			{
				if(Values[bEnable].Checked)
				{
					// For example, "Delay" re-checks only the delay entry and returns its message;
					// unknown columns return null.
					switch(columnName) 
					{
						case "ProtectOVPValue":
							Values[sProtectOVPValue].ChkValue();
							return Values[sProtectOVPValue].GetErrMsg();

						case "ProtectUVPValue":
							Values[sProtectUVPValue].ChkValue(); 
							return Values[sProtectUVPValue].GetErrMsg();

						case "Delay":
							Values[sDelay].ChkValue();
							return Values[sDelay].GetErrMsg();

						default:
							return null; // No error
					}
				}
				return null;
			}	
		}
		#endregion
		public override byte[] GetParameter(int cnt)
		{
			throw new NotSupportedException();
		}
		public override void SetParameter(Byte[] param)
		{
			throw new NotSupportedException();
		}
		public override void OnDeserialized()
		{
		}
		#endregion
	}
}
