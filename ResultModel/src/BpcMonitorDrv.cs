/*
 * Holds one monitor sample in two forms: typed fields that are packed into the 64-byte data
 * buffer, and the unparsed strings kept for text output. setMonData fills both forms from an
 * IMonData reading, but only the strings are visible at once. The buffer keeps the constructor's
 * zeros until setAllData writes the fields again, so setAllData must follow setMonData.
 */
using System;
using MelmeVo;
using ConditionModel;

namespace ResultModel {
	/// <summary>
	/// 64-byte monitor sample: the fields fill 64 bytes exactly, so any added field overflows data.
	/// </summary>
	public class BpcMonitorDrv : AbstractBpcg {
		/// <summary>
		/// Only setMonData assigns fields after construction, and it leaves _hDev, iInstrID, iNode,
		/// eAlmState, eAfState, the byte flags, fPulseA and fPulseB at 0.
		/// </summary>
		Int32 _hDev;
		Int16 iInstrID;
		Int16 iNode;
		Int32 eAlmState;
		Int32 eStdState;
		Int32 eOpnState;
		Int32 eAfState;
		byte bOnImpMeas;
		byte bNeedGraph;
		byte bLowRange;
		byte _r1;
		float fCapacity;
		float fPower;
		float fCurr;
		float fVolt;
		float fPulseA;
		float fPulseB;
		float fTemp;
		Int32 lTimeElapsed;
		Int16 iExtensionLength;
		Int16 iExtensionType;
		/// <summary>
		/// These stay null until setMonData runs, so a fresh sample's string properties return
		/// null.
		/// </summary>
		String sCapacity;
		String sPower;
		String sCurr;
		String sVolt;
		String sPulseA;
		String sPulseB;
		String sTemp;
		String sTimeElapsed;

		/// <summary>
		/// Each zeroed field is written in layout order, so a sample never given data still has a
		/// full-length record.
		/// </summary>
		public BpcMonitorDrv() {
			data = new byte[64];
			this._count = 0;
			this._hDev = 0;
			this.iInstrID = 0;
			this.iNode = 0;
			this.eAlmState = 0;
			this.eStdState = 0;
			this.eOpnState = 0;
			this.eAfState = 0;
			this.bOnImpMeas = 0;
			this.bNeedGraph = 0;
			this.bLowRange = 0;
			this._r1 = 0;
			this.fCapacity = 0;
			this.fPower = 0;
			this.fCurr = 0;
			this.fVolt = 0;
			this.fPulseA = 0;
			this.fPulseB = 0;
			this.fTemp = 0;
			this.lTimeElapsed = 0;
			this.iExtensionLength = 0;
			this.iExtensionType = 0;
			setData(_hDev);
			setData(iInstrID);
			setData(iNode);
			setData(eAlmState);
			setData(eStdState);
			setData(eOpnState);
			setData(eAfState);
			setData(bOnImpMeas);
			setData(bNeedGraph);
			setData(bLowRange);
			setData(_r1);
			setData(fCapacity);
			setData(fPower);
			setData(fCurr);
			setData(fVolt);
			setData(fPulseA);
			setData(fPulseB);
			setData(fTemp);
			setData(lTimeElapsed);
			setData(iExtensionLength);
			setData(iExtensionType);
		}

		/// <summary>
		/// Keeps both the parsed values for the binary record and the source strings for the text
		/// file; an unparsable string throws FormatException.
		/// </summary>
		public void setMonData(IMonData mon) {
			this.eStdState = mon.MonStataus.iVlue;
			// Operation must hold a whole number, e.g. "3" gives 3.
			this.eOpnState = Int32.Parse(mon.Operation);
			// float.Parse uses the current culture, so "12.5" parses as 12.5 only where the period
			// is the decimal separator.
			this.fCapacity = float.Parse(mon.Ah);
			this.fPower = float.Parse(mon.Wh);
			this.fCurr = float.Parse(mon.Current);
			this.fVolt = float.Parse(mon.Voltage);
			this.fTemp = float.Parse(mon.Temperature);
			this.lTimeElapsed = mon.KiElapsedTime.ToInt32();
			this.iExtensionLength = 0;
			this.iExtensionType = 0;

			// Kept verbatim, so "0.10" stays "0.10" where the float would print 0.1.
			this.sCapacity = mon.Ah;
			this.sPower = mon.Wh;
			this.sCurr = mon.Current;
			this.sVolt = mon.Voltage;
			this.sTemp = mon.Temperature;
			// The string comes from ElapsedTime, but lTimeElapsed comes from KiElapsedTime, so the
			// two forms can differ.
			this.sTimeElapsed = mon.ElapsedTime;
		}

		/// <summary>
		/// 配列上にDataをセットします
		/// </summary>
		public void setAllData() {
			// The field order must match the constructor and the 64-byte sample layout read
			// through lLenMon_C and lLenMon_D.
			this._count = 0;
			// _count is reset just before this, so a repeat call writes the same sequence from the
			// start again.
			setData(_hDev);
			setData(iInstrID);
			setData(iNode);
			setData(eAlmState);
			setData(eStdState);
			setData(eOpnState);
			setData(eAfState);
			setData(bOnImpMeas);
			setData(bNeedGraph);
			setData(bLowRange);
			setData(_r1);
			setData(fCapacity);
			setData(fPower);
			setData(fCurr);
			setData(fVolt);
			setData(fPulseA);
			setData(fPulseB);
			setData(fTemp);
			setData(lTimeElapsed);
			setData(iExtensionLength);
			setData(iExtensionType);
		}

        public String Capacity
        {
            get { return sCapacity; }
        }

		public String Power {
			get { return this.sPower; }
		}

		public String Curr {
			get { return this.sCurr; }
		}

		public String Volt {
			get { return this.sVolt; }
		}

		public String Temp {
			get { return this.sTemp; }
		}

		public String TimeElapsed {
			get { return this.sTimeElapsed; }
		}

    }
}
