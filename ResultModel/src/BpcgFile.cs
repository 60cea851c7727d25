/*
 * Assembles one binary result file from a base file plus this cycle's data. The constructor reads
 * a 4096-byte header and a 49152-byte condition block. Callers then attach monitor lists, result
 * records and flags, and flash writes these in order: header, condition, charge monitors, charge
 * result, discharge monitors, discharge result. The two text methods dump the attached lists, and
 * Clear detaches everything so the same object can write the next cycle.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ResultModel {
	public class BpcgFile {
		String BaseFile;

		private byte[] Header;

		private byte[] Condition;

        public BpcgHeader bpcgHeader;

		List<BpcMonitorDrv> chgGraph;
		List<BpcMonitorDrv> disGraph;

		BpcChgResult _chgResult;
		BpcDisResult _disResult;

		int _hasChgResult;
		int _hasDisResult;


		public BpcgFile(String BaseFile) {

			//ファイルの展開
			Header = new byte[4096];
			// 4096 + 49152 = 53248, the offset BpcgHeader gives the first charge monitor record.
			Condition = new byte[49152];
			this.BaseFile = BaseFile;

			_hasChgResult = 0;
			_hasDisResult = 0;
			
			FileStream fs = new FileStream(BaseFile, FileMode.Open, FileAccess.Read);
			// The first 4096 bytes of the base file become the header and the next 49152 the
			// condition block, which every output file gets unchanged.
			fs.Read(Header, 0, 4096);
			fs.Read(Condition, 0, 49152);
			fs.Dispose();

            // The header wraps the Header array itself, so its setAllData writes back into this
            // array.
            bpcgHeader = new BpcgHeader(Header);
		}

		public void setChgGraph(List<BpcMonitorDrv> chgGraph) {
			this.chgGraph = chgGraph;
		}

		public void setDisGraph(List<BpcMonitorDrv> disGraph) {
			this.disGraph = disGraph;
		}

		public void setResult(BpcChgResult _chgResult) {
			this._chgResult = _chgResult;
		}

		public void setResult(BpcDisResult _disResult) {
			this._disResult = _disResult;
		}

		public Boolean HasChgResult {
			set {
				if (value) { 
					this._hasChgResult = 1; 
				} else {
					this._hasChgResult = 0;
				}
			}
		}

		public Boolean HasDisResult {
			set {
				if (value) {
					this._hasDisResult = 1;
				} else {
					this._hasDisResult = 0;
				}
			}
		}

		public void flash(String OutputFile) {
			// Flags and counts go into the header before setAllData because the offsets it
			// computes depend on them.
			this.bpcgHeader.HasChargeResult = this._hasChgResult;
			this.bpcgHeader.HasDischargeResult = this._hasDisResult;

			if (chgGraph != null) { bpcgHeader.NumChargeMon = this.chgGraph.Count; } else {bpcgHeader.NumChargeMon = 0;}
			if (disGraph != null) { bpcgHeader.NumDischargeMon = this.disGraph.Count;} else { bpcgHeader.NumDischargeMon = 0; }
			bpcgHeader.setAllData();
			byte[] tmp = this.bpcgHeader.getDataBytes();

			// FileMode.Create overwrites an existing file.
			FileStream fs = new FileStream(OutputFile, FileMode.Create, FileAccess.Write);
			fs.Write(tmp,0,4096);
			fs.Write(Condition,0,49152);
			// This write order must match the header offsets: charge monitors, charge result,
			// discharge monitors, discharge result.
			if (chgGraph != null) {
				for (int i = 0; i < this.chgGraph.Count; i++) {
					this.chgGraph[i].setAllData();
					tmp = this.chgGraph[i].getDataBytes();
					fs.Write(tmp, 0, tmp.Length);
				}
			}

			if (this._chgResult != null) {
				this._chgResult.setAllData();
				tmp = this._chgResult.getDataBytes();
				fs.Write(tmp, 0, tmp.Length);
			}

			if (this.disGraph != null) {
				for (int i = 0; i < this.disGraph.Count; i++) {
					this.disGraph[i].setAllData();
					tmp = this.disGraph[i].getDataBytes();
					fs.Write(tmp, 0, tmp.Length);
				}

			}

			if (this._disResult != null) {
				this._disResult.setAllData();
				tmp = this._disResult.getDataBytes();
				fs.Write(tmp, 0, tmp.Length);
			}
			fs.Dispose();
		}

		public void flashTextChgGraph(String OutputFile) {
			// StreamWriter overwrites an existing file. The file is created even when no list is
			// attached, and is then left empty.
			TextWriter textfile = new StreamWriter(OutputFile);
			if (chgGraph != null) {
				for (int i = 0; i < this.chgGraph.Count; i++) {
					// One tab-separated line per record: elapsed time, voltage and current.
					textfile.WriteLine(chgGraph[i].TimeElapsed + "\t" 
						+ chgGraph[i].Volt + "\t" 
						+ chgGraph[i].Curr);
				}
			}
			textfile.Dispose();
		}

		public void flashTextDisGraph(String OutputFile) {
			TextWriter textfile = new StreamWriter(OutputFile);
			if (disGraph != null) {
				for (int i = 0; i < this.disGraph.Count; i++) {
					textfile.WriteLine(disGraph[i].TimeElapsed + "\t" 
						+ disGraph[i].Volt + "\t" 
						+ disGraph[i].Curr);
				}
			}
			textfile.Dispose();
		}

		public void Clear() {
			// Drops the lists and results and resets the flags, while Header and Condition are
			// kept for the next flash.
			this.chgGraph = null;
			this.disGraph = null;
			this._chgResult = null;
			this._disResult = null;
			this._hasChgResult = 0;
			this._hasDisResult = 0;
		}
	}
}
