/*
 * Builds the sfnts array of a PostScript Type 42 font from a TrueType file: seven tables are
 * copied as they stand, while loca and glyf are rebuilt so that only the glyphs in use, glyph 0
 * and the components of composite glyphs keep their outlines. write lays out a table directory
 * whose offsets assume the header is followed by the bodies in the same order, each padded to four
 * bytes. It then emits the header and every present body as separate ASCII85 strings, optionally
 * deflated. The rebuilt loca is filled by walking the sorted list from getCharsToEmbed in step
 * with the glyph indices. All reads go through one shared file reader, which write closes when it
 * finishes.
 */
namespace genrap.psgenerator.fonts.ttf
{
  using System;
  using ocean.common;
  using java.util;
  using genrap.psgenerator.fonts.intf;
  using genrap.pdfgenerator.fonts;
  using genrap.pdfgenerator.resources;
  using genrap.pdfgenerator.tttables;
  using genrap.pdfgenerator.utils;
  using genrap.psgenerator.utils;
  using TextUtils = genrap.psgenerator.utils.TextUtils;
  using Integer = java.lang.Integer;
    using java;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using FontItem = genrap.psgenerator.fonts.intf.FontItem;

    public partial class TTFontProgram
    {
        /// <summary>
        /// Tables copied byte for byte from the source font; loca and glyf are absent because write
        /// appends rebuilt versions after these seven, giving nine directory entries.
        /// </summary>
        private static readonly String[] TT_PROG_TABLES = new string[] { "cvt ", "fpgm", "head", "hhea", "hmtx", "maxp", "prep" };
        /// <summary>
        /// Bits of a composite glyph component's flags word in the TrueType glyf format;
        /// getCharsToEmbed tests them to know how many bytes of arguments and transform follow each
        /// component's glyph index.
        /// </summary>
        private const int ARG_1_AND_2_ARE_WORDS = 1;
        private const int WE_HAVE_A_SCALE = 8;
        private const int MORE_COMPONENTS = 32;
        private const int WE_HAVE_AN_X_AND_Y_SCALE = 64;
        private const int WE_HAVE_A_TWO_BY_TWO = 128;
        /// <summary>
        /// Source font file, positioned with seek before every glyph read and closed at the end of
        /// write, so the reader must not be used after write returns.
        /// </summary>
        private readonly RandomAccessFileReader reader;
        /// <summary>
        /// Table directory of the source font keyed by four-character tag; a tag absent from it
        /// yields a zero-length directory record in the output.
        /// </summary>
        private readonly HashMap tableEntries = null;
        private readonly OS_2 os_2 = null;
        private readonly Loca loca = null;
        /// <summary>
        /// File position where the glyf table starts; loca offsets are relative to it, so a glyph's
        /// bytes start at glyfTableOffset plus its loca offset.
        /// </summary>
        private readonly int glyfTableOffset;

        public TTFontProgram(RandomAccessFileReader reader, HashMap tableEntries, OS_2 os_2, Loca loca, 
            int glyfTableOffset)
        {
            this.reader = reader;
            this.tableEntries = tableEntries;
            this.os_2 = os_2;
            this.loca = loca;
            this.glyfTableOffset = glyfTableOffset;
        }

