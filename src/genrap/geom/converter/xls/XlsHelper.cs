/*
 * Converts report-schema styling (borders, colors, alignment, fonts, underline, strike,
 * sub/superscript) into the Convert* types used for XLS output. It also measures cells in discrete
 * rows and columns and keeps a ColSchema, where each entry is the width of one column in discrete
 * units. The updateColSchema overloads widen that schema as rows are read, so that every cell
 * fits: one column per cell, or spread across the columns a cell spans. Border builders pick the
 * right line from row- or column-indexed line arrays for each side of a cell. All members are
 * static and the only shared state is the read-only EMPTY_BORDER.
 */
using java.lang;
namespace genrap.geom.converter.xls
{
using genrap.convertschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using System;
using ocean.common;
public class XlsHelper
    {
        /// <summary>
        /// A line with the none style, zero thickness and transparent color; createEmptyBorder uses
        /// this one instance for all four sides.
        /// </summary>
        private static readonly ConvertBorderLine EMPTY_BORDER = ConvertBorderLine.create(ConvertBorderLineStyle.createNone(), 0, ConvertColor.createTransparent());
        /// <summary>
        /// Sums the widths of all columns in the schema; an empty schema gives 0.
        /// </summary>
        private static int getTotalDiscreteCols(ColSchema colSchema)
        {
            int result = 0;
            for (int i = 0; i < colSchema.size(); i++)
            {
                result += colSchema.get(i);
            }
            return result;
        }
        /// <summary>
        /// A paragraph cell takes one discrete row. A grid cell takes the sum of its rows' discrete
        /// counts, which is 0 for a grid with no rows. Any other content ends in Err.errM.
        /// </summary>
        public static int getTotalDiscreteRows(ConvertCell cell)
        {
            int result = 0;
            ConvertCellContent cellContent = cell.getContent();
            if (cellContent.isPar())
            {
                result = 1;
            }
            else if (cellContent.isGrid())
            {
                ConvertGrid grid = cellContent.asGrid();
                for (int i = 0; i < grid.getRows().size(); i++)
                {
                    result += grid.getRows().get(i).getDiscreteRowsNo();
                }
            }
            else
            {
                throw Err.errM(cell);
            }
            return result;
        }

        /// <summary>
        /// A paragraph cell is one column wide. A grid cell is as wide as the total of its own
        /// column schema, so a grid with schema [2,1] counts as 3 columns.
        /// </summary>
        public static int getCellDiscreteWidth(ConvertCell cell)
        {
            ConvertCellContent cellContent = cell.getContent();
            int result;
            if (cellContent.isPar())
            {
                result = 1;
            }
            else if (cellContent.isGrid())
            {
                result = XlsHelper.getTotalDiscreteCols(cellContent.asGrid().getColSchema());
            }
            else
            {
                throw Err.errM(cell);
            }
            return result;
        }

        private static ConvertCellBorder createEmptyBorder()
        {
            return ConvertCellBorder.create(EMPTY_BORDER, EMPTY_BORDER, EMPTY_BORDER, EMPTY_BORDER);
        }

        /// <summary>
        /// Maps the line style one to one, then converts the color and thickness. An unknown style
        /// ends in Err.errM.
        /// </summary>
        private static ConvertBorderLine convertFromRSBorderLine(RSBorderLine border)
        {
            ConvertBorderLineStyle style;
            LineStyle lineStyle = border.getLineStyle();

            if (lineStyle.isNone())
            {
                style = ConvertBorderLineStyle.createNone();
            }
            else if (lineStyle.isSolid())
            {
                style = ConvertBorderLineStyle.createSolid();
            }
            else if (lineStyle.isDotted())
            {
                style = ConvertBorderLineStyle.createDotted();
            }
            else if (lineStyle.isDashed())
            {
                style = ConvertBorderLineStyle.createDashed();
            }
            else if (lineStyle.isDotdash())
            {
                style = ConvertBorderLineStyle.createDotdash();
            }
            else
            {
                throw Err.errM(lineStyle);
            }

            ConvertColor color = convertColor(border.getColor());

            return ConvertBorderLine.create(style, convertLength(border.getThickness()), color);
        }

        /// <summary>
        /// Border thickness and font size both go through LengthHelper.calcPt with the same fixed
        /// argument.
        /// </summary>
        private static double convertLength(Length length)
        {
            double result = LengthHelper.calcPt(length, 65536);

            return result;
        }

