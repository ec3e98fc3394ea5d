/*
 * Declares creation of XML scanners over a named file or over a string.
 */
namespace schema.schemaxml.xmlscan.intf
{
	public interface XMLScanFactory
	{
		XMLScan scanFile(string filename);
		XMLScan scanString(string str);
	}
}
