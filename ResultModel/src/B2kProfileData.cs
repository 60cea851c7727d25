/*
 * Writes output for each cycle. Callers add monitor records to the chgGraph and disGraph lists,
 * then call SetChgResult or SetDisResult with that cycle's result. Each call converts the result
 * to its binary record, hands it and the matching list to the shared BpcgFile, writes a .BPCG file
 * and a .txt file, clears the BpcgFile and empties the list. The BpcgFile holds the same list
 * objects, not copies. HasChgResult or HasDisResult must be set again before each call, since
 * Clear resets those flags after every write.
 */
using System;
using System.Collections.Generic;
using MelmeVo;

namespace ResultModel {
	class B2kProfileData {
		String OutputFile;
		List<BpcMonitorDrv> _chgGraph;
		List<BpcMonitorDrv> _disGraph;
		BpcgFile bpcgFile;

		public B2kProfileData(String outputFile, String baseFile) {
			this.OutputFile = outputFile;
			this._chgGraph = new List<BpcMonitorDrv>();
			this._disGraph = new List<BpcMonitorDrv>();
			// bpcgFile is created here, from the base file whose header and conditions it writes,
			// so these calls have it set before they run.
			this.bpcgFile = new BpcgFile(baseFile);
			this.bpcgFile.setChgGraph(_chgGraph);
			this.bpcgFile.setDisGraph(_disGraph);
		}

		public void SetChgResult(ChgResult chgResult, Int32 cycle,String ProfileName, ConditionModel.ProfileContainer pro, DateTime startTime, DateTime endTime) {
			// For cycle 3 this gives CYCLE_CHG3.BPCG and CYCLE_CHG3.txt under OutputFile.
			String baseFileName = OutputFile + "\\CYCLE_CHG" + cycle.ToString();

			BpcChgResult chgResultBpcg = new BpcChgResult();
			// A null chgResult still produces a result record holding only constructor defaults,
			// because setResult returns early.
			chgResultBpcg.setResult(chgResult);
			bpcgFile.setResult(chgResultBpcg);

			// Re-attached before each write because bpcgFile.Clear detaches both lists after the
			// previous one.
			this.bpcgFile.setChgGraph(this._chgGraph);
			bpcgFile.flash(baseFileName + ".BPCG");
			bpcgFile.flashTextChgGraph(baseFileName + ".txt");
			this.bpcgFile.Clear();
			if (chgResult != null) {
				chgResultBpcg.setResult(chgResult);
			}
			// The list is emptied only after both files are written, ready for the next cycle's
			// records.
			this._chgGraph.Clear();
		}

		public void SetDisResult(DisResult disResult, Int32 cycle,String ProfileName, ConditionModel.ProfileContainer pro, DateTime startTime, DateTime endTime) {
			BpcDisResult disResultBpcg = new BpcDisResult();
			// A null disResult makes setResult throw here, before any file is written.
			disResultBpcg.setResult(disResult);
			bpcgFile.setResult(disResultBpcg);

			this.bpcgFile.setDisGraph(this._disGraph);
			// For cycle 3 this gives CYCLE3.BPCG and CYCLE_DIS3.txt under OutputFile.
			bpcgFile.flash(OutputFile + "\\CYCLE" + cycle.ToString() + ".BPCG");
			bpcgFile.flashTextDisGraph(OutputFile + "\\CYCLE_DIS" + cycle.ToString() + ".txt");
			this.bpcgFile.Clear();
			if (disResult != null) {
				disResultBpcg.setResult(disResult);
			}
			this._disGraph.Clear();
		}

		public Boolean HasChgResult {
			set {
				bpcgFile.HasChgResult = true;
			}
		}

		public Boolean HasDisResult {
			set {
				bpcgFile.HasDisResult = true;
			}
		}

		public List<BpcMonitorDrv> chgGraph {
			get {
				return this._chgGraph;
			}
		}

		public List<BpcMonitorDrv> disGraph {
			get {
				return this._disGraph;
			}
		}
	}
}
