/*
 * Drives one channel of a charge/discharge unit over a socket. Each command is framed as a length
 * byte and a command byte, sent, and accepted when the reply echoes the command. Events passed to
 * UpDate move a state machine through IDLE, RUN, PAUSE, the two sync waits, END and ALM. StartRun
 * sends the protection settings, NextProfile takes each profile from the condition's sequence, and
 * CheckProfile ends or alarms a profile based on the latest monitor status. While a profile runs,
 * monitor blocks are logged with SOC into LifeData and a result is read back at each profile end.
 * Running.Default stores the running flag so a restart can resume.
 */
using System;
using System.Net;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ConditionModel;
using ResultModel;
using MelmeVo;
using MelmeVo.ChSpy;
using dao;
using log4net;
using PfxControl.Properties;

namespace PfxControl
{
	/// <summary>
	/// 1チャンネル分の PFX 充放電ユニットのモデル。
	/// ユニットと TCP で通信し、コンディションを順に送って実行し、モニタ値と結果を LifeData に記録する。
	/// </summary>
	public class PfxModel : IObserver, IDisposable, IXmlSerializable
	{
		private readonly ILog logger = LogManager.GetLogger(typeof(PfxModel));

		private int _ChNo;
		private IPAddress _Address;
		private CChSpyClient _Spy;
		private DBEngine _dbE;
		private ControlCenter _ControlCenter;
		private CANConnect _Can;
		private PfxSocket _Socket;
		private SL01Control _SL01Control;
		private Pfx2500 _pfx;

		/// <summary>
		/// The state decides which events take effect. IsRunning counts RUN, PAUSE and both sync
		/// waits as running.
		/// </summary>
		private PfxState _State = PfxState.IDLE;
		private Condition _Condition;
		private LifeData _LifeData;
		private OperationMonitor _OperationMonitor;
		private Group _Group;
		private Group _OpenAirGroup;
		private bool _HiPriority;
		private bool _IsStartCh;
		private bool _IsOpenAir;
		private bool _EnableSync;
		private bool _IsFinish;
		private string _FinishBy = "";
		private ChInformation _Information;

		private MonData2 _MonData2;
		private MonData2Block _Mon2Block;
		private Mon3 _Mon3;
		private Soc _Soc;

		// 実行中プロファイル
		private ProfileContainer _NowProfile;
		/// <summary>
		/// True from Run until a result is recorded. It decides whether a stop, pause or alarm must
		/// read a result from the unit.
		/// </summary>
		private bool _ProfileRunning;
		private DateTime _ProfileStart;
		private double _StartSoc;
		/// <summary>
		/// Both requests are checked by EndProfile when the unit finishes its current profile.
		/// </summary>
		private bool _StopNext;
		private bool _PauseNext;

		// ユニット情報
		private string _Version = "";
		private string _Model = "0";
		private string _OpBoard = "0";
		private int _SaNoHi;
		private int _SaNoLo;
		private int _XmlRevision;

		// ハードウェア保護
		private IKiValue _HOVP;
		private IKiValue _HUVP;
		private string _HOvp;
		private string _HUvp;

		/// <summary>
		/// XML 復元用
		/// </summary>
		public PfxModel()
		{
			// Model ID 0 is used until GetVersion reads the real one. When it does, the monitor
			// objects and hardware protection values are rebuilt for that model.
			_pfx = new Pfx2500();
			_pfx.setModelID(0);
			_MonData2 = new MonData2(_pfx);
			_Mon2Block = new MonData2Block(_pfx);
			_HOVP = _pfx.GetHOVPClone();
			_HUVP = _pfx.GetHUVPClone();
		}

		/// <summary>
		/// ユニットに接続してモデルを作る
		/// </summary>
		public PfxModel(CChSpyClient spy, int ch, IPAddress addr, Condition cond, DBEngine dbE, ControlCenter cc, CANConnect can)
			: this()
		{
			_Spy = spy;
			_ChNo = ch;
			_Address = addr;
			_Condition = cond;
			_dbE = dbE;
			_ControlCenter = cc;
			_Can = can;
			// The version is read only if the socket opened without error. After a failed
			// connection, model, version and board count keep their initial values.
			_Socket = new PfxSocket(ch, addr, 0, EChSpyTargetType.PFX, spy);
			if (!_Socket.IOError)
			{
				GetVersion();
			}
		}

		#region 通信

		private static byte[] Frame(int cmd, params byte[] data)
		{
			byte[] frame = new byte[2 + data.Length];
			// The first byte is 0x80 ORed with the data length. For example, a command with two
			// data bytes starts with 0x82, and one with no data starts with 0x80.
			frame[0] = (byte)(0x80 | data.Length);
			frame[1] = (byte)cmd;
			data.CopyTo(frame, 2);
			return frame;
		}

		/// <summary>
		/// 応答 [0x80][cmd] を待つコマンド
		/// </summary>
		private bool SendCommand(byte[] frame)
		{
			// Expects a two-byte reply and accepts it only if its second byte repeats the command
			// byte. A null reply or a different byte gives false.
			byte[] rcv = SendRecv(frame, 2);
			return rcv != null && rcv[1] == frame[1];
		}

