using BxGraphViewer2.DrawingEngine.WaveData;
using System;
using System.Collections.Generic;
using System.Drawing;
namespace BxGraphViewer2.DrawingEngine.MousePick {
  /// <summary>
  /// マウスピッキングセルクラス
  /// </summary>
  public class CMousePickCell : IDisposable {

    // 定数・列挙型 *********************************************

    // 内部変数 *************************************************
    /// <summary>マージン</summary>
    private int _Margin;

    /// <summary>マップ</summary>
    private Dictionary<CMousePickParam, Dictionary<PointF, IWaveData>> _Map = null;

    /// <summary>描画範囲始点</summary>
    private Point _Start;

    /// <summary>描画範囲終点</summary>
    private Point _End;

    // コンストラクタ *******************************************
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="margin">セル用マージン</param>
    public CMousePickCell(
      int margin
    ) {
      _Margin = margin;
    }

    // デストラクタ *********************************************
    // プロパティ ***********************************************
    // 公開メソッド *********************************************
    /// <summary>
    /// 個別描画表示項目追加
    /// </summary>
    /// <param name="param">項目パラメータ</param>
    /// <param name="point">描画位置</param>
    /// <param name="data">データ項目</param>
    public void Add(
      CMousePickParam param,
      PointF point,
      IWaveData data
    ) {
      // _Map is null until Resize runs, so Add, Picking and any caller must call Resize first or
      // this throws.
      if (!_Map.ContainsKey(param)) {
        _Map.Add(param, new Dictionary<PointF, IWaveData>());
      }
      // A point already registered for this param keeps its first data item; later duplicates are
      // dropped silently.
      if (!_Map[param].ContainsKey(point)) {
        _Map[param].Add(point, data);
      }
    }

    /// <summary>
    /// マウスポイント判定
    /// </summary>
    /// <param name="pos">マウスポイント位置</param>
    /// <returns>判定結果</returns>
    public bool IsInner(
      Point pos
    ) {
      bool ret = false;

      // Bounds are inclusive and already widened by the margin in Resize, so a pick just outside
      // the drawn area still counts.
      if (_Start.X <= pos.X && pos.X <= _End.X
        && _Start.Y <= pos.Y && pos.Y <= _End.Y) {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// 項目ピッキング
    /// </summary>
    /// <param name="point">ピッキング対象位置</param>
    /// <returns>判定結果</returns>
    public CMousePickResult Picking(
      Point point
    ) {
      CMousePickResult ret = null;
      Dictionary<PointF, IWaveData> map;

      // When several points lie within the margin, the first one found is kept unless a later one
      // beats it on both X and Y at once.
      foreach (CMousePickParam param in _Map.Keys) {
        map = _Map[param];
        foreach (PointF pos in map.Keys) {
          if (CheckPoint(point, pos, _Margin)) {
            if (ret != null) {
              // Distances are absolute and use truncated X and Y, so a candidate replaces the kept
              // one only when it is closer on both axes, e.g. mouse (10,10), kept (13,13),
              // candidate (11,12) wins, (11,14) does not.
              if (Math.Abs(point.X - (int)ret.PickingPoint.X) > Math.Abs(point.X - (int)pos.X)
                && Math.Abs(point.Y - (int)ret.PickingPoint.Y) > Math.Abs(point.Y - (int)pos.Y)) {
                ret.Param = param;
                ret.PickingPoint = pos;
                ret.PickingData = map[pos];
              }
            } else {
              ret = new CMousePickResult(param, pos, map[pos]);
            }
          }
        }
      }

      // Null when no registered point lies within the margin of the mouse position.
      return ret;
    }

    /// <summary>
    /// セル範囲変更
    /// </summary>
    /// <param name="pos">描画位置</param>
    /// <param name="size">描画範囲</param>
    public void Resize(
      Point pos,
      Size size
    ) {
      // Clears and drops the old map, so every registered point is lost and must be added again
      // after a resize.
      Dispose();

      _Map = new Dictionary<CMousePickParam, Dictionary<PointF, IWaveData>>();
      // Example: pos (100,50), size 200x80, margin 3 gives a box from (97,47) to (303,133).
      _Start = new Point(pos.X - _Margin, pos.Y - _Margin);
      _End = new Point(pos.X + size.Width + _Margin, pos.Y + size.Height + _Margin);
    }

    /// <summary>
    /// リソース解放
    /// </summary>
    public void Dispose() {
      if (_Map != null) {
        foreach (CMousePickParam param in _Map.Keys) {
          // Dispose can run again safely, since _Map is set to null afterwards.
          _Map[param].Clear();
        }
        _Map.Clear();
        _Map = null;
      }
    }

    // 非公開メソッド *******************************************
    /// <summary>
    /// ポイントチェック
    /// </summary>
    /// <param name="mouse">マウス位置</param>
    /// <param name="target">ターゲットポイント</param>
    /// <param name="margin">マージン</param>
    private bool CheckPoint(
      Point mouse,
      PointF target,
      int margin
    ) {
      bool ret = false;
      PointF start;
      PointF end;

      start = new PointF(
        target.X - margin,
        target.Y - margin);

      end = new PointF(
        target.X + margin,
        target.Y + margin);

      // The square is 2*margin wide and inclusive on every side; with margin 0 only an exact
      // integer match hits.
      if (start.X <= mouse.X && mouse.X <= end.X
        && start.Y <= mouse.Y && mouse.Y <= end.Y) {
        ret = true;
      }

      return ret;
    }

  }
}
