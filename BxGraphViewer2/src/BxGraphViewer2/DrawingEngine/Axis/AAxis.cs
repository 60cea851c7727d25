/*
 * Abstract base for graph axes: it holds an axis's caption, unit, database column, colour and the
 * wave data collections it plots, while subclasses supply ranges, ratios, value strings and
 * per-wave key minimum and maximum. The shared helpers scan every collection through
 * GetAllWaveDataList to find extreme key values or check for plottable data, skipping values that
 * CResolution.CheckValue flags. Cloning calls the subclass's CreateMe and then Copy, and setting
 * Color repaints a small swatch bitmap. XML serialization reads and writes only the Color element.
 */
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc.Settings;
using ResultModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BxGraphViewer2.DrawingEngine.Axis {
  /// <summary>
  /// 軸の抽象クラス
  /// </summary>
  public abstract class AAxis : IAxis, IXmlSerializable, ICloneable {

    // 定数・列挙型 *********************************************

    // 内部変数 *************************************************
    /// <summary>軸の種類</summary>
    protected EAxisType _AxisType;
    /// <summary>軸キャプション</summary>
    protected string _Caption = "";
    /// <summary>単位キャプション</summary>
    protected string _UnitCaption = "";
    /// <summary>データベース格納項目名</summary>
    protected string _DBColumnName = "";
    /// <summary>データベース結果無し値</summary>
    protected double _DBCancelCode = Double.NaN;
    /// <summary>軸に乗る最小値</summary>
    protected double _InputMin;
    /// <summary>軸に乗る最大値</summary>
    protected double _InputMax;
    /// <summary>軸色</summary>
    protected Color _Color = Color.Red;
    /// <summary>補助波表示</summary>
    protected bool _EnableHsWave = false;

    /// <summary>
    /// Null until assigned. GetValueMax and GetValueMin enumerate it directly, so it must be set
    /// before either is called. IsExists tolerates null.
    /// </summary>
    protected List<IWaveDataCollection> _Collection;

    /// <summary>グラフ共通情報</summary>
    protected CGraphCommon _Settings;
    /// <summary>波形色変更用アイコン</summary>
    protected Bitmap _WaveLineColor = null;

    /// <summary>メニューアイテム用アイコン</summary>
    protected Bitmap _MenuItemIcon = null;

    // コンストラクタ *******************************************
    /// <summary>コンストラクタ</summary>
    public AAxis(
      Bitmap icon,
      CGraphCommon settings
    ) {
      // Keeps a reference to the shared graph settings rather than taking its own copy.
      _Settings = settings;
      // The 16x16 swatch starts blank and is painted only when the Color setter runs, for example
      // from Copy or Merge.
      _WaveLineColor = new Bitmap(16, 16);
      _MenuItemIcon = icon;
    }

    // デストラクタ *********************************************
    // プロパティ ***********************************************
    /// <summary>自動レンジフラグ</summary>
    /// <value>trueの時、自動レンジ有り</value>
    public abstract bool AutoRange { get; set; }

    /// <summary>描画最小値</summary>
    public abstract double RangeMin { get; }

    /// <summary>描画最大値</summary>
    public abstract double RangeMax { get; }

    /// <summary>
    /// 軸の種類
    /// </summary>
    public virtual EAxisType AxisType {
      get { return _AxisType; }
      set {
        _AxisType = value;
      }
    }

    /// <summary>
    /// 軸キャプション
    /// </summary>
    public virtual string Caption {
      get { return _Caption; }
      set {
        _Caption = value;
      }
    }

    /// <summary>
    /// 単位キャプション
    /// </summary>
    public virtual string UnitCaption {
      get { return _UnitCaption; }
      set {
        _UnitCaption = value;
      }
    }

    /// <summary>
    /// データベース格納項目名
    /// </summary>
    public virtual string DBColumnName {
      get { return _DBColumnName; }
      set {
        _DBColumnName = value;
      }
    }

    /// <summary>
    /// 軸に乗る最小値
    /// </summary>
    public virtual double InputMin {
      get { return _InputMin; }
    }

    /// <summary>
    /// 軸に乗る最大値
    /// </summary>
    public virtual double InputMax {
      get { return _InputMax; }
    }

    /// <summary>
    /// 軸色
    /// </summary>
    public virtual Color Color {
      get { return _Color; }
      set {
        _Color = value;
        // Every colour change redraws the swatch, so menus or legends showing WaveLineColor pick
        // up the new colour.
        ChangeColor(_Color, _WaveLineColor);
      }
    }

    /// <summary>
    /// 軸色変更用アイコン
    /// </summary>
    public Bitmap WaveLineColor {
      get {
        return _WaveLineColor;
      }
    }

    /// <summary>
    /// 補助波フラグ
    /// </summary>
    public virtual bool EnableHsWave {
      get {
        return _EnableHsWave;
      }
    }

    /// <summary>
    /// グラフコレクションリスト
    /// </summary>
    public List<IWaveDataCollection> Collection {
      get { return _Collection; }
    }

    public Bitmap MenuItemIcon {
      get { return _MenuItemIcon; }
    }

    // 公開メソッド *********************************************
    /// <summary>
    /// クローン作成処理
    /// </summary>
    /// <returns>作成したグラフ</returns>
    protected abstract AAxis CreateMe();

    /// <summary>データ設定
    /// </summary>
    public abstract void SetData(List<IWaveDataCollection> collections);

    /// <summary>
    /// 自動レンジ調整
    /// </summary>
    public abstract void AutoRangeRegulation();

    /// <summary>
    /// 軸の数値から軸の文字列を返す
    /// </summary>
    /// <param name="value">軸の値</param>
    /// <returns>座標の文字列</returns>
    public abstract string GetString(double value);

    /// <summary>
    /// 軸の値から軸の比率を返す
    /// </summary>
    /// <param name="value">軸の値</param>
    /// <returns>軸の比率</returns>
    public abstract double GetRatio(double value);

    /// <summary>
    /// 軸表示範囲(最小-最大の範囲)を返す
    /// </summary>
    /// <returns>軸表示範囲</returns>
    public abstract double GetRange();

    /// <summary>指定位置の値取得
    /// </summary>
    /// <param name="plotter">プロッター</param>
    /// <param name="pos">指定位置X座標</param>
    /// <returns>軸の値</returns>
    public abstract double GetValue(CWavePlotter plotter, double pos);

    /// <summary>
    /// 出力項目リスト取得
    /// </summary>
    /// <returns></returns>
    public abstract string[] GetMeasureList();

    /// <summary>
    /// Subclasses return each wave's key extremes. GetValueMax and GetValueMin fold these across
    /// all waves on the axis.
    /// </summary>
    public abstract double GetKeyDataMin(IWaveData wave);
    public abstract double GetKeyDataMax(IWaveData wave);

    /// <summary>
    /// キーデータ(数値)を文字列で返す
    /// </summary>
    /// <param name="wave"></param>
    /// <returns></returns>
    public abstract string GetKeyDataString(IWaveData wave);

    /// <summary>DB登録用カラム取得
    /// </summary>
    /// <returns>カラム情報</returns>
    public DBColumn CreateDBColumn() {
      DBColumn ret = null;

      // An axis with an empty column name yields null, so callers building database columns must
      // skip null results.
      if ("" != _DBColumnName) {
        ret = new DBColumn(_DBColumnName, _DBCancelCode, this);
      }

      return ret;
    }

    /// <summary>クローン作成
    /// </summary>
    /// <returns>クローン</returns>
    public virtual object Clone() {
      // CreateMe gives a fresh instance of the concrete subclass, so the clone keeps its runtime
      // type. Copy then fills in the shared fields, and subclasses can override it to copy their
      // own.
      AAxis ret = (AAxis)this.CreateMe();
      Copy(this, ret);

      return ret;
    }

    /// <summary>軸情報マージング
    /// </summary>
    /// <param name="obj">設定先軸情報</param>
    public virtual void Merge(object obj) {
      // Throws InvalidCastException if obj is not an AAxis. Only Color and AutoRange are taken
      // over; captions and data stay as they are.
      AAxis axis = (AAxis)obj;
      this.Color = axis.Color;
      this.AutoRange = axis.AutoRange;
    }

    /// <summary>メンバー値コピー
    /// </summary>
    /// <param name="src">コピー元</param>
    /// <param name="dst">コピー先</param>
    protected virtual void Copy(
      AAxis src,
      AAxis dst
    ) {
      dst.AxisType = src.AxisType;
      dst.Caption = src.Caption;
      dst.UnitCaption = src.UnitCaption;
      // Assigning through the property rather than the field repaints the clone's own swatch
      // bitmap.
      dst.Color = src.Color;

      // The list reference is assigned, so source and clone share one list instance, and changes
      // to its contents show in both.
      dst._Collection = src._Collection;
    }

    /// <summary>軸の波形線の色変更
    /// </summary>
    /// <param name="color">軸の波形線の色</param>
    /// <param name="bmp">軸の波形線の色の表示変更用Bitmap</param>
    protected void ChangeColor(
      Color color,
      Bitmap bmp
    ) {
      // Fills the whole bitmap, then draws a one-pixel black border. Width-1 and Height-1 are used
      // because DrawRectangle covers one pixel beyond its size, so on 16x16 the border runs from 0
      // to 15.
      Graphics g = Graphics.FromImage(bmp);
      SolidBrush sb = new SolidBrush(color);
      g.FillRectangle(sb, 0, 0, bmp.Width, bmp.Height);
      g.DrawRectangle(new Pen(Color.Black), 0, 0, bmp.Width - 1, bmp.Height - 1);
      g.Dispose();
    }

    /// <summary>
    /// 軸に乗っている全ての波形リストを返す
    /// </summary>
    /// <returns></returns>
    public virtual List<IWaveData> GetAllWaveDataList(IWaveDataCollection collection) {
      // When the auxiliary-wave flag is set, all waves in the collection count for range and
      // existence checks; otherwise only WaveData does.
      if (_EnableHsWave == true) {
        return collection.AllWaveData;
      } else {
        return collection.WaveData;
      }
    }

    /// <summary>
    /// 軸に乗っている波形の最大値を返す
    /// </summary>
    protected virtual double GetValueMax() {
      // Starting at Double.MinValue means that if every value is rejected, or no waves exist,
      // Double.MinValue is returned unchanged.
      double ret = Double.MinValue;
      List<IWaveData> waves;
      double val;

      foreach (IWaveDataCollection collection in _Collection) {
        waves = GetAllWaveDataList(collection);
        foreach (IWaveData wave in waves) {
          val = GetKeyDataMax(wave);
          // Values for which CResolution.CheckValue returns true are left out of the maximum.
          if (!CResolution.CheckValue(val)) {
            ret = Math.Max(ret, val);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// 軸に乗っている波形の最小値を返す
    /// </summary>
    protected virtual double GetValueMin() {
      // Mirrors GetValueMax: with no accepted values the result stays Double.MaxValue, which
      // callers must treat as "no data".
      double ret = Double.MaxValue;
      List<IWaveData> waves;
      double val;

      foreach (IWaveDataCollection collection in _Collection) {
        waves = GetAllWaveDataList(collection);
        foreach (IWaveData wave in waves) {
          val = GetKeyDataMin(wave);
          if (!CResolution.CheckValue(val)) {
            ret = Math.Min(ret, val);
          }
        }
      }

      return ret;
    }

    /// <summary>波形項目存在チェック
    /// </summary>
    public virtual bool IsExists() {
      if (_Collection != null && 0 < _Collection.Count) {
        foreach (IWaveDataCollection collection in _Collection) {
          // A collection needs at least two waves to count. For example, two collections with one
          // wave each give false, and a single collection with two waves gives true.
          if (1 < GetAllWaveDataList(collection).Count) {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// 文字列出力
    /// </summary>
    /// <returns></returns>
    public override string ToString() {
      // The caption is used as the display text wherever the axis object is shown as a string.
      return Caption;
    }

    /// <summary>
    /// Toolstripメニュー項目作成
    /// </summary>
    public ToolStripMenuItem CreateMenuItem() {
      ToolStripMenuItem ret = null;

      if (_MenuItemIcon != null) {
        ret = new ToolStripMenuItem(_Caption, _MenuItemIcon);
      } else {
        ret = new ToolStripMenuItem(_Caption);
      }
      // Magenta pixels in the icon are drawn as transparent.
      ret.ImageTransparentColor = Color.Magenta;
      // The item's Tag holds the axis, so a click handler can recover which axis was chosen.
      ret.Tag = this;

      return ret;
    }

    // IXmlSerializable メンバ

    public XmlSchema GetSchema() {
      // No schema is provided; IXmlSerializable implementations conventionally return null here.
      return null;
    }

    public virtual void ReadXml(
      XmlReader reader
    ) {
      // Acts only when the reader is on the Color element written by WriteXml; any other current
      // node is left unread. The Read calls around CnvColor step into the element and then on past
      // it, so the order of these calls matters.
      if (reader.Name == "Color") {
        reader.Read();
        _Color = CXmlCommon.CnvColor(reader);
        reader.Read();
        reader.Read();
      }
    }

    public virtual void WriteXml(
      XmlWriter writer
    ) {
      // Only the colour is persisted here. Derived classes that override WriteXml and ReadXml must
      // keep their element order matched to each other.
      writer.WriteStartElement("Color");
      CXmlCommon.OutColor(writer, _Color);
      writer.WriteEndElement();
    }
  }
}
