/*
 * Computes the usable width of the area a report selection sits in: the page width minus the left
 * and right margins, narrowed step by step as a path is followed down through table cells and grid
 * columns. The public static entry point creates a fresh instance that holds the page width in
 * contextWidth. The private walk methods then overwrite that one field each time they cross a
 * table or grid column on the path. For a grid or table selection, the widths of the selected
 * columns are summed against the narrowed width. Any element, edge or selection of an unexpected
 * kind ends in an error thrown through GeomErr.
 */
using rg = genrap.reportschema;
using rssel = genrap.reportschema.selAndPtrs;
using List = java.util.List;

namespace genrap.geom.common
{

    /// <summary>
    /// Vypocet sirky kontextu.
    /// 
    /// Umoznuje vypocitat sirku kontextu, kde coz je:
    /// - strana pro main-content
    /// - cela tabulka pro obsah bunky
    /// - jeden sloupec pro pruh.
    /// </summary>
	public class ContextWidth
	{
        /// <summary>
        /// Sirka kontextu, je to interni promenna.
        /// </summary>
        private rg.@base.Length contextWidth;

        /// <summary>
        /// Vypocte sirku kontextu. Sirka kontextu je
        /// 1) Pro tabulky je to sirka tabulky.
        /// 2) Pro pruhy je to sirka sloupce.
        /// 3) V jinych pripadach se vraci sirka hlavni strany.
        /// </summary>
        /// <param name="report"> Report, ktery je answerem. </param>
        /// <param name="sel"> SEL, pro ktery je sirka spocitana. </param>
        /// <returns> Sirka kontextu pro tento SEL. </returns>
        public static rg.@base.Length getContextWidth(rg.document.ReportSchema report, rg.selAndPtrs.RSSel sel)
        {
            // sirka kontextu zacina od hlavni strany, jde postupne vypocitavat
            rg.@base.Length wholeContext = getContextWidth(report);
            // Each call gets a new instance, so contextWidth, which the walk methods keep
            // overwriting, is never shared between calls.
            ContextWidth contw = new ContextWidth(wholeContext);
            return contw.getWidth(report, sel);
        }

        /// <summary>
        /// Pocatecni kontextsirka, je to sirka hlavni strany.
        /// </summary>
        /// <param name="report"> Reportschema kde je hlavni strana zjistena. </param>
        /// <returns> Sirka kontextu jako sirka hlavni strany. </returns>
        public static rg.@base.Length getContextWidth(rg.document.ReportSchema report)
        {
            // For example, a 210mm page with 20mm left and right margins gives 170mm. Header and
            // footer paths start from this same value, not from any width of their own.
            rg.@base.Length left = report.getMargin().getLeft();
            rg.@base.Length right = report.getMargin().getRight();
            return rg.@base.LengthHelper.aSubBSubC(report.getPageSize().getWidth(), left, right);
        }

        /// <summary>
        /// Sirka zadaneho kontextu.
        /// </summary>
        /// <param name="l"> Pocatecni sirka, to je zde sirka hlavni strany. </param>
        private ContextWidth(rg.@base.Length l)
        {
            contextWidth = l;
        }

        /// <summary>
        /// Konecns sirka kontextu.
        /// </summary>
        /// <param name="report"> Reportschema ze ktereje se vychazi. </param>
        /// <param name="sel"> SEL ktery je vyhodnocovan. </param>
        /// <returns> Sirka kontextu. </returns>
        private rg.@base.Length getWidth(rg.document.ReportSchema report, rg.selAndPtrs.RSSel sel)
        {
            // For caret and normal selections the content returned by the walk is thrown away;
            // only the change to contextWidth matters. The result is the width of the innermost
            // cell or grid column on the path, or the plain page width when the path is empty.
            if (sel.isCaret())
            {
                walkToReport(report, sel.asCaret().getPrefix());
            }
            else if (sel.isGrid())
            {
                walkToReport(report, sel.asGrid());
            }
            else if (sel.isNormal())
            {
                walkToReport(report, sel.asNormal().getContext());
            }
            else if (sel.isTable())
            {
                walkToReport(report, sel.asTable());
            }
            else
            {
                // errM throws by itself; the throw keyword here only marks the branch as ending.
                throw genrap.geom.common.GeomErr.errM(sel);
            }
            return contextWidth;
        }


        /// <summary>
        /// Vypocet jedne SGridSelekce.
        /// </summary>
        /// <param name="report"> Kontext. </param>
        /// <param name="sel"> SEL. </param>
        private void walkToReport(rg.document.ReportSchema report, rg.selAndPtrs.RSGridSel sel)
        {
            // The path to the content that holds the grid is walked first, narrowing contextWidth,
            // so the column sum below is measured against the enclosing cell rather than the page.
            rg.document.RSContent content = walkToReport(report, sel.getGridPtr().getContent());
            rg.document.RSContentElem elem = content.getElems().get(sel.getGridPtr().getPos());
            // The position taken from the grid pointer must name a grid; every other element kind
            // is rejected.
            if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart())
            {
                throw genrap.geom.common.GeomErr.errM(elem);
            }
            else if (elem.isGrid())
            {
                walkToGridColumns(sel, elem.asGrid());
            }
            else
            {
                throw genrap.geom.common.GeomErr.errM(elem);
            }
        }

