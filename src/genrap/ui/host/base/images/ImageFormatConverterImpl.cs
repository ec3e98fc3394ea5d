/*
 * Implements the app-logic image conversion interface for PNG to WMF, and offers WMF-to-PNG and
 * BMP-to-PNG conversion as static helpers. Each delegates to a converter class and reports failure
 * with null.
 */
using System;
using com.ms.vjsharp.lang;

namespace genrap.ui.host.@base.images {
    
    
    public class ImageFormatConverterImpl : genrap.ui.appLogic.intf.converter.ImageFormatConverter {
        
        /// <summary>
        /// Returns null when RandomPixelAccessor cannot be created from the bytes, before any
        /// conversion is tried.
        /// </summary>
        public virtual System.SByte[] tryConvertPngToWmf(System.SByte[] imageData, bool tryCompress) {
            zalvoza.ocean.io.RandomPixelAccessor pngAccessor = zalvoza.ocean.io.RandomPixelAccessor.tryCreate(imageData);
            if (( (pngAccessor == null) != false )) {
                return null;
            }
            return genrap.ui.host.@base.images.converters.PNGToWMFConverter.tryConvertPNGToWMF(pngAccessor, tryCompress);
        }
        
        public static System.SByte[] tryConvertWMFToPNG(System.SByte[] wmfData, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory) {
            return genrap.ui.host.@base.images.converters.WMFToPNGConverter.tryConvertWMFToPNG(wmfData, rpsFactory);
        }
        
        public static System.SByte[] tryConvertBMPToPNG(System.SByte[] bmpData, genrap.ui.host.@base.images.intf.RPSFactory rpsFactory) {
            // wmf is passed as false, so the bytes must start with the full BMP file header.
            return genrap.ui.host.@base.images.converters.BMPToPNGConverter.tryConvertBMPToPNG(bmpData, false, rpsFactory);
        }
    }
}
