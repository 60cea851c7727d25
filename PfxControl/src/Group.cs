/*
 * Ties one chamber controller, or none when the device name is "None", to a list of channel
 * observers, and drives a chamber state machine through IDLE, WAIT_TEMP, WAIT_TIME, RUN, SYNC,
 * PAUSE and ALM. Each NotifyObservers call passes the event to the handler for the current state
 * and stores the state it returns. The one-argument overload then applies extra rules: an empty
 * observer list forces IDLE, and a group whose high-priority channel is not active drops to PAUSE.
 * Chamber profiles and steps come from the high-priority channel's condition sequence and reach
 * the controller through SetStepData. Handlers share the profile, step and wait-start fields, so a
 * wait state depends on the handler that entered it having stamped its start time.
 */
using System;
using ConditionModel;
using System.Collections.Generic;
using log4net;
using PfxControl;
using MelmeVo;

using Dorvatix.B2kStdChamberInterface.Interop;

namespace PfxControl
{
	/// <summary>
	/// BPCのグループ管理クラス
	/// </summary>
	public class Group : IObservable
	{
		/// <summary>
		/// Shared by all groups; each constructor reads it for the name and then increments it, so
		/// groups are named Group1, Group2 and so on in construction order.
		/// </summary>
		private static int no = 1;

		/// <summary>
		/// AddObserver compares this against "Group8" to decide whether to register the group as
		/// the model's open-air group.
		/// </summary>
		private String groupName;

		/// <summary>
		/// The value "None" means no controller is created; SetAllChAlm and Alm also test for it.
		/// </summary>
		private string _dev;

		/// <summary>
		/// AddObserver and most handlers cast entries to PfxModel, so any other IObserver type
		/// would raise InvalidCastException there.
		/// </summary>
		private List<IObserver> ObserverList;

		private Condition _condition;

		/// <summary>
		/// Replaced by the return value of a state handler on each notify; ChangeHiPriority also
		/// sets it directly.
		/// </summary>
		private ChamberState _chamberState;

		private Pfx2121Model _pfx2121Model;

		/// <summary>
		/// Null for a "None" device; handlers test it to choose the open-group path or to skip
		/// chamber commands.
		/// </summary>
		private ChamberControl _ChamberControl;

		/// <summary>
		/// Current profile of the condition sequence; SendNextChamber and Pause replace it, and
		/// SendChamberStep reads its next step.
		/// </summary>
		private ChamberProfile _ChamberProfile;

		/// <summary>
		/// Step currently loaded into the controller; once it is null, SendChamberStep does nothing
		/// until a new profile supplies a step.
		/// </summary>
		private ChamberStep _ChamberStep;

		/// <summary>
		/// Stamped when WaitTemp moves to WAIT_TIME; WaitTime measures the soak time from it.
		/// </summary>
		private DateTime StartChamberWaitTime;

		/// <summary>
		/// Stamped on every entry to WAIT_TEMP; WaitTemp compares the elapsed time with the
		/// temperature wait limit.
		/// </summary>
		private DateTime StartChamberTempWaitTime;

		/// <summary>
		/// One event object reused on every tick; WaitTemp and WaitTime copy the code and option
		/// into it, and UpDateTime adds the temperature and sends it to all channels.
		/// </summary>
		private PfxEvent UpDateTimer;

		/// <summary>
		/// Elapsed time of the current wait, recalculated by WaitTemp and WaitTime and exposed
		/// through Ts.
		/// </summary>
		private TimeSpan ts;
		
		/// <summary>
		/// Setpoint that SetLastTemp writes back when the group alarms or loses its last observer.
		/// </summary>
		private double _LastTemp = 23;
		public double LastTemp 
		{
			get { return _LastTemp; }
			set { _LastTemp = value; }
		}
		
		private double _LastHumid = 50;
		public double LastHumid 
		{
			get { return _LastHumid; }
			set { _LastHumid = value; }
		}
		
		/// <summary>
		/// When false, SetLastTemp writes nothing to the chamber.
		/// </summary>
		private Boolean _LastSetEnable = true;
		public Boolean LastSetEnable 
		{
			get { return _LastSetEnable; }
			set { _LastSetEnable = value; }
		}

		// 2011/03/03 ALM処理方法追加対応

		enumALMSYNC AlmSync;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dev"></param>
		public Group(string dev,Pfx2121Model pfx2121Model,IStdChamber stdChamber, enumALMSYNC alm)
		{
			_pfx2121Model = pfx2121Model;
			_dev = dev;

			// Any other name, including an empty string, creates a controller for that device.
			if (dev != "None")
			{
				_ChamberControl = new ChamberControl(dev, stdChamber);
			}

			ObserverList = new List<IObserver>();
			// The counter is read before it is incremented, so the first group gets "Group1".
			groupName = "Group" + no.ToString();
			no++;
			UpDateTimer = new PfxEvent(EventCode.UPDATE_TIMER);

			// 2011/03/03 ALM処理方法追加対応

			AlmSync = alm;
		}
		
