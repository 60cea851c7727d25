/*
 * Models a link between two SeqProf endpoints that carries a jump condition as an output label and
 * an input label, each with an integer code. A Link is built from its endpoints and labels, or
 * straight from XML through ReadXml. DrawArrowCond draws the connector beside the profile
 * rectangle, hit-tests the mouse against it and records the result in ActiveLink. ReadXml and
 * WriteXml convert between the labels and their integer codes using the two LinkJumpData tables.
 * Clone copies only the endpoints, Mag and the two labels, so the codes, Value, Caption and the
 * points start empty in the copy.
 */
using System;
using System.Collections.Generic;
using MelmeVo;
using System.Xml.Serialization;
using System.Xml;
using System.Drawing;

namespace ConditionModel
{
    [Serializable()]
    public class Link : IXmlSerializable, IAsserEqual<Link>
    {
        /// <summary>
        /// Used as the XML element name. ReadXml takes it from the reader's current element and
        /// WriteXml writes it back, so a Link built by the other constructors needs Caption set
        /// before WriteXml.
        /// </summary>
        private string _Caption;

        private SeqProf _Start;
        private SeqProf _End;
        private string _mag;
        private string _outString;
        private string _inString;
        private IKiValue _Value;
        /// <summary>
        /// Integer codes that match OutString and InString. The string constructor leaves them at
        /// 0; only ReadXml or the setters fill them.
        /// </summary>
        private int _outVal;
        private int _inVal;
        private bool _activeLink;

        //追加
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }

        public Link(SeqProf s, SeqProf e)
        {
            _Start = s;
            _End = e;
        }
        public Link(SeqProf s, SeqProf e, string mag, string outString, string inString)
            : this(s, e)
        {
            this._mag = mag;
            this._outString = outString;
            this._inString = inString;
        }
        /// <summary>
        /// The reader must be positioned on this link's own start element, because that element's
        /// name becomes Caption.
        /// </summary>
        public Link(XmlReader reader)
        {
            ReadXml(reader);
        }
        public SeqProf Start
        {
            get { return _Start; }
            set { _Start = value; }
        }
        public SeqProf End
        {
            get { return _End; }
            set { _End = value; }
        }
        public string Mag
        {
            get { return _mag; }
            set { _mag = value; }
        }
        public string OutString
        {
            get { return _outString; }
            set { _outString = value; }
        }
        public string InString
        {
            get { return _inString; }
            set { _inString = value; }
        }
        public int OutValue
        {
            get { return _outVal; }
            set { _outVal = value; }
        }
        public int InValue
        {
            get { return _inVal; }
            set { _inVal = value; }
        }
        public bool ActiveLink
        {
            get { return this._activeLink; }
            set { this._activeLink = value; }
        }
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        public IKiValue Value
        {
            get { return _Value; }
            set { _Value = value; }
        }


