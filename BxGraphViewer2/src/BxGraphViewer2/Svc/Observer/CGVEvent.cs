//
// GVViewerのイベント
//

namespace BxGraphViewer2.Svc.Observer
{
    /// <summary>
    /// GVViewerのイベント
    /// </summary>
    public class CGVEvent : IGVEvent
    {
        /// <summary>
        /// Protected so derived events can set the code; other code reads it only through Code.
        /// </summary>
        protected GVEventCode m_Code;
        public GVEventCode Code
        {
            get
            {
                return this.m_Code;
            }
        }

        /// <summary>
        /// The code is fixed here, as no setter exists.
        /// </summary>
        public CGVEvent(GVEventCode code)
        {
            this.m_Code = code;
        }
    }
}
