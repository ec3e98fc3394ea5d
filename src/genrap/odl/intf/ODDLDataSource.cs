/*
 * Declares a data source that supplies an ODDL schema and holds a Server, set through setServer
 * and read back through getServer. It runs an RSQuery with arguments under a DataLimit and steps
 * through argument values for an entity. Most calls return a result or option wrapper rather than
 * a bare value.
 */
namespace genrap.odl.intf {
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.misc;
    using genrap.odl.intf.types.parameters;
    using genrap.odl.intf.types.query;
    using genrap.odl.intf.types.server;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Class that is implemented to allow fetching a tree data for some query.
    /// </summary>
    [JavaInterface]
    public interface ODDLDataSource {
        ODDLSchemaResult retrieveODDL();

        SetServerResult setServer(Server server);

        Server getServer();

        LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit);

        /// <summary>
        /// getFirstArgValue and getLastArgValue take only the entity and the schema, while the
        /// previous and next variants also take the current value to step from.
        /// </summary>
        OddlParameterArrayOption getFirstArgValue(string entity, ODDLSchema oddl);

        OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl);

        OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl);

        OddlParameterArrayOption getLastArgValue(string entity, ODDLSchema oddl);

        SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc);

        QueryMetaRes retrieveQueryMetadata(string query, bool executeOnly);

        QueryUtils getQueryUtils();

        bool reloadData();

        /// <summary>
        /// close and cancel return void, so callers get no status back from either.
        /// </summary>
        void close();

        void cancel();
    }
}
