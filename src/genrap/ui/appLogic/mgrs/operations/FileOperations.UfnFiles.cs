/*
 * Opens and saves UFN files and opens config files, filling in or stripping database server
 * passwords on the way. Opening runs doOpenUfnProc → setServerPasswdAndOpenUfn → applyResult. The
 * password step reuses the current document server's password or asks through a dialog, the UFN is
 * opened, and applyResult picks a schema sync mode and either hands the server to
 * applyServerResult or stores the ODDL straight into the document. Saving runs through saveUfnDoc,
 * which compactifies the schema, picks a server, strips its password or keeps it, rewrites XML
 * source paths against the target file and optionally embeds the document's ODDL before writing
 * through fileOperationsHandlerOrNull. Both paths read and write the shared document model, the
 * appMM store-password flags and the dictionary used for dialogs and messages.
 */
using ocean.common;
using ocean.models;
using genrap.ui.framework;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.appargs.types;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.reportschema.fileFormat;
using genrap.config;
using genrap.ufn;
using genrap.ufn.intf.types;
using genrap.lang.helpers;
using DB2DatabaseServer = genrap.ufn.intf.types.DB2DatabaseServer;
using DatabaseServer = genrap.ufn.intf.types.DatabaseServer;
using DatabaseServerOption = genrap.ufn.intf.types.DatabaseServerOption;
using FSPath = genrap.ui.compLib.types.FSPath;
using FSPathOption = genrap.logic.intf.appliers.FSPathOption;
using OracleDatabaseServer = genrap.ufn.intf.types.OracleDatabaseServer;
using OracleDatabaseServerDescriptor = genrap.ufn.intf.types.OracleDatabaseServerDescriptor;
using SQLLogin = genrap.ufn.intf.types.SQLLogin;
using ServerState = genrap.logic.intf.appliers.ServerState;
using SupportedDataSource = genrap.ui.appLogic.intf.types.SupportedDataSource;
using XMLFile = genrap.ufn.intf.types.XMLFile;

namespace genrap.ui.appLogic.mgrs.operations
{
    public partial class FileOperations
    {
        // METHODS
        private ODDLSchema getGrsSchema()
        {
            // Picks the schema to work with. With no loaded document, or a logic state of None, it
            // is an empty ODDL for the current server. In Logic state it is the document's ODDL
            // cut down by OddlExtractor to what the state's report supports. Any other state
            // throws.
            FileOperations me = this;

            DocumentOption doc = me.getDocument();
            DocumentLogicState st = me.getDocumentLogicState();

            // The server is read before the null check because both empty-schema branches need it
            // to build the empty ODDL.
            Server server = doc.getStore().getServerState().getServer();

            Document docOrNull = doc.tryGetDocument();
            if (docOrNull == null)
            {
                return MetaDataHelper.createEmptyODDL(server);
            }

            if (st.isNone())
            {
                return MetaDataHelper.createEmptyODDL(server);
            }
            else if (st.isLogic())
            {
                ELState sr = st.asLogic();
                ODDLValue ov = ODDLHelper.getODDLValue(doc);
                ODDLSchema srcOddl = ov.getSchema().getSchema();

                // The report from the Logic state decides which parts of the source schema survive
                // the extraction.
                ODDLSchema supportedOddl = OddlExtractor.extractSupportODDL(srcOddl, sr.getState().getReport());

                return supportedOddl;
            }
            else
            {
                throw Err.errM(st);
            }
        }

        // open file UFN
        public virtual void doOpenUfnProc()
        {
            FileOperations me = this;

            // The open step yields either a UFN with its path or Cancel. Any other variant is
            // treated as an error.
            UfnWithPathOption ufnWithOrCancel = me.doOpenUfn();

            if (ufnWithOrCancel.isUfnWithPath())
            {
                UfnWithPath ufnWithOrCancel2 = ufnWithOrCancel.asUfnWithPath();
                UFSchemaCompact ufn = ufnWithOrCancel2.getUfn().getUfn();
                FSPath path = FSPath.create(ufnWithOrCancel2.getPath());

                // Interactive open: apiMode is false and checkGrsEnts is true. The returned server
                // already carries any password filled in during this call.
                AppendUfnResultOption resOpt = me.setServerPasswdAndOpenUfn(ufn, path, false, true);
                // The arguments are evaluated left to right, so checkRetrMetadata runs on the same
                // result before applyResult applies it.
                me.applyResult(resOpt, false, checkRetrMetadata(resOpt, false));
                return;
            }
            else if (ufnWithOrCancel.isCancel())
            {
                return;
            }
            else
            {
                throw Err.errM(ufnWithOrCancel);
            }

        }

