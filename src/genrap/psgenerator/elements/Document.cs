/*
 * Turns a render-schema print document into PostScript written to an output stream, in three
 * stages the caller runs in order: generateHeaderTo once, generatePageTo once per page, then
 * generateFooterTo. For each page, processDrawCmds dispatches every draw command by kind. The
 * matching generator converts coordinates and sizes through psDim and appends the result to a
 * fresh Page. The page's font definitions are written between the page comment and the page body.
 * The page counter, the font set and the reference-number generator persist across calls, and each
 * successful write returns a PSReturnCode carrying the current font check result.
 */
using com.ms.vjsharp.cor;
using genrap.psgenerator.errors;
using genrap.psgenerator.utils;
using genrap.psgenerator.conf;
using genrap.psgenerator.fonts;
using genrap.renderschema;
using java.io;
using ocean.common;
using PSReturnCode = genrap.psgenerator.errors.PSReturnCode;
using Color = genrap.psgenerator.utils.Color;
using genrap.pdfgenerator.utils;
using genrap.psgenerator.fonts.intf;

namespace genrap.psgenerator.elements {
    public class Document {
        private readonly PSDocDim psDim;
        /// <summary>
        /// Count of pages started so far; it is incremented before each page is written, so it
        /// serves as the 1-based page number and ends up as the %%Pages total in the trailer.
        /// </summary>
        private int pages;
        private readonly DocumentHeader header;
        private const string TRAILER = "%%Trailer\n";
        /// <summary>
        /// PostScript setlinecap codes (butt 0, round 1, projecting square 2) and, below,
        /// setlinejoin codes (miter 0, round 1, bevel 2); the line and path generators use the same
        /// numbers as literals.
        /// </summary>
        private const int LINE_CAP_BUTT = 0;

        private const int LINE_CAP_ROUND = 1;

        private const int LINE_CAP_PR_SQR = 2;

        private const int LINE_JOIN_MITTER = 0;

        private const int LINE_JOIN_ROUND = 1;

        private const int LINE_JOIN_BEVEL = 2;

        /// <summary>
        /// Not readonly because it is replaced by a new instance after each page when
        /// embedFontsOnEachPage is set.
        /// </summary>
        private Fonts fonts;
        /// <summary>
        /// Passed to every Fonts instance this document creates, including the per-page
        /// replacements.
        /// </summary>
        private RefNumberGenerator refNumGen;

        private readonly bool embedFontsOnEachPage;
        private readonly bool useDeflate;
        /// <summary>
        /// Kept so that per-page Fonts replacements are built with the same ttfsOrNull array; it is
        /// null when the document is created through the overload without one.
        /// </summary>
        private string[] ttfsOrNull;
        private readonly PSGradientType psGradientType;
        
        private Document(PSDocDim psDim, string[] ttfsOrNull, 
                         bool embedFontsOnEachPage, bool useDeflate, PSGradientType psGradientType) {
            this.embedFontsOnEachPage = embedFontsOnEachPage;
            this.useDeflate = useDeflate;
            this.psGradientType = psGradientType;
            refNumGen = new RefNumberGenerator();
            this.ttfsOrNull = ttfsOrNull;
            this.fonts = new Fonts(refNumGen, ttfsOrNull, useDeflate);
            this.psDim = psDim;
            header = DocumentHeader.create(psDim, useDeflate);
            pages = 0;
        }

        /// <summary>
        /// Overload without a ttfsOrNull array; it passes null in its place.
        /// </summary>
        public static Document create(PSDocDim dim, bool embedFontsOnEachPage, bool useDeflate, PSGradientType psGradientType) {
            return new Document(dim, null, embedFontsOnEachPage, useDeflate, psGradientType);
        }

        public static Document create(PSDocDim dim, string[] ttfsOrNull, bool embedFontsOnEachPage, bool useDeflate, PSGradientType psGradientType) {
            return new Document(dim, ttfsOrNull, embedFontsOnEachPage, useDeflate, psGradientType);
        }

        /// <summary>
        /// Writes the prologue built for this document's gradient type; it must be called before
        /// any page so that the procedures it defines precede page content.
        /// </summary>
        public virtual PSReturnCode generateHeaderTo(OutputStream @out) {
            Document self = this;
            ByteArrayContainer header = self.header.generate(psGradientType);
            return self.writeToStream(@out, header);
        }

