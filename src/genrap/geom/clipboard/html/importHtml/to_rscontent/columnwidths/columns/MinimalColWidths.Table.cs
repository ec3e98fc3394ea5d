// The minimal column widths of one imported table.
using System;
using ocean.common;
using genrap.reportschema.document;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns
{

public partial class MinimalColWidths
{
	/// <summary>
	/// A column is as wide as the widest minimum of its one-column cells, raised to its explicit
	/// fixed width; cells spanning several columns then widen the columns they cover (spanWide).
	/// The table's minimum is the sum of its columns, raised to an explicit fixed table width.
	/// </summary>
	private MinTableData getMinimalContentWidths(RSTable table, ExplicitTableData explTableData)
	{
		RSTableRows rows = table.getRows();
		// The columns are not set yet when the widths are computed, so they are counted on the rows
		// (every row has a slot per column, covered ones included).
		int colsNum = table.getCols().size();
		for(int r = 0;r < rows.size();r++)
		{
			colsNum = System.Math.Max(colsNum, rows.get(r).getCells().size());
		}
		MinContentData[][] mutableMinData = new MinContentData[rows.size()][];
		ColWidthArray widths = ColWidthArray.EMPTY;
		for(int c = 0;c < colsNum;c++)
		{
			widths = widths.add(ColWidth.create(0));
		}
		SpanColsWidth spans = SpanColsWidth.EMPTY;
		for(int r = 0;r < rows.size();r++)
		{
			RSTableCells cells = rows.get(r).getCells();
			mutableMinData[r] = new MinContentData[cells.size()];
			for(int c = 0;c < cells.size();c++)
			{
				RSTableCellOption tableCell = cells.get(c);
				MinContentData minData = getMinimalContentData(explTableData, c, r, tableCell);
				mutableMinData[r][c] = minData;
				if(tableCell.isTableCell())
				{
					int colSpan = tableCell.asTableCell().getColspan();
					if(colSpan <= 1)
					{
						if(Utils.lesser(widths.get(c), minData.getWidth()))
						{
							widths = widths.put(c, minData.getWidth());
						}
					}
					else
					{
						spans = spans.add(SpanColWidth.create(c, colSpan, minData.getWidth()));
					}
				}
			}
		}
		NonReqColWidthOrPctArray explicitWidths = explTableData.getExplicitWidths();
		for(int c = 0;c < colsNum && c < explicitWidths.size();c++)
		{
			widths = widths.put(c, selectMinWidth(widths.get(c), explicitWidths.get(c).tryGetWidthOrPct()));
		}
		widths = spanWide(widths, spans);
		ColWidth tableWidth = selectMinWidth(Utils.summarizeWidths(widths), explTableData.tryGetTableWidth());
		return MinTableData.create(tableWidth, widths, createFromMutable(mutableMinData));
	}
}
}
