/*
 * Applies application-level commands to an immutable AppDoc held in a field. Each AppMM command
 * builds a sub-applier (document, viewport, config or repository) from the current part of appDoc
 * and runs one operation on it. It takes the result back with dispose() and stores a new AppDoc
 * through the matching setter. Sub-appliers read _enclosing.appDoc when they are created, so a
 * later step sees what earlier steps stored. For example, the viewport applier has to be built
 * after the new document is set. dispose() on AppApplier hands the final AppDoc back and clears
 * the field.
 */
using genrap.config;
using genrap.config.ui.types;
using genrap.logic.appliers.helpers;
using genrap.logic.impl;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.odl;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.registration.types;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.fileFormat;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using DatabaseServerOption = genrap.ufn.intf.types.DatabaseServerOption;
using FSPath = genrap.logic.intf.appliers.FSPath;
using FSPathOption = genrap.logic.intf.appliers.FSPathOption;
using ServerState = genrap.logic.intf.appliers.ServerState;
namespace genrap.logic.appliers
{
	public class AppApplier : AppApplierIntf
	{
		/// <summary>
		/// Passed to every DocumentApplier this class creates.
		/// </summary>
		private readonly FontMS fontms;
		/// <summary>
		/// Replaced, never edited, by each command; null after dispose().
		/// </summary>
		private AppDoc appDoc;
		
		public AppApplier(AppDoc appDoc, FontMS fontms)
		{
			this.appDoc = appDoc;
			this.fontms = fontms;
		}
		
		/// <summary>
		/// Each call returns a new AppMM, but every AppMM shares this applier's appDoc.
		/// </summary>
		public virtual AppCmd.MMIntf getMM()
		{
			return createAppMM();
		}
		
		/// <summary>
		/// Clears the field before the check, so a second dispose() finds null and fails the
		/// ensure.
		/// </summary>
		public virtual AppDoc dispose()
		{
			AppDoc result = appDoc;
			appDoc = null;
			ocean.common.Err.ensure(result != null);
			return result;
		}
		
		private AppCmd.MMIntf createAppMM()
		{
			return new AppMM(this);
		}
		
		/// <summary>
		/// Keeps at most one key per key type. Registered data holding keys of types A and B, given
		/// a new B key, becomes [A, new B]: the old B is dropped and the new key is appended.
		/// Unregistered, no-need-to-register and error inputs all fall through to a fresh
		/// registered list containing only the new key. Any other variant throws.
		/// </summary>
		private static RegistrationDataOrError appendKey(RegistrationDataOrError data, RegistrationKey key)
		{
			if (data.isData())
			{
				RegistrationData dataOrNoNeedToRegister = data.asData();
				if (dataOrNoNeedToRegister.isUnregistered())
				{
				}
				else if (dataOrNoNeedToRegister.isRegistered())
				{
					RegisteredData withoutConflicting = RegisteredData.EMPTY;
					RegisteredData orig = dataOrNoNeedToRegister.asRegistered();
					for (int i = 0; i < orig.size(); i++)
					{
						if (!orig.get(i).getKeyType().eq(key.getKeyType()))
						{
							withoutConflicting = withoutConflicting.add(orig.get(i));
						}
					}
					withoutConflicting = withoutConflicting.add(key);
					return RegistrationDataOrError.createData(RegistrationData.createRegistered(withoutConflicting));
				}
				else if (dataOrNoNeedToRegister.isNoNeedToRegister())
				{
				}
				else
				{
					throw ocean.common.Err.errM(dataOrNoNeedToRegister);
				}
			}
			else if (data.isError())
			{
			}
			else
			{
				throw ocean.common.Err.errM(data);
			}
			return RegistrationDataOrError.createData(RegistrationData.createRegistered(RegisteredData.EMPTY.add(key)));
		}
		
		/// <summary>
		/// Takes the UF schema from the document's logic and returns UFNHelpers' enhanced names for
		/// it.
		/// </summary>
		private static UFNames getUFNames(AppDoc ad)
		{
			UFSchema ufs = ad.getDocument().getLogic().getUfs();
			return UFNHelpers.getEnhancedUFNames(ufs);
		}
		
