/*
 * Lays out one paragraph node as positioned text lines in the space left on a page. The static
 * entry point makes a single-use instance. That instance resolves border thickness, margins and
 * indent once from the paragraph style, then holds the remaining layout box and the height used so
 * far. A loop tokenizes one line at a time from a line pointer, aligns it, places its tokens
 * left-to-right or mirrored, and shifts it by indent and border. It ends at a page break, a given
 * break pointer, the paragraph end, or when a line no longer fits.
 */
using ocean.common;
using genrap.geom.intf.cache.layout.types;
using genrap.geom.layout.helpers;
using genrap.geom.geom_doc;
using genrap.geom.layout.types;
using genrap.geom.common;
using genrap.geom.data.formating;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using ParNode = genrap.geom.rdom.intf.RDOM.ParNode;

namespace genrap.geom.layout.typeset
{
    public class tokens
    {
        /// <summary>
        /// Only tryLayout creates instances, and each serves one call, because layDim and curH
        /// change as lines are accepted; every spacing field starts at 0 so an unset border or
        /// indent adds nothing.
        /// </summary>
        private tokens(LayDim dim, LParLinePtr nextBreakOrNull, bool showHidden)
        {
            layDim = dim;
            curH = 0;
            this.nextBreakOrNull = nextBreakOrNull;
            this.showHidden = showHidden;
            thickTop = 0;
            thickBottom= 0;
            thickLeft = 0;
            thickRight = 0;
            firstLineIndent = 0;
            hangingIndent = 0;
            leftMargin = 0;
            rightMargin = 0;
            topMargin = 0;
            bottomMargin =0;
        }
        
        /// <summary>
        /// With nextBreakOrNull set, lines are laid out up to that pointer whatever the remaining
        /// height; with null, as many lines as fit are placed. Returns null when no line was
        /// placed.
        /// </summary>
        public static SingleParRgn tryLayout(ParNode node, LayDim dim, ParSelAccessor sel,
          ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden)
        { 
            tokens t = new tokens(dim, nextBreakOrNull, showHidden);
            return t.tryDoLayout(node, sel, ptr);
        }

        /// <summary>
        /// Resolves the box once before any line: border thickness, margins (negatives become 0,
        /// left and right shrunk to fit the width) and the indent. The text width then excludes
        /// margins, side border halves and the indent for the current line kind. Example: width
        /// 1000, margins 50 and 50, side borders 2 and 2, first-line indent 30 gives 1000 - 134 =
        /// 866 for the first line.
        /// </summary>
        private SingleParRgn tryDoLayout(ParNode node, ParSelAccessor sel,
           ParLinePtr ptr)
        {
            long sumWhiteSpaces = 0;
            addBorderThickness = node.getRS().getAddBorderThickness();
            RSParBorder border = node.getRS().getBorder();
            setBordersThickness(border);
            bool firstParLine = isParBegin(ptr);
            getMargin(node.getRS().getMargin());
            scaleVerticalMargin(layDim.getW());
            sumWhiteSpaces = rightMargin + leftMargin + thickLeft + thickRight;
            // Each indent is capped at the width minus margins and borders (never below 0), so the
            // indent cannot on its own exceed the space that remains.
            scaleIndent(node.getRS().getIndent(), sumWhiteSpaces);
            layDim = layDim.setW(layDim.getW()-(sumWhiteSpaces +
              (firstParLine ? firstLineIndent : hangingIndent)));

            return tryDoLayout(node, sel, ptr, firstParLine);
        }

