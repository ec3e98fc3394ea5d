namespace genrap.ui.host.@base.images.helpers
{
  public class ByteReader
  {
    public static int readUInt1(java.io.ByteArrayInputStream data)
    {
      // Returns one unsigned byte in the range 0 to 255, or -1 once the stream is exhausted.
      int value = data.read();
      
      return value;
    }

    // Little-endian reads, as BMP and WMF store their fields; each byte is read with readUInt1.
    public static int readUInt2(java.io.ByteArrayInputStream data)
    {
      int b0 = readUInt1(data);
      int b1 = readUInt1(data);
      return b0 | (b1 << 8);
    }

    public static int readUInt3(java.io.ByteArrayInputStream data)
    {
      int low = readUInt2(data);
      return low | (readUInt1(data) << 16);
    }

    public static int readUInt4(java.io.ByteArrayInputStream data)
    {
      int low = readUInt2(data);
      return low | (readUInt2(data) << 16);
    }
  }
}
