using System;
using System.Collections.Generic;

namespace BxGraphViewer2.Svc.Iv
{
    /// <summary>
    /// Holds the Off and On period lists. readonly fixes only the references; the caller's lists
    /// are kept as given and can still be changed.
    /// </summary>
    public class CIvOffOnPeriod
    {
        /// <summary>
        /// Off期間
        /// </summary>
        public readonly List<Int32> Off;

        /// <summary>
        /// On期間
        /// </summary>
        public readonly List<Int32> On;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="off">Off期間</param>
        /// <param name="on">On期間</param>
        public CIvOffOnPeriod(List<Int32> off, List<Int32> on )
        {
            this.Off = off;
            this.On = on;
        }
    }
}
