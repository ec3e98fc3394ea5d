// Fits the column widths of imported tables into the width available to them.
using System;
using ocean.common;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.scaling
{
	public class Scaling
	{
		/// <summary>
		/// Sets the columns of every table of the content (nested tables included, each within the
		/// width of the columns its cell spans). Tables are matched to their minimal and optimal data
		/// by their order among the content's tables, as the extractions count them.
		/// </summary>
		public static RSContent scaleColumns(RSContent rsContent, MinContentData minData, OptContentData optData, Length context)
		{
			return scaleContent(rsContent, minData, optData, Utils.lengthToColWidth(context));
		}

		private static RSContent scaleContent(RSContent content, MinContentData minData, OptContentData optData, ColWidth context)
		{
			RSContentElems elems = content.getElems();
			RSContentElems result = RSContentElems.EMPTY;
			int tableCnt = 0;
			for (int i = 0; i < elems.size(); i++)
			{
				RSContentElem elem = elems.get(i);
				if (elem.isTable())
				{
					MinTableData minTableData = minData.getTableContent().get(tableCnt);
					OptTableData optTableData = optData.getTableContent().get(tableCnt);
					tableCnt++;
					elem = RSContentElem.createTable(scaleTable(elem.asTable(), minTableData, optTableData, context));
				}
				result = result.add(elem);
			}
			return content.setElems(result);
		}

		private static RSTable scaleTable(RSTable table, MinTableData minTableData, OptTableData optTableData, ColWidth context)
		{
			ColWidth tableWidth = selectTableWidth(optTableData.getTableWidth(), minTableData.getTableWidth(), context);
			ColWidthArray widths = distribute(optTableData.getColWidths(), minTableData.getColWidths(), tableWidth);
			RSTableRows rows = table.getRows();
			for (int r = 0; r < rows.size(); r++)
			{
				RSTableCells cells = rows.get(r).getCells();
				for (int c = 0; c < cells.size(); c++)
				{
					RSTableCellOption cellOption = cells.get(c);
					if (cellOption.isTableCell())
					{
						RSTableCell tableCell = cellOption.asTableCell();
						int span = System.Math.Min(tableCell.getColspan(), widths.size() - c);
						ColWidth cellWidth = Utils.summarizeWidths(widths, c, span);
						RSContent cellContent = scaleContent(tableCell.getCell().getContent(), minTableData.getCells().get(r).get(c), optTableData.getCells().get(r).get(c), cellWidth);
						cells = cells.put(c, RSTableCellOption.createTableCell(tableCell.setCell(tableCell.getCell().setContent(cellContent))));
					}
				}
				rows = rows.put(r, rows.get(r).setCells(cells));
			}
			return table.setCols(Utils.colWidthsToRSTableCol(widths)).setRows(rows);
		}

		/// <summary>
		/// A table sized by its content takes that width up to the context width; a potentially
		/// infinite one takes the whole context; an explicit width is kept; a percentage is taken of
		/// the context. None goes below the table's minimal width.
		/// </summary>
		private static ColWidth selectTableWidth(ColOptTableWidthOrPct optWidth, ColWidth minWidth, ColWidth context)
		{
			ColWidth width;
			if (optWidth.isContentWidth())
			{
				width = optWidth.asContentWidth();
				if (Utils.lesser(context, width))
				{
					width = context;
				}
			}
			else if (optWidth.isContentWidthPotentiallyInfinite())
			{
				width = context;
			}
			else if (optWidth.isExplicitWidth())
			{
				width = optWidth.asExplicitWidth();
			}
			else if (optWidth.isExplicitPct())
			{
				width = Utils.contextualizeColPct(context, optWidth.asExplicitPct());
			}
			else
			{
				throw Err.errM(optWidth);
			}
			if (Utils.lesser(width, minWidth))
			{
				width = minWidth;
			}
			return width;
		}

		/// <summary>
		/// Explicit widths are kept and percentages are taken of the table width (never below the
		/// column's minimum). The content columns share the rest: above their optimal sum each grows
		/// in proportion to its optimal width; between the minimal and optimal sums each lies at the
		/// same fraction of the way from its minimum to its optimum; below, each keeps its minimum.
		/// Without content columns, a rest is shared by all columns in proportion to their widths.
		/// </summary>
		private static ColWidthArray distribute(ColOptWidthOrPctArray optCols, ColWidthArray minCols, ColWidth tableWidth)
		{
			int n = optCols.size();
			ColWidth[] widths = new ColWidth[n];
			ColWidth fixedSum = ColWidth.create(0);
			ColWidth contentOpt = ColWidth.create(0);
			ColWidth contentMin = ColWidth.create(0);
			int contentCols = 0;
			for (int c = 0; c < n; c++)
			{
				ColOptWidthOrPct col = optCols.get(c);
				ColWidth min = c < minCols.size() ? minCols.get(c) : ColWidth.create(0);
				if (col.isExplicitWidth())
				{
					widths[c] = col.asExplicitWidth();
					fixedSum = Utils.addWidths(fixedSum, widths[c]);
				}
				else if (col.isExplicitPct())
				{
					ColWidth w = Utils.contextualizeColPct(tableWidth, col.asExplicitPct().getPct());
					widths[c] = Utils.lesser(w, min) ? min : w;
					fixedSum = Utils.addWidths(fixedSum, widths[c]);
				}
				else if (col.isContentWidth())
				{
					contentOpt = Utils.addWidths(contentOpt, col.asContentWidth());
					contentMin = Utils.addWidths(contentMin, min);
					contentCols++;
				}
				else
				{
					throw Err.errM(col);
				}
			}
			ColWidth rest = Utils.substractWidths(tableWidth, fixedSum);
			if (contentCols > 0)
			{
				for (int c = 0; c < n; c++)
				{
					ColOptWidthOrPct col = optCols.get(c);
					if (!col.isContentWidth())
					{
						continue;
					}
					ColWidth opt = col.asContentWidth();
					ColWidth min = c < minCols.size() ? minCols.get(c) : ColWidth.create(0);
					if (!Utils.lesser(rest, contentOpt))
					{
						if (Utils.equalsZero(contentOpt))
						{
							widths[c] = ColWidth.create(rest.getLen() / contentCols);
						}
						else
						{
							widths[c] = Utils.multiplyWidth(opt, Utils.divideWidths(rest, contentOpt));
						}
					}
					else if (Utils.lesser(contentMin, rest))
					{
						double fraction = Utils.divideWidths(Utils.substractWidths(rest, contentMin), Utils.substractWidths(contentOpt, contentMin));
						widths[c] = Utils.addWidths(min, Utils.multiplyWidth(Utils.substractWidths(opt, min), fraction));
					}
					else
					{
						widths[c] = min;
					}
				}
			}
			else if (rest.getLen() > 0 && fixedSum.getLen() > 0)
			{
				double factor = Utils.divideWidths(tableWidth, fixedSum);
				for (int c = 0; c < n; c++)
				{
					widths[c] = Utils.multiplyWidth(widths[c], factor);
				}
			}
			ColWidthArray result = ColWidthArray.EMPTY;
			for (int c = 0; c < n; c++)
			{
				result = result.add(widths[c]);
			}
			return result;
		}
	}
}
