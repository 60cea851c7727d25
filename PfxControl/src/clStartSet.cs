/*
 * Carries start-up flags and names as plain public fields.
 */
namespace PfxControl
{
	public class clStartSet
	{
		public bool IsRunning;
		public bool bStart;
		public string sProject;
		public string sChamber;
		public bool bHiPriority;

		public clStartSet()
		{
		}
	}
}
