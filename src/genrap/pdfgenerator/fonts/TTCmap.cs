/*
 * Writes the ToUnicode CMap stream for one TrueType subset, so text drawn with glyph-index codes
 * can be mapped back to Unicode. write reserves an object number and has generateCmapContents
 * build the CMap program as plain text. It then compresses that text with a ZipDeflater, encrypts
 * the compressed bytes when an encryptor is given, and writes the whole object in one call,
 * returning its number and file position.
 */
namespace genrap.pdfgenerator.fonts {
    public class TTCmap {

        public static genrap.pdfgenerator.references.SimpleReference write(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, genrap.pdfgenerator.utils.TextFileWriter writer, FontItem[] fontItems, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
            int refNumber = refNumGen.getRefNumber();

            // The stream length is known only after compression, so the header is collected in
            // this buffer and written together with the data.
            genrap.pdfgenerator.utils.ByteBufferBuilder headerBuffer = new genrap.pdfgenerator.utils.ByteBufferBuilder(1024);

            headerBuffer.append(refNumber + " 0" + " obj" + "\n");

            genrap.pdfgenerator.utils.ByteArrayContainer rawcont = generateCmapContents(fontItems, refNumber, encrOrNull);

            // The output array is sized by countBufferSize for the raw byte count; only its first
            // deflatedSize bytes are used afterwards.
            int maxDeflateSize = genrap.pdfgenerator.utils.ZipDeflater.countBufferSize(rawcont.count);

            sbyte[] compressed_arr = new sbyte[maxDeflateSize];

            genrap.pdfgenerator.utils.ZipDeflater zd_font = new genrap.pdfgenerator.utils.ZipDeflater();

            int deflatedSize = zd_font.deflate(rawcont, compressed_arr);

            headerBuffer.append("<</Length " + deflatedSize + "\n");
            headerBuffer.append("/Filter /FlateDecode" + "\n");
            headerBuffer.append(">>" + "\n");
            headerBuffer.append("stream" + "\n");

            // PDF standard encryption derives each object's key from its object and generation
            // numbers, hence refNumber and 0 here.
            genrap.pdfgenerator.utils.TextUtils.writeEncBytes(compressed_arr, deflatedSize, headerBuffer, encrOrNull, refNumber, 0);

            headerBuffer.append("\n" + "endstream" + "\n");

            headerBuffer.append("endobj" + "\n");

            int fileCmapPosition = writer.write(headerBuffer.dispose());

            // The deflater is ended only after its output has been copied into the written object.
            zd_font.end();

            genrap.pdfgenerator.references.SimpleReference result = new genrap.pdfgenerator.references.SimpleReference(refNumber, fileCmapPosition);

            return result;
        } //write

        /// <summary>
        /// Formats a code as four hex digits in angle brackets, the width of a two-byte code; for
        /// example 300 is "12c" in hex and is brought to four characters by prefaceString.
        /// </summary>
        private static string getHexString(int i) {
            return "<" + genrap.pdfgenerator.utils.TextUtils.prefaceString(java.lang.Integer.toString(i, 16), 4) + ">";
        }

        /**
         * @param refNumber Is not neccesery; encryption is applied to the whole stream by the caller.
         */
        private static genrap.pdfgenerator.utils.ByteArrayContainer generateCmapContents(FontItem[] fontItems, int refNumber, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
            genrap.pdfgenerator.utils.ByteBufferBuilder totalBuf = new genrap.pdfgenerator.utils.ByteBufferBuilder(1024);

            totalBuf.append("/CIDInit /ProcSet findresource begin" + "\n" + "12 dict begin" + "\n" + "begincmap" + "\n" + "/CIDSystemInfo" + "\n");
            totalBuf.append("<< /Registry (");

            // Strings inside the CMap are written plain; the whole stream is encrypted once by the
            // caller.
            totalBuf.append("Adobe");

            totalBuf.append(")" + "\n");
            totalBuf.append("/Ordering (");

            totalBuf.append("UCS");

            totalBuf.append(")" + "\n");
            totalBuf.append("/Supplement 0" + "\n" + ">> def" + "\n" + "/CMapName /Adobe-Identity-UCS def" + "\n" + "/CMapType 2 def" + "\n" + "1 begincodespacerange" + "\n");

            // The code space runs from the first item's glyph index to the last one's, so the
            // items must be sorted by glyph index, as TTFontCharset.write does. An empty array
            // writes no range line.
            if (fontItems != null && fontItems.Length > 0) {
                totalBuf.append(getHexString(fontItems[0].glyphIndex) + getHexString(fontItems[fontItems.Length - 1].glyphIndex) + "\n");
            }

            totalBuf.append("endcodespacerange" + "\n" + fontItems.Length + " beginbfrange" + "\n");

            // One single-glyph range per item: glyph 36 mapped to Unicode 65 gives
            // "<0024><0024><0041>".
            for (int i = 0; i < fontItems.Length; i++) {
                totalBuf.append(getHexString(fontItems[i].glyphIndex) + getHexString(fontItems[i].glyphIndex) + getHexString(fontItems[i].uCode) + "\n");
            }

            totalBuf.append("endbfrange" + "\n" + "endcmap" + "\n" + "CMapName currentdict /CMap defineresource pop" + "\n" + "end end" + "\n");

            genrap.pdfgenerator.utils.ByteArrayContainer result = totalBuf.dispose();

            return result;
        } // generateCmapContents


        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((TTCmap)this);
            return base.MemberwiseClone();
        }

        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString((TTCmap)this);
        }

    }
}
