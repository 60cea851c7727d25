/*
 * Holds one protection setting of a given ProtecrtType as five IKiValue slots: description,
 * condition, enable flag, protect value and delay. The int fields are fixed indices into Values;
 * the default constructor sets them, and the full constructor chains to it before filling the
 * array. The enable slot decides whether the protect value and delay are checked in ChkErrMsg,
 * Error and the indexer, and both enable setters also drive ValueEnabled.
 */
using System;
using dao;
using System.Xml.Serialization;
using MelmeVo;
namespace ConditionModel
{
    [Serializable()]
    public class Protection:AbstractCondition
    {
 
        #region メンバ定数
        ConditionModel.ProtecrtType protecrtType;  // 保護種別
        /// <summary>
        /// These ints hold positions in Values, fixed at 0 to 4 by the default constructor.
        /// </summary>
        int sCpation;           // 説明
        int sTerm;              // 条件
        int bEnable;            // 有効
        int sProtectValue;      // 設定値
        int sDelay;             // 保護遅延

		/// <summary>
		/// [NonSerialized] leaves _Node out of binary serialization, so a deserialized instance has
		/// it null; Clone passes it on to the new object.
		/// </summary>
		[NonSerialized]
		string _Node;           // TABLENAME;
		/// <summary>
		/// Appended by the Cpation getter but not by ToString.
		/// </summary>
		string	_Unit = "";
        #endregion

        #region コンストラクタ

        //---デフォルトコンスト
        public Protection()
        {
            // Only the slot indices are set here; Values is not created, so the properties need
            // the full constructor or an assigned Values.
            sCpation = 0;
            sTerm = 1;
            bEnable = 2;
            sProtectValue = 3;
            sDelay = 4;
        }

        public Protection(string Node,
                  string unit,
                  ConditionModel.ProtecrtType protecrtType,
                  IKiValue cpation,
                  IKiValue term,
                  IKiValue enable,
                  IKiValue protectValue,
                  IKiValue delay)
            : this()
        {
            // this() has already run, so the indices are set before the array is filled.
            Values = new IKiValue[5];

            this._Node = Node;
            this._Unit = unit;
            this.protecrtType = protecrtType;

            Values[sCpation] = cpation;
            Values[sTerm] = term;
            Values[bEnable] = enable;
            Values[sProtectValue] = protectValue;
            Values[sDelay] = delay;

            // The caption is "Protection" followed by the node text.
            SetCaption("Protection" + Node);
        }
        #endregion

        #region プロパティ

        /// <summary>
        ///  シリアル化しない(検索キー)
        /// </summary>
        public enum ProtecrtType
        {
            V,              // 電圧
            C,              // 温度
            B               // バランス
        }


        public string Cpation
        {
            get
            {
                return Values[sCpation].Text + _Unit;
            }
            set
            {
                Values[sCpation].Text = value;
            }
        }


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

        public bool Enable
        {
            get
            {
                // The flag is stored as text; bool.Parse accepts "True" or "False" in any case and
                // throws FormatException on anything else, an empty text included.
                return bool.Parse(Values[bEnable].Text);
            }

            set
            {
                // Writes "True" or "False" so that the getter can parse it back.
                Values[bEnable].Text = value.ToString();

                /// ValueEnabled is operated when there is enableOption. 
                if(Values[sProtectValue].EnableOption)
                    Values[sProtectValue].Enabled = value;

                // ValueEnabled follows the flag in every case, whether or not the protect value
                // has an enable option.
                ValueEnabled = value;
            }
        }

        public string ProtectValue
        {
            get
            {
                return Values[sProtectValue].Text;
            }
            set
            {
                // If the new text throws, the previous text is written back and the exception does
                // not reach the caller, so a rejected value leaves the setting unchanged.
                string bkup = ProtectValue;

                try
                {
                    Values[sProtectValue].Text = value;
                }
                catch
                {
                    //---設定不能の場合は、反映しない。
                    Values[sProtectValue].Text = bkup;
                }
            }
        }

        public string Delay
        {
            get
            {
                return Values[sDelay].Text;
            }
            set
            {
                // Same restore-on-failure rule as ProtectValue.
                string bkup = Delay;

                try
                {
                    Values[sDelay].Text = value;
                }
                catch
                {
                    //---設定不能の場合は、反映しない。
                    Values[sDelay].Text = bkup;
                }
            }
        }

