/*
 * Holds a model identifier and a comment as two text values in the base Values array, at slots 0
 * and 1. The parameterless constructor only sizes the array and sets the caption, so the slots
 * stay empty until the two-argument constructor or the property setters fill them. Cloning builds
 * a new instance from the two texts, and the equality checks defer to the base class.
 */
using System;
using MelmeVo;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ConditionModel
{
    /// <summary>
    /// モデル情報
    /// </summary>
    /// 
    [Serializable]
    public class ModelInformation : AbstractCondition, IAsserEqual<ModelInformation>, IXmlSerializable
    {
        private int sModelID;
        private int sComment;
      
        #region Constructor

        /// <summary>
        /// ModelID、Commentを設定します
        /// </summary>
        public ModelInformation()  : base()
        {
            // Two slots: index 0 for the model identifier and 1 for the comment. The accessors
            // below depend on this size.
            Values = new IKiValue[2];

            SetCaption("ModelInformation");

                // The slot indices are fields, but this class sets them only here and never
                // changes them.
                sModelID = 0;
                sComment = 1;
        }

        public ModelInformation(string modelID,string comment) : this()
        {
            Values[sModelID ] = new DefaultValue(21001,"ModelID", modelID, 20);
            Values[sComment ] = new DefaultValue(21002,"Comment", comment, 50);
        }
        #endregion

    
        #region METHOD - PROPERTY

        [XmlIgnore()]
        public IKiValue kiModelID
        {
            get
            {
                return Values[sModelID];
            }
            set
            {
                Values[sModelID ] = value;
            }
        }

        [XmlIgnore()]
        public IKiValue kiComment
        {
            get
            {
                return Values[sComment ];
            }
            set
            {
                Values[sComment ] = value;
            }
        }

        #endregion

        #region IModel メンバ

        /// <summary>
        /// Only the Text of each value is copied, into newly built DefaultValue objects. Any other
        /// state on a value object assigned through kiModelID or kiComment does not reach the
        /// clone.
        /// </summary>
        public override IConditionModel Clone()
        {
            ModelInformation ret = new ModelInformation(Values[sModelID ].Text, Values[sComment ].Text);
            return ret;
        }

        /// <summary>
        /// This model has no children, so every id yields null.
        /// </summary>
        public override IConditionModel GetChild(int id)
        {
            return null;
        }
       
        #endregion

        #region IAsserEqual<ModelInformation> メンバ

        public bool Equals(ModelInformation other)
        {
            return base.Equals(other);
        }

        public void AssertEqual(ModelInformation other, bool tf)
        {
            base.AssertEqual(other, tf);
        }

        #endregion

        #region IErrorCheckModel メンバ

        public override void ChkErrMsg()
        {
        }

        #endregion

        #region IDataErrorInfo メンバ

        public override string this[string columnName]
        {
            get { throw new NotImplementedException(); }
        }

        public override string Error
        {
            get { throw new NotImplementedException(); }
        }
        #endregion

        public override void OnDeserialized()
        {
        }


        public override byte[] GetParameter(int cnt)
        {
            throw new NotImplementedException();
        }

        public override void SetParameter(byte[] param)
        {
            throw new NotImplementedException();
        }
    }
}
