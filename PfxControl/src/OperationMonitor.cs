/*
 * Presents one channel's live monitor values as display strings, a colour and a gauge bitmap,
 * reading them from the PfxModel and Condition that setMonCondition supplies. Every getter first
 * checks for a missing model, then for the monitor block's I/O error flag, and returns an empty
 * string, null or a placeholder in those cases. Status and SocImage also latch _IOErr when they
 * see an I/O error. StsColor reads that latch, so the colour reflects the last Status or SocImage
 * read.
 */
using System;
using System.Drawing;

using MelmeVo;
using ResultModel;
using ConditionModel;

namespace PfxControl
{
	public class OperationMonitor
	{
		/// <summary>
		/// Zero-based channel index; ChName shows it one-based, so 0 becomes "Ch1".
		/// </summary>
		private int _ch;
		private string _filename;
		private Condition _condition;
		/// <summary>
		/// Latched by the Status and SocImage getters, which never clear it; only the IOErr setter
		/// resets it.
		/// </summary>
		private bool _IOErr;

		private PfxModel _pfxModel;
		/// <summary>
		/// Last gauge bitmap handed out by SocImage, disposed when the next one is taken.
		/// </summary>
		private Bitmap workBitmap = null;
		private string no_string = "";

		public OperationMonitor(int ch)
		{
			_ch = ch;
		}

		/// <summary>
		/// Either argument may be null; a null condition blanks the file name, and both references
		/// replace the earlier ones, so later reads use the new model.
		/// </summary>
		public void setMonCondition(PfxModel pfxModel, Condition condition)
		{
			if (condition == null)
			{
				_filename = "";
			}
			else
			{
				_filename = condition.FileName;
			}
			_condition = condition;
			_pfxModel = pfxModel;
		}

