/*
 * Opens GenRAP documents in their combinations: a .grs file, a grs schema held in memory, an
 * initial report, or a new blank document, each optionally with a .ufn file or schema. It then
 * brings the resulting schema (ODDL) and database server into the document. doOpenDocuments is the
 * entry point: it disables retrieving on the document, opens the ufn side first through
 * doOpenUfnDoc, and hands that result (server option, schema, retrieval flag) to the grs opener
 * for the chosen case. The grs openers append the grs and ufn schemas through mdManager. They then
 * either re-enable retrieving directly or pass control to metadata retrieval or server setup, with
 * after-finish procs to continue the work.
 */
using ocean.common;
using ocean.models;

using genrap.lang.helpers;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.fileFormat;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.appargs.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.types;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.lang;
using genrap.logic.intf.appliers;
using FSPath = genrap.ui.compLib.types.FSPath;
using SupportedDataSources = genrap.ui.appLogic.intf.types.SupportedDataSources;

namespace genrap.ui.appLogic.mgrs.operations
{
	/// <summary>
	/// <para>Class used to execute the following operations:</para>
	/// <list type="x">
	///	<item>create a new GenRAP document</item>
	///	<item>open an existing GenRAP file (.grs)</item>
	///	<item>create initial report (&amp;G) document</item>
	///	<item>open GenRAP UFN file (.ufn)</item>
	///	<item>a combination between opening a .grs and .ufn</item>
	///	<item>save documents information to an existing file</item>
	///	<item>save documents information and open into new grs file</item>
	///	<item>close the currently opened document</item>
	/// </list>
	/// </summary>
	public partial class FileOperations
	{
		/// <summary>
		/// Held by doOpenGrsFile for the whole read-and-open of a .grs file, so two opens through
		/// this instance do not interleave.
		/// </summary>
		private readonly Monitor @lock = new Monitor();
		private readonly Monitor confLock = new Monitor();
		private readonly Monitor dsDialogShownLock = new Monitor();

		private readonly ParentComp parentComp;

		private readonly CompsFactory cFactory;
		private readonly PathOperations pathOperations;
		private readonly genrap.logic.intf.appliers.AppCmd.MMIntf appMM;
		private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		private readonly genrap.logic.intf.appliers.DocumentCmd.MMIntf documentMM;
		private readonly genrap.logic.intf.appliers.UFSCompCmd.MMIntf ufCompMM;
		private readonly Model documentModel;
		private readonly Model elStateM;
		private readonly Model ufsM;

		private readonly Model configModel;

		private readonly Model storeInfoM;

		private readonly ErrorDialog dialog;
		/// <summary>
		/// May be null; the constructor stores the wrapped handler, not the one passed in, so calls
		/// through this field go via FileOpHandlerWrapper, which also holds this instance.
		/// </summary>
		private readonly FileOperationsHandler fileOperationsHandlerOrNull;
		/// <summary>
		/// Same as the field above, but wrapped in AppletFileOpHandler; null when no applet handler
		/// was supplied.
		/// </summary>
		private readonly FileOpHandlerForApplet fileOpHandlerForAppletOrNull;
		private readonly ReposedReportFileHandler fileRepositoryHandler;
		private readonly Model stateM;
		private readonly Model appStateM;

		/// <summary>
		/// Created in the constructor with java.lang.Boolean.FALSE as its initial value rather than
		/// being passed in, so each instance starts with its own flag cleared.
		/// </summary>
		private readonly SimpleModel dsDialogShownSM;

		private readonly Dictionary dictionary;
		private readonly Proc doClearCacheProc;
		private readonly ConvertIntf convertFunc;
		private readonly SupportedDataSources dataSrcs;
		private readonly StatusBarOperationInstance statOps;

		/// <summary>
		/// Both runners work on appMM; the grs runner is built with two false flags, the ufn runner
		/// with the shorter constructor.
		/// </summary>
		private readonly LongOpRunner grsOpRunner;
		private readonly LongOpRunner ufnOpRunner;
		private const string PATH_UP_MOVE = "../";
		private const string CURRENT_DIR = "./";
		/// <summary>
		/// Shared no-op callbacks and the two retrieving states. RETR_DISABLED is set at the start
		/// of an open. RETR_ENABLED is set on cancels and on branches that do not hand over to a
		/// retrieval.
		/// </summary>
		private static readonly ArgProc EMPTY_ARG_PROC = new EmptyArgProc();
		private static readonly Proc EMPTY_PROC = new EmptyProc();
		private static readonly RetrievingState RETR_ENABLED = RetrievingState.create(true);
		private static readonly RetrievingState RETR_DISABLED = RetrievingState.create(false);

