/*
 * Pairs a display name with a group index; ToString yields the name for display, while GroupIndex
 * is read back separately.
 */
namespace BxTestExec
{
    public class ComboBoxItem
    {
        int _groupIndex;
        string _name = "";

        public ComboBoxItem(string name, int groupIndex)
        {
            // The constructor overwrites the empty default, so a null argument leaves the name
            // null.
            _name = name;
            _groupIndex = groupIndex;
        }

        public int GroupIndex
        {
            get
            {
                return _groupIndex;
            }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
