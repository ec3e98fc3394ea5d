/*
 * Chart factory that renders an image description to PNG bytes through ImageRenderer. It uses one
 * WinImageCache, created with the factory and passed to every render.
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
    public class WinChartFactory : ChartFactory
    {
        private WinImageCache wic;

        private WinChartFactory() 
        {
            wic = WinImageCache.create();
        }

        public static WinChartFactory create()
        {
            return new WinChartFactory();
        }

        public SchemaBinary renderAsBlob(ImageDesc vchart, FontMS fms)
        {
            return ImageRenderer.renderAsBlob(vchart, fms, wic);
        }
   
    }
}
