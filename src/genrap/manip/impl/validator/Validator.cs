/*
 * Checks a manipulation result against the report it carries, throwing a ManipErrors exception at
 * the first rule that fails and returning the same result object otherwise. The entry point checks
 * the schema first: the general schema validator, the identifier seed, and an id walk over the
 * report's data. It then checks the caret or selection, the page-break line pointers and the
 * current expression pointer. Each pointer is checked in the same order: resolve its container
 * through ReportManip.getContent, bound each index, confirm the target element's kind, then
 * descend into paragraphs, tables, grids, charts or links. Broken rules raise wrongData, variants
 * matching no known case raise inconsistentSchema, and a foreign seed raises internalError.
 * Separate entries walk UFExpr expressions in an empty environment; the only fields are readonly
 * or const.
 */
using genrap.manip.intf.types;
using genrap.reportschema.document;
using genrap.validator;
using genrap.manip.impl.err;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;

namespace genrap.manip.impl.validator
{
    /// <summary>
    /// Nearly every method is an overload named validate, so the compile-time type of the pointer
    /// argument picks which check runs; the private ones are reached through the public entries.
    /// </summary>
    public class Validator
    {
        /// <summary>
        /// Runs four checks in a fixed order against the report held by the result: the schema
        /// itself, then the caret, the page breaks (which may be absent) and the current
        /// expression. The static type each getter returns chooses the overload that runs.
        /// </summary>
        public static ManipResult validate(ManipResult result)
        {
            validate(result.getReport());
            validate(result.getReport(), result.getCaret());
            validate(result.getReport(), result.tryGetPageBreaks());
            validate(result.getReport(), result.getCurrentExpr());

            return result;
        }

        /// <summary>
        /// Three stages, each able to stop validation. First the general schema validator, whose
        /// failure gives wrongData. Then the identifier seed, which must equal DEFAULT_SEED or
        /// internalError is thrown. Then a data walk with an IdValidateVisitor, in an empty query
        /// environment built from the report's own entity and value parameters, using the
        /// expression dictionary extracted from the report.
        /// </summary>
        public static void validate(ReportSchema report)
        {
            if (!ReportSchemaValidatorFunc.isValid(report))
            {
                throw ManipErrors.wrongData();
            }
            IdentGenSeed seed = report.getSeed();
            if (!seed.eq(DEFAULT_SEED))
            {
                throw ManipErrors.internalError();
            }

            DataWalker walker = new DataWalker(null);
            
            QueryEnv env = DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams());
            ExprDict dict = ExpressionExtractor.extract(report, null);

            walker.walk(
                env, report,
                new IdValidateVisitor(dict));
            
        }

        /// <summary>
        /// A null list means there are no page breaks and passes, as does an empty list. Every
        /// pointer is checked against the report's top-level content, not against nested content.
        /// </summary>
        public static void validate(ReportSchema report, RSLinePtrs ptrs)
        {
            if (ptrs==null)
            {
                return;
            }
            RSContent content = report.getContent();
            for (int i=0; i<ptrs.size(); i++)
            {
                validate(content, ptrs.get(i));
            }
        }

