namespace genrap.ui.compLib.dotnet.helpers {
	using System;
	using System.Drawing;
	using genrap.ui.framework;
	using ocean.common;
	/// <summary> Various icon helper utilities.<p/> 
	/// WORKAROUND: when creating an Icon from image data, the icons are sometimes
	/// displayed incorrectly, so we create first an image from data and then
	/// we create an icon from the given image. Needed when using non default
	/// toolbar button sizes.
	/// 
	/// </summary>
	public class IconHelper {
		/// <summary>
		/// The image is drawn onto a new 32x32 bitmap and the icon is made from that bitmap, which
		/// also scales images of other sizes to 32x32.
		/// </summary>
		public static Icon GetIcon32x32_(ImageSet imageSet, int ix) {
			Image eimg = imageSet.getImage32x32(ix);
			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ICON_DIM, ICON_DIM);
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
			g.DrawImage(eimg, 0, 0, ICON_DIM, ICON_DIM);
			// GetHicon makes a native icon handle that Icon.FromHandle does not own, so the
			// icon is copied into one that owns its handle and that first handle is destroyed
			// (through user32, which Mono has not).
			IntPtr ptr = bmp.GetHicon();
			System.Drawing.Icon ico;
			using (System.Drawing.Icon tmp = System.Drawing.Icon.FromHandle(ptr)) {
				ico = (System.Drawing.Icon)tmp.Clone();
			}
			if (Environment.OSVersion.Platform != PlatformID.Unix)
				DestroyIcon(ptr);
			return ico;
		}
		private static readonly int ICON_DIM = 32;
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);
	}
}
