using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace MelmeVo
{
    public class DefalutLightValue : IKiValue, IFormattable, IDataErrorInfo, IAsserEqual<IKiValue>, ISerializable, IXmlSerializable, IDisposable
    {
        /// <summary>
        /// The single stored value, set once by the constructor and read by the conversion methods;
        /// no member in this class assigns it afterwards.
        /// </summary>
        private float _val;

        /// <summary>
        /// No range or NaN check is applied, so NaN, infinities and values beyond any dMin or dMax
        /// limit are stored unchanged and reach the conversion methods as given.
        /// </summary>
        public DefalutLightValue(float val)
        {
            // Storing the float as given keeps ToFloat lossless: new
            // DefalutLightValue(1.5f).ToFloat() returns 1.5f.
            _val = val;
        }
        #region プロパティ

        /// <summary>
        /// 文字列を参照/設定する
        /// </summary>
        public string Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// チェック状態を参照/設定する
        /// </summary>
        public bool Checked { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// 文字列を参照/設定する
        /// </summary>
        public string Caption { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// 文字列を参照する
        /// </summary>
        public string CaptionLocal { get { throw new NotImplementedException(); } }
        /// <summary>
        /// 文字列を参照/設定する
        /// </summary>
        public string Suffix { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// オプション変更時の、イネーブル/ディスエーブルを参照/設定する
        /// </summary>
        public bool EnableOption { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// イネーブル/ディスエーブルを参照/設定する
        /// </summary>
        public bool Enabled { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// バイトサイズを参照/設定する
        /// </summary>
        public int ByteSize { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// ビットサイズを参照/設定する
        /// </summary>
        public int BitSize { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// ビットオフセットを参照/設定する
        /// </summary>
        public int BitOffset { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// 識別IDを参照/設定する
        /// </summary>
        public int Id { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// 演算タイプを参照/設定する
        /// </summary>
        public bool Pol { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// MINLMTを参照/設定する
        /// </summary>
        public double dMin { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// MAXLMTを参照/設定する
        /// </summary>
        public double dMax { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// 分解能を参照/設定する
        /// </summary>
        public double Resolution { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        /// <summary>
        /// formatを参照/設定する
        /// </summary>
        public string Format { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }

        #endregion
        #region pulicメソッド

        #region 文字列←→double&int の変換

        /// <summary>
        /// doubleに変換する
        /// </summary>
        /// <returns></returns>
        public double ToDouble()
        {
            // Widening float to double is exact for the stored bits but shows float rounding in
            // more digits, for example 0.1f reads back as about 0.10000000149 rather than 0.1.
            return (double)_val;
        }

        public void SetCansel()
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Returns the stored float with no conversion, so it is the only accessor whose result
        /// matches the constructor argument bit for bit.
        /// </summary>
        public float ToFloat()
        {
            return _val;
        }

        public double ToDouble(EngineeringSuffixMode suf)
        {
            return (double)_val;
        }

        /// <summary>
        /// The explicit cast truncates toward zero rather than rounding, so 3.9f gives 3 and -3.9f
        /// gives -3.
        /// </summary>
        public Int32 ToInt32()
        {
            // The cast runs in the default unchecked context, so a NaN or a value beyond the Int32
            // range raises no exception and yields an unspecified integer instead of a clamped
            // one.
            return (Int32)_val;
        }

        /// <summary>
        /// As with the double overload, the suffix mode does not change the result;
        /// ToInt32(anyMode) gives the same truncated value as ToInt32(), for example 7.99f becomes
        /// 7.
        /// </summary>
        public Int32 ToInt32(EngineeringSuffixMode suf)
        {
            return (Int32)_val;
        }

        #endregion
        #region 値を直接操作するメッソド
        /// <summary>
        /// 決められたインクリメント値で値を上げる
        /// </summary>
        public void IncValue()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 決められたデクリメント値で値を下げる
        /// </summary>
        public void DecValue()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 文字列を値に直す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool TryParse(string data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 文字列配列に安全に変換する。※文字型でInt配列を引数の元に構成を行う。
        /// </summary>
        /// <returns></returns>
        public string[] ConvertToString(int[] data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// double配列に安全に変換する。※Int配列を引数の元に構成を行う。
        /// </summary>
        /// <returns></returns>
        public double[] ConvertToDouble(int[] data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// float配列に安全に変換する。※Int配列を引数の元に構成を行う。
        /// </summary>
        /// <returns></returns>
        public float[] ConvertToFloat(int[] data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// stringに変換する
        /// </summary>
        /// <param name="pol"></param>
        /// <returns></returns>
        public string ToString(bool pol)
        {
            throw new NotImplementedException();
        }

        #region SetValue

        public ActionStatus SetValue(ActionMode mode, double dValue)
        {
            throw new NotImplementedException();
        }

        public ActionStatus SetValue(ActionMode mode, int iValue)
        {
            throw new NotImplementedException();
        }

        #region DBIO

        /// <summary>
        /// RecordsetからIKiValueをセットする
        /// </summary>
        /// <param name="dbRs">対象のRecordset</param>
        public ActionStatus SetValue(dao.Recordset dbRs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// IKiValueのデータをRecordsetにセットする
        /// </summary>
        /// <param name="dbRs">対象のRecordset</param>

        public void GetValue(dao.Recordset dbRs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// RecordsetからIKiValueをセットする
        /// </summary>
        /// <param name="dbRs"></param>
        /// <param name="opt"></param>
        public ActionStatus SetValue(dao.Recordset dbRs, string opt)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// IKiValueのデータをRecordsetにセットする
        /// </summary>
        /// <param name="dbRs"></param>
        /// <param name="opt"></param>
        public void GetValue(dao.Recordset dbRs, string opt)
        {
            throw new NotImplementedException();
        }

        #endregion
        #endregion

        #endregion

        /// <summary>
        /// もろもろをセットする
        /// </summary>
        /// <param name="dMin">最小値</param>
        /// <param name="dMax">最大値</param>
        /// <param name="dResolution">分解能</param>
        /// <param name="sSuffix"></param>
        public void SetMinMax(double dMin, double dMax, double dResolution, string sSuffix)
        {
            throw new NotImplementedException();
        }

        public void SetEnabmelDebugPrint(bool b)
        {
           throw new NotImplementedException();
        }

        /// <summary>
        /// 今現在保持しているデータの検査を行う
        /// </summary>
        /// <returns></returns>
        public ActionStatus ChkValue()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 再利用可能な検査用メッソド
        /// </summary>
        /// <param name="dValue">比較対象の変数</param>
        /// <returns></returns>
        public ActionStatus ChkValue(double dValue)
        {
            throw new NotImplementedException();
        }

        public ActionStatus ChkValue(int iValue)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 書込みのためのシリアライズ処理
        /// </summary>
        /// <param name="array">書込みバイナリ用の配列</param>
        /// <param name="pol">ログビット比較もしてるならＴｒｕｅ</param>
        /// <returns></returns>
        public int BinarySerialize(byte[] array, bool pol)
        {
            throw new NotImplementedException();
        }

        public int BinarySerialize(byte[] array, int offset, bool pol)
        {
            throw new NotImplementedException();
        }

        public int BinarySerialize(byte[] array, int offset)
        {
            throw new NotImplementedException();
        }

        public int BinarySerialize(byte[] array)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// デシリアライズ処理
        /// </summary>
        /// <param name="array">比較対象のバイナリ</param>
        /// <param name="offset">オフセット</param>
        /// <returns></returns>
        public int BinaryDeSerialize(byte[] array, int offset)
        {
            throw new NotImplementedException();
        }

        public int BinaryDeSerialize(byte[] array)
        {
            throw new NotImplementedException();
        }

        #region シリアライズ用カウンタクリア、カウンタ上昇
        /// <summary>
        /// シリアライズカウンタを初期化する
        /// </summary>
        public void ResetSerializeCounter()
        {
            throw new NotImplementedException();
        }

        public void SetSerializeCounter(int count)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// シリアライズカウンタをインクリメントする
        /// </summary>
        public void IncSerializeCounter()
        {
            throw new NotImplementedException();
        }
        #endregion

        public void SetSuffixMode(EngineeringSuffixMode suf, string format, double dres)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// データタイプを返す
        /// </summary>
        /// <returns></returns>
        public DataType GetDataType()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// データタイプを設定する
        /// </summary>
        /// <param name="dt"></param>
        public void SetDataType(DataType dt)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// デバック表示
        /// </summary>
        public void DebugPrint()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// エラー情報を取得
        /// </summary>
        /// <returns></returns>
        public string GetErrMsg()
        {
            throw new NotImplementedException();
        }
        public string GetStrMessage()
        {
            throw new NotImplementedException();
        }
        public void ChkErrMsg()
        {
            throw new NotImplementedException();
        }
        #region メソッド CloneやParseやToStringなど

        /// <summary>
        /// インスタンスのコピーを生成
        /// </summary>
        /// <returns></returns>
        public IKiValue Clone()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// このインスタンスの内容を指定したインスタンスにコピーする
        /// </summary>
        /// <param name="dist">コピー先のインスタンス</param>
        public void Copy(IKiValue dist)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// （IKiValue仕様解析）解析できなかったときは、値コピーを行う
        /// </summary>
        /// <param name="dist"></param>
        public void ParseKiValue(IKiValue dist)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// String型に変換（double型）
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public string GetString(double d)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// String型に変換（int型）
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string GetString(int i)
        {
            throw new NotImplementedException();
        }
        public string GetToolTipMessage()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// エラー状態から脱却するための手続き
        /// 作成したモードによって、脱却方法が異なるため、外部からは、明示的に
        /// 呼び出してもらう。
        /// </summary>
        public ActionStatus DoAction(ActionMode mode)
        {
            throw new NotImplementedException();
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            throw new NotImplementedException();
        }

        #region IDataErrorInfo メンバ

        public string Error
        {
            get { throw new NotImplementedException(); }
        }

        public string this[string columnName]
        {
            get { throw new NotImplementedException(); }
        }

        #endregion

        #region IAsserEqual<IKiValue> メンバ
        /// <summary>
        /// 等生性の確認
        /// </summary>
        public void AssertEqual(IKiValue other, bool tf)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region IEquatable<IKiValue> メンバ
        /// <summary>
        /// 等生性の確認
        /// </summary>
        public bool Equals(IKiValue other)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region For-GetObjectData
        //ISerializable For-GetObjectData

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new NotImplementedException();
        }


        #endregion

        #region IXmlSerializable メンバ
        //IXmlSerializable
        public XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            throw new NotImplementedException();
        }
        #endregion


        #endregion
        #endregion

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~DefalutLightValue() //ファイナライザはC#の文法ではデストラクタ
        {
            // When the finalizer runs, Dispose only asks the runtime to suppress a finalization
            // that is already underway, so it has no further effect. Nothing else runs on the
            // finalizer thread here.
            Dispose(); //vtableの破壊より先にDispose()の処理を確実に呼んでおくこと  
        }

        /// <summary>
        /// 明示的な破棄
        /// </summary>
        public void Dispose()
        {
            // Once Dispose has been called explicitly, the object is no longer queued for
            // finalization. Dispose does nothing else, so calling it a second time only repeats
            // the same suppression request and leaves _val and every conversion result unchanged.
            GC.SuppressFinalize(this); //ファイナライザを呼ばないようにすること
                                       //但し、ファイナライザから呼ばれた場合はファイナライザ自信は実行されない) 
        }
    }
}
