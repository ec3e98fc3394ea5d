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
        private genrap.odl.intf.ODDLDataSource source;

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
            ODDLSchemaResult result = source.retrieveODDL();
            return result;
        }

        public virtual SetServerResult setServer(Server server)
        {
            SetServerResult result = source.setServer(server);
            return result;
        }

        public virtual Server getServer()
        {
            Server result = source.getServer();
            return result;
        }

        public virtual LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit)
        {
            LimitedTreeDataResult result = source.fetchData(schema, query, args, limit);
            return result;
        }

        public virtual OddlParameterArrayOption getFirstArgValue(string entity, ODDLSchema oddl)
        {
            OddlParameterArrayOption result = source.getFirstArgValue(entity, oddl);
            return result;
        }

        public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl)
        {
            OddlParameterArrayOption result = source.getPreviousArgValue(currVal, entity, oddl);
            return result;
        }

        public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl)
        {
            OddlParameterArrayOption result = source.getNextArgValue(currVal, entity, oddl);
            return result;
        }

        public virtual OddlParameterArrayOption getLastArgValue(string entity, ODDLSchema oddl)
        {
            OddlParameterArrayOption result = source.getLastArgValue(entity, oddl);
            return result;
        }

        public virtual SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc)
        {
            SPResultDefResult result = source.retrieveProcRetType(schema, proc);
            return result;
        }

        public virtual QueryMetaRes retrieveQueryMetadata(string query, bool executeOnly)
        {
            QueryMetaRes result = source.retrieveQueryMetadata(query, executeOnly);
            return result;
        }

        public virtual bool reloadData()
        {
            bool result = source.reloadData();
            return result;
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

        public virtual genrap.odl.intf.QueryUtils getQueryUtils()
        {
            genrap.odl.intf.QueryUtils result = source.getQueryUtils();
            return result;
        }
    }
}