		private bool SendCommand(int cmd, params byte[] data)
		{
			return SendCommand(Frame(cmd, data));
		}

		private byte[] SendRecv(byte[] frame, int rcvLen)
		{
			// With no socket, the method returns null and sets no error flags.
			if (_Socket == null)
			{
				return null;
			}
			byte[] rcv = _Socket.SendRecv(frame, rcvLen);
			// A failed exchange marks the monitor data, the latest block and any operation monitor
			// as in I/O error, and replaces the channel information. Only _MonData2.IOErr is
			// cleared again, by RcvMon2 after a good monitor frame.
			if (rcv == null)
			{
				_MonData2.IOErr = true;
				_Mon2Block.IOErr = true;
				_Information = new ChInformation("IOErr", "Communication error");
				if (_OperationMonitor != null)
				{
					_OperationMonitor.IOErr = true;
				}
			}
			return rcv;
		}

		private static byte[] Word(int value)
		{
			// Big-endian, and only the low 16 bits are kept. For example, 0x1234 gives 0x12 then
			// 0x34.
			return new byte[] { (byte)(value >> 8), (byte)value };
		}

		private static byte[] DWord(int value)
		{
			// A big-endian 32-bit value, most significant byte first. Negative values keep their
			// two's-complement bytes.
			return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}

		#endregion

		#region ユニット情報

		/// <summary>
		/// バージョン情報を読み出す。[0]版数 [1]モデルID [2]OP基板数 [3]SaNoHi [4]SaNoLo [5]XMLリビジョン
		/// </summary>
		public int[] GetVersion()
		{
			// The reply is 14 bytes: a two-byte header followed by six big-endian words.
			byte[] rcv = SendRecv(Frame(PfxCommand.Ver), 14);
			if (rcv == null)
			{
				return null;
			}
			int[] val = new int[6];
			for (int i = 0; i < val.Length; i++)
			{
				// Word i is taken from bytes 2+2i and 3+2i.
				val[i] = (rcv[2 + i * 2] << 8) | rcv[3 + i * 2];
			}
			// The high byte is the major number and the low byte the minor number. For example,
			// 0x0105 gives 1.05.
			_Version = string.Format("{0}.{1:D2}", val[0] >> 8, val[0] & 0xff);
			_Model = val[1].ToString();
			_OpBoard = val[2].ToString();
			_SaNoHi = val[3];
			_SaNoLo = val[4];
			_XmlRevision = val[5];
			// When the unit reports a different model, the model-dependent objects are recreated.
			// This drops the previous monitor block and hardware protection values.
			if (_pfx.ModelID != val[1])
			{
				_pfx.setModelID(val[1]);
				_MonData2 = new MonData2(_pfx);
				_Mon2Block = new MonData2Block(_pfx);
				_HOVP = _pfx.GetHOVPClone();
				_HUVP = _pfx.GetHUVPClone();
			}
			return val;
		}

		public string GetXmlRevision()
		{
			// Reads the version from the unit again. If that fails, the last stored revision is
			// returned.
			GetVersion();
			return _XmlRevision.ToString();
		}

		/// <summary>
		/// OP基板のバージョン
		/// </summary>
		public string GetOpVersion()
		{
			byte[] rcv = SendRecv(Frame(PfxCommand.OBInfo), 4);
			if (rcv == null)
			{
				return null;
			}
			// The two bytes after the header form major.minor. For example, 2 and 5 give 2.05.
			return string.Format("{0}.{1:D2}", rcv[2], rcv[3]);
		}

		/// <summary>
		/// OP基板の測定対象を全て有効(無効)にする
		/// </summary>
		public void ObMeasSubjectAll(bool enable)
		{
			SendCommand(PfxCommand.OB_Meas_Subject, (byte)(enable ? 1 : 0));
		}

		/// <summary>
		/// SL01 の接続。ユニットが SL01 を持つときだけ SL01Control を作る。
		/// </summary>
		public void ConnectSL01(int no)
		{
			// Any previous SL01 connection is closed first, so the control stays null whenever the
			// unit cannot confirm the requested number.
			if (_SL01Control != null)
			{
				_SL01Control.Dispose();
				_SL01Control = null;
			}
			byte[] rcv = SendRecv(Frame(PfxCommand.GetSL01Num), 3);
			// no must be below the SL01 count the unit reports. For example, a count of 1 accepts
			// only no 0.
			if (rcv == null || rcv[2] <= no)
			{
				return;
			}
			_SL01Control = new SL01Control(_ChNo, _Address, no, _Spy);
			_SL01Control.GetOP03Num();
		}

		/// <summary>
		/// SL01 の状態。SL01 が無いか異常が無ければ null
		/// </summary>
		public string GetSl01Sts()
		{
			// A communication error on the SL01 is reported as the text Alm:SLComm. Otherwise the
			// result is null.
			if (_SL01Control != null && _SL01Control.IOErr)
			{
				return "Alm:SLComm";
			}
			return null;
		}

