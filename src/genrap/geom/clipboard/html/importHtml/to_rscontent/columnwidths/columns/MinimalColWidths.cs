/*
 * Computes the minimum width a block of report content needs, going from content elements down to
 * paragraphs, inline elements and single words measured through a TextMetrics instance. extract
 * walks the elements of an RSContent and keeps the widest one. Paragraphs give their widest
 * unbreakable run plus margins. Tables take their explicit data by a running table index, and
 * every table's minimum data is merged into the result in order. spanWide separately widens the
 * columns that spanning cells cover.
 */
using System;
using ocean.common;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.geom.common;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns
{

public partial class MinimalColWidths
{
	/// <summary>
	/// Font-aware text measurer; only getLongestWordLen calls it.
	/// </summary>
	private readonly TextMetrics tm;

	public MinimalColWidths(TextMetrics tm)
	{
		this.tm = tm;
	}

	public virtual MinContentData extract(RSContent rsContent, ExplicitContentData explicitData)
	{
		return getMinimalContentData(rsContent, explicitData);
	}

	private MinContentData getMinimalContentData(RSContent rContent, ExplicitContentData explData)
	{
		RSContentElems elems = rContent.getElems();
		ColWidth max = ColWidth.create(0);
		MinTableContent merged = MinTableContent.EMPTY;
		// Counts the tables seen so far, so the n-th table element pairs with the n-th explicit
		// table entry; each call returns the updated count.
		int iterTable = 0;
		for(int i = 0;i < elems.size();i++)
		{
			RSContentElem elem = elems.get(i);
			MinTableDataAndElemWidth res = getMinimalContentWidth(elem, explData, iterTable);
			MinTableData tableMinData = res.tryGetMinTableData();
			if(tableMinData != null)
			{
				merged = merged.add(tableMinData);
			}
			iterTable = res.getIterTable();
			ColWidth wid = res.getElemWidth();
			// Elements stack vertically, so the widest one wins and widths are not summed.
			if(Utils.lesser(max, wid))
			{
				max = wid;
			}
		}
		return MinContentData.create(max, merged);
	}

	private MinTableDataAndElemWidth getMinimalContentWidth(RSContentElem elem, ExplicitContentData explData, int iterTable)
	{
		ColWidth width = ColWidth.create(0);
		MinTableData minTableData = null;
		if(elem.isPar())
		{
			width = getMinimalContentWidth(elem.asPar());
		}
		else if(elem.isTable())
		{
			ExplicitTableContent minTableContent = explData.getTableContent();
			// Post-increment reads the entry at the current index, and the returned count is one
			// higher for the next table.
			ExplicitTableData minTableData_1 = minTableContent.get(iterTable++);
			minTableData = getMinimalContentWidths(elem.asTable(), minTableData_1);
			width = minTableData.getTableWidth();
		}
		else if(elem.isGrid())
		{
		}
		else if(elem.isPageBr())
		{
		}
		else if(elem.isChart())
		{
		}
		else
		{
			throw Err.errM(elem);
		}
		return MinTableDataAndElemWidth.create(width, minTableData, iterTable);
	}

	private ColWidth getMinimalContentWidth(RSPar par)
	{
		ColWidth max = ColWidth.create(0);
		RSParElems elems = par.getElems();
		ColWidth sum = ColWidth.create(0);
		// Runs joined by non-breaking spaces are summed as one unit; the sum resets only when
		// neither this element nor the previous one is nbsp. Example: "foo", nbsp, "bar" sums to
		// w(foo)+w(space)+w(bar), while "a", "b" resets at "b", giving max(w(a), w(b)).
		bool prevNbsp = false;
		for(int i = 0;i < elems.size();i++)
		{
			RSParElem elem = elems.get(i);
			if(isNbsp(elem) == false && prevNbsp == false)
			{
				sum = ColWidth.create(0);
			}
			if(isNbsp(elem))
			{
				prevNbsp = true;
			}
			else
			{
				prevNbsp = false;
			}
			ColWidth width = getMinimalContentWidth(elem);
			sum = Utils.addWidths(sum, width);
			if(Utils.lesser(max, sum))
			{
				max = sum;
			}
		}
		// Left and right margins are added once, after the widest run is found.
		ColWidth margins = getMargins(par);
		return Utils.addWidths(max, margins);
	}

	private ColWidth getMargins(RSPar par)
	{
		ColWidth left = Utils.lengthToColWidth(par.getMargin().getLeft());
		ColWidth right = Utils.lengthToColWidth(par.getMargin().getRight());
		return Utils.addWidths(left, right);
	}

	/// <summary>
	/// For each spanning cell, sums the current widths of the columns it covers and spreads any
	/// shortfall evenly across them. Integer division drops the remainder: a shortfall of 10 over 3
	/// columns adds 3 to each, so 9 in total. Later items see widths already raised by earlier
	/// ones, so order matters.
	/// </summary>
	public static ColWidthArray spanWide(ColWidthArray widths, SpanColsWidth spanColsWidth)
	{
		for(int i = 0;i < spanColsWidth.size();i++)
		{
			SpanColWidth item = spanColsWidth.get(i);
			int colNum = item.getColNum();
			int colSpan = item.getColSpan();
			ColWidth curr = Utils.summarizeWidths(widths, colNum, colSpan);
			long diff = item.getMinWidth().getLen() - curr.getLen();
			if(diff > 0)
			{
				long widColSpan = diff / colSpan;
				for(int j = 0;j < colSpan;j++)
				{
					widths = widths.put(colNum + j, Utils.addWidths(widths.get(colNum + j), ColWidth.create(widColSpan)));
				}
			}
		}
		return widths;
	}

	/// <summary>
	/// Explicit cell data is indexed by row, then column; a covered cell, hidden under a span,
	/// contributes zero width and no tables, and any other option throws.
	/// </summary>
	private MinContentData getMinimalContentData(ExplicitTableData explTableData, int c, int r, RSTableCellOption tableCell)
	{
		MinContentData minData;
		if(tableCell.isTableCell())
		{
			RSContent rsContent = tableCell.asTableCell().getCell().getContent();
			ExplicitContentData explCellData = explTableData.getCells().get(r).get(c);
			minData = getMinimalContentData(rsContent, explCellData);
		}
		else if(tableCell.isCovered())
		{
			minData = MinContentData.create(ColWidth.create(0), MinTableContent.EMPTY);
		}
		else
		{
			throw Err.errM(tableCell);
		}
		return minData;
	}

	/// <summary>
	/// Text gives its longest word, a tab is measured as "\t", and nbsp and anchors as one space.
	/// Images convert their own width; expressions, breaks and barcodes count as zero; unknown
	/// kinds throw.
	/// </summary>
	private ColWidth getMinimalContentWidth(RSParElem rsParElem)
	{
		RSParElemKind parElemKind = rsParElem.getKind();
		ColWidth width;
		if(parElemKind.isText())
		{
			RSFont font = rsParElem.getFont();
			width = getMinimalContentWidth(parElemKind.asText(), font);
		}
		else if(parElemKind.isExpr())
		{
			width = ColWidth.create(0);
		}
		else if(parElemKind.isBr())
		{
			width = ColWidth.create(0);
		}
		else if(parElemKind.isHTab())
		{
			RSFont font_1 = rsParElem.getFont();
			width = getMinimalContentWidth("\t", font_1);
		}
		else if(parElemKind.isNbsp())
		{
			RSFont font_2 = rsParElem.getFont();
			width = getMinimalContentWidth(" ", font_2);
		}
		else if(parElemKind.isImage())
		{
			RSImage img = parElemKind.asImage();
			width = Utils.imageWidthToColWidth(img.getWidth());
		}
		else if(parElemKind.isAnchor())
		{
			RSFont font_3 = rsParElem.getFont();
			width = getMinimalContentWidth(" ", font_3);
		}
		else if(parElemKind.isBarcode())
		{
			width = ColWidth.create(0);
		}
		else
		{
			throw Err.errM(parElemKind);
		}
		return width;
	}

	/// <summary>
	/// Recognises only the nbsp kind, but throws on unknown kinds just as the width method does.
	/// </summary>
	private bool isNbsp(RSParElem rsParElem)
	{
		RSParElemKind parElemKind = rsParElem.getKind();
		bool outp;
		if(parElemKind.isText())
		{
			outp = false;
		}
		else if(parElemKind.isExpr())
		{
			outp = false;
		}
		else if(parElemKind.isBr())
		{
			outp = false;
		}
		else if(parElemKind.isHTab())
		{
			outp = false;
		}
		else if(parElemKind.isNbsp())
		{
			outp = true;
		}
		else if(parElemKind.isImage())
		{
			outp = false;
		}
		else if(parElemKind.isAnchor())
		{
			outp = false;
		}
		else if(parElemKind.isBarcode())
		{
			outp = false;
		}
		else
		{
			throw Err.errM(parElemKind);
		}
		return outp;
	}

	private ColWidth getMinimalContentWidth(String text, RSFont rsFont)
	{
		// The metrics correction is added to the raw measurement before conversion to a column
		// width.
		long len = getLongestWordLen(text, rsFont) + Utils.textMetricsCorrection();
		return Utils.textMetricsToColWidth(len);
	}

	/// <summary>
	/// Words split on space, newline, CR and tab; back-to-back separators measure an empty word.
	/// Example: "ab  cde" measures "ab", "" and "cde", and the last word is handled after the loop.
	/// </summary>
	private long getLongestWordLen(String text, RSFont rsFont)
	{
		long maxLen = 0;
		long len;
		System.Text.StringBuilder buff = new System.Text.StringBuilder();
		for(int i = 0;i < text.Length;i++)
		{
			char _char = text[i];
			if(_char != ' ' && _char != '\n' && _char != '\r' && _char != '\t')
			{
				buff = buff.Append(_char);
			}
			else
			{
				len = tm.getTextWidth(buff.ToString(), rsFont);
				buff = new System.Text.StringBuilder();
				if(len > maxLen)
				{
					maxLen = len;
				}
			}
		}
		len = tm.getTextWidth(buff.ToString(), rsFont);
		if(len > maxLen)
		{
			maxLen = len;
		}
		long outp = maxLen;
		return outp;
	}

	/// <summary>
	/// With no explicit value the content width is used; an absolute width gives the larger of the
	/// two (content 50, explicit 80 gives 80); a percentage is ignored.
	/// </summary>
	private ColWidth selectMinWidth(ColWidth contentWidth, ColWidthOrPct explOrNull)
	{
		ColWidthOrPct explicit_;
		ColWidth min;
		if(explOrNull == null)
		{
			min = contentWidth;
		}
		else
		{
			explicit_ = explOrNull;
			if(explicit_.isWidth())
			{
				if(Utils.lesser(contentWidth, explicit_.asWidth()))
				{
					min = explicit_.asWidth();
				}
				else
				{
					min = contentWidth;
				}
			}
			else if(explicit_.isPct())
			{
				min = contentWidth;
			}
			else
			{
				throw Err.errM(explicit_);
			}
		}
		return min;
	}

	/// <summary>
	/// Copies the jagged array into row objects in row-major order, passing each row and cell to
	/// Err.errN before use.
	/// </summary>
	private MinDataCells createFromMutable(MinContentData[][] mutableMinDataTable)
	{
		MinDataCells outp = MinDataCells.EMPTY;
		for(int i = 0;i < mutableMinDataTable.Length;i++)
		{
			MinDataRow row = MinDataRow.EMPTY;
			MinContentData[] minDataTable_i = mutableMinDataTable[i];
			ocean.common.Err.errN(minDataTable_i);
			for(int j = 0;j < minDataTable_i.Length;j++)
			{
				MinContentData minData_ij = minDataTable_i[j];
				ocean.common.Err.errN(minData_ij);
				row = row.add(minData_ij);
			}
			outp = outp.add(row);
		}
		return outp;
	}

	/// <summary>
	/// Delegates to object, so the copy is shallow and shares tm.
	/// </summary>
	public virtual Object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}

	public override String ToString()
	{
		return base.ToString();
	}
}
}
