/*
 * Loads an XML document and its XSD, from byte arrays or from a uri and xsd location, and turns
 * the XSD into an XMLSchema through XSDAnalyzer. A trySetData or trySetUri call must come first,
 * because tryComputeTreeData returns null until one has produced a schema. In-memory bytes take
 * precedence over the uri. TreeDataComputer walks the XML with XmlTextReader and replays it as
 * start, end and characters commands, folding each into a SaxParseState through SaxCmdProcessor.
 */
using System;
using System.Xml;
using System.IO;

using genrap.odl_xml.xml;
using genrap.odl_xml.metadata;
using ocean.common;
using genrap.odl.intf.types.datatypes;
using genrap.ui.host.@base.xml;
using genrap.odl.intf.types.erschema;
using genrap.ui.host.@base;

namespace genrap.ui.host.dotnet.xml {

public class DotnetXMLReader : XMLReader {
	private const string SCHEMA_NAMESPACE = "http://www.w3.org/2001/XMLSchema-instance";

	private String uri;
	private String xsd;
	private XmlDocument xmlDOM;
	private XmlDocument xsdDOM;
	private byte[] xmlDataOrNull;
	private byte[] xsdDataOrNull;
	private XMLSchema xmlSchema;

	public DotnetXMLReader()  {
		uri = "";
		xsd = "";
		xmlSchema = null;
		xmlDataOrNull = null;
		xsdDataOrNull = null;
	}

	/*---------- private methods ----------*/

	private bool loadXmlDOM() {
		try {
			xmlDOM = new XmlDocument();
			// Without a resolver, loading does not fetch external resources referenced by the
			// document.
			xmlDOM.XmlResolver = null;
			if (xmlDataOrNull != null) {
				xmlDOM.Load(new MemoryStream(xmlDataOrNull));
			} else {
				xmlDOM.Load(uri);
			}
		} catch(System.Exception e) {
			Err.info(e);
			return false;
		}

		return true;
	}

	private bool loadXsdDOM() {
		// With neither bytes nor an xsd location there is nothing to load, so the whole set call
		// reports failure.
		if(xsdDataOrNull == null && xsd.Equals("")) {
			return false;
		}
		try {
			xsdDOM = new XmlDocument();
			xsdDOM.XmlResolver = null;
			if (xsdDataOrNull != null) {
				xsdDOM.Load(new MemoryStream(xsdDataOrNull));
			} else {
				xsdDOM.Load(xsd);
			}
		} catch(System.Exception e) {
			Err.info(e);
			return false;
		}

		return true;
	}

	private String extractXsdUri() {
		XmlElement rootElement = xmlDOM.DocumentElement;
		// Reads the xsi:noNamespaceSchemaLocation attribute of the root element.
		return rootElement.Attributes.GetNamedItem("noNamespaceSchemaLocation", SCHEMA_NAMESPACE).InnerText;
	}

	private bool computeXMLSchema() {
		try {
			xmlSchema = XSDAnalyzer.tryDOMToXSDSchema(xsdDOM);
		} catch (System.Exception e) {
			Err.info(e);
			return false;
		}
		return true;
	}
	
	/*---------- public methods ----------*/
	
	/* (non-Javadoc)
	 * @see genrap.odl_xml.xml.Reader#tryGetXMLSchema()
	 */
	public XMLSchema tryGetXMLSchema() {
		return xmlSchema;
	}
	
	/* (non-Javadoc)
	 * @see genrap.odl_xml.xml.XMLReader#tryComputeTreeData()
	 */
	public TreeData tryComputeTreeData() {
		if (xmlSchema == null) {
			return null;
		}
		ODDLSchema erSchema = ERSchemaComputer.tryODDLSchemaFromXMLSchema(xmlSchema);
		var mapping = erSchema.getMapping();
		// Only an XML mapping lets tree computation continue; SQL and any other mapping kind
		// throw.
		if (mapping.isSql()) throw Err.err();
		if (mapping.isXml()) {
			var xmlMapping = mapping.asXml();
			var dummyNames = xmlMapping.getChangedAttributeNames();
			var dummyEntities = xmlMapping.getEntities();
		} else  {
			throw Err.errM(mapping);
		}
		// In-memory data takes precedence over the uri, as in loadXmlDOM.
		if (xmlDataOrNull != null) {
			return TreeDataComputer.tryTreeDataFromParser(new XmlTextReader(new MemoryStream(xmlDataOrNull)), "", xmlSchema);
		}
		return TreeDataComputer.tryTreeDataFromParser(uri, xmlSchema);
	}

	/// <summary>
	/// BlockCopy copies raw bits, so sbyte -1 becomes byte 255; the length is unchanged since both
	/// types are one byte.
	/// </summary>
	public byte[] toByte(sbyte[] sbytes) {
		var dest = new byte[sbytes.Length];
        System.Buffer.BlockCopy(sbytes, 0, dest, 0, dest.Length);
		return dest;
	}