		/// <summary>
		/// Rebuilds the main menu from the config's main-menu state and a dynamic state derived
		/// from config and dictionary. Commands call it after changing the config so the menu
		/// reflects the new values.
		/// </summary>
		private void  updateMainMenu()
		{
			DynamicMenuState dms = DynamicMenuStateCreator.createDynamicState(appDoc.getConfig(), appDoc.getDictionary());
			FullMenuView menu = FullMenuCreatorFunc.create(appDoc.getConfig().getMainMenuState(), dms);
			appDoc = appDoc.setMainMenu(menu);
		}

        public class AppMM : AppCmd.MMIntf
        {
            /// <summary>
            /// Every command reads and replaces the outer applier's appDoc through this reference.
            /// </summary>
            private readonly AppApplier _enclosing;
        
            
            public AppMM(AppApplier _enclosing)
            {
                this._enclosing = _enclosing;
            }
            
            public virtual void  openGrs(GenrapGrs grs, FSPath filePath, SimpleDataDict sdd, DatabaseServerResult dsr)
            {
                doOpenGrs(grs, filePath, sdd, dsr);
            }
            
            /// <summary>
            /// Maps null to the none option, so callers can pass an optional path.
            /// </summary>
            private FSPathOption mkPathOpt(FSPath pathOrNull)
            {
                FSPathOption pathOpt;
                if (pathOrNull == null)
                {
                    pathOpt = FSPathOption.createNone();
                }
                else
                {
                    pathOpt = FSPathOption.createPath(pathOrNull);
                }
                return pathOpt;
            }
            
            /// <summary>
            /// A null path leaves config and menu untouched. Otherwise the path is recorded in the
            /// config and the menu is rebuilt.
            /// </summary>
            private void  setGrsPath(FSPath pathOrNull)
            {
                if (pathOrNull == null)
                {
                    return ;
                }
                ConfigApplier cfg = createConfigApplier();
                cfg.getMM().setGrsPath(pathOrNull);
                _enclosing.appDoc = _enclosing.appDoc.setConfig(cfg.dispose());
                _enclosing.updateMainMenu();
            }
            
            private void  setUfnPath(FSPath pathOrNull)
            {
                if (pathOrNull == null)
                {
                    return ;
                }
                ConfigApplier cfg = createConfigApplier();
                cfg.getMM().setUfnPath(pathOrNull);
                _enclosing.appDoc = _enclosing.appDoc.setConfig(cfg.dispose());
                _enclosing.updateMainMenu();
            }
            
            /// <summary>
            /// The visual flags are read before the document changes, and the document is opened
            /// with them. The viewport applier is created only after setDocument, so it starts from
            /// the new document's viewport. The path is remembered last, once the document and
            /// viewport are both in place.
            /// </summary>
            private void  doOpenGrs(GenrapGrs grs, FSPath filePathOrNull, SimpleDataDict sdd, DatabaseServerResult dsr)
            {
                VisualFlags conf = _enclosing.appDoc.getConfig().getConfig().getVisualFlags();
                FSPathOption filePathOpt = mkPathOpt(filePathOrNull);
                DocumentApplier da = createDocumentApplier();
                da.getMM().openFile(grs, filePathOpt, sdd, dsr, conf);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                ViewportApplier va = createViewportApplier();
                va.getMM().show(ConfigHelper.convertToLogApp(conf.getZoom()));
                // setViewport builds on the current appDoc, which is why it runs after the
                // document was stored.
                _enclosing.appDoc = setViewport(va.dispose());
                setGrsPath(filePathOrNull);
            }
            
            /// <summary>
            /// Uses the createSame server result instead of taking one from the caller.
            /// </summary>
            public virtual void  openGrsForPrinting(GenrapGrs report, FSPath path, SimpleDataDict sdd)
            {
                DatabaseServerResult dsr = DatabaseServerResult.createSame();
                doOpenGrs(report, path, sdd, dsr);
            }
            
            /// <summary>
            /// With a null path, nothing is recorded in the config.
            /// </summary>
            public virtual void  openGrsWithoutFSPath(GenrapGrs grs, SimpleDataDict sdd)
            {
                DatabaseServerResult dsr = DatabaseServerResult.createSame();
                doOpenGrs(grs, null, sdd, dsr);
            }
            