		/// <summary>
		/// Procs bound to this instance, built from the NewGrsProc, OpenGrsProc, OpenConfigProc,
		/// SaveConfigProc and ResetConfigProc types.
		/// </summary>
		private readonly Proc dcf;
		private readonly Proc dcg;
		private readonly Proc dch;
		private readonly Proc dci;
		private readonly Proc dcj;
		private readonly ProcQueue downloadQueue;


		private readonly MetaDataManager mdManager;

		private readonly OdbcInfo odbcInfo;

		public FileOperations(ParentComp parentComp,
							CompsFactory cFactory,
							PathOperations pathOperations,
							genrap.logic.intf.appliers.AppCmd.MMIntf appMM,
							genrap.logic.intf.appliers.DocumentCmd.MMIntf documentMM,
							genrap.logic.intf.appliers.UFSCompCmd.MMIntf ufCompMM,
							Model documentModel,
							Model configModel,
							Model elStateM,
							Model ufsM,
							Model repStateM,
							Model appStateM,
							ErrorDialog dialog,
							ConvertIntf convertFunc,
							FileOpHandlerForApplet fileOpHandlerForAppletOrNull,
							FileOperationsHandler fileOperationsHandlerOrNull,
							ReposedReportFileHandler fileRepositoryHandler,
							Proc doClearCacheProc,
							SupportedDataSources dataSrcs,
							Dictionary dictionary,
							StatusBarOperation statOps,
							genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM,
							genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM,
							Model storeInfoM,
							ProcQueue downloadQueue,
							MetaDataManager mdManager,
							OdbcInfo odbcInfo)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.pathOperations = pathOperations;

			this.appMM = appMM;
			this.documentMM = documentMM;
			this.configMM = configMM;
			this.logicMM = logicMM;
			this.ufCompMM = ufCompMM;

			this.documentModel = documentModel;
			this.configModel = configModel;
			this.elStateM = elStateM;
			this.ufsM = ufsM;

			this.storeInfoM = storeInfoM;

			this.dialog = dialog;
			this.convertFunc = convertFunc;
			this.mdManager = mdManager;
			this.odbcInfo = odbcInfo;

			// Keeps its own status-bar instance from getNewInstance rather than the object passed
			// in.
			this.statOps = statOps.getNewInstance();

			this.grsOpRunner = new LongOpRunner(appMM, false, false, "GrsOperations");
			this.ufnOpRunner = new LongOpRunner(appMM, "UfnOperations");

			// A call with both handlers null is reported through Err.err; each non-null handler is
			// then wrapped below.
			if(fileOperationsHandlerOrNull == null && fileOpHandlerForAppletOrNull == null) {
				Err.err("At least one file handler needs to be supplied");
			}

			// Wrapping passes this instance to each wrapper; a null argument stays null.
			this.fileOperationsHandlerOrNull = tryGetFOpHandler(fileOperationsHandlerOrNull);
			this.fileOpHandlerForAppletOrNull = tryGetFOpAppletHandler(fileOpHandlerForAppletOrNull);
			this.fileRepositoryHandler = fileRepositoryHandler;

			this.stateM = repStateM;
			this.appStateM = appStateM;

			dsDialogShownSM = new SimpleModel(java.lang.Boolean.FALSE);

			this.dataSrcs = dataSrcs;
			this.dictionary = dictionary;
			this.doClearCacheProc = doClearCacheProc;

			this.downloadQueue = downloadQueue;

			// Created last, after every other field is assigned, so each proc receives a fully
			// set-up instance.
			dcf = new NewGrsProc(this);
			dcg = new OpenGrsProc(this);
			dch = new OpenConfigProc(this);
			dci = new SaveConfigProc(this);
			dcj = new ResetConfigProc(this);
		}

		private FileOpHandlerForApplet tryGetFOpAppletHandler(FileOpHandlerForApplet fileOpHandlerForAppletOrNull)
		{
			return fileOpHandlerForAppletOrNull == null ?
				null :
				getFOpAppletHandler(fileOpHandlerForAppletOrNull);
		}

