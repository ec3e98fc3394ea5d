/*
 * Turns a saved report (a GenrapGrs read from a file through FileOperationsHandler, or passed in)
 * and an ODDL data source into output: a paginated PrintDoc, an RTF or HTML file, or a
 * ConvertCellResult; it also builds a bare GenrapGrs from imported HTML or RTF. Most entry points
 * follow one path: tryReadGrs, then createReportAndLogicFunc (app proxy, opened report, resolved
 * ODDL schema, logic object), then optionally parametersPrompting, then doValidateAndCorrectArgs,
 * then createReportDataAndLogicFunc (reload, merge arguments, fetch tree data), and finally
 * computePrintDoc or a logic converter. All members are static and the class holds no fields, so
 * each call builds its own APIAppProxy and logic. Prompting needs the ReportAndLogic first,
 * because it reads the user-function names from that proxy.
 */
using genrap.ui.framework;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.models;
using genrap.ui.appLogic.api.impl;
using genrap.ui.appLogic.mgrs.operations;
using genrap.reportschema.document;
using genrap.reportschema.fileFormat;
using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.config.ui.types;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.erschema;
using genrap.logic.intf.types;
using genrap.ui.compLib.@base;
using genrap.renderschema;
using genrap.ui.lang;
using genrap.lang;
using genrap.convertschema;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.types;
using genrap.ufn.intf.types;
using ocean.common;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.appLogic.intf.converter;

using System;

using Dictionary = genrap.ui.lang.Dictionary;

namespace genrap.ui.appLogic.api {
	/**
	 * api for printing
	 * input: FSPath, files operations, fms, qargs,
	 * output: printDoc or print (genrap)
	 * also convert to rtf, convert to html */
	public class PrintoutPreparer {

		/// <summary>
		/// Lays the report and its fetched tree data out into pages. A pages-generator proxy is
		/// built around the print function for the given fonts and asked for a printing of the
		/// whole report (PrintingScope.createAll). That pageable result is then turned into the
		/// final PrintDoc.
		/// </summary>
		private static PrintDoc computePrintDoc(LogicIntf logic, ReportSchema reportSchema, TreeData/*?*/ treeDataOrNull, Dictionary dictionary, FontMS fms) {
			Err.errN(treeDataOrNull);
			PagesGeneratorProxy pagesGeneratorProxy = PagesGeneratorProxyFactory.createPagesGeneratorProxy(createPrintFunc(fms));
			// The dictionary is handed over as a SimpleDataDict, the same conversion used for the
			// RTF, HTML and convert-cell outputs below.
			PageablePrintDoc pageablePrintDoc = pagesGeneratorProxy.createPrinting(reportSchema, treeDataOrNull, SimpleDataDictHelper.getSimpleDataDict(dictionary), PrintingScope.createAll());
			return pagesGeneratorProxy.getPrintDoc(pageablePrintDoc);
		}

		//******


		public static PrintDoc prepare(FileOperationsHandler fileOpHandeler, 
									   FSPath fsPath, 
									   ODDLDataSource/*?*/ dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs, 
									   GenrapUfn/*?*/ ufnOrNull,
									   Dictionary/*?*/ dictionary,
									   genrap.lang.Dictionary/*?*/ dict, 
									   ExternalUIState externalUIState)
		{
			// File-based entry without prompting. tryReadGrs gives null both for a missing result
			// and for a read error, and either case becomes the "incorrect grs file format" error
			// here.
			GenrapGrs/*?*/ grs = tryReadGrs(fileOpHandeler, fsPath.getPath());
			if (grs == null) {
				throw Err.err("incorrect grs file format");
			}
			
			// Validation runs before the ReportAndLogic exists, so it checks the caller's
			// arguments against the schema stored in the grs, which may be null.
			RSQueryArgs modifiedQueryArgs = doValidateAndCorrectArgs(queryArgs, grs.getRpt().getEntityParams(), grs.getRpt().getValueParams(), grs.tryGetOddlSchema(), dict);

			// Built with the original path. This is also where a missing or empty schema is
			// fetched from the data source.
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dictionary, dict, externalUIState);
			
			// The validated arguments are merged over the grs's saved arguments before data is
			// fetched; see merge.
			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, modifiedQueryArgs, dict);

