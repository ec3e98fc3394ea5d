/*
 * Wraps a pixel image in an in-memory Windows Metafile. The metafile holds a header, setup records
 * that map the window to the image size, one stretch-blit record carrying the bitmap from
 * PNGToBMPConverter, a restore record and a terminating record. Sizes known only at the end are
 * written as zero placeholders, their byte offsets are kept, and replaceComputedSizes patches them
 * into the finished array. Metafile sizes count 16-bit words, which is why byte lengths are
 * halved.
 */
using genrap.ui.host.@base.images.helpers;

namespace genrap.ui.host.@base.images.converters
{
  public class PNGToWMFConverter
  {
    public static sbyte[] tryConvertPNGToWMF(zalvoza.ocean.io.RandomPixelAccessor image, bool tryCompress)
    {
      java.io.ByteArrayOutputStream data = new java.io.ByteArrayOutputStream();
      int imageWidth = image.getWidth();
      int imageHeight = image.getHeight();
      // Offset of the first header byte; the total size is measured from here.
      int totalBeg = data.size();

      ByteWriter.addLittleEndianUInt2(data, WMFDict.FILE_IN_MEMORY);
      ByteWriter.addLittleEndianUInt2(data, WMFDict.WMF_HEADER_SIZE);
      ByteWriter.addLittleEndianUInt2(data, WMFDict.WINDOWS_VERSION);
      
      int totalEnd, imageFunctionEnd;
      // Offset of the 4-byte file size, written as 0 and patched later.
      int totalSizePos = data.size();
      
      ByteWriter.addLittleEndianUInt4(data, 0);
      
      int maxRecordSizePos;
      // WMF_PARAMS_NUM (0) fills the 2-byte field that precedes the maximum record size.
      int maxRecordSizeValue = WMFDict.WMF_PARAMS_NUM;
      
      ByteWriter.addLittleEndianUInt2(data, maxRecordSizeValue);
      // Offset of the 4-byte maximum record size, later patched with the stretch-blit record's
      // word count.
      maxRecordSizePos = data.size();
      ByteWriter.addLittleEndianUInt4(data, 0);
      
      int imageFunctionBeg, imageFunctionSizePos;
      
      ByteWriter.addLittleEndianUInt2(data, WMFDict.WMF_PARAMS_NUM);
      
      doSetMapMode(data, WMFDict.WMF_MM_ANISOTROPIC);
      doSetWindowOrigin(data, 0, 0);
      // The extents are one larger than the image in each direction, with the vertical extent
      // written before the horizontal one.
      doSetWindowExt(data, imageHeight + 1, imageWidth + 1);
      doSaveDC(data);
      doSetStretchBltMode(data, WMFDict.WMF_MAX_STRETCH_BLT_MODE);
      
      // The image record starts here, so its size field sits at this same offset;
      // addFunctionHeader writes 0 there for now.
      imageFunctionBeg = imageFunctionSizePos = data.size();
      
      doStretchBlt(image, imageWidth, imageHeight, data, 0, 0, tryCompress);
      imageFunctionEnd = data.size();
      doRestoreDC(data);
      
      totalEnd = data.size();
      
      doTerminate(data);
      
      // Patching works on the array, since the stream only appends.
      sbyte[] resultOrNull = data.toByteArray();
    
      replaceComputedSizes(resultOrNull, totalBeg, totalEnd, imageFunctionBeg,
            imageFunctionEnd, totalSizePos, maxRecordSizePos, imageFunctionSizePos);
        
      return resultOrNull;
    }

    /// <summary>
    /// The terminating record is a bare 3-word header with function 0, the value WMFToPNGConverter
    /// stops on.
    /// </summary>
    private static void doTerminate(java.io.ByteArrayOutputStream data)
    {
      addFunctionHeader(data, 3, WMFDict.ENDING_FUNCTION);
    }

