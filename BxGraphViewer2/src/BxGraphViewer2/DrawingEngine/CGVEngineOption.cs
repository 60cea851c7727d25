/*
 * Holds the drawing engine's two interval settings and stores them as XML. Singleton loads the
 * settings file from the user's application-data folder on first access, caches the result, and
 * hands out clones. Load returns default values when the file is missing or unreadable, and
 * ReadXml and WriteXml define the element layout used by XmlSerializer.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace BxGraphViewer2.DrawingEngine
{
    /// <summary>
    /// ＧＶエンジンのオプションクラス
    /// </summary>
    public class CGVEngineOption : IXmlSerializable, ICloneable
    {
        private static CGVEngineOption _Singleton;
        /// <summary>
        /// ユーザーフォルダへの定義ファイルを読み込んで初期化する
        /// </summary>
        public static CGVEngineOption Singleton
        {
            get
            {
                if (_Singleton == null)
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\GVEngineOption.xml";
                    _Singleton = Load(path);
                }
                // A copy is returned so a caller can change intervals freely without touching the
                // cached instance or other callers' copies.
                return (CGVEngineOption)(_Singleton.Clone());
            }
        }

        /// <summary>
        /// 表示オプションの読み込み
        /// </summary>
        /// <param name="path">xmlファイルのフルパス</param>
        /// <returns>ＧＶエンジンのオプション</returns>
        public static CGVEngineOption Load(string path)
        {
            CGVEngineOption obj = null;

            XmlSerializer serializer = null;
            StreamReader sr = null;
            // A missing file is not an error: a new object holding the field defaults (100 and 50)
            // is returned.
            if (File.Exists(path))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(CGVEngineOption));
                    sr = new StreamReader(path, new UTF8Encoding(false));
                    // obj is assigned only after deserialization succeeds; any failure, such as a
                    // non-numeric value met in ReadXml, is logged and replaced by defaults below.
                    obj = (CGVEngineOption)serializer.Deserialize(sr);
                }
                catch (Exception ex)
                {
                    Program.Logger.Error(ex);
                    obj = new CGVEngineOption();
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
            else
            {
                obj = new CGVEngineOption();
            }
            return obj;
        }

        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Consumes the enclosing element; the two values must then appear in exactly this
            // order, matching WriteXml, or ReadElementString throws.
            reader.ReadStartElement();

            MouseTimerInterval = Int32.Parse(reader.ReadElementString("MouseTimerInterval"));
            CanvasHelperInterval = Int32.Parse(reader.ReadElementString("CanvasHelperInterval"));
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Writes only the child elements, since XmlSerializer writes the enclosing element
            // itself. Adding a field needs matching changes here, in ReadXml and in Clone.
            writer.WriteElementString("MouseTimerInterval", MouseTimerInterval.ToString());
            writer.WriteElementString("CanvasHelperInterval", CanvasHelperInterval.ToString());
        }

        #endregion

        /// <summary>
        /// マウス押下タイマー時間：通常モードで押下から反応までの時間
        /// </summary>
        public int MouseTimerInterval = 100;
        /// <summary>
        /// マウス押下繰り返し時間：長押しキー入力の繰り返し時間
        /// </summary>
        public int CanvasHelperInterval = 50;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGVEngineOption()
        {
        }

        #region ICloneable メンバ

        /// <summary>
        /// コピー
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            CGVEngineOption clone = new CGVEngineOption();
            clone.MouseTimerInterval = this.MouseTimerInterval;
            clone.CanvasHelperInterval = this.CanvasHelperInterval;
            return clone;
        }

        #endregion
    }
}