        /// <summary>
        /// Each pass tokenizes one line from begin and either accepts it, placing it and advancing
        /// begin, or ends the loop by clearing heightNotReached. Afterwards begin points just after
        /// the last accepted line and becomes the resume pointer in the result.
        /// </summary>
        private SingleParRgn tryDoLayout(ParNode node, ParSelAccessor sel,
          ParLinePtr ptr, bool firstParLine)
        {
            RSTextAlign align = node.getRS().getAlign();

            TextLines acc = TextLines.EMPTY;
            LParLinePtr begin = LParLinePtr.createPos(ptr);
            // Bidi levels are evaluated once for the paragraph and shared by every line's
            // tokenization.
            BidiLevels levels = BidiLevelsEval.getLevels(node, sel, layDim, showHidden);
            bool heightNotReached = true;
            while (layoutNotDone(heightNotReached, begin))
            {
                SingleParLine singleLineOrNull;
                if (begin.isLast()) 
                {
                    Err.err();
                    continue;
                }
                if (begin.isPos()) 
                {
                    // The last argument is the line's offset from the paragraph's left edge:
                    // current indent, left border half and left margin.
                    singleLineOrNull = ParTokenizer.tryTokenizeLine(node, sel, layDim, begin.asPos(), nextBreakOrNull, showHidden, levels,
                      getTextLineXShift(firstParLine) + leftMargin);
                }
                else 
                {
                    throw Err.err();
                }
                // A null line means the tokenizer produced nothing more, so the loop ends through
                // heightNotReached.
                if (singleLineOrNull == null)
                {
                    heightNotReached = false;
                    continue;
                }
                // tryGetLine maps a page-break line to null and any kind other than break or line
                // to an error.
                Tokens lineOrNull = tryGetLine(singleLineOrNull.getLine());
                Err.errN(lineOrNull);

                // The flag tells the aligner whether the line after this one is the paragraph end,
                // i.e. whether this is the final line.
                PosTokenLine line = LineAligner.alignTokens(lineOrNull, layDim.getW(), align, singleLineOrNull.getNext().isLast());
                long hOrg = line.getHeight();

                // Top and bottom margins are rescaled here only on an empty page, against the
                // height left after this line; on other pages they stay as resolved.
                scaleHorizontalMargin(hOrg);
                long h = hOrg;
                long interspace = calcLineSpacing(node.getRS().getLineSpacing(), hOrg);
                // Only the paragraph's first line carries the top margin. The fit test below
                // includes it but not the line spacing.
                if (firstParLine)
                {
                    h += topMargin;
                }
                // With a break pointer set, layoutNotDone ignores this result, so the line is
                // placed even if it overflows.
                heightNotReached = fitsInPage(h);
                if (layoutNotDone(heightNotReached, begin))
                {
                    TextLine l = asTextLine(line, layDim, node.getRS().getDirection());
                    l = setTextLineX(l, firstParLine);
                    // h - hOrg is the top margin on the first line and 0 afterwards, so text sits
                    // below the margin. Example: curH 0, topMargin 8, hOrg 20 gives y = 8.
                    acc = acc.add(l.setY(curH + h - hOrg));
                    h += interspace;
                    curH += h;
                    // The box shrinks by line height, top margin and spacing together, so later
                    // fit tests see only the space that is left.
                    layDim = layDim.decH(h);
                    begin = singleLineOrNull.getNext();
                    if (firstParLine) 
                    {
                        firstParLine = false;
                        // Swaps the first-line indent for the hanging indent in the width.
                        // Example: 866 + 30 - 0 = 896 for every later line.
                        layDim = layDim.setW(layDim.getW() + firstLineIndent - hangingIndent);
                    }
                }
            }
            bool isHidden = node.isHidden(sel.getWholeElemModifiers(node.getRS()),
              sel.getSelValues());
            // The content position is taken from the paragraph's parent, and the resume pointer is
            // whatever begin reached.
            return tryGetResult(acc, node.getParent().getContentPos(), isHidden, begin, node.getRS().getMargin(), node.getBgStyle());
        }
        
        /// <summary>
        /// True only when both the paragraph position and the offset within the text or other
        /// element are 0. Any other element kind raises an error.
        /// </summary>
        private static bool isParBegin(ParLinePtr ptr)
        {
            if (ptr.getParPos() > 0) 
            {
                return false;
            }
            ParLineElemPtr elemPos = ptr.getElemPos();
            if (elemPos.isText()) 
            {
                if (elemPos.asText() > 0) 
                {
                    return false;
                }
            }
            else if (elemPos.isOther()) 
            {
                if (0 < elemPos.asOther()) 
                {
                    return false;
                }
            }
            else
            {
                throw Err.errM(elemPos);
            }
            return true;
        } 

        /// <summary>
        /// Horizontal start of a line inside the left margin: the current indent plus the left
        /// border half.
        /// </summary>
        private long getTextLineXShift(bool firstLine) 
        {
            long indent  = (firstLine) ? firstLineIndent : hangingIndent;
            return indent + thickLeft;
        }
        
