/*
 * Keeps the main window's location and size and two splitter distances, and moves them between the
 * form and XML. SetFromForm copies the form's state into the fields, and SetToForm copies the
 * fields back to the form. WriteXml and ReadXml use nested WindowLocation, WindowSize and
 * SplitterDistance groups, in that order. On reading, location is clamped to at least 0 and each
 * side of the size to at least 500, while splitter values are taken as written. Absent groups or
 * children leave the current values, which start as 0,0, 800x600 and 100.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using BxGraphViewer2.Gui.Main;

namespace BxGraphViewer2.Svc.Settings
{
    /// <summary>
    /// ウィンドウや主要部分のレイアウト設定を保持するクラス
    /// </summary>
    public class CWindowSettings : IXmlSerializable
    {
        /// <summary>
        /// ウィンドウの位置
        /// </summary>
        Point _WindowLocation = new Point(0, 0);
        /// <summary>
        /// ウィンドウのサイズ
        /// </summary>
        Size _WindowSize = new Size(800, 600);

        /// <summary>
        /// 上下レイアウトの数値
        /// </summary>
        Int32 _AllPaneAndOther = 100;
        /// <summary>
        /// 左右上側レイアウトの数値
        /// </summary>
        Int32 _TreePaneAndOther = 100;

        /// <summary>
        /// ウィンドウの位置
        /// </summary>
        public Point WindowLocation
        {
            get
            {
                return _WindowLocation;
            }
        }

        /// <summary>
        /// ウィンドウのサイズ
        /// </summary>
        public Size WindowSize
        {
            get
            {
                return _WindowSize;
            }
        }

        /// <summary>
        /// 上下レイアウトの数値
        /// </summary>
        public int AllPaneAndOther
        {
            get { return _AllPaneAndOther; }
        }

        /// <summary>
        /// 左右上側レイアウトの数値
        /// </summary>
        public int TreePaneAndOther
        {
            get { return _TreePaneAndOther; }
        }

        #region IXmlSerializable メンバ

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // No name is passed, so this consumes whatever outer element wraps these settings; the
            // final ReadEndElement closes it.
            reader.ReadStartElement();

            //ウィンドウの位置
            if ("WindowLocation" == reader.Name)
            {
                // Enters the group; X and Y are then expected in that order, and ReadEndElement
                // leaves the group.
                reader.ReadStartElement();
                if ("X" == reader.Name)
                {
                    reader.Read();
                    // Point is a struct held in a field, so setting X changes the stored location
                    // directly. Negative coordinates become 0, so -8 loads as 0.
                    _WindowLocation.X = Math.Max(int.Parse(reader.Value), 0);
                    reader.Read(); reader.Read();
                }
                if ("Y" == reader.Name)
                {
                    reader.Read();
                    _WindowLocation.Y = Math.Max(int.Parse(reader.Value), 0);
                    reader.Read(); reader.Read();
                }
                reader.ReadEndElement();
            }

            //ウィンドウのサイズ
            if ("WindowSize" == reader.Name)
            {
                reader.ReadStartElement();
                if ("Width" == reader.Name)
                {
                    reader.Read();
                    // Each side is raised to at least 500: a saved width of 320 loads as 500,
                    // while 1024 stays 1024.
                    _WindowSize.Width = Math.Max(int.Parse(reader.Value), 500);
                    reader.Read(); reader.Read();
                }
                if ("Height" == reader.Name)
                {
                    reader.Read();
                    _WindowSize.Height = Math.Max(int.Parse(reader.Value), 500);
                    reader.Read(); reader.Read();
                }
                reader.ReadEndElement();
            }

            //スプリッターの位置
            if ("SplitterDistance" == reader.Name)
            {
                reader.ReadStartElement();
                if ("AllPaneAndOther" == reader.Name)
                {
                    reader.Read();
                    // Unlike the window values, splitter distances are not clamped.
                    _AllPaneAndOther = int.Parse(reader.Value);
                    reader.Read(); reader.Read();
                }
                // Both names fill the same field; WriteXml writes ProjectPaneAndOther, and
                // TreePaneAndOther is also accepted on reading.
                if ("TreePaneAndOther" == reader.Name || "ProjectPaneAndOther" == reader.Name)
                {
                    reader.Read();
                    _TreePaneAndOther = int.Parse(reader.Value);
                    reader.Read(); reader.Read();
                }
                reader.ReadEndElement();
            }

            // Closes the outer element consumed at the start.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the three groups; the outer element comes from the caller, and the group and
        /// child order here is the order ReadXml checks.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            //ウィンドウの位置
            writer.WriteStartElement("WindowLocation");
            writer.WriteElementString("X", _WindowLocation.X.ToString());
            writer.WriteElementString("Y", _WindowLocation.Y.ToString());
            writer.WriteEndElement();

            //ウィンドウのサイズ
            writer.WriteStartElement("WindowSize");
            writer.WriteElementString("Width", _WindowSize.Width.ToString());
            writer.WriteElementString("Height", _WindowSize.Height.ToString());
            writer.WriteEndElement();

            //スプリッターの位置
            writer.WriteStartElement("SplitterDistance");
            writer.WriteElementString("AllPaneAndOther", _AllPaneAndOther.ToString());
            // The tree splitter value is saved under the element name ProjectPaneAndOther.
            writer.WriteElementString("ProjectPaneAndOther", _TreePaneAndOther.ToString());
            writer.WriteEndElement();
        }

        #endregion

        /// <summary>
        /// フォームのデータから、設定値を反映
        /// </summary>
        /// <param name="frm"></param>
        public void SetFromForm(IFMain frm)
        {
            // Replaces all stored values with the form's current ones, without the clamping
            // ReadXml applies.
            _WindowLocation = frm.WindowLocation;
            _WindowSize = frm.WindowSize;

            _AllPaneAndOther = frm.AllPaneAndOther;
            _TreePaneAndOther = frm.TreePaneAndOther;
        }

        /// <summary>
        /// 設定値を、フォームに反映
        /// </summary>
        /// <param name="frm"></param>
        public void SetToForm(IFMain frm)
        {
            // Applies the stored values to the form, including any clamped during ReadXml.
            frm.WindowLocation = _WindowLocation;
            frm.WindowSize = _WindowSize;

            frm.AllPaneAndOther = _AllPaneAndOther;
            frm.TreePaneAndOther = _TreePaneAndOther;
        }
    }
}
