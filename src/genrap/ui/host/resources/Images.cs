/*
 * Supplies images, the application icon and cursors from resources embedded next to the Images
 * type. Strip images are cut into square tiles for 16- and 32-pixel sizes.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;

namespace genrap.ui.host.resources
{
	public class Images
	{
		private const string IMAGES_FILE = "Images.png";
		private const string IMAGES_32x32_FILE = "Images32x32.png";
		private const string APP_ICON_FILE = "AppIcon.ico";

		private const int IMAGE_DIM = 16;
		private const int IMAGE_32x32_DIM = 32;

		public static System.Windows.Forms.Cursor[] getCursors()
		{
			return genrap.ui.host.resources.cursors.dotnet.Cursors.getCursors();
		}


		private static Image[] getImages(string images_file, int image_dim)
		{
			// The Bitmap(Type, string) constructor finds the resource by the type's namespace plus
			// the file name.
			Bitmap images = new Bitmap(typeof(Images), images_file);
			// Integer division drops any partial tile. For example, a 100-pixel-wide strip at 16
			// pixels gives 6 tiles, and the last 4 columns are ignored.
			int images_count = images.Width/image_dim;
			Image[] result = new Image[images_count];
			Size image_size = new Size(image_dim, image_dim);
			Point pos = new Point(0, 0);
			for (int i=0; i<images_count; i++)
			{
				// Tiles are taken left to right from the top row only, so strip rows below
				// image_dim are never used.
				result[i] = images.Clone(new Rectangle(pos, image_size), PixelFormat.Undefined);
				pos.X += image_dim;
			}
			return result;
		}

		public static Image[] getImages()
		{
			return getImages(IMAGES_FILE, IMAGE_DIM);
		}

		public static Image[] getImages32x32()
		{
			return getImages(IMAGES_32x32_FILE, IMAGE_32x32_DIM);
		}

		public static Hashtable getIcons()
		{
			Hashtable icons = new Hashtable();
			Icon icon = new Icon(typeof(Images), APP_ICON_FILE);
			// The icon is stored under the integer key 1.
			icons.Add(1, icon);
			return icons;
		}

		public static Image[] getAppImages()
		{
			int appImagesSize = 1;
			Image[] appImages = new Image[appImagesSize];
			Bitmap OriginalImage = getAppImage("logo_horiz.png");

			appImages[0] = OriginalImage;
			return appImages;
		}

		private static Bitmap getAppImage(string filename)
		{
			return new Bitmap(typeof(Images), filename);
		}
	}
}