        private TextLine setTextLineX(TextLine textLine, bool firstLine)
        {
            long x = textLine.getX();
            x += this.getTextLineXShift(firstLine);
            textLine  = textLine.setX(x);
            return textLine;
        }
        
        /// <summary>
        /// None leaves both indents at 0. At most one indent is set and the other stays 0, which
        /// keeps the width swap after the first line correct.
        /// </summary>
        private void scaleIndent(RSTextIndent special, long sumWhiteSpaces)
        {
            if (special.isNone())
            {
            }
            else if (special.isFirstLine())
            {
                long freeW = MathHelper.max(0L, layDim.getW() - sumWhiteSpaces);
                firstLineIndent = LengthHelper.calcLogPxRelative(special.asFirstLine(), layDim.getW());
                firstLineIndent = MathHelper.min(firstLineIndent, freeW);
            }
            else if (special.isHanging()) 
            {
                long freeW = MathHelper.max(0L, layDim.getW() - sumWhiteSpaces);
                hangingIndent = LengthHelper.calcLogPxRelative(special.asHanging(), layDim.getW());
                hangingIndent = MathHelper.min(hangingIndent, freeW);
            }
            else
            {
                throw Err.errM(special);
            }
        }

        /// <summary>
        /// Horizontal margins resolve against the box width and vertical ones against the box
        /// height; negative results become 0.
        /// </summary>
        private void getMargin(RSMargin margin)
        {
            leftMargin = LengthHelper.calcLogPxRelative(margin.getLeft(), layDim.getW());
            rightMargin = LengthHelper.calcLogPxRelative(margin.getRight(), layDim.getW());
            topMargin = LengthHelper.calcLogPxRelative(margin.getTop(), layDim.getH());
            bottomMargin = LengthHelper.calcLogPxRelative(margin.getBottom(), layDim.getH());
            
            leftMargin = MathHelper.max(0L, leftMargin);
            rightMargin = MathHelper.max(0L, rightMargin);
            topMargin =MathHelper.max(0L, topMargin);
            bottomMargin = MathHelper.max(0L, bottomMargin);
        }
        
        /// <summary>
        /// Shrinks left and right margins by one ratio when together they exceed the width, and
        /// drops both to 0 when the width is not positive. Example: width 100 with margins 120 and
        /// 80 scales both by 0.5, giving 60 and 40.
        /// </summary>
        private void scaleVerticalMargin(double freeWidth)
        {
            if (freeWidth <= 0) 
            {
                leftMargin = 0;
                rightMargin = 0;
            }
            else
            {
                double sumMargins = leftMargin + rightMargin;
                if (sumMargins > freeWidth) 
                {
                    leftMargin = com.ms.vjsharp.util.Utilities.doubleToLong(leftMargin * (freeWidth / sumMargins));
                    rightMargin = com.ms.vjsharp.util.Utilities.doubleToLong(rightMargin * (freeWidth / sumMargins));
                }
            }
        }
        
        /// <summary>
        /// Same proportional shrink for top and bottom margins, measured against the height left
        /// after the element. It applies only on an empty page.
        /// </summary>
        private void scaleHorizontalMargin(double elementHight)
        {
            if (!layDim.isEmptyPage())
            {
                return;
            }
            double freeHeight = (layDim.getH() - elementHight);
            if (freeHeight <= 0) 
            {
                topMargin = 0;
                bottomMargin = 0;
            }
            else
            {
                double sumMargins = topMargin + bottomMargin;
                if (sumMargins > freeHeight) 
                {
                    topMargin = com.ms.vjsharp.util.Utilities.doubleToLong(topMargin * (freeHeight / sumMargins));
                    bottomMargin = com.ms.vjsharp.util.Utilities.doubleToLong(bottomMargin * (freeHeight / sumMargins));
                }
            }
        }
            
        /// <summary>
        /// Returns the extra space added below a line of the given height. Multiple 1.5 at height
        /// 20 gives 10. At-least 25 gives 5 at height 20 and 0 at height 30. An exact value is
        /// resolved against the height, and the result is negative when that value is below it.
        /// </summary>
        private long calcLineSpacing(RSLineSpacing lineSpacing, long font)
        {
            if (lineSpacing.isMultiple()) 
            {
                return com.ms.vjsharp.util.Utilities.doubleToLong(lineSpacing.asMultiple() * font - font);
            }
            else if (lineSpacing.isAccurate()) 
            {
                long accurate = LengthHelper.calcLogPxRelative(lineSpacing.asAccurate(), font);
                return (accurate - font);
            }
            else if (lineSpacing.isAtLeast()) 
            {
                long atLeast = LengthHelper.calcLogPxRelative(lineSpacing.asAtLeast(), font);
                return ((font < atLeast) ? (atLeast - font) : 0);
            }
            else
            {
                throw Err.errM(lineSpacing);
            }
        }
        