        public ByteArrayContainer write(FontItem[] fontItems, bool useDeflate)
        {
            // An OS/2 fsType of exactly 2 means restricted-license embedding, so no font program
            // is produced and the caller gets an empty container; any other value, including other
            // bit combinations, goes on.
            if (os_2.getFsType() == 2)
            {
                Err.info("Unable to embed font program due licence rights");
                return (new ByteArrayContainer(new sbyte[0], 0, 0));
            }
            ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
            int numTables = TT_PROG_TABLES.Length;
            // Seven copied tables plus loca and glyf, so num is 9.
            int num = numTables + 2;
            // tmpBytesBuilder collects the padded bodies to measure them: its offset is where the
            // next table will start, counted from the end of the directory. The bodies that are
            // written out come from content.
            ByteBufferBuilder tmpBytesBuilder = new ByteBufferBuilder(131072);
            ByteArrayContainer[] content = new ByteArrayContainer[num];
            ByteBufferBuilder headerBuilder = new ByteBufferBuilder(131072);
            Ranges ranges = new Ranges(num);
            // sfnt version 1.0 (0x00010000) as a 32-bit value, followed by the table count and the
            // three binary-search fields.
            headerBuilder.appendInt(65536);
            headerBuilder.appendShort(num);
            headerBuilder.appendShort(ranges.searchRange);
            headerBuilder.appendShort(ranges.entrySelector);
            headerBuilder.appendShort(ranges.rangeShift);
            // A 12-byte offset table plus one 16-byte record per table; for 9 tables the first
            // body starts at 156.
            var tableHeaderSize = 12 + 16 * num;
            // This local reader parses tables; this.reader is the file it reads from.
            TTFontReader reader = new TTFontReader();
            for (var i = 0; i < numTables; i++)
            {
                var tableName = TT_PROG_TABLES[i];
                Err.errN(tableName);
                TTFontReader.TableEntry tableEntry = (TTFontReader.TableEntry)
                    tableEntries.get(tableName);
                headerBuilder.append(tableName);
                if (tableEntry != null)
                {
                    // The source checksum is reused because this table's bytes are copied
                    // unchanged.
                    headerBuilder.appendInt(tableEntry.checkSum);
                    // Offsets are absolute within the assembled font: directory size plus all
                    // earlier padded bodies. A 10-byte cvt table starts at 156 and is padded to
                    // 12, so fpgm starts at 168.
                    headerBuilder.appendInt(tableHeaderSize + tmpBytesBuilder.getOffset());
                    // The record keeps the unpadded length from the source, while the padding
                    // still advances the next offset.
                    headerBuilder.appendInt(tableEntry.length);
                    var binaryContent = reader.readTableContents(this.reader, this.tableEntries,
                        tableName);
                    binaryContent = pad(binaryContent);
                    content[i] = new ByteArrayContainer(binaryContent, 0, binaryContent.Length);
                    tmpBytesBuilder.append(binaryContent, binaryContent.Length);
                }
                else
                {
                    // A table the font lacks gets a record with zero checksum and length at the
                    // current offset, and its content slot stays null so the SFNTS writers skip
                    // it.
                    headerBuilder.appendInt(0);
                    headerBuilder.appendInt(tableHeaderSize + tmpBytesBuilder.getOffset());
                    headerBuilder.appendInt(0);
                }
            }
            // loca and glyf go last, in that order, with checksums computed by addTable because
            // their bytes differ from the source.
            BuffersPair pair = this.generateLocaAndGlyf(fontItems);
            addTable(headerBuilder, tmpBytesBuilder, tableHeaderSize, "loca", pair.first);
            addTable(headerBuilder, tmpBytesBuilder, tableHeaderSize, "glyf", pair.second);
            content[num - 2] = pair.first;
            content[num - 1] = pair.second;
            ByteArrayContainer header = headerBuilder.dispose();
            // Each array element becomes one ASCII85 string: first the directory, then the bodies
            // in directory order.
            bufferBuilder.append("/sfnts [");
            if (useDeflate)
            {
                bufferBuilder.append(this.generateDeflatedSFNTS(header, content));
            }
            else
            {
                bufferBuilder.append(this.generateSFNTS(header, content));
            }
            bufferBuilder.append("]\n");
            this.reader.close();
            return bufferBuilder.dispose();
        }

        /// <summary>
        /// Appends one directory record and its body; the offset is taken before the body is added,
        /// so it points at the body's first byte. No padding happens here; generateLocaAndGlyf pads
        /// loca and glyf beforehand.
        /// </summary>
        private static void addTable(ByteBufferBuilder header, ByteBufferBuilder contents, int headerSize, 
            String tableName, ByteArrayContainer tableBody)
        {
            var start = headerSize + contents.getOffset();
            header.append(tableName);
            header.appendInt(generateCheckSum(tableBody));
            header.appendInt(start);
            header.appendInt(tableBody.count);
            contents.append(tableBody);
        }

