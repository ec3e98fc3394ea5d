using genrap.geom.common;
using genrap.geom.data.formating;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.layout.helpers;
using genrap.geom.layout.types;
using genrap.geom.layout.typeset;
using genrap.geom.rdom.intf;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.layout.@base
{

	/// <summary>
	/// Lays out single table cell. Used for geom tables and forms too.
	/// Takes all informations from RDOM (cell RTView) and layout parts. </summary>
	/// <seealso cref="TableCellNode"/>
	public sealed class TableCellLayouter
	{
		/// <summary>
		/// Node (in RDOM) with cell content </summary>
		private readonly TableCellNode node;

		/// <summary>
		/// Show hidden </summary>
		private readonly bool showHidden;

		/// <summary>
		/// Layouter of element inside cells </summary>
		private readonly ElemLayouter elemLayouter;

		/// <summary>
		/// Selector (by set of values). Gets them by expressions </summary>
		private readonly ContentSelAccessor sel;

		/// <summary>
		/// Position of the beginning of the cell content
		/// Gets from another layouter </summary>
		private readonly RSLinePtr start;

		/// <summary>
		/// Break to fit </summary>
		private readonly LBreak breakToFitOrNull;
		/// <summary>
		/// Left margin </summary>
		private readonly long margLeft;
		/// <summary>
		/// Right margin </summary>
		private readonly long margRight;
		/// <summary>
		/// Top margin </summary>
		private readonly long margTop;
		/// <summary>
		/// Bottom margin </summary>
		private readonly long margBottom;

		/// <summary>
		/// Full cell size before margins; margins are removed from it only for the content layout.
		/// </summary>
		private readonly LayDim layDim;
		/// <summary>
		/// Height of the upper line </summary>
		private readonly long upperLineH;
		/// <summary>
		/// Different heights </summary>
		private readonly RowsHeights heights;
		/// <summary>
		/// Different widths </summary>
		private readonly ColsWidths colsWidths;

		/// <summary>
		/// Gets prepared layouter single table cell. </summary>
		/// <param name="node"> RDOM </param>
		/// <param name="layDim"> Layout dimensions </param>
		/// <param name="upperLineH"> Height </param>
		/// <param name="sel"> Selector </param>
		/// <param name="start"> Cel elements start line </param>
		/// <param name="breakToFitOrNull"> It's break/end of this cell </param>
		/// <param name="elemLayouter"> Element layouter </param>
		/// <param name="showHidden"> If we want hidden values </param>
		/// <param name="bgStyle"> Cell background </param>
		/// <param name="heights"> Different heights </param>
		/// <param name="colsWidths"> Different widths </param>
		/// <returns> One (!) Single table cell </returns>
		public static SingleTCellRgn tryLayout(TableCellNode node, LayDim layDim, long upperLineH, ContentSelAccessor sel, RSLinePtr start, LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, BackgroundStyle bgStyle, RowsHeights heights, ColsWidths colsWidths)
		{
			TableCellLayouter cellLayouter = new TableCellLayouter(node, layDim, upperLineH, sel, start, breakToFitOrNull, elemLayouter, showHidden, heights, colsWidths);
			return cellLayouter.tryDoLayout(bgStyle);
		}

		/// <summary>
		/// Gets empty prepared layouter single table cell. </summary>
		/// <param name="node"> RDOM </param>
		/// <param name="dim"> Layout dimensions </param>
		/// <param name="bgStyle"> Cell background </param>
		/// <param name="heights"> Different heights </param>
		/// <param name="colsWidths"> Different widths </param>
		/// <returns> One (!) Single table cell </returns>
		public static SingleTCellRgn createEmptyCell(TableCellNode node, LayDim dim, BackgroundStyle bgStyle, RowsHeights heights, ColsWidths colsWidths)
		{
			RDOM.ContentNode _node = node.tryGetContent();
			if (_node == null)
			{
				// The error result is not thrown, so execution goes on with a null content node.
				GeomErr.err();
			}
			long x = 0;
			long y = 0;
			long w = dim.getW();
			long h = 0;
			// Empty continuation cell: zero height at origin, full column width.
			TCellRgn cell = TCellRgn.create(x, y, w, h, node.getRow(), node.getCol(), node.getRowspan(), node.getColspan(), CellRgnContent.createEmptyContinuation(), BackgroundsLayouterHelper.toGeomBackgroundStyle(bgStyle, x, y, w, h), addLastHeight(heights, 0), colsWidths);
			return SingleTCellRgn.create(cell, RSLinePtrOption.createNone(), false);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="node"> RDOM </param>
		/// <param name="layDim"> Layout dimensions </param>
		/// <param name="upperLineH"> Height </param>
		/// <param name="sel"> Selector </param>
		/// <param name="start"> Cel elements start line </param>
		/// <param name="breakToFitOrNull"> It's break/end of this cell </param>
		/// <param name="elemLayouter"> Element layouter </param>
		/// <param name="showHidden"> If we want hidden values </param>
		/// <param name="heights"> Different heights </param>
		/// <param name="colsWidths"> Different widths </param>
		private TableCellLayouter(TableCellNode node, LayDim layDim, long upperLineH, ContentSelAccessor sel, RSLinePtr start, LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, RowsHeights heights, ColsWidths colsWidths)
		{
			this.node = node;
			this.layDim = layDim;
			this.upperLineH = upperLineH;
			this.sel = sel;
			this.start = start;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			this.breakToFitOrNull = breakToFitOrNull;
			RSMargin margin = node.getMargin();
			// Horizontal margins may be relative to the cell width; vertical ones are absolute.
			margLeft = toLogPx(margin.getLeft(), layDim.getW());
			margRight = toLogPx(margin.getRight(), layDim.getW());
			margTop = toLogPx(margin.getTop());
			margBottom = toLogPx(margin.getBottom());
			this.heights = heights;
			this.colsWidths = colsWidths;
		}

		private long toLogPx(Length length)
		{
			return LengthHelper.calcLogPx(length);
		}

		private long toLogPx(Length length, long whole)
		{
			return LengthHelper.calcLogPxRelative(length, whole);
		}

		/// <summary>
		/// Lays out single table cell. </summary>
		/// <param name="bgStyle"> Cell background </param>
		/// <returns> One (!) Single table cell </returns>
		private SingleTCellRgn tryDoLayout(BackgroundStyle bgStyle)
		{
			LayDim cLayDim = addMargin(layDim);
			genrap.geom.rdom.intf.RDOM.ContentNode cNode = node.tryGetContent();
			if (cNode == null)
			{
				// The error result is not thrown here either, so a null content node still reaches
				// the content layouter.
				ocean.common.Err.err();
			}
			SingleContentRgn rc = ContentLayouter.tryLayoutContent(cNode, cLayDim, sel, start, breakToFitOrNull, elemLayouter, showHidden);
			if (rc == null)
			{
				// Null means the content could not be laid out; the caller treats this as failure
				// of the whole row.
				return null;
			}

			TCellRgn cell = getCellRgn(rc.getContent(), bgStyle);
			return SingleTCellRgn.create(cell, convert(rc.getNextBreak()), rc.getNextFromNewPage());
		}

		private RSLinePtrOption convert(LBreak nextBreak)
		{
			if (nextBreak.isBreak())
			{
				return RSLinePtrOption.createLine(nextBreak.asBreak());
			}
			else if (nextBreak.isEnd())
			{
				return RSLinePtrOption.createNone();
			}
			else
			{
				throw GeomErr.err();
			}
		}

		/// <summary>
		/// Adds margin to dimension. </summary>
		/// <param name="dim"> Layout dimensions </param>
		/// <returns> Updated dimension </returns>
		private LayDim addMargin(LayDim dim)
		{
			long w = dim.getW() - margLeft - margRight;
			// The upper line is taken from the height along with the margins.
			long h = dim.getH() - margTop - margBottom - upperLineH;
			// Clamped at 0 so margins larger than the cell never give negative sizes.
			h = MathHelper.max(0, h);
			w = MathHelper.max(0, w);
			return dim.setPageSize(w, h);
		}

		/// <summary>
		/// Returns cell region. </summary>
		/// <param name="rc"> Region content </param>
		/// <param name="bgStyle"> Background </param>
		/// <returns> Content region </returns>
		private TCellRgn getCellRgn(ContentRgn rc, BackgroundStyle bgStyle)
		{
			long x = margLeft;
			long y = margTop;
			long wDiff = layDim.getW() - rc.getW();
			long hDiff = layDim.getH() - rc.getH();
			// Content as wide as the cell or wider leaves no room for a left margin.
			if (wDiff <= 0)
			{
				x = 0;
			}
			else
			{
				double sumW = x + margRight;
				if (sumW > wDiff)
				{
					// Margins shrink in proportion when they do not fit: wDiff 6, left 4 and right
					// 8 give x = 4*6/12 = 2.
					x = (long)(x * (wDiff / sumW));
				}
			}
			if (hDiff <= 0)
			{
				y = 0;
			}
			else
			{
				double sumH = y + margBottom;
				if (sumH > hDiff)
				{
					y = (long)(y * (hDiff / sumH));
				}
			}
			// Content sits below the upper line as well as the top margin.
			rc = rc.setX(x).setY(y + upperLineH);
			long h = rc.getH() + margBottom + margTop + upperLineH;
			if (h > layDim.getH())
			{
				// When margins overflow the cell height, height falls back to the larger of
				// content and cell height.
				h = MathHelper.max(rc.getH(), layDim.getH());
			}
			long ox = 0;
			long oy = 0;
			long w = layDim.getW();
			long hx = h;

			// The cell rectangle is at local origin; the row layouter places it later.
			return TCellRgn.create(ox, oy, w, hx, node.getRow(), node.getCol(), node.getRowspan(), node.getColspan(), CellRgnContent.createContent(rc), BackgroundsLayouterHelper.toGeomBackgroundStyle(bgStyle, ox, oy, w, hx), addLastHeight(heights, h), colsWidths);
		}

		/// <summary>
		/// Adds edge height to an array height </summary>
		/// <param name="heights"> Different heights </param>
		/// <param name="h"> Edge height </param>
		/// <returns> Updated height </returns>
		private static RowsHeights addLastHeight(RowsHeights heights, long h)
		{
			return heights.setHeights(addLastHeight(h, heights.getHeights()));
		}

		/// <summary>
		/// Adds edge height to an array height </summary>
		/// <param name="h"> Edge height </param>
		/// <param name="heights"> Different heights </param>
		/// <returns> Updated height </returns>
		private static Heights addLastHeight(long h, Heights heights)
		{
			long sumHeights = 0;
			for (int i = 0; i < heights.size(); i++)
			{
				sumHeights += heights.get(i);
			}
			// Appends the difference so the sum of heights equals h: heights 10 and 20 with h 45
			// add 15.
			return heights.add(h - sumHeights);
		}
	}

}