        /// <summary>
        /// Thickness counts only when the style asks for it; otherwise all four stay 0. Top and
        /// bottom count in full, left and right only half, so a left border of 4 shifts text by 2.
        /// </summary>
        private void setBordersThickness(RSParBorder border)
        {
            if (addBorderThickness) 
            {
                RSBorderLine borderTop = border.getTop();
                thickTop = (isLineNoneStyle(borderTop) ? 0 : LengthHelper.calcLogPx(borderTop.getThickness()));

                RSBorderLine borderBottom = border.getBottom();
                thickBottom = (isLineNoneStyle(borderBottom) ? 0 : LengthHelper.calcLogPx(borderBottom.getThickness()));

                RSBorderLine borderLeft = border.getLeft();
                thickLeft = (isLineNoneStyle(borderLeft) ? 0 : LengthHelper.calcLogPx(borderLeft.getThickness()) / 2);

                RSBorderLine borderRight = border.getRight();
                thickRight = (isLineNoneStyle(borderRight) ? 0 : LengthHelper.calcLogPx(borderRight.getThickness()) / 2);
            }
        }

        /// <summary>
        /// Any line style not listed raises an error rather than counting as none.
        /// </summary>
        private bool isLineNoneStyle(RSBorderLine line)
        {
            LineStyle ls = line.getLineStyle();
            if (ls.isNone()) 
            {
                return true;
            }
            else if (ls.isSolid() || ls.isDotted() || ls.isDashed() || ls.isDotdash())
            {
                return false;
            }
            else
            {
                throw Err.errM(ls);
            }
        } 

        private Tokens tryGetLine(ParLine line)
        {
            if(line.isPagebr())
            {
                return null;
            }
            else if(line.isLine())
            {
                return line.asLine();
            }
            else
            {
                throw Err.errM(line);
            }
        }
        
        /// <summary>
        /// With a break pointer, layout runs until begin equals it. Without one, it runs while the
        /// last line fit and the page is not over-full. Reaching the paragraph end always stops it.
        /// </summary>
        private bool layoutNotDone(bool heightNotReached, LParLinePtr next)
        {
            const int yes = 1;
            if (next.isPos())
            {
                LParLinePtr breakOrNull = nextBreakOrNull;
                if (breakOrNull != null)
                {
                    return ((!breakOrNull.eq(next)) ? yes : 0) != 0;
                }
                return (((heightNotReached &&
                     pageNotFull()) ? yes : 0) != 0);
            }
            else if (next.isLast())
            {
                return false;
            }
            else
            {
                throw GeomErr.err();
            }
        }

        private bool pageNotFull()
        {
            return fitsInPage(0);
        } 