		public void DisConnect()
		{
			if (_SL01Control != null)
			{
				_SL01Control.Dispose();
				_SL01Control = null;
			}
			if (_Socket != null)
			{
				// The socket is disposed but the field is kept, so IOError still reads it. Dispose
				// clears the field afterwards.
				_Socket.Dispose();
			}
		}

		#endregion

		#region イベント処理

		public bool UpDate(PfxEvent pfxEvent)
		{
			// Every event returns true. Timer events poll or record data, and each DO_ event
			// changes state only from the states checked in its case.
			switch (pfxEvent.EventCode)
			{
				case EventCode.SENDMON_TIMER:
					RcvMon2(pfxEvent.ChamberTemp);
					break;
				case EventCode.HSMON_TIMER:
					RcvMonHs();
					break;
				case EventCode.UPDATE_TIMER:
					CheckProfile();
					break;
				case EventCode.DO_RUN:
					// A start is accepted only when the channel is not running, which includes
					// after an end or an alarm.
					if (_State == PfxState.IDLE || _State == PfxState.END || _State == PfxState.ALM)
					{
						StartRun();
					}
					break;
				case EventCode.DO_WAIT_NEXT:
					if (_State == PfxState.BEFORE_SYNC)
					{
						Run();
					}
					break;
				case EventCode.DO_SYNC_NEXT:
					if (_State == PfxState.AFTER_SYNC)
					{
						// After the group sync, the profile is sent. The channel then either waits
						// for the chamber in BEFORE_SYNC until DO_WAIT_NEXT, or runs at once.
						SendProfile();
						if (WaitChamber())
						{
							_State = PfxState.BEFORE_SYNC;
						}
						else
						{
							Run();
						}
					}
					break;
				case EventCode.DO_PAUSE:
				// An alarm pause is handled the same way as a user pause.
				case EventCode.DO_ALM_PASE:
					PauseNow();
					break;
				case EventCode.DO_CONTINUE_NEXT:
					ContinueNext();
					break;
				case EventCode.DO_CONTINUE_AT:
					ContinueAt(pfxEvent.SeqNo, pfxEvent.ProfNo, pfxEvent.RepeatNo);
					break;
				case EventCode.DO_STOP_NEXT:
					StopNext();
					break;
				case EventCode.DO_STOP_NOW:
					StopNow();
					break;
				case EventCode.DO_ALM:
					if (IsRunning)
					{
						// The unit is told to stop before Alarm runs, so any result that Alarm
						// reads comes from a stopped unit.
						SendCommand(PfxCommand.Stop);
						Alarm();
					}
					break;
				case EventCode.DO_RESET:
					if (_State == PfxState.ALM)
					{
						// Reset moves ALM to END, so the channel can be started again.
						SendCommand(PfxCommand.AlarmReset);
						_State = PfxState.END;
					}
					break;
			}
			return true;
		}

		private bool IsRunning
		{
			get
			{
				return _State == PfxState.RUN || _State == PfxState.PAUSE
					|| _State == PfxState.BEFORE_SYNC || _State == PfxState.AFTER_SYNC;
			}
		}

		/// <summary>
		/// 恒温槽の温度待ちをするか(恒温槽グループで優先チャンネルがあるとき)
		/// </summary>
		private bool WaitChamber()
		{
			// Waits only outside open-air mode, and only with a chamber-controlled group that has
			// a high-priority channel.
			return !_IsOpenAir && _Group != null && _Group.ChamberControl != null && _Group.GetHiPriorityCh() != null;
		}

		/// <summary>
		/// モニタ値を受信して記録する
		/// </summary>
		private void RcvMon2(float chamberTemp)
		{
			byte[] rcv = SendRecv(Frame(PfxCommand.Mon2), 1024);
			if (rcv == null)
			{
				return;
			}
			_MonData2.BinaryDeSerialze(rcv);
			_MonData2.IOErr = false;
			string socbms = null;
			// When the CAN link belongs to this channel, the battery's SOC text replaces the
			// computed SOC. It is divided by 100, so 55 becomes 0.55.
			if (_Can != null && _Can.ConnectCh == _ChNo && _Can.IsConected)
			{
				socbms = _Can.GetSoc(_ChNo);
				if (socbms != null)
				{
					if (_Soc == null)
					{
						_Soc = new Soc(NominalCapacityAh);
					}
					_Soc.SetSoc(double.Parse(socbms) / 100);
				}
			}
			// rcv[13] is the index of the last block, so blocks 0 to rcv[13] inclusive are
			// processed. For example, a value of 2 yields three blocks.
			for (int i = 0; i <= rcv[13]; i++)
			{
				MonData2Block block = new MonData2Block(_pfx);
				_MonData2.GetMonData(i, block);
				// A NaN chamber temperature means there is no chamber value, and the block keeps
				// its own.
				if (!float.IsNaN(chamberTemp))
				{
					block.fChamberTemperature = chamberTemp;
				}
				// Without a BMS value, SOC is integrated from each block's Ah.
				if (_Soc != null && socbms == null)
				{
					_Soc.AddSoc(block.KiAh);
				}
				// Blocks are logged only while a profile is actually running. In PAUSE or between
				// profiles they still update SOC but are not recorded.
				if (_State == PfxState.RUN && _ProfileRunning && _LifeData != null)
				{
					MonDataLight mon = new MonDataLight(block, Soc, socbms, _Condition.general.currpol.SelectPol1,
						_Condition.btProtectionAndOptions.Op01Pfx, GlobalInfo.OpNum[_ChNo]);
					_LifeData.AddOperationMonData(block);
					_LifeData.AddMonData(mon, new MonOpBoard(block, _Condition), null, (int)_LifeData.TotalCycle,
						TextInfo, i, _IsOpenAir);
				}
			}
			// The latest block is kept for CheckProfile and the Mon2Block property.
			_Mon2Block = _MonData2.GetMonData(rcv[13]);
		}

