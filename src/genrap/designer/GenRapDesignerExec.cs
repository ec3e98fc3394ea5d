/*
 * Runs the report designer when the process gets the single argument -designer, and otherwise
 * passes the arguments to the host application's Main. In designer mode a command is read from
 * standard input. Its data-source string is turned into a DBConnection by prefix and regular
 * expression. An instance then keeps the settings and opens the designer with the loaded report
 * and ufn bytes. The nested handler keeps the latest report bytes, writes each save to the report
 * file, and on close disposes the designer and asks the instance to exit. The exited and waiting
 * flags, guarded by sync, make sure a close that arrives before the message loop starts is not
 * lost.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using com.dalnerix.genrap.api.v1sdk.dotnet;
using genrap.designer.helpers;
using genrap.designer.types;
using genrap.odl.intf.types.server;
using genrap.ui.appLogic.systempaths;
using genrap.ui.host.@base.connection;
using genrap.ui.host.dotnet;
using genrap.ui.host.dotnet.debug;
using genrap.ui.host.dotnet.lotusapi;
using genrap.ui.host.dotnet.main;
using genrap.ui.host.dotnet.intf;
using ocean.common;
using DesignerComp = com.dalnerix.genrap.api.v1sdk.dotnet.DesignerComp;

namespace genrap.designer {
	public class GenRapDesignerExec {

		/// <summary>
		/// One object implements both handler interfaces and serves the designer started in doEdit.
		/// Its own sync lock makes saves, reloads and close run one at a time.
		/// </summary>
		private class MyDesignerHandler : com.dalnerix.genrap.api.v1sdk.dotnet.DesignerHandler, genrap.ui.host.dotnet.intf.DesignerHandler {
			
			private readonly GenRapDesignerExec grmain;
			private readonly ocean.common.Monitor sync = new ocean.common.Monitor();
			private readonly string reportFile;
			/// <summary>
			/// Latest report bytes. This starts as what doEdit loaded, which is null when there is
			/// no file or the load failed. It is replaced on each save, and tryReloadGrs returns
			/// it.
			/// </summary>
			private byte[] reportDataOrNull;

			public MyDesignerHandler(GenRapDesignerExec grmain, string reportFile, byte[] reportDataOrNull) {
				this.grmain = grmain;
				this.reportFile = reportFile;
				this.reportDataOrNull = reportDataOrNull;
			}

			/// <summary>
			/// Save As is reported as unsupported, yet saveGrsAs still writes to the same
			/// reportFile as saveGrs rather than to a new path.
			/// </summary>
			public bool isSaveAsSupported() {
				return false;
			}

			public void saveGrsAs(byte[] grs) {
				System.Threading.Monitor.Enter(sync);
				try {
					// The cached bytes are updated before the write. If saveFile throws,
					// tryReloadGrs already returns the new bytes, while the file may hold old or
					// truncated content.
					reportDataOrNull = grs;
					FSUtils.saveFile(reportFile, grs);
				} finally{
					System.Threading.Monitor.Exit(sync);
				}
			}
			public void saveGrs(byte[] grs) {
				System.Threading.Monitor.Enter(sync);
				try {
					reportDataOrNull = grs;
					FSUtils.saveFile(reportFile, grs);
				} finally {
					System.Threading.Monitor.Exit(sync);
				}
			}

			/// <summary>
			/// Returns the cached bytes taken under the lock instead of rereading reportFile. The
			/// result is the last save or the initial load, and it may be null.
			/// </summary>
			public byte[] tryReloadGrs() {
				byte[] reportDataOrNull;
				System.Threading.Monitor.Enter(sync);
				try {
					reportDataOrNull = this.reportDataOrNull;
				} finally {
					System.Threading.Monitor.Exit(sync);
				}
				return reportDataOrNull;
			}

			/// <summary>
			/// Disposes the designer, clears the reference and calls Exit(0) while this handler's
			/// lock is held. Exit then takes the instance's separate sync lock.
			/// </summary>
			public void close() {
				System.Threading.Monitor.Enter(sync);
				try {
					grmain.designerComp.dispose();
					grmain.designerComp = null;
					grmain.Exit(0);
				} finally {
					System.Threading.Monitor.Exit(sync);
				}
			}

		}

		/// <summary>
		/// Only stores the settings; nothing is loaded or shown until run. exited and waiting start
		/// false, so an Exit before the loop is recorded instead of ending the process.
		/// </summary>
		public GenRapDesignerExec(
			string reportFile,
			string ufnFile,
			string language,
			Parameters parameters,
			DBConnection db,
			bool readOnlyParamsMode,
			bool retrieveWholeSchema,
			bool emptyReport) {
			this.sync = new ocean.common.Monitor();
			this.reportFile = reportFile;
			this.ufnFile = ufnFile;
			this.language = language;
			this.parameters = parameters;
			this.db = db;
			this.exited = false;
			this.waiting = false;
			this.readOnlyParamsMode = readOnlyParamsMode;
			this.retrieveWholeSchema = retrieveWholeSchema;
			this.emptyReport = emptyReport;
		}

		/// <summary>
		/// Opens the designer, then enters a message loop with no main form. That loop ends only
		/// through Exit. Exceptions are logged and rethrown so Main can show them.
		/// </summary>
		public void run() {
			try {
				doEdit();
				// The exited check and setting waiting happen in one locked step. A concurrent
				// Exit either finds waiting set and ends the process, or sets exited before this
				// check and run returns without starting the loop.
				System.Threading.Monitor.Enter(sync);
				try {
					if (exited) {
						return;
					}
					waiting = true;
				} finally {
					System.Threading.Monitor.Exit(sync);
				}
				System.Windows.Forms.Application.Run();
			} catch (Exception e) {
				Err.info(e);
				throw;
			}
		}

		/// <summary>
		/// An empty path leaves the bytes null. A non-empty path that fails to load also gives
		/// null, because tryLoadFile logs and returns null. The handler starts with the same report
		/// bytes passed to runDesigner, and the returned component is kept so close can dispose it.
		/// </summary>
		private void doEdit() {
			byte[] reportDataOrNull;
			if (reportFile.Length == 0) {
				reportDataOrNull = null;
			} else {
				reportDataOrNull = FSUtils.tryLoadFile(reportFile);
			}
			byte[] ufnData;
			if (ufnFile.Length == 0) {
				ufnData = null;
			} else {
				ufnData = FSUtils.tryLoadFile(ufnFile);
			}
			MyDesignerHandler designerHandler = new MyDesignerHandler(this, reportFile, reportDataOrNull);
			designerComp = GenrapAPI.runDesigner(
				reportDataOrNull,
				ufnData,
				designerHandler,
				db,
				parameters,
				language,
				true,
				readOnlyParamsMode,
				retrieveWholeSchema,
				emptyReport);
		}

		/// <summary>
		/// Once the message loop is running, this stops it and ends the process with exitCode.
		/// Before that point it only sets exited, which run checks before starting the loop.
		/// </summary>
		private void Exit(int exitCode) {
			System.Threading.Monitor.Enter(sync);
			try {
				if (waiting) {
					System.Windows.Forms.Application.Exit();
					Environment.Exit(exitCode);
				} else {
					exited = true;
				}
			} finally {
				System.Threading.Monitor.Exit(sync);
			}
		}

		[STAThread]
		public static void Main(string[] args) {
			try {
				if (DesignerMode(args)) {
					doMain();
				} else {
					genrap.ui.host.dotnet.main.Application.Main(args);
				}
			} catch (Exception e) {
				Err.info(e);
				string msg = e.Message;
				string fullMsg = "  W trakcie pracy wystąpił błąd";
				if ("".Equals(msg)) {
					fullMsg = fullMsg + ".  \n";
				} else {
					fullMsg = fullMsg + ":  \n  \"" + msg + "\"\n";
				}
				fullMsg = fullMsg + "  OCEAN GenRap zostanie zamknięty.  ";
				fullMsg = fullMsg + "\n";
				string title = "OCEAN GenRap";
				System.Windows.Forms.MessageBox.Show(fullMsg, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		private static bool DesignerMode(string[] args) {
			// Designer mode needs exactly one argument equal to -designer, compared
			// case-sensitively. -designer followed by more arguments goes to the host Main.
			return args.Length == 1 && args[0].Equals("-designer");
		}

		/// <summary>
		/// Registers the UI-thread exception handler and opens the logs under the user data
		/// directory before reading the whole command from standard input. A data source that no
		/// parser accepts raises an exception, which Main catches. The logs are disposed when run
		/// returns or throws.
		/// </summary>
		private static void doMain() {
			System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(excHandler);
			Disposable logs = ScmLogs.CreateLogs("designer", "cur12_200612211010_dotnet", true, SystemSettingsFactory.create().getUserDataDir());
			try {
				DesignerCommand cmd = CommandReader.read(Console.In);
				Parameters parameters = new Parameters(cmd.getParams());
				DBConnection db = tryMkConnection(cmd.getDataSource());
				if (db != null) {
					GenRapDesignerExec grmain = new GenRapDesignerExec(
						cmd.getReportFilePath(),
						cmd.getUfnFilePath(),
						cmd.getLanguage(),
						parameters,
						db,
						cmd.getReadOnlyParamsMode(),
						cmd.getRetrieveWholeSchema(),
						cmd.getEmptyReport());
					grmain.run();
				} else {
					throw new Exception("Incorrect DataSource");
				}
			} finally {
				logs.dispose();
			}
		}

		/// <summary>
		/// Only logs exceptions raised on the UI thread, to the console and the error log; the
		/// message loop keeps running.
		/// </summary>
		private static void excHandler(Object sender, ThreadExceptionEventArgs t) {
			Console.WriteLine("Application.ThreadException handler: " + t.Exception.Message);
			Err.info(t.Exception);
		}

		/// <summary>
		/// The parser is chosen by a prefix found at index 0, tested in the order written, and the
		/// rest of the string after the prefix is parsed. Strings of 7 characters or fewer return
		/// null without any test: xml::ab is 7 long and is rejected, although xml:: itself is only
		/// 5. An unknown prefix also returns null.
		/// </summary>
		private static DBConnection tryMkConnection(string dataSource) {

			if (dataSource.Length > 7) {
				const string MS_SQL = "mssql::";
				const string ORACLE = "oracle::";
				const string XML = "xml::";
				const string LOTUS = "lotus::";
				const string DB2 = "db2::";
				const string MULTI = "multi::";
				const string ORACLIENT = "oraclient::";
				const string MS_TRUSTED = "mstrusted::";
				if (dataSource.IndexOf(MS_SQL) == 0) {
					dataSource = dataSource.Substring(MS_SQL.Length);
					return tryGetMsSQLConnection(tryGetCommonServer(dataSource));
				} else if (dataSource.IndexOf(ORACLE) == 0) {
					dataSource = dataSource.Substring(ORACLE.Length);
					return tryGetOracleConnection(tryGetCommonServer(dataSource));
				} else if (dataSource.IndexOf(XML) == 0) {
					dataSource = dataSource.Substring(XML.Length);
					return tryGetXMLConnection(dataSource);
				} else if (dataSource.IndexOf(LOTUS) == 0) {
					dataSource = dataSource.Substring(LOTUS.Length);
					return tryGetLotusConnection(dataSource);
				} else if (dataSource.IndexOf(DB2) == 0) {
					dataSource = dataSource.Substring(DB2.Length);
					return tryGetDb2Connection(tryGetCommonServer(dataSource));
				} else if (dataSource.IndexOf(MULTI) == 0) {
					dataSource = dataSource.Substring(MULTI.Length);
					return tryGetMultiDsConnection(dataSource);
				} else if (dataSource.IndexOf(ORACLIENT) == 0) {
					dataSource = dataSource.Substring(ORACLIENT.Length);
					return tryGetOraClientConnection(dataSource);
				} else if (dataSource.IndexOf(MS_TRUSTED) == 0) {
					dataSource = dataSource.Substring(MS_TRUSTED.Length);
					return tryGetMsTrustedConnection(dataSource);
				}
			}
			return null;
		}

		private static DBConnection tryGetMsTrustedConnection(string datasource) {
			// Each group is greedy and runs to the last matching separator. For example
			// server=s;database=d;x; yields server s and database d;x. Case is ignored, and text
			// before server= is accepted.
			const string REGEXP = "server=(.*);database=(.*);";
			MatchCollection coll = Regex.Matches(datasource, REGEXP, RegexOptions.IgnoreCase);
			// Anything other than exactly one match, such as the pattern repeated on separate
			// lines, gives null.
			if (coll.Count == 1) {
				Match m = coll[0];
				if (m.Success) {
					string server = m.Groups[1].Value;
					string database = m.Groups[2].Value;
					return DBConnection.createTrustedMSSQL(server, database);
				}
			}
			return null;
		}

		private static DBConnection tryGetOraClientConnection(string dataSource) {
			// First tries the TNS-name form. If that does not match exactly once, it falls back to
			// the server, database, uid and pwd form, and returns null when neither matches.
			const string REGEXP1 = "tnsname=(.*);uid=(.*);pwd=(.*);";
			MatchCollection coll1 = Regex.Matches(dataSource, REGEXP1, RegexOptions.IgnoreCase);
			if (coll1.Count == 1) {
				Match m = coll1[0];
				if (m.Success) {
					string tnsname = m.Groups[1].Value;
					string uid = m.Groups[2].Value;
					string pwd = m.Groups[3].Value;
					return DBConnection.createOracleClient(tnsname, uid, pwd);
				}
			}
			CommonServer serverOrNull = tryGetCommonServer(dataSource);
			if (serverOrNull == null) {
				return null;
			}
			return DBConnection.createOracleClient(serverOrNull.getAddress(), serverOrNull.getDatabase(), serverOrNull.getUser(), serverOrNull.getPassword());
		}

		private static CommonServer tryGetCommonServer(string dataSource) {
			// Keys must appear in this order, each value ending in a semicolon, with case ignored.
			// For example Server=h;Database=d;UID=u;PWD=p; gives h, d, u and p.
			const string REGEXP = "server=(.*);database=(.*);uid=(.*);pwd=(.*);";
			MatchCollection coll = Regex.Matches(dataSource, REGEXP, RegexOptions.IgnoreCase);
			if (coll.Count == 1) {
				Match m = coll[0];
				if (m.Success) {
					string server = m.Groups[1].Value;
					string database = m.Groups[2].Value;
					string uid = m.Groups[3].Value;
					string pwd = m.Groups[4].Value;
					return CommonServer.create(server, database, uid, pwd);
				}
			}
			return null;
		}

		private static DBConnection tryGetLotusConnection(string dataSource) {
			// The order here is db then server, the reverse of the SQL forms. The third argument
			// to createLotus is passed as null.
			const string REGEXP = "db=(.*);server=(.*);";
			MatchCollection coll = Regex.Matches(dataSource, REGEXP, RegexOptions.IgnoreCase);
			if (coll.Count == 1) {
				Match m = coll[0];
				if (m.Success) {
					string db = m.Groups[1].Value;
					string server = m.Groups[2].Value;
					return DBConnection.createLotus(db, server, null);
				}
			}
			return null;
		}

		private static DBConnection tryGetXMLConnection(string dataSource) {
			// Both values are greedy, so a uri containing ;xsd= splits at the last such
			// occurrence.
			const string REGEXP = "uri=(.*);xsd=(.*);";
			MatchCollection coll = Regex.Matches(dataSource, REGEXP, RegexOptions.IgnoreCase);
			if (coll.Count == 1) {
				Match m = coll[0];
				if (m.Success) {
					string uri = m.Groups[1].Value;
					string xsd = m.Groups[2].Value;
					return DBConnection.createXMLDataSource(uri, xsd);
				}
			}
			return null;
		}

		/// <summary>
		/// A null server from tryGetCommonServer is passed on as null, which doMain turns into an
		/// exception. The Oracle and DB2 variants below follow the same rule.
		/// </summary>
		private static DBConnection tryGetMsSQLConnection(CommonServer serverOrNull) {
			if (serverOrNull == null) {
				return null;
			}
			return DBConnection.createMSSQL(serverOrNull.getAddress(), serverOrNull.getDatabase(), serverOrNull.getUser(), serverOrNull.getPassword());
		}

		private static DBConnection tryGetOracleConnection(CommonServer serverOrNull) {
			if (serverOrNull == null) {
				return null;
			}
			return DBConnection.createOracle(serverOrNull.getAddress(), serverOrNull.getDatabase(), serverOrNull.getUser(), serverOrNull.getPassword());
		}

		private static DBConnection tryGetDb2Connection(CommonServer serverOrNull) {
			if (serverOrNull == null) {
				return null;
			}
			return DBConnection.createDb2(serverOrNull.getAddress(), serverOrNull.getDatabase(), serverOrNull.getUser(), serverOrNull.getPassword());
		}

		private static DBConnection tryGetMultiDsConnection(string dataSource) {
			// The multi-source list is parsed by ConnectionStringParser, and a null result means
			// the string was not accepted.
			genrap.odl.intf.types.server.DataSources dslistOrNull = ConnectionStringParser.tryParseDatasources(dataSource);
			if (dslistOrNull == null) {
				return null;
			}
			return DBConnection.createMultiDataSource(dslistOrNull);
		}
		
		/// <summary>
		/// Guards exited and waiting between run and Exit; Exit is called from the handler's close.
		/// </summary>
		private readonly ocean.common.Monitor sync;

		private readonly string reportFile;
		private readonly string ufnFile;
		private readonly string language;
		private readonly bool readOnlyParamsMode;
		private readonly bool retrieveWholeSchema;
		private readonly bool emptyReport;

		private readonly Parameters parameters;
		private readonly DBConnection db;

		/// <summary>
		/// Set by doEdit, then disposed and cleared by the handler's close.
		/// </summary>
		private DesignerComp designerComp;

		/// <summary>
		/// exited records an Exit that came before the message loop. waiting marks that the loop is
		/// running, so Exit must end the process itself.
		/// </summary>
		private bool exited;
		private bool waiting;
	}
}
