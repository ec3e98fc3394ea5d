/*
 * Builds the designer's application model with no window and drives a .rep file through New, Save
 * As, CreateDir, CreateReport, Save, Close and Open in a temporary file. The saved tree and the
 * tree read back must compare equal. The AppProxy is given an invoker that runs commands at once
 * and an error handler that throws, so any reported error fails the test straight away.
 */
using System;
using System.IO;
using genrap.config.ui.types;
using genrap.logic.intf.appliers;
using genrap.registration.types;
using genrap.reportschema.document;
using genrap.reportschema.repository;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.operations;
using genrap.ui.appLogic.models;
using genrap.ui.host.dotnet.fileop;
using Xunit;

namespace GenRap.Tests
{
	// The report repository (.rep): RepositoryFileOperations (New, Save, Open) and the tree commands on the designer's
	// application model, written and read by the host's file handler.
	public class RepositoryTests
	{
		private class DirectInvoker : ProcInvoker
		{
			/// <summary>
			/// Runs each proc on the calling thread, so the models already hold a command's result
			/// when the call returns.
			/// </summary>
			public void invoke(ocean.common.Proc proc) { proc.run(); }
		}

		private class FailingHandler : genrap.ui.appLogic.models.proxyintf.ErrorHandler
		{
			/// <summary>
			/// Turns every error notice into an exception, so the test stops instead of going on
			/// with a bad state.
			/// </summary>
			public void notify(string error) { throw new Exception(error); }
			public void notifyBugReport(java.lang.Throwable t) { throw new Exception(t.ToString(), t); }
			public void dispose() { }
		}

		// A new repository with a folder and an empty report in it, saved as .rep, opens again as the same tree.
		[Fact]
		public void aRepositoryWithAFolderAndAReportSavedAsRepOpensAgainEqual()
		{
			genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(false, false, false, true, false, false, false, false, true, false));
			ExternalUIState ui = ExternalUIState.create(MainMenuView.EMPTY,
				AppToolbarsView.create(ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY),
				IconMappings.EMPTY, GenRapShortCutMappings.EMPTY, ActionDefinitions.EMPTY);
			AppProxy app = new AppProxy(null, genrap.odl.intf.types.server.Server.createNone(), new FailingHandler(),
				RegistrationDataOrError.createData(RegistrationData.createNoNeedToRegister()), RunFlags.create(false, false, false, true, true, false, false, false),
				new DirectInvoker(), genrap.lang.Dictionary.EMPTY, ui);
			genrap.ui.lang.Dictionary dict = new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()));
			RepositoryCmd.MMIntf rep = app.getRepositoryMM();
			RepositoryFileOperations ops = new RepositoryFileOperations(null, null, app.getRepositoryModel(), app.getDocumentMM(), app.getDocumentModel(),
				app.getELStateModel(), app.getUFSchemaModel(), rep, app.getAppMM(), new FileOperationsHandlerImpl(new ErrorImpl(dict)), dict);
			// A fresh GUID in the name keeps repeated or parallel runs from sharing a file.
			string path = Path.Combine(Path.GetTempPath(), "genrap-test-" + Guid.NewGuid().ToString("N") + ".rep");
			try
			{
				// New, then the path Save As would choose, then CreateDir and CreateReport on the root, then Save.
				ops.openNewRepository();
				// This only sets the target path. The file is written later, by saveRepository.
				rep.saveRepositoryAs(genrap.logic.intf.appliers.FSPath.create(path));
				ReposedReportPath root = ReposedReportPath.EMPTY.add("0");
				rep.createDirectory(root, "Sales");
				rep.createEmptyReport(root.add("1001"), "Monthly");
				// The tree is taken before saving so it can be compared with the one read back.
				ReportRepository made = ((RepositoryDocOption)app.getRepositoryModel().get()).asValue().getRep();
				Assert.True(ops.saveRepository());
				// A successful save clears the changed flag.
				Assert.False(((RepositoryDocOption)app.getRepositoryModel().get()).asValue().getFileState().getIsChanged());

				ops.closeRepository();
				// Closing empties the model, so everything checked after Open must come from the
				// file.
				Assert.True(((RepositoryDocOption)app.getRepositoryModel().get()).isNone());
				ops.openRepository(path);
				RepositoryDoc opened = ((RepositoryDocOption)app.getRepositoryModel().get()).asValue();
				Assert.Equal(made, opened.getRep());
				RRepDirectory sales = opened.getRep().getRoot().getSubDirs().get(0);
				Assert.Equal("Sales", sales.getLabel());
				Assert.Equal("Monthly", sales.getReports().get(0).getLabel());
				// The path passed to createEmptyReport names the directory 1001, and the report
				// read back carries the next id, 1002.
				Assert.Equal("1002", sales.getReports().get(0).getId());
			}
			finally
			{
				// Runs whether or not the asserts pass. File.Delete does not throw when the file
				// is missing.
				File.Delete(path);
			}
		}
	}
}
