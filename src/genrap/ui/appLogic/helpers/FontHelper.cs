/*
 * Builds the default font used when no other font option is given. It is Arial at 12 pt, black
 * text, and the colour held in `transparent`, with every style flag and effect switched off.
 */
namespace genrap.ui.appLogic.helpers {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.logic.intf.types;
    using genrap.reportschema.@base;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.compLib.types;
    using ocean.common;
    using Color = genrap.reportschema.@base.Color;
    
    
    public class FontHelper {
        
        public FontHelper() {
        }
        
        public static FontOption getDefaultFontOption() {
            Color color = Color.createColor(ColorHelper.toString(RGB.create(0, 0, 0)));
            Color transparent = Color.createColor(ColorHelper.toString(RGB.create(255, 255, 255)));
            // Each colour is made by turning an RGB triple into text with ColorHelper and parsing
            // it back with Color.createColor. LengthHelper.createZero fills the second length
            // argument, and the two FALSE flags and the four createNone effects leave the font
            // unstyled.
            return FontOption.create("Arial", LengthHelper.createPt(12.0), LengthHelper.createZero(), color, transparent, java.lang.Boolean.FALSE, java.lang.Boolean.FALSE, genrap.reportschema.@base.Strike.createNone(), genrap.reportschema.@base.SubSup.createNone(), genrap.reportschema.@base.Underline.createNone(), genrap.reportschema.@base.Shade.createNone());
        }
    }
}
