/*
 * Turns the begin of a conditional selection into a caret. For grid, table and grid-cell
 * selections, and for normal selections that begin on a grid or table row, the caret goes to the
 * start of the addressed cell's content. In those cases the container pointer is extended by one
 * edge into that element at pos. Paragraph, page-break and chart begins keep the given pointer and
 * place an inside caret at pos. getGrid and getTable check the range and the element kind before
 * any cell is read.
 */
using genrap.manip.impl.err;

using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;


namespace genrap
{
namespace manip
{
namespace impl
{
namespace helpers
{
	public class SelectionCaretConverter
	{
		/// <summary>
		/// ptr points to the container of content, and the position in each branch is an index into
		/// content.getElems().
		/// </summary>
		public static RSCaret getBeginAsCaret(RSCondSel sel, RSReportContPtr ptr, RSContent content)
		{
			if (sel.isNormal())
			{
				return convertToCaret(sel.asNormal().getBegin(), ptr, content);
			}
			else if (sel.isGrid())
			{
				// Grid, table and grid-cell selections carry their own element position. For a
				// normal selection the position comes from the begin pointer inside
				// convertToCaret.
				return convertToCaret(sel.asGrid().getBegin(), sel.asGrid().getPos(), ptr, content);
			}
			else if (sel.isTable())
			{
				return convertToCaret(sel.asTable().getBegin(), sel.asTable().getPos(), ptr, content);
			}
			else if (sel.isGridCells())
			{
				return convertToCaret(sel.asGridCells().getBegin(), sel.asGridCells().getPos(), ptr, content);
			}
			throw ManipErrors.inconsistentSchema();
		}

        private static RSCaret convertToCaret(RSGridSelPtr selPtr, int pos, RSReportContPtr ptr, RSContent content)
		{
			int col = selPtr.getCol();
            var row = selPtr.getRow();
			
            RSGrid grid = getGrid(content.getElems(), pos);
			// This throws wrongData if the requested header or footer band does not exist in the
			// grid.
			RSContent gridContent = getGridContent(grid, row, col);
			
			RSCaretPtr newCaretPtr = CaretHelper.createSuffixAtBeginOfContent(gridContent);
			
			// The pointer is extended by one edge: element pos, then grid column col, then the
			// band as an iteration edge with index 0.
			return RSCaret.create(ptr.setPtr(ptr.getPtr().add(RSContentEdge.create(pos, RSContentElemEdge.createGrid(RSGridEdge.create(col, convertToIterEdge(row)))))), newCaretPtr);
        }
		
