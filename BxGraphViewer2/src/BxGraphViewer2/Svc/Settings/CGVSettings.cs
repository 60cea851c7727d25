/*
 * Keeps the viewer's settings groups (window, thumbnail, graph pane, graph and history) and stores
 * them as one XML file. Load and Save use XmlSerializer, which calls ReadXml and WriteXml here.
 * Each group writes and reads its own element content. The file name is not written; it is set
 * from the path on load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace BxGraphViewer2.Svc.Settings
{
public class CGVSettings : IXmlSerializable
{
	protected string _FileName = "";
	protected bool _GrayScale;
	protected CWindowSettings _WindowSettings;
	protected CThumbnailSettings _ThumbnailSettings;
	protected CGraphPaneSettings _GraphPaneSettings;
	protected CGraphSettings _GraphSettings;
	protected CHistory _History;

	public string FileName
	{
		get { return _FileName; }
		set { _FileName = value; }
	}

	public bool GrayScale {
	get { return _GrayScale;}
	set { _GrayScale = value;}
	}
	public CWindowSettings WindowSettings {
		get { return _WindowSettings; }
	}
	public CThumbnailSettings ThumbnailSettings {
		get { return _ThumbnailSettings; }
	}
	public CGraphPaneSettings GraphPaneSettings {
		get { return _GraphPaneSettings; }
	}
	public CGraphSettings GraphSettings {
		get { return _GraphSettings; }
	}

	public CHistory History {
		get { return _History; }
	}

	#region 生成関数

	public CGVSettings()
	{
		_WindowSettings = new CWindowSettings();
		_ThumbnailSettings = new CThumbnailSettings();
		_GraphPaneSettings = new CGraphPaneSettings();
		_GraphSettings = new CGraphSettings();
		_History = new CHistory();
	}

	#endregion

	#region ストレージ
	//Load and save
	/// <param name="path">対象ファイル</param>
	/// <returns>設定</returns>
	static public CGVSettings Load(string path)
	{
		CGVSettings result = null;
		XmlSerializer serializer = null;
		StreamReader reader = null;

		// ファイルがなかったら、初期設定を返す
		// ファイルが壊れていても初期設定を返す
		if (File.Exists(path))
		{
			try
			{
				serializer = new XmlSerializer(typeof(CGVSettings));
				// The UTF-8 encoding without a byte-order mark matches what Save writes.
				reader = new StreamReader(path, new UTF8Encoding(false));
				result = (CGVSettings)(serializer.Deserialize(reader));
				result.FileName = path;
			}
			catch (Exception ex)
			{
				Program.Logger.Error(ex);
				// A file that fails to parse is logged and replaced by defaults; the file on disk
				// is not touched here.
				result = new CGVSettings();
				result.FileName = path;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
			}
		}
		else
		{
			result = new CGVSettings();
			result.FileName = path;
		}
		return result;
	}

	public static void Save(string fileName, CGVSettings data)
	{
		XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();

		// Mapping the empty prefix to the empty namespace keeps the serializer from adding its
		// default xsi and xsd namespace declarations to the root element.
		namespaces.Add(string.Empty, string.Empty);
		try
		{
			XmlSerializer serializer1 = new XmlSerializer(typeof(CGVSettings));
			// The file is overwritten, not appended. Any error, including a failed write, is only
			// logged, so callers get no signal that saving failed.
			StreamWriter writer1 = new StreamWriter(fileName, false, new UTF8Encoding(false));
			serializer1.Serialize(writer1, data, namespaces);
			writer1.Close();
			writer1.Dispose();
		}
		catch (Exception ex)
		{
			Program.Logger.Error(ex);
		}
	}
	#endregion

	#region IXmlSerializable メンバ
	public XmlSchema GetSchema()
	{
		return null;
	}
	public void ReadXml(XmlReader reader)
	{
		// Both ProfilePaneSettings and GraphPaneSettings elements are read into the same
		// graph-pane object, while WriteXml writes only GraphPaneSettings.
		Dictionary<string, IXmlSerializable> dic = new Dictionary<string, IXmlSerializable>();

		dic.Add("WindowSettings", _WindowSettings);
		dic.Add("ThumbnailSettings", _ThumbnailSettings);
		dic.Add("ProfilePaneSettings", _GraphPaneSettings);
		dic.Add("GraphPaneSettings", _GraphPaneSettings);
		dic.Add("GraphSettings", _GraphSettings);
		dic.Add("History", _History);

		reader.ReadStartElement("CGVSettings");
		// Loops until the reader is back at the closing CGVSettings tag, skipping elements with
		// other names. Each group's ReadXml must move the reader past its own element, or the loop
		// does not advance.
		while (reader.Name != "CGVSettings")
		{
			if (dic.ContainsKey(reader.Name))
			{
				dic[reader.Name].ReadXml(reader);
			}
			else
			{
				reader.Skip();
			}
		}
		reader.ReadEndElement();
	}
	/// <summary>
	/// XmlSerializer writes the enclosing CGVSettings element itself, so only the child elements
	/// are written here.
	/// </summary>
	public void WriteXml(XmlWriter writer)
	{
		//Window Settings
		writer.WriteStartElement("WindowSettings");
		_WindowSettings.WriteXml(writer);
		writer.WriteEndElement();

		//ThumbnailSettings
		writer.WriteStartElement("ThumbnailSettings");
		_ThumbnailSettings.WriteXml(writer);
		writer.WriteEndElement();

		//Graph Pane Settings
		writer.WriteStartElement("GraphPaneSettings");
		_GraphPaneSettings.WriteXml(writer);
		writer.WriteEndElement();

		//Graph Settings
		writer.WriteStartElement("GraphSettings");
		_GraphSettings.WriteXml(writer);
		writer.WriteEndElement();

		//History
		writer.WriteStartElement("History");
		_History.WriteXml(writer);
		writer.WriteEndElement();
	}
	#endregion
}
}
