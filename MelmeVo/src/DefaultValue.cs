/*
 * A concrete value item holding a double, int, bool or string, with the kind fixed by the
 * constructor used. Each constructor records the data type, id, caption and bit layout, then looks
 * up a localized caption through res and falls back to a fixed message when none is found. The
 * serialization constructor reads only the fields that belong to the stored type. Text formats the
 * value according to that type, and Clone rebuilds the item through the constructor that matches
 * the type.
 */
namespace MelmeVo
{
	using System;
	using System.Resources;



	[Serializable()]
	public class DefaultValue : AbstractValue
	{
		#region コンストラクタ

		/// <summary>
		/// 未接続かｄｃ開放時に使うかもしれない
		/// </summary>
		/// <param name="id"></param>
		/// <param name="sCaption"></param>
		public DefaultValue(int id, string sCaption,
			string sValue, double dMin, double dMax,
			double dResolution, string sFormat, string sSuffix,
			EngineeringSuffixMode engineeringSuffixMode,
			bool EnableOption, bool Enabled,
			int iCansel,
			int ByteSize)
		{
			this.dataType = DataType.TYPE_DOUBLE;
			this._Id = id;
			this.sCaption = sCaption;
			this._dMin = dMin;
			this._dMax = dMax;
			this.dResolution = dResolution;
			this.sFormat = sFormat;
			this.sSuffix = sSuffix;
			this.engineeringSuffixMode = engineeringSuffixMode;
			this._EnableOption = EnableOption;
			this._Enabled = Enabled;
			this._iCansel = iCansel;
			this._ByteSize = ByteSize;
			// The whole bytes are used as the bit field, starting at offset 0; for example,
			// ByteSize 2 gives BitSize 16.
			this._BitSize = ByteSize * 8;
			this._BitOffset = 0;
			// The initial value goes through the Text setter, and so through SetValue, rather than
			// straight into a field.
			this.Text = sValue;

			this.sCaptionLocal = res.GetString(sCaption);
			if (this.sCaptionLocal == null)
			{
				this.sCaptionLocal = "リソースがありません";
			}

		}

		public DefaultValue( int id, string sCaption,
							int iValue, int iMin, int iMax,
		double dResolution, string sSuffix,
		bool EnableOption,
		bool Enabled,
		int iCansel,
			int ByteSize,
			int BitSize,
			int BitOffset
			)
		{
			this.dataType = DataType.TYPE_INT;
			this._Id = id;
			this.sCaption = sCaption;
			this.iValue = iValue;
			this._iMin = iMin;
			this._iMax = iMax;
			this.dResolution = dResolution;
			this.sSuffix = sSuffix;
			// The suffix mode is forced to normal here, and sFormat is left unset.
			this.engineeringSuffixMode = EngineeringSuffixMode.ESM_NORMAL;
			this._EnableOption = EnableOption;
			this._Enabled = Enabled;
			this._iCansel = iCansel;
			this._ByteSize = ByteSize;
			this._BitSize = BitSize;
			this._BitOffset = BitOffset;

			this.sCaptionLocal = res.GetString(sCaption);
			if (this.sCaptionLocal == null)
			{
				this.sCaptionLocal = "リソースがありません";
			}
		}

		/// <summary>
		/// bool版
		/// 未接続かｄｃ開放時に使うかもしれない
		/// </summary>
		/// <param name="id"></param>
		/// <param name="sCaption"></param>
		public DefaultValue(int id, string sCaption,
			bool Checked, int BitOffset)
		{
			this.dataType = DataType.TYPE_BOOL;
			this._Id = id;
			this.sCaption = sCaption;
			this.bValue = Checked;
			this.engineeringSuffixMode = EngineeringSuffixMode.ESM_NORMAL;
			// A bool occupies a single bit at BitOffset and has no byte size; range, resolution
			// and the enabled flags are not set by this constructor.
			this._ByteSize = 0;
			this._BitSize = 1;
			this._BitOffset = BitOffset;

			this.sCaptionLocal = res.GetString(sCaption);
			if (this.sCaptionLocal == null)
			{
				this.sCaptionLocal = "リソースがありません";
			}
		}

