/*
 * Wraps one TrueType font file for PDF output. tryCreate reads only the table directory, the name
 * data and the head table, then closes the file. The hhea, OS/2, post, hmtx, cmap, kern and loca
 * tables stay null until checkTablesRead reopens the same reader and loads them once. Width,
 * glyph-index and most table getters therefore need checkTablesRead to have run first. The
 * instance methods, apart from getHhea, serialize on one monitor, so the lazy load and the lookups
 * can be reached from several threads.
 */
namespace genrap.pdfgenerator.fonts {
    public class TTFontCore {
        private readonly genrap.pdfgenerator.utils.RandomAccessFileReader reader;
        private readonly string fileName;
        private readonly java.util.HashMap tableEntries;
        private readonly genrap.pdfgenerator.fonts.TTFontReader.FontNames fontNames;
        private readonly genrap.pdfgenerator.tttables.Head head;
        private genrap.pdfgenerator.tttables.OS_2 os_2;
        private genrap.pdfgenerator.tttables.Post post;
        private genrap.pdfgenerator.tttables.Hmtx hmtx;
        private genrap.pdfgenerator.tttables.Kern kern;
        private genrap.pdfgenerator.tttables.Cmap cmap;
        private genrap.pdfgenerator.tttables.Loca loca;
        private genrap.pdfgenerator.tttables.Hhea hhea;
        private int glyfTableOffset;
        /// <summary>
        /// Set only after readTables has finished every read, so a read that throws leaves it false
        /// and the next checkTablesRead tries again.
        /// </summary>
        private bool tablesRead;
        /// <summary>
        /// Monitor held by checkTablesRead and by every getter that locks.
        /// </summary>
        private readonly ocean.common.Monitor @lock;
        /// <summary>
        /// Receives a reader that tryCreate has already closed; readTables opens it again.
        /// </summary>
        private TTFontCore(genrap.pdfgenerator.utils.RandomAccessFileReader reader, string fileName, java.util.HashMap tableEntries, genrap.pdfgenerator.fonts.TTFontReader.FontNames fontNames, genrap.pdfgenerator.tttables.Head head) {
            @lock = new ocean.common.Monitor();
            this.reader = reader;
            this.fileName = fileName;
            this.tableEntries = tableEntries;
            this.fontNames = fontNames;
            this.head = head;
            tablesRead = false;
        }
        public static genrap.pdfgenerator.fonts.TTFontCore tryCreate(string fileName) {
            // A file that cannot be opened gives null, the same result as a rejected file.
            genrap.pdfgenerator.utils.RandomAccessFileReader reader = genrap.pdfgenerator.utils.RandomAccessFileReader.tryCreate(fileName);
            if (reader == null) {
                return null;
            }
            // The first four bytes must be the TrueType version tag 0x00010000 (65536). Any other
            // value, such as a font collection or CFF-based header, logs a warning, closes the
            // file and yields null.
            int mainFlags = reader.readInt();
            if (mainFlags != 65536) {
                genrap.log.fact.GenrapLogFact.getInstance().log(genrap.log.types.WarningMsgType.createPdfGeneration(), "Wrong ttf file");
                reader.close();
                return null;
            }
            genrap.pdfgenerator.fonts.TTFontReader ttr = new genrap.pdfgenerator.fonts.TTFontReader();
            java.util.HashMap readTableEntries = ttr.readTableEntries(reader);
            genrap.pdfgenerator.fonts.TTFontReader.FontNames readFontNames = ttr.readNames(reader, readTableEntries);
            genrap.pdfgenerator.tttables.Head head = ttr.readHead(reader, readTableEntries);
            // The reader is closed before it is stored; readTables reopens it when the remaining
            // tables are needed.
            reader.close();
            return new genrap.pdfgenerator.fonts.TTFontCore(reader, fileName, readTableEntries, readFontNames, head);
        }
        public virtual genrap.pdfgenerator.fonts.TTFontReader.FontNames getFontNames() {
            lock(@lock) {
                return fontNames;
            }
        }
        public virtual bool isBold() {
            lock(@lock) {
                return head.isBold();
            }
        }
        public virtual bool isItalic() {
            lock(@lock) {
                return head.isItalic();
            }
        }
        /// <summary>
        /// Returns 0 when no kern table was read, so a font without kerning gives no adjustment
        /// rather than an error.
        /// </summary>
        public virtual int getKerning(char glIndFirst, char glIndSecond) {
            lock(@lock) {
                if (kern == null) {
                    return 0;
                }
                return kern.getKerning(glIndFirst, glIndSecond);
            }
        }
        /// <summary>
        /// cmap is null until checkTablesRead has run; tryGetWidth treats a result of -1 as a code
        /// point with no glyph.
        /// </summary>
        public virtual int getGlyphIndex(int uCode) {
            lock(@lock) {
                return cmap.getGlyphIndex(uCode);
            }
        }
        /// <summary>
        /// Width in thousandths of the em, or null when the code point has no glyph. Requires checkTablesRead
        /// to have run first.
        /// </summary>
        public virtual java.lang.Integer tryGetWidth(int uCode) {
            lock(@lock) {
                // Non-spacing marks take no advance width, whatever the font says.
                if (java.lang.Character.getType((char) uCode) == java.lang.Character.NON_SPACING_MARK) {
                    return new java.lang.Integer(0);
                }
                int index = cmap.getGlyphIndex(uCode);
                if (index == -1) {
                    return null;
                }
                int width = hmtx.getWidth(index);
                return new java.lang.Integer(width);
            }
        }
        /// <summary>
        /// Same lookup as tryGetWidth, but the width comes from hmtx.getPtWidth; non-spacing marks
        /// still give 0 and unmapped code points null.
        /// </summary>
        public virtual java.lang.Integer tryGetPtWidth(int uCode) {
            lock(@lock) {
                if (java.lang.Character.getType((char) uCode) == java.lang.Character.NON_SPACING_MARK) {
                    return new java.lang.Integer(0);
                }
                int index = cmap.getGlyphIndex(uCode);
                if (index == -1) {
                    return null;
                }
                int ptWidth = hmtx.getPtWidth(index);
                return new java.lang.Integer(ptWidth);
            }
        }
        public virtual int getGlyfTableOffset() {
            lock(@lock) {
                return glyfTableOffset;
            }
        }
        /// <summary>
        /// Opens a new reader on the same file on every call, so each caller gets its own file
        /// position, independent of the core's reader.
        /// </summary>
        public virtual genrap.pdfgenerator.utils.RandomAccessFileReader tryGetReader() {
            lock(@lock) {
                return genrap.pdfgenerator.utils.RandomAccessFileReader.tryCreate(fileName);
            }
        }
        public virtual java.util.HashMap getTableEntries() {
            lock(@lock) {
                return tableEntries;
            }
        }
        public virtual genrap.pdfgenerator.tttables.Head getHead() {
            lock(@lock) {
                return head;
            }
        }
        public virtual genrap.pdfgenerator.tttables.OS_2 getOS_2() {
            lock(@lock) {
                return os_2;
            }
        }
        public virtual genrap.pdfgenerator.tttables.Post getPost() {
            lock(@lock) {
                return post;
            }
        }
        public virtual genrap.pdfgenerator.tttables.Cmap getCmap() {
            lock(@lock) {
                return cmap;
            }
        }
        public virtual genrap.pdfgenerator.tttables.Loca getLoca() {
            lock(@lock) {
                return loca;
            }
        }
        public virtual void checkTablesRead() {
            genrap.pdfgenerator.fonts.TTFontCore core = this;
            lock(@lock) {
                // Testing the flag inside the lock makes the load happen once even when several
                // threads call at the same time.
                if (!tablesRead) {
                    core.readTables();
                }
            }
        }
        private void readTables() {
            // Reopens the file closed at the end of tryCreate.
            reader.open();
            genrap.pdfgenerator.fonts.TTFontReader ttr = new genrap.pdfgenerator.fonts.TTFontReader();
            // hhea is read first because post and hmtx take it as input; head already came from
            // tryCreate.
            hhea = ttr.readHhea(reader, tableEntries);
            os_2 = ttr.readOS_2(reader, tableEntries, head);
            post = ttr.readPost(reader, tableEntries, hhea);
            hmtx = ttr.readHmtx(reader, tableEntries, head, hhea);
            cmap = ttr.readCmap(reader, tableEntries);
            kern = ttr.readKern(reader, tableEntries, head);
            loca = ttr.readLoca(reader, tableEntries, head);
            // Only the position of glyf is kept; glyph bytes are read later by seeking from this
            // offset plus a loca offset.
            glyfTableOffset = ttr.readGlyfTableOffset(tableEntries);
            reader.close();
            tablesRead = true;
        }
        /// <summary>
        /// Returns null until checkTablesRead has loaded the tables.
        /// </summary>
        public virtual genrap.pdfgenerator.tttables.Hhea getHhea() {
            return hhea;
        }
    }
}