        /// <summary>
        /// Vertical lines are indexed by row and then by line, and a row holds one more line than
        /// the cells it has. Horizontal lines are indexed by line row, one more than the cell rows.
        /// For rowNum 1 and colNum 2, the borders are: left vert[1][2], right vert[1][3], top
        /// horiz[1][2], bottom horiz[2][2]. Adjacent cells therefore share the line between them.
        /// </summary>
        public static ConvertCellBorder createCellBorder(RSBorderLinesArray horizBorders,
            RSBorderLinesArray vertBorders, int rowNum, int colNum)
        {
            ConvertBorderLine left = convertFromRSBorderLine(vertBorders.get(rowNum).get(colNum));
            ConvertBorderLine right = convertFromRSBorderLine(vertBorders.get(rowNum).get(colNum + 1));
            ConvertBorderLine top = convertFromRSBorderLine(horizBorders.get(rowNum).get(colNum));
            ConvertBorderLine bottom = convertFromRSBorderLine(horizBorders.get(rowNum + 1).get(colNum));

            ConvertCellBorder result = ConvertCellBorder.create(left, right, top, bottom);

            return result;
        }

        /// <summary>
        /// Only transparent and explicit colors are handled; any other color ends in Err.errM.
        /// </summary>
        public static ConvertColor convertColor(Color color)
        {
            ConvertColor result;

            if (color.isTransparent())
            {
                result = ConvertColor.createTransparent();
            }
            else if (color.isColor())
            {
                result = ConvertColor.createColor(color.asColor());
            }
            else
            {
                throw Err.errM(color);
            }

            return result;
        }

        /// <summary>
        /// wyciaga zorjentowanie tabeli
        /// </summary>
        public static ConvertAlignment convertAlignment(RSContent content)
        {
            // The first paragraph in the content decides the alignment. Tables, grids, page breaks
            // and charts are skipped. With no elements, or no paragraph, the result is left
            // alignment.
            int count = content.getElems().size();
            ConvertAlignment defaultAlignment = ConvertAlignment.createLeft();
            if (count == 0) return defaultAlignment;
            for (int i = 0; i < count; i++)
            {
                ConvertAlignment alignment = tryConvertAlignment(content.getElems().get(i));
                if (alignment != null)
                {
                    return alignment;
                }
            }
            return defaultAlignment;

        }

        /// <summary>
        /// Returns null for element kinds that carry no alignment, so the caller moves on to the
        /// next element. Any kind not listed ends in Err.errM.
        /// </summary>
        private static ConvertAlignment tryConvertAlignment(RSContentElem elem)
        {
            if (elem.isTable()
                    || elem.isGrid()
                    || elem.isPageBr()
                    || elem.isChart())
            {
                return null;
            }
            if (elem.isPar())
            {
                RSPar par = elem.asPar();
                return convertAlignment(par.getAlign());
            }
            else
            {
                throw Err.errM(elem);
            }
        }


        public static ConvertAlignment convertAlignment(RSTextAlign align)
        {
            ConvertAlignment result;

            if (align.isCenter())
            {
                result = ConvertAlignment.createCenter();
            }
            else if (align.isJustify())
            {
                result = ConvertAlignment.createJustify();
            }
            else if (align.isLeft())
            {
                result = ConvertAlignment.createLeft();
            }
            else if (align.isRight())
            {
                result = ConvertAlignment.createRight();
            }
            else
            {
                throw Err.errM(align);
            }

            return result;
        }

        /// <summary>
        /// The cell gets the paragraph's alignment, a transparent background and four empty
        /// borders. The font is null when the paragraph has no elements.
        /// </summary>
        public static ConvertCellStyle convertParStyle(RSPar rsPar)
        {
            ConvertAlignment align = convertAlignment(rsPar.getAlign());
            ConvertFont convFont = tryConvertFont(rsPar.getElems());

            ConvertCellStyle result = ConvertCellStyle.create(
                    align
                    , ConvertColor.createTransparent()
                    , convFont
                    , createEmptyBorder());
            return result;
        }

        /// <summary>
        /// Only the first element's font is used; later elements with other fonts do not affect the
        /// result.
        /// </summary>
        public static ConvertFont tryConvertFont(RSParElems elems)
        {
            int size = elems.size();
            if (size == 0)
            {
                return null;
            }
            else
            {
                return convertFont(elems.get(0).getFont());
            }
        }