        /// <summary>
        /// Every glyph index keeps a loca entry, but only glyphs in the embed list get bytes
        /// copied; the rest get an entry equal to the next one, an empty glyph. With the list [0,
        /// 3], glyph 0 is copied at i = 0, entries 1 and 2 repeat the offset after it, and glyph
        /// 3's bytes start there.
        /// </summary>
        private BuffersPair generateLocaAndGlyf(FontItem[] fontItems)
        {
            Integer[] charsToEmbed = this.getCharsToEmbed(fontItems);
            ByteBufferBuilder locaBufferBuilder = new ByteBufferBuilder(4096);
            ByteBufferBuilder glyfBufferBuilder = new ByteBufferBuilder(131072);
            var index = 0;
            for (var i = 0; i < this.loca.size(); i++)
            {
                // Short entries store half the byte offset, matching the source format, so the
                // indexToLocFormat in the copied head table stays valid.
                if (this.loca.hasShortOffsets())
                {
                    locaBufferBuilder.appendShort(glyfBufferBuilder.getOffset() / 2);
                }
                else
                {
                    locaBufferBuilder.appendInt(glyfBufferBuilder.getOffset());
                }
                // index walks the embed list in step with i, which needs getCharsToEmbed to return
                // ascending, duplicate-free values.
                if (index < charsToEmbed.Length)
                {
                    Integer integer = charsToEmbed[index];
                    Err.errN(integer);
                    if (i == integer.intValue())
                    {
                        var num3 = this.loca.getOffset(i);
                        var num4 = this.loca.getOffset(i + 1);
                        var num5 = num4 - num3;
                        // A zero length means the glyph has no outline, so nothing is copied, but
                        // the list entry is still consumed.
                        if (num5 > 0)
                        {
                            var buffer = new sbyte[num5];
                            this.reader.seek(this.glyfTableOffset + num3);
                            this.reader.readBytes(buffer, 0, num5);
                            glyfBufferBuilder.append(buffer);
                        }
                        index++;
                    }
                }
            }
            // Both tables are padded to four bytes so the next table stays aligned and
            // generateCheckSum covers every byte.
            pad(locaBufferBuilder);
            pad(glyfBufferBuilder);
            return new BuffersPair(locaBufferBuilder.dispose(), 
                glyfBufferBuilder.dispose());
        }

        /// <summary>
        /// Sums the body as 32-bit words in a long and keeps the low 32 bits, the same as a sum
        /// modulo 2^32. A trailing group of fewer than four bytes is left out, which the earlier
        /// padding prevents.
        /// </summary>
        private static int generateCheckSum(ByteArrayContainer bb)
        {
            long num = 0L;
            var numLongs = bb.count / 4;
            // Reading starts at the container's offset into its backing array, not at the array's
            // start.
            global::zalvoza.ocean.common.RandomAccessArrayReader reader = new global::zalvoza.ocean.common.RandomAccessArrayReader(bb.content);
            reader.skipBytes(bb.off);
            for (var i = 0; i < numLongs; i++)
            {
                num += reader.readInt();
            }
            return (((int)num));
        }

        /// <summary>
        /// Collects glyph 0, each non-null item's glyph and the component glyphs of composite
        /// glyphs, returned sorted ascending.
        /// </summary>
        private Integer[] getCharsToEmbed(FontItem[] fontItems)
        {
            HashSet tmpGlyphSet = new HashSet();
            // Glyph 0 is the .notdef glyph, so it is always kept.
            tmpGlyphSet.add(new Integer(0));
            for (var i = 0; i < fontItems.Length; i++)
            {
                var item = fontItems[i];
                if (item == null)
                {
                    continue;
                }
                var obj2 = new Integer(item.glyphIndex);
                if(!tmpGlyphSet.contains(obj2))
                {
                    tmpGlyphSet.add(obj2);
                }
                var start = this.loca.getOffset(item.glyphIndex);
                var num3 = this.loca.getOffset(item.glyphIndex + 1);
                // Equal loca offsets mean an empty glyph, which has no header to read.
                if (start != num3)
                {
                    this.reader.seek(this.glyfTableOffset + start);
                    // A glyph's first field is numberOfContours; a negative value marks a
                    // composite glyph, whose component records follow the 8-byte bounding box
                    // skipped next.
                    if (this.reader.readShort() < 0)
                    {
                        this.reader.skipBytes(8);
                        var num4 = 0;
                        var num5 = 0;
                        do
                        {
                            // Each component record starts with its flags word and the glyph index
                            // it draws.
                            num4 = this.reader.readUnsignedShort();
                            num5 = this.reader.readUnsignedShort();
                            var o = new Integer(num5);
                            if (!tmpGlyphSet.contains(o))
                            {
                                tmpGlyphSet.add(o);
                            }
                            // The two arguments are 16-bit words or single bytes.
                            if ((num4 & ARG_1_AND_2_ARE_WORDS) != 0)
                            {
                                this.reader.skipBytes(4);
                            }
                            else
                            {
                                this.reader.skipBytes(2);
                            }
                            // An optional transform follows: one, two or four 2.14 fixed-point
                            // values, 2, 4 or 8 bytes; the flags are checked in this order and
                            // only the first one set is used.
                            if ((num4 & WE_HAVE_A_SCALE) != 0)
                            {
                                this.reader.skipBytes(2);
                            }
                            else if ((num4 & WE_HAVE_AN_X_AND_Y_SCALE) != 0)
                            {
                                this.reader.skipBytes(4);
                            }
                            else if ((num4 & WE_HAVE_A_TWO_BY_TWO) != 0)
                            {
                                this.reader.skipBytes(8);
                            }
                        }
                        while ((num4 & MORE_COMPONENTS) != 0);
                    }
                }
            }
            // A HashSet has no order, so the result is sorted for the single-pass walk in
            // generateLocaAndGlyf.
            Integer[] array = (Integer[])tmpGlyphSet.toArray(new Integer[tmpGlyphSet.size()]);
            Err.errN(array);
            Sorter.sort(array, new MyIntegerComparator());
            return array;
        }

