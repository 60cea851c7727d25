/*
 * Maps the first 344 bytes of the 4096-byte file header to fields. getAllData parses them from the
 * buffer. setAllData writes them back, recomputing record offsets and lengths from the monitor
 * counts and the charge-result flag. BpcgFile builds this over the header bytes it reads and calls
 * setAllData before each write.
 */
using System;

namespace ResultModel {
	public class BpcgHeader : AbstractBpcg {
		public Int32 InstrID;
		public Int32 Node;
		public Int32 CycleNo;
		public Int32 Predisc;
		public Int32 SheetNoUsed;
		public Int32 _r1;
		public Int32 NumChargeMon;
		public Int32 NumDischargeMon;
		public Int32 HasChargeResult;
		public Int32 HasDischargeResult;
		public Int32[] _r2;
		public Int16[] TestCondName;
		public Int16[] GroupName;
		private Int32 lOfstMon_C;
		private Int32 lOfstResult_C;
		private Int32 lOfstMon_D;
		private Int32 lOfstResult_D;
		private Int32 lLenMon_C;
		private Int32 lLenMon_D;

		public BpcgHeader() {
			this._count = 0;
			this._r2 = new Int32[6];
			this.TestCondName = new Int16[64];
			this.GroupName = new Int16[64];

			// A fresh zeroed buffer; the offset and length fields are still zero when written
			// below.
			this.data = new byte[4096];
			this.InstrID = 0;
			this.Node = 0;
			this.CycleNo = 0;
			this.Predisc = 0;
			this.SheetNoUsed = 0;
			this._r1 = 0;
			this.NumChargeMon = 0;
			this.NumDischargeMon = 0;
			this.HasChargeResult = 0;
			this.HasDischargeResult = 0;
			setData(InstrID);
			setData(Node);
			setData(CycleNo);
			setData(Predisc);
			setData(SheetNoUsed);
			setData(_r1);
			setData(NumChargeMon);
			setData(NumDischargeMon);
			setData(HasChargeResult);
			setData(HasDischargeResult);
			setData(_r2);
			setData(TestCondName);
			setData(GroupName);
			setData(lOfstMon_C);
			setData(lOfstResult_C);
			setData(lOfstMon_D);
			setData(lOfstResult_D);
			setData(lLenMon_C);
			setData(lLenMon_D);
		}

		public BpcgHeader(byte[] data) {
			this._count = 0;
			this._r2 = new Int32[6];
			this.TestCondName = new Int16[64];
			this.GroupName = new Int16[64];

			// Keeps the caller's array, not a copy.
			this.data = data;
			this.getAllData();
		}

		public void getAllData() {
			this._count = 0;

			// Fixed offsets: ten Int32 at 0 to 39, _r2 at 40 to 63, TestCondName 64 to 191,
			// GroupName 192 to 319, and six Int32 at 320 to 343. Bytes past 343 are never read or
			// written, so they keep what the buffer held.
			InstrID = this.getData(this.InstrID);
			Node = this.getData(this.Node);
			CycleNo = this.getData(this.CycleNo);
			Predisc = this.getData(this.Predisc);
			SheetNoUsed = this.getData(this.SheetNoUsed);
			_r1 = this.getData(this._r1);
			NumChargeMon = this.getData(this.NumChargeMon);
			NumDischargeMon = this.getData(this.NumDischargeMon);
			HasChargeResult = this.getData(this.HasChargeResult);
			HasDischargeResult = this.getData(this.HasDischargeResult);
			this._r2 = this.getData(this._r2);
			this.TestCondName = this.getData(this.TestCondName);
			this.GroupName = this.getData(this.GroupName);
			lOfstMon_C = this.getData(this.lOfstMon_C);
			lOfstResult_C = this.getData(this.lOfstResult_C);
			lOfstMon_D = this.getData(this.lOfstMon_D);
			lOfstResult_D = this.getData(this.lOfstResult_D);
			lLenMon_C = this.getData(this.lLenMon_C);
			lLenMon_D = this.getData(this.lLenMon_D);
		}

		public void setAllData() {
			this._count = 0;
			setData(InstrID);
			setData(Node);
			setData(CycleNo);
			setData(Predisc);
			setData(SheetNoUsed);
			setData(_r1);
			setData(NumChargeMon);
			setData(NumDischargeMon);
			setData(HasChargeResult);
			setData(HasDischargeResult);
			setData(_r2);
			setData(TestCondName);
			setData(GroupName);
			// Recomputed on every write, replacing the values getAllData read. 53248 is where
			// records start, after the 4096-byte header and the 49152-byte condition block.
			lOfstMon_C = 53248;
			lOfstResult_C = lOfstMon_C + NumChargeMon * 64;
			// Each monitor record counts as 64 bytes, and a result as 192 when HasChargeResult is
			// 1. For example, 10 charge records, a charge result and 5 discharge records give
			// 53888, 54080 and 54400, with lengths 640 and 320.
			lOfstMon_D = lOfstResult_C + 192 * HasChargeResult;
			lOfstResult_D = lOfstMon_D + NumDischargeMon * 64;
			lLenMon_C = NumChargeMon * 64;
			lLenMon_D = NumDischargeMon * 64;
			setData(lOfstMon_C);
			setData(lOfstResult_C);
			setData(lOfstMon_D);
			setData(lOfstResult_D);
			setData(lLenMon_C);
			setData(lLenMon_D);
		}

	}
}
