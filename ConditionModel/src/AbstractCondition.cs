/*
 * Defines the base for a tree of condition nodes, where each node holds an array of IKiValue
 * values and subclasses expose children through GetChild(i), which returns null after the last
 * child. Every recursive operation here (collecting values, equality, XML writing, disposal) walks
 * the children by calling GetChild with 0, 1, 2 and so on until it gets null. XML output nests a
 * node's values inside an element named by Caption, and wraps any children in a "Child" element.
 * The binary helpers pass one running offset through successive IKiValue calls, so subclasses set
 * the start with SetSerializeCounter before a sequence of calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;

using MelmeVo;

namespace ConditionModel
{
	[Serializable]
	public abstract class AbstractCondition : IConditionModel, IDataErrorInfo, IEquatable<IConditionModel>, IXmlSerializable, IAsserEqual<AbstractCondition>, IDisposable
	{
        protected Pfx2500	pfx2500;
		public string		Caption;
    	protected IKiValue[] Values;
    	/// <summary>
    	/// Error checks only this value, so it stays null unless a subclass assigns it.
    	/// </summary>
    	protected IKiValue	unbMargin = null;
    	protected bool		ValueEnabled = true;

		// ●　子ノードが見つかるまで検索を行なう
		public abstract IConditionModel GetChild(int id);
		
		public abstract string this[string columnName]
		{
     			get;
		}
		
		public abstract void ChkErrMsg();

		public abstract IConditionModel Clone();


        public void SetCaption(string Caption) { this.Caption = Caption; }

		//●設定時データチェック
		public MelmeVo.ActionStatus ChkValue()
		{
			ActionStatus result = ActionStatus.ACTST_OK;
			// With ValueEnabled false no value is checked and ACTST_OK is returned; otherwise the
			// first failing value's status is returned and later values are not checked.
			if (this.ValueEnabled)
			{
				for (int i = 0; i < Values.Length; i++)
				{
					result = Values[i].ChkValue();
					if (result != ActionStatus.ACTST_OK)
						break;
				}
			}
			return result;
		}

		//● 条件値一式の配列をもらう
		public IKiValue[] ToKiValues()
		{
			// Returns the node's own array rather than a copy, so changes a caller makes to its
			// elements change this node.
			return Values;
		}
		
		//●　こっそりフロー図作成用情報をとる
		public void GetObjectData(List<IKiValue> list)
		{
			IConditionModel conditionNode;

			// This node's values are appended before its children's, giving depth-first pre-order:
			// a node with values A, B and one child holding C yields [A, B, C].
			for(int i=0; i < this.Values.Length; i++)
				list.Add(this.Values[i]);

			for (int i = 0; ( conditionNode = GetChild(i) ) != null ; i++)
				conditionNode.GetObjectData(list);
		}
 
		//●　デバッグ用
		public void DebugPrint()
		{
			IConditionModel conditionNode = null;

			for (int i = 0; ( conditionNode = GetChild(i) ) != null ; i++)
				conditionNode.DebugPrint();
		}
		
		//●
		public bool Equals(IConditionModel other)
		{
			// Values are compared pairwise at matching indexes through the IAsserEqual<IKiValue>
			// cast, and the first mismatch returns false. Children are then compared with the
			// other node's child at the same index.
			IKiValue[] others_Values = other.ToKiValues();

			if (this.Values.Length != others_Values.Length)
				return false;
			
			for(int i=0; i < this.Values.Length; i++)
			{
				if (((IAsserEqual<IKiValue>)this.Values[i]).Equals(others_Values[i]) == false)
					return false;
			}

			IConditionModel conditionNode;
			IConditionModel conditionNode_other;
			
			// The loop runs over this node's children and stops at its first null child.
			for (int i = 0; (conditionNode = GetChild(i)) != null ; i++)
			{
				conditionNode_other = other.GetChild(i);
				if (conditionNode.Equals(conditionNode_other) == false)
					return false;
			}
				
			return true;
		}
		//●　デバッグ用
		public void AssertEqual(IConditionModel other,bool tf)
		{
			// Debug.Assert has effect only in builds with DEBUG defined, so this checks value
			// counts and each value pair only there.
			IKiValue[] others_Values = other.ToKiValues();
			int cnt1 = this.Values.Length;
			int cnt2 = others_Values.Length;
			Debug.Assert(cnt1 == cnt2);
			IConditionModel conditionNode;
			IConditionModel conditionNode_other;
			
			for(int i=0; i < this.Values.Length; i++)
			{
				Debug.Assert(((IAsserEqual<IKiValue>)this.Values[i]).Equals(others_Values[i]));
			}
			

			for (int i = 0; (conditionNode = GetChild(i)) != null ; i++)
			{
				conditionNode_other = other.GetChild(i);
				conditionNode.Equals(conditionNode_other);
			}
				
		}
		//●
		public bool Equals (AbstractCondition other)
		{
			// Works like the IConditionModel overload, taking the values and children of the other
			// node in the same index order.
			IKiValue[] others_Values = other.ToKiValues();

			if (this.Values.Length != others_Values.Length)
				return false;
			
			for(int i=0; i < this.Values.Length; i++)
			{
				if (((IAsserEqual<IKiValue>)this.Values[i]).Equals(others_Values[i]) == false)
					return false;
			}

			IConditionModel conditionNode;
			
			for (int i = 0;  (conditionNode = GetChild(i)) != null ; i++)
			{
				if (conditionNode.Equals(other.GetChild(i)) == false)
					return false;
			}
				
			return true;
		}
		//●　デバッグ用
		public void AssertEqual(AbstractCondition other,bool tf)
		{
			IKiValue[] others_Values = other.ToKiValues();
			int cnt1 = this.Values.Length;
			int cnt2 = others_Values.Length;
			Debug.Assert(cnt1 == cnt2);
			IConditionModel conditionNode;
			
			for(int i=0; i < this.Values.Length; i++)
			{
				Debug.Assert(((IAsserEqual<IKiValue>)this.Values[i]).Equals(others_Values[i]));
			}
			

			for (int i = 0; (conditionNode = GetChild(i)) != null ; i++)
			{
				conditionNode.Equals(other.GetChild(i));
			}
				
		}

   		protected void SetSerializeCounter(int serializeCounter)
		{
			// Sets the offset where the next BinarySerialize or BinaryDeSerialize call starts.
			this._SerializeCounter = serializeCounter;
		}

		protected int BinarySerialize(byte[] output,IKiValue value)
		{
			// The value returns the offset after what it wrote, and that offset is stored for the
			// next call. For example, if the value returns 4, the next value starts at 4.
			_SerializeCounter = value.BinarySerialize(output,_SerializeCounter);
			return _SerializeCounter;
		}
 
		protected int BinaryDeSerialize(byte[] input,IKiValue value)
		{
			_SerializeCounter = value.BinaryDeSerialize(input,_SerializeCounter);
			return _SerializeCounter;
		}

#region IDataErrorInfo メンバ
		public virtual string Error
		{
			get{
				try{
						// Only the value held in unbMargin is checked; an ArgumentException message
						// becomes the error text, and null means no error.
						if (unbMargin != null)
							this.unbMargin.ChkErrMsg();
					}
					catch (System.ArgumentException ex)
					{
						return ex.Message;
					}
					return null;
			}
		}
#endregion


#region IXmlSerializable メンバ

		public XmlSchema GetSchema()
		{
			return null;
		}

		public virtual void ReadXml(XmlReader reader)
		{
     			// Returns without consuming anything when the reader is not on this node's
     			// element.
     			if(reader.Name != Caption)
				return;
				
			reader.ReadStartElement(Caption);
				
			for(int i=0; i<Values.Length; i++)
			{
				// A value is read only when the reader is on an element with that value's caption,
				// so values must appear in array order.
				if(reader.Name == Values[i].Caption)
					((IXmlSerializable)Values[i]).ReadXml(reader);
			}

			// When a "Child" element follows, the node's end element is left unread for the child
			// content that comes after it.
			if (reader.IsStartElement("Child") == false)
			{
				try
				{
					reader.ReadEndElement();
				}
				catch(Exception) {}
			}
		}

		public virtual void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement(Caption);

			for(int i=0; i<Values.Length; i++)
			{
				((IXmlSerializable)(Values[i])).WriteXml(writer);
			}

			// A node without children closes its element at once. Otherwise, its children are
			// written inside a "Child" element.
			if (GetChild(0) == null)
			{
				writer.WriteEndElement();
			}
			else
			{
				writer.WriteStartElement("Child");
				{
					IConditionModel node;
					for (int i = 0; (node = GetChild(i)) != null ; i++)
						node.WriteXml(writer);
				}
				// Closes "Child" first and the node's own element second, matching the order they
				// were opened.
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}

#endregion

		public void Copy(AbstractCondition dist)
		{
			// Indexes dist.Values with this node's indexes, so dist needs at least as many values.
			for(int i=0;i < Values.Length;i++)
			{
				this.Values[i].Copy(dist.Values[i]);
			}
		}
		
		// このようなデストラクタは、コンパイラ上では Finalize メソッドとして変換されます。
		~AbstractCondition()
		{
			// Runs Dispose from the finalizer when the object was not disposed explicitly.
			Dispose();
		}
		
		#region IDisposable メンバ
		
		public virtual void Dispose()
		{
			// When the application's product name equals this string, nothing is disposed and
			// finalization is not suppressed.
			if (Application.ProductName.Equals("BxTestCond") == false)
			{
				// 値型を解放
				if (Values != null)
				{
					for (int i = 0; i < Values.Length; i++)
						if (Values[i] != null) Values[i].Dispose();
				}
				// 子ノード削除
				IConditionModel node ;
				for (int i = 0; (node = GetChild(i) ) != null ; i++)
					node.Dispose();

				// Stops the finalizer from calling Dispose again after the values and children
				// have been disposed.
				System.GC.SuppressFinalize (this);
			}
		}
		
 		#endregion
		
        // ****************************************************
        // クラス継承時に
        #region Pfx2500 プロパティ
        public MelmeVo.Pfx2500 Pfx2500 {
            get{ return this.pfx2500;}
            set{ this.pfx2500 = value;}
        }
        #endregion

        #region IConditionModelの宣言
		//● Pfxファイルで使うパラメータの取得(byte配列で返してくれる)
		public abstract byte[] GetParameter(int cnt);
		
		//● Pfxファイルで使うパラメータの設定(byte配列で渡す)
		public abstract void SetParameter(byte[] param);

		//● デシリアライズ後の初期化方法
		public abstract void OnDeserialized();
	#endregion


        #region シリアライズ用メソッド

        /// <summary>
        /// Shared running offset for the binary helpers; it starts at 0 and moves forward with each
        /// call.
        /// </summary>
        private int _SerializeCounter = 0;

        #endregion

	}
}