        /// <summary>
        /// Returns the font of the first paragraph found, read from the paragraph itself and not
        /// from its elements. Returns null when the content is empty or holds no paragraph.
        /// </summary>
        public static ConvertFont tryConvertFont(RSContent content)
        {
            int elemsNo = content.getElems().size();
            if (elemsNo == 0)
            {
                return null;
            }
            for (int i = 0; i < elemsNo; i++)
            {
                ConvertFont font = tryConvertFont(content.getElems().get(i));
                if (font != null)
                {
                    return font;
                }
            }
            return null;
        }

        /// <summary>
        /// Bold and italic are copied as they are. Size and color are converted, and strike,
        /// sub/superscript and underline are mapped to the simpler output kinds.
        /// </summary>
        public static ConvertFont convertFont(RSFont rsFont)
        {
            ConvertFont result = ConvertFont.create(
            rsFont.getFontName()
            , convertLength(rsFont.getFontSize())
            , convertColor(rsFont.getColor())
            , rsFont.getBold()
            , rsFont.getItalic()
            , convertStrike(rsFont.getStrike())
            , convertSubSup(rsFont.getSubSup())
            , convertUnderline(rsFont.getUnderline()));
            return result;
        }

        /// <summary>
        /// Same filtering as tryConvertAlignment: non-text elements give null so the search goes
        /// on, and unknown kinds end in Err.errM.
        /// </summary>
        private static ConvertFont tryConvertFont(RSContentElem elem)
        {
            if (elem.isTable()
                    || elem.isGrid()
                    || elem.isPageBr()
                    || elem.isChart())
            {
                return null;
            }
            if (elem.isPar())
            {
                RSPar par = elem.asPar();
                return convertFont(par.getFont());
            }
            else
            {
                throw Err.errM(elem);
            }
        }

        /// <summary>
        /// Dashed, dotted, single and strong underlines all become a single underline, and only
        /// double stays double.
        /// </summary>
        private static ConvertUnderline convertUnderline(Underline underline)
        {
            ConvertUnderline result;
            if (underline.isNone())
            {
                result = ConvertUnderline.createNone();
            }
            else if (underline.isDashed()
                || underline.isDotted()
                || underline.isSingle()
                || underline.isStrong())
            {
                result = ConvertUnderline.createSingle();
            }
            else if (underline.isDouble())
            {
                result = ConvertUnderline.createDouble();
            }
            else
            {
                throw Err.errM(underline);
            }
            return result;
        }

        private static ConvertSubSup convertSubSup(SubSup subSup)
        {
            ConvertSubSup result;
            if (subSup.isNone())
            {
                result = ConvertSubSup.createNone();
            }
            else if (subSup.isSub())
            {
                result = ConvertSubSup.createSub();
            }
            else if (subSup.isSup())
            {
                result = ConvertSubSup.createSup();
            }
            else
            {
                throw Err.errM(subSup);
            }

            return result;
        }

        /// <summary>
        /// Single and double strike-through both become true.
        /// </summary>
        private static bool convertStrike(Strike strike)
        {
            bool result;
            if (strike.isNone())
            {
                result = false;
            }
            else if (strike.isDouble() || strike.isSingle())
            {
                result = true;
            }
            else
            {
                throw Err.errM(strike);
            }
            return result;
        }

        /// <summary>
        /// A header or footer is one row, so a single vertical line list is indexed by column and
        /// the top and bottom lines come from their own lists. Column c uses vertical lines c and c
        /// + 1.
        /// </summary>
        public static ConvertCellBorder createHeaderFooterCellBorder(
      RSBorderLines horizBordersTop, RSBorderLines horizBordersBottom,
      RSBorderLines vertBorders, int colNum)
        {
            ConvertBorderLine left = convertFromRSBorderLine(vertBorders.get(colNum));
            ConvertBorderLine right = convertFromRSBorderLine(vertBorders.get(colNum + 1));
            ConvertBorderLine top = convertFromRSBorderLine(horizBordersTop.get(colNum));
            ConvertBorderLine bottom = convertFromRSBorderLine(horizBordersBottom.get(colNum));

            ConvertCellBorder result = ConvertCellBorder.create(left, right, top, bottom);

            return result;
        }

