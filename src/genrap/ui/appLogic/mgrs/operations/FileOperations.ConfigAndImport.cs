/*
 * Handles the configuration lifecycle (open, edit, reset, save), opening and importing reports,
 * opening UFN files and saving the registration key. Each change to the configuration runs under
 * confLock. The new FullConfig goes to appMM first, and then the SimpleDataDict and UFSDict are
 * rebuilt from the dictionary and passed on. Import takes three steps in order:
 * tryChooseImportFile closes the current report and picks a file, a tryParseImport method reads
 * it, and openImportedReport opens the result. Long-running opens are wrapped in Proc objects and
 * run on grsOpRunner with a status message. When an applet file handler is set, saving or
 * resetting the configuration and opening a report return at once.
 */
using genrap.logic.intf.appliers;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.models.common;
using genrap.ui.lang;
using ocean.common;
using ocean.fileaccess;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.operations {

    public partial class FileOperations {
        private partial class UfnOperations {
            /// <summary>
            /// Starts false when the object is constructed.
            /// </summary>
            public bool grsChanged;
            private FileOperations owner;

            /// <summary>
            /// Returns the result of either a plain save or a save-as. With no handler it shows an
            /// error and returns false. When the UFN was never given a path, or its path fails the
            /// access check, it falls back to saveAsUfn with the current version. Otherwise it
            /// saves in place to that path.
            /// </summary>
            public virtual bool doSaveUfn() {
                var handlerOpt = owner.fileOperationsHandlerOrNull;
                if (handlerOpt == null) {
                    owner.showNoHandlerError();
                    return false;
                } else {
                    var document = owner.getDocument();
                    // Null when the UFN document has no stored file path yet, for example one that
                    // was never saved.
                    genrap.logic.intf.appliers.FSPath ufsFilePathOption = document.getUfn().tryGetUfsFilePath();
                    if (ufsFilePathOption == null) {
                        return saveAsUfn(genrap.ui.compLib.types.Version.createCurrent());
                    } else {
                        var pathOut = genrap.ui.appLogic.helpers.TypeConverter.toCompLib(ufsFilePathOption);
                        // An inaccessible file is not an error here; the user is told why, and
                        // then a save-as dialog offers another file.
                        if (!owner.checkAccessToFile(pathOut, handlerOpt)) {
                            ocean.models.Model message;
                            // The wording depends on whether a report is associated, so the user
                            // learns that the association is affected too.
                            if (!owner.isGrsAssociated()) {
                                message = owner.dictionary.@get(genrap.lang.helpers.MessageDictLabelKeys.getSaveInOtherFile());
                            } else {
                                message = owner.dictionary.@get(genrap.lang.helpers.MessageDictLabelKeys.getSaveInOtherFileAssociated());
                            }
                            // The information dialog comes before the save-as dialog, so the user
                            // knows why a file chooser appears for an existing file.
                            owner.dialog.show(owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageInformation()), message);
                            return saveAsUfn(genrap.ui.compLib.types.Version.createCurrent());
                        } else {
                            return owner.saveUfn(pathOut);
                        }
                    }
                }
            }

            public UfnOperations(FileOperations owner) {
                this.owner = owner;
                grsChanged = false;
            }
        }

        /// <summary>
        /// Unlike doOpenGrsProc, dcj is run here without a status message or statOps.
        /// </summary>
        public virtual void doResetConfigProc() {
            grsOpRunner.run(dcj);
        }

        /// <summary>
        /// Lets the user pick a .conf target, starting at the configured path, and writes the
        /// current configuration there. Errors are shown, because quiet mode is passed as false.
        /// Cancel does nothing, a security exception shows a warning box, and any other result kind
        /// throws.
        /// </summary>
        private void doSaveConfig() {
            if (fileOpHandlerForAppletOrNull != null) {
                return;
            }
            // configModel holds the current FullConfig as an untyped value, hence the cast.
            genrap.config.FullConfig fullConf = (genrap.config.FullConfig) configModel.get();
            genrap.ui.compLib.types.FSPath pathOption = pathOperations.getConfigPath();
            genrap.ui.compLib.types.ExtensionFilter filter = genrap.ui.appLogic.helpers.FileHelper.createSingleExtFilter((string) dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigFileFilterDescr()).get(), "conf");
            genrap.ui.compLib.types.FileDialogResult result = cFactory.showSaveFileDialog(parentComp, pathOption, filter, dictionary, "conf", createQuestionMsgBox());
            if (result.isOK()) {
                pathOption = result.asOK();
                // The same lock is held by reset, edit and open, so a save never interleaves with
                // a configuration switch.
                lock (confLock) {
                    saveConfigFile(pathOption, fullConf.getConfig(), false);
                }
            } else if (result.isCANCEL()) {
                //nothing
            } else if (result.isSecurityException()) {
                genrap.ui.appLogic.dialogs.MsgBox.show(parentComp, cFactory, genrap.ui.appLogic.dialogs.MsgBoxIcon.createWARNING(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getSecurityExceptionInfo()), genrap.ui.appLogic.dialogs.ButtonsConsts.OK, genrap.ui.appLogic.dialogs.MsgBoxButton.createOK(), dictionary);
            } else {
                // Reached only for a result kind outside OK, CANCEL and SecurityException.
                throw Err.errM(result);
            }
        }

        /// <summary>
        /// Keeps the current menu state, toolbars, icons, shortcuts, actions and config file path.
        /// resetConfigFile then rebuilds everything else from the initial configuration.
        /// </summary>
        private void doResetConfig() {
            if (fileOpHandlerForAppletOrNull != null) {
                return;
            }
            genrap.config.FullConfig fullConf = (genrap.config.FullConfig) configModel.get();
            // tryGetPath can yield null when the stored config file option holds no path.
            genrap.ui.compLib.types.FSPath pathOrNull = tryGetPath(genrap.ui.appLogic.helpers.ConfigHelper.convert(fullConf.getConfigFile()));
            resetConfigFile(pathOrNull, fullConf.getMainMenuState(), fullConf.getToolbar(), fullConf.getIcons(), fullConf.getShortcuts(), fullConf.getActions());
        }

        /// <summary>
        /// Builds a fresh initial FullConfig that carries only the given UI state. It opens that
        /// config in appMM, then rebuilds both dictionaries from dictionary and hands them to
        /// logicMM and ufCompMM. All of this happens in one locked block, so no other configuration
        /// call can interleave.
        /// </summary>
        public virtual void resetConfigFile(genrap.ui.compLib.types.FSPath pathOrNull, genrap.config.ui.types.MainMenuView menuView, genrap.config.ui.types.AppToolbarsView toolbarsView, genrap.config.ui.types.IconMappings icons, genrap.config.ui.types.GenRapShortCutMappings shortcuts, genrap.config.ui.types.ActionDefinitions actions) {
            lock (confLock ) {
                genrap.config.FullConfig conf = genrap.ui.appLogic.models.common.Consts.getInitialConfig(false, genrap.config.ui.types.ExternalUIState.create(menuView, toolbarsView, icons, shortcuts, actions));
                appMM.openConfig(conf);
                // The same dictionary refresh as in openConfigFile; both dictionaries are rebuilt
                // on every config switch.
                genrap.reportschema.SimpleDataDict dict = SimpleDataDictHelper.getSimpleDataDict(dictionary);
                logicMM.changeSimpleDataDict(dict);
                genrap.ufscomp.types.UFSDict ufsDict = UFSDictHelper.getUFSDict(dictionary);
                ufCompMM.setUFSDict(ufsDict);
            }
        }

        /// <summary>
        /// Applies fConf at once. It writes fConf to disk only when saveFile is true and the config
        /// file option resolves to a path. The visual flags always reach logicMM, whether or not
        /// the file was saved.
        /// </summary>
        public virtual void editConfigFile(genrap.config.FullConfig fConf, bool saveFile) {
            lock (confLock) {
                genrap.ui.compLib.types.FSPath path = tryGetPath(genrap.ui.appLogic.helpers.ConfigHelper.convert(fConf.getConfigFile()));
                appMM.openConfig(fConf);
                if (path != null) {
                    if (saveFile) {
                        // Not quiet, so a failed write is shown to the user even though the config
                        // was already applied in memory.
                        saveConfigFile(path, fConf.getConfig(), false);
                    }
                }
                logicMM.setVisualFlags(fConf.getConfig().getVisualFlags());
            }
        }

        /// <summary>
        /// Starts from the initial config with externalUIState, then overlays quiet mode, mode and
        /// file contents from info. The dictionaries are refreshed after appMM has the new config.
        /// </summary>
        public virtual void openConfigFile(genrap.ui.appLogic.appargs.types.ConfigInfo info, genrap.config.ui.types.ExternalUIState externalUIState) {
            lock (confLock) {
                genrap.config.FullConfig conf = genrap.ui.appLogic.models.common.Consts.getInitialConfig(false, externalUIState);
                conf = tryUpdateFConfig(conf, info);
                if (conf != null) {
                    appMM.openConfig(conf);
                    genrap.reportschema.SimpleDataDict dict = SimpleDataDictHelper.getSimpleDataDict(dictionary);
                    logicMM.changeSimpleDataDict(dict);
                    genrap.ufscomp.types.UFSDict ufsDict = UFSDictHelper.getUFSDict(dictionary);
                    ufCompMM.setUFSDict(ufsDict);
                }
            }
        }

        /// <summary>
        /// Copies the quiet flag and the mode from info onto fConf. Each setter returns the updated
        /// value, which is reassigned. If info names a file, that path becomes the config file.
        /// When the file reads successfully, its Configuration replaces the current one. Read
        /// errors are caught and shown unless in quiet mode, and fConf is returned with whatever
        /// was applied before the failure. Example: info names a file for which tryReadConfig
        /// returns null; the path is set and the configuration keeps the initial values plus the
        /// mode from info.
        /// </summary>
        private genrap.config.FullConfig tryUpdateFConfig(genrap.config.FullConfig fConf, genrap.ui.appLogic.appargs.types.ConfigInfo info) {
            bool quietMode = info.getQuietMode();
            fConf = fConf.setQuietMode(quietMode);
            genrap.config.Configuration conf = fConf.getConfig();
            conf = conf.setMode(convertConfig(info.getConfigMode()));
            fConf = fConf.setConfig(conf);
            string configFileNameOrNull;
            try {
                configFileNameOrNull = info.tryGetConfigFile();
                if (configFileNameOrNull != null) {
                    fConf = fConf.setConfigFile(genrap.config.FSPathOption.createPath(genrap.config.FSPath.create((string) configFileNameOrNull)));
                    genrap.config.Configuration configOrNull = tryReadConfig(genrap.ui.compLib.types.FSPath.create((string) configFileNameOrNull));
                    if (configOrNull != null) {
                        fConf = fConf.setConfig(configOrNull);
                    }
                }
            } catch (ocean.common.UserError e) {
                if (!quietMode) {
                    showDetailedUserError(e);
                }
            } catch (System.Exception) {
                if (!quietMode) {
                    dialog.show(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()),
                           dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getConfigRead()));
                }
            }
            return fConf;
        }

        /// <summary>
        /// In read-only mode nothing is written. In read-write mode the config goes to the
        /// configured path and respects the stored quiet flag. Any other mode throws.
        /// </summary>
        private void saveConfigFile() {
            genrap.config.FullConfig fConf = (genrap.config.FullConfig) configModel.get();
            genrap.config.ConfigMode mode = fConf.getConfig().getMode();
            if (mode.isReadOnly()) {
                return;
            } else if (mode.isReadWrite()) {
                genrap.ui.compLib.types.FSPath pathOpt = pathOperations.getConfigPath();
                saveConfigFile(pathOpt, fConf.getConfig(), fConf.getQuietMode());
            } else throw Err.errM(mode);
        }

        /// <summary>
        /// Never throws: a missing handler, a parent directory that cannot be made and any
        /// exception are all shown as dialogs, or dropped silently when quietMode is true.
        /// </summary>
        private void saveConfigFile(genrap.ui.compLib.types.FSPath path, genrap.config.Configuration conf, bool quietMode) {
            try {
                genrap.ui.appLogic.intf.FileOperationsHandler handlerOrNull = fileOperationsHandlerOrNull;
                if (handlerOrNull == null) {
                    if (!quietMode) {
                        showNoHandlerError();
                    }
                } else {
                    // The java.io.File is built only to find the parent directory. getParent is
                    // null for a bare file name, which checkOrCreateDir accepts as nothing to
                    // create.
                    java.io.File file = new java.io.File(path.getPath());
                    if(!checkOrCreateDir(file.getParent())) {
                        if (!quietMode) {
                            dialog.show(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()),
                                dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getConfigWrite()));
                        }
                        return;
                    }
                    // The write is handed to the file-operations handler, which receives both the
                    // path and the Configuration.
                    handlerOrNull.saveConfig(path, conf);
                }
            } catch (ocean.common.UserError e) {
                if (!quietMode) {
                    showDetailedUserError(e);
                }
            } catch (System.Exception) {
                if (!quietMode) {
                    dialog.show(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()),
                           dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getConfigWrite()));
                }
            }
        }

        /// <summary>
        /// Returns true only when the key was written. The directory checked is the user data
        /// directory, not the parent of path. The stream comes from FileStreamManager, which
        /// returns either an output stream or an error. IO failures and errors are shown as
        /// detailed messages and yield false.
        /// </summary>
        public virtual bool saveRegistrationKey(string key, string path) {
            ocean.fileaccess.FileOutStreamOption fileOutStreamOption;

            string pathUser = pathOperations.getUserDataDir();
            if(!checkOrCreateDir(pathUser)) {
                dialog.showDetailedError(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()), 
                    dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getRegistrationDataSave()),
                    dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getRegistrationCannotCreateDir(),
                        new ocean.models.ConstModel(pathUser)));
                return false;
            }
            fileOutStreamOption = ocean.fileaccess.FileStreamManager.getFileOutStreamOption(path);
            if (fileOutStreamOption.isFileOutputStream()) {
                java.io.OutputStream os = fileOutStreamOption.asFileOutputStream();
                try
                {
                    // Writes the key as UTF-8. Closing the BufferedWriter also closes the
                    // OutputStreamWriter and os beneath it.
                    java.io.BufferedWriter writer = new java.io.BufferedWriter(new java.io.OutputStreamWriter(os, "UTF8"));
                    try
                    {
                        writer.write(key);
                    }
                    finally
                    {
                        // Close runs even when write throws. An IOException from either call is
                        // caught by the outer handler.
                        writer.close();
                    }
                }
                catch(java.io.IOException e) {
                    showDetailedUserError(new ocean.common.UserError(e));
                    return false;
                }
            } else if(fileOutStreamOption.isError()) {
                // The detailed text carries both the target path and the error returned by the
                // stream option.
                dialog.showDetailedError(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()),
                    dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getRegistrationCannotWriteFile(), new ocean.models.ConstModel(path)),
                    new ocean.models.ConstModel(fileOutStreamOption.asError()));
                return false;
            } else throw Err.errM(fileOutStreamOption);
            return true;
        }

        /// <summary>
        /// Returns true unless an exception is thrown. A null path counts as nothing to create, and
        /// missing directories, including their parents, are created.
        /// </summary>
        private bool checkOrCreateDir(string pathOrNull) {
            try {
                if (pathOrNull == null) {
                    return true;
                } else {
                    java.io.File file = new java.io.File(pathOrNull);
                    if (!file.exists()) {
                        file.mkdirs();
                    }
                    return true;
                }
            } catch (System.Exception) {
            }
            return false;
        }

        /// <summary>
        /// Wraps the open in OpenGrsPathProc so grsOpRunner runs it with an "opening" status
        /// message reported through statOps.
        /// </summary>
        public virtual void doOpenGrsProc(string path) {
            genrap.ui.compLib.types.FSPath compLibPath = genrap.ui.compLib.types.FSPath.create(path);
            ocean.common.Proc proc = new OpenGrsPathProc(this, compLibPath);
            grsOpRunner.run(proc, dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOpeningGrsFile()), statOps);
        }

        /// <summary>
        /// Stops when the applet handler is set or when closeGrs returns false, for example when
        /// the user cancels closing. The order is fixed: close in the app model, clear the cache,
        /// then open the new file.
        /// </summary>
        private void doOpenGrs(genrap.ui.compLib.types.FSPath path) {
            if (fileOpHandlerForAppletOrNull != null) {
                return;
            }
            if (!closeGrs()) {
                return;
            }
            appMM.closeGrs();
            doClearCacheProc.run();
            doOpenGrsFile(path, true, true, null, false, genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt.createNone(), false);
        }

        /// <summary>
        /// First step of an import from another format: closes the current report (the user may
        /// save it or cancel) and lets the user choose the file. Null when there is no file
        /// handler (applet), the close or the choice is cancelled, or the dialog is refused.
        /// </summary>
        public virtual genrap.ui.compLib.types.FSPath tryChooseImportFile(genrap.ui.compLib.types.ExtensionFilter exts) {
            if ((fileOpHandlerForAppletOrNull != null) || (fileOperationsHandlerOrNull == null)) {
                return null;
            }
            if (!closeGrs()) {
                return null;
            }
            // A null report path is reported with the security-exception text, the same as a
            // refused dialog below.
            genrap.ui.compLib.types.FSPath defaultPath = pathOperations.tryGetReportPath();
            if (defaultPath == null) {
                dialog.show(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()), dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getSecurityExceptionInfo()));
                return null;
            }
            genrap.ui.compLib.types.FileDialogResult result = cFactory.showOpenFileDialog(parentComp, defaultPath, exts, dictionary);
            if (result.isOK()) {
                return result.asOK();
            } else if (result.isCANCEL()) {
                return null;
            } else if (result.isSecurityException()) {
                dialog.show(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getSecurityExceptionInfo()));
                return null;
            } else throw Err.errM(result);
        }

        /// <summary>
        /// Null when the file cannot be read as HTML; images are fetched on the download queue.
        /// </summary>
        public virtual genrap.convertschema.HtmlData tryParseImportHTML(genrap.ui.compLib.types.FSPath path) {
            return fileOperationsHandlerOrNull.tryParseHTML(path, downloadQueue);
        }

        /// <summary>
        /// Unlike the HTML import, no download queue is passed.
        /// </summary>
        public virtual genrap.convertschema.rtf.RtfDocument tryParseImportRTF(genrap.ui.compLib.types.FSPath path) {
            return fileOperationsHandlerOrNull.tryParseRTF(path);
        }

        /// <summary>
        /// Last step of an import: the report made from the imported file replaces the closed one
        /// as a new document without a file path and without a data source.
        /// </summary>
        public virtual void openImportedReport(genrap.reportschema.document.ReportSchema report) {
            // The report is wrapped with empty query arguments and no database server.
            // appMM.closeGrs and the cache clear come only here, because the user-facing close
            // already happened in tryChooseImportFile.
            genrap.reportschema.fileFormat.GenrapGrs grs = genrap.reportschema.fileFormat.GenrapGrs.create(report, null, null, genrap.odl.intf.types.query.RSQueryArgs.EMPTY, genrap.ufn.intf.types.DatabaseServerOption.createNone(), null);
            appMM.closeGrs();
            doClearCacheProc.run();
            openGrsWithoutPath(grs, false, false, null, genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt.createNone());
        }

        /// <summary>
        /// The string path passes through the compLib FSPath and is re-created as the logic-layer
        /// FSPath that OpenUfnProc takes.
        /// </summary>
        public virtual  void doOpenUfnProc(string path) {
            genrap.ui.compLib.types.FSPath compLibPath = genrap.ui.compLib.types.FSPath.create(path);
            ocean.common.Proc proc = new OpenUfnProc(this, genrap.logic.intf.appliers.FSPath.create(compLibPath.getPath()));
            grsOpRunner.run(proc, dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOpeningUfnFile()), statOps);
        }

        /// <summary>
        /// Maps the command-line ConfigMode to the config ConfigMode; any variant other than
        /// read-only or read-write throws.
        /// </summary>
        private static genrap.config.ConfigMode convertConfig(genrap.ui.appLogic.appargs.types.ConfigMode cm) {
            if (cm.isReadOnly()) {
                return genrap.config.ConfigMode.createReadOnly();
            } else if (cm.isReadWrite()) {
                return genrap.config.ConfigMode.createReadWrite();
            } else throw Err.errM(cm);
        }

        /// <summary>
        /// The reverse mapping of the overload above; the parameter type selects which one is used.
        /// </summary>
        private static genrap.ui.appLogic.appargs.types.ConfigMode convertConfig(genrap.config.ConfigMode cm) {
            if (cm.isReadOnly()) {
                return genrap.ui.appLogic.appargs.types.ConfigMode.createReadOnly();
            } else if (cm.isReadWrite()) {
                return genrap.ui.appLogic.appargs.types.ConfigMode.createReadWrite();
            } else throw Err.errM(cm);
        }

        private bool isAppClosing() {
            return ((genrap.logic.intf.appliers.AppState) appStateM.get()).getClosing();
        }

        /// <summary>
        /// True only for ExternalResultSets. Every server kind listed first gives false, for
        /// example Oracle or None, and any other kind throws.
        /// </summary>
        private static bool isExternalResultSet(genrap.logic.intf.appliers.ServerState serverState) {
            genrap.odl.intf.types.server.Server server = serverState.getServer();
            if (server.isServer() || server.isOracle() || server.isXml() || server.isExternalOracle() || server.isExternalXml() || server.isNone() || server.isDb2() || server.isMulti() || server.isNamed() || server.isLotus()) {
                return false;
            } else if (server.isExternalResultSets()) {
                return true;
            } else throw Err.errM(server);
        }

        /// <summary>
        /// False only while data is being retrieved. Online, offline and no-data-source states give
        /// true, and any other state throws.
        /// </summary>
        private static bool notRetrieving(genrap.logic.intf.appliers.ODDLState state) {
            if (state.isOnline()) {

            } else if (state.isRetrieving()) {
                return false;
            } else if (state.isOffline()) {

            } else if (state.isNoDataSource()) {

            } else throw Err.errM(state);
            return true;
        }

        /// <summary>
        /// Returns documentModel viewed through NotRetrievingFilter.
        /// </summary>
        private ocean.models.Model getShowServerDialogM() {
            return new ocean.models.FilterModel(documentModel, new NotRetrievingFilter(this));
        }

        /// <summary>
        /// True only when the option holds a result; cancel and none both give false, and any other
        /// variant throws.
        /// </summary>
        private static bool isUfnOpened(genrap.ui.appLogic.mgrs.types.AppendUfnResultOption resOpt) {
            if (resOpt.isResult()) {
                return true;
            } else if (resOpt.isCancel()) {

            } else if (resOpt.isNone()) {

            } else throw Err.errM(resOpt);
            return false;
        }

        /// <summary>
        /// Disposes both runners, the one for reports and the one for UFN files.
        /// </summary>
        public virtual void dispose() {
            grsOpRunner.dispose();
            ufnOpRunner.dispose();
        }

        /// <summary>
        /// Ignores its argument; fits wherever an ArgProc is required but no action is wanted.
        /// </summary>
        public class EmptyArgProc : ocean.common.ArgProc {
            public virtual void run(object param) {
            }
        }

        /// <summary>
        /// Does nothing; fits wherever a Proc is required but no action is wanted.
        /// </summary>
        public class EmptyProc : ocean.common.Proc {
            public virtual void run() {
            }
        }

        /// <summary>
        /// This and the four Proc classes below each forward run to one method of the owner, so the
        /// operation can be handed to a runner as a plain Proc.
        /// </summary>
        public class NewGrsProc : ocean.common.Proc {
            private readonly FileOperations owner;

            public virtual void run() {
                owner.doNewGrs();
            }

            public NewGrsProc(FileOperations owner) {
                this.owner = owner;
            }
        }

        public class OpenGrsProc : ocean.common.Proc {
            private readonly FileOperations owner;

            public virtual void run() {
                owner.doOpenGrs();
            }

            public OpenGrsProc(FileOperations owner) {
                this.owner = owner;
            }
        }

        public class OpenConfigProc : ocean.common.Proc {
            private readonly FileOperations owner;

            public virtual void run() {
                owner.doOpenConfig();
            }

            public OpenConfigProc(FileOperations owner) {
                this.owner = owner;
            }
        }

        public class SaveConfigProc : ocean.common.Proc {
            private readonly FileOperations owner;

            public virtual void run() {
                owner.doSaveConfig();
            }

            public SaveConfigProc(FileOperations owner) {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Runs doResetConfig, which does nothing while the applet handler is set.
        /// </summary>
        public class ResetConfigProc : ocean.common.Proc {
            private readonly FileOperations owner;

            public virtual void run() {
                owner.doResetConfig();
            }

            public ResetConfigProc(FileOperations owner) {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Wraps the applet handler so every save and reload shows a status-bar message and always
        /// marks the operation done. A UserError is printed; the saves then rethrow it, reload does not.
        /// </summary>
        public class AppletFileOpHandler : genrap.ui.appLogic.intf.FileOpHandlerForApplet {
            private readonly FileOperations owner;
            public readonly genrap.ui.appLogic.intf.FileOpHandlerForApplet handler;

            public virtual void saveGrs(genrap.reportschema.fileFormat.GenrapGrs grs) {
                owner.statOps.setOperationInfo((string) owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getSavingGrsFile()).get());
                try {
                    handler.saveGrs(grs);
                } catch (ocean.common.UserError e) {
                    // The stack trace is printed and the status cleared before rethrowing, so the
                    // status bar does not stay on "saving" after a failure.
                    e.printStackTrace();
                    owner.statOps.setOperationDone();
                    throw;
                }
                owner.statOps.setOperationDone();
            }

            public virtual void saveGrsAs(genrap.reportschema.fileFormat.GenrapGrs grs) {
                owner.statOps.setOperationInfo((string) owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getSavingGrsFile()).get());
                try {
                    handler.saveGrsAs(grs);
                } catch (ocean.common.UserError e) {
                    e.printStackTrace();
                    owner.statOps.setOperationDone();
                    throw;
                }
                owner.statOps.setOperationDone();
            }

            public virtual bool isSaveAsSupported() {
                return handler.isSaveAsSupported();
            }

            /// <summary>
            /// Returns the handler's result, or null after a UserError. In both cases the status is
            /// set to done.
            /// </summary>
            public virtual genrap.reportschema.GenrapGrsOrError tryReloadGrs() {
                owner.statOps.setOperationInfo((string) owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getReloadingGrsFile()).get());
                genrap.reportschema.GenrapGrsOrError result;
                try {
                    result = handler.tryReloadGrs();
                } catch (ocean.common.UserError e) {
                    e.printStackTrace();
                    result = null;
                }
                owner.statOps.setOperationDone();
                return result;
            }

            /// <summary>
            /// This and askForSave pass straight to the wrapped handler, with no status message.
            /// </summary>
            public virtual void setErrorFunc(genrap.ui.appLogic.intf.ErrorIntf errorFunc) {
                handler.setErrorFunc(errorFunc);
            }

            public virtual bool askForSave() {
                return handler.askForSave();
            }

            public AppletFileOpHandler(FileOperations owner, genrap.ui.appLogic.intf.FileOpHandlerForApplet handler) {
                this.owner = owner;
                this.handler = handler;
            }
        }

        public partial class FileOpHandlerWrapper : genrap.ui.appLogic.intf.FileOperationsHandler {
            private FileOperations owner;
            /// <summary>
            /// The wrapped handler, exposed as a read-only field.
            /// </summary>
            public readonly genrap.ui.appLogic.intf.FileOperationsHandler handler;
        }
    }
}