		public DefaultValue(int id, string sCaption, string Text, int maxlen)
		{
			this.dataType = DataType.TYPE_STRING;
			this._Id = id;
			this.sCaption = sCaption;
			// The text is stored directly, bypassing the Text setter.
			this._Text = Text;
			this.maxlen = maxlen;
			this._ByteSize = 0;
			this._BitSize = 0;
			this._BitOffset = 0;

			this.sCaptionLocal = res.GetString(sCaption);
			if (this.sCaptionLocal == null)
			{
				this.sCaptionLocal = "リソースがありません";
			}
		}
		#endregion
		#region Serialize
		protected DefaultValue(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			//シリアライガはsetしてると思われるので、そのままデシリアライズ
			dataType = (DataType)info.GetValue("dataType", typeof(DataType));

			//** 基本クラスAbstractValueからコピーしてきている
			_Id = info.GetInt32("Id");
			sCaption = info.GetString("sCaption");
			_EnableOption = info.GetBoolean("_EnableOption");
			_Enabled = info.GetBoolean("_Enabled");
			//** ここまで

			switch (dataType)
			{
				case DataType.TYPE_BOOL:
					bValue = info.GetBoolean("_Checked");
					break;
				case DataType.TYPE_STRING:
					_Text = info.GetString("_Text");
					maxlen = info.GetInt32("maxlen");
					break;
				// Every type other than bool and string lands here; double reads double fields,
				// and all other types read the int fields.
				default:
					//** 基本クラスAbstractValueからコピーしてきている
					dResolution = info.GetDouble("dResolution");
					sFormat = info.GetString("sFormat");
					sSuffix = info.GetString("sSuffix");
					engineeringSuffixMode = (EngineeringSuffixMode)info.GetValue("engineeringSuffixMode", typeof(EngineeringSuffixMode));
					//** ここまで
					if (dataType == DataType.TYPE_DOUBLE)
					{
						//** 基本クラスAbstractValueからコピーしてきている
						dValue = info.GetDouble("dValue");
						_dMin = info.GetDouble("dMin");
						_dMax = info.GetDouble("dMax");
						//** ここまで
					}
					else
					{	//** 基本クラスAbstractValueからコピーしてきている
						iValue = info.GetInt32("iValue");
						_iMin = info.GetInt32("iMin");
						_iMax = info.GetInt32("iMax");
						//** ここまで

					}
					break;
			}

			// The localized caption is looked up again after deserialization.
			this.sCaptionLocal = res.GetString(sCaption);
			if (this.sCaptionLocal == null)
			{
				this.sCaptionLocal = "リソースがありません";
			}
		}
		
		#endregion

		#region オーバー・ライド

		public override string Text { get {
						// Bool values render as "True"/"False", and strings return the stored text
						// unchanged.
						if (dataType == DataType.TYPE_BOOL)
				{
					if (bValue)
					{
						return "True";
					}
					else
					{
						return "False";
					}
				}
			else if (dataType == DataType.TYPE_STRING)
				{
				return this._Text;
			}

			// For doubles, a NaN value or an iValue equal to the cancel marker _iCansel shows
			// "---"; every other case is formatted by getStrValue.
			if (dataType == DataType.TYPE_DOUBLE)
			{
				if (double.IsNaN(dValue) == true) { return "---"; }
				if (iValue == _iCansel) { return "---"; }
			}
			return getStrValue(this.engineeringSuffixMode, false);
		}
			set
			{
 				 SetValue(value);
			}
		}

		/// <summary>
		/// Cloneメソッド
		/// </summary>
		/// <returns></returns>
		public override IKiValue Clone()
		{
			DefaultValue d = null;
			switch (this.dataType)
			{
				case DataType.TYPE_INT:
					d = new DefaultValue(_Id, sCaption, iValue, _iMin, _iMax, dResolution, sSuffix, _EnableOption, _Enabled, _iCansel, _ByteSize, _BitSize, _BitOffset);
					break;
				case DataType.TYPE_BOOL:
					d = new DefaultValue(_Id, sCaption, Checked, _BitOffset);
					break;
				case DataType.TYPE_STRING:
					d = new DefaultValue(_Id, sCaption, Text, maxlen);
					break;
				case DataType.TYPE_DOUBLE:
					// The double copy is rebuilt from ToString() text and so passes through the
					// setter again.
					d = new DefaultValue(_Id, sCaption, ToString(), _dMin, _dMax, dResolution, sFormat, sSuffix, engineeringSuffixMode, _EnableOption, _Enabled, _iCansel, _ByteSize);
					break;
				case DataType.TYPE_FLAOT:
					//ここには来ない
					break;
			}
		

			if (d != null)
			{
				// The int and bool constructors force ESM_NORMAL, so this call restores the
				// source's suffix mode, format and resolution on the copy.
				d.SetSuffixMode(engineeringSuffixMode, sFormat, dResolution);
			}
			// Polarity is not a constructor parameter, so it is copied separately.
			d.Pol = this._Pol;

			return d;
		}

		/// <summary>
		/// データが準備できていれば、値の設定を行う
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public override ActionStatus DoAction(ActionMode mode)
		{
			//MonOnLineを押下した場合、入力可否判定サブルーチン
			ActionStatus actst = ActionStatus.ACTST_OK;
		
			//Parallel Sパルス放電による追加で定義からすべて削除 signed扱いは0x7fff,0x8000で行われているため都合が悪い
			return actst;
		}

		#endregion

	}
}
