/*
 * Lays out a colour chooser popup and turns its state into draw commands and hit tests: a
 * default-colour label row at the top, a grid of base colour swatches, one row of user colours,
 * and a more-colors label at the bottom. Every public static entry point builds a fresh helper
 * from the state and font metrics, whose constructor fixes FONT_HEIGHT and BASE_SPACE, then
 * delegates to a private instance method. updateColorChooserSize derives the row count and overall
 * size and stores them in the returned state, and getSSDrawCmd reads those back, appends the base
 * drawing, then overlays the highlight for the current selection. The index and mouse-in methods
 * invert the same pixel formulas, so changing a spacing constant or offset in one place has to be
 * mirrored in the drawing, highlight and hit-test code.
 */
namespace genrap.ui.compLib.@base.comps.colorChooser.impl {
    using genrap.ui.compLib.types;
    using genrap.logic.intf;
    using java.lang;
    using ocean.common;
    using java.util;
    using com.ms.vjsharp.util;

    public class ColorChooserGeomHelper {
        /// <summary>
        /// Outline colour for the window, swatch and highlight borders; the placeholder outlines
        /// use the selection colour instead.
        /// </summary>
        private static readonly RGBColor LINECOLOR = RGBColor.create(0x00, 0x00, 0x00);
        /// <summary>
        /// Alpha given to every colour this class creates except the selection colour, which keeps
        /// the alpha from the look settings.
        /// </summary>
        private static readonly Integer OPAQUE = new Integer(0xFF);
        private const int BORDERSPACE = 10;
        private const int LINEWIDTH = 1;
        private const int COLSQ = 12;
        /// <summary>
        /// Side of a highlight cell: a 12-pixel swatch plus a 2-pixel SELSPACE margin on each side,
        /// 16 in all. C# constants may refer to SELSPACE even though it is declared below.
        /// </summary>
        private const int BGSQ = COLSQ + 2 * SELSPACE;
        private const int SELSPACE = 2;
        /// <summary>
        /// Divisor applied after multiplying font metric values by the font size, in getFontHeight,
        /// getLabelWidth and getFontDrawStart.
        /// </summary>
        private const int DPI = 65536;
        /// <summary>
        /// Gap between swatches; COLSQ plus this gives the 18-pixel cell pitch that
        /// getPosForColRect and the index methods write as a literal.
        /// </summary>
        private const int SPACEBETWEENCOLORS = 6;

        /// <summary>
        /// Height of one label row, taken from the default label's font and never below BGSQ.
        /// </summary>
        private readonly int FONT_HEIGHT;
        /// <summary>
        /// Left offset of the swatch grid; swatches start at BASE_SPACE + SELSPACE and highlight
        /// cells at BASE_SPACE.
        /// </summary>
        private readonly int BASE_SPACE;