            public virtual void  openEmptyGrs(SimpleDataDict sdd)
            {
                openEmptyGrs(RSQueryArgs.EMPTY, sdd);
            }
            
            /// <summary>
            /// Wraps a fresh initial report schema with the given query args and no database
            /// server. No path is set, so the config stays unchanged.
            /// </summary>
            private void  openEmptyGrs(RSQueryArgs args, SimpleDataDict sdd)
            {
                VisualFlags conf = _enclosing.appDoc.getConfig().getConfig().getVisualFlags();
                ReportSchema rs = DocumentHelper.createInitReportSchema();
                GenrapGrs grs = GenrapGrs.create(rs, null, null, args, DatabaseServerOption.createNone(), null);
                DocumentApplier da = createDocumentApplier();
                DatabaseServerResult dsr = DatabaseServerResult.createSame();
                da.getMM().openFile(grs, mkPathOpt(null), sdd, dsr, conf);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                ViewportApplier va = createViewportApplier();
                va.getMM().show(ConfigHelper.convertToLogApp(conf.getZoom()));
                _enclosing.appDoc = setViewport(va.dispose());
            }
            
            /// <summary>
            /// Fills the document from an initial report, then shows the viewport at the configured
            /// zoom; no file path is recorded.
            /// </summary>
            public virtual void  openNewGrsWithInitReport(InitReport initReport, SimpleDataDict sdd)
            {
                VisualFlags conf = _enclosing.appDoc.getConfig().getConfig().getVisualFlags();
                DocumentApplier da = createDocumentApplier();
                da.getMM().insertInitReport(initReport, sdd, conf);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                ViewportApplier va = createViewportApplier();
                va.getMM().show(ConfigHelper.convertToLogApp(conf.getZoom()));
                _enclosing.appDoc = setViewport(va.dispose());
            }
            
            /// <summary>
            /// Changes only the document's file path and the config's remembered GRS path, then
            /// rebuilds the menu.
            /// </summary>
            public virtual void  saveGrs(FSPath filePath)
            {
                DocumentApplier da = createDocumentApplier();
                da.getMM().setFilePath(filePath);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                setGrsPath(filePath);
            }
            
            /// <summary>
            /// The viewport applier is built from the document as it is after close() and is then
            /// hidden.
            /// </summary>
            public virtual void  closeGrs()
            {
                DocumentApplier da = createDocumentApplier();
                da.getMM().close();
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                ViewportApplier va = createViewportApplier();
                va.getMM().hide();
                _enclosing.appDoc = setViewport(va.dispose());
            }
            
            /// <summary>
            /// Any DocumentCmd is dispatched to the document applier through MMConv.asSimple.
            /// </summary>
            public virtual void  documentCmd(DocumentCmd cmd)
            {
                DocumentApplier da = createDocumentApplier();
                DocumentCmd.MMConv.asSimple(da.getMM()).invoke(cmd);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
            }
            
            private ViewportApplier createViewportApplier()
            {
                return new ViewportApplier(_enclosing.appDoc.getDocument().getLogic().getViewport());
            }
            
            /// <summary>
            /// Reads the run flags, info-storing settings and repository state at creation time.
            /// Changes made by the setStore* commands or setRepositoryCmd therefore apply to the
            /// next document applier created.
            /// </summary>
            private DocumentApplier createDocumentApplier()
            {
                return new DocumentApplier(_enclosing.appDoc.getDocument(), _enclosing.fontms, isRepositoryOpen(), _enclosing.appDoc.getAppState().getRunFlags(), _enclosing.appDoc.getAppState().getInfoStoring());
            }
            
            private ConfigApplier createConfigApplier()
            {
                return new ConfigApplier(_enclosing.appDoc.getConfig());
            }
            
            /// <summary>
            /// No repository gives false and a value gives true; any other option throws.
            /// </summary>
            private bool isRepositoryOpen()
            {
                RepositoryDocOption opt = _enclosing.appDoc.getRepository();
                bool result;
                if (opt.isNone())
                {
                    result = false;
                }
                else if (opt.isValue())
                {
                    result = true;
                }
                else
                {
                    throw ocean.common.Err.err();
                }
                return result;
            }
            
            private ServerState getServerState()
            {
                return _enclosing.appDoc.getDocument().getDocument().getStore().getServerState();
            }
            
