/*
 * Tracks which Unicode characters a standard Type 1 font has used and writes them out as PDF
 * simple-font objects. Inner charsets hand out characters in blocks of 256. tryAddChar either
 * reuses a cached item or places the character in the newest charset, opening another when that
 * one is full. Each charset later writes one /Type1 font dictionary with its own /Differences
 * encoding and /Widths. Metrics come only from the AFM mapper, scaled from 1000 units per em, and
 * tryAddChar and write hold the same monitor, so placing characters and writing them are
 * serialized.
 */
namespace genrap.pdfgenerator.fonts {
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/pdfgenerator/fonts/Font;")]
    public class T1Font : Font {
        /// <summary>
        /// AFM metrics are given per 1000 units of the em square, so scale divides by this value.
        /// </summary>
        private const int UNITS_PER_EM = 1000;
        private const double DPI = 64 * 1024;
        private static int CHARSET_SIZE = 256;
        private static string NOT_DEF = ".notdef";
        /// <summary>
        /// Ordered list of charsets; only the last one receives new characters, and write emits
        /// them in this same order.
        /// </summary>
        private readonly java.util.LinkedList /* <T1FontCharset> */ charsets;
        /// <summary>
        /// Cache from Unicode code to the item already issued, spanning all charsets, so a
        /// character is placed in only one slot of one charset.
        /// </summary>
        private readonly java.util.HashMap /* <Integer, FontItem> */  charRefs;
        private readonly genrap.pdfgenerator.utils.AFMMapper afmMapper;
        private static readonly java.util.HashMap /* <FontEntry, String> */ alternativeNames;
        /// <summary>
        /// Shared source of PDF object numbers; each charset draws its own number from it when it
        /// is created.
        /// </summary>
        private readonly genrap.pdfgenerator.utils.RefNumberGenerator refNumGen;
        private readonly ocean.common.Monitor @lock;

        public T1Font(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, genrap.pdfgenerator.utils.AFMMapper afmMapper) {
            charsets = new java.util.LinkedList();
            charRefs = new java.util.HashMap(CHARSET_SIZE);
            @lock = new ocean.common.Monitor();

            this.afmMapper = afmMapper;
            this.refNumGen = refNumGen;
        }

        public virtual int getKerning(char c1, char c2) {
            lock (this.@lock) {
                return afmMapper.getKerning(c1, c2);
            }
        }

        /// <summary>
        /// The lookup, the placement and the cache update all happen under one lock, so two threads
        /// cannot give the same character two slots. A T1 charset refuses a character only when it
        /// is full, so the retry on a freshly added charset succeeds.
        /// </summary>
        public virtual FontItem tryAddChar(int uCode) {
            lock (this.@lock) {
                FontItem fi = (FontItem)charRefs.get(new java.lang.Integer(uCode));
                if (fi != null) {
                    return fi;
                }

                // The first charset is created lazily, so a font that never receives a character
                // writes no objects.
                if (charsets.size() == 0) {
                    charsets.add(new T1FontCharset(this));
                }

                T1FontCharset charset = (T1FontCharset)charsets.getLast();

                if (charset == null) {
                    return null;
                }

                fi = charset.tryAddChar(uCode);
                bool isFull = fi == null;

                // A null item from a full charset means its 256 codes are used up: a new charset
                // is appended and the character retried there, where it becomes code 0.
                if (isFull && charset.isFull()) {
                    charsets.add(new T1FontCharset(this));

                    charset = (T1FontCharset)charsets.getLast();

                    if (charset == null) {
                        return null;
                    }

                    fi = charset.tryAddChar(uCode);
                    isFull = fi == null;
                }

                // Only placed items are cached, keyed by the item's uCode.
                if (!isFull) {
                    charRefs.put(new java.lang.Integer(fi.uCode), fi);
                }

                return fi;
            }
        }

        /// <summary>
        /// Produces one reference per charset in creation order; a font with no characters returns
        /// an empty array.
        /// </summary>
        public virtual genrap.pdfgenerator.references.FontReference[] write(genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
            lock (this.@lock) {
                int size = this.charsets.size();

                genrap.pdfgenerator.references.FontReference[] result = new genrap.pdfgenerator.references.FontReference[size];
                for (int i = 0; i < this.charsets.size(); ++i) {
                    result[i] = ((T1FontCharset)this.charsets.get(i)).write(writer, encrOrNull);
                }
                return result;
            }
        }

        public virtual int getAscent() {
            // The AFM ascender is scaled like widths; getDescent negates the descender, so both
            // come out as distances measured away from the baseline.
            int result = scale(afmMapper.getAscender());
            return result;
        }

