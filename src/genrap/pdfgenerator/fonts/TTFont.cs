/*
 * Manages a TrueType font for embedding by handing out its characters in subsets of at most 255
 * glyphs, each of which later writes a complete composite font. tryCreate refuses fonts whose OS/2
 * embedding flag forbids embedding; otherwise it wraps the TTFontCore that supplies tables, glyph
 * indices and metrics. tryAddChar caches items per Unicode code and fills the newest subset. write
 * asks every subset to emit, in order, the embedded font program, descriptor, descendant font,
 * ToUnicode CMap and the Type0 font that ties them together. Character placement and writing share
 * one monitor.
 */
namespace genrap.pdfgenerator.fonts {
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/pdfgenerator/fonts/Font;")]
    public class TTFont : Font {
        /// <summary>
        /// Length of the random tag that prefixes each subset's BaseFont name.
        /// </summary>
        private const int SUBSET_PREFIX_SIZE = 6;
        private static int CHARSET_SIZE = 255;
        private readonly java.util.LinkedList fontItemsLists;
        private readonly java.util.HashMap /* <Integer, FontItem> */ charRefs;
        /// <summary>
        /// Parsed font tables; tryCreate and the constructor call checkTablesRead before anything
        /// else is read from it.
        /// </summary>
        private readonly TTFontCore core;
        private readonly genrap.pdfgenerator.utils.RefNumberGenerator refNumGen;
        private readonly ocean.common.Monitor @lock;
        private const double DPI = 64 * 1024;

        /// <summary>
        /// The constructor is private, so outside code builds a TTFont only through this method;
        /// when the font forbids embedding it logs a warning and returns null instead of throwing.
        /// </summary>
        public static TTFont tryCreate(string fontName, genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, TTFontCore core) {
            core.checkTablesRead();

            if (core.getOS_2().getFsType() == 2) {
                // font embedding not allowed
                genrap.log.fact.GenrapLogFact.getInstance().log(
                   genrap.log.types.WarningMsgType.createPdfGeneration(),
                   "Font " + fontName + " cannot be embedded due to licence rights");

                return null;
            }

            return new TTFont(refNumGen, core);
        }

        private TTFont(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, TTFontCore core) {
            fontItemsLists = new java.util.LinkedList();
            charRefs = new java.util.HashMap();
            @lock = new ocean.common.Monitor();

            this.core = core;
            this.refNumGen = refNumGen;

            core.checkTablesRead();
        }

        public virtual TTFontReader.FontNames getFontNames() {
            TTFontReader.FontNames result = core.getFontNames();

            return result;
        }

        public virtual bool isBold() {
            return core.isBold();
        }

        public virtual bool isItalic() {
            return core.isItalic();
        }

        /// <summary>
        /// Not guarded by the monitor, unlike tryAddChar and write; the kerning value comes
        /// straight from the core.
        /// </summary>
        public virtual int getKerning(char glIndFirst,
           char glIndSecond) {
            int result = core.getKerning(glIndFirst, glIndSecond);
            return result;
        }

        /// <summary>
        /// Same placement rule as T1Font, with one more way to fail. A character with no glyph
        /// makes a non-full subset return null, so no subset is opened, nothing is cached and null
        /// is returned. A later request looks the glyph up again. If this happens on the very first
        /// character, an empty subset stays in the list and is still written.
        /// </summary>
        public virtual FontItem tryAddChar(int uCode) {
            lock (this.@lock) {
                FontItem fi = (FontItem)this.charRefs.get(new java.lang.Integer(uCode));
                if (fi != null) {
                    return fi;
                }

                if (this.fontItemsLists.size() == 0) {
                    this.fontItemsLists.add(new TTFontCharset(this));
                }

                TTFontCharset charset = (TTFontCharset)this.fontItemsLists.getLast();

                if (charset == null) {
                    return null;
                }

                fi = charset.tryAddChar(uCode);
                bool isFull = fi == null;

                // Only a full subset leads to a new one, so a missing glyph never adds subsets.
                if (isFull && charset.isFull()) {
                    this.fontItemsLists.add(new TTFontCharset(this));

                    charset = (TTFontCharset)this.fontItemsLists.getLast();

                    if (charset == null) {
                        return null;
                    }

                    fi = charset.tryAddChar(uCode);
                    isFull = fi == null;
                }

                if (!isFull) {
                    this.charRefs.put(new java.lang.Integer(fi.uCode), fi);
                }

                return fi;
            }
        }