		/// <summary>
		/// 高速サンプリングデータ
		/// </summary>
		private void RcvMonHs()
		{
			// Fast-sampling data is fetched only in RUN, and only when the latest monitor block
			// flags it, so it depends on RcvMon2 having run first.
			if (_State != PfxState.RUN || _LifeData == null || !_Mon2Block.Hs1Monflag)
			{
				return;
			}
			byte[] rcv = SendRecv(Frame(PfxCommand.MonHs1), 817);
			if (rcv == null)
			{
				return;
			}
			MonDataHs hs = new MonDataHs(_pfx);
			hs.BinaryDeSerialze(rcv);
			_LifeData.AddHsMonData(hs);
		}

		private CTextOutputter TextInfo
		{
			// Falls back to a new default outputter when the control center has none.
			get { return (_ControlCenter != null && _ControlCenter.CreateTextInfo != null) ? _ControlCenter.CreateTextInfo : new CTextOutputter(); }
		}

		/// <summary>
		/// ユニットの状態からプロファイルの終了・アラームを判定する
		/// </summary>
		private void CheckProfile()
		{
			// Only a running or paused profile is checked. Between profiles and during the sync
			// waits, nothing happens.
			if (!_ProfileRunning || (_State != PfxState.RUN && _State != PfxState.PAUSE))
			{
				return;
			}
			MonStataus2 sts = _Mon2Block.MonStataus2;
			// An alarm takes precedence over the end of the profile.
			if (sts.Alm)
			{
				Alarm();
			}
			else if (sts.IsIdelOrStanbyOrEnd && !sts.IsIdelOrStanby)
			{
				// The profile is ended when the status is idle, standby or end, but not idle or
				// standby, which leaves only the end state itself.
				EndProfile();
			}
		}

		#endregion

		#region 実行制御

		/// <summary>
		/// 試験開始
		/// </summary>
		private void StartRun()
		{
			if (_Condition == null)
			{
				return;
			}
			// A new LifeData is made unless the current one belongs to this condition and the test
			// did not finish. This lets a stopped-midway test continue into the same data.
			if (_LifeData == null || _IsFinish || _LifeData.condition != _Condition)
			{
				_LifeData = new LifeData(_ChNo, _Condition, _dbE);
			}
			// The running flag and file name are saved before anything is sent, so a restart sees
			// this channel as running.
			Running.Default.RunSts[_ChNo] = "true";
			Running.Default.FileName[_ChNo] = _LifeData.LifeFileName;
			Running.Default.Save();

			_IsFinish = false;
			_FinishBy = "";
			_StopNext = false;
			_PauseNext = false;
			_Soc = _Condition.general.socdod.SelectSOC ? new Soc(NominalCapacityAh) : null;
			_Condition.sequence.resetCurrentSeqNo();

			if (_Can != null && _Can.ConnectCh == _ChNo && _Can.IsConected)
			{
				_Can.SetRunChNo((_ChNo + 1).ToString());
				_Can.SetTrigRun("1");
			}

			// 保護設定
			double capa = NominalCapacityAh;
			// Parameters are requested by index until one is null, so the number of commands sent
			// depends on the protection settings.
			for (int cnt = 0; ; cnt++)
			{
				byte[] param = _Condition.btProtectionAndOptions.GetParameter(cnt, capa);
				if (param == null)
				{
					break;
				}
				SendCommand(param);
			}
			NextProfile(null, true);
		}

		/// <summary>
		/// 次のプロファイルへ進む。無ければ試験終了
		/// </summary>
		private void NextProfile(Jump jump, bool first)
		{
			int finishCode;
			// finishCode matters only when no profile is returned, and it is then passed to
			// Finish.
			ProfileContainer next = _Condition.sequence.GetNextProfileContainer(jump, out finishCode);
			if (next == null)
			{
				Finish(finishCode, "");
				return;
			}
			_NowProfile = next;
			// Group sync is enabled only outside open-air mode, and only when the profile's
			// chamber settings ask for it.
			_EnableSync = !_IsOpenAir && next.ChamberProfile != null && next.ChamberProfile.EnableGroupSync;
			// The first profile never waits for group sync. Later profiles that need it stop in
			// AFTER_SYNC until DO_SYNC_NEXT.
			if (!first && _EnableSync)
			{
				// 恒温槽グループの同期を待つ
				_State = PfxState.AFTER_SYNC;
				return;
			}
			SendProfile();
			// For the first profile with a chamber group, the profile is sent but not run until
			// DO_WAIT_NEXT.
			if (first && !_IsOpenAir && _Group != null && _Group.ChamberControl != null)
			{
				// 恒温槽の温度待ちの後 DO_WAIT_NEXT で開始
				_State = PfxState.BEFORE_SYNC;
				return;
			}
			Run();
		}

