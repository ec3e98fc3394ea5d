// zalvoza.ocean.io.RandomPixelAccessor: the decoded pixels of an image file (PNG and the other GDI+ formats).
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace zalvoza.ocean.io
{
	/// <summary>
	/// An image decoded once into memory, read pixel by pixel as ARGB ints (the form
	/// Color.ToArgb gives, alpha in the top byte).
	/// </summary>
	public sealed class RandomPixelAccessor
	{
		private readonly int width;
		private readonly int height;
		/// <summary>
		/// Row by row from the top left.
		/// </summary>
		private readonly int[] pixels;

		private RandomPixelAccessor(int width, int height, int[] pixels)
		{
			this.width = width;
			this.height = height;
			this.pixels = pixels;
		}

		/// <summary>
		/// Decodes the image file held in data; null when data is not an image GDI+ can read.
		/// </summary>
		public static RandomPixelAccessor tryCreate(sbyte[] data)
		{
			if (data == null)
			{
				return null;
			}
			byte[] bytes = new byte[data.Length];
			Buffer.BlockCopy(data, 0, bytes, 0, data.Length);
			try
			{
				using (MemoryStream ms = new MemoryStream(bytes))
				using (Bitmap bm = new Bitmap(ms))
				{
					int w = bm.Width;
					int h = bm.Height;
					int[] px = new int[w * h];
					for (int y = 0; y < h; y++)
					{
						for (int x = 0; x < w; x++)
						{
							px[y * w + x] = bm.GetPixel(x, y).ToArgb();
						}
					}
					return new RandomPixelAccessor(w, h, px);
				}
			}
			catch (ArgumentException)
			{
				// GDI+ reports data it cannot decode as an invalid parameter.
				return null;
			}
			catch (ExternalException)
			{
				return null;
			}
		}

		public int getWidth()
		{
			return width;
		}

		public int getHeight()
		{
			return height;
		}

		/// <summary>
		/// The ARGB colour at column x, row y (0,0 is the top left).
		/// </summary>
		public int getPixel(int x, int y)
		{
			if (x < 0 || x >= width || y < 0 || y >= height)
			{
				throw new java.lang.IndexOutOfBoundsException("Pixel " + x + "," + y + " outside " + width + "x" + height);
			}
			return pixels[y * width + x];
		}
	}
}
