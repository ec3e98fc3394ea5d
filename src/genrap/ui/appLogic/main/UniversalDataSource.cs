/*
 * Routes each data-source call to one inner source, which is swapped to match the kind of server
 * selected. The static factories build an instance around a SQL Server, client-side XML or empty
 * inner source and wrap it in SafeDataSource before returning it. setServer closes the current
 * inner source, builds a new one from the driver or reader that fits the server kind, and forwards
 * the server to it. A failed switch sets a flag that makes the guarded query methods return their
 * error results without reaching the inner source. One monitor serializes the switch and the
 * forwarded calls, while cancel and getQueryUtils read the current source without it.
 */
namespace genrap.ui.appLogic.main {
	using com.ms.vjsharp.cor;
	using genrap.odl;
	using genrap.odl.intf;
	using genrap.odl.intf.types.datatypes;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.misc;
	using genrap.odl.intf.types.parameters;
	using genrap.odl.intf.types.query;
	using genrap.odl.intf.types.server;
	using genrap.odl_sql;
	using genrap.odl_sql.sql.connection;
	using genrap.odl_sql.sql.types;
	using genrap.odl_xml;
	using genrap.odl_xml.lotus;
	using genrap.odl_xml.lotus.intf;
	using genrap.odl_xml.resultSets.intf;
	using genrap.odl_xml.xml;
	using ocean.common;
	using DataLimit = genrap.odl.intf.types.query.DataLimit;

	[JavaInterfaces("1;genrap/odl/intf/ODDLDataSource;")]
	public class UniversalDataSource : ODDLDataSource {
		/// <summary>
		/// The inner source that calls are forwarded to; it is replaced only inside setServer,
		/// under the lock.
		/// </summary>
		private ODDLDataSource currentDataSource;
		/// <summary>
		/// These drivers are kept so setServer can build a fresh SQLDataSource: driver for
		/// isServer, db2Driver for Db2, oracleDriver for JDBC thin Oracle, oracleClientDriver for
		/// Oracle client, and odbcDriver for isMulti.
		/// </summary>
		private readonly SQLDriver driver;
		private readonly SQLDriver db2Driver;
		private readonly SQLDriver oracleDriver;
		private readonly SQLDriver oracleClientDriver;
		private readonly SQLDriver odbcDriver;
		private readonly LotusDriverIntf lotusDriver;
		private readonly XMLReader reader;
		private readonly Monitor @lock;
		/// <summary>
		/// May be null; in that case an external result sets server is rejected as invalid.
		/// </summary>
		private readonly ResultSetsReader rsOrNull;
		/// <summary>
		/// Set after a rejected switch or an inner setServer error, and cleared by the next
		/// setServer that ends OK or cancelled; guarded methods return their error result while it
		/// is set.
		/// </summary>
		private bool serverError;
		
		public static ODDLDataSource createSqlDataSource(SQLDriver driver, XMLReader reader, SQLDriver oracleDriver, 
				SQLDriver oraClientDriver, SQLDriver db2Driver, LotusDriverIntf lotusDriver, SQLDriver odbcDriver, 
				ResultSetsReader rsOrNull) {
			// The constructor takes db2Driver before reader, unlike the factory parameters, so the
			// arguments are reordered here.
			ODDLDataSource result = doCreate(new UniversalDataSource(new SQLDataSource(driver, SqlFormatType.createMssql()), 
				driver, db2Driver, reader, oracleDriver, oraClientDriver, odbcDriver, lotusDriver, rsOrNull));
			return result;
		}

		/// <summary>
		/// Every factory passes the new instance through here, so callers receive the
		/// SafeDataSource wrapper rather than the UniversalDataSource itself.
		/// </summary>
		private static ODDLDataSource doCreate(ODDLDataSource source) {
			return new SafeDataSource(source);
		}

		public static ODDLDataSource createXmlDataSource(SQLDriver driver, XMLReader reader, SQLDriver oracleDriver, 
				SQLDriver oraClientDriver, SQLDriver db2Driver, LotusDriverIntf lotusDriver, SQLDriver odbcDriver, 
				ResultSetsReader rsOrNull) {
			ODDLDataSource result = doCreate(new UniversalDataSource(new ClientSideDataSource(reader), driver, 
				db2Driver, reader, oracleDriver, oraClientDriver, odbcDriver, lotusDriver, rsOrNull));
			return result;
		}

