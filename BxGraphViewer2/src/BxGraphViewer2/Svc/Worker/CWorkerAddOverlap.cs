/*
 * Background job that, in each step, loads the result file for one cycle number from the list and
 * the file for the cycle number right after it, then hands the pair to the wave manager's
 * AddOverlap. The step count is capped at CGVSvc.OverlapLimit, so list entries past that cap are
 * never processed. A failed memory check sets the error that makes the base loop stop before the
 * next step.
 */
using System;
using System.Collections.Generic;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.WaveManager;
using ResultModel;

namespace BxGraphViewer2.Svc.Worker
{
    /// <summary>
    /// オーバーラップ詰め処理
    /// </summary>
    public class CWorkerAddOverlap : AWorker
    {
        private CGVSvc _Svc;
        private IWaveManager _Mng;
        private List<int> _CycleList;

        /// <summary>
        /// オーバーラップ詰め
        /// </summary>
        /// <param name="svc">ビューアサービス</param>
        /// <param name="mng">管理クラス</param>
        /// <param name="cycleList">トリガーサイクルNo.リスト</param>
        public CWorkerAddOverlap(CGVSvc svc, IWaveManager mng, List<int> cycleList)
            : base(Math.Min(cycleList.Count, CGVSvc.OverlapLimit))
        {
            _Svc = svc;
            _Mng = mng;
            _CycleList = cycleList;
        }

        /// <summary>
        /// オーバーラップ詰め処理
        /// </summary>
        protected override void DoWork()
        {
            B3kResultFile cycle = null;
            B3kResultFile next = null;
            // _Progress is the 0-based step index from the base loop, so it picks the list entry;
            // a list [12, 40] handles 12 and then 40.
            SetProgressMsg(string.Format(msgtxt.STR_PRG_ADD_OVERLAP, _CycleList[_Progress]));

            // メモリ容量のチェック
            if (_Svc.ChkNowMemoryAndAddMemory(_Progress, _Progress + 1))
            {
                // cycle データクラス取得
                cycle = _Svc.GetResultData(_CycleList[_Progress]);
                // When the cycle file can't be obtained, the step does nothing but still counts
                // toward progress.
                if (null != cycle)
                {
                    cycle.ReadHeader();
                    cycle.ReadCondition();
                    cycle.ReadMonData();
                    cycle.ReadMonHsData();
                    cycle.ReadOpBoardData();
                    cycle.ReadSl01Data();
                    cycle.ReadSumnail();
                    // next データクラス取得
                    next = _Svc.GetResultData(_CycleList[_Progress] + 1);
                    if (null != next)
                    {
                        next.ReadHeader();
                        next.ReadCondition();
                        next.ReadMonData();
                        next.ReadMonHsData();
                        next.ReadOpBoardData();
                        next.ReadSl01Data();
                        next.ReadSumnail();

                        _Mng.AddOverlap(cycle, next);
                        next.Dispose();
                    }
                    else
                    {
                        // With no following cycle, the manager is still called, with null as the
                        // second file.
                        _Mng.AddOverlap(cycle,null);
                    }
                    cycle.Dispose();
                }
            }
            else
            {
                // The base loop reads this non-empty message and ends the run; nothing has been
                // loaded for this step.
                _ErrMsg = BxGraphViewer2.ErrMsg.MEMORY_CAPACITY_MISSING;
            }


        }


    }
}
