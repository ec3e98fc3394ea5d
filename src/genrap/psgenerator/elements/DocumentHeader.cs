/*
 * Builds the PostScript prologue written once at the start of a document. It opens with DSC
 * comments for the format, creator, creation date, orientation and media. Procedure definitions
 * follow: GRect in one of three forms chosen by the gradient type, then Line, Rect and
 * reencode_font, plus deflatedToString when deflate is on. Landscape documents also get a
 * setpagedevice Install that rotates the page. The page count is deferred with "(atend)" and
 * filled in by the trailer.
 */
using com.ms.vjsharp.cor;
using genrap.psgenerator.conf;
using genrap.psgenerator.utils;
using java.util;
using ocean.common;
using genrap.pdfgenerator.utils;
using TextUtils = genrap.psgenerator.utils.TextUtils;

namespace genrap.psgenerator.elements {
    public class DocumentHeader {
        /// <summary>
        /// The DSC format line; it must be the very first line of the output.
        /// </summary>
        private const string FORMAT = "%!PS-Adobe-3.0\n";
        private const string CREATOR = "%%Creator: PSGenerator for GenRap OCEAN\n";
        private const string PRODUCER = "%%For: Dalnerix S.A.\n";
        private readonly PSDocDim psDim;
        private readonly bool useDeflate;
        
        private DocumentHeader(PSDocDim psDim, bool useDeflate) {
            this.psDim = psDim;
            this.useDeflate = useDeflate;
        }

        public static DocumentHeader create(PSDocDim psDim, bool useDeflate) {
            return new DocumentHeader(psDim, useDeflate);
        }

