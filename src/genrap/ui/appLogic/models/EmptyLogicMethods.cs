using genrap.logic.intf;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
using genrap.renderschema;
using genrap.convertschema;
using genrap.reportschema;
using java.lang;
using genrap.logic.intf.types;
using genrap.ui.lang;
using genrap.reportschema.document;
using genrap.reportschema.clipboard;
using genrap.reportschema.@base;

namespace genrap.ui.appLogic.models {
	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/models/LogicMethodsIntf;")]
	public class EmptyLogicMethods : LogicMethodsIntf
	{
		/// <summary>
		/// fontMS and schema go to LogicFactory on every delegating call; ufSchema and entsWPK are
		/// read in getUschema.
		/// </summary>
		private readonly genrap.logic.intf.FontMS fontMS;
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		private readonly genrap.ufn.intf.types.UFSchema ufSchema;
		private readonly genrap.odl.intf.types.erschema.EntsWithoutPK entsWPK;
		/// <summary>
		/// No argument is checked, so null references are stored exactly as given.
		/// </summary>
		public EmptyLogicMethods(UFSchema ufSchema, FontMS fontMS, ERSchema schema, EntsWithoutPK entsWPK) {
			this.ufSchema = ufSchema;
			this.fontMS = fontMS;
			this.schema = schema;
			this.entsWPK = entsWPK;
		}

		/// <summary>
		/// Builds a new LogicIntf from the given font service and schema; the instance overload
		/// below supplies this object's fields.
		/// </summary>
		private static LogicIntf createLogicFunc(FontMS fontMS, ERSchema schema) {
			return genrap.logic.factory.LogicFactory.createFunc(fontMS, schema);
		}
		
		private LogicIntf createLogicFunc() {
			return createLogicFunc(this.fontMS, this.schema);
		}

		/// <summary>
		/// Rebuilds the UserdefERSchema on each call from the base schema, the converted
		/// user-defined relations and entsWPK; nothing is cached.
		/// </summary>
		private UserdefERSchema getUschema() {
			genrap.odl.intf.types.erschema.UserdefERSchema userSchema = genrap.odl.intf.types.erschema.UserdefERSchema.create(
					schema, toUserDefRels(ufSchema.getUserDefRels()), entsWPK);

			return userSchema;
		}

		/// <summary>
		/// Starts from UserDefRels.EMPTY and keeps the value that add returns, one relation at a
		/// time. For an array holding r0 and r1 the result is EMPTY.add(r0).add(r1). An empty array
		/// gives EMPTY itself.
		/// </summary>
		private static UserDefRels toUserDefRels(UFUserDefRelArray userDefRels) {
			UserDefRels userDefRelsRes = UserDefRels.EMPTY;

			for (int index = 0; index < userDefRels.size(); index++) {
				userDefRelsRes = userDefRelsRes.add(userDefRels.get(index).getRel());
			}

			return userDefRelsRes;
		}

		/// <summary>
		/// Returns null without reading doc. The other print queries below behave the same way for
		/// their arguments.
		/// </summary>
		public virtual RenderDocDim tryGetPrintDim(PageablePrintDoc doc) {
			return null;
		}

		public virtual PrintIntf tryGetPrintFunc() {
			return null;
		}

		public virtual PrintProgressState tryExtractPrintState(PageablePrintDoc doc) {
			return null;
		}

		public virtual PageablePrintDoc tryCreatePageablePrinting(TreeData dataOrNull, Dictionary dict,
				PrintingScope scope) {
			return null;
		}

		public virtual PageablePrintingResult tryGetNextPage(PageablePrintDoc doc) {
			return null;
		}

		/// <summary>
		/// Boolean here is java.lang.Boolean, a reference type, so null is a third answer besides
		/// true and false; callers must not unbox it blindly.
		/// </summary>
		public virtual Boolean tryIsPageablePrintingFinished(PageablePrintDoc doc) {
			return null;
		}

		public virtual PageablePrintDoc tryCreatePageablePrinting(ReportSchema rs, TreeData dataOrNull,
				SimpleDataDict sdd, PrintingScope scope) {
			return null;
		}

		public virtual RenderDocDim tryGetPrintDim(ReportSchema rs) {
			return null;
		}

		public virtual BorderModify tryGetBorderStyle() {
			return null;
		}

