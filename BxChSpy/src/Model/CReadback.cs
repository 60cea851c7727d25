/*
 * Holds the decode layout for one readback, named by an info string, as a list of top-level CParam
 * definitions read from Param child elements. Analysis decodes a byte array against that list, and
 * CreateTreeNode displays the layout itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace BxChSpy.Model
{
	/// <summary>
	/// Readbackのパース情報保持クラス
	/// </summary>
	public class CReadback : IAnalysis
	{
		// ================================================== 
		// method 
		// ================================================== 

		#region プロパティ

		/// <summary>
		/// 情報文字
		/// </summary>
		private string _Info;
		/// <summary>
		/// Set by Parse from the caller's argument, not from the XML element.
		/// </summary>
		public string Info
		{
			get { return _Info; }
			set { _Info = value; }
		}

		#endregion

		#region 変換メソッド

		/// <summary>
		/// 文字列への変換
		/// </summary>
		/// <returns>文字列</returns>
		public override string ToString()
		{
			string text = string.Format("<Readback>Info = {0}", Info);
			return text;
		}

		#endregion

		#region 解析メソッド

		/// <summary>
		/// パースの実施
		/// </summary>
		/// <param name="data">受信データ</param>
		/// <returns>ツリー情報</returns>
		public TreeNode[] Analysis(byte[] data)
		{
			List<TreeNode> nodeList = new List<TreeNode>();

			// Starts at offset 0 and passes one index through all params, so each field begins
			// where the previous one ended: an Int16 and a UInt8 over 01 02 03 read 258, then 3.
			// Bytes after the last field are not shown.
			int idx = 0;
			//Paramのパース情報を取得
			foreach (CParam param in Params)
			{
				nodeList.Add(param.Analysis(data, ref idx));
			}

			return nodeList.ToArray();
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

			// Param格納
			if (0 < Params.Count)
			{
				TreeNode paramNode = new TreeNode("<Param>");
				foreach (CParam param in Params)
				{
					paramNode.Nodes.Add(param.CreateTreeNode());
				}
				node.Nodes.Add(paramNode);
			}

			return node;
		}

		#endregion

		#region パースメソッド

		/// <summary>
		/// XmlTopNodeから変換
		/// </summary>
		/// <param name="top">XmlTopNode</param>
		/// <param name="info">情報文字</param>
		/// <returns>本クラスの情報</returns>
		public static CReadback Parse(XmlElement top, string info)
		{
			CReadback obj = new CReadback();

			//情報設定
			obj.Info = info;

			// Only direct Param children become top-level params; deeper Param elements are
			// handled by CParam.Parse as array children.
			XmlNodeList nodes = top.SelectNodes("./Param");
			if (null != nodes && 0 < nodes.Count)
			{
				CParam param;
				foreach (XmlElement node in nodes)
				{
					param = CParam.Parse(node);
					if (null != param)
						obj.Params.Add(param);
				}
			}

			return obj;
		}

		#endregion

		// ================================================== 
		// member 
		// ================================================== 
		List<CParam> Params = new List<CParam>();
	}
}
