/*
 * Ties a number, a key and a display name to a grid column, and sets the column up once when
 * constructed.
 */
using System.Windows.Forms;
using System.Drawing;


namespace BxTestExec {
    public class KeyValPair {
        public int No;
        private string Key;
        private string Value;
        public DataGridViewColumn DataGridViewColumn;
        Font fn;

        public KeyValPair(int no, string key, string val,string unit, DataGridViewColumn dc,int width) {
            No = no;
            Key = key;
            Value = val;
            DataGridViewColumn = dc;
            // Cells read the row property named by key, while the column's Name and header use the
            // display value; a value of "Temp" with unit "[C]" gives the header "Temp[C]".
            DataGridViewColumn.DataPropertyName = key;
            DataGridViewColumn.Name = val;
            DataGridViewColumn.HeaderText = val + unit;
            
            DataGridViewColumn.Width = width;
        }

        public void SetFont(Font fn) {
            DataGridViewColumn.DefaultCellStyle.Font = fn;           
        }

        public override string ToString() {
            return Value;
        }
    }
}
