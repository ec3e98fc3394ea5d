/*
 * Renders a barcode region's bars, optional per-code labels, text blocks and optional frame
 * through a DrawUtils. There are two ways in. One draws into a caller's DrawUtils at a given rect.
 * The other builds its own accumulator at the origin, fills the background, draws, and wraps the
 * collected draw commands in an ImageDesc. Each static entry point builds a short-lived instance
 * holding rect, region, text baseline and line height, then runs the private drawing steps. Bars
 * are drawn first, then text blocks, then the frame, so later steps paint over earlier ones.
 */
namespace genrap.geom.barcode {
    using System;
    using genrap.geom.common;
    using genrap.geom.draw_utils;
    using genrap.geom.geom_doc;
    using genrap.renderschema;
    using genrap.reportschema.@base;
    using ocean.common;
    using LineStyle = genrap.reportschema.@base.LineStyle;
    using Rect = genrap.geom.geom_doc.Rect;

    public class BarcodeDraw {
        /// <summary>
        /// Private, so instances come only from the static entry points below; all four fields are
        /// fixed here and read by the drawing steps.
        /// </summary>
        private BarcodeDraw(Rect rect, BarcodeRgn rgn, long textBase, long lineH)
        {
            this.rect = rect;
            this.rgn = rgn;
            this.textBase = textBase;
            this.lineH = lineH;
        }

        // ---------------------------------------------------------------------
        public static void drawBarcodeRgn(Rect rect, BarcodeRgn barcode, DrawUtils utils, long textBase, long lineH)
        {
            // Draws no background, so whatever the caller already drew in rect stays under the
            // bars.
            BarcodeDraw theBarcodeDraw = new BarcodeDraw(rect, barcode, textBase, lineH);
            theBarcodeDraw.doDrawBarcode(utils);
        }

        // -----------------------------------------------
        public static ImageDesc drawBarcodeRgn(BarcodeRgn rgn)
        {
            DrawUtils utils = new DrawUtils(new DrawingAccumulator(), false);
            // The region is placed at the origin, so every coordinate below is local to the
            // produced image.
            Rect rect = Rect.create(0, 0, rgn.getW(), rgn.getH());
            // The text baseline is set to the full height, so text offsets count upward from the
            // image's bottom edge; the line height is 0.
            BarcodeDraw theBarcodeDraw = new BarcodeDraw(rect, rgn, rect.getH(), 0);
            // The background comes first so the bars and text are painted on top of it; its colour
            // is taken from the barcode font.
            theBarcodeDraw.doDrawBarcodeBackground(rgn.getBarcodeFont().getBgColor(), utils);
            theBarcodeDraw.doDrawBarcode(utils);

            // The pixel size is converted from the region's logical units using the same factor
            // 65536 that the frame inset uses; disposeDrawCmds hands over everything accumulated
            // on utils.
            ImageDesc img = ImageDesc.create(LengthHelper.logpx2px(rgn.getW(), 65536d),
                    LengthHelper.logpx2px(rgn.getH(), 65536d), 
                    utils.disposeDrawCmds(),
                    1);

            return img;
        }

        public static void drawBarcodeBackground(Rect rect, DrawUtils utils, BarcodeRgn rgn, Color color) {
            BarcodeDraw theBarcodeDraw = new BarcodeDraw(rect, rgn, rect.getH(), 0);
            theBarcodeDraw.doDrawBarcodeBackground(color, utils);
        }

        private void doDrawBarcodeBackground(Color color, DrawUtils utils) {
            Color bg = color;
            // A transparent colour draws nothing; any colour that is neither transparent nor a
            // plain colour raises GeomErr.
            if (bg.isTransparent()) {
            }
            else if (bg.isColor()) {
                utils.drawBg(rect, bg.asColor());
            }
            else {
                throw GeomErr.err();
            }
        }

        // ------------------------------------------------------------------------
        // zalozenia:
        //   textbase jest zgodne z ta z obiektu BarcodeRgn
        //   rect jest wysokosci calego barkodu (razem z margines i kodem)
        // ------------------------------------------------------------------------
        private void doDrawBarcode(DrawUtils utils) {
            Color fgColor = rgn.getFgcolor();
            drawCodeBlock(rect, rgn, utils, textBase, lineH);
            drawTextBlocks(rect, rgn, utils, textBase, lineH);
            
            if (rgn.getFrame()) {
                // The inset is one pixel in logical units, so the frame lies inside rect instead
                // of on its edge; the width is reduced by a further 10.
                long fl = LengthHelper.px2logpx(1, 65536d);
                utils.drawRect(Rect.create(rect.getX() + fl, rect.getY() + fl, rect.getW() - 10 - 2 * fl, rect.getH() - 2 * fl), LineStyle.createSolid(), 5, fgColor);
            }
        }

