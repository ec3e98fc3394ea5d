using rs=genrap.reportschema;
using rsbase=genrap.reportschema.@base;

namespace genrap.geom.common
{
    /// <summary>
    /// Defaultni hodnoty geometrie, tyto hodnoty jsou pouzite, kdyz v reportu nic
    /// neni definovano. 
    /// </summary>
    public class DefaultsGeom
    {

        /// <summary>
        /// Nulova delka.
        /// </summary>
        private static readonly rs.@base.Length ZERO_LENGTH = rs.@base.LengthHelper.createZero();
        
        /// <summary>
        /// Neexistujici cara.
        /// </summary>
        private static readonly rs.@base.RSBorderLine NO_LINE = rsbase.RSBorderLine.create(rsbase.LineStyle.createNone(), ZERO_LENGTH, rsbase.Color.createTransparent());

        /// <summary>
        /// Textova baze parametru pisma.
        /// </summary>
        private const System.String DEFAULT_FONTNAME = "Arial";
        
        /// <summary>
        /// The default font size, 12pt as the logic's Defaults.getDefaultFontLength.
        /// </summary>
        private static readonly rs.@base.Length DEFAULT_FONTLENGTH = rsbase.LengthHelper.createPt(12);

        /// <summary>
        /// Hustota pisma je 1, nic se nemeni.
        /// </summary>
        private static readonly rs.@base.Length DEFAULT_DENSITY = rsbase.LengthHelper.createZero();

        /// <summary>
        /// Barva pisma je defaultne cerna.
        /// </summary>
        private static readonly rs.@base.Color DEFAULT_FONTCOLOR = rsbase.Color.createColor("#000000");

        /// <summary>
        /// Barva pozadi pisma je defaultne bila.
        /// </summary>
        private static readonly rs.@base.Color DEFAULT_BGCOLOR = rsbase.Color.createColor("#FFFFFF");

        /// <summary>
        /// Odtrhavani pisma je pryc.
        /// </summary>
        private static readonly rs.@base.Underline DEFAULT_UNDERLINE = rsbase.Underline.createNone();

        /// <summary>
        /// Precharkavani je pryc.
        /// </summary>
        private static readonly rs.@base.Strike DEFAULT_STRIKE = rsbase.Strike.createNone();

        /// <summary>
        /// Horni a dolni index je pryc.
        /// </summary>
        private static readonly rs.@base.SubSup DEFAULT_SUBSUP = rsbase.SubSup.createNone();
        
        /// <summary>
        /// Stinovani je pryc.
        /// </summary>
        private static readonly rs.@base.Shade DEFAULT_SHADE = rsbase.Shade.createNone();

        /// <summary>
        /// Pridava se border-tloustka.
        /// </summary>
        private const bool DEFAULT_BORDER_THICKNESS = true;

        /// <summary>
        /// Nastavení tepovaného pozadí.
        /// </summary>
        private static readonly rs.document.BackgroundStyle DEFAULT_BACKGROUND_STYLE = rs.document.BackgroundStyle.createSolidFill(rsbase.Color.createTransparent());

        // **********************************************************************************
        // New defaults
        /// <summary>
        /// Navazne na rs.document.RSFont.
        /// </summary>
        private static readonly rs.document.RSFont DEFAULT_RSFONT = 
            rs.document.RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);

        // Toto je jen ulehcujici definice pro pouziti prlogiky.
        /// <summary>
        /// False pro snazsi pouziti.
        /// </summary>
        private static readonly java.lang.Boolean False = java.lang.Boolean.FALSE;

        /// <summary>
        /// Navazne na rs.document.RSMargin.
        /// </summary>
        private static readonly rs.document.RSMargin DEFAULT_MARGIN = 
            rs.document.RSMargin.create(ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH);

