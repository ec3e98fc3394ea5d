/*
 * Opens and closes report (GRS) documents and their UFN schema files, and compares database
 * servers for these steps. To open an associated UFN, the code tries the stored relative path,
 * then the same file name next to the GRS file, and then asks the user. Each failed read is
 * collected into UfnErrors for that final prompt. A UFN that has been read has its privileges
 * removed and its XML file locators rebased before it goes to appMM. Its entities may then be
 * resolved, and it is appended to mdManager. Opening and new-document steps hold @lock, config
 * saving holds confLock, and a current document must close successfully before another one opens.
 */
using System;
using genrap.odl.intf.types.server;
using genrap.odl.intf.types.erschema;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.logic.intf.helpers;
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
using FSPath = genrap.ui.compLib.types.FSPath;

namespace genrap.ui.appLogic.mgrs.operations
{
	public partial class FileOperations
	{
		/// <summary>
		/// Returns the UFN together with the path it was read from. createAssoc marks a read from
		/// the stored relative path. createAssocWithChange marks a read from the GRS-relative path
		/// or from a file the user picked. When the user declines to pick a file, the result is a
		/// cancel.
		/// </summary>
		private AssocUfnOption openAssocUfn(UFNFilePath ufnFile, FSPath path)
		{
			// Holds every failed read, so the prompt in openOtherUfn can show the reasons for the
			// first attempt and, when it was made, the second.
			UfnErrors errors = UfnErrors.EMPTY;
			string filePath = rebuildRelativeFilePath(ufnFile.getUfnPath(), ufnFile.getUfnFile(), path.getPath());
			UfnOption tried = getUfnOption(filePath);
			AssocUfnOption result;
			// First attempt: the stored relative path is resolved against the GRS file's location
			// and made canonical where possible.
			if (tried.isUfn())
			{
				result = AssocUfnOption.createResult(AssocUfnResult.create(UfnWithPath.create(tried.asUfn(), filePath), AssocResult.createAssoc()));
			}
			else
			{
				// A UfnOption is expected to be either a UFN or an error; any other variant is
				// thrown as an internal error rather than treated as a failure.
				if (!tried.isError())
				{
					throw Err.errM(tried);
				}
				errors = errors.add(tried.asError());
				// try to open using the path provided in GRS file
				string secondFileCanonicalPath = getUfnFilePathFromGrsPath(ufnFile, path);
				// GRS path is the same at the canonical path
				if (secondFileCanonicalPath.Equals(filePath))
				{
					// When both candidates are the same path, a second read would only repeat the
					// first failure, so the user is asked straight away.
					UfnWithPathOption openResult0 = openOtherUfn(ufnFile.getUfnFile(), errors);
					if (openResult0.isUfnWithPath())
					{
						result = AssocUfnOption.createResult(AssocUfnResult.create(openResult0.asUfnWithPath(), AssocResult.createAssocWithChange()));
					}
					else
					{
						if (!openResult0.isCancel())
						{
							throw Err.errM(openResult0);
						}
						result = AssocUfnOption.createCancel();
					}
					return result;
				}
				// Second attempt: the file name alone is placed in the GRS file's directory, which
				// drops the stored relative directory.
				UfnOption retried = getUfnOption(secondFileCanonicalPath);
				if (retried.isUfn())
				{
					result = AssocUfnOption.createResult(AssocUfnResult.create(UfnWithPath.create(retried.asUfn(), secondFileCanonicalPath), AssocResult.createAssocWithChange()));
					return result;
				}
				if (retried.isError())
				{
					errors = errors.add(retried.asError());
				}
				else
				{
					throw Err.errM(retried);
				}
				// Both reads failed, so errors now holds two entries for the prompt.
				UfnWithPathOption openResult = openOtherUfn(ufnFile.getUfnFile(), errors);
				if (openResult.isUfnWithPath())
				{
					result = AssocUfnOption.createResult(AssocUfnResult.create(openResult.asUfnWithPath(), AssocResult.createAssocWithChange()));
				}
				else
				{
					if (!openResult.isCancel())
					{
						throw Err.errM(openResult);
					}
					result = AssocUfnOption.createCancel();
				}
			}
			return result;
		}
		/// <summary>
		/// Turns a read attempt into a UfnOption instead of throwing. A null result from tryReadUfn
		/// becomes a localized cannot-read message that contains the path, with no cause. A
		/// UserError keeps its message, with null replaced by an empty string, and its cause
		/// message, which may stay null. Other exceptions propagate to the caller.
		/// </summary>
		private UfnOption getUfnOption(string ufnFilePath)
		{
			try
			{
				GenrapUfn tried = tryReadUfn(FSPath.create(ufnFilePath));
				if (tried == null)
				{
					return UfnOption.createError(UfnError.create(ufnFilePath, (string)dictionary.get(MessageDictLabelKeys.getCannotReadFile(), new ConstModel(ufnFilePath)).get(), null));
				}
				return UfnOption.createUfn(tried);
			}
			catch (UserError ex)
			{
				UserError ue = ex;
				string ueString = ue.tryGetMessage();
				ueString = ueString == null ? "" : ueString;
				string causeString = ue.tryGetCauseMessage();
				UfnError uerr = UfnError.create(ufnFilePath, ueString, causeString);
				return UfnOption.createError(uerr);
			}
		}
		/// <summary>
		/// Returns false when the handler yields no report; in that case appMM is not touched.
		/// </summary>
		private bool readDataReport(FSPath path, FileOperationsHandler fOpHandler)
		{
			DataReport dataReport = fOpHandler.tryReadDataReport(path);
			if (dataReport == null)
			{
				return false;
			}
			appMM.openDataReport(dataReport, TypeConverter.fromCompLib(path), SimpleDataDictHelper.getSimpleDataDict(dictionary));
			return true;
		}
		/// <summary>
		/// Privilege presence must be recorded before removePrivilegesIfPresent clears it, or the
		/// flag would always be false. Once the UFN is open, the document is marked changed,
		/// because the schema in memory no longer carries the privileges that are in the file. The
		/// returned full schema is built from the adjusted compact one, not from the input.
		/// </summary>
		private UFSchema getUfnWithPrivileges(UFSchemaCompact ufn, FSPath pathOrNull)
		{
			bool privileges = checkForPivileges(ufn);
			ufn = removePrivilegesIfPresent(ufn);
			ufn = updateFileLocatorsIfPresent(ufn, pathOrNull);
			if (pathOrNull == null)
			{
				appMM.openUfnWithoutFSPath(ufn);
			}
			else
			{
				appMM.openUfn(ufn, TypeConverter.fromCompLib(pathOrNull));
			}
			if (privileges)
			{
				documentMM.setIsChangedUfn(true);
			}
			return UFNFactory.create().uncompactify(ufn);
		}
		/// <summary>
		/// Falls back to defServer when the schema stores no server.
		/// </summary>
		private Server getServer(UFSchema ufs, Server defServer)
		{
			DatabaseServerOption serverOpt = ufs.tryGetServer();
			return serverOpt != null ? toServer(serverOpt) : defServer;
		}
		/// <summary>
		/// A schema without ODDL puts the document into control-file mode, and ODDL storage in the
		/// UFN is switched off. When checkGrsEnts is set, entities are checked against the current
		/// GRS schema. The document's server is used for this check, or the current server when the
		/// schema has none.
		/// </summary>
		private AppendUfnResult openUfn(UFSchemaCompact ufn, FSPath pathOrNull, bool apiMode, bool checkGrsEnts)
		{
			UFSchema ufs = getUfnWithPrivileges(ufn, pathOrNull);
			bool controlFileMode = ufs.tryGetOddlSchema() == null;
			appMM.setStoreODDLInUfn(!controlFileMode);
			if (checkGrsEnts)
			{
				Server currentServer = getDocument().getStore().getServerState().getServer();
				Server docServer = getServer(ufs, currentServer);
				ODDLSchema grsSchema = getGrsSchema();
			    ufs = UFSEntsUtil.resolveProblems(parentComp, cFactory, dictionary, ufs, grsSchema, currentServer, docServer, apiMode);
			}
		    // The server is read again from the schema that resolveProblems returned. When that
		    // schema has none, null is passed rather than the current server.
		    DatabaseServerOption serverOptn = ufs.tryGetServer();
		    Server docServerOpt = serverOptn != null ? toServer(serverOptn) : null;
            AppendUfnResult result = mdManager.appendUfs(ufs, docServerOpt);
			return result;
		}
		/// <summary>
		/// Handles three cases. With no server, retrieval is simply enabled. With a server,
		/// metadata retrieval requested and not offline, the server is set and metadata is fetched;
		/// when that finishes, the data set dependencies are retrieved. Otherwise the server is set
		/// without retrieval, with an offline state that is null when online.
		/// </summary>
		private void applyServerResult(bool apiMode, DatabaseServerOption serverOptOrNull, 
            ODDLSchema oddl, bool retrMetaData, SchemaSynchMode synchMode, bool checkChangedUfn, bool offline)
		{
			if (serverOptOrNull == null)
			{
				documentMM.setRetrievingState(RETR_ENABLED);
			}
			else
			{
				Server docServer = toServer(serverOptOrNull);
				ArgProc setServerResultProc = createSetServerResultProc(docServer, apiMode);
				if (retrMetaData && !offline)
				{
				    Proc callback = new RetrieveDependenciesProc(this, apiMode);
					mdManager.setServerAndRetrieveMetaData(docServer, oddl, setServerResultProc, callback, synchMode);
                }
				else
				{
					ODDLState offlineState = tryCreateOfflineState(docServer, offline);
					mdManager.setServer(docServer, oddl, offlineState, setServerResultProc, checkChangedUfn);
				}
			}
		}
		/// <summary>
		/// Carries the owner and apiMode into the callback, so the dependency retrieval runs with
		/// the mode of the open that started it.
		/// </summary>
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
		/// <summary>
		/// Null when online. Offline with a none server gives a no-data-source state; offline with
		/// any other server gives a plain offline state.
		/// </summary>
		private ODDLState tryCreateOfflineState(Server server, bool offline)
		{
		    return !offline ? null : (ODDLHelper.isNoneServer(server) ? ODDLState.createNoDataSource() : ODDLState.createOffline());
		}
		private bool checkForPivileges(UFSchemaCompact ufn)
		{
		    bool privileges = (ufn.tryGetPrivileges() != null);
			return privileges;
		}
		/// <summary>
		/// Shows a detailed warning before clearing the privileges. A UFN without privileges is
		/// returned unchanged and no dialog appears.
		/// </summary>
		private UFSchemaCompact removePrivilegesIfPresent(UFSchemaCompact ufn)
		{
			SchemaPrivileges privileges = ufn.tryGetPrivileges();
			if (privileges != null)
			{
				dialog.showDetailedError(dictionary.get(TitleDictLabelKeys.getPriviligesWarning()), dictionary.get(MessageDictLabelKeys.getPriviligesWarning()), dictionary.get(MessageDictLabelKeys.getPriviligesWarningDetails()));
				ufn = ufn.setPrivileges(null);
			}
			return ufn;
		}
		/// <summary>
		/// Only XML servers carry file locators, and these are rebased against the reference path.
		/// The other listed kinds, a missing server and a null reference path all return the input
		/// unchanged. Any server kind not listed is thrown as an internal error, so new kinds must
		/// be added to this check.
		/// </summary>
		private UFSchemaCompact updateFileLocatorsIfPresent(UFSchemaCompact ufsc, FSPath referencePathOrNull)
		{
			UFSchemaCompact result;
			if (referencePathOrNull == null)
			{
				result = ufsc;
				return result;
			}
			DatabaseServerOption serverOption = ufsc.tryGetServer();
			if (serverOption == null)
			{
				result = ufsc;
			}
			else
			{
				if (serverOption.isNone() || serverOption.isServer() || serverOption.isOracle() || serverOption.isDb2() || serverOption.isMulti() || serverOption.isLotus())
				{
					result = ufsc;
				}
                else if (serverOption.isXml())
                {
                    serverOption = DatabaseServerOption.createXml(updateFileLocators(serverOption.asXml(), referencePathOrNull.getPath()));
                    result = ufsc.setServer(serverOption);
                }
                else
				{
					throw Err.errM(serverOption);
				}
			}
			return result;
		}
        /// <summary>
        /// Example: a relative path of CURRENT_DIR followed by "sub/", file name "x.ufn" and
        /// reference "/a/r.grs" with separator "/" gives "/a/sub/x.ufn", which is then
        /// canonicalized. When tryGetFilePath returns null, concatenating it adds nothing, so the
        /// CURRENT_DIR prefix is simply dropped.
        /// </summary>
        private string rebuildRelativeFilePath(string relativePath, string fileName, string referencePath)
        {
            FileOperationsHandler fileOperationsHandlerOrNull = tryGetFOpHandler(this.fileOperationsHandlerOrNull);
            string filePath = "";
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
                string path = fileOperationsHandlerOrNull.tryGetCanonicalPath(filePath);
                // A null canonical path leaves the string as it was built, which may still be
                // relative.
                if (path != null)
                {
                    filePath = path;
                }
            }
            return filePath;
        }
        /// <summary>
        /// Returns the directory part of a path, including the trailing separator; for example,
        /// "/a/r.grs" gives "/a/". Returns null when there is no handler or the path has no
        /// separator.
        /// </summary>
        private string tryGetFilePath(string path)
		{
			FileOperationsHandler foh = fileOperationsHandlerOrNull;
			string filePath = null;
			if (foh != null)
			{
				string separator = foh.getFileSeparator();
				int lastSeparatorIndex = path.LastIndexOf(separator, StringComparison.Ordinal);
				if (lastSeparatorIndex != -1)
				{
					filePath = path.Substring(0, lastSeparatorIndex + 1);
				}
			}
			return filePath;
		}
		/// <summary>
		/// Yes saves the UFN and returns whether the save succeeded, No returns true so the caller
		/// continues, and Cancel or closing the dialog returns false. Any other button is thrown as
		/// an internal error.
		/// </summary>
		private bool SavingBeforeOpeningAssociatedUFNFile()
		{
			MsgBoxResult result = askForSavingBeforeOpeningAssociatedUFNFile();
			bool res;
			if (result.isYES())
			{
				res = new UfnOperations(this).doSaveUfn();
			}
			else if (result.isCANCEL() || result.isDialogCancel())
			{
				res = false;
			}
			else if (result.isNO())
			{
				res = true;
			}
			else
			{
				if (result.isOK() || result.isAPPLY())
				{
					throw Err.err();
				}
				throw Err.err();
			}
			return res;
		}
		/// <summary>
		/// Uses only the stored file name and places it in the GRS file's directory.
		/// </summary>
		private string getUfnFilePathFromGrsPath(UFNFilePath ufnFilePath, FSPath path)
		{
			string ufnPath = ufnFilePath.getUfnFile();
			return getUfnPath(ufnPath, path.getPath());
		}
		/// <summary>
		/// Example: ufnPath "x.ufn" with path "/r/rep.grs" gives "/r/x.ufn". Without a handler, or
		/// when the path has no separator, ufnPath is returned as is.
		/// </summary>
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
				int ind = path.LastIndexOf(foh.getFileSeparator(), StringComparison.Ordinal);
			    if (ind != -1)
			    {
			        result = path.Substring(0, ind + 1) + ufnPath;
			    }
				else
				{
					result = ufnPath;
				}
			}
			return result;
		}
		/// <summary>
		/// Yes opens a file of the user's choice. No and closing the dialog both become a cancel.
		/// OK, Cancel and Apply are not expected from this prompt and are thrown.
		/// </summary>
		private UfnWithPathOption openOtherUfn(string ufnPath, UfnErrors errors)
		{
			MsgBoxResult result = askForOpeningUFNFile(ufnPath, errors);
			UfnWithPathOption ufnOption;
			if (result.isYES())
			{
				ufnOption = doOpenUfn();
			}
			else
			{
				if (result.isOK() || result.isCANCEL() || result.isAPPLY())
				{
					throw Err.err();
				}
				if (result.isNO() || result.isDialogCancel())
				{
					ufnOption = UfnWithPathOption.createCancel();
				}
				else
				{
					throw Err.err();
				}
			}
			return ufnOption;
		}
		/// <summary>
		/// Returns None when the user aborts closing the current UFN, when the read yields nothing
		/// (a generic error is shown) or when a UserError occurs (its details are shown). Other
		/// exceptions propagate, and the lock is still released in finally.
		/// </summary>
		private AppendUfnResultOption doOpenUfnFile(FSPath path, bool askForServer, bool apiMode, bool checkGrsEnts)
		{
			object obj = @lock;
			System.Threading.Monitor.Enter(obj);
			try
			{
				if (!closeUfnFile(getDocument()))
				{
					return AppendUfnResultOption.createNone();
				}
				try
				{
					GenrapUfn tryRead = tryReadUfn(path);
					if (tryRead != null)
					{
						UFSchemaCompact ufn = tryRead.getUfn();
						if (askForServer)
						{
							// Asking for the server and password is delegated entirely; the direct
							// path below records that no server choice was made.
							return setServerPasswdAndOpenUfn(ufn, path, apiMode, checkGrsEnts);
						}
						AppendUfnResult result = openUfn(ufn, path, apiMode, checkGrsEnts);
						return AppendUfnResultOption.createResult(AppendUfnResultFull.create(result.getOddl(), result.getChangedUfn(), result.getEmptyODDL(), AppendUfnServerOpt.createNone()));
					}
					dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getUfnRead()));
				}
				catch (UserError ex)
				{
					UserError ue = ex;
					showDetailedUserError(ue);
				}
				return AppendUfnResultOption.createNone();
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		public virtual void doNewGrsProc()
		{
			grsOpRunner.run(dcf);
		}
		/// <summary>
		/// A repository or a GRS file is closed, but not as an application exit. The empty GRS is
		/// opened only when that close succeeds, and it is marked associated when its UFN already
		/// has a file path.
		/// </summary>
		private void doNewGrs()
		{
			bool ok;
			if (isRepositoryOpen())
			{
				ok = fileRepositoryHandler.close(false);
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
					appMM.openEmptyGrs(SimpleDataDictHelper.getSimpleDataDict(dictionary));
					if (getDocument().getUfn().tryGetUfsFilePath() != null)
					{
						documentMM.setIsAssociated(true);
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(obj);
				}
			}
		}
		/// <summary>
		/// stateM must hold a RepositoryState, or the cast throws. Any state other than closed or
		/// open is thrown as an internal error.
		/// </summary>
		private bool isRepositoryOpen()
		{
			RepositoryState state = (RepositoryState)stateM.get();
			bool result;
			if (state.isClosed())
			{
				result = false;
			}
			else
			{
				if (state.isOpen())
				{
					result = true;
				}
				else
				{
					throw Err.errM(state);
				}
			}
			return result;
		}
		/// <summary>
		/// In applet mode, saving happens only when both the handler and the user agree, and the
		/// method returns true unless the save throws. Otherwise the document is closed as an
		/// application exit. The config file is then saved under confLock even when the user
		/// refused to close, and the close result is returned.
		/// </summary>
		public virtual bool closeFileOnExit()
		{
			FileOpHandlerForApplet foha = fileOpHandlerForAppletOrNull;
			bool result = false;
			if (foha != null)
			{
				// In applet mode the close reports success unless a save throws. Saving happens only
				// if both the handler and the user agree.
				if (foha.askForSave() && askForSave(getDocument()))
				{
					saveGrsViaHandler(false);
				}
				return true;
			}
			if (isRepositoryOpen())
			{
				result = fileRepositoryHandler.close(true);
			}
			else
			{
				result = closeGrsFile(getDocument(), true);
			}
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
			return result;
		}
		/// <summary>
		/// The user is asked only when a document exists and has changed, and the method is true
		/// only for Yes.
		/// </summary>
		private bool askForSave(DocumentOption option)
		{
			Document doc = option.tryGetDocument();
			bool res;
			if (doc != null && doc.getIsChanged())
			{
				string docName = OperationsHelper.getDocumentName(option, dictionary);
				MsgBoxResult saveRes = askForSavingFileDialog(docName, ButtonsConsts.YES_NO, MsgBoxButton.createYES());
				res = saveRes.eq(MsgBoxResult.createYES());
			}
			else
			{
				res = false;
			}
			return res;
		}
		/// <summary>
		/// When a document exists, an unsaved, changed UFN of an associated GRS gets separate
		/// prompts, outside application exit. UFN Yes saves it and counts as a GRS change. A GRS
		/// Yes returns the save result, and No falls through to the usual check. Without a
		/// document, the result is true unless the application is exiting with a changed UFN, in
		/// which case the user is asked.
		/// </summary>
		private bool closeGrsFile(DocumentOption docopt, bool isAppExit)
		{
			Document docOrNull = docopt.tryGetDocument();
			bool result;
			if (docOrNull != null)
			{
				bool grsChanged = false;
				bool ufnChanged = false;
				Document doc = docOrNull;
				UfnOperations ufnop = new UfnOperations(this);
				if (docopt.getUfn().tryGetUfsFilePath() == null 
					&& docopt.getUfn().getIsChanged() && docopt.tryGetDocument() != null 
					&& isGrsAssociated() && !isAppExit)
				{
					MsgBoxResult answer = askForSavingAssociatedUFNFile(OperationsHelper.getDocumentName(docopt, dictionary));
					if (answer.isNO())
					{
					}
					else
					{
						if (answer.isCANCEL() || answer.isDialogCancel())
						{
							result = false;
							return result;
						}
						if (answer.isYES())
						{
							if (!ufnop.doSaveUfn())
							{
								result = false;
								return result;
							}
							// Marking the GRS as changed makes doCloseGrsFile still ask about
							// saving the GRS after the UFN was saved.
							grsChanged = true;
						}
						else
						{
							if (answer.isOK() || answer.isAPPLY())
							{
								throw Err.err();
							}
							throw Err.err();
						}
					}
					MsgBoxResult answerGrs = askForSavingFile(OperationsHelper.getDocumentName(docopt, dictionary));
					if (answerGrs.isYES())
					{
						result = saveGrsFile();
						return result;
					}
					if (answerGrs.isCANCEL() || answerGrs.isDialogCancel())
					{
						result = false;
						return result;
					}
					if (!answerGrs.isNO())
					{
						if (answerGrs.isOK() || answerGrs.isAPPLY())
						{
							throw Err.err();
						}
						throw Err.err();
					}
				}
				// Example: an associated document with a changed UFN and an unchanged GRS gets the
				// UFN flag only, so doCloseGrsFile asks a single UFN question.
				SaveFileOption defOption = SaveFileOption.create(false, false);
				if (doc.getIsAssociate() || isAppExit)
				{
					if (docopt.getUfn().getIsChanged())
					{
						defOption = defOption.setUfn(true);
						ufnChanged = true;
					}
				}
				if (doc.getIsChanged())
				{
					defOption = defOption.setGrs(true);
					grsChanged = true;
				}
				bool ok = doCloseGrsFile(defOption, docopt, grsChanged, ufnChanged, ufnop);
				result = ok;
			}
			else
			{
				result = true;
				if (isAppExit && docopt.getUfn().getIsChanged())
				{
					MsgBoxResult answerUfn = askForSavingUFNFile(OperationsHelper.getUfnName(docopt, dictionary));
					if (answerUfn.isYES())
					{
						result = new UfnOperations(this).doSaveUfn();
					}
					else if (answerUfn.isCANCEL() || answerUfn.isDialogCancel())
					{
						result = false;
					}
					else if (!answerUfn.isNO())
					{
						if (answerUfn.isOK() || answerUfn.isAPPLY())
						{
							throw Err.err();
						}
						throw Err.err();
					}
				}
			}
			return result;
		}
        /// <summary>
        /// When both files need saving, one combined dialog lets the user choose; a null answer
        /// aborts the close. Otherwise each file gets its own prompt. A GRS save is also triggered
        /// when ufnop reports GrsChanged. The method returns false on cancel or on a failed save,
        /// and true otherwise.
        /// </summary>
        private bool doCloseGrsFile(SaveFileOption option, DocumentOption docopt, bool askForSaveGrs, bool askForSaveUfn, UfnOperations ufnop)
        {
            bool result;
            if (askForSaveGrs && askForSaveUfn)
            {
                // ask for more detailed option
                SaveFileOption answer = SaveFileMsgBoxDialog.tryShow(parentComp, cFactory, option, dictionary);
                if (answer == null)
                {
                    return false;
                }
                if (answer.getUfn() && !ufnop.doSaveUfn())
                {
                    return false;
                }
                if (answer.getGrs() || ufnop.GrsChanged)
                {
                    if (!saveGrsFile())
                    {
                        return false;
                    }
                }
                // Leaves early when nothing was selected; this gives the same true as the end of
                // the method.
                if (!answer.getUfn() && !answer.getGrs())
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
                        answer = askForSavingAssociatedUFNFile(OperationsHelper.getUfnName(docopt, dictionary));
                    }
                    else
                    {
                        answer = askForSavingUFNFile(OperationsHelper.getUfnName(docopt, dictionary));
                    }
                    if (answer.isYES())
                    {
                        if (!ufnop.doSaveUfn())
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (answer.isCANCEL() || answer.isDialogCancel())
                        {
                            return false;
                        }
                        if (!answer.isNO())
                        {
                            if (answer.isOK() || answer.isAPPLY())
                            {
                                throw Err.err();
                            }
                            throw Err.err();
                        }
                    }
                }
                if (askForSaveGrs || ufnop.GrsChanged)
                {
                    MsgBoxResult answer = askForSavingFile(OperationsHelper.getDocumentName(docopt, dictionary));
                    if (answer.isYES())
                    {
                        return saveGrsFile();
                    }
                    if (answer.isCANCEL() || answer.isDialogCancel())
                    {
                        return false;
                    }
                    if (!answer.isNO())
                    {
                        if (answer.isOK() || answer.isAPPLY())
                        {
                            throw Err.err();
                        }
                        throw Err.err();
                    }
                }
            }
            result = true;
            return result;
        }
		public virtual void doOpenGrsProc()
		{
		    grsOpRunner.run(dcg, dictionary.get(MessageDictLabelKeys.getOpeningGrsFile()), statOps);
		}
		/// <summary>
		/// Applet mode reloads the GRS through the handler. Otherwise, once the current GRS closes,
		/// files can be picked by the "grs" extension or the older "xml" one. A missing default
		/// report path shows the security-exception message instead of the file dialog. On OK, the
		/// current GRS is closed and the cache is cleared before the new file opens.
		/// </summary>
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
					ExtensionFilter exts = FileHelper.createSingleExtFilter((string)dictionary.get(OtherlabelDictLabelKeys.getReportFileFilterDescr()).get(), "grs");
					exts = FileHelper.addExtension(exts, (string)dictionary.get(OtherlabelDictLabelKeys.getOldReportFileFilterDescr()).get(), "xml");
					FSPath defaultPath = pathOperations.tryGetReportPath();
					if (defaultPath == null)
					{
						dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()));
					}
					else
					{
						FileDialogResult result = cFactory.showOpenFileDialog(parentComp, defaultPath, exts, dictionary);
						if (result.isOK())
						{
							FSPath path = result.asOK();
							appMM.closeGrs();
							doClearCacheProc.run();
						    doOpenGrsFile(path, true, true, null, false, AppendUfnServerOpt.createNone(), false);
						}
						else
						{
							if (result.isCANCEL())
							{
								return;
							}
							// Cancel returns silently, a security exception shows a warning, and
							// any other dialog result is thrown.
							if (result.isSecurityException())
							{
								MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
							}
							else
							{
								throw Err.errM(result);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// A null result means there is nothing to reload. An error result is ignored without a
		/// message, and any other variant is thrown.
		/// </summary>
		private void openGrsViaHandler()
		{
			GenrapGrsOrError gRes = fileOpHandlerForAppletOrNull.tryReloadGrs();
			if (gRes != null)
			{
				if (gRes.isGrs())
				{
					doClearCacheProc.run();
					appMM.openGrsWithoutFSPath(gRes.asGrs(), SimpleDataDictHelper.getSimpleDataDict(dictionary));
				}
				else
				{
					if (!gRes.isError())
					{
						throw Err.errM(gRes);
					}
				}
			}
		}
		/// <summary>
		/// Decides which server an opened document should use. A none server means keep the current
		/// one. An XML server is rebased first, so the comparison uses its rebased locators. A
		/// server equal to the current one, ignoring passwords, keeps the current one. When the
		/// current server is none, the document's server is taken without asking; otherwise the
		/// user is asked.
		/// </summary>
		private GrsSetServerPasswdResult getServer(DatabaseServerOption docServer, string refPath)
		{
			DocumentOption doc = getDocument();
			Server currentServer = doc.getStore().getServerState().getServer();
			DatabaseServerResult result;
			if (docServer.isNone())
			{
				result = DatabaseServerResult.createSame();
			}
			else
			{
				if (docServer.isServer() || docServer.isOracle() || docServer.isXml() || docServer.isDb2() || docServer.isMulti() || docServer.isLotus())
				{
					if (docServer.isXml())
					{
						docServer = DatabaseServerOption.createXml(updateFileLocators(docServer.asXml(), refPath));
					}
					if (eqServer(currentServer, toServer(docServer)))
					{
						result = DatabaseServerResult.createSame();
					}
					else
					{
                        if (!isNoneServer(currentServer))
						{
							result = askForServerIfNotEq(docServer);
						}
						else
						{
							result = DatabaseServerResult.createOther(docServer);
						}
					}
				}
				else
				{
					throw Err.errM(docServer);
				}
			}
			return setServerPasswd(result, docServer);
		}
		/// <summary>
		/// Lists every non-none kind explicitly; a kind that is neither listed nor none is thrown,
		/// so new server kinds must be added here.
		/// </summary>
		private bool isNoneServer(Server server)
		{
			bool result;
			if (server.isServer() || server.isOracle() || server.isDb2() || server.isXml() || server.isExternalOracle() || server.isExternalXml() || server.isExternalResultSets() || server.isNamed() || server.isMulti() || server.isLotus())
			{
				result = false;
			}
			else
			{
				if (server.isNone())
				{
					result = true;
				}
				else
				{
					throw Err.errM(server);
				}
			}
			return result;
		}
		/// <summary>
		/// SQL Server, DB2 and Oracle servers are compared with the password set to an empty string
		/// on both sides, so entries that differ only in their stored passwords count as equal.
		/// Lotus servers are compared in full. For these four kinds, a kind mismatch gives false.
		/// The other listed kinds are compared with s1.eq(s2), and an unlisted kind is thrown.
		/// </summary>
		private bool eqServer(Server s1, Server s2)
		{
			bool res;
			if (s1.isServer())
			{
				if (s2.isServer())
				{
					genrap.odl.intf.types.server.SQLServer o1 = s1.asServer().setPassword("");
					genrap.odl.intf.types.server.SQLServer o2 = s2.asServer().setPassword("");
					res = o1.eq(o2);
				}
				else
				{
					res = false;
				}
			}
			else if (s1.isDb2())
			{
				if (s2.isDb2())
				{
					genrap.odl.intf.types.server.DB2Server dOne = s1.asDb2().setPassword("");
					genrap.odl.intf.types.server.DB2Server dTwo = s2.asDb2().setPassword("");
					res = dOne.eq(dTwo);
				}
				else
				{
					res = false;
				}
			}
			else if (s1.isLotus())
			{
			    if (s2.isLotus())
			    {
			        res = s1.asLotus().eq(s2.asLotus());
			    }
			    else
			    {
			        res = false;
			    }
			}
			else if (s1.isOracle())
			{
				if (s2.isOracle())
				{
					genrap.odl.intf.types.server.OracleServer oOne = s1.asOracle().setPassword("");
					genrap.odl.intf.types.server.OracleServer oTwo = s2.asOracle().setPassword("");
					res = oOne.eq(oTwo);
				}
				else
				{
					res = false;
				}
			}
			else
			{
                if (!s1.isXml() && !s1.isExternalOracle() && !s1.isExternalXml() && !s1.isExternalResultSets() && !s1.isNone() && !s1.isMulti() && !s1.isNamed())
				{
					throw Err.errM(s1);
				}
				res = s1.eq(s2);
			}
			return res;
		}
	}
}
