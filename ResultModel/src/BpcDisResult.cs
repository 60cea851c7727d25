/*
 * Holds one discharge result as typed fields and turns them into a 192-byte record laid out like
 * BpcChgResult's. setResult parses a DisResult's strings, including the pulse values, and
 * setAllData writes the fields at fixed offsets. Untouched fields keep their constructor values.
 */
using System;
using MelmeVo;


namespace ResultModel {
	public class BpcDisResult : AbstractBpcg {
		Int16 wDataVersion;
		Int16 iLoRange;
		Int16 iFinishedBy;
		Int16 Dummy1;
		float fOpenVolt;
		float fOpenCurr;
		float fOpenTemp;
		float fStartVolt;
		float fStartCurr;
		float fStartTemp;
		float fCutVolt;
		float fCutCurr;
		float fCutTemp;
		Int32 lTimeElapsed;
		float fPower;
		float fStartPulseA;
		float fCutPulseA;
		float fStartPulseB;
		float fCutPulseB;
		Int32 _r0;
		float fTempSet;
		float fTempMon;
		float fHumidSet;
		float fHumidMon;
		byte bTempCtrl;
		byte bHumidCtrl;
		byte[] _r1;
		Int16 iSlotNo;
		Int16 iTermNo;
		float fCellCutVolt;
		float fCellCutTemp;
		float fUnbalPeakVolt;
		byte[] _r2;
		Int32 lCycleNo;
		float fCapacity;
		byte bDischarge;
		byte bPredisc;
		byte[] Inp_r1;
		byte[] impResult;
		Int16 dtStart;
		Int16 dtEnd;

		public BpcDisResult() {
			data = new byte[192];
			_r1 = new byte[2];
			// 20 bytes, 8 more than in BpcChgResult, because this record has two fewer cell
			// floats; in both records the cursor reaches 128.
			_r2 = new byte[20];
			Inp_r1 = new byte[6];
			impResult = new byte[44];
			this.wDataVersion = 0x0300;
			this.iLoRange = 0;
			this.iFinishedBy = 0;
			this.Dummy1 = 0;
			this.fOpenVolt = 0;
			this.fOpenCurr = 0;
			this.fOpenTemp = 0;
			this.fStartVolt = 0;
			this.fStartCurr = 0;
			this.fStartTemp = 0;
			this.fCutVolt = 0;
			this.fCutCurr = 0;
			this.fCutTemp = 0;
			this.lTimeElapsed = 0;
			this.fPower = 0;
			this.fStartPulseA = 0;
			this.fCutPulseA = 0;
			this.fStartPulseB = 0;
			this.fCutPulseB = 0;
			this._r0 = 0;
			this.fTempSet = 0;
			this.fTempMon = 0;
			this.fHumidSet = 0;
			this.fHumidMon = 0;
			this.bTempCtrl = 0;
			this.bHumidCtrl = 0;
			this.iSlotNo = 0;
			this.iTermNo = 0;
			this.fCellCutVolt = 0;
			this.fCellCutTemp = 0;
			this.fUnbalPeakVolt = 0;
			this.lCycleNo = 0;
			this.fCapacity = 0;
			this.bDischarge = 0;
			this.bPredisc = 0;
			this.dtStart = 0;
			this.dtEnd = 0;
		}

		public void setResult(DisResult res) {
			// There is no null check, unlike BpcChgResult.setResult. A non-numeric string throws
			// FormatException partway through.
			this.iFinishedBy = Int16.Parse(res.FinishedBy);
			this.fOpenVolt = float.Parse(res.OpenVoltage);
			this.fOpenCurr = float.Parse(res.OpenCurrent);
			this.fOpenTemp = float.Parse(res.OpenTemperature);
			this.fStartVolt = float.Parse(res.StartingVoltage);
			this.fStartCurr = float.Parse(res.StartingCurrent);
			this.fStartTemp = float.Parse(res.StartingTemperature);
			this.fCutVolt = float.Parse(res.CutVoltage);
			this.fCutCurr = float.Parse(res.CutCurrent);
			this.fCutTemp = float.Parse(res.CutTemperature);
			this.lTimeElapsed = res.KiElapsedTime.ToInt32();
			this.fPower = float.Parse(res.Power);
			this.fStartPulseA = float.Parse(res.StartingPulseA);
			this.fCutPulseA = float.Parse(res.CutPulseA);
			this.fStartPulseB = float.Parse(res.StartingPulseB);
			this.fCutPulseB = float.Parse(res.CutPulseB);
			this.fCapacity = float.Parse(res.Capacity);
		}

		public void setAllData() {
			this._count = 0;
			setData(wDataVersion);
			setData(iLoRange);
			setData(iFinishedBy);
			setData(Dummy1);
			setData(fOpenVolt);
			setData(fOpenCurr);
			setData(fOpenTemp);
			setData(fStartVolt);
			setData(fStartCurr);
			setData(fStartTemp);
			setData(fCutVolt);
			setData(fCutCurr);
			setData(fCutTemp);
			setData(lTimeElapsed);
			setData(fPower);
			setData(fStartPulseA);
			setData(fCutPulseA);
			setData(fStartPulseB);
			setData(fCutPulseB);
			// _r0 is never assigned after the constructor, so bytes 68 to 71 stay zero.
			setData(_r0);
			setData(fTempSet);
			setData(fTempMon);
			setData(fHumidSet);
			setData(fHumidMon);
			setData(bTempCtrl);
			setData(bHumidCtrl);
			setData(_r1);
			setData(iSlotNo);
			setData(iTermNo);
			setData(fCellCutVolt);
			setData(fCellCutTemp);
			setData(fUnbalPeakVolt);
			// fUnbalPeakVolt ends at byte 108, and the 20 bytes of _r2 bring the cursor to 128.
			setData(_r2);
			this._count = 128;
			setData(lCycleNo);
			setData(fCapacity);
			setData(bDischarge);
			setData(bPredisc);
			setData(Inp_r1);
			setData(impResult);
			setData(dtStart);
			// The tail matches BpcChgResult's, running from 128 and ending exactly at 192.
			setData(dtEnd);
		}
	}
}
