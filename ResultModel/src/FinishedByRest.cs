/*
 * Defines a serializable integer result value whose low byte selects a localized text for how a
 * rest step ended. The constructor fixes its metadata, Text maps the stored integer to a message,
 * and the ISerializable constructor and GetObjectData save and restore only that integer under one
 * key.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using MelmeVo;

using log4net;
using ResultModel;

namespace ResultModel {
#region FinishedByRest
    [System.Serializable]
	public class FinishedByRest : AbstractValue, System.Runtime.Serialization.ISerializable
	{
		public FinishedByRest()
		{
			dataType = MelmeVo.DataType.TYPE_INT;
			_Id = 8002;
			sCaption = "RestFinishedBy";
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

		public override string GetStrMessage()
		{
			if ((_EnableOption == true)&&(_Enabled == false))
			{
				return res.GetString("UNUSED");
			}
			return Text;
		}

		public override string Text
		{
			get
			{
				string retval="";
				// Only the low byte is examined, so 0x0102 reads as 2; 0xff shows dashes, and any
				// code not listed falls back to the same text as 0.
				switch (iValue&0x00ff)
				{
				case 0:
					retval = msgtxt.FINISHBY_TESTING;
					break;
				case 1:
					retval = msgtxt.FINISHRESTBY_RESTTIME;
					break;
				case 2:
					retval = msgtxt.FINISHRESTBY_RESTTEMP;
					break;
                case 22:
                    retval = msgtxt.FINISHBY_MANUAL;
                    break;
                case 0x00ff:
                        retval = "---";
                    break;
				default:
					retval = msgtxt.FINISHBY_TESTING;
					break;
				}
				return retval;
			}
			set
			{
				SetValue((string)value);
			}
		}
        /// <summary>
        /// Chains to the default constructor so all metadata is set before iValue is restored from
        /// the same key that GetObjectData writes.
        /// </summary>
        protected FinishedByRest(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :this()
        {
            iValue = (int)info.GetValue("FinishedByRest", typeof(int));

        }
		/// <summary>
		/// Only iValue is copied; every other setting comes from the constructor defaults.
		/// </summary>
		public override IKiValue Clone()
		{
            FinishedByRest clone = new FinishedByRest();
            clone.iValue = iValue;
            return clone;
		}

		public override ActionStatus DoAction(ActionMode mode)
		{
			return ActionStatus.ACTST_OK;
		}

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("FinishedByRest",iValue, typeof(int));
        }
    }
#endregion FinishedByRest
}
