/*
 * Checks that a configuration survives a save and reopen through FileOperations and the host's
 * file handler, and that a data source that was set reaches the recent-sources history. A single
 * Recorder stands in for the command sinks, error dialog and status bar that FileOperations is
 * built with, so each test reads its results from the recorder's fields: the opened configuration,
 * the last error text and a signal for the end of a long operation. The first test must save
 * before it opens, since opening reads the file the save wrote. The second test replays the
 * captured config command on a ConfigApplier to see its effect.
 */
using System.IO;
using genrap.config;
using genrap.config.ui.types;
using genrap.lang;
using genrap.logic.intf.appliers;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.operations;
using genrap.ui.appLogic.models.common;
using genrap.ui.host.dotnet.fileop;
using ocean.models;
using Xunit;
using FSPath = genrap.config.FSPath;
using FSPathOption = genrap.config.FSPathOption;

namespace GenRap.Tests
{
	// appLogic and the host: the configuration file (GenRap.conf, XML root Configuration) written and read through
	// FileOperations and the host's FileOperationsHandlerImpl.
	public class ConfigurationTests
	{
		/// <summary>
		/// Every interface method is a no-op except those a test reads back: an OpenConfig command
		/// stores its full configuration, EndLongOp sets done, and each error-dialog method stores
		/// a message, so a null error means no dialog was shown. getNewInstance returns the
		/// recorder itself, so status bar calls land in its empty setters; getNewInfoInstance
		/// returns null.
		/// </summary>
		private class Recorder : AppCmd.MM, LogicCmd.MM, UFSCompCmd.MM, ErrorDialog, StatusBarOperation, StatusBarOperationInstance
		{
			public FullConfig opened;
			public string error;
			/// <summary>
			/// Starts unset and is set only by EndLongOp, and nothing resets it, so one recorder
			/// can signal a single long operation.
			/// </summary>
			public readonly System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
			public void invoke(AppCmd cmd) { if (cmd.isOpenConfig()) opened = cmd.asOpenConfig().getFConf(); if (cmd.isEndLongOp()) done.Set(); }
			public void invoke(LogicCmd cmd) { }
			public void invoke(UFSCompCmd cmd) { }
			public void show(Model titleM, Model messageM) { error = "" + messageM.get(); }
			public void showDetailedError(Model titleM, Model messageM, Model detailsOrNull) { error = messageM.get() + " " + detailsOrNull?.get(); }
			public void showOperationFailed() { error = "failed"; }
			public StatusBarInformationInstance getNewInfoInstance() { return null; }
			public StatusBarOperationInstance getNewInstance() { return this; }
			public void setServerState(genrap.logic.intf.appliers.ServerState serverState) { }
			public void setPageInfo(string info) { }
			public void setOperationInfo(string info) { }
			public void setOperationDone() { }
		}

		// A configuration whose data limit was changed in the configuration dialog, with an XML data
		// source in its recent list, is written to its file on OK, and the designer's next start reads
		// the file back unchanged; Reset then returns to the initial configuration.
		[Fact]
		public void aChangedConfigurationIsSavedToItsFileAndReadBack()
		{
			genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(false, false, false, true, false, false, false, false, true, false));
			// A random folder name keeps separate runs from reading each other's file.
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string path = Path.Combine(dir, "GenRap.conf");
			ExternalUIState ui = ExternalUIState.create(MainMenuView.EMPTY,
				AppToolbarsView.create(ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY),
				IconMappings.EMPTY, GenRapShortCutMappings.EMPTY, ActionDefinitions.EMPTY);
			FullConfig fConf = Consts.getInitialConfig(false, ui);
			// Two settings differ from the initial configuration so the read-back can be told
			// apart from defaults: a row limit of 250 instead of fetching every row, and a
			// one-entry history holding an offline XML source.
			fConf = fConf.setConfigFile(FSPathOption.createPath(FSPath.create(path)))
				.setConfig(fConf.getConfig().setDataLimit(DataLimit.createRowLimit(250)).setServerHistory(ServerHistory.EMPTY.add(
					ServerWithState.create(DatabaseServerOption.mkXml("/data/shop.xml", "/data/shop.xsd"), genrap.config.ServerState.createOffline()))));
			genrap.ui.lang.Dictionary dict = new genrap.ui.lang.Dictionary(new ConstModel(DictionaryFunc.createEmptyLabels()));
			Recorder rec = new Recorder();
			// The model FileOperations is given as the current configuration; before the reset it
			// is set to what was read back, so the reset starts from that.
			SimpleModel configM = new SimpleModel(fConf);
			// Only the collaborators that the save, open and reset paths use are given; the rest
			// are null. The recorder fills the app, component and logic command sinks, the error
			// dialog and the status bar slots.
			FileOperations fileOps = new FileOperations(null, null, null, AppCmd.MMConv.asIntf(rec), null, UFSCompCmd.MMConv.asIntf(rec),
				null, configM.getModel(), null, null, null, null, rec, null, null, new FileOperationsHandlerImpl(new ErrorImpl(dict)),
				null, null, null, dict, rec, null, LogicCmd.MMConv.asIntf(rec), null, null, null, null);