        private void applyResult(AppendUfnResultOption resOpt, bool apiMode, bool retrMetadata)
        {
            // The schema sync mode starts as user-driven outside API mode and as forced adding in
            // API mode. A UFN with a server either returns early through applyServerResult or
            // stores its ODDL directly and falls through to enable retrieving. In API mode with no
            // UFN, a retrieve is started and the method returns early. Cancel changes nothing
            // except the retrieving state at the end.
            FileOperations me = this;

            if (resOpt.isResult())
            {
                AppendUfnResultFull res = resOpt.asResult();
                SchemaSynchMode mode;
                if (!apiMode)
                {
                    mode = SchemaSynchMode.createUserDrivenMode();
                }
                else
                {
                    mode = SchemaSynchMode.createForcedAdding();
                }

                AppendUfnServerOpt serversOpt = res.getServerOpt();
                if (serversOpt.isServer())
                {
                    AppendUfnServer servers = serversOpt.asServer();

                    // Example: the user opens a UFN that names a server but stores no schema, so
                    // getEmptyODDL is true and the mode becomes quiet appending instead of
                    // user-driven. In API mode the forced adding stays.
                    if (!apiMode && res.getEmptyODDL())
                    {
                        mode = SchemaSynchMode.createQuietAppending(QuietAppendingParams.create(false));
                    }

                    // The offline flag is true only when the user chose Offline in the password
                    // dialog; setServerPasswdAndOpenUfn sets it from the ServerOffline outcome.
                    me.applyServerResult(apiMode, servers.getDbServerOpt(), res.getOddl(), retrMetadata, mode, res.getChangedUfn(), servers.getOffline());
                    return;
                }
                else if (serversOpt.isNone())
                {
                    // update data anyway
                    ODDLValue od2 = MetaDataHelper.createODDLValue(res.getOddl());
                    // With no server in the UFN there is nothing to connect to, so the ODDL goes
                    // into the document as is, together with the changed-UFN flag.
                    documentMM.setODDLValue(od2, res.getChangedUfn());
                }
                else
                {
                    throw Err.errM(serversOpt);
                }

            }
            else if (resOpt.isCancel())
            {
                // nothing
            }
            else if (resOpt.isNone())
            {
                // Nothing outside API mode. In API mode with no ufn the schema is the host's data
                // source's own; retrieving comes back when it has been read.
                if (apiMode)
                {
                    // The retrieve runs with forced adding and a dependency procedure. Returning
                    // here skips enabling the retrieving state below.
                    mdManager.retrieve(null, new RetrieveDependenciesProc(this, apiMode), null, SchemaSynchMode.createForcedAdding());
                    return;
                }
            }
            else
            {
                throw Err.errM(resOpt);
            }

            // pozostawienie RETRIEVING w stanie enabled
            documentMM.setRetrievingState(RETR_ENABLED);
        }



        // set server password routines

        private AppendUfnResultOption setServerPasswdAndOpenUfn(UFSchemaCompact ufSchema, FSPath pathOrNull, bool apiMode, bool checkGrsEnts)
        {
            // Turns the three outcomes of the UFN password step into an opening result. If there
            // are no changes, the UFN has no server: the original UFN is opened and the server
            // option is None. Online and Offline open the UFN returned by the password step and
            // record its server with an offline flag of false or true. Cancel opens nothing.
            FileOperations me = this;

            UfnSetServerPasswdResult resServ = me.setServerPasswd(ufSchema);

            if (resServ.isNoChanges())
            {
                AppendUfnResult res = me.openUfn(ufSchema, pathOrNull, apiMode, checkGrsEnts);
                AppendUfnServerOpt server = AppendUfnServerOpt.createNone();
                return AppendUfnResultOption.createResult(AppendUfnResultFull.create(res.getOddl(), res.getChangedUfn(), res.getEmptyODDL(), server));

            }
            else if (resServ.isServerOnline())
            {
                // This UFN can differ from ufSchema because its server may now hold a password and
                // user from the dialog or the current document.
                UFSchemaCompact ufnPasswd = resServ.asServerOnline();
                AppendUfnResult res = me.openUfn(ufnPasswd, pathOrNull, apiMode, checkGrsEnts);

                // The server is read from the updated UFN, not the original, so applyServerResult
                // gets the credentials just entered.
                DatabaseServerOption otherServ = ufnPasswd.tryGetServer();
                Err.errN(otherServ);

                AppendUfnServerOpt server = AppendUfnServerOpt.createServer(AppendUfnServer.create(otherServ, false));
                return AppendUfnResultOption.createResult(AppendUfnResultFull.create(res.getOddl(), res.getChangedUfn(), res.getEmptyODDL(), server));
            }
            else if (resServ.isServerOffline())
            {
                UFSchemaCompact ufnPasswd = resServ.asServerOffline();
                AppendUfnResult res = me.openUfn(ufnPasswd, pathOrNull, apiMode, checkGrsEnts);
                DatabaseServerOption otherServ = ufnPasswd.tryGetServer();
                Err.errN(otherServ);

                AppendUfnServerOpt server = AppendUfnServerOpt.createServer(AppendUfnServer.create(otherServ, true));
                return AppendUfnResultOption.createResult(AppendUfnResultFull.create(res.getOddl(), res.getChangedUfn(), res.getEmptyODDL(), server));
            }
            else if (resServ.isCancel())
            {
                return AppendUfnResultOption.createCancel();
            }
            else
            {
                throw Err.errM(resServ);
            }
        }

