/*
 * Holds one command definition read from XML: its hex Code, a display Info and an ordered list of
 * CParam entries. Parse builds it from a Command element, and CreateTreeNode shows the definition
 * itself. Analysis decodes a captured byte array by handing it to each parameter in list order,
 * starting just after the command-code bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MelmeVo.ChSpy;

namespace BxChSpy.Model
{
	public class CCommand : IAnalysis
	{
		private string _Info;
		private List<CParam> Params = new List<CParam>();
		public string Code = "";

		public CCommand()
		{
		}

		/// <summary>
		/// 説明
		/// </summary>
		public string Info
		{
			get { return _Info; }
			set { _Info = value; }
		}

		public override string ToString()
		{
			string str = string.Format("<Command>Info = {0}    Code = {1}", Info, Code);
			return str;
		}

		public TreeNode[] Analysis(byte[] data)
		{
			byte[] comm = CChSpyEventArgs.FromHexString(Code);
			List<TreeNode> nodes = new List<TreeNode>();
			// Parameters begin after the command code, so a two-byte code puts the first parameter
			// at offset 2. The same start variable is then passed by reference to each CParam in
			// turn.
			int start = comm.Length;
			foreach (CParam param in Params)
			{
				nodes.Add(param.Analysis(data, ref start));
			}
			return nodes.ToArray();
		}

		public TreeNode CreateTreeNode()
		{
			TreeNode node = new TreeNode(this.ToString());
			if (0 < Params.Count)
			{
				TreeNode cNode = new TreeNode("<Param>");
				foreach (CParam param in Params)
				{
					cNode.Nodes.Add(param.CreateTreeNode());
				}
				node.Nodes.Add(cNode);
			}
			return node;
		}

		public static CCommand Parse(XmlElement top, string info)
		{
			CCommand cmd = new CCommand();
			cmd.Info = info;
			cmd.Code = top.GetAttribute("Code");
			XmlNodeList params_nodes = top.SelectNodes("./Param");
			if (null != params_nodes && 0 < params_nodes.Count)
			{
				CParam param;
				foreach (XmlElement param_element in params_nodes)
				{
					param = CParam.Parse(param_element);
					if (null != param)
					{
						cmd.Params.Add(param);
					}
				}
			}
			return cmd;
		}
	}
}
