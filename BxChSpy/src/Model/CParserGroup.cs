/*
 * Holds the parsers that apply to one transfer type and one source/destination pair, all read from
 * a single XML element. GetParser picks the parser for a captured event. GetCommand and
 * GetReadback look definitions up by their prefixed Info name, and CreateTreeNode lists the group
 * for display.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MelmeVo.ChSpy;
using System.Windows.Forms;

namespace BxChSpy.Model
{
	public class CParserGroup
	{
		public List<CParser> Parsers = new List<CParser>();
		public EChSpyTransType TransType;
		public EChSpyTargetType Src;
		public EChSpyTargetType Dst;
		public string CommandPrefix;
		public string ReadbackPrefix;

		/// <summary>
		/// 指定されたものを含むパーサーの取得
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		public CParser GetParser(CChSpyEventArgs args)
		{
			CParser cmd = null;
			if (null == args.Data)
			{
				cmd = null;
			}
			else if (args.Src != Src || args.Dst != Dst || args.TransType != TransType)
			{
				cmd = null;
			}
			else
			{
				// The first match wins in XML order, so a parser with code {0x10} listed before
				// one with {0x10,0x20} takes every event starting with 0x10.
				foreach (CParser item in Parsers)
				{
					if (item.ChkCommand(args.Data)) 
					{
						cmd = item;
						break;
					}
				}
			}
			return cmd;
		}

		/// <summary>
		/// 名前指定のパーサーの取得(コマンド)
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public CCommand GetCommand(string info)
		{
			CCommand res = null;
			foreach (CParser par in Parsers)
			{
				// Info here already carries CommandPrefix, so callers must pass the prefixed name;
				// duplicate names resolve to the first parser.
				if (info == par.Command.Info)
				{
					res = par.Command;
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// 名前指定のパーサーの取得(レスポンス)
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public CReadback GetReadback(string info)
		{
			CReadback res = null;
			foreach (CParser par in Parsers)
			{
				// Same lookup against the readback names, which carry ReadbackPrefix.
				if (info == par.Readback.Info)
				{
					res = par.Readback;
					break;
				}
			}
			return res;
		}

		public override string ToString()
		{
			string str = string.Format("<ParserGroup>TransType = {0}    Src = {1}    Dst = {2}    CommandPrefix = {3}, ReadbackPrefix={4}", this.TransType, this.Src, this.Dst, CommandPrefix, ReadbackPrefix);
			return str;
		}

		public TreeNode CreateTreeNode()
		{
			TreeNode node = new TreeNode(ToString());
			foreach (CParser par in Parsers)
			{
				node.Nodes.Add(par.CreateTreeNode());
			}
			return node;
		}

		/// <summary>
		/// パース
		/// </summary>
		/// <param name="top"></param>
		/// <returns></returns>
		public static CParserGroup Parse(XmlElement top)
		{
			CParserGroup group = new CParserGroup();
			CParser parser;
			string str;
			str = top.GetAttribute("TransType");
			// A missing or unknown TransType, Src or Dst attribute makes Enum.Parse throw out of
			// this method. Parser elements are handled differently: one that CParser.Parse rejects
			// with null is simply skipped.
			group.TransType = (EChSpyTransType)Enum.Parse(typeof(EChSpyTransType), str);
			str = top.GetAttribute("Src");
			group.Src = (EChSpyTargetType)Enum.Parse(typeof(EChSpyTargetType), str);
			str = top.GetAttribute("Dst");
			group.Dst = (EChSpyTargetType)Enum.Parse(typeof(EChSpyTargetType), str);
			group.CommandPrefix = top.GetAttribute("CommandPrefix");
			group.ReadbackPrefix = top.GetAttribute("ReadbackPrefix");

			XmlNodeList rule_nodes = top.SelectNodes("./Parser");
			if (null != rule_nodes && 0 < rule_nodes.Count)
			{
				foreach (XmlElement rule_element in rule_nodes)
				{
					parser = CParser.Parse(rule_element, group.CommandPrefix, group.ReadbackPrefix);
					if (null != parser)
					{
						group.Parsers.Add(parser);
					}
				}
			}
			return group;
		}
	}
}
