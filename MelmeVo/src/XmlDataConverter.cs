/*
 * Converts objects to and from XML files. XmlDataConverter wraps XmlSerializer for any type and
 * turns I/O or format failures into a false result or a fallback instance rather than an
 * exception. The other classes implement IXmlSerializable by hand and parse fixed element layouts:
 * B3kModels collects a list of Model entries, while SpecialFunctions and PulseDischargeOpt read
 * fixed sequences of named text elements into private fields.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;

using log4net;
namespace MelmeVo
{
    public class XmlDataConverter
    {
        // XML ファイル呼出し
        public bool SerializeToXml<T>(T instance, string filePath)
        {
            // Null arguments are rejected before any file is touched.
            if (instance == null || filePath == null)
                return false;

            try
            {
                var serializer = new XmlSerializer(typeof(T));
                // FileMode.Create creates the file or truncates an existing one. Any exception
                // from the serializer or the file system turns into false, so callers learn only
                // success or failure.
                using (var fs = new FileStream(filePath, FileMode.Create))
                {
                    serializer.Serialize(fs, instance);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A missing file, malformed XML or content that does not match T all land in the catch, so
        /// a failed read cannot be told apart from a freshly constructed object; the new()
        /// constraint is what makes that fallback possible.
        /// </summary>
        public T DeserializeFromXml<T>(string filePath) where T : new()
        {
            object instance = null;

            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var fs = new FileStream(filePath, FileMode.Open))
                {
                    instance = serializer.Deserialize(fs);
                }
            }
            catch
            {
                instance = default(T) != null ? default(T) : new T(); // 戻り値がstructure型ならnew T()の結果を返す。structで無いならnew T()が返ってくる。
            }

            return (T)instance;
        }

    }

    // b3krecetti.xml 用
    [Serializable()]
    public class B3kModels : System.Xml.Serialization.IXmlSerializable
    {
        /// <summary>
        /// Starts empty from the constructor. ReadXml appends to the list rather than replacing it,
        /// so reading twice into one instance accumulates entries.
        /// </summary>
        private List<Model> _Models;

        public B3kModels()
        {
            this._Models = new List<Model>();
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(XmlReader reader)
        {
            // ReadStartElement throws XmlException unless the reader is on a B3kModels element.
            // The loop stops at the first node with another name, so each Model.ReadXml call has
            // to move the reader past its own element, or the loop keeps revisiting the same node.
            reader.ReadStartElement(B3kModels.ElementName);

            // Model
            while (reader.Name == Model.ElementName)
            {
                Model models = new Model();

                models.ReadXml(reader);

                _Models.Add(models);
            }

            // Requires the closing B3kModels tag to be the next node.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////

        #region 要素名
        public const String ElementName = "B3kModels";
        #endregion
        #region プロパティ

        public List<Model> Models
        {
            get { return _Models; }
            set
            {
                _Models = value;
            }
        }

        #endregion
    }

    //=============== 特殊機能文字 ===============//
    [Serializable()]
    public class SpecialFunctions : System.Xml.Serialization.IXmlSerializable
    {

        /// <summary>
        /// One field per F-numbered element, 22 in all, filled only by ReadXml.
        /// </summary>
        string _F0;
        string _F1;
        string _F2;
        string _F3;
        string _F4;
        string _F5;
        string _F6;
        string _F7;
        string _F8;
        string _F9;
        string _F10;
        string _F11;
        string _F12;
        string _F13;
        string _F14;
        string _F15;
        string _F16;
        string _F17;
        string _F18;
        string _F19;
        string _F20;
        string _F21;

        public SpecialFunctions()
        {

        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }
        public void ReadXml(XmlReader reader)
        {
            reader.ReadStartElement("SpecialFunctions");

            // Elements must appear exactly in the order F0 to F21. ReadElementString throws
            // XmlException when the next element has another name or contains child elements, and
            // an empty element yields an empty string.
            _F0 = reader.ReadElementString("F0");
            _F1 = reader.ReadElementString("F1");
            _F2 = reader.ReadElementString("F2");
            _F3 = reader.ReadElementString("F3");
            _F4 = reader.ReadElementString("F4");
            _F5 = reader.ReadElementString("F5");
            _F6 = reader.ReadElementString("F6");
            _F7 = reader.ReadElementString("F7");
            _F8 = reader.ReadElementString("F8");
            _F9 = reader.ReadElementString("F9");
            _F10 = reader.ReadElementString("F10");
            _F11 = reader.ReadElementString("F11");
            _F12 = reader.ReadElementString("F12");
            _F13 = reader.ReadElementString("F13");
            _F14 = reader.ReadElementString("F14");
            _F15 = reader.ReadElementString("F15");
            _F16 = reader.ReadElementString("F16");
            _F17 = reader.ReadElementString("F17");
            _F18 = reader.ReadElementString("F18");
            _F19 = reader.ReadElementString("F19");
            _F20 = reader.ReadElementString("F20");
            _F21 = reader.ReadElementString("F21");

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }

    //=============== パルス放電/白黒比調整ボタンオプション ===============//
    [Serializable()]
    public class PulseDischargeOpt : System.Xml.Serialization.IXmlSerializable
    {
        /// <summary>
        /// Filled only by ReadXml and kept as the raw element text, without conversion.
        /// </summary>
        string _TimeSlice;
        string _TimeSliceFormat;
        string _ConvRatioTimeSlice;

        public PulseDischargeOpt()
        {

        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }
        public void ReadXml(XmlReader reader)
        {
            reader.ReadStartElement("PulseDischargeOpt");

            // Reads in the same fixed-order way as SpecialFunctions, so these three elements must
            // appear in exactly this sequence.
            _TimeSlice = reader.ReadElementString("TimeSlice");
            _TimeSliceFormat = reader.ReadElementString("TimeSliceFormat");
            _ConvRatioTimeSlice = reader.ReadElementString("ConvRatioTimeSlice");

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }

}