        private GrsSetServerPasswdResult setServerPasswd(DatabaseServerResult servRes, DatabaseServerOption newServer)
        {
            // Password step for a server taken from a GRS result. If the server is the same, the
            // store-password flag is set from newServer and the result passes through unchanged.
            // For a changed server the flag is set from that server, and a password is asked for
            // only when isPasswdRequired says so. Connect and Offline return the server with the
            // entered credentials, wrapped as Other or Offline. An Offline input passes through
            // without touching the flag.
            FileOperations me = this;

            if (servRes.isSame())
            { // server nie zmienil sie - nie trzeba prosic o haslo 
                appMM.setStoreServerPasswdInGrs(me.createFlagStorePasswd(newServer));
                return GrsSetServerPasswdResult.createServerResult(servRes);
            }
            else if (servRes.isOther())
            { // server zmienil sie trzeba sprawdzic czy wymaga hasla - jak nie to zostawic go bez hasla
                // a jak ma haslo to wyswietlic okienko i ewentulanie to wartosc podmienic 
                DatabaseServerOption servOtherNotNone = servRes.asOther();

                // The flag is taken before any password is filled in, so it records whether the
                // incoming server already carried one.
                appMM.setStoreServerPasswdInGrs(me.createFlagStorePasswd(servOtherNotNone));

                if (!me.isPasswdRequired(servOtherNotNone))
                { // nie ma hasla 
                    return GrsSetServerPasswdResult.createServerResult(servRes);
                }
                else
                { // trzeba obsluzyc okieneczko z haslem
                    // The dialog gets the server still lacking its password and returns the
                    // password and optionally a user.
                    DataSourcePasswdDialogResult res = DataSourcePasswdDialog.show(parentComp, cFactory, dictionary, servOtherNotNone);
                    if (res.isConnect())
                    {
                        DataSourcePasswdConnectResult con = res.asConnect();
                        // setPasswd replaces the user only when the dialog returned one, and keeps
                        // the existing user otherwise.
                        DatabaseServerOption pswServer = me.setPasswd(servOtherNotNone, con.getPassword(), con.getUser());
                        return GrsSetServerPasswdResult.createServerResult(DatabaseServerResult.createOther(pswServer));
                    }
                    else if (res.isOffline())
                    {
                        DataSourcePasswdConnectResult con = res.asOffline();
                        DatabaseServerOption pswServer = me.setPasswd(servOtherNotNone, con.getPassword(), con.getUser());

                        // Offline keeps the typed credentials but marks the result offline, so no
                        // connection is expected from it.
                        return GrsSetServerPasswdResult.createServerResult(DatabaseServerResult.createOffline(pswServer));
                    }
                    else if (res.isCancel())
                    {
                        return GrsSetServerPasswdResult.createCancel();
                    }
                    else
                    {
                        throw Err.errM(res);
                    }
                }
            }
            else if (servRes.isOffline())
            {
                return GrsSetServerPasswdResult.createServerResult(servRes);
            }
            else
            {
                throw Err.errM(servRes);
            }
        }

