/*
 * Appends single bytes and little-endian 16- and 32-bit values to a byte stream, building each
 * wider write from two narrower ones, low half first.
 */
namespace genrap.ui.host.@base.images.helpers
{
  public class ByteWriter
  {
    public static void addUInt1(java.io.ByteArrayOutputStream data, int input)
    {
      data.write(input);
    }

    // Little-endian writes, lowest byte first, as BMP and WMF store their fields.
    public static void addLittleEndianUInt2(java.io.ByteArrayOutputStream data, int input)
    {
      addUInt1(data, input & 0xFF);
      addUInt1(data, (input >> 8) & 0xFF);
    }

    public static void addLittleEndianUInt4(java.io.ByteArrayOutputStream data, int input)
    {
      // For example, 0x12345678 is written as bytes 78, 56, 34, 12.
      addLittleEndianUInt2(data, input & 0xFFFF);
      addLittleEndianUInt2(data, (input >> 16) & 0xFFFF);
    }
  }
}
