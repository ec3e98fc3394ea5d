/*
 * Wraps an XMLReader to supply an ODDL schema and tree data from an XML source. tryCreate binds
 * the reader to a URI and an XSD and returns null when loading fails, while createExternal takes
 * the reader as it is, without loading. The XML schema is fetched from the reader on first use and
 * cached for later schema requests.
 */
using System;
using genrap.odl_xml.xml;
using ocean.common;

namespace genrap.odl_xml.metadata
{
    public class ODDLReader
    {
        private readonly string uriOrNull;
        private readonly string xsdOrNull;
        private XMLReader reader;
        private genrap.odl.intf.types.erschema.XMLSchema schemaOrNull;
        
        private ODDLReader(string uriOrNull, string xsdOrNull, XMLReader reader)
        {
            this.uriOrNull = uriOrNull;
            this.reader = reader;
            this.xsdOrNull = xsdOrNull;
            this.schemaOrNull = null;
        }

        private bool loadXml()
        {
            String uri = uriOrNull;
            String xsd = xsdOrNull;
            Err.errN(uri);
            Err.errN(xsd);

            // The reader's trySetUri result decides whether tryCreate returns the instance or
            // null.
            return reader.trySetUri(uri, xsd);
        }

        public static ODDLReader tryCreate(String uri, String xsd, XMLReader reader)
        {
            ODDLReader oddl = new ODDLReader(uri, xsd, reader);
            return oddl.loadXml() ? oddl : null;
        }

        public static ODDLReader createExternal(XMLReader reader)
        {
            return new ODDLReader(null, null, reader);
        }

        public virtual genrap.odl.intf.types.erschema.ODDLSchema tryRetriveODDLSchema()
        {
            if (reader == null)
            {
                return null;
            }

            genrap.odl.intf.types.erschema.XMLSchema xsd = schemaOrNull;
            if (xsd == null)
            {
                xsd = reader.tryGetXMLSchema();

                // A null schema is stored as null, so a failed fetch is retried on the next call
                // instead of being remembered.
                schemaOrNull = xsd;
            }
            if (xsd == null) return null;
            return ERSchemaComputer.tryODDLSchemaFromXMLSchema(xsd);
        }

        public virtual genrap.odl.intf.types.datatypes.TreeData tryReadData()
        {
            if (reader == null)
            {
                return null;
            }

            return reader.tryComputeTreeData();
        }
    }
}
