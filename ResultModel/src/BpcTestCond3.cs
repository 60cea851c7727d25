/*
 * Holds a 49152-byte buffer, the size of BpcgFile's condition block.
 */
namespace ResultModel {
	class BpcTestCond3: AbstractBpcg {
		public BpcTestCond3() {
			data = new byte[49152];
		}
	}
}