        public virtual PSReturnCode generatePageTo(OutputStream @out, genrap.renderschema.PrintDocPage printDocPage) {
            Document self = this;
            PSReturnCode ret;
            // Pre-increment, so the first call yields 1, the second 2, and so on.
            int pageIndex = pages += 1;
            Page page = new Page();
            ByteBufferBuilder pageHeader = new ByteBufferBuilder();
            // DSC page comment whose label and ordinal are both the page number, e.g. "%%Page: 3
            // 3" on the third call.
            pageHeader.append("%%Page: ");
            pageHeader.append("" + pageIndex);
            pageHeader.append(' ');
            pageHeader.append("" + pageIndex);
            pageHeader.append('\n');
            ret = self.writeToStream(@out, pageHeader.dispose());
            // An error aborts the page before anything else is written; a code that is neither an
            // error nor ok is raised through Err.errM.
            if (ret.isError()) {
                return ret;
            } else {
                if(ret.isOk()) {
                    
                } else {
                    throw Err.errM((object)ret);
                }
            }
            // Draw commands are processed before the font block is written, so every font looked
            // up for this page has already been requested when fonts.generate runs.
            self.processDrawCmds(page, printDocPage.getCmds());
            ret = self.writeToStream(@out, this.fonts.generate());
            if (ret.isError()) {
                return ret;
            } else {
                if(ret.isOk()) {
                    
                } else {
                    throw Err.errM((object)ret);
                }
            }
            // With per-page embedding, the font set is replaced after its output has been written,
            // so the next page starts from a new instance built with the same generator and array.
            if (embedFontsOnEachPage) {
                this.fonts = new Fonts(refNumGen, ttfsOrNull, useDeflate);
            }
            ret = self.writeToStream(@out, page.generate(useDeflate));
            // Success returns a new Ok code with the check result of the current fonts; with
            // per-page embedding that is the instance just created.
            if (ret.isOk()) {
                return genrap.psgenerator.errors.PSReturnCode.createOk(this.fonts.checkFonts());
            } else if (ret.isError()) {
                return ret;
            } else {
                throw Err.errM((object)ret);
            }
        }

        /// <summary>
        /// Walks the commands in list order and passes each one to its generator, which appends to
        /// the page. Rotated groups recurse back into this method. An unknown command kind raises
        /// Err.errM.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/Error;")]
        private void processDrawCmds(Page page, DrawCmds dCmds) {
            Document self = this;
            for (int i = 0; i < dCmds.size(); i++) {
                DrawCmd dCmd = dCmds.get(i);
                if (dCmd.isText()) {
                    self.generateText(page, dCmd.asText());
                } else if (dCmd.isLine()) {
                    self.generateLine(page, dCmd.asLine());
                } else if (dCmd.isBgRect()) {
                    self.generateBgRect(page, dCmd.asBgRect());
                } else if (dCmd.isBgFillRect()) {
                    self.generateBgFillRect(page, dCmd.asBgFillRect());
                } else if (dCmd.isBgPath()) {
                    self.generateBgPath(page, dCmd.asBgPath());
                } else if (dCmd.isPath()) {
                    self.generatePath(page, dCmd.asPath());
                } else if (dCmd.isRotatedCmds()) {
                    self.generateRotatedCmds(page, dCmd.asRotatedCmds());
                } else if (dCmd.isImage()) {
                    self.generateImage(page, dCmd.asImage());
                } else {
                    throw Err.errM((object)dCmd);
                }
            }
        }

        /// <summary>
        /// Builds the font key from name, bold and italic. If no font matches, it logs the fact and
        /// skips only this text, and the rest of the page is still drawn. The font size is
        /// converted with convHCoord like other lengths.
        /// </summary>
        private void generateText(Page page, DrawText text) {
            FontEntry fontEntry = new FontEntry(text.getFontName(), text.getBold(), text.getItalic());
            Font font = fonts.tryGetFont(fontEntry);
            if (font == null) {
                Err.info("No fonts available.");
                return;
            }
            page.addText(font, psDim.convHCoord(text.getFontSize()), psDim.convXCoord(text.getX()), psDim.convYCoord(text.getY()), genrap.psgenerator.utils.Color.create(text.getColor()), text.getText());
        }

        /// <summary>
        /// Writes the DSC trailer with the final page count, which answers the "%%Pages: (atend)"
        /// in the header; call it after the last page. If no page was written, it reports 0.
        /// </summary>
        public virtual PSReturnCode generateFooterTo(OutputStream @out) {
            Document self = this;
            ByteBufferBuilder trailer = new ByteBufferBuilder();
            trailer.append(TRAILER);
            trailer.append("%%Pages: " + pages);
            trailer.append('\n');
            return self.writeToStream(@out, trailer.dispose());
        }