        /// <summary>
        /// Dispatches on the selection's variant. A variant other than caret, grid, normal or table
        /// counts as a schema inconsistency rather than bad data, the same split this class uses
        /// for every unknown variant.
        /// </summary>
        public static void validate(ReportSchema report, RSSel sel)
        {
            if (sel.isCaret())
            {
                validate(report, sel.asCaret());
            }
            else if (sel.isGrid())
            {
                validate(report, sel.asGrid());
            }
            else if (sel.isNormal())
            {
                validate(report, sel.asNormal());
            }
            else if (sel.isTable())
            {
                validate(report, sel.asTable());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Breaks are checked before the caret, so when both are wrong the exception comes from the
        /// break list.
        /// </summary>
        public static void validate(ReportSchema report, RSLinePtrs breaks, RSCaret caret)
        {
            validate(report, breaks);
            validate(report, caret);
        }

        public static void validate(ReportSchema report, RSLinePtrs breaks, RSSel sel)
        {
            validate(report, breaks);
            validate(report, sel);
        }

        /// <summary>
        /// Each expression is wrapped in a VarRef around an RSQueryVarRef and walked with an
        /// EmptyVisitor in the shared empty environment. Nothing is collected: the walk is the
        /// whole check, and any exception it raises reaches the caller uncaught. An empty
        /// collection walks nothing and passes.
        /// </summary>
        public static void validate(UFExprs ufExprs)
        {
            ExprDict dict = ExprDict.EMPTY;
            EmptyVisitor visitor = new EmptyVisitor();
            VarRefWalker walker = new VarRefWalker(dict, visitor, null);

            dict = dict.put(NamedExpr.create("", NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
            for (int i = 0, size = ufExprs.size(); i < size; i++)
            {
                VarRef varRef = VarRef.create("", RSQueryVarRef.create(ufExprs.get(i).getExpr()));
                walker.walk(varRef, EMPTY_ENV);
            }

        }

        /// <summary>
        /// Single-expression form of the collection overload above, with the same wrapping, visitor
        /// and empty environment.
        /// </summary>
        public static void validate(UFExpr ufExpr)
        {
            ExprDict dict = ExprDict.EMPTY;
            EmptyVisitor visitor = new EmptyVisitor();
            VarRefWalker walker = new VarRefWalker(dict, visitor, null);

            dict = dict.put(NamedExpr.create("", NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
            VarRef varRef = VarRef.create("", RSQueryVarRef.create(ufExpr.getExpr()));
            walker.walk(varRef, EMPTY_ENV);
        }


        /// <summary>
        /// Seed every validated report must carry; a report with any other seed fails with
        /// internalError rather than wrongData.
        /// </summary>
        private static readonly IdentGenSeed DEFAULT_SEED = IdentGenSeed.create("", 0);

        /// <summary>
        /// Shared empty query environment for both UFExpr walks; createEmpty is called here with no
        /// parameters, so one instance serves every call.
        /// </summary>
        private static readonly QueryEnv EMPTY_ENV = DataEnvHelpers.createEmpty();


        /// <summary>
        /// Always true, so each ensure(cond ? VALID : !VALID) reduces to ensure(cond) and behaves
        /// the same.
        /// </summary>
        private const bool VALID = true;

        /// <summary>
        /// A caret is a prefix naming a container plus a suffix pointer inside it.
        /// ReportManip.getContent resolves the prefix, and the suffix is then checked against that
        /// content only.
        /// </summary>
        public static void validate(ReportSchema report, RSCaret caret)
        {
            RSContent content = ReportManip.getContent(report, caret.getPrefix());
            validate(content, caret.getSufix());
        }

        /// <summary>
        /// The resolved content is discarded, so whatever getContent does with a pointer it cannot
        /// follow is the whole check.
        /// </summary>
        public static void validate(ReportSchema report, RSReportContPtr contPtr)
        {
            ReportManip.getContent(report, contPtr);
        }

        /// <summary>
        /// Checks that one end of a normal selection matches the element it points at. Page-break
        /// and chart ends need only the right kind. Grid-row ends need the row's section to exist
        /// in the grid. Table-row ends need a table, and paragraph ends descend further.
        /// </summary>
        private static void validate(RSContentElem elem, RSSelElemPtr ptr)
        {
            if (ptr.isGridRow())
            {
                validateGrid(elem, ptr.asGridRow());
            }
            else if (ptr.isPageBr())
            {
                ensure(elem.isPageBr());
            }
            else if (ptr.isPar())
            {
                validate(elem, ptr.asPar());
            }
            else if (ptr.isTableRow())
            {
                validate(elem, ptr.asTableRow());
            }
            else if (ptr.isChart())
            {
                ensure(elem.isChart());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// A paragraph-end marker needs no index. An other-element pointer carries an element index
        /// that must name a non-text element, and a text pointer is checked down to the character.
        /// </summary>
        private static void validate(RSContentElem elem, RSSelParPtr ptr)
        {
            ensure(elem.isPar());
            RSPar par = elem.asPar();
            if (ptr.isParEnd())
            {
            }
            else if (ptr.isOtherElem())
            {
                validate(par, ptr.asOtherElem());
            }
            else if (ptr.isTextElem())
            {
                validate(par, ptr.asTextElem());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }


        /// <summary>
        /// Order matters here. The element index is bounded before the element is fetched, and the
        /// kind is confirmed as text before asText() is read, so every lookup uses a position
        /// already checked. The character position must be strictly below the text length: for a
        /// text of length 3, positions 0 to 2 pass and 3 fails. An empty text element can therefore
        /// never be pointed into.
        /// </summary>
        private static void validate(RSPar par, RSSelTextPtr ptr)
        {
            ensure(ptr.getParElemPos() >= 0 ? VALID : !VALID);
            ensure(ptr.getParElemPos() < par.getElems().size() ? VALID : !VALID);
            ensure(par.getElems().get(ptr.getParElemPos()).getKind().isText() ? VALID : !VALID);
            ensure(ptr.getCharPos() >= 0 ? VALID : !VALID);
            ensure(ptr.getCharPos() < par.getElems().get(ptr.getParElemPos()).getKind().asText().Length ? VALID : !VALID);
        }


        /// <summary>
        /// Counterpart for non-text elements: the index must be in range and the element must not
        /// be text.
        /// </summary>
        private static void validate(RSPar par, int ix)
        {
            ensure(ix >= 0 ? VALID : !VALID);
            ensure(ix < par.getElems().size() ? VALID : !VALID);
            ensure(!par.getElems().get(ix).getKind().isText() ? VALID : !VALID);
        }

        private static void validate(RSContentElem elem, int row)
        {
            ensure(elem.isTable());
            RSTable table = elem.asTable();
            validate(table, row);
        }

        private static void validateGrid(RSContentElem elem, RSIterRow row)
        {
            ensure(elem.isGrid());
            RSGrid grid = elem.asGrid();
            validate(grid, row);
        }

        /// <summary>
        /// The begin column and row are checked against zero, and the end column and row against
        /// the table's column and row counts. Both corner slots are then looked up, and neither may
        /// be covered.
        /// </summary>
        private static void validate(RSTable table, RSTableSelPtr begin, RSTableSelPtr end)
        {
            ensure(begin.getCol() >= 0 ? VALID : !VALID);
            ensure(begin.getRow() >= 0 ? VALID : !VALID);
            ensure(end.getCol() < table.getCols().size() ? VALID : !VALID);
            ensure(end.getRow() < table.getRows().size() ? VALID : !VALID);

            validateUncovered(table, begin);
            validateUncovered(table, end);
        }

        /// <summary>
        /// Compares the slot with a freshly created covered option through eq, so the test relies
        /// on eq comparing by value. A corner on a covered slot fails with wrongData.
        /// </summary>
        private static void validateUncovered(RSTable table, RSTableSelPtr ptr)
        {
            ensure(!table.getRows().get(ptr.getRow()).getCells().get(ptr.getCol()).eq(RSTableCellOption.createCovered()) ? VALID : !VALID);
        }

        /// <summary>
        /// Columns must satisfy 0 &lt;= begin &lt;= end &lt; column count. With 4 columns, begin 1
        /// and end 3 pass, while begin 3 and end 1 fail. The two rows are checked one at a time;
        /// their order is not compared.
        /// </summary>
        private static void validate(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end)
        {
            ensure(begin.getCol() >= 0 ? VALID : !VALID);
            ensure(begin.getCol() <= end.getCol() ? VALID : !VALID);
            ensure(end.getCol() < grid.getColumns().size() ? VALID : !VALID);
            validate(grid, begin.getRow());
            validate(grid, end.getRow());
        }

        /// <summary>
        /// Detail rows need no check. Every other row kind is valid only when the grid actually has
        /// that section, which the tryGet accessors report as null when it is absent.
        /// </summary>
        private static void validate(RSGrid grid, RSIterRow row)
        {
            if (row.isDetail())
            {
            }
            else if (row.isFooter())
            {
                ensure(grid.tryGetNormalFooter() != null ? VALID : !VALID);
            }
            else if (row.isHeader())
            {
                ensure(grid.tryGetNormalHeader() != null ? VALID : !VALID);
            }
            else if (row.isPageFooter())
            {
                ensure(grid.tryGetPageFooter() != null ? VALID : !VALID);
            }
            else if (row.isPageHeader())
            {
                ensure(grid.tryGetPageHeader() != null ? VALID : !VALID);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }


        /// <summary>
        /// Positions address elements plus the slot after the last one. With 3 elements, positions
        /// 0 to 2 take any line type, position 3 is accepted only as a before-element line, and
        /// position 4 fails. Empty content accepts any non-negative position with no further check.
        /// Returning at pos == size keeps the element lookup from reading past the end.
        /// </summary>
        private static void validate(RSContent content, RSLinePtr ptr)
        {
            ensure(ptr.getPos() >= 0 ? VALID : !VALID);
            if (content.getElems().size() == 0)
            {
                return;
            }
            else
            {
                // Parsed as pos < size || (pos == size && isBeforeElem), since && binds tighter
                // than ||.
                ensure(ptr.getPos() < content.getElems().size() || ptr.getPos() == content.getElems().size() && ptr.getLine().isBeforeElem() ? VALID : !VALID);
                if (ptr.getPos() == content.getElems().size())
                {
                    return;
                }
                validate(content.getElems().get(ptr.getPos()), ptr.getLine());
            }
        }


        /// <summary>
        /// A before-element line needs nothing from the element; each other line kind must match
        /// the element's kind, which the called methods check.
        /// </summary>
        private static void validate(RSContentElem elem, LineType line)
        {
            if (line.isBeforeElem())
            {
            }
            else if (line.isGridLine())
            {
                validateGrid(elem, line.asGridLine());
            }
            else if (line.isPar())
            {
                validate(elem, line.asPar());
            }
            else if (line.isTableLine())
            {
                validateTable(elem, line.asTableLine());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static void validateTable(RSContentElem elem, TableRowLinePtr ptr)
        {
            ensure(elem.isTable());
            RSTable table = elem.asTable();
            validateTable(ptr, table);
        }

        /// <summary>
        /// The row line is first checked for sorted, consistent cell entries and a row in range.
        /// After that, every entry must name a real cell at its own row and column; covered slots
        /// and any other option fail with wrongData.
        /// </summary>
        private static void validateTable(TableRowLinePtr ptr, RSTable table)
        {
            validate(ptr);
            validate(table, ptr.getRow());

            for (int i = 0; i < ptr.getCellLines().size(); i++)
            {
                CellLinePtr cellPtr = ptr.getCellLines().get(i);
                int col = cellPtr.getCol();
                int row = cellPtr.getRow();
                validate(table, row);
                RSTableRow r = table.getRows().get(row);
                RSTableCellOption cellOption = r.getCells().get(col);
                if (cellOption.isTableCell())
                {
                    RSTableCell cell = cellOption.asTableCell();
                    // A cell starting at row r with rowspan s covers rows r to r+s-1. The
                    // inequality row + s > line row checks that the span reaches the line's row.
                    ensure(row + cell.getRowspan() > ptr.getRow() ? VALID : !VALID);

                    // Cell entries must abut: each cell's column plus its colspan must equal the
                    // next entry's column, and the last must end at the table's column count. With
                    // 4 columns and entries at columns 0 and 2, each cell needs colspan 2 (0+2=2,
                    // 2+2=4); colspan 3 on the first fails.
                    ensure(col + cell.getColspan() == nextCol(ptr.getCellLines(), i + 1, table.getCols().size()) ? VALID : !VALID);
                }
                else if (cellOption.isCovered())
                {
                    throw ManipErrors.wrongData();
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
        }

        /// <summary>
        /// Returns the start column of the entry at index, or the table's column count once index
        /// runs past the last entry, so the final cell is measured against the table's right edge.
        /// </summary>
        private static int nextCol(CellLinePtrs cellLines, int index, int colNums)
        {
            int result;
            result = index >= cellLines.size() ? colNums : cellLines.get(index).getCol();
            return result;
        }

        private static void validate(TableRowLinePtr ptr)
        {
            checkSorted(ptr.getCellLines());
            validateBegins(ptr);
        }

        /// <summary>
        /// A begin entry must lie on the same row as the line. An inside entry whose row differs
        /// from the line's row passes. An inside entry on the line's own row forbids any entry in
        /// the whole list from being a begin. Any other kind fails with wrongData.
        /// </summary>
        private static void validateBegins(TableRowLinePtr ptr)
        {
            for (int i = 0; i < ptr.getCellLines().size(); i++)
            {
                CellLinePtr cellPtr = ptr.getCellLines().get(i);
                CellLinePtrKind kind = cellPtr.getKind();
                if (kind.isBegin())
                {
                    ensure(ptr.getRow() == cellPtr.getRow() ? VALID : !VALID);
                }
                else if (kind.isInside())
                {
                    if (ptr.getRow() == cellPtr.getRow())
                    {
                        checkNoBegin(ptr.getCellLines());
                    }
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
        }

        /// <summary>
        /// Compares each kind through eq with a fresh begin kind, the same by-value comparison
        /// validateUncovered uses for covered slots.
        /// </summary>
        private static void checkNoBegin(CellLinePtrs cellLines)
        {
            for (int i = 0; i < cellLines.size(); i++)
            {
                CellLinePtr cellPtr = cellLines.get(i);
                CellLinePtrKind kind = cellPtr.getKind();
                ensure(!kind.eq(CellLinePtrKind.createBegin()) ? VALID : !VALID);
            }
        }

        /// <summary>
        /// Columns must strictly increase, which also rejects duplicates: 0, 2, 3 passes, while 0,
        /// 2, 2 and 2, 0 fail. Lists with zero or one entry pass trivially.
        /// </summary>
        private static void checkSorted(CellLinePtrs cellLines)
        {
            for (int i = 1; i < cellLines.size(); i++)
            {
                ensure(cellLines.get(i).getCol() > cellLines.get(i - 1).getCol() ? VALID : !VALID);
            }
        }

        /// <summary>
        /// Row-range check shared by the table checks above, including each cell entry's own row
        /// before that row is fetched.
        /// </summary>
        private static void validate(RSTable table, int row)
        {
            ensure(row >= 0 ? VALID : !VALID);
            ensure(row < table.getRows().size() ? VALID : !VALID);
        }

        private static void validate(RSCell cell, RSLinePtr ptr)
        {
            validate(cell.getContent(), ptr);
        }

        /// <summary>
        /// Only the paragraph kind and a non-negative paragraph position are checked here.
        /// </summary>
        private static void validate(RSContentElem elem, ParLinePtr ptr)
        {
            ensure(elem.isPar());
            ensure(ptr.getParPos() >= 0 ? VALID : !VALID);
        }

        /// <summary>
        /// Both before-row and inside-row pointers require the element to be a grid.
        /// </summary>
        private static void validateGrid(RSContentElem elem, GridRowLinePtr ptr)
        {
            ensure(elem.isGrid());
            RSGrid grid = elem.asGrid();
            if (ptr.isBeforeRow())
            {
                validate(grid, ptr.asBeforeRow());
            }
            else if (ptr.isInsideRow())
            {
                validate(grid, ptr.asInsideRow());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// An inside-row pointer holds one line option per grid column, in column order. Each
        /// option is checked against its column's detail, and at least one column must hold a line.
        /// With 3 columns, none-line-none passes, while all none, or only 2 entries, fails.
        /// </summary>
        private static void validate(RSGrid grid, InsideRowPtr ptr)
        {
            bool atLeastOneLine = false;
            ensure(grid.getColumns().size() == ptr.getCols().size() ? VALID : !VALID);
            for (int colId = 0; colId < grid.getColumns().size(); colId++)
            {
                validate(grid.getColumns().get(colId), ptr.getCols().get(colId));
                if (isLine(ptr.getCols().get(colId)))
                {
                    atLeastOneLine = true;
                }
            }
            ensure(atLeastOneLine);
        }

        /// <summary>
        /// A line counts toward the at-least-one rule and none does not; any other variant is a
        /// schema inconsistency.
        /// </summary>
        private static bool isLine(RSLinePtrOption opt)
        {
            if (opt.isLine())
            {
                return true;
            }
            else if (opt.isNone())
            {
                return false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static void validate(RSGridColumn column, RSLinePtrOption ptr)
        {
            if (ptr.isLine())
            {
                validate(column.getDetail(), ptr.asLine());
            }
            else if (ptr.isNone())
            {
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static void validate(RSGrid grid, int row)
        {
        }

        /// <summary>
        /// The single point where a failed rule becomes an exception; ensure always raises
        /// wrongData, never inconsistentSchema.
        /// </summary>
        private static void ensure(bool b)
        {
            if (!b)
            {
                throw ManipErrors.wrongData();
            }
        }

        /// <summary>
        /// None and remove-selection results are accepted without any check.
        /// </summary>
        private static void validate(ReportSchema report, CaretResult caret)
        {
            if (caret.isCaret())
            {
                validate(report, caret.asCaret());
            }
            else if (caret.isSel())
            {
                validate(report, caret.asSel());
            }
            else if (caret.isNone() || caret.isRemoveSel())
            {
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Resolves the table's container, then requires the position to name a table before the
        /// corners are checked. The three ensures run in this order so each lookup uses an index
        /// already checked.
        /// </summary>
        private static void validate(ReportSchema report, RSTableSel sel)
        {
            RSContent content = ReportManip.getContent(report, sel.getTablePtr().getContent());
            int pos = sel.getTablePtr().getPos();
            ensure(pos >= 0 ? VALID : !VALID);
            ensure(pos < content.getElems().size() ? VALID : !VALID);
            ensure(content.getElems().get(pos).isTable() ? VALID : !VALID);
            validate(content.getElems().get(pos).asTable(), sel.getBegin(), sel.getEnd());
        }

        /// <summary>
        /// Both ends share one container. Element positions must satisfy 0 &lt;= begin &lt;= end
        /// &lt; element count; when both ends share an element, only the positions are compared.
        /// Each end pointer is then checked against the element at its own position.
        /// </summary>
        private static void validate(ReportSchema report, RSNormalSel sel)
        {
            RSContent content = ReportManip.getContent(report, sel.getContext());
            RSSelPtr begin = sel.getBegin();
            RSSelPtr end = sel.getEnd();
            ensure(begin.getPos() >= 0 ? VALID : !VALID);
            ensure(begin.getPos() <= end.getPos() ? VALID : !VALID);
            ensure(end.getPos() < content.getElems().size() ? VALID : !VALID);
            validate(content.getElems().get(begin.getPos()), begin.getElemPtr());
            validate(content.getElems().get(end.getPos()), end.getElemPtr());
        }

        /// <summary>
        /// Same shape as the table form, ending in the grid's column and row checks.
        /// </summary>
        private static void validate(ReportSchema report, RSGridSel sel)
        {
            RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());
            int pos = sel.getGridPtr().getPos();
            ensure(pos >= 0 ? VALID : !VALID);
            ensure(pos < content.getElems().size() ? VALID : !VALID);
            ensure(content.getElems().get(pos).isGrid() ? VALID : !VALID);
            validate(content.getElems().get(pos).asGrid(), sel.getBegin(), sel.getEnd());
        }

        /// <summary>
        /// An empty-content caret is valid only when the container really has no elements; any
        /// other caret must point inside an existing element.
        /// </summary>
        private static void validate(RSContent content, RSCaretPtr ptr)
        {
            if (ptr.isEmptyContent())
            {
                ensure(content.getElems().size() == 0 ? VALID : !VALID);
            }
            else if (ptr.isInside())
            {
                validate(content, ptr.asInside());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static void validate(RSContent container, RSCaretInsidePtr ptr)
        {
            ensure(ptr.getPos() >= 0 ? VALID : !VALID);
            ensure(ptr.getPos() < container.getElems().size() ? VALID : !VALID);
            validate(container.getElems().get(ptr.getPos()), ptr.getElemPtr());
        }

        /// <summary>
        /// Before-element and after-element carets are allowed only next to non-paragraph elements;
        /// a caret at a paragraph has to use the paragraph variant and point into it.
        /// </summary>
        private static void validate(RSContentElem elem, RSCaretElemPtr ptr)
        {
            if (ptr.isAfterElem())
            {
                ensure(!elem.isPar() ? VALID : !VALID);
            }
            else if (ptr.isBeforeElem())
            {
                ensure(!elem.isPar() ? VALID : !VALID);
            }
            else if (ptr.isPar())
            {
                validate(elem, ptr.asPar());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// A paragraph-end caret needs no position; an inside caret names a paragraph element and a
        /// position within it.
        /// </summary>
        private static void validate(RSContentElem elem, RSCaretParPtr ptr)
        {
            ensure(elem.isPar());
            RSPar par = elem.asPar();
            if (ptr.isParEnd())
            {
            }
            else if (ptr.isInside())
            {
                validate(par, ptr.asInside());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static void validate(RSPar par, RSCaretElemPar ptr)
        {
            ensure(ptr.getParPos() >= 0 ? VALID : !VALID);
            ensure(ptr.getParPos() < par.getElems().size() ? VALID : !VALID);
            validate(par.getElems().get(ptr.getParPos()), ptr.getParElemPtr());
        }

        /// <summary>
        /// Only the element's kind is compared: an other pointer needs a non-text element, and a
        /// text position needs a text element.
        /// </summary>
        private static void validate(RSParElem elem, RSParElemPtr ptr)
        {
            if (ptr.isOther())
            {
                ensure(!elem.getKind().isText() ? VALID : !VALID);
            }
            else if (ptr.isTextPos())
            {
                ensure(elem.getKind().isText());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// An expression taken from the selection has no pointer of its own and passes; only
        /// explicit expression pointers are followed.
        /// </summary>
        private static void validate(ReportSchema report, ExprResult currentExpr)
        {
            if (currentExpr.isFromSel())
            {
                return;
            }
            else if (currentExpr.isExpr())
            {
                validate(report, currentExpr.asExpr());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static void validate(ReportSchema report, RSExprPtr exprPtr)
        {
            RSContent content = ReportManip.getContent(report, exprPtr.getContentPtr());
            validate(content, exprPtr.getElemPtr());
        }

        /// <summary>
        /// An expression sits either in a regular content element or at content level, as a content
        /// modifier or a link.
        /// </summary>
        private static void validate(RSContent content, RSExprElemPtr elemPtr)
        {
            if (elemPtr.isRegularElem())
            {
                validate(content, elemPtr.asRegularElem());
            }
            else if (elemPtr.isContent())
            {
                validate(content, elemPtr.asContent());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static void validate(RSContent content, ContentExprPtr ptr)
        {
            if (ptr.isModifier())
            {
                validate(content.getContentModifiers(), ptr.asModifier());
            }
            else if (ptr.isLink())
            {
                validate(content.getLinks(), ptr.asLink());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// The index must fall within the container's links; the pointer body is then matched
        /// against that link's destination.
        /// </summary>
        private static void validate(RSContentLinks links, LinkPtr ptr)
        {
            int idx = ptr.getIdx();
            ensure(idx >= 0 ? VALID : !VALID);
            ensure(idx < links.size() ? VALID : !VALID);
            validate(links.get(idx).getLinkDest(), ptr.getBody());
        }

        /// <summary>
        /// Destination and body kinds must agree: repository with repository, external with
        /// external. A mismatch between the two known kinds is wrongData, and a kind outside both
        /// is inconsistentSchema. Repository links descend into their parameters, external links
        /// into their expression.
        /// </summary>
        private static void validate(RSContentLinkDest linkDest, LinkPtrBody body)
        {
            if (linkDest.isRepository())
            {
                if (body.isRepository())
                {
                    validate(linkDest.asRepository().getParams(), body.asRepository());
                }
                else if (body.isExternal())
                {
                    throw ManipErrors.wrongData();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else if (linkDest.isExternal())
            {
                if (body.isRepository())
                {
                    throw ManipErrors.wrongData();
                }
                else if (body.isExternal())
                {
                    validate(linkDest.asExternal().getExpr(), body.asExternal());
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// The index must name a link parameter, whose expression then receives the inner pointer.
        /// </summary>
        private static void validate(RSLinkParams @params, GeneralExprPtr ptr)
        {
            int idx = ptr.getIdx();
            ensure(idx >= 0 ? VALID : !VALID);
            ensure(idx < @params.size() ? VALID : !VALID);
            validate(@params.get(idx).getExpr(), ptr.getInnerExprPtr());
        }

        /// <summary>
        /// The main expression always passes. The wordy value, minor and major parts exist only
        /// when the parameter is a value expression whose kind is wordy. An ident expression fails
        /// with wrongData.
        /// </summary>
        private static void validate(RSLinkParamExpr expr, InnerExprPtr innerExprPtr)
        {
            if (innerExprPtr.isMain())
            {
            }
            else if (innerExprPtr.isWordyValue() || innerExprPtr.isWordyMinor() || innerExprPtr.isWordyMajor())
            {
                if (expr.isIdentExpr())
                {
                    throw ManipErrors.wrongData();
                }
                else if (expr.isValueExpr())
                {
                    ensure(tryAsWordy(expr.asValueExpr()) != null ? VALID : !VALID);
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// The index must name a content modifier; the inner pointer is then checked against that
        /// modifier's expression kind.
        /// </summary>
        private static void validate(RSContentModifierArray contentModifiers, GeneralExprPtr ptr)
        {
            int idx = ptr.getIdx();
            ensure(idx >= 0 ? VALID : !VALID);
            ensure(idx < contentModifiers.size() ? VALID : !VALID);
            validate(contentModifiers.get(idx).getExpr().getExpr(), ptr.getInnerExprPtr());
        }

        /// <summary>
        /// Same rule for plain expression kinds: main always passes, and the three wordy parts need
        /// tryAsWordy to find a wordy expression.
        /// </summary>
        private static void validate(ExprKind expr, InnerExprPtr innerExprPtr)
        {
            if (innerExprPtr.isMain())
            {
            }
            else if (innerExprPtr.isWordyValue() || innerExprPtr.isWordyMinor() || innerExprPtr.isWordyMajor())
            {
                ensure(tryAsWordy(expr) != null ? VALID : !VALID);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Returns the wordy expression, or null for known kinds without one: the seven listed
        /// local kinds, plus global and error expressions. Any other local kind, or any other
        /// expression kind, throws inconsistentSchema, so null always means a recognised non-wordy
        /// expression.
        /// </summary>
        private static Wordy tryAsWordy(ExprKind expr)
        {
            Wordy result;
            if (expr.isLocal())
            {
                NewLocalExpr localExpr = expr.asLocal();
                if (localExpr.isWordy())
                {
                    result = localExpr.asWordy();
                    return result;
                }

                if (localExpr.isPageNr() || localExpr.isPagesCount() || localExpr.isRowNr() || localExpr.isRowsCount() || localExpr.isFolioSum() || localExpr.isEvenRow() || localExpr.isOddRow())
                {
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else if (!expr.isGlobal() && !expr.isError())
            {
                throw ManipErrors.inconsistentSchema();
            }

            result = null;
            return result;
        }

        /// <summary>
        /// The position must name an element; the body must then match that element's kind.
        /// </summary>
        private static void validate(RSContent content, RSRegularElemPtr ptr)
        {
            int idx = ptr.getPos();
            ensure(idx >= 0 ? VALID : !VALID);
            ensure(idx < content.getElems().size() ? VALID : !VALID);
            validate(content.getElems().get(ptr.getPos()), ptr.getElemBody());
        }

        /// <summary>
        /// Element and body kinds must agree. Paragraph and chart bodies descend further, and a
        /// grid body on a grid passes with no more checks. A mismatch among paragraph, grid and
        /// chart is wrongData; an unknown body variant is inconsistentSchema.
        /// </summary>
        private static void validate(RSContentElem elem, RSRegularElemPtrBody elemBody)
        {
            if (elem.isPar())
            {
                if (elemBody.isPar())
                {
                    validate(elem.asPar(), elemBody.asPar());
                }
                else if (!elemBody.isChart() && !elemBody.isGrid())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
            else if (elem.isGrid())
            {
                if (elemBody.isGrid())
                {
                }
                else if (!elemBody.isPar() && !elemBody.isChart())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
            else if (elem.isChart())
            {
                if (elemBody.isChart())
                {
                    validate(elem.asChart(), elemBody.asChart());
                }
                else if (!elemBody.isGrid() && !elemBody.isPar())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
            else if (!elem.isPageBr() && !elem.isTable())
            {
                // An element outside the five known kinds is a schema inconsistency. Page breaks
                // and tables are known kinds that take no regular expression pointer, so a pointer
                // into them is wrongData.
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                throw ManipErrors.wrongData();
            }
        }

        /// <summary>
        /// The chart's main expression always passes. Modifiers and series are indexed lists, and a
        /// labels pointer applies to the chart's x-labels expression.
        /// </summary>
        private static void validate(RSChart chart, ChartExprPtr ptr)
        {
            if (ptr.isMain())
            {
            }
            else if (ptr.isModifier())
            {
                validate(chart.getModifiers(), ptr.asModifier());
            }
            else if (ptr.isSeries())
            {
                validate(chart.getSeries(), ptr.asSeries());
            }
            else if (ptr.isLabels())
            {
                validate(chart.getXLabels().getExpr().getExpr(), ptr.asLabels());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// The index must name a series; the nested getExpr calls reach that series' expression
        /// kind.
        /// </summary>
        private static void validate(RSChartSerieArray series, GeneralExprPtr ptr)
        {
            int idx = ptr.getIdx();
            ensure(idx >= 0 ? VALID : !VALID);
            ensure(idx < series.size() ? VALID : !VALID);
            validate(series.get(idx).getExpr().getExpr().getExpr(), ptr.getInnerExprPtr());
        }

        private static void validate(RSChartModifierArray modifiers, GeneralExprPtr ptr)
        {
            int idx = ptr.getIdx();
            ensure(idx >= 0 ? VALID : !VALID);
            ensure(idx < modifiers.size() ? VALID : !VALID);
            validate(modifiers.get(idx).getExpr().getExpr(), ptr.getInnerExprPtr());
        }

        /// <summary>
        /// The index must name a paragraph element, whose kind must then carry an expression.
        /// </summary>
        private static void validate(RSPar par, GeneralExprPtr ptr)
        {
            int idx = ptr.getIdx();
            ensure(idx >= 0 ? VALID : !VALID);
            RSParElems elems = par.getElems();
            ensure(idx < elems.size() ? VALID : !VALID);
            validate(elems.get(idx).getKind(), ptr.getInnerExprPtr());
        }

        /// <summary>
        /// Expression and barcode elements carry an expression and pass the inner pointer on. The
        /// other six known kinds carry none, so a pointer into them is wrongData; an unknown kind
        /// is inconsistentSchema.
        /// </summary>
        private static void validate(RSParElemKind kind, InnerExprPtr innerExprPtr)
        {
            if (kind.isExpr())
            {
                validate(kind.asExpr().getExpr().getExpr(), innerExprPtr);
            }
            else if (kind.isBarcode())
            {
                validate(kind.asBarcode().getExpr().getExpr(), innerExprPtr);
            }
            else
            {
                if (!kind.isText() && !kind.isBr() && !kind.isHTab() && !kind.isNbsp() && !kind.isImage() && !kind.isAnchor())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                throw ManipErrors.wrongData();
            }
        }
    }
}
