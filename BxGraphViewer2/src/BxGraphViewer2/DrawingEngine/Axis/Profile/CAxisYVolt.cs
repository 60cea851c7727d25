/*
 * Provides the Y axis for voltage, where each sample carries one dVoltage value rather than a
 * range. Both key methods therefore return that same number, and the display string is sVoltage as
 * given; a null sample gives 0.0 or "---".
 */
using System.Drawing;
//----------------------------------
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile {
   /// <summary>
   /// 電圧用Ｙ軸
   /// </summary>
   public class CAxisYVolt : AAxisY {
      /// <summary>
      /// コンストラクタ
      /// </summary>
      /// <param name="settings">共通設定</param>
      public CAxisYVolt(CGraphCommon settings)
         : base(Properties.Resources.AxisVolt, settings, EAxisType.Y_Volt, DrawingEngine.PROFILE_AXIS_Y_VOLT_CAPTION, DrawingEngine.PROFILE_AXIS_Y_VOLT_UNIT_CAPTION, Color.LimeGreen, true) { }

      /// <summary>
      /// インスタンス生成
      /// </summary>
      /// <returns>インスタンス</returns>
      protected override AAxis CreateMe() {
         return new CAxisYVolt(_Settings);
      }

      /// <summary>
      /// キーデータの最小値を取得する
      /// </summary>
      /// <param name="wave">波形データ</param>
      /// <returns>キーデータの最小値</returns>
      public override double GetKeyDataMin(IWaveData wave) {
         if (wave == null) {
            return 0.0;
         }
         return wave.dVoltage;
      }

      /// <summary>
      /// キーデータの最大値を取得する
      /// </summary>
      /// <param name="wave">波形データ</param>
      /// <returns>キーデータの最大値</returns>
      public override double GetKeyDataMax(IWaveData wave) {
         // Max delegates to Min because voltage is one value per sample, so the axis sees
         // identical min and max, and null handling lives in one place.
         return GetKeyDataMin(wave);
      }

      /// <summary>
      /// キーデータの文字列を取得する
      /// </summary>
      /// <param name="wave">波形データ</param>
      /// <returns>キーデータの文字列</returns>
      public override string GetKeyDataString(IWaveData wave) {
         if (wave == null) {
            return "---";
         }
         return wave.sVoltage;
      }

   }
}
