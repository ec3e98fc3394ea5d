/*
 * Builds new report pieces with default styling: tables whose cells each span one column and one
 * row with empty content, and grid header rows. createTable gets its cells from
 * createEmptyTableCells and createEmptyCell, and its border grids from createTableBorderLines,
 * which repeats createBorderLines; createGridHeader reuses createBorderLines and the static
 * defaults. Every cell's empty content comes from ContentHelper.createEmpty. Each collection is
 * grown by keeping the value returned by add and calling add on that value next.
 */
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.helpers
{
    /// <summary>
    /// Builds default empty tables and grid headers: white fill, top alignment, 0.2 cm cell margins
    /// and black 1.0 continuous borders.
    /// </summary>
    public class CreateHelper {

        //-----------------------------------------------------

        static private readonly RSVAlign defaultVAlign = RSVAlign.createTop();
        /// <summary>
        /// Used with left alignment in createTable, so new tables start flush left with no indent.
        /// </summary>
        static private readonly Length DEFAULT_TABLE_INDENT = Length.create(0, LengthUnit.PT);
        static private readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE = BackgroundStyle.createSolidFill(Color.createColor(
                "#FFFFFF"));

        /// <summary>
        /// Both margins are 0.2 cm; createTable passes each one twice to RSMargin.create.
        /// </summary>
        static private readonly Length defaultUpDownMargin = Length.create(0.2, LengthUnit.CM);
        static private readonly Length defaultLeftRightMargin = Length.create(0.2, LengthUnit.CM);
        static private readonly Color defaultBgColor = Color.createColor("#FFFFFF");
        static private readonly Color defaultColor = Color.createColor("#000000");
        /// <summary>
        /// One shared border instance for every grid header built here: a solid 1.0 pt line in the
        /// black defaultColor.
        /// </summary>
        static private readonly RSBorderLine defaultBorder = RSBorderLine.create(LineStyle.createSolid(), Length.create(1.0, LengthUnit.PT), defaultColor);
        private const bool defaultAddBorderThickness = false;

        //-----------------------------------------------------   
        // utworzenie tabelki 

        static public RSTable createTable(RSBorderLine border, int cols, int rows) {
            // Border arrays have one extra line along the crossing direction; a 3x2 table gets 3
            // rows of 3 vertical segments and 2 rows of 4 horizontal ones, per the argument order
            // of createTableBorderLines.
            RSBorderLinesArray vBorder = createTableBorderLines(border, cols, rows + 1);
            RSBorderLinesArray hBorder = createTableBorderLines(border, cols + 1, rows);

            RSTableCols colWidths = new RSTableCols();
            for (int i = 0; i < cols; i++) {
                // One column entry per column, each created with null rather than a length.
                colWidths = colWidths.add(RSTableCol.create(null));
            }

            RSTableRows rowsT = new RSTableRows();
            for (int i = 0; i < rows; i++) {
                // Each row gets its own freshly built cells, so no cell object is shared between
                // rows.
                RSTableCells cells = createEmptyTableCells(cols);
                RSTableRow rowT = RSTableRow.create(cells, null);
                rowsT = rowsT.add(rowT);
            }

            RSTable table = RSTable.create(RSHAlign.createLeft(), DEFAULT_TABLE_INDENT, RSMargin.create(defaultLeftRightMargin,
                    defaultLeftRightMargin, defaultUpDownMargin, defaultUpDownMargin), vBorder, hBorder, colWidths,
                    rowsT, false, DEFAULT_BACKGROUND_STYLE);
            return table;
        }

        private static RSTableCells createEmptyTableCells(int cols) {
            RSTableCells result = new RSTableCells();
            for (int i = 0; i < cols; i++) {
                // Every cell spans 1 by 1 and wraps its own empty cell from createEmptyCell.
                result = result.add(RSTableCellOption.createTableCell(RSTableCell.create(1, 1, createEmptyCell())));
            }
            return result;
        }

        public static RSCell createEmptyCell() {
            // Gives the same top alignment and white fill as the defaultVAlign and
            // DEFAULT_BACKGROUND_STYLE fields, but builds new objects for each cell.
            RSCell cell = RSCell.create(RSVAlign.createTop(), null, createEmptyContent(), BackgroundStyle
                    .createSolidFill(defaultBgColor));
            return cell;
        }

        private static RSContent createEmptyContent() {
            return ContentHelper.createEmpty();
        }

        /// <summary>
        /// Builds rows times cols copies of one border; the same border object is reused in every
        /// slot.
        /// </summary>
        static private RSBorderLinesArray createTableBorderLines(RSBorderLine border, int cols, int rows) {
            // With rows at 0 the array stays empty; with cols at 0 each line is empty.
            RSBorderLinesArray result = new RSBorderLinesArray();
            for (int i = 0; i < rows; i++) {
                RSBorderLines line = createBorderLines(border, cols);
                result = result.add(line);
            }
            return result;
        }

        private static RSBorderLines createBorderLines(RSBorderLine border, int cols) {
            RSBorderLines result = new RSBorderLines();
            for (int i = 0; i < cols; i++) {
                result = result.add(border);
            }
            return result;
        }

        //-----------------------------------------------------   
        // utworzenie siatki

        private static RSCells createEmptyGridCells(RSVAlign align, int cols, BackgroundStyle backgroundStyle) {
            RSCells result = new RSCells();
            for (int i = 0; i < cols; i++) {
                // Content is created anew for each cell, while the align and backgroundStyle
                // objects passed in are shared by all cells in the row.
                result = result.add(RSCell.create(align, null, createEmptyContent(), backgroundStyle));
            }
            return result;
        }

        /// <summary>
        /// A header row of cols cells needs cols horizontal border segments and cols + 1 vertical
        /// separators, e.g. 4 columns give 4 and 5.
        /// </summary>
        static public RSGridHeader createGridHeader(int cols) {
            // With cols at 3 this gives 3 cells, 3 horizontal segments and 4 vertical separators,
            // all using defaultBorder.
            RSGridHeader result = RSGridHeader.create(createEmptyGridCells(defaultVAlign, cols, DEFAULT_BACKGROUND_STYLE),
                    createBorderLines(defaultBorder, cols), createBorderLines(defaultBorder, cols + 1));
            return result;
        }

        //-----------------------------------------------------   
    }
}