        /// <summary>
        /// Maps the line style to a cap, a join and dash values scaled by the converted width.
        /// Solid keeps a projecting cap, a bevel join and zero dash lengths. For width 2, dashed
        /// gives dash 5 and gap 2 with butt caps. Dotted gives dash 0.02 and gap 5 with round caps,
        /// so each tiny dash shows as a round dot. Dotdash adds a second dash and gap of 2 each.
        /// Any other non-solid style raises Err.errM.
        /// </summary>
        private void generateLine(Page page, DrawLine line) {
            double width = psDim.convHCoord(line.getThickness());
            int cap = 2, join = 2;
            double dash = 0, gap = 0, dashopt = 0, gapopt = 0, phase = 0;
            genrap.renderschema.LineStyle style = line.getLineStyle();
            if (style.isDashed()) {
                cap = 0;
                join = 0;
                dash = 5.0 * width / 2;
                gap = width;
                phase = 0.0;
            } else if (style.isDotted()) {
                cap = 1;
                join = 1;
                dash = 0.01 * width;
                gap = 5.0 * width / 2;
                phase = 0.0;
            } else if (style.isDotdash()) {
                cap = 0;
                join = 0;
                dash = 5.0 * width / 2;
                gap = width;
                dashopt = width;
                gapopt = width;
                phase = 0.0;
            } else {
                if (!style.isSolid()) {
                    throw Err.errM((object)style);
                }
            }
            page.addLine(psDim.convXCoord(line.getX1()), psDim.convYCoord(line.getY1()), psDim.convXCoord(line.getX2()), psDim.convYCoord(line.getY2()), width, cap, join, dash, gap, dashopt, gapopt, phase, genrap.psgenerator.utils.Color.create(line.getColor()));
        }

        /// <summary>
        /// The height is passed negated, so a positive schema height becomes a rectangle running
        /// downward from (x, y) in PostScript space, where y grows upward.
        /// </summary>
        private void generateBgRect(Page page, DrawBgRect rect) {
            Rect r = rect.getRect();
            page.addRectangle(psDim.convXCoord(r.getX()), psDim.convYCoord(r.getY()), psDim.convXCoord(r.getW()), -psDim.convHCoord(r.getH()), Color.create(rect.getBgColor()));
        }

        /// <summary>
        /// Uses the same geometry as generateBgRect but hands the fill and the document's gradient
        /// type to the page, which chooses a plain, alpha or gradient rectangle.
        /// </summary>
        private void generateBgFillRect(Page page, DrawBgFillRect rect) {
            Rect r = rect.getRect();
            page.addRectangle(psDim.convXCoord(r.getX()), psDim.convYCoord(r.getY()), psDim.convXCoord(r.getW()), -psDim.convHCoord(r.getH()), rect.getFill(), psGradientType);
        }

        /// <summary>
        /// Uses the same style-to-cap/join/dash mapping as generateLine, scaled by the converted
        /// thickness; for thickness 2, dashed gives dash 5 and gap 2. The page receives the begin,
        /// then the converted segments, then the stroke, in that order, and an unknown style raises
        /// Err.errM.
        /// </summary>
        private void generatePath(Page page, DrawPath dPath) {
            Document self = this;
            double thick = psDim.convHCoord(dPath.getThickness());
            genrap.renderschema.LineStyle style = dPath.getLineStyle();
            Color color = genrap.psgenerator.utils.Color.create(dPath.getColor());
            genrap.renderschema.Path path = dPath.getPath();
            int cap, join;
            double gap, dash, dashopt = 0.0, gapopt = 0.0, phase = 0.0;
            if (style.isSolid()) {
                cap = 2;
                join = 2;
                gap = 0.0;
                dash = 0.0;
                dashopt = 0.0;
                gapopt = 0.0;
                phase = 0;
            } else if (style.isDashed()) {
                cap = 0;
                join = 0;
                dash = 5.0 * thick / 2;
                gap = thick;
                phase = 0.0;
            } else if (style.isDotted()) {
                cap = 1;
                join = 1;
                dash = 0.01 * thick;
                gap = 5.0 * thick / 2;
                phase = 0.0;
            } else if (style.isDotdash()) {
                cap = 0;
                join = 0;
                dash = 5.0 * thick / 2;
                gap = thick;
                dashopt = thick;
                gapopt = thick;
                phase = 0.0;
            } else {
                throw Err.errM((object)style);
            }
            page.addBeginPath(psDim.convXCoord(path.getX()), psDim.convYCoord(path.getY()), thick, cap, join, dash, gap, dashopt, gapopt, phase, color);
            self.doGeneratePathSegments(page, path.getSegments());
            page.addStrokePath();
        }

