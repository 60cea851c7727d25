/*
 * Holds OP01 settings as four IKiValue items: cell count, unbalance-check flag, unbalance margin
 * and voltage-range flag. The parameterless constructor allocates the array and fixes the slot
 * indexes and caption; the two public constructors then fill it, either from plain values plus
 * Pfx2500 templates or from ready-made items. Properties expose text and checked state for UI
 * binding, Clone copies each item, and errors come only from per-item lookups by caption.
 */
using System;
using System.ComponentModel;

using MelmeVo;

namespace ConditionModel
{
    /// <summary>
    /// OP01 Data Model
    /// </summary>
    [Serializable()]
    public class Op01Info : AbstractCondition
    {

        /// <summary>
        /// 項目の数
        /// </summary>
        private const int iMaxItemNum = 4;
        /// <summary>
        /// セル数
        /// </summary>
        private readonly int iNum;
        /// <summary>
        /// アンバランスチェック有無
        /// </summary>
        private readonly int bEnableUnbalance;
        /// <summary>
        /// アンバランスマージン
        /// </summary>
        private readonly int dUnbalanceMargin;
        /// <summary>
        /// 充電電圧目標値範囲
        /// </summary>
        private readonly int iVoltageRange;


		/// <summary>
		/// The slot indexes are readonly and can only be assigned in a constructor; both other
		/// constructors chain to this one before writing Values.
		/// </summary>
		public Op01Info()
		{
			Values = new IKiValue[iMaxItemNum];
			iNum = 0;
			bEnableUnbalance = 1;
			dUnbalanceMargin = 2;
		    iVoltageRange = 3;

			SetCaption("Op01Info");
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public Op01Info(int num, bool enableUnbalance, double unbalanceMargin, Pfx2500 pfx2500)
			: this()
		{
			this.pfx2500 = pfx2500;
			// The cell count item gets Id 32001 and starts at num; the remaining arguments go to
			// DefaultValue as given.
			Values[iNum] = new DefaultValue(32001, "Num", num, 0, 3, 1d,
				"", false, false, -1, 2, 16, 0);

			Values[bEnableUnbalance] = new DefaultValue(32002, "EnableUnbalance", enableUnbalance, 0);
			// The margin is cloned from the Pfx2500 template and re-tagged 32003, keeping Ids
			// 32001 to 32004 in slot order.
			Values[dUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();
			Values[dUnbalanceMargin].Id = 32003;
            // Voltage range always starts checked.
            Values[iVoltageRange] = new DefaultValue(32004, "VoltageRange", true, 0);
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Op01Info(IKiValue num, IKiValue enableUnbalance, IKiValue unbalanceMargin, IKiValue voltagerange, Pfx2500 pfx2500)
			: this()
		{
			this.pfx2500 = pfx2500;
			// Items are stored as passed, not cloned, so this instance shares them with the
			// caller; Clone passes fresh clones so its copies stay independent.
			Values[iNum] = num;
			Values[bEnableUnbalance] = enableUnbalance;
			Values[dUnbalanceMargin] = unbalanceMargin;
		    Values[iVoltageRange] = voltagerange;

			SetCaption("Op01Info");
		}

		#region ----------- delegate -----------
		/// <summary>
		/// UI用データ　Numの取得
		/// </summary>
        public string Num
        {
            get
            {
                return Values[iNum].Text;
            }
            set
            {
                Values[iNum].Text = value;
            }
        }

		/// <summary>
		/// UI用データ　EnableUnbalanceの取得
		/// </summary>
        public bool EnableUnbalance
        {
            get
            {
                // Reads and writes Checked, not Enabled, on the unbalance item.
                return KiEnableUnbalance.Checked;
            }
            set
            {
                KiEnableUnbalance.Checked = value;
            }
        }

		/// <summary>
		/// UI用データ　UnbalanceMarginの取得
		/// </summary>
        public string UnbalanceMargin
        {
            get
            {
                return KiUnbalanceMargin.Text;
            }
            set
            {
                // The text is normalized by parsing a double and formatting it back through the
                // item's GetString; double.Parse uses the current culture and throws
                // FormatException on non-numeric input, which this setter does not catch.
                KiUnbalanceMargin.Text = KiUnbalanceMargin.GetString(double.Parse(value));
            }
        }

        /// <summary>
        /// UI用データ　VoltageRangeの取得
        /// </summary>
        public bool VoltageRange
        {
            get
            {
                return Values[iVoltageRange].Checked;
            }
            set
            {
                Values[iVoltageRange].Checked = value;
            }
        }

		/// <summary>
		/// UI用データ　Numの取得
		/// </summary>
		public IKiValue KiNum
		{
			get
			{
				return Values[iNum];
			}
		}

		/// <summary>
		/// UI用データ　EnableUnbalanceの取得
		/// </summary>
		public IKiValue KiEnableUnbalance
		{
			get
			{
				return Values[bEnableUnbalance];
			}
        }

		/// <summary>
		/// UI用データ　UnbalanceMarginの取得
		/// </summary>
		public IKiValue KiUnbalanceMargin
		{
			get
			{
				return Values[dUnbalanceMargin];
			}
		}

        /// <summary>
        /// UI用データ　VoltageRangeの取得
        /// </summary>
        public IKiValue KiVoltageRange
        {
            get
            {
                return Values[iVoltageRange];
            }
        }

		#endregion

		#region ICondition メンバ

		/// <summary>
		/// デフォルト値保持用インスタンス生成
		/// </summary>
		/// <remarks>テンプレートの追加</remarks>
		/// <returns>一般Op01Infoクラスのインスタンス</returns>
        public override IConditionModel Clone()
		{
            // Each item is cloned, while the pfx2500 reference is shared with the original.
            return new Op01Info(Values[iNum].Clone(), Values[bEnableUnbalance].Clone(), Values[dUnbalanceMargin].Clone(), Values[iVoltageRange].Clone(), pfx2500);
		}

        public override IConditionModel GetChild(int id)
        {
            return null;
        }

		#endregion

		#region IDataErrorInfo メンバ

        public override void ChkErrMsg()
        {
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        public override string Error
        {
            get
            {
                // No object-level rule exists, so Error is always null and ChkErrMsg never throws.
                return null;
            }
        }

        public override string this[string columnName]
        {
            get
            {
                // Returns the error of the first item whose Caption equals columnName, or null if
                // none matches; a null columnName throws NullReferenceException.
                for (int i = 0; i < Values.Length; i++)
                {
                    if (columnName.Equals(Values[i].Caption))
                    {
                        return Values[i].GetErrMsg();
                    }
                }
                return null;
            }
        }
		#endregion

		#region -------- deserialization -------
        public override void OnDeserialized()
        {
        }
		#endregion

        #region -------------- Serialize --------------

        /// <summary>
        /// パラメータのバイナリ化　サブコンディション
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Start()のパラメータ処理
        /// </summary>
        /// <param name="param"></param>
        public override void SetParameter(byte[] param)
        {
            throw new System.NotImplementedException();
        }

        #endregion /  Serializable

    }
}
