/*
 * Contract for named definitions that decode bytes into tree nodes and show themselves.
 */
using System.Windows.Forms;

namespace BxChSpy.Model
{
	public interface IAnalysis
	{
		string Info
		{
			get;
			set;
		}
		TreeNode[] Analysis(byte[] data);
		TreeNode CreateTreeNode();
	}
}
