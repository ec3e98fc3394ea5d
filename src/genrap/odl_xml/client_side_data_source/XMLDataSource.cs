/*
 * Serves report queries from XML data. setServer chooses either an external reader or an XML
 * server's URI and XSD, then reads the tree data and a schema through an ODDL reader and builds a
 * query computer from them. fetchData checks the arguments against the stored schema, refreshes
 * the computer's indexes for the query, turns the computer into walker state and passes the fetch
 * to a worker. The argument-value methods hand the current computer to a helper. reloadData
 * rebuilds only the computer from the stored reader and schema, so a successful setServer must
 * come first.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;

namespace genrap.odl_xml.client_side_data_source{
    /// <summary>
    /// Implements the report generator's data source interface over XML. All public members but cancel are
    /// synchronized on the instance, so a fetch, a reload and a server change never run at the same
    /// time.
    /// </summary>
    [JavaInterfaces("1;genrap/odl/intf/ODDLDataSource;")]
    public class XMLDataSource : genrap.odl.intf.ODDLDataSource
    {
        /// <summary>
        /// Null before any server is set and after an external server is chosen; getServer then
        /// reports external XML.
        /// </summary>
        private genrap.odl.intf.types.server.XMLServer serverOrNull;
        /// <summary>
        /// Stays null until some setServer call has readable data and a schema. While it is null,
        /// fetchData returns an error and the argument helpers receive null.
        /// </summary>
        private genrap.odl_xml.engine.XmlQueryComputer computerOrNull;
        /// <summary>
        /// Kept so that reloadData can read the data again. It is stored even when tryCreate
        /// returned null, so reloadData then returns false.
        /// </summary>
        private genrap.odl_xml.metadata.ODDLReader oddlReaderOrNull;
        private genrap.odl.intf.types.erschema.ODDLSchema schemaOrNull;
        private readonly genrap.odl_xml.xml.XMLReader reader;
        private readonly genrap.odl_xml.client_side_data_source.DataFetcherWorker worker;

        public XMLDataSource(genrap.odl_xml.xml.XMLReader reader)
        {
            serverOrNull = null;
            this.reader = reader;
            computerOrNull = null;
            oddlReaderOrNull = null;
            schemaOrNull = null;
            worker = new genrap.odl_xml.client_side_data_source.DataFetcherWorker();
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.erschema.ODDLSchemaResult retrieveODDL()
        {
            // The helper decides from the stored schema, which may be null. A null result becomes
            // an error result rather than a schema.
            genrap.odl.intf.types.erschema.ODDLSchema oddlOrNull = genrap.odl_xml.client_side_data_source.ClientSideDataSourceHelper.tryRetrieveODDL(schemaOrNull);
            return  oddlOrNull == null ? genrap.odl.intf.types.erschema.ODDLSchemaResult.createError() : genrap.odl.intf.types.erschema.ODDLSchemaResult.createSchema(oddlOrNull);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.server.SetServerResult setServer(genrap.odl.intf.types.server.Server server)
        {
            // Every false from doSetServer is reported as invalid XML. This covers a rejected
            // server kind, a reader that could not be created, unreadable data and a missing
            // schema.
            return !(this.doSetServer(server))?genrap.odl.intf.types.server.SetServerResult.createError(genrap.odl.intf.types.server.SetServerError.createInvalidXml()):genrap.odl.intf.types.server.SetServerResult.createOk();
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.server.Server getServer()
        {
            genrap.odl.intf.types.server.XMLServer serverOrNull = this.serverOrNull;
            return  serverOrNull != null ? genrap.odl.intf.types.server.Server.createXml(serverOrNull) : genrap.odl.intf.types.server.Server.createExternalXml();
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.datatypes.LimitedTreeDataResult fetchData(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.query.RSQuery query, genrap.odl.intf.types.query.RSQueryArgs args, genrap.odl.intf.types.query.DataLimit limit)
        {
            // Validation runs against the stored schema, not the schema argument, and is skipped
            // when no schema has been read.
            genrap.odl.intf.types.erschema.ODDLSchema schemaOrNull = this.schemaOrNull;
            if (schemaOrNull != null)
            {
                genrap.odl.ODLFactory.createValidator().validateArgs(args, query.getParams(), query.getValueParams(), schemaOrNull);
            }
            genrap.odl_xml.engine.XmlQueryComputer computerOrNull = this.computerOrNull;
            if (computerOrNull == null)
            {
                return genrap.odl.intf.types.datatypes.LimitedTreeDataResult.createError();
            }

            // Indexes are updated for this schema and query before the walker state is taken, so
            // the fetch sees indexes matching the query.
            computerOrNull.updateIndexes(schema, query);
            genrap.odl_xml.types.TreeDataWalkerState state = genrap.odl_xml.client_side_data_source.ClientSideDataSourceHelper.convert(computerOrNull);
            // The fetch runs through the worker, which is what cancel reaches.
            return worker.fetchData(schema, query, args, limit, state);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.parameters.OddlParameterArrayOption getFirstArgValue(string @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl)
        {
            // A null computer is passed on unchanged; the helper decides the result in that case.
            return genrap.odl_xml.client_side_data_source.ClientSideDataSourceHelper.getFirstArgValue(@ref, oddl, computerOrNull);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.parameters.OddlParameterArrayOption getPreviousArgValue(genrap.odl.intf.types.parameters.OddlParameterArray currVal, string @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl)
        {
            return genrap.odl_xml.client_side_data_source.ClientSideDataSourceHelper.getPreviousArgValue(currVal, @ref, oddl, computerOrNull);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.parameters.OddlParameterArrayOption getNextArgValue(genrap.odl.intf.types.parameters.OddlParameterArray currVal, string @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl)
        {
            return genrap.odl_xml.client_side_data_source.ClientSideDataSourceHelper.getNextArgValue(currVal, @ref, oddl, computerOrNull);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.parameters.OddlParameterArrayOption getLastArgValue(string @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl)
        {
            return genrap.odl_xml.client_side_data_source.ClientSideDataSourceHelper.getLastArgValue(@ref, oddl, computerOrNull);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.erschema.SPResultDefResult retrieveProcRetType(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.query.UserProcCall proc)
        {
            // Always returns an error, since this source does not resolve stored procedure result
            // types.
            return genrap.odl.intf.types.erschema.SPResultDefResult.createError();
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.types.misc.QueryMetaRes retrieveQueryMetadata(string query, bool executeOnly)
        {
            // Always returns a connection error for any query text.
            return genrap.odl.intf.types.misc.QueryMetaRes.createConnError();
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool reloadData()
        {
            // Both the schema and the reader must exist, which only happens after setServer got
            // far enough to read a schema.
            genrap.odl.intf.types.erschema.ODDLSchema oddl = this.schemaOrNull;
            genrap.odl_xml.metadata.ODDLReader reader = this.oddlReaderOrNull;
            if (oddl == null || reader == null)
            {
                return false;
            }
            genrap.odl.intf.types.datatypes.TreeData dataOrNull = reader.tryReadData();
            if (dataOrNull == null)
            {
                return false;
            }
            // The computer is replaced even when creation fails, so a failed reload leaves it null
            // and later fetches return an error.
            this.computerOrNull = genrap.odl_xml.engine.XmlQueryComputer.tryCreateXmlQueryComputer(dataOrNull, oddl.getEr(), oddl.getMapping());
            return this.computerOrNull != null;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void close()
        {
        }
        
        /// <summary>
        /// Deliberately not synchronized. This lets it reach the worker while a synchronized
        /// fetchData still holds the instance lock.
        /// </summary>
        public virtual void cancel()
        {
            worker.cancel();
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual genrap.odl.intf.QueryUtils getQueryUtils()
        {
            // A new empty utility object is built on each call.
            return new genrap.odl.intf.EmptyQueryUtils();
        }

        private bool doSetServer(genrap.odl.intf.types.server.Server server)
        {
            // These server kinds are refused with an info message and a false result. External XML
            // and XML are handled below, and any other kind throws at the end.
            if (server.isServer()|| server.isDb2() || server.isOracle() || server.isExternalOracle()||server.isExternalResultSets()||server.isNone()||server.isMulti()||server.isNamed()||server.isLotus())
            {
                ocean.common.Err.info("XMLServer required");
                return false;
            }
            if (server.isExternalXml())
            {
                return trySetExternal();
            }
            if (server.isXml())
            {
                // The server is recorded before anything is read. If the reader or data is missing
                // and the method returns early, getServer reports this server while the schema and
                // computer keep their earlier values.
                this.serverOrNull = server.asXml();
                genrap.odl.intf.types.server.XMLServer serverOrNull = server.asXml();
                genrap.odl_xml.metadata.ODDLReader reader = genrap.odl_xml.metadata.ODDLReader.tryCreate(serverOrNull.getUri(), serverOrNull.getXsd(), this.reader);
                // Stored even when null, which makes a later reloadData fail.
                this.oddlReaderOrNull = reader;
                if (reader == null)
                {
                    return false;
                }
                genrap.odl.intf.types.datatypes.TreeData dataOrNull = reader.tryReadData();
                if (dataOrNull == null)
                {
                    return false;
                }
                // The schema is read after the data. A null schema is stored as null, and the
                // computer is cleared.
                genrap.odl.intf.types.erschema.ODDLSchema schemaOrNull = reader.tryRetriveODDLSchema();
                this.schemaOrNull = schemaOrNull;
                this.computerOrNull = null;
                if (schemaOrNull != null)
                {
                    this.computerOrNull = genrap.odl_xml.engine.XmlQueryComputer.tryCreateXmlQueryComputer(dataOrNull, schemaOrNull.getEr(), schemaOrNull.getMapping());
                }
                return this.computerOrNull != null;
            }
            // Reached only for a server kind that none of the checks above matched.
            throw ocean.common.Err.errM(server);
        }

        private bool trySetExternal()
        {
            // Clears the server so getServer reports external XML.
            this.serverOrNull = null;
            genrap.odl_xml.metadata.ODDLReader reader = genrap.odl_xml.metadata.ODDLReader.createExternal(this.reader);
            this.oddlReaderOrNull = reader;
            // The data comes straight from the XML reader, not from the ODDL reader. When there is
            // none, the method still succeeds and leaves the schema and computer from before.
            genrap.odl.intf.types.datatypes.TreeData dataOrNull = this.reader.tryComputeTreeData();
            if (dataOrNull == null)
            {
                return true;
            }

            // Unlike the XML server path, the schema is stored here only when tree data was
            // present.
            this.schemaOrNull = reader.tryRetriveODDLSchema();
            this.computerOrNull = null;
            genrap.odl.intf.types.erschema.ODDLSchema schemaOrNull = this.schemaOrNull;
            if (schemaOrNull != null)
            {
                this.computerOrNull = genrap.odl_xml.engine.XmlQueryComputer.tryCreateXmlQueryComputer(dataOrNull, schemaOrNull.getEr(), schemaOrNull.getMapping());
            }
            return this.computerOrNull != null;
        }
    }
}
