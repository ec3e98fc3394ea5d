/*
 * Declares the report-logic operations that the UI calls, covering print and style access, sort,
 * filter and group-by expressions, parsing and pretty-printing of expressions, expression
 * environments, clipboard and paste remapping, grid and row sizes, and HTML and RTF conversion.
 * Many methods take no arguments, so their answers depend on state kept by the implementing
 * object. Parsed and printed expressions are tied to an ExtendedEnv and, for most parse and print
 * calls, a UFNames value. Callers get an environment from one of the tryGet...Env methods and pass
 * it back into these calls.
 */
using System;
using genrap.logic.intf.types;
using genrap.odl.intf.types.expr;

namespace genrap.ui.appLogic.models
{
	/// <summary>
	/// The full logic surface. The interfaces in the intf namespace each expose subsets of it,
	/// sometimes under different method names, such as tryGetAvailableFilterFields for
	/// tryGetAvailableFilds.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface LogicMethodsIntf
	{
		genrap.logic.intf.PrintIntf tryCreatePrintIntf();
		genrap.logic.intf.types.BorderModify tryGetBorderStyle();
		genrap.logic.intf.types.BackgroundStyleModify tryGetBackgroundStyle();
		genrap.reportschema.ExprWithEnvs tryGetExprWithEnvs();
		genrap.odl.intf.types.query.SortOrderOption tryGetSortOrder();
		
		genrap.logic.intf.types.FilterExprsOption tryGetFilterExpr();
		
		genrap.odl.intf.types.expr.GroupByExpr tryGetGroupByExpr();
		
		genrap.logic.intf.types.FilterAvailableFields tryGetAvailableFilterFields();
		genrap.logic.intf.types.ValueRefExpr tryGetCurrentExprForFilter();
		/// <summary>
		/// The two filter calls go in opposite directions. The first turns a FilterExpr into a
		/// ValueExpr. The second rebuilds a FilterExpr from a ValueExpr and needs an ERSchema and
		/// an environment to do so.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr tryConvertFilterExpr(genrap.logic.intf.types.FilterExpr filterExpr);
		genrap.logic.intf.types.FilterExpr tryExtractValueExprForFilter(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.expr.ValueExpr expr);
		genrap.reportschema.clipboard.RSClipboard tryGetSelectedContent();
		/// <summary>
		/// Boxed Boolean results allow a third, absent answer as well as true and false.
		/// </summary>
		java.lang.Boolean tryIsInsideSelection(genrap.logic.intf.types.Loc loc);
		java.lang.Boolean tryIsOnSpecialPlace(genrap.logic.intf.types.Loc loc);
		/// <summary>
		/// Paste remapping comes in two forms. This one works from pasted ClipboardData, while
		/// tryGetRemapperDataForLoc works from a location and an RSClipboard. Both take the same
		/// special flag.
		/// </summary>
		genrap.reportschema.DataRemapperArray tryGetRemapperData(genrap.convertschema.ClipboardDataToPaste data, bool special);
		
		/// <summary>
		/// This overload takes no environment, so the check depends on the implementer's state. The
		/// later overload takes explicit environments instead.
		/// </summary>
		genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(System.String expr);
		java.lang.Boolean tryIsInsideGrid();
		java.lang.Boolean tryIsGridSelected();
		genrap.logic.intf.types.ImageSize tryGetImageSize();
		java.lang.Boolean tryCanRemoveEntityParam(System.String paramName);
		/// <summary>
		/// All three parsers take their arguments in the order text, environment, UFNames.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(System.String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
		genrap.odl.intf.types.expr.ForExpr tryParseForExpr(System.String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
		genrap.reportschema.document.ExprKind tryParseExprKind(System.String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
		
		/// <summary>
		/// The value-expression printers take UFNames before the environment, which is the reverse
		/// of the parsers. The differing types keep a swapped pair from compiling.
		/// </summary>
		System.String tryPrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		System.String tryNicePrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		/// <summary>
		/// The ExprKind printer needs a folio environment as well as the normal one.
		/// </summary>
		System.String tryPrettyPrintExpr(genrap.reportschema.document.ExprKind expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv, genrap.ufn.intf.types.UFNames ufn);
		genrap.logic.intf.types.RSClipboardData tryGetClipboardData(bool asRtf);
		genrap.reportschema.ClipContextOption tryGetClipboardDataContext();
		genrap.reportschema.DataRemapperArray tryGetRemapperDataForLoc(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clip, bool special);
		/// <summary>
		/// Unlike ExprTextIntf, this takes the folio flag, so the folio environment is chosen by
		/// the flag and not by a separate method.
		/// </summary>
		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentExprEnv(bool isFolio);
		genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnv(System.String id, bool isFolio);
		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(bool inside);
		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentFilterExprEnv();
		/// <summary>
		/// The ForExpr printer takes the environment before UFNames. tryNicePrettyPrintForExpr
		/// takes them the other way round.
		/// </summary>
		System.String tryPrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
		genrap.reportschema.clipboard.RSClipboard tryGetUFExprContent(genrap.ufn.intf.types.UFExpr expr, genrap.reportschema.clipboard.EntityTail tail);
		genrap.odl.intf.types.query.SortAvailableFields tryGetAvailableSortFields();
		genrap.odl.intf.types.datatypes.DataType tryGetDataType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env);
		/// <summary>
		/// The report conversions share a dictionary for text and a data option for which tree data
		/// to include.
		/// </summary>
		genrap.convertschema.ConvertCellResult tryConvertReportToConvertCell(genrap.ui.lang.Dictionary dict, genrap.logic.intf.types.TreeDataOption dataOpt);
		
		/// <summary>
		/// Link expressions use the order UFNames, then environment, for both printing and parsing.
		/// </summary>
		System.String tryPrettyPrintLinkExpr(genrap.odl.intf.types.expr.LinkExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		genrap.odl.intf.types.expr.LinkPath tryParseLinkPath(System.String text, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		
		java.lang.Boolean tryCanChangeBaseRefGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr expr);
		
		/// <summary>
		/// tryGetItemsFromSelection at the end has the same signature and return type as this
		/// method. The two differ only in name.
		/// </summary>
		genrap.odl.intf.types.expr.GroupByExpr tryGetGroupItemsFromSelection();
		
		java.lang.Boolean tryIsFound(System.String text, bool dirFwd, bool caseSens, bool searchInData);
		/// <summary>
		/// The margin, column and row size getters return Length values and take no arguments, so
		/// they read whatever table grid the implementer holds.
		/// </summary>
		genrap.logic.intf.types.CommonMargin tryGetCellSelCommonMargin();
		genrap.reportschema.@base.Length tryGetTableGridMaxXMargin();
		genrap.reportschema.@base.Length tryGetTableGridMaxYMargin();
		
		genrap.reportschema.document.RSColsWidth tryGetTableGridColsWidth();
		
		genrap.reportschema.@base.Length tryGetTableGridWidth();
		
		genrap.reportschema.@base.Length tryGetMaxColWidth();
		
		/// <summary>
		/// Unlike the two tryGetRemapperData methods, this mapping is derived from entity
		/// parameters rather than from clipboard content.
		/// </summary>
		genrap.reportschema.DataRemapperArray tryGetMappings(genrap.reportschema.document.RSEntityParams @params);
		
		genrap.reportschema.LinkedReposedReport tryGetActiveLinkedReport();
		
		/// <summary>
		/// The directory receives the images written during HTML conversion.
		/// </summary>
		genrap.logic.intf.types.HTMLPageResult tryConvertReportToHtml(System.String imgsDir, genrap.ui.lang.Dictionary dict, genrap.logic.intf.types.TreeDataOption dataOpt);
		/// <summary>
		/// RTF output is returned as RtfElems rather than as a page result. Its options object
		/// takes the place of the image directory used by the HTML conversion.
		/// </summary>
		genrap.renderschema.RtfElems tryConvertReportToRtf(genrap.ui.lang.Dictionary dict, genrap.logic.intf.types.RtfExportDialogOptions options, genrap.logic.intf.types.TreeDataOption dataOpt);
		
		/// <summary>
		/// Imports turn parsed HTML or RTF into a new report schema.
		/// </summary>
		genrap.reportschema.document.ReportSchema tryImportHtml(genrap.convertschema.HtmlData htmLData);
		
		genrap.reportschema.document.ReportSchema tryImportRtf(genrap.convertschema.rtf.RtfDocument rtfData);
		genrap.reportschema.document.ChartDesc tryGetCurrentChartDesc();
		/// <summary>
		/// The remap receives the entity reference, environment reference and link path separately,
		/// alongside the environment the expression belongs to.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr tryRemapExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.query.ExtendedEnv env);
		/// <summary>
		/// The drop environment depends on both the target location and the clipboard content being
		/// dropped.
		/// </summary>
		genrap.odl.intf.types.query.ExtendedEnv tryGetDropExprEnv(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard);
		genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForBaseRef(System.String baseRef);
		genrap.logic.intf.types.GridAccessibleExprs tryGetGridAccessibleExprs(genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv);
		/// <summary>
		/// Both methods share the same signature of two ints returning an environment.
		/// </summary>
		genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx);
		genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForLink(int ix, int ixx);
		genrap.reportschema.document.ChartDesc tryCreateChartDescFromGrid();
		
		/// <summary>
		/// Overload that checks against given environments instead of the current ones.
		/// </summary>
		genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(System.String expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv);
		
		genrap.reportschema.document.RSAnchorData tryGetAnchor();
		/// <summary>
		/// No font is passed, so the answer refers to state held by the implementer.
		/// </summary>
		java.lang.Boolean tryGetIsFontAvailable();	
		
		genrap.logic.intf.types.SplitInfo tryGetSplitInfo();
		
		/// <summary>
		/// Unlike the try-prefixed methods, inline takes an explicit ERSchema together with the
		/// environment.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr inline(genrap.odl.intf.types.expr.ValueExpr vExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema schema);
		System.String prettyPrintFunction(genrap.odl.intf.types.fixer.Functions function);
		
		/// <summary>
		/// This is the row counterpart of tryGetTableGridColsWidth, and tryGetMaxRowHeight pairs
		/// with tryGetMaxColWidth.
		/// </summary>
		genrap.reportschema.document.RSRowsHeightArray tryGetTableRowHeight();
		
		genrap.reportschema.@base.Length tryGetMaxRowHeight();
		genrap.reportschema.document.BarcodeDesc tryGetBarcodeDesc();
		
		/// <summary>
		/// Returns the expression text as a string.
		/// </summary>
		System.String tryGetExprStr();
		
		/// <summary>
		/// The nice printer takes UFNames before the environment, the reverse of
		/// tryPrettyPrintForExpr.
		/// </summary>
		System.String tryNicePrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr forExpr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection();
	}
}