		private void SendProfile()
		{
			for (int cnt = 0; ; cnt++)
			{
				byte[] param = _NowProfile.Profile.GetParameter(cnt);
				if (param == null)
				{
					break;
				}
				SendCommand(param);
			}
			// Requires the LifeData created by StartRun to exist.
			_LifeData.NowProfileContainer = _NowProfile;
		}

		private void Run()
		{
			// The start time and SOC are taken here, so RecordResult can report the change across
			// the profile.
			_ProfileStart = DateTime.Now;
			_StartSoc = SocValue;
			_ProfileRunning = true;
			_State = PfxState.RUN;
			SendCommand(PfxCommand.Run);
		}

		/// <summary>
		/// ユニットの結果を読み出して記録する
		/// </summary>
		private B3kResult RecordResult(bool last)
		{
			// The flag is cleared first, so a failed read still ends the profile, and the result
			// keeps its default values.
			_ProfileRunning = false;
			B3kResult res = new B3kResult(_pfx);
			byte[] rcv = SendRecv(Frame(PfxCommand.Result), 109);
			if (rcv != null)
			{
				res.BinaryDeSerialze(rcv);
			}
			// シーケンスの総時間の判定用
			_Condition.sequence.IntegrlWork(res.KiElapsedTime.ToInt32());
			_LifeData.SetResult((int)_LifeData.TotalCycle, _Condition.sequence.getCurrentSeuenceName(), _Condition, _NowProfile,
				_ProfileStart, DateTime.Now, _StartSoc, SocValue, res, last);
			if (_ControlCenter != null)
			{
				// Observers are told that the history changed after each recorded result.
				_ControlCenter.NotifyObservers(new PfxEvent(EventCode.History));
			}
			return res;
		}

		/// <summary>
		/// プロファイル終了
		/// </summary>
		private void EndProfile()
		{
			// The result is marked as the last one only when a stop was requested.
			B3kResult res = RecordResult(_StopNext);
			if (_StopNext)
			{
				Finish(0, "Stop");
				return;
			}
			if (_PauseNext)
			{
				_PauseNext = false;
				// A pause request takes effect between profiles. The channel enters PAUSE with
				// _ProfileRunning false, so ContinueNext moves on to the next profile.
				_State = PfxState.PAUSE;
				return;
			}
			Jump jump = null;
			// The unit's finish code selects the first jump whose result code equals it. If none
			// matches, NextProfile takes the normal next profile.
			int code = res.KiFinishedBy.ToInt32();
			if (_NowProfile.Profile.Jumpes != null)
			{
				foreach (Jump j in _NowProfile.Profile.Jumpes)
				{
					if (j.GetResultCode() == code)
					{
						jump = j;
						break;
					}
				}
			}
			NextProfile(jump, false);
		}

		/// <summary>
		/// 試験終了
		/// </summary>
		private void Finish(int finishCode, string finishBy)
		{
			// Leaves the channel in END, with the finish code stored in LifeData and the saved
			// running flag cleared.
			_ProfileRunning = false;
			_IsFinish = true;
			_FinishBy = finishBy;
			_EnableSync = false;
			_State = PfxState.END;
			if (_Can != null && _Can.ConnectCh == _ChNo && _Can.IsConected)
			{
				_Can.SetTrigRun("0");
			}
			_LifeData.FinishCode = finishCode;
			_LifeData.SetLifeText();
			Running.Default.RunSts[_ChNo] = "false";
			Running.Default.Save();
		}

		private void Alarm()
		{
			// The channel information takes the latest block's status text before any result is
			// read.
			_Information = new ChInformation("Alarm", _Mon2Block.MonStataus2.Text);
			if (_ProfileRunning)
			{
				RecordResult(true);
			}
			_EnableSync = false;
			_State = PfxState.ALM;
			// Unlike Finish, this does not mark the test finished. After a reset, a new start with
			// the same condition therefore continues in the same LifeData.
			Running.Default.RunSts[_ChNo] = "false";
			Running.Default.Save();
		}

		/// <summary>
		/// 即停止
		/// </summary>
		public void StopNow()
		{
			if (!IsRunning)
			{
				return;
			}
			// Stop is sent before the result is read, so the result reflects the stopped profile.
			SendCommand(PfxCommand.Stop);
			if (_ProfileRunning)
			{
				RecordResult(true);
			}
			Finish(0, "Stop");
		}