        /// <summary>
        /// One reference per subset, in creation order.
        /// </summary>
        public virtual genrap.pdfgenerator.references.FontReference[] write(genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
            lock (this.@lock) {
                int size = this.fontItemsLists.size();

                genrap.pdfgenerator.references.FontReference[] result = new genrap.pdfgenerator.references.FontReference[size];
                java.util.Iterator iter = this.fontItemsLists.iterator();
                int i = 0;

                while (iter.hasNext()) {
                    result[i] = ((TTFontCharset)iter.next()).write(writer, encrOrNull);
                    ++i;
                }

                return result;
            }
        }

        /// <summary>
        /// Metrics are in the font's own units per em from the head table. Example: at 2048 units
        /// per em, 1000 units give 1000 * 65536 / 2048 = 32000.
        /// </summary>
        private int scale(double arg) {
            int result = com.ms.vjsharp.util.Utilities.doubleToInt(DPI * arg / core.getHead().getUnitsPerEm());
            return result;
        }

        /// <summary>
        /// Half of the hhea line gap is added above the ascent and half below the descent, so
        /// ascent plus descent covers the full line. Example: ascent 1854 and line gap 67 at 2048
        /// units per em give (1854 + 33.5) * 32 = 60400.
        /// </summary>
        public virtual int getAscent() {
            int scaled;
            double ascent = core.getHhea().getAscent();
            double lineGap = core.getHhea().getLineGap();
            double halfGap = lineGap / 2;
            ascent += halfGap;
            scaled = scale(ascent);
            int result = scaled;
            return result;
        }

        public virtual int getDescent() {
            int result;
            int scaled;
            // The hhea descent is negated before the half gap is added; with descent -434 and line
            // gap 67 at 2048 units per em this gives (434 + 33.5) * 32 = 14960.
            double descent = -core.getHhea().getDescent();
            double lineGap = core.getHhea().getLineGap();
            double halfGap = lineGap / 2;
            descent += halfGap;
            scaled = scale(descent);
            result = scaled;
            return result;
        }