			fileOps.editConfigFile(fConf, true);
			Assert.Null(rec.error);
			Assert.True(File.Exists(path));

			// Cleared so the assertions below see only what openConfigFile delivered.
			rec.opened = null;
			fileOps.openConfigFile(genrap.ui.appLogic.appargs.types.ConfigInfo.create(path, genrap.ui.appLogic.appargs.types.ConfigMode.createReadWrite(), false), ui);
			Assert.Null(rec.error);
			Assert.True(rec.opened.getConfig().getDataLimit().isRowLimit());
			Assert.Equal(250, rec.opened.getConfig().getDataLimit().asRowLimit());
			Assert.True(rec.opened.getConfig().getMode().isReadWrite());
			Assert.Equal("/data/shop.xml", rec.opened.getConfig().getServerHistory().get(0).getServer().asXml().getUri());
			// eq compares the whole configuration, beyond the fields checked one by one above.
			Assert.True(rec.opened.getConfig().eq(fConf.getConfig()));

			// Reset (a long operation) goes back to the initial configuration: every row again.
			configM.set(rec.opened);
			// The reset runs as a long operation, so its end is awaited through done for up to ten
			// seconds. Its new configuration arrives through another OpenConfig command, replacing
			// rec.opened; that is why the row limit of 250 is gone.
			fileOps.doResetConfigProc();
			Assert.True(rec.done.WaitOne(10000));
			Assert.True(rec.opened.getConfig().getDataLimit().isFetchAll());
		}

		/// <summary>
		/// Keeps only the last ConfigCmd it receives, so the test sees the command FileOperations
		/// issued for the server that was set.
		/// </summary>
		private class ConfigRecorder : ConfigCmd.MM { public ConfigCmd cmd; public void invoke(ConfigCmd c) { cmd = c; } }

		// A data source that was set (File > Data source, Finish) goes to the front of the recent data
		// sources, the list the data source dialog's History choice and the configuration dialog show.
		[Fact]
		public void aServerThatWasSetGoesToTheDataSourceHistory()
		{
			genrap.ui.lang.Dictionary dict = new genrap.ui.lang.Dictionary(new ConstModel(DictionaryFunc.createEmptyLabels()));
			Recorder r = new Recorder();
			ConfigRecorder rec = new ConfigRecorder();
			// The configuration model holds null here; unlike the first test, a ConfigCmd sink is
			// given, and the server-set path reports through it.
			FileOperations fileOps = new FileOperations(null, null, null, AppCmd.MMConv.asIntf(r), null, UFSCompCmd.MMConv.asIntf(r),
				null, new SimpleModel(null).getModel(), null, null, null, null, r, null, null, new FileOperationsHandlerImpl(new ErrorImpl(dict)),
				null, null, null, dict, r, ConfigCmd.MMConv.asIntf(rec), LogicCmd.MMConv.asIntf(r), null, null, null, null);
			fileOps.doSetServerResultProc(genrap.odl.intf.types.server.Server.createXml(genrap.odl.intf.types.server.XMLServer.create("/data/shop.xml", "/data/shop.xsd")),
				genrap.odl.intf.types.server.SetServerResult.createOk());
			genrap.logic.appliers.ConfigApplier ca = new genrap.logic.appliers.ConfigApplier(Consts.getInitialConfig(false, ExternalUIState.create(MainMenuView.EMPTY,
				AppToolbarsView.create(ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY),
				IconMappings.EMPTY, GenRapShortCutMappings.EMPTY, ActionDefinitions.EMPTY)));
			// The captured command is applied to an applier over the initial configuration;
			// dispose returns the applier's result, whose history must start with the XML source
			// that was set.
			ConfigCmd.MMConv.asSimple(ca.getMM()).invoke(rec.cmd);
			Assert.Equal("/data/shop.xml", ca.dispose().getConfig().getServerHistory().get(0).getServer().asXml().getUri());
		}
	}
}
