/*
 * Writes a pixel image into a caller's byte stream as a bitmap info header, an optional palette
 * and the pixel data, with no file header. writePNGasBMP first scans the image for at most 255
 * distinct colors. If it finds them, each pixel is written as one palette index, optionally
 * run-length encoded; otherwise each pixel is written as a 24-bit color. The compressed stream is
 * built before any header byte is written, because its length goes into the header. Rows are
 * emitted bottom row first and each row is padded to a multiple of four bytes.
 */
using genrap.ui.host.@base.images.helpers;
using genrap.ui.host.@base.images.types;
using ocean.common;

namespace genrap.ui.host.@base.images.converters
{
  public partial class PNGToBMPConverter
  {
    /// <summary>
    /// Appends to data, so the bitmap follows whatever the caller has already written. With
    /// tryCompress false, or when the image has more than 255 colors, the pixel data is left
    /// uncompressed.
    /// </summary>
    public static void writePNGasBMP(java.io.ByteArrayOutputStream data, zalvoza.ocean.io.RandomPixelAccessor image,
                                     bool tryCompress)
    {
      int imageWidth = image.getWidth();
      int imageHeight = image.getHeight();
      
      // Values for the fixed 40-byte header: headerSize is that length, xPels (1) fills the
      // plane-count field, colorsUsed is the bit depth, and compression 0 means uncompressed.
      int headerSize = 0x28;
      int xPels = 1;
      int colorsUsed = 24;
      int compression = 0;
      int imageSize = 0;
      int lineBytes = imageWidth * 3;
      // Padding brings each row up to a multiple of four bytes. For a 24-bit image 5 pixels wide,
      // lineBytes is 15, 15 % 4 is 3 and xPels2 becomes 1, giving 16-byte rows.
      int linePadding = lineBytes % 4;
      int xPels2;
      
      xPels2 = linePadding != 0 ? 4 - linePadding : 0;
      
      // Null when the image has more than 255 distinct colors, which keeps the 24-bit layout.
      ColorPalette paletteOrNull = tryGetColorPalette(image, imageWidth, imageHeight, 255);
      
      java.io.ByteArrayOutputStream compressedDataOrNull = null;
      
      if (paletteOrNull != null)
      {
        colorsUsed = 8;
        lineBytes = imageWidth; // 8 bits per pixel !
        // With a palette each pixel is one index byte, so padding is recomputed: a width of 5
        // gives 5 % 4 = 1 and 3 padding bytes.
        linePadding = lineBytes % 4;
        xPels2 = linePadding != 0 ? 4 - linePadding : 0;
        
        if (tryCompress)
        {
          // Compression 1 is the bitmap format's run-length encoding for 8-bit images. The stream
          // is built here, ahead of the header, because its byte count fills the image size field.
          compression = 1;
          compressedDataOrNull = getCompressedData(image, paletteOrNull, imageWidth,
                                                   imageHeight, xPels2);
          imageSize = compressedDataOrNull.size();
        }
      }

      // These nine fields make 32 bytes. addPaletteInfo then writes the last two 4-byte fields,
      // completing the 40 bytes announced in headerSize, so it must follow directly.
      ByteWriter.addLittleEndianUInt4(data, headerSize);
      ByteWriter.addLittleEndianUInt4(data, imageWidth);
      ByteWriter.addLittleEndianUInt4(data, imageHeight);
      ByteWriter.addLittleEndianUInt2(data, xPels);
      ByteWriter.addLittleEndianUInt2(data, colorsUsed);
      ByteWriter.addLittleEndianUInt4(data, compression);
      ByteWriter.addLittleEndianUInt4(data, imageSize);
      // Both resolution fields are left at zero.
      ByteWriter.addLittleEndianUInt4(data, 0);
      ByteWriter.addLittleEndianUInt4(data, 0);

      addPaletteInfo(data, paletteOrNull);
      addImageData(data, image, paletteOrNull, compressedDataOrNull, imageWidth,
                   imageHeight, xPels2);
    }

    /// <summary>
    /// Writes the palette's entry count as the colors-used field (0 when there is no palette) and
    /// zero as the important-colors field, then the entries themselves.
    /// </summary>
    private static void addPaletteInfo(java.io.ByteArrayOutputStream data, ColorPalette paletteOrNull)
    {
      int colorCount = 0;
      
      if (paletteOrNull != null)
      {
        colorCount = paletteOrNull.size();
      }

      ByteWriter.addLittleEndianUInt4(data, colorCount);
      ByteWriter.addLittleEndianUInt4(data, 0);
      
      addPaletteColors(data, paletteOrNull);
    }

