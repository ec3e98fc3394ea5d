/*
 * Provides a data source with no backend, where each ODDLDataSource member returns a fixed outcome
 * without doing any work. Schema retrieval, data fetching and procedure result lookup report
 * errors, and query metadata reports a connection error. The four parameter navigation calls
 * report not found. Setting a server reports success but keeps nothing, so getServer always yields
 * a none server.
 */
using com.ms.vjsharp;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.parameters;
using genrap.odl.intf.types.misc;


namespace genrap.odl.intf
{
    /// <summary>
    /// Members are virtual, so a subclass can override selected calls and keep the empty answers
    /// for the rest.
    /// </summary>
    public class EmptyDataSource:ODDLDataSource
    {
        #region ODDLDataSource Members

        public virtual ODDLSchemaResult retrieveODDL()
        {
            return ODDLSchemaResult.createError();
        }

        public virtual SetServerResult setServer(Server server)
        {
            return SetServerResult.createOk();
        }
        public virtual Server getServer()
        {
            return Server.createNone();
        }
        public virtual LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit)
        {
            return LimitedTreeDataResult.createError();
        }
        public virtual OddlParameterArrayOption getFirstArgValue(string entity, ODDLSchema oddl)
        {
            return OddlParameterArrayOption.createNotFound();
        }
        public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl)
        {
            return OddlParameterArrayOption.createNotFound();
        }
        public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl)
        {
            return OddlParameterArrayOption.createNotFound();
        }
        public virtual OddlParameterArrayOption getLastArgValue(string entity, ODDLSchema oddl)
        {
            return OddlParameterArrayOption.createNotFound();
        }
        public virtual SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc)
        {
            return SPResultDefResult.createError();
        }
        public virtual QueryMetaRes retrieveQueryMetadata(string query, bool executeOnly)
        {
            return QueryMetaRes.createConnError();
        }
        /// <summary>
        /// Reports success although nothing is reloaded.
        /// </summary>
        public virtual bool reloadData()
        {
            return true;
        }

        public virtual void close()
        {
        }

        public virtual void cancel()
        {
        }
        /// <summary>
        /// Creates a new EmptyQueryUtils on every call, so the query helpers are as inert as this
        /// source.
        /// </summary>
        public virtual QueryUtils getQueryUtils()
        {
            return new EmptyQueryUtils();
        }
        #endregion
    }
}
