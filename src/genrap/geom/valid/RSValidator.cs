/*
 * Checks that a report schema is well formed and stops at the first rule it breaks. It visits the
 * content first, then the normal, first and last header/footer. Each content element is sent to a
 * check for its kind: grid, paragraph, table or chart. Cell content is sent back into
 * check(RSContent), so nested tables and grids are checked at every depth. Every condition goes
 * through one ValidErr, so its constructor flag decides whether a failure is reported as bad input
 * or as a bad internal state.
 */
using genrap.geom.common;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.@base;
namespace genrap.geom.valid
{
	public class RSValidator
	{
		private const bool VALID = true;
		/// <summary>
		/// Decides how failures are labelled. It is set once, from the constructor flag, and shared
		/// by every check.
		/// </summary>
		private readonly ValidErr err;
		
		/// <summary>
		/// Pass true when the schema came from outside and false when it was built internally;
		/// ValidErr prefixes its messages to match.
		/// </summary>
		public RSValidator(bool input)
		{
			err = new ValidErr(input);
		}
		
		/// <summary>
		/// Returns normally only when every rule holds, because a failed ensure throws.
		/// </summary>
		public static void  ensureValid(ReportSchema schema, bool input)
		{
			RSValidator validator = new RSValidator(input);
			validator.ensureValid(schema);
		}
		
		/// <summary>
		/// Content is checked before headers, so a schema that is wrong in both places reports the
		/// content error.
		/// </summary>
		private void  ensureValid(ReportSchema schema)
		{
			check(schema.getContent());
			check(schema.getHeaders());
		}
		
		/// <summary>
		/// The normal header/footer is always checked; first and last are checked only when their
		/// tryGet returns non-null.
		/// </summary>
		private void  check(RSReportHeaders headers)
		{
			check(headers.getNormal());
			HeaderFooter first = headers.tryGetFirst();
			if (first != null)
			{
				check(first);
			}
			HeaderFooter last = headers.tryGetLast();
			if (last != null)
			{
				check(last);
			}
		}
		
		private void  check(HeaderFooter hf)
		{
			check(hf.getHeader());
			check(hf.getFooter());
		}
		
		/// <summary>
		/// Elements are checked in index order, so the lowest-indexed bad element is the one
		/// reported.
		/// </summary>
		public virtual void  check(RSContent content)
		{
			RSContentElems elems = content.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				check(elems.get(i));
			}
		}
		
		/// <summary>
		/// Page breaks have nothing to check, and any element kind not listed here throws
		/// GeomErr.err().
		/// </summary>
		private void  check(RSContentElem elem)
		{
			if (elem.isGrid())
			{
				check(elem.asGrid());
			}
			else if (elem.isPar())
			{
				check(elem.asPar());
			}
			else if (elem.isTable())
			{
				check(elem.asTable());
			}
			else if (elem.isChart())
			{
				check(elem.asChart());
			}
			else if (elem.isPageBr())
			{
			}
			else
			{
				throw GeomErr.err();
			}
		}
		
		private void  check(RSChart chart)
		{
			// A chart must have at least one series.
			err.ensure((chart.getSeries().size() > 0), "invalid number of series");
		}
		
		/// <summary>
		/// There is one horizontal border line per row edge and one vertical line per column edge.
		/// For 2 rows and 3 columns that needs 3 horizontal lists of 3 and 2 vertical lists of 4.
		/// </summary>
		private void  check(RSTable table)
		{
			int rowsNum = table.getRows().size();
			err.ensure((rowsNum > 0), "table with 0 rows");
			int colsNum = table.getCols().size();
			err.ensure((colsNum > 0), "table with 0 cols");
			checkDim(table.getHorizBorders(), rowsNum + 1, colsNum);
			checkDim(table.getVertBorders(), rowsNum, colsNum + 1);
			check(table.getRows(), colsNum);
		}
		