        private UfnSetServerPasswdResult setServerPasswd(UFSchemaCompact ufn)
        {
            // Password step for a UFN being opened. With no server it reports no changes. A server
            // that needs no password goes through unchanged as online. Otherwise the current
            // document server's password is reused when eqServer matches both servers, and if not,
            // the password dialog decides between online, offline and cancel.
            FileOperations me = this;

            DatabaseServerOption serverOption = ufn.tryGetServer();
            // A null server option means the UFN names no server, so nothing is stored or asked.
            if (serverOption == null)
            {
                return UfnSetServerPasswdResult.createNoChanges();
            }

            // The flag is computed from the server as read from the file, before any password is
            // filled in below, so it reflects whether the file itself carried a password.
            appMM.setStoreServerPasswdInUfn(me.createFlagStorePasswd(serverOption));

            // isPasswdRequired is false for trusted logins, servers that already hold a password,
            // unsupported data sources and XML, Lotus or Multi sources, so none of these reach the
            // dialog.
            if (!me.isPasswdRequired(serverOption))
            {
                return UfnSetServerPasswdResult.createServerOnline(ufn);
            }

            DocumentOption doc = (DocumentOption)documentModel.get();
            ServerState sstate = doc.getStore().getServerState();

            Server server = sstate.getServer();
            string passwordOrNull = UFNOperationsHelperFunc.tryGetPasswd(server);
            // Example: the UFN's server equals the document's current server and that server has a
            // password. The password is copied into the UFN's server, the user is kept because
            // null is passed, and no dialog is shown.
            if (passwordOrNull != null && me.eqServer(me.toServer(serverOption), server))
            { // adres serwera ten sam - zezwolic na uzycie tego samego hasla
                serverOption = me.setPasswd(serverOption, passwordOrNull, null);
                return UfnSetServerPasswdResult.createServerOnline(ufn.setServer(serverOption));
            }

            // Only reached when no password could be reused: either the current server has none or
            // it is a different server.
            DataSourcePasswdDialogResult res = DataSourcePasswdDialog.show(parentComp, cFactory, dictionary, serverOption);
            if (res.isConnect())
            {
                DataSourcePasswdConnectResult con = res.asConnect();
                serverOption = me.setPasswd(serverOption, con.getPassword(), con.getUser());
                return UfnSetServerPasswdResult.createServerOnline(ufn.setServer(serverOption));
            }
            else if (res.isOffline())
            {
                DataSourcePasswdConnectResult con = res.asOffline();
                serverOption = me.setPasswd(serverOption, con.getPassword(), con.getUser());
                return UfnSetServerPasswdResult.createServerOffline(ufn.setServer(serverOption));
            }
            else if (res.isCancel())
            {
                return UfnSetServerPasswdResult.createCancel();
            }
            else
            {
                throw Err.errM(res);
            }
        }

        /// <summary>
        /// Puts a password and optionally a user into a server option, rebuilding the relevant
        /// variant. None, XML, Lotus and Multi sources and trusted MSSQL logins come back as they
        /// were. User/password MSSQL, DB2 and Oracle get passwdOrNull as their password, and
        /// userOrNull replaces the user only when it is not null. Passing null for both clears the
        /// password and keeps the user, which getServerOptionForUFNSave relies on.
        /// </summary>
        private DatabaseServerOption setPasswd(DatabaseServerOption server, string passwdOrNull, string userOrNull)
        {
            if (server.isNone())
            {
                return server;
            }

            if (server.isServer())
            {
                DatabaseServer sqlServer = server.asServer();
                SQLLogin login = sqlServer.getLogin();

                if (login.isTrusted())
                {
                    return server;
                }
                else if (login.isUserpwd())
                {
                    // Example: the existing login has user "a" and userOrNull is null, so the new
                    // login keeps "a" and takes passwdOrNull, which may itself be null.
                    string us = userOrNull != null ? userOrNull : login.asUserpwd().getUser();
                    return DatabaseServerOption.createServer(sqlServer.setLogin(SQLLogin.mkUserpwd(us, passwdOrNull)));
                }
                else
                {
                    throw Err.errM(login);
                }
            }
            else if (server.isDb2())
            {
                DB2DatabaseServer db2 = server.asDb2().setPassword(passwdOrNull);

                if (userOrNull != null)
                {
                    db2 = db2.setUser(userOrNull);
                }

                return DatabaseServerOption.createDb2(db2);
            }
            else if (server.isXml())
            {
                return server;

            }
            else if (server.isLotus())
            {
                return server;
            }
            else if (server.isOracle())
            {
                OracleDatabaseServer oracle = server.asOracle().setPassword(passwdOrNull);

                if (userOrNull != null)
                {
                    oracle = oracle.setUser(userOrNull);
                }

                return DatabaseServerOption.createOracle(oracle);
            }
            else if (server.isMulti())
            {
                return server;
            }
            else
            {
                throw Err.errM(server);
            }
        }

