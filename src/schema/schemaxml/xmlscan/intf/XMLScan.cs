/*
 * Declares a scanner that returns XML tokens one at a time and can be closed.
 */
namespace schema.schemaxml.xmlscan.intf
{
	public interface XMLScan
	{
		XMLToken nextPacket();
		void close();
	}
}
