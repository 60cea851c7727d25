/*
 * Holds one protection-temperature setting as four IKiValue entries: a display caption, a term, an
 * enable flag stored as text, and the protect value. The constructor stores the given value
 * objects together with a node string, which forms the caption "Protection"+Node, and a unit
 * appended whenever Caption is read. Setting Enable keeps the protect value's Enabled state and
 * ValueEnabled in step with the flag. The validation members check the protect value only while
 * the enable entry's Checked state is set.
 */
using System;
using MelmeVo;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ConditionModel
{
    /// <summary>
    /// ÉvÉçÉeÉNÉVÉáÉìâ∑ìx
    /// </summary>
    [Serializable]
    public class ProtectionTemp : AbstractCondition
    {
        /// <summary>
        /// Slot indexes 0 to 3, set by the parameterless constructor, which the six-argument
        /// constructor chains to.
        /// </summary>
        int sCaption, sTerm, bEnable, sProtectValue;

        /// <summary>
        /// Excluded from binary serialization; Clone passes it on so the copy gets the same
        /// "Protection"+Node caption.
        /// </summary>
        [NonSerialized]
        string _Node;
        /// <summary>
        /// Empty by default, so Caption adds nothing when no unit was given.
        /// </summary>
        string _Unit = "";


        /// <summary>
        /// ÉRÉìÉXÉgÉâÉNÉ^
        /// </summary>
        public ProtectionTemp()
        {
            sCaption = 0;
            sTerm = 1; bEnable = 2; sProtectValue = 3;
        }
        /// <summary>
        /// ÉRÉìÉXÉgÉâÉNÉ^ÅBÇÕÇÃëgÇ›óß
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="iTerm"></param>
        /// <param name="bEnable"></param>
        /// <param name="sProtectValue"></param>
        public ProtectionTemp(string Node, string unit, IKiValue caption, IKiValue term, IKiValue enable, IKiValue protectValue)
            : this()
        {
            // Stores the given objects themselves, so the caller and this instance share them.
            Values = new IKiValue[4];
            _Node = Node;
            _Unit = unit;
            Values[sCaption] = caption;
            Values[sTerm] = term;
            Values[bEnable] = enable;
            Values[sProtectValue] = protectValue;

            SetCaption("Protection" + Node);
        }

        /// <summary>
        /// DisplayName
        /// </summary>
        public string Caption
        {
            get
            {
                // Reading appends the unit, e.g. text "Max" with unit "C" reads as "MaxC". Writing
                // stores the text without the unit, while ToString returns it without the unit.
                return Values[sCaption].Text + _Unit;
            }
            set
            {
                Values[sCaption].Text = value;
            }
        }
        /// <summary>
        /// Term
        /// </summary>
        public string Term
        {
            get
            {
                return Values[sTerm].Text;
            }
            set
            {
                Values[sTerm].Text = value;
            }
        }
        /// <summary>
        /// Enable
        /// </summary>
        public bool Enable
        {
            get
            {
                // Parses the stored text. bool.Parse accepts "True" or "False" in any letter case
                // and throws on anything else. The setter writes value.ToString(), which produces
                // one of those two words.
                return bool.Parse(Values[bEnable].Text);
            }
            set
            {
                Values[bEnable].Text = value.ToString();
                
                // The protect value follows the flag only when its EnableOption is set, but
                // ValueEnabled is updated in every case.
                if (Values[sProtectValue].EnableOption)
                    Values[sProtectValue].Enabled = value;
                ValueEnabled = value;
            }
        }
        /// <summary>
        /// ÉvÉçÉeÉNÉVÉáÉìâ∑ìx
        /// </summary>
        public string ProtectValue
        {
            get
            {
                return Values[sProtectValue].Text;
            }
            set
            {
                // Keeps the old text. If the new text throws, the old text is restored and the
                // exception is swallowed, so rejected input has no effect.
                string last = ProtectValue;
                try
                {
                    Values[sProtectValue].Text = value;
                }
                catch
                {
                    Values[sProtectValue].Text = last;
                }
            }
        }
        /// <summary>
        /// âπê∫ÅFDisplayName
        /// </summary>
        [XmlIgnore]
        public IKiValue kiCaption
        {
            get
            {
                return Values[sCaption];
            }
            set
            {
                Values[sCaption] = value;
            }
        }

        /// <summary>
        /// âπê∫ÅFTerm
        /// </summary>
        [XmlIgnore]
        public IKiValue kiTerm
        {
            get
            {
                return Values[sTerm];
            }
            set
            {
                Values[sTerm] = value;
            }
        }

        /// <summary>
        /// âπê∫ÅFEnable
        /// </summary>
        [XmlIgnore]
        public IKiValue kiEnable
        {
            get
            {
                return Values[bEnable];
            }
            set
            {
                Values[bEnable] = value;

                // ValueEnabled is taken from the new object's Checked state, not from its text.
                if (Values[bEnable].Checked)
                {
                    ValueEnabled = true;
                }
                else
                {
                    ValueEnabled = false;
                }
            }
        }

        /// <summary>
        /// âπê∫ÅFProtectValue
        /// </summary>
        [XmlIgnore]
        public IKiValue kiProtectValue
        {
            get
            {
                return Values[sProtectValue];
            }
            set
            {
                Values[sProtectValue] = value;
            }
        }

        /// <summary>
        /// ïœä∑
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Values[sCaption].Text;
        }

        /// <summary>
        /// ÉNÉçÅ[Éì
        /// </summary>
        /// <returns></returns>
        public override IConditionModel Clone()
        {
            // Same node and unit, with clones of all four values, so the copy shares no value
            // objects.
            return new ProtectionTemp(_Node, _Unit, Values[sCaption].Clone(),
                                                    Values[sTerm].Clone(),
                                                    Values[bEnable].Clone(),
                                                    Values[sProtectValue].Clone());
        }

        /// <summary>
        /// ÉåÉ|Å[Ég
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override IConditionModel GetChild(int id)
        {
            return null;
        }

        public override void ChkErrMsg()
        {
            // Only when the enable entry is Checked: ChkValue runs first, then any message from
            // GetErrMsg is thrown as ArgumentException. An unchecked entry means nothing is
            // validated.
            if (Values[bEnable].Checked)
            {
                Values[sProtectValue].ChkValue();
                string errmsg = Values[sProtectValue].GetErrMsg();

                if (errmsg != null)
                    throw new ArgumentException(errmsg);
            }
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public override string Error
        {
            get
            {
                // Same check as ChkErrMsg, but the message is returned instead of thrown; null
                // means no error.
                if (Values[bEnable].Checked)
                {
                    Values[sProtectValue].ChkValue();
                    string errmsg = Values[sProtectValue].GetErrMsg();

                    if (errmsg != null)
                        return errmsg;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        /// <param name="columnName">The name of the property whose error message to get.</param>
        public override string this[string columnName]
        {
            get
            {
                // Only the "ProtectValue" column has a message, and only while enabled. Unlike
                // Error, this calls GetErrMsg without running ChkValue first.
                if (Values[bEnable].Checked)
                {
                    switch (columnName)
                    {
                        case "ProtectValue":
                            return Values[sProtectValue].GetErrMsg();
                        default:
                            break;
                    }
                    return null;
                }

                return null;
            }
        }


        public override byte[] GetParameter(int cnt)
        {
            throw new NotImplementedException();
        }

        public override void SetParameter(byte[] param)
        {
            throw new NotImplementedException();
        }

        public override void OnDeserialized()
        {
            return;
        }


    }
}