        public virtual int getDescent() {
            int result = scale(-afmMapper.getDescender());
            return result;
        }

        /**
         * Returns Integer of width in pt (scaled) space
         */
        public virtual java.lang.Integer tryGetWidth(char ch) {
            int width = afmMapper.getWidth(ch);

            // A zero width from the mapper is reported as null rather than as a zero-width glyph.
            if (width == 0) {
                return null;
            }

            return new java.lang.Integer(scale(width));
        }

        /// <summary>
        /// Example: an AFM width of 500 gives 500 * 65536 / 1000 = 32768.
        /// </summary>
        private static int scale(double arg) {
            int result = com.ms.vjsharp.util.Utilities.doubleToInt(arg * DPI / UNITS_PER_EM);
            return result;
        }

        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((T1Font)this);
            return base.MemberwiseClone();
        }

        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString((T1Font)this);
        }

        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/pdfgenerator/fonts/FontCharset;")]
        private class T1FontCharset : FontCharset {
            /// <summary>
            /// Reserved when the charset is created, before anything is written, and stored in
            /// every item this charset issues.
            /// </summary>
            public readonly int refNumber;
            /// <summary>
            /// Number of filled slots in uCodes, which is also the code the next character
            /// receives.
            /// </summary>
            private int size; // size >= 0
            private int[] uCodes;
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private readonly /* synthetic */ T1Font outerFont;

            public T1FontCharset(T1Font font) {
                outerFont = font;
                if (font == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(font);
                }
                refNumber = font.refNumGen.getRefNumber();
                size = 0;
                this.uCodes = new int[T1Font.CHARSET_SIZE];
            }

            /// <summary>
            /// The character's code is its slot index: the first character added gets 0 and the
            /// fifth gets 4. Nothing here checks for duplicates; the cache in T1Font keeps each
            /// Unicode code to a single slot.
            /// </summary>
            public virtual FontItem tryAddChar(int uCode) {
                if (size == T1Font.CHARSET_SIZE) {
                    return null;
                }
                int glIndex = size;
                uCodes[size++] = uCode;
                int characterWidth = outerFont.afmMapper.getWidth(uCode);
                return new FontItem(uCode, true, glIndex, -1, characterWidth, refNumber);
            }

            public virtual bool isFull() {
                return size == T1Font.CHARSET_SIZE;
            }

            /// <summary>
            /// The dictionary declares codes 0 to size-1. /Differences starts at code 0 and names
            /// each slot's glyph in order, and /Widths lists each slot's AFM width in the same
            /// order, so the i-th name and the i-th width both describe code i. A slot whose
            /// Unicode code has no glyph name is written as .notdef.
            /// </summary>
            public virtual genrap.pdfgenerator.references.FontReference write(genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
                java.lang.StringBuffer header = new java.lang.StringBuffer(1024);
                header.append(refNumber + " 0 obj" + "\n");
                header.append("<</Type /Font" + "\n");
                header.append("/BaseFont /" + outerFont.afmMapper.getFontName() + "\n");
                header.append("/Subtype /Type1" + "\n");
                header.append("/FirstChar " + 0 + "\n");
                header.append("/LastChar " + (size - 1) + "\n");
                header.append("/Encoding <</Type /Encoding" + "\n");
                header.append("/Differences [0" + " ");
                for (int i = 0; i < size; i++) {
                    string gName = outerFont.afmMapper.getUnicodeMapper().tryGetName(uCodes[i]);
                    if (gName == null) {
                        gName = T1Font.NOT_DEF;
                    }
                    header.append(" /" + gName);
                }
                header.append("]" + "\n");
                header.append(">>" + "\n");
                header.append("/Widths [");
                for (int i = 0; i < size; i++) {
                    header.append(" " + outerFont.afmMapper.getWidth(uCodes[i]));
                }
                header.append("]" + "\n");
                header.append(">>" + "\n");
                header.append("endobj" + "\n");

                // The value writer.write returns is kept with the object number in the returned
                // reference as this object's position.
                int fileSubsetPosition = writer.write(header.ToString());

                genrap.pdfgenerator.references.FontReference result = new genrap.pdfgenerator.references.T1FontReference(new genrap.pdfgenerator.references.SimpleReference(refNumber, fileSubsetPosition));

                return result;
            }

            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone((T1FontCharset)this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString((T1FontCharset)this);
            }

        } // T1FontCharset
    } // T1Font

} // namespace