		public virtual ExprWithEnvs tryGetExprWithEnvs() {
			return null;
		}

		public virtual PrintDoc tryGetPrinting() {
			return null;
		}

		public virtual PrintDoc tryGetPrinting(TreeData data) {
			return null;
		}

		public virtual SortOrderOption tryGetSortOrder() {
			return null;
		}

		public virtual FilterAvailableFields tryGetAvailableFilterFields() {
			return null;
		}

		public virtual FilterExprsOption tryGetFilterExpr() {
			return null;
		}

		public virtual RSClipboard tryGetSelectedContent() {
			return null;
		}

		public virtual Boolean tryIsInsideSelection(Loc loc) {
			return null;
		}

		public virtual Boolean tryIsOnSpecialPlace(Loc loc) {
			return null;
		}

		public virtual DataRemapperArray tryGetRemapperData(ClipboardDataToPaste data, bool special) {
			return null;
		}

		public virtual EntityStack tryGetCurrentEntityStackArray() {
			return null;
		}

		/// <summary>
		/// Whatever the text, the result is an error for the whole expression at position 0, coded
		/// with ExprErrorHelper.INTERNAL_ERROR and a null last argument. For "a+b" the description
		/// carries "a+b" and offset 0.
		/// </summary>
		public virtual ExprCorrectOption checkExprCorrect(string expr) {
			ExprErrorDescr error = genrap.logic.intf.types.ExprErrorDescr.create(expr, 0, 
					genrap.ui.appLogic.helpers.ExprErrorHelper.INTERNAL_ERROR, null);
			return ExprCorrectOption.createError(error);
		}

		public virtual Boolean tryCanChangeGridToIter() {
			return null;
		}

		public virtual Boolean tryIsInsideGrid() {
			return null;
		}

		public virtual Boolean tryIsInsideTable() {
			return null;
		}

		public virtual Boolean tryCanChangeIterToGrid() {
			return null;
		}

		public virtual Boolean tryIsGridSelected() {
			return null;
		}

		public virtual Boolean tryCanRemoveEntityParam(string paramName) {
			return null;
		}

		public virtual RSClipboardData tryGetClipboardData(bool asRtf) {
			return null;
		}

		/// <summary>
		/// This returns a None option object rather than null, so the result can be inspected
		/// without a null check.
		/// </summary>
		public virtual ClipContextOption tryGetClipboardDataContext() {
			return ClipContextOption.createNone();
		}

		public virtual DataRemapperArray tryGetRemapperDataForLoc(Loc loc, RSClipboard clip, bool special) {
			return null;
		}

