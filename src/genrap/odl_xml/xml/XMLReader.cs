/*
 * Takes XML input either by URI or as byte arrays, together with an XSD or an XMLSchema, and
 * yields the schema and the computed TreeData. The getters take no arguments, so they depend on
 * state left by the set methods.
 */
using System;
namespace genrap.odl_xml.xml
{
	using com.ms.vjsharp.cor;
	using TreeData = genrap.odl.intf.types.datatypes.TreeData;
	using XMLSchema = genrap.odl.intf.types.erschema.XMLSchema;
	
	[JavaInterface]
	public interface XMLReader
	{
		bool trySetUri(System.String uri, System.String xsd);

		bool trySetData(sbyte[] xmlDataOrNull, sbyte[] xsdData);

		bool trySetData(sbyte[] xmlDataOrNull, XMLSchema xmlSchema);

		XMLSchema tryGetXMLSchema();

		TreeData tryComputeTreeData();
	}
}
