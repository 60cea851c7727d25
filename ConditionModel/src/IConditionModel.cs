using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using MelmeVo;

namespace ConditionModel
{
	/// <summary>
	/// A node of the test condition tree (AbstractCondition implements it): its values, its
	/// children by index, the checks, XML and device parameters.
	/// </summary>
	public interface IConditionModel : IXmlSerializable, IDisposable, IAsserEqual<IConditionModel>
	{
		IConditionModel GetChild(int id);
		IConditionModel Clone();

		IKiValue[] ToKiValues();
		void GetObjectData(List<IKiValue> list);
		void DebugPrint();

		ActionStatus ChkValue();
		void ChkErrMsg();

		byte[] GetParameter(int cnt);
		void SetParameter(byte[] param);
		void OnDeserialized();
	}
}