        public virtual ByteArrayContainer generate(PSGradientType psGrad) {
            DocumentHeader self = this;
            ByteBufferBuilder header = new ByteBufferBuilder();
            header.append(FORMAT);
            header.append(PRODUCER);
            header.append(CREATOR);
            header.append(self.getDate());
            header.append(self.getOrientation());
            header.append(self.getDocumentMedia());
            // The count is unknown until all pages are written; Document.generateFooterTo supplies
            // it in the trailer.
            header.append("%%Pages: (atend)\n");
            header.append("%%EndComments\n");
            int count;
            // All three GRect variants take the same ten operands: X Y W H, then two RGB triples,
            // popped in reverse. Callers therefore use one operand order whatever the gradient
            // type is.
            if (psGrad.isShades()) {
                // Gradient takes the two colours and installs an axial shading pattern
                // (PatternType 2, ShadingType 2) running from (X, Y) to (X, Y + H) with exponent
                // 1.4. It reads X, Y and H from the current dictionary, which is why GRect defines
                // them before calling it.
                header.append("/Gradient {");
                header.append("\t/bColor2 exch def");
                header.append("\t/gColor2 exch def");
                header.append("\t/rColor2 exch def");
                header.append("\t/bColor1 exch def");
                header.append("\t/gColor1 exch def");
                header.append("\t/rColor1 exch def\n");
                header.append("\t<<\t/PatternType 2");
                header.append("\t/Shading\t<<");
                header.append("\t\t/ShadingType 2");
                header.append("\t\t/ColorSpace /DeviceRGB");
                header.append("\t\t/Background [1 0 0]");
                header.append("\t\t/Coords [X Y X Y H add]");
                header.append("\t\t/Domain [0 1]\n");
                header.append("\t\t/Function <<");
                header.append("\t\t\t/FunctionType 2");
                header.append("\t\t\t/Domain [0 1]");
                header.append("\t\t\t/C0 [rColor1 gColor1 bColor1]");
                header.append("\t\t\t/C1 [rColor2 gColor2 bColor2]");
                header.append("\t\t\t/N 1.4\t>>");
                header.append("\t\t/Extend [true true]\t>>");
                header.append("\t>>\n");
                header.append("\tmatrix makepattern setpattern");
                header.append("} def \n");
                header.append("/GRect {");
                header.append("\tgsave");
                header.append("\t/bColor2 exch def");
                header.append("\t/gColor2 exch def");
                header.append("\t/rColor2 exch def");
                header.append("\t/bColor1 exch def");
                header.append("\t/gColor1 exch def");
                header.append("\t/rColor1 exch def");
                header.append("\t/H exch def");
                header.append("\t/W exch def");
                header.append("\t/Y exch def");
                header.append("\t/X exch def\n");
                // Calls Gradient only after the geometry is defined, then fills the rectangle with
                // the pattern. The surrounding gsave/grestore keeps the pattern from staying
                // active for later drawing.
                header.append("\trColor1 gColor1 bColor1 rColor2 gColor2 bColor2 Gradient");
                header.append("\tX Y W H rectfill");
                header.append("\tgrestore");
                header.append("} def\n");
            } else if (psGrad.isFunction()) {
                // Rez is the number of stripes per unit of height. For example, Rez 4 and H 10
                // give Steps = 10 / (1/4) = 40, a stroke width of 0.25, and a loop from 0 to 10 in
                // steps of 0.25, which is 41 stripes. Each stripe shifts the colour by (end −
                // start) / 40. Rez must be nonzero for these divisions.
                count = psGrad.asFunction();
                header.append("/Rez " + count + " def\n");
                header.append("/StartRGB {");
                header.append("\t/B1 exch def");
                header.append("\t/G1 exch def");
                header.append("\t/R1 exch def");
                header.append("} def\n");
                header.append("/EndRGB {");
                header.append("\t/H exch def");
                header.append("\t/B2 exch def");
                header.append("\t/G2 exch def");
                header.append("\t/R2 exch def");
                header.append("\t/Steps H 1 Rez div div def\n");
                header.append("\t/Rstep R2 R1 sub Steps div def");
                header.append("\t/Gstep G2 G1 sub Steps div def");
                header.append("\t/Bstep B2 B1 sub Steps div def");
                header.append("} def\n");
                header.append("/StepRGB {");
                header.append("\t/R1 R1 Rstep add def");
                header.append("\t/G1 G1 Gstep add def");
                header.append("\t/B1 B1 Bstep add def");
                header.append("\tR1 G1 B1 setrgbcolor");
                header.append("} def\n");
                header.append("/GRect {");
                header.append("\tgsave");
                header.append("\t/bColor2 exch def");
                header.append("\t/gColor2 exch def");
                header.append("\t/rColor2 exch def");
                header.append("\t/bColor1 exch def");
                header.append("\t/gColor1 exch def");
                header.append("\t/rColor1 exch def");
                // The height operand is negated, so a negative operand yields a positive H, and
                // the clip rectangle spans from Y down to Y − H.
                header.append("\t/H exch neg def");
                header.append("\t/W exch def");
                header.append("\t/Y exch def");
                header.append("\t/X exch def\n");
                header.append("\tX Y moveto");
                header.append("\tX Y H sub lineto");
                header.append("\tX W add Y H sub lineto");
                header.append("\tX W add Y lineto");
                header.append("\tclosepath");
                header.append("\tclip\n");
                header.append("\t0 0 translate");
                header.append("\t1 Rez div setlinewidth");
                header.append("\trColor1 gColor1 bColor1 StartRGB");
                header.append("\trColor2 gColor2 bColor2 H EndRGB");
                // The loop index i runs from 0 to H. On each pass the colour advances one step,
                // and a horizontal line of width W is stroked at y = Y − i, so the first stripe
                // already carries one step past the start colour.
                header.append("\t0 1 Rez div H {");
                header.append("\t\tStepRGB");
                header.append("\t\tnewpath");
                header.append("\t\tY exch sub X exch moveto");
                header.append("\t\tW 0 rlineto");
                header.append("\t\tstroke } for\n");
                header.append("\tgrestore");
                header.append("} def\n");
            } else if (psGrad.isNone()) {
                // Discards the three second-colour operands and fills with the first colour only,
                // while keeping the shared operand order.
                header.append("/GRect {");
                header.append("\tgsave");
                header.append("\tpop pop pop");
                header.append("\t/bColor1 exch def");
                header.append("\t/gColor1 exch def");
                header.append("\t/rColor1 exch def");
                header.append("\t/H exch def");
                header.append("\t/W exch def");
                header.append("\t/Y exch def");
                header.append("\t/X exch def\n");
                header.append("\trColor1 gColor1 bColor1 setrgbcolor");
                header.append("\tX Y W H rectfill");
                header.append("\tgrestore");
                header.append("} def\n");
            } else {
                // Any other gradient type raises Err.errM, and no header is produced.
                throw Err.errM((object)psGrad);
            }
            // Line takes twelve operands: fromX fromY toX toY, an RGB triple, the width, a dash
            // array, the dash phase, the join and the cap, popped here starting from cap. The
            // gsave/grestore keeps its colour, width, dash, join and cap from affecting other
            // drawing.
            header.append("/Line {");
            header.append("\tgsave ");
            header.append("\t/cap exch def");
            header.append("\t/join exch def");
            header.append("\t/dashPhase exch def");
            header.append("\t/dash exch def");
            header.append("\t/width exch def");
            header.append("\t/bColor exch def");
            header.append("\t/gColor exch def");
            header.append("\t/rColor exch def");
            header.append("\t/toY exch def");
            header.append("\t/toX exch def");
            header.append("\t/fromY exch def");
            header.append("\t/fromX exch def\n");
            header.append("\tnewpath");
            header.append("\tfromX fromY moveto");
            header.append("\ttoX toY lineto");
            header.append("\trColor gColor bColor setrgbcolor");
            header.append("\twidth setlinewidth");
            header.append("\tdash dashPhase setdash");
            header.append("\tjoin setlinejoin");
            header.append("\tcap setlinecap");
            header.append("\tstroke");
            header.append("\tgrestore");
            header.append("} def\n");
            // Rect takes X Y W H and an RGB triple and fills that rectangle in the colour.
            header.append("/Rect {");
            header.append("\tgsave");
            header.append("\t/bColor exch def");
            header.append("\t/gColor exch def");
            header.append("\t/rColor exch def");
            header.append("\t/H exch def");
            header.append("\t/W exch def");
            header.append("\t/Y exch def");
            header.append("\t/X exch def\n");
            header.append("\trColor gColor bColor setrgbcolor");
            header.append("\tX Y W H rectfill");
            header.append("\tgrestore");
            header.append("} def\n");
            // Dictionary that holds reencode_font's names while it runs, so they stay out of the
            // current dictionary.
            header.append("/reencodedict 5 dict def\n");
            // Called as newname basefontname encoding reencode_font. It copies every entry of the
            // base font except FID and Encoding into a new dictionary, sets the FontName and
            // Encoding, and defines the font under newname, leaving the base font unchanged.
            header.append("/reencode_font { reencodedict begin");
            header.append("  /newencoding exch def");
            header.append("  findfont /basefont exch def");
            header.append("  /newname exch def");
            header.append("  /newfont basefont maxlength dict def\n");
            header.append("  basefont {");
            header.append("    exch dup dup /FID ne exch /Encoding ne and");
            header.append("      { exch newfont 3 1 roll put }");
            header.append("      { pop pop }");
            header.append("      ifelse");
            header.append("  } forall");
            header.append("  newfont /FontName newname put");
            header.append("  newfont /Encoding newencoding put");
            header.append("  newname newfont definefont pop ");
            header.append("end } def\n");

            if (this.useDeflate) {
                // Decodes a flate-compressed source on the stack into a string of up to 65535
                // bytes. The flag from readstring is true when the buffer was filled completely,
                // and in that case the result is replaced by an empty string.
                header.append("/deflatedToString { /FlateDecode filter");
                header.append("  65535 string readstring");
                header.append("  {pop ()}");
                header.append("  {}");
                header.append("  ifelse");
                header.append("} def\n");
            }
            
            // Landscape pages get an Install procedure that translates by the rounded page height
            // and rotates 90 degrees; a height of 595 gives "595 0 translate 90 rotate".
            if (!psDim.isPortraitOriented()) {
                header.append("<< /Install { ");
                header.append(TextUtils.intRoundNumber(psDim.getPageHeight()));
                header.append(" 0 translate 90 rotate } >> setpagedevice\n");
            }

            return header.dispose();
        }