        /// <summary>
        /// Vypocet jedne TableSelekce.
        /// </summary>
        /// <param name="report"> Kontext. </param>
        /// <param name="sel"> SEL. </param>
        private void walkToReport(rg.document.ReportSchema report, rg.selAndPtrs.RSTableSel sel)
        {
            // Same order as the grid case: walk the path first, then sum the selected table
            // columns against the narrowed width.
            rg.document.RSContent content = walkToReport(report, sel.getTablePtr().getContent());
            rg.document.RSContentElem elem = content.getElems().get(sel.getTablePtr().getPos());
            if (elem.isPar() || elem.isGrid() || elem.isPageBr() || elem.isChart())
            { 
                throw genrap.geom.common.GeomErr.errM(elem);
            }
            else if (elem.isTable())
            {
                walkToTableColumns(sel, elem.asTable());
            }
            else
            {
                throw genrap.geom.common.GeomErr.errM(elem);
            }
        }

        /// <summary>
        /// Sirka gridu. 
        /// </summary>
        /// <param name="sel"> Vyber v gridu.</param>
        /// <param name="grid"> Grid pro vyber. </param>
        private void walkToGridColumns(rg.selAndPtrs.RSGridSel sel, rg.document.RSGrid grid)
        {
            // Both begin and end columns are included; if begin is greater than end the loop does
            // not run and the width becomes zero.
            int begin = sel.getBegin().getCol();
            int end = sel.getEnd().getCol();
            rg.@base.Length width = rg.@base.LengthHelper.createZero();
            for (int i = begin; i <= end; i++)
            {
                // Every column is resolved against the same contextWidth, because the field is
                // replaced only after the loop. For example, 170mm with four columns that have no
                // width gives each column 42.5mm as input to calcRelative, and columns 1 to 2 add
                // two such values.
                rg.@base.Length realWidth = getColWidth(contextWidth, grid.getColumns().size(), grid.getColumns().get(i).tryGetWidth());
                width = rg.@base.LengthHelper.add(width, realWidth);
            }
            contextWidth = width;
        }

        /// <summary>
        /// Sirka sloupcu v tabulce.
        /// </summary>
        /// <param name="sel"> Vyber sloupcu.</param>
        /// <param name="table"> Tabula pro vyber. </param>
        private void walkToTableColumns(rg.selAndPtrs.RSTableSel sel, rg.document.RSTable table)
        {
            // Same summing rule as for grid columns: inclusive range, and one parent width for
            // every column.
            int begin = sel.getBegin().getCol();
            int end = sel.getEnd().getCol();
            rg.@base.Length width = rg.@base.LengthHelper.createZero();
            for (int i = begin; i <= end; i++)
            {
                rg.@base.Length realWidth = getColWidth(contextWidth, table.getCols().size(), table.getCols().get(i).tryGetWidth());
                width = rg.@base.LengthHelper.add(width, realWidth);
            }
            contextWidth = width;
        }

        /// <summary>
        /// Picks the root content named by the pointer kind (main content, a header or a footer)
        /// and follows the rest of the pointer from there. The starting width stays the page width
        /// in each case.
        /// </summary>
        private rg.document.RSContent walkToReport(rg.document.ReportSchema report, rg.selAndPtrs.RSReportContPtr prefix)
        {
            rg.selAndPtrs.ReportElemPtr kind = prefix.getKind();
            if (kind.isMainContent())
            {
                return walkToContent(report.getContent(), prefix.getPtr());
            }
            else if (kind.isFooter())
            {
                // Footer and header kinds first pick a HeaderFooter set through their HeadersPtr,
                // then take the footer or header part of that set.
                rg.document.HeaderFooter footer = getHeaderFooterContent(report.getHeaders(), kind.asFooter());
                return walkToContent(footer.getFooter(), prefix.getPtr());
            }
            else if (kind.isHeader())
            {
                rg.document.HeaderFooter header = getHeaderFooterContent(report.getHeaders(), kind.asHeader());
                return walkToContent(header.getHeader(), prefix.getPtr());
            }
            else
            {
                throw genrap.geom.common.GeomErr.errM(kind);
            }
        }

        /// <summary>
        /// The normal set is read directly. First-page and last-page sets are optional, and errN
        /// throws when the report does not define them.
        /// </summary>
        private static rg.document.HeaderFooter getHeaderFooterContent(rg.document.RSReportHeaders headers, rg.selAndPtrs.HeadersPtr r)
        {
            rg.document.HeaderFooter hf;
            if (r.isNormal())
            {
                hf = headers.getNormal();
            }
                // FIRST-PAGE
            else if (r.isFirstPage())
            {
                hf = headers.tryGetFirst();
                genrap.geom.common.GeomErr.errN(hf);
            }
                // LAST-PAGE
            else if (r.isLastPage())
            {
                hf = headers.tryGetLast();
                genrap.geom.common.GeomErr.errN(hf);
            }
            else
            {
                throw genrap.geom.common.GeomErr.errM(r);
            }
            return hf;
        }