        /// <summary>
        /// Inner rows share the middle lines, so the line between two body rows is the same on both
        /// sides. A body of one row passes both flags and uses the top and bottom lines.
        /// </summary>
        public static ConvertCellBorder createGridBodyCellBorder(
      RSGridBorder borders, int colNum, bool firstRow, bool lastRow)
        {
            ConvertBorderLine left = convertFromRSBorderLine(borders.getVertical().get(colNum));
            ConvertBorderLine right = convertFromRSBorderLine(borders.getVertical().get(colNum + 1));
            ConvertBorderLine top;
            if (firstRow)
            {
                top = convertFromRSBorderLine(borders.getTop().get(colNum));
            }
            else
            {
                top = convertFromRSBorderLine(borders.getMiddle().get(colNum));
            }

            ConvertBorderLine bottom;
            if (lastRow)
            {
                bottom = convertFromRSBorderLine(borders.getBottom().get(colNum));
            }
            else
            {
                bottom = convertFromRSBorderLine(borders.getMiddle().get(colNum));
            }

            return ConvertCellBorder.create(left, right, top, bottom);
        }
        /**
         * Tworzy nowy wykres kolumn, wszystkie rozmiary zmieniaja sie na 1.
         */
        public static ColSchema createEmptyColSchema(int cols)
        {
            // add and put are used through their return values, so each call's result is assigned
            // back to the schema variable. A zero or negative count returns ColSchema.EMPTY.
            ColSchema result = ColSchema.EMPTY;
            for (int i = 0; i < cols; i++)
            {
                result = result.add(1);
            }
            return result;
        }
        /**
         * aktualizuje szerokosci wykresu takim stwierdzeniem, ze komorki w danym wierszu 
         * maja maksymalna mozliwa szerokosc.
         */
        public static ColSchema updateColSchema(ColSchema colSchema, ConvertGridRow row)
        {
            // Row and schema must have the same number of columns. Widths are only ever raised:
            // schema [1,1] with a paragraph cell and a grid cell of width 3 becomes [1,3].
            Err.ensure(colSchema.size() == row.getCells().size());
            for (int i = 0; i < colSchema.size(); i++)
            {
                int discreteWidth = getCellDiscreteWidth(row.getCells().get(i));
                if (colSchema.get(i) < discreteWidth)
                {
                    colSchema = colSchema.put(i, discreteWidth);
                }
            }
            return colSchema;
        }
        /**
         * Analogicznei jak updateColSchema(colSchema, row), ale dziala
         * na wierszu z rozpierzonymi komorkami. 
         */
        public static ColSchema updateColSchema(ColSchema colSchema, ConvertGridSRow row)
        {
            // Each cell knows its starting column and colspan, and the widths of the spanned
            // columns are added up. When that sum is smaller than the cell's own width, only the
            // shortfall is spread over those columns.
            for (int colIdx = 0; colIdx < row.size(); colIdx++)
            {
                ConvertGridSCell sCell = row.get(colIdx);
                int colNum = sCell.getCol();
                int colspan = sCell.getColspan();

                int sum = calcSum(colSchema, colNum, colspan);

                int discreteCellWidth = getCellDiscreteWidth(row.get(colIdx).getCell());

                if (sum < discreteCellWidth)
                {
                    int diff = discreteCellWidth - sum;
                    colSchema = spread(colSchema, colNum, colspan, diff);
                }
            }
            return colSchema;
        }

        /// <summary>
        /// Adds the widths of colspan columns starting at col; all of them must exist in the
        /// schema.
        /// </summary>
        private static int calcSum(ColSchema colSchema, int col, int colspan)
        {
            int result = 0;
            for (int i = 0; i < colspan; i++)
            {
                result += colSchema.get(col + i);
            }
            return result;
        }

        /// <summary>
        /// Every spanned column gets diff / colspan extra, and the first diff % colspan columns get
        /// one more. For [1,1,1], col 0, colspan 2 and diff 3: column 0 gets 1 + 1, column 1 gets
        /// 1, which gives [3,2,1].
        /// </summary>
        private static ColSchema spread(ColSchema colSchema, int col, int colspan, int diff)
        {
            for (int i = 0; i < colspan; i++)
            {
                int oldSize = colSchema.get(col + i);
                if (i < diff % colspan)
                {
                    oldSize++;
                }
                oldSize += diff / colspan;

                colSchema = colSchema.put(col + i, oldSize);
            }
            return colSchema;
        }
        public XlsHelper()
        {
        }
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
// Calls the runtime's ObjectImpl.clone before returning the shallow base copy.
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
        }
    }
}
