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

namespace GenRap.Tests
{
	// 003: the designer's data fetch (DataUpdater).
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

		// An explicit refresh first completes the report's arguments (a value parameter without an argument
		// gets an empty one, written back to the document), then runs the report's query on the XML data
		// source and hands the fetched tree to the report; retrieving is turned on afterwards.
		[Fact]
		public void anExplicitRefreshFetchesTheReportsDataFromTheSource()
		{
			genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(false, false, false, true, false, false, false, false, true, false));
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string xsd = Path.Combine(dir, "shop.xsd"), xml = Path.Combine(dir, "shop.xml");
			File.WriteAllText(xsd, "<?xml version=\"1.0\"?><xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">"
				+ "<xs:element name=\"shop\"><xs:complexType><xs:sequence><xs:element name=\"customer\" maxOccurs=\"unbounded\">"
				+ "<xs:complexType><xs:sequence><xs:element name=\"name\" type=\"xs:string\"/></xs:sequence></xs:complexType>"
				+ "</xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>");
			File.WriteAllText(xml, "<?xml version=\"1.0\"?><shop><customer><name>Ann</name></customer><customer><name>Bob</name></customer></shop>");
			XMLDataSource source = new XMLDataSource(new DotnetXMLReader());
			Assert.True(source.setServer(Server.createXml(XMLServer.create(xml, xsd))).isOk());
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