		/// <summary>
		/// Builds an environment from an empty env stack, empty query and value parameters and an
		/// empty expression dictionary, so isFolio has no effect on the result.
		/// </summary>
		public virtual ExtendedEnv tryGetCurrentExprEnv(bool isFolio) {
			return ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, 
					RSQueryValueParams.EMPTY), ExprDict.EMPTY);
		}

		/// <summary>
		/// Gives the same empty environment as tryGetCurrentExprEnv; id and folio are not read.
		/// </summary>
		public virtual ExtendedEnv tryGetExprEnv(string id, bool folio) {
			return ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, 
					RSQueryValueParams.EMPTY), ExprDict.EMPTY);
		}

		/// <summary>
		/// Unlike the two expression-environment methods above, the grid environment is null rather
		/// than empty.
		/// </summary>
		public virtual ExtendedEnv tryGetCurrentGridEnv(bool inside) {
			return null;
		}

		public virtual ExtendedEnv tryGetCurrentFilterExprEnv() {
			return null;
		}

		public virtual RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail) {
			return null;
		}

		public virtual ValueRefExpr tryGetCurrentExprForFilter() {
			return null;
		}

		/// <summary>
		/// Conversion needs only the schema, so it is delegated to a new logic object instead of
		/// returning null.
		/// </summary>
		public virtual ValueExpr tryConvertFilterExpr(FilterExpr filterExpr) {
			return createLogicFunc().convertFilterExpr(filterExpr);
		}

		/// <summary>
		/// The er argument, not the stored schema, is what the logic call receives as its schema
		/// parameter.
		/// </summary>
		public virtual FilterExpr tryExtractValueExprForFilter(ERSchema er, ExtendedEnv env, ValueExpr expr) {
			return createLogicFunc().extractValueExprForFilter(er, env, expr);
		}

		public virtual SortAvailableFields tryGetAvailableSortFields() {
			return null;
		}

		public virtual ConvertCellResult tryConvertReportToConvertCell(Dictionary dict, TreeDataOption dataOpt) {
			return null;
		}

		public virtual Boolean tryIsFound(string text, bool dirFwd, bool caseSens, bool searchInData) {
			return null;
		}

		public virtual GroupByExpr tryGetGroupByExpr() {
			return null;
		}

		public virtual LinkPath tryParseLinkPath(string text, genrap.ufn.intf.types.UFNames ufn, ExtendedEnv env) {
			return null;
		}

		public virtual string tryPrettyPrintLinkExpr(LinkExpr expr, genrap.ufn.intf.types.UFNames ufn, ExtendedEnv env) {
			return null;
		}

		public virtual Boolean tryCanChangeBaseRefGroupByExpr(GroupByExpr expr) {
			return null;
		}

		public virtual GroupByExpr tryGetGroupItemsFromSelection() {
			return null;
		}

		public virtual CommonMargin tryGetCellSelCommonMargin() {
			return null;
		}

		public virtual ChartDesc tryGetCurrentChartDesc() {
			return null;
		}

		public virtual ChartDesc tryCreateChartDescFromGrid() {
			return null;
		}

		public virtual DataRemapperArray tryGetMappings(RSEntityParams @params) {
			return null;
		}

		public virtual LinkedReposedReport tryGetActiveLinkedReport() {
			return null;
		}

		/// <summary>
		/// A plain bool, so there is no null state: no link is ever reported active.
		/// </summary>
		public virtual bool isAnyLinkActive() {
			return false;
		}

		public virtual HTMLPageResult tryConvertReportToHtml(string imgsDir, Dictionary dict, TreeDataOption dataOpt) {
			return null;
		}

		/// <summary>
		/// Returns RtfElems.EMPTY instead of null, so an RTF export without a document yields no
		/// elements.
		/// </summary>
		public virtual RtfElems tryConvertReportToRtf(Dictionary dict, RtfExportDialogOptions options,
				TreeDataOption dataOpt) {
			return RtfElems.EMPTY;
		}

		/// <summary>
		/// Import builds a new ReportSchema from the input, so it works without an open report and
		/// is delegated.
		/// </summary>
		public virtual ReportSchema tryImportHtml(HtmlData htmlData) {
			return this.createLogicFunc().tryImportHtml(htmlData);
		}

		public virtual ReportSchema tryImportRtf(genrap.convertschema.rtf.RtfDocument rtfData) {
			return this.createLogicFunc().tryImportRtf(rtfData);
		}

		public virtual ExtendedEnv tryGetExprEnvForBaseRef(string baseRef) {
			return null;
		}

		public virtual ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx) {
			return null;
		}

		public virtual ExtendedEnv tryGetExprEnvForLink(int ix, int ixx) {
			return null;
		}

		public virtual ExtendedEnv tryGetDropExprEnv(Loc loc, RSClipboard clipboard) {
			return null;
		}

		public virtual RSAnchorData tryGetAnchor() {
			return null;
		}

		public virtual ImageSize tryGetImageSize() {
			return null;
		}

		public virtual Boolean tryGetIsFontAvailable() {
			return null;
		}

		/// <summary>
		/// The schema parameter is passed on to inline. It can differ from the stored schema, which
		/// is used only to build the logic object.
		/// </summary>
		public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema) {
			return this.createLogicFunc().inline(vExpr, env, schema);
		}

		public virtual Length tryGetTableGridMaxXMargin() {
			return null;
		}

		public virtual Length tryGetTableGridMaxYMargin() {
			return null;
		}

		public virtual RSColsWidth tryGetTableGridColsWidth() {
			return null;
		}

		public virtual Length tryGetMaxColWidth() {
			return null;
		}

		public virtual Length tryGetTableGridWidth() {
			return null;
		}

		public virtual Length tryGetMaxRowHeight() {
			return null;
		}

		public virtual RSRowsHeightArray tryGetTableRowHeight() {
			return null;
		}

		public virtual BarcodeDesc tryGetBarcodeDesc() {
			return null;
		}

		public virtual string tryGetExprStr() {
			return null;
		}

		public virtual GroupByExpr tryGetItemsFromSelection() {
			return null;
		}

		public virtual BackgroundStyleModify tryGetBackgroundStyle() {
			return null;
		}

		/// <summary>
		/// Runs ObjectImpl.clone(this), drops its result, and then returns base.MemberwiseClone(),
		/// a shallow copy that shares fontMS, schema, ufSchema and entsWPK with the original.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// The expression services below need no open report: they parse, print and type against
		/// the schema given to the constructor, like LogicMethods does.
		/// </summary>
		public virtual ValueExpr tryParseValueExpr(string text, ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) {
			return createLogicFunc().tryParseValueExpr(text, env, ufn);
		}

		public virtual ForExpr tryParseForExpr(string text, ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) {
			return createLogicFunc().tryParseForExpr(text, env, ufn);
		}

		/// <summary>
		/// The interface method has a try prefix, but the logic call is parseExprKind.
		/// </summary>
		public virtual ExprKind tryParseExprKind(string text, ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) {
			return createLogicFunc().parseExprKind(text, env, ufn);
		}

		/// <summary>
		/// Argument order changes here: the logic prettyPrintExpr takes (expr, ufn, env), while the
		/// ExprKind overload below takes (expr, env, folioEnv, ufn).
		/// </summary>
		public virtual string tryPrettyPrintValueExpr(ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, ExtendedEnv env) {
			return createLogicFunc().prettyPrintExpr(expr, ufn, env);
		}

		public virtual string tryNicePrettyPrintValueExpr(ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, ExtendedEnv env) {
			return createLogicFunc().prettyNicePrintExpr(expr, ufn, env);
		}

		public virtual string tryPrettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, genrap.ufn.intf.types.UFNames ufn) {
			return createLogicFunc().prettyPrintExpr(expr, env, folioEnv, ufn);
		}

		public virtual string tryPrettyPrintForExpr(ForExpr expr, ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) {
			return createLogicFunc().prettyPrintForExpr(expr, env, ufn);
		}

		/// <summary>
		/// The ForExpr variant keeps the interface's (expr, ufn, env) order, unlike
		/// tryPrettyPrintForExpr, which passes env before ufn.
		/// </summary>
		public virtual string tryNicePrettyPrintForExpr(ForExpr forExpr, genrap.ufn.intf.types.UFNames ufn, ExtendedEnv env) {
			return createLogicFunc().prettyNicePrintForExpr(forExpr, ufn, env);
		}

		public virtual string prettyPrintFunction(genrap.odl.intf.types.fixer.Functions function) {
			return createLogicFunc().prettyPrintFunction(function);
		}

		/// <summary>
		/// Types the expression against the given env and the schema held by the new logic object;
		/// no document is consulted.
		/// </summary>
		public virtual DataType tryGetDataType(ValueExpr expr, ExtendedEnv env) {
			return createLogicFunc().tryGetDataType(expr, env);
		}

		/// <summary>
		/// Both environments are passed through unchanged; the result depends only on them and the
		/// stored schema.
		/// </summary>
		public virtual GridAccessibleExprs tryGetGridAccessibleExprs(ExtendedEnv env, ExtendedEnv folioEnv) {
			return createLogicFunc().getGridAccessibleExprs(env, folioEnv);
		}

		/// <summary>
		/// Remapping rewrites expr along the given entity, env reference and link path through the
		/// logic object; nothing here inspects the arguments.
		/// </summary>
		public virtual ValueExpr tryRemapExpr(ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path, ExtendedEnv env) {
			return createLogicFunc().tryRemapExpr(expr, entityRef, envRef, path, env);
		}

		/// <summary>
		/// With no report open the answer is the same internal error as the one-argument check.
		/// </summary>
		public virtual ExprCorrectOption checkExprCorrect(string expr, ExtendedEnv env, ExtendedEnv folioEnv) {
			return checkExprCorrect(expr);
		}

		/// <summary>
		/// Split information needs an open grid, so the answer is null.
		/// </summary>
		public virtual SplitInfo tryGetSplitInfo() {
			return null;
		}

		/// <summary>
		/// Without a document no print interface is created, which matches tryGetPrintFunc.
		/// </summary>
		public virtual PrintIntf tryCreatePrintIntf() {
			return null;
		}
	}
}
