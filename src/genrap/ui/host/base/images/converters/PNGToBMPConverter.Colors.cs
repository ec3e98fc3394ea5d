// The colour writer of PNGToBMPConverter (one RGB value as blue, green, red bytes).
using genrap.ui.host.@base.images.helpers;

namespace genrap.ui.host.@base.images.converters
{
  public partial class PNGToBMPConverter
  {
    /// <summary>
    /// Writes the low three bytes of an RGB value in bitmap order: blue, green, red. Palette
    /// entries add their reserved byte after it.
    /// </summary>
    private static void addColor(java.io.ByteArrayOutputStream data, int color)
    {
      ByteWriter.addUInt1(data, color & 0xFF);
      ByteWriter.addUInt1(data, (color >> 8) & 0xFF);
      ByteWriter.addUInt1(data, (color >> 16) & 0xFF);
    }
  }
}
