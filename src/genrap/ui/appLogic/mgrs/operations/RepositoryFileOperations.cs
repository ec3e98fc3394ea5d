/*
 * Handles saving, opening, closing and creating report repositories and the reports stored in
 * them. It shows message boxes and file dialogs, then applies the results through the document,
 * application and repository-tree command objects. Repository state comes from repTreeM as a
 * RepositoryDocOption, which is none, a value, or any other variant, which raises an error. The
 * open document comes from docM, its logic state from elStateM and the UFN schema from ufsM.
 * Nullable java.lang.Boolean results mean null for cancelled, FALSE for not saved but continue,
 * and TRUE for saved; only null or false stops the calling operation.
 */
using genrap.ui.compLib.types;
using genrap.reportschema;
using genrap.reportschema.fileFormat;
using genrap.reportschema.repository;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.portal.repository;
using genrap.ui.framework;
using genrap.ui.compLib.@base;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.ui.lang;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.ufn;
using genrap.ufn.intf.types;
using ocean.common;
using ocean.models;
using genrap.lang.helpers;
using FSPath = genrap.ui.compLib.types.FSPath;
using Monitor = ocean.common.Monitor;
using Dictionary = genrap.ui.lang.Dictionary;

namespace genrap.ui.appLogic.mgrs.operations
{
	public partial class RepositoryFileOperations
	{
		private static readonly ODDLSchema EMPTY_ODDL;
		/// <summary>
		/// Extension used both for the file-dialog filter and for fixing the suggested save path.
		/// </summary>
		private const string REPOS_EXT = "rep";
		private readonly Monitor @lock;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Model repTreeM;
		private readonly Model docM;
		private readonly DocumentCmd.MMIntf docMM;
		private readonly AppCmd.MMIntf appMM;
		private readonly RepositoryCmd.MMIntf repTreeMM;
		private readonly FileOperationsHandler handler;
		private readonly Model elStateM;
		private readonly Model ufsM;
		private readonly Dictionary dictionary;

		public RepositoryFileOperations(ParentComp parentComp, 
				CompsFactory cFactory, 
				Model repTreeM, 
				DocumentCmd.MMIntf docMM, 
				Model docM, 
				Model elStateM, 
				Model ufsM, 
				RepositoryCmd.MMIntf repTreeMM, 
				AppCmd.MMIntf appMM,
				FileOperationsHandler fileOperationsHandler,
				Dictionary dictionary)
		{
			this.@lock = new Monitor();
			this.cFactory = cFactory;
			this.parentComp = parentComp;
			this.repTreeM = repTreeM;
			this.docM = docM;
			this.docMM = docMM;
			this.elStateM = elStateM;
			this.ufsM = ufsM;
			this.repTreeMM = repTreeMM;
			this.appMM = appMM;
			this.handler = fileOperationsHandler;
			this.dictionary = dictionary;
		}
		
		/// <summary>
		/// Each call returns a new handler bound to this instance, so every handler works on this
		/// object's models and dialogs.
		/// </summary>
		public virtual ReposedReportFileHandler createReposedReportHandler()
		{
			return new ReposedReportHandler(this);
		}
		
		/// <summary>
		/// Plain cast: a model holding anything other than a RepositoryDocOption throws
		/// InvalidCastException here.
		/// </summary>
		private RepositoryDocOption unwrap(Model repositoryM)
		{
			return (RepositoryDocOption) repositoryM.get();
		}
		
		/// <summary>
		/// Returns null when no repository is open; any variant other than none or value goes to
		/// Err.errM and is thrown.
		/// </summary>
		private ReportRepository tryGetRepository()
		{
			RepositoryDocOption opt = unwrap(repTreeM);
			ReportRepository rep;
			if (opt.isNone()) {
				rep = null;
			} else if (opt.isValue()) {
				rep = opt.asValue().getRep();
			} else {
				throw Err.errM(opt);
			}
			return rep;
		}
		
		private ReportRepository getRepository()
		{
			ReportRepository rep = tryGetRepository();
			Err.errN(rep);
			return rep;
		}
		
		/// <summary>
		/// Same three-way split as tryGetRepository, yielding the repository file state or null
		/// when none is open.
		/// </summary>
		private RRepFileState tryGetFileState()
		{
			RepositoryDocOption opt = unwrap(repTreeM);
			RRepFileState fState;
			if (opt.isNone()) {
				fState = null;
			} else if (opt.isValue()) {
				fState = opt.asValue().getFileState();
			} else {
				throw Err.errM(opt);
			}
			return fState;
		}

