/*
 * Declares the central report-logic contract. initState builds the ELState from a report schema,
 * data and settings, and most other methods read that state. Those methods cover styles, clipboard
 * content, paste and drop remapping, base-reference sorting and filtering, expression parsing and
 * printing, layout metrics, and export to HTML, RTF and convert cells. Expression methods that do
 * not take a state take an ExtendedEnv instead, and often UFNames as well. That lets them work on
 * text outside any open editing state.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface LogicIntf
	{

		/// <summary>
		/// Both style queries depend only on the state. They return BorderModify and
		/// BackgroundStyleModify values, not full style objects.
		/// </summary>
		genrap.logic.intf.types.BorderModify getBorderStyle(genrap.logic.intf.types.ELState state);

		genrap.logic.intf.types.BackgroundStyleModify getBackgroundStyle(genrap.logic.intf.types.ELState state);

		genrap.reportschema.ExprWithEnvs tryGetExprWithEnvs(genrap.logic.intf.types.ELState state);

		/// <summary>
		/// Combines the incoming clipboard data with the special flag, the user-function names, the
		/// user-defined ER schema and allowParamAdd to produce a DataRemapperArray.
		/// tryDragDropRemapper below takes the same inputs plus a drop Loc, with an RSClipboard in
		/// place of ClipboardDataToPaste.
		/// </summary>
		genrap.reportschema.DataRemapperArray getPasteRemapper(genrap.logic.intf.types.ELState state, genrap.convertschema.ClipboardDataToPaste data, bool special, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.UserdefERSchema uschema, bool allowParamAdd);

		/// <summary>
		/// The only method here that returns an ELState. It takes the report schema, limited tree
		/// data, the user-function schema, the file ER schema, the data dictionary and the visual
		/// flags, together with convert and renderingInProgress flags.
		/// </summary>
		genrap.logic.intf.types.ELState initState(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.LimitedTreeData data, genrap.ufn.intf.types.UFSchema ufn, bool convert, genrap.odl.intf.types.erschema.ERSchema fileSchema, genrap.reportschema.SimpleDataDict sdd, genrap.config.VisualFlags vf, bool renderingInProgress);

		/// <summary>
		/// The selection can be read in four forms: own RSClipboard, plain text, RTF elements and
		/// HTML. getSelectedContent below also yields an RSClipboard, without the try prefix.
		/// </summary>
		genrap.reportschema.clipboard.RSClipboard tryGetSelectedContentDataAsOwn(genrap.logic.intf.types.ELState els);

		string tryGetSelectedContentDataAsTxt(genrap.logic.intf.types.ELState els);

		genrap.renderschema.RtfElems getSelectedContentDataAsRtf(genrap.logic.intf.types.ELState els);

		string tryGetSelectedContentDataAsHtml(genrap.logic.intf.types.ELState els);

		genrap.reportschema.clipboard.RSClipboard getSelectedContent(genrap.logic.intf.types.ELState els);

		/// <summary>
		/// Works from a ReportSchema and tree data, with no ELState. By contrast,
		/// convertReportToHtml further down starts from an ELState and returns an HTMLPageResult
		/// rather than an HTMLPage.
		/// </summary>
		genrap.renderschema.HTMLPage convertToHtml(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.TreeData dataOrNull, string imagesDir, bool xhtml, genrap.reportschema.SimpleDataDict sdd);

		genrap.reportschema.ClipContextOption getClipboardDataContext(genrap.logic.intf.types.ELState els);

		genrap.reportschema.DataRemapperArray tryGetDragDropRemapper(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard data, bool special, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.UserdefERSchema uschema, bool allowParamAdd);

		/// <summary>
		/// The base-reference queries read the current order, filter and group-by expressions from
		/// the state. Only the sort query also needs UFNames.
		/// </summary>
		genrap.odl.intf.types.query.SortOrderOption getBaseRefOrderExpr(genrap.logic.intf.types.ELState els, genrap.ufn.intf.types.UFNames ufNames);

		genrap.logic.intf.types.FilterExprsOption getBaseRefFilterExpr(genrap.logic.intf.types.ELState els);

		genrap.odl.intf.types.expr.GroupByExpr tryGetBaseRefGroupByExpr(genrap.logic.intf.types.ELState els);

		/// <summary>
		/// Tests a proposed GroupByExpr against the state before a caller changes the
		/// base-reference grouping.
		/// </summary>
		bool canChangeBaseRefGroupByExpr(genrap.logic.intf.types.ELState els, genrap.odl.intf.types.expr.GroupByExpr expr);

		genrap.logic.intf.types.FilterAvailableFields tryGetAvailableFilterFields(genrap.logic.intf.types.ELState els);

		genrap.logic.intf.types.ValueRefExpr tryGetCurrentExprForFilter(genrap.logic.intf.types.ELState els);

		/// <summary>
		/// The two filter conversions go in opposite directions. convertFilterExpr turns a
		/// FilterExpr into a ValueExpr on its own. extractValueExprForFilter turns a ValueExpr back
		/// into a FilterExpr and needs the ER schema and environment to do so.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr convertFilterExpr(genrap.logic.intf.types.FilterExpr filterExpr);

		genrap.logic.intf.types.FilterExpr extractValueExprForFilter(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.expr.ValueExpr expr);

		bool isInsideSelection(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc location);

		bool isOnSpecialPlace(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc);

		genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(genrap.logic.intf.types.ELState els, string expr, genrap.ufn.intf.types.UFNames ufNames);

		/// <summary>
		/// This overload takes both the main and the folio environment explicitly instead of
		/// deriving them from an ELState. It therefore suits checking text outside the editor.
		/// </summary>
		genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(string expr, genrap.ufn.intf.types.UFNames ufNames, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv);

		bool isInsideGridOrIter(genrap.logic.intf.types.ELState els);

		bool isGridSelected(genrap.logic.intf.types.ELState els);

		genrap.logic.intf.types.ImageSize tryGetImageSize(genrap.logic.intf.types.ELState els);

		bool canRemoveEntityParam(genrap.reportschema.document.ReportSchema report, string paramName);

		/// <summary>
		/// The parsers take text, an ExtendedEnv and UFNames. tryParseLinkPath lists UFNames before
		/// the environment, so argument order differs between these otherwise similar calls.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);

		genrap.odl.intf.types.expr.ForExpr tryParseForExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);

		genrap.reportschema.document.ExprKind parseExprKind(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);

		genrap.odl.intf.types.expr.LinkPath tryParseLinkPath(string text, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);

		/// <summary>
		/// The prettyPrintExpr overloads do not share an argument order. This one takes ExprKind
		/// with env, folioEnv, then ufn. The ValueExpr overload below takes ufn before env and has
		/// no folio environment.
		/// </summary>
		string prettyPrintExpr(genrap.reportschema.document.ExprKind expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv, genrap.ufn.intf.types.UFNames ufn);

		/// <summary>
		/// getCurrentExprEnv and getExprEnv differ only by the id argument, which names the
		/// expression whose environment is wanted. Both take the isFolio flag.
		/// </summary>
		genrap.odl.intf.types.query.ExtendedEnv getCurrentExprEnv(genrap.logic.intf.types.ELState els, bool isFolio);

		genrap.odl.intf.types.query.ExtendedEnv getExprEnv(genrap.logic.intf.types.ELState els, string id, bool isFolio);

		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentFilterExprEnv(genrap.logic.intf.types.ELState els);

		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(genrap.logic.intf.types.ELState els, bool inside);

		string prettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);

		string prettyPrintExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);

		string prettyNicePrintExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);

		string prettyPrintLinkExpr(genrap.odl.intf.types.expr.LinkExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);

		genrap.reportschema.clipboard.RSClipboard tryGetUFExprContent(genrap.logic.intf.types.ELState els, genrap.ufn.intf.types.UFExpr expr, genrap.reportschema.clipboard.EntityTail tail);

		genrap.odl.intf.types.query.SortAvailableFields getAvailableSortFields(genrap.logic.intf.types.ELState els);

		genrap.odl.intf.types.datatypes.DataType tryGetDataType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env);

		/// <summary>
		/// Takes both the tree data as dataOrNull and a separate TreeDataOption.
		/// convertReportToHtml and convertToRtf below take the option alone, together with an
		/// ELState.
		/// </summary>
		genrap.convertschema.ConvertCellResult convertReportToConvertCell(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.TreeData dataOrNull, genrap.logic.intf.types.TreeDataOption dataOpt, genrap.reportschema.SimpleDataDict sdd);

		genrap.odl.intf.types.expr.GroupByExpr tryGetGroupItemsFromSelection(genrap.logic.intf.types.ELState els);

		bool isFound(genrap.logic.intf.types.ELState els, string text, bool dirFwd, bool caseSens, bool searchInData);

		/// <summary>
		/// These layout queries return margins, widths and offsets of the current table or grid as
		/// Length values, or as RSColsWidth for the column widths. Each is read from the state
		/// alone.
		/// </summary>
		genrap.logic.intf.types.CommonMargin getCellSelCommonMargin(genrap.logic.intf.types.ELState els);

		genrap.reportschema.@base.Length getMaxTableGridXMargin(genrap.logic.intf.types.ELState els);

		genrap.reportschema.@base.Length getMaxTableGridYMargin(genrap.logic.intf.types.ELState els);

		genrap.reportschema.document.RSColsWidth getTableGridColsWidth(genrap.logic.intf.types.ELState els);

		genrap.logic.intf.types.CanSplit canSplitCell(genrap.logic.intf.types.ELState els);

		genrap.reportschema.@base.Length getTableGridWidth(genrap.logic.intf.types.ELState els);

		genrap.reportschema.@base.Length getMaxColWidth(genrap.logic.intf.types.ELState els);

		genrap.reportschema.@base.Length getAbsoluteParOffset(genrap.logic.intf.types.ELState els);

		genrap.reportschema.DataRemapperArray getMappings(genrap.logic.intf.types.ELState els, genrap.reportschema.document.RSEntityParams @params, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.UserdefERSchema uschema);

		genrap.reportschema.LinkedReposedReport tryGetActiveLinkedReport(genrap.logic.intf.types.ELState els);

		genrap.logic.intf.types.HTMLPageResult convertReportToHtml(genrap.logic.intf.types.ELState els, string imgsDir, genrap.reportschema.SimpleDataDict sdd, genrap.logic.intf.types.TreeDataOption dataOpt);

		/// <summary>
		/// The RTF names cross over with the HTML ones. convertReportToRtf works from a schema and
		/// tree data, while convertToRtf works from an ELState. For HTML, convertToHtml is the
		/// schema-based method.
		/// </summary>
		genrap.renderschema.RtfElems convertReportToRtf(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.TreeData td, genrap.reportschema.SimpleDataDict sdd, genrap.logic.intf.types.RtfExportDialogOptions options);

		genrap.renderschema.RtfElems convertToRtf(genrap.logic.intf.types.ELState els, genrap.reportschema.SimpleDataDict sdd, genrap.logic.intf.types.RtfExportDialogOptions options, genrap.logic.intf.types.TreeDataOption dataOpt);

		/// <summary>
		/// Both importers turn external content into a new ReportSchema, from HtmlData or an
		/// RtfDocument respectively.
		/// </summary>
		genrap.reportschema.document.ReportSchema tryImportHtml(genrap.convertschema.HtmlData htmlData);

		genrap.reportschema.document.ReportSchema tryImportRtf(genrap.convertschema.rtf.RtfDocument rtfData);

		/// <summary>
		/// tryGetCurrentChartDesc reads an existing chart description at the state.
		/// createChartDescFromGrid below builds one from the current grid, taking the same schema
		/// and UFNames.
		/// </summary>
		genrap.reportschema.document.ChartDesc tryGetCurrentChartDesc(genrap.logic.intf.types.ELState els, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);

		/// <summary>
		/// Rewrites a ValueExpr relative to the given entity reference, environment reference and
		/// link path, within the supplied environment.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr tryRemapExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.query.ExtendedEnv env);

		genrap.odl.intf.types.query.ExtendedEnv tryGetDropExprEnv(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard);

		genrap.odl.intf.types.query.ExtendedEnv getExprEnvForBaseRef(genrap.logic.intf.types.ELState els, genrap.ufn.intf.types.UFNames ufn, string baseRef);

		/// <summary>
		/// The condition-selection and link environment getters both take two int indices, ix and
		/// ixx, alongside the state.
		/// </summary>
		genrap.odl.intf.types.query.ExtendedEnv getExprEnvForCondSel(genrap.logic.intf.types.ELState els, int ix, int ixx);

		genrap.odl.intf.types.query.ExtendedEnv getExprEnvForLink(genrap.logic.intf.types.ELState els, int ix, int ixx);

		genrap.reportschema.document.ChartDesc createChartDescFromGrid(genrap.logic.intf.types.ELState els, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);

		genrap.logic.intf.types.GridAccessibleExprs getGridAccessibleExprs(genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv);

		genrap.reportschema.document.BarcodeDesc tryGetBarcodeDesc(genrap.logic.intf.types.ELState els, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);

		string tryGetExprStr(genrap.logic.intf.types.ELState els, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames enhancedUFNames);

		genrap.reportschema.document.RSAnchorData tryGetAnchor(genrap.logic.intf.types.ELState els);

		bool isFontAvailable(genrap.logic.intf.types.ELState els);

		/// <summary>
		/// Takes a value expression with its environment and ER schema, and returns a ValueExpr.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr inline(genrap.odl.intf.types.expr.ValueExpr vExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema schema);

		genrap.reportschema.@base.Length getMaxRowHeight(genrap.logic.intf.types.ELState els);

		genrap.reportschema.document.RSRowsHeightArray tryGetTableRowHeight(genrap.logic.intf.types.ELState els);

		string prettyPrintFunction(genrap.odl.intf.types.fixer.Functions function);

		string prettyNicePrintForExpr(genrap.odl.intf.types.expr.ForExpr forExpr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);

		/// <summary>
		/// Sits beside tryGetGroupItemsFromSelection above; both read a GroupByExpr from the
		/// current selection.
		/// </summary>
		genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection(genrap.logic.intf.types.ELState els);

	}
}
