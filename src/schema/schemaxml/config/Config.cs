/*
 * Fixed switches and defaults for reading schema XML: the scanner factory used by default and the
 * UTF-8 encoding name.
 */
using schema.schemaxml.xmlscan.intf;
using schema.schemaxml.xmlscan.impl;

namespace schema.schemaxml.config
{

	public class Config
	{
		//performs additional consistency check (for debugging purposes)
		public const bool VERIFY=false;
		public static readonly XMLScanFactory DEFAULT_XML_SCAN_FACTORY=new DotNetXMLScanFactory();
		public const bool DEBUG=false;

		public static string UTF_8_ENCODING_NAME="utf-8";
	}

}
