/*
 * Lets an XML reader, a result-set reader or a Lotus driver be used anywhere an ODDLDataSource is
 * expected, by wrapping it in its matching data-source class and returning each backing call's
 * result as it is.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.parameters;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using genrap.odl_xml.client_side_data_source;
using genrap.odl_xml.lotus;
using genrap.odl_xml.lotus.intf;
using genrap.odl_xml.resultSets.intf;
using genrap.odl_xml.xml;

namespace genrap.odl_xml
{
    /// <summary>
    /// Data source that forwards every call unchanged to one backing source, chosen by which
    /// constructor is used: XML reader, result-set reader or Lotus driver. The backing source is
    /// fixed once constructed and owned by this wrapper.
    /// </summary>
    public class ClientSideDataSource : genrap.odl.intf.ODDLDataSource
    {
        /// <summary>
        /// Only the constructors assign this field, so each instance keeps the one source its
        /// constructor chose for all later calls.
        /// </summary>
        private genrap.odl.intf.ODDLDataSource source;

        /// <summary>
        /// The reader goes straight into XMLDataSource, and this class keeps no reference of its
        /// own to it.
        /// </summary>
        public ClientSideDataSource(XMLReader xmlReader)
        {
            source = new genrap.odl_xml.client_side_data_source.XMLDataSource(xmlReader);
        }

        public ClientSideDataSource(ResultSetsReader rsReader)
        {
            source = new genrap.odl_xml.client_side_data_source.ResultSetsDataSource(rsReader);
        }

        public ClientSideDataSource(LotusDriverIntf lotusDriver)
        {
            source = new genrap.odl_xml.lotus.LotusDataSource(lotusDriver);
        }

        public virtual ODDLSchemaResult retrieveODDL()
        {
            return source.retrieveODDL();
        }

        public virtual SetServerResult setServer(Server server)
        {
            return source.setServer(server);
        }

        public virtual Server getServer()
        {
            return source.getServer();
        }

        /// <summary>
        /// All four arguments pass through in order, so applying the DataLimit is left to the
        /// backing source.
        /// </summary>
        public virtual LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit)
        {
            return source.fetchData(schema, query, args, limit);
        }

        /// <summary>
        /// The four argument-navigation methods pass the entity name and ODDL schema through; only
        /// previous and next also pass the current value, which the backing source steps from.
        /// </summary>
        public virtual OddlParameterArrayOption getFirstArgValue(string entity, ODDLSchema oddl)
        {
            return source.getFirstArgValue(entity, oddl);
        }

        public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl)
        {
            return source.getPreviousArgValue(currVal, entity, oddl);
        }

        public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl)
        {
            return source.getNextArgValue(currVal, entity, oddl);
        }

        public virtual OddlParameterArrayOption getLastArgValue(string entity, ODDLSchema oddl)
        {
            return source.getLastArgValue(entity, oddl);
        }

        public virtual SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc)
        {
            return source.retrieveProcRetType(schema, proc);
        }

        /// <summary>
        /// The query text and the executeOnly flag go through untouched, so this class never parses
        /// or runs the query itself.
        /// </summary>
        public virtual QueryMetaRes retrieveQueryMetadata(string query, bool executeOnly)
        {
            return source.retrieveQueryMetadata(query, executeOnly);
        }

        public virtual bool reloadData()
        {
            return source.reloadData();
        }

        /// <summary>
        /// Close and cancel are only forwarded; whatever they do is up to the backing source.
        /// </summary>
        public virtual void close()
        {
            source.close();
        }

        public virtual void cancel()
        {
            source.cancel();
        }

        /// <summary>
        /// The caller gets the backing source's own QueryUtils, not one built by this class.
        /// </summary>
        public virtual genrap.odl.intf.QueryUtils getQueryUtils()
        {
            return source.getQueryUtils();
        }
    }
}