		/// <summary>
		/// 実行中プロファイルの終了で停止
		/// </summary>
		public void StopNext()
		{
			// Only RUN can wait for the profile to end. In any other state the stop happens at
			// once, and StopNow returns without action if the channel is not running.
			if (_State == PfxState.RUN)
			{
				_StopNext = true;
			}
			else
			{
				StopNow();
			}
		}

		/// <summary>
		/// 即一時停止
		/// </summary>
		public void PauseNow()
		{
			if (_State == PfxState.RUN)
			{
				// In the sync waits only the state changes, because the unit has no running
				// profile to pause.
				SendCommand(PfxCommand.Pause, 1);
				_State = PfxState.PAUSE;
			}
			else if (_State == PfxState.BEFORE_SYNC || _State == PfxState.AFTER_SYNC)
			{
				_State = PfxState.PAUSE;
			}
		}

		/// <summary>
		/// 実行中プロファイルの終了で一時停止
		/// </summary>
		public void PauseNext()
		{
			if (_State == PfxState.RUN)
			{
				// The request is honoured only in RUN, and PauseCancel clears it.
				_PauseNext = true;
			}
		}

		public void PauseCancel()
		{
			_PauseNext = false;
		}

		/// <summary>
		/// 次のプロファイルから再開。プロファイル途中の一時停止はユニットにそのプロファイルを終わらせる。
		/// </summary>
		private void ContinueNext()
		{
			if (_State != PfxState.PAUSE)
			{
				return;
			}
			_State = PfxState.RUN;
			// The state is set to RUN first so that CheckProfile works. If the unit's profile is
			// only part done, the unit is told to finish it, and CheckProfile then records it and
			// moves on.
			if (_ProfileRunning)
			{
				SendCommand(PfxCommand.NextProfile);
			}
			else
			{
				NextProfile(null, false);
			}
		}

		/// <summary>
		/// 指定位置から再開
		/// </summary>
		private void ContinueAt(int seqNo, int profNo, int repeatNo)
		{
			if (_State != PfxState.PAUSE)
			{
				return;
			}
			if (_ProfileRunning)
			{
				// A profile interrupted by the pause is stopped and recorded, not as the last one,
				// before the jump.
				SendCommand(PfxCommand.Stop);
				RecordResult(false);
			}
			ProfileContainer pc = _Condition.sequence.GetAtProfileContainer(seqNo, profNo);
			if (pc == null)
			{
				Finish(0, "");
				return;
			}
			// The sequence's current number is stored one past profNo. For example, profNo 2 is
			// stored as 3.
			_Condition.sequence.SetCurrentProfileNoRepeatNo(profNo + 1, repeatNo);
			// The chosen profile carries the resume position, so sending it and recording its
			// result use that position.
			pc.Profile.SeqNo = (uint)seqNo;
			pc.Profile.ProfNo = (uint)profNo;
			pc.Profile.Repeat = (uint)repeatNo;
			_NowProfile = pc;
			_State = PfxState.RUN;
			SendProfile();
			Run();
		}

		/// <summary>
		/// 前回の試験データから復帰する。コンディションは記録された位置の次から続き、再開までは一時停止
		/// </summary>
		public void SetCondition(LifeData lifeData)
		{
			// Only the condition is taken here, and the caller sets LifeData separately. The
			// channel waits in PAUSE until a continue event.
			_Condition = lifeData.condition;
			_ProfileRunning = false;
			_IsFinish = false;
			_State = PfxState.PAUSE;
		}

		public void SetOperationMonitor(OperationMonitor operationMonitor)
		{
			_OperationMonitor = operationMonitor;
		}

		public PfxState WhitchRunPauseSync()
		{
			return _State;
		}

		/// <summary>
		/// 停止してモニタをクリアする
		/// </summary>
		public void StopAndMonClear()
		{
			SendCommand(PfxCommand.Stop);
			SendCommand(PfxCommand.MonClear);
		}

		/// <summary>
		/// 前回実行中だったか
		/// </summary>
		public bool GetPropRunSts()
		{
			// Throws if the stored text is not a bool string.
			return bool.Parse(Running.Default.RunSts[_ChNo]);
		}

		/// <summary>
		/// 前回実行中の結果ファイル
		/// </summary>
		public string GetFileName()
		{
			return Running.Default.FileName[_ChNo];
		}

		/// <summary>
		/// 電圧レンジ(true: Low)
		/// </summary>
		public void SetVoltRange(bool low)
		{
			// The local range is set before the command is sent, so later decoding uses it even if
			// the command fails.
			_pfx.VoltRange = low ? enumVoltRange.VOLT_LO : enumVoltRange.VOLT_HI;
			SendCommand(PfxCommand.System, 0, (byte)(low ? 1 : 0));
		}

		/// <summary>
		/// モニタ受信のウォッチドッグ
		/// </summary>
		public void SetMon2Wdt(bool enable)
		{
			SendCommand(PfxCommand.SetMon2WDT, (byte)(enable ? 1 : 0));
		}

		#endregion

		#region ハードウェア保護