        /// <summary>
        /// Edges are applied in order. Each edge's position indexes the elements of the current
        /// content, and its table or grid part must match the element kind found there. Each step
        /// narrows contextWidth and replaces content with the chosen cell's content, so after the
        /// loop both describe the innermost cell.
        /// </summary>
        private rg.document.RSContent walkToContent(rg.document.RSContent content, rg.selAndPtrs.RSContentPtr ptr)
        {
            for (int i = 0; i < ptr.size(); i++)
            {
                rg.document.RSContentElem child = content.getElems().get(ptr.get(i).getPos());
                rg.selAndPtrs.RSContentElemEdge edge = ptr.get(i).getElemEdge();
                if (edge.isTable())
                {
                    if (child.isPar() || child.isGrid() || child.isPageBr() || child.isChart())
                    {
                        throw genrap.geom.common.GeomErr.errM(child);
                    }
                    else if (child.isTable())
                    {
                        content = walkToTable(child.asTable(), edge.asTable());
                    }
                    else
                    {
                        throw genrap.geom.common.GeomErr.errM(child);
                    }
                }
                else if (edge.isGrid())
                {
                    if (child.isPar() || child.isTable() || child.isPageBr() || child.isChart())
                    {
                        throw genrap.geom.common.GeomErr.errM(child);
                    }
                    else if (child.isGrid())
                    {
                        content = walkToGrid(child.asGrid(), edge.asGrid());
                    }
                    else
                    {
                        throw genrap.geom.common.GeomErr.errM(child);
                    }
                }
                else
                {
                    throw genrap.geom.common.GeomErr.errM(edge);
                }
            }
            return content;
        }

        private rg.document.RSContent walkToTable(rg.document.RSTable table, rg.selAndPtrs.RSTableEdge edge)
        {
            int rowIdx = edge.getRow();
            int colIdx = edge.getCol();
            // The width is narrowed to the column before the cell is checked; the row index only
            // selects the cell within that column.
            contextWidth = getColWidth(contextWidth, table.getCols().size(), table.getCols().get(colIdx).tryGetWidth());
            rg.document.RSTableCellOption cell = table.getRows().get(rowIdx).getCells().get(colIdx);
            if (cell.isTableCell())
            {
                return cell.asTableCell().getCell().getContent();
            }
            else if (cell.isCovered())
            {
                // Only a cell with its own content can be entered; a covered cell ends in an
                // error.
                throw genrap.geom.common.GeomErr.err();
            }
            else
            {
                throw genrap.geom.common.GeomErr.errM(cell);
            }
        }

        private rg.document.RSContent walkToGrid(rg.document.RSGrid grid, rg.selAndPtrs.RSGridEdge edge)
        {
            int colIdx = edge.getCol();
            rg.selAndPtrs.RSIterEdge rowType = edge.getRow();
            // Only the kind of row edge is used here, not its row number. Detail content comes
            // from the column itself. Header and footer content comes from the grid's normal or
            // page header or footer cell at the same column index, and each of these must exist or
            // errN throws.
            contextWidth = getColWidth(contextWidth, grid.getColumns().size(), grid.getColumns().get(colIdx).tryGetWidth());
            if (rowType.isDetail())
            {
                return grid.getColumns().get(colIdx).getDetail().getContent();
            }
            else if (rowType.isHeader())
            {
                rg.document.RSGridHeader header = grid.tryGetNormalHeader();
                genrap.geom.common.GeomErr.errN(header);
                return header.getCells().get(colIdx).getContent();
            }
            else if (rowType.isFooter())
            {
                rg.document.RSGridHeader footer = grid.tryGetNormalFooter();
                genrap.geom.common.GeomErr.errN(footer);
                return footer.getCells().get(colIdx).getContent();
            }
            else if (rowType.isPageHeader())
            {
                rg.document.RSGridPageHeader header = grid.tryGetPageHeader();
                genrap.geom.common.GeomErr.errN(header);
                // Page headers and page footers both keep their cells under getHeader.
                return header.getHeader().getCells().get(colIdx).getContent();
            }
            else if (rowType.isPageFooter())
            {
                rg.document.RSGridPageHeader footer = grid.tryGetPageFooter();
                genrap.geom.common.GeomErr.errN(footer);
                return footer.getHeader().getCells().get(colIdx).getContent();
            }
            else
            {
                throw genrap.geom.common.GeomErr.errM(rowType);
            }
        }

		/// <summary>
		/// Resolves one column's width against a whole width. A column with no width of its own
		/// gets an equal share, the whole width divided by the column count; for example, 170mm
		/// over 4 columns gives 42.5mm. In both cases the value is passed through calcRelative with
		/// the whole width.
		/// </summary>
		public static rg.@base.Length getColWidth(rg.@base.Length wholeWidth, int cols, rg.@base.Length colWidthOrNull)
		{
			if (colWidthOrNull == null)
			{
				colWidthOrNull = rg.@base.LengthHelper.div(wholeWidth, cols);
			}
			return rg.@base.LengthHelper.calcRelative(colWidthOrNull, wholeWidth);
		}
	}
}
