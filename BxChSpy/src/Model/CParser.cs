/*
 * Pairs a command definition with its readback definition under one Info name. ChkCommand decides
 * by prefix match on the command code whether captured bytes belong to this pair. Parse builds
 * both halves from XML and yields null if anything fails.
 */
using System;
using System.Xml;
using MelmeVo.ChSpy;
using System.Windows.Forms;

namespace BxChSpy.Model
{
	public class CParser
	{
		public string Info;
		public CCommand Command;
		public CReadback Readback;

		/// <summary>
		/// コマンドデータかどうかのチェック
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool ChkCommand(byte[] data)
		{
			byte[] comm = CChSpyEventArgs.FromHexString(Command.Code);
			bool valid = true;

			// Prefix test: command bytes {0x10,0x20} match data {0x10,0x20,0x05} but not {0x10},
			// and an empty code never matches anything.
			if (0 == comm.Length || comm.Length > data.Length)
			{
				valid = false;
			}
			else
			{
				for (int i = 0; i < comm.Length; i++)
				{
					if (comm[i] != data[i])
					{
						valid = false;
						break;
					}
				}
			}
			return valid;
		}

		public override string ToString()
		{
			string str = string.Format("<Parser>Info = {0}", Info);
			return str;
		}

		public TreeNode CreateTreeNode()
		{
			TreeNode node = new TreeNode(this.ToString());
			node.Nodes.Add(Command.CreateTreeNode());
			node.Nodes.Add(Readback.CreateTreeNode());
			return node;
		}

		/// <summary>
		/// Xmlのパース
		/// </summary>
		/// <param name="top"></param>
		/// <returns></returns>
		public static CParser Parse(XmlElement top, string cmdPrefix, string rbkPrefix)
		{
			CParser parser = new CParser();
			try
			{
				parser.Info = top.GetAttribute("Info");

				XmlElement command = (XmlElement)top.SelectSingleNode("./Command");
				// Info names get the group prefix, so prefix "C_" and Info "Read" give "C_Read". A
				// missing Command element makes CCommand.Parse throw on the null element, which
				// the catch below turns into a null result.
				parser.Command = CCommand.Parse(command, cmdPrefix + parser.Info);

				XmlElement readback = (XmlElement)top.SelectSingleNode("./Readback");
				parser.Readback = CReadback.Parse(readback, rbkPrefix + parser.Info);
			}
			catch (Exception)
			{
				parser = null;
			}
			return parser;
		}
	}
}
