/*
 * Carries the wave that a cursor is to be moved to. It is set once in the constructor and exposed
 * read-only through Data, and a null wave is stored as given.
 */
using System;
using ResultModel;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
    /// <summary>
    /// カーソル現在位置へ移動要求イベントハンドラ引数クラス
    /// </summary>
    public class CMoveCursorHereEventArgs : EventArgs
    {
        private IWaveData _Data;
        /// <summary>
        /// 移動対象波形情報を取得
        /// </summary>
        public IWaveData Data { get { return this._Data; } }

        /// <summary>
        /// カーソル現在位置へ移動要求イベントハンドラ引数クラスのインスタンスを1件生成する。
        /// </summary>
        /// <param name="data"></param>
        public CMoveCursorHereEventArgs(IWaveData data)
        {
            this._Data = data;
        }
    }
}