        public virtual java.lang.Integer tryGetWidth(char ch) {
            return core.tryGetPtWidth(ch);
        }

        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((TTFont)this);
            return base.MemberwiseClone();
        }

        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString((TTFont)this);
        }
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/pdfgenerator/fonts/FontCharset;")]
        private class TTFontCharset : FontCharset {
            /// <summary>
            /// Object number of this subset's Type0 font, reserved at construction and stored in
            /// each issued item, although that object is the last one written.
            /// </summary>
            public readonly int refNumber;
            /// <summary>
            /// Items in the order they were added; write sorts a copy by glyph index.
            /// </summary>
            private readonly java.util.LinkedList fontItemsList;
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private readonly /* synthetic */ TTFont outerFont;
            public TTFontCharset(TTFont font) {
                outerFont = font;
                if (font == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(font);
                }
                fontItemsList = new java.util.LinkedList();
                refNumber = font.refNumGen.getRefNumber();
            }

            /// <summary>
            /// Both a full subset and a Unicode code without a glyph (index -1) return null, and
            /// the caller tells them apart with isFull.
            /// </summary>
            public virtual FontItem tryAddChar(int uCode) {
                if (fontItemsList.size() == TTFont.CHARSET_SIZE) {
                    return null;
                }
                int glIndex = outerFont.core.getGlyphIndex(uCode);
                if (glIndex == -1) {
                    return null;
                }
                java.lang.Integer characterWidth = outerFont.core.tryGetWidth(uCode);
                ocean.common.Err.errN(characterWidth);
                // The glyph index from the core is carried in the item; TTCmap and the sort in
                // write both work from that index.
                FontItem result = new FontItem(uCode, false, 0, glIndex, characterWidth.intValue(), refNumber);
                fontItemsList.add(result);
                return result;
            }

            public virtual bool isFull() {
                return fontItemsList.size() == TTFont.CHARSET_SIZE;
            }

            /// <summary>
            /// References the descendant CIDFont and the ToUnicode CMap by object number; with
            /// /Identity-H each two-byte code maps to the CID of the same value.
            /// </summary>
            private genrap.pdfgenerator.references.SimpleReference writeFont(genrap.pdfgenerator.utils.TextFileWriter writer, string subsetName, genrap.pdfgenerator.references.SimpleReference descRef, genrap.pdfgenerator.references.SimpleReference cmapRef) {
                java.lang.StringBuffer buf = new java.lang.StringBuffer(512);
                buf.append(refNumber + " 0" + " obj" + "\n");
                buf.append("<</Type /Font" + "\n");
                buf.append("/Subtype /Type0" + "\n");
                buf.append("/DescendantFonts [" + descRef.refNumber + " 0" + " R]" + "\n");
                buf.append("/ToUnicode " + cmapRef.refNumber + " 0" + " R" + "\n");
                buf.append("/BaseFont /" + subsetName + "\n");
                buf.append("/Encoding /Identity-H" + "\n");
                buf.append(">>" + "\n");
                buf.append("endobj" + "\n");

                int pos = writer.write(buf.ToString());
                return new genrap.pdfgenerator.references.SimpleReference(refNumber, pos);
            }

            /// <summary>
            /// Steps run in dependency order. The embedded program's reference goes into the
            /// descriptor, the descriptor's into the descendant font, and the descendant's and
            /// CMap's into the Type0 font, so that font is written last. The subset name is
            /// computed once, so every object that carries it agrees.
            /// </summary>
            public virtual genrap.pdfgenerator.references.FontReference write(genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
                TTFontCharset be = this;

                genrap.pdfgenerator.references.SimpleReference fontRef, cmapRef, descRef, descendantRef, embFileRef;

                string subsetName = be.getSubsetName();

                FontItem[] fontItems = (FontItem[])this.fontItemsList.toArray(new FontItem[fontItemsList.size()]);

                // Sorting gives TTCmap a code space that runs from the lowest to the highest glyph
                // index.
                ocean.common.Sorter.sort(fontItems, new MyComparator());

                TTFontProgram fp = new TTFontProgram(outerFont.core.tryGetReader(), outerFont.core.getTableEntries(), outerFont.core.getOS_2(), outerFont.core.getLoca(), outerFont.core.getGlyfTableOffset());

                embFileRef = fp.write(outerFont.refNumGen, writer, fontItems, encrOrNull);

                TTFontDescriptor desc = new TTFontDescriptor(outerFont.core.getOS_2(), outerFont.core.getHead(), outerFont.core.getPost(), outerFont.core.getCmap());
                descRef = desc.write(outerFont.refNumGen, writer, subsetName, embFileRef);

                descendantRef = TTFontDescendant.write(outerFont.refNumGen, writer, subsetName, fontItems, descRef, encrOrNull);

                cmapRef = TTCmap.write(outerFont.refNumGen, writer, fontItems, encrOrNull);

                fontRef = be.writeFont(writer, subsetName, descendantRef, cmapRef);

                return new genrap.pdfgenerator.references.TTFontReference(fontRef, cmapRef, descendantRef, descRef, embFileRef);
            }

            /// <summary>
            /// Produces six random characters, a "+" and the font name, passed through escapeName;
            /// a new prefix is drawn on each call.
            /// </summary>
            private string getSubsetName() {
                java.lang.StringBuffer b = new java.lang.StringBuffer();
                b.append(genrap.pdfgenerator.utils.TextUtils.getRandomName(TTFont.SUBSET_PREFIX_SIZE));
                b.append("+").append(outerFont.core.getFontNames().fontName);
                string result = genrap.pdfgenerator.utils.TextUtils.escapeName(b.ToString());

                return result;
            }

            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone((TTFontCharset)this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString((TTFontCharset)this);
            }
        } //TTFontCharset

        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/FullComparator;")]
        [com.ms.vjsharp.cor.JavaFlags(42)]
        private class MyComparator : ocean.common.FullComparator {
            /// <summary>
            /// When o1 is not a FontItem the result is 0; otherwise the difference of glyph indices
            /// sets the order, so comparing 10 with 3 yields 7 and 3 sorts first.
            /// </summary>
            public virtual int compare(object o1, object o2) {
                int result;
                int first, second, diff;

                if (!(o1 is FontItem) || !(o1 is FontItem)) {
                    result = 0;
                } else {
                    first = ((FontItem)o1).glyphIndex;
                    second = ((FontItem)o2).glyphIndex;
                    diff = first - second;
                    result = diff;
                }

                return result;
            }

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public MyComparator() {
            }

            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone((MyComparator)this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString((MyComparator)this);
            }
        }
    } // TTFont
} // namespace
