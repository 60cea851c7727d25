/*
 * Describes one field of a binary message layout and decodes it. Parse builds a CParam tree from a
 * Param XML element and its nested Param children, and sets DataSize from the data type. Analysis
 * walks that tree over a received byte array. It shares one index, passed by ref, so each field
 * starts where the previous one stopped, and it returns a WinForms TreeNode of decoded values.
 * CreateTreeNode instead renders the definition itself, using ToString at each level.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Net;

namespace BxChSpy.Model
{
	/// <summary>
	/// パラメータ情報
	/// </summary>
	public class CParam
	{
		// ================================================== 
		// property  
		// ================================================== 

		public string Name;
		/// <summary>
		/// Selects both the byte width set by Parse and the branch Analysis takes; FixedArray and
		/// VariableArray carry no value of their own and decode only through Child.
		/// </summary>
		public EDataType DataType;
		/// <summary>
		/// Bytes consumed per scalar: 1, 2 or 4 for the integer types, and 0 for arrays and unknown
		/// types, so a zero-size field never advances the index.
		/// </summary>
		public int DataSize;
		/// <summary>
		/// Number of repetitions of Child for FixedArray; other types read it from XML but ignore
		/// it.
		/// </summary>
		public int ArrayCount;
		/// <summary>
		/// Fields of one array element, decoded in list order for each repetition.
		/// </summary>
		public List<CParam> Child = new List<CParam>();

		// ================================================== 
		// method 
		// ================================================== 

		#region 変換メソッド

		/// <summary>
		/// 文字列への変換
		/// </summary>
		/// <returns>文字列</returns>
		public override string ToString()
		{
			string text;
			// Only fixed arrays show ArrayCount and only scalars show DataSize, since a variable
			// array's length is set by how much data remains.
			if (DataType == EDataType.FixedArray)
			{
				text = string.Format("<Param>Name = {0}    DataType = {1}    ArrayCount = {2}", Name, DataType, ArrayCount);
			}
			else if (DataType == EDataType.VariableArray)
			{
				text = string.Format("<Param>Name = {0}    DataType = {1}", Name, DataType);
			}
			else
			{
				text = string.Format("<Param>Name = {0}    DataType = {1}    DataSize = {2}", Name, DataType, DataSize);
			}
			return text;
		}

		#endregion

		#region 解析メソッド

		/// <summary>
		/// 型Int16への変換
		/// </summary>
		/// <returns>数値</returns>
		private Int16 ToInt16(byte[] data, int idx)
		{
			Int16 i16;

			// Copies exactly DataSize bytes so BitConverter can read from offset 0; Analysis
			// checks the length before calling, so the copy stays inside data.
			byte[] work = new byte[DataSize];
			Array.Copy(data, idx, work, 0, work.Length);

			// On a little-endian host, bytes 01 02 give 0x0201 here, and NetworkToHostOrder swaps
			// that to 0x0102 = 258, so the data is read big-endian.
			i16 = BitConverter.ToInt16(work, 0);

			//ビッグエンディアンからリトルエンディアンへ変換
			i16 = IPAddress.NetworkToHostOrder(i16);

			return i16;
		}

		/// <summary>
		/// 型Int32への変換
		/// </summary>
		/// <returns>数値</returns>
		private Int32 ToInt32(byte[] data, int idx)
		{
			Int32 i32;

			// Same steps as ToInt16 with 4 bytes: 00 00 01 00 decodes to 256.
			byte[] work = new byte[DataSize];
			Array.Copy(data, idx, work, 0, work.Length);

			i32 = BitConverter.ToInt32(work, 0);

			//ビッグエンディアンからリトルエンディアンへ変換
			i32 = IPAddress.NetworkToHostOrder(i32);

			return i32;
		}

		/// <summary>
		/// パースの実施
		/// </summary>
		/// <param name="data">受信データ</param>
		/// <param name="idx">解析index</param>
		/// <returns>ツリー情報</returns>
		public TreeNode Analysis(byte[] data, ref int idx)
		{
			TreeNode valNode = null;
			TreeNode arrayNode = null;
			bool overFlg = false;
			byte v8;
			Int16 v16;
			Int32 v32;

			// Checked first for every type, so a scalar or array starting at or past the end
			// becomes a Length Over node and leaves idx unchanged.
			if (data.Length <= idx)
			{
				overFlg = true;
			}
			else if (DataType == EDataType.Int8_t)
			{
				v8 = data[idx];
				// The sbyte cast keeps the sign in the decimal part while X2 still prints the raw
				// byte: 0xFF shows as 0xFF (-1).
				valNode = new TreeNode(string.Format("<{0}> 0x{1:X2} ({1})", Name, (sbyte)v8));
				idx += DataSize;
			}
			else if (DataType == EDataType.UInt8_t)
			{
				v8 = data[idx];
				valNode = new TreeNode(string.Format("<{0}> 0x{1:X2} ({1})", Name, v8));
				idx += DataSize;
			}
			else if (DataType == EDataType.Int16_t)
			{
				// Needs DataSize bytes from idx: with 5 bytes and idx 4, 5 < 4 + 2 flags overflow
				// instead of reading past the end.
				if (data.Length < idx + DataSize)
				{
					overFlg = true;
				}
				else
				{
					v16 = ToInt16(data, idx);
					valNode = new TreeNode(string.Format("<{0}> 0x{1:X4} ({1})", Name, v16));
					idx += DataSize;
				}
			}
			else if (DataType == EDataType.UInt16_t)
			{
				if (data.Length < idx + DataSize)
				{
					overFlg = true;
				}
				else
				{
					v16 = ToInt16(data, idx);
					// Reinterprets the signed result as unsigned: bytes FF FE decode to -2 and
					// show as 0xFFFE (65534).
					valNode = new TreeNode(string.Format("<{0}> 0x{1:X4} ({1})", Name, (UInt16)v16));
					idx += DataSize;
				}
			}
			else if (DataType == EDataType.Int32_t)
			{
				if (data.Length < idx + DataSize)
				{
					overFlg = true;
				}
				else
				{
					v32 = ToInt32(data, idx);
					valNode = new TreeNode(string.Format("<{0}> 0x{1:X8} ({1})", Name, v32));
					idx += DataSize;
				}
			}
			else if (DataType == EDataType.UInt32_t)
			{
				if (data.Length < idx + DataSize)
				{
					overFlg = true;
				}
				else
				{
					v32 = ToInt32(data, idx);
					// The same reinterpretation for 32 bits, so FF FF FF FF shows 4294967295
					// rather than -1.
					valNode = new TreeNode(string.Format("<{0}> 0x{1:X8} ({1})", Name, (UInt32)v32));
					idx += DataSize;
				}
			}
			else if (DataType == EDataType.FixedArray)
			{
				// Children advance idx themselves: with ArrayCount 2 and children A and B, the
				// read order is A, B, A, B under nodes [0] and [1]. A child that runs out of data
				// adds its own Length Over node, and the loop goes on.
				valNode = new TreeNode(string.Format("<{0}>", Name));

				//配列数カウント
				for (int i = 0; i < ArrayCount; i++)
				{
					arrayNode = new TreeNode(string.Format("[{0}]", i));
					foreach (CParam param in Child)
					{
						arrayNode.Nodes.Add(param.Analysis(data, ref idx));
					}
					valNode.Nodes.Add(arrayNode);
				}
			}
			else if (DataType == EDataType.VariableArray)
			{
				valNode = new TreeNode(string.Format("<{0}>", Name));
				int cnt = 0;
				// Repeats elements until idx reaches the end of data, so this array consumes every
				// remaining byte, and any field defined after it finds idx at the end and reports
				// Length Over.
				while (idx < data.Length)
				{
					arrayNode = new TreeNode(string.Format("[{0}]", cnt));
					int startIdx = idx;
					foreach (CParam param in Child)
					{
						// If no child advances idx, because Child is empty, a child has DataSize
						// 0 or the remaining data is too short, the loop stops after this element.
						arrayNode.Nodes.Add(param.Analysis(data, ref idx));
					}
					valNode.Nodes.Add(arrayNode);
					cnt++;
					if (idx == startIdx)
						break;
				}
			}
			else
			{
				//予期しないタイプ
				valNode = new TreeNode(string.Format("<{0}>", Name));
			}

			// Overflow replaces the node built so far; only the bounds checks set the flag, and
			// they do so before idx moves.
			if (overFlg)
				valNode = new TreeNode(string.Format("<{0}> Length Over", Name));

			return valNode;
		}

		#endregion

		#region Tree生成メソッド

		/// <summary>
		/// TreeNode（WinForms）の生成
		/// </summary>
		/// <returns></returns>
		public TreeNode CreateTreeNode()
		{
			TreeNode node = new TreeNode(ToString());
			if (0 < Child.Count)
			{
				foreach (CParam param in Child)
				{
					// Recurses into Child, so nested arrays appear as nested definition nodes.
					node.Nodes.Add(param.CreateTreeNode());
				}
			}
			return node;
		}

		#endregion

		#region パースメソッド

		/// <summary>
		/// XmlTopNodeから変換
		/// </summary>
		/// <param name="top">XmlTopNode</param>
		/// <returns>本クラスの情報</returns>
		public static CParam Parse(XmlElement top)
		{
			CParam obj = new CParam();

			obj.Name = top.GetAttribute("Name");
			string attr = top.GetAttribute("DataType");
			// Enum.Parse here is case-sensitive and throws for a name not in EDataType, including
			// an empty or missing attribute, so a bad DataType aborts the parse.
			obj.DataType = (EDataType)Enum.Parse(typeof(EDataType), attr);

			switch (obj.DataType)
			{
				case EDataType.Int8_t:
				case EDataType.UInt8_t:
					obj.DataSize = 1;
					break;
				case EDataType.Int16_t:
				case EDataType.UInt16_t:
					obj.DataSize = 2;
					break;
				case EDataType.Int32_t:
				case EDataType.UInt32_t:
					obj.DataSize = 4;
					break;
				case EDataType.FixedArray:
					obj.DataSize = 0;
					break;
				default:
					obj.DataSize = 0;
					break;
			}

			attr = top.GetAttribute("ArrayCount");
			// Parsed for every Param element, so each one, scalars included, needs a numeric
			// ArrayCount; a missing attribute reads as empty and int.Parse throws.
			obj.ArrayCount = int.Parse(attr);

			// Only direct Param children are read, each parsed recursively, so the XML nesting
			// becomes the Child tree.
			XmlNodeList nodes = top.SelectNodes("./Param");
			if (null != nodes && 0 < nodes.Count)
			{
				CParam subObj;
				foreach (XmlElement node in nodes)
				{
					subObj = Parse(node);
					if (null != subObj)
						obj.Child.Add(subObj);
				}
			}

			return obj;
		}

		#endregion

	}
}