        /// <summary>
        /// シーケンスを繋ぐ線を描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="x"></param>
        /// <param name="no"></param>
        /// <param name="mouse"></param>
        /// <param name="y1"></param>
        /// <param name="y2"></param>
        /// <returns></returns>
        public bool DrawArrowCond(Graphics g, int x, int no, Point mouse, int y1, int y2)
        {
            Pen p;

            // The vertical segment runs from y1 + 23 down to y2 + 10. For example, with y1 = 100
            // and y2 = 200 it spans 123 to 210, and the arrow tip sits on the lower end.
            int y1Temp = y1 + 23;
            int y2Temp = y2 + 10;

            int i;
            int iPointX;

            const int ARROW = 3;        

            // Both horizontal segments start one pixel to the right of the profile rectangle and
            // run to x.
            iPointX = DrawConst.PRO_RECT_WIDTH + DrawConst.PRO_RECT_X + 1;

            bool active = false;


            //矢印の先
            Point[] point = new Point[4];
            // A triangle whose tip touches iPointX on the lower line, with barbs ARROW pixels to
            // the right and 3 pixels above and below. Repeating the first point closes the shape.
            point[0] = new Point((iPointX), y2Temp);
            point[1] = new Point((iPointX + ARROW), y2 + 13);
            point[2] = new Point((iPointX + ARROW), y2 + 7);
            point[3] = new Point((iPointX), y2Temp);

            // The label goes 30 pixels above the lower line, which is y2 - 20.
            i = y2Temp - 30;


            // The mouse counts as on the link when it is within MOUSE_CLICK_X of the vertical line
            // on either side and strictly between the two horizontal lines. Each call overwrites
            // ActiveLink, so it reflects only the last mouse position drawn.
            if (mouse.X > x - DrawConst.MOUSE_CLICK_X && x + DrawConst.MOUSE_CLICK_X > mouse.X
                && mouse.Y > y1Temp && y2Temp > mouse.Y)
            {
                p = new Pen(Color.Red);
                g.FillPolygon(Brushes.Red, point);
                active = this.ActiveLink = true;
                g.DrawString( OutString + "->" + InString,
                   new Font("MS UI Gothic", 9), Brushes.Red, x + 5, i);
            }
            else
            {
                p = new Pen(Color.Blue);
                g.FillPolygon(Brushes.Blue, point);
                active = this.ActiveLink = false;
                g.DrawString( OutString + "->" + InString,
                   new Font("MS UI Gothic", 9), Brushes.Gray, x + 5, i);
            }

                
            //垂直線
            g.DrawLine(p, (x), y1Temp, (x), y2Temp);
            //始点ー水平線
            g.DrawLine(p, (iPointX), y1Temp, (x), y1Temp);
            //水平線ー終点
            g.DrawLine(p, (iPointX), y2Temp, (x), y2Temp);

            // Returns the same value just stored in ActiveLink.
            return active;
        }

        #region IAsserEqual<Link> メンバ

        /// <summary>
        /// Mag, Value and the integer codes are not compared. other and both endpoints must be
        /// non-null, because each check dereferences them.
        /// </summary>
        public bool Equals(Link other)
        {
            if (!this.Start.Equals(other.Start))
                return false;
            if (!this.End.Equals(other.End))
                return false;
            if (this.OutString != other.OutString)
                return false;
            if (this.InString != other.InString)
                return false;
            return true;
        }

        /// <summary>
        /// Asserts only the endpoints, which is a narrower check than Equals.
        /// </summary>
        public void AssertEqual(Link other, bool tf)
        {
            this.Start.AssertEqual(other.Start, tf);
            this.End.AssertEqual(other.End, tf);
        }

        #endregion

        public Link Clone()
        {
            return new Link(_Start.Clone(), _End.Clone(), _mag, _outString, _inString);
        }


        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            _Caption = reader.Name;
            // The expected child order is two SeqProf elements, then Mag, OutString and InString.
            // WriteXml produces the same order.
            reader.ReadStartElement(_Caption);

            _Start = new SeqProf(reader);
            _End = new SeqProf(reader);

            _mag = reader.ReadElementString("Mag");

            // Labels are stored as integer codes and mapped back by scanning the table for a
            // matching value. If several keys share a code, the last one enumerated wins. If none
            // matches, _outString and _outVal keep their earlier values. A non-numeric code makes
            // Int32.Parse throw.
            int	outOut = Int32.Parse(reader.ReadElementString("OutString"));
            foreach (KeyValuePair<string, int> op in LinkJumpData.OutOutStringDic)
            {
                if (op.Value == outOut) 
                {
                    _outString = op.Key;
                    _outVal = outOut;
                }
            }
            int inpOut = Int32.Parse(reader.ReadElementString("InString"));
            // The input label is resolved the same way, from the input table.
            foreach (KeyValuePair<string, int> op in LinkJumpData.InpOutStringDic)
            {
                if (op.Value == inpOut) 
                {
                    _inString = op.Key;
                    _inVal = inpOut;
                }
            }

            reader.ReadEndElement();
        }
        /// <summary>
        /// シーケンスのつながる線をXmlに書き出す
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(_Caption);
            _Start.WriteXml(writer);

            _End.WriteXml(writer);

            writer.WriteElementString("Mag", this._mag);

            // The reverse lookup needs OutString and InString to be keys of the two tables.
            int out1 = LinkJumpData.OutOutStringDic[_outString];
           
            writer.WriteElementString("OutString", out1.ToString());

            int out2 = LinkJumpData.InpOutStringDic[_inString];
            writer.WriteElementString("InString", out2.ToString());


            writer.WriteEndElement();
        }



        #endregion
    }
}
