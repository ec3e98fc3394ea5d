/*
 * Wraps one LotusApiIntf object as a query driver bound to a current LotusServer, whose database
 * file and server name go into every fetch. A query's EntityCols are turned into a TableDesc
 * request, and the API returns RowData arrays. These come back as LotusRowset, LotusRow and
 * LotusColumn values, with values paired to the requested attribute names by position. The server
 * field and query execution share the sync monitor, so setServer cannot swap the target during a
 * fetch. The static factories return EmptyLotusDriver when no API is given.
 */
using System;
using java.lang;
using genrap.odl_xml.lotus.intf;
using genrap.ui.host.dotnet.lotusapi;

using ocean.common;
using genrap.log.intf;
using genrap.odl.intf.types.server;
using genrap.odl_xml.lotus.intf.types;
using genrap.odl.intf.types.erschema;

namespace genrap.ui.host.dotnet.sqldriver {
public class LotusDriver : LotusDriverIntf {

	/// <summary>
	/// Number of attempts tryExecuteQuery makes before giving up with null.
	/// </summary>
	static readonly int TRIALS_NUM = 1;
	static readonly LotusServer DEFAULT_SERVER = LotusServer.create("", "");

	/// <summary>
	/// Current target, replaced only by setServer after the API accepts its file and server name.
	/// </summary>
	private LotusServer server;
	private LotusApiIntf stableConn;

	private readonly GenrapLog genrapLog;

	/* --------------- interface members --------------- */

	public static LotusDriverIntf tryCreate(LotusApiIntf api) {
		if (api == null) {
			return new EmptyLotusDriver();
		}
		return tryCreate(DEFAULT_SERVER, api);
	}

	public static LotusDriverIntf create(LotusServer server, LotusApiIntf api) {
		return new LotusDriver(server, api);
	}

	public static LotusDriverIntf tryCreate(LotusServer server, LotusApiIntf api) {
		return new LotusDriver(server, api);
	}

	/// <summary>
	/// Guards server and serializes queries through stableConn; getLotusServer re-enters it from
	/// inside tryDoExecuteQuery, which .NET monitors allow on the same thread.
	/// </summary>
	private readonly Monitor sync = new Monitor();

	private LotusDriver(LotusServer server, LotusApiIntf api) {
		this.server = server;
		genrapLog = genrap.log.fact.GenrapLogFact.getInstance();

    	stableConn = api;
	}

	/* (non-Javadoc)
	 * @see genrap.odl_xml.lotus.intf.LotusDriverIntf#setServer(genrap.odl.intf.types.server.Server)
	 */
	public SetServerResult setServer(Server server) {
		// Non-Lotus kinds yield null and are reported as an invalid Lotus server without touching
		// the connection.
		var lotusServer = tryGetLotusServer(server);
		if (lotusServer == null) { 
			return SetServerResult.createError(SetServerError.createInvalidLotus());
		}
		lock(sync) {
			// Validation and assignment share one lock, so no query runs between the check and the
			// store.
			if (!stableConn.isValidConnection(lotusServer.getDbFileName(), lotusServer.getServerName())) {
				return SetServerResult.createError(SetServerError.createInvalidLotus());
			}
			this.server = lotusServer;
			return SetServerResult.createOk();
		}
	}

	public LotusServer getLotusServer() {
		lock(sync) {
			return server;
		}
	}

	public Server getServer() {
		return Server.createLotus(getLotusServer());
	}

	/// <summary>
	/// Lotus servers are unwrapped, the six listed other kinds give null, and any unlisted kind
	/// throws through Err.errM.
	/// </summary>
	private static LotusServer tryGetLotusServer(Server server) {
		if (server.isLotus()) {
			return server.asLotus();
		} else if (server.isXml() || server.isOracle() || server.isMulti() || server.isExternalOracle() || server.isExternalXml() || server.isExternalResultSets()) {
			return null;
		} else {
			throw Err.errM(server);
		}
	}

	private void logQuery(string s) {
		genrapLog.log(genrap.log.types.InfoMsgType.createQuery(), s);
	}

	public void closeConnection() {
	}

