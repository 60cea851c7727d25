using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.WaveData;
using ResultModel;

namespace BxGraphViewer2.DrawingEngine.Axis {
	/// <summary>
	/// X軸描画に必要なインターフェイス。
	/// </summary>
	public interface IAxisX : IAxis, IComparer<IWaveData> {
		/// <summary>
		/// CWavePlotterに描画されている値をもとに、posが指し示す時間の値を抽出して返す。
		/// </summary>
		/// <param name="value">位置座標</param>
		/// <param name="list">実データの値</param>
		/// <returns>引数の座標に一番近い実データの値が格納されているデータすくらす</returns>
		IWaveData GetWaveData( double value, List<IWaveData> list );

		/// <summary>
		/// 指定したCWavePlotterに描画されているデータの位置をもとに、サンプリングデータの位置に印を付ける。
		/// </summary>
		/// <param name="graphics">対象</param>
		/// <param name="plotter">プロッター</param>
		/// <param name="color">使用する色</param>
		void DrawSamplingDot( Graphics graphics, CWavePlotter plotter, Color color );

		/// <summary>
		/// 波形の表示範囲幅を狭める。
		/// </summary>
		/// <param name="min">拡大後の最小値</param>
		/// <param name="max">拡大後の最大値</param>
		void ZoomIn( IWaveData min, IWaveData max );

		/// <summary>
		/// 波形の表示範囲を広げる
		/// </summary>
		/// <param name="min">拡大後の最小値</param>
		/// <param name="max">拡大後の最大値</param>
		void ZoomOut( double min, double max );

		/// <summary>
		/// 波形の表示範囲を決める
		/// </summary>
		/// <param name="min">表示する最小値</param>
		/// <param name="max">表示する最大値</param>
		void SetRange( double min, double max );
	}
}