        /// <summary>
        /// Instances are made only by the static entry points, each from the state it is about to
        /// work on, so FONT_HEIGHT always matches that state's default label font.
        /// </summary>
        private ColorChooserGeomHelper (ColorChooserState state, FontMS fontMS) {
            {
                FONT_HEIGHT = this.getFontHeight(state.getLabels().getDefaultLabel().getFont(), fontMS);
                int chooserWidth = state.getNumColorsInColumn() * (COLSQ + SPACEBETWEENCOLORS) + 2 * BORDERSPACE;
                {
                    // Both arguments measure the default label, so this is that label's width.
                    int widthLabel = Math.max(this.getLabelWidth(state.getLabels().getDefaultLabel(), fontMS), this.getLabelWidth(state.getLabels().getDefaultLabel(), fontMS));
                    {
                        if ((widthLabel + 2 * BORDERSPACE) > chooserWidth) {
                            // With 8 columns chooserWidth is 8 * 18 + 20 = 164, so this gives (164
                            // - 144) / 2 = 10.
                            BASE_SPACE = (chooserWidth - state.getNumColorsInColumn() * (COLSQ + SPACEBETWEENCOLORS)) / 2;
                        } else {
                            BASE_SPACE = BORDERSPACE;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callers should use the returned state, which carries the row count and size that
        /// getSSDrawCmd and the hit tests depend on.
        /// </summary>
        public static ColorChooserState updateColorChooserSize(ColorChooserState state, FontMS fontMS) {
            ColorChooserGeomHelper helper = new ColorChooserGeomHelper(state, fontMS);
            return helper.doUpdateColorChooserSize(state, fontMS);
        }

        private ColorChooserState doUpdateColorChooserSize(ColorChooserState state, FontMS fontMS) {
            var numberOfBaseColors = state.getBaseColors().size();
            var numberOfBaseRows = (double) 0;
            var width = 0;
            // Same width as the constructor's chooserWidth: for 8 columns, 8 * 18 + 20 = 164.
            width = state.getNumColorsInColumn() * (COLSQ + SPACEBETWEENCOLORS) + 2 * BORDERSPACE;
            numberOfBaseRows = ((double) numberOfBaseColors) / ((double) state.getNumColorsInColumn());
            // Rounds up to a whole row. With 8 columns, 40 colours give 5 rows and 42
            // colours give 5.25, which becomes 6. A partial row adds a full row of
            // height.
            numberOfBaseRows = Math.ceil(numberOfBaseRows);
            // The row count is stored through setNumColorsInRow; getSSDrawCmd reads it back as
            // baseRows.
            state = state.setNumColorsInRow(Utilities.doubleToInt(numberOfBaseRows));
            var height = (double) 0;
            // Height sums four border spaces, the base rows as highlight cells with 2 * SELSPACE
            // between them, one more cell plus 2 * SELSPACE for the user row, and two label rows.
            // For 5 rows and FONT_HEIGHT 16: 40 + 80 + 16 + 20 + 32 = 188.
            height = 4 * BORDERSPACE;
            height += (BGSQ) * state.getNumColorsInRow();
            height += 2 * SELSPACE * (state.getNumColorsInRow() - 1);
            height = height + BGSQ + SELSPACE * 2;
            height += 2 * FONT_HEIGHT;
            // Widens the popup if either label plus both border spaces would not fit; the height
            // is unaffected.
            var widthLabel = Math.max(this.getLabelWidth(state.getLabels().getDefaultLabel(), fontMS), this.getLabelWidth(state.getLabels().getMoreColors(), fontMS));
            if (widthLabel + 2 * BORDERSPACE > width) {
                width = widthLabel + 2 * BORDERSPACE;
            }
            state = state.setSize(Size.create(width, Utilities.doubleToInt(height)));
            return state;
        }

        // returns font height in pixels
        private int getFontHeight(SSFont ssFont, FontMS fontMS) {
            var fontHeight = 0;
            // Metrics are looked up by font name, bold and italic only; the size is applied below.
            FontMS.FontM fm = fontMS.getFontMetrics(ssFont.getFontName(), ssFont.getBold(), ssFont.getItalic());
            var ascent = fm.getAscent();
            var descent = fm.getDescent();
            fontHeight = ascent + descent;
            // Multiplying before dividing keeps the integer result precise; e.g. a metric sum of
            // 60000 at size 20 gives 1200000 / 65536 = 18.
            fontHeight *= ssFont.getFontSize();
            fontHeight /= DPI;
            // Clamping to BGSQ keeps a label row at least as tall as a highlight cell, so the
            // default swatch centred in it fits; small fonts give 16.
            if (fontHeight < BGSQ) {
                fontHeight = BGSQ;
            }
            return fontHeight;
        }

        private int getLabelWidth(CCLabel label, FontMS fontMS) {
            FontMS.FontM font = fontMS.getFontMetrics(label.getFont().getFontName(),
                    label.getFont().getBold(), label.getFont().getItalic());
            var widthFloat = (double) 0;
            for (int j = 0; j < label.getText().Length; j++) {
                char ch = label.getText()[j];
                // A full stop is measured with the width of 'a' instead of its own.
                if (ch == '.') {
                    ch = 'a';
                }
                widthFloat += font.getWidth(ch) * label.getFont().getFontSize() / DPI;
            }
            // Truncates toward zero, dropping any fractional pixel.
            return new Double(widthFloat).intValue();
        }

        public static SSDrawCmds getSSDrawCmd(ColorChooserState newState, FontMS fontMS) {
            ColorChooserGeomHelper helper = new ColorChooserGeomHelper(newState, fontMS);
            return helper.doGetSSDrawCmd(newState, fontMS);
        }

        private SSDrawCmds doGetSSDrawCmd(ColorChooserState newState, FontMS fontMS) {
            var result = SSDrawCmds.EMPTY;
            // Passed positionally, this 1 lands in the colorsInUserRow parameter of both
            // initialDrawing and selectionIsMoreColors, so the more-colors label is placed one
            // user row below the base grid in both.
            var chooserWidth = 1;
            var colorColumns = newState.getNumColorsInColumn();
            var baseRows = newState.getNumColorsInRow();
            ColorChooserContent content = newState.getContent();
            RGBColors userColors = content.getUserColors();
            // Count of user colours before the last colorColumns ones, clamped at 0; it becomes
            // the offset for drawing and for selectionIsUser. With 8 columns and 10 user colours
            // it is 2, so user colours 2 to 9 fill the single row.
            var colorsInUserRow = userColors.size() - colorColumns;
            if (colorsInUserRow < 0) {
                colorsInUserRow = 0;
            }
            RGBColors baseColors = newState.getBaseColors();
            RGBColorOption defColorOpt = newState.getDefaultColor();
            RGBColor defColorOrNull = this.tryGetDefaultColor(defColorOpt);
            Size size = newState.getSize();
            CCLabels labels = newState.getLabels();
            CCLabel defColorLabel = labels.getDefaultLabel();
            CCLabel moreColorLabel = labels.getMoreColors();
            CCSelection selection = newState.getSelection();
            RGBAColor selectionColorRGBA = newState.getLookSettings().getSelectionColor();
            // Highlight fills keep the alpha from the look settings, unlike the opaque swatches.
            DrawColor selectionColor = DrawColor.create(RGBColor.create(selectionColorRGBA.getR(),
                selectionColorRGBA.getG(), selectionColorRGBA.getB()), new Integer(selectionColorRGBA.getA()));
            RGBColor win = newState.getLookSettings().getWindowColor();
            // The full picture is drawn first, then one selection branch adds its highlight and
            // repaints the parts that sit inside it.
            result = this.initialDrawing(result, content, size, defColorLabel, moreColorLabel, defColorOrNull,
                baseColors, colorColumns, baseRows, chooserWidth, colorsInUserRow, fontMS, selectionColor, win);
            if (selection.isDefault()) {
                result = this.selectionIsDefault(result, defColorOrNull, size, defColorLabel, selectionColor, fontMS);
            } else if (selection.isUser()) {
                result = this.selectionIsUser(result, userColors, colorsInUserRow, baseColors, selectionColor,
                    selection.asUser(), colorColumns, baseRows);
            } else if (selection.isBase()) {
                result = this.selectionIsBase(result, baseColors, selectionColor, selection.asBase(), colorColumns,
                    baseRows);
            } else if (selection.isMoreColors()) {
                result = this.selectionIsMoreColors(result, chooserWidth, baseRows, size, moreColorLabel,
                    selectionColor, fontMS);
            } else {
                // Any selection variant other than the four handled ends in an exception built by
                // Err.errM.
                throw Err.errM(selection);
            }
            return result;
        }

        private SSDrawCmds selectionIsDefault(SSDrawCmds cmds, RGBColor defColorOrNull, Size size, CCLabel defColorLabel,
                DrawColor selectionColor, FontMS fontMS) {
            var startX = BORDERSPACE;
            var startY = BORDERSPACE;
            // The highlight spans the default row inside the border spaces, the same rect
            // drawInitialDefault centres its text in, so getFontDrawStart returns the same text
            // position.
            Rect rect = Rect.create(startX, startY, size.getW() - 2 * BORDERSPACE, FONT_HEIGHT);
            Point p = this.getFontDrawStart(rect, defColorLabel.getFont(), defColorLabel.getText(), fontMS);
            cmds = cmds.add(SSDrawCmd.mkBgRect(rect, selectionColor));
            // The border runs one LINEWIDTH outside the highlight's left and top edges, with its
            // right edge at w - 10 and its bottom at 10 + FONT_HEIGHT.
            cmds = this.drawRectBorder(startX - LINEWIDTH, startY - LINEWIDTH, size.getW() - BORDERSPACE, startY
                    + FONT_HEIGHT, LINECOLOR, LINEWIDTH, cmds);
            if (defColorOrNull != null) {
                DrawColor nullableColor = DrawColor.create(defColorOrNull, OPAQUE);
                // xSpace works out to BASE_SPACE - 8, so the swatch x is BASE_SPACE + 2, the same
                // as drawInitialDefault's COLSQ + BASE_SPACE - BORDERSPACE; vSpace centres it
                // vertically, so the repainted swatch lands exactly on the original.
                var xSpace = BASE_SPACE - BORDERSPACE + SELSPACE;
                var vSpace = FONT_HEIGHT / 2 - COLSQ / 2;
                cmds = cmds.add(SSDrawCmd.mkBgRect(Rect.create(rect.getX() + xSpace, rect.getY() + vSpace, COLSQ,
                        COLSQ), nullableColor));
                cmds = this.drawRectBorder(rect.getX() + xSpace, rect.getY() + vSpace, rect.getX() + xSpace + COLSQ
                                - LINEWIDTH, rect.getY() + vSpace + COLSQ - LINEWIDTH, LINECOLOR, LINEWIDTH, cmds);
            }
            // The text is added after the fill and swatch so they do not cover it.
            cmds = cmds.add(SSDrawCmd.mkText(p.getX(), p.getY(), defColorLabel.getText(), defColorLabel.getFont()));
            return cmds;
        }

        private SSDrawCmds selectionIsUser(SSDrawCmds cmds, RGBColors userColors, int offset, RGBColors baseColors,
                DrawColor selectionColor, int index, int colorColumns, int baseRows) {
            // index counts within the visible user row, so offset is added to reach the colour in
            // the full list; e.g. index 0 with offset 2 reads user colour 2.
            RGBColor rgbColor = userColors.get(index + offset);
            DrawColor color = DrawColor.create(rgbColor, OPAQUE);
            // Returns the top-left of the 16-pixel highlight cell, already SELSPACE up and left of
            // where the swatch was drawn.
            Point p = this.getPosForColRect(index, baseColors, false, colorColumns, baseRows);
            Rect rect = Rect.create(p.getX(), p.getY(), BGSQ, BGSQ);
            cmds = cmds.add(SSDrawCmd.mkBgRect(rect, selectionColor));
            // The border runs from one pixel outside the cell's top-left to its far edge, framing
            // the BGSQ highlight.
            cmds = this.drawRectBorder(rect.getX() - LINEWIDTH, rect.getY() - LINEWIDTH, rect.getX() + BGSQ, rect.getY() + BGSQ, LINECOLOR, LINEWIDTH, cmds);
            // Shrinks the cell back to the swatch, inset by SELSPACE, and repaints the colour over
            // the highlight fill.
            rect = rect.setX(rect.getX() + SELSPACE);
            rect = rect.setY(rect.getY() + SELSPACE);
            rect = rect.setW(COLSQ);
            rect = rect.setH(COLSQ);
            cmds = cmds.add(SSDrawCmd.mkBgRect(rect, color));
            cmds = this.drawRectBorder(rect.getX(), rect.getY(), rect.getX() + rect.getW() - LINEWIDTH,
                rect.getY() + rect.getH() - LINEWIDTH, LINECOLOR, LINEWIDTH, cmds);
            return cmds;
        }

        private SSDrawCmds selectionIsBase(SSDrawCmds cmds, RGBColors baseColors, DrawColor selectionColor, int index, int colorColumns, int baseRows) {
            // index is the position in the full base list; getPosForColRect wraps it into rows of
            // colorColumns.
            RGBColor rgbColor = baseColors.get(index);
            DrawColor color = DrawColor.create(rgbColor, OPAQUE);
            Point p = this.getPosForColRect(index, baseColors, true, colorColumns, baseRows);
            Rect rect = Rect.create(p.getX(), p.getY(), BGSQ, BGSQ);
            cmds = cmds.add(SSDrawCmd.mkBgRect(rect, selectionColor));
            cmds = this.drawRectBorder(rect.getX() - LINEWIDTH, rect.getY() - LINEWIDTH, rect.getX() + BGSQ,
                rect.getY() + BGSQ, LINECOLOR, LINEWIDTH, cmds);
            rect = rect.setX(rect.getX() + SELSPACE);
            rect = rect.setY(rect.getY() + SELSPACE);
            rect = rect.setW(COLSQ);
            rect = rect.setH(COLSQ);
            cmds = cmds.add(SSDrawCmd.mkBgRect(rect, color));
            cmds = this.drawRectBorder(rect.getX(), rect.getY(), rect.getX() + rect.getW() - LINEWIDTH, rect.getY()
                + rect.getH() - LINEWIDTH, LINECOLOR, LINEWIDTH, cmds);
            return cmds;
        }

        private SSDrawCmds selectionIsMoreColors(SSDrawCmds cmds, int colorsInUserRow, int baseRows,
                Size size, CCLabel moreColorLabel, DrawColor selectionColor, FontMS fontMS) {
            // Top of the more-colors row: four border spaces, the base and user rows with their
            // gaps, and the default label row. colorsInUserRow here is the 1 passed from
            // doGetSSDrawCmd, matching drawInitialMoreColors, so the highlight and label share one
            // rect.
            var height = 4 * BORDERSPACE + SPACEBETWEENCOLORS * (baseRows + colorsInUserRow - 1) + COLSQ
                * (baseRows + colorsInUserRow) + FONT_HEIGHT;
            var startX = BORDERSPACE;
            Rect rect = Rect.create(startX, height, size.getW() - 2 * BORDERSPACE, FONT_HEIGHT);
            Point p = this.getFontDrawStart(rect, moreColorLabel.getFont(), moreColorLabel.getText(), fontMS);
            cmds = cmds.add(SSDrawCmd.mkBgRect(rect, selectionColor));
            cmds = this.drawRectBorder(startX, height, size.getW() - BORDERSPACE, height + FONT_HEIGHT, LINECOLOR, LINEWIDTH, cmds);
            cmds = cmds.add(SSDrawCmd.mkText(p.getX(), p.getY(), moreColorLabel.getText(), moreColorLabel.getFont()));
            return cmds;
        }

        /// <summary>
        /// Paints in a fixed order (window, default row, base grid, user row, more-colors label),
        /// so later parts are appended after the window fill.
        /// </summary>
        private SSDrawCmds initialDrawing(SSDrawCmds cmds, ColorChooserContent content, Size size,
                CCLabel defColorLabel, CCLabel moreColorLabel, RGBColor defColorOrNull, RGBColors baseColors,
                int colorColumns, int baseRows, int colorsInUserRow, int offset, FontMS fontMS,
                DrawColor selectionColor, RGBColor win) {
            // Computed once before the base grid is drawn and passed into it.
            var selectionColorIsUserColor = this.isColorUserColor(content.getColor(), content.getUserColors());
            // draw window
            cmds = cmds.add(SSDrawCmd.mkBgRect(Rect.create(0, 0, size.getW(), size.getH()), DrawColor
                    .create(win, OPAQUE)));
            // The outer border ends at w - 1 and h - 1 so its lines stay inside the window
            // rectangle.
            cmds = this.drawRectBorder(0, 0, size.getW() - LINEWIDTH, size.getH() - LINEWIDTH, LINECOLOR, LINEWIDTH, cmds);
            // draw default color
            cmds = this.drawInitialDefault(cmds, size, defColorLabel, defColorOrNull, fontMS);
            // draw base colors
            cmds = this.drawInitialBaseColors(cmds, baseColors, selectionColorIsUserColor, content,
                colorColumns, selectionColor);
            // draw user colors
            cmds = this.drawInitialUserColors(cmds, content, colorColumns, baseRows, offset, selectionColor);
            // draw more colors
            cmds = this.drawInitialMoreColors(cmds, moreColorLabel, baseRows, colorsInUserRow, size.getW(), fontMS);
            return cmds;
        }

        private SSDrawCmds drawInitialMoreColors(SSDrawCmds cmds, CCLabel moreColorLabel, int baseRows, int colorsInUserRow, int chooserWidth, FontMS fontMS) {
            SSFont font = moreColorLabel.getFont();
            var startX = BORDERSPACE;
            // With colorsInUserRow 1 and r base rows this is 40 + 18r + 12 + FONT_HEIGHT; e.g. 5
            // rows and FONT_HEIGHT 16 give 158.
            var height = 4 * BORDERSPACE + SPACEBETWEENCOLORS * (baseRows + colorsInUserRow - 1) + COLSQ
                    * (baseRows + colorsInUserRow) + FONT_HEIGHT;
            // chooserWidth here is the window width, so the label is centred across the row inside
            // the border spaces.
            Rect rect = Rect.create(startX, height, chooserWidth - 2 * BORDERSPACE, FONT_HEIGHT);
            Point p = this.getFontDrawStart(rect, font, moreColorLabel.getText(), fontMS);
            cmds = cmds.add(SSDrawCmd.mkText(p.getX(), p.getY(), moreColorLabel.getText(), font));
            return cmds;
        }

        private SSDrawCmds drawInitialUserColors(SSDrawCmds cmds, ColorChooserContent content,
                int colorColumns, int baseRows, int offset, DrawColor selectionColor) {
            RGBColors userColors = content.getUserColors();
            var currColumn = 0;
            var currRow = 0;
            var startX = BASE_SPACE + SELSPACE;
            // Top of the user row: the base grid origin 2 * BORDERSPACE + FONT_HEIGHT, plus
            // baseRows cells of 18 pixels and one more BORDERSPACE.
            var startY = BORDERSPACE * 3 + FONT_HEIGHT + COLSQ * baseRows + SPACEBETWEENCOLORS * baseRows;
            var i = colorColumns;
            // One placeholder outline per column goes first, so empty slots still show when there
            // are fewer user colours than columns; swatches drawn afterwards cover them.
            cmds = this.drawPlaceHolders(cmds, colorColumns, startX, startY, selectionColor);
            // Starting at offset means only the last colorColumns user colours are drawn.
            for (var x = offset; x < userColors.size(); x++) {
                DrawColor color = DrawColor.create(userColors.get(x), OPAQUE);
                //move to correct column and row
                var colorX = startX + currColumn * SPACEBETWEENCOLORS + currColumn * COLSQ;
                var colorY = startY + currRow * SPACEBETWEENCOLORS + currRow * COLSQ;
                //If the color we are drawing is the last chosen one draw a rectangle around it
                ChoosedColorOption selColor = content.getColor();
                // The chosen colour is checked for every swatch; an unknown variant throws, but
                // only once at least one user colour is reached.
                if (selColor.isNone()) {
                    //do nothing
                } else if (selColor.isColor()) {
                    ChoosedColor selColorValue = selColor.asColor();
                    if (selColorValue.isDefault()) {
                        //do nothing
                    } else if (selColorValue.isRgb()) {
                        // Every user swatch equal to the chosen RGB gets a highlight, so
                        // duplicates are all highlighted.
                        if (userColors.get(x).eq(selColorValue.asRgb())) {
                            // The 16-pixel highlight starts SELSPACE above and left of the swatch;
                            // its border sits one more pixel outside, from colorX - 3 to colorX +
                            // 14.
                            Rect selectedRect = Rect.create(colorX - SELSPACE, colorY - SELSPACE, BGSQ, BGSQ);
                            cmds = cmds.add(SSDrawCmd.mkBgRect(selectedRect, selectionColor));
                            cmds = this.drawRectBorder(colorX - LINEWIDTH - SELSPACE, colorY - LINEWIDTH - SELSPACE,
                                colorX + COLSQ + SELSPACE, colorY + COLSQ + SELSPACE, LINECOLOR, LINEWIDTH, cmds);
                        }
                    } else {
                        throw Err.errM(selColorValue);
                    }
                } else {
                    throw Err.errM(selColor);
                }
                //draw Color
                Rect drawRect = Rect.create(colorX, colorY, COLSQ, COLSQ);
                cmds = cmds.add(SSDrawCmd.mkBgRect(drawRect, color));
                cmds = this.drawRectBorder(colorX, colorY, colorX + drawRect.getW() - LINEWIDTH, colorY
                        + drawRect.getH() - LINEWIDTH, LINECOLOR, LINEWIDTH, cmds);
                currColumn++;
                // Stops after one full row; currRow is never advanced here, so all user swatches
                // share startY.
                if (currColumn == i) {
                    return cmds;
                }
            }
            return cmds;
        }

        /// <summary>
        /// Outlines use the selection colour's base RGB with the opaque alpha drawRectBorder
        /// applies.
        /// </summary>
        private SSDrawCmds drawPlaceHolders(SSDrawCmds cmds, int colorColumns, int x, int y, DrawColor selectionColor) {
            var currX = x;
            var height = y;
            for (int i = 0; i < colorColumns; i++) {
                cmds = this.drawRectBorder(currX, height, currX + COLSQ - LINEWIDTH, height + COLSQ
                        - LINEWIDTH, selectionColor.getBase(), LINEWIDTH, cmds);
                // Steps by the 18-pixel pitch, matching the swatch columns in
                // drawInitialUserColors for the same start x.
                currX += (COLSQ + SPACEBETWEENCOLORS);
            }
            return cmds;
        }

        private SSDrawCmds drawInitialBaseColors(SSDrawCmds cmds, RGBColors baseColors,
                bool isSelColorUserColor, ColorChooserContent content, int colorColumns, DrawColor selectionColor) {
            var currColumn = 0;
            var currRow = 0;
            var startX = BASE_SPACE + SELSPACE;
            // The base grid starts below the default label row and two border spaces.
            var startY = BORDERSPACE * 2 + FONT_HEIGHT;
            var drawCount = colorColumns;
            for (var i = 0; i < baseColors.size(); i++) {
                DrawColor baseColor = DrawColor.create(baseColors.get(i), OPAQUE);
                var colorX = startX + currColumn * SPACEBETWEENCOLORS + currColumn * COLSQ;
                var colorY = startY + currRow * SPACEBETWEENCOLORS + currRow * COLSQ;
                //If the color we are drawing is the last chosen one draw a rectangle around it
                if (!isSelColorUserColor) {
                    ChoosedColorOption selColor = content.getColor();
                    if (selColor.isNone()) {
                        //do nothing
                    } else if (selColor.isColor()) {
                        ChoosedColor selColorValue = selColor.asColor();
                        if (selColorValue.isDefault()) {
                            //do nothing
                        } else if (selColorValue.isRgb()) {
                            if (baseColors.get(i).eq(selColorValue.asRgb())) {
                                Rect selectedRect = Rect.create(colorX - SELSPACE, colorY - SELSPACE, BGSQ, BGSQ);
                                cmds = cmds.add(SSDrawCmd.mkBgRect(selectedRect, selectionColor));
                                cmds = this.drawRectBorder(colorX - LINEWIDTH - SELSPACE, colorY - LINEWIDTH - SELSPACE,
                                    colorX + COLSQ + SELSPACE, colorY + COLSQ + SELSPACE, LINECOLOR, LINEWIDTH, cmds);
                            }
                        } else {
                            throw Err.errM(selColorValue);
                        }
                    } else {
                        throw Err.errM(selColor);
                    }
                }
                //draw Color
                Rect rect = Rect.create(colorX, colorY, COLSQ, COLSQ);
                cmds = cmds.add(SSDrawCmd.mkBgRect(rect, baseColor));
                cmds = this.drawRectBorder(colorX, colorY, colorX + rect.getW() - LINEWIDTH, colorY
                        + rect.getH() - LINEWIDTH, LINECOLOR, LINEWIDTH, cmds);
                currColumn++;
                // Wraps after colorColumns swatches; with 8 columns, swatch 8 starts row 1 at
                // startX, startY + 18.
                if (currColumn == drawCount) {
                    currColumn = 0;
                    currRow++;
                }
            }
            return cmds;
        }

        private SSDrawCmds drawInitialDefault(SSDrawCmds cmds, Size size, CCLabel defColorLabel,
                RGBColor defColorOrNull, FontMS fontMS) {
            // The text is centred in the full-width default row; the swatch drawn next sits at its
            // left.
            Rect rect = Rect.create(BORDERSPACE, BORDERSPACE, size.getW() - 2 * BORDERSPACE, FONT_HEIGHT);
            SSFont font = defColorLabel.getFont();
            Point p = this.getFontDrawStart(rect, font, defColorLabel.getText(), fontMS);
            cmds = cmds.add(SSDrawCmd.mkText(p.getX(), p.getY(), defColorLabel.getText(), font));
            // Swatch x is COLSQ + BASE_SPACE - BORDERSPACE, i.e. BASE_SPACE + 2, lining up with
            // the repaint in selectionIsDefault; y centres a COLSQ square in the row.
            rect = rect.setX(COLSQ + BASE_SPACE - BORDERSPACE);
            rect = rect.setY(BORDERSPACE + FONT_HEIGHT / 2 - COLSQ / 2);
            rect = rect.setW(COLSQ);
            rect = rect.setH(COLSQ);
            // With no default colour only the text is drawn.
            if (defColorOrNull != null) {
                DrawColor nullableColor = DrawColor.create(defColorOrNull, OPAQUE);
                cmds = cmds.add(SSDrawCmd.mkBgRect(rect, nullableColor));
                cmds = this.drawRectBorder(rect.getX(), rect.getY(), rect.getX() + rect.getW()
                        - LINEWIDTH, rect.getY() - LINEWIDTH + rect.getH(), LINECOLOR, LINEWIDTH, cmds);
            }
            return cmds;
        }

        /// <summary>
        /// Walks the list to the cell of index, using the 18-pixel pitch and wrapping every
        /// colorColumns, and returns the highlight cell's top-left. The loop is bounded by
        /// baseColors.size() for both kinds, and an index it never reaches leaves (0, 0).
        /// </summary>
        private Point getPosForColRect(int index, RGBColors baseColors, bool isBase, int colorColumns, int baseRows) {
            var currColumn = 0;
            var currRow = 0;
            var startX = BASE_SPACE;
            var startY = BORDERSPACE * 2 + FONT_HEIGHT - SELSPACE;
            var xPos = 0;
            var yPos = 0;
            var drawCount = 0;
            if (isBase) {
                drawCount = colorColumns;
            } else {
                drawCount = colorColumns;
                // The user origin is the base origin plus BORDERSPACE and baseRows cells with
                // their gaps, i.e. base origin + 10 + 18 * baseRows.
                startY = startY + BORDERSPACE + baseRows * COLSQ + (baseRows - 1) * SPACEBETWEENCOLORS + SPACEBETWEENCOLORS;
            }
            Point result = Point.create(0, 0);
            for (var i = 0; i < baseColors.size(); i++) {
                // 18 is COLSQ + SPACEBETWEENCOLORS.
                xPos = currColumn * 18;
                yPos = currRow * 18;
                currColumn++;
                // With 8 columns, index 10 stops at row 1, column 2, giving (BASE_SPACE + 36,
                // startY + 18).
                if (i == index) {
                    result = Point.create(xPos + startX, yPos + startY);
                    break;
                } else {
                    if (currColumn == drawCount) {
                        xPos = 0;
                        yPos = 0;
                        currColumn = 0;
                        currRow++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Measures text like getLabelWidth but without the '.' substitution, then centres it
        /// horizontally; integer halving can shift it by a pixel.
        /// </summary>
        private Point getFontDrawStart(Rect rect, SSFont font, string text, FontMS fontMS) {
            FontMS.FontM fontMetrics = fontMS.getFontMetrics(font.getFontName(), font.getBold(), font.getItalic());
            var fontWidth = 0.0;
            for (int j = 0; j < text.Length; j++) {
                char ch = text[j];
                fontWidth += fontMetrics.getWidth(ch) * font.getFontSize() / DPI;
            }
            var width = new Double(fontWidth).intValue();
            var x = rect.getW() / 2 - width / 2;
            x = rect.getX() + x;
            // y is the row's middle plus half the raw font size, unscaled by DPI. Example: rect
            // (10, 10, 144, 16), text width 40 and size 10 give (62, 23).
            var y = rect.getY() + rect.getH() / 2 + font.getFontSize() / 2;
            return Point.create(x, y);
        }

        /// <summary>
        /// Draws the four edges as solid lines (left, bottom, right, top) with both corners
        /// inclusive; callers subtract LINEWIDTH from the far corner, so a 12-pixel square at x has
        /// its right edge at x + 11.
        /// </summary>
        private SSDrawCmds drawRectBorder(int x1, int y1, int x2, int y2, RGBColor color, int width, SSDrawCmds cmds) {
            cmds = cmds.add(SSDrawCmd.mkLine(x1, y1, x1, y2, LineStyle.createSolid(), width, DrawColor.create(
                    color, OPAQUE)));
            cmds = cmds.add(SSDrawCmd.mkLine(x1, y2, x2, y2, LineStyle.createSolid(), width, DrawColor.create(
                    color, OPAQUE)));
            cmds = cmds.add(SSDrawCmd.mkLine(x2, y2, x2, y1, LineStyle.createSolid(), width, DrawColor.create(
                    color, OPAQUE)));
            cmds = cmds.add(SSDrawCmd.mkLine(x2, y1, x1, y1, LineStyle.createSolid(), width, DrawColor.create(
                    color, OPAQUE)));
            return cmds;
        }

        /// <summary>
        /// True only when the chosen colour is an RGB equal to some user colour, searching the
        /// whole list including colours before the visible row. None and Default give false; other
        /// variants throw.
        /// </summary>
        private bool isColorUserColor(ChoosedColorOption colorOpt, RGBColors userColors) {
            if (colorOpt.isNone()) {
                return false;
            } else if (colorOpt.isColor()) {
                ChoosedColor color = colorOpt.asColor();
                if (color.isDefault()) {
                    return false;
                } else if (color.isRgb()) {
                    for (int i = 0; i < userColors.size(); i++) {
                        if (color.asRgb().eq(userColors.get(i))) {
                            return true;
                        }
                    }
                } else {
                    throw Err.errM(color);
                }
            } else {
                throw Err.errM(colorOpt);
            }
            return false;
        }

        /// <summary>
        /// Maps None to null, which the draw methods test to skip the default swatch; any variant
        /// but None and Rgb throws.
        /// </summary>
        private RGBColor tryGetDefaultColor(RGBColorOption colorOpt) {
            if (colorOpt.isNone()) {
                return null;
            } else if (colorOpt.isRgb()) {
                return colorOpt.asRgb();
            } else {
                throw Err.errM(colorOpt);
            }
        }

        /// <summary>
        /// colorColumns and baseRows come from the caller; only FONT_HEIGHT and BASE_SPACE are
        /// derived from state.
        /// </summary>
        public static int getUserColorIndex(int x, int y, int colorColumns, int baseRows,
                ColorChooserState state, FontMS fontMS) {
            ColorChooserGeomHelper helper = new ColorChooserGeomHelper(state, fontMS);
            return helper.doGetUserColorIndex(x, y, colorColumns, baseRows);
        }

        private int doGetUserColorIndex(int x, int y, int colorColumns, int baseRows) {
            x -= BASE_SPACE;
            // Integer division truncates toward zero, so offsets from -17 to -1 also give column
            // 0.
            x /= (18);
            // Subtracts FONT_HEIGHT + 30 + 18 * baseRows - 6 from y. With BASE_SPACE 10,
            // FONT_HEIGHT 16, 5 base rows and 8 columns, (50, 150) gives x 40 / 18 = 2 and y 20 /
            // 18 = 1, so index 10.
            y = y - FONT_HEIGHT - 3 * BORDERSPACE - SPACEBETWEENCOLORS * (baseRows - 1) - COLSQ * baseRows;
            y /= (18);
            var target = 0;
            // The index is not checked against any bound.
            target = y * colorColumns + x;
            return target;
        }

        public static int getBaseColorIndex(int x, int y, int colorColumns, ColorChooserState state, FontMS fontMS) {
            ColorChooserGeomHelper helper = new ColorChooserGeomHelper(state, fontMS);
            return helper.doGetBaseColorIndex(x, y, colorColumns);
        }

        private int doGetBaseColorIndex(int x, int y, int colorColumns) {
            x -= BASE_SPACE;
            x /= (18);
            // Base grid origin is 2 * BORDERSPACE + FONT_HEIGHT, as in drawInitialBaseColors. With
            // FONT_HEIGHT 16 and 8 columns, (50, 60) gives column 2 and row 24 / 18 = 1, index 10.
            y = y - FONT_HEIGHT - 2 * BORDERSPACE;
            y /= (18);
            var target = 0;
            target = y * colorColumns + x;
            return target;
        }

        public static bool mouseInDefault(int x, int y, int chooserWidth, ColorChooserState state, FontMS fontMS) {
            ColorChooserGeomHelper helper = new ColorChooserGeomHelper(state, fontMS);
            return helper.isMouseInDefault(x, y, chooserWidth);
        }

        private bool isMouseInDefault(int x, int y, int chooserWidth) {
            // x excludes both border edges; y runs from the window top down to the bottom of the
            // default row, inclusive.
            if (x > BORDERSPACE && x < chooserWidth - BORDERSPACE && y >= 0 && y <= BORDERSPACE + FONT_HEIGHT) {
                return true;
            } else {
                return false;
            }
        }

        public static bool mouseInBase(int x, int y, int numberOfBaseColors, int chooserWidth, int baseRows,
                ColorChooserState state, FontMS fontMS) {
            ColorChooserGeomHelper helper = new ColorChooserGeomHelper(state, fontMS);
            return helper.isMouseInBase(x, y, numberOfBaseColors, chooserWidth, baseRows);
        }

        private bool isMouseInBase(int x, int y, int numberOfBaseColors, int chooserWidth, int baseRows) {
            // The vertical range runs from just below the base grid origin to the bottom of its
            // last row: baseRows cells of COLSQ with gaps between.
            if (x > BASE_SPACE && x < chooserWidth - BASE_SPACE && y > 2 * BORDERSPACE + FONT_HEIGHT && y
                    <= 2 * BORDERSPACE + FONT_HEIGHT + SPACEBETWEENCOLORS * (baseRows - 1) + COLSQ * baseRows) {
                return true;
            } else {
                return false;
            }
        }

        public static bool mouseInUser(int x, int y, int chooserWidth, int baseRows, int userRows,
                ColorChooserState state, FontMS fontMS) {
            ColorChooserGeomHelper helper = new ColorChooserGeomHelper(state, fontMS);
            return helper.isMouseInUser(x, y, chooserWidth, baseRows, userRows);
        }

        private bool isMouseInUser(int x, int y, int chooserWidth, int baseRows, int userRows) {
            // The user band starts BORDERSPACE below the last base row and spans userRows rows;
            // both y bounds are strict.
            if (x > BASE_SPACE && x < chooserWidth - BASE_SPACE && y > 3 * BORDERSPACE + FONT_HEIGHT
                    + SPACEBETWEENCOLORS * (baseRows - 1) + COLSQ * baseRows && y < 3 * BORDERSPACE + FONT_HEIGHT
                    + SPACEBETWEENCOLORS * (baseRows + userRows - 1) + COLSQ * (baseRows + userRows)) {
                return true;
            } else {
                return false;
            }
        }

        public static bool mouseInMoreC(int x, int y, int chooserWidth, int baseRows, int userRows,
                ColorChooserState state, FontMS fontMS) {
            ColorChooserGeomHelper helper = new ColorChooserGeomHelper(state, fontMS);
            return helper.isMouseInMoreC(x, y, chooserWidth, baseRows, userRows);
        }

        private bool isMouseInMoreC(int x, int y, int chooserWidth, int baseRows, int userRows) {
            // The band matches the more-colors rect from drawInitialMoreColors when userRows
            // equals the colorsInUserRow used there; the top is exclusive and the bottom
            // inclusive.
            if (x > BORDERSPACE && x < chooserWidth - BORDERSPACE && y > 4 * BORDERSPACE + FONT_HEIGHT
                    + SPACEBETWEENCOLORS * (baseRows + userRows - 1) + COLSQ * (baseRows + userRows) && y <= 4
                    * BORDERSPACE + 2 * FONT_HEIGHT + SPACEBETWEENCOLORS * (baseRows + userRows - 1) + COLSQ
                    * (baseRows + userRows)) {
                return true;
            } else {
                return false;
            }
        }
    }
}
