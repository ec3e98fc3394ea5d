// The FileOperations members the other parts call (the document, the save questions, Save and Save As of the report and of the ufn file, the detailed error).
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.reportschema;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;
using genrap.reportschema.fileFormat;
using genrap.ui.compLib.types;
using ocean.common;
using ocean.models;
using FSPath = genrap.ui.compLib.types.FSPath;
using Version = genrap.ui.compLib.types.Version;
using StringArray = genrap.ui.appLogic.mgrs.types.StringArray;

namespace genrap.ui.appLogic.mgrs.operations {
    public partial class FileOperations {
        private partial class UfnOperations {
            /// <summary>
            /// Set when the report changed while the ufn file was handled, so the report is saved too.
            /// </summary>
            public bool GrsChanged {
                get { return grsChanged; }
            }

            /// <summary>
            /// Asks for a ufn path and saves the current schema there in the given version. False
            /// when there is no handler, the user cancels or the save fails.
            /// </summary>
            public virtual bool saveAsUfn(Version version) {
                FileOperationsHandler handler = owner.fileOperationsHandlerOrNull;
                if (handler == null) {
                    owner.showNoHandlerError();
                    return false;
                }
                FSPath defaultPath = owner.pathOperations.tryGetUfnPath();
                ExtensionFilter filter = FileHelper.createSingleExtFilter((string) owner.dictionary.get(OtherlabelDictLabelKeys.getUfnFileFilterDescr()).get(), "ufn");
                FSPath path = owner.trySaveFileDialog(defaultPath, filter, "ufn");
                if (path == null || !owner.checkAccessToFile(path, handler)) {
                    return false;
                }
                return owner.saveUfnDoc((UFSchema) owner.ufsM.get(), path, version);
            }
        }

        private DocumentOption getDocument() {
            return (DocumentOption) documentModel.get();
        }

        private DocumentLogicState getDocumentLogicState() {
            return (DocumentLogicState) elStateM.get();
        }

        /// <summary>
        /// The name of the open report as the title bar and the print jobs show it.
        /// </summary>
        public virtual string getDocumentName() {
            return OperationsHelper.getDocumentName(getDocument(), dictionary);
        }

        private void showDetailedUserError(ValidationErrors errors) {
            FileOperationsError.showDetailedUserError(errors, dictionary, dialog);
        }

        /// <summary>
        /// The error's message, with its cause as the details when it has one.
        /// </summary>
        private void showDetailedUserError(UserError ue) {
            string message = ue.tryGetMessage();
            string cause = ue.tryGetCauseMessage();
            dialog.showDetailedError(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), new ConstModel(message == null ? "" : message), cause == null ? null : new ConstModel(cause));
        }

