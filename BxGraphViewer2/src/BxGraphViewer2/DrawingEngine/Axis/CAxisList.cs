/*
 * Holds one graph tab's X and Y axis objects in two dictionaries keyed by each axis's AxisType,
 * and saves, loads, copies and combines them. The constructor fills both dictionaries, and ReadXml
 * never creates axes: it finds each existing axis by the AxisType attribute and lets that axis
 * read its own content. The axis set must therefore already exist before reading. WriteXml writes
 * all X elements before all Y elements, which is the order ReadXml accepts. Clone and Merge
 * likewise hand the work to each axis's own Clone and Merge.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using BxGraphViewer2.Svc.Settings;

namespace BxGraphViewer2.DrawingEngine.Axis
{
    /// <summary>
    /// グラフタブ上のXY軸情報
    /// </summary>
    public class CAxisList:IXmlSerializable,ICloneable
    {
        // X軸
        protected Dictionary<EAxisType, IAxisX> m_X = new Dictionary<EAxisType, IAxisX>();

        // X軸
        public Dictionary<EAxisType, IAxisX> X
        {
            // Returns the live dictionary, so adding or removing entries through it changes this
            // list directly.
            get { return m_X; }
        }

        // 配列版
        public IAxisX[] XValues
        {
            get
            {
                // Copies the values into a new array in dictionary enumeration order; changing the
                // array leaves the dictionary alone, but the axis objects themselves are shared.
                List<IAxisX> list = new List<IAxisX>();
                foreach (IAxisX val in m_X.Values)
                {
                    list.Add(val);
                }

                return list.ToArray();
            }
        }

        // Y軸
        protected Dictionary<EAxisType, IAxisY> m_Y = new Dictionary<EAxisType, IAxisY>();

        // Y軸
        public Dictionary<EAxisType, IAxisY> Y
        {
            get { return m_Y; }
        }

        // 配列版
        public IAxisY[] YValues
        {
            get
            {
                List<IAxisY> list = new List<IAxisY>();
                foreach (IAxisY val in m_Y.Values)
                {
                    list.Add(val);
                }

                return list.ToArray();
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public CAxisList(List<IAxisX> x,List<IAxisY> y)
        {
            // Dictionary.Add throws ArgumentException if two axes in x report the same AxisType;
            // the same holds for y below.
            foreach (IAxisX obj in x)
            {
                m_X.Add(obj.AxisType, obj);
            }

            foreach (IAxisY obj in y)
            {
                m_Y.Add(obj.AxisType, obj);
            }
        }

        #region SXmlSerializable メンバ
        /// <summary>
        /// スキーマ設定は不要なのでnull
        /// </summary>
        /// <returns></returns>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// XMLを読み込む
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(XmlReader reader)
        {
            // Consumes the wrapper start tag whatever its name, leaving the reader on the first
            // child element.
            reader.ReadStartElement(reader.Name);

            // Reads a run of consecutive X elements; it stops at the first element that is not X,
            // or at the wrapper's end tag.
            while (reader.NodeType == XmlNodeType.Element)
            {
                if ("X" == reader.LocalName)
                {
                    // The attribute only selects an axis already in m_X; an unknown type throws
                    // KeyNotFoundException, so the XML can update axes but never add them.
                    EAxisType axis_type = CXmlCommon.CnvAxisType(reader["AxisType"]);

                    IAxisX axis_x = m_X[axis_type];
                    // After the start tag, the axis reads its own content, and it must leave the
                    // reader on </X> for ReadEndElement to succeed.
                    reader.ReadStartElement("X");

                    axis_x.ReadXml(reader);

                    reader.ReadEndElement();
                }
                else
                {
                    break;
                }
            }

            // Y elements are read only after the X run; if an X element follows a Y, this loop
            // stops there and the closing ReadEndElement throws XmlException.
            while (reader.NodeType == XmlNodeType.Element && "Y" == reader.LocalName)
            {
                EAxisType axis_type = CXmlCommon.CnvAxisType(reader["AxisType"]);

                IAxisY axis_y = m_Y[axis_type];
                reader.ReadStartElement("Y");
                axis_y.ReadXml(reader);
                reader.ReadEndElement();
            }

            // Consumes the wrapper end tag that ReadXml's first call opened.
            reader.ReadEndElement();
        }

        /// <summary>
        /// XMLを書き込む
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            // Writes no wrapper element, because the caller supplies it; CGraphSettings wraps it
            // in an AxisList element.
            foreach (IAxisX x in m_X.Values)
            {
                writer.WriteStartElement("X");
                writer.WriteAttributeString("AxisType", x.AxisType.ToString());
                x.WriteXml(writer);
                writer.WriteEndElement();
            }

            foreach (IAxisY y in m_Y.Values)
            {
                writer.WriteStartElement("Y");
                writer.WriteAttributeString("AxisType", y.AxisType.ToString());
                y.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
        #endregion

        /// <summary>
        /// Clone()実装
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Deep copy: each axis is cloned, and a new CAxisList is built from the copies, so the
            // clone shares no axis objects with this one.
            List<IAxisX> x_list = new List<IAxisX>();
            List<IAxisY> y_list = new List<IAxisY>();

            foreach (IAxisX axis in m_X.Values)
            {
                x_list.Add((IAxisX)axis.Clone());
            }

            foreach (IAxisY axis in m_Y.Values)
            {
                y_list.Add((IAxisY)axis.Clone());
            }

            return new CAxisList(x_list, y_list);
        }

        /// <summary>
        /// For each axis in the other list, merges it into the axis of the same type here; a type
        /// missing here throws KeyNotFoundException, and axes found only here are left unchanged.
        /// </summary>
        public void Merge(CAxisList list)
        {
            foreach (IAxisX axis in list.X.Values)
            {
                X[axis.AxisType].Merge(axis);
            }

            foreach (IAxisY axis in list.Y.Values)
            {
                Y[axis.AxisType].Merge(axis);
            }
        }
    }
}
