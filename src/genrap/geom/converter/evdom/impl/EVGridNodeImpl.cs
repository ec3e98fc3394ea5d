/*
 * Presents a report-schema grid as a table that callers read one piece at a time: they ask the
 * grid for its next row, then ask each row for its next cell. A row cursor on the grid walks the
 * sections in the order main header, page header, detail rows, page footer, main footer, skipping
 * any section that is absent or hidden by the selection modifiers. Each row object keeps its own
 * column cursor over the visible columns. Cells are built on request from column widths and a
 * table style computed once in the constructor, plus borders chosen by row kind and position,
 * background, link and content selection.
 */
using System;
using genrap.geom.arrays.types;
using genrap.geom.common;
using genrap.geom.converter.evdom.helpers;
using genrap.geom.converter.evdom.helpers.links;
using genrap.geom.converter.evdom.helpers.types;
using genrap.geom.converter.evdom.impl.types;
using genrap.geom.converter.evdom.intf;
using genrap.geom.converter.evdom.types;
using genrap.geom.data.formating;
using genrap.geom.rdom.intf;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.geom.converter.evdom.impl
{
	public class EVGridNodeImpl : EVDOM.EVTableNode
	{
		private readonly RDOM.GridNode gridNode;
		private readonly RSGrid rsGrid;
		private readonly TextMetrics tm;
		private GridSelAccessor gridSelAcc;
		private readonly Dim contextDim;
		/// <summary>
		/// One visibility flag per grid column, in column order; it is used only to compute the
		/// column widths.
		/// </summary>
		private readonly BoolList cellVisible;
		private readonly GridLinkAccessor gridLinkAccOrNull;
		private readonly String parentLinkOrNull;
		private readonly RealWidths realWidths;
		private readonly TableStyle tableStyle;
		/// <summary>
		/// Row cursor used by the public tryGetNextRow; null means no row has been returned yet, or
		/// the last row has already been passed.
		/// </summary>
		private GridRowPtr currentRowOrNull;
	
		public EVGridNodeImpl(RDOM.GridNode gridNode, TextMetrics tm, GridSelAccessor gridSelAcc, Dim contextDim, GridLinkAccessor linkAccOrNull, String parentLinkOrNull)
		{
			// The order of assignments matters: calculateCellVisibility reads gridNode and
			// gridSelAcc, getRealWidths reads cellVisible and contextDim, and getTableStyle reads
			// rsGrid, so each must be set before the call that uses it.
			EVGridNodeImpl t = this;	this.gridNode = gridNode;
			this.rsGrid = gridNode.getRS();
			this.tm = tm;
			this.gridSelAcc = gridSelAcc;
			this.contextDim = contextDim;
			this.cellVisible = t.calculateCellVisibility();
			this.gridLinkAccOrNull = linkAccOrNull;
			this.parentLinkOrNull = parentLinkOrNull;
			this.realWidths = t.getRealWidths();
			this.tableStyle = t.getTableStyle();
			this.currentRowOrNull = null;
		}
	
		private TableStyle getTableStyle()
		{
			// A repeated-header count of 0 is passed to TableStyle.create as null instead of as an
			// Integer.
			EVGridNodeImpl t = this;		java.lang.Integer repeatedHeader0NO = null;
			int header = t.getRepeatedRow();
			if (header > 0)
				repeatedHeader0NO = new java.lang.Integer(header);
			return TableStyle.create(rsGrid.getHAlign(), rsGrid.getIndent(), repeatedHeader0NO, rsGrid.getAddBorderThickness(), BackgroundStyle.createSolidFill(Color.createTransparent()));
		}
	
		/// <summary>
		/// Returns 1 when only the page header is shown and 2 when the main header is also shown.
		/// When the page header is hidden the result is 0, even if the main header is shown.
		/// </summary>
		private int getRepeatedRow()
		{
			EVGridNodeImpl t = this;	int h = 0;
			if (t.isPageHeaderShown())
				if (t.isHeaderShown())
					h = 2;
				else
					h = 1;
			return h;
		}
		public TableStyle getStyle()
		{
			TableStyle style_1 = this.tableStyle;	return style_1;
		}
		public EVDOM.EVTableRowNode tryGetNextRow()
		{
			// After the last row the cursor becomes null again, so the next call starts over from
			// the first shown row.
			EVGridNodeImpl t = this;	t.currentRowOrNull = t.tryGetNextRow(t.currentRowOrNull);	if (t.currentRowOrNull == null) return null;	return t.createTableRow(t.currentRowOrNull);
		}
		/// <summary>
		/// Each branch tries the sections that may follow the current one, in order, and returns
		/// the first one that is shown. For example, with 3 detail rows, both headers shown and no
		/// page sections, the calls give main header, detail 0, 1, 2, main footer, then null.
		/// </summary>
		private GridRowPtr tryGetNextRow(GridRowPtr rowOrNull)
		{
			EVGridNodeImpl t = this;	if (rowOrNull == null)
				return t.tryGetFirstRow();
			if (rowOrNull.isMainHeader())
			{
				if (t.isPageHeaderShown())
					return GridRowPtr.createPageHeader();
				if (t.isDetailShown())
					return GridRowPtr.createDetail(0);
				if (t.isPageFooterShown())
					return GridRowPtr.createPageFooter();
				if (t.isFooterShown())
					return GridRowPtr.createMainFooter();
			}
			else
				if (rowOrNull.isPageHeader())
				{
					if (t.isDetailShown())
						return GridRowPtr.createDetail(0);
					if (t.isPageFooterShown())
						return GridRowPtr.createPageFooter();
					if (t.isFooterShown())
						return GridRowPtr.createMainFooter();
				}
				else if (rowOrNull.isDetail())
				{
					// Detail indexes run from 0 to getNumRows()-1. Once the last one is reached,
					// the walk moves on to the footers.
					int n = rowOrNull.asDetail();
					if (n < gridNode.getNumRows() - 1)
						return GridRowPtr.createDetail(n + 1);
					if (t.isPageFooterShown())
						return GridRowPtr.createPageFooter();
					if (t.isFooterShown())
						return GridRowPtr.createMainFooter();
				}
				else if (rowOrNull.isPageFooter())
				{
					if (t.isFooterShown())
						return GridRowPtr.createMainFooter();
				}
				else if (rowOrNull.isMainFooter())
				{
					return null;
				}
				else
				{
					throw Err.errM(rowOrNull);
				}
			return null;
		}
	
		/// <summary>
		/// Returns the first shown section, or null if every section is hidden, in which case the
		/// table yields no rows.
		/// </summary>
		private GridRowPtr tryGetFirstRow()
		{
			EVGridNodeImpl t = this;	if (t.isHeaderShown())
				return GridRowPtr.createMainHeader();
			if (t.isPageHeaderShown())
				return GridRowPtr.createPageHeader();
			if (t.isDetailShown())
				return GridRowPtr.createDetail(0);
			if (t.isPageFooterShown())
				return GridRowPtr.createPageFooter();
			if (t.isFooterShown())
				return GridRowPtr.createMainFooter();
			return null;
		}
	
		private EVDOM.EVTableRowNode createTableRow(GridRowPtr currentRow)
		{
			EVDOM.EVTableRowNode tableRow_1 = new TableRowNodeImpl(this, currentRow);	return tableRow_1;
		}
	
		/// <summary>
		/// Re-evaluates the column modifiers on each call instead of reading the cached cellVisible
		/// list.
		/// </summary>
		private int countVisibleCols()
		{
			EVGridNodeImpl t = this;	int n = 0;
			for (int c = 0; c < gridNode.getNumCols(); c++)
			{
				if (t.isColShown(c))
					n++;
			}
			return n;
		}
	
		/// <summary>
		/// Returns the next shown column index after from, or -1 when there is none. A from of -1
		/// starts the search at column 0. For example, with 4 columns and column 1 hidden: -1→0,
		/// 0→2, 2→3, 3→-1.
		/// </summary>
		private int getNextCell(int from)
		{
			EVGridNodeImpl t = this;
			for (int c = from + 1; c < gridNode.getNumCols(); c++)
			{
				if (t.isColShown(c))
					return c;
			}
			return -1;
		}
	
		/// <summary>
		/// For each kind of row, picks the selection accessor trimmed to that row, the row's cell
		/// nodes, and the iteration edge later used to look up links. The page header uses a header
		/// edge at index 0, while both footers use the last detail index. For example, with 5 rows
		/// the footer edge is 4.
		/// </summary>
		public EVDOM.EVTableCellNode getCellNode(GridRowPtr row, int col)
		{
			EVGridNodeImpl t = this;
			GridSelAccessor gsa;
			RDOM.GridCellNodes gridCells;
			RSIterEdge edge;
			if (row.isMainHeader())
			{
				gsa = gridSelAcc.trimToRow(RSIterRow.createHeader());
				gridCells = gridNode.getHeaderRow(0);
				edge = RSIterEdge.createHeader(0);
			}
			else if (row.isPageHeader())
			{
				gsa = gridSelAcc.trimToRow(RSIterRow.createPageHeader());
				gridCells = gridNode.getPageHeaderRow(0, 0);
				edge = RSIterEdge.createHeader(0);
			}
			else if (row.isDetail())
			{
				int nRow = row.asDetail();
				gsa = gridSelAcc.trimToRow(RSIterRow.createDetail());
				gridCells = gridNode.getDetailRow(nRow);
				edge = RSIterEdge.createDetail(nRow);
			}
			else if (row.isPageFooter())
			{
				gsa = gridSelAcc.trimToRow(RSIterRow.createPageFooter());
				gridCells = gridNode.getPageFooterRow(0, 0);
				edge = RSIterEdge.createPageFooter(gridNode.getNumRows() - 1);
			}
			else if (row.isMainFooter())
			{
				gsa = gridSelAcc.trimToRow(RSIterRow.createFooter());
				gridCells = gridNode.getFooterRow(gridNode.getNumRows() - 1);
				edge = RSIterEdge.createFooter(gridNode.getNumRows() - 1);
			}
			else
			{
				throw Err.errM(row);
			}
			return t.getCellNode(gridCells, t.getCellBorders(row, col), col, gsa, edge);
		}
	
		private EVDOM.EVTableCellNode getCellNode(RDOM.GridCellNodes gridCells, TableCellBorders borders, int col, GridSelAccessor curSelAcc, RSIterEdge edge)
		{
			// The inner width is the column's computed width and the second dimension is twice
			// that. Both are converted to logical pixels and then adjusted for the cell margin
			// before being passed to the content node.
			EVGridNodeImpl t = this;		RDOM.GridCellNode gridCell = gridCells.get(col);
			Length innerCellWidth = realWidths.get(col).getWidth();
			Length outerCellWidth = LengthHelper.mul(innerCellWidth, 2);
			Dim cellIDims = Dim.create(LengthHelper.calcLogPx(innerCellWidth), LengthHelper.calcLogPx(outerCellWidth));
			RSMargin margin = gridCell.getMargin();
			cellIDims = ContextDim.getContextDim(cellIDims, margin);
			
			// A link inherited from the parent takes precedence. A link is looked up by edge and
			// column, relative to the grid's grandparent, only when nothing is inherited and a
			// link accessor was supplied.
			String link_1 = parentLinkOrNull;
			GridLinkAccessor linkAccOrNull = gridLinkAccOrNull;		if (link_1 == null && linkAccOrNull != null)
				link_1 = LinksHelper.tryGetLink(gridNode.getParent().getParent(), linkAccOrNull.tryGetLink(edge, col));
			// Steps run in a fixed order: used expressions are removed, selection values are
			// updated from the cell's preparation, and only then are the column's content accessor
			// and background read from the updated accessor.
			GridSelAccessor curSelAcc0 = curSelAcc.removeUsedExpressions();
			curSelAcc0 = curSelAcc0.updateSelValues(gridCell.prapareGridCells(curSelAcc0));
			ContentSelAccessor curContentSelAcc = curSelAcc0.getCellContent(col);
			BackgroundStyle bgStyle = gridCell.getBgStyle(curSelAcc0);
			// A transparent solid fill falls back to the grid's own background. Gradient and image
			// backgrounds are kept as they are, and any other kind throws.
			if (bgStyle.isSolidFill())
			{
				if (Color.createTransparent().eq(bgStyle.asSolidFill()))
					bgStyle = gridNode.getBgStyle();
			}
			else if (!bgStyle.isGradientFill() && !bgStyle.isImageBackground())
			{
				throw Err.errM(bgStyle);
			}
			// Every cell is created as visible with a span of 1 by 1, which matches isCovered
			// always returning false.
			TableCellStyle cellStyle = TableCellStyle.createVisible(VisibleCell.create(borders, innerCellWidth, 1, 1, gridCell.getVAlign(), margin, bgStyle));
			EVDOM.EVContentNode contentNode = new EVContentNodeImpl(gridCell.getContent(), tm, curContentSelAcc, cellIDims, link_1);
			return t.createCellNode(cellStyle, contentNode);
		}
	
		private EVDOM.EVTableCellNode createCellNode(TableCellStyle cellStyle, EVDOM.EVContentNode evContentNode)
		{
			return new TableCellNodeImpl(this, cellStyle, evContentNode);
		}
	
		/// <summary>
		/// Cell c takes its left border from vertical entry c and its right border from entry c+1,
		/// so neighbouring cells share the line between them.
		/// </summary>
		private TableCellBorders getCellBorders(GridRowPtr row, int col)
		{
			EVGridNodeImpl t = this;		RSBorderLines bottom0BorderLines;
			RSBorderLines top0BorderLines;
			RSBorderLines vertBorders = t.getRowVBorders(row);
			top0BorderLines = t.getTopRowHBorders(row);
			bottom0BorderLines = t.getBottomRowHBorders(row);
			return TableCellBorders.create(vertBorders.get(col), top0BorderLines.get(col), vertBorders.get(col + 1), bottom0BorderLines.get(col));
		}
	
		private RSBorderLines getRowVBorders(GridRowPtr row)
		{
			// Each header or footer section takes its vertical lines from its own definition, and
			// detail rows use the grid border. Each tryGet result is passed to Err.errN before it
			// is dereferenced.
			RSBorderLines vb = RSBorderLines.EMPTY;
			if (row.isMainHeader())
			{
				RSGridHeader header = rsGrid.tryGetNormalHeader();
				Err.errN(header);
				vb = header.getVertBorders();
			}
			else if (row.isPageHeader())
			{
				RSGridPageHeader pageHeader = gridNode.getRS().tryGetPageHeader();
				Err.errN(pageHeader);
				vb = pageHeader.getHeader().getVertBorders();
			}
			else if (row.isDetail())
			{
				vb = rsGrid.getBorder().getVertical();
			}
			else if (row.isPageFooter())
			{
				RSGridPageHeader pageFooter = gridNode.getRS().tryGetPageFooter();
				Err.errN(pageFooter);
				vb = pageFooter.getHeader().getVertBorders();
			}
			else if (row.isMainFooter())
			{
				RSGridHeader footer = rsGrid.tryGetNormalFooter();
				Err.errN(footer);
				vb = footer.getVertBorders();
			}
			else
			{
				throw Err.errM(row);
			}
			RSBorderLines borderLines = vb;	return borderLines;
		}
	
		/// <summary>
		/// Row 0 of the detail rows gets the grid's top line and the other detail rows get the
		/// middle line. The main footer's top comes from the page-footer borders when that footer
		/// is shown, and from the grid's bottom line otherwise.
		/// </summary>
		private RSBorderLines getTopRowHBorders(GridRowPtr row)
		{
			EVGridNodeImpl t = this;		RSBorderLines bottom0BorderLines;
			if (row.isMainHeader())
			{
				bottom0BorderLines = gridNode.getHeaderHBorders();
			}
			else if (row.isPageHeader())
			{
				bottom0BorderLines = gridNode.getPageHeaderHBorders();
			}
			else if (row.isDetail())
			{
				int n = row.asDetail();
				if (n == 0)
					bottom0BorderLines = rsGrid.getBorder().getTop();
				else
					bottom0BorderLines = rsGrid.getBorder().getMiddle();
			}
			else if (row.isPageFooter())
			{
				bottom0BorderLines = rsGrid.getBorder().getBottom();
			}
			else if (row.isMainFooter())
			{
				if (t.isPageFooterShown())
					bottom0BorderLines = gridNode.getPageFooterHBorders();
				else
					bottom0BorderLines = rsGrid.getBorder().getBottom();
			}
			else
			{
				throw Err.errM(row);
			}
			return bottom0BorderLines;
		}
	
		/// <summary>
		/// Picks the same source as getTopRowHBorders uses for the row below. For example, the main
		/// header's bottom and the page header's top both come from getPageHeaderHBorders, and the
		/// last detail row's bottom and the page footer's top both come from the grid's bottom
		/// line.
		/// </summary>
		private RSBorderLines getBottomRowHBorders(GridRowPtr row)
		{
			EVGridNodeImpl t = this;		RSBorderLines bottom0BorderLines;
			if (row.isMainHeader())
			{
				if (t.isPageHeaderShown())
					bottom0BorderLines = gridNode.getPageHeaderHBorders();
				else
					bottom0BorderLines = rsGrid.getBorder().getTop();
			}
			else if (row.isPageHeader())
			{
				bottom0BorderLines = rsGrid.getBorder().getTop();
			}
			else if (row.isDetail())
			{
				int n = row.asDetail();
				if (n == gridNode.getNumRows() - 1)
					bottom0BorderLines = rsGrid.getBorder().getBottom();
				else
					bottom0BorderLines = rsGrid.getBorder().getMiddle();
			}
			else if (row.isPageFooter())
			{
				bottom0BorderLines = gridNode.getPageFooterHBorders();
			}
			else if (row.isMainFooter())
			{
				bottom0BorderLines = gridNode.getFooterHBorders();
			}
			else
			{
				throw Err.errM(row);
			}
			return bottom0BorderLines;
		}
	
		private RealWidths getRealWidths()
		{
			// Converts each column length from ColumnWidths, which works from the context width
			// and the visibility flags, into one RealWidth, keeping the same order.
			RealWidths widths = RealWidths.EMPTY;
			{
				LengthArray colWidths = ColumnWidths.calcColWidths(rsGrid, contextDim.getW(), cellVisible);
				for (int c = 0; c < colWidths.size(); c++)
				{
					widths = widths.add(RealWidth.create(colWidths.get(c)));
				}
			}
			RealWidths widths_1 = widths;	return widths_1;
		}
	
		private BoolList calculateCellVisibility()
		{
			bool true_1 = true;	BoolList a = BoolList.EMPTY;
			for (int i = 0; i < gridNode.getNumCols(); i++)
			{
				// XOR with true negates isHidden, so each flag is true for a visible column.
				bool visible = gridNode.isHidden(gridSelAcc.getWholeColModifiers(gridNode.getRS(), i), gridSelAcc.getSelValues()) ^ true_1;
				a = a.add(visible);
			}
			BoolList cv = a;	return cv;
		}
	
		private bool isRowShown(RSIterRow rsRow)
		{
			// A row counts as shown when it is not hidden under its whole-row modifiers, evaluated
			// with the current selection values.
			bool true_1 = true;	bool res = gridNode.isHidden(gridSelAcc.getWholeRowModifiers(gridNode.getRS(), rsRow), gridSelAcc.getSelValues()) ^ true_1;	return res;
		}
	
		private bool isColShown(int col)
		{
			bool true_1 = true;	bool res = gridNode.isHidden(gridSelAcc.getWholeColModifiers(gridNode.getRS(), col), gridSelAcc.getSelValues()) ^ true_1;	return res;
		}
	
		private bool isHeaderShown()
		{
			EVGridNodeImpl t = this;		bool show = gridNode.hasHeader() && t.isRowShown(RSIterRow.createHeader());	return show;
		}
	
		private bool isPageHeaderShown()
		{
			EVGridNodeImpl t = this;		bool show;
			// The page header counts as shown only if it exists, is not hidden, and its getAlways
			// flag is set. isPageFooterShown applies the same rule to the page footer.
			if (gridNode.hasPageHeader(false) && t.isRowShown(RSIterRow.createPageHeader()))
			{
				RSGridPageHeader pageHeader = gridNode.getRS().tryGetPageHeader();
				Err.errN(pageHeader);
				show = pageHeader.getAlways();
			}
			else
			{
				show = false;
			}
			return show;
		}
	
		private bool isDetailShown()
		{
			EVGridNodeImpl t = this;		bool show = t.isRowShown(RSIterRow.createDetail());	return show;
		}
	
		private bool isPageFooterShown()
		{
			EVGridNodeImpl t = this;		bool show;
			if (gridNode.hasPageFooter(false) && t.isRowShown(RSIterRow.createPageFooter()))
			{
				RSGridPageHeader pageFooter = gridNode.getRS().tryGetPageFooter();
				Err.errN(pageFooter);
				show = pageFooter.getAlways();
			}
			else
			{
				show = false;
			}
			return show;
		}
	
		private bool isFooterShown()
		{
			EVGridNodeImpl t = this;		bool show = gridNode.hasFooter() && t.isRowShown(RSIterRow.createFooter());	return show;
		}

		/// <summary>
		/// One row being read. Its column cursor starts at -1 and is moved forward by
		/// tryGetNextCell; reset sets it back to -1 so the cells can be read again.
		/// </summary>
		public class TableRowNodeImpl : EVDOM.EVTableRowNode
		{
			private int currentCell;
			private EVGridNodeImpl owner;
			public readonly GridRowPtr row;

			public TableRowNodeImpl(EVGridNodeImpl owner, GridRowPtr row)
			{
				this.owner = owner;
				this.row = row;
				currentCell = -1;
			}

			public TableRowStyle getStyle()
			{
				TableRowStyle style_1 = TableRowStyle.create(null);	return style_1;
			}
			public EVDOM.EVTableCellNode tryGetNextCell()
			{
				// Each call builds a new cell node through the owner, so cells from earlier calls
				// are not reused.
				this.currentCell = owner.getNextCell(this.currentCell);	if (this.currentCell == -1) return null;	return owner.getCellNode(row, this.currentCell);
			}
			public int getCellCount()
			{
				// Counts the visible columns at the time of the call, which is the number of cells
				// tryGetNextCell yields before returning null.
				int countVisibleCols = owner.countVisibleCols();	return countVisibleCols;
			}
			public void reset()
			{
				this.currentCell = -1;
			}
		}

		/// <summary>
		/// Holds a cell's style and content node, both computed in advance by the owning grid.
		/// </summary>
		public class TableCellNodeImpl : EVDOM.EVTableCellNode
		{
			private EVGridNodeImpl owner;
			public readonly TableCellStyle cellStyle;
			public readonly EVDOM.EVContentNode evContentNode;

			public TableCellNodeImpl(EVGridNodeImpl owner, TableCellStyle cellStyle, EVDOM.EVContentNode evContentNode)
			{
				this.owner = owner;
				this.cellStyle = cellStyle;
				this.evContentNode = evContentNode;
			}

			public TableCellStyle getStyle()
			{
				return cellStyle;
			}
			public bool isCovered()
			{
				bool b = false;	return b;
			}
			public EVDOM.EVContentNode getContent()
			{
				return evContentNode;
			}
		}
	}
}