		private FileOpHandlerForApplet getFOpAppletHandler(FileOpHandlerForApplet fileOpHandlerForApplet)
		{
			return new AppletFileOpHandler(this, fileOpHandlerForApplet);
		}

		private FileOperationsHandler tryGetFOpHandler(FileOperationsHandler fileOperationsHandlerOrNull)
		{
			return fileOperationsHandlerOrNull == null ?
				null :
				getFOpHandler(fileOperationsHandlerOrNull);
		}

		private FileOperationsHandler getFOpHandler(FileOperationsHandler fileOperationsHandler)
		{
			return new FileOpHandlerWrapper(this, fileOperationsHandler);
		}

		/// <summary>
		/// Handles an append result when metadata is to be retrieved. An ODDL result starts
		/// retrieval with forced adding and a RetrieveDependenciesProc to run afterwards. A cancel
		/// only turns retrieving back on, and any other variant is an error.
		/// </summary>
		private void applyAppResultWithRetrieve(SetODDLResult appRes, bool apiMode)
		{
			if(appRes.isOddl()) {
				Proc afterFinish = new RetrieveDependenciesProc(this, apiMode);
				mdManager.retrieve(appRes.asOddl(),
					afterFinish,
					null,
					SchemaSynchMode.createForcedAdding());
			} else if(appRes.isCancel()) {
				documentMM.setRetrievingState(RETR_ENABLED);
			} else {
				throw Err.errM(appRes);
			}
		}

		/// <summary>
		/// Returns the server option of a ufn result, or a none option when the ufn was cancelled
		/// or not requested; an unknown variant throws. The three helpers below follow the same
		/// three-way pattern.
		/// </summary>
		private static AppendUfnServerOpt getServerOpt(AppendUfnResultOption resOpt)
		{
			return resOpt.isResult() ?
				resOpt.asResult().getServerOpt() :
				resOpt.isCancel() || resOpt.isNone() ?
					AppendUfnServerOpt.createNone() :
					throw Err.errM(resOpt);
		}

		/// <summary>
		/// Cancel and none yield null, which the grs openers receive as baseSchOrNull, meaning no
		/// base schema.
		/// </summary>
		private static ODDLSchema tryGetSchema(AppendUfnResultOption resOpt)
		{
			return resOpt.isResult() ?
				resOpt.asResult().getOddl() :
				resOpt.isCancel() || resOpt.isNone() ?
					(ODDLSchema)null :
					throw Err.errM(resOpt);
		}

		/// <summary>
		/// A true retrieveAsParam returns before resOpt is inspected, so an unknown variant throws
		/// only when it is false. Otherwise the result's empty-ODDL flag decides: a ufn with an
		/// empty ODDL and retrieveAsParam false gives true.
		/// </summary>
		private static bool checkRetrMetadata(AppendUfnResultOption resOpt, bool retrieveAsParam)
		{
			return retrieveAsParam ?
				true :
				resOpt.isResult() ?
					resOpt.asResult().getEmptyODDL() :
					resOpt.isCancel() || resOpt.isNone() ?
						false :
						throw Err.errM(resOpt);
		}

		/// <summary>
		/// Cancel and none count as unchanged, giving false.
		/// </summary>
		private static bool checkChangedUfn(AppendUfnResultOption resOpt)
		{
			return resOpt.isResult() ?
				resOpt.asResult().getChangedUfn() :
				resOpt.isCancel() || resOpt.isNone() ?
					false :
					throw Err.errM(resOpt);
		}

