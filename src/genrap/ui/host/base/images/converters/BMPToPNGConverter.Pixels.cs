// The pixel helpers of BMPToPNGConverter (unpacking of packed rows and of 4-bit run-length data).
using System;
namespace genrap.ui.host.@base.images.converters {
    
    
    public partial class BMPToPNGConverter {
        
        /// <summary>
        /// Sets the pixels held by one read unit of an uncompressed row, starting at column x, and
        /// returns the next column. Below 8 bits a byte holds several palette indexes, highest bits
        /// first; 16-bit pixels are 5-5-5 RGB; 24 and 32-bit pixels are RGB values.
        /// </summary>
        private static int setPixel(genrap.ui.host.@base.images.intf.RandomPixelSetter setter, int x, int h, int pixel, int bpp, int width, genrap.ui.host.@base.images.types.ColorPalette paletteOrNull) {
            if ((bpp < 8)) {
                int mask = ((1 << bpp) - 1);
                for (int shift = (8 - bpp); (shift >= 0); shift = (shift - bpp)) {
                    if ((x < width)) {
                        setter.setPixel(x, h, getPixel(((pixel >> shift) & mask), paletteOrNull));
                    }
                    x = (x + 1);
                }
                return x;
            }
            int color;
            if ((bpp == 16)) {
                int r = ((((pixel >> 10) & 31) * 255) / 31);
                int g = ((((pixel >> 5) & 31) * 255) / 31);
                int b = (((pixel & 31) * 255) / 31);
                color = (((r << 16) | (g << 8)) | b);
            }
            else {
                if ((bpp > 16)) {
                    color = (pixel & 16777215);
                }
                else {
                    color = getPixel(pixel, paletteOrNull);
                }
            }
            if ((x < width)) {
                setter.setPixel(x, h, color);
            }
            return (x + 1);
        }
        
        /// <summary>
        /// Encoded mode of 4-bit run-length data: count pixels taken alternately from the high and
        /// the low half of the next byte.
        /// </summary>
        private static genrap.ui.host.@base.images.types.PixelArray getRepeatedPixels(java.io.ByteArrayInputStream data, int count, genrap.ui.host.@base.images.types.ColorPalette paletteOrNull) {
            int value = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
            int high = getPixel(((value >> 4) & 15), paletteOrNull);
            int low = getPixel((value & 15), paletteOrNull);
            genrap.ui.host.@base.images.types.PixelArray ret = genrap.ui.host.@base.images.types.PixelArray.EMPTY;
            for (int i = 0; (i < count); i = (i + 1)) {
                ret = ret.add((((i % 2) == 0) ? high : low));
            }
            return ret;
        }
        
        /// <summary>
        /// Escape of 4-bit run-length data, after a zero control byte: 0 (end of line) and 1 (end of
        /// bitmap) give no pixels, 2 skips its two delta bytes, 3 and more give that many pixels,
        /// two a byte, padded to a 16-bit boundary.
        /// </summary>
        private static genrap.ui.host.@base.images.types.PixelArray getDifferentPixels(java.io.ByteArrayInputStream data, genrap.ui.host.@base.images.types.ColorPalette paletteOrNull) {
            genrap.ui.host.@base.images.types.PixelArray ret = genrap.ui.host.@base.images.types.PixelArray.EMPTY;
            int escape = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
            // Data that ends inside a row throws, rather than giving no pixels forever.
            ocean.common.Err.ensure((escape >= 0));
            if ((escape >= 3)) {
                int bytes = ((escape + 1) / 2);
                for (int i = 0; (i < bytes); i = (i + 1)) {
                    int value = genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                    ret = ret.add(getPixel(((value >> 4) & 15), paletteOrNull));
                    if ((ret.size() < escape)) {
                        ret = ret.add(getPixel((value & 15), paletteOrNull));
                    }
                }
                if (((bytes % 2) != 0)) {
                    genrap.ui.host.@base.images.helpers.ByteReader.readUInt1(data);
                }
            }
            else {
                if ((escape == 2)) {
                    genrap.ui.host.@base.images.helpers.ByteReader.readUInt2(data);
                }
            }
            return ret;
        }
    }
}