		/// <summary>
		/// Unlike the try variants, a none option is not mapped to null but throws, so callers must
		/// already know a repository is open.
		/// </summary>
		private OperationInfo getState()
		{
			RepositoryDocOption opt = unwrap(repTreeM);
			if (opt.isNone()) { throw Err.err(); }
			OperationInfo info;
			if (opt.isValue()) {
				info = opt.asValue().getState();
			} else {
				throw Err.errM(opt);
			}
			return info;	
		}
		
		/// <summary>
		/// The message model is expected to hold a string; it is cast and shown under the generic
		/// error title.
		/// </summary>
		private void showErrMsg(Model msg)
		{
			MsgBox.getInformMsgBox(cFactory, dictionary).showError(parentComp,
					dictionary.get(OtherlabelDictLabelKeys.getMessageError()), (string) msg.get());
		}
		
		private QuestionMsgBox createQuestionMsgBox()
		{
			return MsgBox.getQuestionMsgBox(cFactory, dictionary);
		}
		
		/// <summary>
		/// If the current document has no place in the repository yet, the user picks a directory
		/// and label; closing that dialog returns false and leaves the document's changed flag
		/// alone. Otherwise the report overwrites the one at its existing path. The changed flag is
		/// cleared only after one of these two writes.
		/// </summary>
		private bool saveReportFile(ReposedReport rep)
		{
			OperationInfo info = getState();
			RRepCurrentDoc opt = info.tryGetCurrentDoc();
			if (opt == null) {
				CreateRepEmptyReportCmd cmd = RepositoryDirsTree.tryShow(cFactory, parentComp, dictionary, getRepository());
				if (cmd == null) { return false; }
				repTreeMM.createReport(rep, cmd.getPath(), cmd.getLabel(), true);
			} else {
				repTreeMM.setReportInPath(rep, opt.getPath());
			}
			docMM.setIsChangedDocument(false);
			return true;
		}

		/// <summary>
		/// Returns true when nothing is changed or the user answers No, and false on Cancel or when
		/// the dialog is closed. Yes delegates to saveRepository. The dialog offers only Yes, No
		/// and Cancel, so OK, APPLY or an unknown result throws.
		/// </summary>
		private bool saveRepositoryIfChg()
		{
			RRepFileState fileState = tryGetFileState();
			if (fileState == null || ! fileState.getIsChanged()) { return true; }
			MsgBoxResult result = askForSavingRepFile(OperationsHelper.getRepositoryName(fileState, dictionary));
			if (result.isNO()) { 
				return true;
			} else if (result.isCANCEL()) { 
				return false;
			} else if (result.isDialogCancel()) { 
				return false;
			} else if (result.isYES()) {
				return saveRepository();
			} else if (result.isOK()) { 
				throw Err.err();
			} else if (result.isAPPLY()) {
					throw Err.err();
			} else {
				throw Err.err();
			}
		}

		/// <summary>
		/// Handles the report first, because saving it writes into the repository tree, which
		/// saveRepositoryIfChg may then write to disk. Answering No for the report (FALSE) still
		/// continues; only null aborts. closeGrs runs only once both steps allow continuing.
		/// </summary>
		private bool ensureAllSaved()
		{
			if (isRepositoryOpen()) {
				java.lang.Boolean saved = trySaveGrsIfChg();
				if (saved == null) { return false; }
				bool conf = saveRepositoryIfChg();
				if (conf) { appMM.closeGrs(); }
				return conf;
			} else {
				return true;
			}
		}
		
		private bool isRepositoryOpen()
		{
			return tryGetRepository() != null;
		}

		/// <summary>
		/// Does not prompt when there is no document or it is unchanged, and reports TRUE.
		/// </summary>
		private java.lang.Boolean trySaveGrsIfChg()
		{
			Document doc = getDocument().tryGetDocument();
			java.lang.Boolean isSaved;
			if (doc != null && doc.getIsChanged()) {
				isSaved = trySaveGrs();
			} else {
				isSaved = java.lang.Boolean.TRUE;
			}
			return isSaved;
		}
		
