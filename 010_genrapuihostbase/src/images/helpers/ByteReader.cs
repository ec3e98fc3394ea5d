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
  }
}