    private static void addPaletteData(java.io.ByteArrayOutputStream data,
                                       zalvoza.ocean.io.RandomPixelAccessor image, ColorPalette palette,
                                       int imageWidth, int imageHeight, int linePadding)
    {
      // Rows run from the last image row to the first, because bitmap data with a positive height
      // starts at the bottom. Each pixel becomes its palette index, looked up by the same
      // hex-string key tryGetColorPalette used, and Err.errN stops on a color missing from the
      // palette.
      for (int y = imageHeight - 1; y >= 0; --y)
      {
        for (int x = 0; x < imageWidth; ++x)
        {
          int color = image.getPixel(x, y);
          
          Color colorIndexOrNull = palette.tryGet(java.lang.Integer.toHexString(color));
          Err.errN(colorIndexOrNull);
          
          int colorIndex = colorIndexOrNull.getIndex();
          
          ByteWriter.addUInt1(data, colorIndex);
        }
        
        // Zero bytes fill the row out to the padding computed in writePNGasBMP.
        for (int i = 0; i < linePadding; ++i)
        {
          ByteWriter.addUInt1(data, 0);
        }
      }
    }
    
    private static void addPaletteColors(java.io.ByteArrayOutputStream data,
                                         ColorPalette paletteOrNull)
    {
      if (paletteOrNull != null)
      {
        // sort puts the colors in index order, because pixel bytes name entries by position; entry
        // c must be the color whose index is c, which Err.ensure checks.
        Color[] all = paletteOrNull.getAll();
        Color[] sorted = sort(all);
        
        for (int c = 0; c < paletteOrNull.size(); ++c)
        {
          Color colorOrNull = sorted[c];
          Err.errN(colorOrNull);
          
          int value = colorOrNull.getValue();
          
          Err.ensure(colorOrNull.getIndex() == c);
          
          addColor(data, value);
          
          // reserved
          ByteWriter.addUInt1(data, 0);
        }
      }
    }
    
    private static void addImageData(java.io.ByteArrayOutputStream data,
                                     zalvoza.ocean.io.RandomPixelAccessor image, ColorPalette paletteOrNull,
                                     java.io.ByteArrayOutputStream compressedDataOrNull,
                                     int imageWidth, int imageHeight, int linePadding)
    {
      // Chooses one of three encodings: the prepared run-length stream is copied unchanged;
      // otherwise palette indexes or full colors are written row by row.
      if (compressedDataOrNull != null)
      {
        try
        {
          compressedDataOrNull.writeTo(data);
        }
        catch (java.io.IOException)
        {
          Err.err("Error while compressing WMF file!");
        }
      }
      else
      {
        if (paletteOrNull != null)
        {
          addPaletteData(data, image, paletteOrNull, imageWidth, imageHeight, linePadding);
        }
        else
        {
          addUncompressedData(data, image, imageWidth, imageHeight, linePadding);
        }
      }
    }

    /// <summary>
    /// Encodes each row, bottom row first, as alternating literal runs and repeated runs of palette
    /// indexes. The row's padding zeros are encoded as part of the line data.
    /// </summary>
    private static java.io.ByteArrayOutputStream getCompressedData(
        zalvoza.ocean.io.RandomPixelAccessor image, ColorPalette palette, int imageWidth,
        int imageHeight, int linePadding)
    {
      java.io.ByteArrayOutputStream resultOrNull = new java.io.ByteArrayOutputStream();
      
      for (int y = imageHeight - 1; y >= 0; --y)
      {
        int[] lineData = getLineData(image, palette, y, imageWidth, linePadding);
        
        // Each pass advances pos. addDifferentBytes leaves it unchanged when no literal run of
        // three or more starts there, but addSameBytes then always consumes at least one value, so
        // the loop ends.
        for (int pos = 0; pos < lineData.Length;)
        {
          pos = addDifferentBytes(resultOrNull, lineData, pos);
          pos = addSameBytes(resultOrNull, lineData, pos);
        }
        
        ByteWriter.addUInt1(resultOrNull, 0); // next line
        ByteWriter.addUInt1(resultOrNull, 0);
      }

      ByteWriter.addUInt1(resultOrNull, 0); // end of data
      ByteWriter.addUInt1(resultOrNull, 1);
      
      // The whole stream is padded with zeros to a multiple of four bytes; 13 bytes gives
      // remainder 1 and three zero bytes, for 16.
      int remainder = resultOrNull.size() % 4;
      int linePaddingOut = remainder != 0 ? 4 - remainder : 0;
      
      for (int i = 0; i < linePaddingOut; ++i)
      {
        ByteWriter.addUInt1(resultOrNull, 0);
      }
      
      return resultOrNull;
    }

