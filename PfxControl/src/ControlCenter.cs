/*
 * Coordinates the test channels and climate chambers. It keeps one PfxModel slot per channel,
 * groups the channels into chamber Groups, and sends run, stop, pause, reset and continue events
 * to those groups. The Group at index i serves chamber i+1, and the extra slot at GlobalInfo.MaxCh
 * is the group named "None", where channels with no chamber, ended channels and stopped channels
 * are parked. A channel must first be connected with the MakeCh overload that takes a client; the
 * other MakeCh overloads return null for an empty slot. TimerUpDate is the periodic driver: it
 * pushes timer events to the groups, disconnects channels with I/O errors and moves finished
 * channels to "None". The run commands end with SaveInfo, which records each channel's life file
 * and model in ComeBack.xml so that LoadInfo can read them back at the next start.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using MelmeVo;
using PfxControl.Properties;
using ConditionModel;
using dao;
using ResultModel;
using log4net;
using System.Reflection;

namespace PfxControl
{
	/// <summary>
	/// シーケンス制御サービスクラス
	/// </summary>
	public class ControlCenter: IObservable
	{
        /// <summary>
        /// Path below the user's application data folder; the second constructor appends it to that
        /// folder before reading the LAN settings.
        /// </summary>
        private const string LanSettingsFilePath
      = @"\Dorvatix\SD007-BPC_V2\ChamberLANSettings.xml";

		/// <summary>
		/// スタート情報
		/// </summary>
		public PfxControl.StartInfo[] StartInfo;

		/// <summary>
		/// テキスト出力
		/// </summary>
		public CTextOutputter _CreateText;

		/// <summary>
		/// チャンネル戻り情報ファイル
		/// </summary>
		private string ComeBackFile = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\ComeBack.xml";

		/// <summary>
		/// チャンネル戻り情報
		/// </summary>
		private ComeBack[] _ComeBack;

		/// <summary>
		/// チャンネル一覧
		/// </summary>
		private PfxModel[] ChList;

		/// <summary>
		/// Null when the object is built through the constructor without a BindingSource.
		/// SetOperationMonitor then returns at once, so monitors are kept in _operationMonitor but
		/// never added to a bound list.
		/// </summary>
		private BindingSource bindingSource;

		/// <summary>
		/// One monitor per channel index. A slot stays null until the channel has an address at
		/// construction or is connected through MakeCh with a client.
		/// </summary>
		private OperationMonitor[] _operationMonitor;

		/// <summary>
		/// チャンバグループ
		/// </summary>
		private Group[] _GroupList;

		/// <summary>
		/// Passed to each PfxModel when its channel is first connected.
		/// </summary>
		private DBEngine dbE;

		Pfx2121Model _pfx2121Model;

		/// <summary>
		/// Observers of this object itself; they receive the timer event at the end of TimerUpDate.
		/// </summary>
		private List<IObserver> observerList;

		/// <summary>
		/// 各チャンネルの条件データ
		/// </summary>
		private Condition[] _Condition;

		/// <summary>
		/// One timer event object is reused on every tick, both for the groups and for this
		/// object's own observers.
		/// </summary>
		private PfxEvent UpDateTimer;

		/// <summary>
		/// Sent to the groups on each TimerUpDate before UpDateTimer. RcvHSMon is sent after it, so
		/// each tick runs SendMon, then UpDateTimer, then RcvHSMon.
		/// </summary>
		private PfxEvent SendMon;

		private PfxEvent RcvHSMon;

		/// <summary>
		/// This run event is reused for every StartCh call, whereas stop, pause, reset and continue
		/// build a new event on each call.
		/// </summary>
		private PfxEvent DoRun;

        /// <summary>
        /// Chamber情報
        /// </summary>
        private ChamberControlCenter _chamberControlCenter;

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// CAN
        /// </summary>
        private CANConnect _can;

        /// <summary>
        /// Starts as a new default object; only the second constructor replaces it with the
        /// settings read from file.
        /// </summary>
        private ChamberLanSettings _chamberLanSettings
          = new ChamberLanSettings();

		/// <summary>
		/// Same folder that holds ComeBackFile; SaveInfo creates it when the ComeBack file is
		/// missing.
		/// </summary>
		private static string spAppData = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2";

		/// <summary>
		/// Load 時
		/// </summary>
        public ControlCenter(DBEngine dbE, enumALMSYNC alm)
		{
			// ChamberControlCenterの読み込み
            _chamberControlCenter = this.ReadChamberControl();

			// 各チャンネルの条件データ
			this._Condition = new Condition[GlobalInfo.MaxCh];
			// Gives every channel an empty ComeBack entry, so SaveInfo can write into _ComeBack by
			// channel number even before any LoadInfo.
			this.MakeConBack();

			// One slot more than there are channels: index GlobalInfo.MaxCh belongs to the "None"
			// group built after the loop.
			this.StartInfo = new PfxControl.StartInfo[GlobalInfo.MaxCh + 1];

			this._GroupList = new PfxControl.Group[GlobalInfo.MaxCh + 1];

			this._CreateText = new CTextOutputter();

			this._operationMonitor = new OperationMonitor[GlobalInfo.MaxCh];

			this.ChList = new PfxModel[GlobalInfo.MaxCh];


			// Group i serves chamber i+1 and takes the standard chamber for that 1-based number.
			// For example, i = 0 gives the name "Chamber 1" and calls GetStdChamber(1).
			for (int i = 0; i < GlobalInfo.MaxCh; i++)
			{
				// スタート情報
				this.StartInfo[i] = new PfxControl.StartInfo();
				this.StartInfo[i].ChamberName = "None";

				// チャンバグループ
				_GroupList[i] = new Group("Chamber " + (i + 1).ToString()
                  , _pfx2121Model, _chamberControlCenter.GetStdChamber(i + 1), alm);
			}

			// The extra slot is the group named "None", which has no chamber. MakeCh marks
			// channels bound to it as open air, and TimerUpDate and StopAll park channels in it.
			this.StartInfo[GlobalInfo.MaxCh] = new PfxControl.StartInfo();
			this.StartInfo[GlobalInfo.MaxCh].ChamberName = "None";
			_GroupList[GlobalInfo.MaxCh] = new Group(this.StartInfo[GlobalInfo.MaxCh].ChamberName, _pfx2121Model, null, alm);

			this.dbE = dbE;
			this.observerList = new List<IObserver>();
			this.UpDateTimer = new PfxEvent(EventCode.UPDATE_TIMER, 1);
			this.DoRun = new PfxEvent(EventCode.DO_RUN);
			this.SendMon = new PfxEvent(EventCode.SENDMON_TIMER);
			this.RcvHSMon = new PfxEvent(EventCode.HSMON_TIMER);
			// CANなし
			this._can = new CANConnect(null);
		}

		/// <summary>
		/// Operation monitorの設定
		/// </summary>
		void SetOperationMonitor(OperationMonitor operationMonitor)
		{
			// Without a bound list, as with the first constructor, monitors are not displayed.
			if (this.bindingSource == null)
				return;

			if (bindingSource.Count == 0)
			{
				this.bindingSource.Add(operationMonitor);
				return;
			}

			// Finds the first entry with a higher channel number and inserts before it, keeping
			// the list sorted by Ch; an equal number goes after the existing entries. Example: for
			// Ch 0, 2, 5, a new Ch 3 stops at i = 2 and gives 0, 2, 3, 5, while a new Ch 7 runs to
			// the end and is appended.
			int i = 0;
			for (; i < bindingSource.Count; i++)
			{
				OperationMonitor operMon = (OperationMonitor)this.bindingSource[i];
				if (operMon.Ch > operationMonitor.Ch)
					break;
			}
			this.bindingSource.Insert(i, operationMonitor);
		}

        /// <summary>
        /// Reads ChamberControlCenter.xml from the application data folder. Any failure, including
        /// a missing or malformed file, yields a new default instance instead of an exception.
        /// </summary>
        private ChamberControlCenter ReadChamberControl()
        {
        	ChamberControlCenter chamberControl = null;

            string SettingFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
            	+ @"\Dorvatix\SD007-BPC_V2\ChamberControlCenter.xml";

            try
            {
                XmlSerializer sr = new XmlSerializer(typeof(ChamberControlCenter));

                using (Stream sw = new FileStream(SettingFile, FileMode.Open, FileAccess.Read))
                {
                    chamberControl = (ChamberControlCenter)sr.Deserialize(sw);
                    sw.Close();
                }
            }
            catch (FileNotFoundException)
            {
                chamberControl = new ChamberControlCenter();
            }
            catch (Exception)
            {
                chamberControl = new ChamberControlCenter();
            }

            return chamberControl;
        }

		/// <summary>
		/// Load 時
		/// </summary>
		/// <param name="bindingSource"></param>
		/// <param name="dbE"></param>
		/// <param name="adr"></param>
		/// <param name="alm"></param>
		/// <param name="canStsus"></param>
		public ControlCenter(BindingSource bindingSource, DBEngine dbE, IPAddress[] adr,
			enumALMSYNC alm, ToolStripStatusLabel canStsus)
		{
			// ChamberLANSettingsの読み込み
			var converter = new XmlDataConverter();
			// The LAN settings are read first; SetChamberContorol later takes each chamber's LAN
			// flag from them.
			string chamberLanSettingFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
			  + LanSettingsFilePath;
			_chamberLanSettings
			  = converter.DeserializeFromXml<ChamberLanSettings>(chamberLanSettingFile);

            // ChamberControlCenterの読み込み
            _chamberControlCenter = this.ReadChamberControl();

			// 各チャンネルの条件データ
			this._Condition = new Condition[GlobalInfo.MaxCh];
			this.MakeConBack();

			this.StartInfo = new PfxControl.StartInfo[GlobalInfo.MaxCh + 1];

			this._GroupList = new PfxControl.Group[GlobalInfo.MaxCh + 1];
			this.bindingSource = bindingSource;
			this._operationMonitor = new OperationMonitor[GlobalInfo.MaxCh];
			this.ChList = new PfxModel[GlobalInfo.MaxCh];


			for (int i = 0; i < GlobalInfo.MaxCh; i++)
			{
				// adr must hold at least GlobalInfo.MaxCh entries. Only channels with an address
				// get a monitor now; the rest get one when first connected through MakeCh with a
				// client.
				if (adr[i] != null)
				{
					OperationMonitor operMon = new OperationMonitor(i);
					this.SetOperationMonitor(operMon);
					this._operationMonitor[i] = operMon;
				}
			}

			for (int i = 0; i < GlobalInfo.MaxCh; i++)
			{
				// スタート情報
				this.StartInfo[i] = new PfxControl.StartInfo();
				this.StartInfo[i].ChamberName = "None";

				// チャンバグループ
				_GroupList[i] = new Group("Chamber " + (i + 1).ToString()
                  , _pfx2121Model, _chamberControlCenter.GetStdChamber(i + 1), alm);
			}

			this.StartInfo[GlobalInfo.MaxCh] = new PfxControl.StartInfo();
			this.StartInfo[GlobalInfo.MaxCh].ChamberName = "None";
			_GroupList[GlobalInfo.MaxCh] = new Group(this.StartInfo[GlobalInfo.MaxCh].ChamberName, _pfx2121Model, null, alm);
			this.dbE = dbE;
			this.observerList = new List<IObserver>();
			this.UpDateTimer = new PfxEvent(EventCode.UPDATE_TIMER, 1);
			this.DoRun = new PfxEvent(EventCode.DO_RUN);
			this.SendMon = new PfxEvent(EventCode.SENDMON_TIMER);
			this.RcvHSMon = new PfxEvent(EventCode.HSMON_TIMER);
			this._can = new CANConnect(canStsus);
		}

		/// <summary>
		/// チャンネル戻り情報を作成する
		/// </summary>
		public void MakeConBack()
		{
			// Discards any entries read by LoadInfo and gives every channel a fresh entry.
			this._ComeBack = new ComeBack[GlobalInfo.MaxCh];
			for (int i = 0; i < this._ComeBack.Length; i++)
			{
				this._ComeBack[i] = new ComeBack();
			}
		}

        /// <summary>
        /// チャンネル戻り情報を保存する
        /// </summary>
		public void SaveInfo()
		{
			// CombackChを作成する
			for (int i = 0; i < GlobalInfo.MaxCh; i++)
			{
				// Entries are written at model.ChNo, not at the loop index. Empty slots are
				// skipped, so their entries keep whatever they held before.
				PfxModel model = this.ChList[i];
				if (model == null)
			 		continue;

				// A model with life data is recorded as connected together with its life file; a
				// connected model without life data has its entry cleared.
				if (model.LifeData != null)
				{
					this._ComeBack[model.ChNo].LifeFileName = model.LifeData.LifeFileName;
					this._ComeBack[model.ChNo].PfxModel = model;
					this._ComeBack[model.ChNo].Connected = true;
				}
				else
				{
					this._ComeBack[model.ChNo].LifeFileName = null;
					this._ComeBack[model.ChNo].PfxModel = null;
					this._ComeBack[model.ChNo].Connected = false;
				}
			}

			// The file is overwritten (FileMode.Create truncates it) only when it already exists.
			// When it is missing, this call only makes sure the folder exists and writes nothing.
			if (File.Exists(this.ComeBackFile))
			{
				XmlSerializer serializeObj = new XmlSerializer(typeof(ComeBack[]));

				using (Stream stream = new FileStream(this.ComeBackFile, FileMode.Create))
				{
					serializeObj.Serialize(stream, this._ComeBack);
					stream.Close();
				}
			}
			else
			{
				if (!Directory.Exists(spAppData))
				{
					Directory.CreateDirectory(spAppData);
				}
			}
		}

        /// <summary>
        /// 前回保存情報の読み込み
        /// </summary>
        public void LoadInfo()
		{
			// On a first start there is no file yet and the entries made by MakeConBack stay.
			if (!File.Exists(this.ComeBackFile))
				return;
			// There is no try/catch here, so a malformed file throws to the caller and _ComeBack
			// keeps its previous entries.
			XmlSerializer serializeObj = new XmlSerializer(typeof(ComeBack[]));
			// The array is replaced wholesale, so its length comes from the file.
			using (Stream stream = new FileStream(this.ComeBackFile, FileMode.Open))
			{
				this._ComeBack = (ComeBack[])serializeObj.Deserialize(stream);
				stream.Close();
			}
		}

		/// <summary>
		/// LifeDataをチャンネルにセットする
		/// </summary>
		/// <param name="life"></param>
		/// <param name="ch"></param>
		public void SetLifeData(LifeData life, int ch)
		{
			// The channel must already be connected; an empty slot throws NullReferenceException.
			this.ChList[ch].LifeData = life;
		}

		/// <summary>
		/// Returns the live array, so callers see the slots directly and can change them; PfxList
		/// below returns the same array.
		/// </summary>
		public PfxModel[] GetChList()
		{
			return this.ChList;
		}

        public PfxModel[] PfxList
        {
            get { return this.ChList; }
        }

		/// <summary>
		/// 実行条件でチャンネルを作る
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="condition"></param>
		/// <param name="name"></param>
		/// <param name="hiPriority"></param>
		/// <returns></returns>
		public PfxModel MakeCh(int ch, Condition condition, string name, bool hiPriority)
		{
			// Binds an already connected channel to a chamber with a new condition, and returns
			// null when the slot is empty.
			Group group;
			PfxModel pModel = null;

			if (this.ChList[ch] == null)
				return null;
			pModel = this.ChList[ch];

			pModel.Condition = condition;
			pModel.HiPriority = hiPriority;
			pModel.IsStartCh = true;

			// Removes the model from every group, including "None". After this call it belongs
			// only to the group named below, or to no group if that name is unknown.
			for (int i = 0; i < this._GroupList.Length; i++)
			{
				this._GroupList[i].Disconnect(pModel);
			}

			group = this.GetGroup(name);
			if (group != null)
			{
				group.AddObserver(pModel);

				// Only a high-priority channel sets the group's shared condition; other channels
				// keep their condition on the model alone.
				if (hiPriority)
				{
					group.condition = condition;
				}

				this._operationMonitor[ch].setMonCondition(pModel, condition);
				// The "None" group has no chamber, so its channels are marked as running in open
				// air.
				if (name == "None")
				{
					pModel.IsOpenAir = true;
				}
				else
				{
					pModel.IsOpenAir = false;
				}
			}

			// Runs even when no group matched the name, so the model is still given this channel's
			// monitor.
			pModel.SetOperationMonitor(this._operationMonitor[ch]);
			this._Condition[ch] = condition;

			return pModel;
		}

		/// <summary>
		/// 接続してチャンネルを作る
		/// </summary>
		/// <param name="spy"></param>
		/// <param name="ch"></param>
		/// <param name="_addr"></param>
		/// <param name="condition"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public PfxModel MakeCh(MelmeVo.ChSpy.CChSpyClient spy, int ch, IPAddress _addr, Condition condition, string name)
		{
			// The first connection creates the model with no condition; a later call reuses the
			// existing model and only rebinds it.
			if (this.ChList[ch] == null)
			{
				this.ChList[ch] = new PfxModel(spy, ch, _addr, (Condition)null, this.dbE, this, this._can);
			}

			Group group;
			PfxModel pModel = this.ChList[ch];

			// グループ作成
			group = this.GetGroup(name);
			// Unlike the other overloads, this one does not remove the model from other groups
			// first, and it always sets the group's condition, whatever the priority.
			if (group != null)
			{
				group.AddObserver(pModel);
				group.condition = condition;
				if (this._operationMonitor[ch] == null)
				{
					OperationMonitor operMon = new OperationMonitor(ch);
					this.SetOperationMonitor(operMon);
					this._operationMonitor[ch] = operMon;
				}
				else
				{
					// On a reconnect the monitor's I/O error flag is cleared, and the monitor is
					// shown again if it was removed from the bound list.
					this._operationMonitor[ch].IOErr = false;
					if (this.bindingSource != null && !bindingSource.Contains(_operationMonitor[ch]))
						this.SetOperationMonitor(_operationMonitor[ch]);
				}

				this._operationMonitor[ch].setMonCondition(pModel, condition);
			}
			pModel.SetOperationMonitor(this._operationMonitor[ch]);
			this._Condition[ch] = condition;

			pModel.ConnectSL01(0);

			return pModel;
		}

		/// <summary>
		/// 前回モデルを作る
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="lifeData"></param>
		/// <param name="name"></param>
		/// <param name="hiPriority"></param>
		/// <returns></returns>
		public PfxModel MakeCh(int ch, LifeData lifeData, string name, bool hiPriority)
		{
			Group group;
			PfxModel pModel = null;
			// Resumes a channel from earlier life data: the model takes the life data and its
			// condition is set from it. An empty slot returns null.
			if (this.ChList[ch] != null)
			{
				pModel = this.ChList[ch];
				pModel.LifeData = lifeData;
				pModel.SetCondition(lifeData);
			}
			else
				return null;

			pModel.HiPriority = hiPriority;
			pModel.IsStartCh = true;

			for (int i = 0; i < this._GroupList.Length; i++)
			{
				this._GroupList[i].Disconnect(pModel);
			}

			group = this.GetGroup(name);
			if (group != null)
			{
				group.AddObserver(pModel);

				if (hiPriority)
				{
					// The condition stored in the life data takes the role that the condition
					// argument has in the first overload.
					group.condition = lifeData.condition;
				}

				this._operationMonitor[ch].setMonCondition(pModel, lifeData.condition);
				if (name == "None")
				{
					pModel.IsOpenAir = true;
				}
				else
				{
					pModel.IsOpenAir = false;
				}
			}

			pModel.SetOperationMonitor(this._operationMonitor[ch]);
			this._Condition[ch] = lifeData.condition;

			return pModel;
		}

		/// <summary>
		/// チャンバ名からグループを求める
		/// </summary>
		/// <param name="chamberName"></param>
		/// <returns></returns>
		public Group GetGroup(string chamberName)
		{
			// Searches by DevName ("Chamber n" or "None"), skipping slots that TimerUpDate has
			// nulled. The first match wins, and null is returned when nothing matches.
			for (int i = 0; i < this._GroupList.Length; i++)
			{
				if (this._GroupList[i] != null && this._GroupList[i].DevName == chamberName)
					return _GroupList[i];
			}
			return null;
		}

		/// <summary>
		/// TimerUpDate Time 処理をする
		/// </summary>
		public void TimerUpDate()
		{
			int i;

			if (this._GroupList == null)
			{
				return;
			}

			// A group whose NotifyObservers returns true is dropped by nulling its slot, and the
			// later passes and GetGroup then skip it.
			for (i = 0; i < this._GroupList.Length; i++)
			{
				if (this._GroupList[i] != null && this._GroupList[i].NotifyObservers(SendMon))
					this._GroupList[i] = null;
			}
			for (i = 0; i < this._GroupList.Length; i++)
			{
				if (this._GroupList[i] != null && this._GroupList[i].NotifyObservers(UpDateTimer))
					this._GroupList[i] = null;
			}
			for (i = 0; i < this._GroupList.Length; i++)
			{
				if (this._GroupList[i] != null && this._GroupList[i].NotifyObservers(RcvHSMon))
					this._GroupList[i] = null;
			}
			// A channel with an I/O error is disconnected and disposed, which empties its slot.
			for (i = 0; i < this.ChList.Length; i++)
			{
				if (this.ChList[i] != null && this.ChList[i].IOError)
				{
					this.DisConnectCh(i);
				}
			}

			// 終わってるチャンネルを移す。
			for (i = 0; i < this.ChList.Length; i++)
			{
				// The loop bound is ChList.Length, so only the chamber groups are scanned and the
				// "None" group at GlobalInfo.MaxCh is left as it is. Ended models move into it.
				if (this._GroupList[i] != null)
				{
					for (int j = 0; j < this._GroupList[i].Observer.Count; j++)
					{
						PfxModel model = (PfxModel)this._GroupList[i].Observer[j];
						if (model.State == PfxState.END)
						{
							this._GroupList[i].Disconnect(model);
							this._GroupList[GlobalInfo.MaxCh].AddObserver(model);
						}
					}
				}
			}

			// After the groups, this object's own observers receive the same timer event.
			this.NotifyObservers(this.UpDateTimer);
		}

		/// <summary>
		/// StartSetの内容をStartInfoにコピーする
		/// </summary>
		/// <param name="start"></param>
		public void StartStartSet(clStartSet[] start)
		{
			// start is copied into StartInfo by index, so it may have at most GlobalInfo.MaxCh + 1
			// entries. Null entries leave the existing values in place.
			for (int i = 0; i < start.Length; i++)
			{
				if (start[i] != null)
				{
					this.StartInfo[i].Go = start[i].bStart;
					this.StartInfo[i].StartFileName = start[i].sProject;
					this.StartInfo[i].ChamberName = start[i].sChamber;
					this.StartInfo[i].HiPriority = start[i].bHiPriority;
				}
			}
		}

		/// <summary>
		/// 指定チャンネルの Operationmonitor を返す
		/// </summary>
		/// <param name="ch"></param>
		/// <returns></returns>
		public OperationMonitor getOperationMonitor(int ch)
		{
			return this._operationMonitor[ch];
		}


		/// <summary>
		/// 指定チャンネルのコンディションを返す
		/// </summary>
		/// <param name="ch"></param>
		/// <returns></returns>
		public Condition GetCondition(int ch)
		{
			// A negative channel gives null; an index past the end throws.
			if (ch < 0)
				return null;

			return this._Condition[ch];
		}


		/// <summary>
		/// StartRun 処理を行う
		/// </summary>
		/// <param name="ch"></param>
		public void StartCh(int ch)
		{
			// Each remaining group is handed the channel number together with the event, and
			// groups nulled by TimerUpDate are skipped. SaveInfo then writes the channel state.
			foreach (Group group in this._GroupList)
			{
				group?.NotifyObservers(ch, DoRun);
			}

			this.SaveInfo();
		}

		/// <summary>
		/// StopRun 処理を行う
		/// </summary>
		/// <param name="ch"></param>
		public void StopCh(int ch)
		{
			// The CAN trigger is turned off only when the CAN link is attached to this channel,
			// and it is done before the groups are told to stop.
			if(this._can != null && this._can.ConnectCh == ch)
			{
				this._can.SetTrigRun("0");
			}
			foreach (Group group in this._GroupList)
			{
				group?.NotifyObservers(ch, new PfxEvent(EventCode.DO_STOP_NOW));
			}

			this.SaveInfo();
		}

		/// <summary>
		/// PauseRun 処理を行う
		/// </summary>
		/// <param name="ch"></param>
		public void PauseCh(int ch)
		{
			foreach (Group group in this._GroupList)
			{
				group?.NotifyObservers(ch, new PfxEvent(EventCode.DO_PAUSE));
			}

			this.SaveInfo();
		}

		/// <summary>
		/// Stopall 処理を行う
		/// </summary>
		public void StopAll()
		{
			// Stops in three steps: the CAN trigger is turned off, the stop event goes to all
			// groups, and DisconnectAll runs on every group. Each connected model is then put into
			// the "None" group.
			if(this._can != null)
			{
				this._can.SetTrigRun("0");
			}

			foreach (Group group in this._GroupList)
			{
				group?.NotifyObservers(new PfxEvent(EventCode.DO_STOP_NOW));
			}

			// DisConnect All
			foreach (Group group in this._GroupList)
			{
				group?.DisconnectAll();
			}

			for (int i = 0; i < this.ChList.Length; i++)
			{
				PfxModel model = this.ChList[i];
				if (model != null)
				{
					this._GroupList[GlobalInfo.MaxCh].AddObserver(model);
				}
			}
			this.SaveInfo();
		}


		/// <summary>
		/// Resetall 処理を行う
		/// </summary>
		public void ResetAll()
		{
			foreach (Group group in this._GroupList)
			{
				group?.NotifyObservers(new PfxEvent(EventCode.DO_RESET));
			}

			this.SaveInfo();
		}

		/// <summary>
		/// チャンネル内容を DisConnectTCP する
		/// </summary>
		/// <param name="ch"></param>
		public void DisConnectCh(int ch)
		{
			// The model is removed from the groups before its slot is checked for null.
			foreach (Group group in this._GroupList)
			{
				group?.Disconnect(this.ChList[ch]);
			}

			if (this.ChList[ch] == null)
				return;

			// After DisConnect and Dispose, the slot and its start info are cleared. SaveInfo then
			// skips the empty slot, so this channel's ComeBack entry keeps its last values.
			this.ChList[ch].DisConnect();
			this.ChList[ch].Dispose();
			this.ChList[ch] = null;
			this.StartInfo[ch].ChamberName = null;
			this.StartInfo[ch].HiPriority = false;
			this.StartInfo[ch].StartFileName = null;
			this.SaveInfo();
		}

		/// <summary>
		/// 指定チャンネルを指定位置から継続する
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="SeqNo"></param>
		/// <param name="ProfNo"></param>
		/// <param name="RepeatNo"></param>
		public void ContinueAtCh(int ch, int SeqNo, int ProfNo, int RepeatNo)
		{
			foreach (Group group in this._GroupList)
			{
				// The sequence, profile and repeat numbers travel to the groups inside the event.
				group?.NotifyObservers(ch, new PfxEvent(EventCode.DO_CONTINUE_AT, SeqNo, ProfNo, RepeatNo));
			}

			this.SaveInfo();
		}

		/// <summary>
		/// 指定チャンネルを次位置から継続する
		/// </summary>
		/// <param name="ch"></param>
		public void ContinueNextCh(int ch)
		{
			foreach (Group group in this._GroupList)
			{
				group?.NotifyObservers(ch, new PfxEvent(EventCode.DO_CONTINUE_NEXT));
			}

			this.SaveInfo();
		}

		/// <summary>
		/// 全チャンネル終了かどうか
		/// </summary>
		/// <returns></returns>
		public bool IsAllFinish()
		{
			return false;
		}

		/// <summary>
		/// 指定チャンネルのステータスを返す
		/// </summary>
		/// <param name="ch"></param>
		/// <returns></returns>
		public int GetStatus(int ch)
		{
			return 0;
		}

		/// <summary>
		/// 指定チャンネルのステータスを返す
		/// </summary>
		/// <param name="ch"></param>
        public PfxState GetPfxState(int ch)
		{
			// An empty slot reads as IDLE.
			if (this.ChList[ch] == null)
				return PfxState.IDLE;

			return this.ChList[ch].State;
		}

		/// <summary>
		/// StopAll Ok かどうか
		/// </summary>
		/// <returns></returns>
		public bool CanClose()
		{
			for (int i = 0; i < this.ChList.Length; i++)
			{
				if (this.ChList[i] != null)
				{
					// Closing is refused while any connected channel is running, paused or in
					// either sync state; END, IDLE and any other state allow it.
					if (this.ChList[i].State == PfxState.RUN
						|| this.ChList[i].State == PfxState.AFTER_SYNC
						|| this.ChList[i].State == PfxState.BEFORE_SYNC
						|| this.ChList[i].State == PfxState.PAUSE)
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 指定チャンネルの PfxModel を返す
		/// </summary>
		/// <param name="ch"></param>
		/// <returns></returns>
		public PfxModel GetPfxModel(int ch)
		{
			// An out-of-range channel returns null instead of throwing, unlike most other
			// per-channel methods here.
			if (0 <= ch && ch < this.ChList.Length)
				return this.ChList[ch];
			else
				return null;
		}

		/// <summary>
		/// 指定チャンバの高優先Chを返す
		/// </summary>
		/// <param name="chamber"></param>
		/// <returns></returns>
		public PfxModel GetHiPriorityCh(int chamber)
		{
			// chamber is the 0-based group slot: chamber n is slot n - 1, and slot
			// GlobalInfo.MaxCh is "None".
			return _GroupList[chamber].GetHiPriorityCh();
		}

		/// <summary>
		/// オブザーバを返す
		/// </summary>
		/// <param name="chamber"></param>
		/// <returns></returns>
		public List<IObserver> Observer(int chamber)
		{
			return _GroupList[chamber].Observer;
		}

		/// <summary>
		/// GroupList
		/// </summary>
		public Group[] GroupList
		{
			get
			{
				return this._GroupList;
			}
		}

		/// <summary>
		/// CTextOutputter
		/// </summary>
		public CTextOutputter CreateTextInfo
		{
			get
			{
				return this._CreateText;
			}
			set
			{
				this._CreateText = value;
			}
		}

        /// <summary>
        /// ChamberControlCenter
        /// </summary>
        public ChamberControlCenter ChamberControlCenter
        {
            get
            {
                return _chamberControlCenter;
            }
        }

		/// <summary>
		/// Chamber LAN settings
		/// </summary>
		public ChamberLanSettings ChamberLanSettings
		{
		  get { return _chamberLanSettings; }
		  set { _chamberLanSettings = value; }
		}

		/// <summary>
		/// ドライブ残り容量を監視する
		/// </summary>
		public void DriveFreeInfo()
		{
			for (int i = 0; i < this.ChList.Length; i++)
			{
				if (this.ChList[i] != null && this.ChList[i].LifeData != null)
				{
					this.ChList[i].LifeData.InfoDriveFree();
				}
			}
		}


        /// <summary>
        /// CANコントロール
        /// </summary>
        public CANConnect CANConnect
		{
			get { return this._can; }
		}

        /// <summary>
        /// Chamberを取得
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public ChamberState GetChamberState(int ch)
        {
        	return _GroupList[ch].ChamberState;
        }

        /// <summary>
        /// 高優先チャンネルを再設定する
        /// </summary>
        /// <param name="chamber"></param>
        /// <param name="ch"></param>
        public void ChangeHiPriority(int chamber, int ch)
        {
        	_GroupList[chamber].ChangeHiPriority(ch);
        }

		/// <summary>
		/// 実行状態を全リセットする（実行されていれば実行中止になる）
		/// </summary>
		public void ClearRunSts()
		{
			// Restores the Running application settings to their default values.
			PfxControl.Properties.Running.Default.Reset();
		}

		/// <summary>
		/// スクロール可能か
		/// </summary>
		/// <param name="ch"></param>
		/// <returns></returns>
		public bool IsScroll(int ch)
		{
			if (this.ChList[ch] == null)
				return false;

			// Scrolling is allowed only in the IDLE and BEFORE_SYNC states.
			if (this.ChList[ch].State == PfxState.IDLE || ChList[ch].State == PfxState.BEFORE_SYNC)
				return true;
			return false;
		}

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="pfxEvent"></param>
        /// <returns></returns>
		public bool NotifyObservers(PfxEvent pfxEvent)
		{
			// Observers are called in the order they were added, and the result is always true.
			foreach (IObserver o in this.observerList)
			{
				o.UpDate(pfxEvent);
			}
			return true;
		}

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="pfxModel"></param>
		public void AddObserver(IObserver pfxModel)
		{
			this.observerList.Add(pfxModel);
		}

		/// <summary>
		/// 恒温器をセットする
		/// </summary>
		/// <param name="gno"></param>
		/// <param name="chber"></param>
		public void SetChamberContorol(int gno, Dorvatix.B2kStdChamberInterface.Interop.IStdChamber chber) {
			// gno is the 0-based group slot. The VISA check and ChamberNumber use the 1-based
			// chamber number gno + 1, while the LAN flag is read at index gno. Example: gno = 2
			// reads EnableLanConnection[2] and asks IsVisaConnected(3).
			ChamberVisa32Driver driver = ChamberVisa32Driver.Instance();

			_GroupList[gno].ChamberControl.StdChamber = chber;
			_GroupList[gno].ChamberControl.IsLanEnabled = _chamberLanSettings.EnableLanConnection[gno];
			_GroupList[gno].ChamberControl.IsVisa32Connected = driver.IsVisaConnected(gno + 1);
			_GroupList[gno].ChamberControl.ChamberNumber = gno + 1;
		}
	}
}