		/// <summary>
		/// Every row must have exactly cols entries. A real cell at (r,c) with rowspan 2 and
		/// colspan 2 requires (r,c+1), (r+1,c) and (r+1,c+1) to equal createCovered(); the cell's
		/// own slot is skipped by the i/j test. Covered entries are accepted as they stand, and any
		/// other option throws.
		/// </summary>
		private void  check(RSTableRows rows, int cols)
		{
			for (int r = 0; r < rows.size(); r++)
			{
				RSTableRow row = rows.get(r);
				err.ensure((row.getCells().size() == cols), "invalid table row size");
				for (int c = 0; c < cols; c++)
				{
					RSTableCellOption cell = row.getCells().get(c);
					if (cell.isTableCell())
					{
						// The cell's nested content is checked before its span is checked.
						check(cell.asTableCell());
						int rowspan = cell.asTableCell().getRowspan();
						int colspan = cell.asTableCell().getColspan();
						for (int i = 0; i < rowspan; i++)
						{
							for (int j = 0; j < colspan; j++)
							{
								if (i != 0 || j != 0)
								{
									err.ensure(rows.get(r + i).getCells().get(c + j).eq(RSTableCellOption.createCovered()), "cell should be covered");
								}
							}
						}
					}
					else if (cell.isCovered())
					{
					}
					else
					{
						throw ocean.common.Err.errM(cell);
					}
				}
			}
		}
		
		private void  check(RSTableCell cell)
		{
			check(cell.getCell());
		}
		
		private void  check(RSCell cell)
		{
			check(cell.getContent());
		}
		
		/// <summary>
		/// Checks a two-level array: n outer entries, each an inner list of exactly m lines.
		/// </summary>
		private void  checkDim(RSBorderLinesArray array, int n, int m)
		{
			err.ensure((array.size() == n), "invalid border lines array dim, should be [" + n + "][], is [" + array.size() + "][]");
			for (int i = 0; i < n; i++)
			{
				checkDim(array.get(i), m);
			}
		}
		
		private void  checkDim(RSBorderLines lines, int m)
		{
			err.ensure((lines.size() == m), "invalid border lines size, should be " + m + ", is " + lines.size());
		}
		
		/// <summary>
		/// A grid with 3 columns needs top, bottom and middle border lists of 3 and a vertical list
		/// of 4. Headers and footers are optional and checked against the same column count; for
		/// page headers and footers the inner header is checked. Each column's detail is checked
		/// last.
		/// </summary>
		private void  check(RSGrid grid)
		{
			int colsNum = grid.getColumns().size();
			err.ensure((colsNum > 0), "grid columns > 0");
			RSGridBorder b = grid.getBorder();
			checkDim(b.getTop(), colsNum);
			checkDim(b.getBottom(), colsNum);
			checkDim(b.getMiddle(), colsNum);
			checkDim(b.getVertical(), colsNum + 1);
			RSGridHeader normalHeader = grid.tryGetNormalHeader();
			if (normalHeader != null)
			{
				check(normalHeader, colsNum);
			}
			RSGridHeader normalFooter = grid.tryGetNormalFooter();
			if (normalFooter != null)
			{
				check(normalFooter, colsNum);
			}
			RSGridPageHeader pageHeader = grid.tryGetPageHeader();
			if (pageHeader != null)
			{
				check(pageHeader.getHeader(), colsNum);
			}
			RSGridPageHeader pageFooter = grid.tryGetPageFooter();
			if (pageFooter != null)
			{
				check(pageFooter.getHeader(), colsNum);
			}
			for (int i = 0; i < colsNum; i++)
			{
				check(grid.getColumns().get(i).getDetail());
			}
		}
		
		/// <summary>
		/// A header or footer has one horizontal line and one cell per column, plus one extra
		/// vertical line. For example, 4 columns need 4, 5 and 4.
		/// </summary>
		private void  check(RSGridHeader header, int cols)
		{
			checkDim(header.getHorizBorders(), cols);
			checkDim(header.getVertBorders(), cols + 1);
			err.ensure((header.getCells().size() == cols), "header/footer invalid num columns");
			for (int i = 0; i < cols; i++)
			{
				check(header.getCells().get(i));
			}
		}
		
		/// <summary>
		/// Tab positions are converted to logical pixels and must be non-negative and strictly
		/// increasing. last starts at -1 so that a first tab at 0 passes. Positions 10 then 10 fail
		/// the sorted check.
		/// </summary>
		private void  check(RSPar par)
		{
			RSHTabPosArray tabs = par.getHTabPos();
			long last = - 1;
			for (int i = 0; i < tabs.size(); i++)
			{
				long pos = LengthHelper.calcLogPx(tabs.get(i).getPos());
				err.ensure(pos >= 0, "tab pos < 0");
				err.ensure(pos > last, "tab pos not sorted");
				last = pos;
			}
		}
	}
}
