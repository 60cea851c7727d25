/*
 * Plain event record pairing an event code and element with either one integer payload or two
 * float payloads, depending on the constructor used.
 */
namespace BxGraphViewer
{
	public class GraphEvent
	{
		public GVEventCode EventCode;
		public GVElement Element;
		public int Data;

		public float fDataA;
		public float fDataB;

		public GraphEvent(GVEventCode eventCode, GVElement element)
		{
			this.EventCode = eventCode;
			this.Element = element;
			this.Data = 0;
		}
		public GraphEvent(GVEventCode eventCode, GVElement element, int data)
		{
			this.EventCode = eventCode;
			this.Element = element;
			this.Data = data;
		}
		/// <summary>
		/// Data stays at its default of 0 here, and the other two constructors likewise leave
		/// fDataA and fDataB at 0.
		/// </summary>
		public GraphEvent(GVEventCode eventCode, GVElement element, float dataA, float dataB)
		{
			this.EventCode = eventCode;
			this.Element = element;
			this.fDataA = dataA;
			this.fDataB = dataB;
		}
	}
}
