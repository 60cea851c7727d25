using System.Collections.Generic;
using System.Drawing;
using BxGraphViewer2.DrawingEngine.MousePick;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.WaveData;
using System.Xml.Serialization;
using System;
namespace BxGraphViewer2.DrawingEngine.Axis {
	/// <summary>
	/// Y軸描画に必要なインターフェイス
	/// </summary>
	public interface IAxisY : IAxis, IXmlSerializable, ICloneable {
		/// <summary>
		/// 描画線の太さ+色情報
		/// </summary>
		CLineOption LineOption { get; set; }

		/// <summary>
		/// 描画プロッタ
		/// </summary>
		CWavePlotter Plotter { get; set; }

		/// <summary>
		/// 表示範囲
		/// </summary>
		CRangeY Range { get; }

		/// <summary>
		/// Axisが取り扱う設定を変更する。
		/// </summary>
		/// <param name="settings"></param>
		void SetSettings( CGraphCommon settings );

		/// <summary>
		/// 拡大縮小表示
		/// </summary>
		/// <param name="idx">拡大縮小倍率の段階</param>
		void Zoom( int idx );

		/// <summary>
		/// 上へ移動
		/// </summary>
		void Up();

		/// <summary>
		/// 下へ移動
		/// </summary>
		void Down();

		/// <summary>
		/// 描画する。
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="axisX"></param>
		/// <param name="collection"></param>
		List<CMousePickParam> Draw( Graphics graphics, IAxisX axisX, IWaveDataCollection collection );

		/// <summary>
		/// マウスポインタの位置座標から一番近い位置にある目標データを強調表示する
		/// </summary>
		/// <param name="g">対象</param>
		/// <param name="result">目標データ一覧</param>
		void DrawStrong( Graphics g, CMousePickResult result );
		
		/// <summary>
		/// サンプリングデータ点をグラフ上に表示する
		/// </summary>
		/// <param name="graphics">対象</param>
		/// <param name="point">目標</param>
		/// <param name="penWidth">線の太さ</param>
		void DrawSamplingMarker( Graphics graphics, PointF point, float penWidth );
	}
}
