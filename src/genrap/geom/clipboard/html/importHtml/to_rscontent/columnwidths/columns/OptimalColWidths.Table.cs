// The optimal column widths of one imported table.
using System;
using ocean.common;
using genrap.reportschema.document;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns
{
	public partial class OptimalColWidths
	{
		/// <summary>
		/// A column's content width is the widest optimal width of its one-column cells, widened for
		/// the cells spanning it (MinimalColWidths.spanWide); with the column's minimum and explicit
		/// width it gives the column's optimal width or percentage (percentages capped to 100 in
		/// column order). The table's content width is the width in which every percentage column
		/// gets its content and the other columns share what the percentages leave; when the
		/// percentages leave nothing for columns that need width, it is potentially infinite.
		/// </summary>
		private OptTableData getOptimalContentWidths(RSTable table, MinTableData minTableData, ExplicitTableData explTableData)
		{
			RSTableRows rows = table.getRows();
			// The columns are not set yet when the widths are computed, so they are counted on the rows
			// (every row has a slot per column, covered ones included).
			int colsNum = table.getCols().size();
			for (int r = 0; r < rows.size(); r++)
			{
				colsNum = System.Math.Max(colsNum, rows.get(r).getCells().size());
			}
			OptContentData[][] mutableOptData = new OptContentData[rows.size()][];
			ColWidthArray contentWidths = ColWidthArray.EMPTY;
			for (int c = 0; c < colsNum; c++)
			{
				contentWidths = contentWidths.add(ColWidth.create(0));
			}
			SpanColsWidth spans = SpanColsWidth.EMPTY;
			for (int r = 0; r < rows.size(); r++)
			{
				RSTableCells cells = rows.get(r).getCells();
				mutableOptData[r] = new OptContentData[cells.size()];
				for (int c = 0; c < cells.size(); c++)
				{
					RSTableCellOption tableCell = cells.get(c);
					MinContentData minCellData = minTableData.getCells().get(r).get(c);
					ExplicitContentData explCellData = explTableData.getCells().get(r).get(c);
					OptContentData optData = getOptimalContentData(tableCell, minCellData, explCellData);
					mutableOptData[r][c] = optData;
					if (tableCell.isTableCell())
					{
						int colSpan = tableCell.asTableCell().getColspan();
						if (colSpan <= 1)
						{
							if (Utils.lesser(contentWidths.get(c), optData.getWidth()))
							{
								contentWidths = contentWidths.put(c, optData.getWidth());
							}
						}
						else
						{
							spans = spans.add(SpanColWidth.create(c, colSpan, optData.getWidth()));
						}
					}
				}
			}
			contentWidths = MinimalColWidths.spanWide(contentWidths, spans);
			ColWidthArray minWidths = minTableData.getColWidths();
			NonReqColWidthOrPctArray explicitWidths = explTableData.getExplicitWidths();
			ColOptWidthOrPctArray colWidths = ColOptWidthOrPctArray.EMPTY;
			for (int c = 0; c < colsNum; c++)
			{
				// The optimal width never drops below the column's minimum.
				ColWidth contentWidth = contentWidths.get(c);
				ColWidth minWidth = c < minWidths.size() ? minWidths.get(c) : ColWidth.create(0);
				if (Utils.lesser(contentWidth, minWidth))
				{
					contentWidth = minWidth;
				}
				ColWidthOrPct explOrNull = c < explicitWidths.size() ? explicitWidths.get(c).tryGetWidthOrPct() : null;
				colWidths = colWidths.add(selectOptColWidth(contentWidth, minWidth, explOrNull));
			}
			colWidths = trimColPctsTo100(colWidths);
			ColOptTableContentWidth tableContentWidth = getTableContentWidth(colWidths);
			ColOptTableWidthOrPct tableWidth = selectOptTableWidth(tableContentWidth, minTableData.getTableWidth(), explTableData.tryGetTableWidth());
			return OptTableData.create(tableWidth, colWidths, createFromMutable(mutableOptData));
		}

		/// <summary>
		/// Without percentages the table needs the sum of its columns. A percentage column needs the
		/// table width in which its percentage covers its content, and the other columns need the
		/// width in which the remaining percentage covers their sum. Example: 25% for 100 and 200
		/// of other columns give max(400, 200 / 75%) = 400. When the percentages reach 100 and other
		/// columns still need width, the result is potentially infinite (carrying the plain sum).
		/// </summary>
		private ColOptTableContentWidth getTableContentWidth(ColOptWidthOrPctArray colWidths)
		{
			ColWidth nonPct = Utils.summarizeNonPct(colWidths);
			ColPct pctSum = Utils.summarizePcts(colWidths);
			ColWidth width = nonPct;
			ColWidth plainSum = nonPct;
			for (int i = 0; i < colWidths.size(); i++)
			{
				ColOptWidthOrPct col = colWidths.get(i);
				if (col.isExplicitPct())
				{
					ColWidthAndPct widthAndPct = col.asExplicitPct();
					plainSum = Utils.addWidths(plainSum, widthAndPct.getWidth());
					if (!Utils.equalsZero(widthAndPct.getPct()))
					{
						ColWidth needed = Utils.decontextualizeColWidth(widthAndPct.getWidth(), widthAndPct.getPct());
						if (Utils.lesser(width, needed))
						{
							width = needed;
						}
					}
				}
			}
			if (Utils.equalsZero(pctSum))
			{
				return ColOptTableContentWidth.createContentWidth(width);
			}
			ColPct rest = Utils.substractPcts(ColPct.create(100), pctSum);
			if (Utils.greater(rest, ColPct.create(0)))
			{
				ColWidth needed = Utils.decontextualizeColWidth(nonPct, rest);
				if (Utils.lesser(width, needed))
				{
					width = needed;
				}
				return ColOptTableContentWidth.createContentWidth(width);
			}
			if (Utils.equalsZero(nonPct))
			{
				return ColOptTableContentWidth.createContentWidth(width);
			}
			if (Utils.lesser(width, plainSum))
			{
				width = plainSum;
			}
			return ColOptTableContentWidth.createContentWidthPotentiallyInfinite(width);
		}
	}
}