        /// <summary>
        /// IKiValue クラス 説明
        /// </summary>
        [XmlIgnore()]
        public IKiValue kiCpation
        {
            get
            {
                return Values[sCpation];
            }
            set
            {
                Values[sCpation] = value;
            }
        }

        /// <summary>
        /// IKiValue クラス 条件
        /// </summary>
        [XmlIgnore()]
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
        /// IKiValue クラス 有効
        /// </summary>
        [XmlIgnore()]
        public IKiValue kiEnable
        {
            get
            {
                return Values[bEnable];
            }
            set
            {
                // Unlike the Enable setter, this replaces the whole slot object, takes
                // ValueEnabled from its Checked state instead of from text, and leaves the protect
                // value's Enabled untouched.
                Values[bEnable] = value;

                //***************************************
                // Caution : セル保護含めて、このタイミングでOFF対応に決定
                //***************************************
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
        /// IKiValue クラス 設定値
        /// </summary>
        [XmlIgnore()]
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
        /// IKiValue クラス 保護遅延
        /// </summary>
        [XmlIgnore()]
        public IKiValue kiDelay
        {
            get
            {
                return Values[sDelay];
            }
            set
            {
                Values[sDelay] = value;
            }
        }
        #endregion

        #region 親から継承したメソッド

        /// <summary>
        /// 説明を返す。
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Returns the raw description without the unit that Cpation appends.
            return Values[sCpation].Text;
        }


        public override IConditionModel Clone()
        {
            // Each slot is cloned, so the copy's values can change independently; the node and
            // unit strings and the type are carried over.
            return new Protection(_Node, _Unit, protecrtType, Values[sCpation].Clone(), Values[sTerm].Clone(), Values[bEnable].Clone(), Values[sProtectValue].Clone(), Values[sDelay].Clone());
        }

        public override IConditionModel GetChild(int id)
        {
            return null;
        }

        /// <summary>
        /// ChkErrMsg
        /// </summary>
        public override void ChkErrMsg()
        {
            //---エラーチェック
            if (Values[bEnable].Checked)
            {
                try
                {
                    // Only an enabled protection is checked. Protect value comes before delay, and
                    // an exception of any type is rethrown as ArgumentException with the same
                    // message.
                    Values[sProtectValue].ChkErrMsg();
                    Values[sDelay].ChkErrMsg();
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }


        /// <summary>
        ///エラーメッセージを返す。(IDataErrorInfoの実装)
        /// </summary>
        public override string Error
        {
            get
            {
                if (Values[bEnable].Checked)
                {

                    // ChkValue runs before GetErrMsg for each slot. The first non-null message is
                    // returned, protect value before delay, and a disabled protection always
                    // reports null.
                    Values[sProtectValue].ChkValue();
                    string sVoltErrMsg = Values[sProtectValue].GetErrMsg();
                    if (sVoltErrMsg != null)
                    {
                        return sVoltErrMsg;
                    }

                    Values[sDelay].ChkValue();
                    sVoltErrMsg = Values[sDelay].GetErrMsg();
                    if (sVoltErrMsg != null)
                    {
                        return sVoltErrMsg;
                    }
                }
                return null;
            }
        }



        /// <summary>
        /// エラーメッセージを返す。
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (Values[bEnable].Checked)
                {
                    // Only ProtectValue and Delay report errors, and only while enabled; every
                    // other column returns null.
                    switch (columnName)
                    {
                        case "ProtectValue":
                            Values[sProtectValue].ChkValue();
                            return Values[sProtectValue].GetErrMsg();
                        case "Delay":
                            Values[sDelay].ChkValue();
                            return Values[sDelay].GetErrMsg();
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// 保護の値はBtProtectionAndOptions.GetParameterがまとめて送るので、単独のパラメータはありません。
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            throw new NotSupportedException();
        }

        public override void SetParameter(byte[] param)
        {
            throw new NotSupportedException();
        }

        #region 使っていない

        /// <summary>
        /// OnDeserializedイベント
        /// </summary>
        public override void OnDeserialized()
        {
        }

        #endregion

        #endregion
    }
}