		/// <summary>
		/// ユニットのハードウェア保護値を読み出す
		/// </summary>
		public void MonHProtect()
		{
			// The reply holds both protection values back to back after the two-byte header, and
			// their sizes come from the model's value types.
			byte[] rcv = SendRecv(Frame(PfxCommand.H_Protect_Assist), 2 + _HOVP.ByteSize + _HUVP.ByteSize);
			if (rcv == null)
			{
				return;
			}
			// Deserialization returns the next offset, so the UVP is read straight after the OVP.
			int offset = _HOVP.BinaryDeSerialize(rcv, 2);
			_HUVP.BinaryDeSerialize(rcv, offset);
			_HOvp = _HOVP.Text;
			_HUvp = _HUVP.Text;
		}

		public float MonHOVP
		{
			get { return _HOVP.ToFloat(); }
		}

		public float MonHUVP
		{
			get { return _HUVP.ToFloat(); }
		}

		public string HOvp
		{
			get { return _HOvp; }
			set { _HOvp = value; }
		}

		public string HUvp
		{
			get { return _HUvp; }
			set { _HUvp = value; }
		}

		/// <summary>
		/// HOvp, HUvp をユニットに設定する
		/// </summary>
		public void SetHProtect()
		{
			// Parses the stored texts with the current culture, and a text that is not a number
			// throws.
			SetHProtect(float.Parse(_HOvp), float.Parse(_HUvp));
		}

		public void SetHProtect(float ovp, float uvp)
		{
			_HOVP.SetValue(ActionMode.DIRECT_NOCHK, (double)ovp);
			_HUVP.SetValue(ActionMode.DIRECT_NOCHK, (double)uvp);
			byte[] data = new byte[_HOVP.ByteSize + _HUVP.ByteSize];
			int offset = _HOVP.BinarySerialize(data, 0);
			_HUVP.BinarySerialize(data, offset);
			SendCommand(PfxCommand.SetHProtect, data);
			_HOvp = _HOVP.Text;
			_HUvp = _HUVP.Text;
		}

		public IKiValue GetHOVPClone()
		{
			return _HOVP.Clone();
		}

		public IKiValue GetHUVPClone()
		{
			return _HUVP.Clone();
		}

		#endregion

		#region 校正

		public void CreateMon3()
		{
			_Mon3 = new Mon3(_pfx);
		}

		public void UpDateMon3()
		{
			if (_Mon3 == null)
			{
				return;
			}
			// The expected length comes from the Mon3 object, so CreateMon3 must run first.
			// Otherwise nothing is sent.
			byte[] rcv = SendRecv(Frame(PfxCommand.Mon3), _Mon3.Length);
			if (rcv != null)
			{
				_Mon3.BinaryDeSerialze(rcv);
			}
		}

		public void DisposeMon3()
		{
			_Mon3 = null;
		}

		public Mon3 Mon3Data
		{
			get { return _Mon3; }
		}

		public void SendManualMode(byte mode)
		{
			SendCommand(PfxCommand.ChangeManualMode, mode);
		}

		public void SendSet16DAC(byte ch, int dacA, int dacB, int dacC, int dacD)
		{
			byte[] data = new byte[9];
			data[0] = ch;
			// Each DAC value is a big-endian word after the channel byte, which makes 9 bytes in
			// all.
			Word(dacA).CopyTo(data, 1);
			Word(dacB).CopyTo(data, 3);
			Word(dacC).CopyTo(data, 5);
			Word(dacD).CopyTo(data, 7);
			SendCommand(PfxCommand.Set16DAC, data);
		}

		public void SendSetCalValue(byte kind, int a, int b)
		{
			byte[] data = new byte[9];
			data[0] = kind;
			// Two big-endian 32-bit values follow the kind byte.
			DWord(a).CopyTo(data, 1);
			DWord(b).CopyTo(data, 5);
			SendCommand(PfxCommand.CalValue, data);
		}

		#endregion

		#region I/O設定

		public void EepEnable()
		{
			SendCommand(PfxCommand.EEP_Cmd, 1);
		}

		public void EepDisable()
		{
			SendCommand(PfxCommand.EEP_Cmd, 0);
		}

		public void SendEEPROM(byte addr, ushort data)
		{
			// The data word is sent high byte first.
			SendCommand(PfxCommand.EEP_Write, addr, (byte)(data >> 8), (byte)data);
		}

		public ushort ReadEEPROM(byte addr)
		{
			byte[] rcv = SendRecv(Frame(PfxCommand.EEP_Read, addr), 4);
			if (rcv == null)
			{
				return 0;
			}
			return (ushort)((rcv[2] << 8) | rcv[3]);
		}

		/// <summary>
		/// モデルID を EEPROM の 0 番地に書く
		/// </summary>
		public bool SetModelID(string id)
		{
			// Rejects text that is not an unsigned 16-bit number before anything is sent to the
			// unit.
			ushort modelId;
			if (!ushort.TryParse(id, out modelId))
			{
				return false;
			}
			// Writing is enabled only around this single write.
			EepEnable();
			SendEEPROM(0, modelId);
			EepDisable();
			// Success also requires the version to be read again, which rebuilds the
			// model-dependent objects if the ID changed.
			return !IOError && GetVersion() != null;
		}

