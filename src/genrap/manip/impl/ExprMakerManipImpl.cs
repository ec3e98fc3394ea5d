/*
 * Builds aggregate expressions (sum, average, min, max, folio sum, exists, count) for the grid
 * column whose detail row holds the caret, and either puts them into a footer row of that grid or
 * puts them after the grid and cuts the grid away. Every path first finds the innermost grid whose
 * detail row encloses the caret, reads the column from the caret's edge into that grid, and takes
 * as source either the expression at the caret or the first global expression in that column's
 * detail cell. Insertion paths create the needed footer row when it is missing, build the new
 * expression with an id chosen against the report's existing expressions, and insert it at the
 * start of the column's footer cell. Each step that returns a changed report replaces the local
 * schema, and replaces the page breaks when new ones come back, so later steps work on the updated
 * report.
 */
namespace genrap.manip.impl

{
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/intf/ExprMakerManip;")]
public class ExprMakerManipImpl : genrap.manip.intf.ExprMakerManip
{
	/// <summary>
	/// Returns false when the caret is in no grid detail row. Exists and count need only that grid;
	/// the value aggregates need a source expression that is global; any other kind throws
	/// inconsistentSchema.
	/// </summary>
	public virtual bool canAddExpr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.AdvExprKind kind)
	{
		ExprMakerManipImpl _this = this;
		genrap.manip.impl.validator.Validator.validate(rs, caret);
		genrap.reportschema.document.RSGrid grid = _this.tryGetCurrentGrid(rs, caret);
		if (grid == null)
		{
			return false;
		}
		// Example: the caret sits on a local expression in a column that also holds a global one.
		// The current expression is returned first, isGlobal gives false, and the method answers
		// false without looking at the global one.
		genrap.reportschema.document.FormatExpr expr;
		if (kind.isFolioSum() || kind.isSum() || kind.isAvg() || kind.isMin() || kind.isMax())
		{
			expr = _this.tryGetCurrentOrAnyGlobalExprInColumn(rs, caret);
			if (expr == null)
			{
				return false;
			}
			return isGlobal(expr.getExpr());
		}
		else
		{
			if (kind.isExists() || kind.isCount())
			{
				return true;
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
	}

	/// <summary>
	/// Classifies an expression as global; local and error kinds count as not global, and any other
	/// kind throws inconsistentSchema. Callers scanning content therefore fail at the first unknown
	/// kind instead of skipping it.
	/// </summary>
	private static bool isGlobal(genrap.reportschema.document.Expr expr)
	{
		genrap.reportschema.document.ExprKind kind = expr.getExpr();
		if (kind.isGlobal())
		{
			return true;
		}
		else if (kind.isLocal() || kind.isError())
		{
			return false;
		}
		else
		{
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
	}

	/// <summary>
	/// The expression at the caret wins even when it is not global; only when the caret is on no
	/// expression is the column's detail content scanned. The fallback goes through
	/// getCurrentGridPtr, which throws internalError if the caret is in no grid detail row, so
	/// callers locate the grid first.
	/// </summary>
	private genrap.reportschema.document.FormatExpr tryGetCurrentOrAnyGlobalExprInColumn(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.document.FormatExpr expr = genrap.manip.impl.structmanip.ExprPtrHelper.tryGetCurrentExpr(rs, caret);
		if (expr != null)
		{
			return expr;
		}
		else
		{
			genrap.reportschema.document.RSContent detailContent = _this.getDetail(rs, caret);
			return tryFindGlobalExpr(detailContent);
		}
	}

	/// <summary>
	/// Takes the grid edge's column from the caret, then returns the detail content of that column
	/// in the grid the pointer names.
	/// </summary>
	private genrap.reportschema.document.RSContent getDetail(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr = _this.getCurrentGridPtr(rs, caret);
		int column = _this.getGridColumn(gridPtr, caret);
		genrap.reportschema.document.RSGrid grid = _this.getGrid(rs, gridPtr);
		return grid.getColumns().get(column).getDetail().getContent();
	}

	private genrap.reportschema.document.RSGrid tryGetCurrentGrid(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.selAndPtrs.RSContentElemPtr ptr = _this.tryGetGridPtr(rs, caret);
		if (ptr == null)
		{
			return null;
		}
		else
		{
			return genrap.manip.impl.structmanip.ReportManip.getGrid(rs, ptr);
		}
	}

	/// <summary>
	/// Walks the caret's edges from innermost to outermost, so with nested grids the nearest
	/// enclosing grid in a detail row wins. A grid edge in a header or footer row is passed over
	/// and the search continues outward. The pointer's content is the prefix with only the edges
	/// before the match, and its position is the grid edge's position.
	/// </summary>
	private genrap.reportschema.selAndPtrs.RSContentElemPtr tryGetGridPtr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.selAndPtrs.RSReportContPtr prefix = caret.getPrefix();
		genrap.reportschema.selAndPtrs.RSContentPtr edges = prefix.getPtr();
		// Example: edges [e0, e1, e2] where only e1 is a grid edge in a detail row. n = 2 fails, n
		// = 1 matches, the content becomes the prefix with [e0] and the position is e1.getPos().
		for (int n = edges.size() - 1; n >= 0; n--)
		{
			genrap.reportschema.selAndPtrs.RSContentEdge edge = edges.get(n);
			if (edge.getElemEdge().isGrid() && _this.isDetail(edge.getElemEdge().asGrid().getRow()))
			{
				return genrap.reportschema.selAndPtrs.RSContentElemPtr.create(prefix.setPtr(_this.getPrefix(edges, n)), edge.getPos());
			}
		}
		return null;
	}

	/// <summary>
	/// Detail gives true; header, footer, page header and page footer give false; any other row
	/// kind throws inconsistentSchema.
	/// </summary>
	private bool isDetail(genrap.reportschema.selAndPtrs.RSIterEdge row)
	{
		if (row.isDetail())
		{
			return true;
		}
		else if (row.isHeader() || row.isFooter() || row.isPageHeader() || row.isPageFooter())
		{
			return false;
		}
		else
		{
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
	}

	/// <summary>
	/// Copies the first n edges in order; n = 0 yields RSContentPtr.EMPTY.
	/// </summary>
	private genrap.reportschema.selAndPtrs.RSContentPtr getPrefix(genrap.reportschema.selAndPtrs.RSContentPtr edges, int n)
	{
		genrap.reportschema.selAndPtrs.RSContentPtr prefix = genrap.reportschema.selAndPtrs.RSContentPtr.EMPTY;
		for (int i = 0; i < n; i++)
		{
			prefix = prefix.add(edges.get(i));
		}
		return prefix;
	}

	/// <summary>
	/// Inserts the formatted expression at the caret through TextElemsManip, then converts the raw
	/// result using the current page breaks and carets.
	/// </summary>
	private genrap.manip.intf.types.ManipResult insertExprToReport(genrap.reportschema.document.FormatExpr expr, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets)
	{
		return genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.TextElemsManip.insertExpr(expr, style, report, caret), breaks, carets);
	}

	/// <summary>
	/// Builds a caret at the start of column col's cell in the page footer, taken from the footer's
	/// header cells. Throws internalError when the grid has no page footer, so callers create one
	/// before calling.
	/// </summary>
	private genrap.reportschema.selAndPtrs.RSCaret getPageFooterPtr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr, int col)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.document.RSGrid grid = genrap.manip.impl.structmanip.ReportManip.getGrid(rs, gridPtr);
		if (grid.tryGetPageFooter() == null)
		{
			throw genrap.manip.impl.err.ManipErrors.internalError();
		}
		genrap.reportschema.document.RSContent content = grid.tryGetPageFooter().getHeader().getCells().get(col).getContent();
		return genrap.reportschema.selAndPtrs.RSCaret.create(_this.mkPageFooterPrefix(gridPtr, col), _this.getBeginSufix(content));
	}

