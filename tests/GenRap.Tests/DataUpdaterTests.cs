using System.IO;
using System.Threading;
using genrap.fileformat;
using genrap.fileformat.types.@base;
using genrap.fileformat.types.datatypes;
using genrap.fileformat.types.document;
using genrap.fileformat.types.query;
using genrap.fileformat.types.ufn;
using genrap.lang;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.odl_xml.client_side_data_source;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.updaters;
using genrap.ui.host.dotnet.xml;
using ocean.models;
using Xunit;
using WF = System.Windows.Forms;

namespace GenRap.Tests
{
	// appLogic: the designer's data fetch (DataUpdater).
	public class DataUpdaterTests
	{
		private class Recorder : LogicCmd.MM, DocumentCmd.MM
		{
			public readonly ManualResetEvent retrieving = new ManualResetEvent(false);
			public LimitedTreeData data;
			public ODDLValue oddl;
			public RetrievingState retrState;
			public genrap.odl.intf.types.query.RSQueryArgs args;

			public void invoke(LogicCmd cmd)
			{
				if (cmd.isSetData())
				{
					data = cmd.asSetData();
				}
			}

			public void invoke(DocumentCmd cmd)
			{
				if (cmd.isSetODDLArgsAndArgsNotToUpdate())
				{
					args = cmd.asSetODDLArgsAndArgsNotToUpdate().getArgs();
				}
				if (cmd.isSetODDLValue())
				{
					oddl = cmd.asSetODDLValue().getValue();
				}
				if (cmd.isSetRetrievingState())
				{
					retrState = cmd.asSetRetrievingState().getRState();
					retrieving.Set();
				}
			}
		}

		private class StatusBar : StatusBarOperation, StatusBarOperationInstance
		{
			public StatusBarInformationInstance getNewInfoInstance() { return null; }
			public StatusBarOperationInstance getNewInstance() { return this; }
			public void setServerState(ServerState serverState) { }
			public void setPageInfo(string info) { }
			public void setOperationInfo(string info) { }
			public void setOperationDone() { }
		}

		// An empty A4 report, as the designer reads it from a .grs.
		private static genrap.reportschema.document.ReportSchema emptyReport(RSQueryValueParams valueParams)
		{
			RSContent empty = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY);
			Length cm2 = Length.create(2, "cm");
			ReportSchema rpt = ReportSchema.create(
				PageDim.create(Length.create(21, "cm"), Length.create(29.7, "cm"), RSPageOrient.createPortrait()),
				RSMargin.create(cm2, cm2, cm2, cm2), empty,
				RSReportHeaders.create(Length.create(0.5, "cm"), Length.create(0.5, "cm"), null, null, HeaderFooter.create(empty, empty)),
				RSEntityParams.EMPTY, IdentGenSeed.create("id", 7), Length.create(1.25, "cm"),
				valueParams, null);
			return genrap.fileformat.mapper.MapperFromFF.map(GenrapGrs.create(rpt, genrap.fileformat.types.datatypes.TreeData.EMPTY,
				null, null, null, RSQueryArgs.EMPTY, null, DatabaseServerOption.createNone(), null, null)).asGrs().getRpt();

		}