            /// <summary>
            /// Builds the index with a newly created ODL factory.
            /// </summary>
            private ODDLIndex index(ODDLSchema oddl)
            {
                return ODLFactory.create().getIndex(oddl);
            }
            
            /// <summary>
            /// The path goes to the document even when it is null; setUfnPath then skips the config
            /// update.
            /// </summary>
            public virtual void  openUfn(UFSchemaCompact ufn, FSPath path)
            {
                DocumentApplier da = createDocumentApplier();
                da.getMM().openUfnFile(ufn, path);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                setUfnPath(path);
            }
            
            public virtual void  openUfnWithoutFSPath(UFSchemaCompact ufn)
            {
                openUfn(ufn, null);
            }
            
            /// <summary>
            /// Builds an empty UF schema for the current document's server and compacts it; no path
            /// is recorded.
            /// </summary>
            public virtual void  openEmptyUfn()
            {
                UFSchemaCompact ufn = UFNFactory.create().compactify(UFNHelpers.getEmptySchema(getServerState().getServer()));
                DocumentApplier da = createDocumentApplier();
                da.getMM().openUfnFile(ufn, null);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
            }
            
            public virtual void  saveUfn(FSPath filePath)
            {
                DocumentApplier da = createDocumentApplier();
                da.getMM().setUfnFilePath(filePath);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                setUfnPath(filePath);
            }
            
            /// <summary>
            /// Same sequence as doOpenGrs, but loads through openOldFile.
            /// </summary>
            public virtual void  openDataReport(DataReport dr, FSPath filePath, SimpleDataDict sdd)
            {
                VisualFlags conf = _enclosing.appDoc.getConfig().getConfig().getVisualFlags();
                DocumentApplier da = createDocumentApplier();
                da.getMM().openOldFile(dr, filePath, sdd, conf);
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                ViewportApplier va = createViewportApplier();
                va.getMM().show(ConfigHelper.convertToLogApp(conf.getZoom()));
                _enclosing.appDoc = setViewport(va.dispose());
                setGrsPath(filePath);
            }
            
            /// <summary>
            /// Rebuilds the nesting from logic to document to app around the new viewport. It
            /// returns the new AppDoc without storing it; the caller assigns it.
            /// </summary>
            private AppDoc setViewport(ViewportDoc vpd)
            {
                LogicDoc logic = _enclosing.appDoc.getDocument().getLogic().setViewport(vpd);
                DocumentDoc doc = _enclosing.appDoc.getDocument().setLogic(logic);
                return _enclosing.appDoc.setDocument(doc);
            }
            
            /// <summary>
            /// A counter of pending long operations that endLongOp decrements; two begins and one
            /// end leave 1.
            /// </summary>
            public virtual void  beginLongOp()
            {
                AppState ast = _enclosing.appDoc.getAppState();
                ast = ast.setPendingOps(ast.getPendingOps() + 1);
                _enclosing.appDoc = _enclosing.appDoc.setAppState(ast);
            }
            
            public virtual void  endLongOp()
            {
                AppState ast = _enclosing.appDoc.getAppState();
                ast = ast.setPendingOps(ast.getPendingOps() - 1);
                _enclosing.appDoc = _enclosing.appDoc.setAppState(ast);
            }
            
            /// <summary>
            /// Only sets the closing flag in the app state.
            /// </summary>
            public virtual void  exit()
            {
                AppState ast = _enclosing.appDoc.getAppState();
                ast = ast.setClosing(true);
                _enclosing.appDoc = _enclosing.appDoc.setAppState(ast);
            }
            
            private RepositoryApplier createRepositoryApplier()
            {
                return new RepositoryApplier(_enclosing.appDoc.getRepository());
            }
            
            /// <summary>
            /// The document applier is created after the new repository is stored, so updateActions
            /// sees the updated open or closed state.
            /// </summary>
            public virtual void  setRepositoryCmd(RepositoryCmd cmd)
            {
                RepositoryApplier ra = createRepositoryApplier();
                RepositoryCmd.MMConv.asSimple(ra.getMM()).invoke(cmd);
                _enclosing.appDoc = _enclosing.appDoc.setRepository(ra.dispose());
                DocumentApplier da = createDocumentApplier();
                da.getMM().updateActions();
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
            }
            
