/*
 * Decodes a Windows bitmap held in a byte stream and draws it into a RandomPixelSetter obtained
 * from the given RPSFactory. It returns what the setter's tryFlush produces, or null when the
 * header is unsupported. The stream is read strictly in order: an optional file header, the
 * 40-byte info header, a palette for depths of 8 bits or fewer, and then pixel rows from the
 * bottom row upward. Rows are decoded as uncompressed, 8-bit run-length or 4-bit run-length data
 * according to the compression field. Palette indices become colors through getPixel.
 */
using System;
namespace genrap.ui.host.@base.images.converters {
    
    
    public partial class BMPToPNGConverter {
        
        public static System.SByte[] tryConvertBMPToPNG(System.SByte[] bmpData, bool wmf, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory) {
            java.io.ByteArrayInputStream data = new java.io.ByteArrayInputStream(bmpData);
            return tryConvertBMPToPNG(data, wmf, rpsFactory);
        }
        
        /// <summary>
        /// When wmf is true, the stream must already be positioned at the info header, as for a
        /// bitmap stored without a file header. Otherwise the first two bytes must equal
        /// BMPDict.BM_IDENTIFIER.
        /// </summary>
        public static System.SByte[] tryConvertBMPToPNG(java.io.ByteArrayInputStream data, bool wmf, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory) {
            if (!wmf) {
                int identifier = genrap.ui.host.@base.images.helpers.ByteReader.readUInt2(data);
                if (identifier != 19778) {
                    return null;
                }
                // Skips the rest of the file header, including the pixel-data offset, so pixel
                // data is read directly after the palette rather than from that offset.
                genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
                genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
                genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            }
            int bitmapheadersize = genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            // Only the 40-byte info header layout is accepted; any other header size gives null.
            if (bitmapheadersize != 40) {
                return null;
            }
            int width = genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            int height = genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            // Skips the plane count.
            genrap.ui.host.@base.images.helpers.ByteReader.readUInt2(data);
            int bpp = genrap.ui.host.@base.images.helpers.ByteReader.readUInt2(data);
            int compression = genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            // Only BMPDict.BI_RGB, BI_RLE8 and BI_RLE4 (0, 1 and 2) are handled.
            if (((compression != 0) 
                        && ((compression != 1) 
                        && (compression != 2)))) {
                return null;
            }
            // Skips the image size and the two resolution fields.
            genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            int colors = genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            int importantColors = genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
            genrap.ui.host.@base.images.types.ColorPalette paletteOrNull = null;
            // Deeper images get no palette here, so their pixel values pass through getPixel
            // unchanged.
            if (bpp <= 8) {
                paletteOrNull = tryGetPalette(data, colors, importantColors, bpp);
            }
            return tryGetPNGData(data, bpp, width, height, paletteOrNull, compression, rpsFactory);
        }
        