        /// <summary>
        /// Navazne na rs.document.RSParBorder.
        /// </summary>
        private static readonly rs.document.RSParBorder DEFAULT_BORDER = 
            rs.document.RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);

        /// <summary>
        /// Navazne na rs.document.RSTextAlign.
        /// </summary>
        private static readonly rs.document.RSTextAlign DEFAULT_ALIGN =
            rs.document.RSTextAlign.createJustify();
        
        /// <summary>
        /// Navazne na rs.document.RSLineSpacing.
        /// </summary>
        private static readonly rs.document.RSLineSpacing DEFAULT_LINESPACING = 
            rs.document.RSLineSpacing.createMultiple(1.0);

        /// <summary>
        /// Navazne na rs.document.RSTextIndent.
        /// </summary>
        private static readonly rs.document.RSTextIndent DEFAULT_TEXTINDENT = 
            rs.document.RSTextIndent.createHanging(ZERO_LENGTH);
        // **********************************************************************************

        
        /// <returns>   odsazeni textu v odstavci. </returns>
        public static rs.document.RSLineSpacing getDefaultLineSpacing()
        {
            return DEFAULT_LINESPACING;
        }

        /// <returns>   odsazeni prvniho radku v odstavci. </returns>
        public static rs.document.RSTextIndent getDefaultTextIndent()
        {
            return DEFAULT_TEXTINDENT;
        }

        /// <returns>   default hodnota marginu odstavce. </returns>
        public static rs.document.RSMargin getDefaultMargin()
        {
            return DEFAULT_MARGIN;
        }
        
        /// <returns>   default hodnota zarovnani textu. </returns>

        public static rs.document.RSTextAlign getDefaultTextAlign()
        {
            return DEFAULT_ALIGN;
        }

        /// <returns>   default hodnota okraje odstavce. </returns>
        public static rs.document.RSParBorder getDefaultParBorder()
        {
            return DEFAULT_BORDER;
        }

        /// <returns> default hodnota prechyrtnuti textu. </returns>
        public static rs.@base.Strike getDefaultStrike()
        {
            return DEFAULT_STRIKE;
        }
        
        /// <returns>   default hodnota podtrzeni textu. </returns>
        public static rs.@base.Underline getDefaultUnderline()
        {
            return DEFAULT_UNDERLINE;
        }
        
        /// <returns>   default barvu pozadi odstavce. </returns>
        public static rs.@base.Color getDefaultBgColor()
        {
            return DEFAULT_BGCOLOR;
        }
        
        /// <returns>   defautni barvu pisma. </returns>
        public static rs.@base.Color getDefaultFontColor()
        {
            return DEFAULT_FONTCOLOR;
        }
        
        /// <returns>   vychozi velikost srifty (porovnavaci vlastnost). </returns>
        public static rs.@base.Length getDefaultFontLength()
        {
            return DEFAULT_FONTLENGTH;
        }

        /// <returns>   default RSFont. </returns>
        public static rs.document.RSFont getDefaultRSFont()
        {
            return DEFAULT_RSFONT;
        }

        /// <returns>   vychozi pismo (porovnavaci vlastnost). </returns>
        public static System.String getDefaultFontName()
        {
            return DEFAULT_FONTNAME;
        }
        
        /// <returns>   defaultni nulova delka. </returns>
        public static rs.@base.Length getDefaultZeroLength()
        {
            return ZERO_LENGTH;
        }

        /// Defaultni neexistujici cara.
        public static rs.@base.RSBorderLine getDefaultEmptyBorderLine()
        {
            return NO_LINE;
        }

        /// <returns>   default horni a dolni index. </returns>
        public static rsbase.SubSup getDefaultSubSup()
        {
            return DEFAULT_SUBSUP;
        }

        /// <returns>   default smer vypisu textu zleva doprava. </returns>
        public static rs.document.RSDirection getDefaultTextDirection()
        {
            // A new left-to-right value is built on every call, unlike the shared defaults
            // returned by the other getters.
            return rs.document.RSDirection.createLeftToRight();
        }

        /// <returns>   pridava se thickness u zadaneho borderu. </returns>
        public static bool getDefaultAddBorderThickness()
        {
            return DEFAULT_BORDER_THICKNESS;
        }

        /// <returns>   defaultni styl pozadi. </returns>
        public static rs.document.BackgroundStyle getDeafultBackgroundStyle()
        {
            return DEFAULT_BACKGROUND_STYLE;
        }  
    }
}
