/*
 * Holds the parser groups loaded from a Parsers XML file and looks up entries in them. Load reads
 * the file, Parse builds one CParserGroup per ParserGroup child element, and the lookup methods
 * query the groups in list order and return the first non-null match.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using MelmeVo.ChSpy;

namespace BxChSpy.Model
{
	/// <summary>
	/// 解析情報格納クラス
	/// </summary>
	public class CParsers
	{
		// ================================================== 
		// method 
		// ================================================== 

		#region 各パーサ取得

		/// <summary>
		/// Parserの取得
		/// </summary>
		/// <param name="args">パース対象情報</param>
		/// <returns>該当する解析情報</returns>
		public CParser GetParser(CChSpyEventArgs args)
		{
			CParser parser = null;

			// Groups are tried in file order and the first one that returns a parser wins, so an
			// earlier group shadows later matches; the result stays null if no group matches.
			foreach (CParserGroup group in ParserGroup)
			{
				parser = group.GetParser(args);
				if (null != parser)
					break;
			}

			return parser;
		}

		#endregion

		#region Tree生成メソッド

		/// <summary>
		/// TreeNode（WinForms）の生成
		/// </summary>
		/// <returns></returns>
		public TreeNode[] CreateTreeNode()
		{
			List<TreeNode> nodeList = new List<TreeNode>();
			// One root node per group, in the same order as ParserGroup.
			foreach (CParserGroup group in ParserGroup)
			{
				nodeList.Add(group.CreateTreeNode());
			}
			return nodeList.ToArray();
		}

		#endregion

		#region 各パーサ取得

		/// <summary>
		/// Parserの取得
		/// </summary>
		/// <param name="info">パース対象文字</param>
		/// <returns>該当する解析情報</returns>
		public CCommand GetCommand(string info)
		{
			CCommand command = null;

			// The same first-match search as GetParser, keyed by the info string.
			foreach (CParserGroup group in ParserGroup)
			{
				command = group.GetCommand(info);
				if (null != command)
					break;
			}

			return command;
		}

		/// <summary>
		/// Parserの取得
		/// </summary>
		/// <param name="info">パース対象文字</param>
		/// <returns>該当する解析情報</returns>
		public CReadback GetReadback(string info)
		{
			CReadback readback = null;

			foreach (CParserGroup group in ParserGroup)
			{
				readback = group.GetReadback(info);
				if (null != readback)
					break;
			}

			return readback;
		}

		#endregion

		#region パースメソッド

		/// <summary>
		/// XmlTopNodeから変換
		/// </summary>
		/// <param name="top">XmlTopNode</param>
		/// <returns>本クラスの情報</returns>
		public static CParsers Parse(XmlElement top)
		{
			CParsers parsers = null;

			XmlNodeList nodes = top.SelectNodes("./ParserGroup");
			// With no ParserGroup children the result stays null rather than becoming an empty
			// CParsers, so callers must handle null.
			if (null != nodes && 0 < nodes.Count)
			{
				parsers = new CParsers();

				CParserGroup obj;
				foreach (XmlElement node in nodes)
				{
					obj = CParserGroup.Parse(node);
					if (null != obj)
						parsers.ParserGroup.Add(obj);
				}
			}

			return parsers;
		}

		/// <summary>
		/// ロードする
		/// </summary>
		/// <param name="path">ファイルパス</param>
		/// <returns>パース情報</returns>
		public static CParsers Load(string path)
		{
			CParsers command = null;

			XmlDocument doc = new XmlDocument();
			// Clearing XmlResolver keeps Load from fetching external DTDs or entities referenced
			// by the document.
			doc.XmlResolver = null;
			doc.Load(path);

			//トップノード取得
			XmlElement top = (XmlElement)doc.SelectSingleNode("/Parsers");
			// Null is returned both when the root element is not Parsers and when Parse finds no
			// groups; FullPath is set only on success.
			if (null != top)
			{
				command = Parse(top);
				if (null != command)
					command.FullPath = path;
			}

			return command;
		}

		#endregion

		/// <summary>
		/// フルパス
		/// </summary>
		public string FullPath = "";

		/// <summary>
		/// パーサのリスト
		/// </summary>
		public List<CParserGroup> ParserGroup = new List<CParserGroup>();
	}
}