        /// <summary>
        /// An empty page accepts any height, so no line there is rejected for height.
        /// </summary>
        private bool fitsInPage(long hight)
        {
            return (((layDim.isEmptyPage() || hight <= layDim.getH()) ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// Returns null when no line was placed. The region starts at the left margin. Its width
        /// adds the side border halves back to the text width. Its height adds both borders and the
        /// bottom margin to curH, which already holds the top margin.
        /// </summary>
        private SingleParRgn tryGetResult(TextLines cur, int contentPos,
          bool isHidden, LParLinePtr next,
          RSMargin margin, BackgroundStyle bgStyle)
        {
            if (cur.size() == 0)
            {
                return null;
            }
            long x = leftMargin;
            long y = 0;
            long w = layDim.getW() + thickLeft + thickRight;
            long h = curH + thickTop + thickBottom + bottomMargin;
            ParRgn par = ParRgn.create(x, y, w, h , true, true, contentPos, cur, isHidden, addBorderThickness, BackgroundsLayouterHelper.toGeomBackgroundStyle(bgStyle, x, y, w, h));
            return SingleParRgn.create(par, next);
        }    

        /// <summary>
        /// Tokens get their own positions from mkLToken; the line is created at 0,0 and moved later
        /// by setTextLineX and setY.
        /// </summary>
        private TextLine asTextLine(PosTokenLine line,
          LayDim box, RSDirection parDir)
        {
            LTokens acc = new LTokens();
            PosTokens tokens = line.getTokens();
            for (int i = 0; i < tokens.size(); i++)
            {
                PosToken posToken = tokens.get(i);
                LToken lTok = mkLToken(posToken, line.getBaseline(), box, parDir);
                acc = acc.add(lTok);
            }
            long w = box.getW();
            long h = line.getHeight();
            return TextLine.create(0, 0, w, h, acc);
        }
        
        private LToken mkLToken(PosToken posToken, long lineBase,
          LayDim layDim, RSDirection parDir)
        {
            Token token = posToken.getToken();
            RSFont font = token.getFont();
            Color bgColor = font.getBgColor();
            Measure meas = token.getMeasure();
            long x = getX(posToken, layDim, parDir, meas);
            long y = getY(font, token.tryGetBaseMeasure(), meas, lineBase);
            // Every token is pushed down by the top border thickness.
            LToken lt = LToken.create(x, y + thickTop, meas.getWidth(), meas.getHeight(),
              meas.getBase(), token.getPtr(), tryGetColor(bgColor),
              LText.create(font, token.getText()), token.getIsHidden());

            return lt;
        }

        /// <summary>
        /// Right-to-left mirrors the token inside the box. Example: width 500, token x 10 and width
        /// 40 gives 450.
        /// </summary>
        private static long getX(PosToken posToken, LayDim layDim, RSDirection parDir, Measure measure)
        {
            if (parDir.isLeftToRight()) 
            {
                return posToken.getX();
            }
            if (parDir.isRightToLeft()) 
            {
                return layDim.getW() - posToken.getX() - measure.getWidth();
            }
            else
            {
                throw Err.errM(parDir);
            } 
        }

        /// <summary>
        /// Transparent maps to null, meaning no background color; unknown kinds raise an error.
        /// </summary>
        private static string tryGetColor(Color c)
        {
            if (c.isTransparent())
            {
                return null;
            }
            else if (c.isColor())
            {
                return c.asColor();
            }
            else
            {
                throw Err.errM(c);
            }
        }

        /// <summary>
        /// Without a base measure, the token's baseline sits on the line baseline. With one, that
        /// measure's baseline is used, and a subscript moves down by the height difference.
        /// Example: lineBase 16, base measure base 12 and height 16, subscript height 10 gives 4 +
        /// 6 = 10.
        /// </summary>
        private long getY(RSFont font, Measure baseMOrNull,
          Measure measure, long lineBase)
        {
            if (baseMOrNull == null) 
            {
                return (lineBase - measure.getBase());
            }
            long @base = (lineBase - baseMOrNull.getBase());
            if (isSubscript(font.getSubSup())) 
            {
                long heightDif = (baseMOrNull.getHeight() - measure.getHeight());
                return (@base + heightDif);
            }
            return @base;
        }

        private static bool isSubscript(SubSup subscript)
        {
            if (subscript.isNone()) 
            {
                return false;
            }
            else if (subscript.isSub())
            {
                return true;
            }
            else if (subscript.isSup())
            {
                return false;
            }
            else
            {
                throw GeomErr.err();
            }
        } 

        private readonly LParLinePtr nextBreakOrNull;
        private readonly bool showHidden;
        /// <summary>
        /// Remaining box for text: the width is narrowed by margins, border halves and indent, and
        /// the height is reduced after each accepted line.
        /// </summary>
        private LayDim layDim;
        /// <summary>
        /// Height consumed so far, including the top margin and line spacing; each new line's y is
        /// taken from it.
        /// </summary>
        private long curH;
        
        private long thickTop;
        private long thickBottom;
        private long thickLeft;
        private long thickRight;
        
        /// <summary>
        /// Read from the paragraph style; when false, the border thickness fields stay 0.
        /// </summary>
        private bool addBorderThickness;
        
        private long firstLineIndent;
        private long hangingIndent;
        private long leftMargin;
        private long rightMargin;
        private long topMargin;
        private long bottomMargin;
        
    }
}