        /// <summary>
        /// A password is asked for only on supported sources whose credentials slot is empty. These
        /// are a user/password MSSQL login, DB2 or Oracle with no password. Every other supported
        /// variant returns false, and an unsupported source never asks.
        /// </summary>
        private bool isPasswdRequired(DatabaseServerOption server)
        {
            FileOperations me = this;

            if (!me.isSupportedServer(server))
            {
                return false;
            }

            if (server.isNone())
            {
                return false;
            }
            else if (server.isServer())
            {
                DatabaseServer sqlServer = server.asServer();
                SQLLogin sqlLogin = sqlServer.getLogin();
                if (sqlLogin.isTrusted())
                {
                    return false;
                }
                else if (sqlLogin.isUserpwd())
                {
                    return sqlLogin.asUserpwd().tryGetPassword() == null;
                }
                else
                {
                    throw Err.errM(sqlLogin);
                }
            }
            else if (server.isDb2())
            {
                return server.asDb2().tryGetPassword() == null;
            }
            else if (server.isXml())
            {
                return false;
            }
            else if (server.isLotus())
            {
                return false;
            }
            else if (server.isOracle())
            {
                return server.asOracle().tryGetPassword() == null;
            }
            else if (server.isMulti())
            {
                return false;
            }
            else
            {
                throw Err.errM(server);
            }
        }

        /// <summary>
        /// Checks the server kind against the dataSrcs list, where find returning -1 means absent.
        /// A None server counts as supported. MSSQL is checked per login kind, trusted or
        /// user/password, and Oracle per descriptor, thin JDBC or Oracle client. Any other login or
        /// descriptor variant throws.
        /// </summary>
        private bool isSupportedServer(DatabaseServerOption server)
        {
            if (server.isNone())
            {
                return true;
            }
            else if (server.isServer())
            {
                SQLLogin login = server.asServer().getLogin();

                if (login.isTrusted())
                {
                    return dataSrcs.find(SupportedDataSource.createMssqlTrusted()) != -1;
                }
                else if (login.isUserpwd())
                {
                    return dataSrcs.find(SupportedDataSource.createMssql()) != -1;
                }
                else
                {
                    throw Err.errM(login);
                }
            }
            else if (server.isDb2())
            {
                return dataSrcs.find(SupportedDataSource.createDb2()) != -1;
            }
            else if (server.isXml())
            {
                return dataSrcs.find(SupportedDataSource.createXml()) != -1;
            }
            else if (server.isLotus())
            {
                return dataSrcs.find(SupportedDataSource.createLotus()) != -1;
            }
            else if (server.isOracle())
            {
                OracleDatabaseServerDescriptor desc = server.asOracle().getDescriptor();
                if (desc.isJdbcThin())
                {
                    return dataSrcs.find(SupportedDataSource.createOracle()) != -1;
                }
                else if (desc.isOracleClient())
                {
                    return dataSrcs.find(SupportedDataSource.createOracleClient()) != -1;
                }
                else
                {
                    throw Err.errM(desc);
                }
            }
            else if (server.isMulti())
            {
                return dataSrcs.find(SupportedDataSource.createMulti()) != -1;
            }
            else
            {
                throw Err.errM(server);
            }
        }

        /// <summary>
        /// True only when the server has a password slot that is filled: user/password MSSQL, DB2
        /// or Oracle with a non-null password. Unlike isPasswdRequired it does not consult
        /// dataSrcs, so an unsupported Oracle server with a password still yields true.
        /// </summary>
        private bool createFlagStorePasswd(DatabaseServerOption server)
        {
            if (server.isNone())
            {
                return false;
            }
            else if (server.isServer())
            {
                SQLLogin sqlLogin = server.asServer().getLogin();
                if (sqlLogin.isTrusted())
                {
                    return false;
                }
                else if (sqlLogin.isUserpwd())
                {
                    return sqlLogin.asUserpwd().tryGetPassword() != null;
                }
                else
                {
                    throw Err.errM(sqlLogin);
                }
            }
            else if (server.isDb2())
            {
                return server.asDb2().tryGetPassword() != null;
            }
            else if (server.isXml())
            {
                return false;
            }
            else if (server.isOracle())
            {
                return server.asOracle().tryGetPassword() != null;
            }
            else if (server.isMulti())
            {
                return false;
            }
            else if (server.isLotus())
            {
                return false;
            }
            else
            {
                throw Err.errM(server);
            }
        }

