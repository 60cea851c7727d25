/*
 * Holds the five text fields of a run comment (date, operator, battery type, memo, project name)
 * as IKiValue slots in the inherited Values array. Both constructors call Constructor first, which
 * fixes the slot indexes and allocates the array. The default constructor then puts a fresh
 * DefaultValue in each slot, while the other stores the Clone of each passed value, and Clone
 * relies on that. String properties read and write a slot's Text, Ki properties return the slot
 * object itself, and GetCommentList orders the slots behind a header row for display. Validation
 * is delegated to each value's ChkErrMsg/GetErrMsg, and the binary parameter methods always throw.
 */
using System;
using System.Collections.Generic;
using MelmeVo;
using System.Runtime.Serialization;


namespace ConditionModel
{
	/// <summary>
	/// コメント情報保持用クラス
	/// </summary>
	[Serializable]
	public class Comment : AbstractCondition
	{

		/// <summary>
		/// 実行日
		/// </summary>
		private Int32 sDate;


		/// <summary>
		/// オペレータ
		/// </summary>
		private Int32 sOperator;


		/// <summary>
		/// 供試体
		/// </summary>
		private Int32 sBatteryType;


		/// <summary>
		/// メモ
		/// </summary>
		private Int32 sMemo;

        private Int32 sProjectName;

		/// <summary>
		/// コンストラクタからの委譲コンストラクタ用
		/// </summary>
		private void Constructor()
		{
			
			// Fixed slot indexes 0–4 used by every accessor, by GetCommentList and by the error
			// lookups; the copy constructor copies by position, so these indexes also decide which
			// entry of a passed array lands in which field.
			this.sDate = 0;
			this.sOperator = 1;
			this.sBatteryType = 2;
			this.sMemo = 3;
            this.sProjectName = 4;

			SetCaption("Comment");
			// Allocating here, before any slot is written, is what both public constructors rely
			// on; the length 5 also bounds the copy loop in Comment(IKiValue[]).
			Values = new IKiValue[5];
		}

		public Comment()
		{
			Constructor();
			// Each slot gets its own DefaultValue whose caption matches the property name and
			// whose text starts empty, so a new Comment shows blank fields.
			Values[sDate] = (IKiValue)new DefaultValue(28001, "Date", "", 20);
			Values[sOperator] = (IKiValue)new DefaultValue(28002, "Operator", "", 48);
			Values[sBatteryType] = (IKiValue)new DefaultValue(28003, "BatteryType", "", 48);
			Values[sMemo] = (IKiValue)new DefaultValue(28004, "Memo", "", 128);
            Values[sProjectName] = (IKiValue)new DefaultValue(28005, "ProjectName", "", 20);
			
		}


		/// <summary>
		/// データ退避用コンストラクタ
		/// </summary>
		/// <param name="val"></param>
		public Comment(IKiValue[] val)
		{
			// The loop runs to Values.Length (5), not val.Length, so val must hold at least five
			// non-null entries; a shorter array throws IndexOutOfRangeException and a null entry
			// throws NullReferenceException.
			Constructor();
			for (Int32 i = 0; i < Values.Length; i++)
			{
				// Stores what Clone returns instead of the passed object, so the new Comment does
				// not hold the caller's slot objects.
				Values[i] = val[i].Clone();
			}
		}



		/// <summary>
		/// 実行日
		/// </summary>
		public String Date
		{
			get
			{
				return Values[sDate].Text;
			}
			set
			{
				Values[sDate].Text = value;
			}
		}


		/// <summary>
		/// オペレータ
		/// </summary>
		public String Operator
		{
			get
			{
				return Values[sOperator].Text;
			}
			set
			{
				Values[sOperator].Text = value;
			}

		}


		/// <summary>
		/// 供試体
		/// </summary>
		public String BatteryType
		{
			get
			{
				return Values[sBatteryType].Text;
			}
			set
			{
				Values[sBatteryType].Text = value;
			}
		}


		/// <summary>
		/// メモ
		/// </summary>
		public String Memo
		{
			get
			{
				return Values[sMemo].Text;
		}
		    set
		    {
				Values[sMemo].Text = value;
		    }
	    }

