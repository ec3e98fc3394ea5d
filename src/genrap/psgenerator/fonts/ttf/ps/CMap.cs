/*
 * Produces the text of a PostScript CMap resource named /CMap plus refNumber that maps each font
 * item's glyph index, written as a hex code, to a glyph name from Config.SID_TABLE chosen by the
 * item's position. T42Font uses the same position-based names in its CharStrings, so both agree as
 * long as they receive the same fontItems in the same order. A CMap may chain to another through
 * usecmap and pick a font with usefont. generate can wrap the whole text in a deflated,
 * ASCII85-encoded procedure that is decoded and executed.
 */
namespace genrap.psgenerator.fonts.ttf.ps
{
  using System;
  using ocean.common;
  using genrap.psgenerator.fonts.intf;
  using genrap.pdfgenerator.utils;
  using genrap.pdfgenerator.resources;
  using Integer = java.lang.Integer;
    using java;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    public class CMap
    {
        private readonly int refNumber;
        private readonly Integer useCMapRefNumberOrNull;
        private readonly int numberOfFonts = 0;
        private readonly FontItem[] fontItems;

        private CMap(int refNumber, FontItem[] fontItems, int numberOfFonts, 
            Integer useCMapRefNumberOrNull)
        {
            this.refNumber = refNumber;
            this.fontItems = fontItems;
            this.useCMapRefNumberOrNull = useCMapRefNumberOrNull;
            this.numberOfFonts = numberOfFonts;
        }

        /// <summary>
        /// A single-font CMap with no parent, so no usecmap or usefont line is written.
        /// </summary>
        public static CMap create(int refNumber, FontItem[] fontItems)
        {
            return new CMap(refNumber, fontItems, 1, null);
        }

        public static CMap create(int refNumber, FontItem[] fontItems, int numberOfFonts, 
            Integer useCMapRefNumberOrNull)
        {
            return new CMap(refNumber, fontItems, numberOfFonts, useCMapRefNumberOrNull);
        }

        public static CMap create(int refNumber, FontItem[] fontItems, int numberOfFonts, 
            int useCMapRefNumber)
        {
            return new CMap(refNumber, fontItems, numberOfFonts, new Integer(useCMapRefNumber));
        }

        public ByteArrayContainer generate(bool useDeflate)
        {
            ByteArrayContainer container = this.generateCmapContents(fontItems);
            if (useDeflate)
            {
                ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
                bufferBuilder.append("{<~\n");
                bufferBuilder.append(genrap.psgenerator.utils.TextUtils.addLB(
                    genrap.psgenerator.utils.ASCII85Encoder.getDeflatedASCII85Stream(container), 
                    180));
                // The decompressed CMap text is made executable and run, so the interpreter sees
                // the same program the uncompressed branch returns.
                bufferBuilder.append("~>}/FlateDecode filter cvx exec\n");
                return bufferBuilder.dispose();
            }
            return container;
        }

        /// <summary>
        /// Formats a code as a hex string literal: 300 becomes 12c, which prefaceString brings to
        /// four characters before the angle brackets are added.
        /// </summary>
        private String getHexString(int i)
        {
            var str = Integer.toString(i, 16);
            if (str != null)
            {
                return ("<" + TextUtils.prefaceString(str, 4) + ">");
            }
            return "<>";
        }

        private ByteArrayContainer generateCmapContents(FontItem[] fontItems)
        {
            ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
            bufferBuilder.append("/CIDInit /ProcSet findresource begin\n");
            bufferBuilder.append("12 dict begin\n");
            bufferBuilder.append("begincmap\n");
            if (this.useCMapRefNumberOrNull != null)
            {
                bufferBuilder.append("/CMap" + useCMapRefNumberOrNull + " usecmap\n");
                // The font number is one less than numberOfFonts: with 3 fonts the line reads 2
                // usefont.
                bufferBuilder.append((numberOfFonts - 1) + " usefont\n");
            }
            bufferBuilder.append("/CIDSystemInfo\n");
            bufferBuilder.append("<< /Registry (Adobe)\n");
            bufferBuilder.append("/Ordering (UCS)\n");
            bufferBuilder.append("/Supplement 0\n");
            bufferBuilder.append(">> def\n");
            bufferBuilder.append("/CMapName /CMap" + refNumber + " def\n");
            bufferBuilder.append("/CMapType 1 def\n");
            bufferBuilder.append("1 begincodespacerange\n");
            // The code space runs from the first item's glyph index to the last one's, so items
            // are expected in ascending glyph order with both ends non-null.
            if (fontItems.Length > 0)
            {
                var item = fontItems[0];
                var obj3 = fontItems[fontItems.Length - 1];
                Err.errN(item);
                Err.errN(obj3);
                bufferBuilder.append(this.getHexString(item.glyphIndex));
                bufferBuilder.append(this.getHexString(obj3.glyphIndex));
                bufferBuilder.append("\n");
            }
            bufferBuilder.append("endcodespacerange\n");
            bufferBuilder.append(fontItems.Length + " beginbfchar\n");
            for (var i = 0; i < fontItems.Length; i++)
            {
                FontItem item2 = fontItems[i];
                if (item2 == null)
                {
                    Err.info("fontItems array element is null");
                }
                else
                {
                    var glyphIndex = item2.glyphIndex;
                    // Name i + 1 goes with item i, skipping entry 0; T42Font's generateCharString
                    // pairs the same name with the same glyph index.
                    var str = Config.SID_TABLE[i + 1];
                    Err.errN(str);
                    bufferBuilder.append(this.getHexString(glyphIndex));
                    bufferBuilder.append(" ");
                    bufferBuilder.append(str);
                    bufferBuilder.append("\n");
                }
            }
            bufferBuilder.append("endbfchar\n");
            bufferBuilder.append("endcmap\n");
            bufferBuilder.append("CMapName currentdict /CMap defineresource pop\n");
            bufferBuilder.append("end end\n");
            return bufferBuilder.dispose();
        }
    }
}