		/// <summary>
		/// <para>Open a new GenRAP document based on the supplied objects.</para>
		/// </summary>
		/// <param name="docs">description of required document</param>
		public virtual void doOpenDocuments(ArgsOpenDoc docs)
		{
			// closePrevFile is always true, so hideUfnCompid equals !apiMode: false in API mode,
			// true otherwise. The same flag is passed as useUfnServer to doOpenUfnDoc and as
			// serverFromDocs to doOpenGrsFile.
			const bool closePrevFile = true;
			FileOperations _this = this;

			ArgsOpenGrs openGrs = docs.getGrs();
			bool apiMode = docs.getApiMode();
			bool hideUfnCompid = apiMode ^ closePrevFile;

			// Retrieving is disabled up front; each branch below, or the work it hands over to,
			// must turn it back on.
			documentMM.setRetrievingState(RETR_DISABLED);

			if(openGrs.isNone()) {
				AppendUfnResultOption ufnRes = _this.doOpenUfnDoc(docs.getUfn(), hideUfnCompid, apiMode);
				// No grs requested: only the ufn is opened, and applyResult finishes the metadata
				// side.
				_this.applyResult(ufnRes, apiMode, checkRetrMetadata(ufnRes, docs.getRetrieveSchema()));
			} else if(openGrs.isEmpty()) {
				// Empty grs: a new document is created first so the ufn opens into it, and it is
				// marked associated only if a ufn actually opened.
				_this.doNewGrs();

				AppendUfnResultOption ufnRes = _this.doOpenUfnDoc(docs.getUfn(), hideUfnCompid, apiMode);
				_this.applyResult(ufnRes, apiMode, checkRetrMetadata(ufnRes, docs.getRetrieveSchema()));
				if(isUfnOpened(ufnRes)) {
					documentMM.setIsAssociated(true);
				}
			} else if(openGrs.isFile()) {
				// The ufn is opened before the grs file, so its server option and schema can be
				// passed on.
				AppendUfnResultOption ufnRes = _this.doOpenUfnDoc(docs.getUfn(), hideUfnCompid, apiMode);
				AppendUfnServerOpt serverOpt = getServerOpt(ufnRes);

				// openAssociatedUfn is the inverse of isUfnOpened: the ufn path stored inside the
				// grs is followed only when the caller opened no ufn.
				_this.doOpenGrsFile(FSPath.create(openGrs.asFile()),
					!isUfnOpened(ufnRes),
					hideUfnCompid,

					tryGetSchema(ufnRes),
					checkRetrMetadata(ufnRes, docs.getRetrieveSchema()),

					serverOpt,
					apiMode);
			} else if(openGrs.isSchema()) {
				AppendUfnResultOption ufnRes = _this.doOpenUfnDoc(docs.getUfn(), hideUfnCompid, apiMode);
				AppendUfnServerOpt serverOpt = getServerOpt(ufnRes);

				// The grs comes from a schema in memory, so no file handler or lock is involved.
				_this.openGrsWithoutPath(openGrs.asSchema(),
										apiMode,
										checkRetrMetadata(ufnRes, docs.getRetrieveSchema()),
										tryGetSchema(ufnRes),
										serverOpt);
			} else if(openGrs.isInitReport()) {
				// For an initial report the empty ODDL is applied before the ufn is opened.
				mdManager.applyEmptyOddl();
				AppendUfnResultOption ufnRes = _this.doOpenUfnDoc(docs.getUfn(), hideUfnCompid, apiMode);
				AppendUfnServerOpt serverOpt = getServerOpt(ufnRes);

				_this.openInitReport(openGrs.asInitReport(),
										checkRetrMetadata(ufnRes, docs.getRetrieveSchema()),
										tryGetSchema(ufnRes),
										apiMode,
										serverOpt,
										checkChangedUfn(ufnRes));
			} else {
				throw Err.errM(openGrs);
			}
		}

