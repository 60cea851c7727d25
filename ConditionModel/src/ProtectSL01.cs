/*
 * Manages eight Op03Pfx slots and an active count as a single unit. It builds, clones, compares,
 * validates, writes and reads XML for, and disposes the slots together. MakeOp03 disposes the
 * current slots, creates the first num of them from the stored Pfx2500, and then rebinds them. The
 * rebinding clears both binding sources and registers each active slot, but only when
 * setBindingSource was called beforehand. The XML constructor reads the layout that WriteXml
 * produces.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Windows.Forms;
using MelmeVo;

namespace ConditionModel {
	/// <summary>
	///     <see cref="ConditionModel.Op03Pfx"/>
	/// </summary>
	[Serializable]
	public class ProtectSL01 : IAsserEqual<ProtectSL01>, ISerializable, IDisposable {

		/// <summary>
		/// Name of the XML element that wraps the Num element and the slot elements.
		/// </summary>
		const string caption = @"ProtectSL01";

		private Pfx2500 m_pfx2500;
		/// <summary>
		/// Fixes the slot array at eight entries.
		/// </summary>
		private int OP_MAX_NUM = 8;

		private int m_Num;
		private Op03Pfx[] m_Op03Pfx;

		private BindingSource m_Meas;
		private BindingSource m_Protect;

		public ProtectSL01() {
			m_Op03Pfx = new Op03Pfx[OP_MAX_NUM];
		}

		public ProtectSL01(int num,Pfx2500 pfx2500) : this() {
			m_Num = num;
			m_pfx2500 = pfx2500;

			for (int nCnt = 0; nCnt < m_Op03Pfx.Length; nCnt++) {
				m_Op03Pfx[nCnt] = new Op03Pfx(pfx2500,nCnt);
			}
		}

		/// <summary>
		/// op03Pfx needs at least eight entries. Null entries stay null, and m_pfx2500 is not set
		/// here.
		/// </summary>
		public ProtectSL01(Op03Pfx[] op03Pfx, int num)
			: this() {
			m_Num = num;

			for (int nCnt = 0; nCnt < m_Op03Pfx.Length; nCnt++) {
				if (op03Pfx[nCnt] != null) {
					m_Op03Pfx[nCnt] = op03Pfx[nCnt].Clone();
				}
			}
		}

		public ProtectSL01(XmlReader reader, string key, Pfx2500 pfx2500)
			: this() {
			reader.ReadStartElement(caption);

			m_Num = int.Parse(reader.ReadElementString("Num"));
			m_pfx2500 = pfx2500;

			// Slots fill from index 0 for as long as the reader is positioned on an Op03Pfx
			// element. Otherwise the remaining slots stay null.
			for (int nCnt = 0; nCnt < m_Op03Pfx.Length; nCnt++) {
				if ("Op03Pfx".Equals(reader.Name)){
					m_Op03Pfx[nCnt] = new Op03Pfx(pfx2500,nCnt);
					m_Op03Pfx[nCnt].ReadXml(reader,pfx2500,nCnt);
				}
			}

			reader.ReadEndElement();
		}

		/// <summary>
		/// num may not exceed eight. For example, num = 3 disposes all eight slots and recreates
		/// slots 0 to 2.
		/// </summary>
		public void MakeOp03(int num) {
			clear();

			for (int nCnt = 0; nCnt < num; nCnt++) {
				m_Op03Pfx[nCnt] = new Op03Pfx(m_pfx2500, nCnt);
			}

			setNum(num);
		}
		
		public void setBindingSource(BindingSource meas, BindingSource protect) {
			m_Meas = meas;
			m_Protect = protect;
		}

		private void setNum(int num) {
			m_Num = num;
			
			// Without binding sources, only the count changes. m_Protect is cleared on the
			// assumption that it was set along with m_Meas.
			if ( m_Meas == null ) {
				return;
			}

			m_Meas.Clear();
			m_Protect.Clear();
				 
			for (int nCnt = 0; nCnt < m_Num; nCnt++) {
				m_Op03Pfx[nCnt].setBindingSource(m_Meas,m_Protect);
			}
		}

		public int Num {
			get { return m_Num; }
			set { m_Num = value; }
		}

		public Op03Pfx[] Op03Pfx {
			get { return m_Op03Pfx; }
			set { m_Op03Pfx = value; }
		}

		public ProtectSL01 Clone() {
			// The copy gets clones of the slots, but it has no Pfx2500 and no binding sources.
			ProtectSL01 clone = new ProtectSL01(m_Op03Pfx, m_Num);
			return clone;
		}

		public void WriteXml(XmlWriter writer) {

			writer.WriteStartElement(caption);

			writer.WriteElementString("Num", m_Num.ToString());

			for (int nCnt = 0; nCnt < m_Op03Pfx.Length; nCnt++) {
				if (m_Op03Pfx[nCnt] != null) {
					m_Op03Pfx[nCnt].WriteXml(writer);
				}
			}

			writer.WriteEndElement();
		}

		public void AssertEqual(ProtectSL01 other,bool tf) {
			for (int nCnt = 0; nCnt < OP_MAX_NUM; nCnt++) {
				if (m_Op03Pfx[nCnt] != null) {
					m_Op03Pfx[nCnt].AssertEqual(other.Op03Pfx[nCnt], tf);
				}
			}
		}
			

		public bool Equals(ProtectSL01 other) {
			bool tf = true;

			for (int nCnt = 0; nCnt < OP_MAX_NUM; nCnt++) {
				// Only this instance's null slots are skipped, so extra slots present in other do
				// not affect the result.
				if ((m_Op03Pfx[nCnt]!=null) && !m_Op03Pfx[nCnt].Equals(other.m_Op03Pfx[nCnt])) {
					return false;
				}
			}

			return tf;
		}

		public void chkErrMsg() {
			// The Error getter runs twice here, once for the null test and once more for the
			// message.
			if (Error != null) {
				throw new ArgumentException(Error);
			}
		}

		public string Error {
			get {
				try {
					// Returns the message of the first ArgumentException raised by a slot, or null
					// when no slot raises one.
					for (int nCnt = 0; nCnt < OP_MAX_NUM; nCnt++) {
						if (m_Op03Pfx[nCnt] != null) {
							m_Op03Pfx[nCnt].ChkValue();
							m_Op03Pfx[nCnt].chkErrMsg();
						}
					}
				}
				catch (ArgumentException e) {
					return e.Message;
				}

				return null;
			}
		}

		/// <summary>
		/// Returns the first status other than ACTST_OK. It stays ACTST_OK when all slots are null.
		/// </summary>
		public ActionStatus ChkValue() {
			ActionStatus status = ActionStatus.ACTST_OK;
			for (int nCnt = 0; nCnt < m_Op03Pfx.Length ; nCnt++) {
				if (m_Op03Pfx[nCnt] != null) {
				    status = m_Op03Pfx[nCnt].ChkValue();
				    if (status != ActionStatus.ACTST_OK) {
				        break;
				    }				    
				}
			}
			return status;
		}



		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Only the slot array is serialized; Num and Pfx2500 are not stored.
			info.AddValue("m_Op03Pfx", m_Op03Pfx, typeof(Op03Pfx[]));
		}

		private void clear() {
			if ( m_Op03Pfx != null ) {
				for ( int nCnt = 0; nCnt < m_Op03Pfx.Length; nCnt++ ) {
					if (m_Op03Pfx[nCnt] != null) {
						m_Op03Pfx[nCnt].Dispose();
					}
					m_Op03Pfx[nCnt] = null;
				}
			}
		}

		/// <summary>
		/// The finalizer and Dispose both go through clear, which disposes every non-null slot and
		/// sets it to null.
		/// </summary>
		~ProtectSL01() {
			Dispose();
		}
		public void Dispose() {
			clear();
			GC.SuppressFinalize(this);
		}
		public void Copy(ProtectSL01 dist) {

			// Only the first m_Num indexes are visited, and a slot's Copy is called only where
			// both this instance and dist hold a slot at that index.
			for ( int nCnt = 0; nCnt < m_Num; nCnt++ ) {
				if((m_Op03Pfx[nCnt]!=null) && ( dist.m_Op03Pfx[nCnt] != null )) {
					m_Op03Pfx[nCnt].Copy(dist.m_Op03Pfx[nCnt]);
				}
			}
		}

	}
}
