/*
 * Keeps a short, most-recent-first history of the values entered in a combo box whose bound
 * condition object checks each new entry, and saves and restores that history as XML. AddText
 * pushes the current text through the bindings into the condition and changes the list only if the
 * condition reports no error. ReadXml and WriteXml use the same layout: an element named after the
 * control, a "Value" child holding the current text, then "Value0", "Value1" and so on holding the
 * items.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization.Formatters.Soap;
using ConditionModel;

namespace BxTestCond
{
    /// <summary>
    /// Drop-down list whose items are the remembered entries; KiBind must be set before AddText or
    /// an XML read with option set.
    /// </summary>
    public class HistoryCombo : ComboBox
    {
        private BindingSource _KiBind;
        //------------------------------
        // Constructor
        //------------------------------
        public HistoryCombo()
        {
        }
        /// <summary>
        /// Adds whatever the user has typed as a history entry.
        /// </summary>
        public void AddText()
        {
            AddText(this.Text);
        }
        //-------------------------------
        // Property
        //-------------------------------
        public BindingSource KiBind
        {
            get { return _KiBind; }
            set { _KiBind = value; }
        }
        //-------------------------------
        // Method
        //-------------------------------
        public void AddText(string sText)
        {
            // Ten slots each; empty strings mark unused slots and are dropped when the list is
            // rebuilt.
            string[] aPrev = { "", "", "", "", "", "", "", "", "", "" };
            string[] aNext = { "", "", "", "", "", "", "", "", "", "" };

            int i = 0;
            int j = 0;
            bool bInPrev = false;
            // Copies the current items before the text and bindings change, so the old list can be
            // restored in its new order.
            for (i = 0; i < aPrev.Length; i++)
            {
                if (i >= Items.Count) break;
                aPrev[i] = Items[i].ToString();
            }

            j = 0;
            // Text goes in and the bound controls' values are written into the condition, which
            // then sets Error (Mono's EndEdit does not write them).
            Text = sText;
            foreach (Binding b in _KiBind.CurrencyManager.Bindings) b.WriteValue();

            _KiBind.EndEdit();
            _KiBind.ResetBindings(false);

           // 条件の設定内容にエラーがあれば終了
           // ※エラー情報は[AbstractCondition.Error]に設定されている
            try
            {
                // If the data source is not an AbstractCondition, the cast throws and the history
                // stays unchanged, just as it does on a validation error.
                AbstractCondition c = (AbstractCondition)_KiBind.DataSource;
                if (c.Error != null) return;
            }
            catch { return; }

            // The list is cleared only after validation passes, so a rejected entry leaves the old
            // history in place.
            Items.Clear();

            // Reads Text back, since writing the bindings and calling ResetBindings may have
            // changed it.
            sText = Text;
            for (int k = 0; k < aNext.Length; k++)
            {
                if (aPrev[k] == sText)
                {
                    bInPrev = true;
                    break;
                }
            }

            // A new value goes in front. For example, with the history A, B and the new text X,
            // aNext becomes X, A, B. If the text is already present, the previous order is kept.
            if (!bInPrev)
            {
                aNext[j++] = sText;
            }

            // Only the first nine old entries are looked at, and the copy stops once j reaches 8,
            // so at most eight entries survive.
            for (i = 0; i < 9; i++)
            {
                if (aPrev[i] != aNext[0])
                {
                    aNext[j++] = aPrev[i];
                }
                if (j > 7) break;
            }
            int nMaxCnt = this.MaxDropDownItems;
            // MaxDropDownItems limits the list further, and empty slots are skipped.
            for (j = 0; j < nMaxCnt && j < aNext.Length; j++)
            {
                if (aNext[j].Length > 0)
                    Items.Add(aNext[j]);
            }
        }
        //---------------------------------
        // Method
        //---------------------------------
        public void ReadXml(XmlTextReader reader, bool option)
        {
            // Any malformed input is swallowed, which can leave the reader partway through this
            // control's element.
            try
            {
                string sTemp = reader.ReadString();
                // Expects an element named after this control's Name, so the names must match
                // those used by WriteXml.
                reader.ReadStartElement(Name);
                sTemp = reader.ReadString();
                string s = string.Format("Value");
                if (reader.LocalName.Equals(s))
                {
                    sTemp = reader.ReadString();
                    // The stored current text is applied only when option is true; otherwise only
                    // the item list is restored.
                    if (option) Text = sTemp;
                    // An empty element has no end tag to consume, so the reader is moved along
                    // with Read calls instead.
                    if (!string.IsNullOrEmpty(sTemp))
                        reader.ReadEndElement();
                    else
                    {
                        sTemp = reader.ReadString();
                        reader.Read();
                    }
                    reader.Read();
                }
                Items.Clear();
                int i = 0;
                // Reads Value0, Value1 and so on until the next element has another name; empty
                // values are not added as items.
                while (true)
                {
                    s = string.Format("Value{0}", i);
                    if (!reader.LocalName.Equals(s)) break;
                    sTemp = reader.ReadString();
                    if (!string.IsNullOrEmpty(sTemp))
                    {
                        Items.Add(sTemp);
                        reader.ReadEndElement();
                    }
                    reader.Read();
                    i++;
                }
                reader.ReadEndElement();
                // Commits the restored text to the bound condition.
                if (option) _KiBind.EndEdit();
            }
            catch { }
        }
        public void WriteXml(XmlTextWriter writer)
        {
            writer.WriteStartElement(Name);
            writer.WriteElementString("Value", Text);
            for (int i = 0; i < Items.Count; i++)
                writer.WriteElementString(string.Format("Value{0}", i), Items[i].ToString());
            writer.WriteEndElement();
        }
    }
}
