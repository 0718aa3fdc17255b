/*
 * Rewrites an XML file of the earlier layout into one where its content sits under a ROOT group.
 * The original is backed up with a ".ver0.old" suffix, overwriting any earlier backup.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using XMLManagers;

namespace SmartCabinet
{
	public static class VersionConverter
	{
		public static bool Convert(XMLManager xml)
		{
			// Only an empty DataVersion is converted; any other version returns false and leaves
			// the file alone.
			switch (xml.DataVersion)
			{
				case "":
					if (xml.FilePath == Const.PATH) return To1xConfig(xml);
					else return To1xData(xml);
				default:
					break;
			}
			return false;
		}

		// version = "" ---> "1.2"
		static bool To1xConfig(XMLManager xml)
		{
			File.Copy("Config.xml", "Config.xml.ver0.old", true);
			File.Delete("Config.xml");

			XMLManager temp = new XMLManager("Config.xml");
			temp.CreateGroup(Const.ROOT, true);	// 必要ない気がするが

			// The settings file gets an extra CONFIG level, so the old ROOT children end up under
			// ROOT/CONFIG.
			temp.Document.DocumentElement[Const.ROOT].AppendChild(temp.Document.CreateElement(Const.CONFIG));

			// 子ノード繋げて行く
			foreach (XmlNode xmlnode in xml.Document.DocumentElement[Const.ROOT].ChildNodes)
			{
				// importNodeしないと使えない。
				temp.Document.DocumentElement[Const.ROOT][Const.CONFIG].AppendChild(temp.Document.ImportNode(xmlnode, true));
			}
			temp.Document.Save ("Config.xml");
			xml.Inport();	// 大げさ
			return true;
		}

		static bool To1xData(XMLManager xml)
		{
			File.Copy(xml.FilePath, xml.FilePath + ".ver0.old", true);
			File.Delete(xml.FilePath);

			XMLManager temp = new XMLManager(xml.FilePath);

			// The first child's name becomes the group name: an old <Library> section is rebuilt
			// as ROOT/Library, keeping its children.
			string nodetype = xml.Document.DocumentElement.ChildNodes[0].Name;
			temp.CreateGroup(Const.ROOT, true);	// 必要ない気がするが

			// ImportNode is required, because nodes from one XmlDocument cannot be appended to
			// another.
			temp.Document.DocumentElement[Const.ROOT].AppendChild(temp.Document.CreateElement(nodetype));

			// 子ノード繋げて行く
			foreach (XmlNode xmlnode in xml.Document.DocumentElement[nodetype].ChildNodes)
			{
				// importNodeしないと使えない。
				temp.Document.DocumentElement[Const.ROOT][nodetype].AppendChild(temp.Document.ImportNode(xmlnode, true));
			}

			temp.Document.Save (xml.FilePath);
			xml.Inport();	// 大げさ

			return true;
		}

	}
}
