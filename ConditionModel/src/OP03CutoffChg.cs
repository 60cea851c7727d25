/*
 * Specializes the cutoff pattern for charge profiles: each constructor passes straight to the
 * base, while cloning and error reporting are overridden so that only the maximum-voltage value is
 * checked.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows;

using MelmeVo;

namespace ConditionModel
{
	[Serializable()]
	public class OP03CutoffChg : OP03CutoffPattern
	{

		public OP03CutoffChg(string key, Pfx2500 pfx2500, enumProfileType type)
			: base(key, pfx2500, type)
		{
			
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="val">この生成情報</param>
		public OP03CutoffChg(IKiValue[] val)
			: base(val)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="reader">XmlReader</param>
		/// <param name="key">Key</param>
		/// <param name="pfx2500"></param>
		public OP03CutoffChg(XmlReader reader, string key, Pfx2500 pfx2500)
            : base(reader, key, pfx2500)
		{
		}
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dbRs">レコードセット</param>
		/// <param name="key"></param>
		/// <param name="term"></param>
		/// <param name="ProfileType"></param>
		/// <param name="pfx2500"></param>
		public OP03CutoffChg(dao.Recordset dbRs, string key, string term, enumProfileType ProfileType, Pfx2500 pfx2500)
            : base(dbRs, key, term, ProfileType, pfx2500)
		{

		}

		public override IConditionModel Clone()
		{
			// The clone is built from Values, then m_CutMax is assigned separately so the copy
			// keeps the same value.
			OP03CutoffChg cln = new OP03CutoffChg(Values);
			cln.m_CutMax = m_CutMax;
			return cln;
		}

		public override string Error
		{
			get
			{
				// A disabled pattern never reports an error; when enabled, the ArgumentException
				// from the max-voltage check becomes the returned message, otherwise null is
				// returned.
				if (Enable)
				{
					try
					{
                        Values[iMaxVolt].ChkErrMsg();
					}
					catch (ArgumentException ex)
					{
						return ex.Message;
					}
				}
				return null;
			}
		}
	}
}
