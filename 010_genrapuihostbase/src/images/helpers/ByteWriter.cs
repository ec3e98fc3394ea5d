namespace genrap.ui.host.@base.images.helpers
{
  public class ByteWriter
  {
    public static void addUInt1(java.io.ByteArrayOutputStream data, int input)
    {
      data.write(input);
    }
  }
}