        public String ProjectName
        {
            get
            {
                return Values[sProjectName].Text;
            }
            set
            {
                Values[sProjectName].Text = value;
            }
        }


		/// <summary>
		/// ValueでKiに登録
		/// </summary>
		public IKiValue KiDate
		{
			// Returns the stored slot object, not a copy, so a Text change made through it also
			// shows in Date.
			get { return Values[sDate]; }
		}


		/// <summary>
		/// ValueでKiに登録
		/// </summary>
		public IKiValue KiOperator
		{
			get { return Values[sOperator]; }
		}


		/// <summary>
		/// ValueでKiに登録
		/// </summary>
		public IKiValue KiBatteryType
		{
			get { return Values[sBatteryType]; }
		}

		/// <summary>
		/// ValueでKiに登録
		/// </summary>
		public IKiValue KiMemo
		{
			get { return Values[sMemo]; }
		}

        public IKiValue KiProjectName
        {
            get
            {
                return Values[sProjectName]; 
            }
        }
		/// <summary>
		/// コメントのリストを取得する
		/// </summary>
		/// <returns></returns>
		public List<IKiValue> GetCommentList()
		{
            // The header row (ID 0, caption "COMMENTS") comes first, then the live slot objects in
            // display order: project name, date, operator, battery type, memo. This order differs
            // from the storage order in Values.
            List<IKiValue> param = new List<IKiValue>();

            param.Add(new DefaultValue(0, "COMMENTS", "", 20));
            param.Add(Values[sProjectName]);
            param.Add(Values[sDate]);
            param.Add(Values[sOperator]);
            param.Add(Values[sBatteryType]);
            param.Add(Values[sMemo]);

            return param;
		}

		public override IConditionModel Clone()
		{
			// Goes through the copying constructor, so the clone gets its own cloned slots rather
			// than sharing this instance's.
			Comment comment = new Comment(this.Values);
			return comment;
		}

		/// <summary>
		/// データの取得
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public override IConditionModel GetChild(int id)
		{
			// A comment has no child models, so every id yields null.
			return null;
		}

		/// <summary>
		/// 登録不可を伝達する
		/// </summary>
		public override void ChkErrMsg()
		{
			// Error is read twice when it is non-null: once for the test and once for the
			// exception message.
			if (Error != null)
			{
				throw new ArgumentException(Error);
			}
		}

		public override string Error
		{
			get
			{
				// Checks date, operator, battery type and memo in that order and stops at the
				// first that throws ArgumentException, returning its message; null means all four
				// passed. Other exception types are not caught and propagate.
				try
				{
					this.Values[sDate].ChkErrMsg();
					this.Values[sOperator].ChkErrMsg();
					this.Values[sBatteryType].ChkErrMsg();
					this.Values[sMemo].ChkErrMsg();
				}
				catch (ArgumentException ex)
				{
					return ex.Message;
				}
				return null;
			}
		}

		/// <summary>
		/// エラーメッセージ取得
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public override string this[string columnName]
		{
			get
			{
				// Column names are the property names; any name not listed here returns null.
				switch (columnName)
				{
					case "Date":
						return Values[sDate].GetErrMsg();
					case "Operator":
						return Values[sOperator].GetErrMsg();
					case "BatteryType":
						return Values[sBatteryType].GetErrMsg();
					case "Memo":
						return Values[sMemo].GetErrMsg();
				}
				return null;
			}
		}

		/// <summary>
		/// コメントは装置に送らないので、パラメータはありません。
		/// </summary>
		public override byte[] GetParameter(int cnt)
		{
			// Comment has no binary form, so any call throws NotSupportedException.
			throw new NotSupportedException();
		}

		public override void SetParameter(byte[] param)
		{
			// Reading from binary is likewise rejected for every input.
			throw new NotSupportedException();
		}

		/// <summary>
		/// デシリアライズされるときの処理
		/// </summary>
		public override void OnDeserialized()
		{
		}
	}
}