        /// <summary>
        /// Appends zero bytes until the length is a multiple of 4: a builder at offset 10 gets 2
        /// zeros, one at 12 gets none.
        /// </summary>
        private static void pad(ByteBufferBuilder sbb)
        {
            var num = 0;
            num = sbb.getOffset() % 4;
            if (num != 0)
            {
                for (var i = 0; i < (4 - num); i++)
                {
                    sbb.append((sbyte)0);
                }
            }
        }

        /// <summary>
        /// Returns the same array when its length is already a multiple of 4, otherwise a
        /// zero-filled copy rounded up, so 7 bytes become 8.
        /// </summary>
        private static sbyte[] pad(sbyte[] bytes)
        {
            var num = 0;
            num = bytes.Length % 4;
            if (num == 0)
            {
                return bytes;
            }
            var destinationArray = new sbyte[bytes.Length + (4 - num)];
            Array.Copy(bytes, 0, destinationArray, 0, bytes.Length);
            for (var i = 0; i < (4 - num); i++)
            {
                destinationArray[bytes.Length + i] = 0;
            }
            return destinationArray;
        }

        /// <summary>
        /// Writes the header and each present body as its own ASCII85 string in &lt;~ ~&gt;
        /// delimiters, broken into lines of 180 characters; their order must match the directory
        /// offsets.
        /// </summary>
        private ByteArrayContainer generateSFNTS(ByteArrayContainer header, ByteArrayContainer[] tBodys)
        {
            ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
            bufferBuilder.append("<~");
            bufferBuilder.append(TextUtils.addLB(ASCII85Encoder.encode(header), 180));
            bufferBuilder.append("~>\n");
            for (var i = 0; i < tBodys.Length; i++)
            {
                ByteArrayContainer container = tBodys[i];
                // A table missing from the source font has no body to write.
                if (container == null)
                {
                    continue;
                }
                bufferBuilder.append("<~");
                bufferBuilder.append(TextUtils.addLB(ASCII85Encoder.encode(container), 180));
                bufferBuilder.append("~>\n");
            }
            return bufferBuilder.dispose();
        }

        /// <summary>
        /// Same layout as generateSFNTS, but each string is deflated before encoding and followed
        /// by the name deflatedToString, which the interpreter executes while building the array,
        /// so it must already be defined when the font dictionary is read.
        /// </summary>
        private ByteArrayContainer generateDeflatedSFNTS(ByteArrayContainer header, 
            ByteArrayContainer[] tBodys)
        {
            ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
            bufferBuilder.append("<~");
            bufferBuilder.append(TextUtils.addLB(ASCII85Encoder.getDeflatedASCII85Stream(header), 180));
            bufferBuilder.append("~>\ndeflatedToString\n");
            for (var i = 0; i < tBodys.Length; i++)
            {
                ByteArrayContainer container = tBodys[i];
                // A table missing from the source font has no body to write.
                if (container == null)
                {
                    continue;
                }
                bufferBuilder.append("<~");
                bufferBuilder.append(TextUtils.addLB(
                    ASCII85Encoder.getDeflatedASCII85Stream(container), 
                    180));
                bufferBuilder.append("~>\ndeflatedToString\n");
            }
            return bufferBuilder.dispose();
        }

        private class MyIntegerComparator : FullComparator
        {
            public MyIntegerComparator()
            {
            }

            /// <summary>
            /// Orders Integers ascending by value; when the first argument is not an Integer the
            /// pair compares as equal.
            /// </summary>
            public int compare(Object o1, Object o2)
            {
                if (!((o1 is Integer) && (o1 is Integer)))
                {
                    return 0;
                }
                var num = ((Integer)o1).intValue();
                var num2 = ((Integer)o2).intValue();
                return (num - num2);
            }
        }

        /// <summary>
        /// Result of generateLocaAndGlyf: first holds loca, second holds glyf.
        /// </summary>
        private class BuffersPair
        {
            public readonly ByteArrayContainer first = null;
            public readonly ByteArrayContainer second = null;

            public BuffersPair(ByteArrayContainer first, ByteArrayContainer second)
            {
                this.first = first;
                this.second = second;
            }
        }

        private partial class Ranges
        {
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
    }
}
