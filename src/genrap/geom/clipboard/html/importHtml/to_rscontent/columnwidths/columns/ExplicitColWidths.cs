/*
 * Collects widths written explicitly in HTML tables, recursing into every cell so that nested
 * tables get their own entries. For each table it records the table width, one width or empty slot
 * per column, and a grid of per-cell data laid out like the cells. Column widths come first from
 * col groups and cols. Columns still unset then take the width of the first suitable cell in that
 * column.
 */
using java.lang;
using ocean.common;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.reportschema.@base;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns
{
	public class ExplicitColWidths
	{
		/// <summary>
		/// Only tables add an entry; text elements are skipped and any other kind raises an error.
		/// It recurses with extractExplicitDataCells through extractExplicit.
		/// </summary>
		public static ExplicitContentData extract(SimplifiedHTMLNode node)
		{
			ExplicitTableContent content = ExplicitTableContent.EMPTY;
			int i;
			SimplifiedHTMLElem elem;
			ExplicitTableData explicitTable;
			for (i = 0; i < node.size(); i++)
			{
				elem = node.get(i);
				explicitTable = tryExtractExplicit(elem);
				if (explicitTable != null)
				{
					content = content.add(explicitTable);
				}
			}
			return ExplicitContentData.create(content);
		}

		/// <summary>
		/// Cells without content get empty data instead of being skipped, so positions in the
		/// result match the table's rows and columns.
		/// </summary>
		private static ExplicitDataCells extractExplicitDataCells(SimplifiedHTMLTable table
			)
		{
			ExplicitDataCells cells = ExplicitDataCells.EMPTY;
			int i, j;
			ExplicitDataRow row;
			SimplifiedHTMLNode node;
			ExplicitContentData data;
			for (i = 0; i < table.getCells().size(); i++)
			{
				row = ExplicitDataRow.EMPTY;
				for (j = 0; j < table.getCells().get(i).getCells().size(); j++)
				{
					node = table.getCells().get(i).getCells().get(j).tryGetContent();
					if (node != null)
					{
						data = extract(node);
					}
					else
					{
						data = ExplicitContentData.create(ExplicitTableContent.EMPTY);
					}
					row = row.add(data);
				}
				cells = cells.add(row);
			}
			return cells;
		}

		private static ColWidthOrPct tryExtractTableWidth(SimplifiedHTMLTable table)
		{
			Length width = table.getStyle().tryGetWidth();
			ColWidthOrPct r;
			if (width == null)
			{
				r = null;
			}
			else
			{
				r = Utils.lengthToColWidthOrPct(width);
			}
			return r;
		}

		private static NonReqColWidthOrPctArray extractExplicitColWidths(SimplifiedHTMLTable
			 table)
		{
			int rowCount = table.getCells().size();
			int colCount;
			NonReqColWidthOrPctArray r;
			NonReqColWidthOrPctArray widths;
			if (rowCount == 0)
			{
				r = NonReqColWidthOrPctArray.EMPTY;
			}
			else
			{
				// The column count comes from the first row; extractFromCells indexes every row by
				// it, so each row is expected to have at least that many cells.
				colCount = table.getCells().get(0).getCells().size();

				widths = ExplicitColWidths.extractFromColGroups(table.getColGroups(), colCount);

				widths = ExplicitColWidths.extractFromCells(table.getCells(), widths, rowCount, colCount
					);
				r = widths;
			}
			return r;
		}

		/// <summary>
		/// With a positive colCount, the result has exactly colCount entries: spans are expanded
		/// until colCount is reached, extra spans are dropped, and the rest is padded with empty
		/// widths. For example, with colCount 3 and one group of span 2 without cols, slots 0 and 1
		/// get the group width and slot 2 stays empty.
		/// </summary>
		private static NonReqColWidthOrPctArray extractFromColGroups(SimplifiedHTMLColGroups
			 colGroups, int colCount)
		{
			NonReqColWidthOrPctArray widths;
			int i, j;
			SimplifiedHTMLColGroup colGroup;
			Length width;
			NonReqColWidthOrPct groupWidth;
			int k;
			NonReqColWidthOrPctArray r1;
			if (colCount == 0)
			{
				r1 = NonReqColWidthOrPctArray.EMPTY;
			}
			else
			{
				widths = NonReqColWidthOrPctArray.EMPTY;
				for (i = 0; i < colGroups.size(); i++)
				{
					colGroup = colGroups.get(i);
					width = colGroup.getStyle().tryGetWidth();
					groupWidth = Utils.lengthToNonReqColWidthOrPct(width);
					if (colGroup.getCols().size() == 0)
					{
						for (j = 0; j < colGroup.getSpan(); j++)
						{
							widths = widths.add(groupWidth);
							if (widths.size() == colCount)
							{
								return widths;
							}
						}
					}
					else
					{
						widths = ExplicitColWidths.extractFromCols(widths, colGroup, groupWidth, colCount
							);
						if (widths.size() == colCount)
						{
							return widths;
						}
					}
				}
				for (k = widths.size(); k < colCount; k++)
				{
					widths = widths.add(NonReqColWidthOrPct.create(null));
				}
				r1 = widths;
			}
			return r1;
		}

		/// <summary>
		/// A col without its own width falls back to the group width, and its span repeats that
		/// width; it returns early once colCount entries exist.
		/// </summary>
		private static NonReqColWidthOrPctArray extractFromCols(NonReqColWidthOrPctArray 
			widths, SimplifiedHTMLColGroup colGroup, NonReqColWidthOrPct groupWidth, int colCount
			)
		{
			int i;
			SimplifiedHTMLCol col;
			Length width;
			NonReqColWidthOrPct colWidth;
			int j;
			NonReqColWidthOrPctArray r;
			for (i = 0; i < colGroup.getCols().size(); i++)
			{
				col = colGroup.getCols().get(i);
				width = col.getStyle().tryGetWidth();
				colWidth = Utils.lengthToNonReqColWidthOrPct(width);
				for (j = 0; j < col.getSpan(); j++)
				{
					if (colWidth.tryGetWidthOrPct() == null)
					{
						widths = widths.add(groupWidth);
					}
					else
					{
						widths = widths.add(colWidth);
					}
					if (widths.size() == colCount)
					{
						return widths;
					}
				}
			}
			r = widths;
			return r;
		}

		/// <summary>
		/// Fills only columns still empty after the col groups. It scans rows top to bottom and
		/// takes the first cell width in that column, passing over cells whose colspan is above 1.
		/// </summary>
		private static NonReqColWidthOrPctArray extractFromCells(SimplifiedHTMLTableRows cells
			, NonReqColWidthOrPctArray widths, int rowCount, int colCount)
		{
			int j, i;
			SimplifiedHTMLTableCellStyle style;
			int colspan;
			Length width;
			ColWidthOrPct colWidth;
			for (i = 0; i < colCount; i++)
			{
				if (widths.get(i).tryGetWidthOrPct() != null)
				{
					continue;
				}
				for (j = 0; j < rowCount; j++)
				{
					style = cells.get(j).getCells().get(i).tryGetStyle();
					if (style != null)
					{
						style.tryGetRowspan();
						colspan = ExplicitColWidths.getSpan(style.tryGetColspan());
						width = style.tryGetWidth();
						if (width != null)
						{
							colWidth = Utils.lengthToColWidthOrPct(width);
							if (colspan > 1)
							{
								continue;
							}
							widths = widths.put(i, NonReqColWidthOrPct.create(colWidth));
							break;
						}
					}
				}
			}
			return widths;
		}

		/// <summary>
		/// A missing colspan counts as 1.
		/// </summary>
		private static int getSpan(java.lang.Integer csOrNull)
		{
			int r;
			if (csOrNull == null)
			{
				r = 1;
			}
			else
			{
				r = csOrNull.intValue();
			}
			return r;
		}

		private static ExplicitTableData tryExtractExplicit(SimplifiedHTMLElem elem)
		{
			ExplicitTableData r;
			if (elem.isTable())
			{
				r = extractExplicit(elem.asTable());
			}
			else if (elem.isText())
			{
				r = null;
			}
			else
			{
				throw Err.errM(elem);
			}
			return r;
		}

		/// <summary>
		/// The table width stays null when the style gives none.
		/// </summary>
		private static ExplicitTableData extractExplicit(SimplifiedHTMLTable table)
		{
			NonReqColWidthOrPctArray widths = extractExplicitColWidths(table);
			ColWidthOrPct width = tryExtractTableWidth(table);
			ExplicitDataCells cells = extractExplicitDataCells(table);
			return ExplicitTableData.create(width, widths, cells);
		}
	}
}
