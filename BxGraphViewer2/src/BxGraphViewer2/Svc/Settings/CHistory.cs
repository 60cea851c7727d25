/*
 * Keeps a most-recent-first list of at most five strings, each paired with a menu item built from
 * the string, and round-trips that list through XML. Add moves a repeated string to the front, or
 * evicts from the tail to make room for a new one. ToArray hands back the menu items in list
 * order. ReadXml collects the FileName element texts and replays them oldest-first through
 * AddRange, so the saved order comes back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace BxGraphViewer2.Svc.Settings
{
    public class CHistory : System.Xml.Serialization.IXmlSerializable
    {
        protected const int MAX = 5;

        /// <summary>
        /// _List holds the order, with index 0 the newest, and _Menu holds the item for each
        /// string; Add and ReadXml keep both on the same set of keys.
        /// </summary>
        protected List<string> _List = new List<string>();
        protected Dictionary<string, ToolStripMenuItem> _Menu = new Dictionary<string, ToolStripMenuItem>();

        public ToolStripMenuItem [] ToArray()
        {
            List<ToolStripMenuItem> list = new List<ToolStripMenuItem>();
            foreach (string str in _List)
            {
                list.Add(_Menu[str]);
            }
            return list.ToArray();
        }


        public void AddRange( List<string> array )
        {
            // Walks backwards so the last element is added first and array[0] ends up at the
            // front; [x, y, z] leaves the list as x, y, z.
            for (int i = array.Count - 1; 0 <= i; --i)
            {
                Add(array[i]);
            }
        }

        public void Add(string history)
        {
            int index;

            if (false == _Menu.ContainsKey(history))
            {
                // Example: with [a,b,c,d,e], adding f drops e and yields [f,a,b,c,d].
                while (MAX <= _List.Count)
                {
                    index = _List.Count - 1;
                    _Menu.Remove(_List[index]);
                    _List.RemoveAt(index);
                }
            }
            else
            {
                // A repeat is taken out of its old slot so the insert below moves it to the front,
                // e.g. [a,b,c] plus c gives [c,a,b]; a new menu item replaces the old one.
                index = _List.IndexOf(history);
                _Menu.Remove(_List[index]);
                _List.RemoveAt(index);
            }

            _List.Insert(0, history);
            _Menu.Add(history, new ToolStripMenuItem(history));
        }

        #region IXmlSerializable

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            _List.Clear();
            _Menu.Clear();
            List<string> array = new List<string>();

            reader.Read();
            while ("FileName" == reader.Name)
            {
                // ReadStartElement steps onto the text node whose Value is the name; the two Reads
                // then pass the end tag and land on the next element.
                reader.ReadStartElement();
                array.Add(reader.Value);
                reader.Read();
                reader.Read();
            }
            if ("History" == reader.Name)
            {
                // Steps past the closing History tag so the caller's reader continues after this
                // object.
                reader.Read();
            }

            AddRange(array);
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            foreach (string str in _List)
            {
                writer.WriteElementString("FileName", str);
            }
        }

        #endregion
    }
}