		public PfxModel PfxModel
		{
			get {return _pfxModel;}
		}
		public int Ch
		{
			get	{return _ch;}
		}
		public string ChName
		{
			get	{return "Ch" + (Ch+1).ToString();}
		}
		public string Status
		{
			get
			{
				// Checks run in priority order: monitor block I/O error, SL01 I/O error, finish,
				// pause, pattern, then alarm, so an I/O error hides every other state.
				if (_pfxModel != null)
				{
					if (_pfxModel.Mon2Block.IOErr == true)
					{
						_IOErr = true;
						return "IOErr";
					}
					if (_pfxModel.SL01Control != null)
					{
						if (_pfxModel.SL01Control.IOErr == true)
						{
							_IOErr = true;
							return "IOErr";
						}
					}

					if (_pfxModel.IsFinish == true)
					{			
						// An empty FinishBy gives "Finish"; a FinishBy of "X" gives "Finish(X)".
						if (_pfxModel.FinishBy == "")
						{
							return "Finish";
						}
						else
						{
							return "Finish(" + _pfxModel.FinishBy + ")";
						}
					}
					else if (_pfxModel.State == PfxState.PAUSE)
					{
						return "PAUSE";
					}
					else if (_pfxModel.Mon2Block.MonStataus2.Text == "Pattern")
					{
						// Built from the status text, msgtxt.Loop_Count, the repeat number and a
						// closing parenthesis.
						return _pfxModel.Mon2Block.MonStataus2.Text + msgtxt.Loop_Count + _pfxModel.Mon2Block.KiPatternRepeatNum.ToString() + ")";
					}
					else
					{
						if (_pfxModel.Mon2Block.MonStataus2.Alm == true)
						{
							// With the alarm bit set, the SL01 status text is preferred; a null
							// from GetSl01Sts falls back to the plain monitor text.
							string strSts = _pfxModel.GetSl01Sts();
							if (strSts != null)
								return strSts;
						}
						return _pfxModel.Mon2Block.MonStataus2.Text;
					}
				}	
				return "";
			}
			set
			{
				if (_pfxModel != null)
				{
					// Writes to the monitor block's State; with no model set the value is dropped.
					_pfxModel.Mon2Block.State = value;
				}
			}
			
		}
		public string Operation
		{
			get
			{
				if (_pfxModel != null)
				{
					if (_pfxModel.Mon2Block.IOErr == false)
					{
						return _pfxModel.Mon2Block.MonOperation.Text;
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}

	
		public string Volt
		{
			get
			{
				if(_pfxModel != null)
				{
					if (_pfxModel.Mon2Block.IOErr == false)
					{ 
					return _pfxModel.Mon2Block.KiVoltage.Text;;
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}
		public string Curr
		{
			get
			{
				if(_pfxModel != null)
				{
					if (_pfxModel.Mon2Block.IOErr == false)
					{ 
					if (_condition == null)
					{
						return _pfxModel.Mon2Block.KiCurrent.ToString();
					}
					else
					{
						// The first polarity selection formats the current as stored; the other
						// polarity uses the ToString(true) overload.
						if(_condition.general.currpol.SelectPol1)	//[+]
						{
							return _pfxModel.Mon2Block.KiCurrent.ToString();
						}
						else
						{
							return _pfxModel.Mon2Block.KiCurrent.ToString(true);
						}
					}
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}

		public string Watt
		{
			get
			{
				if (_pfxModel != null) 
				{
					if (_pfxModel.Mon2Block.IOErr == false)
					{ 
					// Power is derived as current times voltage, e.g. 2.0 and 3.5 give 7.0, and
					// stored into KiPower so that KiPower's own formatting is used.
					Double tmp = _pfxModel.Mon2Block.KiCurrent.ToDouble() * _pfxModel.Mon2Block.KiVoltage.ToDouble();
					try
					{
						_pfxModel.Mon2Block.KiPower.SetValue(ActionMode.DIRECT, tmp);
					}
					catch
					{
						// A failing SetValue is only traced, with timestamp, channel, computed
						// power, current and voltage; KiPower is still formatted below whether or
						// not the store succeeded.
						string tmpstr = "{0} [ERROR]   [{1}] ★ SetValue(Watt={2}) I={3} V={4}";

						object[] args = {System.DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), this.ChName, tmp, _pfxModel.Mon2Block.KiCurrent, _pfxModel.Mon2Block.KiVoltage};
						System.Diagnostics.Trace.WriteLine(String.Format(tmpstr, args));
						
					}
					return _pfxModel.Mon2Block.KiPower.ToString();
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}

		public string Ah
		{
			get
			{
				if(_pfxModel != null)
				{
					if (_pfxModel.Mon2Block.IOErr == false)
					{ 
					return  _pfxModel.Mon2Block.KiAh.Text;
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}

		public string SOCBase
		{
			get
			{
				if(_pfxModel != null)
				{ 
					if (_pfxModel.Mon2Block.IOErr == false)
					{
						// Without a SOC reading this shows dashes; otherwise it shows the nominal
						// capacity string, not the SOC itself.
						if (_pfxModel.Soc == null)
						{
							return "------";
						}
						else
						{
							return _pfxModel.NominalCapacity;
						}
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}

		public string Wh
		{
			get
			{
				if(_pfxModel != null)
				{ 
					if (_pfxModel.Mon2Block.IOErr == false)
					{ 
						return _pfxModel.Mon2Block.KiWh.Text;
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}

		public string Temp
		{
			get
			{
				if(_pfxModel != null)
				{
					if (_pfxModel.Mon2Block.IOErr == false)
					{ 
						return _pfxModel.Mon2Block.KiTemperature.Text;
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}
		public string ElapsedTime
		{
			get
			{
				if(_pfxModel != null)
				{ 
					if (_pfxModel.Mon2Block.IOErr == false)
					{ 
						string kientext = _pfxModel.Mon2Block.KiElapsedTime.Text;
						// Drops the last two characters of the elapsed-time text, e.g. "abcdef"
						// becomes "abcd".
						return kientext.Substring(0, kientext.Length - 2);
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}

		public string FileName
		{
			get
			{
				// _filename is null until setMonCondition first runs.
				if (_filename != null )
				{
					return _filename.ToString();
				}
				else
				{
					return "";
				}
			}
		}

		public string SeqName
		{
			get
			{
				// "" means no condition is set; "END" means the sequence reports no current name.
				if (_condition != null )
					if (_condition.sequence.getCurrentSeuenceName() != null)
						return _condition.sequence.getCurrentSeuenceName().ToString();
					else
						return "END";
				else
					return "";
			}
		}

		public string RepeatCount
		{
			get
			{
				if (_pfxModel != null)
				{
					return _pfxModel.CycleNo.ToString();
				}
				return "";
			}
		}
		public string ProfileName
		{
			get
			{
				// ProfileName and ProfileType share this rule: "" without a condition, and "END"
				// once the sequence has no current profile.
				if (_condition != null && _condition.sequence.getCurrentProfile() != null)
				{
					return _condition.sequence.getCurrentProfile().ProfileName;
				}
				else
				{
					if (_condition == null)
					{
						return "";
					}
					else
					{
						return "END";
					}
				}
			}
		}
		public string ProfileType
		{
			get
			{
				if (_condition != null && _condition.sequence.getCurrentProfile() != null)
				{
					return _condition.sequence.getCurrentProfile().ProfileType;
				}
				else
				{
					if (_condition == null)
					{
						return "";
					}
					else
					{
						return "END";
					}
				}
			}
		}

		public string Information
		{
			get
			{
				if (_pfxModel != null)
				{
					return _pfxModel.Information;
				}
				// Unlike the other text getters, this returns null, not "", when no model is set.
				return null;
			}
		}

		public string TxtSoc
		{
			// Like the other getters this returns "" while no model is set.
			get{return _pfxModel != null ? _pfxModel.Soc : "";}
		}

		public string GroupMaxVoltage
		{
			get
			{
				if(_pfxModel != null)
				{ 
					if (_pfxModel.Mon2Block.IOErr == false)
					{
				// A PFX slot text of "0" yields "---".
				if (_pfxModel.Mon2Block.KiGroupMaxVoltagePFXSlotNo.Text != "0")
				{
					string strGroupMaxVoltage ="";
					IMonData kiData = _pfxModel.Mon2Block;
					// A nonzero SL number is shown one-based with the SL slot, e.g. SLNo "2", slot
					// "3", terminal "4" and voltage "3.65" give "Exp3#3-4 3.65"; otherwise the
					// entry is labelled Exp1 with the PFX slot.
					if (kiData.KiGroupMaxVoltageSLNo.Text != "0")
					{
						int sl_no = kiData.KiGroupMaxVoltageSLNo.ToInt32() + 1;
						strGroupMaxVoltage = string.Format("Exp{0}#{1}-{2} {3}", sl_no
							, kiData.KiGroupMaxVoltageSLSlotNo.Text
							, kiData.KiGroupMaxVoltageTermNo.Text
							, kiData.KiGroupMaxVoltage.Text);
					}
					else
					{
						strGroupMaxVoltage = string.Format("Exp{0}#{1}-{2} {3}", 1
							,kiData.KiGroupMaxVoltagePFXSlotNo.Text 
							, kiData.KiGroupMaxVoltageTermNo.Text
							, kiData.KiGroupMaxVoltage.Text);
					}

					return strGroupMaxVoltage;
				}
				else
				{
					return "---";
				}
					}
					else
					{
						return "";
					}
				}
				return "";
			}
		}
		public string GroupMinVoltage
		{
			get
			{
				if(_pfxModel != null)
				{ 
					if (_pfxModel.Mon2Block.IOErr == false)
					{
				// Same layout and rules as GroupMaxVoltage, using the group minimum fields.
				if (_pfxModel.Mon2Block.KiGroupMinVoltagePFXSlotNo.Text != "0")
				{
					string strGroupMnVoltage ="";
					IMonData kiData = _pfxModel.Mon2Block;

					if (kiData.KiGroupMinVoltageSLNo.Text != "0")
					{
						int sl_no = kiData.KiGroupMinVoltageSLNo.ToInt32() + 1;
						strGroupMnVoltage = string.Format("Exp{0}#{1}-{2} {3}", sl_no
							, kiData.KiGroupMinVoltageSLSlotNo.Text
							, kiData.KiGroupMinVoltageTermNo.Text
							, kiData.KiGroupMinVoltage.Text);
					}
					else
					{
						strGroupMnVoltage = string.Format("Exp{0}#{1}-{2} {3}", 1
							, kiData.KiGroupMinVoltagePFXSlotNo.Text 
							, kiData.KiGroupMinVoltageTermNo.Text
							, kiData.KiGroupMinVoltage.Text);
					}

					return strGroupMnVoltage;
				}
				else
				{
					return "---";
				}
					}
					else
					{
						return "";
					}
				}
				return "";
			}

		}

		/// <summary>
		/// Setting false clears the latch that Status and SocImage set.
		/// </summary>
		public bool IOErr
		{	
			get
			{
				return _IOErr;
			}
			set
			{
				_IOErr = value;
			}
		}

		public Bitmap SocImage
		{
			get 
			{
				if (_pfxModel != null)
				{ 
					if (_pfxModel.Mon2Block.IOErr == false)
					{
						if (_pfxModel.SL01Control != null)
						{
							if (_pfxModel.SL01Control.IOErr == true)
							{
								_IOErr = true;
								return null;
							}
						}

						if (_pfxModel != null && _pfxModel.Soc != null)
						{
							// Copies the SOC text into KiSoc before the gauge is drawn;
							// double.Parse uses the current culture and throws on text that is not
							// a number.
							_pfxModel.Mon2Block.KiSoc.SetValue(ActionMode.DIRECT, double.Parse(_pfxModel.Soc));
						}
						// The bitmap returned by the previous read is disposed here, so a caller
						// must not keep using it after reading SocImage again.
						if(workBitmap != null)
							workBitmap.Dispose();
						// The gauge drawn from KiSoc is the base block's; MonData2Block's own SocImage is empty.
						workBitmap = ((AbstractMondata)_pfxModel.Mon2Block).SocImage;
						return workBitmap;
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
				
			}
		}

		public string No_String
		{
			get{return no_string;}
			set{no_string = value;}
		}

		public Color StsColor
		{
			get{
				// Red for a latched I/O error or for the monitor block's alarm flag, black
				// otherwise; when _IOErr is false the model must be set, since Mon2Block is read
				// directly.
				if (_IOErr)
				{
					return Color.Red;
				}
				else if (_pfxModel.Mon2Block.Almflag == true)
				{
					return Color.Red;
				}
				else
				{
					return Color.Black;
				}
			}
		}
	}
}