		/// <summary>
		/// ファームウェア書き込みの準備
		/// </summary>
		public void SendReady()
		{
			SendCommand(PfxCommand.Ready);
		}

		public void SendRcvMot(byte[] mot)
		{
			SendCommand(PfxCommand.RcvMot, mot);
		}

		public void SendFWrite()
		{
			SendCommand(PfxCommand.FWrite);
		}

		/// <summary>
		/// IP アドレス・マスク・ゲートウェイ(各 4 バイト)を設定する
		/// </summary>
		public void SendIpConfig(byte[] ip)
		{
			SendCommand(PfxCommand.IpConfig, ip);
		}

		#endregion

		#region プロパティ

		public int ChNo
		{
			get { return _ChNo; }
		}

		public PfxState State
		{
			get { return _State; }
		}

		public Condition Condition
		{
			get { return _Condition; }
			set { _Condition = value; }
		}

		public LifeData LifeData
		{
			get { return _LifeData; }
			set { _LifeData = value; }
		}

		public bool HiPriority
		{
			get { return _HiPriority; }
			set { _HiPriority = value; }
		}

		public bool IsStartCh
		{
			get { return _IsStartCh; }
			set { _IsStartCh = value; }
		}

		public bool IsOpenAir
		{
			get { return _IsOpenAir; }
			set { _IsOpenAir = value; }
		}

		/// <summary>
		/// 恒温槽グループで同期するプロファイルを待っているか
		/// </summary>
		public bool EnableSync
		{
			get { return _EnableSync; }
		}

		public Group Group
		{
			get { return _Group; }
			set { _Group = value; }
		}

		public Group OpenAirGroup
		{
			get { return _OpenAirGroup; }
			set { _OpenAirGroup = value; }
		}

		public bool IOError
		{
			// A model with no socket counts as being in I/O error.
			get { return _Socket == null || _Socket.IOError; }
		}

		public bool CanDisConnect
		{
			get { return !IsRunning; }
		}

		public bool IsFinish
		{
			get { return _IsFinish; }
		}

		public string FinishBy
		{
			get { return _FinishBy; }
		}

		public MonData2Block Mon2Block
		{
			get { return _Mon2Block; }
		}

		public MonData2 MonData2
		{
			get { return _MonData2; }
		}

		public SL01Control SL01Control
		{
			get { return _SL01Control; }
		}

		/// <summary>
		/// SOC[%]（_Soc は容量比で持つ）。SOC 基準が無ければ null
		/// </summary>
		public string Soc
		{
			// _Soc holds a fraction. For example, 0.5 is shown as 50.
			get { return _Soc == null ? null : (_Soc.GetSoc() * 100).ToString(); }
		}

		private double SocValue
		{
			// Returns 0 when SOC is not tracked, so the start and end SOC in results read 0.
			get { return _Soc == null ? 0 : _Soc.GetSoc() * 100; }
		}

		public string NominalCapacity
		{
			get { return _Condition == null ? "" : _Condition.general.nominal.sCapacity; }
		}

		private double NominalCapacityAh
		{
			get { return _Condition == null ? 0 : _Condition.general.nominal.kiCapacity.ToDouble(); }
		}

		public int CycleNo
		{
			get { return _LifeData == null ? 0 : (int)_LifeData.TotalCycle; }
		}

		public string Information
		{
			get { return _Information == null ? "" : _Information.Information; }
		}

		public string Model
		{
			get { return _Model; }
		}

		public string Version
		{
			get { return _Version; }
		}

		public string OpBoard
		{
			get { return _OpBoard; }
		}

		public int SaNoHi
		{
			get { return _SaNoHi; }
		}

		public int SaNoLo
		{
			get { return _SaNoLo; }
		}

		public int XmlRevision
		{
			get { return _XmlRevision; }
		}

		#endregion

		#region IXmlSerializable

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			// Only ChNo and an optional Address are restored. The socket and condition are not, so
			// a restored model is not connected.
			reader.ReadStartElement("PfxModel");
			_ChNo = int.Parse(reader.ReadElementString("ChNo"));
			if (reader.Name == "Address")
			{
				_Address = IPAddress.Parse(reader.ReadElementString("Address"));
			}
			reader.ReadEndElement();
		}

		/// <summary>
		/// PfxModel 要素ごと書く
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("PfxModel");
			writer.WriteElementString("ChNo", _ChNo.ToString());
			// Address is left out when it is unknown, which ReadXml allows by checking the element
			// name.
			if (_Address != null)
			{
				writer.WriteElementString("Address", _Address.ToString());
			}
			writer.WriteEndElement();
		}

		#endregion

		public void Dispose()
		{
			// Closes the SL01 and the socket, then drops the socket reference so that IOError
			// reports true.
			DisConnect();
			_Socket = null;
			_Mon3 = null;
		}
	}
}
