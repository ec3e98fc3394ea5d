/*
 * Positions the tokens of one line horizontally. alignTokens first measures the line (width
 * without trailing whitespace, height as greatest ascent plus greatest descent), then alignToLine
 * picks the start x from the alignment and, for justified lines other than the last, an extra
 * width for each interior whitespace token. placeTokens walks the tokens left to right, giving
 * each its x and, when stretched, a widened measure.
 */
namespace genrap.geom.layout.typeset {
    using ocean.common;
    using genrap.reportschema.document;
    using genrap.geom.geom_doc;
    using genrap.geom.common;

    public partial class LineAligner {
        public static genrap.geom.geom_doc.PosTokenLine alignTokens(genrap.geom.geom_doc.Tokens elems, long layWidth, genrap.reportschema.document.RSTextAlign align, bool isLastLine) {
            genrap.geom.geom_doc.Measure measure = LineAligner.calcLineM(elems);
            return genrap.geom.geom_doc.PosTokenLine.create(measure.getHeight(), measure.getBase(), LineAligner.alignToLine(layWidth, measure, elems, align, isLastLine));
        }


        /// <summary>
        /// True only when there are at least two tokens and every token but the last is an image;
        /// the last token is not examined, and any unlisted token kind throws.
        /// </summary>
        private static bool onlyImages(genrap.geom.geom_doc.Tokens elems) {
            int ti;
            genrap.geom.geom_doc.Token elem;
            genrap.geom.geom_doc.TokenPtr ptr;
            bool result;
            int count = elems.size();
            if (count <= 1) {
                result = false;
            } else {
                result = true;
                for (ti = 0; ti < count - 1; ti++) {
                    elem = elems.get(ti);
                    ptr = elem.getPtr();
                    if (ptr.isImage()) {
                        // image
                    } else if (ptr.isText() || ptr.isEmptyContent() || ptr.isHTab() || ptr.isParEnd() || ptr.isPagebr() || ptr.isBr() || ptr.isParBrSym() || ptr.isAnchor() || ptr.isBarcode()) {
                        result = false;
                        break;
                    } else {
                        throw Err.err();
                    }
                }
            }
            return result;
        }

        private static genrap.geom.geom_doc.Measure calcLineM(genrap.geom.geom_doc.Tokens elems) {
            long width = 0;
            long max_height_until_base = 0;
            long max_height_from_base = 0;
            int lastWhitespaceIdx = findLastWhitespace(elems);

            // For an image-only line the descent below the baseline is left out, so the height
            // equals the greatest ascent.
            bool onlyImages = LineAligner.onlyImages(elems);
            int ei, ss;
            genrap.geom.geom_doc.Token elem;
            long elemWidth; genrap.geom.geom_doc.TokenPtr ptr;
            for (ei = 0, ss = elems.size(); ei < ss; ei++) {
                elem = elems.get(ei);

                elemWidth = elem.getMeasure().getWidth();
                ptr = elem.getPtr();

                // Trailing whitespace after the last content token adds no width. Break-like
                // tokens (paragraph end, line or page break, empty content, paragraph break
                // symbol) add width only when they open the line.
                if (ei < lastWhitespaceIdx) {
                    if (ptr.isParEnd() || ptr.isBr() || ptr.isPagebr() || ptr.isEmptyContent() || ptr.isParBrSym()) {
                        if (ei == 0) {
                            width += elemWidth;
                        }
                    } else if (ptr.isHTab() || ptr.isText() || ptr.isImage() || ptr.isAnchor() || ptr.isBarcode()) {
                        width += elemWidth;
                    } else {
                        throw GeomErr.err();
                    }
                }

                // A token's base measure, when present, takes precedence over its plain measure
                // for the vertical metrics.
                genrap.geom.geom_doc.Measure baseMeasure = elem.tryGetBaseMeasure();
                if (baseMeasure == null) {
                    baseMeasure = elem.getMeasure();
                }
                max_height_until_base = MathHelper.max(max_height_until_base, baseMeasure.getBase());
                if (!onlyImages) {
                    max_height_from_base = MathHelper.max(max_height_from_base, baseMeasure.getHeight() - baseMeasure.getBase());
                }
            }

            // Example: ascents 12 and 9 with descents 3 and 4 give base 12 and height 12+4=16.
            return genrap.geom.geom_doc.Measure.create(max_height_until_base, width, max_height_until_base + max_height_from_base);
        }

        // index of first Whitespace after content
        private static int findLastWhitespace(genrap.geom.geom_doc.Tokens elems) {
            int i;
            // With no content token, empty or all whitespace, the result is size, so nothing
            // counts as trailing. Example: [A, sp, B, sp, sp] gives 3.
            int lastWhitespace = elems.size();
            for (i = elems.size() - 1; i >= 0; i--) {
                if (!elems.get(i).getWhitesp()) {
                    lastWhitespace = i+1;
                    break;
                }
            }
            return lastWhitespace;
        }