		private void openInitReport(InitReport initReport, bool retrMetadata, ODDLSchema baseSchOrNull, bool apiMode, AppendUfnServerOpt serverOpt, bool changedUfn)
		{
			FileOperations _this = this;
			// The new document is opened first; server and metadata are set on it afterwards.
			appMM.openNewGrsWithInitReport(initReport, SimpleDataDictHelper.getSimpleDataDict(dictionary));

			// In API mode the ufn server option is ignored entirely, and control goes straight to
			// the retrieve-or-set step below.
			if(!apiMode) {
				if(serverOpt.isServer()) {
					AppendUfnServer data = serverOpt.asServer();

					Server server = _this.toServer(data.getDbServerOpt());

					ArgProc afterFinish = createSetServerResultProc(server, apiMode);

					bool offline = data.getOffline();

					// If online and retrieval is wanted, the server is set and metadata is
					// retrieved with user-driven synchronisation. Otherwise only the server is
					// set, with a state from tryCreateOfflineState.
					if(!offline && retrMetadata) {
						mdManager.setServerAndRetrieveMetaData(server,
							baseSchOrNull,
							afterFinish,
							EMPTY_PROC,
							SchemaSynchMode.createUserDrivenMode());
					} else {
						ODDLState oddlState = _this.tryCreateOfflineState(server, offline);
						mdManager.setServer(server, baseSchOrNull, oddlState, afterFinish, changedUfn);
					}
					// Returns without touching the retrieving state here, so the retrieve-or-set
					// step below is skipped whenever the ufn supplied a server.
					return;
				} else if(!serverOpt.isNone()) {
					throw Err.errM(serverOpt);
				}
			}

			if(retrMetadata) {
				Proc afterFinish = new RetrieveDependenciesProc(this, apiMode);
				mdManager.retrieve(baseSchOrNull,
					afterFinish,
					null,
					SchemaSynchMode.createForcedAdding());
			} else {
				// Without retrieval, a base schema, if present, is written straight into the
				// document with the changed-ufn flag. Retrieving is re-enabled even when there was
				// no schema.
				if(baseSchOrNull != null) {
					ODDLValue oddlValue = MetaDataHelper.createODDLValue(baseSchOrNull);
					documentMM.setODDLValue(oddlValue, changedUfn);
				}

				documentMM.setRetrievingState(RETR_ENABLED);
			}
		}

		/// <summary>
		/// Turns the ufn argument into an AppendUfnResultOption: none gives a none option, a file
		/// goes through doOpenUfnFile, and a schema is opened in memory.
		/// </summary>
		private AppendUfnResultOption doOpenUfnDoc(ArgsOpenUfn ufn, bool useUfnServer, bool apiMode)
		{
			FileOperations _this = this;

			if(ufn.isNone()) {
				return AppendUfnResultOption.createNone();
			} else if(ufn.isFile()) {
				return _this.doOpenUfnFile(FSPath.create(ufn.asFile()), useUfnServer, apiMode, false);
			} else if(ufn.isSchema()) {
				UFSchemaCompact ufnSchema = ufn.asSchema().getUfn();

				// Without the ufn server the schema opens with no path, and the result is repacked
				// with a none server option. With it, the server password step runs before
				// opening.
				if(!useUfnServer) {

					AppendUfnResult res = _this.openUfn(ufnSchema, null, apiMode, false);

					return AppendUfnResultOption.createResult(AppendUfnResultFull.create(res.getOddl(), res.getChangedUfn(), res.getEmptyODDL(), AppendUfnServerOpt.createNone()));
				} else {
					return _this.setServerPasswdAndOpenUfn(ufnSchema, null, apiMode, false);
				}
			} else {
				throw Err.errM(ufn);
			}
		}