			return computePrintDoc(reportDataAndLogic.logicFunc, reportDataAndLogic.report, reportDataAndLogic.dataOrNull, dictionary, fms);
		}
		
		/// <summary>
		/// Same flow as the file-based overload above, for a grs already in memory. With no file
		/// behind it, an empty FSPath is given to the report opener.
		/// </summary>
		public static PrintDoc prepare(GenrapGrs grs, 
									   ODDLDataSource/*?*/ dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs, 
									   GenrapUfn/*?*/ ufnOrNull,
									   Dictionary/*?*/ dictionary,
									   genrap.lang.Dictionary/*?*/ dict, 
									   ExternalUIState externalUIState)
		{
			RSQueryArgs modifiedQueryArgs = doValidateAndCorrectArgs(queryArgs, grs.getRpt().getEntityParams(), grs.getRpt().getValueParams(), grs.tryGetOddlSchema(), dict);
			
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, FSPath.create(""), dataSource, fms, ufnOrNull, dictionary, dict, externalUIState);
			
			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, modifiedQueryArgs, dict);

			return computePrintDoc(reportDataAndLogic.logicFunc, reportDataAndLogic.report, reportDataAndLogic.dataOrNull, dictionary, fms);
		}

		/// <summary>
		/// Interactive file-based entry. After building ReportAndLogic it prompts for report
		/// parameters on the given UI thread, then validates the answers and renders them. The
		/// prompt icons come from externalUIState.
		/// </summary>
		public static PrintDoc prepare(FileOperationsHandler fileOpHandeler, 
									   FSPath fsPath, 
									   ODDLDataSource/*?*/ dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs, 
									   ParentComp parentComp,
									   CompsFactory factory,
									   Dictionary/*?*/ dictionary,
									   genrap.lang.Dictionary/*?*/ dict, 
									   GenrapUfn/*?*/ ufnOrNull,
									   ExternalUIState externalUIState,
									   ProcDispatcher uiThread)
		{
			// Here an unreadable file is checked with Err.errN instead of raising the "incorrect
			// grs file format" error.
			GenrapGrs grs = tryReadGrs(fileOpHandeler, fsPath.getPath());
			Err.errN(grs);

			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dictionary, dict, externalUIState);
			
			// promptowanie
			UFNames ufn = reportAndLogicFunc.getAppProxy().getLogic().getUfs().getNames();
			// Names and privileges are read from the user functions of the proxy's logic. That is
			// after createReportAndLogicFunc has opened the grs and, if given, swapped in
			// ufnOrNull. The privileges may be null.
			SchemaPrivileges privilegesOrNull = reportAndLogicFunc.getAppProxy().getLogic().getUfs().tryGetPrivileges();

			// The prompt needs a schema, and only a null one in the grs triggers retrieval from
			// the data source; an empty schema is used as it is. Cancel and Error results throw,
			// and any other non-schema result goes to Err.errM.
			ODDLSchema/*?*/ oddlOrNull = grs.tryGetOddlSchema();
			if (oddlOrNull == null) {
				ODDLSchemaResult odschmRes = dataSource.retrieveODDL();
				if (odschmRes.isCancel()) {
					throw Err.err("retrieveODDL Cancel");
				}
				if (odschmRes.isError()) {
					throw Err.err("retrieveODDL Error");
				}
				if (odschmRes.isSchema()) {
					oddlOrNull = odschmRes.asSchema();
				} else {
					throw Err.errM(odschmRes);
				}
			}
			
			// The arguments saved in the grs seed the prompt as initial values, with the caller's
			// queryArgs passed alongside them.
			RSQueryArgs initQueryArgs = grs.getArgs();
			
			// The prompted result replaces queryArgs for the rest of the method.
			queryArgs = parametersPrompting(grs.getRpt(), dataSource, oddlOrNull, initQueryArgs, queryArgs, dictionary, factory, parentComp, ufn, privilegesOrNull, uiThread, externalUIState.getIcons());
			
			//walidacja, itp
			RSQueryArgs validArgs = doValidateAndCorrectArgs(queryArgs, grs.getRpt().getEntityParams(), grs.getRpt().getValueParams(), grs.tryGetOddlSchema(), dict);
			
			//metody fetchData oraz computePrintDoc
			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, validArgs, dict);

			return computePrintDoc(reportDataAndLogic.logicFunc, reportDataAndLogic.report, reportDataAndLogic.dataOrNull, dictionary, fms);
		}

		/// <summary>
		/// In-memory variant of the interactive overload. It differs by taking the prompt icons as
		/// iconMapping instead of reading them from externalUIState.
		/// </summary>
		public static PrintDoc prepare(GenrapGrs grs, 
									   ODDLDataSource/*?*/ dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs, 
									   ParentComp parentComp,
									   CompsFactory factory,
									   Dictionary/*?*/ dictionary,
									   genrap.lang.Dictionary/*?*/ dict, 
									   GenrapUfn/*?*/ ufnOrNull,
									   ExternalUIState externalUIState,
									   ProcDispatcher uiThread,
									   IconMappings iconMapping)
		{
			// No file path exists, so an empty FSPath is used. Schema resolution, prompting and
			// validation below repeat the file-based overload.
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, FSPath.create(""), dataSource, fms, ufnOrNull, dictionary, dict, externalUIState);
			
			// promptowanie
			UFNames ufn = reportAndLogicFunc.getAppProxy().getLogic().getUfs().getNames();
			SchemaPrivileges privilegesOrNull = reportAndLogicFunc.getAppProxy().getLogic().getUfs().tryGetPrivileges();

			ODDLSchema/*?*/ oddlOrNull = grs.tryGetOddlSchema();
			if (oddlOrNull == null) {
				ODDLSchemaResult odschmRes = dataSource.retrieveODDL();
				if (odschmRes.isCancel()) {
					throw Err.err("retrieveODDL Cancel");
				}
				if (odschmRes.isError()) {
					throw Err.err("retrieveODDL Error");
				}
				if (odschmRes.isSchema()) {
					oddlOrNull = odschmRes.asSchema();
				} else {
					throw Err.errM(odschmRes);
				}
			}
			
			RSQueryArgs initQueryArgs = grs.getArgs();
			
			queryArgs = parametersPrompting(grs.getRpt(), dataSource, oddlOrNull, initQueryArgs, queryArgs, dictionary, factory, parentComp, ufn, privilegesOrNull, uiThread, iconMapping);
			
			//walidacja, itp
			RSQueryArgs validArgs = doValidateAndCorrectArgs(queryArgs, grs.getRpt().getEntityParams(), grs.getRpt().getValueParams(), grs.tryGetOddlSchema(), dict);
			
			//metody fetchData oraz computePrintDoc
			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, validArgs, dict);

			return computePrintDoc(reportDataAndLogic.logicFunc, reportDataAndLogic.report, reportDataAndLogic.dataOrNull, dictionary, fms);
		}

		/// <summary>
		/// Non-interactive in-memory entry that skips validation: queryArgs are merged over the grs
		/// arguments and the data is fetched with them as given. The two dictionaries are named
		/// dict and dictStruct here.
		/// </summary>
		public static PrintDoc prepare(GenrapGrs grs, 
									   FSPath fsPath, 
									   ODDLDataSource/*?*/ dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs, 
									   GenrapUfn/*?*/ ufnOrNull,
									   Dictionary/*?*/ dict,
									   genrap.lang.Dictionary/*?*/ dictStruct, 
									   ExternalUIState externalUIState)
		{
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dict, dictStruct, externalUIState);
			
			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, queryArgs, dictStruct);

			return computePrintDoc(reportDataAndLogic.logicFunc, reportDataAndLogic.report, reportDataAndLogic.dataOrNull, dict, fms);
		}

		/// <summary>
		/// Interactive entry where the caller supplies privilegesOrNull, which may be null. These
		/// reach the prompt in place of the ones read from the proxy's user functions.
		/// </summary>
		public static PrintDoc prepare(GenrapGrs grs, 
									   FSPath fsPath, 
									   ODDLDataSource/*?*/ dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs, 
									   ParentComp parentComp,
									   CompsFactory factory,
									   Dictionary/*?*/ dictionary,
									   genrap.lang.Dictionary/*?*/ dictStruct, 
									   ExternalUIState externalUIState,
									   GenrapUfn/*?*/ ufnOrNull,
									   SchemaPrivileges/*?*/ privilegesOrNull,
									   ProcDispatcher uiThread,
									   IconMappings iconMapping)
		{
			// ReportAndLogic is built first, because the prompting helper reads user-function
			// names from its app proxy.
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dictionary, dictStruct, externalUIState);
			
			//promptowanie
			queryArgs = parametersPrompting(grs, reportAndLogicFunc, dataSource, queryArgs, dictionary, factory, parentComp, privilegesOrNull, uiThread, iconMapping);
			
			//walidacja, itp
			RSQueryArgs validArgs = doValidateAndCorrectArgs(queryArgs, grs.getRpt().getEntityParams(), grs.getRpt().getValueParams(), grs.tryGetOddlSchema(), dictStruct);
			
			//metody fetchData oraz computePrintDoc
			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, validArgs, dictStruct);

			return computePrintDoc(reportDataAndLogic.logicFunc, reportDataAndLogic.report, reportDataAndLogic.dataOrNull, dictionary, fms);
		}
		
		/// <summary>
		/// Renders from a ReportAndLogic the caller already built, for example one from the public
		/// createReportAndLogicFunc, so one instance can serve several renders. The arguments are
		/// merged and fetched without validation.
		/// </summary>
		public static PrintDoc prepare(ReportAndLogic reportAndLogicFunc, 
									   RSQueryArgs queryArgs, 
									   Dictionary dict, 
									   genrap.lang.Dictionary dictStruct,
									   FontMS fms)
		{
			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, queryArgs, dictStruct);

			return computePrintDoc(reportDataAndLogic.logicFunc, reportDataAndLogic.report, reportDataAndLogic.dataOrNull, dict, fms);
		}

		/// <summary>
		/// Builds an HTMLPage for a grs without a user-function override. It validates against the
		/// schema held in ReportAndLogic, then calls the logic's HTML converter with imagesDir and
		/// the xhtml flag.
		/// </summary>
		private static HTMLPage/*?*/ prepareHtml(GenrapGrs grs, 
											 ODDLDataSource dataSource, 
											 FontMS fms, 
											 RSQueryArgs queryArgs, 
											 string imagesDir,
											 bool xhtml,
											 Dictionary dict,
											 genrap.lang.Dictionary dictStruct,
											 ExternalUIState externalUIState)
		{
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, FSPath.create(""), dataSource, fms, null/*ufnOrNull*/, dict, dictStruct, externalUIState);

			// Unlike the prepare overloads, validation here uses the schema held by
			// ReportAndLogic. That may be the one fetched from the data source when the grs has
			// none or an empty one.
			RSQueryArgs validQueryArgs = doValidateAndCorrectArgs(queryArgs, reportAndLogicFunc.getReport().getEntityParams(), reportAndLogicFunc.getReport().getValueParams(), reportAndLogicFunc.getODDL(), dictStruct);

			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, validQueryArgs, dictStruct);

			return reportDataAndLogic.logicFunc.convertToHtml(reportDataAndLogic.report, reportDataAndLogic.dataOrNull, imagesDir, xhtml, SimpleDataDictHelper.getSimpleDataDict(dict));
		}

		/// <summary>
		/// RTF counterpart of prepareHtml with default export options:
		/// RtfExportDialogOptions.create(true, false), whose parameters are named defaultValue and
		/// defaultCondValue.
		/// </summary>
		private static RtfElems/*?*/ prepareRtf(GenrapGrs grs, 
											ODDLDataSource dataSource, 
											FontMS fms, 
											RSQueryArgs queryArgs, 
											Dictionary dict,
											genrap.lang.Dictionary dictStruct,
											ExternalUIState externalUIState)
		{
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, FSPath.create(""), dataSource, fms, null/*ufnOrNull*/, dict, dictStruct, externalUIState);

			RSQueryArgs validQueryArgs = doValidateAndCorrectArgs(queryArgs, reportAndLogicFunc.getReport().getEntityParams(), reportAndLogicFunc.getReport().getValueParams(), reportAndLogicFunc.getODDL(), dictStruct);

			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, validQueryArgs, dictStruct);

			RtfExportDialogOptions options = RtfExportDialogOptions.create(true/*defaultValue*/, false/*defaultCondValue*/);

			return reportDataAndLogic.logicFunc.convertReportToRtf(reportDataAndLogic.report, reportDataAndLogic.dataOrNull, SimpleDataDictHelper.getSimpleDataDict(dict), options);
		}

		/// <summary>
		/// Same as the overload above, but with export options chosen by the caller.
		/// </summary>
		private static RtfElems/*?*/ prepareRtf(GenrapGrs grs, 
											ODDLDataSource dataSource, 
											FontMS fms, 
											RSQueryArgs queryArgs, 
											Dictionary dict, 
											genrap.lang.Dictionary dictStruct,
											ExternalUIState externalUIState, 
											RtfExportDialogOptions options)
		{
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, FSPath.create(""), dataSource, fms, null, dict, dictStruct, externalUIState);

			RSQueryArgs validQueryArgs = doValidateAndCorrectArgs(queryArgs, reportAndLogicFunc.getReport().getEntityParams(), reportAndLogicFunc.getReport().getValueParams(), reportAndLogicFunc.getODDL(), dictStruct);

			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, validQueryArgs, dictStruct);

			return reportDataAndLogic.logicFunc.convertReportToRtf(reportDataAndLogic.report, reportDataAndLogic.dataOrNull, SimpleDataDictHelper.getSimpleDataDict(dict), options);
		}

		/// <summary>
		/// Public file-based wrapper: reads the grs, checks it with Err.errN and delegates to the
		/// grs overload with the same path.
		/// </summary>
		public static ReportAndLogic createReportAndLogicFunc(FileOperationsHandler fileOpHandler, 
															  FSPath fsPath, 
															  ODDLDataSource dataSource, 
															  FontMS fms, 
															  GenrapUfn/*?*/ ufnOrNull,
															  Dictionary dict,
															  genrap.lang.Dictionary dictStruct,
															  ExternalUIState externalUIState)
		{
			GenrapGrs grs = tryReadGrs(fileOpHandler, fsPath.getPath());
			Err.errN(grs);

			return createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dict, dictStruct, externalUIState);
		}

		/// <summary>
		/// Builds everything needed before data is fetched: an APIAppProxy with no database server,
		/// the report opened for printing in its model manager, the ODDL schema, an optional
		/// user-function override and a LogicIntf for the resulting ER schema. The returned
		/// ReportAndLogic also carries the data source and the grs's saved arguments.
		/// createReportDataAndLogicFunc later uses those arguments as the base for merging.
		/// </summary>
		public static ReportAndLogic createReportAndLogicFunc(GenrapGrs grs, 
															  FSPath fsPath, 
															  ODDLDataSource dataSource, 
															  FontMS fms, 
															  GenrapUfn/*?*/ ufnOrNull,
															  Dictionary dict,
															  genrap.lang.Dictionary dictStruct,
															  ExternalUIState externalUIState)
		{
			// Server.createNone gives the proxy no server connection.
			genrap.odl.intf.types.server.Server server = genrap.odl.intf.types.server.Server.createNone();
			
			APIAppProxy appProxyFunc = createAppProxy(server, fms, dictStruct, externalUIState);
			AppCmd.MMIntf mm = appProxyFunc.getMM();

			// The grs is opened in the proxy before the optional ufn swap and before getERSchema
			// reads from the same proxy.
			mm.openGrsForPrinting(grs, fsPath, SimpleDataDictHelper.getSimpleDataDict(dict));
						
			// An empty schema (a report saved without a data source) yields to the data source's.
			ODDLSchema/*?*/ oddlOrNull = grs.tryGetOddlSchema();
			if (oddlOrNull == null || genrap.ui.appLogic.mgrs.helpers.MetaDataHelper.isEmptyODDL(oddlOrNull)) {
				// Cancel and Error from the data source abort with their own messages; any other
				// result that is not a schema is passed to Err.errM.
				ODDLSchemaResult odschmRes = dataSource.retrieveODDL();
				if (odschmRes.isCancel()) {
					throw Err.err("retrieveODDL Cancel");
				}
				if (odschmRes.isError()) {
					throw Err.err("retrieveODDL Error");
				}
				if (odschmRes.isSchema()) {
					oddlOrNull = odschmRes.asSchema();
				} else {
					throw Err.errM(odschmRes);
				}
			}

			// Runs only when a ufn is given; otherwise the proxy keeps whatever openGrsForPrinting
			// set up.
			if (ufnOrNull != null) {
				mm.openUfnWithoutFSPath(ufnOrNull.getUfn());//podmiana na ten z argumentu
			}
			
			// Read after the grs and the optional ufn are opened, so the logic is built from the
			// proxy's state at that point.
			ERSchema erschema = appProxyFunc.getERSchema();
			LogicIntf logicFunc = createLogicFunc(erschema, fms);
			
			// Stores the resolved schema, not the grs's own. Later validation and fetching
			// therefore use the fetched schema when the grs had none or an empty one.
			ReportAndLogic reportAndLogicFunc = new ReportAndLogic(logicFunc, grs.getRpt(), oddlOrNull, appProxyFunc, dataSource, grs.getArgs());
			
			return reportAndLogicFunc;
		}

		/// <summary>
		/// Maps a possibly null path to an FSPathOption: null gives createNone, and anything else
		/// gives createPath.
		/// </summary>
		private static FSPathOption mkPathOpt(FSPath/*?*/ pathOrNull) {
			FSPathOption res;
			if (pathOrNull == null) {
				res = FSPathOption.createNone();
			} else {			
				res = FSPathOption.createPath(pathOrNull);
			}
			return res;
		}
		
		//***** convert cell
		
		public static ConvertCellResult prepareConvertCell(FileOperationsHandler fileOpHandler, 
														   FSPath fsPath, 
														   ODDLDataSource/*?*/ dataSource, 
														   FontMS fms, 
														   RSQueryArgs queryArgs, 
														   Dictionary/*?*/ dict, 
														   genrap.lang.Dictionary/*?*/ dictStruct,
														   ExternalUIState externalUIState)
		{
			GenrapGrs grs = tryReadGrs(fileOpHandler, fsPath.getPath());
			Err.errN(grs);

			return prepareConvertCell(grs, fsPath, dataSource, fms, queryArgs, dict, dictStruct, externalUIState);
		}

		/// <summary>
		/// Convert-cell output for an in-memory grs, without a user-function override or prompting;
		/// the work is done in doPrepareConvertCell.
		/// </summary>
		public static ConvertCellResult prepareConvertCell(GenrapGrs grs, 
														   FSPath fsPath, 
														   ODDLDataSource dataSource, 
														   FontMS fms, 
														   RSQueryArgs queryArgs, 
														   Dictionary dict, 
														   genrap.lang.Dictionary dictStruct,
														   ExternalUIState externalUIState)
		{
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, fsPath, dataSource, fms, null/*ufnOrNull*/, dict, dictStruct, externalUIState);

			ConvertCellResult cvRes = doPrepareConvertCell(reportAndLogicFunc, dataSource, fms, queryArgs, dict, dictStruct);

			return cvRes;
		}
		
		/// <summary>
		/// Interactive convert-cell. It prompts with null privileges and the icons from
		/// externalUIState, then validates the prompted arguments and converts.
		/// </summary>
		public static ConvertCellResult prepareConvertCell(FileOperationsHandler fileOpHandler, 
														   FSPath fsPath, 
														   ODDLDataSource dataSource, 
														   FontMS fms, 
														   RSQueryArgs queryArgs, 
														   ParentComp parentComp,
														   CompsFactory cFactory,
														   Dictionary dict, 
														   genrap.lang.Dictionary dictStruct,
														   ExternalUIState externalUIState,
														   ProcDispatcher uiThread)
		{//na potrzeby promptowania
			GenrapGrs grs = tryReadGrs(fileOpHandler, fsPath.getPath());
			Err.errN(grs);
			
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grs, fsPath, dataSource, fms, null/*ufnOrNull*/, dict, dictStruct, externalUIState);
			
			queryArgs = parametersPrompting(grs, reportAndLogicFunc, dataSource, queryArgs, dict, cFactory, parentComp, null, uiThread, externalUIState.getIcons());

			ConvertCellResult convertCellResult = doPrepareConvertCell(reportAndLogicFunc, dataSource, fms, queryArgs, dict, dictStruct);
			
			return convertCellResult;
		}

		/// zwraca null gdy błąd
		private static GenrapGrs/*?*/ tryReadGrs(FileOperationsHandler fileOpHandler, string path) {
			// The compLib FSPath is rebuilt from the plain path string for the handler call.
			GenrapGrsOrError grsRes = fileOpHandler.tryReadGrs(genrap.ui.compLib.types.FSPath.create(path));
			GenrapGrs/*?*/ res;
			// A null result and an error result both map to null, so callers cannot tell them
			// apart. An unknown variant goes to Err.errM.
			if (grsRes == null) {
				res = null;
			} else if (grsRes.isGrs()) {
				res = grsRes.asGrs();
			} else if (grsRes.isError()) {
				res = null;
			} else {
				throw Err.errM(grsRes);
			}
			return res;
		}

		/// <summary>
		/// Validates against the ReportAndLogic's schema, fetches the data and converts the report.
		/// The converter gets both the data and a TreeDataOption describing it.
		/// </summary>
		private static ConvertCellResult doPrepareConvertCell(ReportAndLogic reportAndLogicFunc, 
																	   ODDLDataSource dataSource, 
																	   FontMS fms, 
																	   RSQueryArgs queryArgs, 
																	   Dictionary dict, 
																	   genrap.lang.Dictionary dictStruct)
		{
			RSQueryArgs validQueryArgs = doValidateAndCorrectArgs(queryArgs, reportAndLogicFunc.getReport().getEntityParams(), reportAndLogicFunc.getReport().getValueParams(), reportAndLogicFunc.getODDL(), dictStruct);
		
			ReportDataAndLogic reportDataAndLogic = createReportDataAndLogicFunc(reportAndLogicFunc, validQueryArgs, dictStruct);
		
			TreeData/*?*/ oData = reportDataAndLogic.dataOrNull;
			SimpleDataDict dictOrNull = SimpleDataDictHelper.getSimpleDataDict(dict);
			ConvertCellResult retValue;
			// With no data the converter receives null and TreeDataOption.createError(). Otherwise
			// the same tree is passed both directly and wrapped in createFullData.
			if (oData == null) {
				retValue = reportDataAndLogic.logicFunc.convertReportToConvertCell(reportDataAndLogic.report, null, TreeDataOption.createError(), dictOrNull);
			} else {
				retValue = reportDataAndLogic.logicFunc.convertReportToConvertCell(reportDataAndLogic.report, oData, TreeDataOption.createFullData(oData), dictOrNull);
			}
			return retValue;
		}
		
		//**** helpery generowania

		private static ReportDataAndLogic createReportDataAndLogicFunc(ReportAndLogic reportAndLogicFunc,
																	   RSQueryArgs queryArgs,
																	   genrap.lang.Dictionary dictionary)
		{
			// Reloads the data source before fetching. A false result is reported as a datasource
			// read error through ErrorImpl with the caller's dictionary.
			bool canReload = reportAndLogicFunc.getDataSource().reloadData();
			if (!canReload) {
				new ErrorImpl(dictionary).throwOrShow(GenrapError.createDatasourceReadError(), new java.lang.Exception(), true);
			}
			
			// The grs's saved arguments are the base, and the given ones override them by name
			// (see merge). The fetch uses the schema and data source held in ReportAndLogic and
			// the privileges from the proxy.
			TreeData/*?*/ treeData = tryFetchData(reportAndLogicFunc.getODDL(), reportAndLogicFunc.getDataSource(), reportAndLogicFunc.getAppProxy(), merge(reportAndLogicFunc.getQueryArgs(), queryArgs));
			// A null tree means the fetch failed, and it is reported with the same datasource read
			// error.
			if (treeData == null) {
				new ErrorImpl(dictionary).throwOrShow(GenrapError.createDatasourceReadError(), new java.lang.Exception(), true);
			}
			
			// Carries the logic, the report and the fetched tree on to the renderers.
			return new ReportDataAndLogic(reportAndLogicFunc.getLogicFunc(), reportAndLogicFunc.getReport(), treeData);
		}

		/// <summary>
		/// Overlays additionalQueryArgs on queryArgs by argument name, keeping queryArgs' order: a
		/// match is replaced in place and an unknown name is appended. For example, base [a=1, b=2]
		/// with additional [b=5, c=7] gives [a=1, b=5, c=7]. An empty additional list returns the
		/// base unchanged.
		/// </summary>
		private static RSQueryArgs merge(RSQueryArgs queryArgs, RSQueryArgs additionalQueryArgs) {
			int count = additionalQueryArgs.size();
			for (int i = 0; i < count; i++) {
				RSQueryArg additionalQueryArg = additionalQueryArgs.get(i);
				// Names are looked up in the growing result, so two additional arguments with the
				// same name collapse. With [c=1, c=2], c=1 is appended first and then replaced by
				// c=2.
				int idx = getIdx(queryArgs, additionalQueryArg);
				if (idx != -1) {
					// The results of put and add are reassigned to queryArgs, and that variable is
					// what the loop and the return read.
					queryArgs = queryArgs.put(idx, additionalQueryArg);
				} else {
					queryArgs = queryArgs.add(additionalQueryArg);
				}
			}
			return queryArgs;
		}
		
		/// zwraca index lub -1
		private static int getIdx(RSQueryArgs queryArgs, RSQueryArg arg) {
			// Linear scan over queryArgs; the first entry whose name matches wins.
			int count = queryArgs.size();
			string argName = RSQueryArgHelper.getArgName(arg);
			for (int i = 0; i < count; i++) {
				string current = RSQueryArgHelper.getArgName(queryArgs.get(i));
				// string.Equals(string) compares ordinally, so names that differ only in case do
				// not match.
				if (current.Equals(argName)) {
					return i;
				}
			}
			return -1;
		}
		
		//*************
		private static TreeData/*?*/ tryFetchData(ODDLSchema oddl, ODDLDataSource dataSource, APIAppProxy appProxy, RSQueryArgs queryArgs) {
			// The privileges from the proxy's user functions, possibly null, are passed to the
			// data fetch.
			ExtLogic logicData = appProxy.getLogic();
			SchemaPrivileges/*?*/ privilages = logicData.getUfs().tryGetPrivileges();
			
			LogicOption lOption = logicData.getLogicOption();
			// Only a logic option holding a ReportSchema can be fetched for; None and any other
			// variant throw.
			if (lOption.isNone()) {
				throw Err.err();
			}
			
			TreeData/*?*/ treeData;
			if (lOption.isLogic()) {
				ReportSchema rs = lOption.asLogic().getRs();
				// The schema is wrapped with the entities from its mapping that have no primary
				// key, as computed by PrimaryKeyHelper. The fetch uses the report schema from the
				// logic option, not the one in ReportAndLogic.
				treeData = DataHelper.tryFetchData(AppODDLSchema.create(oddl, PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping())), dataSource, rs, queryArgs, privilages);
			} else {
				throw Err.err();
			}
			return treeData;
		}

		/// <summary>
		/// Both factories take the font settings; createLogicFunc also takes the ER schema the
		/// logic is built for.
		/// </summary>
		private static LogicIntf createLogicFunc(ERSchema erschema, FontMS fonts_mm) {
			return LogicFactory.createFunc(fonts_mm, erschema);
		}

		private static PrintIntf createPrintFunc(FontMS fms) {
			return LogicFactory.createPrintFunc(fms);
		}
		
		//*************
		
		private static APIAppProxy createAppProxy(genrap.odl.intf.types.server.Server server, FontMS fms, genrap.lang.Dictionary dict, ExternalUIState externalUIState) {
			// Each proxy gets its own MyErrorHandler.
			genrap.ui.appLogic.models.proxyintf.ErrorHandler errorHandler = new MyErrorHandler();
			return new APIAppProxy(server, fms, errorHandler, dict, externalUIState);
		}
		
		//******

		public static void generateRtf(GenrapGrs grs,
									   ODDLDataSource dataSource,
									   FontMS fms,
									   RSQueryArgs queryArgs,
									   ChartFactory chartFactory,
									   BarcodeFactory barcodeFactory,
									   FSPath outFile,
									   Dictionary dict,
									   ImageFormatConverter imgConverter,
									   genrap.lang.Dictionary dictStruct,
									   ExternalUIState externalUIState)
		{
			// Builds the RtfElems with default options and writes them to outFile with the chart
			// factory, fonts and image converter.
			RtfElems/*?*/ rtfElemsOrNull = prepareRtf(grs, dataSource, fms, queryArgs, dict, dictStruct, externalUIState);
			genrap.ui.appLogic.mgrs.types.RtfResult rtfRes = genrap.ui.appLogic.mgrs.operations.RTFOperations.generateRtfFile(rtfElemsOrNull, outFile.getPath(), chartFactory, fms, imgConverter);
			// An OK result ends quietly. An error result is thrown with its ToString text, and any
			// other variant goes to Err.errM.
			if (rtfRes.isOK()) {
			}
			else if (rtfRes.isError()) {
				String errorMsg = rtfRes.ToString();
				Err.errN(errorMsg);
				throw Err.err(errorMsg);
			} else {
				throw Err.errM(rtfRes);
			}
		}

		public static void generateRtf(GenrapGrs grs,
									   ODDLDataSource dataSource,
									   FontMS fms,
									   RSQueryArgs queryArgs,
									   ChartFactory chartFactory,
									   BarcodeFactory barcodeFactory,
									   FSPath outFile,
									   Dictionary dict,
									   ImageFormatConverter imgConverter,
									   genrap.lang.Dictionary dictStruct,
									   ExternalUIState externalUIState,
									   RtfExportDialogOptions options
									   )
		{
			// Same as the overload above, with export options chosen by the caller.
			RtfElems/*?*/ rtfElemsOrNull = prepareRtf(grs, dataSource, fms, queryArgs, dict, dictStruct, externalUIState, options);
			genrap.ui.appLogic.mgrs.types.RtfResult rtfRes = genrap.ui.appLogic.mgrs.operations.RTFOperations.generateRtfFile(rtfElemsOrNull, outFile.getPath(), chartFactory, fms, imgConverter);
			if (rtfRes.isOK()) {
			}
			else if (rtfRes.isError()) {
				String errorMsg = rtfRes.ToString();
				Err.errN(errorMsg);
				throw Err.err(errorMsg);
			} else {
				throw Err.errM(rtfRes);
			}
		}

		/// wysyła Exception gdy błąd
		public static void generateRtf(FileOperationsHandler fileOpHandler, 
									   FSPath grsPath, 
									   ODDLDataSource dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs,
									   ChartFactory chartFactory,
									   BarcodeFactory barcodeFactory,
									   FSPath outFile,
									   Dictionary dict,
									   ImageFormatConverter imgConverter,
									   genrap.lang.Dictionary dictStruct,
									   ExternalUIState externalUIState)
		{
			GenrapGrs/*?*/ grsOrNull = tryReadGrs(fileOpHandler, grsPath.getPath());
			Err.errN(grsOrNull);
			generateRtf(grsOrNull, dataSource, fms, queryArgs, chartFactory, barcodeFactory, outFile, dict, imgConverter, dictStruct, externalUIState);
		}

		/// wysyła Exception gdy błąd
		public static void generateRtf(FileOperationsHandler fileOpHandler, 
									   FSPath grsPath, 
									   ODDLDataSource dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs,
									   ChartFactory chartFactory,
									   BarcodeFactory barcodeFactory,
									   FSPath outFile,
									   Dictionary dict,
									   ImageFormatConverter imgConverter,
									   genrap.lang.Dictionary dictStruct,
									   ParentComp parentComp,
									   CompsFactory cFactory,
									   ExternalUIState externalUIState,
									   ProcDispatcher uiThread)
		{
			// ReportAndLogic is built here only for the prompt. The grs overload called at the end
			// builds another one inside prepareRtf, so the schema may be retrieved from the data
			// source twice.
			GenrapGrs grsOrNull = tryReadGrs(fileOpHandler, grsPath.getPath());
			Err.errN(grsOrNull);
			
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grsOrNull, grsPath, dataSource, fms, null, dict, dictStruct, externalUIState);
			
			// Prompts with null privileges and the icons from externalUIState; the answers become
			// queryArgs for the export.
			queryArgs = parametersPrompting(grsOrNull, reportAndLogicFunc, dataSource, queryArgs, dict, cFactory, parentComp, null, uiThread, externalUIState.getIcons());
			
			generateRtf(grsOrNull, dataSource, fms, queryArgs, chartFactory, barcodeFactory, outFile, dict, imgConverter, dictStruct, externalUIState);
		}

		/// wysyła Exception gdy błąd
		public static void generateRtf(FileOperationsHandler fileOpHandler, 
									   FSPath grsPath, 
									   ODDLDataSource dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs,
									   ChartFactory chartFactory,
									   BarcodeFactory barcodeFactory,
									   FSPath outFile,
									   Dictionary dict,
									   ImageFormatConverter imgConverter,
									   genrap.lang.Dictionary dictStruct,
									   ExternalUIState externalUIState,
									   RtfExportDialogOptions options)
		{
			// File-based export with caller-chosen options and no prompting.
			GenrapGrs/*?*/ grsOrNull = tryReadGrs(fileOpHandler, grsPath.getPath());
			Err.errN(grsOrNull);
			generateRtf(grsOrNull, dataSource, fms, queryArgs, chartFactory, barcodeFactory, outFile, dict, imgConverter, dictStruct, externalUIState, options);
		}

		/// wysyła Exception gdy błąd
		public static void generateRtf(FileOperationsHandler fileOpHandler, 
									   FSPath grsPath, 
									   ODDLDataSource dataSource, 
									   FontMS fms, 
									   RSQueryArgs queryArgs,
									   ChartFactory chartFactory,
									   BarcodeFactory barcodeFactory,
									   FSPath outFile,
									   Dictionary dict,
									   ImageFormatConverter imgConverter,
									   genrap.lang.Dictionary dictStruct,
									   ParentComp parentComp,
									   CompsFactory cFactory,
									   ExternalUIState externalUIState,
									   ProcDispatcher uiThread, 
									   RtfExportDialogOptions options)
		{
			// Prompting export with caller-chosen options; it follows the same flow as the
			// prompting overload above.
			GenrapGrs/*?*/ grsOrNull = tryReadGrs(fileOpHandler, grsPath.getPath());
			Err.errN(grsOrNull);
			
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grsOrNull, grsPath, dataSource, fms, null, dict, dictStruct, externalUIState);
			
			queryArgs = parametersPrompting(grsOrNull, reportAndLogicFunc, dataSource, queryArgs, dict, cFactory, parentComp, null, uiThread, externalUIState.getIcons());
			
			generateRtf(grsOrNull, dataSource, fms, queryArgs, chartFactory, barcodeFactory, outFile, dict, imgConverter, dictStruct, externalUIState, options);
		}

		//******
		
		/// wysyła Exception gdy błąd
		public static void generateHtml(GenrapGrs grs,
										ODDLDataSource dataSource,
										FontMS fms,
										RSQueryArgs queryArgs,
										ChartFactory chartFactory,
										BarcodeFactory barcodeFactory,
										FSPath outFile,
										bool xhtml,
										Dictionary dictionary,
										genrap.lang.Dictionary dict,
										ExternalUIState externalUIState,
										string/*?*/ imageDirPrefixOrNull)
		{
			// A null or empty prefix makes the images directory derive from outFile. Any other
			// value is used as the whole directory, not as a prefix.
			string imagesDir = imageDirPrefixOrNull == null || "".Equals(imageDirPrefixOrNull) ? HtmlUtil.getHtmlImageDir(outFile) : imageDirPrefixOrNull;
		
			// The same imagesDir is given to the HTML converter and to HtmlUtil.generateHtml.
			HTMLPage/*?*/ htmlPageOrNull = prepareHtml(grs, dataSource, fms, queryArgs, imagesDir, xhtml, dictionary, dict, externalUIState);
			genrap.ui.appLogic.mgrs.types.HtmlDetailResult htmlRes = genrap.ui.appLogic.mgrs.operations.HtmlUtil.generateHtml(htmlPageOrNull, chartFactory, outFile, imagesDir, fms);
			// Four failure variants (file save, directory create, image save and chart save) are
			// thrown with their ToString text; any other non-OK variant goes to Err.errM.
			if (htmlRes.isOK()) {
			}
			else if (htmlRes.isFileSaveError() || htmlRes.isDirCreateError() || htmlRes.isImageSaveError() || htmlRes.isChartSaveError()) {
				String errorMsg = htmlRes.ToString();
				Err.errN(errorMsg);
				throw Err.err(errorMsg);
			} else {
				throw Err.errM(htmlRes);
			}
		}

		/// wysyła Exception gdy błąd
		public static void generateHtml(FileOperationsHandler fileOpHandler, 
									    FSPath grsPath, 
									    ODDLDataSource dataSource, 
									    FontMS fms, 
									    RSQueryArgs queryArgs, 
									    ChartFactory chartFactory, 
									    BarcodeFactory barcodeFactory, 
									    FSPath outFile, 
									    bool xhtml,
									    Dictionary dictionary,
									    genrap.lang.Dictionary dict,
									    ExternalUIState externalUIState, 
									    string/*?*/ imageDirPrefixOrNull)
		{
			// Non-interactive file-based HTML export; a failed read is checked with Err.errN.
			GenrapGrs/*?*/ grsOrNull = tryReadGrs(fileOpHandler, grsPath.getPath());
			Err.errN(grsOrNull);
			generateHtml(grsOrNull, dataSource, fms, queryArgs, chartFactory, barcodeFactory, outFile, xhtml, dictionary, dict, externalUIState, imageDirPrefixOrNull);
		}

		/// wysyła Exception gdy błąd
		public static void generateHtml(FileOperationsHandler fileOpHandler, 
									    FSPath grsPath, 
									    ODDLDataSource dataSource, 
									    FontMS fms, 
									    RSQueryArgs queryArgs,
									    ChartFactory chartFactory,
									    BarcodeFactory barcodeFactory,
									    FSPath outFile,
									    bool xhtml,
									    Dictionary dictionary,
									    genrap.lang.Dictionary dict,
									    ParentComp parentComp,
									    CompsFactory cFactory,
									    ExternalUIState externalUIState, 
									    string/*?*/ imageDirPrefixOrNull,
									    ProcDispatcher uiThread)
		{
			// Interactive HTML export. It prompts with null privileges and the icons from
			// externalUIState, then exports with the answers; the grs overload builds its own
			// ReportAndLogic again.
			GenrapGrs/*?*/ grsOrNull = tryReadGrs(fileOpHandler, grsPath.getPath());
			Err.errN(grsOrNull);
			
			ReportAndLogic reportAndLogicFunc = createReportAndLogicFunc(grsOrNull, grsPath, dataSource, fms, null, dictionary, dict, externalUIState);
			
			queryArgs = parametersPrompting(grsOrNull, reportAndLogicFunc, dataSource, queryArgs, dictionary, cFactory, parentComp, null, uiThread, externalUIState.getIcons());
			
			generateHtml(grsOrNull, dataSource, fms, queryArgs, chartFactory, barcodeFactory, outFile, xhtml, dictionary, dict, externalUIState, imageDirPrefixOrNull);
		}

		/// <summary>
		/// Puts the prefix in front of the directory derived from outFile with no separator added:
		/// prefix P and derived D give P followed by D. A null or empty prefix leaves D.
		/// </summary>
		private static string getImagesDirectory(FSPath outFile, string/*?*/ imageDirPrefixOrNull) {
			string imagesDir = HtmlUtil.getHtmlImageDir(outFile);
			if (imageDirPrefixOrNull != null) {
				imagesDir = new java.lang.StringBuffer().append(imageDirPrefixOrNull).append(imagesDir).ToString();
			}
			return imagesDir;
		}

		//***** import z plików spoza Genrapa

		/// zwraca null gdy wystąpił jakiś błąd
		public static GenrapGrs tryGenerateGrsFromHtml(HtmlData htmlData, FontMS fms) {
			// The logic is built on an ER schema with empty entity, relationship and function
			// definitions.
			ERSchema erschema = ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			
			LogicIntf logicFunc = createLogicFunc(erschema, fms);
			ReportSchema/*?*/ reportOrNull = logicFunc.tryImportHtml(htmlData);
			if (reportOrNull != null) {
				// Wraps the imported report with empty arguments,
				// DatabaseServerOption.createNone() and null for the remaining parts. A failed
				// import gives null.
				return GenrapGrs.create(reportOrNull, null, null, RSQueryArgs.EMPTY, DatabaseServerOption.createNone(), null);
			}
			return null;
		}

		/// zwraca null gdy wystąpił jakiś błąd
		public static GenrapGrs tryGenerateGrsFromRtf(genrap.convertschema.rtf.RtfDocument rtfData, FontMS fms) {
			// Same as the HTML import, for an RtfDocument.
			ERSchema erschema = ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			
			LogicIntf logicFunc = createLogicFunc(erschema, fms);
			ReportSchema/*?*/ reportOrNull = logicFunc.tryImportRtf(rtfData);
			if (reportOrNull != null) {
				return GenrapGrs.create(reportOrNull, null, null, RSQueryArgs.EMPTY, DatabaseServerOption.createNone(), null);
			}
			return null;
		}

		//******
		
		private static RSQueryArgs doValidateAndCorrectArgs(RSQueryArgs args, RSEntityParams entityParams, RSQueryValueParams valueParams, ODDLSchema/*?*/ oddlOrNull, genrap.lang.Dictionary dictionary) {
			// A fresh ODL validator checks the arguments against the report's entity parameters
			// (converted to query parameters) and value parameters, and against the schema if one
			// is given.
			ODLValidatorIntf validator = ODLFactory.createValidator();
			RSQueryArgsValidationResult valArgRes = validator.validateAPIArgs(args, extractRSQueryParams(entityParams), valueParams, oddlOrNull);
			RSQueryArgs retArgs;
			// The arguments carried by a correct result are returned in place of the input.
			if (valArgRes.isCorrect()) {
				retArgs = valArgRes.asCorrect();
			} else if (valArgRes.isIncorrect()) {
				// Incorrect parameters are reported through ErrorImpl; if that call returns, the
				// original arguments are returned.
				new ErrorImpl(dictionary).throwOrShow(GenrapError.createIncorrectReportParameters(), new java.lang.Exception(), true);
				retArgs = args;
			}else {
				throw Err.errM(valArgRes);
			}
			return retArgs;
		}

		/// <summary>
		/// Flattens entity parameters into query parameters under the same keys, each value
		/// replaced by its getRef(). No entries gives RSQueryParams.EMPTY.
		/// </summary>
		private static RSQueryParams extractRSQueryParams(RSEntityParams entityParams) {
			RSEntityParams.Entry[] entries = entityParams.getAll();
			RSQueryParams res = RSQueryParams.EMPTY;
			for (int i = 0; i < entries.Length; i++) {
				RSEntityParams.Entry entry = entries[i];
				Err.errN(entry);
				res = res.put(entry.key, entry.value.getRef());
			}
			return res;
		}

		//****** promptowanie
		
		private static RSQueryArgs parametersPrompting(GenrapGrs grs, 
													   ReportAndLogic reportAndLogicFunc, 
													   ODDLDataSource dataSource,
													   RSQueryArgs passedQueryArgs,
													   Dictionary dictionary,
													   CompsFactory cFactory,
													   ParentComp parentComp,
													   SchemaPrivileges/*?*/ privilegesOrNull,
													   ProcDispatcher uiThread,
													   IconMappings iconMapping)
		{
			// Gathers what the prompt needs from a grs and its ReportAndLogic: the user-function
			// names from the proxy, a schema and the grs's saved arguments.
			UFNames ufn = reportAndLogicFunc.getAppProxy().getLogic().getUfs().getNames();
			// Unlike createReportAndLogicFunc, this replaces only a null schema from the data
			// source; an empty one is used for the prompt as it is.
			ODDLSchema/*?*/ oddlOrNull = grs.tryGetOddlSchema();
			if (oddlOrNull == null) {
				ODDLSchemaResult odschmRes = dataSource.retrieveODDL();
				if (odschmRes.isCancel()) {
					throw Err.err("retrieveODDL Cancel");
				}
				if (odschmRes.isError()) {
					throw Err.err("retrieveODDL Error");
				}
				if (odschmRes.isSchema()) {
					oddlOrNull = odschmRes.asSchema();
				} else {
					throw Err.errM(odschmRes);
				}
			}
			
			RSQueryArgs initQueryArgs = grs.getArgs();
			
			// Passes the privileges the caller supplied to the prompt.
			return parametersPrompting(grs.getRpt(), dataSource, oddlOrNull, initQueryArgs, passedQueryArgs, dictionary, cFactory, parentComp, ufn, privilegesOrNull, uiThread, iconMapping);
		} 

		/// <summary>
		/// Passes the report's prompting settings (which may be absent), its value and entity
		/// parameters, the data source and schema, both argument sets and the UI pieces to
		/// ParametersPrompting.promptParameters. Its arguments are returned unchanged.
		/// </summary>
		private static RSQueryArgs parametersPrompting(ReportSchema rs, 
													 ODDLDataSource ds, 
													 ODDLSchema oddl, 
													 RSQueryArgs initQueryArgs, 
													 RSQueryArgs passedQueryArgs,
													 Dictionary dictionary,
													 CompsFactory cFactory,
													 ParentComp parentComp,
													 UFNames ufn,
													 SchemaPrivileges /*may be null */privilegesOrNull,
													 ProcDispatcher uiThread,
													 IconMappings iconMapping) 
		{
			RSQueryArgs retArgs = ParametersPrompting.promptParameters(rs.tryGetPromptingSettings(), rs.getValueParams(), rs.getEntityParams(), ds, oddl, 
						initQueryArgs, passedQueryArgs, dictionary, cFactory, parentComp, 
						ufn, privilegesOrNull, uiThread, iconMapping);
			return retArgs;
		}
		
		//*****
		
		private class ReportDataAndLogic {
			/// <summary>
			/// Logic, report and fetched tree handed from createReportDataAndLogicFunc to the
			/// renderers. dataOrNull is null only when tryFetchData returned null.
			/// </summary>
			public readonly LogicIntf logicFunc;
			public readonly ReportSchema report;
			public readonly TreeData/*?*/ dataOrNull;

			public ReportDataAndLogic(LogicIntf logicFunc, ReportSchema report, TreeData/*?*/ dataOrNull) {
				this.logicFunc = logicFunc;
				this.report = report;
				this.dataOrNull = dataOrNull;
			}
		}
		
		/// <summary>
		/// Error handler given to each APIAppProxy built in this class; notifyBugReport and dispose
		/// do nothing.
		/// </summary>
		private class MyErrorHandler : genrap.ui.appLogic.models.proxyintf.ErrorHandler {
			public void notify(string error) {
				Err.err(error);
			}

			public void notifyBugReport(java.lang.Throwable t) {
			}
			
			public void dispose() {
				
			}
		}
	}
}
