using System;
using System.Drawing.Printing;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc.WaveManager;
using ResultModel;

namespace BxGraphViewer2.Svc.Printer {
	/// <summary>
	/// レポートプリンタ処理のインターフェイス
	/// </summary>
	public interface IReportPrinter : IDisposable {
		/// <summary>
		/// 白黒印刷するかどうか
		/// </summary>
		bool GrayScale { get; set; }

		/// <summary>
		/// キャンバス/波形管理/カレントプロフィールをセット
		/// </summary>
		/// <param name="svc">システム共通処理</param>
		/// <param name="canvas">描画キャンバス</param>
		/// <param name="mng">波形管理</param>
		void Init( CGVSvc svc, CCanvas canvas, IWaveManager mng );

		/// <summary>
		/// Printerを用いて印刷を行う
		/// </summary>
		/// <param name="e">印刷パラメータ</param>
		void Print( PrintPageEventArgs e );
	}
}