        /// <summary>
        /// Dispatches on the compression code; the run-length decoders take no bpp and look every
        /// value up in the palette.
        /// </summary>
        private static System.SByte[] tryGetPNGData(java.io.ByteArrayInputStream data, int bpp, int width, int height, genrap.ui.host.@base.images.types.ColorPalette paletteOrNull, int compression, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory) {
            if ((compression == 0)) {
                return tryGetUncompressedData(data, bpp, width, height, paletteOrNull, rpsFactory);
            }
            else {
                if ((compression == 1)) {
                    return tryGetCompressed8(data, width, height, paletteOrNull, rpsFactory);
                }
                else {
                    if ((compression == 2)) {
                        return tryGetCompressed4(data, width, height, paletteOrNull, rpsFactory);
                    }
                    else {
                        return null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Rows in the file are padded to a multiple of 4 bytes. Example: width 5 at 24 bpp gives
        /// rowBytes 15, readBytes 3, five pixel reads and 1 padding byte. Width 5 at 4 bpp gives
        /// rowBytes ceil(20 / 8) = 3, three single-byte reads and 1 padding byte, and each byte is
        /// handed to setPixel together with bpp and width.
        /// </summary>
        private static System.SByte[] tryGetUncompressedData(java.io.ByteArrayInputStream data, int bpp, int width, int height, genrap.ui.host.@base.images.types.ColorPalette paletteOrNull, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory) {
            int readBytes = 1;
            if ((bpp > 8)) {
                readBytes = (bpp / 8);
            }
            int rowBytes = com.ms.vjsharp.util.Utilities.doubleToInt(java.lang.Math.ceil((((double)width * (double)bpp) / 8.0)));
            int remainder = (rowBytes % 4);
            int skipBytes = (remainder != 0) ? (4 - remainder) : 0;
            genrap.ui.host.@base.images.intf.RandomPixelSetter setter = rpsFactory.createEmptyRPS(width, height);
            // The first row read is placed at h = height - 1, so h counts down as the file moves
            // through its rows.
            for (int h = (height - 1); (h >= 0); h = (h + -1)) {
                int x = 0;
                // setPixel returns the x to use with the next value it is given, so x is threaded
                // through the row rather than derived from w.
                for (int w = 0; (w < (rowBytes / readBytes)); w = (w + 1)) {
                    int pixel = readPixelData(data, readBytes);
                    x = setPixel(setter, x, h, pixel, bpp, width, paletteOrNull);
                }
                for (int k = 0; (k < skipBytes); k = (k + 1)) {
                    genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                }
            }
            return setter.tryFlush();
        }
        
        /// <summary>
        /// Decodes 8-bit run-length data. A nonzero first byte repeats the next byte that many
        /// times, and a zero byte is followed by an escape code. Pixels beyond width are still read
        /// but not drawn. A missing palette gives null.
        /// </summary>
        private static System.SByte[] tryGetCompressed8(java.io.ByteArrayInputStream data, int width, int height, genrap.ui.host.@base.images.types.ColorPalette paletteOrNull, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory) {
            if ((paletteOrNull == null)) {
                return null;
            }
            genrap.ui.host.@base.images.intf.RandomPixelSetter setter = rpsFactory.createEmptyRPS(width, height);
            bool pendingEnd = false;
            for (int h = (height - 1); (h >= 0); h = (h + -1)) {
                int w = 0;
                for (; (w < width); ) {
                    int pixelCount = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                    if ((pixelCount > 0)) {
                        int pixel = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                        for (int i = 0; (i < pixelCount); i = (i + 1)) {
                            if ((w < width)) {
                                setter.setPixel(w++, h, getPixel(pixel, paletteOrNull));
                            }
                        }
                    }
                    else {
                        // Escape 0 ends the line, 1 ends the bitmap, 2 moves the position, and 3
                        // or more starts a literal run of that many bytes.
                        int escape = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                        if ((escape >= 3)) {
                            for (int i = 0; (i < escape); i = (i + 1)) {
                                int pixel = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                                if ((w < width)) {
                                    setter.setPixel(w++, h, getPixel(pixel, paletteOrNull));
                                }
                            }
                            // Literal runs are padded to an even byte count, so an odd run is
                            // followed by one pad byte.
                            if (((escape % 2) 
                                        != 0)) {
                                genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                            }
                        }
                        else {
                            if ((escape == 2)) {
                                // Delta move: w grows by the first byte, and h drops by the
                                // second, which moves that many rows further along in file order.
                                w = (w + genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data));
                                h = (h - genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data));
                            }
                            else if ((escape == 1)) {
                                // End-of-bitmap flushes at once, and rows not yet reached are left
                                // untouched.
                                return setter.tryFlush();
                            }
                            else {
                                // An end-of-line code normally ends the row. When the previous row
                                // was filled to width, the loop has already moved on before that
                                // row's own end-of-line code is read. pendingEnd makes that code
                                // be swallowed at the start of the new row. Example: with width 4
                                // and bytes 04 07 00 00, the run fills the row and sets
                                // pendingEnd, and the following 00 00 is skipped instead of
                                // leaving the next row empty.
                                if (((w > 0) || !pendingEnd)) {
                                    pendingEnd = false;
                                    break;
                                }
                            }
                        }
                    }
                    // Records whether this step completed the row, for the end-of-line check
                    // above.
                    pendingEnd = (w >= width);
                }
            }
            return setter.tryFlush();
        }
        
        /// <summary>
        /// Decodes 4-bit run-length data. A nonzero control byte is a repeat count passed to
        /// getRepeatedPixels, and a zero control byte is handled entirely by getDifferentPixels.
        /// Either one returns the colors to draw, and pixels beyond width are not drawn. A missing
        /// palette gives null.
        /// </summary>
        private static System.SByte[] tryGetCompressed4(java.io.ByteArrayInputStream data, int width, int height, genrap.ui.host.@base.images.types.ColorPalette paletteOrNull, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory) {
            if ((paletteOrNull == null)) {
                return null;
            }
            genrap.ui.host.@base.images.intf.RandomPixelSetter setter = rpsFactory.createEmptyRPS(width, height);
            for (int h = (height - 1); (h >= 0); h = (h + -1)) {
                int w = 0;
                for (; (w < width); ) {
                    int controlByte = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                    genrap.ui.host.@base.images.types.PixelArray pixel = null;
                    if ((controlByte > 0)) {
                        pixel = getRepeatedPixels(data, controlByte, paletteOrNull);
                    }
                    else {
                        pixel = getDifferentPixels(data, paletteOrNull);
                    }
                    for (int i = 0; (i < pixel.size()); i = (i + 1)) {
                        if ((w < width)) {
                            setter.setPixel(w++, h, pixel.get(i));
                        }
                    }
                }
            }
            return setter.tryFlush();
        }
        
        /// <summary>
        /// Palette entries are keyed by the decimal text of their index, so index 7 is looked up as
        /// "7". An index with no entry gives the color value 0, and without a palette the raw value
        /// is returned.
        /// </summary>
        private static int getPixel(int pixel, genrap.ui.host.@base.images.types.ColorPalette paletteOrNull) {
            if ((paletteOrNull == null)) {
                return pixel;
            }
            string stringPixel = java.lang.Integer.toString(pixel);
            ocean.common.Err.errN(stringPixel);
            genrap.ui.host.@base.images.types.Color c = paletteOrNull.tryGet(stringPixel);
            if (c != null) {
                return c.getValue();
            }
            else {
                return 0;
            }
        }
        
        /// <summary>
        /// readBytes is 1 for depths up to 8 and bpp / 8 above that, so 16, 24 and 32 bpp read 2, 3
        /// and 4 bytes; any other count goes to Err.err.
        /// </summary>
        private static int readPixelData(java.io.ByteArrayInputStream data, int readBytes) {
            int ret = 0;
            switch (readBytes) {
                case 1:
                    {
                        ret = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                        break;
                    }
                case 2:
                    {
                        ret = genrap.ui.host.@base.images.helpers.ByteReader.readUInt2(data);
                        break;
                    }
                case 3:
                    {
                        ret = genrap.ui.host.@base.images.helpers.ByteReader.readUInt3(data);
                        break;
                    }
                case 4:
                    {
                        ret = genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
                        break;
                    }
                default:
                    {
                        ocean.common.Err.err();
                        break;
                    }
            }
            return ret;
        }
        
        /// <summary>
        /// Reads one four-byte value per palette entry and stores it under its decimal index. A
        /// color count of 0 means 2^bpp entries, for example 16 at 4 bpp and 256 at 8 bpp. An empty
        /// palette is returned as null, which the run-length decoders reject.
        /// </summary>
        private static genrap.ui.host.@base.images.types.ColorPalette tryGetPalette(java.io.ByteArrayInputStream data, int colors, int importantColors, int bpp) {
            genrap.ui.host.@base.images.types.ColorPalette ret = genrap.ui.host.@base.images.types.ColorPalette.EMPTY;
            if (((colors == 0) 
                        && (bpp <= 8))) {
                colors = com.ms.vjsharp.util.Utilities.doubleToInt(java.lang.Math.pow(2.0, ((double)bpp)));
            }
            for (int i = 0; (i < colors); i = (i + 1)) {
                int pixel = genrap.ui.host.@base.images.helpers.ByteReader.readUInt4(data);
                string key = java.lang.Integer.toString(i);
                ocean.common.Err.errN(key);
                if ((ret.hasKey(key) == false)) {
                    ret = ret.put(genrap.ui.host.@base.images.types.Color.create(key, pixel, i));
                }
            }
            if ((ret.size() == 0)) {
                return null;
            }
            else {
                return ret;
            }
        }
    }
}