		/// <summary>
		/// Returns true when something was opened, from the grs or from the readDataReport
		/// fallback. Returns false on a read error, a missing handler or a declined save.
		/// </summary>
		private bool doOpenGrsFile(FSPath path, bool openAssociatedUfn, bool serverFromDocs, ODDLSchema baseSchOrNull, bool retrMetadata, AppendUfnServerOpt serverOpt, bool apiMode)
		{
			FileOperations _this = this;

			lock(@lock) {
				FileOperationsHandler fileReaderOrNull = fileOperationsHandlerOrNull;

				// Only the desktop handler reads .grs files here; without it the open is reported
				// through Err.info and abandoned.
				if(fileReaderOrNull == null) {
					Err.info("File handler can not be instantiated.");
					return false;
				}

				GenrapGrsOrError grsResult = null;
				try {
					grsResult = fileReaderOrNull.tryReadGrs(path);
				} catch(UserError err) {
					UserError ue = err;
					Err.errN(path, fileReaderOrNull);
					if(_this.readDataReport(path, fileReaderOrNull)) {
						return true;
					} else {
						_this.showDetailedUserError(ue);
						return false;
					}
				}

				// A null read result gets the same data-report fallback, followed by an
				// incorrect-file-type message.
				if(grsResult == null) {
					if(_this.readDataReport(path, fileReaderOrNull)) {
						return true;
					} else {
						dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(MessageDictLabelKeys.getIncorrectFileType()));
						return false;
					}
				}

				if(grsResult.isGrs()) {
					GenrapGrs grs = grsResult.asGrs();

					{
						// A grs that names a ufn file opens it too, unless the caller already
						// opened a ufn. If the current ufn has unsaved changes and
						// SavingBeforeOpeningAssociatedUFNFile returns false, nothing is opened.
						UFNFilePath ufnPathOrNull = grs.tryGetUfnFile();
						if(ufnPathOrNull != null) {
							if(openAssociatedUfn) {
								if(_this.getDocument().getUfn().getIsChanged() && !_this.SavingBeforeOpeningAssociatedUFNFile()) {
									return false;
								}
								return _this.openGrsWithUfn(grs, path, ufnPathOrNull, serverFromDocs, apiMode);
							}
						}
					}

					// Reached when the grs names no ufn or a ufn was already supplied; the grs
					// server is asked for only when openAssociatedUfn is also true.
					return _this.openGrsOnly(path, grs, serverFromDocs && openAssociatedUfn, baseSchOrNull, retrMetadata, serverOpt, apiMode);
				} else if(grsResult.isError()) {
					_this.showDetailedUserError(grsResult.asError());
					return false;
				} else {
					throw Err.errM(grsResult);
				}
			}
		}

		/// <summary>
		/// Opens a grs together with the ufn file it names. The ufn is resolved first through
		/// openAssocUfn, then the server is chosen and the ufn contents are opened. The grs is
		/// opened with that server, and finally the schemas are appended.
		/// </summary>
		private bool openGrsWithUfn(GenrapGrs grs, FSPath grsPath, UFNFilePath ufnPath, bool serverFromDocs, bool apiMode)
		{
			FileOperations _this = this;

			AssocResult associated = AssocResult.createNone();
			AssocUfnOption ufnResOrCancel = _this.openAssocUfn(ufnPath, grsPath);

			documentMM.setRetrievingState(RETR_DISABLED);

			// Defaults used when the ufn is cancelled: keep the grs server, no base schema, treat
			// the ufn as changed and do not retrieve.
			DatabaseServerResult serverResult = DatabaseServerResult.createSame();
			ODDLSchema oddl = null;
			bool changedUfn = true;
			bool emptyODDL = false;
			DatabaseServerOption ufnServerOrNull = _this.tryGetAssociatedUfnServer(ufnResOrCancel);
			// When the ufn carries its own server, the grs server only sets the store-password
			// flag, and in server mode the user is asked for the ufn server's password. Otherwise
			// the grs server is requested.
			if(ufnServerOrNull != null) {
				appMM.setStoreServerPasswdInGrs(_this.createFlagStorePasswd(grs.getServer()));

				if(serverFromDocs) {
					DatabaseServerResult otherOrSame = DatabaseServerResult.createOther(ufnServerOrNull);

					GrsSetServerPasswdResult servUfn = _this.setServerPasswd(otherOrSame, ufnServerOrNull);

					if(servUfn.isServerResult()) {
						serverResult = servUfn.asServerResult();
					} else if(servUfn.isCancel()) {
						// A cancelled server prompt re-enables retrieving, since it was disabled
						// above, and aborts the open.
						documentMM.setRetrievingState(RETR_ENABLED);
						return false;
					} else {
						throw Err.errM(servUfn);
					}
				}
			} else {
				if(serverFromDocs) {
					GrsSetServerPasswdResult serverOrCancel = _this.getServer(grs.getServer(), grsPath.getPath());
					if(serverOrCancel.isServerResult()) {
						serverResult = serverOrCancel.asServerResult();
					} else if(serverOrCancel.isCancel()) {
						documentMM.setRetrievingState(RETR_ENABLED);
						return false;
					} else {
						throw Err.errM(serverOrCancel);
					}
				}
			}

			if(ufnResOrCancel.isResult()) {
				AssocUfnResult ufnRes = ufnResOrCancel.asResult();
				associated = ufnRes.getAssociated();

				// The ufn is opened from its own path, and its schema, changed flag and empty-ODDL
				// flag replace the defaults.
				AppendUfnResult ufnResult = _this.openUfn(ufnRes.getUfn().getUfn().getUfn(), FSPath.create(ufnRes.getUfn().getPath()), apiMode, false);

				oddl = ufnResult.getOddl();
				changedUfn = ufnResult.getChangedUfn();
				emptyODDL = ufnResult.getEmptyODDL();
			} else if(!ufnResOrCancel.isCancel()) {
				throw Err.errM(ufnResOrCancel);
			}

			appMM.openGrs(grs,
						TypeConverter.fromCompLib(grsPath),
						SimpleDataDictHelper.getSimpleDataDict(dictionary),
						serverResult);

			// The association state is applied after appMM.openGrs, onto the newly opened
			// document.
			if(associated.isNone()) {
				//do nothing
			} else if(associated.isAssoc()) {
				documentMM.setIsAssociated(true);
			} else if(associated.isAssocWithChange()) {
				documentMM.setIsAssociatedWithChangeDocument(true);

			} else {
				throw Err.errM(associated);
			}

			ODDLState oddlStateOrNull = _this.tryCreateODDLState(serverResult);

			// The ufn schema is the base and the grs schema and args are appended onto it; the new
			// server is null when the grs keeps its own.
			SetODDLResult oddlResult = mdManager.appendGrsOddl(oddl,
																grs.tryGetOddlSchema(),
																grs.getArgs(),
																grs.getRpt().getEntityParams(),
																_this.tryGetNewServer(serverResult),
																oddlStateOrNull,
																false);

			// emptyODDL is passed as retrMetaData, so retrieval follows from the ufn having an
			// empty schema.
			_this.applyServerResult(apiMode, serverResult, oddlResult, changedUfn, emptyODDL);

			return true;
		}

		/// <summary>
		/// Null when the ufn was cancelled; otherwise whatever tryGetServer returns from the ufn
		/// schema.
		/// </summary>
		private DatabaseServerOption tryGetAssociatedUfnServer(AssocUfnOption openAssocUfnResult)
		{
			return
			openAssocUfnResult.isResult() ?
				openAssocUfnResult.asResult().getUfn().getUfn().getUfn().tryGetServer() :
				openAssocUfnResult.isCancel() ?
					(DatabaseServerOption) null
					: throw Err.errM(openAssocUfnResult);
		}

		/// <summary>
		/// Same maps to null, meaning the grs keeps its stored server; Other and Offline both
		/// convert their server option through toServer.
		/// </summary>
		private Server tryGetNewServer(DatabaseServerResult servRes)
		{
			FileOperations _this = this;
			return servRes.isSame() ?
				null :
				servRes.isOther() ?
					_this.toServer(servRes.asOther()) :
					servRes.isOffline() ?
						_this.toServer(servRes.asOffline()) :
						throw Err.errM(servRes);
		}

		private bool openGrsOnly(FSPath path, GenrapGrs grs, bool serverFromDocs, ODDLSchema baseSchOrNull, bool retrMetadata, AppendUfnServerOpt serverOpt, bool apiMode)
		{
			FileOperations _this = this;

			DatabaseServerResult serverResult = DatabaseServerResult.createSame();
			// A server cancel here re-enables retrieving before returning, since the caller may
			// already have disabled it.
			if(serverFromDocs) {
				GrsSetServerPasswdResult serverOrCancel = _this.getServer(grs.getServer(), path.getPath());
				if(serverOrCancel.isServerResult()) {
					serverResult = serverOrCancel.asServerResult();
				} else if(serverOrCancel.isCancel()) {
					documentMM.setRetrievingState(RETR_ENABLED);
					return false;
				} else {
					throw Err.errM(serverOrCancel);
				}
			}

			// Retrieving is disabled only after the server prompt, so a cancel above returns with
			// it enabled.
			documentMM.setRetrievingState(RETR_DISABLED);

			// A server from the opened ufn overrides any server chosen from the grs above, as
			// offline or as Other.
			if(serverOpt.isServer()) {
				AppendUfnServer data = serverOpt.asServer();
				var ufnServOpt = data.getDbServerOpt();

				serverResult = data.getOffline() ?
								DatabaseServerResult.createOffline(ufnServOpt) :
								DatabaseServerResult.createOther(ufnServOpt);
			} else if(!serverOpt.isNone()) {
				throw Err.errM(serverOpt);
			}

			appMM.openGrs(grs,
						TypeConverter.fromCompLib(path),
						SimpleDataDictHelper.getSimpleDataDict(dictionary),
						serverResult);

			ODDLState oddlStateOrNull = _this.tryCreateODDLState(serverResult);

			// checkChangedUfn is always true here, and the caller's retrMetadata decides whether
			// metadata is retrieved.
			SetODDLResult oddlResult = mdManager.appendGrsOddl(baseSchOrNull,
																grs.tryGetOddlSchema(),
																grs.getArgs(),
																grs.getRpt().getEntityParams(),
																_this.tryGetNewServer(serverResult),
																oddlStateOrNull,
																false);

			_this.applyServerResult(apiMode, serverResult, oddlResult, true, retrMetadata);

			return true;
		}

		/// <summary>
		/// Only an offline result needs an explicit ODDL state; Same and Other give null, and
		/// unknown variants throw.
		/// </summary>
		private ODDLState tryCreateODDLState(DatabaseServerResult servRes)
		{
			return servRes.isSame() || servRes.isOther() ?
				null :
				!servRes.isOffline() ?
					throw Err.errM(servRes) :
					ODDLState.createOffline();
		}

		/// <summary>
		/// <para>Open a grs without file specified.</para>
		/// </summary>
		private bool openGrsWithoutPath(GenrapGrs grs, bool apiMode, bool retrMetadata, ODDLSchema baseSchOrNull, AppendUfnServerOpt serverOpt)
		{
			FileOperations _this = this;

			DatabaseServerResult serverResult = DatabaseServerResult.createSame();

			// In API mode the ufn server option is ignored and the grs keeps its server (Same).
			if(!apiMode) {
				if(serverOpt.isServer()) {
					AppendUfnServer data = serverOpt.asServer();
					var ufnServOpt = data.getDbServerOpt();

					serverResult = data.getOffline() ?
									DatabaseServerResult.createOffline(ufnServOpt) :
									DatabaseServerResult.createOther(ufnServOpt);
				} else if(!serverOpt.isNone()) {
					throw Err.errM(serverOpt);
				}
			}

			appMM.openGrsWithoutFSPath(grs, SimpleDataDictHelper.getSimpleDataDict(dictionary));

			// Unlike the file openers, this passes no ODDL state, even for an offline server, and
			// forwards apiMode as the last argument.
			SetODDLResult oddlAppendResult = mdManager.appendGrsOddl(baseSchOrNull,
																	grs.tryGetOddlSchema(),
																	grs.getArgs(),
																	grs.getRpt().getEntityParams(),
																	_this.tryGetNewServer(serverResult),
																	null,
																	apiMode);

			// With retrieval, the chosen serverResult is not used further; the append result goes
			// to applyAppResultWithRetrieve.
			if(retrMetadata) {
				_this.applyAppResultWithRetrieve(oddlAppendResult, apiMode);
			} else {
				_this.applyServerResult(apiMode, serverResult, oddlAppendResult, true, false);
			}

			return true;
		}

		/// <summary>
		/// <para>Callback executed once openGrs and openUfn have finished or failed.</para>
		/// </summary>
		private void applyServerResult(bool apiMode, DatabaseServerResult servRes, SetODDLResult appRes, bool checkChangedUfn, bool retrMetaData)
		{
			// Other and Offline both call the server overload, using quiet appending outside API
			// mode and forced adding in it. They differ in two arguments: Other passes
			// retrMetaData and false, Offline passes false and true.
			if(appRes.isOddl()) {
				FileOperations _this = this;
				// Same means the grs keeps its server and no connection is made, so retrieving
				// comes back at once (as doOpenDocuments expects of every branch).
				if(servRes.isSame()) {
					documentMM.setRetrievingState(RETR_ENABLED);
				} else if(servRes.isOther()) {
					_this.applyServerResult(apiMode, servRes.asOther(), appRes.asOddl(), retrMetaData, !apiMode ?
																									SchemaSynchMode.createQuietAppending(QuietAppendingParams.create(false)) :
																									SchemaSynchMode.createForcedAdding(), checkChangedUfn, false);
				} else if(servRes.isOffline()) {
					_this.applyServerResult(apiMode, servRes.asOffline(), appRes.asOddl(), false, !apiMode ?
																									SchemaSynchMode.createQuietAppending(QuietAppendingParams.create(false)) :
																									SchemaSynchMode.createForcedAdding(), checkChangedUfn, true);
				} else {
					throw Err.errM(servRes);
				}
			} else if(appRes.isCancel()) {
				// A cancelled append starts no retrieval, so retrieving is re-enabled here.
				documentMM.setRetrievingState(RETR_ENABLED);
			} else {
				throw Err.errM(appRes);
			}
		}
	}
}
