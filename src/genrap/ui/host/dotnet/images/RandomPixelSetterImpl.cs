/*
 * Wraps a 24-bit RGB bitmap that callers fill pixel by pixel and then flush once as PNG bytes in
 * signed form. tryFlush disposes the bitmap, so no setPixel call may follow it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using genrap.ui.host.@base.images.intf;

namespace genrap.ui.host.dotnet.images
{
	/// <summary>
	/// RandomPixelSetterImpl 
	/// </summary>
	public class RandomPixelSetterImpl : RandomPixelSetter
	{		
		private readonly Bitmap image;

		public static RandomPixelSetter createEmpty(int width, int height)
		{
			Bitmap bm = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			return new RandomPixelSetterImpl(bm);
		}

		private RandomPixelSetterImpl(Bitmap image)
		{
			this.image = image;
		}

		public RandomPixelSetterImpl()
		{			
			this.image = new Bitmap(10, 10, PixelFormat.Format24bppRgb);
		}

		/// <summary>
		/// The color is a packed ARGB int; the 24-bit format keeps no alpha.
		/// </summary>
		public void setPixel(int x, int y, int color)
		{
			image.SetPixel(x, y, Color.FromArgb(color));
		}

		public sbyte[] tryFlush()
		{
			MemoryStream ms = new MemoryStream();
			this.image.Save(ms, ImageFormat.Png);

			this.image.Dispose();

			byte[] bc = ms.ToArray();
			sbyte[] result = new sbyte[bc.Length];
			// unchecked keeps each byte's bits, e.g. 255 becomes -1.
			for(int i=0;i<bc.Length;++i){
				result[i] = unchecked((sbyte)bc[i]);
			}
			try
			{
				ms.Close();
			}
			catch (Exception)
			{
				return null;
			}
			return result;
		}
	}
}
