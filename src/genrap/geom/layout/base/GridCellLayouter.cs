/*
 * Lays out one grid cell. The static tryLayout creates a single-use instance that resolves the
 * cell's margins in the constructor. tryDoLayout then shrinks the available size by those margins
 * and by the height reserved above the content, and ContentLayouter lays out the content. A null
 * content result propagates as a null cell. Otherwise getCellRgn places the content inside a
 * full-width cell rectangle and convert turns the content's next break into a line pointer.
 * createEmptyCell builds a zero-height continuation cell without any layout.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;

using ocean.common;

using genrap.geom.data.formating;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.layout.helpers;
using genrap.geom.layout.typeset;
using static genrap.geom.rdom.intf.RDOM;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.layout.@base
{
	public sealed class GridCellLayouter
	{
				/// <summary>
				/// Returns null when the content does not lay out at all; otherwise returns the
				/// cell region, the pointer to the next line and the flag for starting on a new
				/// page.
				/// </summary>
				public static genrap.geom.layout.types.SingleGCellRgn tryLayout(GridCellNode node, LayDim layDim,
			long upperLineH, ContentSelAccessor sel, RSLinePtr start, LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, BackgroundStyle bgStyle)
		{
			GridCellLayouter gridCellLayouter = new GridCellLayouter(node, layDim, upperLineH, sel, start, breakToFitOrNull, elemLayouter, showHidden);
			return gridCellLayouter.tryDoLayout(bgStyle);
		}

        /// <summary>
        /// Builds a cell at the origin with the full available width and zero height, holding an
        /// empty continuation and no next-line pointer; its background is sized to the same
        /// zero-height rectangle.
        /// </summary>
        public static genrap.geom.layout.types.SingleGCellRgn createEmptyCell(GridCellNode node,
            LayDim dim, BackgroundStyle bgStyle)
        {
            long x = 0;
            long y = 0;
            long width = dim.getW();
            long height = 0;
            return genrap.geom.layout.types.SingleGCellRgn.create(
                genrap.geom.geom_doc.GCellRgn.create(
                x, y, width, height,
                node.getEdge().getCol(), node.getEdge().getRow(),
                genrap.geom.geom_doc.CellRgnContent.createEmptyContinuation(),
                BackgroundsLayouterHelper.toGeomBackgroundStyle(bgStyle, x, y, width, height),
                false),
                RSLinePtrOption.createNone(), false);
        }
        /// <summary>
        /// All four margins are fixed in the constructor in logical pixels and are never changed
        /// afterwards.
        /// </summary>
        private readonly long margLeft;
		private readonly long margRight;
		private readonly long margTop;
		private readonly long margBottom;
		private readonly bool showHidden;
		private readonly ContentSelAccessor sel;
		private readonly ElemLayouter elemLayouter;
		private readonly GridCellNode node;
		private readonly RSLinePtr start;
		private readonly LBreak breakToFitOrNull;
		private LayDim layDim;
		/// <summary>
		/// The height reserved above the content: it is subtracted from the available height and
		/// later added both to the content's Y and to the cell height.
		/// </summary>
		private long upperLineH;

        private GridCellLayouter(GridCellNode node, LayDim layDim, long upperLineH, ContentSelAccessor sel, RSLinePtr start,
			LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden)
		{
			this.node = node;
			this.layDim = layDim;
			this.upperLineH = upperLineH;
			this.sel = sel;
			this.start = start;
			this.breakToFitOrNull = breakToFitOrNull;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			RSMargin margin = node.getMargin();
            // Left and right margins go through calcLogPxRelative against the cell width; top and
            // bottom margins go through calcLogPx with no reference size.
            margLeft = this.toLogPx(margin.getLeft(), layDim.getW());
            margRight = this.toLogPx(margin.getRight(), layDim.getW());
            margTop = this.toLogPx(margin.getTop());
			margBottom = this.toLogPx(margin.getBottom());
		}

        private long toLogPx(Length length)
		{
			long result = LengthHelper.calcLogPx(length);
			return result;
		}

        private long toLogPx(Length length, long whole)
        {
            long result = LengthHelper.calcLogPxRelative(length, whole);
            return result;
        }

        private genrap.geom.layout.types.SingleGCellRgn tryDoLayout(BackgroundStyle bgStyle)
		{
			LayDim dim2 = this.addMargin(this.layDim);
			genrap.geom.layout.types.SingleContentRgn singleContentRgn = ContentLayouter.tryLayoutContent(this.node.getContent(), dim2, this.sel, this.start, this.breakToFitOrNull, this.elemLayouter, this.showHidden);
			genrap.geom.layout.types.SingleGCellRgn result;
			// A null content region means the layout failed, so no cell is produced.
			if (singleContentRgn == null)
			{
				result = null;
			}
			else
			{
				GCellRgn cellRgn = this.getCellRgn(singleContentRgn.getContent(), bgStyle);
				result = genrap.geom.layout.types.SingleGCellRgn.create(cellRgn, this.convert(singleContentRgn.getNextBreak()), singleContentRgn.getNextFromNewPage());
			}
			return result;
		}

		private RSLinePtrOption convert(LBreak nextBreak)
		{
			RSLinePtrOption result;
			// Maps a break to a line pointer and an end to none; any other LBreak state throws
			// GeomErr.
			if (nextBreak.isBreak())
			{
				result = RSLinePtrOption.createLine(nextBreak.asBreak());
			}
			else if (nextBreak.isEnd())
			{
				result = RSLinePtrOption.createNone();
			}
			else
			{
				throw genrap.geom.common.GeomErr.err();
			}
			return result;
		}

		private LayDim addMargin(LayDim dim)
		{
			// Example: a 1000-wide cell with left 50 and right 30 leaves 920. A height of 200 with
			// top and bottom margins of 10 and upperLineH 20 leaves 160. Negative results clamp to
			// 0, so a height of 30 gives -10, which becomes 0.
			long num = dim.getW() - this.margLeft - this.margRight;
			long num2 = dim.getH() - this.margTop - this.margBottom - this.upperLineH;
			num2 = MathHelper.max(0L, num2);
			num = MathHelper.max(0L, num);
			return dim.setPageSize(num, num2);
		}

        private GCellRgn getCellRgn(ContentRgn rc, BackgroundStyle bgStyle)
        {
            long x = margLeft;

            long y = margTop;
            // restW and restH are the space left over after the content. When the content fills or
            // overflows a dimension, its offset becomes 0. When both margins together exceed the
            // leftover space, the leading margin is scaled down proportionally. Example: restW 40
            // with margins 50 and 30 gives sizewithx 80, so x = 50 * 40 / 80 = 25.
            long restW = layDim.getW() - rc.getW();
            long restH = layDim.getH() - rc.getH();

            double sizewithx;
            if (restW <= 0.0)
            {
                x = 0;
            }
            else
            {
                sizewithx = x + margRight;
                if (sizewithx > restW)
                {
                    x = com.ms.vjsharp.util.Utilities.doubleToLong((double)x * (restW/sizewithx));
                }
            }
             double sizewithy;
            if (restH <= 0.0)
            {
                y = 0;
            }
            else
            {
                // Vertical counterpart of the horizontal step: the top margin shrinks in the ratio
                // restH to top plus bottom margin.
                sizewithy = y + margBottom;
                if (sizewithy > restH)
                {
                    y = com.ms.vjsharp.util.Utilities.doubleToLong((double)y * (restH / sizewithy));
                }
            }

            // The content sits below the reserved upper line, beneath the top offset.
            rc = rc.setX(x).setY(y + upperLineH);
            long height = rc.getH() + margBottom + margTop + upperLineH;
            if (height > layDim.getH())
            {
                height = MathHelper.max(rc.getH(), layDim.getH());
            }

            // The cell rectangle always starts at the cell's own origin and spans the full width,
            // and the background is built for exactly this rectangle.
            long rectx = 0;
            long recty = 0;
            long rectwidth = layDim.getW();
            long rectHeight = height;
            return genrap.geom.geom_doc.GCellRgn.create(
                rectx, recty, rectwidth, rectHeight,
                node.getEdge().getCol(), node.getEdge().getRow(),
                genrap.geom.geom_doc.CellRgnContent.createContent(rc),
                BackgroundsLayouterHelper.toGeomBackgroundStyle(bgStyle, rectx, recty, rectwidth, rectHeight), false);
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			object result = base.MemberwiseClone();

			return result;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);

			return result;
		}
	}
}
