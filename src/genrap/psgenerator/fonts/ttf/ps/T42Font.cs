/*
 * Writes a Type 42 font dictionary named /DESCF plus refNumber for a TrueType font: a FontBBox
 * from the head table scaled to a 1000-unit em, CharStrings pairing glyph names with glyph
 * indices, and the sfnts array built by TTFontProgram, then defines the font. When the core cannot
 * supply a file reader, generate returns empty output instead of a partial dictionary.
 */
namespace genrap.psgenerator.fonts.ttf.ps
{
  using ocean.common;
  using genrap.psgenerator.fonts.intf;
  using genrap.pdfgenerator.utils;
  using genrap.pdfgenerator.resources;
    using java;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    public class T42Font : DescFont
    {
        private int refNumber;
        private readonly FontItem[] fontItems = null;
        private readonly genrap.pdfgenerator.fonts.TTFontCore core = null;

        private T42Font(int refNumber, genrap.pdfgenerator.fonts.TTFontCore core, 
            FontItem[] fontItems)
        {
            this.refNumber = refNumber;
            this.core = core;
            this.fontItems = fontItems;
        }

        public static T42Font create(int refNumber, genrap.pdfgenerator.fonts.TTFontCore core, 
            FontItem[] fontItems)
        {
            return new T42Font(refNumber, core, fontItems);
        }

        public ByteArrayContainer generate(bool useDeflate)
        {
            ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
            // The reader is passed to TTFontProgram, whose write closes it.
            RandomAccessFileReader reader = this.core.tryGetReader();
            TTFontProgram program;
            if (reader == null)
            {
                return bufferBuilder.dispose();
            }
            program = new TTFontProgram(reader, this.core.getTableEntries(), 
                this.core.getOS_2(), this.core.getLoca(), this.core.getGlyfTableOffset());
            bufferBuilder.append("<<\n");
            bufferBuilder.append("/FontName /DESCF" + refNumber + "\n");
            bufferBuilder.append("/FontType 42\n");
            bufferBuilder.append("/FontMatrix [ 1 0 0 1 0 0 ]\n");
            bufferBuilder.append("/FontInfo  <<  >>\n");
            bufferBuilder.append("/PaintType 0\n");
            bufferBuilder.append("/Encoding StandardEncoding\n");
            bufferBuilder.append(this.generateFontBBox());
            bufferBuilder.append(this.generateCharString());
            bufferBuilder.append(program.write(this.fontItems, useDeflate));
            bufferBuilder.append(">> begin FontName currentdict end definefont pop\n\n");
            return bufferBuilder.dispose();
        }

        private ByteArrayContainer generateCharString()
        {
            ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
            // /.notdef maps to glyph 0, which TTFontProgram always embeds; item i takes SID_TABLE
            // entry i + 1, the same name CMap pairs with that glyph index.
            bufferBuilder.append("/CharStrings << /.notdef 0\n");
            for (var i = 0; i < this.fontItems.Length; i++)
            {
                var str = Config.SID_TABLE[i + 1];
                var item = this.fontItems[i];
                Err.errN(str);
                Err.errN(item);
                bufferBuilder.append(str);
                bufferBuilder.append(" " + item.glyphIndex + " ");
                // A line break follows every tenth pair, at i = 9, 19 and so on.
                if ((i % 10) == 9)
                {
                    bufferBuilder.append("\n");
                }
            }
            bufferBuilder.append(">>\n");
            return bufferBuilder.dispose();
        }

        public ByteArrayContainer generateFontBBox()
        {
            ByteBufferBuilder bufferBuilder = new ByteBufferBuilder();
            bufferBuilder.append("/FontBBox [");
            bufferBuilder.append("" + this.scaleValue(this.core.getHead().getXMin()));
            bufferBuilder.append(' ');
            bufferBuilder.append("" + this.scaleValue(this.core.getHead().getYMin()));
            bufferBuilder.append(' ');
            bufferBuilder.append("" + this.scaleValue(this.core.getHead().getXMax()));
            bufferBuilder.append(' ');
            bufferBuilder.append("" + this.scaleValue(this.core.getHead().getYMax()));
            bufferBuilder.append("]\n");
            return bufferBuilder.dispose();
        }

        /// <summary>
        /// Converts font units to a 1000-unit em with integer division, which truncates toward
        /// zero: -200 at 2048 units per em gives -97.
        /// </summary>
        private int scaleValue(int value)
        {
            return (((value * 1000) / this.core.getHead().getUnitsPerEm()));
        }
    }
}
