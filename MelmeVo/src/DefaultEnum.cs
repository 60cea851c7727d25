/*
 * Holds an integer selection over a list of display strings, with a parallel list of check flags
 * that marks the chosen entry. Entries come from Add or from lists copied by the constructor.
 * Text, the indexer and SetValue move the selection. GetStrMessage and getStrValueWithSuffix
 * return the string at the selected index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class DefaultEnum : AbstractValue
    {
        /// <summary>
        /// StrValues and _Checked are parallel lists: Add appends to both, so entry i of one pairs
        /// with entry i of the other.
        /// </summary>
        private List<string> StrValues;
        private List<bool> _Checked;


        // default constructer
        public DefaultEnum()
        {
            dataType = DataType.TYPE_INT;
            iValue = 0;
            _iMin = 0;
            _iMax = 99;

            engineeringSuffixMode = EngineeringSuffixMode.ESM_NORMAL;

            _EnableOption = false;	//	eeprom data save flag  during data read	
            _Enabled = true;

            StrValues = new List<string>();
            _Checked = new List<bool>();
        }


        public void Add(string s, bool b)
        {
            StrValues.Add(s);
            _Checked.Add(b);
        }


        public void SetValue(int x)
        {
            iValue = x;
        }

        public DefaultEnum(int id, string sCaption, int val)
            : this(id, sCaption, val, null, null)
        {
        }

        public DefaultEnum(int id, string sCaption, int val
            , List<string> strValues, List<bool> check)
            : this()
        {
            this._Id = id;
            this.sCaption = sCaption;
            this.iValue = val;

            // The localised caption comes from the resource lookup; when that gives null, a fixed
            // fallback text is used instead.
            sCaptionLocal = res.GetString(sCaption);
            if (sCaptionLocal == null)
            {
                sCaptionLocal = "リソースがありません";
            }

            // The passed lists are copied item by item into this object's own lists, so a Clone
            // holds separate lists from its source.
            if (strValues != null)
            {
                for (int i = 0; i < strValues.Count; i++)
                {
                    StrValues.Add(strValues[i]);
                }
            }
            if (check != null)
            {
                for (int i = 0; i < check.Count; i++)
                {
                    _Checked.Add(check[i]);
                }
            }

        }

        /// <summary>
        /// iValue must be a valid index into StrValues, otherwise the list indexer throws.
        /// </summary>
        public override string GetStrMessage()
        {
            return StrValues[this.iValue];
        }

        public override string Text
        {
            get
            {
                return getStrValue(engineeringSuffixMode, false);
            }
            set
            {
                SetValue(value);

                // Flags are rewritten only when the new index has a flag. With three flags and
                // iValue 1 they become false, true, false; with iValue 5 they are left as they
                // were.
                if (this.iValue < this._Checked.Count)
                {
                    for (int i = 0; i < this._Checked.Count; i++)
                    {
                        this._Checked[i] = false;
                    }
                    this._Checked[this.iValue] = true;
                }
            }
        }

        // Define the indexer.

        public bool this[int x]
        {
            get
            {
                return this._Checked[x];
            }
            // Setting true clears every flag, then sets flag x and selects x. Setting false clears
            // every flag but leaves iValue unchanged.
            set
            {
                for (int i = 0; i < this._Checked.Count; i++)
                {
                    this._Checked[i] = false;
                }
                if (value)
                {
                    this._Checked[x] = value;
                    this.iValue = x;
                }
            }
        }

        public override IKiValue Clone()
        {
            return new DefaultEnum(this._Id, this.sCaption, this.iValue,
                this.StrValues, this._Checked);
        }


        public override ActionStatus DoAction(ActionMode mode)
        {
            //しない
            return ActionStatus.ACTST_OK;
        }

        public override string getStrValueWithSuffix()
        {
            return StrValues[iValue];
        }
    }
}
	// DefaultEnum