        private static void drawTextBlocks(Rect rect, BarcodeRgn barcode, DrawUtils utils, long textBase, long lineH) {
            BarcodeTextBlocks textBlocks = barcode.getBarcodeTextBlocks();

            // For each block, the baseline is textBase minus the block's offset and the box sits
            // one font height above it. For example, textBase 1000, offset 100 and font 200 give
            // baseline 900 and box top 700. textBase is used as an absolute y, not added to rect's
            // y.
            for (int i = 0; i < textBlocks.size(); i++) {
                BarcodeTextBlock textBlock = textBlocks.get(i);
                String text = textBlock.getText();
                long dTextBase = textBlock.getDTextBase();

                genrap.reportschema.document.RSFont font = textBlock.getFont();

                long fontSize = LengthHelper.calcLogPx(font.getFontSize());
                
                // The box starts at the block's x but keeps the full rect width.
                Rect textRect = Rect.create(rect.getX() + textBlock.getX(), textBase - dTextBase - fontSize, rect.getW(), fontSize);
                utils.drawString(text, font, textBase - dTextBase, textRect, lineH, true);
            }
        }

        private static void drawCodeBlock(Rect rect, BarcodeRgn barcode, DrawUtils utils, long textBase, long lineH) {
            // vertical (always true)
            bool vertical = true;
            
            // -------------------------------
            // kod
            // -------------------------------
            BarcodeMargins margins = barcode.getBarcodeMargins();
            // Left and right margins narrow the drawable width; the code block's y then pushes the
            // bars down and shrinks the height by the same amount.
            Rect codeMarginsRect = Rect.create(rect.getX() + margins.getLeft(), rect.getY(), rect.getW() - margins.getLeft() - margins.getRight(), rect.getH());
            
            BarcodeCodeBlock codeBlock = barcode.getBarcodeCodeBlock();
            BarcodeCodes singleCodes = codeBlock.getBarcodeCodes();
            
            Rect codeBlockRect = Rect.create(codeMarginsRect.getX(), codeMarginsRect.getY() + codeBlock.getY(), codeMarginsRect.getW(), codeMarginsRect.getH() - codeBlock.getY());
            
            long thickness = codeBlock.getThickness();
            genrap.reportschema.document.RSFont font = barcode.getBarcodeFont();
            
            long leftCoord;
            // The code block's x is an offset inside the margin rect; single codes are laid out
            // left to right from there.
            leftCoord = codeBlock.getX();
            long newLeftCoord = leftCoord;
            
            Color fgcolor = barcode.getFgcolor();
            bool recentlyDrawnBarNunberType = ODD;
            
            // Each single code takes lines.size() slots of width thickness. With thickness 3 and
            // 11 lines, the first code covers 0 to 33 and the next starts at 33. Each bar is as
            // tall as its own code's length, so codes can differ in height.
            for (int i = 0; i < singleCodes.size(); i++) {
                BarcodeSingleCode singleCode = singleCodes.get(i);
                long singleCodeLength = singleCode.getLength();
                BarcodeLines lines = singleCode.getBarcodeLines();
                
                // starts at leftCoord + space (if there are more bars in a row)
                long bcx = newLeftCoord;
                
                recentlyDrawnBarNunberType ^= vertical;
                
                // bcx advances for every line, coloured or not, so uncoloured lines leave gaps of
                // exactly one thickness.
                for (int j = 0; j < lines.size(); bcx += thickness, j++) {
                    BarcodeLine line = lines.get(j);
                    Rect lineRect = Rect.create(codeBlockRect.getX() + bcx, codeBlockRect.getY(), thickness, singleCodeLength);
                    if (line.getIsColor()) {
                        // A transparent foreground skips the fill; a foreground that is neither
                        // transparent nor a colour raises Err.errM.
                        if (fgcolor.isTransparent()) {
                        }
                        else if (fgcolor.isColor()) {
                            utils.fillRect(lineRect, fgcolor);
                        }
                        else {
                            throw Err.errM(fgcolor);
                        }
                    }
                }
                
                // tekst z pojedynczego kodu (jesli istnieje)
                String nText = singleCode.tryGetText();
                if (nText != null) {
                    long nDTextBase = codeBlock.getDTextBase();
                    // The label box starts at the code's left edge plus its char centre and is as
                    // wide as the code. Its baseline uses the code block's text offset and the
                    // barcode font, not the per-block fonts.
                    Rect nTextRect = Rect.create(codeBlockRect.getX() + newLeftCoord + singleCode.getCharCenter(), textBase - nDTextBase - LengthHelper.calcLogPx(font.getFontSize()), thickness * lines.size(), LengthHelper.calcLogPx(font.getFontSize()));
                    utils.drawString(nText, font, textBase - nDTextBase, nTextRect, lineH, true);
                }

                // koniec
                newLeftCoord += thickness * lines.size();
            }
        }

        // -----------------------------------------------------------------------------------------
        // --------------------------------------- fields ------------------------------------------
        // -----------------------------------------------------------------------------------------

        private readonly Rect rect;
        private readonly BarcodeRgn rgn;

        /// <summary>
        /// textBase is an absolute y baseline reference shared by both text passes; lineH is only
        /// passed through to drawString.
        /// </summary>
        private readonly long textBase;
        private readonly long lineH;
        private const bool EVEN = true;
        private const bool ODD = false;

        private const bool DEBUG_DRAW = false;
    }
}
