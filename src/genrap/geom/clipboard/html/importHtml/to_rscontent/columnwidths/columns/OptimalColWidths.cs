/*
 * Computes the preferred, unwrapped width of report content so that column widths can be sized
 * when HTML is imported. Paragraphs are measured as if laid out on one line, and tables contribute
 * a width taken from their optimal data. The widths of all elements in a content block are added
 * together rather than maximised. Text is measured through the injected TextMetrics, using the
 * widest newline-separated line plus a correction. The minimal and explicit data passed in must
 * list tables in the order they occur in the content, because a running index pairs them. Helper
 * methods choose between content, minimal and explicit widths or percentages, and cap percentages
 * so that they total at most 100.
 */
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using genrap.geom.common;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns
{
	public partial class OptimalColWidths
	{
		/// <summary>
		/// Measures text in a given font; getLongestLineLen uses it for every line it measures.
		/// </summary>
		private readonly TextMetrics tm;
		
		public OptimalColWidths(TextMetrics tm)
		{
			this.tm = tm;
		}
		
		/// <summary>
		/// Returns the summed optimal width of rsContent together with the optimal data of each
		/// table in it, in document order.
		/// </summary>
		public virtual OptContentData extract(RSContent rsContent, MinContentData minData,
			ExplicitContentData explicitData)
		{
			return getOptimalContentData(rsContent, minData, explicitData);
		}
		
		// 	Internal procedures for the public entry point.
		private OptContentData getOptimalContentData(RSContent rContent, MinContentData minData, ExplicitContentData explData)
		{
			RSContentElems rsContentElems = rContent.getElems();
			ColWidth width = ColWidth.create(0);
			genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent optTableContent = genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent.EMPTY;
			int i = 0;
			int tableCnt = 0;
			ColWidth elemWidth;
			// The increment clause adds elemWidth to the running total, and it also runs after
			// continue. elemWidth is reset to zero at the top of each pass, so grids, page breaks
			// and charts add nothing.
			for (; i < rsContentElems.size(); width = Utils.addWidths(width, elemWidth), i++)
			{
				RSContentElem rsContentElem = rsContentElems.get(i);
				elemWidth = ColWidth.create(0);
				if (rsContentElem.isPar())
				{
					elemWidth = getOptimalContentWidth(rsContentElem.asPar());
				}
				else if (rsContentElem.isTable())
				{
					// tableCnt counts only table elements, so the n-th table here is paired with
					// the n-th entry of minData and explData; if the counts or order differ, the
					// wrong data is used.
					MinTableData minTableData = minData.getTableContent().get(tableCnt);
					ExplicitTableData expTableData = explData.getTableContent().get(tableCnt);
					tableCnt++;
					OptTableData optTableData = getOptimalContentWidths(rsContentElem.asTable(), minTableData, expTableData);
					optTableContent = optTableContent.add(optTableData);
					// A table sized by percentage has no absolute width at this point, so its
					// minimal width is counted instead.
					elemWidth = optWidthOrPctToWidth(optTableData.getTableWidth(), minTableData.getTableWidth());
				}
				else if (rsContentElem.isGrid())
				{
					continue;
				}
				else if (rsContentElem.isPageBr())
				{
					continue;
				}
				else if (rsContentElem.isChart())
				{
					continue;
				}
				else
				{
					// Any element kind not handled above raises an error.
					throw Err.errM(rsContentElem);
				}
			}
			return OptContentData.create(width, optTableContent);
		}
		
		/// <summary>
		/// The paragraph's width is the sum of all its elements plus its left and right margins, as
		/// if everything sat on one line with no wrapping.
		/// </summary>
		private ColWidth getOptimalContentWidth(RSPar par)
		{
			ColWidth widthSum = ColWidth.create(0);
			RSParElems pelems = par.getElems();
			int i = 0;
			for (; i < pelems.size(); i++)
			{
				ColWidth widthOfElem = getOptimalContentWidth(pelems.get(i));
				widthSum = Utils.addWidths(widthSum, widthOfElem);
			}
			ColWidth margins = getMargins(par);
			return Utils.addWidths(widthSum, margins);
		}
		
		private ColWidth getMargins(RSPar par)
		{
			ColWidth leftMargin = Utils.lengthToColWidth(par.getMargin().getLeft());
			ColWidth rightMargin = Utils.lengthToColWidth(par.getMargin().getRight());
			return Utils.addWidths(leftMargin, rightMargin);
		}
		
		/// <summary>
		/// A real cell is measured like any content block. A cell covered by a span contributes
		/// zero width and no tables.
		/// </summary>
		private OptContentData getOptimalContentData(RSTableCellOption tableCell, MinContentData minData, ExplicitContentData explData)
		{
			genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData result;
			if (tableCell.isTableCell())
			{
				result = getOptimalContentData(tableCell.asTableCell().getCell().getContent(), minData, explData);
			}
			else if (tableCell.isCovered())
			{
				result = genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData.create(ColWidth.create(0), genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent.EMPTY);
			}
			else
			{
				throw Err.errM(tableCell);
			}
			return result;
		}
		
		private ColWidth getOptimalContentWidth(RSParElem rsParElem)
		{
			RSParElemKind rsParElemKind = rsParElem.getKind();
			ColWidth result;
			if (rsParElemKind.isText())
			{
				RSFont font = rsParElem.getFont();
				result = getOptimalContentWidth(rsParElemKind.asText(), font);
			}
			else if (rsParElemKind.isExpr())
			{
				// Expressions and line breaks add no width; barcodes below add none either.
				result = ColWidth.create(0);
			}
			else if (rsParElemKind.isBr())
			{
				result = ColWidth.create(0);
			}
			else if (rsParElemKind.isHTab())
			{
				RSFont font = rsParElem.getFont();
				// A tab is measured as the font's width of a tab character, while nbsp and anchor
				// elements are each measured as one space.
				result = getOptimalContentWidth("\t", font);
			}
			else if (rsParElemKind.isNbsp())
			{
				RSFont font = rsParElem.getFont();
				result = getOptimalContentWidth(" ", font);
			}
			else if (rsParElemKind.isImage())
			{
				genrap.reportschema.@base.RSImage image = rsParElemKind.asImage();
				// An image counts with its declared width, converted to a column width.
				result = Utils.imageWidthToColWidth(image.getWidth());
			}
			else if (rsParElemKind.isAnchor())
			{
				RSFont font = rsParElem.getFont();
				result = getOptimalContentWidth(" ", font);
			}
			else if (rsParElemKind.isBarcode())
			{
				result = ColWidth.create(0);
			}
			else
			{
				throw Err.errM(rsParElemKind);
			}
			return result;
		}
		
		private ColWidth getOptimalContentWidth(string text, RSFont rsFont)
		{
			// The longest line's width is measured in text-metrics units, and the fixed correction
			// is added before converting the total to a column width.
			long result = getLongestLineLen(text, rsFont) +	Utils.textMetricsCorrection();
            return Utils.textMetricsToColWidth(result);
		}
		
		/// <summary>
		/// Splits the text on '\n' and returns the largest measured line width. For "ab\ncdef" it
		/// measures "ab" and "cdef" and keeps the larger value.
		/// </summary>
		private long getLongestLineLen(string text, RSFont rsFont)
		{
			long l = 0;
			long lineLen;
			System.Text.StringBuilder currLine = new System.Text.StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char currChar = text[i];
				if (currChar != '\n')
					currLine.Append(currChar);
				else
				{
					lineLen = tm.getTextWidth(currLine.ToString(), rsFont);
					// A fresh builder makes the next line start empty.
					currLine = new System.Text.StringBuilder();
					if (lineLen > l)
						l = lineLen;
				}
			}
			// The segment after the last newline is not measured inside the loop, so it is
			// measured here. If the text ends with a newline, this segment is an empty line.
			lineLen = tm.getTextWidth(currLine.ToString(), rsFont);
			if (lineLen > l)
				l = lineLen;
			return l;
		}
		
		// 	Methods that are selecting the right value from:
		// 	@param (optimal, minimal, explicit) width (width or percent) values.
		private ColOptTableWidthOrPct selectOptTableWidth(ColOptTableContentWidth contentWidth, ColWidth minWidth, ColWidthOrPct explOrNull)
		{
			ColOptTableWidthOrPct result;
			if (explOrNull == null)
			{
				if (contentWidth.isContentWidth())
				{
					result = ColOptTableWidthOrPct.createContentWidth(contentWidth.asContentWidth());
				}
				else if (contentWidth.isContentWidthPotentiallyInfinite())
				{
					result = ColOptTableWidthOrPct.createContentWidthPotentiallyInfinite(contentWidth.asContentWidthPotentiallyInfinite());
				}
				else
				{
					throw Err.errM(contentWidth);
				}
			}
			else if (explOrNull.isWidth())
			{
				ColWidth explWidth = explOrNull.asWidth();
				if (Utils.lesser(explWidth, minWidth))
				{
					result = ColOptTableWidthOrPct.createExplicitWidth(minWidth);
				}
				else
				{
					result = ColOptTableWidthOrPct.createExplicitWidth(explWidth);
				}
			}
			else if (explOrNull.isPct())
			{
				result = ColOptTableWidthOrPct.createExplicitPct(explOrNull.asPct());
			}
			else
			{
				throw Err.errM(explOrNull);
			}
			return result;
		}
		
		/// <summary>
		/// Works like the table variant, except that an explicit percentage is paired with the
		/// column's content width, which the optimal sum later uses to check that the column still
		/// fits.
		/// </summary>
		private ColOptWidthOrPct selectOptColWidth(ColWidth contentWidth, ColWidth minWidth, ColWidthOrPct explOrNull)
		{
			ColOptWidthOrPct result;
			if (explOrNull == null)
			{
				result = ColOptWidthOrPct.createContentWidth(contentWidth);
			}
			else if (explOrNull.isWidth())
			{
				ColWidth explWidth = explOrNull.asWidth();
				if (Utils.lesser(explWidth, minWidth))
				{
					result = ColOptWidthOrPct.createExplicitWidth(minWidth);
				}
				else
				{
					result = ColOptWidthOrPct.createExplicitWidth(explWidth);
				}
			}
			else if (explOrNull.isPct())
			{
				ColPct colPct = explOrNull.asPct();
				ColWidthAndPct colWidthAndPct = ColWidthAndPct.create(colPct, contentWidth);
				result = ColOptWidthOrPct.createExplicitPct(colWidthAndPct);
			}
			else
			{
				throw Err.errM(explOrNull);
			}
			return result;
		}
		
		/// <summary>
		/// Copies the jagged array into immutable rows, keeping both row order and cell order.
		/// </summary>
		private OptDataCells createFromMutable(OptContentData[][] mutableOptDataCells)
		{
			genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells result = OptDataCells.EMPTY;
			for (int i = 0; i < mutableOptDataCells.Length; i++)
			{
				OptDataRow optDataRow = OptDataRow.EMPTY;
				genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData[] optWidthsOrPctsForCells = mutableOptDataCells[i];
				Err.errN(optWidthsOrPctsForCells);
				for (int j = 0; j < optWidthsOrPctsForCells.Length; j++)
				{
					genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData optContentData = optWidthsOrPctsForCells[j];
					Err.errN(optContentData);
					optDataRow = optDataRow.add(optContentData);
				}
				result = result.add(optDataRow);
			}
			return result;
		}
		
		/// <summary>
		/// Turns an optimal table width into an absolute width. For a percentage, minWidth is
		/// returned.
		/// </summary>
		private ColWidth optWidthOrPctToWidth(ColOptTableWidthOrPct colOptWidthOrPct, ColWidth minWidth)
		{
			ColWidth result;
			if (colOptWidthOrPct.isContentWidth())
			{
				result = colOptWidthOrPct.asContentWidth();
			}
			else if (colOptWidthOrPct.isContentWidthPotentiallyInfinite())
			{
				result = colOptWidthOrPct.asContentWidthPotentiallyInfinite();
			}
			else if (colOptWidthOrPct.isExplicitWidth())
			{
				result = colOptWidthOrPct.asExplicitWidth();
			}
			else if (colOptWidthOrPct.isExplicitPct())
			{
				result = minWidth;
			}
			else
			{
				throw Err.errM(colOptWidthOrPct);
			}
			return result;
		}
		
		/// <summary>
		/// Caps the running total of explicit percentages at 100 and leaves widths untouched. For
		/// 60, 50 and 30 the result is 60, then 40 (the sum reaches 110, so 10 is cut), then 0.
		/// </summary>
		private ColOptWidthOrPctArray trimColPctsTo100(ColOptWidthOrPctArray arr)
		{
			ColPct sum = ColPct.create(0);
			ColOptWidthOrPctArray result = ColOptWidthOrPctArray.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				ColOptWidthOrPct colOptWidthOrPct = arr.get(i);
				if (colOptWidthOrPct.isContentWidth())
				{
					result = result.add(colOptWidthOrPct);
				}
				else if (colOptWidthOrPct.isExplicitWidth())
				{
					result = result.add(colOptWidthOrPct);
				}
				else if (colOptWidthOrPct.isExplicitPct())
				{
					ColPct explicitPct;
					// The sum is not capped after an overshoot, so once it exceeds 100 every later
					// percentage becomes zero. A sum of exactly 100 lets the next column reach the
					// branch below, where it is cut to zero.
					if (Utils.greater(sum, ColPct.create(100)))
					{
						explicitPct = ColPct.create(0);
					}
					else
					{
						explicitPct = colOptWidthOrPct.asExplicitPct().getPct();
						sum = Utils.addPcts(sum, explicitPct);
						// The column that crosses 100 keeps only the part that fits.
						if (Utils.greater(sum, ColPct.create(100)))
						{
							ColPct diff = Utils.substractPcts(sum, ColPct.create(100));
							explicitPct = Utils.substractPcts(explicitPct, diff);
						}
					}
					// Only the percentage is trimmed; the width paired with it is kept unchanged.
					ColWidth widthForPct = colOptWidthOrPct.asExplicitPct().getWidth();
					ColWidthAndPct newWidthAndPct = ColWidthAndPct.create(explicitPct, widthForPct);
					ColOptWidthOrPct colOptWidth = ColOptWidthOrPct.createExplicitPct(newWidthAndPct);
					result = result.add(colOptWidth);
				}
				else
				{
					throw Err.errM(colOptWidthOrPct);
				}
			}
			return result;
		}
	}
}