        // READING UFN
        private GenrapUfn tryReadUfn(FSPath path)
        {
            // Returns null when no handler is set or the file reads neither as a data report nor
            // as a UFN. A missing file raises a UserError whose localized message includes the
            // path.
            FileOperations me = this;

            FileOperationsHandler handler = fileOperationsHandlerOrNull;

            if (handler == null)
            {
                return null;
            }

            if (!handler.fileExists(path.getPath()))
            {
                throw new UserError((string)dictionary.get(ErrorDictLabelKeys.getFileNotExists(), new ConstModel(path.getPath())).get());
            }

            // A data report is tried first. When it reads, its embedded UFS is used, or null is
            // returned if it has none, and the UFN reader and checkODDL are skipped.
            DataReport report = handler.tryReadDataReport(path);
            if (report != null)
            {
                if (report.tryGetUfs() == null)
                {
                    return null;
                }

                UFSchemaCompact ufs2 = report.tryGetUfs();
                return GenrapUfn.create(ufs2);
            }

            GenrapUfn ufnFile = handler.tryReadUfn(path);
            if (ufnFile == null)
            {
                return null;
            }

            // Only a file read as a plain UFN has its ODDL checked before being returned.
            me.checkODDL(ufnFile);
            return ufnFile;
        }

        private Configuration tryReadConfig(FSPath path)
        {
            // Follows the same rules as tryReadUfn: null without a handler or when the handler
            // cannot read a config, and a UserError with the path for a missing file.
            FileOperationsHandler handler = fileOperationsHandlerOrNull;

            if (handler == null)
            {
                return null;
            }

            if (!handler.fileExists(path.getPath()))
            {
                throw new UserError((string)dictionary.get(ErrorDictLabelKeys.getFileNotExists(), new ConstModel(path.getPath())).get());
            }

            Configuration config = handler.tryReadConfig(path);
            if (config == null)
            {
                return null;
            }

            return config;
        }

        private bool closeUfnFile(DocumentOption docopt)
        {
            // Returns false to abort closing. A GRS association is handled first: Cancel or
            // closing the dialog aborts, and OK or Apply clears the association. Then a changed
            // UFN prompts for saving: No continues, Cancel aborts, and Yes continues only if the
            // save succeeds. YES or NO from the association box throws.
            FileOperations me = this;
            bool retCode = true;

            if (me.isGrsAssociated())
            {
                MsgBoxResult resGrs = me.askForUnAssociateGrsFile();
                if (resGrs.isCANCEL() || resGrs.isDialogCancel())
                {
                    return false;
                }
                if (resGrs.isNO() || resGrs.isYES())
                {
                    throw Err.err();
                }
                if (resGrs.isOK() || resGrs.isAPPLY())
                {
                    documentMM.setIsAssociatedWithChangeDocument(false);
                }
                else
                {
                    throw Err.err();
                }
            }

            // The save question is asked only when the UFN has unsaved changes, otherwise closing
            // continues with true.
            if (docopt.getUfn().getIsChanged())
            {
                MsgBoxResult res = me.askForSavingUFNFile(OperationsHelper.getUfnName(docopt, dictionary));
                if (res.isNO())
                {
                    retCode = true;
                }
                else if (res.isCANCEL() || res.isDialogCancel())
                {
                    retCode = false;
                }
                else if (res.isYES())
                {
                    // A failed save, or a Save As the user cancels, returns false and keeps the
                    // document open.
                    retCode = me.saveUfnFile();
                }
                else if (res.isOK() || res.isAPPLY())
                {
                    Err.err();
                }
                else
                {
                    Err.err();
                }
            }
            return retCode;
        }
    

        private bool saveUfnFile()
        {
            // A UFN with a known file path is saved in place. Without one, Save As runs with the
            // current format version, so the user picks a path.
            FileOperations me = this;
            DocumentOption doc = me.getDocument();

            bool res;
            if (doc.getUfn().tryGetUfsFilePath() != null)
            {
                res = me.saveUfn(TypeConverter.toCompLib(doc.getUfn().tryGetUfsFilePath()));
            }
            else
            {
                UfnOperations ucomm = new UfnOperations(this);
                res = ucomm.saveAsUfn(Version.createCurrent());
            }

            return res;
        }