        // index of first none Whitespace
        private static int findFirstNotWhitespace(genrap.geom.geom_doc.Tokens elems) {
            int i;
            // Returns size when every token is whitespace.
            int firstNotWhitespace = elems.size();
            for (i= 0; i<elems.size(); i++) {
                if (!elems.get(i).getWhitesp()) {
                    firstNotWhitespace = i;
                    break;
                }
            }
            return firstNotWhitespace;
        }

        private static genrap.geom.geom_doc.PosTokens alignToLine(long width, genrap.geom.geom_doc.Measure lineM, genrap.geom.geom_doc.Tokens tokens, genrap.reportschema.document.RSTextAlign align, bool isLastLine) {
            long minX = 0;
            long maxX = minX + width;
            int firstNotWhitespace = findFirstNotWhitespace(tokens);
            // Index of the last content token, or size-1 when every token is whitespace.
            int lastNotWhitespace = findLastWhitespace(tokens) - 1;
            long lineWidth = lineM.getWidth();

            double startX = calcStartX(minX, maxX, lineWidth, align);
            bool doSpread;
            // Only justified lines that are not the last get spread; a last justified line keeps
            // natural spacing and starts at minX.
            if (!(align.eq(RSTextAlign.createJustify())) || isLastLine) {
                doSpread = false;
            } else {
                doSpread = true;
            }
            double spreadX = !doSpread ? 0 : calcSpread(minX, maxX, lineWidth, tokens, firstNotWhitespace, lastNotWhitespace);
            return placeTokens(tokens, lineM, startX, spreadX, firstNotWhitespace, lastNotWhitespace);
        }

        private static genrap.geom.geom_doc.PosTokens placeTokens(genrap.geom.geom_doc.Tokens tokens, genrap.geom.geom_doc.Measure lineM, double startX, double spreadX, int firstNotWhitespace, int lastNotWhitespace) {
            genrap.geom.geom_doc.PosTokens result = new genrap.geom.geom_doc.PosTokens();
            int ti;
            genrap.geom.geom_doc.Token tok;
            double twidth;
            genrap.geom.geom_doc.PosToken ptok;

            // startX stays a double and grows by the untruncated width, so only each token's own x
            // and width are truncated and rounding does not build up. Example: spread 33.5 on a
            // 10-wide space gives width 43 but advances x by 43.5.
            for (ti = 0; ti < tokens.size(); ti++) {
                tok = tokens.get(ti);
                twidth = tok.getMeasure().getWidth();
                if (tok.getWhitesp() && ti < lastNotWhitespace && ti > firstNotWhitespace) {          // rozciągamy wszystkie spacje wewn
                    twidth += spreadX;
                }
                ptok = placeToken(tok, (long) twidth, (long) startX);
                result = result.add(ptok);
                startX += twidth;
            }
            return result;
        }

        private static genrap.geom.geom_doc.PosToken placeToken(genrap.geom.geom_doc.Token token, long width, long x) {
            genrap.geom.geom_doc.Measure tm = token.getMeasure();
            // The width differs only when spread was added, so other tokens keep their measure
            // untouched.
            if (tm.getWidth() != width) {
                token = token.setMeasure(tm.setWidth(width));
            }
            return genrap.geom.geom_doc.PosToken.create(x, token);
        }

        /// <summary>
        /// Where the line starts: at minX for left and justified lines, against maxX for right
        /// aligned ones, and halfway between for centred ones.
        /// </summary>
        private static double calcStartX(long minX, long maxX, long lineWidth, genrap.reportschema.document.RSTextAlign align) {
            // free is negative when the content is wider than the line, placing right and centred
            // lines to the left of minX.
            long free = maxX - minX - lineWidth;
            double result;
            if (align.isRight()) {
                result = minX + free;
            } else if (align.isCenter()) {
                result = minX + free / 2.0;
            } else {
                result = minX;
            }
            return result;
        }

        private static float calcSpread(long minX, long maxX, long lineWidth, genrap.geom.geom_doc.Tokens elems, int firstNotWhitespace, int lastNotWhitespace) {
            int whitespaceCount = 0;
            int i;
            for (i = firstNotWhitespace; i < lastNotWhitespace; i++) {
                if (elems.get(i).getWhitesp()) {
                    whitespaceCount++;
                }
            }

            float result;
            if (whitespaceCount > 0) {
                long original = maxX - minX - lineWidth;
                result = (float) (original) / (float) (whitespaceCount);
            } else {
                result = 0;
            }

            return result;
        }
    }
}
