/*
 * Holds one application document and lets commands update it through an adapter. The constructor
 * builds the initial document from the server, a registration value that needs no registration,
 * fixed run flags, the dictionary and the external UI state. The read methods walk into the
 * current document to return the ER schema, the logic state converted to an ExtLogic, or the
 * report when a logic state exists. getMM hands out an MmAdapter whose invoke runs each command
 * through a new applier. On success it swaps in the document the applier returns, so later reads
 * see the new state.
 */
using ocean.common;
using genrap.config.ui.types;
using genrap.lang;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.registration.types;
using genrap.reportschema.document;
using genrap.ui.appLogic.models.common;
using genrap.ui.appLogic.models.proxyintf;
namespace genrap.ui.appLogic.models
{
	public class APIAppProxy
	{
		/// <summary>
		/// Not readonly: MmAdapter.invoke replaces it after each command that finishes without an
		/// exception.
		/// </summary>
		private AppDoc appDoc;
		private readonly FontMS fms;
		private readonly ErrorHandler handler;

		public APIAppProxy(Server server, FontMS fms, ErrorHandler handler, Dictionary dict, ExternalUIState externalUIState)
		{
			this.fms = fms;
			this.handler = handler;
			this.appDoc = Consts.getInitialAppDoc(server, RegistrationDataOrError.createData(RegistrationData.createNoNeedToRegister()), createRunFlags(), dict, externalUIState);
		}

		public virtual AppCmd.MMIntf getMM()
		{
			return AppCmd.MMConv.asIntf(new MmAdapter(this));
		}

		public virtual AppDoc getAppDoc()
		{
			return appDoc;
		}

		public virtual ERSchema getERSchema()
		{
			return appDoc.getDocument().getDocument().getStore().getOddlValue().getSchema().getSchema().getEr();
		}

		public virtual ExtLogic getLogic()
		{
			APIAppProxy self = this;
			LogicDoc docMain = appDoc.getDocument().getLogic();
			DocumentLogicState state = docMain.getDocumentLogicState();
			ExtLogic result;
			// Only the None and Logic cases are handled; any other state throws Err.err().
			if (state.isNone())
				result = ExtLogic.create(docMain.getUfs(), LogicOption.createNone());
			else if (state.isLogic())
				result = ExtLogic.create(docMain.getUfs(), LogicOption.createLogic(self.convertToLogic(state.asLogic())));
			else
				throw Err.err();
			return result;
		}

		public virtual ReportSchema tryGetReport()
		{
			ReportSchema result1, result2;
			DocumentLogicState state = appDoc.getDocument().getLogic().getDocumentLogicState();
			// The report comes from the Logic case. A None state returns null rather than failing,
			// and any other state is passed to Err.errM.
			if (state.isLogic())
			{
				result1 = state.asLogic().getState().getReport();
				result2 = result1;
			}
			else if (state.isNone())
				result2 = null;
			else
				throw Err.errM(state);
			return result2;
		}

		private Logic convertToLogic(ELState els)
		{
			APIAppProxy self = this;
			LogicState logicState = LogicState.create(els.getStyle(), els.getBdStyle(), els.getBackgroundStyle(), els.getActionsEnabled(), self.convertContextMenuState(els.getContextMenuState()));
			ReportLState reportState = els.getReportLState();
			return Logic.create(logicState, els.getAutoscroll(), els.getOptions(), els.getState().getReport(), reportState.getExpr(), reportState.getExprs(), reportState.getSelections(), reportState.getLinks(), reportState.getEntityStack(), reportState.getIsSelection(), reportState.getChartSelection());
		}

		private ContextMenuState convertContextMenuState(ContextMenuInternalState contextMenuState)
		{
			ContextMenuState result;
			// Both Opening and Opened map to an opened menu, so the converted state has only
			// closed and opened cases.
			if (contextMenuState.isClosed())
				result = ContextMenuState.createClosed();
			else if (contextMenuState.isOpening())
				result = ContextMenuState.createOpened(contextMenuState.asOpening());
			else if (contextMenuState.isOpened())
				result = ContextMenuState.createOpened(contextMenuState.asOpened());
			else
				throw Err.errM(contextMenuState);
			return result;
		}

		private static RunFlags createRunFlags()
		{
			// Eight flags, with only the first set to true.
			return RunFlags.create(true, false, false, false, false, false, false, false);
		}

		public class MmAdapter : AppCmd.MM
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private APIAppProxy owner;

			public MmAdapter(APIAppProxy owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Applies the command to the held document. A failure goes to the error handler as a
			/// bug report and the document keeps its previous state.
			/// </summary>
			public virtual void invoke(AppCmd cmd)
			{
				genrap.logic.intf.AppApplierIntf applier = genrap.logic.factory.LogicFactory.createAppApplier(owner.appDoc, owner.fms);
				java.lang.Throwable T = null;
				try
				{
					AppCmd.MMConv.asSimple(applier.getMM()).invoke(cmd);
				}
				catch (System.Exception e)
				{
					// Wrapped into a java.lang.Throwable so it can go to Err.info here and to the
					// handler's notifyBugReport in the finally block.
					T = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
					Err.info(T);
				}
				finally
				{
					// dispose runs in finally, so the applier is released on both paths. The
					// document it returns is kept only when T is still null.
					AppDoc doc = applier.dispose();
					if (T == null)
						owner.appDoc = doc;
					else
						owner.handler.notifyBugReport(T);
				}
			}
		}
	}
}