	/// <summary>
	/// Same as getPageFooterPtr but for the normal footer's cells; throws internalError when the
	/// grid has no normal footer.
	/// </summary>
	private genrap.reportschema.selAndPtrs.RSCaret getNormalFooterPtr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr, int col)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.document.RSGrid grid = genrap.manip.impl.structmanip.ReportManip.getGrid(rs, gridPtr);
		if (grid.tryGetNormalFooter() == null)
		{
			throw genrap.manip.impl.err.ManipErrors.internalError();
		}
		genrap.reportschema.document.RSContent content = grid.tryGetNormalFooter().getCells().get(col).getContent();
		return genrap.reportschema.selAndPtrs.RSCaret.create(_this.mkFooterPrefix(gridPtr, col), _this.getBeginSufix(content));
	}

	/// <summary>
	/// Chooses the start position inside a cell. Empty content gets an empty-content caret; a
	/// leading paragraph gets element 0 with a paragraph-end pointer; any other leading element
	/// gets a caret before element 0.
	/// </summary>
	private genrap.reportschema.selAndPtrs.RSCaretPtr getBeginSufix(genrap.reportschema.document.RSContent content)
	{
		if (content.getElems().size() == 0)
		{
			return genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true);
		}
		else
		{
			genrap.reportschema.document.RSContentElem elem = content.getElems().get(0);
			if (elem.isPar())
			{
				genrap.reportschema.selAndPtrs.RSCaretParPtr par = genrap.reportschema.selAndPtrs.RSCaretParPtr.createParEnd();
				return genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(0, genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(par)));
			}
			else
			{
				return genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(0, genrap.reportschema.selAndPtrs.RSCaretElemPtr.createBeforeElem()));
			}
		}
	}

	/// <summary>
	/// The returned prefix is the grid's content extended by one edge: the grid's position, column
	/// col, page footer row 0.
	/// </summary>
	private genrap.reportschema.selAndPtrs.RSReportContPtr mkPageFooterPrefix(genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr, int col)
	{
		return genrap.manip.impl.helpers.ContextHelper.addEdge(gridPtr.getContent(), genrap.reportschema.selAndPtrs.RSContentEdge.create(gridPtr.getPos(), genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(genrap.reportschema.selAndPtrs.RSGridEdge.create(col, genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(0)))));
	}

	/// <summary>
	/// Like mkPageFooterPrefix but the edge enters footer row 0 of the column.
	/// </summary>
	private genrap.reportschema.selAndPtrs.RSReportContPtr mkFooterPrefix(genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr, int col)
	{
		return genrap.manip.impl.helpers.ContextHelper.addEdge(gridPtr.getContent(), genrap.reportschema.selAndPtrs.RSContentEdge.create(gridPtr.getPos(), genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(genrap.reportschema.selAndPtrs.RSGridEdge.create(col, genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(0)))));
	}

	/// <summary>
	/// tryGetGridPtr built the grid pointer's content from the edges before the grid edge, so the
	/// edge at index equal to that content's length is the grid edge itself. Example: a content of
	/// length 1 selects edge 1, and its grid column is the caret's column.
	/// </summary>
	private int getGridColumn(genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr, genrap.reportschema.selAndPtrs.RSCaret caret)
	{
		genrap.reportschema.selAndPtrs.RSContentEdge edge = caret.getPrefix().getPtr().get(gridPtr.getContent().getPtr().size());
		int col = edge.getElemEdge().asGrid().getCol();
		return col;
	}

	private genrap.reportschema.document.RSGrid getGrid(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr)
	{
		return genrap.manip.impl.structmanip.ReportManip.getGrid(rs, gridPtr);
	}

	/// <summary>
	/// Same lookup as tryGetCurrentOrAnyGlobalExprInColumn: the expression at the caret, or else
	/// the first global one in the column's detail.
	/// </summary>
	private genrap.reportschema.document.FormatExpr tryGetCurrentExpr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret)
	{
		ExprMakerManipImpl _this = this;
		return _this.tryGetCurrentOrAnyGlobalExprInColumn(rs, caret);
	}

	/// <summary>
	/// Unlike tryGetGridPtr, a caret outside every grid detail row is an internalError here.
	/// </summary>
	private genrap.reportschema.selAndPtrs.RSContentElemPtr getCurrentGridPtr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.selAndPtrs.RSContentElemPtr ptr = _this.tryGetGridPtr(rs, caret);
		if (ptr == null)
		{
			throw genrap.manip.impl.err.ManipErrors.internalError();
		}
		return ptr;
	}

	/// <summary>
	/// Scans only the top-level elements in order and returns the first global expression found, or
	/// null when there is none.
	/// </summary>
	private static genrap.reportschema.document.FormatExpr tryFindGlobalExpr(genrap.reportschema.document.RSContent content)
	{
		genrap.reportschema.document.RSContentElems elems = content.getElems();
		for (int i = 0; i < elems.size(); i++)
		{
			genrap.reportschema.document.FormatExpr global = tryFindGlobalExpr(elems.get(i));
			if (global != null)
			{
				return global;
			}
		}
		return null;
	}

	/// <summary>
	/// Grids, tables and page breaks yield null without being searched; paragraphs and charts are
	/// searched; any other element kind throws inconsistentSchema.
	/// </summary>
	private static genrap.reportschema.document.FormatExpr tryFindGlobalExpr(genrap.reportschema.document.RSContentElem elem)
	{
		if (elem.isGrid())
		{
			return null;
		}
		else if (elem.isPageBr())
		{
			return null;
		}
		else if (elem.isPar())
		{
			return tryFindGlobalExpr(elem.asPar());
		}
		else if (elem.isTable())
		{
			return null;
		}
		else if (elem.isChart())
		{
			return tryFindGlobalExpr(elem.asChart());
		}
		else
		{
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
	}

	/// <summary>
	/// Returns the expression of the first series whose expression is global; isGlobal throws on a
	/// series with an unknown kind.
	/// </summary>
	private static genrap.reportschema.document.FormatExpr tryFindGlobalExpr(genrap.reportschema.document.RSChart chart)
	{
		genrap.reportschema.document.RSChartSerieArray serie = chart.getSeries();
		for (int i = 0; i < serie.size(); i++)
		{
			if (isGlobal(serie.get(i).getExpr().getExpr()))
			{
				return serie.get(i).getExpr();
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first global expression among the paragraph's elements. Local and error
	/// expressions and the listed non-expression kinds are skipped; any other kind throws, even
	/// when a global expression comes after it.
	/// </summary>
	private static genrap.reportschema.document.FormatExpr tryFindGlobalExpr(genrap.reportschema.document.RSPar par)
	{
		genrap.reportschema.document.RSParElems elems = par.getElems();
		for (int i = 0; i < elems.size(); i++)
		{
			genrap.reportschema.document.RSParElemKind kind = elems.get(i).getKind();
			if (kind.isExpr())
			{
				genrap.reportschema.document.FormatExpr expr = kind.asExpr();
				if (isGlobal(expr.getExpr()))
				{
					return expr;
				}
				continue;
			}
			if (kind.isBr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isText() || kind.isAnchor() || kind.isBarcode())
			{
				continue;
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		return null;
	}

	/// <summary>
	/// Validates the schema against the page breaks, then sends folio sums to the page-footer path
	/// and every other kind to the normal-footer path; isPageExpr throws for unknown kinds.
	/// </summary>
	public virtual genrap.manip.intf.types.ManipResult insertExpr(genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.AdvExprKind kind)
	{
		ExprMakerManipImpl _this = this;
		genrap.manip.impl.validator.Validator.validate(rs, breaks);
		if (_this.isPageExpr(kind))
		{
			return _this.insertPageExpr(rs, style, caret, breaks, carets, kind);
		}
		return _this.insertNormalExpr(rs, style, caret, breaks, carets, kind);
	}

	/// <summary>
	/// Grid pointer and column are read before any change, because the caret refers to the report
	/// as passed in. oldExpr may be null: exists and count do not need it, while sum, avg, min and
	/// max reach ensure in createNewExpr and throw internalError.
	/// </summary>
	private genrap.manip.intf.types.ManipResult insertNormalExpr(genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.AdvExprKind kind)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr = _this.getCurrentGridPtr(rs, caret);
		int column = _this.getGridColumn(gridPtr, caret);
		genrap.reportschema.document.FormatExpr oldExpr = _this.tryGetCurrentExpr(rs, caret);
		genrap.reportschema.document.Expr expr = null;
		genrap.reportschema.document.Formatting formPattern = null;
		if (oldExpr != null)
		{
			expr = oldExpr.getExpr();
			formPattern = oldExpr.getFormatting();
		}
		genrap.reportschema.document.RSGrid grid = _this.getGrid(rs, gridPtr);
		// A missing normal footer is created first, because getNormalFooterPtr throws without one.
		if (grid.tryGetNormalFooter() == null)
		{
			// The selection passed to showGridHeader is one cell: column 0 of the detail row, used
			// as both start and end.
			genrap.reportschema.selAndPtrs.RSSel sel = genrap.reportschema.selAndPtrs.RSSel.createGrid(genrap.reportschema.selAndPtrs.RSGridSel.create(gridPtr, genrap.reportschema.document.RSGridSelPtr.create(0, genrap.reportschema.document.RSIterRow.createDetail()), genrap.reportschema.document.RSGridSelPtr.create(0, genrap.reportschema.document.RSIterRow.createDetail())));
			genrap.manip.intf.types.ManipResult result = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.HeaderImpl.showGridHeader(rs, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(0)), breaks, carets);
			genrap.reportschema.RSLinePtrs modBreak = result.tryGetPageBreaks();
			if (modBreak != null)
			{
				breaks = modBreak;
			}
			rs = result.getReport();
		}
		// The id of the new expression is chosen against the report as it is after any footer was
		// added.
		genrap.reportschema.document.Expr newExpr = _this.createNewExpr(rs, kind, expr, grid.getBaseRef());
		genrap.reportschema.selAndPtrs.RSCaret footerPtr = _this.getNormalFooterPtr(rs, gridPtr, column);
		// The result of the insertion is validated before it is returned.
		return genrap.manip.impl.validator.Validator.validate(_this.insertExprToReport(_this.mkFormatExpr(newExpr, formPattern, kind), style, rs, footerPtr, breaks, carets));
	}

	/// <summary>
	/// Places a folio sum in the page footer of the caret's column; unlike the normal path, a
	/// source expression is required and its absence throws internalError.
	/// </summary>
	private genrap.manip.intf.types.ManipResult insertPageExpr(genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.AdvExprKind kind)
	{
		ExprMakerManipImpl _this = this;
		genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr = _this.getCurrentGridPtr(rs, caret);
		int column = _this.getGridColumn(gridPtr, caret);
		genrap.reportschema.document.FormatExpr oldExpr = _this.tryGetCurrentExpr(rs, caret);
		_this.ensure(oldExpr != null);
		genrap.reportschema.document.RSGrid grid = _this.getGrid(rs, gridPtr);
		// When the page footer is missing it is created, and showHideGridLastPageFooter is then
		// called with the same one-cell selection; each call's report, and any new page breaks,
		// feed the next step.
		if (grid.tryGetPageFooter() == null)
		{
			genrap.reportschema.selAndPtrs.RSSel sel = genrap.reportschema.selAndPtrs.RSSel.createGrid(genrap.reportschema.selAndPtrs.RSGridSel.create(gridPtr, genrap.reportschema.document.RSGridSelPtr.create(0, genrap.reportschema.document.RSIterRow.createDetail()), genrap.reportschema.document.RSGridSelPtr.create(0, genrap.reportschema.document.RSIterRow.createDetail())));
			genrap.manip.intf.types.ManipResult result = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.HeaderImpl.showGridHeader(rs, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(0)), breaks, carets);
			genrap.reportschema.RSLinePtrs modBreak = result.tryGetPageBreaks();
			if (modBreak != null)
			{
				breaks = modBreak;
			}
			rs = result.getReport();
			result = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.HeaderImpl.showHideGridLastPageFooter(rs, sel), breaks, carets);
			modBreak = result.tryGetPageBreaks();
			if (modBreak != null)
			{
				breaks = modBreak;
			}
			rs = result.getReport();
		}
		genrap.reportschema.document.Expr newExpr = _this.createNewExpr(rs, kind, oldExpr.getExpr(), grid.getBaseRef());
		genrap.reportschema.selAndPtrs.RSCaret footerPtr = _this.getPageFooterPtr(rs, gridPtr, column);
		return genrap.manip.impl.validator.Validator.validate(_this.insertExprToReport(_this.mkFormatExpr(newExpr, oldExpr.getFormatting(), kind), style, rs, footerPtr, breaks, carets));
	}

	/// <summary>
	/// Only folio sum goes to the page footer; the six other known kinds go to the normal footer
	/// and any other kind throws inconsistentSchema.
	/// </summary>
	private bool isPageExpr(genrap.manip.intf.types.AdvExprKind kind)
	{
		if (kind.isFolioSum())
		{
			return true;
		}
		else if (kind.isSum() || kind.isAvg() || kind.isMin() || kind.isMax() || kind.isExists() || kind.isCount())
		{
			return false;
		}
		else
		{
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
	}

	/// <summary>
	/// Average, count and exists always get a plain format with no break symbol, whatever the
	/// source's formatting was. Folio sum, max, min and sum keep the source's formatting and throw
	/// internalError when there is none.
	/// </summary>
	private genrap.reportschema.document.FormatExpr mkFormatExpr(genrap.reportschema.document.Expr expr, genrap.reportschema.document.Formatting formOrNull, genrap.manip.intf.types.AdvExprKind kind)
	{
		if (kind.isAvg() || kind.isCount() || kind.isExists())
		{
			genrap.reportschema.document.Formatting formatting = genrap.reportschema.document.Formatting.create(genrap.reportschema.document.ExprFormat.create(genrap.reportschema.document.ExprFormatKind.createPlain(), genrap.reportschema.document.BreakSymbolFormat.createNone()));
			return genrap.reportschema.document.FormatExpr.create(expr, formatting);
		}
		else if (kind.isFolioSum() || kind.isMax() || kind.isMin() || kind.isSum())
		{
			if (formOrNull == null)
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			return genrap.reportschema.document.FormatExpr.create(expr, formOrNull);
		}
		else
		{
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
	}

	/// <summary>
	/// Every branch creates its expression with an empty id; changeExprId then uses the dictionary
	/// of the report's existing expressions. Folio sum becomes a local expression that refers to
	/// the source id. Sum, avg, min and max become global aggregations of the source over the
	/// grid's base iteration. Exists and count become global expressions over that iteration alone,
	/// with no source.
	/// </summary>
	private genrap.reportschema.document.Expr createNewExpr(genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.AdvExprKind kind, genrap.reportschema.document.Expr exprOrNull, genrap.reportschema.document.IterRef baseRef)
	{
		ExprMakerManipImpl _this = this;
		// The dictionary is read from rs as passed in, so it reflects a footer created just before
		// this call.
		genrap.odl.intf.types.query.ExprDict dict = genrap.manip.impl.common.ExpressionExtractor.extract(rs, null);
		genrap.reportschema.document.Expr newExpr = null;
		if (kind.isFolioSum())
		{
			if (exprOrNull == null)
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			string id = exprOrNull.getId();
			genrap.odl.intf.types.query.RSQueryVarRef ref_Renamed = genrap.odl.intf.types.query.RSQueryVarRef.create(genrap.odl.intf.types.expr.ValueExpr.createExprRef(id));
			genrap.reportschema.document.NewFolioSum expr = genrap.reportschema.document.NewFolioSum.create(ref_Renamed, kind.asFolioSum());
			newExpr = genrap.reportschema.document.Expr.create("", genrap.reportschema.document.ExprKind.createLocal(genrap.reportschema.document.NewLocalExpr.createFolioSum(expr)));
		}
		else if (kind.isSum())
		{
			_this.ensure(exprOrNull != null);
			newExpr = _this.createAggregation(exprOrNull, baseRef, "", genrap.odl.intf.types.expr.AggrFunction.createSum());
		}
		else if (kind.isAvg())
		{
			_this.ensure(exprOrNull != null);
			newExpr = _this.createAggregation(exprOrNull, baseRef, "", genrap.odl.intf.types.expr.AggrFunction.createAvg());
		}
		else if (kind.isMin())
		{
			_this.ensure(exprOrNull != null);
			newExpr = _this.createAggregation(exprOrNull, baseRef, "", genrap.odl.intf.types.expr.AggrFunction.createMin());
		}
		else if (kind.isMax())
		{
			_this.ensure(exprOrNull != null);
			newExpr = _this.createAggregation(exprOrNull, baseRef, "", genrap.odl.intf.types.expr.AggrFunction.createMax());
		}
		else if (kind.isExists())
		{
			newExpr = genrap.reportschema.document.Expr.create("", genrap.reportschema.document.ExprKind.createGlobal(genrap.odl.intf.types.query.RSQueryVarRef.create(genrap.odl.intf.types.expr.ValueExpr.createExistsWithRef(genrap.odl.intf.types.expr.ForExprVal.createRef(baseRef.getIdent())))));
		}
		else if (kind.isCount())
		{
			newExpr = genrap.reportschema.document.Expr.create("", genrap.reportschema.document.ExprKind.createGlobal(genrap.odl.intf.types.query.RSQueryVarRef.create(genrap.odl.intf.types.expr.ValueExpr.createCountWithRef(genrap.odl.intf.types.expr.ForExprVal.createRef(baseRef.getIdent())))));
		}
		else
		{
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		return genrap.manip.impl.expr.ExprHelper.changeExprId(newExpr, dict);
	}

	/// <summary>
	/// The result is a global expression: func applied to the expression named sourceId, iterating
	/// over the identifier of baseRef.
	/// </summary>
	private genrap.reportschema.document.Expr createAggregation(genrap.reportschema.document.Expr expr, genrap.reportschema.document.IterRef baseRef, string id, genrap.odl.intf.types.expr.AggrFunction func)
	{
		string sourceId = expr.getId();
		return genrap.reportschema.document.Expr.create(id, genrap.reportschema.document.ExprKind.createGlobal(genrap.odl.intf.types.query.RSQueryVarRef.create(genrap.odl.intf.types.expr.ValueExpr.createAggregationWithRef(genrap.odl.intf.types.expr.AggregationWithRefExpr.create(genrap.odl.intf.types.expr.ForExprVal.createRef(baseRef.getIdent()), genrap.odl.intf.types.expr.ValueExpr.createExprRef(sourceId), func)))));
	}

	/// <summary>
	/// Turns a failed condition into internalError.
	/// </summary>
	private void ensure(bool b)
	{
		if (!b)
		{
			throw genrap.manip.impl.err.ManipErrors.internalError();
		}
	}

	/// <summary>
	/// Instead of filling a footer, places the new expression right after the grid in its
	/// containing content, then expands and cuts a selection covering the whole grid. The shapes
	/// from the insertion, the expansion and the cut are joined in that order and become the shape
	/// of the returned result, which is converted and validated.
	/// </summary>
	public virtual genrap.manip.intf.types.ManipResult insertDeleteGridExpr(genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.AdvExprKind kind)
	{
		ExprMakerManipImpl _this = this;
		// An ER schema with no entities, relationships or functions is passed to both the
		// expansion and the cut.
		genrap.odl.intf.types.erschema.ERSchema emptyERSchema = genrap.odl.intf.types.erschema.ERSchema.create(genrap.odl.intf.types.erschema.EntityDefs.EMPTY, genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY, genrap.odl.intf.types.erschema.FunctionDefs.EMPTY);
		genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr = _this.getCurrentGridPtr(rs, caret);
		genrap.reportschema.document.RSGrid grid = _this.getGrid(rs, gridPtr);
		genrap.reportschema.document.RSGridSelPtr fromPtr = genrap.reportschema.document.RSGridSelPtr.create(0, _this.getBeginRow(grid));
		// Example: a grid with 3 columns, a normal header and only a page footer gives a selection
		// from (0, header) to (2, page footer).
		genrap.reportschema.document.RSGridSelPtr toPtr = genrap.reportschema.document.RSGridSelPtr.create(grid.getColumns().size() - 1, _this.getEndRow(grid));
		genrap.reportschema.selAndPtrs.RSSel gridSel = genrap.reportschema.selAndPtrs.RSSel.createGrid(genrap.reportschema.selAndPtrs.RSGridSel.create(gridPtr, fromPtr, toPtr));
		// The caret sits after the grid element, at the grid's position, in the grid's containing
		// content. gridSel, built before the insertion, is reused unchanged for the expansion and
		// the cut.
		genrap.reportschema.selAndPtrs.RSCaret prefix = genrap.reportschema.selAndPtrs.RSCaret.create(gridPtr.getContent(), genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(gridPtr.getPos(), genrap.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem())));
		genrap.reportschema.document.FormatExpr oldExpr = _this.tryGetCurrentExpr(rs, caret);
		genrap.reportschema.document.Expr expr = null;
		genrap.reportschema.document.Formatting formPattern = null;
		if (oldExpr != null)
		{
			expr = oldExpr.getExpr();
			formPattern = oldExpr.getFormatting();
		}
		// The schema, breaks and grid selection are validated before any change is made.
		genrap.manip.impl.validator.Validator.validate(rs, breaks, gridSel);
		genrap.reportschema.document.Expr newExpr = _this.createNewExpr(rs, kind, expr, grid.getBaseRef());
		genrap.manip.impl.types.NewManipResult result = genrap.manip.impl.complex.TextElemsManip.insertExpr(_this.mkFormatExpr(newExpr, formPattern, kind), style, rs, prefix);
		genrap.manip.impl.types.ManipShape shape = result.getShape();
		rs = result.getReport();
		result = genrap.manip.impl.complex.Expander.expandOuter(gridSel, rs, emptyERSchema);
		shape = shape.concat(result.getShape());
		rs = result.getReport();
		// The cut runs on the expanded report; its result carries the final report, so rs is not
		// reassigned here.
		result = genrap.manip.impl.complex.Cut.copyAndCutSel(emptyERSchema, rs, gridSel, false, false);
		shape = shape.concat(result.getShape());
		result = result.setShape(shape);
		return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(result, breaks, carets));
	}

	/// <summary>
	/// Chooses the last row present in the grid: normal footer first, then page footer, else
	/// detail.
	/// </summary>
	private genrap.reportschema.document.RSIterRow getEndRow(genrap.reportschema.document.RSGrid grid)
	{
		if (grid.tryGetNormalFooter() != null)
		{
			return genrap.reportschema.document.RSIterRow.createFooter();
		}
		else if (grid.tryGetPageFooter() != null)
		{
			return genrap.reportschema.document.RSIterRow.createPageFooter();
		}
		else
		{
			return genrap.reportschema.document.RSIterRow.createDetail();
		}
	}

	/// <summary>
	/// Chooses the first row present in the grid: normal header first, then page header, else
	/// detail.
	/// </summary>
	private genrap.reportschema.document.RSIterRow getBeginRow(genrap.reportschema.document.RSGrid grid)
	{
		if (grid.tryGetNormalHeader() != null)
		{
			return genrap.reportschema.document.RSIterRow.createHeader();
		}
		else if (grid.tryGetPageHeader() != null)
		{
			return genrap.reportschema.document.RSIterRow.createPageHeader();
		}
		else
		{
			return genrap.reportschema.document.RSIterRow.createDetail();
		}
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override string ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

}

}