        /// <summary>
        /// Emits the current date formatted for the default locale; if toLocaleString yields null,
        /// the line is left out and an empty container is returned.
        /// </summary>
        private ByteArrayContainer getDate() {
            ByteBufferBuilder documentBegin = new ByteBufferBuilder();
            string actualDate = new Date().toLocaleString();
            if (actualDate != null) {
                documentBegin.append("%%CreationDate: ").append(actualDate).append('\n');
            }
            return documentBegin.dispose();
        }

        /// <summary>
        /// Writes the paper name, the integer-rounded sides, then zero weight and empty colour and
        /// type fields. In landscape, height comes first, so width 842 and height 595 give "595
        /// 842"; portrait keeps width, then height.
        /// </summary>
        private ByteArrayContainer getDocumentMedia() {
            DocumentHeader self = this;
            ByteBufferBuilder mediaBegin = new ByteBufferBuilder();
            mediaBegin.append("%%DocumentMedia: ").append(self.getPaperFormat(psDim)).append(" ").append(TextUtils.intRoundNumber(!psDim.isPortraitOriented() ? psDim.getPageHeight() : psDim.getPageWidth())).append(
                " ").append(TextUtils.intRoundNumber(!psDim.isPortraitOriented() ? psDim.getPageWidth() : psDim.getPageHeight())).append(" 0 () ()\n");
            return mediaBegin.dispose();
        }

        /// <summary>
        /// Puts the shorter side first before the lookup, so 842 × 595 becomes 595 × 842 and the
        /// same paper name is found in either orientation; equal sides stay as they are.
        /// </summary>
        private string getPaperFormat(PSDocDim psDim) {
            double width = psDim.getPageWidth();
            double height = psDim.getPageHeight();
            if (height < width) {
                width = height;
                height = psDim.getPageWidth();
            }
            return PaperSizeUtil.findMatchingPaperFormat(width, height);
        }

        /// <summary>
        /// Uses the same isPortraitOriented flag that decides the media side order and the
        /// landscape Install rotation.
        /// </summary>
        private ByteArrayContainer getOrientation() {
            ByteBufferBuilder orientationBegin = new ByteBufferBuilder();
            if (psDim.isPortraitOriented()) {
                orientationBegin.append("%%Orientation: Portrait\n");
            } else {
                orientationBegin.append("%%Orientation: Landscape\n");
            }
            return orientationBegin.dispose();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