		// The shop's XML source in a new folder: Shop > Customer(name) > Order(amount), Shop declared last (the
		// last declared element is the root); Alder Ltd has one order, Birch plc none.
		private static Server shopServer(out string dir)
		{
			dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string xsd = Path.Combine(dir, "shop.xsd"), xml = Path.Combine(dir, "shop.xml");
			File.WriteAllText(xsd, "<?xml version=\"1.0\"?><xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">"
				+ "<xs:element name=\"Customer\"><xs:complexType><xs:sequence><xs:element ref=\"Order\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence>"
				+ "<xs:attribute name=\"name\" type=\"xs:string\" use=\"required\"/></xs:complexType></xs:element>"
				+ "<xs:element name=\"Order\"><xs:complexType><xs:sequence/><xs:attribute name=\"amount\" type=\"xs:decimal\" use=\"required\"/></xs:complexType></xs:element>"
				+ "<xs:element name=\"Shop\"><xs:complexType><xs:sequence><xs:element ref=\"Customer\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
			File.WriteAllText(xml, "<?xml version=\"1.0\"?><Shop><Customer name=\"Alder Ltd\"><Order amount=\"12.5\"/></Customer><Customer name=\"Birch plc\"/></Shop>");
			return Server.createXml(XMLServer.create(xml, xsd));
		}

		// An explicit refresh first completes the report's arguments (a value parameter without an argument
		// gets an empty one, written back to the document), then runs the report's query on the XML data
		// source and hands the fetched tree to the report; retrieving is turned on afterwards.
		[Fact]
		public void anExplicitRefreshFetchesTheReportsDataFromTheSource()
		{
			genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(false, false, false, true, false, false, false, false, true, false));
			string dir;
			XMLDataSource source = new XMLDataSource(new DotnetXMLReader());
			Assert.True(source.setServer(shopServer(out dir)).isOk());
			ODDLSchema oddl = source.retrieveODDL().asSchema();

			genrap.reportschema.document.ReportSchema rs = emptyReport(RSQueryValueParams.EMPTY.put("minimum", genrap.fileformat.types.datatypes.DataType.createInteger()));

			ServerState state = ServerState.create(source.getServer(), ODDLState.createOnline(OperationStatus.createOk()), RetrievingState.create(false));
			SimpleModel updaterData = new SimpleModel(UpdaterData.create(rs, state,
				AppODDLSchema.create(oddl, genrap.odl.helpers.PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping())),
				genrap.odl.intf.types.query.RSQueryArgs.EMPTY, ArgNamesDict.EMPTY, genrap.odl.intf.types.query.DataLimit.createFetchAll(),
				SchemaPrivileges.create(GroupOption.createNone(), PrivilegeGroups.EMPTY)));
			Recorder rec = new Recorder();
			DataUpdater updater = DataUpdater.create(null, null, updaterData.getModel(), LogicCmd.MMConv.asIntf(rec), DocumentCmd.MMConv.asIntf(rec),
				new StatusBar(), source, new DataUpdaterCache(), new genrap.ui.lang.Dictionary(new SimpleModel(DictLabels.create()).getModel()));
			try
			{
				updater.doRefreshDataProc().run();
				// The refresh turns retrieving on last, after the fetch.
				Assert.True(rec.retrieving.WaitOne(10000));
				Assert.True(rec.retrState.getEnabled());
				Assert.NotNull(rec.args);
				Assert.Equal(1, rec.args.size());
				Assert.Equal("minimum", genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(rec.args.get(0)));
				Assert.NotNull(rec.data);
				Assert.Equal(0, rec.data.getData().size());
			}
			finally
			{
				updater.dispose();
				Directory.Delete(dir, true);
			}
		}

		// GenRap.exe's procedure invoker: procedures are queued to the UI thread.
		private class Invoker : ProcInvoker
		{
			public void invoke(ocean.common.Proc proc) { genrap.ui.framework.UIQueue.INSTANCE.postProc(proc); }
		}

		private class Exit : ocean.common.ArgProc
		{
			public void run(object o) { }
		}

		// A server given is handed to the metadata manager as the data source wizard's end hands it.
		internal static genrap.ui.appLogic.main.AppMain startDesigner(genrap.lang.Dictionary dictionary = null, Server server = null)
		{
			// Application.run's factories; the dictionary (lang/ beside GenRap.exe) stays empty beside the test host.
			genrap.config.ui.types.ExternalUIState ui = genrap.ui.host.resources.ExternalUILoader.loadExternalUIState();
			genrap.ui.framework.ImageSet images = genrap.ui.framework.FrameworkCreator.createImageSet(genrap.ui.host.resources.Images.getImages(), genrap.ui.host.resources.Images.getImages32x32(),
				genrap.ui.host.resources.Images.getCursors(), genrap.ui.host.resources.Images.getIcons(), genrap.ui.host.resources.Images.getAppImages(), genrap.ui.appLogic.main.IconMappingHelperFunc.convert(ui.getIcons()));
			genrap.ui.appLogic.fmtr.FontsMetrics fms = genrap.ui.host.dotnet.fmtr.FmtrFactory.createSystemFontsMetrics();
			genrap.ui.appLogic.main.AppMain main = new genrap.ui.appLogic.main.AppMain(genrap.ui.appLogic.appargs.AppArgsParser.DEFAULT_ARGS,
				genrap.ui.compLib.dotnet.intf.WinFormsCompsFactory.createCompsFactory(images, 1, fms.getFontMS(65536), 0), genrap.ui.brireRelmpLib.dotnet.intf.WinChartFactory.create(),
				genrap.ui.brireRelmpLib.dotnet.intf.WinBarcodeFactory.create(), new genrap.ui.host.dotnet.images.ImageReaderImpl(), new genrap.ui.host.@base.images.ImageFormatConverterImpl(),
				genrap.ui.brireRelmpLib.dotnet.intf.WinFormsBrireRelmpsFactory.createCompsFactory(), images, fms, new genrap.ui.host.dotnet.clipboard.Clipboard(), new Exit(), "test",
				null, new DotnetXMLReader(), null, null, null, null, null, new genrap.ui.host.dotnet.sqldriver.DotnetOdbcInfo(), new genrap.ui.host.dotnet.mail.MailSenderImpl(),
				new genrap.ui.host.converter.xls.XlsSheetRenderer(), genrap.ui.appLogic.intf.types.SupportedDataSources.EMPTY.add(genrap.ui.appLogic.intf.types.SupportedDataSource.createXml()),
				new genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl(new ErrorImpl(genrap.lang.Dictionary.EMPTY)), new genrap.ui.host.dotnet.help.HelpImpl(),
				genrap.ui.appLogic.systempaths.SystemSettingsFactory.create(), new genrap.ui.host.dotnet.registration.RegistrationHandlerImpl(), new Invoker(),
				genrap.ui.framework.UIQueue.INSTANCE, dictionary ?? genrap.lang.Dictionary.EMPTY, ui, new genrap.ui.brireRelmpLib.dotnet.regex.CRegexFactory());
			genrap.ui.appLogic.mgrs.operations.FileOperations fileOps = (genrap.ui.appLogic.mgrs.operations.FileOperations)field(field(main, "appComp"), "fileOperations");
			if (server != null)
			{
				((genrap.ui.appLogic.mgrs.operations.MetaDataManager)field(fileOps, "mdManager")).setServerAndRetrieveMetaData(server, null,
					fileOps.createSetServerResultProc(server, false), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, genrap.ui.appLogic.mgrs.types.SchemaSynchMode.createUserDrivenMode());
			}
			return main;
		}

		// The first control under root (root included), breadth first, whose type name ends so.
		private static WF.Control find(WF.Control root, string type)
		{
			for (System.Collections.Generic.List<WF.Control> all = new System.Collections.Generic.List<WF.Control> { root }; all.Count > 0; all.RemoveAt(0))
			{
				if (all[0].GetType().FullName.EndsWith(type)) return all[0];
				foreach (WF.Control c in all[0].Controls) all.Add(c);
			}
			return null;
		}

		internal static object field(object o, string name)
		{
			return o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
		}

		internal static bool pump(System.Func<bool> done, int ms)
		{
			for (System.DateTime end = System.DateTime.Now.AddMilliseconds(ms); System.DateTime.Now < end && !done(); Thread.Sleep(20))
				WF.Application.DoEvents();
			return done();
		}

		// The pointer is moved to (x, y) of the control and a mouse event raised there: the data tree's control reads
		// the pointer's own position.
		private static void mouse(WF.Control c, int x, int y, string ev)
		{
			WF.Cursor.Position = c.PointToScreen(new System.Drawing.Point(x, y));
			pump(() => false, 300);
			if (ev != null)
				typeof(WF.Control).GetMethod(ev, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(c, new object[] { new WF.MouseEventArgs(WF.MouseButtons.Left, 1, x, y, 0) });
		}

		// GenRap.exe as it starts (AppMain with the .NET host's factories), with an XML data source (customers with their
		// orders) handed to its metadata manager as the data source wizard hands it: a customer's name dragged with the
		// mouse from the data tree to the page (the remapper dialog confirmed as offered) binds a grid, which fetches the
		// customers through the designer's DataUpdater, and the page shows them.
		[Fact]
		public void aFieldDraggedFromTheDataTreeToThePageShowsItsFetchedRows()
		{
			string dir;
			genrap.ui.appLogic.main.AppMain main = startDesigner(null, shopServer(out dir));
			genrap.ui.appLogic.models.AppProxy proxy = (genrap.ui.appLogic.models.AppProxy)field(field(main, "appComp"), "appProxy");
			System.Func<ELState> els = () => ((DocumentLogicState)proxy.getELStateModel().get()).asLogic();
			WF.Form form = WF.Application.OpenForms[0];
			WF.Control tree = find(find(form, "TabPage"), "NativeControl+MyControl"), view = find(form, "ReportView+MyControl");
			WF.Timer timer = new WF.Timer();
			try
			{
				// The source's schema is retrieved in the background: the tree shows Customer once it is in.
				Assert.True(pump(() => ("" + proxy.getErSchemaModel().get()).Contains("Customer"), 10000));
				// The tree's rows are 18 pixels high: the source's entities (row 1) and Customer (row 2) are expanded at
				// their plus signs, then Customer's name (row 4) is pressed and dragged.
				mouse(tree, 8, 30, "OnMouseDown");
				mouse(tree, 29, 48, "OnMouseDown");
				System.DateTime dragging = System.DateTime.MaxValue;
				System.Drawing.Point drop = view.PointToScreen(new System.Drawing.Point(100, 100));
				// While the drag runs the pointer is moved over the page, where the drag is dropped (or cancelled if it
				// never gets there), and the remapper dialog that the drop opens is confirmed with its default button.
				timer.Tick += delegate {
					if (System.DateTime.Now > dragging) WF.Cursor.Position = drop;
					foreach (WF.Form f in WF.Application.OpenForms)
						if (f != form && f.AcceptButton != null) { f.AcceptButton.PerformClick(); break; }
				};
				tree.QueryContinueDrag += delegate(object o, WF.QueryContinueDragEventArgs e) {
					if (WF.Control.MousePosition == drop) e.Action = WF.DragAction.Drop;
					else if (System.DateTime.Now > dragging.AddSeconds(15)) e.Action = WF.DragAction.Cancel;
				};
				timer.Interval = 200;
				timer.Start();
				mouse(tree, 90, 84, "OnMouseDown");
				dragging = System.DateTime.Now.AddMilliseconds(500);
				mouse(tree, 96, 84, null);
				Assert.True(pump(() => ("" + els().getView()).Contains("text=Birch,"), 15000), "" + els().getView());
				Assert.Contains("text=Alder,", "" + els().getView());
			}
			finally
			{
				timer.Dispose();
				main.getFrameH().dispose();
				Directory.Delete(dir, true);
			}
		}

		// View > Toolbox, a check item, toggles the config's showToolbox flag, and the window follows it: the toolbox
		// (the data tree's tab) leaves the window, the document taking its place, and comes back.
		[Fact]
		public void viewToolboxTakesTheToolboxOffTheWindowAndPutsItBack()
		{
			genrap.ui.appLogic.main.AppMain main = startDesigner();
			WF.Form form = WF.Application.OpenForms[0];
			// The data tree, on the toolbox's first tab.
			WF.Control tree = find(find(form, "TabPage"), "NativeControl+MyControl");
			// The View menu's item, as AppMenu has it built by the designer's action factory.
			genrap.ui.compLib.@base.Action toolbox = ((genrap.ui.appLogic.main.ActionsFactory)field(field(field(main, "appComp"), "appMenu"), "actionsFactory"))
				.getMenuAction(genrap.config.ui.types.ActionType.createShowToolbox());
			System.Func<bool> shownM = () => ((genrap.ui.framework.types.BoolOption)toolbox.selectedOrNull.get()).isTrue();
			try
			{
				bool shown = tree.TopLevelControl == form;
				Assert.Equal(shown, shownM());
				toolbox.run();
				Assert.True(pump(() => (tree.TopLevelControl == form) != shown && shownM() != shown, 5000));
				toolbox.run();
				Assert.True(pump(() => (tree.TopLevelControl == form) == shown && shownM() == shown, 5000));
			}
			finally
			{
				main.getFrameH().dispose();
			}
		}

		// File > Undo and Redo name the step they take back or do again (the undo queue's label in lang/en.xml's words):
		// with nothing to undo Undo reads "Undo ", after text typed and made bold "Undo Apply style", and once that is
		// undone Redo reads "Redo Apply style" and Undo "Undo Writing".
		[Fact]
		public void undoAndRedoItemsNameTheStepTheyTake()
		{
			// lang/en.xml as DictionaryLoader reads it beside GenRap.exe (here beside the tests).
			genrap.ui.appLogic.main.AppMain main = startDesigner((genrap.lang.Dictionary)typeof(genrap.ui.host.resources.DictionaryLoader).GetMethod("load", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
				.Invoke(null, new object[] { Path.GetFullPath(Path.Combine("lang", "en.xml")), genrap.lang.Dictionary.EMPTY, "en" }));
			genrap.ui.appLogic.main.ActionsFactory actions = (genrap.ui.appLogic.main.ActionsFactory)field(field(field(main, "appComp"), "appMenu"), "actionsFactory");
			genrap.ui.compLib.@base.Action undo = actions.getMenuAction(genrap.config.ui.types.ActionType.createDoc(genrap.config.ui.types.DocAction.createUndo()));
			genrap.ui.compLib.@base.Action redo = actions.getMenuAction(genrap.config.ui.types.ActionType.createDoc(genrap.config.ui.types.DocAction.createRedo()));
			try
			{
				Assert.Equal("Undo ", undo.label.get());
				LogicCmd.MMIntf logic = ((genrap.ui.appLogic.models.AppProxy)field(field(main, "appComp"), "appProxy")).getLogicMM();
				logic.processKey("Hello");
				logic.selectAll();
				actions.getMenuAction(genrap.config.ui.types.ActionType.createStyle(genrap.config.ui.types.StyleAction.createBold())).run();
				Assert.True(pump(() => "Undo Apply style".Equals(undo.label.get()), 5000), "" + undo.label.get());
				undo.run();
				Assert.True(pump(() => "Redo Apply style".Equals(redo.label.get()) && "Undo Writing".Equals(undo.label.get()), 5000), redo.label.get() + "|" + undo.label.get());
			}
			finally
			{
				main.getFrameH().dispose();
			}
		}

		// File > Metadata retrieve on a reopened report over an XML source: the .grs kept only the schema part the
		// report used (Order), and the retrieved schema joins it with Customer and the customer-order relation that
		// a chart of the order amount per customer walks.
		[Fact]
		public void retrievingTheSchemaOfAReopenedXmlReportBringsTheRelationsOfTheAddedEntities()
		{
			string dir;
			XMLDataSource source = new XMLDataSource(new DotnetXMLReader());
			Assert.True(source.setServer(shopServer(out dir)).isOk());
			ODDLSchema full = source.retrieveODDL().asSchema();
			ODDLSchema saved = full.setEr(full.getEr().setEntities(EntityDefs.EMPTY.put("Order", full.getEr().getEntities().tryGet("Order"))).setRels(RelationshipDefs.EMPTY));
			ServerState state = ServerState.create(source.getServer(), ODDLState.createOnline(OperationStatus.createOk()), RetrievingState.create(true));
			Recorder rec = new Recorder();
			genrap.ui.appLogic.mgrs.operations.MetaDataManager mgr = new genrap.ui.appLogic.mgrs.operations.MetaDataManager(null, null, DocumentCmd.MMConv.asIntf(rec), source,
				new SimpleModel(DocumentOption.create(DocumentStore.create(state, genrap.ui.appLogic.mgrs.helpers.MetaDataHelper.createODDLValue(saved)), UfnDocument.create(null, false), null)).getModel(),
				null, null, null, null);
			try
			{
				mgr.retrieve(null, null, null, genrap.ui.appLogic.mgrs.types.SchemaSynchMode.createUserDrivenMode());
				for (int i = 0; i < 100 && rec.oddl == null; i++)
					Thread.Sleep(100);
				ERSchema er = rec.oddl.getSchema().getSchema().getEr();
				Assert.NotNull(er.getEntities().tryGet("Customer"));
				Assert.NotNull(er.getRels().tryGet("Order_in_Customer"));
			}
			finally
			{
				mgr.dispose();
				Directory.Delete(dir, true);
			}
		}
	}
}