        private bool saveUfnDoc(UFSchema ufs, FSPath filePath, Version version)
        {
            // Returns false and shows an error when no handler is set. The server comes from the
            // UFS or, when the UFS has none, is converted from the document's current server for
            // filePath. It is then stripped of its password or kept according to the user setting,
            // rebuilt for XML sources, and written into the UFS together with the optional ODDL.
            FileOperations me = this;
            FileOperationsHandler handler = fileOperationsHandlerOrNull;

            bool res = false;
            if (handler == null)
            {
                me.showNoHandlerError();
                return res;
            }

            
            UFSchemaCompact ufsCompact = UFNFactory.create().compactify(ufs);
            DatabaseServerOption serverOpt;
            DatabaseServerOption serverOptWPassword;

            serverOpt = ufsCompact.tryGetServer();
            // A null server means the UFS names none, so the document's current server is used in
            // its place.
            if (serverOpt == null)
            {
                serverOpt = me.convertServer(me.getServer(), false, filePath);
            }

            serverOptWPassword = me.getServerOptionForUFNSave(serverOpt);

            if (serverOptWPassword.isNone() || serverOptWPassword.isServer() || serverOptWPassword.isOracle() || serverOptWPassword.isDb2() || serverOptWPassword.isMulti() || serverOptWPassword.isLotus())
            {
                // brak dodatkowych danych
            }
            else if (serverOptWPassword.isXml())
            {
                XMLFile xmlServ = serverOptWPassword.asXml();
                // An XML source is rebuilt from the absolute URIs of its XML and XSD files
                // together with the target path, so the saved server's paths are resolved against
                // where the UFN is written.
                serverOptWPassword = me.toDataBaseServer(xmlServ.getXml().getAbsUri(), xmlServ.getXsd().getAbsUri(), filePath);
            }
            else
            {
                throw Err.errM(serverOptWPassword);
            }

            // This replaces the server on the compact UFS and sets or clears its ODDL.
            ufsCompact = me.prepareUFSForSave(ufsCompact, serverOptWPassword);
            res = me.saveUfn(filePath, GenrapUfn.create(ufsCompact), version);

            // Only a successful save in the current format is passed to appMM.saveUfn; a
            // 2006-format save is written but not recorded there.
            if (version.isVersion2006())
            {
            }
            else if (version.isCurrent())
            {
                if (res)
                {
                    appMM.saveUfn(TypeConverter.fromCompLib(filePath));
                }
            }
            else
            {
                throw Err.errM(version);
            }

            return res;
        }

        /// <summary>
        /// Expects fileOperationsHandlerOrNull to be set; saveUfnDoc checks it before calling.
        /// </summary>
        private bool saveUfn(FSPath path, GenrapUfn ufn, Version ver)
        {
            return fileOperationsHandlerOrNull.saveUfn(path, ufn, ver);
        }

        private DatabaseServerOption getServerOptionForUFNSave(DatabaseServerOption server)
        {
            // With password storing on, the server is saved as it is. Otherwise setPasswd with
            // null password and user clears the password and keeps the user. Example: Oracle user
            // "a" with a password is saved as user "a" with no password. Trusted, XML, Lotus,
            // Multi and None servers are unchanged either way.
            FileOperations me = this;
            bool passwd = ((InfoStoringStruct)storeInfoM.get()).getStoreServerPasswdInUfn();
            if (passwd)
            {
                return server;
            }
            else
            {
                server = me.setPasswd(server, null, null);
                return server;
            }
        }

        private UFSchemaCompact prepareUFSForSave(UFSchemaCompact ufsCompact, DatabaseServerOption server)
        {
            FileOperations me = this;

            // bad ODDL schema in other format can easy spoil something 
            ufsCompact = ufsCompact.setServer(server);

            // When schema storing is off, oddlSchema stays null and setOddlSchema clears any
            // schema the UFS already carried, so the saved file holds no ODDL.
            bool odd = ((InfoStoringStruct)storeInfoM.get()).getStoreODDLInUfn();
            ODDLSchema oddlSchema = null;
            if (odd)
            {
                DocumentOption docOpt = me.getDocument();
                // The schema comes from the document's store, not from the UFS being saved, so the
                // file gets the document's current ODDL.
                oddlSchema = docOpt.getStore().getOddlValue().getSchema().getSchema();
            }

            ufsCompact = ufsCompact.setOddlSchema(oddlSchema);
            return ufsCompact;
        }

        private Server getServer()
        {
            // Reads the server from the current document's store. saveUfnDoc converts it when the
            // UFS names no server of its own.
            FileOperations me = this;

            DocumentOption docOpt = me.getDocument();
            Server server = docOpt.getStore().getServerState().getServer();

            return server;
        }

