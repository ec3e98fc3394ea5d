/*
 * Converts a simplified HTML node tree into report-schema content. Each element becomes either
 * text content or a table, and a table is built step by step: alignment, indent and background
 * first, then rows, then border lines. Cell contents are converted by recursing into the same
 * element loop. Only the public convert call then passes the result to ColWidths to fill in column
 * widths. Border grids are first filled from the table-wide border style and then overwritten cell
 * by cell, and every set, add or put result is reassigned before the next step uses it.
 */
using genrap.geom.clipboard.html.importHtml.helpers;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.common;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using java.lang;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent {
  using ocean.common;

  public class RSContentConverter {
    /// <summary>
    /// Transparent solid fill used as the starting background of the default table and of every new
    /// cell, before any HTML background replaces it.
    /// </summary>
    private static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE = BackgroundStyle.createSolidFill(Color.createTransparent());

    /// <summary>
    /// Built once from the text metrics and used only in convert, after all other content has been
    /// built.
    /// </summary>
    private readonly ColWidths colWidths;
    public RSContentConverter(TextMetrics tm) {
      colWidths = new ColWidths(tm);
    }
    /// <summary>
    /// Column widths are filled in last, because ColWidths receives the finished content together
    /// with the source node and the given length.
    /// </summary>
    public virtual RSContent convert(SimplifiedHTMLNode aNode, Length context) {
      RSContentConverter __ = this;
      RSContent aRSContent = __.getRSContentExceptColWidths(aNode);
      aRSContent = colWidths.compute(aNode, aRSContent, context);
      return aRSContent;
    }
    /// <summary>
    /// Walks the node's elements in order and appends their converted forms, so the output keeps
    /// the source order. It is also reached recursively for cell contents, and in that case column
    /// widths are not computed.
    /// </summary>
    private RSContent getRSContentExceptColWidths(SimplifiedHTMLNode aNode) {
      RSContentConverter __ = this;
      RSContentElems aElems = RSContentElems.EMPTY;
      int i;
      SimplifiedHTMLElem aElem;
      RSTable aRSTable;
      for (i = 0; i < aNode.size(); i++) {
        aElem = aNode.get(i);
        if (aElem.isTable()) {
          aRSTable = __.getRSTable(aElem.asTable());
          // A table whose source rows all lack cells comes back from getRSTableBody with no rows,
          // and it is left out here instead of being added as an empty table.
          if (aRSTable.getRows().size() != 0) {
            aElems = aElems.add(RSContentElem.createTable(aRSTable));
          }
        } else if (aElem.isText()) {
          // The helper receives the current element list and returns an extended one, so the
          // result must be reassigned.
          aElems = RSContentConverterHelper.convertIsTextToRSContentElems(aElems, aElem.asText());
        } else {
          // Anything that is neither a table nor text stops the whole conversion with an error.
          throw Err.errM(aElem);
        }
      }
      return RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, aElems);
    }
    /// <summary>
    /// Table-level style is applied only where the HTML style supplies a value; otherwise the
    /// defaults from getDefaultRSTable stay in place.
    /// </summary>
    private RSTable getRSTable(SimplifiedHTMLTable table) {
      RSContentConverter __ = this;
      RSTable aTable = __.getDefaultRSTable();
      RSHAlign tryGetHAlign = table.getStyle().tryGetHAlign();
      if (tryGetHAlign != null) {
        aTable = aTable.setHAlign(tryGetHAlign);
      }
      Length tryGetIndent = table.getStyle().tryGetIndent();
      if (tryGetIndent != null) {
        aTable = aTable.setIndent(tryGetIndent);
      }
      SimplifiedHTMLBackgroundStyle aBgStyle = table.getStyle().getBgStyle();
      Background background = aBgStyle.tryGetBackground();
      // The background is applied only when it is both present and convertible; a null from
      // tryConvert keeps the transparent default.
      if (background != null) {
        BackgroundStyle bgStyle = BackgroundsHelper.tryConvert(background, aBgStyle.getOptions());
        if (bgStyle != null) {
          aTable = aTable.setBackgroundStyle(bgStyle);
        }
      }
      aTable = __.getRSTableBody(table, aTable);
      return aTable;
    }
    /// <summary>
    /// Rows are attached before border lines, because setRSTableLines needs the final row and
    /// column counts to size both border grids.
    /// </summary>
    private RSTable getRSTableBody(SimplifiedHTMLTable table, RSTable rTable) {
      RSContentConverter __ = this;
      RSTableRows rows = __.getRSTableRows(table);
      int rowCount = rows.size();
      int colCount;
      RSTable aRSTable;
      if (rowCount == 0) {
        // With zero rows, a fresh default table is returned, and the alignment, indent and
        // background already set on rTable are discarded.
        aRSTable = __.getDefaultRSTable();
      } else {
        // Covered placeholders count as cells, so this is the full grid width of the first kept
        // row. That row has at least one cell, because rows without cells are never added.
        colCount = rows.get(0).getCells().size();
        rTable = rTable.setRows(rows);
        rTable = __.setRSTableLines(table, rTable, rowCount, colCount);
        aRSTable = rTable;
      }
      return aRSTable;
    }
    /// <summary>
    /// Builds one converted row per source row that has cells, reusing a single cell list that is
    /// reset after each row.
    /// </summary>
    private RSTableRows getRSTableRows(SimplifiedHTMLTable table) {
      RSContentConverter __ = this;
      RSTableRows rows = RSTableRows.EMPTY;
      RSTableCells cells = RSTableCells.EMPTY;
      int r, c;
      SimplifiedHTMLTableCell aCell;
      bool covered;
      RSCell aRSCell;
      SimplifiedHTMLNode simplifiedHTMLNodeOrNull;
      SimplifiedHTMLTableCellStyle tcsOrNull;
      RSRowHeight aRowHeight;
      SimplifiedHTMLTableRowStyle aRowStyle;
      Length rowHeightOrNull;
      for (r = 0; r < table.getCells().size(); r++) {
        for (c = 0; c < table.getCells().get(r).getCells().size(); c++) {
          aCell = table.getCells().get(r).getCells().get(c);
          covered = aCell.getCovered();
          // Covered positions get a placeholder so that column index c lines up across rows, which
          // the per-cell border pass depends on.
          if (covered) {
            cells = cells.add(RSTableCellOption.createCovered());
          } else {
            // Each cell starts top-aligned, with empty content and the transparent background. The
            // style and content replace these defaults afterwards.
            aRSCell = RSCell.create(RSVAlign.createTop(), null, RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY), DEFAULT_BACKGROUND_STYLE);
            simplifiedHTMLNodeOrNull = aCell.tryGetContent();
            if (simplifiedHTMLNodeOrNull != null) {
              // Cell content is converted by recursion, so a table nested inside a cell goes
              // through the same table path.
              aRSCell = aRSCell.setContent(__.getRSContentExceptColWidths(simplifiedHTMLNodeOrNull));
            }
            tcsOrNull = aCell.tryGetStyle();
            cells = cells.add(RSTableCellOption.createTableCell(__.setRSCell(tcsOrNull, aRSCell)));
          }
        }
        // Reset for every row; null means the row gets no explicit height.
        aRowHeight = null;
        aRowStyle = table.getCells().get(r).tryGetStyle();
        if (aRowStyle != null) {
          rowHeightOrNull = aRowStyle.tryGetHeight();
          if (rowHeightOrNull != null) {
            aRowHeight = RSRowHeight.create(rowHeightOrNull);
          }
        }
        // Rows without cells are skipped, and setRSTableLines skips them in the same way to keep
        // source and converted row indices matched.
        if (cells.size() != 0) {
          rows = rows.add(RSTableRow.create(cells, aRowHeight));
        }
        cells = RSTableCells.EMPTY;
      }
      return rows;
    }
    /// <summary>
    /// Table-wide borders are laid down first and cell borders are applied afterwards, so a cell's
    /// own border overrides the table's border on its edges.
    /// </summary>
    private RSTable setRSTableLines(SimplifiedHTMLTable table, RSTable rTable, int rowCount, int colCount) {
      RSContentConverter __ = this;
      rTable = rTable.setHorizBorders(__.setHorizBorder(rowCount, colCount, table.getStyle()));
      rTable = rTable.setVertBorders(__.setVertBorder(rowCount, colCount, table.getStyle()));
      int r, c, s;
      SimplifiedHTMLTableCellStyle cellStyle;
      // s is the source row index, and it can run ahead of r when empty source rows are skipped.
      s = 0;
      for (r = 0; r < rowCount; r++) {
        // Source rows with no cells were skipped when building the rows, so skip them here too.
        while (table.getCells().get(s).getCells().size() == 0) {
          s++;
        }
        for (c = 0; c < colCount; c++) {
          // Source row s matches converted row r; the source cell count is expected to match
          // colCount.
          cellStyle = table.getCells().get(s).getCells().get(c).tryGetStyle();
          if (cellStyle != null) {
            rTable = __.setRSCellLines(cellStyle, rTable, r, c);
          }
        }
        s++;
      }
      return rTable;
    }
    /// <summary>
    /// Horizontal edges are written before vertical ones; the two grids are separate, so this order
    /// does not change the result.
    /// </summary>
    private RSTable setRSCellLines(SimplifiedHTMLTableCellStyle cellStyle, RSTable rs, int r, int c) {
      RSContentConverter __ = this;
      SimplifiedTableBorderCSS border = cellStyle.tryGetBorder();
      if (border != null) {
        rs = __.setRShorizBorders(rs, r, c, border);
        rs = __.setRSvertBorders(rs, r, c, border);
      }
      return rs;
    }
    /// <summary>
    /// Vertical borders are indexed as [row][line], and each row holds colCount + 1 lines. Cell c's
    /// left edge is line c and its right edge is line c + 1.
    /// </summary>
    private RSTable setRSvertBorders(RSTable rs, int r, int c, SimplifiedTableBorderCSS border) {
      RSContentConverter __ = this;
      RSBorderLine aLine;
      RSBorderLines aLines;
      RSBorderLinesArray aLinesArray;
      SimplifiedTableBorderCSSStyle left = border.tryGetLeft();
      Color aColor;
      Length aWidth;
      LineStyle aStyle;
      // Each present attribute (color, width, style) replaces only that attribute of the existing
      // line; absent attributes keep the table-level values.
      if (left != null) {
        aLinesArray = rs.getVertBorders();
        aLines = aLinesArray.get(r);
        aLine = aLines.get(c);
        aColor = left.tryGetColor();
        if (aColor != null) {
          aLine = aLine.setColor(aColor);
        }
        aWidth = left.tryGetWidth();
        if (aWidth != null) {
          aLine = aLine.setThickness(__.checkWidth(aWidth));
        }
        aStyle = left.tryGetStyle();
        if (aStyle != null) {
          aLine = aLine.setLineStyle(aStyle);
        }
        // The changed line is written back into its row, and the row back into the grid, before
        // the grid is replaced on the table.
        aLines = aLines.put(c, aLine);
        aLinesArray = aLinesArray.put(r, aLines);
        rs = rs.setVertBorders(aLinesArray);
      }
      // Line c + 1 is shared with the next cell's left edge. Cells are processed left to right, so
      // the next cell's left border overrides this right border.
      SimplifiedTableBorderCSSStyle right = border.tryGetRight();
      if (right != null) {
        aLinesArray = rs.getVertBorders();
        aLines = aLinesArray.get(r);
        aLine = aLines.get(c + 1);
        aColor = right.tryGetColor();
        if (aColor != null) {
          aLine = aLine.setColor(aColor);
        }
        aWidth = right.tryGetWidth();
        if (aWidth != null) {
          aLine = aLine.setThickness(__.checkWidth(aWidth));
        }
        aStyle = right.tryGetStyle();
        if (aStyle != null) {
          aLine = aLine.setLineStyle(aStyle);
        }
        aLines = aLines.put(c + 1, aLine);
        aLinesArray = aLinesArray.put(r, aLines);
        rs = rs.setVertBorders(aLinesArray);
      }
      return rs;
    }
    /// <summary>
    /// Horizontal borders are indexed as [line][column], with rowCount + 1 lines. Row r's top edge
    /// is line r and its bottom edge is line r + 1.
    /// </summary>
    private RSTable setRShorizBorders(RSTable rs, int r, int c, SimplifiedTableBorderCSS border) {
      RSContentConverter __ = this;
      RSBorderLine aLine;
      RSBorderLines aLines;
      RSBorderLinesArray aLinesArray;
      // The bottom edge is written first. It is shared with the next row's top edge, which a later
      // pass over that row can overwrite.
      SimplifiedTableBorderCSSStyle bottom = border.tryGetBottom();
      Color aColor;
      Length aWidth;
      LineStyle aStyle;
      if (bottom != null) {
        aLinesArray = rs.getHorizBorders();
        aLines = aLinesArray.get(r + 1);
        aLine = aLines.get(c);
        aColor = bottom.tryGetColor();
        if (aColor != null) {
          aLine = aLine.setColor(aColor);
        }
        aWidth = bottom.tryGetWidth();
        if (aWidth != null) {
          aLine = aLine.setThickness(__.checkWidth(aWidth));
        }
        aStyle = bottom.tryGetStyle();
        if (aStyle != null) {
          aLine = aLine.setLineStyle(aStyle);
        }
        aLines = aLines.put(c, aLine);
        aLinesArray = aLinesArray.put(r + 1, aLines);
        rs = rs.setHorizBorders(aLinesArray);
      }
      // Row r's top line is also row r - 1's bottom line; this row is processed later, so its top
      // border wins there.
      SimplifiedTableBorderCSSStyle top = border.tryGetTop();
      if (top != null) {
        aLinesArray = rs.getHorizBorders();
        aLines = aLinesArray.get(r);
        aLine = aLines.get(c);
        aColor = top.tryGetColor();
        if (aColor != null) {
          aLine = aLine.setColor(aColor);
        }
        aWidth = top.tryGetWidth();
        if (aWidth != null) {
          aLine = aLine.setThickness(__.checkWidth(aWidth));
        }
        aStyle = top.tryGetStyle();
        if (aStyle != null) {
          aLine = aLine.setLineStyle(aStyle);
        }
        aLines = aLines.put(c, aLine);
        aLinesArray = aLinesArray.put(r, aLines);
        rs = rs.setHorizBorders(aLinesArray);
      }
      return rs;
    }
    /// <summary>
    /// A cell without a style becomes a one-by-one cell with its defaults unchanged.
    /// </summary>
    private RSTableCell setRSCell(SimplifiedHTMLTableCellStyle tcsOrNull, RSCell cell) {
      int rowspan, colspan;
      RSTableCell aRSTableCell;
      if (tcsOrNull == null) {
        aRSTableCell = RSTableCell.create(1, 1, cell);
      } else {
        SimplifiedHTMLBackgroundStyle aBgStyle = tcsOrNull.getBgStyle();
        Background background = aBgStyle.tryGetBackground();
        if (background != null) {
          BackgroundStyle bgStyle = BackgroundsHelper.tryConvert(background, aBgStyle.getOptions());
          if (bgStyle != null) {
            cell = cell.setBackgroundStyle(bgStyle);
          }
        }
        RSVAlign tryGetVAlign = tcsOrNull.tryGetVAlign();
        if (tryGetVAlign != null) {
          cell = cell.setVAlign(tryGetVAlign);
        }
        Integer rowspanTryGet = tcsOrNull.tryGetRowspan();
        Integer colspanTryGet = tcsOrNull.tryGetColspan();
        // A missing rowspan or colspan defaults to 1.
        rowspan = (rowspanTryGet == null) ? 1 : rowspanTryGet.intValue();
        colspan = (colspanTryGet == null) ? 1 : colspanTryGet.intValue();
        // The argument order is colspan first, then rowspan.
        aRSTableCell = RSTableCell.create(colspan, rowspan, cell);
      }
      return aRSTableCell;
    }
    /// <summary>
    /// Left-aligned, zero indent, all margins 0 cm, no borders, columns or rows, and the
    /// transparent background.
    /// </summary>
    private RSTable getDefaultRSTable() {
      return RSTable.create(RSHAlign.createLeft(), LengthHelper.createZero(), RSMargin.create(LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper.createCm(0)), RSBorderLinesArray.EMPTY, RSBorderLinesArray.EMPTY, RSTableCols.EMPTY, RSTableRows.EMPTY, false, DEFAULT_BACKGROUND_STYLE);
    }
    private RSBorderLinesArray setHorizBorder(int rc, int cc, SimplifiedHTMLTableStyle styl) {
      RSContentConverter __ = this;
      RSBorderLinesArray aArray = RSBorderLinesArray.EMPTY;
      RSBorderLines aSingle;
      // Default line: style none, 1 pt thick, black. It stays invisible unless a style or a
      // positive width changes it.
      RSBorderLine defaultRSBorderLineTable = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(1), ColorResources.BLACK);
      RSBorderLine bl = defaultRSBorderLineTable;
      SimplifiedTableBorderCSSStyle border = styl.tryGetBorder();
      bl = __.setHorizBorderA(bl, border);
      int i;
      aSingle = RSBorderLines.EMPTY;
      for (i = 0; i < cc; i++) {
        aSingle = aSingle.add(bl);
      }
      aArray = aArray.add(aSingle);
      int j;
      // Inner lines, one between each pair of rows; there are none when rc is 1.
      for (i = 1; i < rc; i++) {
        aSingle = RSBorderLines.EMPTY;
        for (j = 0; j < cc; j++) {
          aSingle = aSingle.add(defaultRSBorderLineTable);
        }
        aArray = aArray.add(aSingle);
      }
      aSingle = RSBorderLines.EMPTY;
      for (i = 0; i < cc; i++) {
        aSingle = aSingle.add(bl);
      }
      aArray = aArray.add(aSingle);
      return aArray;
    }
    /// <summary>
    /// Applies the table-wide CSS border to the default line. A width of zero points becomes 1 pt
    /// through checkWidth.
    /// </summary>
    private RSBorderLine setHorizBorderA(RSBorderLine defaultRSBorderLineTable, SimplifiedTableBorderCSSStyle borderOrNull) {
      RSContentConverter __ = this;
      bool widthSet = false;
      Color aColorTryGet;
      Length aWidthTryGet;
      LineStyle aStyleTryGet;
      LineStyle lineStyle;
      if (borderOrNull != null) {
        aColorTryGet = borderOrNull.tryGetColor();
        if (aColorTryGet != null) {
          defaultRSBorderLineTable = defaultRSBorderLineTable.setColor(aColorTryGet);
        }
        aWidthTryGet = borderOrNull.tryGetWidth();
        if (aWidthTryGet != null) {
          defaultRSBorderLineTable = defaultRSBorderLineTable.setThickness(__.checkWidth(aWidthTryGet));
          widthSet = true;
        }
        aStyleTryGet = borderOrNull.tryGetStyle();
        if (aStyleTryGet != null) {
          defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(aStyleTryGet);
          lineStyle = defaultRSBorderLineTable.getLineStyle();
          // If a width is given and it is positive in points, every recognized style, none
          // included, is turned into solid. For example, style none with a 2 pt width gives a
          // solid 2 pt line, while dashed with no width stays dashed.
          if (lineStyle.isNone()) {
            // The test uses the raw width, so an explicit 0 width keeps the given style even
            // though the thickness was already raised to 1 pt.
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else if (lineStyle.isSolid()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else if (lineStyle.isDotted()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else if (lineStyle.isDashed()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else if (lineStyle.isDotdash()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else {
            // A line style outside the five recognized kinds stops conversion with an error.
            throw Err.errM(lineStyle);
          }
        }
      }
      return defaultRSBorderLineTable;
    }
    /// <summary>
    /// Builds rc rows of cc + 1 vertical lines each. The outer lines use the table border and the
    /// cc - 1 inner lines use the default; for cc = 3 a row is [border, default, default, border],
    /// and for cc = 1 it is [border, border].
    /// </summary>
    private RSBorderLinesArray setVertBorder(int rc, int cc, SimplifiedHTMLTableStyle styl) {
      RSContentConverter __ = this;
      RSBorderLinesArray aArray = RSBorderLinesArray.EMPTY;
      RSBorderLines aSingle;
      RSBorderLine defaultRSBorderLineTable = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(1), ColorResources.BLACK);
      RSBorderLine bl = defaultRSBorderLineTable;
      SimplifiedTableBorderCSSStyle border = styl.tryGetBorder();
      bl = __.setVertBorderA(bl, border);
      int i, j;
      for (i = 0; i < rc; i++) {
        aSingle = RSBorderLines.EMPTY;
        aSingle = aSingle.add(bl);
        for (j = 1; j < cc; j++) {
          aSingle = aSingle.add(defaultRSBorderLineTable);
        }
        aSingle = aSingle.add(bl);
        aArray = aArray.add(aSingle);
      }
      return aArray;
    }
    /// <summary>
    /// Same rules as setHorizBorderA, applied to the vertical default line.
    /// </summary>
    private RSBorderLine setVertBorderA(RSBorderLine defaultRSBorderLineTable, SimplifiedTableBorderCSSStyle borderOrNull) {
      RSContentConverter __ = this;
      bool widthSet = false;
      Color aColorTryGet;
      Length aWidthTryGet;
      LineStyle aStyleTryGet;
      LineStyle lineStyle;
      if (borderOrNull != null) {
        aColorTryGet = borderOrNull.tryGetColor();
        if (aColorTryGet != null) {
          defaultRSBorderLineTable = defaultRSBorderLineTable.setColor(aColorTryGet);
        }
        aWidthTryGet = borderOrNull.tryGetWidth();
        if (aWidthTryGet != null) {
          defaultRSBorderLineTable = defaultRSBorderLineTable.setThickness(__.checkWidth(aWidthTryGet));
          widthSet = true;
        }
        aStyleTryGet = borderOrNull.tryGetStyle();
        if (aStyleTryGet != null) {
          defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(aStyleTryGet);
          lineStyle = defaultRSBorderLineTable.getLineStyle();
          if (lineStyle.isNone()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else if (lineStyle.isSolid()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else if (lineStyle.isDotted()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else if (lineStyle.isDashed()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else if (lineStyle.isDotdash()) {
            if (widthSet && LengthHelper.calcPt(aWidthTryGet) > 0L) {
              defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
            }
          } else {
            throw Err.errM(lineStyle);
          }
        }
      }
      return defaultRSBorderLineTable;
    }
    /// <summary>
    /// A width that computes to 0 pt is replaced by 1 pt, and any other width is kept as given. For
    /// example, 0 pt becomes 1 pt and 3 pt stays 3 pt.
    /// </summary>
    private Length checkWidth(Length length) {
      Length aLength;
      if (LengthHelper.calcPt(length) == 0) {
        aLength = LengthHelper.createPt(1);
      } else {
        aLength = length;
      }
      return aLength;
    }
  }
}
