/*
 * Builds the immutable state of a multi-step data-source dialog and turns the difference between
 * two such states into UI commands. createDataSourceDialogState fills each per-kind step from the
 * server history in the configuration. It then lays the document's current server over the
 * matching step, selects that server's kind on the first step and records unsupported-source
 * errors. setRetrieveMetaData compares the visible step's inputs with the server saved at
 * construction to decide whether metadata must be fetched again. getChanges compares an old state
 * with a new one part by part and posts one command per changed field into an accumulator. Every
 * setter's result is reassigned, so states are handled as values and never changed in place.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio
{
	using System;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using genrap.config;
	using genrap.ui.appLogic.intf.types;
	using genrap.ui.appLogic.mgrs.helpers;
	using genrap.ui.appLogic.mgrs.types;
	using genrap.logic.intf.appliers;
	using genrap.odl.intf.types.server;
	
	
	
	
	
	
	
	/// <summary>
	/// A holder of static functions with no mutable fields. The public entry points are
	/// createDataSourceDialogState, toSqlCommands, updateNotSupportedMssqlAuths,
	/// setRetrieveMetaData and getChanges; every other method is a private helper reached from
	/// them.
	/// </summary>
	public class DataSourceNianioHelperFunc
	{
		
		/// <summary>
		/// These display names are passed to updateNotSupported, and each one ends up inside the
		/// data-source-not-supported error of its step. Only the db2, xml, lotus and multi steps
		/// use such a name.
		/// </summary>
		private const System.String DB2_DATASRC_NAME = "DB2";
		
		private const System.String ORACLE_DATASRC_NAME = "Oracle";
		
		private const System.String XML_DATASRC_NAME = "XML";
		
		private const System.String LOTUS_DATASRC_NAME = "LOTUS";
		
		private const System.String MULTI_DATASRC_NAME = "Multi";
		
		/// <summary>
		/// These are the mssql step's starting inputs when history holds no plain server entry.
		/// getSqlJavaInput returns them unchanged in that case, and the login is user/password
		/// because the inputs are built with trusted false.
		/// </summary>
		private const System.String DEF_SQL_ADDRESS = "localhost\\CDN_OPTIMA";
		
		private const System.String DEF_SQL_DATABASE = "CDN_DEMO";
		
		private const System.String DEF_SQL_USER = "sa";
		
		private const System.String DEF_SQL_PASS = "";
		
		/// <summary>
		/// These are the xml step's starting file names, used only when history has no xml entry.
		/// </summary>
		private const System.String DEF_URI = "ds.xml";
		
		private const System.String DEF_XSD = "ds.xsd";

		/// <summary>
		/// This driver and the descriptor below stand for a JDBC-thin entry in the oracle step.
		/// getOracleInput, setServer and sameServer all map JDBC-thin to this pair, so changing
		/// either value changes all three mappings together and keeps them consistent.
		/// </summary>
		private static readonly genrap.ui.appLogic.mgrs.types.OracleDBDriver DEF_ORA_DRIVER = genrap.ui.appLogic.mgrs.types.OracleDBDriver.createNative();
		/// <summary>
		/// The same descriptor value also serves as the detailed descriptor for client-detailed
		/// entries, both when inputs are built and when they are compared in sameServer.
		/// </summary>
		private static readonly genrap.ui.appLogic.mgrs.types.OracleDBDescriptor DEF_ORA_DESCRIPTOR = genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.createDetailed();

		/// <summary>
		/// These are the oracle step's starting detail fields when history has no oracle entry. The
		/// TNS-name field starts empty and the driver and descriptor come from the two readonly
		/// fields above.
		/// </summary>
		private const System.String DEF_ORA_ADDRESS = "localhost:1521";
		
		private const System.String DEF_ORA_DATABASE = "msdb.rd";
		
		private const System.String DEF_ORA_PROVIDER = "MSDAORA";
		
		private const System.String DEF_ORA_DATASOURCE = "msdb";
		
		private const System.String DEF_ORA_USER = "scott";
		
		private const System.String DEF_ORA_PASS = "tiger";
		
		/// <summary>
		/// These are the db2 step's starting inputs. The address, database and user also feed
		/// DEFAULT_PATTERN, which becomes the history default of any step whose filtered history is
		/// empty.
		/// </summary>
		private const System.String DEF_DB2_ADDRESS = "localhost:50000";
		
		private const System.String DEF_DB2_DATABASE = "SAMPLE";
		
		private const System.String DEF_DB2_USER = "db2admin";
		
		private const System.String DEF_DB2_PASS = "db2admin";
		
		private const System.String DEF_LOTUS_FILE = "";
		
		private const System.String DEF_LOTUS_SERVER = "";
		
		/// <summary>
		/// Fallback history option used when a filtered history is empty: a DB2 server with the DB2
		/// defaults and no commands.
		/// </summary>
		private static readonly genrap.config.DatabaseServerOption DEFAULT_PATTERN = genrap.config.DatabaseServerOption.mkDb2(DEF_DB2_ADDRESS, DEF_DB2_DATABASE, DEF_DB2_USER, genrap.config.SQLCommands.EMPTY);
        
		
		
		
		
		/// <summary>
		/// Builds the whole dialog state for a document. changesEnabled decides which inputs are
		/// editable and whether history controls work. isEmptyODDL is stored in the outer settings
		/// and later forces metadata retrieval in setRetrieveMetaData. dataSrcs lists the supported
		/// kinds; an empty list gives the mssql, oracle, db2, xml, lotus and multi steps an error
		/// each.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DataSourceDialogState createDataSourceDialogState(bool changesEnabled,
			genrap.config.FullConfig config, genrap.logic.intf.appliers.DocumentOption document, bool isEmptyODDL, 
			genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs)
		{
			// The list is converted first because the mssql and oracle steps read it to build
			// their login and driver lists. The dialog state also keeps it so that
			// updateNotSupportedDataSrcs can check the remaining kinds at the end.
			genrap.ui.appLogic.mgrs.types.SupportedDataSources convertedDataSrcs = convertSupportedDataSrcs(dataSrcs);
			// The first step's history default is the newest entry of the unfiltered history,
			// whatever its kind. No kind is chosen here; setChoice sets it after the document's
			// server is applied.
			genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState firstStepState = createFirstStepState(config);
			genrap.ui.appLogic.mgrs.types.DataSourceDBStepState mssqlStepState = createMssqlStepState(config, convertedDataSrcs, changesEnabled);
			genrap.ui.appLogic.mgrs.types.OracleDBStepState oracleStepState = createOracleStepState(config, convertedDataSrcs, changesEnabled);
			// The db2 step takes neither changesEnabled nor the supported list, unlike the mssql
			// and oracle steps. Its support check happens later, in updateNotSupportedDataSrcs.
			genrap.ui.appLogic.mgrs.types.DataSourceDBStepState db2StepState = createDb2StepState(config);
			// The commands step does not read the configuration at all; it starts with an empty
			// command list whatever the history or document holds.
			genrap.ui.appLogic.mgrs.types.SQLCommandsStepState commandsStepState = createCommandsStepState();
			genrap.ui.appLogic.mgrs.types.DataSourceXmlStepState xmlStepState = createXmlStepState(config);
			// All step states are built before the current document's server is applied, so the
			// history-derived values act only as defaults; setServer then overwrites the matching
			// step with the live server.
			genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState lotusStepState = createLotusStepState(config);
			// Builds the multi step from the newest multi entry in history. This is the only step
			// builder that turns history data into server types before building inputs.
			genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState mulDSStepState = createOdbcStepState(config, changesEnabled);
			// These are the starting button flags. getChanges posts button commands only when a
			// later state's flags differ from these.
			genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo buttonInfo = DataSourceButtonInfo.create(false, false, true);
			// This is the unfiltered history of every kind. It is shown as the dialog's history
			// list and is the source of the first step's default.
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList list = createHist(config);
			
			// The document's server is read once and used twice: it is saved in OuterSettings for
			// later comparisons in setRetrieveMetaData, and it is applied to the steps below.
			genrap.odl.intf.types.server.Server initialServer = prepareActualServer(document);
			// The same history list is passed as both the full and the current history; history
			// controls are enabled only when that list is non-empty and changes are allowed.
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState state = genrap.ui.appLogic.mgrs.types.DataSourceDialogState.create(
				firstStepState,
				mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, mulDSStepState,
				DataSourceStep.createFirst(), 
				convertedDataSrcs,
				changesEnabled,
				list, list, createHistoryEnabled(list, changesEnabled),
				buttonInfo, 
				isEmptyODDL, OuterSettings.create(isEmptyODDL, initialServer));
			
			// Order matters: setServer fills the step inputs first, setChoice then selects the
			// matching radio button, and updateNotSupportedDataSrcs runs last so its errors are
			// appended after any authentication or driver errors already on the steps.
			state = setServer(state, initialServer, changesEnabled);
			// setChoice rejects named servers, while setServer accepts them without change, so a
			// document whose server is named makes construction raise an error at this call.
			state = setChoice(state, initialServer);
			state = updateNotSupportedDataSrcs(state);
            
			return state;
		}

		/// <summary>
		/// The commands step starts with no commands, no selected entry and empty editor text.
		/// LastServer is set to the oracle kind whatever the document's server is.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.SQLCommandsStepState createCommandsStepState()
		{
			genrap.ui.appLogic.mgrs.types.SQLCommandsStepState result = genrap.ui.appLogic.mgrs.types.SQLCommandsStepState.create(
				genrap.odl.intf.types.server.SQLCommands.EMPTY, genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption.createNone(), "", genrap.ui.appLogic.mgrs.types.LastServer.createOracle());
			return result;
		}

		/// <summary>
		/// Copies the configuration commands in order into an immutable list, starting from EMPTY;
		/// an empty config list yields EMPTY.
		/// </summary>
		public static genrap.odl.intf.types.server.SQLCommands toSqlCommands(genrap.config.SQLCommands commands)
		{
			
			// The return value of add is kept on every pass, so result must be reassigned inside
			// the loop or the copy would stay EMPTY.
			genrap.odl.intf.types.server.SQLCommands result = genrap.odl.intf.types.server.SQLCommands.EMPTY;
			// The size is read once before looping, so the command list must not change during the
			// copy.
			for (int i = commands.size(), j = 0; j < i; j++)
			{
				result = result.add(commands.get(j));
			}
			return result;
		}

		/// <summary>
		/// Builds the multi step from the newest multi entry in history. When history has none,
		/// getMultiDataSourceFromHistory returns EMPTY and that value is converted like any other,
		/// so createInitInput then sees a list and handles its size.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState createOdbcStepState(genrap.config.FullConfig config, bool changesEnabled)
		{
			genrap.odl.intf.types.server.DataSources initialDataSources = DataSourceServerHelper.convert(getMultiDataSourceFromHistory(config));
			// The multi step's history default comes from the multi-only filtered history. An
			// empty filtered list falls back to DEFAULT_PATTERN.
			genrap.config.DatabaseServerOption defVal = getDefValue(createMultiDSHist(config));
			return createMultiDSStepState(initialDataSources, defVal, changesEnabled);
		}

		private static genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState createFirstStepState(genrap.config.FullConfig config)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState firstStepState = genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState.create(
				getDefValue(createHist(config)), genrap.ui.appLogic.mgrs.types.DataSourceKind.createNone());
			return firstStepState;
		}

		/// <summary>
		/// Builds the mssql step from three inputs: the defaults, the newest plain server entry in
		/// history and the supported list. The step's history default is the first entry of the
		/// mssql-filtered history.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceDBStepState createMssqlStepState(genrap.config.FullConfig config, genrap.ui.appLogic.mgrs.types.SupportedDataSources dataSrcs, bool changesEnabled)
		{
			// Example: the supported list holds only the trusted kind and history is empty. The
			// input keeps trusted false, user/password is not in the supported logins, and so one
			// authentication error is recorded below.
			genrap.ui.appLogic.mgrs.types.DBDataSourceInputs defMsInput = genrap.ui.appLogic.mgrs.types.DBDataSourceInputs.create(
				DEF_SQL_ADDRESS, DEF_SQL_DATABASE, false, DEF_SQL_USER, DEF_SQL_PASS);
			// This is the first plain server entry in history, or null. The inputs and the
			// commands below are both read from this same entry, so they always describe one
			// server.
			genrap.config.DatabaseServer msServerOrNull = tryGetSqlDataSourceFromHistory(config);
			genrap.ui.appLogic.mgrs.types.DBDataSourceInputs msInput = getSqlJavaInput(defMsInput, msServerOrNull);
			genrap.ui.appLogic.mgrs.types.SupportedAuthentications auths = genrap.ui.appLogic.mgrs.types.SupportedAuthentications.EMPTY;
			// Each supported-source flag adds one login kind; when neither is present the list
			// stays empty and updateNotSupportedMssqlAuths flags whichever login the input uses.
			if (dataSrcs.find(genrap.ui.appLogic.mgrs.types.SupportedDataSource.createMssql()) != -1)
			{
				auths = auths.add(genrap.ui.appLogic.mgrs.types.SupportedAuthentication.createUserpwd());
			}
			if (dataSrcs.find(genrap.ui.appLogic.mgrs.types.SupportedDataSource.createMssqlTrusted()) != -1)
			{
				auths = auths.add(genrap.ui.appLogic.mgrs.types.SupportedAuthentication.createTrusted());
			}

			// The error table starts empty, so after construction any error on this step comes
			// from updateNotSupportedMssqlAuths.
			genrap.ui.appLogic.mgrs.types.DataSourceDBStepState mssqlStepState = genrap.ui.appLogic.mgrs.types.DataSourceDBStepState.create(
				msInput, getDefValue(createSqlJavaHist(config)), genrap.ui.appLogic.mgrs.types.DataSourceErrorTable.EMPTY, changesEnabled, auths, getCommands(msServerOrNull)
				);
			// Enabled controls are set before support errors are checked; the two steps are
			// independent but both read the restored input.
			mssqlStepState = updateDBEnabledControls(mssqlStepState, changesEnabled);
			mssqlStepState = updateNotSupportedMssqlAuths(mssqlStepState);
			return mssqlStepState;
		}

		/// <summary>
		/// The three getCommands overloads differ only in the type of history entry they read. A
		/// null entry yields EMPTY, so the step builders can pass a lookup result straight in
		/// without a null check.
		/// </summary>
		private static genrap.odl.intf.types.server.SQLCommands getCommands(genrap.config.DatabaseServer msServerOrNull)
		{
			genrap.odl.intf.types.server.SQLCommands result;
			if (msServerOrNull != null)
			{
				result = toSqlCommands(msServerOrNull.getCommands());
			}
			else
			{
				result = genrap.odl.intf.types.server.SQLCommands.EMPTY;
			}
			return result;
		}

		/// <summary>
		/// Builds the db2 step from the defaults or the newest db2 history entry. No
		/// supported-source check runs here; the db2 step's not-supported error is added by
		/// updateNotSupportedDataSrcs at the end of construction.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceDBStepState createDb2StepState(genrap.config.FullConfig config)
		{
			genrap.ui.appLogic.mgrs.types.DBDataSourceInputs defDb2Input = genrap.ui.appLogic.mgrs.types.DBDataSourceInputs.create(
				DEF_DB2_ADDRESS, DEF_DB2_DATABASE, false, DEF_DB2_USER, DEF_DB2_PASS);
			// This is the first db2 entry in history, or null. The inputs and the commands are
			// both read from it.
			genrap.config.DB2DatabaseServer db2ServerOrNull = tryGetDb2DataSourceFromHistory(config);
			genrap.ui.appLogic.mgrs.types.DBDataSourceInputs db2Input = getDb2Input(defDb2Input, db2ServerOrNull);

			// The DB2 step is always created with changes enabled and supports only the
			// user/password login, whatever changesEnabled says.
			genrap.ui.appLogic.mgrs.types.DataSourceDBStepState db2StepState = genrap.ui.appLogic.mgrs.types.DataSourceDBStepState.create(
				db2Input, getDefValue(createDb2Hist(config)), genrap.ui.appLogic.mgrs.types.DataSourceErrorTable.EMPTY, true, genrap.ui.appLogic.mgrs.types.SupportedAuthentications.EMPTY.add(genrap.ui.appLogic.mgrs.types.SupportedAuthentication.createUserpwd()), getCommands(db2ServerOrNull)
				);
			
			return db2StepState;
		}

		/// <summary>
		/// This overload is the db2 counterpart of the one for plain servers: a null entry gives
		/// EMPTY and any other entry has its commands copied by toSqlCommands.
		/// </summary>
		private static genrap.odl.intf.types.server.SQLCommands getCommands(genrap.config.DB2DatabaseServer db2ServerOrNull)
		{
			genrap.odl.intf.types.server.SQLCommands result;
			if (db2ServerOrNull != null)
			{
				result = toSqlCommands(db2ServerOrNull.getCommands());
			}
			else
			{
				result = genrap.odl.intf.types.server.SQLCommands.EMPTY;
			}
			return result;
		}

		/// <summary>
		/// Builds the oracle step. Inputs come from the defaults or the newest oracle history
		/// entry, supported drivers come from the supported list, and the control flags and driver
		/// errors are then derived from the resulting input.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.OracleDBStepState createOracleStepState(genrap.config.FullConfig config, genrap.ui.appLogic.mgrs.types.SupportedDataSources dataSrcs, bool changesEnabled)
		{
			genrap.ui.appLogic.mgrs.types.OracleDBInputs defOracleInput = genrap.ui.appLogic.mgrs.types.OracleDBInputs.create(
				DEF_ORA_DRIVER, DEF_ORA_DESCRIPTOR, "", DEF_ORA_ADDRESS, DEF_ORA_DATABASE, DEF_ORA_USER, DEF_ORA_PASS);
			genrap.config.OracleDatabaseServer oracleServerOrNull = tryGetOracleDataSourceFromHistory(config);
			genrap.ui.appLogic.mgrs.types.OracleDBInputs oracleInput = getOracleInput(defOracleInput, oracleServerOrNull);

			// Example: a supported list holding only the client kind gives the drivers list
			// [client]. The default input uses the native driver, so
			// updateNotSupportedOracleDrivers inserts a driver error.
			genrap.ui.appLogic.mgrs.types.SupportedOracleDrivers drivers = SupportedOracleDrivers.EMPTY;
			if (dataSrcs.find(genrap.ui.appLogic.mgrs.types.SupportedDataSource.createOracle()) != -1)
			{
				drivers = drivers.add(genrap.ui.appLogic.mgrs.types.SupportedOracleDriver.createNative());
			}
			if (dataSrcs.find(genrap.ui.appLogic.mgrs.types.SupportedDataSource.createOracleClient()) != -1)
			{
				drivers = drivers.add(genrap.ui.appLogic.mgrs.types.SupportedOracleDriver.createClient());
			}

			// The three Oracle control flags start true and are narrowed right away by
			// updateOracleEnabledControls.
			genrap.ui.appLogic.mgrs.types.OracleDBStepState oracleStepState = genrap.ui.appLogic.mgrs.types.OracleDBStepState.create(
				oracleInput, getDefValue(createOracleHist(config)), genrap.ui.appLogic.mgrs.types.DataSourceErrorTable.EMPTY, true, true, true, drivers, getCommands(oracleServerOrNull)
				);
			oracleStepState = updateOracleEnabledControls(oracleStepState, changesEnabled);
			// This call runs after the controls update. Both calls read the same input, and only
			// this one adds to the error table, which is still empty at this point.
			oracleStepState = updateNotSupportedOracleDrivers(oracleStepState);
			return oracleStepState;
		}

		/// <summary>
		/// This overload is the oracle counterpart: a null entry gives EMPTY and any other entry
		/// has its commands copied by toSqlCommands.
		/// </summary>
		private static genrap.odl.intf.types.server.SQLCommands getCommands(genrap.config.OracleDatabaseServer oracleServerOrNull)
		{
			genrap.odl.intf.types.server.SQLCommands result;
			if (oracleServerOrNull != null)
			{
				result = toSqlCommands(oracleServerOrNull.getCommands());
			}
			else
			{
				result = genrap.odl.intf.types.server.SQLCommands.EMPTY;
			}
			return result;
		}
		
		/// <summary>
		/// Checks the input's login kind against the step's supported logins and returns the state
		/// with the error table grown by at most one entry; nothing is ever removed. Example: a
		/// trusted input with supported logins [userpwd] gains one error, while [userpwd, trusted]
		/// leaves the table as it was.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DataSourceDBStepState updateNotSupportedMssqlAuths(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state)
		{
			// Only the trusted flag decides which login kind is checked; the user name and
			// password play no part.
			bool trusted = state.getInput().getTrusted();
			genrap.ui.appLogic.mgrs.types.DataSourceErrorTable errors = state.getStepErrors();
			genrap.ui.appLogic.mgrs.types.SupportedAuthentications auths = state.getSupportedAuth();
			if (trusted)
			{
				if (auths.find(genrap.ui.appLogic.mgrs.types.SupportedAuthentication.createTrusted()) == -1)
				{
					// Trusted and user/password logins are checked independently, so a step whose
					// chosen login kind is missing from the supported list gets one authentication
					// error.
					errors = errors.add(genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createAuthenticationNotSupported());
				}
			}
			else
			{
				if (auths.find(genrap.ui.appLogic.mgrs.types.SupportedAuthentication.createUserpwd()) == -1)
				{
					errors = errors.add(genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createAuthenticationNotSupported());
				}
			}
			// The table is written back even when it did not change, so callers always receive a
			// state built by setStepErrors.
			state = state.setStepErrors(errors);
			
			return state;
		}
		
		/// <summary>
		/// Example: trusted true gives false whatever changesEnabled is, and trusted false with
		/// changesEnabled true gives true. Both the construction path and setServer call this after
		/// the input is set, so the flag always follows the current trusted value.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceDBStepState updateDBEnabledControls(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, bool changesEnabled)
		{
			bool trusted = state.getInput().getTrusted();
			// User and password fields are editable only for a non-trusted login while changes are
			// allowed.
			state = state.setUserPwdEnabled(!trusted && changesEnabled);
			
			return state;
		}

		/// <summary>
		/// Checks the input's driver against the step's supported drivers. A supported driver
		/// leaves the table as it was, and the result is written back with setStepErrors in either
		/// case.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.OracleDBStepState updateNotSupportedOracleDrivers(genrap.ui.appLogic.mgrs.types.OracleDBStepState state)
		{
			genrap.ui.appLogic.mgrs.types.OracleDBDriver driver = state.getInput().getDriver();
			genrap.ui.appLogic.mgrs.types.DataSourceErrorTable errors = state.getStepErrors();
			genrap.ui.appLogic.mgrs.types.SupportedOracleDrivers drivers = state.getSupportedDrivers();
			// The native and client checks mirror each other; each looks up the matching entry in
			// the supported list with find, where a result of -1 means the entry is missing.
			if (driver.isNative())
			{
				if (drivers.find(genrap.ui.appLogic.mgrs.types.SupportedOracleDriver.createNative()) == -1)
				{
					// The driver error is inserted at index 0 so it becomes the header shown by
					// setHeader, ahead of errors added earlier.
					errors = errors.insert(0, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createDriverNotSupported());
				}
			}
			else if (driver.isClient())
			{
				if (drivers.find(genrap.ui.appLogic.mgrs.types.SupportedOracleDriver.createClient()) == -1)
				{
					errors = errors.insert(0, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createDriverNotSupported());
				}
			}
			else
			{
				// Only the native and client drivers are expected; any other driver is an error.
				throw ocean.common.Err.errM(driver);
			}
			
			state = state.setStepErrors(errors);
			return state;
		}

		/// <summary>
		/// Derives three control flags from the input alone. Example: the native driver with the
		/// detailed descriptor and changesEnabled true gives details enabled, TNS name disabled and
		/// the TNS radio button disabled. With changesEnabled false, all three flags are false.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.OracleDBStepState updateOracleEnabledControls(genrap.ui.appLogic.mgrs.types.OracleDBStepState state, bool changesEnabled)
		{
			genrap.ui.appLogic.mgrs.types.OracleDBInputs input = state.getInput();
			
			// The detail fields are enabled only with the detailed descriptor and the TNS-name
			// field only with the TNS-name descriptor. The TNS radio button needs the client
			// driver.
			bool jtRadioButtonEnabled = input.getDescriptor().eq(genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.createDetailed());
			bool tnameEnabled = input.getDescriptor().eq(genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.createTnsname());
			bool tnameRadioButtonEnabled = input.getDriver().eq(genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient());

			state = state.setDetailsEnabled(jtRadioButtonEnabled && changesEnabled);
			state = state.setTnsnameEnabled(tnameEnabled && changesEnabled);
			state = state.setTnsRadioButtonEnabled(tnameRadioButtonEnabled && changesEnabled);
			
			return state;
		}

		
		/// <summary>
		/// Builds the xml step from the newest xml history entry or the defaults. The file chooser
		/// receives the history entry itself, or a new XMLFile with empty fields when there is
		/// none, so it is never given null.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceXmlStepState createXmlStepState(genrap.config.FullConfig config)
		{
			genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs defXmlInput = genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs.create(
				DEF_URI, DEF_XSD);
			genrap.config.XMLFile xmlSourceOrNull = tryGetXmlDataSourceFromHistory(config);
			genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs xmlInput = getXmlInput(defXmlInput, xmlSourceOrNull);

			// The step's history default is the first entry of the xml-filtered history, or
			// DEFAULT_PATTERN when that list is empty.
			genrap.ui.appLogic.mgrs.types.DataSourceXmlStepState xmlStepState = genrap.ui.appLogic.mgrs.types.DataSourceXmlStepState.create(
				xmlInput, getDefValue(createXMLHist(config)), genrap.ui.appLogic.mgrs.types.DataSourceErrorTable.EMPTY, DataSourceXmlFileChooserParams.create((xmlSourceOrNull != null)?xmlSourceOrNull:genrap.config.XMLFile.create("", ""), "")
				);
			return xmlStepState;
		}

		
		/// <summary>
		/// Restores the file and server names from the newest lotus history entry. Without such an
		/// entry, both fields start empty.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState createLotusStepState(genrap.config.FullConfig config)
		{
			genrap.config.LotusDatabaseServer lotusServerOrNull = tryGetLotusDataSourceFromHistory(config);
            genrap.ui.appLogic.mgrs.types.LotusDataSourceInputs defLotusInput = genrap.ui.appLogic.mgrs.types.LotusDataSourceInputs.create(
                "", "");
			// The empty inputs are kept unless a history entry is found below, so the chooser's
			// starting file name follows whichever input was chosen.
			genrap.ui.appLogic.mgrs.types.LotusDataSourceInputs lotusInput = defLotusInput;
			if (lotusServerOrNull != null)
			{
				lotusInput = genrap.ui.appLogic.mgrs.types.LotusDataSourceInputs.create(
					lotusServerOrNull.getDbFileName(), lotusServerOrNull.getServerName());
			}
			
			// The Lotus file chooser starts at the file name from history, or at an empty name
			// when there is no history.
			genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState lotusStepState = genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState.create(
				lotusInput, getDefValue(createLotusHist(config)), genrap.ui.appLogic.mgrs.types.DataSourceErrorTable.EMPTY, genrap.ui.appLogic.mgrs.types.DataSourceLotusFileChooserParams.create(lotusInput.getDbFileName(), ""));
			
			return lotusStepState;
		}

		
		/// <summary>
		/// Each history helper below reads the same server history from the configuration. This one
		/// converts it whole, while the others each call a ConfigHelper filter for a single kind.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList createHist(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			
			return genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convertHist(history);
		}

		/// <summary>
		/// Returns the history restricted to plain mssql entries; its first element becomes the
		/// mssql step's history default.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList createSqlJavaHist(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			
			return genrap.ui.appLogic.mgrs.helpers.ConfigHelper.filterMSSQLHist(history);
		}

		/// <summary>
		/// Returns the history restricted to lotus entries, which feeds the lotus step's history
		/// default.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList createLotusHist(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			
			return genrap.ui.appLogic.mgrs.helpers.ConfigHelper.filterLotusHist(history);
		}

		
		/// <summary>
		/// Returns the history restricted to db2 entries, which feeds the db2 step's history
		/// default.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList createDb2Hist(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			
			return genrap.ui.appLogic.mgrs.helpers.ConfigHelper.filterDB2Hist(history);
		}

		
		/// <summary>
		/// Returns the history restricted to oracle entries, which feeds the oracle step's history
		/// default.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList createOracleHist(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			
			return genrap.ui.appLogic.mgrs.helpers.ConfigHelper.filterOracleHist(history);
		}

		
		/// <summary>
		/// Returns the history restricted to xml entries, which feeds the xml step's history
		/// default.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList createXMLHist(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			
			return genrap.ui.appLogic.mgrs.helpers.ConfigHelper.filterXMLHist(history);
		}

		
		/// <summary>
		/// Returns the history restricted to multi entries, which feeds the multi step's history
		/// default.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList createMultiDSHist(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			
			return genrap.ui.appLogic.mgrs.helpers.ConfigHelper.filterMultiDSHist(history);
		}
		
		
		/// <summary>
		/// Example: a list of three entries with changesEnabled false gives false, and with
		/// changesEnabled true gives true. An empty list gives false either way.
		/// </summary>
		private static bool createHistoryEnabled(genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList histList, bool changesEnabled)
		{
			// History controls are disabled whenever the list is empty, regardless of
			// changesEnabled.
			return ((histList.size() == 0) ? false : changesEnabled);
		}
		
		/// <summary>
		/// An empty history falls back to DEFAULT_PATTERN, a DB2 option built from the DB2
		/// defaults; otherwise the newest entry at index 0 is used.
		/// </summary>
		private static genrap.config.DatabaseServerOption getDefValue(genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList histList)
		{
			return ((histList.size() == 0) ? DEFAULT_PATTERN : histList.get(0));
		}
		
		
		/// <summary>
		/// Reaches the server through the document's store and then its server state. The result
		/// feeds both setServer and OuterSettings.
		/// </summary>
		private static genrap.odl.intf.types.server.Server prepareActualServer(DocumentOption document)
		{
			return document.getStore().getServerState().getServer();
		}
		
 

		
		
		/// <summary>
		/// Returns the first plain SQL Server entry in history, or null. Any entry that is neither
		/// a known other kind nor a server raises an error rather than being skipped.
		/// </summary>
		private static genrap.config.DatabaseServer tryGetSqlDataSourceFromHistory(genrap.config.FullConfig config)
		{
			// Scans from index 0 and stops at the first plain server entry. With several mssql
			// entries, the one nearest the start of the list wins and the rest are ignored.
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			for (int i = 0; i < history.size(); i++)
			{
				// Only the entry's server option is examined; any other data on the history entry
				// is not read here.
				genrap.config.DatabaseServerOption server = history.get(i).getServer();
				if (server.isNone() || 
					server.isXml() || 
					server.isDb2() || 
					server.isOracle() ||
					server.isMulti() ||
					server.isLotus())
					continue;
				// Reached only when none of the skipped kinds matched, so a plain server is the
				// one expected kind left.
				if (server.isServer())
				{
					return server.asServer();
				}
				// Reached only for an option kind that none of the checks above recognise.
				throw ocean.common.Err.errM(server);
			}
			return null;
		}
        
		/// <summary>
		/// Uses the same scan as tryGetSqlDataSourceFromHistory but stops at the first db2 entry.
		/// Other known kinds are skipped, and an unknown kind raises an error instead of being
		/// passed over.
		/// </summary>
		private static genrap.config.DB2DatabaseServer tryGetDb2DataSourceFromHistory(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			for (int i = 0; i < history.size(); i++)
			{
				genrap.config.DatabaseServerOption server = history.get(i).getServer();
				if (server.isNone() || 
					server.isServer() || 
					server.isXml() || 
					server.isOracle() || 
					server.isMulti() || 
					server.isLotus())
					continue;
				if (server.isDb2())
				{
					return server.asDb2();
				}
				throw ocean.common.Err.errM(server);
			}
			return null;
		}
        
		/// <summary>
		/// Uses the same scan, stopping at the first oracle entry. Its result drives both the
		/// oracle inputs and the oracle step's commands.
		/// </summary>
		private static genrap.config.OracleDatabaseServer tryGetOracleDataSourceFromHistory(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			for (int i = 0; i < history.size(); i++)
			{
				genrap.config.DatabaseServerOption server = history.get(i).getServer();
				if (server.isNone() || 
					server.isServer() || 
					server.isDb2() || 
					server.isXml() || 
					server.isMulti() || 
					server.isLotus())
					continue;
				if (server.isOracle())
				{
					return server.asOracle();
				}
				throw ocean.common.Err.errM(server);
			}
			return null;
		}
        
		/// <summary>
		/// Uses the same scan, stopping at the first xml entry. Its result is passed both to
		/// getXmlInput and to the file chooser.
		/// </summary>
		private static genrap.config.XMLFile tryGetXmlDataSourceFromHistory(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			for (int i = 0; i < history.size(); i++)
			{
				genrap.config.DatabaseServerOption server = history.get(i).getServer();
				if (server.isNone() || 
					server.isServer() || 
					server.isDb2() || 
					server.isOracle() || 
					server.isMulti() || 
					server.isLotus())
					continue;
				if (server.isXml())
				{
					return server.asXml();
				}
				throw ocean.common.Err.errM(server);
			}
			return null;
		}
        
		/// <summary>
		/// Uses the same scan, stopping at the first lotus entry. The lotus step reads the file and
		/// server names from it.
		/// </summary>
		private static genrap.config.LotusDatabaseServer tryGetLotusDataSourceFromHistory(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			for (int i = 0; i < history.size(); i++)
			{
				genrap.config.DatabaseServerOption server = history.get(i).getServer();
				if (server.isNone() || 
					server.isServer() || 
					server.isDb2() || 
					server.isOracle() || 
					server.isMulti() || 
					server.isXml())
					continue;
				if (server.isLotus())
				{
					return server.asLotus();
				}
				throw ocean.common.Err.errM(server);
			}
			return null;
		}
        
		/// <summary>
		/// Unlike the other history lookups, this returns an empty DataSources instead of null when
		/// no multi entry exists.
		/// </summary>
		private static genrap.config.DataSources getMultiDataSourceFromHistory(genrap.config.FullConfig config)
		{
			genrap.config.ServerHistory history = config.getConfig().getServerHistory();
			// The first multi entry wins, as in the other lookups, and an unknown kind likewise
			// raises an error.
			for (int i = 0; i < history.size(); i++)
			{
				genrap.config.DatabaseServerOption server = history.get(i).getServer();
				if (server.isNone() || 
					server.isServer() || 
					server.isDb2() || 
					server.isOracle() || 
					server.isXml() || 
					server.isLotus())
					continue;
				if (server.isMulti())
				{
					return server.asMulti();
				}
				throw ocean.common.Err.errM(server);
			}
			// The empty value lets the caller convert it and build an input with no selection,
			// without a null check.
			return genrap.config.DataSources.EMPTY;
		}
        
		/// <summary>
		/// Turns a history server into mssql inputs. A null entry returns the defaults as given, so
		/// the caller needs no separate check.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DBDataSourceInputs getSqlJavaInput(genrap.ui.appLogic.mgrs.types.DBDataSourceInputs defMsInput, genrap.config.DatabaseServer msServerOrNull)
		{
			if (msServerOrNull == null)
			{
				return defMsInput;
			}
			// The login decides the trusted flag and whether a user name is restored.
			genrap.config.SQLLogin login = msServerOrNull.getLogin();
			if (login.isTrusted())
			{
				// A trusted login carries no user name, so user and password are left empty.
				return genrap.ui.appLogic.mgrs.types.DBDataSourceInputs.create(msServerOrNull.getAddress(), msServerOrNull.getDatabase(), true, "", "");
			}
			else if (login.isUser())
			{
				// The password is never prefilled from history; only the user name is restored.
				return genrap.ui.appLogic.mgrs.types.DBDataSourceInputs.create(msServerOrNull.getAddress(), msServerOrNull.getDatabase(), false, login.asUser(), "");
			}
			else
			{
				// A login that is neither trusted nor user raises an error instead of falling back
				// to the defaults.
				throw ocean.common.Err.errM(login);
			}
		}
        
		/// <summary>
		/// Every db2 input built here has trusted false, matching the single user/password login
		/// the db2 step supports.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DBDataSourceInputs getDb2Input(genrap.ui.appLogic.mgrs.types.DBDataSourceInputs defDb2Input, genrap.config.DB2DatabaseServer db2ServerOrNull)
		{
			if (db2ServerOrNull == null)
			{
				return defDb2Input;
			}
			// The DB2 password is left empty, just as the SQL Server password is.
			return genrap.ui.appLogic.mgrs.types.DBDataSourceInputs.create(db2ServerOrNull.getAddress(), db2ServerOrNull.getDatabase(), false, db2ServerOrNull.getUser(), "");
		}
        
		/// <summary>
		/// Maps the three history descriptor forms onto the dialog's driver, descriptor and fields.
		/// The password is empty in all three cases, and the user name is restored in all three.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.OracleDBInputs getOracleInput(genrap.ui.appLogic.mgrs.types.OracleDBInputs defOracleInput, genrap.config.OracleDatabaseServer oracleServerOrNull)
		{
			if (oracleServerOrNull == null)
			{
				return defOracleInput;
			}
			genrap.config.OracleDatabaseServerDescriptor descriptor = oracleServerOrNull.getDescriptor();
			System.String oracleUser = oracleServerOrNull.getUser();
			// The history descriptor is either JDBC-thin or oracle-client; anything else reaches
			// the error at the end of this method.
			if (descriptor.isJdbcThin())
			{
				genrap.config.OracleJdbcThinDatabaseServerDescriptor jdbcThin = descriptor.asJdbcThin();
				// A JDBC-thin history entry is shown with the default native driver and detailed
				// descriptor, and its address and database go into the detail fields.
				return genrap.ui.appLogic.mgrs.types.OracleDBInputs.create(DEF_ORA_DRIVER, DEF_ORA_DESCRIPTOR, "", jdbcThin.getAddress(), jdbcThin.getDatabase(), oracleUser, "");
			}
			else if (descriptor.isOracleClient())
			{
				genrap.config.OracleClientDescriptor client = descriptor.asOracleClient();
				// A TNS-name entry keeps only the name, with the address and database fields
				// blanked. This is the layout that sameServer later expects for a TNS-name server.
				if (client.isTnsname())
				{
					System.String tnsname = client.asTnsname();
					return genrap.ui.appLogic.mgrs.types.OracleDBInputs.create(
						genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient(), genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.createTnsname(), tnsname, "", "", oracleUser, "");
				}
				else if (client.isDetailed())
				{
					genrap.config.OracleClientDetailedDescriptor detailed = client.asDetailed();
					// A client-detailed entry keeps the client driver but uses the detailed
					// descriptor, so the TNS name stays empty.
					return genrap.ui.appLogic.mgrs.types.OracleDBInputs.create(
						genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient(), DEF_ORA_DESCRIPTOR, "", detailed.getAddress(), detailed.getDatabase(), oracleUser, "");
				}
				// A client descriptor of unknown form raises an error.
				throw ocean.common.Err.errM(client);
			}
			// A descriptor that is neither JDBC-thin nor oracle-client raises an error.
			throw ocean.common.Err.errM(descriptor);
		}
        
		/// <summary>
		/// A null entry returns the defaults. Otherwise the URI and XSD are copied as they are,
		/// with no check of whether the files exist.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs getXmlInput(genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs defXmlInput, genrap.config.XMLFile xmlSourceOrNull)
		{
			if (xmlSourceOrNull == null)
			{
				return defXmlInput;
			}
			return genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs.create(xmlSourceOrNull.getUri(), xmlSourceOrNull.getXsd());
		}
		
			
		/// <summary>
		/// Copies the document's server into the matching step, including its password; None and
		/// named servers leave the steps as built from history.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceDialogState setServer(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.odl.intf.types.server.Server server, bool changesEnabled)
		{
			// None and named servers leave every step as it was built from history; setChoice
			// later decides whether such a server is accepted.
			if (server.isNone())
			{
			}
			else if (server.isNamed())
			{
			}
			else if (server.isServer())
			{
				genrap.odl.intf.types.server.SQLServer sqlServer = server.asServer();
				// Unlike history entries, the live server's password and trusted flag are copied,
				// so the mssql fields show exactly what the document holds.
				genrap.ui.appLogic.mgrs.types.DBDataSourceInputs input = genrap.ui.appLogic.mgrs.types.DBDataSourceInputs.create(sqlServer.getAddress(), sqlServer.getDatabase(), sqlServer.getTrusted(), sqlServer.getUser(), sqlServer.getPassword());
				genrap.ui.appLogic.mgrs.types.DataSourceDBStepState mssqlStepState = state.getMssqlStepState();
				mssqlStepState = mssqlStepState.setInput(input);
				// Control states and support errors are recomputed after the input is replaced
				// because both depend on its trusted flag.
				mssqlStepState = updateDBEnabledControls(mssqlStepState, changesEnabled);
				// Errors are added to the existing table from construction, so an unsupported
				// login can appear twice.
				mssqlStepState = updateNotSupportedMssqlAuths(mssqlStepState);
				// Commands come straight from the live server and replace those restored from
				// history.
				mssqlStepState = mssqlStepState.setCommands(sqlServer.getCommands());
				state = state.setMssqlStepState(mssqlStepState);
			}
			else if (server.isOracle())
			{
				genrap.odl.intf.types.server.OracleServer oracleServer = server.asOracle();
				genrap.odl.intf.types.server.OracleServerDescriptor descriptor = oracleServer.getDescriptor();
				genrap.ui.appLogic.mgrs.types.OracleDBInputs oracleInput;
				// The descriptor mapping matches getOracleInput, so a live server and a history
				// entry of the same form fill the same fields; only the password differs, because
				// here it is copied.
				if (descriptor.isJdbcThin())
				{
					genrap.odl.intf.types.server.OracleJdbcThinDescriptor jdbcThin = descriptor.asJdbcThin();
					oracleInput = genrap.ui.appLogic.mgrs.types.OracleDBInputs.create(
						DEF_ORA_DRIVER, DEF_ORA_DESCRIPTOR, "", jdbcThin.getAddress(), jdbcThin.getDatabase(), oracleServer.getUser(), oracleServer.getPassword());
				}
				else if (descriptor.isOracleClient())
				{
					genrap.odl.intf.types.server.OracleClientDescriptor client = descriptor.asOracleClient();
					if (client.isTnsname())
					{
						oracleInput = genrap.ui.appLogic.mgrs.types.OracleDBInputs.create(
							genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient(), genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.createTnsname(), client.asTnsname(), "", "", oracleServer.getUser(), oracleServer.getPassword());
					}
					else if (client.isDetailed())
					{
						genrap.odl.intf.types.server.OracleClientDetailedDescriptor detailed = client.asDetailed();
						oracleInput = genrap.ui.appLogic.mgrs.types.OracleDBInputs.create(
							genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient(), DEF_ORA_DESCRIPTOR, "", detailed.getAddress(), detailed.getDatabase(), oracleServer.getUser(), oracleServer.getPassword());
					}
					else
					{
						throw ocean.common.Err.errM(client);
					}
				}
				else
				{
					throw ocean.common.Err.errM(descriptor);
				}
				genrap.ui.appLogic.mgrs.types.OracleDBStepState oracleStepState = state.getOracleStepState();
				oracleStepState = oracleStepState.setInput(oracleInput);
				// The control flags are recomputed because the new input may switch the driver or
				// the descriptor.
				oracleStepState = updateOracleEnabledControls(oracleStepState, changesEnabled);
				// Oracle driver errors are recalculated for the new input and inserted ahead of
				// the existing ones.
				oracleStepState = updateNotSupportedOracleDrivers(oracleStepState);
				// The live server's commands replace those restored from history.
				oracleStepState = oracleStepState.setCommands(oracleServer.getCommands());
				state = state.setOracleStepState(oracleStepState);
			}
			else if (server.isDb2())
			{
				genrap.odl.intf.types.server.DB2Server db2Server = server.asDb2();
				// The trusted flag is fixed at false, as in getDb2Input, and the password is
				// copied from the live server.
				genrap.ui.appLogic.mgrs.types.DBDataSourceInputs input = genrap.ui.appLogic.mgrs.types.DBDataSourceInputs.create(db2Server.getAddress(), db2Server.getDatabase(), false, db2Server.getUser(), db2Server.getPassword());
				genrap.ui.appLogic.mgrs.types.DataSourceDBStepState db2StepState = state.getDb2StepState();
				// The DB2 step gets no enabled-control or support update here; its errors come
				// only from updateNotSupportedDataSrcs.
				db2StepState = db2StepState.setCommands(db2Server.getCommands());
				state = state.setDb2StepState(db2StepState.setInput(input));
			}
			else if (server.isXml())
			{
				genrap.odl.intf.types.server.XMLServer xmlServer = server.asXml();
				// Only the xml input is replaced; the file chooser keeps the parameters built from
				// history.
				state = state.setXmlStepState(state.getXmlStepState().setInput(genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs.create(xmlServer.getUri(), xmlServer.getXsd())));
			}
			else if (server.isLotus())
			{
				genrap.odl.intf.types.server.LotusServer lotusServer = server.asLotus();
				// Only the lotus input is replaced; the file chooser keeps the starting file name
				// taken from history.
				state = state.setLotusStepState(state.getLotusStepState().setInput(genrap.ui.appLogic.mgrs.types.LotusDataSourceInputs.create(lotusServer.getDbFileName(), lotusServer.getServerName())));
			}
			else if (server.isMulti())
			{
				genrap.odl.intf.types.server.DataSources datasources = server.asMulti();
				// Selecting a data source is allowed only when at least one exists and changes are
				// allowed; parameter editing always starts disabled.
				bool selDSChangesEnabled = ((datasources.size() > 0 && changesEnabled)?true:false);
				bool selParamChangesEnabled = false;
				// createInitInput preselects the first data source when there is one, and the two
				// enable flags computed above are written in the same chain.
				state = state.setMultiDSStepState(state.getMultiDSStepState().setInput(createInitInput(datasources, changesEnabled)).setSelDSChangesEnabled(selDSChangesEnabled).setSelParamChangesEnabled(selParamChangesEnabled));
			}
			else if (server.isExternalOracle() || server.isExternalXml() || server.isExternalResultSets())
			{
				// External servers are handled elsewhere and reaching this branch is a contract
				// violation.
				throw ocean.common.Err.err("ServerParamsDialog is not supposed to handle Server/externalOracle, externalXml or externalResultSets");
			}
			else
			{
				// Reached only for a server kind that none of the branches above recognise.
				throw ocean.common.Err.errM(server);
			}
            
			return state;
		}
		
		
		/// <summary>
		/// Compares the document's mssql server with the mssql inputs, but only while the mssql
		/// step is visible. Any other known step gives false, and an unknown step raises an error.
		/// Example: the mssql step is visible with the same address, database and user and a new
		/// password, so the result is true.
		/// </summary>
		private static bool sameServer(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.odl.intf.types.server.SQLServer sql)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStep page = state.getVisibleStep();
			if (page.isFirst())
			{
			}
			else if (page.isMssql())
			{
				genrap.ui.appLogic.mgrs.types.DBDataSourceInputs input = state.getMssqlStepState().getInput();
				// The password and trusted flag are not compared, so changing only those keeps the
				// server the same.
				return StringImpl.equals(sql.getAddress(), input.getServer()) && StringImpl.equals(sql.getDatabase(), input.getDb()) && StringImpl.equals(sql.getUser(), input.getUser());
			}
			else if (page.isOracle())
			{
			}
			else if (page.isXml())
			{
			}
			else if (page.isDb2())
			{
			}
			else if (page.isMulti())
			{
			}
			else if (page.isLotus())
			{
			}
			else if (page.isSqlCommands())
			{
			}
			else
			{
				throw ocean.common.Err.errM(page);
			}
			return false;
		}
		
	
		/// <summary>
		/// Compares the document's oracle server with the oracle inputs, but only while the oracle
		/// step is visible. Other known steps give false, and an unknown step or descriptor raises
		/// an error.
		/// </summary>
		private static bool sameServer(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.odl.intf.types.server.OracleServer oracle)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStep page = state.getVisibleStep();
			if (page.isFirst())
			{
			}
			else if (page.isMssql())
			{
			}
			else if (page.isOracle())
			{
				genrap.odl.intf.types.server.OracleServerDescriptor descriptor = oracle.getDescriptor();
				genrap.ui.appLogic.mgrs.types.OracleDBInputs oracleInput = state.getOracleStepState().getInput();
				if (descriptor.isJdbcThin())
				{
					genrap.odl.intf.types.server.OracleJdbcThinDescriptor jdbcThin = descriptor.asJdbcThin();
					// Each descriptor form must match exactly, including the driver, the
					// descriptor kind and empty unused fields; for example a JDBC-thin server
					// needs the native driver, the detailed descriptor and an empty TNS name.
					bool result = oracleInput.getDriver().eq(DEF_ORA_DRIVER) &&
						oracleInput.getDescriptor().eq(DEF_ORA_DESCRIPTOR) &&
						StringImpl.equals(oracleInput.getTnsname(), "") &&
						StringImpl.equals(jdbcThin.getAddress(), oracleInput.getServer()) &&
						StringImpl.equals(jdbcThin.getDatabase(), oracleInput.getDb()) &&
						StringImpl.equals(oracle.getUser(), oracleInput.getUser());
					return result;
				}
				else if (descriptor.isOracleClient())
				{
					genrap.odl.intf.types.server.OracleClientDescriptor client = descriptor.asOracleClient();
					if (client.isTnsname())
					{
						// For a TNS-name server the inputs must hold the client driver and the
						// TNS-name descriptor, and the address and database fields must both be
						// empty.
						bool result = oracleInput.getDriver().eq(genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient()) &&
							oracleInput.getDescriptor().eq(genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.createTnsname()) &&
							StringImpl.equals(client.asTnsname(), oracleInput.getTnsname()) &&
							StringImpl.equals(oracleInput.getServer(), "") &&
							StringImpl.equals(oracleInput.getDb(), "") &&
							StringImpl.equals(oracle.getUser(), oracleInput.getUser());
						return result;
					}
					else if (client.isDetailed())
					{
						genrap.odl.intf.types.server.OracleClientDetailedDescriptor detailed = client.asDetailed();
						// A client-detailed server needs the client driver, but the same detailed
						// descriptor and empty TNS name as a JDBC-thin server.
						bool result = oracleInput.getDriver().eq(genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient()) &&
							oracleInput.getDescriptor().eq(DEF_ORA_DESCRIPTOR) &&
							StringImpl.equals(oracleInput.getTnsname(), "") &&
							StringImpl.equals(detailed.getAddress(), oracleInput.getServer()) &&
							StringImpl.equals(detailed.getDatabase(), oracleInput.getDb()) &&
							StringImpl.equals(oracle.getUser(), oracleInput.getUser());
						return result;
					}
					throw ocean.common.Err.errM(client);
				}
				throw ocean.common.Err.errM(descriptor);
			}
			else if (page.isXml())
			{
			}
			else if (page.isDb2())
			{
			}
			else if (page.isLotus())
			{
			}
			else if (page.isMulti())
			{
			}
			else if (page.isSqlCommands())
			{
			}
			else
			{
				throw ocean.common.Err.errM(page);
			}
			return false;
		}
		
		
		/// <summary>
		/// Returns true only on the visible db2 step when the address, database and user all match.
		/// Every other known step gives false.
		/// </summary>
		private static bool sameDb2Server(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.odl.intf.types.server.DB2Server db2)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStep page = state.getVisibleStep();
			if (page.isFirst())
			{
			}
			else if (page.isMssql())
			{
			}
			else if (page.isOracle())
			{
			}
			else if (page.isXml())
			{
			}
			else if (page.isLotus())
			{
			}
			else if (page.isDb2())
			{
				genrap.ui.appLogic.mgrs.types.DBDataSourceInputs input = state.getDb2StepState().getInput();
				// DB2 identity compares the address, the database and the user, not the password.
				return StringImpl.equals(db2.getAddress(), input.getServer()) && StringImpl.equals(db2.getDatabase(), input.getDb()) && StringImpl.equals(db2.getUser(), input.getUser());
			}
			else if (page.isMulti())
			{
			}
			else if (page.isSqlCommands())
			{
			}
			else
			{
				throw ocean.common.Err.errM(page);
			}
			return false;
		}
		
		
		/// <summary>
		/// True exactly when the xml step is visible. Other known steps give false, and an unknown
		/// step raises an error.
		/// </summary>
		private static bool isXml(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStep page = state.getVisibleStep();
			if (page.isFirst())
			{
			}
			else if (page.isMssql())
			{
			}
			else if (page.isOracle())
			{
			}
			else if (page.isXml())
			{
				return true;
			}
			else if (page.isDb2())
			{
			}
			else if (page.isMulti())
			{
			}
			else if (page.isLotus())
			{
			}
			else if (page.isSqlCommands())
			{
			}
			else
			{
				throw ocean.common.Err.errM(page);
			}
			return false;
		}
		
	
		/// <summary>
		/// Returns true only on the visible lotus step when the file name and server name match.
		/// Other known steps give false.
		/// </summary>
		private static bool sameLotusServer(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.odl.intf.types.server.LotusServer lotus)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStep page = state.getVisibleStep();
			if (page.isFirst())
			{
			}
			else if (page.isMssql())
			{
			}
			else if (page.isOracle())
			{
			}
			else if (page.isXml())
			{
			}
			else if (page.isLotus())
			{
				genrap.ui.appLogic.mgrs.types.LotusDataSourceInputs input = state.getLotusStepState().getInput();
				// Lotus identity compares only the file name and the server name.
				return StringImpl.equals(lotus.getDbFileName(), input.getDbFileName()) && StringImpl.equals(lotus.getServerName(), input.getServer());
			}
			else if (page.isDb2())
			{
			}
			else if (page.isMulti())
			{
			}
			else if (page.isSqlCommands())
			{
			}
			else
			{
				throw ocean.common.Err.errM(page);
			}
			return false;
		}
		
		
		/// <summary>
		/// Returns true only on the visible multi step. The comparison uses the dialog's current
		/// changesEnabled when rebuilding the expected input.
		/// </summary>
		private static bool sameServer(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.odl.intf.types.server.DataSources datasources)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStep page = state.getVisibleStep();
			if (page.isFirst())
			{
			}
			else if (page.isMssql())
			{
			}
			else if (page.isOracle())
			{
			}
			else if (page.isXml())
			{
			}
			else if (page.isDb2())
			{
			}
			else if (page.isLotus())
			{
			}
			else if (page.isMulti())
			{
				genrap.ui.appLogic.mgrs.types.MultiDataSourceInput input = state.getMultiDSStepState().getInput();
				// The multi input counts as the same server only if it equals what createInitInput
				// would build from the document's data sources, so any change in the selection,
				// the names or the parameters counts as a different server.
				return input.eq(createInitInput(datasources, state.getChangesEnabled()));
			}
			else if (page.isSqlCommands())
			{
			}
			else
			{
				throw ocean.common.Err.errM(page);
			}
			return false;
		}
		
		
		/// <summary>
		/// Recomputes the retrieve-metadata flag from the visible step and the server saved at
		/// construction. Example: the document server is mssql and the visible mssql step still has
		/// its address, database and user, with a non-empty ODDL, so the flag is false. With the
		/// oracle step visible instead, sameServer is false and the flag is true.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DataSourceDialogState setRetrieveMetaData(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStep page = state.getVisibleStep();
			// On the first step and the SQL commands step no server is being edited, so the
			// retrieve flag is left unchanged.
			if (!isSecondPage(page))
			{
				return state;
			}
			// The server saved in OuterSettings at construction is the one compared, not any
			// server entered later into the steps.
			genrap.odl.intf.types.server.Server server = state.getOuterSettings().getServer();
			// This starts true so that none and named servers, which skip every comparison, count
			// as unchanged.
			bool sameServer = true;
			if (server.isNone())
			{
			}
			else if (server.isNamed())
			{
			}
			else if (server.isServer())
			{
				// Each server kind is compared only against its own step, so a visible step of
				// another kind makes the result false.
				sameServer = DataSourceNianioHelperFunc.sameServer(state, server.asServer());
			}
			else if (server.isOracle())
			{
				sameServer = DataSourceNianioHelperFunc.sameServer(state, server.asOracle());
			}
			else if (server.isDb2())
			{
				sameServer = DataSourceNianioHelperFunc.sameDb2Server(state, server.asDb2());
			}
			else if (server.isXml())
			{
				// XML counts as the same server whenever the XML step is visible; the file paths
				// are not compared.
				sameServer = DataSourceNianioHelperFunc.isXml(state);
			}
			else if (server.isLotus())
			{
				sameServer = DataSourceNianioHelperFunc.sameLotusServer(state, server.asLotus());
			}
			else if (server.isMulti())
			{
				sameServer = DataSourceNianioHelperFunc.sameServer(state, server.asMulti());
			}
			else if (server.isExternalOracle() || server.isExternalXml() || server.isExternalResultSets())
			{
				throw ocean.common.Err.err("ServerParamsDialog is not supposed to handle Server/externalOracle, externalXml or externalResultSets");
			}
			else
			{
				throw ocean.common.Err.errM(server);
			}
			// Metadata retrieval is off only when the visible step still describes the document's
			// own server and the document's ODDL is not empty; any other case turns it on. None
			// and named servers keep sameServer true.
			state = state.setRetrieveMetaData(((sameServer && !state.getOuterSettings().getEmptyODDL())?false:true));
			return state;
		}
		
		
		
		
		


		/// <summary>
		/// Builds the multi step from a converted data-source list. Example: two data sources with
		/// changesEnabled false give a disabled selection control, and with true an enabled one; an
		/// empty list always gives disabled. Parameter selection always starts disabled.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState createMultiDSStepState(genrap.odl.intf.types.server.DataSources datasources, genrap.config.DatabaseServerOption defVal,
			bool changesEnabled)
		{
			bool selDSChangesEnabled = ((datasources.size() > 0 && changesEnabled)?true:false);
			bool selParamChangesEnabled = false;
			
			// The error table starts empty, and the DSN file chooser starts with an empty path.
			genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState mulDSStepState = genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState.create(
				createInitInput(datasources, true), defVal, DataSourceErrorTable.EMPTY, DsnFileChooserParams.create(""), 
				selDSChangesEnabled,
				selParamChangesEnabled);
			return mulDSStepState;
		}

		
		/// <summary>
		/// Classifies a step as either an overview step or a per-kind editing step.
		/// setRetrieveMetaData relies on this to skip steps where no server is edited.
		/// </summary>
		private static bool isSecondPage(genrap.ui.appLogic.mgrs.types.DataSourceStep step)
		{
			// Only the per-database steps count as second pages; any unknown step raises an error.
			if (step.isFirst() || 
				step.isSqlCommands())
			{
				return false;
			}
			else if (step.isMssql() || 
				step.isOracle() || 
				step.isXml()|| 
				step.isDb2()||
				step.isMulti()||
				step.isLotus())
			{
				return true;
			}
			else
			{
				throw ocean.common.Err.errM(step);
			}
		}
		
		
		/// <summary>
		/// Builds the multi input from a data-source list. When the list is not empty, the first
		/// data source is preselected and its ODBC name, kind and parameters are copied.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.MultiDataSourceInput createInitInput(
			genrap.odl.intf.types.server.DataSources datasources, bool changesEnabled)
		{
			// With no data sources, nothing is selected, the fields are empty and the driver kind
			// defaults to DSN.
			if (datasources.size() == 0)
			{
				return genrap.ui.appLogic.mgrs.types.MultiDataSourceInput.create(
					datasources, genrap.ui.appLogic.mgrs.types.SelectedDSOption.createNone(), genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createNone(), "", "", genrap.odl.intf.types.server.ODBCParameters.EMPTY, genrap.odl.intf.types.server.ODBCDriverKind.createDsn());
			}
			
			// The first data source is preselected, and errN rejects a null first entry.
			genrap.odl.intf.types.server.DataSource firstds = datasources.getAll()[0];
			ocean.common.Err.errN(firstds);
			genrap.ui.appLogic.mgrs.types.SelectedDSOption selected = genrap.ui.appLogic.mgrs.types.SelectedDSOption.createDs(firstds);
			// The body of the first data source fills the remaining fields. The parameter
			// selection starts at none even when parameters exist.
			genrap.odl.intf.types.server.DataSourceBody body = firstds.getBody();
			if (body.isOdbc())
			{
				genrap.odl.intf.types.server.ODBCDriverInfo odbcInfo = body.asOdbc();
				genrap.odl.intf.types.server.ODBCParameters parameters = odbcInfo.getParameters();
				genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption odbcSelected = genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createNone();
				
				// The data-source name comes from the data source itself, while the ODBC name,
				// parameters and kind come from its ODBC body.
				return genrap.ui.appLogic.mgrs.types.MultiDataSourceInput.create(
					datasources, selected, odbcSelected, firstds.getName(), odbcInfo.getName(), parameters, odbcInfo.getKind());
			}
			// Only ODBC bodies are supported; any other body kind is an error.
			throw ocean.common.Err.errM(body);
		}
		

		

		
		/// <summary>
		/// Marks the kind of the document's server as chosen on the first step, and raises an error
		/// for server kinds the dialog does not edit.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceDialogState setChoice(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.odl.intf.types.server.Server server)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceKind kind;
			if (server.isNone())
			{
				kind = genrap.ui.appLogic.mgrs.types.DataSourceKind.createNone();
			}
			else if (server.isServer())
			{
				kind = genrap.ui.appLogic.mgrs.types.DataSourceKind.createMsSql();
			}
			else if (server.isOracle())
			{
				kind = genrap.ui.appLogic.mgrs.types.DataSourceKind.createOracle();
			}
			else if (server.isDb2())
			{
				kind = genrap.ui.appLogic.mgrs.types.DataSourceKind.createDb2();
			}
			else if (server.isXml())
			{
				kind = genrap.ui.appLogic.mgrs.types.DataSourceKind.createXml();
			}
			else if (server.isMulti())
			{
				kind = genrap.ui.appLogic.mgrs.types.DataSourceKind.createMulti();
			}
			else if (server.isLotus())
			{
				kind = genrap.ui.appLogic.mgrs.types.DataSourceKind.createLotus();
			}
			else if (server.isExternalOracle() || server.isExternalXml() || server.isExternalResultSets() || server.isNamed())
			{
				// Named servers are rejected here together with the external kinds.
				throw ocean.common.Err.err("ServerParamsDialog is not supposed to handle Server/externalOracle, externalXml, externalResultSets or named");
			}
			else
			{
				throw ocean.common.Err.errM(server);
			}
			// Only the chosen kind changes; the first step's history default is left as built.
			state = state.setFirstStepState(state.getFirstStepState().setChosen(kind));
            
			return state;
		}

		
		/// <summary>
		/// Only DB2, XML, Lotus and Multi are checked here; SQL Server and Oracle support is
		/// checked through their login and driver lists.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateNotSupportedDataSrcs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state)
		{
			// Each of the four steps gains at most one new error, appended after the errors
			// already in its table.
			genrap.ui.appLogic.mgrs.types.DataSourceDBStepState db2 = state.getDb2StepState();
			genrap.ui.appLogic.mgrs.types.DataSourceXmlStepState xml = state.getXmlStepState();
			genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState lotus = state.getLotusStepState();
			genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState mulDS = state.getMultiDSStepState();
			genrap.ui.appLogic.mgrs.types.SupportedDataSources supported = state.getSupportedSrcs();
			
			// Example: a supported list of [mssql, xml] gives lotus, db2 and multi one error each
			// and leaves xml unchanged.
			lotus = lotus.setStepErrors(updateNotSupported(lotus.getStepErrors(), supported, genrap.ui.appLogic.mgrs.types.SupportedDataSource.createLotus(), LOTUS_DATASRC_NAME));
			db2 = db2.setStepErrors(updateNotSupported(db2.getStepErrors(), supported, genrap.ui.appLogic.mgrs.types.SupportedDataSource.createDb2(), DB2_DATASRC_NAME));		
			xml = xml.setStepErrors(updateNotSupported(xml.getStepErrors(), supported, genrap.ui.appLogic.mgrs.types.SupportedDataSource.createXml(), XML_DATASRC_NAME));
			mulDS = mulDS.setStepErrors(updateNotSupported(mulDS.getStepErrors(), supported, genrap.ui.appLogic.mgrs.types.SupportedDataSource.createMulti(), MULTI_DATASRC_NAME));
			
			// All four steps are written back, whether they changed or not.
			state = state.setDb2StepState(db2);
			state = state.setXmlStepState(xml);
			state = state.setLotusStepState(lotus);
			state = state.setMultiDSStepState(mulDS);
			
			return state;
		}

		
		private static genrap.ui.appLogic.mgrs.types.DataSourceErrorTable updateNotSupported(genrap.ui.appLogic.mgrs.types.DataSourceErrorTable stepErrors, genrap.ui.appLogic.mgrs.types.SupportedDataSources supported, genrap.ui.appLogic.mgrs.types.SupportedDataSource checkedDataSrc, System.String dataSrcName)
		{
			// An unsupported source adds one error carrying the source's display name; supported
			// sources leave the table unchanged.
			if (supported.find(checkedDataSrc) == -1)
			{
				stepErrors = stepErrors.add(genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createDataSourceNotSupported(dataSrcName));
			}
			
			return stepErrors;
		}
		
		
		/// <summary>
		/// Converts the entries in order, one for one. An empty input list gives EMPTY, which makes
		/// every per-kind check fail later.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.SupportedDataSources convertSupportedDataSrcs(genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs)
		{
			genrap.ui.appLogic.mgrs.types.SupportedDataSources result = genrap.ui.appLogic.mgrs.types.SupportedDataSources.EMPTY;
			for (int i = 0; i < dataSrcs.size(); i++)
			{
				genrap.ui.appLogic.intf.types.SupportedDataSource dataSrc = dataSrcs.get(i);
				result = result.add(convertSupportedDataSrc(dataSrc));
			}
			
			return result;
		}

		/// <summary>
		/// Maps each interface-level source kind one to one onto the manager type; an unknown kind
		/// raises an error.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.SupportedDataSource convertSupportedDataSrc(genrap.ui.appLogic.intf.types.SupportedDataSource dataSrc)
		{
			if (dataSrc.isMssql())
			{
				return genrap.ui.appLogic.mgrs.types.SupportedDataSource.createMssql();
			}
			else if (dataSrc.isMssqlTrusted())
			{
				return genrap.ui.appLogic.mgrs.types.SupportedDataSource.createMssqlTrusted();
			}
			else if (dataSrc.isOracle())
			{
				return genrap.ui.appLogic.mgrs.types.SupportedDataSource.createOracle();
			}
			else if (dataSrc.isOracleClient())
			{
				return genrap.ui.appLogic.mgrs.types.SupportedDataSource.createOracleClient();
			}
			else if (dataSrc.isDb2())
			{
				return genrap.ui.appLogic.mgrs.types.SupportedDataSource.createDb2();
			}
			else if (dataSrc.isXml())
			{
				return genrap.ui.appLogic.mgrs.types.SupportedDataSource.createXml();
			}
			else if (dataSrc.isLotus())
			{
				return genrap.ui.appLogic.mgrs.types.SupportedDataSource.createLotus();
			}
			else if (dataSrc.isMulti())
			{
				return genrap.ui.appLogic.mgrs.types.SupportedDataSource.createMulti();
			}
			else
			{
				throw ocean.common.Err.errM(dataSrc);
			}
		}

		
		
		/// <summary>
		/// Collects into a fresh accumulator all UI commands needed to move the dialog from
		/// oldState to newState.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DataSourceExtCmds getChanges(genrap.ui.appLogic.mgrs.types.DataSourceDialogState oldState, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState)
		{
			// A new accumulator is created for each call, so commands from one diff never mix with
			// those of another.
			DataSourceExtCmds.AccST deliverer = new DataSourceExtCmds.AccST();
			// The private overload fills the accumulator, and getResult then returns the collected
			// commands.
			getChanges(oldState, newState, deliverer);
			return deliverer.getResult();
		}
		
		/// <summary>
		/// Each part of the state is compared with eq, and commands are posted only for parts that
		/// differ, so equal states produce no commands. Step contents are posted before the
		/// visible-step change, and the history, buttons, metadata and changes-enabled updates come
		/// last.
		/// </summary>
		private static void getChanges(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			// First-step radio and history commands come first in the posted sequence.
			if (!state.getFirstStepState().eq(newState.getFirstStepState()))
			{
				doFirstStepChanges(state.getFirstStepState(), newState.getFirstStepState(), deliverer);
			}
			if (!state.getMssqlStepState().eq(newState.getMssqlStepState()))
			{
				doMssqlStepChanges(state.getMssqlStepState(), newState.getMssqlStepState(), deliverer);
			}
			if (!state.getLotusStepState().eq(newState.getLotusStepState()))
			{
				doLotusStepChanges(state.getLotusStepState(), newState.getLotusStepState(), deliverer);
			}
			if (!state.getOracleStepState().eq(newState.getOracleStepState()))
			{
				doOracleStepChanges(state.getOracleStepState(), newState.getOracleStepState(), deliverer);
			}
			if (!state.getDb2StepState().eq(newState.getDb2StepState()))
			{
				doDb2StepChanges(state.getDb2StepState(), newState.getDb2StepState(), deliverer);
			}
			if (!state.getXmlStepState().eq(newState.getXmlStepState()))
			{
				doXmlStepChanges(state.getXmlStepState(), newState.getXmlStepState(), deliverer);
			}
			if (!state.getMultiDSStepState().eq(newState.getMultiDSStepState()))
			{
				// The new state's changes flag is passed so that enable commands for the selected
				// data source and parameter use the current permission, not the old one.
				doMultiDSStepChanges(state.getMultiDSStepState(), newState.getMultiDSStepState(), newState.getChangesEnabled(), deliverer);
			}
			if (!state.getCommandsStepState().eq(newState.getCommandsStepState()))
			{
				doSqlCommandsStepChanges(state.getCommandsStepState(), newState.getCommandsStepState(), deliverer);
			}
			// The step change is posted after every field update, so the fields of the step being
			// shown are updated before the step-change command.
			if (!state.getVisibleStep().eq(newState.getVisibleStep()))
			{
				changeVisibleStep(newState, newState.getVisibleStep(), deliverer);
			}
			// Only the current history list is compared and sent; the full history held by the
			// state is never diffed here.
			if (!state.getCurrentHistory().eq(newState.getCurrentHistory()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetCurrentHistoryExtCmd(newState.getCurrentHistory()));
			}
			if (state.getCurrentHistoryEnabled() != newState.getCurrentHistoryEnabled())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetHistoryEnabledExtCmd(newState.getCurrentHistoryEnabled()));
			}
			if (!state.getButtonInfo().eq(newState.getButtonInfo()))
			{
				changeButtons(state.getButtonInfo(), newState.getButtonInfo(), deliverer);
			}
			if (state.getRetrieveMetaData() != newState.getRetrieveMetaData())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createFlipRetrieveMetaDataExtCmd(newState.getRetrieveMetaData()));
			}
			if (state.getChangesEnabled() != newState.getChangesEnabled())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetChangesEnabledExtCmd(newState.getChangesEnabled()));
			}
		}

		/// <summary>
		/// Posts up to three commands, in this order: list, text, selection. The LastServer value
		/// is not diffed.
		/// </summary>
		private static void doSqlCommandsStepChanges(
			genrap.ui.appLogic.mgrs.types.SQLCommandsStepState commandsStepState, genrap.ui.appLogic.mgrs.types.SQLCommandsStepState newCommandsStepState, 
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!commandsStepState.getCommands().eq(newCommandsStepState.getCommands()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSqlCommandsExtCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetSqlCommands(newCommandsStepState.getCommands())));
			}
			// The edited command text and the selected command are sent separately from the
			// command list, so any of the three can change alone.
			if (!StringImpl.equals(commandsStepState.getCommand(), newCommandsStepState.getCommand()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSqlCommandsExtCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetSqlCommandText(newCommandsStepState.getCommand())));
			}
			if (!commandsStepState.getSelectedCmd().eq(newCommandsStepState.getSelectedCmd()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSqlCommandsExtCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetSelectedSqlCommand(newCommandsStepState.getSelectedCmd())));
			}
		}

		/// <summary>
		/// Posts input changes first, then the header, then the two enable flags. When both the
		/// selection and the selection flag change, two enable commands for the selection are
		/// posted: first one derived from the selection and changesEnabled, then one carrying the
		/// stored flag.
		/// </summary>
		private static void doMultiDSStepChanges(
			genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState newMultiDSStepState, bool changesEnabled,
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!multiDSStepState.getInput().eq(newMultiDSStepState.getInput()))
			{
				changeMultiDSInput(multiDSStepState.getInput(), newMultiDSStepState.getInput(), changesEnabled, deliverer);
			}
			if (!multiDSStepState.getStepErrors().eq(newMultiDSStepState.getStepErrors()))
			{
				setHeader(genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardMultiDSMsg()), newMultiDSStepState.getStepErrors(), deliverer);
			}
			if (multiDSStepState.getSelDSChangesEnabled() != newMultiDSStepState.getSelDSChangesEnabled())
			{
				genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd cmd = genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelDSChangesEnabledExtCmd(newMultiDSStepState.getSelDSChangesEnabled());
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(cmd));
			}
			if (multiDSStepState.getSelParamChangesEnabled() != newMultiDSStepState.getSelParamChangesEnabled())
			{
				genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd cmd = genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelParamChangesEnabledExtCmd(newMultiDSStepState.getSelParamChangesEnabled());
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(cmd));
			}
		}

		/// <summary>
		/// Compares the inputs field by field, and each changed field posts one set command holding
		/// its new value.
		/// </summary>
		private static void changeMultiDSInput(genrap.ui.appLogic.mgrs.types.MultiDataSourceInput multiDSInput, genrap.ui.appLogic.mgrs.types.MultiDataSourceInput newMultiDSInput, bool changesEnabled,
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!multiDSInput.getDatasources().eq(newMultiDSInput.getDatasources()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetDatasources(newMultiDSInput.getDatasources())));
			}
			// A selection change posts the new selection and also an enable command derived from
			// it.
			if (!multiDSInput.getSelectedDS().eq(newMultiDSInput.getSelectedDS()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelectedDS(newMultiDSInput.getSelectedDS())));
				// The enabled state of the data-source editing controls follows the selection: it
				// is always false when nothing is selected.
				changeDSChangesEnabled(newMultiDSInput.getSelectedDS(), changesEnabled, deliverer);
			}
			if (!multiDSInput.getSelectedParam().eq(newMultiDSInput.getSelectedParam()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelectedParam(newMultiDSInput.getSelectedParam())));
				// The enabled state of the parameter editing controls follows the selection: it is
				// false when no parameter is selected.
				changeParamChangesEnabled(newMultiDSInput.getSelectedParam(), changesEnabled, deliverer);
			}
			// The names, driver kind and parameters follow, each posted on its own.
			if (!StringImpl.equals(multiDSInput.getDsName(), newMultiDSInput.getDsName()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetDSName(newMultiDSInput.getDsName())));
			}
			if (!StringImpl.equals(multiDSInput.getOdbcName(), newMultiDSInput.getOdbcName()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetODBCName(newMultiDSInput.getOdbcName())));
			}
			if (!multiDSInput.getOdbcDriverKind().eq(newMultiDSInput.getOdbcDriverKind()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetODBCDriverKind(newMultiDSInput.getOdbcDriverKind())));
			}
			if (!multiDSInput.getOdbcParameters().eq(newMultiDSInput.getOdbcParameters()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetODBCParameters(newMultiDSInput.getOdbcParameters())));
			}
		}

		/// <summary>
		/// Posts one change-step command carrying the new visible step.
		/// </summary>
		private static void changeVisibleStep(genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState, genrap.ui.appLogic.mgrs.types.DataSourceStep visibleStep2, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createChangeStepExtCmd(visibleStep2));
		}

		/// <summary>
		/// Example: old flags {next true, ok false} and new flags {next false, ok true} post next
		/// disabled, ok enabled and then OK as the default button.
		/// </summary>
		private static void changeButtons(genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo buttonInfo, genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo buttonInfo2, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (buttonInfo.getNextEnabled() != buttonInfo2.getNextEnabled())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetNextEnabledExtCmd(buttonInfo2.getNextEnabled()));
			}
			if (buttonInfo.getOkEnabled() != buttonInfo2.getOkEnabled())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetOkEnabledExtCmd(buttonInfo2.getOkEnabled()));
			}
			// The default-button command is posted on every button change, even when only prev
			// changed, with OK taking precedence over Next. When neither is enabled, no
			// default-button command is posted.
			if (buttonInfo2.getOkEnabled())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetDefaultButtonExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDefaultButtonType.createOk()));
			}
			else if (buttonInfo2.getNextEnabled())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetDefaultButtonExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDefaultButtonType.createNext()));
			}
			if (buttonInfo.getPrevEnabled() != buttonInfo2.getPrevEnabled())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetPrevEnabledExtCmd(buttonInfo2.getPrevEnabled()));
			}
		}

		/// <summary>
		/// Unlike changeMssqlInput, no trusted switch is posted; db2 inputs in this code are always
		/// built with trusted false. The four fields are sent in server, database, user, password
		/// order.
		/// </summary>
		private static void changeDb2Input(genrap.ui.appLogic.mgrs.types.DBDataSourceInputs input, genrap.ui.appLogic.mgrs.types.DBDataSourceInputs input2, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!StringImpl.equals(input.getServer(), input2.getServer()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetServerNameExtCmd(input2.getServer())));
			}
			if (!StringImpl.equals(input.getDb(), input2.getDb()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetDbNameExtCmd(input2.getDb())));
			}
			if (!StringImpl.equals(input.getUser(), input2.getUser()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetUserNameExtCmd(input2.getUser())));
			}
			if (!StringImpl.equals(input.getPassword(), input2.getPassword()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetPasswordExtCmd(input2.getPassword())));
			}
		}

		/// <summary>
		/// Fields are sent in server, database, trusted switch, user, password order, each only
		/// when it changed.
		/// </summary>
		private static void changeMssqlInput(genrap.ui.appLogic.mgrs.types.DBDataSourceInputs input, genrap.ui.appLogic.mgrs.types.DBDataSourceInputs input2, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			bool not_trusted = true;
			
			if (!StringImpl.equals(input.getServer(), input2.getServer()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetServerNameExtCmd(input2.getServer())));
			}
			if (!StringImpl.equals(input.getDb(), input2.getDb()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetDbNameExtCmd(input2.getDb())));
			}
			// The XOR with true inverts the old flag, so this is true exactly when the trusted
			// flag changed. For example, old false becomes true, which equals a new true and posts
			// the switch; old true becomes false, which equals a new false and posts it too.
			if ((input.getTrusted() ^ not_trusted) == input2.getTrusted())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSwitchTrustedExtCmd(input2.getTrusted())));
			}
			if (!StringImpl.equals(input.getUser(), input2.getUser()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetUserNameExtCmd(input2.getUser())));
			}
			if (!StringImpl.equals(input.getPassword(), input2.getPassword()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetPasswordExtCmd(input2.getPassword())));
			}
		}

		/// <summary>
		/// Driver and descriptor kinds are sent as dedicated commands that carry no value, then the
		/// five text fields follow. An unknown driver or descriptor raises an error.
		/// </summary>
		private static void changeOracleInput(genrap.ui.appLogic.mgrs.types.OracleDBInputs input, genrap.ui.appLogic.mgrs.types.OracleDBInputs input2, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!input.getDriver().eq(input2.getDriver()))
			{
				genrap.ui.appLogic.mgrs.types.OracleDBDriver driver = input2.getDriver();
				if (driver.isNative())
				{
					deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetNativeExtCmd()));
				}
				else if (driver.isClient())
				{
					deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetClientExtCmd()));
				}
				else
				{
					throw ocean.common.Err.errM(driver);
				}
			}
			if (!input.getDescriptor().eq(input2.getDescriptor()))
			{
				genrap.ui.appLogic.mgrs.types.OracleDBDescriptor descriptor = input2.getDescriptor();
				if (descriptor.isTnsname())
				{
					deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetTnsnameDescrExtCmd()));
				}
				else if (descriptor.isDetailed())
				{
					deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetDetailedDescrExtCmd()));
				}
				else
				{
					throw ocean.common.Err.errM(descriptor);
				}
			}
			if (!StringImpl.equals(input.getTnsname(), input2.getTnsname()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetTnsnameExtCmd(input2.getTnsname())));
			}
			if (!StringImpl.equals(input.getServer(), input2.getServer()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetServerExtCmd(input2.getServer())));
			}
			if (!StringImpl.equals(input.getDb(), input2.getDb()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetDatabaseExtCmd(input2.getDb())));
			}
			if (!StringImpl.equals(input.getUser(), input2.getUser()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetUserExtCmd(input2.getUser())));
			}
			if (!StringImpl.equals(input.getPassword(), input2.getPassword()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetPasswordExtCmd(input2.getPassword())));
			}
		}

		/// <summary>
		/// The XML path and the XSD path are posted separately, so each can change alone.
		/// </summary>
		private static void changeXmlInput(genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs input, genrap.ui.appLogic.mgrs.types.XMLDataSourceInputs input2, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!StringImpl.equals(input.getXml(), input2.getXml()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createXmlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepExtCmd.createSetXmlFileExtCmd(input2.getXml())));
			}
			if (!StringImpl.equals(input.getXsd(), input2.getXsd()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createXmlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepExtCmd.createSetXsdFileExtCmd(input2.getXsd())));
			}
		}

		/// <summary>
		/// The file name and server name are posted separately, each only when it changed.
		/// </summary>
		private static void changeLotusInput(genrap.ui.appLogic.mgrs.types.LotusDataSourceInputs input, genrap.ui.appLogic.mgrs.types.LotusDataSourceInputs input2, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!StringImpl.equals(input.getDbFileName(), input2.getDbFileName()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createLotusStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmd.createSetDBFileNameExtCmd(input2.getDbFileName())));
			}
			if (!StringImpl.equals(input.getServer(), input2.getServer()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createLotusStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmd.createSetServerExtCmd(input2.getServer())));
			}
		}

		/// <summary>
		/// Unlike doMssqlStepChanges, the user/password enabled flag is not diffed for the db2
		/// step. Only the input, history choice and header are compared.
		/// </summary>
		private static void doDb2StepChanges(
			genrap.ui.appLogic.mgrs.types.DataSourceDBStepState db2StepState, genrap.ui.appLogic.mgrs.types.DataSourceDBStepState db2StepState2, 
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!db2StepState.getInput().eq(db2StepState2.getInput()))
			{
				changeDb2Input(db2StepState.getInput(), db2StepState2.getInput(), deliverer);
			}
			if (!db2StepState.getLastHistoryChosen().eq(db2StepState2.getLastHistoryChosen()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createChooseFromHistoryListExtCmd(db2StepState2.getLastHistoryChosen()));
			}
			if (!db2StepState.getStepErrors().eq(db2StepState2.getStepErrors()))
			{
				setHeader(genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(
					genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardDb2Msg()), db2StepState2.getStepErrors(), deliverer);
			}
		}

		/// <summary>
		/// The radio selection is posted first, then the history choice.
		/// </summary>
		private static void doFirstStepChanges(genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState state, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState state2, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!state.getChosen().eq(state2.getChosen()))
			{
				
				setRadioButton(state.getChosen(), state2.getChosen(), deliverer);
			}
			if (!state.getLastHistoryChosen().eq(state2.getLastHistoryChosen()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createChooseFromHistoryListExtCmd(state2.getLastHistoryChosen()));
			}
		}

		/// <summary>
		/// Posts the input, history choice, header and user/password flag, in that order, each only
		/// when it changed.
		/// </summary>
		private static void doMssqlStepChanges(
			genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state2, 
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!state.getInput().eq(state2.getInput()))
			{
				changeMssqlInput(state.getInput(), state2.getInput(), deliverer);
			}
			if (!state.getLastHistoryChosen().eq(state2.getLastHistoryChosen()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createChooseFromHistoryListExtCmd(state2.getLastHistoryChosen()));
			}
			if (!state.getStepErrors().eq(state2.getStepErrors()))
			{
				setHeader(genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(
					genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardMssqlMsg()), state2.getStepErrors(), deliverer);
			}
			if (state.getUserPwdEnabled() != state2.getUserPwdEnabled())
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetUserPwdEnabledExtCmd(state2.getUserPwdEnabled())));
			}
		}
		
		/// <summary>
		/// Runs only when the error tables differ, so the header is posted again whenever any entry
		/// changes, even when entry 0 stays the same. Example: errors [authentication, not
		/// supported] show the authentication error, and an empty table shows the normal message.
		/// </summary>
		private static void setHeader(genrap.ui.appLogic.mgrs.types.DataSourceHeader header, genrap.ui.appLogic.mgrs.types.DataSourceErrorTable stepErrors, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			// Only the first error in the table is shown. An empty table restores the step's
			// normal header.
			genrap.ui.appLogic.mgrs.types.DataSourceHeader toSet = ((stepErrors.size() == 0)? header : genrap.ui.appLogic.mgrs.types.DataSourceHeader.createError(stepErrors.get(0)));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetHeaderExtCmd(toSet));
		}
		
		/// <summary>
		/// Example: selection none posts false whatever changesEnabled is, while a selected data
		/// source with changesEnabled true posts true.
		/// </summary>
		private static void changeDSChangesEnabled(genrap.ui.appLogic.mgrs.types.SelectedDSOption sel, bool changesEnabled, 
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd cmd;
			if (sel.isNone())
			{
				cmd = genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelDSChangesEnabledExtCmd(false);
			}
			else if (sel.isDs())
			{
				cmd = genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelDSChangesEnabledExtCmd(changesEnabled);
			}
			else
			{
				throw ocean.common.Err.errM(sel);
			}
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(cmd));
		}
		
		
		/// <summary>
		/// Example: parameter selection none posts false, while a selected parameter with
		/// changesEnabled false also posts false, because the permission is passed through.
		/// </summary>
		private static void changeParamChangesEnabled(genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption sel, bool changesEnabled,
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd cmd;
			if (sel.isNone())
			{
				cmd = genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelParamChangesEnabledExtCmd(false);
			}
			else if (sel.isParam())
			{
				cmd = genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelParamChangesEnabledExtCmd(changesEnabled);
			}
			else
			{
				throw ocean.common.Err.errM(sel);
			}
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(cmd));
		}
		
		
		
		/// <summary>
		/// Posts the input, history choice, header and then the three control flags, each only when
		/// it changed.
		/// </summary>
		private static void doOracleStepChanges(
			genrap.ui.appLogic.mgrs.types.OracleDBStepState oracleStepState, genrap.ui.appLogic.mgrs.types.OracleDBStepState oracleStepState2, 
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!oracleStepState.getInput().eq(oracleStepState2.getInput()))
			{
				changeOracleInput(oracleStepState.getInput(), oracleStepState2.getInput(), deliverer);
			}
			if (!oracleStepState.getLastHistoryChosen().eq(oracleStepState2.getLastHistoryChosen()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createChooseFromHistoryListExtCmd(oracleStepState2.getLastHistoryChosen()));
			}
			if (!oracleStepState.getStepErrors().eq(oracleStepState2.getStepErrors()))
			{
				setHeader(genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(
					genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardOracleMsg()), oracleStepState2.getStepErrors(), deliverer);
			}
			if (oracleStepState.getDetailsEnabled() != oracleStepState2.getDetailsEnabled())
			{
				genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd cmd = genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetDetailsEnabledExtCmd(oracleStepState2.getDetailsEnabled());
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(cmd));
			}
			if (oracleStepState.getTnsnameEnabled() != oracleStepState2.getTnsnameEnabled())
			{
				genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd cmd = genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetTnsnameEnabledExtCmd(oracleStepState2.getTnsnameEnabled());
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(cmd));
			}
			if (oracleStepState.getTnsRadioButtonEnabled() != oracleStepState2.getTnsRadioButtonEnabled())
			{
				genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd cmd = genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetTnsRadioButtonEnabledExtCmd(oracleStepState2.getTnsRadioButtonEnabled());
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(cmd));
			}
		}

		/// <summary>
		/// The xml step has no control flags, so only the input, history choice and header are
		/// diffed.
		/// </summary>
		private static void doXmlStepChanges(
			genrap.ui.appLogic.mgrs.types.DataSourceXmlStepState xmlStepState, genrap.ui.appLogic.mgrs.types.DataSourceXmlStepState xmlStepState2, 
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!xmlStepState.getInput().eq(xmlStepState2.getInput()))
			{
				changeXmlInput(xmlStepState.getInput(), xmlStepState2.getInput(), deliverer);
			}
			if (!xmlStepState.getLastHistoryChosen().eq(xmlStepState2.getLastHistoryChosen()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createChooseFromHistoryListExtCmd
                    (xmlStepState2.getLastHistoryChosen()));
			}
			if (!xmlStepState.getStepErrors().eq(xmlStepState2.getStepErrors()))
			{
				setHeader(genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(
					genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardXmlMsg()), xmlStepState2.getStepErrors(), deliverer);
			}
		}

		/// <summary>
		/// Like the xml step, the lotus step diffs only the input, history choice and header.
		/// </summary>
		private static void doLotusStepChanges(
			genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState lotusStepState, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState lotusStepState2, 
			genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (!lotusStepState.getInput().eq(lotusStepState2.getInput()))
			{
				changeLotusInput(lotusStepState.getInput(), lotusStepState2.getInput(), deliverer);
			}
			if (!lotusStepState.getLastHistoryChosen().eq(lotusStepState2.getLastHistoryChosen()))
			{
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createChooseFromHistoryListExtCmd
					(lotusStepState2.getLastHistoryChosen()));
			}
			if (!lotusStepState.getStepErrors().eq(lotusStepState2.getStepErrors()))
			{
				setHeader(genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(
					genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardLotusMsg()), lotusStepState2.getStepErrors(), deliverer);
			}
		}

		
		private static void setRadioButton(genrap.ui.appLogic.mgrs.types.DataSourceKind oldKind, genrap.ui.appLogic.mgrs.types.DataSourceKind newKind, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			// The old kind is deselected before the new one is selected. For the same kind both
			// commands would cancel out, but this method runs only when the chosen kind differs.
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createFirstStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceFirstStepExtCmd.createSetSelectedExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceRBSelection.create(oldKind, false))));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createFirstStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceFirstStepExtCmd.createSetSelectedExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceRBSelection.create(newKind, true))));
		}
	}
}