    /// <summary>
    /// Writes every pixel as a full color through addColor, rows bottom first, with each row
    /// followed by its padding bytes.
    /// </summary>
    private static void addUncompressedData(java.io.ByteArrayOutputStream data,
        zalvoza.ocean.io.RandomPixelAccessor image, int imageWidth, int imageHeight, int linePadding)
    {
      for (int y = imageHeight - 1; y >= 0; --y)
      {
        for (int x = 0; x < imageWidth; ++x)
        {
          int color = image.getPixel(x, y);
          
          addColor(data, color);
        }
        
        for (int i = 0; i < linePadding; ++i)
        {
          ByteWriter.addUInt1(data, 0);
        }
      }
    }

    /// <summary>
    /// Emits a literal run in absolute mode: a zero byte, the count, then the indexes. Returns the
    /// position after the run, or curPos unchanged when countDifferentBytes finds no literal run of
    /// at least three.
    /// </summary>
    private static int addDifferentBytes(java.io.ByteArrayOutputStream data,
        int[] lineData, int curPos)
    {
      if (curPos < lineData.Length)
      {
        int length = countDifferentBytes(lineData, curPos);
        
        if (length > 0)
        {
          // Literal runs longer than 255 are split into chunks of 252 bytes each, an even count that
          // keeps word alignment and leaves at least four for the last run; 600 bytes become
          // 252, 252 and 96.
          while (length > 255)
          {
            ByteWriter.addUInt1(data, 0);
            ByteWriter.addUInt1(data, 252);
            
            addData(data, lineData, curPos, curPos + 252);
            curPos += 252;
            length -= 252;
          }
          
          ByteWriter.addUInt1(data, 0);
          ByteWriter.addUInt1(data, length);
          
          addData(data, lineData, curPos, curPos + length);
          
          // Absolute runs must end on a 2-byte boundary, so an odd count gets one zero byte. A
          // count of 5 becomes 0, 5, five indexes and a pad: 8 bytes.
          if (length % 2 > 0)
          {
            ByteWriter.addUInt1(data, 0); // padding byte
          }
          
          curPos += length;
        }
      }

      return curPos;
    }

    /// <summary>
    /// Emits a repeated run as count and value pairs and returns the position just past the run.
    /// Runs longer than 255 are split, so 600 equal indexes become counts of 255, 255 and 90.
    /// </summary>
    private static int addSameBytes(java.io.ByteArrayOutputStream data, int[] lineData, int curPos)
    {
      if (curPos < lineData.Length)
      {
        int length = countSameBytes(lineData, curPos);
        
        if (length > 0)
        {
          int value = lineData[curPos];
          
          // curPos moves past the whole run before length is used up by the splitting loop.
          curPos += length;
          
          while (length > 255)
          {
            ByteWriter.addUInt1(data, 255);
            ByteWriter.addUInt1(data, value);
            
            length -= 255;
          }
          
          ByteWriter.addUInt1(data, length);
          ByteWriter.addUInt1(data, value);
        }
      }

      return curPos;
    }

    private static void addData(java.io.ByteArrayOutputStream data,
                                int[] imageData, int from, int to)
    {
      for (int c = from; c < to; ++c)
      {
        ByteWriter.addUInt1(data, imageData[c]);
      }
    }

    /// <summary>
    /// Counts how many values from curPos equal the one at curPos, stopping at the first different
    /// value or the line end. [7, 7, 7, 2] from position 0 gives 3, and a position at or past the
    /// end gives 0.
    /// </summary>
    private static int countSameBytes(int[] imageData, int curPos)
    {
      int length;
      
      if (curPos >= imageData.Length)
      {
        length = 0;
      }
      else
      {
        length = 1;
        
        int value = imageData[curPos++];
      
        while (curPos < imageData.Length && imageData[curPos++] == value)
        {
          ++length;
        }
      }
      
      return length;
    }