		private static RSContent getGridContent(RSGrid grid, RSIterRow row, int col)
		{
			// Header and footer bands are optional and fall through to wrongData when absent; the
			// detail row is read from the columns and always resolves. Example: a page-footer row
			// on a grid with no page footer ends in wrongData.
			if (row.isHeader())
			{
				RSGridHeader header = grid.tryGetNormalHeader();
				if (header != null)
				{
					return header.getCells().get(col).getContent();
				}
			}
			else if (row.isPageHeader())
			{
				RSGridPageHeader header = grid.tryGetPageHeader();
				if (header != null)
				{
					return header.getHeader().getCells().get(col).getContent();
				}
			}
			else if (row.isDetail())
			{
				return grid.getColumns().get(col).getDetail().getContent();
			}
			else if (row.isPageFooter())
			{
				// The page footer has the same type as the page header, so its cells are reached
				// through getHeader() in the same way.
				RSGridPageHeader footer = grid.tryGetPageFooter();
				if (footer != null)
				{
					return footer.getHeader().getCells().get(col).getContent();
				}
			}
			else if (row.isFooter())
			{
				RSGridHeader footer = grid.tryGetNormalFooter();
				if (footer != null)
				{
					return footer.getCells().get(col).getContent();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			throw ManipErrors.wrongData();
		}

		/// <summary>
		/// The iteration index is always 0, so the caret enters the first iteration of the band.
		/// </summary>
		private static RSIterEdge convertToIterEdge(RSIterRow row)
		{
			if (row.isHeader())
			{
				return RSIterEdge.createHeader(0);
			}
			else if (row.isPageHeader())
			{
				return RSIterEdge.createPageHeader(0);
			}
			else if (row.isDetail())
			{
				return RSIterEdge.createDetail(0);
			}
			else if (row.isPageFooter())
			{
				return RSIterEdge.createPageFooter(0);
			}
			else if (row.isFooter())
			{
				return RSIterEdge.createFooter(0);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static RSCaret convertToCaret(RSTableSelPtr selPtr, int pos, RSReportContPtr ptr, RSContent content)
		{
			int col = selPtr.getCol();
			int row = selPtr.getRow();
			
            RSTable table = getTable(content.getElems(), pos);
			// The cell at row and col is unwrapped through TableCellHelper.asCell before its
			// content is read.
			RSContent cellContent = TableCellHelper.asCell(table.getRows().get(row).getCells().get(col)).getCell().getContent();
			
			RSCaretPtr newCaretPtr = CaretHelper.createSuffixAtBeginOfContent(cellContent);

			return RSCaret.create(ptr.setPtr(ptr.getPtr().add(RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(row, col))))), newCaretPtr);
        }
		
		private static RSCaret convertToCaret(RSSelPtr sel, RSReportContPtr ptr, RSContent content)
		{
			RSSelElemPtr elemPtr = sel.getElemPtr();
			int pos = sel.getPos();
			if (elemPtr.isPar())
			{
				return converToCaret(elemPtr.asPar(), ptr, pos);
			} 
			else if (elemPtr.isTableRow())
			{
				// A row begin is widened to column 0 of that row and then handled like a table or
				// grid selection.
				return convertToCaret(RSTableSelPtr.create(elemPtr.asTableRow(), 0), pos, ptr, content);
			}
			else if (elemPtr.isGridRow())
			{
				return convertToCaret(RSGridSelPtr.create(0, elemPtr.asGridRow()), pos, ptr, content);
			}
			else if (elemPtr.isPageBr())
			{
				// A page break or chart has no inner content, so the caret stays in the given
				// container, before the element at pos.
				return RSCaret.create(ptr, RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createBeforeElem())));
			}
			else if (elemPtr.isChart())
			{
				return RSCaret.create(ptr, RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createBeforeElem())));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

        
        /// <summary>
        /// Example: text element 2 with char 5 gives a caret at element 2, char 5, on the left
        /// side. A non-text element gets the left side of the element, and the paragraph end maps
        /// to a par-end caret.
        /// </summary>
        private static RSCaret converToCaret(RSSelParPtr sel, RSReportContPtr prefix, int pos)
		{
			RSCaretElemPar caretElemPar;
			if (sel.isParEnd())
			{
				return RSCaret.create(prefix, RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd()))));
			} 
			else
			{
				RSSelTextPtr selTextPtr;
				if (sel.isTextElem())
				{
					selTextPtr = sel.asTextElem();
					caretElemPar = RSCaretElemPar.create(selTextPtr.getParElemPos(), RSParElemPtr.createTextPos(RSParTextPtr.create(selTextPtr.getCharPos(), Side.createLeft())));
				} 
				else if (sel.isOtherElem())
				{
					caretElemPar = RSCaretElemPar.create(sel.asOtherElem(), RSParElemPtr.createOther(Side.createLeft()));
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return RSCaret.create(prefix, RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(caretElemPar)))));
			}
		}

		/// <summary>
		/// A pos past the end throws wrongData, and so does any known non-grid element. An
		/// unrecognised element kind throws inconsistentSchema.
		/// </summary>
		private static RSGrid getGrid(RSContentElems elems, int pos)
		{
			if (elems.size() <= pos)
			{
				throw ManipErrors.wrongData();
			}
			RSContentElem elem = elems.get(pos);
			if (elem.isPar())
			{
			}
			else if (elem.isTable())
			{
			}
			else if (elem.isGrid())
			{
				return elem.asGrid();
			}
			else if (elem.isPageBr())
			{
			}
			else if (elem.isChart())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			throw ManipErrors.wrongData();
		}
		
		/// <summary>
		/// Applies the same checks as getGrid, but accepts only a table element.
		/// </summary>
		private static RSTable getTable(RSContentElems elems, int pos)
		{
			if (elems.size() <= pos)
			{
				throw ManipErrors.wrongData();
			}
			RSContentElem elem = elems.get(pos);
			if (elem.isPar())
			{
			}
			else if (elem.isTable())
			{
				return elem.asTable();
			}
			else if (elem.isGrid())
			{
			}
			else if (elem.isPageBr())
			{
			}
			else if (elem.isChart())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			throw ManipErrors.wrongData();
		}
	}
}
}
}
}
