/*
 * Worker job that hands the service's current result data pair to each wave manager in a list.
 * Each DoWork call handles one manager, the one at index _Progress, and the list length is passed
 * to the base as the step count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BxGraphViewer2.Svc.WaveManager;

namespace BxGraphViewer2.Svc.Worker
{
	public class CWorkerChangeCurrentProfile : AWorker
	{
		private CGVSvc _Svc;
		private List<IWaveManager> _List;

		/// <summary>
		/// 進捗バーの表示種別を返す
		/// </summary>
		public override ProgressBarStyle ProgressStyle
		{
			get{return ProgressBarStyle.Marquee;}
		}
		public CWorkerChangeCurrentProfile(CGVSvc svc, List<IWaveManager> list) : base(list.Count)
		{
			_Svc = svc;
			_List = list;
		}
		/// <summary>
		/// 作業
		/// </summary>
		protected override void DoWork()
		{
			SetProgressMsg(msgtxt.STR_PRG_CHANGE_CURRENT_PROFILE);
			_List[_Progress].SetCurrent(_Svc.GetCurrentResultData(), _Svc.GetCurrentResultData2());
		}
	}
}
