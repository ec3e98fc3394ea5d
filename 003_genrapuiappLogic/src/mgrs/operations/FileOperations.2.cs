using System;
using genrap.odl.intf.types.server;
using genrap.odl.intf.types.erschema;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.lang.helpers;
using genrap.reportschema;
using genrap.reportschema.fileFormat;
using genrap.ufn;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using FSPath = genrap.logic.intf.appliers.FSPath;

namespace genrap.ui.appLogic.mgrs.operations
{
	public partial class FileOperations
	{
		/// <summary>
		/// Opens the data-schema file linked from a report. It tries the path rebuilt relative to
		/// the report first, then the stored file name beside the report, then asks the user to
		/// pick a file. Any result other than the first try is marked as an association change, so
		/// the report's stored link can be updated.
		/// </summary>
		private AssocUfnOption openAssocUfn(UFNFilePath ufnFile, FSPath path)
		{
			UfnErrors errors = UfnErrors.EMPTY;
			// The stored path is resolved against the report's own location. For example, a
			// relative path starting with CURRENT_DIR and the file name "a.ufn" give the report's
			// directory plus "a.ufn".
			string filePath = rebuildRelativeFilePath(ufnFile.GetUfnPath(), ufnFile.GetUfnFile(), path.GetPath());
			UfnOption tried = getUfnOption(filePath);
			AssocUfnOption result;
			if (tried.IsUfn())
			{
				result = AssocUfnOption.CreateResult(AssocUfnResult.Create(UfnWithPath.Create(tried.AsUfn(), filePath), AssocResult.CreateAssoc()));
			}
			else
			{
				if (!tried.IsError())
				{
					throw Err.ErrM(tried);
				}
				errors = errors.Add(tried.AsError());
				// try to open using the path provided in GRS file
				string secondFileCanonicalPath = getUfnFilePathFromGrsPath(ufnFile, path);
				// GRS path is the same at the canonical path
				if (secondFileCanonicalPath.Equals(filePath))
				{
					// The collected errors are passed to the prompt, so the user sees why the
					// automatic lookups failed.
					UfnWithPathOption openResult0 = openOtherUfn(ufnFile.GetUfnFile(), errors);
					if (openResult0.IsUfnWithPath())
					{
						result = AssocUfnOption.CreateResult(AssocUfnResult.Create(openResult0.AsUfnWithPath(), AssocResult.CreateAssocWithChange()));
					}
					else
					{
						if (!openResult0.IsCancel())
						{
							throw Err.ErrM(openResult0);
						}
						result = AssocUfnOption.CreateCancel();
					}
					return result;
				}
				UfnOption retried = getUfnOption(secondFileCanonicalPath);
				if (retried.IsUfn())
				{
					result = AssocUfnOption.CreateResult(AssocUfnResult.Create(UfnWithPath.Create(retried.AsUfn(), secondFileCanonicalPath), AssocResult.CreateAssocWithChange()));
					return result;
				}
				if (retried.IsError())
				{
					errors = errors.Add(retried.AsError());
				}
				else
				{
					throw Err.ErrM(retried);
				}
				UfnWithPathOption openResult = openOtherUfn(ufnFile.GetUfnFile(), errors);
				if (openResult.IsUfnWithPath())
				{
					result = AssocUfnOption.CreateResult(AssocUfnResult.Create(openResult.AsUfnWithPath(), AssocResult.CreateAssocWithChange()));
				}
				else
				{
					if (!openResult.IsCancel())
					{
						throw Err.ErrM(openResult);
					}
					result = AssocUfnOption.CreateCancel();
				}
			}
			return result;
		}
		/// <summary>
		/// Turns both failure modes into an error value: a null read becomes a "cannot read file"
		/// message, and a UserError keeps its message and cause. Callers can then gather errors
		/// instead of catching them.
		/// </summary>
		private UfnOption getUfnOption(string ufnFilePath)
		{
			try
			{
				GenrapUfn tried = tryReadUfn(FSPath.Create(ufnFilePath));
				if (tried == null)
				{
					return UfnOption.CreateError(UfnError.Create(ufnFilePath, (string)dictionary.Get(MessageDictLabelKeys.GetCannotReadFile(), new ConstModel(ufnFilePath)).Get(), null));
				}
				return UfnOption.CreateUfn(tried);
			}
			catch (UserError ex)
			{
				UserError ue = ex;
				string ueString = ue.TryGetMessage();
				// A UserError without a message is stored as an empty string. The cause message
				// may stay null.
				ueString = ueString == null ? "" : ueString;
				string causeString = ue.TryGetCauseMessage();
				UfnError uerr = UfnError.Create(ufnFilePath, ueString, causeString);
				return UfnOption.CreateError(uerr);
			}
		}
		private bool readDataReport(FSPath path, FileOperationsHandler fOpHandler)
		{
			DataReport dataReport = fOpHandler.TryReadDataReport(path);
			if (dataReport == null)
			{
				return false;
			}
			appMM.OpenDataReport(dataReport, TypeConverter.FromCompLib(path), SimpleDataDictHelper.GetSimpleDataDict(dictionary));
			return true;
		}
		/// <summary>
		/// The privileges flag is read before they are stripped, because afterwards the schema no
		/// longer carries them. When privileges were removed, the schema is marked changed, so
		/// saving writes it without them.
		/// </summary>
		private UFSchema getUfnWithPrivileges(UFSchemaCompact ufn, FSPath pathOrNull)
		{
			bool privileges = checkForPivileges(ufn);
			ufn = removePrivilegesIfPresent(ufn);
			ufn = updateFileLocatorsIfPresent(ufn, pathOrNull);
			if (pathOrNull == null)
			{
				appMM.OpenUfnWithoutFSPath(ufn);
			}
			else
			{
				appMM.OpenUfn(ufn, TypeConverter.FromCompLib(pathOrNull));
			}
			if (privileges)
			{
				documentMM.SetIsChangedUfn(true);
			}
			UFSchema ufs = UFNFactory.Create().Uncompactify(ufn);
			UFSchema result = ufs;
			return result;
		}
		private Server getServer(UFSchema ufs, Server defServer)
		{
			DatabaseServerOption serverOpt = ufs.TryGetServer();
			Server docSoptServer = serverOpt != null ? toServer(serverOpt) : defServer;
			return docSoptServer;
		}
		private AppendUfnResult openUfn(UFSchemaCompact ufn, FSPath pathOrNull, bool apiMode, bool checkGrsEnts)
		{
			UFSchema ufs = getUfnWithPrivileges(ufn, pathOrNull);
			// A schema with no ODDL part is treated as control-file mode, and ODDL is then not
			// stored in the file.
			bool controlFileMode = ufs.TryGetOddlSchema() == null;
			appMM.SetStoreODDLInUfn(!controlFileMode);
			if (checkGrsEnts)
			{
				Server currentServer = getDocument().GetStore().GetServerState().GetServer();
				// If the schema names no server, the current connection's server is used, so
				// resolving entities compares against the live server.
				Server docServer = getServer(ufs, currentServer);
				ODDLSchema grsSchema = getGrsSchema();
			    ufs = UFSEntsUtil.resolveProblems(parentComp, cFactory, dictionary, ufs, grsSchema, currentServer, docServer, apiMode);
			}
		    // The server is read again after resolveProblems, because resolving may have replaced
		    // the schema.
		    DatabaseServerOption serverOptn = ufs.TryGetServer();
		    Server docServerOpt = serverOptn != null ? toServer(serverOptn) : null;
            AppendUfnResult result = mdManager.AppendUfs(ufs, docServerOpt);
			return result;
		}
		private void applyServerResult(bool apiMode, DatabaseServerOption serverOptOrNull, 
            ODDLSchema oddl, bool retrMetaData, SchemaSynchMode synchMode, bool checkChangedUfn, bool offline)
		{
			if (serverOptOrNull == null)
			{
				documentMM.SetRetrievingState(RETR_ENABLED);
			}
			else
			{
				Server docServer = toServer(serverOptOrNull);
				ArgProc setServerResultProc = createSetServerResultProc(docServer, apiMode);
				// Metadata is fetched only when requested and online. Otherwise the server is set
				// with an offline state, or with null when online.
				if (retrMetaData && !offline)
				{
				    Proc callback = new RetrieveDependenciesProc(this, apiMode);
					mdManager.SetServerAndRetrieveMetaData(docServer, oddl, setServerResultProc, callback, synchMode);
                }
				else
				{
					ODDLState offlineState = tryCreateOfflineState(docServer, offline);
					mdManager.SetServer(docServer, oddl, offlineState, setServerResultProc, checkChangedUfn);
				}
			}
		}
		private sealed class RetrieveDependenciesProc : Proc
		{
			private readonly FileOperations owner;
			private readonly bool apiMode;
			public RetrieveDependenciesProc(FileOperations owner, bool apiMode)
			{
				this.owner = owner;
				this.apiMode = apiMode;
			}
			public void run()
			{
				owner.retrieveDataSetComplextDependencies(apiMode);
			}
		}
		private ODDLState tryCreateOfflineState(Server server, bool offline)
		{
		    // Returns null when online. Offline, a "none" server gives a no-data-source state and
		    // any other server gives a plain offline state.
		    return !offline ? null : (ODDLHelper.IsNoneServer(server) ? ODDLState.CreateNoDataSource() : ODDLState.CreateOffline());
		}
		private bool checkForPivileges(UFSchemaCompact ufn)
		{
		    bool privileges = (ufn.TryGetPrivileges() != null);
			return privileges;
		}
		private UFSchemaCompact removePrivilegesIfPresent(UFSchemaCompact ufn)
		{
			SchemaPrivileges privileges = ufn.TryGetPrivileges();
			if (privileges != null)
			{
				dialog.ShowDetailedError(dictionary.Get(TitleDictLabelKeys.GetPriviligesWarning()), dictionary.Get(MessageDictLabelKeys.GetPriviligesWarning()), dictionary.Get(MessageDictLabelKeys.GetPriviligesWarningDetails()));
				ufn = ufn.SetPrivileges(null);
			}
			UFSchemaCompact result = ufn;
			return result;
		}
		private UFSchemaCompact updateFileLocatorsIfPresent(UFSchemaCompact ufsc, FSPath referencePathOrNull)
		{
			UFSchemaCompact result;
			if (referencePathOrNull == null)
			{
				result = ufsc;
				return result;
			}
			DatabaseServerOption serverOption = ufsc.TryGetServer();
			if (serverOption == null)
			{
				result = ufsc;
			}
			else
			{
				// Only XML sources carry file locators that depend on the reference path. Every
				// other known kind is left unchanged, and any unknown kind stops with an error.
				if (serverOption.IsNone() || serverOption.IsServer() || serverOption.IsOracle() || serverOption.IsDb2() || serverOption.IsMulti() || serverOption.IsLotus())
				{
					result = ufsc;
				}
                else if (serverOption.IsXml())
                {
                    serverOption = DatabaseServerOption.CreateXml(updateFileLocators(serverOption.AsXml(), referencePathOrNull.GetPath()));
                    result = ufsc.SetServer(serverOption);
                }
                else
				{
					throw Err.ErrM(serverOption);
				}
			}
			return result;
		}
        private string rebuildRelativeFilePath(string relativePath, string fileName, string referencePath)
        {
            FileOperationsHandler fileOperationsHandlerOrNull = tryGetFOpHandler(this.fileOperationsHandlerOrNull);
            string filePath = "";
            // This may be null when there is no handler or the path has no separator. String
            // concatenation then adds nothing, so the relative part is used on its own.
            string referenceDir = tryGetFilePath(referencePath);
            if (relativePath.StartsWith(CURRENT_DIR, StringComparison.Ordinal))
            {
                filePath = filePath + referenceDir;
                relativePath = relativePath.Substring(CURRENT_DIR.Length);
            }
            filePath = filePath + relativePath + fileName;
            if (fileOperationsHandlerOrNull != null)
            {
                //absolutizing if possible
                string path = fileOperationsHandlerOrNull.TryGetCanonicalPath(filePath);
                if (path != null)
                {
                    filePath = path;
                }
            }
            return filePath;
        }
        private string tryGetFilePath(string path)
		{
			FileOperationsHandler foh = fileOperationsHandlerOrNull;
			string filePath = null;
			if (foh != null)
			{
				string separator = foh.GetFileSeparator();
				int lastSeparatorIndex = path.LastIndexOf(separator, StringComparison.Ordinal);
				if (lastSeparatorIndex != -1)
				{
					// Keeps the trailing separator. For example, "/r/x.grs" with "/" gives "/r/".
					filePath = path.Substring(0, lastSeparatorIndex + 1);
				}
			}
			return filePath;
		}
		private bool SavingBeforeOpeningAssociatedUFNFile()
		{
			MsgBoxResult result = askForSavingBeforeOpeningAssociatedUFNFile();
			bool res;
			if (result.IsYES())
			{
				res = new UfnOperations(this).DoSaveUfn();
			}
			else if (result.IsCANCEL() || result.IsDialogCancel())
			{
				res = false;
			}
			else if (result.IsNO())
			{
				res = true;
			}
			else
			{
				if (result.IsOK() || result.IsAPPLY())
				{
					throw Err.Err();
				}
				throw Err.Err();
			}
			return res;
		}
		private string getUfnFilePathFromGrsPath(UFNFilePath ufnFilePath, FSPath path)
		{
			string ufnPath = ufnFilePath.GetUfnFile();
			string result = getUfnPath(ufnPath, path.GetPath());
			return result;
		}
		private string getUfnPath(string ufnPath, string path)
		{
            FileOperationsHandler foh = fileOperationsHandlerOrNull;
			string result;
			if (foh == null)
			{
				result = ufnPath;
			}
			else
			{
				int ind = path.LastIndexOf(foh.GetFileSeparator(), StringComparison.Ordinal);
			    if (ind != -1)
			    {
			        // Puts the stored file name beside the report. For example, "/r/x.grs" and
			        // "a.ufn" give "/r/a.ufn". The file's stored directory is ignored here.
			        result = path.Substring(0, ind + 1) + ufnPath;
			    }
				else
				{
					result = ufnPath;
				}
			}
			return result;
		}
		private UfnWithPathOption openOtherUfn(string ufnPath, UfnErrors errors)
		{
			MsgBoxResult result = askForOpeningUFNFile(ufnPath, errors);
			UfnWithPathOption ufnOption;
			if (result.IsYES())
			{
				ufnOption = doOpenUfn();
			}
			else
			{
				if (result.IsOK() || result.IsCANCEL() || result.IsAPPLY())
				{
					throw Err.Err();
				}
				if (result.IsNO() || result.IsDialogCancel())
				{
					ufnOption = UfnWithPathOption.CreateCancel();
				}
				else
				{
					throw Err.Err();
				}
			}
			return ufnOption;
		}
		private AppendUfnResultOption doOpenUfnFile(FSPath path, bool askForServer, bool apiMode, bool checkGrsEnts)
		{
			// Closing the current schema and opening the new one happen under one lock, so another
			// file operation cannot run between them.
			object obj = @lock;
			System.Threading.Monitor.Enter(obj);
			try
			{
				// If the user cancels closing the current schema, nothing is opened and None is
				// returned.
				if (!closeUfnFile(getDocument()))
				{
					return AppendUfnResultOption.CreateNone();
				}
				try
				{
					GenrapUfn tryRead = tryReadUfn(path);
					if (tryRead != null)
					{
						UFSchemaCompact ufn = tryRead.GetUfn();
						if (askForServer)
						{
							return setServerPasswdAndOpenUfn(ufn, path, apiMode, checkGrsEnts);
						}
						AppendUfnResult result = openUfn(ufn, path, apiMode, checkGrsEnts);
						return AppendUfnResultOption.CreateResult(AppendUfnResultFull.Create(result.GetOddl(), result.GetChangedUfn(), result.GetEmptyODDL(), AppendUfnServerOpt.CreateNone()));
					}
					dialog.Show(dictionary.Get(OtherlabelDictLabelKeys.GetMessageError()), dictionary.Get(ErrorDictLabelKeys.GetUfnRead()));
				}
				catch (UserError ex)
				{
					UserError ue = ex;
					showDetailedUserError(ue);
				}
				AppendUfnResultOption result2 = AppendUfnResultOption.CreateNone();
				return result2;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		public virtual void doNewGrsProc()
		{
			grsOpRunner.Run(dcf);
		}
		private void doNewGrs()
		{
			bool ok;
			if (isRepositoryOpen())
			{
				ok = fileRepositoryHandler.Close(false);
			}
			else
			{
				ok = closeGrsFile(getDocument(), false);
			}
			if (ok)
			{
				object obj = @lock;
				System.Threading.Monitor.Enter(obj);
				try
				{
					appMM.OpenEmptyGrs(SimpleDataDictHelper.GetSimpleDataDict(dictionary));
					// A fresh report whose schema already has a file path is marked as associated
					// with that file.
					if (getDocument().GetUfn().TryGetUfsFilePath() != null)
					{
						documentMM.SetIsAssociated(true);
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(obj);
				}
			}
		}
		private bool isRepositoryOpen()
		{
			RepositoryState state = (RepositoryState)stateM.Get();
			bool result;
			if (state.IsClosed())
			{
				result = false;
			}
			else
			{
				if (state.IsOpen())
				{
					result = true;
				}
				else
				{
					throw Err.ErrM(state);
				}
			}
			return result;
		}
		public virtual bool closeFileOnExit()
		{
			FileOpHandlerForApplet foha = fileOpHandlerForAppletOrNull;
			bool result = false;
			if (foha != null)
			{
				// In applet mode the close always reports success. Saving happens only if both the
				// handler and the user agree, and the save result is ignored.
				if (foha.AskForSave() && askForSave(getDocument()))
				{
					saveGrsViaHandler(false);
				}
				return true;
			}
			if (isRepositoryOpen())
			{
				result = fileRepositoryHandler.Close(true);
			}
			else
			{
				result = closeGrsFile(getDocument(), true);
			}
			// The configuration file is saved even when closing was cancelled. The close result is
			// returned only after that.
			object obj = confLock;
			System.Threading.Monitor.Enter(obj);
			try
			{
				saveConfigFile();
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			bool res = result;
			return res;
		}
		private bool askForSave(DocumentOption option)
		{
			Document doc = option.TryGetDocument();
			bool res;
			if (doc != null && doc.GetIsChanged())
			{
				string docName = OperationsHelper.GetDocumentName(option, dictionary);
				MsgBoxResult saveRes = askForSavingFileDialog(docName, ButtonsConsts.YES_NO, MsgBoxButton.CreateYES());
				res = saveRes.Eq(MsgBoxResult.CreateYES());
			}
			else
			{
				res = false;
			}
			return res;
		}
		private bool closeGrsFile(DocumentOption docopt, bool isAppExit)
		{
			Document docOrNull = docopt.TryGetDocument();
			bool result;
			if (docOrNull != null)
			{
				bool grsChanged = false;
				bool ufnChanged = false;
				Document doc = docOrNull;
				UfnOperations ufnop = new UfnOperations(this);
				// An unsaved schema with no file path of its own, linked to the report, gets a
				// combined prompt while the app keeps running. Answering Yes to the report then
				// saves both files and returns at once.
				if (docopt.GetUfn().TryGetUfsFilePath() == null 
					&& docopt.GetUfn().GetIsChanged() && docopt.TryGetDocument() != null 
					&& isGrsAssociated() && !isAppExit)
				{
					MsgBoxResult answer = askForSavingAssociatedUFNFile(OperationsHelper.GetDocumentName(docopt, dictionary));
					if (answer.IsNO())
					{
					}
					else
					{
						if (answer.IsCANCEL() || answer.IsDialogCancel())
						{
							result = false;
							return result;
						}
						if (answer.IsYES())
						{
							if (!ufnop.DoSaveUfn())
							{
								result = false;
								return result;
							}
							// Saving the schema counts as a report change, because the report's
							// link to the schema file has to be written too.
							grsChanged = true;
						}
						else
						{
							if (answer.IsOK() || answer.IsAPPLY())
							{
								throw Err.Err();
							}
							throw Err.Err();
						}
					}
					MsgBoxResult answerGrs = askForSavingFile(OperationsHelper.GetDocumentName(docopt, dictionary));
					if (answerGrs.IsYES())
					{
						result = saveGrsFile();
						return result;
					}
					if (answerGrs.IsCANCEL() || answerGrs.IsDialogCancel())
					{
						result = false;
						return result;
					}
					if (!answerGrs.IsNO())
					{
						if (answerGrs.IsOK() || answerGrs.IsAPPLY())
						{
							throw Err.Err();
						}
						throw Err.Err();
					}
				}
				SaveFileOption defOption = SaveFileOption.Create(false, false);
				// Schema changes are offered for saving only when the report is associated, or
				// when the app is exiting. Otherwise they go with the close.
				if (doc.GetIsAssociate() || isAppExit)
				{
					if (docopt.GetUfn().GetIsChanged())
					{
						defOption = defOption.SetUfn(true);
						ufnChanged = true;
					}
				}
				if (doc.GetIsChanged())
				{
					defOption = defOption.SetGrs(true);
					grsChanged = true;
				}
				bool ok = doCloseGrsFile(defOption, docopt, grsChanged, ufnChanged, ufnop);
				result = ok;
			}
			else
			{
				// With no report open, only the schema can be unsaved, and it is asked about only
				// on app exit.
				result = true;
				if (isAppExit && docopt.GetUfn().GetIsChanged())
				{
					MsgBoxResult answerUfn = askForSavingUFNFile(OperationsHelper.GetUfnName(docopt, dictionary));
					if (answerUfn.IsYES())
					{
						result = new UfnOperations(this).DoSaveUfn();
					}
					else if (answerUfn.IsCANCEL() || answerUfn.IsDialogCancel())
					{
						result = false;
					}
					else if (!answerUfn.IsNO())
					{
						if (answerUfn.IsOK() || answerUfn.IsAPPLY())
						{
							throw Err.Err();
						}
						throw Err.Err();
					}
				}
			}
			return result;
		}
        private bool doCloseGrsFile(SaveFileOption option, DocumentOption docopt, bool askForSaveGrs, bool askForSaveUfn, UfnOperations ufnop)
        {
            bool result;
            if (askForSaveGrs && askForSaveUfn)
            {
                // ask for more detailed option
                SaveFileOption answer = SaveFileMsgBoxDialog.TryShow(parentComp, cFactory, option, dictionary);
                if (answer == null)
                {
                    return false;
                }
                if (answer.GetUfn() && !ufnop.DoSaveUfn())
                {
                    return false;
                }
                // The report is also saved when saving the schema changed it, even if the user did
                // not tick the report.
                if (answer.GetGrs() || ufnop.GrsChanged)
                {
                    if (!saveGrsFile())
                    {
                        return false;
                    }
                }
                // When nothing was ticked, the method returns true here.
                if (!answer.GetUfn() && !answer.GetGrs())
                {
                    return true;
                }
            }
            else
            {
                // ask only for the particular option (Ufn or Grs)
                if (askForSaveUfn)
                {
                    MsgBoxResult answer;
                    if (isGrsAssociated())
                    {
                        answer = askForSavingAssociatedUFNFile(OperationsHelper.GetUfnName(docopt, dictionary));
                    }
                    else
                    {
                        answer = askForSavingUFNFile(OperationsHelper.GetUfnName(docopt, dictionary));
                    }
                    if (answer.IsYES())
                    {
                        if (!ufnop.DoSaveUfn())
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (answer.IsCANCEL() || answer.IsDialogCancel())
                        {
                            return false;
                        }
                        if (!answer.IsNO())
                        {
                            if (answer.IsOK() || answer.IsAPPLY())
                            {
                                throw Err.Err();
                            }
                            throw Err.Err();
                        }
                    }
                }
                if (askForSaveGrs || ufnop.GrsChanged)
                {
                    MsgBoxResult answer = askForSavingFile(OperationsHelper.GetDocumentName(docopt, dictionary));
                    if (answer.IsYES())
                    {
                        return saveGrsFile();
                    }
                    if (answer.IsCANCEL() || answer.IsDialogCancel())
                    {
                        return false;
                    }
                    if (!answer.IsNO())
                    {
                        if (answer.IsOK() || answer.IsAPPLY())
                        {
                            throw Err.Err();
                        }
                        throw Err.Err();
                    }
                }
            }
            result = true;
            return result;
        }
		public virtual void doOpenGrsProc()
		{
		    grsOpRunner.Run(dcg, dictionary.Get(MessageDictLabelKeys.GetOpeningGrsFile()), statOps);
		}
		private void doOpenGrs()
		{
			if (fileOpHandlerForAppletOrNull != null)
			{
				openGrsViaHandler();
			}
			else
			{
				if (closeGrs())
				{
					ExtensionFilter exts = FileHelper.CreateSingleExtFilter((string)dictionary.Get(OtherlabelDictLabelKeys.GetReportFileFilterDescr()).Get(), "grs");
					exts = FileHelper.AddExtension(exts, (string)dictionary.Get(OtherlabelDictLabelKeys.GetOldReportFileFilterDescr()).Get(), "xml");
					FSPath defaultPath = pathOperations.TryGetReportPath();
					if (defaultPath == null)
					{
						dialog.Show(dictionary.Get(OtherlabelDictLabelKeys.GetMessageError()), dictionary.Get(ErrorDictLabelKeys.GetSecurityExceptionInfo()));
					}
					else
					{
						FileDialogResult result = cFactory.ShowOpenFileDialog(parentComp, defaultPath, exts, dictionary);
						if (result.IsOK())
						{
							FSPath path = result.AsOK();
							appMM.CloseGrs();
							doClearCacheProc.Run();
						    doOpenGrsFile(path, true, true, null, false, AppendUfnServerOpt.CreateNone(), false);
						}
						else
						{
							if (result.IsCANCEL())
							{
								return;
							}
							if (result.IsSecurityException())
							{
								MsgBox.Show(parentComp, cFactory, MsgBoxIcon.CreateWARNING(), dictionary.Get(OtherlabelDictLabelKeys.GetMessageWarning()), dictionary.Get(ErrorDictLabelKeys.GetSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.CreateOK(), dictionary);
							}
							else
							{
								throw Err.ErrM(result);
							}
						}
					}
				}
			}
		}
		private void openGrsViaHandler()
		{
			GenrapGrsOrError gRes = fileOpHandlerForAppletOrNull.TryReloadGrs();
			if (gRes != null)
			{
				if (gRes.IsGrs())
				{
					doClearCacheProc.Run();
					appMM.OpenGrsWithoutFSPath(gRes.AsGrs(), SimpleDataDictHelper.GetSimpleDataDict(dictionary));
				}
				else
				{
					if (!gRes.IsError())
					{
						throw Err.ErrM(gRes);
					}
				}
			}
		}
		/// <summary>
		/// Decides whether the report's stored server matches the current connection. XML locators
		/// are made relative to the report first, so equal files compare equal. The user is asked
		/// only when a real, different server is already connected.
		/// </summary>
		private GrsSetServerPasswdResult getServer(DatabaseServerOption docServer, string refPath)
		{
			DocumentOption doc = getDocument();
			Server currentServer = doc.GetStore().GetServerState().GetServer();
			DatabaseServerResult result;
			if (docServer.IsNone())
			{
				result = DatabaseServerResult.CreateSame();
			}
			else
			{
				if (docServer.IsServer() || docServer.IsOracle() || docServer.IsXml() || docServer.IsDb2() || docServer.IsMulti() || docServer.IsLotus())
				{
					if (docServer.IsXml())
					{
						docServer = DatabaseServerOption.CreateXml(updateFileLocators(docServer.AsXml(), refPath));
					}
					if (eqServer(currentServer, toServer(docServer)))
					{
						result = DatabaseServerResult.CreateSame();
					}
					else
					{
                        if (!isNoneServer(currentServer))
						{
							result = askForServerIfNotEq(docServer);
						}
						else
						{
							result = DatabaseServerResult.CreateOther(docServer);
						}
					}
				}
				else
				{
					throw Err.ErrM(docServer);
				}
			}
			GrsSetServerPasswdResult finalRes = setServerPasswd(result, docServer);
			return finalRes;
		}
		private bool isNoneServer(Server server)
		{
			bool result;
			if (server.IsServer() || server.IsOracle() || server.IsDb2() || server.IsXml() || server.IsExternalOracle() || server.IsExternalXml() || server.IsExternalResultSets() || server.IsNamed() || server.IsMulti() || server.IsLotus())
			{
				result = false;
			}
			else
			{
				if (server.IsNone())
				{
					result = true;
				}
				else
				{
					throw Err.ErrM(server);
				}
			}
			return result;
		}
		private bool eqServer(Server s1, Server s2)
		{
			bool res;
			if (s1.IsServer())
			{
				if (s2.IsServer())
				{
					// Passwords are blanked on both sides before comparing, so two SQL servers
					// that differ only in password count as the same server and no reconnect
					// prompt is raised.
					genrap.odl.intf.types.server.SQLServer o1 = s1.AsServer().SetPassword("");
					genrap.odl.intf.types.server.SQLServer o2 = s2.AsServer().SetPassword("");
					res = o1.Eq(o2);
				}
				else
				{
					res = false;
				}
			}
			else if (s1.IsDb2())
			{
				if (s2.IsDb2())
				{
					// As with SQL servers, a DB2 pair is compared with empty passwords, so only
					// connection details other than the password decide equality.
					genrap.odl.intf.types.server.DB2Server dOne = s1.AsDb2().SetPassword("");
					genrap.odl.intf.types.server.DB2Server dTwo = s2.AsDb2().SetPassword("");
					res = dOne.Eq(dTwo);
				}
				else
				{
					res = false;
				}
			}
			else if (s1.IsLotus())
			{
			    if (s2.IsLotus())
			    {
			        // Lotus servers are compared as they are, password included; a Lotus server
			        // reached from a different password therefore counts as a different server.
			        res = s1.AsLotus().Eq(s2.AsLotus());
			    }
			    else
			    {
			        res = false;
			    }
			}
			else if (s1.IsOracle())
			{
				if (s2.IsOracle())
				{
					// Oracle servers are compared with blanked passwords, matching the SQL and DB2
					// branches.
					genrap.odl.intf.types.server.OracleServer oOne = s1.AsOracle().SetPassword("");
					genrap.odl.intf.types.server.OracleServer oTwo = s2.AsOracle().SetPassword("");
					res = oOne.Eq(oTwo);
				}
				else
				{
					res = false;
				}
			}
			else
			{
                // The remaining kinds use the plain Eq of Server; any kind not listed here stops
                // with an error, so a newly added Server kind must be listed here or given its own
                // branch.
                if (!s1.IsXml() && !s1.IsExternalOracle() && !s1.IsExternalXml() && !s1.IsExternalResultSets() && !s1.IsNone() && !s1.IsMulti() && !s1.IsNamed())
				{
					throw Err.ErrM(s1);
				}
				res = s1.Eq(s2);
			}
			return res;
		}
	}
}