    /// <summary>
    /// Finds the length of the literal run starting at curPos, which must lie inside the array. A
    /// value that differs from the previous one extends the run. A pair of equal values followed by
    /// a different value is taken into the run. Three equal values end it, and the first of them is
    /// taken back off. [1, 2, 3, 3, 4, 5, 5, 5] gives 5, leaving the three 5s to addSameBytes.
    /// </summary>
    private static int countDifferentBytes(int[] imageData, int curPos)
    {
      int charCount = 1;
      int value = imageData[curPos++];
      
      while (true)
      {
        if (curPos < imageData.Length && imageData[curPos] != value)
        {
          value = imageData[curPos++];
          ++charCount;
        }
        else if (curPos + 1 < imageData.Length)
        {
          if (imageData[curPos + 1] != imageData[curPos])
          {
            value = imageData[++curPos];
            curPos++;
            charCount += 2;
          }
          else
          {
            --charCount;
            break;
          }
        }
        else
        {
          break;
        }
      }
      
      int resultOrNull;

      // Counts below three become 0 because, in absolute mode, a second byte of 0, 1 or 2 is read
      // as an escape code rather than a length.
      if (charCount < 3)
      {
        resultOrNull = 0;
      }
      else
      {
        resultOrNull = charCount;
      }
      
      return resultOrNull;
    }

    /// <summary>
    /// Maps one image row to palette indexes and appends linePadding zero entries, so the padding
    /// is encoded together with the row.
    /// </summary>
    private static int[] getLineData(zalvoza.ocean.io.RandomPixelAccessor image, ColorPalette palette,
                       int lineIx, int imageWidth, int linePadding)
    {
      int[] data = new int[imageWidth + linePadding];
      
      for (int x = 0; x < imageWidth; ++x)
      {
        int color = image.getPixel(x, lineIx);
        
        Color colorIndexOrNull = palette.tryGet(java.lang.Integer.toHexString(color));
        Err.errN(colorIndexOrNull);
        
        int colorIndex = colorIndexOrNull.getIndex();
        
        data[x] = colorIndex;
      }

      for (int i = 0; i < linePadding; ++i)
      {
        data[imageWidth + i] = 0;
      }
      
      return data;
    }

    /// <summary>
    /// Places each color in the slot named by its index, then reads the slots in order, giving the
    /// colors sorted by index. 255 slots suffice because tryGetColorPalette allows at most 255
    /// colors.
    /// </summary>
    private static Color[] sort(Color[] all)
    {
      Color[] indexed = new Color[255];
      int allSize = all.Length;
      Color[] sorted = new Color[allSize];
      
      for (int i = 0; i < allSize; ++i)
      {
        Color curOrNull = all[i];
        Err.errN(curOrNull);
        
        indexed[curOrNull.getIndex()] = curOrNull;
      }
      
      int pos = 0;
      
      for (int c = 0; c < 255; ++c)
      {
        if (indexed[c] != null)
        {
          sorted[pos++] = indexed[c];
        }
      }
      
      return sorted;
    }

    /// <summary>
    /// Scans rows bottom first and gives each new color the next index in order of first
    /// appearance, keyed by its hex string. Returns null as soon as a new color would exceed
    /// colorsLimit; with a limit of 255, the 256th distinct color ends the scan.
    /// </summary>
    private static ColorPalette tryGetColorPalette(zalvoza.ocean.io.RandomPixelAccessor image, int imageWidth, int imageHeight, int colorsLimit)
    {
      ColorPalette resultOrNull = ColorPalette.EMPTY;
    
      int colorIndex = 0;
      
      for (int y = imageHeight - 1; y >= 0; --y)
      {
        for (int x = 0; x < imageWidth; ++x)
        {
          int color = image.getPixel(x, y);
    
          string key = java.lang.Integer.toHexString(color);
          
          key = (key == null) ? "" : key;
          
          if (!resultOrNull.hasKey(key))
          {
            if (resultOrNull.size() + 1 > colorsLimit)
            {
              return null;
            }
            else
            {
              resultOrNull = resultOrNull.put(Color.create(key, color, colorIndex++));
            }
          }
        }
      }
      
      return resultOrNull;
    }
  }
}
