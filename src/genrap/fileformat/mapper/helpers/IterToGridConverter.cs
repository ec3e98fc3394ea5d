/*
 * Turns an iterator element into a grid: the iterator's content becomes the single cell of a
 * single column, and each of its optional normal header, normal footer, page header and page
 * footer becomes a one-cell grid header. All borders use NO_LINE, with one horizontal and two
 * vertical lines per part, and alignment, indent, margins, row breaking, thick border and
 * background are fixed defaults. Missing headers or footers are passed to RSGrid.create as null.
 */
using fileformattypesbase = genrap.fileformat.types.@base;
using fileformattypesDocument = genrap.fileformat.types.document;
using genrap.fileformat.types.document;

namespace genrap.fileformat.mapper.helpers
{
    public class IterToGridConverter
    {

        /// <summary>
        /// Indent and all four margins are 0 cm.
        /// </summary>
        private static readonly fileformattypesbase.Length DEFAULT_GRID_INDENT
            = helpers.convert.LengthHelper.createCm(0);

        private static readonly fileformattypesDocument.RSMargin DEFAULT_GRID_MARGINS
            = fileformattypesDocument.RSMargin.create(
                helpers.convert.LengthHelper.createCm(0.0),
                helpers.convert.LengthHelper.createCm(0.0),
                helpers.convert.LengthHelper.createCm(0.0),
                helpers.convert.LengthHelper.createCm(0.0));

        private const bool DEFAULT_AVOID_BREAKING_ROWS = false;

        private const bool DEFAULT_ADD_BORDER_THICK = false;

        private static readonly fileformattypesDocument.BackgroundStyle DEFAULT_BACKGROUND_STYLE
            = fileformattypesDocument.BackgroundStyle.createSolidFill(fileformattypesbase.Color.createTransparent());

        /// <summary>
        /// Shared invisible border line with style none, zero width and transparent colour; every
        /// border list built here is made only of it.
        /// </summary>
        private static readonly fileformattypesbase.RSBorderLine NO_LINE
            = fileformattypesbase.RSBorderLine.create(
                fileformattypesbase.LineStyle.createNone(),
                helpers.convert.LengthHelper.createZero(),
                fileformattypesbase.Color.createTransparent());

        public static fileformattypesDocument.RSGrid convert(fileformattypesDocument.RSIter it)
        {
            RSGridHeader header = null;
            RSGridHeader footer = null;
            RSGridPageHeader pageHeader = null;
            RSGridPageHeader pageFooter = null;

            RSContent normalHeaderCont = tryGetNormalHeaderCont(it);

            if (normalHeaderCont != null)
            {
                header = getGridHeader(normalHeaderCont);
            }

            // The same variable is reused for the footer content; a null result leaves footer
            // null.
            normalHeaderCont = tryGetNormalFooterCont(it);

            if (normalHeaderCont != null)
            {
                footer = getGridHeader(normalHeaderCont);
            }


            RSPageHeader headerCont = tryGetPageHeaderCont(it);

            if (headerCont != null)
            {
                // The always flag of the page header is carried over unchanged; only its content
                // is converted.
                pageHeader = RSGridPageHeader.create(headerCont.getAlways(), getGridHeader(headerCont.getHeader()));
            }


            headerCont = tryGetPageFooterCont(it);

            if (headerCont != null)
            {
                pageFooter = RSGridPageHeader.create(headerCont.getAlways(),getGridHeader(headerCont.getHeader()));
            }
            

            RSGridBorder border = getGridBorder(it);
            RSGridColumns columns = getGridColumns(it);

            // The grid takes its base reference from the iterator and left horizontal alignment;
            // the other settings are the class defaults.
            return RSGrid.create(
                it.getBaseRef(),
                RSHAlign.createLeft(),
                DEFAULT_GRID_INDENT,
                DEFAULT_GRID_MARGINS,
                DEFAULT_AVOID_BREAKING_ROWS,
                border,
                columns,
                header,
                footer,
                pageHeader,
                pageFooter,
                DEFAULT_ADD_BORDER_THICK,
                DEFAULT_BACKGROUND_STYLE);
        }

        /// <summary>
        /// getCells returns exactly one cell, so the grid ends up with exactly one column holding
        /// the iterator's content.
        /// </summary>
        private static RSGridColumns getGridColumns(RSIter it)
        {
            RSCells cells = getCells(it.getContent());
            int len = cells.size();

            fileformattypesbase.Length[] widths = new fileformattypesbase.Length[len];

            RSGridColumns columns = RSGridColumns.EMPTY;

            for (int i = 0; i < cells.size(); i++)
            {
                columns = columns.add(RSGridColumn.create(
                    widths[i],
                    cells.get(i)));
            }

            return columns;
        }

        private static RSGridBorder getGridBorder(RSIter it)
        {
            RSBorderLines hor = getHorizBorders(it.getContent());
            // The same one-entry horizontal list is passed for the first three border arguments,
            // and the two-entry vertical list for the last.
            return RSGridBorder.create(hor, hor, hor, getVertBorders(it.getContent()));
        }

        /// <summary>
        /// The four tryGet helpers may return null; convert builds a header only for non-null
        /// results.
        /// </summary>
        private static RSPageHeader tryGetPageFooterCont(RSIter it)
        {
            return it.getHeaders().getPage().tryGetFooter();
        }

        private static RSPageHeader tryGetPageHeaderCont(RSIter it)
        {
            return it.getHeaders().getPage().tryGetHeader();
        }

        private static RSContent tryGetNormalFooterCont(RSIter it)
    {
            return it.getHeaders().getNormal().tryGetFooter();
            
        }

        private static RSContent tryGetNormalHeaderCont(RSIter it)
        {
            return it.getHeaders().getNormal().tryGetHeader();
        }

        /// <summary>
        /// Header and footer parts get the same one-cell layout and invisible borders as the grid
        /// body.
        /// </summary>
        private static RSGridHeader getGridHeader(RSContent cont)
        {
            RSCells cells = getCells(cont);
        
            return RSGridHeader.create(
                cells,
                getHorizBorders(cont),
                getVertBorders(cont));
        }

        /// <summary>
        /// Two NO_LINE entries, whatever the content.
        /// </summary>
        private static RSBorderLines getVertBorders(RSContent cont)
        {
            RSBorderLines lines = RSBorderLines.EMPTY;
            lines = lines.add(NO_LINE);
            lines = lines.add(NO_LINE);
            return lines;
        }

        /// <summary>
        /// A single NO_LINE entry, whatever the content.
        /// </summary>
        private static RSBorderLines getHorizBorders(RSContent cont)
        {
            RSBorderLines lines = RSBorderLines.EMPTY;
            lines = lines.add(NO_LINE);
            return lines;
        }

        /// <summary>
        /// The cell is top aligned, with a null second argument, a transparent colour, the given
        /// content and the default transparent background.
        /// </summary>
        private static RSCells getCells(RSContent cont)
        {
            RSCell cell = RSCell.create(
                    fileformattypesDocument.RSVAlign.createTop(),
                    null,
                    fileformattypesbase.Color.createTransparent(),
                    cont, DEFAULT_BACKGROUND_STYLE);
            RSCells cells = RSCells.EMPTY;
            cells = cells.add(cell);
            return cells;
        }
    }
}