        public virtual void doSaveUfnProc()
        {
            // The three save entries differ only in the procedure handed to ufnOpRunner. Each gets
            // the same localized status message and statOps.
            ufnOpRunner.run(new SaveUfnProc(this), dictionary.get(MessageDictLabelKeys.getSavingUfnFile()), statOps);
        }

        public virtual void doSaveAsUfnProc()
        {
            ufnOpRunner.run(new SaveAsUfnProc(this), dictionary.get(MessageDictLabelKeys.getSavingUfnFile()), statOps);
        }

        public virtual void doSaveAsUfnVer2006Proc()
        {
            ufnOpRunner.run(new SaveAsUfn2006Proc(this), dictionary.get(MessageDictLabelKeys.getSavingUfnFile()), statOps);
        }

        private bool isGrsAssociated()
        {
            // A missing document counts as not associated, so closeUfnFile skips the association
            // question.
            FileOperations me = this;
            Document docOrNull = me.getDocument().tryGetDocument();
            return docOrNull != null && docOrNull.getIsAssociate();
        }

        private static FSPath tryGetPath(FSPathOption path)
        {
            // None maps to null and a path is converted to the component-library type. Any other
            // variant throws.
            if (path.isNone()) return null;
            else if (path.isPath()) return TypeConverter.toCompLib(path.asPath());

            else throw Err.errM(path);
        }

        private QuestionMsgBox createQuestionMsgBox()
        {
            return MsgBox.getQuestionMsgBox(cFactory, dictionary);
        }

        // grs open
        public virtual void doOpenConfigProc()
        {
            // The dch procedure runs through grsOpRunner with the localized opening-config status
            // message.
            grsOpRunner.run(dch, dictionary.get(MessageDictLabelKeys.getOpeningConfigFile()), statOps);
        }

        private void doOpenConfig()
        {
            // Does nothing when fileOpHandlerForAppletOrNull is set. Otherwise it shows an open
            // dialog for .conf files starting at the current config path. OK opens the chosen file
            // under confLock, Cancel does nothing, and a security exception shows a warning box.
            FileOperations me = this;

            if (fileOpHandlerForAppletOrNull != null)
            {
                return;
            }

            // The current full config is read before the dialog and passed on, so the new file is
            // opened with this config's mode.
            FullConfig fullConfig = (FullConfig)configModel.get();

            FSPath currDoc = pathOperations.getConfigPath();
            ExtensionFilter filter = FileHelper.createSingleExtFilter((string)dictionary.get(OtherlabelDictLabelKeys.getConfigFileFilterDescr()).get(), "conf");
            FileDialogResult res = cFactory.showOpenFileDialog(parentComp, currDoc, filter, dictionary);

            if (res.isOK())
            {
                currDoc = res.asOK();
                // Holding confLock keeps this config change from overlapping with other code that
                // locks the same object.
                lock (confLock)
                    me.openConfigFile(currDoc, fullConfig);
            }
            else if (res.isCANCEL())
            {
                return;
            }
            else if (res.isSecurityException())
            {
                MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
            }
            else
            {
                throw Err.errM(res);
            }
        }

        private void openConfigFile(FSPath path, FullConfig fConf)
        {
            // Builds the config info from the chosen path, the mode converted from the current
            // config and a false flag. tryUpdateFConfig returning null aborts without opening
            // anything. After appMM opens the config, the simple data dictionary and UFS
            // dictionary are rebuilt from the dictionary and pushed to the logic and UF component
            // managers.
            FileOperations me = this;

            ConfigInfo cInfo = ConfigInfo.create(path.getPath(), convertConfig(fConf.getConfig().getMode()), false);
            fConf = me.tryUpdateFConfig(fConf, cInfo);
            if (fConf == null)
            {
                return;
            }

            appMM.openConfig(fConf);
            genrap.reportschema.SimpleDataDict sDD = SimpleDataDictHelper.getSimpleDataDict(dictionary);
            logicMM.changeSimpleDataDict(sDD);
            genrap.ufscomp.types.UFSDict uFSDict = UFSDictHelper.getUFSDict(dictionary);
            ufCompMM.setUFSDict(uFSDict);
        }


        // save GRS file
        public virtual void doSaveConfigProc()
        {
            // The dci procedure runs through grsOpRunner with the localized saving-config status
            // message.
            grsOpRunner.run(dci, dictionary.get(MessageDictLabelKeys.getSavingConfigFile()), statOps);
        }

    }
}