		/// <summary>
		/// Writes when either the repository or the UFN schema changed, since both go into one
		/// file. A repository that has never been saved has no path and falls back to the Save As
		/// dialog. The changed flags are reset only when the write succeeds.
		/// </summary>
		public virtual bool saveRepository()
		{
			java.lang.Boolean isGrsSaved = trySaveGrsIfChg();
			if (isGrsSaved == null) { return false; }
			RRepFileState fState = tryGetFileState();
			bool isUfnChanged = hasUfnChanged();
			Err.errN(fState);
			if (fState.getIsChanged() || isUfnChanged) {
				FSPath path = tryGetPath(fState);
				if (path != null) { 
					ReportRepository rep = getRepository();
					bool saved = saveRep(path, rep);
					if (saved) { 
						repTreeMM.setRepositoryUnchanged(); 
						docMM.setIsChangedUfn(false);
					}
					return saved;
				} else { 
					return doSaveRepAs();
				}
			} else {
				return true;
			}
		}
		
		/// <summary>
		/// Converts the logic-layer path to the component-library path type; a missing path stays
		/// null.
		/// </summary>
		private static FSPath tryGetPath(RRepFileState fState)
		{
			genrap.logic.intf.appliers.FSPath opt = fState.tryGetFilePath();
			FSPath path;
			if (opt == null) {
				path = null;
			} else {
				path = TypeConverter.toCompLib(opt);
			}
			return path;
		}

		private bool hasUfnChanged() 
		{
			return getDocument().getUfn().getIsChanged();
		}

		/// <summary>
		/// Always shows the save dialog, even when nothing changed, after offering to save a
		/// changed report.
		/// </summary>
		public virtual bool saveRepositoryAs()
		{
			java.lang.Boolean successfulSavingGrs = trySaveGrsIfChg();
			if (successfulSavingGrs == null) { return false; }
			return doSaveRepAs();
		}
		
