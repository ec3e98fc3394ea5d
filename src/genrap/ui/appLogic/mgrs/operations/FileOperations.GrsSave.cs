/*
 * Converts between the document's server settings and the server options stored in a saved GRS
 * file, and drives closing and saving of that file. The public doSave* methods only hand a proc
 * and a progress message to grsOpRunner; doSaveGrs then picks a route: the applet handler, an open
 * repository, or the plain file handler after checkAccessToFile. Every route builds a GenrapGrs
 * from the report, a schema reduced to what the report uses, pruned query arguments and a server
 * option from convertServer, which drops passwords unless the stored setting allows them. For XML
 * sources, convertServer records locations relative to the GRS file, and updateFileLocators later
 * uses them to find files whose absolute path no longer exists.
 */
namespace genrap.ui.appLogic.mgrs.operations {
    using genrap.lang;
    using genrap.lang.helpers;
    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using genrap.odl;
    using genrap.odl.intf;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.query;
    using genrap.odl.intf.types.server;
    using genrap.reportschema.document;
    using genrap.reportschema.fileFormat;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.intf;
    using genrap.ui.compLib.@base;
    using ocean;
    using ocean.common;
    using ocean.models;
    using genrap.ui.appLogic.mgrs.helpers;
    using genrap.ufn.helpers;
    using genrap.ufn.intf.types;
    using System;
    
    public partial class FileOperations {
        /// <summary>
        /// Asks whether to switch servers with a Yes/No/Cancel box. Yes returns
        /// createOther(docServer); No, Cancel or closing the dialog returns createSame. OK or Apply
        /// cannot come from these buttons, so they throw, as does any other answer.
        /// </summary>
        private genrap.logic.intf.appliers.DatabaseServerResult askForServerIfNotEq(genrap.ufn.intf.types.DatabaseServerOption docServer) {
            MsgBoxResult answer = genrap.ui.appLogic.dialogs.MsgBox.show(parentComp, cFactory, genrap.ui.appLogic.dialogs.MsgBoxIcon.createQUESTION(), dictionary.get(TitleDictLabelKeys.getChangeServer()), dictionary.get(MessageDictLabelKeys.getChangeServerQuestion()), genrap.ui.appLogic.dialogs.ButtonsConsts.YES_NO_CANCEL, genrap.ui.appLogic.dialogs.MsgBoxButton.createYES(), dictionary);
            if ((!answer.isOK()) && (!answer.isAPPLY())) {
                if ((answer.isCANCEL()) || (answer.isDialogCancel())) {
                    return genrap.logic.intf.appliers.DatabaseServerResult.createSame();
                } else {
                    if (!answer.isYES()) {
                        if (answer.isNO()) {
                            return genrap.logic.intf.appliers.DatabaseServerResult.createSame();
                        } else {
                            throw Err.errM(answer);
                        }
                    }
                    return DatabaseServerResult.createOther(docServer);
                }
            } else {
                throw Err.err();
            }
        }
        
