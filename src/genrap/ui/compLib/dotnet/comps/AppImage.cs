/*
 * Wraps one image from an ImageSet as a painted component. create passes invokeCreate and its
 * arguments to UIThread.postDlg and casts what comes back to CompHandle. The constructor fetches
 * the image and fixes a preferred size equal to the image's pixel width and height. It then
 * registers doPaint with a PaintControl, and getHandle bundles the native control, that size model
 * and gotoClose into the handle.
 */
namespace genrap.ui.compLib.dotnet.comps
{
    using System;
    using System.Drawing;

    using genrap.ui.compLib.dotnet.helpers;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.framework.types;

    using ocean.common;
    using ocean.delegates;
    using ocean.models;
    using Color = System.Drawing.Color;
    using Image = System.Drawing.Image;
    using Size = System.Drawing.Size;



    public class AppImage
    {
        public static CompHandle create(int imageIndex, ImageSet imageSet)
        {
            Delegate d = new Create(invokeCreate);
            return (CompHandle)UIThread.postDlg(d, imageIndex, imageSet);
        }

        private delegate CompHandle Create(int imageIndex, ImageSet imageSet);

        public AppImage(int imageIndex, ImageSet imageSet)
        {
			image = imageSet.getAppImage(imageIndex);
			prefSizeM = getPrefSize();
			comp = PaintControl.create(new PaintControl.PaintHandler(doPaint));
        }

		private Model getPrefSize()
		{
			// Built once in the constructor from the image's own dimensions; a 16×16 image gives a
			// Dim of 16×16.
			return new ConstModel(Dim.create(image.Width, image.Height));
		}

		private static CompHandle invokeCreate(int imageIndex, ImageSet imageSet)
        {
			return new AppImage(imageIndex, imageSet).getHandle();
        }

		private CompHandle getHandle() 
        {
			return CompHelper.createHandle(comp.getNativeComp(), prefSizeM, new CompHelper.GotoClose(gotoClose));
        }

        private readonly PaintControl comp;
		private readonly Model prefSizeM;
		private readonly Image image;

		private void gotoClose()
		{ }

		private void doPaint(Graphics g, Size size, Color bg)
		{
			// The image is drawn from the origin at the preferred size. The size and bg arguments
			// are not used, so a larger control shows the image at its own size in the top left
			// corner.
			int w = ((Dim)prefSizeM.get()).getW();
			int h = ((Dim)prefSizeM.get()).getH();
			g.DrawImage(image, 0, 0, w, h);
		}
	}
}
