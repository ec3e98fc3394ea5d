/*
 * Writes the PDF FontDescriptor object for an embedded TrueType subset, built from the font's
 * OS/2, head, post and cmap tables. It links to the font program stream through /FontFile2.
 * scaleValue converts metrics from font units to thousandths of the em, and getFlags derives the
 * /Flags bits. /StemV is written as a fixed 80.
 */
namespace genrap.pdfgenerator.fonts {
    public class TTFontDescriptor {
        private readonly genrap.pdfgenerator.tttables.OS_2 os_2;
        private readonly genrap.pdfgenerator.tttables.Head head;
        private readonly genrap.pdfgenerator.tttables.Post post;
        private readonly genrap.pdfgenerator.tttables.Cmap cmap;
        public TTFontDescriptor(genrap.pdfgenerator.tttables.OS_2 os_2, genrap.pdfgenerator.tttables.Head head, genrap.pdfgenerator.tttables.Post post, genrap.pdfgenerator.tttables.Cmap cmap) {
            this.os_2 = os_2;
            this.head = head;
            this.post = post;
            this.cmap = cmap;
        }
        public virtual genrap.pdfgenerator.references.SimpleReference write(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, genrap.pdfgenerator.utils.TextFileWriter writer, string subsetName, genrap.pdfgenerator.references.SimpleReference progRef) {
            genrap.pdfgenerator.fonts.TTFontDescriptor descriptor = this;
            int refNum = refNumGen.getRefNumber();
            java.lang.StringBuffer sb = new java.lang.StringBuffer(1024);
            sb.append(refNum + " 0 obj\n");
            sb.append("<</Type /FontDescriptor\n");
            // Cap height, ascent and descent come from the OS/2 table's typographic values, scaled
            // the same way as the bounding box.
            sb.append("/CapHeight " + descriptor.scaleValue(os_2.getCapHeight()) + "\n");
            sb.append("/Ascent " + descriptor.scaleValue(os_2.getTypoAscender()) + "\n");
            sb.append("/Descent " + descriptor.scaleValue(os_2.getTypoDescender()) + "\n");
            sb.append("/ItalicAngle " + genrap.pdfgenerator.utils.TextUtils.roundNumber(post.getItalicAngle()) + "\n");
            sb.append("/StemV 80\n");
            sb.append("/FontFile2 " + progRef.refNumber + " 0 R\n");
            sb.append("/FontBBox [" + descriptor.scaleValue(head.getXMin()) + " " + descriptor.scaleValue(head.getYMin()) + " " + descriptor.scaleValue(head.getXMax()) + " " + descriptor.scaleValue(head.getYMax()) + "]\n");
            sb.append("/FontName /" + subsetName + "\n");
            sb.append("/Flags " + descriptor.getFlags() + "\n");
            sb.append(">>\n");
            sb.append("endobj\n");
            int refOffset = writer.write(sb.ToString());
            return new genrap.pdfgenerator.references.SimpleReference(refNum, refOffset);
        }
        /// <summary>
        /// Uses truncating integer division: with 2048 units per em, 1434 becomes 700 and -434
        /// becomes -211.
        /// </summary>
        private int scaleValue(int value) {
            int scaled = value * 1000 / head.getUnitsPerEm();
            return scaled;
        }
        /// <summary>
        /// Sets the PDF font flag bits. Exactly one of Symbolic (4) or Nonsymbolic (0x20) is chosen
        /// from the cmap; ForceBold (bit 19, 0x40000), Italic (0x40) and FixedPitch (1) are then
        /// added from head and post. A bold italic non-symbolic font gives 0x20 | 0x40 | 0x40000 =
        /// 0x40060.
        /// </summary>
        private int getFlags() {
            int flags = 0;
            if (cmap.isSymbolic()) {
                flags = 0x0004;
            } else {
                flags = 0x0020;
            }
            if (head.isBold()) {
                flags |= 0x00040000;
            }
            if (head.isItalic()) {
                flags |= 0x0040;
            }
            if (post.getIsFixedPitch()) {
                flags |= 0x0001;
            }
            int result = flags;
            return result;
        }
    }
}
