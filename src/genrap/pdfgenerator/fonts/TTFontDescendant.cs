/*
 * Writes the CIDFontType2 descendant font dictionary of an embedded TrueType subset as one PDF
 * indirect object, then returns its object number and the offset from writer.write. With
 * /CIDToGIDMap /Identity each CID is the glyph index itself. The /W array built by getWidths is
 * therefore keyed by glyph index, and glyphs missing from it take the /DW default of 1000.
 */
namespace genrap.pdfgenerator.fonts {
    public class TTFontDescendant {public TTFontDescendant() {
        }
        public static genrap.pdfgenerator.references.SimpleReference write(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, genrap.pdfgenerator.utils.TextFileWriter writer, string subsetName, genrap.pdfgenerator.fonts.FontItem[] fontItems, genrap.pdfgenerator.references.SimpleReference fileRef, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
            int refNum = refNumGen.getRefNumber();
            genrap.pdfgenerator.utils.ByteBufferBuilder sbb = new genrap.pdfgenerator.utils.ByteBufferBuilder(1024);
            sbb.append(refNum + " 0 obj\n");
            sbb.append("<</Type /Font\n");
            sbb.append("/DW " + 1000 + "\n");
            sbb.append("/CIDSystemInfo <</Supplement 0\n");
            sbb.append("/Ordering (");
            // Identity and Adobe go through writeEncString with this object's number and
            // generation 0, so they are encrypted when an encryptor is given.
            genrap.pdfgenerator.utils.TextUtils.writeEncString("Identity", sbb, encrOrNull, refNum, 0);
            sbb.append(")\n");
            sbb.append("/Registry (");
            genrap.pdfgenerator.utils.TextUtils.writeEncString("Adobe", sbb, encrOrNull, refNum, 0);
            sbb.append(")\n");
            sbb.append(">>\n");
            // fileRef is written as the /FontDescriptor link.
            sbb.append("/FontDescriptor " + fileRef.refNumber + " 0 R\n");
            sbb.append("/CIDToGIDMap /Identity\n");
            sbb.append("/BaseFont /" + subsetName + "\n");
            sbb.append("/Subtype /CIDFontType2\n");
            sbb.append(genrap.pdfgenerator.fonts.TTFontDescendant.getWidths(fontItems) + "\n");
            sbb.append(">>\n");
            sbb.append("endobj\n");
            int refOffset = writer.write(sbb.dispose());
            return new genrap.pdfgenerator.references.SimpleReference(refNum, refOffset);
        }
        /// <summary>
        /// Builds /W runs: consecutive glyph indices share one "start [w1 w2 ...]" group, and any
        /// gap opens a new group. For glyphs 3, 4, 5, 9 with widths 500, 600, 700, 250 the result
        /// is "/W [3 [500 600 700] 9 [250]]", and an empty array gives "/W []". Runs merge only
        /// when items come in ascending glyph order.
        /// </summary>
        private static string getWidths(genrap.pdfgenerator.fonts.FontItem[] fontItems) {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("/W [");
            // -2 + 1 is -1, so the first item, with glyph index 0 or above, always opens a new
            // group.
            int prevGlyphIndex = -2;
            bool isListFilled = false;
            for (int i = 0; i < fontItems.Length; ++i) {
                int glyphIndex = fontItems[i].glyphIndex;
                if (glyphIndex == (prevGlyphIndex + 1)) {
                    sb.append(" ").append(fontItems[i].width);
                } else {
                    if (isListFilled) {
                        sb.append("] ");
                    }
                    sb.append(glyphIndex).append(" [").append(fontItems[i].width);
                    isListFilled = true;
                }
                prevGlyphIndex = glyphIndex;
            }
            if (isListFilled) {
                sb.append("]");
            }
            sb.append("]");
            return sb.ToString();
        }
    }
}