    /// <summary>
    /// Overwrites three 4-byte placeholders with little-endian word counts. Every part of the image
    /// record has even length: 26 bytes of header and parameters, the 40-byte bitmap header, 4-byte
    /// palette entries and pixel data padded to multiples of 4. Halving is therefore exact. The
    /// image record also gives the maximum record size, since the other records are at most 5
    /// words.
    /// </summary>
    private static void replaceComputedSizes(sbyte[] dataOrNull, int totalBeg, int totalEnd,
        int imageFunctionBeg, int imageFunctionEnd, int totalSizePos, int maxRecordSizePos,
        int imageFunctionSizePos)
    {
      if (dataOrNull != null)
      {
        java.io.ByteArrayOutputStream tmpData = new java.io.ByteArrayOutputStream();
        
        ByteWriter.addLittleEndianUInt4(tmpData, (imageFunctionEnd - imageFunctionBeg) / 2);
        
        // write image function record size
        java.lang.System.arraycopy(tmpData.toByteArray(), 0, dataOrNull, imageFunctionSizePos, 4);
        
        // write maximum record size
        java.lang.System.arraycopy(tmpData.toByteArray(), 0, dataOrNull, maxRecordSizePos, 4);
        
        tmpData = new java.io.ByteArrayOutputStream();
        
        ByteWriter.addLittleEndianUInt4(tmpData, (totalEnd - totalBeg) / 2);
        
        // write total meta file size
        java.lang.System.arraycopy(tmpData.toByteArray(), 0, dataOrNull, totalSizePos, 4);
      }
    }

    /// <summary>
    /// Writes the raster operation and eight 2-byte rectangle values, then the bitmap header,
    /// palette and pixels directly after. The record size stays 0 until replaceComputedSizes fills
    /// it.
    /// </summary>
    private static void doStretchBlt(zalvoza.ocean.io.RandomPixelAccessor image, int imageWidth, int imageHeight,
                      java.io.ByteArrayOutputStream data, int xPos, int yPos, bool tryCompress)
    {
      addFunctionHeader(data, 0, WMFDict.STRETCH_BLT_WMF_OPCODE);
      ByteWriter.addLittleEndianUInt4(data, WMFDict.WMF_SRC_COPY);
      ByteWriter.addLittleEndianUInt2(data, imageHeight);
      ByteWriter.addLittleEndianUInt2(data, imageWidth);
      ByteWriter.addLittleEndianUInt2(data, xPos);
      ByteWriter.addLittleEndianUInt2(data, yPos);
      ByteWriter.addLittleEndianUInt2(data, imageHeight);
      ByteWriter.addLittleEndianUInt2(data, imageWidth);
      ByteWriter.addLittleEndianUInt2(data, xPos);
      ByteWriter.addLittleEndianUInt2(data, yPos);
      
      // write image that it is defined after following flags
      PNGToBMPConverter.writePNGasBMP(data, image, tryCompress);
    }

    private static void doSetMapMode(java.io.ByteArrayOutputStream data, int mode)
    {
      // Record sizes here count 16-bit words including the 3-word header; 4 words is the header
      // plus one 2-byte parameter.
      addFunctionHeader(data, 4, WMFDict.SET_MAP_MODE_WMF_OPCODE);
      ByteWriter.addLittleEndianUInt2(data, mode);
    }

    private static void doSetWindowOrigin(java.io.ByteArrayOutputStream data, int xPos, int yPos)
    {
      addFunctionHeader(data, 5, WMFDict.SET_WINDOW_ORIGIN_WMF_OPCODE);
      ByteWriter.addLittleEndianUInt2(data, xPos);
      ByteWriter.addLittleEndianUInt2(data, yPos);
    }

    private static void doSetWindowExt(java.io.ByteArrayOutputStream data, int vertical, int horizontal)
    {
      addFunctionHeader(data, 5, WMFDict.SET_WINDOW_EXT_WMF_OPCODE);
      ByteWriter.addLittleEndianUInt2(data, vertical);
      ByteWriter.addLittleEndianUInt2(data, horizontal);
    }

    private static void doSaveDC(java.io.ByteArrayOutputStream data)
    {
      addFunctionHeader(data, 3, WMFDict.SAVE_DC_WMF_OPCODE);
    }

    private static void doSetStretchBltMode(java.io.ByteArrayOutputStream data, int mode)
    {
      addFunctionHeader(data, 4, WMFDict.SET_STRETCH_BLT_MODE_WMF_OPCODE);
      ByteWriter.addLittleEndianUInt2(data, mode);
    }

    private static void doRestoreDC(java.io.ByteArrayOutputStream data)
    {
      addFunctionHeader(data, 4, WMFDict.RESTORE_DC_WMF_OPCODE);
      // 0xFFFF is -1 as a 16-bit value, which restores the most recently saved state, pairing with
      // doSaveDC.
      ByteWriter.addLittleEndianUInt2(data, 0xFFFF);
    }

    /// <summary>
    /// Every record starts with its size as 4 bytes and its opcode as 2 bytes.
    /// </summary>
    private static void addFunctionHeader(java.io.ByteArrayOutputStream data, int size, int opCode)
    {
      ByteWriter.addLittleEndianUInt4(data, size);
      ByteWriter.addLittleEndianUInt2(data, opCode);
    }
  }
}
