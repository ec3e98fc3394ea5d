// genrap.pdfgenerator.images.ImagePixels: the stored image (PNG bytes) as 8-bit RGB rows for the PDF and PostScript image writers.
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.images
{
	public class ImagePixels
	{
		/// <summary>
		/// Decodes the image and scales it to width x height pixels; rows run top to bottom, three
		/// bytes (red, green, blue) a pixel, transparent parts laid over white.
		/// </summary>
		public static ByteArrayContainer toRgb(schema.runtime.datatypes.SchemaBinary image, int width, int height)
		{
			sbyte[] src = image.get();
			byte[] data = new byte[src.Length];
			System.Buffer.BlockCopy(src, 0, data, 0, src.Length);
			sbyte[] rgb = new sbyte[width * height * 3];
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data))
			using (System.Drawing.Image decoded = System.Drawing.Image.FromStream(ms))
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
			{
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
				{
					g.Clear(System.Drawing.Color.White);
					g.DrawImage(decoded, 0, 0, width, height);
				}
				int k = 0;
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						System.Drawing.Color c = bmp.GetPixel(x, y);
						rgb[k++] = unchecked((sbyte) c.R);
						rgb[k++] = unchecked((sbyte) c.G);
						rgb[k++] = unchecked((sbyte) c.B);
					}
				}
			}
			return new ByteArrayContainer(rgb, 0, rgb.Length);
		}
	}
}