	/* (non-Javadoc)
	 * @see genrap.odl_xml.lotus.LotusDriverIntf#tryCreateMetadataRetriever()
	 */
	public LotusMetadataIntf tryCreateMetadataRetriever() {
		var tables = stableConn.tryReadMetadata(server.getDbFileName(), server.getServerName());
		if (tables == null) return null;
		return new LotusMetadata(tables);
	}
	    
	/* (non-Javadoc)
	 * @see genrap.odl_xml.lotus.Driver#tryExecuteQuery(genrap.odl_xml.lotus.intf.types.LotusQuery)
	 */
	public LotusRowset tryExecuteQuery(LotusQuery query) {
		// Returns the first non-null rowset; an exception or a null fetch counts as a failed
		// trial.
		for (int i = 0; i < TRIALS_NUM; ++i) {
			LotusRowset result = tryDoExecuteQuery(query);
			if (result != null) {
				return result;
			}
		}
		return null;
	}

	private LotusRowset tryDoExecuteQuery(LotusQuery query) {
		lock(sync) {
			try {
				return tryExecQuery(stableConn, query);
			} catch (System.Exception e) {
				Err.info(e);
				return null;
			}
		}
	}

	private LotusRowset tryExecQuery(LotusApiIntf conn, LotusQuery query) {
		logQuery("Lotus Native Driver: \n" + query);
		var maxRows = query.tryGetLimit();
		// -1 is passed when the query has no limit; a limit of 50 is passed as 50.
		var size = -1;
		if(maxRows != null) {
			size = maxRows.intValue();
		}
		
		var rowsData = conn.tryFetchData(getLotusServer().getDbFileName(), getLotusServer().getServerName(), convert(query.getViewCols()), query.getViewCols().getIdWanted(), size);
		if (rowsData == null) return null;
		return convert(rowsData, query.getViewCols());
	}
	
	private LotusRowset convert(RowData[] rows, EntityCols meta) {
		var result = LotusRowset.EMPTY;
		for(var ii = 0; ii < rows.Length; ++ii) {
			result = result.add(convert(rows[ii], meta));
		}
		return result;
	}
	
	private LotusRow convert(RowData row, EntityCols meta) {
		var lotusColumns = LotusColumns.EMPTY;
		var columns = meta.getAttrs();
		// Values and attributes match by index, so the API must return one value per requested
		// column; with attributes a, b, c, values[1] becomes column b.
		Err.ensure(row.values.Length == columns.size());
		for(int ii = 0; ii < row.values.Length; ++ii) {
            var data = row.values[ii].valueOrNull;
            if (data != null) {
            	// Interning makes repeated cell texts share one string instance across all rows.
            	data = string.Intern(data);
            }
			var lotusColumn = LotusColumn.create(columns.get(ii), data);
			lotusColumns = lotusColumns.add(lotusColumn);
		}
		Err.ensure(!meta.getIdWanted() || row.idOrNull != null);
		return LotusRow.create(lotusColumns, row.idOrNull);
	}
	
	private TableDesc convert(EntityCols meta) {
		var result = new TableDesc();
		result.viewName = meta.getViewName();
		var columns = meta.getAttrs();
		result.columns = new ColumnDesc[columns.size()];
		for(int ii = 0; ii < columns.size(); ++ii) {
			var column = new ColumnDesc();
			column.columnName = columns.get(ii);
			result.columns[ii] = column;
		} 
		return result;
	}

	/* ------------------- logging stuff -------------- */

	System.Exception err(System.Exception e) {
		throw e;
	}

	static void warn(string msg) {
		System.Console.Out.WriteLine(msg);			
	}

	static void info(System.Exception e) {
		Err.info(e);
	}
	
	/// <summary>
	/// Used when tryCreate gets no API: it reports no server, rejects every setServer as an invalid
	/// Lotus library, and returns null for metadata and queries.
	/// </summary>
	private class EmptyLotusDriver : LotusDriverIntf {
		
		public EmptyLotusDriver() {
		}

		public Server getServer() {
			return Server.createNone();
		}

		public void closeConnection() {
		}

		public SetServerResult setServer(Server server) {
			return SetServerResult.createError(SetServerError.createInvalidLotusLibrary());
		}

		public LotusMetadataIntf tryCreateMetadataRetriever() {
			return null;
		}

		public LotusRowset tryExecuteQuery(LotusQuery query) {
			return null;
		}
	}
}
}
