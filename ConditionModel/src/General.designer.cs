using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using MelmeVo;

namespace ConditionModel {
	[Serializable]
	public class General : IAsserEqual<General>, IDisposable {
		private const string Caption = "General";

		public Comment comment;
		public Nominal nominal;
		public LifeJudgement lifeJudgement;
		public SocDod socdod;
		public CurrentPolarity currpol;

		public General(Comment comment,
			Nominal nominal,
			LifeJudgement lifeJudgement,
			SocDod socdod,
			CurrentPolarity currpol) {

			this.comment = comment;
			this.nominal = nominal;
			this.lifeJudgement = lifeJudgement;
			this.socdod = socdod;
			this.currpol = currpol;
		}

		public General(Pfx2500 pfx2500) {
			comment = new Comment();
			nominal = new Nominal(pfx2500);
			lifeJudgement = new LifeJudgement(false, 3, pfx2500);
			socdod = new SocDod();
			currpol = new CurrentPolarity();
		}

		public void GetObjects(List<IKiValue> list) {
			comment.GetObjectData(list);
			nominal.GetObjectData(list);
			lifeJudgement.GetObjectData(list);
			socdod.GetObjectData(list);
			currpol.GetObjectData(list);
		}

		public void DebugPrint() {
			comment.DebugPrint();
			nominal.DebugPrint();
		}

		public ActionStatus ChkValue() {
			ActionStatus err = ActionStatus.ACTST_OK;

			err = comment.ChkValue();
			if (err != ActionStatus.ACTST_OK) return err;

			err = nominal.ChkValue();
			if (err != ActionStatus.ACTST_OK) return err;

			err = lifeJudgement.ChkValue();
			if (err != ActionStatus.ACTST_OK) return err;

			err = socdod.ChkValue();
			if (err != ActionStatus.ACTST_OK) return err;

			err = currpol.ChkValue();
			if (err != ActionStatus.ACTST_OK) return err;

			return err;
		}

		public General Clone() {
			return new General((Comment)comment.Clone(), (Nominal)nominal.Clone(), (LifeJudgement)lifeJudgement.Clone(), (SocDod)socdod.Clone(), (CurrentPolarity)currpol.Clone());
		}

		public string Error {
			get {
				try {
					comment.ChkErrMsg();
					nominal.ChkErrMsg();
					lifeJudgement.ChkErrMsg();
					socdod.ChkErrMsg();
					currpol.ChkErrMsg();
				} catch (ArgumentException e) {
					return e.Message;
				}

				return null;
			}
		}

		#region IAsserEqual<General> メンバ

		public bool Equals(General other) {
			if (!comment.Equals(other.comment)) return false;
			if (!nominal.Equals(other.nominal)) return false;
			if (!lifeJudgement.Equals(other.lifeJudgement)) return false;
			if (!socdod.Equals(other.socdod)) return false;
			if (!currpol.Equals(other.currpol)) return false;
			return true;
		}

		public void AssertEqual(General other, bool tf) {
			comment.AssertEqual(other.comment, tf);
			nominal.AssertEqual(other.nominal, tf);
			lifeJudgement.AssertEqual(other.lifeJudgement, tf);
			socdod.AssertEqual(other.socdod, tf);
			currpol.AssertEqual(other.currpol, tf);
		}
		#endregion

		#region IXmlSerializable メンバ

		public XmlSchema GetSchema() {
			throw new NotImplementedException();
		}

		public void ReadXml(XmlReader reader, Pfx2500 pfx2500) {
			comment = new Comment();
			nominal = new Nominal(pfx2500);
			lifeJudgement = new LifeJudgement(true, 3, pfx2500);
			socdod = new SocDod();
			currpol = new CurrentPolarity();

			reader.ReadStartElement(Caption);

			comment.ReadXml(reader);
			nominal.ReadXml(reader);
			lifeJudgement.ReadXml(reader);
			socdod.ReadXml(reader);
			currpol.ReadXml(reader);
			
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer) {
			writer.WriteStartElement(Caption);

			comment.WriteXml(writer);
			nominal.WriteXml(writer);
			lifeJudgement.WriteXml(writer);
			socdod.WriteXml(writer);
			currpol.WriteXml(writer);

			writer.WriteEndElement();
		}

		#endregion

		~General() {
			Dispose();
		}

		#region IDisposable メンバ

		public void Dispose() {
			if (comment != null) comment.Dispose();
			if (nominal != null) nominal.Dispose();
			if (lifeJudgement != null) lifeJudgement.Dispose();
			if (socdod != null) socdod.Dispose();
			if (currpol != null) currpol.Dispose();
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