        /// <summary>
        /// Maps a stored server option to the document's server type, so it is the reverse of
        /// convertServer. A password missing from the file, for example because it was not stored,
        /// becomes an empty string. A trusted SQL login gets an empty user and password. An unknown
        /// variant throws.
        /// </summary>
        private genrap.odl.intf.types.server.Server toServer(genrap.ufn.intf.types.DatabaseServerOption serverOpt) {
            if (serverOpt.isNone()) {
                return Server.createNone();
            } else {
                if (serverOpt.isServer()) {
                    DatabaseServer sqlServer = serverOpt.asServer();
                    SQLLogin login = sqlServer.getLogin();
                    if (login.isTrusted()) {
                        // The true flag marks the login as trusted, which is why user and password
                        // are passed as empty strings.
                        return Server.createServer(SQLServer.create(sqlServer.getAddress(), sqlServer.getDatabase(), true, "", "", toSqlCommands(sqlServer.getCommands())));
                    } else {
                        if (login.isUserpwd()) {
                            SQLUserpwdLogin userpwdLogin = login.asUserpwd();
                            String password = userpwdLogin.tryGetPassword();
                            if (password == null) {
                                password = "";
                            }
                            return Server.createServer(SQLServer.create(sqlServer.getAddress(), sqlServer.getDatabase(), false, userpwdLogin.getUser(), password, toSqlCommands(sqlServer.getCommands())));
                        } else {
                            throw Err.errM(login);
                        }
                    }
                } else {
                    if (serverOpt.isDb2()) {
                        DB2DatabaseServer db2 = serverOpt.asDb2();
                        String db2Password = db2.tryGetPassword();
                        if (db2Password == null) {
                            db2Password = "";
                        }
                        return Server.createDb2(DB2Server.create(db2.getAddress(), db2.getDatabase(), db2.getUser(), db2Password, toSqlCommands(db2.getCommands())));
                    } else {
                        if (serverOpt.isXml()) {
                            return Server.createXml(toXMLServer(serverOpt.asXml()));
                        } else {
                            if (serverOpt.isLotus()) {
                                return Server.mkLotus(serverOpt.asLotus().getDbFileName(), serverOpt.asLotus().getServerName());
                            } else {
                                if (serverOpt.isOracle()) {
                                    OracleDatabaseServer oracle = serverOpt.asOracle();
                                    OracleServerDescriptor descriptor = toOracleServerDescriptor(oracle.getDescriptor());
                                    String oraclePassword = oracle.tryGetPassword();
                                    if (oraclePassword == null) {
                                        oraclePassword = "";
                                    }
                                    return Server.mkOracle(descriptor, oracle.getUser(), oraclePassword, toSqlCommands(oracle.getCommands()));
                                } else {
                                    if (serverOpt.isMulti()) {
                                        // Multi servers are converted by ConvertHelper, not by
                                        // this class.
                                        return Server.createMulti(ConvertHelper.convert(serverOpt.asMulti()));
                                    } else {
                                        throw Err.errM(serverOpt);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the command list one entry at a time, starting from EMPTY. Each add returns a
        /// new list, so the result must be reassigned. An empty input yields EMPTY.
        /// </summary>
        private genrap.odl.intf.types.server.SQLCommands toSqlCommands(genrap.ufn.intf.types.SQLCommands commands) {
            genrap.odl.intf.types.server.SQLCommands result = genrap.odl.intf.types.server.SQLCommands.EMPTY;
            Int32 sz = commands.size();
            for (Int32 i = 0; i < sz; ++i) {
                result = result.add(commands.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// Repairs the XML and XSD locators when the file at the absolute URI is gone. It first
        /// tries the stored relative URI plus the file name, resolved against referencePath. If
        /// that fails, it tries the bare stored file name in referencePath's directory. The first
        /// candidate that exists replaces the absolute URI. Without a file handler, or when no
        /// candidate exists, the locators are returned unchanged.
        /// </summary>
        private genrap.ufn.intf.types.XMLFile updateFileLocators(genrap.ufn.intf.types.XMLFile xmlFile, String referencePath) {
            FileLocator xml = xmlFile.getXml();
            FileLocator xsd = xmlFile.getXsd();
            genrap.ui.appLogic.intf.FileOperationsHandler fileOpHOrNull = fileOperationsHandlerOrNull;
            if (fileOpHOrNull != null) {
                if (!fileOpHOrNull.fileExists(xml.getAbsUri())) {
                    // The file name is taken from the old absolute URI, not from the stored
                    // filename field, so only the directory part comes from the relative URI.
                    String s1 = tryRebuildRelativePath(xml.tryGetRelUri(), PathOperations.tryGetFileName(xml.getAbsUri()), referencePath);
                    if (s1 != null) {
                        xml = xml.setAbsUri(s1);
                    } else {
                        String s2 = tryRebuildFnamePath(xml.tryGetFilename(), referencePath);
                        if (s2 != null) {
                            xml = xml.setAbsUri(s2);
                        }
                    }
                }
                // The XSD is checked on its own, so a moved XML file does not affect how the
                // schema file is resolved.
                if (!fileOpHOrNull.fileExists(xsd.getAbsUri())) {
                    String s3 = tryRebuildRelativePath(xsd.tryGetRelUri(), PathOperations.tryGetFileName(xsd.getAbsUri()), referencePath);
                    if (s3 != null) {
                        xsd = xsd.setAbsUri(s3);
                    } else {
                        String s4 = tryRebuildFnamePath(xsd.tryGetFilename(), referencePath);
                        if (s4 != null) {
                            xsd = xsd.setAbsUri(s4);
                        }
                    }
                }
            }
            return XMLFile.create(xml, xsd);
        }
        
        /// <summary>
        /// Returns null when either part is missing, when there is no handler, or when the rebuilt
        /// path does not exist. Callers can therefore treat any non-null result as an existing
        /// file.
        /// </summary>
        private String tryRebuildRelativePath(String pathOrNull, String fileNameOrNull, String referencePath) {
            if ((pathOrNull == null) || (fileNameOrNull == null)) {
                return null;
            }
            genrap.ui.appLogic.intf.FileOperationsHandler fileOpH = fileOperationsHandlerOrNull;
            if (fileOpH == null) {
                return null;
            }
            String relativerUri = rebuildRelativeFilePath(pathOrNull, fileNameOrNull, referencePath);
            return (!fileOpH.fileExists(relativerUri)) ? null : relativerUri;
        }
        
        /// <summary>
        /// Joins the directory from tryGetFilePath(referencePath) with the bare file name, so the
        /// directory must already end with a separator. The result is returned only if the file
        /// exists.
        /// </summary>
        private String tryRebuildFnamePath(String fnameOrNull, String referencePath) {
            if (fnameOrNull == null) {
                return null;
            }
            String path = tryGetFilePath(referencePath);
            if (path == null) {
                return null;
            }
            genrap.ui.appLogic.intf.FileOperationsHandler fileOpH = fileOperationsHandlerOrNull;
            if (fileOpH == null) {
                return null;
            }
            String fname = "" + path + fnameOrNull;
            return (!fileOpH.fileExists(fname)) ? null : fname;
        }
        
        /// <summary>
        /// Only the absolute URIs are kept; the relative URI and file name in the locators are
        /// dropped.
        /// </summary>
        private genrap.odl.intf.types.server.XMLServer toXMLServer(genrap.ufn.intf.types.XMLFile xmlFile) {
            return XMLServer.create(xmlFile.getXml().getAbsUri(), xmlFile.getXsd().getAbsUri());
        }
        
        /// <summary>
        /// Maps the stored Oracle descriptor to the document's descriptor. It handles JDBC thin and
        /// Oracle client; any other variant throws.
        /// </summary>
        private static genrap.odl.intf.types.server.OracleServerDescriptor toOracleServerDescriptor(genrap.ufn.intf.types.OracleDatabaseServerDescriptor descriptor) {
            if (descriptor.isJdbcThin()) {
                OracleJdbcThinDatabaseServerDescriptor jdbcThin = descriptor.asJdbcThin();
                return OracleServerDescriptor.mkJdbcThin(jdbcThin.getAddress(), jdbcThin.getDatabase());
            } else {
                if (descriptor.isOracleClient()) {
                    return OracleServerDescriptor.createOracleClient(convert(descriptor.asOracleClient()));
                } else {
                    throw Err.errM(descriptor);
                }
            }
        }
        
        /// <summary>
        /// Converts a TNS name or detailed address and database; anything else throws.
        /// </summary>
        private static genrap.odl.intf.types.server.OracleClientDescriptor convert(genrap.ufn.intf.types.OracleClientDescriptor descriptor) {
            if (descriptor.isTnsname()) {
                return genrap.odl.intf.types.server.OracleClientDescriptor.createTnsname(descriptor.asTnsname());
            } else {
                if (descriptor.isDetailed()) {
                    genrap.ufn.intf.types.OracleClientDetailedDescriptor detailed = descriptor.asDetailed();
                    return genrap.odl.intf.types.server.OracleClientDescriptor.mkDetailed(detailed.getAddress(), detailed.getDatabase());
                } else {
                    throw Err.errM(descriptor);
                }
            }
        }
        
        private void showNoHandlerError() {
            dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(MessageDictLabelKeys.getCannotSaveFile()));
        }
        
        /// <summary>
        /// appMM is told only when closeGrs reports success, so a close that is refused or fails
        /// leaves the application state as it was.
        /// </summary>
        public virtual void doCloseGrsProc() {
            if (closeGrs()) {
                appMM.closeGrs();
            }
        }
        
        /// <summary>
        /// When no repository is open there is nothing to close, which counts as success.
        /// </summary>
        private Boolean doCloseRepositoryGrs() {
            if (isRepositoryOpen()) {
                return fileRepositoryHandler.close(false);
            } else {
                return true;
            }
        }
        
        /// <summary>
        /// A repository-backed document is closed through the repository; otherwise the GRS file is
        /// closed with false as the second argument.
        /// </summary>
        private Boolean closeGrs() {
            return (isRepositoryOpen()) ? doCloseRepositoryGrs() : closeGrsFile(getDocument(), false);
        }
        
        /// <summary>
        /// Runs the save inside grsOpRunner with a "saving" message and statOps, rather than saving
        /// directly on the caller.
        /// </summary>
        public virtual void doSaveGrsProc() {
            Proc p = new SaveGrsProc(this);
            grsOpRunner.run(p, dictionary.get(MessageDictLabelKeys.getSavingGrsFile()), statOps);
        }
        
        /// <summary>
        /// The checks run in order, and only the first that matches is used: applet handler, then
        /// open repository, then file handler. If no document is loaded on the file route, nothing
        /// happens.
        /// </summary>
        private void doSaveGrs() {
            DocumentOption docOpt = getDocument();
            genrap.ui.appLogic.intf.FileOperationsHandler fileOpH = fileOperationsHandlerOrNull;
            genrap.ui.appLogic.intf.FileOpHandlerForApplet fileOpHForApplet = fileOpHandlerForAppletOrNull;
            if (fileOpHForApplet != null) {
                saveGrsViaHandler(false);
            } else {
                if (isRepositoryOpen()) {
                    GenrapGrs grs = tryPrepareGrs();
                    if (grs != null) {
                        fileRepositoryHandler.saveGrs(grs);
                    }
                } else {
                    // Only this route reports a missing file handler; the applet and repository
                    // routes do not need it.
                    if (fileOpH == null) {
                        showNoHandlerError();
                    } else {
                        Document docOptt = docOpt.tryGetDocument();
                        if (docOptt != null) {
                            FSPath docOptPath = docOptt.tryGetFilePath();
                            // A document that has never been saved has no path, so the save turns
                            // into Save As in the current format.
                            if (docOptPath == null) {
                                saveAsGrs(genrap.ui.compLib.types.Version.createCurrent());
                            } else {
                                genrap.ui.compLib.types.FSPath pathO = TypeConverter.toCompLib(docOptPath);
                                // The save is skipped if the file can be neither created nor
                                // written; checkAccessToFile has already shown the error.
                                if (checkAccessToFile(pathO, fileOpH)) {
                                    saveGrs(pathO);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The applet handler saves the built GrsRecord itself, so no path is passed. appMM is then
        /// given the dictionary's default empty-document name as the path. If the document cannot
        /// be built, nothing is saved or reported.
        /// </summary>
        private void saveGrsViaHandler(Boolean saveAs) {
            GenrapGrs gSummaryOrNull = tryPrepareGrs();
            if (gSummaryOrNull != null) {
                if (saveAs) {
                    fileOpHandlerForAppletOrNull.saveGrsAs(gSummaryOrNull);
                } else {
                    fileOpHandlerForAppletOrNull.saveGrs(gSummaryOrNull);
                }
                appMM.saveGrs(FSPath.create(Convert.ToString(dictionary.get(OtherlabelDictLabelKeys.getEmptyDocumentGrsName()).get())));
            }
        }
        
        /// <summary>
        /// Builds the data to save only when a document exists and its logic state is Logic;
        /// otherwise it returns null. The schema is cut down to what the report needs, and
        /// passwords are dropped unless the stored settings say to keep them. Relative XML paths
        /// are based on the document's own file path.
        /// </summary>
        private GenrapGrs tryPrepareGrs() {
            DocumentOption docOpt = getDocument();
            DocumentLogicState docState = getDocumentLogicState();
            Document docOk = docOpt.tryGetDocument();
            if ((docOk != null) && (docState.isLogic())) {
                Document logD = docOk;
                genrap.logic.intf.types.ELState logELState = docState.asLogic();
                ODDLValue docODDL = ODDLHelper.getODDLValue(docOpt);
                ODDLSchema value = docODDL.getSchema().getSchema();
                ODDLSchema extractedSchema = OddlExtractor.extractSupportODDL(value, logELState.getState().getReport());
                genrap.odl.intf.types.server.Server serverS = docOpt.getStore().getServerState().getServer();
                Boolean storePassword = ((InfoStoringStruct)storeInfoM.get()).getStoreServerPasswdInGrs();
                DatabaseServerOption serverOpt = convertServer(serverS, !storePassword, TypeConverter.toCompLib(docOk.tryGetFilePath()));
                UFNFilePath ufnFilePath = null;
                // The UFN location is recorded only for an associated GRS whose document already
                // has a path, because the relative location is computed from that path.
                if (isGrsAssociated()) {
                    FSPath ufsFilePath = docOk.tryGetFilePath();
                    if (ufsFilePath != null) {
                        genrap.ui.compLib.types.FSPath uPath = genrap.ui.compLib.types.FSPath.create(docOk.tryGetFilePath().getPath());
                        ufnFilePath = tryGetUfnFilePath(docOpt, uPath);
                    }
                }
                RSQueryArgs queryArgs = removeUnusedArgs(logD.getQueryArgs(), logELState.getState().getReport().getEntityParams(), logELState.getState().getReport().getValueParams());
                // The compact ODDL slot is always null here; the extracted schema is what gets
                // saved.
                return GenrapGrs.create(logELState.getState().getReport(), (ODDLCompact)null, extractedSchema, queryArgs, serverOpt, ufnFilePath);
            } else {
                return null;
            }
        }
        
        /// <summary>
        /// Returns whether the save may go ahead. A missing file is created at once, so a later
        /// failed save can leave an empty file behind. An existing file that is not writable gives
        /// "access denied" if it is also unreadable, and "read-only" if it can still be read.
        /// </summary>
        private Boolean checkAccessToFile(genrap.ui.compLib.types.FSPath filePath, genrap.ui.appLogic.intf.FileOperationsHandler fileOpH) {
            if (!fileOpH.fileExists(filePath.getPath())) {
                if (!fileOpH.createNewFile(filePath.getPath())) {
                    Model mErr = dictionary.get(MessageDictLabelKeys.getFileAccessDenied(), (Model)new ConstModel((object)filePath.getPath()));
                    dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), mErr);
                    return false;
                }
            } else {
                if (!fileOpH.canWrite(filePath.getPath())) {
                    Model mPath = new ConstModel((object)filePath.getPath());
                    Model mError = (!fileOpH.canRead(filePath.getPath())) ? dictionary.get(MessageDictLabelKeys.getFileAccessDenied(), mPath) : dictionary.get(MessageDictLabelKeys.getFileReadonly(), mPath);
                    dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), mError);
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Builds the same GrsRecord content as tryPrepareGrs, but bases relative paths and the UFN
        /// location on the target filePath instead of the document's current path. It returns false
        /// without saving when there is no document. A document whose state is neither Logic nor
        /// None throws.
        /// </summary>
        private Boolean saveGrsDoc(DocumentOption docOpt, DocumentLogicState logic, genrap.ui.compLib.types.FSPath filePath, genrap.ui.compLib.types.Version version) {
            genrap.ui.appLogic.intf.FileOperationsHandler fileOpH = fileOperationsHandlerOrNull;
            if (fileOpH == null) {
                showNoHandlerError();
                return false;
            }
            Boolean status = false;
            if ((docOpt.tryGetDocument() != null) && (logic.isLogic())) {
                Document logD = docOpt.tryGetDocument();
                genrap.logic.intf.types.ELState logELState = logic.asLogic();
                ODDLValue docODDL = ODDLHelper.getODDLValue(docOpt);
                ODDLSchema value = docODDL.getSchema().getSchema();
                ODDLSchema extractedSchema = OddlExtractor.extractSupportODDL(value, logELState.getState().getReport());
                genrap.odl.intf.types.server.Server serverS = docOpt.getStore().getServerState().getServer();
                Boolean storePassword = ((InfoStoringStruct)storeInfoM.get()).getStoreServerPasswdInGrs();
                DatabaseServerOption serverOpt = convertServer(serverS, !storePassword, filePath);
                UFNFilePath ufnFilePath = null;
                if (isGrsAssociated()) {
                    ufnFilePath = tryGetUfnFilePath(docOpt, filePath);
                }
                RSQueryArgs queryArgs = removeUnusedArgs(logD.getQueryArgs(), logELState.getState().getReport().getEntityParams(), logELState.getState().getReport().getValueParams());
                GenrapGrs grsSummary = GenrapGrs.create(logELState.getState().getReport(), (ODDLCompact)null, extractedSchema, queryArgs, serverOpt, ufnFilePath);
                status = fileOpH.saveGrs(filePath, grsSummary, version);
            } else {
                if ((docOpt.tryGetDocument() != null) && !(logic.isNone())) {
                    throw Err.err();
                }
            }
            // The version is checked even when nothing was saved. A 2006-format save never updates
            // appMM's current file, because the open document is still in the current format. A
            // current-format save updates it only on success. Any other version throws.
            if (version.isVersion2006()) {
            } else {
                if (version.isCurrent()) {
                    if (status) {
                        appMM.saveGrs(TypeConverter.fromCompLib(filePath));
                    }
                } else {
                    throw Err.errM(version);
                }
            }
            return status;
        }
        
        /// <summary>
        /// Drops query arguments that neither the entity parameters nor the value parameters refer
        /// to, using a new ODL validator.
        /// </summary>
        private RSQueryArgs removeUnusedArgs(RSQueryArgs args, RSEntityParams entityParams, RSQueryValueParams valueParams) {
            ODLValidatorIntf validator = ODLFactory.createValidator();
            return validator.removeUnusedArgs(args, extractRSQueryParams(entityParams), valueParams);
        }
        
        /// <summary>
        /// Builds query parameters that map each entity parameter key to the reference of its
        /// value. Each entry is passed to Err.errN before it is read.
        /// </summary>
        private static genrap.odl.intf.types.query.RSQueryParams extractRSQueryParams(genrap.reportschema.document.RSEntityParams @params) {
            RSEntityParams.Entry[] entries = @params.getAll();
            RSQueryParams newParams = RSQueryParams.EMPTY;
            for (Int32 i = 0; i < entries.Length; ++i) {
                RSEntityParams.Entry entry = entries[i];
                Err.errN(entry);
                newParams = newParams.put(entry.key, entry.value.getRef());
            }
            return newParams;
        }
        
        /// <summary>
        /// Splits the UFN file path at its last separator into a directory, which keeps the
        /// trailing separator, and a file name. If the GRS path also contains a separator, the
        /// directory is made relative to the GRS file's directory; otherwise it stays absolute. It
        /// returns null when there is no handler, no UFN path, or no separator in the UFN path.
        /// </summary>
        private UFNFilePath tryGetUfnFilePath(DocumentOption docOpt, genrap.ui.compLib.types.FSPath filePath) {
            FSPath ufsFilePathOrNull = docOpt.getUfn().tryGetUfsFilePath();
            String file = null;
            genrap.ui.appLogic.intf.FileOperationsHandler fileOpH = fileOperationsHandlerOrNull;
            if (fileOpH == null) {
                return null;
            } else {
                if (ufsFilePathOrNull != null) {
                    Int32 j;
                    String location = ufsFilePathOrNull.getPath();
                    Int32 i = location.LastIndexOf(fileOpH.getFileSeparator());
                    if (i != -1) {
                        file = location.Substring(i + 1, location.Length - (i + 1));
                        location = location.Substring(0, i + 1);
                        String path = filePath.getPath();
                        j = path.LastIndexOf(fileOpH.getFileSeparator());
                        if (j != -1) {
                            path = path.Substring(0, j + 1);
                            location = getRealationalityPath(path, location, fileOpH.getFileSeparator());
                        }
                        return UFNFilePath.create(location, file);
                    } else {
                        return null;
                    }
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Both arguments are directories ending with a separator. The loop extends the shared
        /// prefix one segment at a time, comparing case-insensitively including the separator. With
        /// "\" as separator, "C:\a\b\" and "C:\a\c\" share "C:\a\" (length 5). The leftover "b\"
        /// has one directory, so the result is CURRENT_DIR, then one PATH_UP_MOVE, then "c\". With
        /// no shared prefix, for example on different drives, ufnFile is returned unchanged.
        /// </summary>
        private String getRealationalityPath(String grsFile, String ufnFile, String fileSeparator) {
            String ret = CURRENT_DIR;
            int commonLength = 0;
            int index;
            // Stops before the last character, and at the first separator not found or first
            // segment that differs.
            while (commonLength < grsFile.Length - 1) {
                index = grsFile.IndexOf(fileSeparator, commonLength, StringComparison.Ordinal);
                if (index == -1) {
                    break;
                }
                if (String.Compare(grsFile, commonLength, ufnFile, commonLength, index + 1 - commonLength, StringComparison.OrdinalIgnoreCase) != 0) {
                    break;
                }
                commonLength = index + 1;
            }
            if (commonLength > 0) {
                grsFile = grsFile.Substring(commonLength);
                int count = countDirectory(grsFile, fileSeparator);
                for (int i = 0; i < count; i++) {
                    ret += PATH_UP_MOVE;
                }
                ret += ufnFile.Substring(commonLength);
                return ret;
            } else {
                return ufnFile;
            }
        }

        /// <summary>
        /// Counts separators, which means directory levels, in str. For "b\c\" it finds positions 1
        /// and 3 and returns 2. A remainder with no separator gives 0.
        /// </summary>
        private static int countDirectory(String str, String fileSeparator) {
            int index = 0;
            int count = 0;
            while (str.Length - 1 > index) {
                index = str.IndexOf(fileSeparator, index, StringComparison.Ordinal);
                if (index == -1) {
                    break;
                }
                index++;
                count++;
            }
            return count;
        }

        /// <summary>
        /// Maps the document's server to the option stored in the file, so it is the reverse of
        /// toServer. When cutPassword is true, passwords are stored as null, and toSqlCommands,
        /// toServer and tryGetPassword later treat that as empty. External, named and None servers
        /// all become None, so they are not saved. refPathOrNull is used only for XML servers.
        /// </summary>
        private DatabaseServerOption convertServer(Server server, Boolean cutPassword,
                                                   genrap.ui.compLib.types.FSPath refPathOrNull) {
            if (server.isServer()) {
                SQLServer sqlServer = server.asServer();
                if (sqlServer.getTrusted()) {
                    return DatabaseServerOption.mkServer(sqlServer.getAddress(), sqlServer.getDatabase(), SQLLogin.createTrusted(), toSqlCommands(sqlServer.getCommands()));
                } else {
                    return DatabaseServerOption.mkServer(sqlServer.getAddress(), sqlServer.getDatabase(), SQLLogin.mkUserpwd(sqlServer.getUser(), !cutPassword ? sqlServer.getPassword() : null), toSqlCommands(sqlServer.getCommands()));
                }
            } else if (server.isDb2()) {
                DB2Server db2 = server.asDb2();
                return DatabaseServerOption.mkDb2(db2.getAddress(), db2.getDatabase(), db2.getUser(), !cutPassword ? db2.getPassword() : null, toSqlCommands(db2.getCommands()));
            } else if (server.isLotus()) {
                return DatabaseServerOption.createLotus(LotusDatabaseServer.create(server.asLotus().getDbFileName(), server.asLotus().getServerName()));
            } else if (server.isXml()) {
                XMLServer xml = server.asXml();
                return toDataBaseServer(xml.getUri(), xml.getXsd(), refPathOrNull);
            } else if (server.isOracle()) {
                OracleServer oracle = server.asOracle();
                return DatabaseServerOption.mkOracle(toOracleDatabaseServerDescriptor(oracle.getDescriptor()), oracle.getUser(), !cutPassword ? oracle.getPassword() : null, toSqlCommands(oracle.getCommands()));
            } else if (server.isExternalOracle() || server.isExternalResultSets()) {
                return DatabaseServerOption.createNone();
            } else if (server.isExternalXml()) {
                return DatabaseServerOption.createNone();
            } else if (server.isNone() || server.isNamed()) {
                return DatabaseServerOption.createNone();
            } else if (server.isMulti()) {
                return DatabaseServerOption.createMulti(ServerHelpers.convert(server.asMulti()));
            } else {
                throw Err.errM(server);
            }
        }
    
    /// <summary>
    /// Starts each locator with just the absolute path. When the reference path and a handler exist
    /// and the file exists, it also stores the file's directory, made relative to the reference
    /// file's directory, and its name. updateFileLocators reads these fields back. A path without a
    /// separator sets both fields to null.
    /// </summary>
    private genrap.ufn.intf.types.DatabaseServerOption toDataBaseServer(String uri,String xsd,genrap.ui.compLib.types.FSPath refPathOrNull){genrap.ufn.intf.types.FileLocator xmlLocator=genrap.ufn.intf.types.FileLocator.create(uri,(String)null,(String)null);
    genrap.ufn.intf.types.FileLocator xsdLocator=genrap.ufn.intf.types.FileLocator.create(xsd,(String)null,(String)null);
    if(refPathOrNull != null){String path=refPathOrNull.getPath();
    genrap.ui.appLogic.intf.FileOperationsHandler fileOpH=fileOperationsHandlerOrNull;
    if(fileOpH != null){String fileSeparator=fileOpH.getFileSeparator();
    String fname=uri;
    if(fileOpH.fileExists(fname)){String file=null;
    String location=null;
    int index=fname.LastIndexOf(fileSeparator);
    if(index != -1){file=fname.Substring(index + 1,fname.Length-(index + 1));
    location=fname.Substring(0,index + 1);
    index=path.LastIndexOf(fileSeparator);
    if(index != -1){path=path.Substring(0,index + 1);
    location=getRealationalityPath(path,location,fileSeparator);
    }
    }
    xmlLocator=xmlLocator.setRelUri(location).setFilename(file);
    }
     // The XML branch may have cut path down to its directory, so the XSD branch starts again from
     // the full reference path.
     path=refPathOrNull.getPath();
    fname=xsd;
    if(fileOpH.fileExists(fname)){String file=null;
    String location=null;
    int index=fname.LastIndexOf(fileSeparator);
    if(index != -1){file=fname.Substring(index + 1,fname.Length-(index + 1));
    location=fname.Substring(0,index + 1);
    index=path.LastIndexOf(fileSeparator);
    if(index != -1){path=path.Substring(0,index + 1);
    location=getRealationalityPath(path,location,fileSeparator);
    }
    }
    xsdLocator=xsdLocator.setRelUri(location).setFilename(file);
    }
    }
    }
    return genrap.ufn.intf.types.DatabaseServerOption.mkXml(xmlLocator,xsdLocator);
    }
    
    /// <summary>
    /// Maps the document's Oracle descriptor to the stored form, handling JDBC thin and Oracle
    /// client; anything else throws.
    /// </summary>
    private genrap.ufn.intf.types.OracleDatabaseServerDescriptor toOracleDatabaseServerDescriptor(genrap.odl.intf.types.server.OracleServerDescriptor descr){if(descr.isJdbcThin()){genrap.odl.intf.types.server.OracleJdbcThinDescriptor jdbc=descr.asJdbcThin();
    return genrap.ufn.intf.types.OracleDatabaseServerDescriptor.mkJdbcThin(jdbc.getAddress(),jdbc.getDatabase());
    }
    else if(descr.isOracleClient()){return genrap.ufn.intf.types.OracleDatabaseServerDescriptor.createOracleClient(convert(descr.asOracleClient()));
    }
    else{throw Err.errM(descr);
    }
    }
    
    /// <summary>
    /// This overload goes in the opposite direction from the static convert above. It maps a TNS
    /// name or detailed address and database, and throws on anything else.
    /// </summary>
    private genrap.ufn.intf.types.OracleClientDescriptor convert(genrap.odl.intf.types.server.OracleClientDescriptor descriptor){if(descriptor.isTnsname()){return genrap.ufn.intf.types.OracleClientDescriptor.createTnsname(descriptor.asTnsname());
    }
    else if(descriptor.isDetailed()){genrap.odl.intf.types.server.OracleClientDetailedDescriptor desc=descriptor.asDetailed();
    return genrap.ufn.intf.types.OracleClientDescriptor.mkDetailed(desc.getAddress(),desc.getDatabase());
    }
    else{throw Err.errM(descriptor);
    }
    }
    /// <summary>
    /// Runs Save As through grsOpRunner with the same progress message as a normal save.
    /// </summary>
    public virtual void doSaveAsGrsProc(){Proc p=new SaveAsGrsProc(this);
    grsOpRunner.run(p,dictionary.get(MessageDictLabelKeys.getSavingGrsFile()),statOps);
    }
    
    /// <summary>
    /// Save As is refused only when an applet handler exists and reports that it does not support
    /// it. Without an applet handler it is always allowed.
    /// </summary>
    public virtual Boolean isSaveAsSupported(){genrap.ui.appLogic.intf.FileOpHandlerForApplet fileOpHandlerOrNull=fileOpHandlerForAppletOrNull;
    if(fileOpHandlerOrNull != null && !fileOpHandlerOrNull.isSaveAsSupported()){return false;
    }
    else{return true;
    }
    }
    /// <summary>
    /// Runs the save in the 2006 format through the same runner and message as the other saves.
    /// </summary>
    public virtual void doSaveAsGrsVer2006Proc(){Proc p=new SaveAsGrs2006Proc(this);
    grsOpRunner.run(p,dictionary.get(MessageDictLabelKeys.getSavingGrsFile()),statOps);
    }
    }
    }
