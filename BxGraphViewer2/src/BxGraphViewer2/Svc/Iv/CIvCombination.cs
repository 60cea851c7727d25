/*
 * Pairs two wave indexes, the discharge Off point and the On point, and works out a resistance
 * from them. Set Helper, Off and On first, then call CalcResistance: it copies the two waves from
 * the list into the internal record and has Helper.Update fill in the results there. DeltaV, IOn
 * and R read those results back from the same record. The Disp properties only shift the indexes
 * by one for display.
 */
using System.Collections.Generic;

using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.Svc.Iv {
	/// <summary>
	/// 計算に利用する２つのデータと、計算結果を保持するクラス
	/// </summary>
	public class CIvCombination {
		/// <summary>
		/// One record is created per instance and reused by every CalcResistance call, so later
		/// calls overwrite earlier results.
		/// </summary>
		private IWaveData _Data = new CWaveDataIv();


		//
		// Helper
		//
		private CWaveDataIvHelper _Helper;

		/// <summary>放電Offの値</summary>
		private int _Off;
		/// <summary>放電Onの値</summary>
		private int _On;


		public CIvCombination() {
		}

		/// <summary>
		/// 放電Offの値のプロパティ(0開始)
		/// </summary>
		public int Off {
			get {
				return _Off;
			}
			set {
				_Off = value;
			}
		}

		/// <summary>
		/// 放電Offの値のプロパティ(表示用:1開始)
		/// </summary>
		public int DispOff {
			get {
				return _Off + 1;
			}
			// Display values start at 1: setting DispOff to 1 stores 0.
			set {
				_Off = value - 1;
			}
		}

		/// <summary>
		/// 放電Onの値のプロパティ(0開始)
		/// </summary>
		public int On {
			get {
				return _On;
			}
			set {
				_On = value;
			}
		}

		/// <summary>
		/// 放電Onの値のプロパティ(表示用:1開始)
		/// </summary>
		public int DispOn {
			get {
				return _On + 1;
			}
			set {
				_On = value - 1;
			}
		}

		/// <summary>
		/// Helperプロパティ
		/// </summary>
		public CWaveDataIvHelper Helper {
			get {
				return _Helper;
			}
			set {
				_Helper = value;
			}
		}

		public IWaveData Data {
			get { return _Data; }
		}

		public double DeltaV {
			get { return _Data.dIvDeltaV; }
		}
		public double IOn {
			get { return _Data.dIvIon; }
		}
		public double R {
			get { return _Data.dIvR; }
		}


		//
		// method
		//
		/// <summary>
		/// 抵抗計算を行う
		/// </summary>
		/// <param name="list">ローカル波形データ</param>
		public void CalcResistance( List<IWaveData> list ) {
			//開始放電I/V
			_Data.iIvOff = list[ _Off ];
			_Data.iIvOn = list[ _On ];

			//計算
			_Helper.Update( _Data );
		}
	}
}