		/// <summary>
		/// The dialog starts from "./" with the repository extension applied by fixPathExtension,
		/// using the handler's separator. On OK the file is written and the new location is
		/// recorded in the tree model. A security exception shows a warning and counts as not
		/// saved.
		/// </summary>
		private bool doSaveRepAs()
		{
			FSPath path = FSPath.create("./");
			ExtensionFilter filter = FileHelper.createSingleExtFilter(
					dictionary.get(OtherlabelDictLabelKeys.getReportFileFilterDescr()),
					REPOS_EXT);
			path = FileHelper.fixPathExtension(path, REPOS_EXT, handler.getFileSeparator());
			FileDialogResult result = cFactory.showSaveFileDialog(parentComp, path, filter, dictionary, REPOS_EXT, createQuestionMsgBox());
			if (result.isOK()) {
				path = result.asOK();
				ReportRepository rep = getRepository();
				bool saved = saveRep(path, rep);
				if (saved) { 
					repTreeMM.saveRepositoryAs(TypeConverter.fromCompLib(path));
					docMM.setIsChangedUfn(false);
				}
				return saved;
			} else if (result.isCANCEL()) { 
				return false;
			} else if (result.isSecurityException()) {
				MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), 
						dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()),
						dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()),
						ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				return false;
			} else {
				throw Err.errM(result);
			}
		}
		
		/// <summary>
		/// A UserError from the handler is printed and treated like a false result, so either kind
		/// of failure shows the cannot-save message exactly once.
		/// </summary>
		private bool saveRep(FSPath path, ReportRepository repository)
		{
			ReportRepositoryFile file = prepareRepFile(repository);
			bool saved;
			try {
				saved = handler.saveRepository(path, file);
			} catch (UserError e) {
				e.printStackTrace();
				saved = false;
			}
			if (! saved) {
				showErrMsg(dictionary.get(MessageDictLabelKeys.getCannotSaveFile()));
			}
			return saved;
		}
		
		/// <summary>
		/// Stores the repository together with a compacted copy of the current UFN schema, so open
		/// can restore both from one file.
		/// </summary>
		private	ReportRepositoryFile prepareRepFile(ReportRepository repository)
		{
			UFSchema schema = (UFSchema) ufsM.get();
			UFSchemaCompact compact = UFNFactory.create().compactify(schema);
			return ReportRepositoryFile.create(repository, compact);
		}

		/// <summary>
		/// If any save prompt is cancelled, no open dialog is shown.
		/// </summary>
		public virtual void openRepository()
		{
			if (! ensureAllSaved()) { return; }
			choosePathAndOpen();
		}

		/// <summary>
		/// Lets the user choose a repository file (starting at "./", as Save As does) and opens it.
		/// </summary>
		private bool choosePathAndOpen()
		{
			FSPath path = FSPath.create("./");
			ExtensionFilter filter = FileHelper.createSingleExtFilter(
					dictionary.get(OtherlabelDictLabelKeys.getRepFileFilterDescr()),
					REPOS_EXT);
			FileDialogResult result = cFactory.showOpenFileDialog(parentComp, path, filter, dictionary);
			if (result.isOK()) {
				return open(result.asOK());
			} else if (result.isCANCEL()) {
				return false;
			} else if (result.isSecurityException()) {
				MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(),
						dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()),
						dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()),
						ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				return false;
			} else {
				throw Err.errM(result);
			}
		}
		
		/// <summary>
		/// On a successful read, the tree model gets the repository and its path, and the UFN
		/// schema is opened from the file contents without a path of its own. A failed read has
		/// already been reported, and the models are not changed.
		/// </summary>
		private bool open(FSPath path)
		{
			ReportRepositoryFile file = tryReadRepository(path);
			if (file != null) {
				repTreeMM.openRepository(file.getRep(), TypeConverter.fromCompLib(path));
				appMM.openUfnWithoutFSPath(file.getUfn());
				return true;
			} else {
				return false;
			}
		}

		public virtual void closeRepository()
		{
			if (! ensureAllSaved()) { return; }
			repTreeMM.closeRepository();
		}
		
		/// <summary>
		/// A null result and a UserError both end in the incorrect-file-type message and a null
		/// return.
		/// </summary>
		private ReportRepositoryFile tryReadRepository(FSPath path)
		{
			ReportRepositoryFile file;
			try {
				file = handler.tryReadRepository(path);
			} catch (UserError e) {
				e.printStackTrace();
				file = null;
			}
			if (file == null) { 
				showErrMsg(dictionary.get(MessageDictLabelKeys.getIncorrectFileType()));
			}
			return file;
		}
		
		/// <summary>
		/// The new repository takes its name from a dictionary label and is paired with an empty
		/// UFN schema.
		/// </summary>
		public virtual void openNewRepository()
		{
			if (! ensureAllSaved()) { return; }
			repTreeMM.setNewEmptyRepository((string) dictionary.get(OtherlabelDictLabelKeys.getEmptyDocumentRepName()).get());
			appMM.openEmptyUfn();
		}

		private DocumentOption getDocument()
		{
			return (DocumentOption) docM.get();
		}

		/// <summary>
		/// Cancel or closing the dialog gives null and aborts the caller. No gives FALSE. Yes gives
		/// FALSE when no report can be built, or when the user cancels the directory choice in
		/// saveReportFile, so callers still continue in those cases.
		/// </summary>
		private java.lang.Boolean trySaveGrs()
		{
			MsgBoxResult result = askForSavingFile(dictionary);
			java.lang.Boolean isConfirmed;
			if (result.isNO()) { 
				isConfirmed = java.lang.Boolean.FALSE;
			} else if (result.isCANCEL()) { 
				isConfirmed = null;
			} else if (result.isDialogCancel()) { 
				isConfirmed = null;
			} else if (result.isYES()) {
				ReposedReport rep = tryPrepareRSReport(getDocument(), (DocumentLogicState) elStateM.get());
				if (rep != null) {
					isConfirmed = java.lang.Boolean.valueOf(saveReportFile(rep));
				} else {
					isConfirmed = java.lang.Boolean.FALSE;
				}
			} else if (result.isOK()) { 
				throw Err.err();
			} else if (result.isAPPLY()) {
				throw Err.err();
			} else {
				throw Err.err();
			}
			return isConfirmed;
		}

		private MsgBoxResult askForSavingUFNFile(string fileName)
		{
			MsgBoxResult res = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(),
					dictionary.get(TitleDictLabelKeys.getSaveFile()),
					dictionary.get(MessageDictLabelKeys.getSaveUfnFile(), new ConstModel(fileName)),
					ButtonsConsts.YES_NO_CANCEL, MsgBoxButton.createYES(), dictionary);
			return res;
		}

		private MsgBoxResult askForSavingFile(Dictionary dictionary)
		{
			MsgBoxResult res = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(),
					dictionary.get(TitleDictLabelKeys.getSaveFile()),
					dictionary.get(MessageDictLabelKeys.getSaveFileSimple()),
					ButtonsConsts.YES_NO_CANCEL, MsgBoxButton.createYES(), dictionary);
			return res;
		}

		/// <summary>
		/// The repository name is inserted into the localized question through a ConstModel
		/// argument.
		/// </summary>
		private MsgBoxResult askForSavingRepFile(string fileName)
		{
			MsgBoxResult res = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(),
					dictionary.get(TitleDictLabelKeys.getSaveFile()),
					dictionary.get(MessageDictLabelKeys.getSaveRepFile(), new ConstModel(fileName)),
					ButtonsConsts.YES_NO_CANCEL, MsgBoxButton.createYES(), dictionary);
			return res;
		}

		/// <summary>
		/// Builds a report from the current logic state, its data, the document's query arguments
		/// and a support schema taken from the document's schema by OddlExtractor. Returns null
		/// when there is no document or the logic state is none; any other logic state throws.
		/// </summary>
		private static ReposedReport tryPrepareRSReport(DocumentOption docOpt, DocumentLogicState logic)
		{
			Document docOrNull = docOpt.tryGetDocument();
			ReposedReport repOrNull;
			if (docOrNull != null) {
				if (logic.isLogic()) {
					Document doc = docOrNull;
					ELState state = logic.asLogic();
					ODDLValue odValue = ODDLHelper.getODDLValue(docOpt);
					ODDLSchema errCorrectedSchema = odValue.getSchema().getSchema();
					ODDLSchema supORNull = OddlExtractor.extractSupportODDL(errCorrectedSchema, state.getState().getReport());
					ReposedReport rsReport = ReposedReport.create(state.getState().getReport(),
							state.getData().getData(), supORNull, doc.getQueryArgs());
					repOrNull = rsReport;
				} else if (logic.isNone())  {
					repOrNull = null;
				} else {
					throw Err.err();
				}
			} else {
				repOrNull = null;
			}
			return repOrNull;
		}
		
		/// <summary>
		/// Returns null without reading when the handler reports the path unreadable. A UserError,
		/// a null result and an error variant also end in null, and unlike a repository read no
		/// message is shown.
		/// </summary>
		private GenrapGrs tryReadGrs(FSPath path)
		{
			GenrapGrsOrError opt = null;
			if (! handler.canRead(path.getPath())) { 
				return null;
			}
			try {
				opt = handler.tryReadGrs(path);
			} catch (UserError e) {
				e.printStackTrace();
			}
			GenrapGrs grsOrNull;
			if (opt == null) {
				grsOrNull = null;
			} else if (opt.isGrs()) {
				grsOrNull = opt.asGrs();
			} else if (opt.isError()) {
				grsOrNull = null;
			} else {
				throw Err.errM(opt);
			}
			return grsOrNull;
		}

		/// <summary>
		/// Data is set to TreeData.EMPTY, so only the report definition, the optional schema and
		/// the arguments carry over.
		/// </summary>
		private static ReposedReport tryConvert(GenrapGrs grsOrNull)
		{
			ReposedReport rep;
			if (grsOrNull == null) {
				rep = null;
			} else {
				rep = ReposedReport.create(grsOrNull.getRpt(), TreeData.EMPTY, grsOrNull.tryGetOddlSchema(), grsOrNull.getArgs());
			}
			return rep;
		}

		/// <summary>
		/// Opens directly from the given path, with no save prompts and no dialog; read failures
		/// are still shown by tryReadRepository.
		/// </summary>
		public virtual void openRepository(string filePath)
		{
			open(FSPath.create(filePath));
		}
		
		public class ReposedReportHandler : ReposedReportFileHandler
		{
			private readonly RepositoryFileOperations owner;

			public ReposedReportHandler(RepositoryFileOperations owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Wraps the report with empty data and saves it into the repository; whether the save
			/// happened is not passed back.
			/// </summary>
			public virtual void saveGrs(GenrapGrs grs)
			{
				ReposedReport wraps = ReposedReport.create(grs.getRpt(), TreeData.EMPTY, grs.tryGetOddlSchema(), grs.getArgs());
				owner.saveReportFile(wraps);
			}
			
			/// <summary>
			/// Cancelling the report prompt aborts before the report is closed. When exiting, the
			/// user is also asked about unsaved repository changes; otherwise the repository stays
			/// open and unchanged.
			/// </summary>
			public virtual bool close(bool isExit)
			{
				java.lang.Boolean isSaved = owner.trySaveGrsIfChg();
				if (isSaved == null) { return false; }
				owner.repTreeMM.closeReport();
				if (isExit) {
					return owner.saveRepositoryIfChg();
				} else {
					return true;
				}
			}

			/// <summary>
			/// Returns null when the file cannot be read or is not a valid report.
			/// </summary>
			public virtual ReposedReport tryReadFromGrs(genrap.logic.intf.appliers.FSPath path)
			{
				GenrapGrs grs = owner.tryReadGrs(TypeConverter.toCompLib(path));
				return tryConvert(grs);
			}
		}
	}
}
