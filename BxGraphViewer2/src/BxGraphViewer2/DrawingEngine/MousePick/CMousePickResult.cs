/*
 * Holds one mouse-pick hit: the pick parameters used, the point picked and the wave data found
 * there, all set by the constructor.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.MousePick {
    /// <summary>
    /// マウスピック結果リスト一個分を表すクラス
    /// </summary>
    public class CMousePickResult {
        public CMousePickParam Param;
        public PointF PickingPoint = new PointF();
        public IWaveData PickingData;

        public CMousePickResult(CMousePickParam param, PointF point, IWaveData data) {
            Param = param;
            PickingPoint = point;
            PickingData = data;
        }
    }
}