		public static ODDLDataSource createEmptyDataSource(SQLDriver driver, XMLReader reader, SQLDriver oracleDriver, 
				SQLDriver oraClientDriver, SQLDriver db2Driver, LotusDriverIntf lotusDriver, SQLDriver odbcDriver, 
				ResultSetsReader rsOrNull) {
			ODDLDataSource result = doCreate(new UniversalDataSource(new EmptyDataSource(), driver, 
				db2Driver, reader, oracleDriver, oraClientDriver, odbcDriver, lotusDriver, rsOrNull));
			return result;
		}

		public static ODDLDataSource createDefaultDataSource(SQLDriver driver, XMLReader reader, SQLDriver oracleDriver, 
				SQLDriver oraClientDriver, SQLDriver db2Driver, LotusDriverIntf lotusDriver, SQLDriver odbcDriver, 
				ResultSetsReader rsOrNull) {
			// Starts with no server: the empty inner source serves until setServer picks one.
			ODDLDataSource result = createEmptyDataSource(driver, reader, oracleDriver, oraClientDriver, 
				db2Driver, lotusDriver, odbcDriver, rsOrNull);
			return result;
		}
		
		private UniversalDataSource(ODDLDataSource dataSource, SQLDriver driver, SQLDriver db2Driver, XMLReader reader, 
				SQLDriver oracleDriver, SQLDriver oraClientDriver, SQLDriver odbcDriver, LotusDriverIntf lotusDriver, 
				ResultSetsReader rsOrNull) {
			// The single monitor shared by every locked method below.
			@lock = new Monitor();
			this.currentDataSource = dataSource;
			this.driver = driver;
			this.reader = reader;
			this.oracleDriver = oracleDriver;
			this.oracleClientDriver = oraClientDriver;
			this.db2Driver = db2Driver;
			this.odbcDriver = odbcDriver;
			this.rsOrNull = rsOrNull;
			this.lotusDriver = lotusDriver;
		}
		
		public virtual ODDLSchemaResult retrieveODDL() {
			ODDLSchemaResult result;
			lock (@lock) {
				// While a switch has failed, returns an error result without calling the inner
				// source.
				if (serverError) {
					return ODDLSchemaResult.createError();
				}
				result = currentDataSource.retrieveODDL();
				return result;
			}
		}