            /// <summary>
            /// The config is stored first, so the document's UFS and condition-selection components
            /// are updated from the new config. The menu is rebuilt last.
            /// </summary>
            public virtual void  configCmd(ConfigCmd cmd)
            {
                ConfigApplier ca = createConfigApplier();
                ConfigCmd.MMConv.asSimple(ca.getMM()).invoke(cmd);
                _enclosing.appDoc = _enclosing.appDoc.setConfig(ca.dispose());
                DocumentApplier da = createDocumentApplier();
                da.getMM().ufsCompCmd(UFSCompCmd.createUpdateFromConfig(_enclosing.appDoc.getConfig()));
                da.getMM().condSelCmd(CondSelCompCmd.mkUpdateFromConfig(_enclosing.appDoc.getConfig()));
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                _enclosing.updateMainMenu();
            }
            
            
            /// <summary>
            /// Merges the key into the current registration data using appendKey's one-key-per-type
            /// rule.
            /// </summary>
            public virtual void  addRegistrationKey(RegistrationKey key)
            {
                RegistrationDataOrError withKey = AppApplier.appendKey(_enclosing.appDoc.getAppState().getRegistrationData(), key);
                _enclosing.appDoc = _enclosing.appDoc.setAppState(_enclosing.appDoc.getAppState().setRegistrationData(withKey));
            }
            
            /// <summary>
            /// The setStore* commands change only app-state flags; a document applier reads them
            /// when it is next created.
            /// </summary>
            public virtual void  setStoreServerPasswdInUfn(bool value)
            {
                AppState state = _enclosing.appDoc.getAppState();
                InfoStoringStruct storing = state.getInfoStoring();
                storing = storing.setStoreServerPasswdInUfn(value);
                state = state.setInfoStoring(storing);
                _enclosing.appDoc = _enclosing.appDoc.setAppState(state);
            }
            
            public virtual void  setStoreServerPasswdInGrs(bool value)
            {
                AppState state = _enclosing.appDoc.getAppState();
                InfoStoringStruct storing = state.getInfoStoring();
                storing = storing.setStoreServerPasswdInGrs(value);
                state = state.setInfoStoring(storing);
                _enclosing.appDoc = _enclosing.appDoc.setAppState(state);
            }
            
            public virtual void  setStoreODDLInUfn(bool value)
            {
                AppState state = _enclosing.appDoc.getAppState();
                InfoStoringStruct storing = state.getInfoStoring();
                storing = storing.setStoreODDLInUfn(value);
                state = state.setInfoStoring(storing);
                _enclosing.appDoc = _enclosing.appDoc.setAppState(state);
            }
            
            /// <summary>
            /// fConf is re-read from appDoc, so the document gets the config that ConfigApplier
            /// stored, not the raw argument.
            /// </summary>
            public virtual void  openConfig(FullConfig fConf)
            {
                ConfigApplier ca = createConfigApplier();
                ca.getMM().openConfig(fConf);
                _enclosing.appDoc = _enclosing.appDoc.setConfig(ca.dispose());
                fConf = _enclosing.appDoc.getConfig();
                VisualFlags conf = fConf.getConfig().getVisualFlags();
                DocumentApplier da = createDocumentApplier();
                da.getMM().logicCmd(LogicCmd.createSetVisualFlags(conf));
                da.getMM().ufsCompCmd(UFSCompCmd.createUpdateFromConfig(fConf));
                _enclosing.appDoc = _enclosing.appDoc.setDocument(da.dispose());
                _enclosing.updateMainMenu();
            }
            
            /// <summary>
            /// When no repository is open the selection change is ignored; any other option throws.
            /// </summary>
            public virtual void  changeRepositoryTreeSel(ReposedReportPath value)
            {
                RepositoryDocOption opt = _enclosing.appDoc.getRepository();
                if (opt.isNone())
                {
                }
                else if (opt.isValue())
                {
                    RepositoryDoc rd = opt.asValue();
                    rd = rd.setSelected(value);
                    _enclosing.appDoc = _enclosing.appDoc.setRepository(RepositoryDocOption.createValue(rd));
                }
                else
                {
                    throw ocean.common.Err.errM(opt);
                }
            }
        }
    }
}
