/*
 * Builds a subset TrueType font program and writes it as a Flate-compressed PDF stream.
 * generateFontProgram copies the tables named in TT_PROG_TABLES unchanged from the source file. It
 * then adds loca and glyf tables rebuilt by generateLocaAndGlyf, so that only glyph 0, the glyphs
 * of the given FontItems and the components of their composite glyphs keep outlines. Glyph indices
 * are not renumbered: every source index keeps a loca entry and unused ones become empty, so
 * indices from the source font stay valid in the subset. Glyph bytes are found by seeking the
 * reader to glyfTableOffset plus a loca offset, so all three must describe the same file.
 */
namespace genrap.pdfgenerator.fonts {
    public partial class TTFontProgram {
        /// <summary>
        /// Orders java.lang.Integer values ascending by subtraction. Glyph indices are 16-bit
        /// unsigned, so the difference cannot overflow. Other objects compare as equal.
        /// </summary>
        private class MyIntegerComparator : ocean.common.FullComparator {
            public virtual int compare(object o1, object o2) {
                if ((o1 is java.lang.Integer) && (o1 is java.lang.Integer)) {
                    int r1 = ((java.lang.Integer) o1).intValue();
                    int r2 = ((java.lang.Integer) o2).intValue();
                    int result = r1 - r2;
                    return result;
                } else {
                    return 0;
                }
            }
            public MyIntegerComparator() {
            }
        }
        /// <summary>
        /// Carries the rebuilt loca buffer as first and glyf as second.
        /// </summary>
        private class BuffersPair {
            public readonly genrap.pdfgenerator.utils.ByteArrayContainer first;
            public readonly genrap.pdfgenerator.utils.ByteArrayContainer second;
            public BuffersPair(genrap.pdfgenerator.utils.ByteArrayContainer first, genrap.pdfgenerator.utils.ByteArrayContainer second) {
                this.first = first;
                this.second = second;
            }
        }
        private partial class Ranges {
            public readonly int searchRange;
            public readonly int entrySelector;
            public readonly int rangeShift;
            /// <summary>
            /// The binary-search fields of a TrueType table directory with numTables entries:
            /// searchRange is 16 times the largest power of two not above numTables, entrySelector
            /// its base-2 logarithm, rangeShift the rest (9 tables give 128, 3, 16).
            /// </summary>
            public Ranges(int numTables)
            {
                int pow = 1;
                int log = 0;
                while (pow * 2 <= numTables)
                {
                    pow *= 2;
                    log++;
                }
                this.searchRange = pow * 16;
                this.entrySelector = log;
                this.rangeShift = numTables * 16 - this.searchRange;
            }
        }
        /// <summary>
        /// These tables are copied byte for byte. A table the source lacks still gets a directory
        /// entry, with checksum and length 0.
        /// </summary>
        private static readonly string[] TT_PROG_TABLES = new string[] { "cvt ", "fpgm", "head", "hhea", "hmtx", "maxp", "prep" };
        /// <summary>
        /// Component flag bits of the TrueType composite glyph format. getCharsToEmbed uses them to
        /// know how many argument and transform bytes follow each component.
        /// </summary>
        private const int ARG_1_AND_2_ARE_WORDS = 1;
        private const int WE_HAVE_A_SCALE = 8;
        private const int MORE_COMPONENTS = 32;
        private const int WE_HAVE_AN_X_AND_Y_SCALE = 64;
        private const int WE_HAVE_A_TWO_BY_TWO = 128;
        private readonly genrap.pdfgenerator.utils.RandomAccessFileReader reader;
        private readonly java.util.HashMap tableEntries;
        private readonly genrap.pdfgenerator.tttables.OS_2 os_2;
        private readonly genrap.pdfgenerator.tttables.Loca loca;
        private readonly int glyfTableOffset;
        public TTFontProgram(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries, genrap.pdfgenerator.tttables.OS_2 os_2, genrap.pdfgenerator.tttables.Loca loca, int glyfTableOffset) {
            ocean.common.Err.errN(reader);
            this.reader = reader;
            this.tableEntries = tableEntries;
            this.os_2 = os_2;
            this.loca = loca;
            this.glyfTableOffset = glyfTableOffset;
        }
        public virtual genrap.pdfgenerator.references.SimpleReference write(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.fonts.FontItem[] fontItems, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
            genrap.pdfgenerator.fonts.TTFontProgram program = this;
            int refNum = refNumGen.getRefNumber();
            genrap.pdfgenerator.utils.ByteArrayContainer fontProgramBuffer = program.generateFontProgram(fontItems);
            genrap.pdfgenerator.utils.ByteBufferBuilder bb = new genrap.pdfgenerator.utils.ByteBufferBuilder(65536);
            // The output buffer is sized by countBufferSize for the input length. /Length is the
            // deflated byte count and /Length1 the uncompressed font program size.
            int outputBufferSize = genrap.pdfgenerator.utils.ZipDeflater.countBufferSize(fontProgramBuffer.count);
            sbyte[] outputBuffer = new sbyte[outputBufferSize];
            genrap.pdfgenerator.utils.ZipDeflater deflater = new genrap.pdfgenerator.utils.ZipDeflater();
            int deflateBytesInBuffer = deflater.deflate(fontProgramBuffer, outputBuffer);
            bb.append(refNum + " 0 obj\n").append("<</Length " + deflateBytesInBuffer + "\n").append("/Length1 " + fontProgramBuffer.count + "\n").append("/Filter /FlateDecode\n").append(">>\n").append("stream\n");
            // fsType 2 is the OS/2 restricted-license embedding value. In that case a warning is
            // logged and the compressed bytes are not written between stream and endstream.
            if (os_2.getFsType() == 2) {
                genrap.log.fact.GenrapLogFact.getInstance().log(genrap.log.types.WarningMsgType.createPdfGeneration(), "Unable to embed font program due licence rights");
            } else {
                // Bytes are encrypted with this object's number and generation 0 when an encryptor
                // is given.
                genrap.pdfgenerator.utils.TextUtils.writeEncBytes(outputBuffer, deflateBytesInBuffer, bb, encrOrNull, refNum, 0);
            }
            bb.append("\nendstream\n").append("endobj\n");
            // Releases the deflater once its output has been copied into bb.
            deflater.end();
            int refOffset = writer.write(bb.dispose());
            return new genrap.pdfgenerator.references.SimpleReference(refNum, refOffset);
        }
        private genrap.pdfgenerator.utils.ByteArrayContainer generateFontProgram(genrap.pdfgenerator.fonts.FontItem[] fontItems) {
            genrap.pdfgenerator.fonts.TTFontProgram program = this;
            // The directory and the table bodies go into separate buffers, so each directory
            // offset can be worked out before the two are joined.
            genrap.pdfgenerator.utils.ByteBufferBuilder outpTablesHeader = new genrap.pdfgenerator.utils.ByteBufferBuilder(65536 * 2);
            genrap.pdfgenerator.utils.ByteBufferBuilder outpTablesBody = new genrap.pdfgenerator.utils.ByteBufferBuilder(65536 * 2);
            int nonLocaGlyfTablesCount = TT_PROG_TABLES.Length;
            // Two more for loca and glyf, giving 9 tables, for which Ranges yields 128, 3 and 16.
            int fontProgramTablesCount = nonLocaGlyfTablesCount + 2;
            genrap.pdfgenerator.fonts.TTFontProgram.Ranges ranges = new genrap.pdfgenerator.fonts.TTFontProgram.Ranges(fontProgramTablesCount);
            outpTablesHeader.appendInt(0x00010000).appendShort(fontProgramTablesCount).appendShort(ranges.searchRange).appendShort(ranges.entrySelector).appendShort(ranges.rangeShift);
            // Size of the offset table plus directory, 12 + 16 × 9 = 156, which is where the first
            // table body starts. Each directory offset is this plus the body length so far.
            int outpTablesHeaderHeader = 12 + 16 * fontProgramTablesCount;
            genrap.pdfgenerator.fonts.TTFontReader ttr = new genrap.pdfgenerator.fonts.TTFontReader();
            for (int i = 0; i < nonLocaGlyfTablesCount; ++i) {
                string tableName = TT_PROG_TABLES[i];
                genrap.pdfgenerator.fonts.TTFontReader.TableEntry tableEntry = (genrap.pdfgenerator.fonts.TTFontReader.TableEntry) tableEntries.@get(tableName);
                // Checksum and length are taken from the source directory, since the copied bytes
                // are unchanged. The recorded length is the unpadded one, while pad then aligns
                // the body to 4 bytes.
                outpTablesHeader.append(tableName).appendInt((tableEntry != null ? tableEntry.checkSum : 0)).appendInt(outpTablesHeaderHeader + outpTablesBody.getOffset()).appendInt((tableEntry != null ? tableEntry.length : 0));
                if (tableEntry != null) {
                    sbyte[] tableContent = ttr.readTableContents(reader, tableEntries, tableName);
                    outpTablesBody.append(tableContent);
                    genrap.pdfgenerator.fonts.TTFontProgram.pad(outpTablesBody);
                }
            }
            genrap.pdfgenerator.fonts.TTFontProgram.BuffersPair locaAndGlyfs = program.generateLocaAndGlyf(fontItems);
            genrap.pdfgenerator.fonts.TTFontProgram.addTable(outpTablesHeader, outpTablesBody, outpTablesHeaderHeader, "loca", locaAndGlyfs.first);
            genrap.pdfgenerator.fonts.TTFontProgram.addTable(outpTablesHeader, outpTablesBody, outpTablesHeaderHeader, "glyf", locaAndGlyfs.second);
            // Closes the reader after the last table and glyph read.
            reader.close();
            return outpTablesHeader.append(outpTablesBody).dispose();
        }
        /// <summary>
        /// The checksum is computed over the new body, since rebuilt tables differ from the source.
        /// The loca and glyf bodies passed here are already padded to 4 bytes.
        /// </summary>
        private static void addTable(genrap.pdfgenerator.utils.ByteBufferBuilder header, genrap.pdfgenerator.utils.ByteBufferBuilder contents, int headerSize, string tableName, genrap.pdfgenerator.utils.ByteArrayContainer tableBody) {
            int outputBodyOffset = headerSize + contents.getOffset();
            header.append(tableName).appendInt(genrap.pdfgenerator.fonts.TTFontProgram.generateCheckSum(tableBody)).appendInt(outputBodyOffset).appendInt(tableBody.count);
            contents.append(tableBody);
        }
        /// <summary>
        /// For each source glyph index i, writes the current glyf length as loca entry i. When i is
        /// the next index in the ascending charsToEmbed array, it also copies source glyf bytes
        /// from loca[i] to loca[i+1]. With charsToEmbed [0, 3], glyphs 1 and 2 get the same entry
        /// as the start of glyph 3, so they have zero length. The single forward cursor charsSize
        /// depends on the sort done in getCharsToEmbed.
        /// </summary>
        private genrap.pdfgenerator.fonts.TTFontProgram.BuffersPair generateLocaAndGlyf(genrap.pdfgenerator.fonts.FontItem[] fontItems) {
            genrap.pdfgenerator.fonts.TTFontProgram program = this;
            java.lang.Integer[] charsToEmbed = program.getCharsToEmbed(fontItems);
            genrap.pdfgenerator.utils.ByteBufferBuilder outLoca = new genrap.pdfgenerator.utils.ByteBufferBuilder(4096);
            genrap.pdfgenerator.utils.ByteBufferBuilder outGlyf = new genrap.pdfgenerator.utils.ByteBufferBuilder(65536 * 2);
            int charsSize = 0;
            for (int i = 0; i < loca.size(); ++i) {
                if (loca.hasShortOffsets()) {
                    // The short loca format stores offsets divided by two.
                    outLoca.appendShort(outGlyf.getOffset() / 2);
                } else {
                    outLoca.appendInt(outGlyf.getOffset());
                }
                if ((charsSize < charsToEmbed.Length) && (i == charsToEmbed[charsSize].intValue())) {
                    int c0 = loca.getOffset(i);
                    int c1 = loca.getOffset(i + 1);
                    int cmpdDes = c1 - c0;
                    // Glyphs with no outline, such as a space, have equal start and end offsets
                    // and copy nothing.
                    if (cmpdDes > 0) {
                        sbyte[] glyphData = new sbyte[cmpdDes];
                        reader.seek(glyfTableOffset + c0);
                        reader.readBytes(glyphData, 0, cmpdDes);
                        outGlyf.append(glyphData);
                    }
                    charsSize++;
                }
            }
            genrap.pdfgenerator.fonts.TTFontProgram.pad(outLoca);
            genrap.pdfgenerator.fonts.TTFontProgram.pad(outGlyf);
            return new genrap.pdfgenerator.fonts.TTFontProgram.BuffersPair(outLoca.dispose(), outGlyf.dispose());
        }
        /// <summary>
        /// Sums the body as 32-bit words read with readInt, starting at the container's offset.
        /// Casting the long sum to int keeps the low 32 bits, which gives the modulo-2^32
        /// wraparound of a TrueType checksum. Bytes after the last full word are not counted;
        /// padding leaves none in loca and glyf.
        /// </summary>
        private static int generateCheckSum(genrap.pdfgenerator.utils.ByteArrayContainer bb) {
            long sum = 0;
            int len = bb.count / 4;
            zalvoza.ocean.common.RandomAccessArrayReader rdr = new zalvoza.ocean.common.RandomAccessArrayReader(bb.content);
            rdr.skipBytes(bb.off);
            for (int i = 0; i < len; i++) {
                sum += rdr.readInt();
            }
            int checkSum = (int) sum;
            return checkSum;
        }
        /// <summary>
        /// Folds the items' glyph indices into a GlyphIndexes value; add returns the new value,
        /// which is reassigned each time.
        /// </summary>
        private genrap.pdfgenerator.fonts.types.GlyphIndexes createGlyphIndexes(genrap.pdfgenerator.fonts.FontItem[] items) {
            genrap.pdfgenerator.fonts.types.GlyphIndexes glyphIndexes = genrap.pdfgenerator.fonts.types.GlyphIndexes.EMPTY;
            for (int i = 0; i < items.Length; i++) {
                genrap.pdfgenerator.fonts.FontItem item = items[i];
                ocean.common.Err.errN(item);
                glyphIndexes = glyphIndexes.add(item.glyphIndex);
            }
            return glyphIndexes;
        }
        /// <summary>
        /// Collects glyph 0 plus every glyph reached from the items, including composite components
        /// at any depth, and returns them sorted ascending.
        /// </summary>
        private java.lang.Integer[] getCharsToEmbed(genrap.pdfgenerator.fonts.FontItem[] fontItems) {
            genrap.pdfgenerator.fonts.TTFontProgram program = this;
            java.util.HashSet glyphsUsed = new java.util.HashSet();
            // Glyph 0, the TrueType .notdef glyph, is embedded in every subset.
            glyphsUsed.add(new java.lang.Integer(0));
            genrap.pdfgenerator.fonts.types.GlyphIndexes glyphs = program.createGlyphIndexes(fontItems);
            // glyphs.size() is read on each pass, so component indices appended below are examined
            // later in this same loop, which reaches nested composites. The find check keeps an
            // index from being added twice, so the loop ends.
            for (int i = 0; i < glyphs.size(); i++) {
                int glyph = glyphs.get(i);
                java.lang.Integer glyphI = new java.lang.Integer(glyph);
                if (!glyphsUsed.contains(glyphI)) {
                    glyphsUsed.add(glyphI);
                }
                int start = loca.getOffset(glyph);
                int stop = loca.getOffset(glyph + 1);
                if (start != stop) {
                    reader.seek(glyfTableOffset + start);
                    // A negative contour count marks a composite glyph; the 8 skipped bytes are
                    // its xMin, yMin, xMax and yMax.
                    int nContours = reader.readShort();
                    if (nContours < 0) {
                        reader.skipBytes(8);
                        int flags = 0;
                        int glyphIndex = 0;
                        do {
                            flags = reader.readUnsignedShort();
                            glyphIndex = reader.readUnsignedShort();
                            if (glyphs.find(glyphIndex) < 0) {
                                glyphs = glyphs.add(glyphIndex);
                            }
                            glyphI = new java.lang.Integer(glyphIndex);
                            if (!glyphsUsed.contains(glyphI)) {
                                glyphsUsed.add(glyphI);
                            }
                            // The arguments are two 16-bit words or two bytes, followed by 2, 4 or
                            // 8 bytes of scale or matrix. Skipping them leaves the reader on the
                            // next component's flags.
                            if ((flags & ARG_1_AND_2_ARE_WORDS) != 0) {
                                reader.skipBytes(4);
                            } else {
                                reader.skipBytes(2);
                            }
                            if ((flags & WE_HAVE_A_SCALE) != 0) {
                                reader.skipBytes(2);
                            } else {
                                if ((flags & WE_HAVE_AN_X_AND_Y_SCALE) != 0) {
                                    reader.skipBytes(4);
                                } else {
                                    if ((flags & WE_HAVE_A_TWO_BY_TWO) != 0) {
                                        reader.skipBytes(8);
                                    }
                                }
                            }
                        } while ((flags & MORE_COMPONENTS) != 0);
                    }
                }
            }
            int size0 = glyphsUsed.size();
            java.lang.Integer[] glyphsInList = (java.lang.Integer[]) ((java.util.AbstractCollection) glyphsUsed).toArray(new java.lang.Integer[size0]);
            ocean.common.Sorter.sort(glyphsInList, new genrap.pdfgenerator.fonts.TTFontProgram.MyIntegerComparator());
            return glyphsInList;
        }
        /// <summary>
        /// Zero-fills to the next multiple of 4: an offset of 10 gets 2 bytes and becomes 12, and
        /// an offset already on a boundary is left unchanged.
        /// </summary>
        private static void pad(genrap.pdfgenerator.utils.ByteBufferBuilder sbb) {
            int pad = 0;
            pad = sbb.getOffset() % 4;
            if (pad != 0) {
                for (int i = 0; i < 4 - pad; i++) {
                    sbb.append((sbyte) 0);
                }
            }
        }
    }
}
