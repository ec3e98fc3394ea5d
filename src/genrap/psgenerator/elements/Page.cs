/*
 * Collects the drawing operations of one page and produces its content bytes. Each add method
 * forwards values that Document has already converted to a PageContents instance. The two
 * fill-aware methods first decide how a render-schema fill is rendered. Calls arrive in drawing
 * order: a path needs its begin, then its segments, then a stroke or fill, and Document calls
 * generate after the last add.
 */
using com.ms.vjsharp.cor;
using genrap.psgenerator.conf;
using genrap.psgenerator.fonts.intf;
using genrap.psgenerator.utils;
using genrap.renderschema;
using ocean.common;
using genrap.pdfgenerator.utils;
using schema.runtime.datatypes;
using Color = genrap.psgenerator.utils.Color;

namespace genrap.psgenerator.elements {
    public class Page {
        /// <summary>
        /// Holds every operation added to this page; Document creates one Page per generatePageTo
        /// call, so nothing carries over between pages.
        /// </summary>
        private readonly PageContents contents;
        
        public Page() {
            contents = new PageContents();
        }

        public virtual void addText(Font font, double fontSize, double x, double y, Color color, string text) {
            contents.addTextFragment(font, text, fontSize, x, y, color);
        }

        public virtual void addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color c) {
            contents.addLine(x1, y1, x2, y2, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, c);
        }

        public virtual void addRectangle(double rx, double ry, double w, double h, Color c) {
            contents.addRectangle(rx, ry, w, h, c);
        }

        /// <summary>
        /// A plain colour goes through the solid-rectangle overload. An alpha fill passes only its
        /// colour to the alpha variant. A gradient passes both colours to the gradient variant, and
        /// psGenGrad is not consulted here. Any other fill kind raises Err.errM.
        /// </summary>
        public virtual void addRectangle(double rx, double ry, double w, double h, FillColor fill, PSGradientType psGenGrad) {
            if (fill.isColor()) {
                addRectangle(rx, ry, w, h, Color.create(fill.asColor()));
            } else if (fill.isAlphaColor()) {
                contents.addRectangleWithAlpha(rx, ry, w, h, genrap.psgenerator.utils.Color.create(fill.asAlphaColor().getColor()));
            } else if (fill.isGradient()) {
                genrap.psgenerator.utils.Color color1 = Color.create(fill.asGradient().getColor1());
                genrap.psgenerator.utils.Color color2 = Color.create(fill.asGradient().getColor2());
                contents.addRectangleWithGradient(rx, ry, w, h, color1, color2);
            } else {
                throw Err.errM((object)fill);
            }
        }

        public virtual void addBeginPath(double d, double e, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color) {
            contents.addBeginPath(d, e, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
        }

        /// <summary>
        /// A gradient fill keeps both colours only for the shades type; for the function and none
        /// types, the path is filled with the first colour alone, so a red-to-blue gradient becomes
        /// solid red. An unknown fill kind or gradient type raises Err.errM.
        /// </summary>
        public virtual void addBeginBgPath(double x, double y, FillColor fillcolor, PSGradientType psGenGrad) {
            if (fillcolor.isColor()) {
                contents.addBeginBgPath(x, y, Color.create(fillcolor.asColor()));
            } else if (fillcolor.isAlphaColor()) {
                contents.addBeginBgPathWithAlpha(x, y, Color.create(fillcolor.asAlphaColor().getColor()));
            } else if (fillcolor.isGradient()) {
                if (psGenGrad.isShades()) {
                    Color color1 = Color.create(fillcolor.asGradient().getColor1());
                    Color color2 = Color.create(fillcolor.asGradient().getColor2());
                    contents.addBeginBgPathWithGradient(x, y, color1, color2);
                } else if (psGenGrad.isFunction()) {
                    Color color = Color.create(fillcolor.asGradient().getColor1());
                    contents.addBeginBgPath(x, y, color);
                } else if (psGenGrad.isNone()) {
                    Color color = Color.create(fillcolor.asGradient().getColor1());
                    contents.addBeginBgPath(x, y, color);
                } else {
                    throw Err.errM((object)psGenGrad);
                }
            } else {
                throw Err.errM((object)fillcolor);
            }
        }

        /// <summary>
        /// Takes the two control points, then the end point, as x/y pairs in that order.
        /// </summary>
        public virtual void addCurveSegmentTo(double d, double e, double f, double g, double h, double i) {
            contents.addCurveSegmentTo(d, e, f, g, h, i);
        }

        public virtual void addLineSegmentTo(double d, double e) {
            contents.addLineSegmentTo(d, e);
        }

        public virtual void addClosePath() {
            contents.addClosePath();
        }

        public virtual void addFillPath() {
            contents.addFillPath();
        }

        public virtual void addStrokePath() {
            contents.addStrokePath();
        }

        /// <summary>
        /// Takes the pivot x and y, then the angle in radians.
        /// </summary>
        public virtual void addRotation(double d, double e, double f) {
            contents.addRotation(d, e, f);
        }

        public virtual void addRestoreGraphicsState() {
            contents.addRestoreGraphicsState();
        }

        /// <summary>
        /// The unconverted height comes before the width, followed by the visual height and the
        /// visual width.
        /// </summary>
        public virtual void addImage(double x, double y, int height, int width, double visHeight, double visWidth, SchemaBinary image, bool useDeflate) {
            contents.addImage(x, y, height, width, visHeight, visWidth, image, useDeflate);
        }

        /// <summary>
        /// Produces the page body from everything added so far; useDeflate is passed straight
        /// through to the contents.
        /// </summary>
        public virtual ByteArrayContainer generate(bool useDeflate) {
            return contents.generate(useDeflate);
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
