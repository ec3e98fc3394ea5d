/*
 * Barcode factory that renders an image description to PNG bytes through ImageRenderer. It uses
 * one WinImageCache, created with the factory and passed to every render.
 */
using genrap.ui.brireRelmpLib.@base;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.renderschema;
using genrap.ui.brireRelmpLib.dotnet.image;
using schema.runtime.datatypes;
using genrap.ui.brireRelmpLib.dotnet.helpers;


namespace genrap.ui.brireRelmpLib.dotnet.intf
{
    public class WinBarcodeFactory : BarcodeFactory
    {
        private WinImageCache wic;

        private WinBarcodeFactory() 
        {
            wic = WinImageCache.create();
        }
	
        public static WinBarcodeFactory create() 
        {
            return new WinBarcodeFactory();
        }

        public SchemaBinary renderAsBlob(ImageDesc im, FontMS fms)
        {
            return ImageRenderer.renderAsBlob(im, fms, wic);
        }
    }
}