		public string DevName {
			get { return _dev; }
		}

		/// <summary>
		/// 状態プロパティ
		/// </summary>
		public ChamberState ChamberState
		{
            get { return _chamberState; }
		}

		public ChamberControl ChamberControl
		{
			get { return _ChamberControl; }
		}

		public ChamberProfile ChamberProfile {
			get { return _ChamberProfile; }
		}

		public TimeSpan Ts {
			get { return ts; }
		}

		/// <summary>
		/// Observerを通知者として登録します。
		/// <param name="pfxModel">登録対象Observer</param>
		/// </summary>
		public void AddObserver(IObserver pfxModel)
		{
			// A duplicate observer is ignored; a new one gets a back-reference to this group, and
			// Group8 is also registered as the model's open-air group.
			if(!ObserverList.Contains(pfxModel))
			{
				// 開放グループの登録
				PfxModel model = (PfxModel)pfxModel;
				ObserverList.Add(pfxModel);
				model.Group = this;

				if ("Group8".Equals(groupName))
				{
					model.OpenAirGroup = this;
				}
			}
		}
		
		public Condition condition
		{
			get {return _condition;}
			set {_condition = value;}
		}
		
		/// <summary>
		/// Advances within the current profile, but only after the running step reports finished;
		/// if the profile has no further step, _ChamberStep becomes null.
		/// </summary>
		private void SendChamberStep()
		{
			if (_ChamberStep != null)
			{
				if (_ChamberStep.IsFinish())
				{
					if (_ChamberControl != null)
					{
						if (_ChamberProfile == null) {
						return;
						}
						_ChamberStep = _ChamberProfile.GetNextChamberStep();
						if (_ChamberStep != null)
						{
							_ChamberControl.SetStepData(_ChamberStep);
							_ChamberStep.Start();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Loads the sequence's current profile, rewinds its step pointer and starts its first
		/// step; needs _condition to be set whenever a controller exists.
		/// </summary>
		private void SendNextChamber()
		{
			if (_ChamberControl != null)
			{
				_ChamberProfile = _condition.sequence.GetCurrentChamberProfile();
				if (_ChamberProfile != null)
				{
					_ChamberProfile.ResetChamberStep();
					_ChamberStep = _ChamberProfile.GetNextChamberStep();
					if (_ChamberStep != null)
					{
						_ChamberControl.SetStepData(_ChamberStep);
						_ChamberStep.Start();
					}
				}
			}
		}
		
		/// <summary>
		/// Shorter dispatch without exception handling or post-processing; ch is not used,
		/// WAIT_TEMP, WAIT_TIME and ALM leave the state unchanged, and the result is always false.
		/// </summary>
		public bool NotifyObservers(int ch, PfxEvent pfxEvent)
		{
			if (ObserverList.Count == 0)
			{
				return false;
			}
			
			switch (_chamberState)
			{
				case ChamberState.IDLE :
					if (_ChamberControl != null)
					{
						_chamberState = Idle(pfxEvent);
					}
					else
					{
						_chamberState = IdleOpen(pfxEvent);
					}
					break;
				case ChamberState.RUN :
					_chamberState = Run(pfxEvent);
					break;
				case ChamberState.PAUSE :
					_chamberState = Pause(pfxEvent);
					break;
				case ChamberState.SYNC :
					_chamberState = Sync(pfxEvent);
					SendChamberStep();
					break;
				case ChamberState.ALM :
					break;
			}
			return false;
		}
		
		
		/// <summary>
		/// 指定したチャンネルにイベントを通知する
		/// </summary>
		/// <param name="pfxEvent"></param>
		/// <returns></returns> 
		public bool NotifyObservers(PfxEvent pfxEvent)
		{
			// PfxModelオブジェクト型宣言
			PfxModel pfxModel = null;
			// hipriorityの有無
			Boolean hipriority = false;
			
			// A failed temperature read alarms every channel, but the state itself is changed only
			// by the handlers below.
			if (_ChamberControl != null)
			{
				try
				{
					pfxEvent.ChamberTemp =_ChamberControl.GetNowTemp();
				}
				catch
				{
					this.SetAllChAlm();
				}
			}
			else
			{
				pfxEvent.ChamberTemp = float.NaN;
			}
			
			// オブザーバが無いときはHIPRIORITY状態もなくなる
			if (ObserverList.Count == 0)
			{
				try
				{
					if (_chamberState != ChamberState.IDLE)
					{
						//last setting wrire to chamberdriver
						this.SetLastTemp();
					}
					_chamberState = ChamberState.IDLE;
				}
				catch (Exception)
				{
					_chamberState = ChamberState.ALM;
				}
			}
			
			// PfxModelに変更
			for (int i = 0; i < ObserverList.Count; i++)
			{
				if (ObserverList[i] != null)
				{
					pfxModel = (PfxModel)ObserverList[i];
					
					// エラーでなく、HIPRIORITYならば
					if (((pfxModel.IOError) == false)
					    && (pfxModel.HiPriority) == true)
					{
						// A/B/C-syncなら
						if ((pfxModel.State == PfxState.RUN) 
						    || (pfxModel.State == PfxState.AFTER_SYNC) 
						    || (pfxModel.State == PfxState.BEFORE_SYNC))
						{
							hipriority = true;
						}
					}
				}
			}
			
			// Controller-backed handlers are wrapped so that any exception alarms every channel
			// and sets ALM; an open group in WAIT_TEMP, WAIT_TIME or SYNC goes straight to RUN.
			switch (_chamberState)
			{
				case ChamberState.IDLE :
					if (_ChamberControl != null)
					{
						_chamberState = Idle(pfxEvent);
					}
					else
					{
						_chamberState = IdleOpen(pfxEvent);
					}
					break;
				case ChamberState.WAIT_TEMP :
					if (_ChamberControl != null)
					{
						try
						{
							_chamberState = WaitTemp(pfxEvent);
						}
						catch
						{
							this.SetAllChAlm();
							_chamberState = ChamberState.ALM;
						}
					}
					else
					{
						_chamberState = ChamberState.RUN;
					}
					break;
				case ChamberState.WAIT_TIME :
					if (_ChamberControl != null)
					{
						try
						{
							_chamberState = WaitTime(pfxEvent);
						}
						catch
						{
							this.SetAllChAlm();
							_chamberState = ChamberState.ALM;
						}
					}
					else
					{
						_chamberState = ChamberState.RUN;
					}
					break;
				case ChamberState.RUN :
					if (_ChamberControl != null)
					{
						try
						{
							_chamberState = Run(pfxEvent);
						}
						catch
						{
							this.SetAllChAlm();
							_chamberState = ChamberState.ALM;
						}
					}
					else
					{
						_chamberState = RunOpen(pfxEvent);
					}
					break;
				case ChamberState.SYNC :
					if (_ChamberControl != null)
					{
						try
						{
							_chamberState = Sync(pfxEvent);
						
							// 2011/03/07 項番89対応 SyncのConditionSettingを判定に追加
							if ((_chamberState == ChamberState.WAIT_TEMP) && pfxModel.HiPriority)
							{
								SendChamberStep();
							}
						}
						catch
						{
							this.SetAllChAlm();
							_chamberState = ChamberState.ALM;
						}
					}
					else 
					{
						_chamberState = ChamberState.RUN;
					}
					break;
				case ChamberState.PAUSE :
					try
					{
						_chamberState = Pause(pfxEvent);
					}
					catch
					{
						this.SetAllChAlm();
						_chamberState = ChamberState.ALM;
					}
					break;
				case ChamberState.ALM :
					try
					{
						// Exceptions from Alm are ignored, so the group stays in ALM.
						_chamberState = Alm(pfxEvent);
					}
					catch
					{
					}
					break;
			}
			// Runs only with a controller; the empty-list rule is applied again after the handler.
			// For example, in RUN with only a paused high-priority channel, hipriority is false
			// and the group becomes PAUSE; with an active one, a nonzero controller status alarms
			// everything.
			if (_ChamberControl != null)
			{
				if (ObserverList.Count == 0)
				{
					try
					{
						if (_chamberState != ChamberState.IDLE)
						{
							//last setting wrire to chamberdriver
							this.SetLastTemp();
						}
						_chamberState = ChamberState.IDLE;
					}
					catch (Exception)
				    {
					    _chamberState = ChamberState.ALM;
				    }
				}
				else if (_chamberState != ChamberState.ALM)
				{
					if(_chamberState != ChamberState.IDLE)
					{	
				 	if (hipriority != true)
				 	{
				 		_chamberState = ChamberState.PAUSE;
				 	}
				 	else if (_dev != "None")
				 	{
							if (_ChamberControl.GetStatus() != 0)
				 	   	{
								this.SetAllChAlm();
				 			_chamberState = ChamberState.ALM;
				   		}
					}
					}
				}
			}

			return false;
		}
		
		/// <summary>
		/// 状態の名称を返す
		/// </summary>
		/// <returns>状態を示す文字列</returns>
		public String GetChamberStateName()
		{
			// WAIT_TEMP is reported as "WAIT"; a value not listed returns null.
			String stateName = null;
			
			switch (_chamberState)
			{
				case ChamberState.IDLE :
					stateName = "IDLE";
					break;
				case ChamberState.RUN :
					stateName = "RUN";
					break;
				case ChamberState.PAUSE :
					stateName = "PAUSE";
					break;
				case ChamberState.SYNC :
					stateName = "SYNC";
					break;
				case ChamberState.WAIT_TEMP :
					stateName = "WAIT";
					break;
				case ChamberState.WAIT_TIME :
					stateName = "WAIT_TIME";
					break;
				case ChamberState.ALM :
					stateName = "ALM";
					break;	
			}
			
			return stateName;
		}
		
		/// <summary>
		/// Null entries are skipped, so an empty list or a list of nulls counts as all alarmed.
		/// </summary>
		private bool IsAllAlm()
		{
			PfxModel model;
			for ( int i=0 ; i<ObserverList.Count; i++)
			{
				model = (PfxModel)ObserverList[i];
				if (model != null)
				{
					if (model.State != PfxState.ALM)
					{
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// 状態RUN時の処理
		/// </summary>
		/// <param name="pfxEvent"></param>
		/// <returns>次の状態</returns>
		public ChamberState Run(PfxEvent pfxEvent)
		{
			PfxModel pfxModel;
			int almCount = 0;
			
			if (_ChamberControl != null)
			{
				pfxEvent.ChamberTemp = _ChamberControl.GetNowTemp();
			}
			else
			{
				pfxEvent.ChamberTemp = float.NaN;
			}
			
			for (int i = 0; i < ObserverList.Count; i++)
			{
				pfxModel = (PfxModel)ObserverList[i];
				if (pfxModel != null)
				{
					pfxModel.UpDate(pfxEvent);
					if (pfxModel.State == PfxState.ALM)
					{
						almCount ++;
					}
				}
			}

			if (this.IsAllAlm() == true)
			{
				//last setting wrire to chamberdriver
				this.SetLastTemp();
				return ChamberState.ALM;
			}
			if (almCount != 0)
			{
				// 2011/03/03 ALM処理方法追加対応
			
				if (AlmSync == enumALMSYNC.ALM)
				{
					// ALM alarms all channels; PAUSE pauses them but keeps the
					// group in RUN; CONTINUE takes no action here.
					UpDateAllCh(new PfxEvent(EventCode.DO_ALM));
					
					//last setting wrire to chamberdriver
					this.SetLastTemp();
					
					return ChamberState.ALM;
				}
				else if (AlmSync == enumALMSYNC.PAUSE)
				{
					UpDateAllCh(new PfxEvent(EventCode.DO_ALM_PASE));
				}
			}
			
			pfxModel = this.GetHiPriorityCh();
			if (pfxModel == null)
			{
				for (int i = 0; i < ObserverList.Count; i++)
				{
					pfxModel = (PfxModel)ObserverList[i];
					
					if (pfxModel != null)
					{
						if (pfxModel.State == PfxState.AFTER_SYNC)
						{
							pfxModel.UpDate(new PfxEvent(EventCode.DO_SYNC_NEXT));
						}
					}
				}
				return ChamberState.RUN;
			}
			else 
			{
				if (pfxModel.State == PfxState.AFTER_SYNC)
				{
					return ChamberState.SYNC;
				}
				SendChamberStep();
				return ChamberState.RUN;
			}
		}

		/// <summary>
		/// No-op for a "None" device, so open groups never force their channels into alarm here.
		/// </summary>
		private void SetAllChAlm()
		{
			if (_dev == "None")
			{
				return;
			}
			
			PfxModel pfxModel;
			for ( int i=0 ; i<ObserverList.Count; i++)
			{
				pfxModel = (PfxModel)ObserverList[i];
				
				if (pfxModel != null)
				{
					pfxModel.UpDate(new PfxEvent(EventCode.DO_ALM));
				}
			}
		}

		
		/// <summary>
		/// 状態IDLE(解放グループ)時の処理
		/// </summary>
		/// <param name="pfxEvent"></param>
		/// <returns>次の状態</returns>
		public ChamberState IdleOpen(PfxEvent pfxEvent)
		{
			if (_ChamberControl != null)
			{
				_ChamberControl.GetNowTemp();
			}
			
			// RUNの場合は、チャネルの状態もIDLE_RUNに変更
			if (pfxEvent.EventCode == EventCode.DO_RUN)
			{
				ChRun();
			}
			else if (pfxEvent.EventCode == EventCode.DO_STOP_NOW)
			{
				for (int i = ObserverList.Count - 1; i >= 0; i--)
				{
					PfxModel pfxModel = (PfxModel)ObserverList[i];
					
					if (pfxModel != null)
					{
						pfxModel.UpDate(pfxEvent);
					}
				}
			}
			else
			{
				// 2011/08/10
				ObserverList_ChannelUpdate(pfxEvent);
			}
			return ChamberState.IDLE;
		}

		// 独立で温度ごとに停止したグループのSTOPがウェイトに為らない対応
		private void ObserverList_ChannelUpdate(PfxEvent pfxEvent)
		{
			PfxModel pfxModel;
			int i = 0;

			// 通知者の有効CH取得
			List<int> NotifyChList = new List<int>();
			for (i = 0; i < ObserverList.Count; i++)
			{
				pfxModel = (PfxModel)ObserverList[i];
				if (pfxModel != null)
				{
					NotifyChList.Add(pfxModel.ChNo);
				}
			}

			// チャンネルの通知
			for (i = 0; i < NotifyChList.Count; i++)
			{
				for (int j = 0; j < ObserverList.Count; j++)
				{
					// 通知者のチャンネル番号と受信者のチャンネル番号が同じならOverserverのUpDateを実行する
					pfxModel = (PfxModel)ObserverList[j];
					if (pfxModel != null)
					{
						if (NotifyChList[i] == pfxModel.ChNo)
						{
							pfxModel.UpDate(pfxEvent);
							break;
						}
					}
				}
			}
		}

		
		/// <summary>
		/// 状態RUN(解放グループ)時の処理
		/// </summary>
		/// <param name="pfxEvent"></param>
		/// <returns>次の状態</returns>
		public ChamberState RunOpen(PfxEvent pfxEvent)
		{
			PfxModel pfxModel;
			for (int i = 0; i < ObserverList.Count; i++)
			{
				pfxModel = (PfxModel)ObserverList[i];
				if (pfxModel != null)
				{
					pfxModel.UpDate(pfxEvent);
				}
			}
			if (IsAllAlm() == true)
			{
				//last setting wrire to chamberdriver
				this.SetLastTemp();
				return ChamberState.ALM;
			}
			else
			{
				SendChamberStep();
				return ChamberState.RUN;
			}
		}

		/// <summary>
		/// Uses the IObserver interface without casting, so it works with any observer type.
		/// </summary>
		private void UpDateAllCh(PfxEvent pfxEvent)
		{
			IObserver observer;
			for (int i = 0; i < ObserverList.Count; i++)
			{
				observer = ObserverList[i];
				if (observer != null)
				{
					observer.UpDate(pfxEvent);
				}
			}
		}
		
		/// <summary>
		/// Sends the event to all channels. A continue event makes each high-priority channel
		/// rewind the condition sequence and load its first step, and the group then waits for
		/// temperature; any other event keeps PAUSE. Needs _condition whenever a high-priority
		/// channel is present.
		/// </summary>
		public ChamberState Pause(PfxEvent pfxEvent)
		{
			if (_ChamberControl != null)
			{
				_ChamberControl.GetNowTemp();
			}
			
			UpDateAllCh(pfxEvent);
			
			if (pfxEvent.EventCode == EventCode.DO_CONTINUE_AT ||
				pfxEvent.EventCode == EventCode.DO_CONTINUE_NEXT)
			{
				// 2011/03/09 項番101対応 全ての送る前にPAUSEにある全チャンネルの温度を設定する
				foreach (PfxModel pfxModel in ObserverList)
				{
					if (pfxModel != null)
					{
						if (pfxModel.HiPriority)
						{
							_condition.sequence.ResetChamberStep();
							_ChamberStep = _condition.sequence.GetNextChmberStep();
							_ChamberProfile = _condition.sequence.GetChamberProfile();
					
							if (_ChamberControl != null)
							{
								if (_ChamberStep != null)
								{
									_ChamberControl.SetStepData(_ChamberStep);
									_ChamberStep.Start();
								}
							}
						}
					}
				}
				
				this.StartChamberTempWaitTime = DateTime.Now;
				return ChamberState.WAIT_TEMP;
			}
			else
			{
				return ChamberState.PAUSE;
			}
		}
		
		public ChamberState Alm(PfxEvent pfxEvent)
		{
			if (_ChamberControl != null)
			{
				_ChamberControl.GetNowTemp();
			}
			
			UpDateAllCh(pfxEvent);
			
			// AlmにResetイベントが来たら
			if (pfxEvent.EventCode == EventCode.DO_RESET)
			{
				// A "None" group leaves ALM on reset without checking anything; for any other
				// device, the constructor has created a controller whose status is read below.
				if (_dev == "None")
				{
					return ChamberState.IDLE;
				}
				// 状態はALMで実際の槽の状態が異常でなければIdleを返す
				// そうしないとALMの温度が出ない
				else if (_ChamberControl.GetStatus() == 0)
				{
					return ChamberState.IDLE;
				}
			}
			return ChamberState.ALM;
		}
		
		/// <summary>
		/// Releases every channel with DO_SYNC_NEXT and always returns RUN.
		/// </summary>
		private ChamberState SyncNext()
		{
			ChSyncNext();
			return ChamberState.RUN;
		}
		
		/// <summary>
		/// An explicit next event loads the next profile, releases all channels and starts the
		/// temperature wait. Without a controller or profile, channels are released straight to
		/// RUN. Otherwise it counts channels waiting with sync enabled, alarmed channels, and
		/// finished, idle or standby channels, and moves on once every other channel is waiting.
		/// </summary>
		public ChamberState Sync(PfxEvent pfxEvent)
		{
			bool HiPriorityModelDoNext = false;
			
			// SYNC条件の状態で＊を押したら
			if (pfxEvent.EventCode == EventCode.DO_SYNC_NEXT ||
	        	pfxEvent.EventCode == EventCode.DO_CONTINUE_NEXT)
			{
				this.SendNextChamber();
				this.SyncNext();
				this.StartChamberTempWaitTime = DateTime.Now;
				
				return ChamberState.WAIT_TEMP;
			}
			
			if (_ChamberControl == null)
			{
				this.SyncNext();
	        	return ChamberState.RUN;
			}
			
			if (_ChamberProfile == null)
			{
				this.SyncNext();
	        	return ChamberState.RUN;
			}
			UpDateAllCh(pfxEvent);
			int doCount = 0;
			int almCount = 0;
			int otherCount = 0;
			// Entries are cast and read without a null check, unlike the other loops.
			foreach(PfxModel pfxModel in ObserverList)
			{
				if (pfxModel.State == PfxState.AFTER_SYNC && pfxModel.EnableSync == true)
				{
					doCount++;
				}
				else if (pfxModel.State == PfxState.ALM)
				{
					almCount++;
				}
				else if (pfxModel.State == PfxState.END ||
				         pfxModel.State == PfxState.IDLE ||
				         pfxModel.State == PfxState.STANDBY)
				{
					otherCount++;
				}
				// 2011/02/18 条件設定が反映されない
				if (pfxModel.HiPriority && pfxModel.EnableSync == false)
				{
					HiPriorityModelDoNext = true;
				}
			}
	        // For example, 5 observers, 1 finished and 4 waiting gives 4 == 5 - 1; alternatively,
	        // a high-priority channel with sync disabled lets the group move on without the
	        // others.
	        if (doCount == ObserverList.Count - otherCount ||
	           HiPriorityModelDoNext == true)
			{
				SendNextChamber();
				// Only a complete sync releases every channel; otherwise only the active
				// high-priority channel receives DO_SYNC_NEXT.
				if (doCount == ObserverList.Count - otherCount)
				{
					SyncNext();
				}
				else
				{
					//通知者は有効か
					PfxModel hiPriorityModel = GetHiPriorityCh();
					if (hiPriorityModel != null)
					{
						hiPriorityModel.UpDate( new PfxEvent(EventCode.DO_SYNC_NEXT));
					}
				}
				this.StartChamberTempWaitTime = DateTime.Now;
				
				return ChamberState.WAIT_TEMP;
			}
			else if (almCount != 0)
			{
				// 2011/03/03 ALM処理方法追加対応

				if (AlmSync == enumALMSYNC.CONTINUE)
				{
					// Under CONTINUE the group moves on once every channel is either waiting or
					// in alarm; for example 3 waiting plus 2 alarmed out of 5.
					if (doCount + almCount == ObserverList.Count)
					{
						SyncNext();
			        	return ChamberState.RUN;
					}
				}
				else if (AlmSync == enumALMSYNC.ALM)
				{
					UpDateAllCh(new PfxEvent(EventCode.DO_ALM));

					//last setting wrire to chamberdriver
					this.SetLastTemp();
					
					return ChamberState.ALM;
				}
					
			}
			
			return ChamberState.SYNC;
		}
		
		/// <summary>
		/// Sends the timer event before anything else, so channels see the current temperature on
		/// every tick. With first-step sync enabled, the group waits for the chamber to reach the
		/// profile range, and an overrun alarms. Without first-step sync it goes to WAIT_TIME
		/// without a timestamp, which WaitTime then skips.
		/// </summary>
		public ChamberState WaitTemp(PfxEvent pfxEvent)
		{
			this.UpDateTimer.EventCode = pfxEvent.EventCode;
			this.UpDateTimer.Option = pfxEvent.Option;
			this.UpDateTime();
			
			this.ts = System.DateTime.Now.Subtract(StartChamberTempWaitTime);
			
			if (_ChamberProfile == null || this._ChamberControl == null)
			{
				this.StartChamberWaitTime = DateTime.Now;
				return ChamberState.WAIT_TIME;
			}

			if (_ChamberProfile.EnableFirstStepSync == true)
			{
				if (_ChamberControl.IsInnerTemp(_ChamberProfile) != false)
				{
					this.StartChamberWaitTime = DateTime.Now;
					return ChamberState.WAIT_TIME;
				}
				// 2011/03/02 項番64対応
				else if (ts.TotalSeconds <= _ChamberProfile.KiTempWaitLimitedTime.ToInt32())
				{
					return ChamberState.WAIT_TEMP;
				}
				else
				{
					UpDateAllCh(new PfxEvent(EventCode.DO_ALM));
					//last setting wrire to chamberdriver
					this.SetLastTemp();
					return ChamberState.ALM;
				}
			}
			else
			{
				return ChamberState.WAIT_TIME;
			}
		}
		
		/// <summary>
		/// Derives the group state from the high-priority channel. BEFORE_SYNC, PAUSE, END and a
		/// missing channel first send DO_WAIT_NEXT to all channels; RUN notifies no one; any
		/// unlisted state restores the setpoints and alarms.
		/// </summary>
		private ChamberState DoNextState()
		{
			PfxModel hiPriorityModel = GetHiPriorityCh();
			
			if (hiPriorityModel == null)
			{
				this.ChWaitNext();
				return ChamberState.RUN;
			}
				
			switch (hiPriorityModel.WhitchRunPauseSync())
			{
				case PfxState.BEFORE_SYNC :
					this.ChWaitNext();
					return ChamberState.RUN;
				case PfxState.RUN :
					return ChamberState.RUN;
				case PfxState.AFTER_SYNC :
					return ChamberState.SYNC;
				case PfxState.PAUSE :
					this.ChWaitNext();
					return ChamberState.PAUSE;
				case PfxState.END :
					this.ChWaitNext();
					return ChamberState.RUN;
				default :
					//last setting wrire to chamberdriver
					this.SetLastTemp();
					return ChamberState.ALM;
			}
		}

		/// <summary>
		/// Holds the soak only when a profile and controller exist and first-step sync is enabled.
		/// With KiWaitTime 300, the group stays at 300 s and at 301 s calls Start on the current
		/// step again, then hands over to DoNextState.
		/// </summary>
		public ChamberState WaitTime(PfxEvent pfxEvent)
		{
			this.UpDateTimer.EventCode = pfxEvent.EventCode;
			this.UpDateTimer.Option = pfxEvent.Option;
			this.UpDateTime();
			this.ts = System.DateTime.Now.Subtract(StartChamberWaitTime);
			
			if (_ChamberProfile == null || this._ChamberControl == null
			    || _ChamberProfile.EnableFirstStepSync != true)
			{
				return DoNextState();
			}
			
			if (ts.TotalSeconds > _ChamberProfile.KiWaitTime.ToInt32())
			{
				if (_ChamberStep != null)
				{
					_ChamberStep.Start();
				}
				return DoNextState();
			}
			return ChamberState.WAIT_TIME;
		}
		
		/// <summary>
		/// Open groups report NaN as the chamber temperature, so channels can tell that no chamber
		/// reading exists.
		/// </summary>
		private void UpDateTime()
		{
			if (_ChamberControl != null)
			{
				this.UpDateTimer.ChamberTemp = _ChamberControl.GetNowTemp();
			}
			else
			{
				this.UpDateTimer.ChamberTemp = float.NaN;
			}
			
			// 2011/03/28 項番186対応 
			UpDateAllCh(this.UpDateTimer);
		}

		/// <summary>
		/// 待機状態時の処理
		/// </summary>
		/// <param name="pfxEvent"></param>
		/// <returns>次の状態</returns>
		public ChamberState Idle(PfxEvent pfxEvent)
		{
			if (ObserverList.Count == 0)
			{
				if (_ChamberControl != null)
				{
					_ChamberControl.GetNowTemp();
				}
				// 2011/05/26 チャンバ設定値をクリアして、設定を再設定できるように変更
				_ChamberControl.ChamberNowSetteing = null;
				return ChamberState.IDLE;
			}
			
			UpDateTime();
			
			if (pfxEvent.EventCode == EventCode.DO_RUN)
			{
				// チャンバーがない場合温度の上昇待機状態がないため、そのままRUN状態に移行する
				if (_ChamberControl == null)
				{
					// 2011/03/09 項番111、項番178対応 The timing of the Open group Run,it is set in a model.UpDate()
					ChRun();
					this.StartChamberTempWaitTime = DateTime.Now;
					// 2011/03/25 待機中にHotsterが含まれていて待機中にDo_Runを実行
					// 待機温度(23度)に移行する前に実験温度に成る対応 
					return ChamberState.WAIT_TEMP;
				}

				// 2011/08/03 待機状態で対象槽のチャンネルが＊を押した時 実験温度の設定を開始してしまう
				// 装置枠グループを含む場合 待機温度の設定と実験温度の設定が競合する
				// 試験開始時以外ではチャンバーの設定を行わない
				foreach (PfxModel pfxModel in ObserverList)
				{
					if (pfxModel != null)
					{
						if (pfxModel.HiPriority)
						{
							// Unlike Pause, this does not call ResetChamberStep first; it takes
							// the next step from wherever the sequence currently points.
							_ChamberStep = _condition.sequence.GetNextChmberStep();
							_ChamberProfile = _condition.sequence.GetChamberProfile();
					
							if (_ChamberControl != null)
							{
								if (_ChamberStep != null)
								{
									_ChamberControl.SetStepData(_ChamberStep);
									_ChamberStep.Start();
								}
							}
						}
					}
				}


				// 2011/03/09 項番111、項番178対応 The timing of the Open group Run,it is set in a model.UpDate()
				ChRun();
				
				this.StartChamberTempWaitTime = DateTime.Now;
				return ChamberState.WAIT_TEMP;
			}
			if (pfxEvent.EventCode == EventCode.DO_PAUSE)
			{
				foreach (PfxModel pfxModel in ObserverList)
				{
					if (pfxModel != null)
					{
						pfxModel.UpDate(pfxEvent);
					}
				}
				
				return ChamberState.PAUSE;
			}
			return ChamberState.IDLE;
		}

		private void SendNextTemp()
		{
		}

		/// <summary>
		/// Writes to the controller directly, so it needs a device other than "None".
		/// </summary>
		public void SetTemperature(double temp)
		{
			_ChamberControl.SetTemperature(temp);
		}
		
		public void SetHumidity(double humid)
		{
			_ChamberControl.SetHumidity(humid);
		}
		
		/// <summary>
		/// Removing the last observer makes the next one-argument NotifyObservers restore the last
		/// setpoints and return to IDLE.
		/// </summary>
		public void Disconnect(PfxModel pfxModel)
		{
			if (ObserverList.Contains(pfxModel))
			{
				ObserverList.Remove(pfxModel);
			}
		}
		
		public void DisconnectAll()
		{
			ObserverList.Clear();
		}
	    
	    
	    /// <summary>
	    /// サイトAからRUN信号
	    /// </summary>
	    private void ChRun()
	    {
			IObserver observer;
			PfxModel model;
			
	    	for (int i = 0; i < ObserverList.Count; i++)
	    	{
	    		observer = ObserverList[i];
	    		if (observer != null)
	    		{
				    model = (PfxModel)observer;
				    
					if (model.IsStartCh == true)
					{
	    			   	observer.UpDate(new PfxEvent(EventCode.DO_RUN));
					   	model.IsStartCh = false;
					}
	    		}
	    	}
	    }

	    /// <summary>
	    /// サイトAからSYNC_NEXT信号
	    /// </summary>
	    private void ChSyncNext()
	    {
			IObserver observer;
	    	for (int i = 0; i < ObserverList.Count; i++)
	    	{
	    		observer = ObserverList[i];
	    		if (observer != null)
	    		{
	    			observer.UpDate(new PfxEvent(EventCode.DO_SYNC_NEXT));
	    		}
	    	}
	    }

	    
	    /// <summary>
	    /// 受信を待っている機器がSYNCでない場合は変更する
	    /// </summary>
	    private void ChWaitNext()
	    {
			IObserver observer;
	    	for (int i = 0; i < ObserverList.Count; i++)
	    	{
	    		observer = ObserverList[i];
	    		if (observer != null)
	    		{
	    			observer.UpDate(new PfxEvent(EventCode.DO_WAIT_NEXT));
	    		}
	    	}
	    }
	    
		/// <summary>
		/// HiPriorityのペアホルダを取得する
		/// </summary>
		/// <returns>HiPriorityのペアホルダ</returns>
		public PfxModel GetHiPriorityCh()
		{
			// Returns the first high-priority channel that is active, paused included; unlike the
			// check in NotifyObservers, IOError is not tested.
			PfxModel model = null;
			for ( int i=0 ; i<ObserverList.Count; i++)
			{
				model = (PfxModel)ObserverList[i];
				if (model != null)
				{
					if ((model.State == PfxState.RUN) ||
					  	(model.State == PfxState.AFTER_SYNC) ||
					    (model.State == PfxState.BEFORE_SYNC) ||
					    (model.State == PfxState.PAUSE))
					{
						if (model.HiPriority)
						{	
							return model;
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the live list, not a copy, so changes made through it change the group's
		/// observers.
		/// </summary>
		public List<IObserver> Observer {
            get { return ObserverList; }
        }

		/// <summary>
		/// HiPriorityを変更する
		/// </summary>
		/// <param name="ch"></param>
		public void ChangeHiPriority(int ch)
		{
			// If no channel has number ch, every flag is cleared and nothing else changes; a match
			// with a condition also releases every channel and sets WAIT_TEMP directly, without
			// going through a handler.
			foreach(PfxModel model in ObserverList)
			{
				if (model != null)
				{
					// Moves the flag to this channel, clearing it on the others; a channel with a
					// condition restarts the chamber profile and puts the group into temperature
					// waiting.
					model.HiPriority = false;
					if (model.ChNo == ch)
					{
						model.HiPriority = true;
						this._condition = model.Condition;
						
						if (this._condition != null)
						{
							SendNextChamber();
							SyncNext();
							this.StartChamberTempWaitTime = DateTime.Now;
							_chamberState = ChamberState.WAIT_TEMP;
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Exceptions from the controller are not caught here; the empty-list path in
		/// NotifyObservers turns them into ALM.
		/// </summary>
		private void SetLastTemp()
		{
			if ((_ChamberControl != null)&&(_LastSetEnable == true))
			{
				_ChamberControl.SetTemperature(_LastTemp);
				_ChamberControl.SetHumidity(_LastHumid);
			}
		}
	}
}