		// A grid bound to a field of the designer's own XML source (customers with their orders, two related
		// entities), inserted as the new-report wizard inserts it, fetches its rows through DataUpdater on the
		// XML source and lays them out on the printed page; the HTML export (as the RTF export, the same row walk)
		// puts them in the cells of a table.
		[Fact]
		public void aGridBoundToAnXmlSourceFieldFetchesAndPrintsItsRows()
		{
			genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(false, false, false, true, false, false, false, false, true, false));
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string xsd = Path.Combine(dir, "shop.xsd"), xml = Path.Combine(dir, "shop.xml");
			File.WriteAllText(xsd, "<?xml version=\"1.0\"?><xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">"
				+ "<xs:element name=\"Customer\"><xs:complexType><xs:sequence><xs:element ref=\"Order\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence>"
				+ "<xs:attribute name=\"name\" type=\"xs:string\" use=\"required\"/></xs:complexType></xs:element>"
				+ "<xs:element name=\"Order\"><xs:complexType><xs:sequence/><xs:attribute name=\"amount\" type=\"xs:decimal\" use=\"required\"/></xs:complexType></xs:element>"
				+ "<xs:element name=\"Shop\"><xs:complexType><xs:sequence><xs:element ref=\"Customer\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
			File.WriteAllText(xml, "<?xml version=\"1.0\"?><Shop><Customer name=\"Alder Ltd\"><Order amount=\"12.5\"/></Customer><Customer name=\"Birch plc\"/></Shop>");
			XMLDataSource source = new XMLDataSource(new DotnetXMLReader());
			Assert.True(source.setServer(Server.createXml(XMLServer.create(xml, xsd))).isOk());
			ODDLSchema oddl = source.retrieveODDL().asSchema();
			Assert.NotNull(oddl.getEr().getRels().tryGet("Order_in_Customer"));

			ExportTextTests.FixedFontMS fms = new ExportTextTests.FixedFontMS();
			genrap.ui.lang.Dictionary dict = new genrap.ui.lang.Dictionary(new SimpleModel(DictLabels.create()).getModel());
			genrap.reportschema.SimpleDataDict sdd = genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(dict);
			genrap.ufn.intf.types.UFSchema ufs = genrap.ufn.helpers.UFNHelpers.getEmptySchema(source.getServer());
			genrap.config.Zoom zoom = genrap.config.Zoom.createNormal(1.0);
			genrap.logic.intf.types.ELState els = genrap.logic.factory.LogicFactory.createFunc(fms, oddl.getEr()).initState(
				emptyReport(RSQueryValueParams.EMPTY), LimitedTreeData.create(genrap.odl.intf.types.datatypes.TreeData.EMPTY, genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY), ufs, false, oddl.getEr(),
				sdd, genrap.config.VisualFlags.create(false, false, false, false, zoom, false, zoom), false);
			genrap.reportschema.document.ReportSchema rs = genrap.manip.ManipFactory.create().getInitReportManip().insertGrid("Customer",
				genrap.reportschema.document.StringArray.EMPTY.add("name"), genrap.reportschema.document.InitReportList.create("", genrap.reportschema.document.InitReportListSort.EMPTY),
				els.getState().getReport(), genrap.logic.common.ELStateHelper.getCaretPos(els).getBeg(), genrap.logic.common.StyleUtils.extractNewElemStyle(els.getStyle()),
				els.getState().getPBreaks().getPtrs(), genrap.manip.intf.types.RSDualCaretArray.EMPTY, oddl.getEr(), ufs.getNames()).getReport();

			ServerState state = ServerState.create(source.getServer(), ODDLState.createOnline(OperationStatus.createOk()), RetrievingState.create(false));
			SimpleModel updaterData = new SimpleModel(UpdaterData.create(rs, state,
				AppODDLSchema.create(oddl, genrap.odl.helpers.PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping())),
				genrap.odl.intf.types.query.RSQueryArgs.EMPTY, ArgNamesDict.EMPTY, genrap.odl.intf.types.query.DataLimit.createFetchAll(),
				SchemaPrivileges.create(GroupOption.createNone(), PrivilegeGroups.EMPTY)));
			Recorder rec = new Recorder();
			DataUpdater updater = DataUpdater.create(null, null, updaterData.getModel(), LogicCmd.MMConv.asIntf(rec), DocumentCmd.MMConv.asIntf(rec),
				new StatusBar(), source, new DataUpdaterCache(), dict);
			try
			{
				updater.doRefreshDataProc().run();
				Assert.True(rec.retrieving.WaitOne(10000));
				Assert.NotNull(rec.data);
				Assert.Equal(1, rec.data.getData().size());

				genrap.logic.intf.PrintIntf print = genrap.logic.factory.LogicFactory.createPrintFunc(fms);
				genrap.logic.intf.types.PageablePrintDoc doc = print.createPageablePrinting(rs, rec.data.getData(), sdd, genrap.logic.intf.types.PrintingScope.createAll());
				string pages = "";
				for (genrap.logic.intf.types.PageablePrintingResult r = print.getNextPage(doc); r.isIntermediateResult(); r = print.getNextPage(r.asIntermediateResult().getDoc()))
					pages += r.asIntermediateResult().getPage();
				Assert.Contains("text=Alder,", pages);
				Assert.Contains("text=Birch,", pages);
				string html = genrap.logic.factory.LogicFactory.createFunc(fms, oddl.getEr()).convertToHtml(rs, rec.data.getData(), "", false, sdd).getContent();
				Assert.Matches("<td[^>]*>\\s*<p[^>]*><span[^>]*>Birch plc</span>", html);
			}
			finally
			{
				updater.dispose();
				Directory.Delete(dir, true);
			}
		}

		// File > Metadata retrieve on a reopened report over an XML source: the .grs kept only the schema part the
		// report used (Order), and the retrieved schema joins it with Customer and the customer-order relation that
		// a chart of the order amount per customer walks.
		[Fact]
		public void retrievingTheSchemaOfAReopenedXmlReportBringsTheRelationsOfTheAddedEntities()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string xsd = Path.Combine(dir, "shop.xsd"), xml = Path.Combine(dir, "shop.xml");
			File.WriteAllText(xsd, "<?xml version=\"1.0\"?><xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">"
				+ "<xs:element name=\"Customer\"><xs:complexType><xs:sequence><xs:element ref=\"Order\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element>"
				+ "<xs:element name=\"Order\"><xs:complexType><xs:sequence/><xs:attribute name=\"amount\" type=\"xs:decimal\"/></xs:complexType></xs:element>"
				+ "<xs:element name=\"Shop\"><xs:complexType><xs:sequence><xs:element ref=\"Customer\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
			File.WriteAllText(xml, "<?xml version=\"1.0\"?><Shop><Customer><Order amount=\"12.5\"/></Customer></Shop>");
			XMLDataSource source = new XMLDataSource(new DotnetXMLReader());
			Assert.True(source.setServer(Server.createXml(XMLServer.create(xml, xsd))).isOk());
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
