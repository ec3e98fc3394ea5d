/*
 * Extracts the first embedded bitmap from metafile bytes and converts it to PNG through
 * BMPToPNGConverter. After checking the header, it walks the records and skips the parameters of
 * each until it meets a stretch-blit or stretch-DIB record. It reads that record's fixed
 * parameters, then hands the rest of the stream, now at the bitmap, to the converter. The result
 * is null when the header size does not match, or when no such record comes before the terminating
 * record or the end of data.
 */
using genrap.ui.host.@base.images.helpers;
using genrap.ui.host.@base.images.intf;
using genrap.ui.host.@base.images.types;

namespace genrap.ui.host.@base.images.converters
{
  public class WMFToPNGConverter
  {
    public static sbyte[] tryConvertWMFToPNG(sbyte[] wmfData, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory)
    {
      sbyte[] resultOrNull = tryConvert(new java.io.ByteArrayInputStream(wmfData), rpsFactory);
      
      return resultOrNull;
    }

    private static sbyte[] tryConvert(java.io.ByteArrayInputStream data, RPSFactory rpsFactory)
    {
      sbyte[] resultOrNull;
      WMFHeader headerOrNull = tryReadWMFHeader(data);
      
      if (headerOrNull == null)
      {
        resultOrNull = null;
      }
      else
      {
        resultOrNull = tryFindImage(data, rpsFactory);
      }
      
      return resultOrNull;
    }

    /// <summary>
    /// Reads the 18-byte header in the order PNGToWMFConverter writes it. Only the header size is
    /// checked; a mismatch returns null after four bytes have been consumed.
    /// </summary>
    private static WMFHeader tryReadWMFHeader(java.io.ByteArrayInputStream data)
    {
      int file = ByteReader.readUInt2(data);
      int headerSize = ByteReader.readUInt2(data);
      
      WMFHeader resultOrNull;
      
      if (headerSize != WMFDict.WMF_HEADER_SIZE)
      {
        resultOrNull = null;
      }
      else
      {
        int windowsVersion = ByteReader.readUInt2(data);
        int fileSize = ByteReader.readUInt4(data);
        int maxRecordSize = ByteReader.readUInt2(data);
        int maxRecordSizeInBytes = ByteReader.readUInt4(data);
        int paramsNum = ByteReader.readUInt2(data);
        
        resultOrNull = WMFHeader.create(file, headerSize, windowsVersion, fileSize, maxRecordSize,
            maxRecordSizeInBytes, paramsNum);
      }
      
      return resultOrNull;
    }

    /// <summary>
    /// The loop stops at the terminating record, at the first image record, or when the stream runs
    /// out, which keeps readWMFRecord from reading past the end.
    /// </summary>
    private static sbyte[] tryFindImage(java.io.ByteArrayInputStream data, RPSFactory rpsFactory)
    {
      sbyte[] resultOrNull = null;
      WMFRecord recordOrNull = readWMFRecord(data);

      while (recordOrNull.getFunction() != WMFDict.ENDING_FUNCTION)
      {
        if (recordOrNull.getFunction() == WMFDict.STRETCH_BLT_WMF_OPCODE)
        {
          resultOrNull = tryConvertStretchBlt(data, rpsFactory);
          break;
        }
        
        if (recordOrNull.getFunction() == WMFDict.STRETCH_DIBITS_WMF_OPCODE)
        {
          resultOrNull = tryConvertDIBits(data, rpsFactory);
          break;
        }

        if (data.available() <= 0)
        {
          break;
        }

        recordOrNull = readWMFRecord(data);
      }
      
      return resultOrNull;
    }

    private static WMFRecord readWMFRecord(java.io.ByteArrayInputStream data)
    {
      int recordSize = ByteReader.readUInt4(data);
      int function = ByteReader.readUInt2(data);

      // The two image opcodes keep their parameters unread so the conversion methods can parse
      // them. For any other record, the size counts 16-bit words including the 3-word header, so
      // size minus 3 gives the words to skip; a SetMapMode record of size 4 skips one word.
      switch (function)
      {
        case WMFDict.STRETCH_BLT_WMF_OPCODE :
        case WMFDict.STRETCH_DIBITS_WMF_OPCODE :
          break;
        default :
          readWMFParameters(data, recordSize - 3);
          break;
      }
      
      return WMFRecord.create(recordSize, function);
    }

    private static void readWMFParameters(java.io.ByteArrayInputStream data, int paramsNum)
    {
      // Stops early at the end of the stream, so a size larger than the remaining data does not
      // keep reading.
      for (int i = 0; i < paramsNum && data.available() > 0; ++i)
      {
        ByteReader.readUInt2(data);
      }
    }

    private static sbyte[] tryConvertStretchBlt(java.io.ByteArrayInputStream data, RPSFactory rpsFactory)
    {
        // These reads consume the 20 parameter bytes doStretchBlt writes, leaving the stream at
        // the bitmap info header.
        int rop3 = ByteReader.readUInt4(data);
        int bitmapHeight = ByteReader.readUInt2(data);
        int bitmapWidth = ByteReader.readUInt2(data);
        int ySrc = ByteReader.readUInt2(data);
        int xSrc = ByteReader.readUInt2(data);
        int ySrcExt = ByteReader.readUInt2(data);
        int xSrcExt = ByteReader.readUInt2(data);
        int yDest = ByteReader.readUInt2(data);
        int xDest = ByteReader.readUInt2(data);
        
        sbyte[] resultOrNull =
            BMPToPNGConverter.tryConvertBMPToPNG(data, true, rpsFactory);
        
        return resultOrNull;
    }

    private static sbyte[] tryConvertDIBits(java.io.ByteArrayInputStream data, RPSFactory rpsFactory)
    {
      // Six fields, 22 bytes in all, are read in this order before the bitmap is handed on.
      int usage = ByteReader.readUInt2(data);
      int bitCountc = ByteReader.readUInt4(data);
      int ray = ByteReader.readUInt4(data);
      int xDest = ByteReader.readUInt4(data);
      int yDest = ByteReader.readUInt4(data);
      int skipLines = ByteReader.readUInt4(data);
      
      sbyte[] resultOrNull =
          BMPToPNGConverter.tryConvertBMPToPNG(data, true, rpsFactory);
      
      return resultOrNull;
    }
  }
}
