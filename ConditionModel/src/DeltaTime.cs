/*
 * Holds three settings for the DeltaTime condition in the inherited Values array: a FixDeltaTime
 * flag, a FixTime value and a MaxDataNumber value. The string properties read and write each
 * entry's Text, and the ki properties expose the entries themselves and are left out of XML
 * serialization. The default constructor builds the entries with DefaultValue, while the other
 * constructor takes ready-made entries, which is how Clone builds its copy. ChkErrMsg and
 * OnDeserialized do nothing, and the column indexer, Error, GetParameter and SetParameter throw
 * NotSupportedException.
 */
using System;
using System.Xml.Serialization;
using MelmeVo;

namespace ConditionModel
{
	/// <summary>
	/// 時間で浮動充電する為のクラス
	/// </summary>
	[Serializable]
	public class DeltaTime:AbstractCondition
	{
		/// <summary>
		/// Slot numbers into Values, not setting values; both constructors assign 0, 1 and 2 to
		/// them.
		/// </summary>
		int bFixDeltaTime;
		int iFixTime;
		int iMaxDataNumber;	//データ読込間隔
		public DeltaTime()
		{
			Values=new IKiValue[3];
			// The slot numbers must be set before Values is filled, because while they are still 0
			// every write would land in slot 0.
			bFixDeltaTime=0;iFixTime=1;iMaxDataNumber=2;			
			Values[bFixDeltaTime]
				=new DefaultValue(22001,"FixDeltaTime",false, 0);
			Values[iFixTime]
				=new DefaultValue(22002,"FixTime",0, 0, 50, 1.0, "", true, true, -1, 4, 32, 0);
			
			Values[iMaxDataNumber]
				=new DefaultValue(22003,"MaxDataNumber",0, 0, 2048, 1.0 ,"", true, true,-1, 2, 16, 0);

			SetCaption("DeltaTime");
		}
		/// <summary>
		/// Stores the supplied entries as they are; it does not clone them.
		/// </summary>
		public DeltaTime(IKiValue fixDeltaTime,IKiValue fixTime,IKiValue imaxDataNumber)
		{
			Values=new IKiValue[3];
			bFixDeltaTime=0;iFixTime=1;iMaxDataNumber=2;						
			Values[bFixDeltaTime]=fixDeltaTime;
			Values[iFixTime]=fixTime;
			Values[iMaxDataNumber]=imaxDataNumber;
			SetCaption("DeltaTime");
		}
		#region プロパティ
		public string FixDeltaTime { get { return Values[bFixDeltaTime].Text; } set { Values[bFixDeltaTime].Text = value; } }
		public string FixTime { get { return Values[iFixTime].Text; } set { Values[iFixTime].Text = value; } }
		public string MaxDataNumber { get { return Values[iMaxDataNumber].Text; } set { Values[iMaxDataNumber].Text = value; } }
		[XmlIgnore()]
		public IKiValue kiFixDeltaTime { get { return Values[bFixDeltaTime]; } set { Values[bFixDeltaTime] = value; } }
		[XmlIgnore()]
		public IKiValue kiFixTime { get { return Values[iFixTime]; } set { Values[iFixTime] = value; } }
		[XmlIgnore()]
		public IKiValue kiMaxDataNumber { get { return Values[iMaxDataNumber]; } set { Values[iMaxDataNumber] = value; } }
		#endregion
		public override void ChkErrMsg ()
		{
		}
		public override IConditionModel Clone()
		{
			// Gives each entry's Clone result to the three-argument constructor, so the new object
			// holds its own entries rather than this object's.
			DeltaTime dt=new DeltaTime
			(
				Values[bFixDeltaTime].Clone(),
				Values[iFixTime].Clone(),
				Values[iMaxDataNumber].Clone()
			);
			return dt;
		}
		public override IConditionModel GetChild (int id)
		{
			return (null);
		}
		public override void OnDeserialized()
		{
		}
		/// <summary>
		/// Any lookup of a per-column error message on this condition throws.
		/// </summary>
		public override string this[string columnName]
		{
			get { throw new NotSupportedException(); }
		}
		#region null
		public override string Error
		{
			get { throw new NotSupportedException(); }
		}
		public override byte[] GetParameter(int cnt)
		{
			throw new NotSupportedException();
		}
		public override void SetParameter(Byte[] param)
		{
			throw new NotSupportedException();
		}
		#endregion
   }
}
