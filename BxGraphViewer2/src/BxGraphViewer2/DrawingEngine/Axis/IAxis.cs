using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.WaveData;
using ResultModel;
using System.Xml.Serialization;
using System;

namespace BxGraphViewer2.DrawingEngine.Axis {
	/// <summary>
	/// X/Y軸描画に必要なインターフェイス
	/// </summary>
	public interface IAxis : IXmlSerializable, ICloneable {
		/// <summary>このAxisに紐付くDBの情報を作成する
		/// </summary>
		/// <returns>Axisに紐付くDBの情報</returns>
		DBColumn CreateDBColumn();

		/// <summary>Axisが取り扱うデータの列名
		/// </summary>
		string DBColumnName { get; }

		/// <summary>
		/// 軸にデータをセット
		/// </summary>
		/// <param name="collections">表示対象</param>
		void SetData( List<IWaveDataCollection> collections );

		/// <summary>指定したデータから抽出して、コールバック/ボルトのAxis用の値を取得する。
		/// この値を使って、最小・最大・レンジ・実データ値比を計算する
		/// </summary>
		/// <param name="collection">データ</param>
		/// <returns>axis用のデータリスト</returns>
		List<IWaveData> GetAllWaveDataList( IWaveDataCollection collection );

		/// <summary>
		/// 設定されている値
		/// </summary>
		List<IWaveDataCollection> Collection { get; }

		/// <summary>
		/// Axisが扱うデータの最小値を返す。
		/// </summary>
		/// <param name="wave">外部から渡されたデータ(汎用の仕組みの為)</param>
		/// <returns>Axisが扱うデータの最小値</returns>
		double GetKeyDataMin( IWaveData wave );

		/// <summary>
		/// Axisが扱うデータの最大値を返す。
		/// </summary>
		/// <param name="wave">外部から渡されたデータ(汎用の仕組みの為)</param>
		/// <returns>Axisが扱うデータの最大値</returns>
		double GetKeyDataMax( IWaveData wave );

		/// <summary>
		/// Axisが扱うデータと、それに合わせて表示するキャプションを文字列で返す
		/// </summary>
		/// <param name="wave">外部から渡されたデータ(汎用の仕組みの為)</param>
		/// <returns>AxisのキャプションとAxisが扱うデータを文字列で返す</returns>
		string GetKeyDataString( IWaveData wave );

		/// <summary>
		/// 指定した値を文字列で返す
		/// </summary>
		/// <param name="value">データ</param>
		/// <returns>文字列</returns>
		string GetString( double value );

		/// <summary>
		/// 種類を取得する
		/// </summary>
		EAxisType AxisType { get; set; }

		/// <summary>
		/// キャプションの変更を操作不可にする目的の為に設置
		/// </summary>
		string Caption { get; set; }

		/// <summary>
		/// 単位キャプションの変更操作を不可にする目的の為に設置
		/// </summary>
		string UnitCaption { get; set; }

		/// <summary>
		/// 数値変化の最小値を取得する
		/// </summary>
		double InputMin { get; }

		/// <summary>
		/// 数値変化の最大値を取得する
		/// </summary>
		double InputMax { get; }

		/// <summary>
		/// 自動レンジの有無を操作/確認する。
		/// </summary>
		bool AutoRange { get; set; }

		/// <summary>
		/// この軸に対しての表示範囲の最小値
		/// </summary>
		double RangeMin { get; }

		/// <summary>
		/// この軸に対しての表示範囲の最大値
		/// </summary>
		double RangeMax { get; }

		/// <summary>
		/// 表示範囲を取得する
		/// </summary>
		/// <returns>表示範囲</returns>
		double GetRange();

		/// <summary>
		/// 描画先のピクセルから、データの値を割り出して返す
		/// </summary>
		/// <param name="pos">描画先のピクセル</param>
		/// <returns>データの値</returns>
		double GetValue( CWavePlotter plotter, double pos );

		/// <summary>
		/// 自動レンジ設定がTrueになっていて、本軸に設定されているGridLayerが
		/// 表示中状態であった場合、表示範囲に余白を設けて割り切りの良い値にする。
		/// </summary>
		void AutoRangeRegulation();

		/// <summary>
		/// GudiLayerに表示されているデータの中から、引数で受け取った
		/// データの値に最も近い値の実データの値のを返す。
		/// </summary>
		/// <param name="value">データ</param>
		/// <returns>GridLayerに表示されているデータの中から、受け取ったデータに近い実データの値</returns>
		double GetRatio( double value );

		/// <summary>高速データを利用可能か否か
		/// </summary>
		bool EnableHsWave { get; }

		/// <summary>
		/// データが存在するかチェックする
		/// </summary>
		/// <returns>データの有無</returns>
		bool IsExists();

		/// <summary>
		/// このAxisに対して設定されている色
		/// </summary>
		Color Color { get;set;}

		/// <summary>
		/// Axisの波形の色を示す画像
		/// </summary>
		Bitmap WaveLineColor { get; }

		/// <summary>
		/// 取り扱い可能なデータ測定品名一覧を返す
		/// </summary>
		/// <returns>デバイスの測定品名一覧</returns>
		string[] GetMeasureList();

		/// <summary>
		/// 他のAxisをマージする
		/// </summary>
		/// <param name="obj">マージ対象</param>
		void Merge( object obj );

		/// <summary>このAxisのメニューを作成する
		/// </summary>
		/// <returns>このAxisのメニュー</returns>
		ToolStripMenuItem CreateMenuItem();

		/// <summary>このAxisのメニューに表示するアイコン
		/// </summary>
		Bitmap MenuItemIcon { get; }
	}
}
