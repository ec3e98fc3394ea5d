/*
 * Binds the editor's document actions (new, open, save, export, print, preview, undo, offline
 * switch, metadata retrieval) to runnable Proc objects. The constructor stores its collaborators
 * and then builds one nested Proc per action into public readonly fields. Each Proc keeps a
 * back-reference to the manager; when run, it either forwards to an operations object or reads a
 * model and writes the result through an MM interface. PDF, PS, print and preview share one
 * pipeline: the report schema from the logic model, data from dataRetriever and a
 * PagesGeneratorProxy together yield a PageablePrintDocOption, and each caller branches on its
 * data-error, other-error and document cases. isPrintDialogShown is the manager's only
 * non-readonly field and keeps a second preview from opening.
 */
using genrap.lang.helpers;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using AppMM = genrap.logic.intf.appliers.AppCmd.MMIntf;
using ConfigMM = genrap.logic.intf.appliers.ConfigCmd.MMIntf;
using DocumentMM = genrap.logic.intf.appliers.DocumentCmd.MMIntf;
using LogicMM = genrap.logic.intf.appliers.LogicCmd.MMIntf;
using Store = genrap.logic.intf.appliers.DocumentStore;
using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.server;
using genrap.renderschema;
using genrap.reportschema.document;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.operations;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using PrintDocOption = genrap.ui.brireRelmpLib.types.PrintDocOption;

namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// Owns the Proc fields the UI wires to menu and toolbar actions; the nested Proc classes reach
	/// back into its private fields through their mgr reference.
	/// </summary>
	public class DocumentMgr
	{
		private readonly LogicMM logicMM;
		private readonly Model logicModel;
		private readonly Dictionary dictionary;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly BrireRelmpsFactory gFactory;
		private readonly ErrorDialog dialog;
		private readonly FontMS fms;
		private readonly PrintFactoryIntf printFactory;

		/// <summary>
		/// Copied from the disableFileOps constructor argument and exposed as-is to callers.
		/// </summary>
		public readonly bool appletMode;

		public readonly Proc generateRTFAdvancedActionProc;

		public readonly Proc exitActionProc;
		public readonly Proc newGrsActionProc;
		public readonly Proc openGrsActionProc;
		public readonly Proc reloadGrsActionProc;
		public readonly Proc closeGrsActionProc;
		public readonly Proc saveGrsActionProc;
		/// <summary>
		/// Null when fileOperations reports that save-as is unsupported, so anything binding this
		/// field must test for null before calling run.
		/// </summary>
		public readonly Proc saveAsProcOrNull;
		/// <summary>
		/// Null under the same condition as saveAsProcOrNull, because both are created only when
		/// fileOperations.isSaveAsSupported() returns true.
		/// </summary>
		public readonly Proc saveAsGrsVer2006ProcOrNull;
		public readonly Proc saveAsUfnVer2006ActionProc;
		public readonly Proc associateWithUfnActionProc;
		public readonly Proc newUfnActionProc;
		public readonly Proc openUfnActionProc;
		public readonly Proc saveUfnActionProc;
		public readonly Proc saveAsUfnActionProc;
		public readonly Proc saveServerPasswdInUfnActionProc;
		public readonly Proc saveServerPasswdInGrsActionProc;
		public readonly Proc saveODDLInUfnActionProc;
		public readonly Proc generatePDFActionProc;
		public readonly Proc generatePDFAdvancedActionProc;
		public readonly Proc generatePSActionProc;
		public readonly Proc generateHTMLActionProc;
		public readonly Proc generateRTFActionProc;
		public readonly Proc generateXLSActionProc;
		public readonly Proc openXLSActionProc;
		public readonly Proc importHTMLActionProc;
		public readonly Proc importRTFActionProc;
		public readonly Proc undoActionProc;
		public readonly Proc redoActionProc;
		public readonly Proc showServerDialogActionProc;
		public readonly Proc showPrintDialogActionProc;
		public readonly Proc showPrintPreviewDialogActionProc;
		public readonly Proc offlineActionProc;
		public readonly Proc metaDataRetrieveActionProc;

		private readonly FileOperations fileOperations;
		private readonly XlsOperations xlsOperations;
		private readonly HTMLOperations htmlOperations;
		private readonly RTFOperations rtfOperations;
		private readonly PDFOperations pdfOperations;
		private readonly PSOperations psOperations;

		private readonly Model documentModel;
		private readonly DocumentMM documentMM;

		private readonly DataRetrieverIntf dataRetriever;

		/// <summary>
		/// Set by PrintPreviewProc before it builds the preview and cleared by
		/// PrintDialogClosedProc or on a preview failure; while it is true, further preview
		/// requests do nothing.
		/// </summary>
		private bool isPrintDialogShown = false;

		private readonly AppMM appMM;
		private readonly StatusBarOperation status;
		private readonly Model storeInfoM;

		/// <summary>
		/// Passed to the print dialog in PrintProc as a Proc whose run has nothing for this manager
		/// to do.
		/// </summary>
		private static readonly Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;

		private readonly ImageSet imageSet;

		private readonly ConfigMM configMM;
		private readonly Model configM;

		/// <summary>
		/// Both queues are handed unchanged to the preview dialog; printQueue also goes to the
		/// print dialog.
		/// </summary>
		private readonly ProcQueue scrollQueue;
		private readonly ProcQueue printQueue;

		private readonly ProcDispatcher uiThread;

		private readonly MetaDataManager mdManager;

	/// <summary>
	/// Every collaborator is stored before any action Proc is built, because tryDoSaveAsGrsProc and
	/// tryDoSaveAsGrsVer2006Proc call fileOperations during construction; building the Procs first
	/// would leave fileOperations null at that point.
	/// </summary>
	public DocumentMgr(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ErrorDialog dialog, Model logicM, AppMM appMM, LogicMM logicMM, DocumentMM documentMM, Proc closing, PrintFactoryIntf printFactory, FontMS fms, FileOperations fileOperations, XlsOperations xlsOperations, HTMLOperations htmlOperations, RTFOperations rtfOperations, PDFOperations pdfOperations, PSOperations psOperations, Model documentM, DataRetrieverIntf dataRetriever, bool disableFileOps, Dictionary dictionary, StatusBarOperation status, ImageSet imageSet, Model storeInfoM, ConfigMM configMM, Model configM, ProcQueue scrollQueue, ProcQueue printQueue, ProcDispatcher uiThread, MetaDataManager mdManager)
	{
			this.parentComp = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.appMM = appMM;
			this.logicMM = logicMM;
			this.logicModel = logicM;
			this.documentMM = documentMM;
			this.printFactory = printFactory;
			this.dialog = dialog;
			this.fms = fms;
			this.fileOperations = fileOperations;
			this.xlsOperations = xlsOperations;
			this.htmlOperations = htmlOperations;
			this.rtfOperations = rtfOperations;
			this.pdfOperations = pdfOperations;
			this.psOperations = psOperations;
			this.documentModel = documentM;
			this.dataRetriever = dataRetriever;
			this.appletMode = disableFileOps;
			this.dictionary = dictionary;
			this.status = status;
			this.imageSet = imageSet;
			this.storeInfoM = storeInfoM;
			this.configM = configM;
			this.configMM = configMM;
			this.scrollQueue = scrollQueue;
			this.printQueue = printQueue;
			this.uiThread = uiThread;
			this.mdManager = mdManager;

			this.exitActionProc = closing; // global closing procedure
			this.newGrsActionProc = doNewGrsProc(); // tworzenie nowego dokumentu (pliku)
			this.openGrsActionProc = doOpenGrsProc(); // otwieranie pliku typu grs
			// Built by the same factory as openGrsActionProc, so reload is a separate OpenGrsProc
			// instance that runs fileOperations.doOpenGrsProc in the same way as open.
			this.reloadGrsActionProc = doOpenGrsProc(); // ponowne otwarcie pliku typu grs

			this.closeGrsActionProc = doCloseGrsProc();
			this.saveGrsActionProc = doSaveGrsProc();
			// These two assignments can store null; see tryDoSaveAsGrsProc and
			// tryDoSaveAsGrsVer2006Proc.
			this.saveAsProcOrNull = tryDoSaveAsGrsProc();
			this.saveAsGrsVer2006ProcOrNull = tryDoSaveAsGrsVer2006Proc();
			this.saveAsUfnVer2006ActionProc = doSaveAsUfnVer2006Proc();
			this.associateWithUfnActionProc = doAssociateWithUfnProc();
			this.newUfnActionProc = doNewUfnProc(); // tworzenie nowego schematu
			this.openUfnActionProc = doOpenUfnProc(); // otwieranie schematu
			this.saveUfnActionProc = doSaveUfnProc(); // zapis schematu
			this.saveAsUfnActionProc = doSaveAsUfnProc();
			this.saveServerPasswdInUfnActionProc = doToggleStoreServerPasswdInUfnProc();
			this.saveServerPasswdInGrsActionProc = doToggleStoreServerPasswdInGrsProc();
			this.saveODDLInUfnActionProc = doToggleStoreODDLInUfnProc();
			this.generatePDFActionProc = doGeneratePDFProc();
			this.generatePDFAdvancedActionProc = doGeneratePDFAdvancedProc();
			this.generatePSActionProc = doGeneratePSProc();
			this.generateHTMLActionProc = doGenerateHTMLProc();
			this.generateRTFActionProc = doGenerateRTFProc();
			this.generateRTFAdvancedActionProc = doGenerateRTFAdvancedProc();
			this.generateXLSActionProc = doGenerateXLSProc();
			this.openXLSActionProc = doOpenXLSProc();
			this.importHTMLActionProc = doImportHTMLProc();
			this.importRTFActionProc = doImportRTFProc();
			this.undoActionProc = doUndoProc();
			this.redoActionProc = doRedoProc();
			this.showServerDialogActionProc = doShowServerDialogProc();
			this.showPrintDialogActionProc = doPrintProc();
			this.showPrintPreviewDialogActionProc = doPrintPreviewProc();
			this.offlineActionProc = doSwitchOfflineStateProc();
			this.metaDataRetrieveActionProc = doRetrieveMetaDataProc();
	}

		/// <summary>
		/// Like the other do...Proc factories, this returns a new Proc bound to this manager; the
		/// Proc reads the manager's state only when run is called, not when it is created.
		/// </summary>
		private Proc doSwitchOfflineStateProc()
		{
			return new SwitchOfflineStateProc(this);
	}

		private Proc doRetrieveMetaDataProc()
		{
			return new RetrieveMetaDataProc(this);
	}

		private Proc doUndoProc()
		{
			return new UndoProc(this);
	}

		private Proc doRedoProc()
		{
			return new RedoProc(this);
	}

		private Proc doNewGrsProc()
		{
			return new NewGrsProc(this);
	}

		private Proc doShowServerDialogProc()
		{
			return new ShowServerDialogProc(this);
	}

		private Proc doOpenGrsProc()
		{
			return new OpenGrsProc(this);
	}

		private Proc doCloseGrsProc()
		{
			return new CloseGrsProc(this);
	}

		private Proc doSaveGrsProc()
		{
			return new SaveGrsProc(this);
	}

		/// <summary>
		/// Returns null instead of a Proc when save-as is unsupported, so the saveAsProcOrNull
		/// field tells callers whether the action exists.
		/// </summary>
		private Proc tryDoSaveAsGrsProc()
		{
			if (!fileOperations.isSaveAsSupported())
			{
				return null;
			}

			return new SaveAsGrsProc(this);
	}

		/// <summary>
		/// Uses the same save-as support check as tryDoSaveAsGrsProc, so both fields are either set
		/// together or null together.
		/// </summary>
		private Proc tryDoSaveAsGrsVer2006Proc()
		{
			if (!fileOperations.isSaveAsSupported())
			{
				return null;
			}

			return new SaveAsGrsVer2006Proc(this);
	}

		private Proc doSaveAsUfnVer2006Proc()
		{
			return new SaveAsUfnVer2006Proc(this);
	}

		private Proc doAssociateWithUfnProc() // Associates grs with given ufn.
		{
			return new AssociateWithUfnProc(this);
	}

		private Proc doNewUfnProc()
		{
			return new NewUfnProc(this);
	}

		private Proc doOpenUfnProc()
		{
			return new OpenUfnProc(this);
	}

		private Proc doSaveUfnProc()
		{
			return new SaveUfnProc(this);
	}

		private Proc doSaveAsUfnProc()
		{
			return new SaveAsUfnProc(this);
	}

		private Proc doGeneratePDFProc()
		{
			return new GeneratePDFProc(this);
	}

		/// <summary>
		/// Shown for every data-error case of the printing pipeline, including the case where no
		/// report schema exists, because createPageablePrinting reports that as a data error.
		/// </summary>
		private void showDataError()
		{
			dialog.show(dictionary.get(MessageDictLabelKeys.getFailureCaption()), dictionary.get(MessageDictLabelKeys.getRetrievingData()));
		}

		/// <summary>
		/// Shown for the other-error case and uses the printing-failed text from ErrorDictLabelKeys
		/// rather than MessageDictLabelKeys.
		/// </summary>
		private void showOtherError()
		{
			dialog.show(dictionary.get(MessageDictLabelKeys.getFailureCaption()), dictionary.get(ErrorDictLabelKeys.getPrintingFailed()));
		}

		private Proc doGeneratePDFAdvancedProc()
		{
			return new GeneratePDFAdvancedProc(this);
	}

		private Proc doGeneratePSProc()
		{
			return new GeneratePSProc(this);
	}

		private Proc doGenerateXLSProc()
		{
			return new GenerateXLSProc(this);
	}

		private Proc doOpenXLSProc()
		{
			return new OpenXLSProc(this);
	}

		private Proc doImportHTMLProc()
		{
			return new ImportHTMLProc(this);
	}

		private Proc doImportRTFProc()
		{
			return new ImportRTFProc(this);
	}

		private Proc getPrintDialogProc()
		{
			return new PrintDialogClosedProc(this);
	}

		private Proc doGenerateHTMLProc()
		{
			return new GenerateHTMLProc(this);
	}

		private Proc doGenerateRTFProc()
		{
			return new GenerateRTFProc(this);
	}

		private Proc doGenerateRTFAdvancedProc()
		{
			return new GenerateRTFAdvancedProc(this);
	}

		/// <summary>
		/// The logic model's value is cast to ExtLogic, so it must hold one. A None option returns
		/// null, which callers treat as having no schema. A Logic option yields its report schema.
		/// Any other case throws the exception that Err.errM builds.
		/// </summary>
		private ReportSchema tryGetReportSchema()
		{
			ExtLogic docExt = (ExtLogic)logicModel.get();
			LogicOption opt = docExt.getLogicOption();

			if (opt.isNone())
			{
				return null;
			}
			 else if (opt.isLogic())
			{
				return opt.asLogic().getRs();
			}
			else
			{
				throw Err.errM(opt);
			}
		}

		/// <summary>
		/// Each call asks printFactory for a print interface and builds a proxy from it; the
		/// interface passes through Err.errN before the factory receives it.
		/// </summary>
		private PagesGeneratorProxy getPagesGeneratorProxy()
		{
			PrintIntf printIntf = printFactory.tryCreatePrintIntf();
			Err.errN(printIntf);

			return PagesGeneratorProxyFactory.createPagesGeneratorProxy(printIntf);
		}

		/// <summary>
		/// dataOrNull is null when the retriever asks to reuse the current data. A missing schema
		/// becomes a data error, not an other error, so the user sees the retrieving-data message.
		/// Printing always covers the full scope.
		/// </summary>
		private PageablePrintDocOption createPageablePrinting(TreeData dataOrNull, PagesGeneratorProxy pgProxy)
		{
			ReportSchema rs = tryGetReportSchema();
			if (rs != null)
			{
				return PageablePrintDocOption.createDoc(pgProxy.createPrinting(rs, dataOrNull, SimpleDataDictHelper.getSimpleDataDict(dictionary), PrintingScope.createAll()));
			}
			else
			{
				return PageablePrintDocOption.createDataError();
			}
		}

		/// <summary>
		/// Calls fetchAllData every time it runs. FullData passes the fetched tree on, Error
		/// becomes a data error, and UseCurrentData passes null as the data. Any other option
		/// throws, so a new TreeDataOption case needs a branch here.
		/// </summary>
		private PageablePrintDocOption preparePageablePrinting(PagesGeneratorProxy pgProxy)
		{
			TreeDataOption tdOption = dataRetriever.fetchAllData();
			if (tdOption.isFullData())
			{
				return createPageablePrinting(tdOption.asFullData(), pgProxy);
			}
			else if (tdOption.isError())
			{
				return PageablePrintDocOption.createDataError();
			}
			else if (tdOption.isUseCurrentData())
			{
				return createPageablePrinting(null, pgProxy);
			}
			else
			{
				throw Err.errM(tdOption);
			}
		}

		/// <summary>
		/// Converts the printing option into a starting accumulation state for the preview dialog.
		/// A document starts with PrintDocPages.EMPTY and false as the initial accumulation values,
		/// and both error cases map one-to-one.
		/// </summary>
		private PagesAccumulationStateOption preparePagesAccumulation(PagesGeneratorProxy pgProxy)
		{
			PageablePrintDocOption printDocOption = preparePageablePrinting(pgProxy);
			if (printDocOption.isDataError())
			{
				return PagesAccumulationStateOption.createDataError();
			}
			else if (printDocOption.isOtherError())
			{
				return PagesAccumulationStateOption.createOtherError();
			}
			else if (printDocOption.isDoc())
			{
				return PagesAccumulationStateOption.createAccuState(PagesAccumulationState.create(PagesAccumulation.create(PrintDocPages.EMPTY), false, printDocOption.asDoc()));
			}
			else
			{
				throw Err.errM(printDocOption);
			}
		}

		private Proc doPrintPreviewProc()
		{
			return new PrintPreviewProc(this);
	}

		private Proc doPrintProc()
		{
			return new PrintProc(this);
	}

		/// <summary>
		/// Only the job name is set; the six remaining settings are passed as null. PrintProc uses
		/// the document name as the job name.
		/// </summary>
		private static PrinterSettings mkEmptyPrinterSettings(string jobName)
		{
			return PrinterSettings.create(jobName, null, null, null, null, null, null);
		}

		/// <summary>
		/// Public entry for opening a known path: each call returns a new Proc that holds the path
		/// given here, so the path cannot change after creation.
		/// </summary>
		public virtual Proc createOpenGrsActionProc(string path)
		{
			return doOpenGrsProc(path);
	}

		private Proc doOpenGrsProc(string path)
		{
			return new OpenGrsPathProc(this, path);
	}

		/// <summary>
		/// The ufn counterpart of createOpenGrsActionProc, producing an OpenUfnPathProc that holds
		/// the given path.
		/// </summary>
		public virtual Proc createOpenUfnActionProc(string path)
		{
				return doOpenUfnProc(path);
	}

		private Proc doOpenUfnProc(string path)
		{
			return new OpenUfnPathProc(this, path);
	}

		/// <summary>
		/// Adapter that PrintProc hands to the print dialog. It prepares the print document on
		/// request, reports page dimensions and brackets printing with long-operation and
		/// status-bar calls.
		/// </summary>
		private class MyPrintDocGetter : PrintDocGetter
		{
			/// <summary>
			/// Obtained once per getter from status.getNewInstance, so beginPrinting and
			/// endPrinting of one getter update the same status entry.
			/// </summary>
			private StatusBarOperationInstance statsInstace;
			private readonly PagesGeneratorProxy pgProxy;
			private readonly DocumentMgr mgr;

			public MyPrintDocGetter(DocumentMgr mgr, StatusBarOperation status, PagesGeneratorProxy pgProxy)
			{
				this.mgr = mgr;
				statsInstace = status.getNewInstance();
				this.pgProxy = pgProxy;
			}

			/// <summary>
			/// Data is prepared with the proxy given to the constructor. The printable document
			/// itself comes from a second proxy that mgr.getPagesGeneratorProxy creates at this
			/// point. Error cases map one-to-one to PrintDocOption.
			/// </summary>
			public virtual PrintDocOption getPrintDoc()
			{
				PageablePrintDocOption printDocOption = mgr.preparePageablePrinting(pgProxy);

				if (printDocOption.isDataError())
				{
					return PrintDocOption.createDataError();
				}
				else if (printDocOption.isOtherError())
				{
					return PrintDocOption.createOtherError();
				}
				else if (printDocOption.isDoc())
				{
					PagesGeneratorProxy printPgProxy = mgr.getPagesGeneratorProxy();
					return PrintDocOption.createDoc(printPgProxy.getPrintDoc(printDocOption.asDoc()));
				}
				else
				{
					throw Err.errM(printDocOption);
				}
			}

			/// <summary>
			/// Returns null when the logic model holds no report schema; otherwise the stored proxy
			/// computes the dimensions from the schema.
			/// </summary>
			public virtual RenderDocDim tryGetDim()
			{
				ReportSchema rs = mgr.tryGetReportSchema();
				if (rs != null)
				{
					return pgProxy.getRenderDocDim(rs);
				}
				else
				{
					return null;
				}
			}

			/// <summary>
			/// Must be paired with endPrinting, which closes the same status entry and long
			/// operation in reverse order.
			/// </summary>
			public virtual void beginPrinting()
			{
				mgr.appMM.beginLongOp();
				// The dictionary value is unwrapped with get() and cast to string before it
				// reaches the status bar.
				statsInstace.setOperationInfo((string)mgr.dictionary.get(MessageDictLabelKeys.getPrintPrepare()).get());
			}

			public virtual void endPrinting()
			{
				statsInstace.setOperationDone();
				mgr.appMM.endLongOp();
			}

			/// <summary>
			/// Returns false on every call.
			/// </summary>
			public virtual bool isPrintDocAvailable()
			{
				return false;
			}
	}

		/// <summary>
		/// A Proc whose run has no effect.
		/// </summary>
		public class EmptyProc : Proc
		{
			public EmptyProc()
			{
			}

		public virtual void run()
		{
		}
	}

		/// <summary>
		/// Toggles the ODDL connection state of the current document's server.
		/// </summary>
		public class SwitchOfflineStateProc : Proc
		{
			private readonly DocumentMgr mgr;

			public SwitchOfflineStateProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// Online becomes offline directly: setOddlState returns a ServerState that is pushed
		/// through documentMM.setServerState. Offline goes back through mdManager.setServer with an
		/// online OK state and a result Proc from fileOperations. Retrieving and no-data-source
		/// states are left untouched, and any other state throws.
		/// </summary>
		public virtual void run()
		{
			DocumentOption docOption = (DocumentOption)mgr.documentModel.get();

			Store store = docOption.getStore();
			ServerState serverState = store.getServerState();

			ODDLState oddlState = serverState.getOddlState();

			if (oddlState.isOnline())
			{
				oddlState = ODDLState.createOffline();
				serverState = serverState.setOddlState(oddlState);

				mgr.documentMM.setServerState(serverState);
			}
			else if (oddlState.isRetrieving())
			{
				// skip
			}
			else if (oddlState.isOffline())
			{
				oddlState = ODDLState.createOnline(OperationStatus.createOk());

				Server server = serverState.getServer();
				// The server comes from the same serverState read above, so reconnecting targets
				// the server the document already uses.
				mgr.mdManager.setServer(server, null, oddlState, mgr.fileOperations.createSetServerResultProc(server, false), false);
			}
			else if (oddlState.isNoDataSource())
			{
				// skip
			}
			else
			{
				throw Err.errM(oddlState);
			}
		}
	}

		public class RetrieveMetaDataProc : Proc
		{
			private readonly DocumentMgr mgr;

			public RetrieveMetaDataProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// Starts a user-driven metadata retrieval and passes a new ShowServerDialogProc, which
		/// mdManager receives along with two null arguments.
		/// </summary>
		public virtual void run()
		{
			mgr.mdManager.retrieve(null, mgr.doShowServerDialogProc(), null, SchemaSynchMode.createUserDrivenMode());
		}
	}

		public class UndoProc : Proc
		{
			private readonly DocumentMgr mgr;

			public UndoProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// Undo and redo act on the logic model through logicMM, not through fileOperations.
		/// </summary>
		public virtual void run()
		{
			mgr.logicMM.undo();
		}
	}

		public class RedoProc : Proc
		{
			private readonly DocumentMgr mgr;

			public RedoProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.logicMM.redo();
		}
	}

		public class NewGrsProc : Proc
		{
			private readonly DocumentMgr mgr;

			public NewGrsProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// This Proc and the file Procs that follow hold no state of their own and forward straight
		/// to the matching fileOperations method.
		/// </summary>
		public virtual void run()
		{
			mgr.fileOperations.doNewGrsProc();
		}
	}

		public class ShowServerDialogProc : Proc
		{
			private readonly DocumentMgr mgr;

			public ShowServerDialogProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doShowServerDialogProc();
		}
	}

		public class OpenGrsProc : Proc
		{
			private readonly DocumentMgr mgr;

			public OpenGrsProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doOpenGrsProc();
		}
	}

		public class CloseGrsProc : Proc
		{
			private readonly DocumentMgr mgr;

			public CloseGrsProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doCloseGrsProc();
		}
	}

		public class SaveGrsProc : Proc
		{
			private readonly DocumentMgr mgr;

			public SaveGrsProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doSaveGrsProc();
		}
	}

		public class SaveAsGrsProc : Proc
		{
			private readonly DocumentMgr mgr;

			public SaveAsGrsProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doSaveAsGrsProc();
		}
	}

		public class SaveAsGrsVer2006Proc : Proc
		{
			private readonly DocumentMgr mgr;

			public SaveAsGrsVer2006Proc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doSaveAsGrsVer2006Proc();
		}
	}

		public class SaveAsUfnVer2006Proc : Proc
		{
			private readonly DocumentMgr mgr;

			public SaveAsUfnVer2006Proc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doSaveAsUfnVer2006Proc();
		}
	}

		public class AssociateWithUfnProc : Proc
		{
			private readonly DocumentMgr mgr;

			public AssociateWithUfnProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// XOR with true negates the stored flag: an associated document (true ^ true) becomes
		/// false, and an unassociated one becomes true. When no document is open, nothing changes.
		/// </summary>
		public virtual void run()
		{
			bool dispIndex = true;
			DocumentOption docOption = (DocumentOption)mgr.documentModel.get();
	
			if (docOption.tryGetDocument() == null)
			{
				// skip
			}
			else
			{
				mgr.documentMM.setIsAssociatedWithChangeDocument(docOption.tryGetDocument().getIsAssociate() ^ dispIndex);
			}
		}
	}

		public class NewUfnProc : Proc
		{
			private readonly DocumentMgr mgr;

			public NewUfnProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doNewUfnProc();
		}
	}

		public class OpenUfnProc : Proc
		{
			private readonly DocumentMgr mgr;

			public OpenUfnProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doOpenUfnProc();
		}
	}

		public class SaveUfnProc : Proc
		{
			private readonly DocumentMgr mgr;

			public SaveUfnProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doSaveUfnProc();
		}
	}

		public class SaveAsUfnProc : Proc
		{
			private readonly DocumentMgr mgr;

			public SaveAsUfnProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.fileOperations.doSaveAsUfnProc();
		}
	}

		public class GeneratePDFProc : Proc
		{
			private readonly DocumentMgr mgr;

			public GeneratePDFProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// The same proxy prepares the data and is passed to pdfOperations, so generation uses the
		/// proxy that prepared the document.
		/// </summary>
		public virtual void run()
		{
			PagesGeneratorProxy pgProxy = mgr.getPagesGeneratorProxy();
			PageablePrintDocOption printDocOption = mgr.preparePageablePrinting(pgProxy);
			if (printDocOption.isDataError())
			{
				mgr.showDataError();
			}
			else if (printDocOption.isOtherError())
			{
				mgr.showOtherError();
			}
			else if (printDocOption.isDoc())
			{
				mgr.pdfOperations.doGeneratePDFProc(printDocOption.asDoc(), pgProxy);
			}
			else
			{
				throw Err.errM(printDocOption);
			}
		}
	}

		public class GeneratePDFAdvancedProc : Proc
		{
			private readonly DocumentMgr mgr;

			public GeneratePDFAdvancedProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// Follows the same pipeline as GeneratePDFProc and differs only in calling
		/// doGeneratePDFAdvancedProc.
		/// </summary>
		public virtual void run()
		{
			PagesGeneratorProxy pgProxy = mgr.getPagesGeneratorProxy();
			PageablePrintDocOption printDocOption = mgr.preparePageablePrinting(pgProxy);
			if (printDocOption.isDataError())
			{
				mgr.showDataError();
			}
			else if (printDocOption.isOtherError())
			{
				mgr.showOtherError();
			}
			else if (printDocOption.isDoc())
			{
				mgr.pdfOperations.doGeneratePDFAdvancedProc(printDocOption.asDoc(), pgProxy);
			}
			else
			{
				throw Err.errM(printDocOption);
			}
		}
	}

		public class GeneratePSProc : Proc
		{
			private readonly DocumentMgr mgr;

			public GeneratePSProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// Follows the same pipeline as the PDF Procs and passes the prepared document and its
		/// proxy to psOperations.
		/// </summary>
		public virtual void run()
		{
			PagesGeneratorProxy pgProxy = mgr.getPagesGeneratorProxy();
			PageablePrintDocOption printDocOption = mgr.preparePageablePrinting(pgProxy);
			if (printDocOption.isDataError())
			{
				mgr.showDataError();
			}
			else if (printDocOption.isOtherError())
			{
				mgr.showOtherError();
			}
			else if (printDocOption.isDoc())
			{
				mgr.psOperations.doGeneratePSProc(printDocOption.asDoc(), pgProxy);
			}
			else
			{
				throw Err.errM(printDocOption);
			}
		}
	}

		public class GenerateXLSProc : Proc
		{
			private readonly DocumentMgr mgr;

			public GenerateXLSProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// XLS, HTML and RTF actions skip the shared printing pipeline and hand the whole job to
		/// their operations objects.
		/// </summary>
		public virtual void run()
		{
			mgr.xlsOperations.doGenerateXLSProc();
		}
	}

		public class OpenXLSProc : Proc
		{
			private readonly DocumentMgr mgr;

			public OpenXLSProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.xlsOperations.doOpenXLSProc();
		}
	}

		public class ImportHTMLProc : Proc
		{
			private readonly DocumentMgr mgr;

			public ImportHTMLProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.htmlOperations.doImportHTMLProc();
		}
	}

		public class ImportRTFProc : Proc
		{
			private readonly DocumentMgr mgr;

			public ImportRTFProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.rtfOperations.doImportRTFProc();
		}
	}

		/// <summary>
		/// Given to PrintPreviewDialog through getPrintDialogProc; running it clears
		/// isPrintDialogShown so the next preview request is accepted again.
		/// </summary>
		public class PrintDialogClosedProc : Proc
		{
			private readonly DocumentMgr mgr;

			public PrintDialogClosedProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.isPrintDialogShown = false;
		}
	}

		public class GenerateHTMLProc : Proc
		{
			private readonly DocumentMgr mgr;

			public GenerateHTMLProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.htmlOperations.doGenerateHTMLProc();
		}
	}

		public class GenerateRTFProc : Proc
		{
			private readonly DocumentMgr mgr;

			public GenerateRTFProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.rtfOperations.doGenerateRTFProc();
		}
	}

		public class GenerateRTFAdvancedProc : Proc
		{
			private readonly DocumentMgr mgr;

			public GenerateRTFAdvancedProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		public virtual void run()
		{
			mgr.rtfOperations.doGenerateRTFAdvancedProc();
		}
	}

		public class PrintPreviewProc : Proc
		{
			private readonly DocumentMgr mgr;

			public PrintPreviewProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// The flag is set before any work, so a second request that arrives while a preview is
		/// being prepared or shown returns at once. Each failure path resets the flag; only a
		/// successful show leaves it set, and PrintDialogClosedProc clears it later.
		/// </summary>
		public virtual void run()
		{
			if (!mgr.isPrintDialogShown)
			{
				mgr.isPrintDialogShown = true;
				PagesGeneratorProxy pgProxy;
				PagesAccumulationStateOption accuStateOption;
				// If creating the proxy or preparing the pages throws, the flag is reset before
				// the exception is rethrown; without this, every later preview request would be
				// ignored.
				try
				{
					pgProxy = mgr.getPagesGeneratorProxy();
					accuStateOption = mgr.preparePagesAccumulation(pgProxy);
				}
				catch
				{
					mgr.isPrintDialogShown = false;
					throw;
				}
				if (accuStateOption.isDataError())
				{
					mgr.showDataError();
					mgr.isPrintDialogShown = false;
				}
				else if (accuStateOption.isOtherError())
				{
					mgr.showOtherError();
					mgr.isPrintDialogShown = false;
				}
				else
				{
					PagesAccumulationState accuState;
					if (accuStateOption.isAccuState())
					{
						accuState = accuStateOption.asAccuState();
					}
					else
					{
						throw Err.errM(accuStateOption);
					}
					// The proxy that prepared the pages goes to the dialog with a new
					// PrintDialogClosedProc, which links the dialog's lifetime to the
					// isPrintDialogShown flag.
					PrintPreviewDialog.show(mgr.parentComp, mgr.cFactory, mgr.gFactory, mgr.appMM, mgr.fileOperations.getDocumentName(), accuState, pgProxy, mgr.fms, MsgBox.getInformMsgBox(mgr.cFactory, mgr.dictionary), mgr.dictionary, mgr.getPrintDialogProc(), mgr.status, mgr.imageSet, mgr.configMM, mgr.configM,  mgr.scrollQueue, mgr.printQueue, mgr.uiThread);
				}
			}
		}
	}

		public class PrintProc : Proc
		{
			private readonly DocumentMgr mgr;

			public PrintProc(DocumentMgr mgr)
			{
				this.mgr = mgr;
			}

		/// <summary>
		/// Unlike print preview, this Proc does not check isPrintDialogShown. Each run builds new
		/// empty settings named after the document and a new MyPrintDocGetter with its own proxy,
		/// so no print state carries over between runs.
		/// </summary>
		public virtual void run()
		{
			mgr.gFactory.showPrintDialog(mgr.parentComp, MsgBox.getInformMsgBox(mgr.cFactory, mgr.dictionary), DocumentMgr.mkEmptyPrinterSettings(mgr.fileOperations.getDocumentName()), new MyPrintDocGetter(mgr, mgr.status, mgr.getPagesGeneratorProxy()), mgr.fms, mgr.dictionary, DocumentMgr.EMPTY_PROC, null, mgr.printQueue);
		}
	}

		public class OpenGrsPathProc : Proc
		{
			private readonly DocumentMgr mgr;
			/// <summary>
			/// Fixed when the Proc is created; every run opens this same path.
			/// </summary>
			public readonly string path;

			public OpenGrsPathProc(DocumentMgr mgr, string path)
			{
				this.mgr = mgr;
				this.path = path;
			}

		public virtual void run()
		{
			mgr.fileOperations.doOpenGrsProc(path);
		}
	}

		public class OpenUfnPathProc : Proc
		{
			private readonly DocumentMgr mgr;
			/// <summary>
			/// Fixed at construction like OpenGrsPathProc.path.
			/// </summary>
			public readonly string path;

			public OpenUfnPathProc(DocumentMgr mgr, string path)
			{
				this.mgr = mgr;
				this.path = path;
			}

		public virtual void run()
		{
			mgr.fileOperations.doOpenUfnProc(path);
		}
	}

		/// <summary>
		/// These three factories build the Procs that flip the storage flags held in storeInfoM.
		/// </summary>
		private Proc doToggleStoreServerPasswdInUfnProc()
		{
			return new ToggleStoreServerPasswdInUfnProc(this);
	}

		private Proc doToggleStoreServerPasswdInGrsProc()
		{
			return new ToggleStoreServerPasswdInGrsProc(this);
	}

		private Proc doToggleStoreODDLInUfnProc()
		{
			return new ToggleStoreODDLInUfnProc(this);
	}

	/// <summary>
	/// Flips whether the server password is stored in the ufn and marks the ufn as changed so the
	/// change can be saved.
	/// </summary>
	public class ToggleStoreServerPasswdInUfnProc : Proc
	{
		private readonly DocumentMgr mgr;

		public ToggleStoreServerPasswdInUfnProc(DocumentMgr mgr)
		{
			this.mgr = mgr;
		}

		public virtual void run()
		{
			// XOR with true negates the value read from storeInfoM: a stored false is written back
			// through appMM as true, and a stored true as false.
			bool dispIndex = true;
			bool dedicatedInGrs = ((InfoStoringStruct)mgr.storeInfoM.get()).getStoreServerPasswdInUfn();
			mgr.appMM.setStoreServerPasswdInUfn(dedicatedInGrs ^ dispIndex);
			// Marks the ufn, not the document, as changed, because this flag belongs to the ufn.
			mgr.documentMM.setIsChangedUfn(true);
	   }
	}

	public class ToggleStoreServerPasswdInGrsProc : Proc
	{
		private readonly DocumentMgr mgr;

		public ToggleStoreServerPasswdInGrsProc(DocumentMgr mgr)
		{
			this.mgr = mgr;
		}

		/// <summary>
		/// Same negation as the ufn variant, but the flag is the grs password setting, so the
		/// document is marked changed instead of the ufn.
		/// </summary>
		public virtual void run()
		{
			bool dispIndex = true;
			bool dedicatedInGrs = ((InfoStoringStruct)mgr.storeInfoM.get()).getStoreServerPasswdInGrs();
			mgr.appMM.setStoreServerPasswdInGrs(dedicatedInGrs ^ dispIndex);
			mgr.documentMM.setIsChangedDocument(true);
		}
	}

	public class ToggleStoreODDLInUfnProc : Proc
	{
		private readonly DocumentMgr mgr;

		public ToggleStoreODDLInUfnProc(DocumentMgr mgr)
		{
			this.mgr = mgr;
		}

		/// <summary>
		/// Negates the ODDL-in-ufn flag from storeInfoM (true becomes false, false becomes true)
		/// and writes it through appMM before marking the ufn changed.
		/// </summary>
		public virtual void run()
		{
			bool dispIndex = true;
			bool dedicatedInGrs = ((InfoStoringStruct)mgr.storeInfoM.get()).getStoreODDLInUfn();
			mgr.appMM.setStoreODDLInUfn(dedicatedInGrs ^ dispIndex);
			mgr.documentMM.setIsChangedUfn(true);
		}
	}
}
}