		public virtual SetServerResult setServer(Server server) {
			lock (@lock) {
				// A named server keeps the current inner source and is only forwarded to it;
				// nothing is closed and serverError is left unchanged.
				if (isNamed(server)) {
					return currentDataSource.setServer(server);
				}
				// The old source is closed before the new one is chosen; on the early error
				// returns below, the closed source stays current, and the serverError set there
				// keeps guarded calls away from it.
				currentDataSource.close();
				if (server.isServer()) {
					currentDataSource = new SQLDataSource(driver, SqlFormatType.createMssql());
				}
				else {
					if (server.isDb2()) {
						currentDataSource = new SQLDataSource(db2Driver, SqlFormatType.createDb2());
					}
					else {
						if (server.isLotus()) {
							currentDataSource = new LotusDataSource(lotusDriver);
						}
						else {
							if (server.isXml()) {
								currentDataSource = new ClientSideDataSource(reader);
							}
							else {
								if (server.isOracle()) {
									OracleServer oraServer = server.asOracle();
									OracleServerDescriptor descriptor = oraServer.getDescriptor();
									// A JDBC thin descriptor uses oracleDriver with
									// createOracle(true), a client descriptor uses
									// oracleClientDriver with false, and any other descriptor
									// throws after the close above.
									if (descriptor.isJdbcThin()) {
										currentDataSource = new SQLDataSource(oracleDriver, SqlFormatType.createOracle(true));
									}
									else {
										if (descriptor.isOracleClient()) {
											currentDataSource = new SQLDataSource(oracleClientDriver, SqlFormatType.createOracle(false));
										}
										else {
											throw Err.errM(descriptor);
										}
									}
								}
								else {
									// These kinds get no inner source here; they are answered with
									// an invalid-server error and the flag is set.
									if (server.isExternalOracle() || server.isExternalXml() || server.isNamed()) {
										serverError = true;
										return SetServerResult.createError(SetServerError.createInvalidServer());
									}
									else {
										if (server.isExternalResultSets()) {
											// rsOrNull comes from the factory; when it is null,
											// this kind is invalid just like the kinds above.
											ResultSetsReader rsReader = rsOrNull;
											if (rsReader == null) {
												serverError = true;
												return SetServerResult.createError(SetServerError.createInvalidServer());
											}
											currentDataSource = new ClientSideDataSource(rsReader);
										}
										else {
											if (server.isNone()) {
												currentDataSource = new EmptyDataSource();
											}
											else {
												if (server.isMulti()) {
													currentDataSource = new SQLDataSource(odbcDriver, SqlFormatType.createOdbc());
												}
												else {
													throw Err.errM(server);
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// The new source's own setServer decides the outcome. For example, if a Db2
				// server's inner setServer returns an error, serverError becomes true, so
				// fetchData then returns LimitedTreeDataResult.createError().
				SetServerResult result = currentDataSource.setServer(server);
				this.serverError = isError(result);
				return result;
			}
		}

		/// <summary>
		/// Returns false for every kind that setServer replaces and true only for a named server; a
		/// server matching none of these checks throws what Err.errM returns.
		/// </summary>
		private bool isNamed(Server server) {
			bool result;
			if (server.isServer() || server.isOracle() || server.isDb2() || server.isXml() || server.isExternalOracle() || 
					server.isExternalXml() || server.isExternalResultSets() || server.isNone() || server.isMulti() || 
					server.isLotus()) {
				result = false;
			}
			else {
				if (server.isNamed()) {
					result = true;
				}
				else {
					throw Err.errM(server);
				}
			}
			return result;
		}

		public virtual Server getServer() {
			lock (@lock) {
				return currentDataSource.getServer();
			}
		}

		/// <summary>
		/// Same pattern as the parameter, procedure and metadata methods below: take the lock,
		/// check serverError, then forward.
		/// </summary>
		public virtual LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, 
				DataLimit limit) {
			lock (@lock) {
				if (serverError) {
					return LimitedTreeDataResult.createError();
				}
				return currentDataSource.fetchData(schema, query, args, limit);
			}
		}

		public virtual OddlParameterArrayOption getFirstArgValue(string @ref, ODDLSchema oddl) {
			lock (@lock) {
				if (serverError) {
					return OddlParameterArrayOption.createError();
				}
				return currentDataSource.getFirstArgValue(@ref, oddl);
			}
		}

		public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string @ref, 
				ODDLSchema oddl) {
			lock (@lock) {
				if (serverError) {
					return OddlParameterArrayOption.createError();
				}
				return currentDataSource.getPreviousArgValue(currVal, @ref, oddl);
			}
		}

		public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string @ref, 
				ODDLSchema oddl) {
			lock (@lock) {
				if (serverError) {
					return OddlParameterArrayOption.createError();
				}
				return currentDataSource.getNextArgValue(currVal, @ref, oddl);
			}
		}

		public virtual OddlParameterArrayOption getLastArgValue(string @ref, ODDLSchema oddl) {
			lock (@lock) {
				if (serverError) {
					return OddlParameterArrayOption.createError();
				}
				return currentDataSource.getLastArgValue(@ref, oddl);
			}
		}

		public virtual SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc) {
			lock (@lock) {
				if (serverError) {
					return SPResultDefResult.createError();
				}
				return currentDataSource.retrieveProcRetType(schema, proc);
			}
		}

		public virtual QueryMetaRes retrieveQueryMetadata(string query, bool executeOnly) {
			lock (@lock) {
				if (serverError) {
					// The guard here uses the connection-error variant of the result.
					return QueryMetaRes.createConnError();
				}
				return currentDataSource.retrieveQueryMetadata(query, executeOnly);
			}
		}

		public virtual bool reloadData() {
			lock (@lock) {
				if (serverError) {
					return false;
				}
				return currentDataSource.reloadData();
			}
		}

		/// <summary>
		/// Not guarded by serverError, so the current inner source is closed even after a failed
		/// switch.
		/// </summary>
		public virtual void close() {
			lock (@lock) {
				currentDataSource.close();
			}
		}

		public virtual void cancel() {
			// Reads serverError and currentDataSource without the lock, so cancel does not wait
			// behind a call that holds the monitor, such as a running fetchData.
			if (serverError) {
				return;
			}
			// Copied to a local so the same reference is used for the call even if setServer
			// replaces the field meanwhile.
			ODDLDataSource ds = this.currentDataSource;
			ds.cancel();
		}

		/// <summary>
		/// Also unlocked and not checked against serverError.
		/// </summary>
		public virtual QueryUtils getQueryUtils() {
			return currentDataSource.getQueryUtils();
		}

		/// <summary>
		/// Maps OK to false, error to true and cancelled to false, so a cancelled switch clears
		/// serverError; any other state throws.
		/// </summary>
		private static bool isError(SetServerResult res) {
			bool result;
			if (res.isOk()) {
				result = false;
			}
			else {
				if (res.isError()) {
					result = true;
				}
				else {
					if (res.isCancel()) {
						result = false;
					}
					else {
						throw Err.errM(res);
					}
				}
			}
			return result;
		}
	}
}
