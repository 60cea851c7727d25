/*
 * Adds overlap comparison graphs from folder paths, one path per DoWork call. The base class is
 * given the path count as its step count, and _Progress selects the path.
 */
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.Svc.WaveManager;

namespace BxGraphViewer2.Svc.Worker {
    /// <summary>
    /// 指定されたOverlapフォルダのDBファイルを元に、1つ比較グラフを生成します
    /// </summary>
    public class CWorkerAddOneOverlap:AWorker {

        private IWaveManager _Mng;
        private string[] _Path;

        public CWorkerAddOneOverlap( IWaveManager mng, string[] path )
            : base( path.Length ) {
            _Mng = mng;
            _Path = path;
        }

        protected override void DoWork() {
            COverlapInfo overlap = new COverlapInfo();
            // A path that fails to parse is skipped without a message. If the memory check fails,
            // an error message is set and nothing is added.
            if ( overlap.Parse( _Path[_Progress] ) ) {
                if ( CGVSvc.ChkNowMemoryAndAddMemory( overlap ) == false ) {
                    base._ErrMsg = BxGraphViewer2.ErrMsg.MEMORY_CAPACITY_MISSING;
                    return;
                }
                _Mng.AddOverlap( overlap );
                SetProgressMsg( string.Format( msgtxt.STR_PRG_ADD_ONE_OVERLAP, _Path[_Progress] ) );
            }
        }


    }
}
