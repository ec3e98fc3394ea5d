/*
 * Creates XML scanners over a file or a string, each backed by an XmlTextReader whose resolver is
 * cleared so external resources such as DTDs are not resolved.
 */
using System;
using System.IO;
using System.Xml;
using schema.schemaxml.xmlscan.intf;
namespace schema.schemaxml.xmlscan.impl
{

	public class DotNetXMLScanFactory : XMLScanFactory
	{
		public virtual XMLScan scanFile(String filename) {
			XmlTextReader reader = new XmlTextReader(filename);
			reader.XmlResolver = null;
			XmlReader xml = reader;
			XMLScan result=new DotNetXmlScan(xml);
			return result;
		}

		public virtual XMLScan scanString(String str) {
			XmlTextReader reader = new XmlTextReader(new StringReader(str));
			reader.XmlResolver = null;
			XmlReader xml = reader;
			XMLScan result=new DotNetXmlScan(xml);
			return result;
		}
	}
}
