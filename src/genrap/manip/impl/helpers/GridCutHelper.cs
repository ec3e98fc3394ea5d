/*
 * Splits a report grid at a full-row selection into a rebuilt grid element and, in most cases, a
 * table element made from some of the grid's header and footer bands. The static cut entry wraps
 * the begin and end pointers and the grid in a helper. cut then dispatches first on the band kind
 * of the begin row and then on that of the end row, taking the bands in the order header, page
 * header, detail, page footer, footer. Each combination chooses which bands createCutGrid keeps in
 * the new grid and which bands tryCreateCutElem turns into a table, and packs both with mapping
 * flags into ElementsAfterGridCut. Set and add results are reassigned throughout instead of being
 * discarded.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using RSGridHeaders = genrap.manip.impl.types.RSGridHeaders;
namespace genrap.manip.impl.helpers
{
	/// <summary>
	/// class responsible for cutting the grid
	/// along a selection given by its begin and end pointers
	/// </summary>
	public class GridCutHelper
	{
		/// <summary>
		/// Selection bounds and source grid, fixed at construction and read only by the instance
		/// cut methods; only the row kind of each pointer is used here, not its column.
		/// </summary>
		private readonly RSGridSelPtr begin;
		private readonly RSGridSelPtr end;
		private readonly RSGrid grid;
		public GridCutHelper(RSGridSelPtr begin, RSGridSelPtr end, RSGrid grid)
		{
			this.begin = begin;
			this.end = end;
			this.grid = grid;
		}
		
		/// <summary>
		/// Single entry for cutting: builds a throwaway helper so the dispatch methods can share
		/// begin, end and grid without passing them around.
		/// </summary>
		public static ElementsAfterGridCut cut(RSGridSelPtr begin, RSGridSelPtr end, RSGrid grid)
		{
			GridCutHelper helper = new GridCutHelper(begin, end, grid);
			return helper.cut();
		}
		
		/// <summary>
		/// True only when the selection spans every column and runs from the first band the grid
		/// actually has to the last one, so absent bands are skipped when judging the edges.
		/// </summary>
		public static bool isSelectedAllGrid(RSGridSelPtr begin, RSGridSelPtr end, RSGrid grid)
		{
			if (!isWholeWidth(begin, end, grid))
				return false;
			if (!checkBegin(begin.getRow(), grid))
				return false;
			if (!checkEnd(end.getRow(), grid))
				return false;
			return true;
		}
		
		/// <summary>
		/// Decides whether the end row is the last existing band: a detail end counts only if there
		/// is no footer or page footer, a page-footer end only if there is no normal footer, and a
		/// footer end always counts. Header kinds return false, and an unknown kind throws
		/// inconsistentSchema.
		/// </summary>
		private static bool checkEnd(RSIterRow row, RSGrid grid)
		{
			if(row.isHeader())
				return false;
			if (row.isPageHeader())
				return false;
			// Example: a grid with a page footer but no normal footer and an end on a detail row
			// returns false, because the page footer still follows.
			if (row.isDetail())
			{
				if ((grid.tryGetNormalFooter() != null) || (grid.tryGetPageFooter() != null))
					return false;
			}
			else if (row.isPageFooter())
			{
				if (grid.tryGetNormalFooter() != null)
					return false;
			}
			else if (!row.isFooter())
			{
				throw ManipErrors.inconsistentSchema();
			}
			return true;
		}
		
		/// <summary>
		/// Mirror of checkEnd for the begin row: header always qualifies, page header only without
		/// a normal header, detail only without either header kind, and footer kinds never; any
		/// other kind throws.
		/// </summary>
		private static bool checkBegin(RSIterRow r, RSGrid grid)
		{
			// A header is the first possible band, so nothing can precede it and the result stays
			// true.
			if (r.isHeader())
			{
			}
			else if (r.isPageHeader())
			{
				if (grid.tryGetNormalHeader() != null)
					return false;
			}
			else if (r.isDetail())
			{
				if ((grid.tryGetNormalHeader() != null) || (grid.tryGetPageHeader() != null))
					return false;
			}
			else
			{
				if (r.isPageFooter())
					return false;
				if (r.isFooter())
					return false;
				throw ManipErrors.inconsistentSchema();
			}
			return true;
		}
		
		/// <summary>
		/// Whole width means the begin pointer sits in column 0 and the end pointer in the last
		/// column; with 4 columns the end column must be 3.
		/// </summary>
		public static bool isWholeWidth(RSGridSelPtr begin, RSGridSelPtr end, RSGrid grid)
		{
			return (begin.getCol() == 0) && (end.getCol() == (grid.getColumns().size() - 1));
		}
		
		/// <summary>
		/// Dispatches on the begin row kind; each branch then checks the end row kind, so every
		/// begin/end pair maps to one cut method.
		/// </summary>
		private ElementsAfterGridCut cut()
		{
			RSIterRow r = begin.getRow();
			if (r.isHeader())
				return cutFromHeader();
			if (r.isPageHeader())
				return cutFromPageHeader();
			if (r.isDetail())
				return cutFromDetail();
			if (r.isPageFooter())
				return cutFromPageFooter();
			if (r.isFooter())
				return cutFromFooter();
			// Reached only when the row reports none of the five kinds.
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// From a footer the only valid end is a footer; any earlier band kind as end means the
		/// pointers are reversed and throws wrongData.
		/// </summary>
		private ElementsAfterGridCut cutFromFooter()
		{
			RSIterRow r = end.getRow();
			if (r.isHeader())
				throw ManipErrors.wrongData();
			if (r.isPageHeader())
				throw ManipErrors.wrongData();
			if (r.isDetail())
				throw ManipErrors.wrongData();
			if (r.isPageFooter())
				throw ManipErrors.wrongData();
			if (r.isFooter())
			{
				return cutFromFooterToFooter();
			}
			throw ManipErrors.inconsistentSchema();
		}
		/// <summary>
		/// The normal footer becomes the table and the grid keeps header, page header and page
		/// footer. The table is passed first, and the first GridCutMapperInfo flag is true in every
		/// case that passes it first.
		/// </summary>
		private ElementsAfterGridCut cutFromFooterToFooter()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, null, null, null, grid.tryGetNormalFooter());
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, true, true, true, false));
			return ElementsAfterGridCut.create(footerElem, newElem, GridCutMapperInfo.create(true, false, ConvertInfo.create(true, true, true, true, false)));
		}
		/// <summary>
		/// A page-footer begin accepts only a page-footer or footer end; earlier kinds throw
		/// wrongData.
		/// </summary>
		private ElementsAfterGridCut cutFromPageFooter()
		{
			RSIterRow r = end.getRow();
			if (r.isHeader())
				throw ManipErrors.wrongData();
			if (r.isPageHeader())
				throw ManipErrors.wrongData();
			if (r.isDetail())
				throw ManipErrors.wrongData();
			if (r.isPageFooter())
			{
				return cutFromPageFooterToPageFooter();
			}
			if (r.isFooter())
			{
				return cutFromPageFooterToFooter();
			}
			throw ManipErrors.inconsistentSchema();
		}
		/// <summary>
		/// Page footer and footer both leave the grid as a table, unwrapped from its page-header
		/// wrapper by tryGetHeader, while the grid keeps both header kinds.
		/// </summary>
		private ElementsAfterGridCut cutFromPageFooterToFooter()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, null, null, tryGetHeader(grid.tryGetPageFooter()), grid.tryGetNormalFooter());
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, true, true, false, false));
			return ElementsAfterGridCut.create(footerElem, newElem, GridCutMapperInfo.create(true, false, ConvertInfo.create(true, true, true, false, false)));
		}
		/// <summary>
		/// Only the page footer is turned into a table; the normal footer stays in the grid.
		/// </summary>
		private ElementsAfterGridCut cutFromPageFooterToPageFooter()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, null, null, tryGetHeader(grid.tryGetPageFooter()), null);
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, true, true, false, true));
			return ElementsAfterGridCut.create(footerElem, newElem, GridCutMapperInfo.create(true, false, ConvertInfo.create(true, true, true, false, true)));
		}
		/// <summary>
		/// A detail begin rejects header kinds as end and accepts detail, page footer or footer.
		/// </summary>
		private ElementsAfterGridCut cutFromDetail()
		{
			RSIterRow r = end.getRow();
			if (r.isHeader())
				throw ManipErrors.wrongData();
			if (r.isPageHeader())
				throw ManipErrors.wrongData();
			if (r.isDetail())
			{
				return cutFromDetailToDetail();
			}
			if (r.isPageFooter())
			{
				return cutFromDetailToPageFooter();
			}
			if (r.isFooter())
			{
				return cutFormDetailToFooter();
			}
			throw ManipErrors.inconsistentSchema();
		}
		/// <summary>
		/// Header and page header become a table, and the grid keeps page footer and footer. Here
		/// the grid is passed first and GridCutMapperInfo is (false, true), the pattern for every
		/// case that places the grid first.
		/// </summary>
		private ElementsAfterGridCut cutFormDetailToFooter()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, grid.tryGetNormalHeader(), tryGetHeader(grid.tryGetPageHeader()), null, null);
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, false, false, true, true));
			return ElementsAfterGridCut.create(newElem, footerElem, GridCutMapperInfo.create(false, true, ConvertInfo.create(true, true, false, false, false)));
		}
		private ElementsAfterGridCut cutFromDetailToPageFooter()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, grid.tryGetNormalHeader(), tryGetHeader(grid.tryGetPageHeader()), null, grid.tryGetNormalFooter());
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, false, false, true, false));
			return ElementsAfterGridCut.create(newElem, footerElem, GridCutMapperInfo.create(false, true, ConvertInfo.create(true, true, false, false, true)));
		}
		/// <summary>
		/// Selection is detail rows only: all four band kinds that exist go into one table, ordered
		/// header, page header, page footer, footer, and the grid keeps no bands.
		/// </summary>
		private ElementsAfterGridCut cutFromDetailToDetail()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, grid.tryGetNormalHeader(), tryGetHeader(grid.tryGetPageHeader()), tryGetHeader(grid.tryGetPageFooter()), grid.tryGetNormalFooter());
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, false, false, false, false));
			return ElementsAfterGridCut.create(newElem, footerElem, GridCutMapperInfo.create(false, true, ConvertInfo.create(true, true, false, true, true)));
		}
		/// <summary>
		/// A page-header begin rejects only a header end; the four later kinds each have their own
		/// cut.
		/// </summary>
		private ElementsAfterGridCut cutFromPageHeader()
		{
			RSIterRow r = end.getRow();
			if (r.isHeader())
				throw ManipErrors.wrongData();
			if (r.isPageHeader())
			{
				return cutFromPageHeaderToPageHeader();
			}
			if (r.isDetail())
			{
				return cutFromPageHeaderToDetails();
			}
			if (r.isPageFooter())
			{
				return cutFromPageHeaderToPageFooter();
			}
			if (r.isFooter())
			{
				return cutFromPageHeaderToFooter();
			}
			throw ManipErrors.inconsistentSchema();
		}
		/// <summary>
		/// Only the normal header leaves the grid; page header, page footer and footer stay.
		/// </summary>
		private ElementsAfterGridCut cutFromPageHeaderToFooter()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, grid.tryGetNormalHeader(), null, null, null);
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, false, true, true, true));
			return ElementsAfterGridCut.create(newElem, footerElem, GridCutMapperInfo.create(false, true, ConvertInfo.create(true, false, false, false, false)));
		}
		private ElementsAfterGridCut cutFromPageHeaderToPageFooter()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, grid.tryGetNormalHeader(), null, null, grid.tryGetNormalFooter());
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, false, true, true, false));
			return ElementsAfterGridCut.create(newElem, footerElem, GridCutMapperInfo.create(false, true, ConvertInfo.create(true, false, false, false, true)));
		}
		private ElementsAfterGridCut cutFromPageHeaderToDetails()
		{
			RSContentElem footerElem = tryCreateCutElem(grid, grid.tryGetNormalHeader(), null, tryGetHeader(grid.tryGetPageFooter()), grid.tryGetNormalFooter());
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, false, true, false, false));
			return ElementsAfterGridCut.create(newElem, footerElem, GridCutMapperInfo.create(false, true, ConvertInfo.create(true, false, false, true, true)));
		}
		/// <summary>
		/// The page header alone becomes the table; the grid keeps the normal header and both
		/// footers.
		/// </summary>
		private ElementsAfterGridCut cutFromPageHeaderToPageHeader()
		{
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, true, false, true, true));
			RSContentElem footerelem = tryCreateCutElem(grid, null, tryGetHeader(grid.tryGetPageHeader()), null, null);
			return ElementsAfterGridCut.create(footerelem, newElem, GridCutMapperInfo.create(true, false, ConvertInfo.create(true, false, true, true, true)));
		}
		/// <summary>
		/// A header begin accepts every end kind, because the header is the first band.
		/// </summary>
		private ElementsAfterGridCut cutFromHeader()
		{
			RSIterRow r = end.getRow();
			if (r.isHeader())
			{
				return cutFromHeaderToHeader();
			}
			if (r.isPageHeader())
			{
				return cutFromHeaderToPageHeader();
			}
			if (r.isDetail())
			{
				return cutFromHeaderToDetail();
			}
			if (r.isPageFooter())
			{
				return cutFromHeaderToPageFooter();
			}
			if (r.isFooter())
			{
				return cutFromHeaderToFooter();
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Selection from header to footer covers the whole grid: the original grid is reused
		/// unchanged, no table is produced and every mapping flag is false.
		/// </summary>
		private ElementsAfterGridCut cutFromHeaderToFooter()
		{
			RSContentElem newElem = RSContentElem.createGrid(grid);
			return ElementsAfterGridCut.create(newElem, null, GridCutMapperInfo.create(false, false, ConvertInfo.create(false, false, false, false, false)));
		}
		/// <summary>
		/// Header and page header become the table, passed first; the grid keeps page footer and
		/// footer.
		/// </summary>
		private ElementsAfterGridCut cutFromHeaderToPageHeader()
		{
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, false, false, true, true));
			RSContentElem footerElem = tryCreateCutElem(grid, grid.tryGetNormalHeader(), tryGetHeader(grid.tryGetPageHeader()), null, null);
			return ElementsAfterGridCut.create(footerElem, newElem, GridCutMapperInfo.create(true, false, ConvertInfo.create(false, false, true, true, true)));
		}
		private ElementsAfterGridCut cutFromHeaderToHeader()
		{
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, false, true, true, true));
			RSContentElem footerElem = tryCreateCutElem(grid, grid.tryGetNormalHeader(),null, null, null);
			return ElementsAfterGridCut.create(footerElem, newElem, GridCutMapperInfo.create(true, false, ConvertInfo.create(false, true, true, true, true)));
		}
		/// <summary>
		/// Here the table is built from the footers outside the selection, and the grid keeps
		/// header and page header.
		/// </summary>
		private ElementsAfterGridCut cutFromHeaderToDetail()
		{
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, true, true, false, false));
			RSContentElem footerElem = tryCreateCutElem(grid, null, null, tryGetHeader(grid.tryGetPageFooter()), grid.tryGetNormalFooter());
			return ElementsAfterGridCut.create(newElem, footerElem, GridCutMapperInfo.create(false, true, ConvertInfo.create(false, false, false, true, true)));
		}
		private ElementsAfterGridCut cutFromHeaderToPageFooter()
		{
			RSContentElem newElem = RSContentElem.createGrid(createCutGrid(grid, 0, grid.getColumns().size() - 1, true, true, true, false));
			RSContentElem footerElem = tryCreateCutElem(grid, null, null, null, grid.tryGetNormalFooter());
			return ElementsAfterGridCut.create(newElem, footerElem, GridCutMapperInfo.create(false, true, ConvertInfo.create(false, false, false, false, true)));
		}
		/// <summary>
		/// Collects the given bands that are not null, in the order header, page header, page
		/// footer, footer, and builds one table from them. Returns null when no band is given, for
		/// example when cutting header to header on a grid without a header.
		/// </summary>
		private RSContentElem tryCreateCutElem(RSGrid grid, RSGridHeader headerOrNull, RSGridHeader pageHeaderOrNull, RSGridHeader pageFooterOrNull, RSGridHeader footerOrNull)
		{
			RSGridHeaders headers = RSGridHeaders.EMPTY;
			if (headerOrNull != null)
				headers = headers.add(headerOrNull);
			if (pageHeaderOrNull != null)
				headers = headers.add(pageHeaderOrNull);
			if (pageFooterOrNull != null)
				headers = headers.add(pageFooterOrNull);
			if (footerOrNull != null)
				headers = headers.add(footerOrNull);
			// Without this early null createCutElem would build a table with no rows.
			if (headers.size() == 0)
				return null;
			return createCutElem(grid, headers);
		}
		/// <summary>
		/// Builds a table with one row per band and one 1x1 table cell per band cell, copying the
		/// grid's alignment, indent, margin, border thickness and background.
		/// </summary>
		private RSContentElem createCutElem(RSGrid grid, RSGridHeaders headers)
		{
			RSTableCols tcols = RSTableCols.EMPTY;
			RSTableRows trows = RSTableRows.EMPTY;
			RSBorderLinesArray horizBrArr = RSBorderLinesArray.EMPTY;
			RSBorderLinesArray vertBrArr = RSBorderLinesArray.EMPTY;
			for (int ixHeader = 0; ixHeader < headers.size(); ixHeader++)
			{
				RSTableCells tableCells = RSTableCells.EMPTY;
				RSGridHeader header = headers.get(ixHeader);
				// Each band contributes its horizontal border line above its row and its vertical
				// border line, so borders stay paired with rows.
				horizBrArr = horizBrArr.add(header.getHorizBorders());
				vertBrArr = vertBrArr.add(header.getVertBorders());
				RSCells cells = header.getCells();
				for (int ixCell = 0; ixCell < cells.size(); ixCell++)
				{
					tableCells = tableCells.add(RSTableCellOption.createTableCell(RSTableCell.create(1, 1, cells.get(ixCell))));
				}
				// Row height is left null, so no explicit height is carried over from the grid.
				trows = trows.add(RSTableRow.create(tableCells, (RSRowHeight)null));
			}
			// Always true when called from tryCreateCutElem; it guards the last-band lookup below.
			if (headers.size() > 0)
			{
				RSGridHeader header = headers.get(headers.size() - 1);
				// Column count and widths come from the last band's cell count, indexing grid
				// columns from 0; with 3 cells, the widths of grid columns 0, 1 and 2 are used.
				for (int ixCol = 0; ixCol < header.getCells().size(); ixCol++)
				{
					tcols = tcols.add(RSTableCol.create(grid.getColumns().get(ixCol).tryGetWidth()));
				}
				// The last band's horizontal line is added a second time to close the table at the
				// bottom. With two bands this gives three lines: band one, band two, band two
				// again.
				horizBrArr = horizBrArr.add(header.getHorizBorders());
			}
			return RSContentElem.createTable(RSTable.create(grid.getHAlign(), grid.getIndent(), grid.getMargin(), horizBrArr, vertBrArr, tcols, trows, grid.getAddBorderThickness(), grid.getBackgroundStyle()));
		}
		
		/// <summary>
		/// Copies columns ixCB through ixCE inclusive into a new grid that has only the requested
		/// bands. A flag is cleared when the source lacks that band, so the copy helpers below
		/// never meet a missing band on this path.
		/// </summary>
		public static RSGrid createCutGrid(RSGrid grid, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isPageFoot, bool isFoot)
		{
			isHead = isHead && (grid.tryGetNormalHeader() != null);
			isPageHead = isPageHead && (grid.tryGetPageHeader() != null);
			isFoot = isFoot && (grid.tryGetNormalFooter() != null);
			isPageFoot = isPageFoot && (grid.tryGetPageFooter() != null);
			// The new grid starts with empty borders, empty columns and an empty band per kept
			// flag. RSGrid.create takes normal header, normal footer, page header, page footer in
			// that order, which differs from this method's flag order.
			RSGrid newGrid = RSGrid.create(grid.getBaseRef(), grid.getHAlign(), grid.getIndent(), grid.getMargin(), grid.getAvoidBreakingRows(), RSGridBorder.create(new RSBorderLines(), new RSBorderLines(), new RSBorderLines(), new RSBorderLines()), new RSGridColumns(), ((isHead) ? RSGridHeader.create(new RSCells(), new RSBorderLines(), new RSBorderLines()) : null), ((isFoot) ? RSGridHeader.create(new RSCells(), new RSBorderLines(), new RSBorderLines()) : null), ((isPageHead) ? RSGridPageHeader.create(true, RSGridHeader.create(new RSCells(), new RSBorderLines(), new RSBorderLines())) : null), ((isPageFoot) ? RSGridPageHeader.create(true, RSGridHeader.create(new RSCells(), new RSBorderLines(), new RSBorderLines())) : null), grid.getAddBorderThickness(), grid.getBackgroundStyle());
			// The private overload orders its flags isHead, isPageHead, isFoot, isPageFoot, unlike
			// this method's isPageFoot before isFoot.
			return createCutGrid(newGrid, grid, ixCB, ixCE, isHead, isPageHead, isFoot, isPageFoot);
		}
		/// <summary>
		/// Fills the empty grid column by column. Cells and horizontal borders come one per column,
		/// while vertical borders come one per column edge, so each kept band ends with one more
		/// vertical border than cells.
		/// </summary>
		private static RSGrid createCutGrid(RSGrid newGrid, RSGrid grid, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isFoot, bool isPageFoot)
		{
			// Each pass copies cell ixCol, its horizontal border and its left vertical border for
			// each kept band, then the column itself.
			for (int ixCol = ixCB; ixCol <= ixCE; ixCol++)
			{
				if (isHead)
				{
					newGrid = copyGridNormalHeader(grid, newGrid, ixCol);
				}
				if (isFoot)
				{
					newGrid = copyGridNormalFooter(grid, newGrid, ixCol);
				}
				if (isPageHead)
				{
					newGrid = copyGridPageHeader(grid, newGrid, ixCol);
				}
				if (isPageFoot)
				{
					newGrid = copyGridPageFooter(grid, newGrid, ixCol);
				}
				newGrid = newGrid.setColumns(newGrid.getColumns().add(grid.getColumns().get(ixCol)));
			}
			// Adds the right edge at index ixCE+1. For ixCB=1 and ixCE=2 a band gets cells 1 and 2
			// and vertical borders 1, 2 and 3.
			if (isHead)
			{
				newGrid = copyGridNormalHeaderVertical(grid, newGrid, ixCE + 1);
			}
			if (isFoot)
			{
				newGrid = copyGridNormalFooterVertical(grid, newGrid, ixCE + 1);
			}
			if (isPageHead)
			{
				newGrid = copyGridPageHeaderVertical(grid, newGrid, ixCE + 1);
			}
			if (isPageFoot)
			{
				newGrid = copyGridPageFooterVertical(grid, newGrid, ixCE + 1);
			}
			// Grid-level top, middle and bottom lines are taken one per copied column, from the
			// source border at the same index.
			RSGridBorder gridBorder = grid.getBorder();
			RSGridBorder newGridBorder = newGrid.getBorder();
			for (int ixCol = ixCB; ixCol <= ixCE; ixCol++)
			{
				newGridBorder = newGridBorder.setBottom(newGridBorder.getBottom().add(gridBorder.getBottom().get(ixCol)));
				newGridBorder = newGridBorder.setMiddle(newGridBorder.getMiddle().add(gridBorder.getMiddle().get(ixCol)));
				newGridBorder = newGridBorder.setTop(newGridBorder.getTop().add(gridBorder.getTop().get(ixCol)));
			}
			// Grid vertical lines run to ixCE+1 inclusive, so the right edge of the last copied
			// column is included as well.
			for (int ixVert = ixCB; ixVert <= ixCE + 1; ixVert++)
			{
				newGridBorder = newGridBorder.setVertical(newGridBorder.getVertical().add(grid.getBorder().getVertical().get(ixVert)));
			}
			newGrid = newGrid.setBorder(newGridBorder);
			return newGrid;
		}
		/// <summary>
		/// Appends cell i and horizontal border i of the source normal footer to the new footer,
		/// then its left vertical border i.
		/// </summary>
		private static RSGrid copyGridNormalFooter(RSGrid grid, RSGrid newGrid, int i)
		{
			RSGridHeader newGridFooter = getNormalHeader(newGrid.tryGetNormalFooter());
			RSGridHeader gridFooter = getNormalHeader(grid.tryGetNormalFooter());
			newGrid = newGrid.setNormalFooter(newGridFooter.setCells(newGridFooter.getCells().add(gridFooter.getCells().get(i))).setHorizBorders(newGridFooter.getHorizBorders().add(gridFooter.getHorizBorders().get(i))));
			newGrid = copyGridNormalFooterVertical(grid, newGrid, i);
			return newGrid;
		}
		/// <summary>
		/// Same as copyGridNormalFooter, but the band sits inside a page wrapper, so it is
		/// unwrapped, extended and wrapped back with setHeader on the new grid's wrapper.
		/// </summary>
		private static RSGrid copyGridPageFooter(RSGrid grid, RSGrid newGrid, int i)
		{
			RSGridHeader newGridFooter = getPageHeader(newGrid.tryGetPageFooter()).getHeader();
			RSGridHeader gridFooter = getPageHeader(grid.tryGetPageFooter()).getHeader();
			newGridFooter = newGridFooter.setCells(newGridFooter.getCells().add(gridFooter.getCells().get(i))).setHorizBorders(newGridFooter.getHorizBorders().add(gridFooter.getHorizBorders().get(i)));
			newGrid = newGrid.setPageFooter(getPageHeader(newGrid.tryGetPageFooter()).setHeader(newGridFooter));
			newGrid = copyGridPageFooterVertical(grid, newGrid, i);
			return newGrid;
		}
		
		/// <summary>
		/// Appends only vertical border i of the page footer. It is called once per column and once
		/// more for the right edge.
		/// </summary>
		private static RSGrid copyGridPageFooterVertical(RSGrid grid, RSGrid newGrid, int i)
		{
			RSGridHeader newGridFooter = getPageHeader(newGrid.tryGetPageFooter()).getHeader();
			RSGridHeader gridFooter = getPageHeader(grid.tryGetPageFooter()).getHeader();
			newGridFooter = newGridFooter.setVertBorders(newGridFooter.getVertBorders().add(gridFooter.getVertBorders().get(i)));
			newGrid = newGrid.setPageFooter(getPageHeader(newGrid.tryGetPageFooter()).setHeader(newGridFooter));
			return newGrid;
		}
		
		/// <summary>
		/// Appends cell i and horizontal border i of the normal header, then its left vertical
		/// border.
		/// </summary>
		private static RSGrid copyGridNormalHeader(RSGrid grid, RSGrid newGrid, int i)
		{
			RSGridHeader newGridHeader = getNormalHeader(newGrid.tryGetNormalHeader());
			RSGridHeader gridHeader = getNormalHeader(grid.tryGetNormalHeader());
			newGrid = newGrid.setNormalHeader(newGridHeader.setCells(newGridHeader.getCells().add(gridHeader.getCells().get(i))).setHorizBorders(newGridHeader.getHorizBorders().add(gridHeader.getHorizBorders().get(i))));
			newGrid = copyGridNormalHeaderVertical(grid, newGrid, i);
			return newGrid;
		}
		
		private static RSGrid copyGridPageHeader(RSGrid grid, RSGrid newGrid, int i)
		{
			RSGridHeader newGridHeader = getPageHeader(newGrid.tryGetPageHeader()).getHeader();
			RSGridHeader gridHeader = getPageHeader(grid.tryGetPageHeader()).getHeader();
			newGridHeader = newGridHeader.setCells(newGridHeader.getCells().add(gridHeader.getCells().get(i))).setHorizBorders(newGridHeader.getHorizBorders().add(gridHeader.getHorizBorders().get(i)));
			newGrid = newGrid.setPageHeader(getPageHeader(newGrid.tryGetPageHeader()).setHeader(newGridHeader));
			newGrid = copyGridPageHeaderVertical(grid, newGrid, i);
			return newGrid;
		}
		
		/// <summary>
		/// Appends vertical border i of the source normal header to the new one, used for left
		/// edges and for the final right edge.
		/// </summary>
		private static RSGrid copyGridNormalHeaderVertical(RSGrid grid, RSGrid newGrid, int i)
		{
			newGrid = newGrid.setNormalHeader(getNormalHeader(newGrid.tryGetNormalHeader()).setVertBorders(getNormalHeader(newGrid.tryGetNormalHeader()).getVertBorders().add(getNormalHeader(grid.tryGetNormalHeader()).getVertBorders().get(i))));
			return newGrid;
		}
		
		private static RSGrid copyGridPageHeaderVertical(RSGrid grid, RSGrid newGrid, int i)
		{
			RSGridHeader newGridHeader = getPageHeader(newGrid.tryGetPageHeader()).getHeader();
			RSGridHeader gridHeader = getPageHeader(grid.tryGetPageHeader()).getHeader();
			newGridHeader = newGridHeader.setVertBorders(newGridHeader.getVertBorders().add(gridHeader.getVertBorders().get(i)));
			newGrid = newGrid.setPageHeader(getPageHeader(newGrid.tryGetPageHeader()).setHeader(newGridHeader));
			return newGrid;
		}
		
		private static RSGrid copyGridNormalFooterVertical(RSGrid grid, RSGrid newGrid, int i)
		{
			newGrid = newGrid.setNormalFooter(getNormalHeader(newGrid.tryGetNormalFooter()).setVertBorders(getNormalHeader(newGrid.tryGetNormalFooter()).getVertBorders().add(getNormalHeader(grid.tryGetNormalFooter()).getVertBorders().get(i))));
			return newGrid;
		}
		
		/// <summary>
		/// Throws wrongData when a required page band is missing instead of returning null.
		/// </summary>
		private static RSGridPageHeader getPageHeader(RSGridPageHeader headerOrNull)
		{
			if (headerOrNull == null)
				throw ManipErrors.wrongData();
			return headerOrNull;
		}
		
		private static RSGridHeader getNormalHeader(RSGridHeader headerOrNull)
		{
			if (headerOrNull == null)
				throw ManipErrors.wrongData();
			return headerOrNull;
		}
		
		/// <summary>
		/// Unwraps a page header or footer to its inner band, passing null through so
		/// tryCreateCutElem can skip it.
		/// </summary>
		private static RSGridHeader tryGetHeader(RSGridPageHeader headerOrNull)
		{
			if (headerOrNull != null)
				return headerOrNull.getHeader();
			return null;
		}
	}
}