	/* (non-Javadoc)
	 * @see genrap.odl_xml.xml.Reader#trySetData(sbyte[])
	 */
	public bool trySetData(sbyte[] xmlDataOrNull, sbyte[] xsdData) {
		if (xmlDataOrNull != null) {
			this.xmlDataOrNull = toByte(xmlDataOrNull);
		} else {
			this.xmlDataOrNull = null;
		}
		// xsdData must not be null, as it is converted unconditionally; the three steps then run
		// in order, each needing the previous result, and stop at the first failure.
		this.xsdDataOrNull = toByte(xsdData);

		if (!loadXmlDOM()) return false;
		if (!loadXsdDOM()) return false;
		if (!computeXMLSchema()) return false;
		return true;
	}

	public bool trySetData(sbyte[] xmlDataOrNull, XMLSchema xmlSchema) {
		if (xmlDataOrNull != null) {
			this.xmlDataOrNull = toByte(xmlDataOrNull);
		} else {
			this.xmlDataOrNull = null;
		}
		this.xsdDataOrNull = null;
		// The given schema is used as is and nothing is parsed now; with null data, tree
		// computation later reads from the uri set by an earlier trySetUri.
		this.xmlSchema = xmlSchema;
		return true;
	}

	/* (non-Javadoc)
	 * @see genrap.odl_xml.xml.Reader#trySetUri(java.lang.String)
	 */
	public bool trySetUri(string uri, string xsd) {
		this.uri = uri;
		this.xsd = xsd;
		// Clearing the buffers makes loaders and tree computation read from the new locations
		// instead of earlier bytes.
		this.xmlDataOrNull = null;
		this.xsdDataOrNull = null;

		if (!loadXmlDOM()) return false;
		if (!loadXsdDOM()) return false;
		if (!computeXMLSchema()) return false;

		return true;
	}
}

/*---------- helping classes ----------*/
public class TreeDataComputer {
	private String docURI;
	private XmlReader xml;
	private SaxParseState state;

	private TreeDataComputer(XmlReader xml, XMLSchema xmlSchema, String docUri) {
		this.xml = xml;
		docURI = docUri;
		state = SaxParseState.create(Stack.EMPTY, 0, TreeData.EMPTY, xmlSchema.getElems(), -1, "", "", XMLType.createString(), SaxSequenceFlag.createAddSimpleElem());
		// Parsing runs inside the constructor, so tryGetTreeData only extracts the result from the
		// final state.
		doParse();
	}

	private TreeData tryGetTreeData() {
		return SaxCmdProcessor.tryGetTree(state);
	}
	
	/*---------- public methods ----------*/

	public static TreeData tryTreeDataFromParser(String docUri, XMLSchema xmlSchema) {
		return tryTreeDataFromParser(new XmlTextReader(docUri), docUri, xmlSchema);
	}

	internal static TreeData tryTreeDataFromParser(XmlTextReader xml, String docUri, XMLSchema xmlSchema) {
		xml.XmlResolver = null;
		return new TreeDataComputer(xml, xmlSchema, docUri).tryGetTreeData();
	}

	
	/*---------- private methods ----------*/
	private void doParse() {
		// Only Element, EndElement and Text nodes change state; <a>x</a> gives start a, characters
		// "x", end a, while whitespace, comments and CDATA are skipped.
		while(xml.Read()) {
			if(xml.NodeType == XmlNodeType.Element) {
				// Captured before readStartTag, because moving onto attributes changes what
				// xml.Name returns, and endElement needs the element name.
				var eName = xml.Name;
				if (xml.IsEmptyElement) { /* <tag/> means <tag></tag>, xerces skipped characters method so we have to call it manually && for ursing we do not call endElem second time */
					characters("");
					readStartTag(eName);
					endElement(eName);
				} else {
					readStartTag(eName);
				}
			} else if(xml.NodeType == XmlNodeType.EndElement) {
				endElement(xml.Name);
			} else if(xml.NodeType == XmlNodeType.Text) {
				characters(xml.Value);
			}
		}
	}

	private void readStartTag(string name) {
		var attributes = AttributeElems.EMPTY;
		if(xml.HasAttributes) {
			while(xml.MoveToNextAttribute()) {
				attributes = attributes.add(AttributeElem.create(xml.Name, xml.Value));
			}
		}
		startElement(name, attributes);
	}

	private void startElement(string qNameOrNull, AttributeElems attributes) {
		Err.errN(qNameOrNull);
        // Interning lets repeated tag names share one string instance.
        qNameOrNull = string.Intern(qNameOrNull);
		state = SaxCmdProcessor.process(state, SaxCallBackCmd.mkStartElement(qNameOrNull, attributes));
	}

	private void endElement(string qNameOrNull) {
		Err.errN(qNameOrNull);
        qNameOrNull = string.Intern(qNameOrNull);
		state = SaxCmdProcessor.process(state, SaxCallBackCmd.mkEndElement(qNameOrNull));
	}

	public void characters(string value) {
		state = SaxCmdProcessor.process(state, SaxCallBackCmd.mkCharacters(value));
	}
}

}
