/*
 * Widens a report grid by inserting a run of new, empty columns next to a chosen column, and
 * returns the resulting grid. expandGrid first inserts the columns. It then widens the normal and
 * page headers and footers, or creates empty ones on request when they are absent, and finally
 * widens the grid border. Each setter's result is assigned back, so every step works on the latest
 * grid. The column count from before the insertion is passed to every helper, so each one can tell
 * when beginCol points past the old last column.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.reportschema.@base;
using genrap.reportschema.document;
namespace genrap.manip.impl.helpers
{
    public class GridExpander
    {
        virtual public object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        /// <summary>
        /// Transparent solid fill, built in the static constructor and passed in when a page header
        /// or footer has to be created from nothing.
        /// </summary>
        private static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE;

        // /**
        //  *Funkcja
        //  * 	Funkcja poszerza gride o okreslona ilosc kolumn o podana pozycje
        //  *Parametry:
        //  * 	RSGrid gr -Dana tabela
        //  * 	newColCount -okeslona ilosc nowych kolumn
        //  * 	beginCol- số kolumny po ktorej mają byc dodawane kolumny
        //  * 	isColAfter- czy dodac kolumne po lub przed ta okreslona przez beginCol
        //  * 	insertHeader- określa czy kolumna dodawana ma miec header
        //  * 	insertFooter- analogicznie do footer
        //  * 	insertPageHeader- czy ma zostac dodany pageHeader
        //  * 	insertPageFooter- czy ma zostac dodany Footer
        //  */
        public static RSGrid expandGrid(RSGrid gr, int newColCount, int beginCol, bool insertHeader, bool insertFooter, bool insertPageHeader, bool insertPageFooter, bool isColAfter)
        {
            // Zero new columns returns the input grid as is. A negative count fails with
            // ManipErrors.wrongData before anything changes.
            if (newColCount == 0)
                return gr;
            else if (newColCount < 0)
            {
                throw ManipErrors.wrongData();
            }
            // Taken before the insertion because the helpers compare beginCol with the old count.
            // Headers created from nothing get oldSize + newColCount border lines.
            int oldSize = gr.getColumns().size();
            // Columns go in first because makeHeader builds one cell per column of gr. A header
            // created later in this method therefore already has the widened cell count: 4 old
            // columns plus 2 new give 6 cells.
            gr = gr.setColumns(expandCols(gr.getColumns(), newColCount, beginCol, isColAfter));
            gr = gr.setNormalHeader(tryExpandNormal(gr, gr.tryGetNormalHeader(), newColCount, beginCol, oldSize, insertHeader, isColAfter));
            gr = gr.setNormalFooter(tryExpandNormal(gr, gr.tryGetNormalFooter(), newColCount, beginCol, oldSize, insertFooter, isColAfter));
            gr = gr.setPageHeader(tryExpandPage(gr, gr.tryGetPageHeader(), newColCount, beginCol, oldSize, insertPageHeader, isColAfter));
            gr = gr.setPageFooter(tryExpandPage(gr, gr.tryGetPageFooter(), newColCount, beginCol, oldSize, insertPageFooter, isColAfter));
            gr = gr.setBorder(expandBorder(gr.getBorder(), newColCount, beginCol, oldSize, isColAfter));
            gr = gr.setColumns(gr.getColumns());
            return gr;
        }
        /// <summary>
        /// An existing page header keeps its wrapper, and only its inner header is widened.
        /// insertHeader is forced to false there, so if the inner header is null it stays null.
        /// </summary>
        private static RSGridPageHeader tryExpandPage(RSGrid gr, RSGridPageHeader pageHeader, int newColCount, int beginCol, int oldSize, bool insertHeader, bool isColAfter)
        {
            if (pageHeader == null)
            {
                if (insertHeader)
                {
                    return makePageHeader(gr, oldSize + newColCount, DEFAULT_BACKGROUND_STYLE);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                RSGridHeader header = pageHeader.getHeader();
                header = tryExpandNormal(gr, header, newColCount, beginCol, oldSize, false, isColAfter);
                pageHeader = pageHeader.setHeader(header);
                return pageHeader;
            }
        }
        /// <summary>
        /// Builds a fresh empty header through makeHeader and wraps it with
        /// RSGridPageHeader.create(false, header).
        /// </summary>
        private static RSGridPageHeader makePageHeader(RSGrid gr, int totalColCount, BackgroundStyle backgroundStyle)
        {
            RSGridHeader header = makeHeader(gr, totalColCount);
            return RSGridPageHeader.create(false, header);
        }
        /// <summary>
        /// Returns null when there is no header and none is requested. Returns a new empty header
        /// sized for the widened grid when one is requested. Otherwise returns the existing header
        /// with its cells, vertical lines and horizontal lines each widened by newColCount.
        /// </summary>
        private static RSGridHeader tryExpandNormal(RSGrid gr, RSGridHeader header, int newColCount, int beginCol, int oldSize, bool insertHeader, bool isColAfter)
        {
            if (header == null)
            {
                if (insertHeader)
                {
                    return makeHeader(gr, oldSize + newColCount);
                }
                else
                {
                    return null;
                }
            }
            RSCells cells = header.getCells();
            header = header.setCells(expandCells(cells, newColCount, beginCol, oldSize, isColAfter));
            header = header.setVertBorders(expandVerical(header.getVertBorders(), newColCount, beginCol, oldSize));
            header = header.setHorizBorders(expandHorizontal(header.getHorizBorders(), newColCount, beginCol, oldSize, isColAfter));
            return header;
        }

        /// <summary>
        /// Needs at least one cell, because the template is cell 0 with empty content. All copies
        /// go in at one index, which moves one place right with isColAfter. With 5 cells, beginCol
        /// 2, isColAfter and 2 new columns, both land at index 3, so the new cells sit at 3 and 4
        /// and the old cell 3 moves to 5.
        /// </summary>
        private static RSCells expandCells(RSCells cells, int newColCount, int beginCol, int oldSize, bool isColAfter)
        {
            RSCell guzik = cells.get(0);
            guzik = guzik.setContent(ContentHelper.createEmpty());
            if (isColAfter)
                beginCol++;
            for (int i = 0; i < newColCount; i++)
            {
                cells = cells.insert(beginCol, guzik);
            }
            return cells;
        }

        /// <summary>
        /// One cell per current column of gr, plus two lists of invisible lines: 6 columns give
        /// lists of 6 and 7 lines.
        /// </summary>
        private static RSGridHeader makeHeader(RSGrid gr, int totalColCount)
        {
            return RSGridHeader.create(createCells(gr), createBorders(totalColCount), createBorders(totalColCount + 1));
        }

        /// <summary>
        /// Each line has no line style, a width of 0 pt and a transparent colour. A size of 0
        /// returns RSBorderLines.EMPTY.
        /// </summary>
        private static RSBorderLines createBorders(int size)
        {
            RSBorderLines bor = RSBorderLines.EMPTY;
            for (int i = 0; i < size; i++)
            {
                RSBorderLine line = RSBorderLine.create(LineStyle.createNone(), Length.create(0d, "pt"), Color.createTransparent());
                bor = bor.add(line);
            }
            return bor;
        }

        /// <summary>
        /// Each cell copies the vertical alignment and background style of its column's detail
        /// cell, with a null margin and empty content.
        /// </summary>
        private static RSCells createCells(RSGrid gr)
        {
            int colCount = gr.getColumns().size();
            RSCells cells = RSCells.EMPTY;
            for (int i = 0; i < colCount; i++)
            {
                RSCell detlaCell = gr.getColumns().get(i).getDetail();
                RSCell empt = RSCell.create(detlaCell.getVAlign(), (RSMargin)null, ContentHelper.createEmpty(), detlaCell.getBackgroundStyle());
                cells = cells.add(empt);
            }
            return cells;
        }

        private static RSGridBorder expandBorder(RSGridBorder border, int newColCount, int beginCol, int oldSize, bool isColAfter)
        {
            border = border.setMiddle(expandHorizontal(border.getMiddle(), newColCount, beginCol, oldSize, isColAfter));
            border = border.setTop(expandHorizontal(border.getTop(), newColCount, beginCol, oldSize, isColAfter));
            border = border.setBottom(expandHorizontal(border.getBottom(), newColCount, beginCol, oldSize, isColAfter));
            border = border.setVertical(expandVerical(border.getVertical(), newColCount, beginCol, oldSize));
            return border;
        }

        /// <summary>
        /// Every inserted line copies line beginCol, which must already exist. Placement depends
        /// only on beginCol and oldSize. At 0, the copies go in front. Below oldSize, they go in at
        /// beginCol + 1. From oldSize on, they are appended. With oldSize 4, beginCol 2 and 2 new
        /// columns, both copies go in at index 3.
        /// </summary>
        private static RSBorderLines expandVerical(RSBorderLines borderLines, int newColCount, int beginCol, int oldSize)
        {
            RSBorderLine guzik = borderLines.get(beginCol);
            RSBorderLine ostatni = guzik;
            ostatni = borderLines.get(beginCol);
            for (int i = 0; i < newColCount; i++)
            {
                if (beginCol == 0)
                {
                    borderLines = borderLines.insert(beginCol, guzik);
                }
                else if (beginCol < oldSize)
                {
                    if (i == 0)
                        borderLines = borderLines.insert(beginCol + 1, ostatni);
                    else
                        borderLines = borderLines.insert(beginCol + 1, guzik);
                }
                else
                    borderLines = borderLines.add(guzik);
            }
            return borderLines;
        }

        private static RSBorderLines expandHorizontal(RSBorderLines borderLines, int newColCount, int beginCol, int oldSize, bool isColAfter)
        {
            RSBorderLine guzik;
            if (beginCol == 0)
                guzik = borderLines.get(0);
            else if (beginCol == oldSize)
                guzik = borderLines.get(beginCol - 1);
            else
                guzik = borderLines.get(beginCol);

            for (int i = 0; i < newColCount; i++)
            {
                if (isColAfter)
                    borderLines = borderLines.insert(i + beginCol + 1, guzik);
                else
                    borderLines = borderLines.insert(i + beginCol, guzik);
            }
            return borderLines;
        }

        /// <summary>
        /// The new column copies column 0's detail cell with empty content. Its width comes from
        /// the column left of beginCol, or from column 0 when beginCol is 0, so beginCol 3 takes
        /// column 2's width. The one column object is inserted newColCount times at one index.
        /// </summary>
        private static RSGridColumns expandCols(RSGridColumns columns, int newColCount, int beginCol, bool isColAfter)
        {
            Length width;
            RSCell guzik = columns.get(0).getDetail();
            guzik = guzik.setContent(ContentHelper.createEmpty());
            if (beginCol == 0)
                width = columns.get(0).tryGetWidth();
            else
                width = columns.get(beginCol - 1).tryGetWidth();
            Length width2 = width;
            RSGridColumn col = RSGridColumn.create(width2, guzik);
            if (isColAfter)
                beginCol++;
            for (int i = 0; i < newColCount; i++)
            {
                columns = columns.insert(beginCol, col);
            }
            return columns;
        }

        static GridExpander()
        {
            DEFAULT_BACKGROUND_STYLE = BackgroundStyle.createSolidFill(Color.createTransparent());
        }
    }
}