        /// <summary>
        /// Filled counterpart of generatePath: it begins with the fill and the gradient type,
        /// converts the segments the same way, then fills instead of stroking. No line style
        /// applies.
        /// </summary>
        private void generateBgPath(Page page, DrawBgPath dPath) {
            Document self = this;
            genrap.renderschema.Path path = dPath.getPath();
            genrap.renderschema.FillColor fillcolor = dPath.getFill();
            page.addBeginBgPath(psDim.convXCoord(path.getX()), psDim.convYCoord(path.getY()), fillcolor, psGradientType);
            self.doGeneratePathSegments(page, path.getSegments());
            page.addFillPath();
        }

        /// <summary>
        /// The angle is converted from degrees to radians around the converted pivot; for example,
        /// 90 becomes π/2 ≈ 1.5708. Nested commands recurse through processDrawCmds, and the
        /// restore that follows them ends the rotated section.
        /// </summary>
        private void generateRotatedCmds(Page page, DrawRotatedCmds rCmds) {
            Document self = this;
            page.addRotation(psDim.convXCoord(rCmds.getRotatex()), psDim.convYCoord(rCmds.getRotatey()), rCmds.getAngle() * System.Math.PI / 180.0);
            DrawCmds cmds = rCmds.getCmds();
            self.processDrawCmds(page, cmds);
            page.addRestoreGraphicsState();
        }

        /// <summary>
        /// Converts each segment's points and forwards line, cubic (two control points, then the
        /// end point) and close segments in order; any other kind raises Err.errM. An empty list
        /// adds nothing between the begin and the stroke or fill.
        /// </summary>
        private void doGeneratePathSegments(Page page, genrap.renderschema.PathSegments segments) {
            for (int i = 0; i < segments.size(); i++) {
                genrap.renderschema.PathSegment segment = segments.get(i);
                if (segment.isLineTo()) {
                    LineSegmentTo lt = segment.asLineTo();
                    page.addLineSegmentTo(psDim.convXCoord(lt.getX()), psDim.convYCoord(lt.getY()));
                } else if (segment.isCubicTo()) {
                    CubicSegmentTo cbt = segment.asCubicTo();
                    page.addCurveSegmentTo(psDim.convXCoord(cbt.getX1()), psDim.convYCoord(cbt.getY1()), psDim.convXCoord(cbt.getX2()), psDim.convYCoord(cbt.getY2()), psDim.convXCoord(cbt.getX3()), psDim.convYCoord(cbt.getY3()));
                } else if (segment.isClosePath()) {
                    page.addClosePath();
                } else {
                    throw Err.errM((object)segment);
                }
            }
        }

        private void generateImage(Page page, DrawImage image) {
            // The y passed is the image's y plus its visual height; for example, y 100 and visual
            // height 50 give 150 before conversion. The pixel height and width go unconverted, in
            // that order, ahead of the converted visual sizes.
            page.addImage(psDim.convXCoord(image.getX()), psDim.convYCoord(image.getY() + image.getVisualHeight()), image.getHeigth(), image.getWidth(), psDim.convXCoord(image.getVisualHeight()), psDim.convHCoord(image.getVisualWidth()), image.getData(), useDeflate);
        }

        /// <summary>
        /// Writes the container's bytes from off for count bytes. An IOException becomes an error
        /// return. Success returns Ok carrying the current font check result, so each written step
        /// reports font status.
        /// </summary>
        private PSReturnCode writeToStream(OutputStream @out, ByteArrayContainer bs) {
            try {
                @out.write(bs.content, bs.off, bs.count);
            } catch (java.io.IOException) {
                return genrap.psgenerator.errors.PSReturnCode.createError(genrap.psgenerator.errors.PSError.createFileExistCannotWrite());
            }
            return genrap.psgenerator.errors.PSReturnCode.createOk(this.fonts.checkFonts());
        }

        /// <summary>
        /// Reports on the current font set; after a page written with per-page embedding, this is
        /// the fresh instance.
        /// </summary>
        public virtual PSFontsCheckRes checkFonts() {
            return this.fonts.checkFonts();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