        private MsgBoxResult askQuestion(Model messageM, MsgBoxButtons buttons, MsgBoxButton defButton) {
            return MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(), dictionary.get(TitleDictLabelKeys.getSaveFile()), messageM, buttons, defButton, dictionary);
        }

        private MsgBoxResult askForSavingFileDialog(string docName, MsgBoxButtons buttons, MsgBoxButton defButton) {
            return askQuestion(dictionary.get(MessageDictLabelKeys.getSaveFile(), new ConstModel(docName)), buttons, defButton);
        }

        private MsgBoxResult askForSavingFile(string docName) {
            return askForSavingFileDialog(docName, ButtonsConsts.YES_NO_CANCEL, MsgBoxButton.createYES());
        }

        private MsgBoxResult askForSavingUFNFile(string ufnName) {
            return askQuestion(dictionary.get(MessageDictLabelKeys.getSaveUfnFile(), new ConstModel(ufnName)), ButtonsConsts.YES_NO_CANCEL, MsgBoxButton.createYES());
        }

        private MsgBoxResult askForSavingAssociatedUFNFile(string ufnName) {
            return askQuestion(dictionary.get(MessageDictLabelKeys.getSaveAssociatedUfnFile(), new ConstModel(ufnName)), ButtonsConsts.YES_NO_CANCEL, MsgBoxButton.createYES());
        }

        private MsgBoxResult askForSavingBeforeOpeningAssociatedUFNFile() {
            return askQuestion(dictionary.get(MessageDictLabelKeys.getSaveUfnBeforeOpenAssociatedUfnFile()), ButtonsConsts.YES_NO_CANCEL, MsgBoxButton.createYES());
        }

        /// <summary>
        /// Closing the ufn file of a report linked to it unlinks the report: OK goes on, Cancel
        /// keeps both.
        /// </summary>
        private MsgBoxResult askForUnAssociateGrsFile() {
            return askQuestion(dictionary.get(MessageDictLabelKeys.getAssociatedUfnFile()), ButtonsConsts.OK_CANCEL, MsgBoxButton.createOK());
        }

        /// <summary>
        /// Saves the open report at its own path in the current version.
        /// </summary>
        private bool saveGrs(FSPath path) {
            return saveGrsDoc(getDocument(), getDocumentLogicState(), path, Version.createCurrent());
        }

        /// <summary>
        /// Save of the open report as doSaveGrs does it, answering whether it was saved: a report
        /// without a path or without write access goes through Save As.
        /// </summary>
        private bool saveGrsFile() {
            FileOperationsHandler handler = fileOperationsHandlerOrNull;
            if (handler == null) {
                showNoHandlerError();
                return false;
            }
            Document doc = getDocument().tryGetDocument();
            if (doc == null) {
                return false;
            }
            genrap.logic.intf.appliers.FSPath docPath = doc.tryGetFilePath();
            if (docPath == null) {
                return saveAsGrs(Version.createCurrent());
            }
            FSPath path = TypeConverter.toCompLib(docPath);
            if (!checkAccessToFile(path, handler)) {
                return saveAsGrs(Version.createCurrent());
            }
            return saveGrs(path);
        }

        /// <summary>
        /// Asks for a report path and saves the open report there in the given version.
        /// </summary>
        private bool saveAsGrs(Version version) {
            FileOperationsHandler handler = fileOperationsHandlerOrNull;
            if (handler == null) {
                showNoHandlerError();
                return false;
            }
            FSPath defaultPath = pathOperations.tryGetReportPath();
            ExtensionFilter filter = FileHelper.createSingleExtFilter((string) dictionary.get(OtherlabelDictLabelKeys.getReportFileFilterDescr()).get(), "grs");
            FSPath path = trySaveFileDialog(defaultPath, filter, "grs");
            if (path == null || !checkAccessToFile(path, handler)) {
                return false;
            }
            return saveGrsDoc(getDocument(), getDocumentLogicState(), path, version);
        }

        /// <summary>
        /// Saves the current schema at the ufn file's own path in the current version.
        /// </summary>
        private bool saveUfn(FSPath path) {
            return saveUfnDoc((UFSchema) ufsM.get(), path, Version.createCurrent());
        }

        public virtual ArgProc createSetServerResultProc(genrap.odl.intf.types.server.Server server, bool apiMode) {
            // In API mode nobody answers dialogs, so the result of setting the server is not shown.
            return new SetServerResultProc(this, apiMode, server);
        }

        /// <summary>
        /// After the server was set: a failed connection is reported and the data source dialog
        /// opens again so the user can correct it (as the stored procedures manager does). A server
        /// that was set goes to the front of the data source history (the dialog's History choice).
        /// </summary>
        public virtual void doSetServerResultProc(genrap.odl.intf.types.server.Server server, genrap.odl.intf.types.server.SetServerResult result) {
            if (result.isOk()) {
                configMM.addServerToHistory(genrap.config.ServerWithState.create(genrap.ui.appLogic.helpers.ConfigHelper.convert(genrap.ufn.helpers.ServerHelpers.convertServer(server)), genrap.config.ServerState.createOnline()));
            } else if (result.isCancel()) {
                documentMM.setRetrievingState(RETR_ENABLED);
            } else if (result.isError()) {
                dialog.show(dictionary.get(MessageDictLabelKeys.getFailureCaption()), ErrorMsgHelper.getMsg(dictionary, result.asError()));
                doShowServerDialogProc();
            } else {
                throw Err.errM(result);
            }
        }

        /// <summary>
        /// Shows the data source dialog (once at a time) and sets the chosen server: connecting
        /// retrieves the metadata when asked to, offline only stores the server.
        /// </summary>
        public virtual void doShowServerDialogProc() {
            lock (dsDialogShownLock) {
                if (((java.lang.Boolean) dsDialogShownSM.get()).booleanValue()) {
                    return;
                }
                dsDialogShownSM.set(java.lang.Boolean.TRUE);
            }
            try {
                bool changesEnabled = !((AppState) appStateM.get()).getRunFlags().getReadOnlyParamsMode();
                genrap.ui.appLogic.mgrs.types.ServerResultOption resOpt = genrap.ui.appLogic.mgrs.dialogs.datasource.DataSourceDialog.show(parentComp, documentModel, cFactory, dictionary, new ConstModel(java.lang.Boolean.valueOf(changesEnabled)), configModel, dataSrcs, toStringArray(odbcInfo.getDriverList()), toStringArray(odbcInfo.getDsnList()));
                if (resOpt.isNone()) {
                    return;
                }
                genrap.ui.appLogic.mgrs.types.ServerResult res = resOpt.asValue();
                if (res.isConnect()) {
                    genrap.odl.intf.types.server.Server server = res.asConnect().getServer();
                    if (res.asConnect().getRetrieveMetaData()) {
                        mdManager.setServerAndRetrieveMetaData(server, null, createSetServerResultProc(server, false), EMPTY_PROC, SchemaSynchMode.createUserDrivenMode());
                    } else {
                        mdManager.setServer(server, null, null, createSetServerResultProc(server, false), false);
                    }
                } else if (res.isOffline()) {
                    genrap.odl.intf.types.server.Server server = res.asOffline();
                    mdManager.setServer(server, null, tryCreateOfflineState(server, true), createSetServerResultProc(server, false), false);
                } else if (res.isNone()) {
                } else {
                    throw Err.errM(res);
                }
            } finally {
                dsDialogShownSM.set(java.lang.Boolean.FALSE);
            }
        }

        public virtual void doNewUfnProc() {
            ufnOpRunner.run(new NewUfnProc(this));
        }

        /// <summary>
        /// Closes the current ufn file (the user may save it or cancel) and starts an empty one.
        /// </summary>
        private void doNewUfn() {
            if (closeUfnFile(getDocument())) {
                appMM.openEmptyUfn();
            }
        }

        /// <summary>
        /// Closes the current ufn file and lets the user choose and read another; Cancel when the
        /// close or the choice is cancelled or the file cannot be read.
        /// </summary>
        private UfnWithPathOption doOpenUfn() {
            if (fileOperationsHandlerOrNull == null) {
                showNoHandlerError();
                return UfnWithPathOption.createCancel();
            }
            if (!closeUfnFile(getDocument())) {
                return UfnWithPathOption.createCancel();
            }
            FSPath defaultPath = pathOperations.tryGetUfnPath();
            if (defaultPath == null) {
                dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()));
                return UfnWithPathOption.createCancel();
            }
            ExtensionFilter exts = FileHelper.createSingleExtFilter((string) dictionary.get(OtherlabelDictLabelKeys.getUfnFileFilterDescr()).get(), "ufn");
            FileDialogResult result = cFactory.showOpenFileDialog(parentComp, defaultPath, exts, dictionary);
            if (result.isOK()) {
                FSPath path = result.asOK();
                GenrapUfn ufn;
                try {
                    ufn = tryReadUfn(path);
                } catch (UserError ue) {
                    showDetailedUserError(ue);
                    return UfnWithPathOption.createCancel();
                }
                if (ufn == null) {
                    dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getUfnRead()));
                    return UfnWithPathOption.createCancel();
                }
                return UfnWithPathOption.mkUfnWithPath(ufn, path.getPath());
            } else if (result.isCANCEL()) {
                return UfnWithPathOption.createCancel();
            } else if (result.isSecurityException()) {
                dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()));
                return UfnWithPathOption.createCancel();
            } else {
                throw Err.errM(result);
            }
        }

        /// <summary>
        /// The report's own ufn file could not be opened: shows why and asks whether to choose
        /// another (Yes) or go on without one (No).
        /// </summary>
        private MsgBoxResult askForOpeningUFNFile(string ufnPath, UfnErrors errors) {
            string details = "";
            for (int i = 0; i < errors.size(); i++) {
                UfnError error = errors.get(i);
                string cause = error.tryGetCause();
                details = details + error.getMessage() + (cause == null ? "" : " (" + cause + ")") + "\n";
            }
            Model messageM = dictionary.get(MessageDictLabelKeys.getOpenUfnFile(), new ConstModel(ufnPath));
            if (details.Length > 0) {
                dialog.showDetailedError(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getUfnRead()), new ConstModel(details));
            }
            return MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(), dictionary.get(OtherlabelDictLabelKeys.getMessageInformation()), messageM, ButtonsConsts.YES_NO, MsgBoxButton.createYES(), dictionary);
        }

        /// <summary>
        /// A ufn file's own schema must be valid before it is opened; an invalid one is a user error.
        /// </summary>
        private void checkODDL(GenrapUfn ufnFile) {
            genrap.odl.intf.types.erschema.ODDLSchema oddl = ufnFile.getUfn().tryGetOddlSchema();
            if (oddl == null) {
                return;
            }
            try {
                genrap.odl.ODLFactory.createValidator().validateOddl(oddl);
            } catch (genrap.odl.impl.common.ODLException e) {
                throw new UserError((string) dictionary.get(ErrorDictLabelKeys.getInvalidOddlSchemaWhenOpeningUfn()).get(), e);
            }
        }

        private static StringArray toStringArray(genrap.odl.intf.types.datatypes.StringArray list) {
            StringArray result = StringArray.EMPTY;
            for (int i = 0; i < list.size(); i++) {
                result = result.add(list.get(i));
            }
            return result;
        }

        /// <summary>
        /// The server's commands as a ufn file stores them, in the same order (the other way of
        /// toSqlCommands in the .3 piece).
        /// </summary>
        private genrap.ufn.intf.types.SQLCommands toSqlCommands(genrap.odl.intf.types.server.SQLCommands commands) {
            genrap.ufn.intf.types.SQLCommands result = genrap.ufn.intf.types.SQLCommands.EMPTY;
            for (int i = 0; i < commands.size(); i++) {
                result = result.add(commands.get(i));
            }
            return result;
        }

        /// <summary>
        /// Runs when reading the schema of a newly opened report or ufn file failed: retrieving is
        /// allowed again, and outside API mode the data source dialog lets the user correct the
        /// connection (as the metadata retrieve of the document manager does).
        /// </summary>
        private void retrieveDataSetComplextDependencies(bool apiMode) {
            documentMM.setRetrievingState(RETR_ENABLED);
            if (!apiMode) {
                doShowServerDialogProc();
            }
        }

        /// <summary>
        /// The chosen path of a save dialog, or null when cancelled; a refused dialog shows the
        /// security warning (as doSaveConfig).
        /// </summary>
        private FSPath trySaveFileDialog(FSPath defaultPath, ExtensionFilter filter, string ext) {
            if (defaultPath == null) {
                dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()));
                return null;
            }
            FileDialogResult result = cFactory.showSaveFileDialog(parentComp, defaultPath, filter, dictionary, ext, createQuestionMsgBox());
            if (result.isOK()) {
                return result.asOK();
            } else if (result.isCANCEL()) {
                return null;
            } else if (result.isSecurityException()) {
                dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()));
                return null;
            } else {
                throw Err.errM(result);
            }
        }
    }
}
