/*
 * Holds one charge result as typed fields and turns them into a 192-byte record. setResult parses
 * the string values of a ChgResult into those fields. setAllData then writes every field into data
 * at fixed offsets, and BpcgFile appends the result after the charge monitor records. Fields that
 * setResult never touches keep their constructor values.
 */
using System;
using MelmeVo;

namespace ResultModel {
	public class BpcChgResult : AbstractBpcg {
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
		int lTimeElapsed;
		float fPower;
		float fMaxVolt;
		float fMaxTemp;
		float fConstVolt;
		float fConstCurr;
		int lConstCurrTime;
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
		float fCellMaxVolt;
		float fCellMaxTemp;
		float fUnbalPeakVolt;
		byte[] _r2;
		int lCycleNo;
		float fCapacity;
		byte bDischarge;
		byte bPredisc;
		byte[] Inp_r1;
		byte[] impResult;
		Int16 dtStart;
		Int16 dtEnd;

		public BpcChgResult() {
			// 192 bytes matches the 192 per result that BpcgHeader.setAllData adds when it
			// computes offsets.
			data = new byte[192];
			_r1 = new byte[2];
			_r2 = new byte[12];
			Inp_r1 = new byte[6];
			impResult = new byte[44];
			// The only nonzero default; it is written first, at bytes 0 to 1.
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
			this.fMaxVolt = 0;
			this.fMaxTemp = 0;
			this.fConstVolt = 0;
			this.fConstCurr = 0;
			this.lConstCurrTime = 0;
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
			this.fCellMaxVolt = 0;
			this.fCellMaxTemp = 0;
			this.fUnbalPeakVolt = 0;
			this.lCycleNo = 0;
			this.fCapacity = 0;
			this.bDischarge = 0;
			this.bPredisc = 0;
			this.dtStart = 0;
			this.dtEnd = 0;
		}

		public void setResult(ChgResult res) {
			// With a null result every field stays at its default, and the record is still
			// written.
			if (res == null) {
				return;
			}

			// Parse uses the current culture. A non-numeric string throws FormatException and
			// leaves the fields before it already assigned.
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
			this.fMaxVolt = float.Parse(res.MaxVoltage);
			this.fMaxTemp = float.Parse(res.MaxTemperature);
			this.fConstVolt = float.Parse(res.ConstantVoltage);
			this.fConstCurr = float.Parse(res.ConstantCurrent);
			this.lConstCurrTime = res.KiConstantCurrentTime.ToInt32();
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
			setData(fMaxVolt);
			setData(fMaxTemp);
			setData(fConstVolt);
			setData(fConstCurr);
			setData(lConstCurrTime);
			setData(fTempSet);
			setData(fTempMon);
			setData(fHumidSet);
			setData(fHumidMon);
			setData(bTempCtrl);
			setData(bHumidCtrl);
			// Byte layout so far: four Int16 fill bytes 0 to 7, twenty 4-byte values fill 8 to 87,
			// the two control bytes take 88 to 89, _r1 takes 90 to 91, and slot and term numbers
			// take 92 to 95.
			setData(_r1);
			setData(iSlotNo);
			setData(iTermNo);
			setData(fCellCutVolt);
			setData(fCellCutTemp);
			setData(fCellMaxVolt);
			setData(fCellMaxTemp);
			setData(fUnbalPeakVolt);
			// After the five cell floats at 96 to 115, the 12 bytes of _r2 take the cursor from
			// 116 to 128.
			setData(_r2);
			// Pins the second block to offset 128. The cursor is already there, so this matters
			// only if fields before it change size.
			this._count = 128;
			setData(lCycleNo);
			setData(fCapacity);
			setData(bDischarge);
			setData(bPredisc);
			setData(Inp_r1);
			setData(impResult);
			setData(dtStart);
			// lCycleNo sits at 128, fCapacity at 132, the two bytes at 136 to 137, Inp_r1 runs to
			// 144 and impResult to 188, so the two Int16 end at exactly 192, the buffer length.
			setData(dtEnd);
		}

	}
}
