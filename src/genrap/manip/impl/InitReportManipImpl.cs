/*
 * Builds the starting content of a report: a grid of entity rows, a simpler grid with no sort or
 * filter, or a form of labelled expressions bound to an entity parameter. The two grid methods
 * build a query environment from the report's parameters, have createGrid assemble an RSGrid with
 * one column per attribute, and insert it at the caret through ContentManip before converting and
 * validating the result. The form method instead chains TextManip calls, threading the report,
 * page breaks, caret and caret array from each call into the next. Attribute names are resolved
 * through the UF names, and each attribute's display format comes from a matching UF expression
 * when one exists.
 */
using genrap.manip.impl.common.helpers;
using genrap.odl;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.datatypes;
using genrap.ufn;
using genrap.ufn.intf.types;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.clipboard;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.intf;
using genrap.reportschema.document;
using genrap.manip.impl.complex;
using genrap.manip.impl.shape;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.types;
using genrap.manip.impl.expr;
using genrap.manip.impl.validator;
using genrap.manip.intf;
using genrap.manip.impl.structmanip;
using genrap.manip.intf.types;
using BreakSymbolFormat = genrap.reportschema.document.BreakSymbolFormat;
using ExprFormatKind = genrap.reportschema.document.ExprFormatKind;
using StringArray = genrap.reportschema.document.StringArray;
namespace genrap.manip.impl
{

/// <summary>
/// Stateless: every method works only on its arguments and returns a new validated ManipResult.
/// </summary>
public class InitReportManipImpl : InitReportManip
{
    /// <summary>
    /// Inserts a grid whose rows are sorted and filtered as the list describes, then places the
    /// caret at the end of the new grid.
    /// </summary>
    public virtual ManipResult insertGrid(string entity, StringArray attrs, InitReportList list, ReportSchema report, RSCaret caret, NewElemStyle style, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema er, UFNames ufn)
    {
        // The query environment holds the report's entity parameters as query parameters plus its
        // value parameters, with no named expressions yet.
        RSQueryParams queryParams = extractRSQueryParams(report.getEntityParams());
        QueryEnv emptyEnv = ODLFactory.createEnvHelpers().mkEmptyEnv(queryParams, report.getValueParams());
        ExprDict emptyDict = ExprDict.EMPTY;
        ExtendedEnv env = ExtendedEnv.create(emptyEnv, emptyDict);
        RSGrid grid = createGrid(entity, attrs, list.getSort(), list.getFilter(), env, ufn, style, er);
        RSContent oldContent = report.getContent();
        ContentManip cm = new ContentManip(oldContent, caret.getPrefix());
        int index = 0;
        // Index 0 makes the grid the first element of the content that the caret prefix points to.
        cm.insertContentElem(RSContentElem.createGrid(grid), index);
        // The suffix is computed from the content after insertion, so it points past the grid just
        // added.
        caret = caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), index));
        RSContent newContent = cm.getResult();
        report = report.setContent(newContent);
        // The changed content is written back at the same caret prefix, and the shape from
        // ContentManip goes with it into the result.
        NewManipResult res = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), cm.getResult()), cm.getShape(), caret);
        ManipResult res2 = ResultConverter.convert(res, breaks, carets);
        return Validator.validate(res2);
    } //method insertGrid
    
    /// <summary>
    /// Inserts one line per attribute, each holding the label text, the bound expression with its
    /// format, and a line break.
    /// </summary>
    public virtual ManipResult insertForm(string entity, StringArray attrs, string paramName, ReportSchema report, RSCaret caret, NewElemStyle style, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema er, UFNames ufn)
    {
        RSEntityParam param = report.getEntityParams().tryGet(paramName);
        // An unknown parameter leaves the report unchanged and returns no caret.
        if (param == null)
            return ManipResult.create(report, breaks, genrap.manip.intf.types.CaretResult.createNone(), carets, genrap.manip.intf.types.ExprResult.createFromSel());
        UFNIntf ufnApi = UFNFactory.create();
        entity = ufnApi.getRefForUFName(entity, ufn).getEntityName();
        TextManip tm = new TextManipImpl();
        // With an empty attrs list the loop never runs, so this unchanged result is what gets
        // validated and returned.
        ManipResult res = ManipResult.create(report, breaks, genrap.manip.intf.types.CaretResult.createNone(), carets, genrap.manip.intf.types.ExprResult.createFromSel());
        // The incoming page breaks are kept as a fallback for any step whose result carries none.
        RSLinePtrs newPageBreaks = breaks;
        for (int i = 0;i < attrs.size();i++)
        {
            string attr = attrs.get(i);
            // The user-facing attribute name is replaced by its key, which the expression
            // identifier and the UF lookups below use.
            attr = ufnApi.getRefForUFName(attr, entity, ufn).getKey();
            string ufLab = ufnApi.getAttrUFName(ufn, EntityRef.create(entity), AttrRef.create(attr));
            UFExpr expr = tryGetExprFromUfn(attr, entity, ufn);
            genrap.reportschema.document.ExprFormat fmt;
            // Without a UF expression the attribute's own UF format is used; with one, its format,
            // or plain text with no break symbol if it has none.
            if (expr == null)
            {
                fmt = ExprFormatConverter.convert(ufnApi.getAttrUFFormat(ufn, EntityRef.create(entity), AttrRef.create(attr)));
            } //if
            else
            {
                genrap.ufn.intf.types.ExprFormat defFmt = expr.tryGetFormat();
                if (defFmt != null)
                {
                    fmt = ExprFormatConverter.convert(defFmt);
                } //if
                else
                {
                    fmt = genrap.reportschema.document.ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone());
                } //else
            } //else
            // For parameter p and attribute key k this gives "[/p/k]", an expression reached
            // through the entity parameter.
            string exprIdent = "[/" + paramName + "/" + attr + "]";
            // Each step feeds the report, breaks, caret and caret array it returns into the next,
            // so the four steps per attribute must run in this order; two attributes make eight
            // calls.
            res = tm.insertText(ufLab + ": ", style, report, caret, breaks, carets);
            report = res.getReport();
            breaks = res.tryGetPageBreaks();
            if (breaks == null)
                breaks = newPageBreaks;
            // Every step must return a plain caret, otherwise getCaret throws and the form is
            // abandoned.
            caret = getCaret(res.getCaret());
            carets = res.getCaretArray();
            res = tm.insertExpr(exprIdent, "", style, report, caret, breaks, carets, er, ufn);
            report = res.getReport();
            breaks = res.tryGetPageBreaks();
            if (breaks == null)
                breaks = newPageBreaks;
            caret = getCaret(res.getCaret());
            carets = res.getCaretArray();
            // The format change targets a caret selection at the point just after the inserted
            // expression.
            RSSel caretSel = RSSel.createCaret(caret);
            res = tm.changeExprFormat(fmt, report, caretSel, breaks, carets);
            report = res.getReport();
            breaks = res.tryGetPageBreaks();
            if (breaks == null)
                breaks = newPageBreaks;
            caret = getCaret(res.getCaret());
            // The caret array is taken from every step, the format change included.
            carets = res.getCaretArray();
            // The line break puts the next attribute on its own line.
            res = tm.insertBr(style, report, caret, breaks, carets);
            report = res.getReport();
            breaks = res.tryGetPageBreaks();
            if (breaks == null)
                breaks = newPageBreaks;
            caret = getCaret(res.getCaret());
            carets = res.getCaretArray();
        } //for
        return Validator.validate(res);
    } //method insertForm
    
    /// <summary>
    /// Same as insertGrid, but with an empty sort and no filter, so every row of the entity is
    /// listed in stored order.
    /// </summary>
    public virtual ManipResult insertSimpleList(string entity, StringArray attrs, ReportSchema report, RSCaret caret, NewElemStyle style, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema er, UFNames ufn)
    {
        RSQueryParams queryParams = extractRSQueryParams(report.getEntityParams());
        QueryEnv emptyEnv = ODLFactory.createEnvHelpers().mkEmptyEnv(queryParams, report.getValueParams());
        ExprDict emptyDict = ExprDict.EMPTY;
        ExtendedEnv env = ExtendedEnv.create(emptyEnv, emptyDict);
        InitReportListSort emptySort = InitReportListSort.EMPTY;
        RSGrid grid = createGrid(entity, attrs, emptySort, null, env, ufn, style, er);
        RSContent oldContent = report.getContent();
        ContentManip cm = new ContentManip(oldContent, caret.getPrefix());
        int index = 0;
        cm.insertContentElem(RSContentElem.createGrid(grid), index);
        caret = caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), index));
        RSContent newContent = cm.getResult();
        report = report.setContent(newContent);
        NewManipResult res = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), cm.getResult()), cm.getShape(), caret);
        ManipResult res2 = ResultConverter.convert(res, breaks, carets);
        return Validator.validate(res2);
    } //method insertSimpleList
    
    /// <summary>
    /// Copies each entity parameter's key and reference into a query-parameter map, in the order
    /// getAll returns them.
    /// </summary>
    private static RSQueryParams extractRSQueryParams(RSEntityParams entityParams)
    {
        RSEntityParams.Entry[] entries = entityParams.getAll();
        RSQueryParams result = RSQueryParams.EMPTY;
        for (int i = 0;i < entries.Length;i++)
        {
            RSEntityParams.Entry entry = entries[i];
            ManipErrors.errN(entry);
            result = result.put(entry.key, entry.value.getRef());
        } //for
        return result;
    } //method extractRSQueryParams
    
    /// <summary>
    /// Unwraps a caret result that must be a plain caret; none, selection, remove-selection or any
    /// other kind throws wrongData.
    /// </summary>
    private RSCaret getCaret(CaretResult caret)
    {
        if (caret.isNone())
        {
        throw ManipErrors.wrongData();
        } //if
        if (caret.isCaret())
            return caret.asCaret();
        if (caret.isSel())
        {
        throw ManipErrors.wrongData();
        } //if
        if (caret.isRemoveSel())
        {
        throw ManipErrors.wrongData();
        } //if
        throw ManipErrors.wrongData();
    } //method getCaret
    
    /// <summary>
    /// Builds a grid iterating the entity, with one header cell and one detail cell per attribute,
    /// in the order of attrs.
    /// </summary>
    private RSGrid createGrid(string entName, StringArray attrs, InitReportListSort sort, string filterExprOrNull, ExtendedEnv env, UFNames ufn, NewElemStyle style, ERSchema er)
    {
        UFNIntf ufnApi = UFNFactory.create();
        // The entity may arrive as a UF name and is resolved to its entity name before any lookup.
        entName = ufnApi.getRefForUFName(entName, ufn).getEntityName();
        string entLab = ufnApi.getEntityUFName(ufn, EntityRef.create(entName));
        ExprDict exprsDict = ExprDict.EMPTY;
        // The main iterator identifier is derived from the entity's label and registered in the
        // dictionary, so later column identifiers are generated against it.
        string mainIterIdent = IdentGenerator.getIdent(entLab, exprsDict);
        ExprDict withMainIter = exprsDict.put(NamedExpr.create(mainIterIdent, NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
        exprsDict = withMainIter;
        QueryEnv baseEnv = env.getEnv();
        // The entity is pushed under the main iterator identifier, and the filter and sort
        // expressions below are parsed in this environment.
        QueryEnv entityEnv = ODLFactory.createEnvHelpers().pushEntity(baseEnv, EntityRefOption.createEntity(EntityRef.create(entName)), EnvIdent.createIdent(mainIterIdent));
        env = env.setEnv(entityEnv);
        int size = attrs.size();
        ValueExpr forUseInGridExpr2;
        // A missing filter, or one that fails to parse, becomes the constant true, so no row is
        // excluded.
        if (filterExprOrNull == null)
        {
            ValueExpr trueExpr = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
            forUseInGridExpr2 = trueExpr;
        } //if
        else
        {
            ValueExpr forUseInGridExpr = ExpressionManipImpl.tryParseValueExpr(filterExprOrNull, env, ufn, er);
            if (forUseInGridExpr != null)
            {
                forUseInGridExpr2 = forUseInGridExpr;
            } //if
            else
            {
                ValueExpr trueExpr = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
                forUseInGridExpr2 = trueExpr;
            } //else
        } //else
        SortOrder sortOrderOrNull_v2;
        // Sort elements whose expression fails to parse are skipped; with three elements where the
        // second fails, the order holds the first and third.
        if (sort.size() == 0)
        {
            sortOrderOrNull_v2 = SortOrder.EMPTY;
        } //if
        else
        {
            SortOrder rslt = SortOrder.EMPTY;
            for (int i = 0;i < sort.size();i++)
            {
                InitReportListSortElem e = sort.get(i);
                ValueExpr expr = ExpressionManipImpl.tryParseValueExpr(e.getExpr(), env, ufn, er);
                if (expr == null)
                    continue;
                bool ascending = e.getAscending();
                rslt = rslt.add(OrderExpr.create(expr, ascending));
            } //for
            sortOrderOrNull_v2 = rslt;
        } //else
        // The iteration domain comes from DomainExpr.mkAll for the entity, limited by the filter
        // and ordered by the sort order.
        DomainExpr iterDomain = DomainExpr.mkAll(entName);
        genrap.odl.intf.types.expr.ForEntity forEntity = ForEntity.create(iterDomain, forUseInGridExpr2);
        genrap.odl.intf.types.expr.ForExpr forExpr = ForExpr.createForEntity(forEntity);
        OrderedForExpr orderedForExpr = OrderedForExpr.create(forExpr, sortOrderOrNull_v2);
        // The column count sizes the default border, columns, headers and page headers, so each
        // column index updated below already exists.
        RSGrid grd = RSGrid.create(IterRef.create(mainIterIdent, RSQueryBaseRef.create(orderedForExpr)), RSHAlign.createLeft(), GridHelper.createDefaultGridIndent(), GridHelper.createDefaultGridMargin(), GridHelper.createDefaultAvoidBreaking(), GridHelper.createDefaultGridBorder(size), GridHelper.createDefaultGridColumns(size), GridHelper.createDefaultGridHeader(size), GridHelper.createDefaultGridHeader(size), GridHelper.createDefaultGridPageHeader(size), GridHelper.createDefaultGridPageHeader(size), GridHelper.createDefaultAddBorderThickness(), GridHelper.createDefaultBackgroundStyle());
        for (int i = 0;i < attrs.size();i++)
        {
            string attr = attrs.get(i);
            // Column attributes go through the same UF-name-to-key resolution as in insertForm.
            attr = ufnApi.getRefForUFName(attr, entName, ufn).getKey();
            UFExpr expr = tryGetExprFromUfn(attr, entName, ufn);
            genrap.reportschema.document.ExprFormat fmt;
            SelectedAttrOrExpr attrOrExpr;
            // Plain attributes become attribute references with their UF format; attributes with a
            // UF expression use that expression and its format, or plain text if it has none.
            if (expr == null)
            {
                fmt = ExprFormatConverter.convert(ufnApi.getAttrUFFormat(ufn, EntityRef.create(entName), AttrRef.create(attr)));
                attrOrExpr = SelectedAttrOrExpr.createAttr(AttrRef.create(attr));
            } //if
            else
            {
                ValueExpr vExpr = expr.getExpr();
                genrap.ufn.intf.types.ExprFormat defFmt = expr.tryGetFormat();
                if (defFmt != null)
                {
                    fmt = ExprFormatConverter.convert(defFmt);
                } //if
                else
                {
                    ExprFormatKind plainKind = ExprFormatKind.createPlain();
                    BreakSymbolFormat noBreakSymbol = BreakSymbolFormat.createNone();
                    fmt = genrap.reportschema.document.ExprFormat.create(plainKind, noBreakSymbol);
                } //else
                attrOrExpr = SelectedAttrOrExpr.createExpr(vExpr);
            } //else
            // The header shows the attribute's UF name, which also seeds the column's identifier.
            string headerText = ufnApi.getAttrUFName(ufn, EntityRef.create(entName), AttrRef.create(attr));
            grd = GridHelper.updateGridHeader(grd, style, i, headerText);
            // Each column identifier is generated against every name registered so far, then added
            // to the dictionary at once.
            string iterIdent = IdentGenerator.getIdent(headerText, exprsDict);
            exprsDict = exprsDict.put(NamedExpr.create(iterIdent, NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, ExprOrigin.createOther()));
            // The detail cell uses an empty simple link path, so the value is read straight from
            // the iterated entity.
            grd = GridHelper.updateGridDetail(grd, style, i, attrOrExpr, ScalarLinkPath.createSimple(LinkPath.EMPTY), iterIdent, fmt, er, entName);
        } //for
        return grd;
    } //method createGrid
    
    /// <summary>
    /// Returns the first UF expression whose entity name and attribute key both match, or null when
    /// there are no UF expressions or none matches.
    /// </summary>
    private UFExpr tryGetExprFromUfn(string attr, string entName, UFNames ufn)
    {
        UFExprs exprs = ufn.tryGetUfExprs();
        if (exprs == null)
            return null;
        for (int i = 0;i < exprs.size();i++)
        {
            UFExpr expr = exprs.get(i);
            if (com.ms.vjsharp.lang.StringImpl.equals(expr.getEntity().getEntityName(), (object)entName) && com.ms.vjsharp.lang.StringImpl.equals(expr.getAttr().getKey(), (object)attr))
                return expr;
        } //for
        return null;
    } //method tryGetExprFromUfn
    
    /// <summary>
    /// A border line with no style, zero width and transparent colour.
    /// </summary>
    private static RSBorderLine createEmptyBorderLine()
    {
        return RSBorderLine.create(LineStyle.createNone(), LengthHelper.createZero(), Color.createTransparent());
    } //method createEmptyBorderLine
    
    /// <summary>
    /// Builds an empty left-to-right paragraph with 0.1 cm on the first two margins, no borders, no
    /// tab stops and at-least 1 mm line spacing.
    /// </summary>
    private static RSPar createDummyPar(RSFont font)
    {
        RSParElems dummyPars = RSParElems.EMPTY;
        RSMargin margin = RSMargin.create(LengthHelper.createCm(0.1), LengthHelper.createCm(0.1), LengthHelper.createZero(), LengthHelper.createZero());
        RSParBorder border = RSParBorder.create(createEmptyBorderLine(), createEmptyBorderLine(), createEmptyBorderLine(), createEmptyBorderLine());
        return RSPar.create(font, RSHTabPosArray.EMPTY, margin, border, RSTextAlign.createLeft(), RSDirection.createLeftToRight(), RSLineSpacing.createAtLeast(LengthHelper.createMm(1.0)), RSTextIndent.createNone(), dummyPars, false, GridHelper.createDefaultBackgroundStyle());
    } //method createDummyPar
} //class InitReportManipImpl

} //namespace genrap.manip.impl
