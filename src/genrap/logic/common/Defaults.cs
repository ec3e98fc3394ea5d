/*
 * Holds the fallback formatting values for report text, cells, borders and fonts as static fields
 * built once, and exposes each of them through a getter. Every getter except getDefaultDirection
 * and getDefaultAddBorderThickness returns the same shared instance on each call. Several fields
 * are built from earlier ones, so the order of declarations matters.
 */
using System;
using ms = com.ms.vjsharp.lang;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.logic.intf.types;
using ocean.common;
using genrap.logic.appliers.helpers;
namespace genrap.logic.common {

public class Defaults /*nm:Defaults*/{
    /// <summary>
    /// Static readonly initializers run in textual order. Fields below that use this one, such as
    /// NO_LINE, must stay after it, or they would see null.
    /// </summary>
    private static readonly Length ZERO_LENGTH = LengthHelper.createZero();
    /// <summary>
    /// This 0.1 cm length is used on all four sides of the default cell margin.
    /// </summary>
    private static readonly Length ZERO_COMA_ONE_LENGTH = LengthHelper.createCm(0.1);
    /// <summary>
    /// An invisible border line: no line style, zero width and a transparent colour. It fills every
    /// side of the default paragraph border and is also returned as the empty border line.
    /// </summary>
    private static readonly RSBorderLine NO_LINE = RSBorderLine.create(LineStyle.createNone(), ZERO_LENGTH, Color.createTransparent());
    /// <summary>
    /// A solid black 1 pt line of the RSBorderLine type.
    /// </summary>
    private static readonly RSBorderLine DEFAULT_LINE = RSBorderLine.create(LineStyle.createSolid(), LengthHelper.createPt(1.0), Color.createColor("#000000"));
    /// <summary>
    /// The same solid black 1 pt look as DEFAULT_LINE, but built as the BorderLine type for callers
    /// that need that type.
    /// </summary>
    private static readonly BorderLine DEFAULT_BORDER_LINE = BorderLine.create(LineStyle.createSolid(), LengthHelper.createPt(1.0), Color.createColor("#000000"));
    private static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE = BackgroundStyle.createSolidFill(Color.createTransparent());
    /// <summary>
    /// A style in which every font option, every other style slot and every margin side is null, so
    /// it sets nothing.
    /// </summary>
    private static readonly ELStyle EMPTY = ELStyle.create(FontOption.create(null, null, null, null, null, null, null, null, null, null, null), null, null, null, null, null, MarginModify.create(null, null, null, null), null, null, null, null);
    private const string DEFAULT_FONTNAME = "Times New Roman";
    private static readonly Length DEFAULT_FONTLENGTH = LengthHelper.createPt(12);
    private static readonly Length DEFAULT_DENSITY = LengthHelper.createZero();
    private static readonly Color DEFAULT_FONTCOLOR = Color.createColor("#000000");
    private static readonly Color DEFAULT_BGCOLOR = Color.createTransparent();
    private static readonly Underline DEFAULT_UNDERLINE = Underline.createNone();
    private static readonly Strike DEFAULT_STRIKE = Strike.createNone();
    private static readonly SubSup DEFAULT_SUBSUP = SubSup.createNone();
    private static readonly Shade DEFAULT_SHADE = Shade.createNone();
    private static readonly RSHTabPosArray DEFAULT_HTABPOS = RSHTabPosArray.EMPTY;
    private const bool DEFAULT_BORDER_THICKNESS = false;
    /// <summary>
    /// Boxed Java false, passed as the bold and italic arguments of the default font, which take
    /// java.lang.Boolean and not bool.
    /// </summary>
    private static readonly java.lang.Boolean False = java.lang.Boolean.FALSE;
    /// <summary>
    /// The complete default font: 12 pt Times New Roman, zero density, black text on a transparent
    /// background, not bold or italic, and no strike, sub/superscript, underline or shade. It must
    /// stay after every field it reads.
    /// </summary>
    private static readonly FontOption DEFAULT_FONT = FontOption.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, False, False, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
    /// <summary>
    /// Cells get a 0.1 cm margin on every side by default.
    /// </summary>
    private static readonly RSMargin DEFAULT_CELL_MARGIN = RSMargin.create(ZERO_COMA_ONE_LENGTH, ZERO_COMA_ONE_LENGTH, ZERO_COMA_ONE_LENGTH, ZERO_COMA_ONE_LENGTH);
    private static readonly Length MARGIN_LENGTH = LengthHelper.createZero();
    /// <summary>
    /// Text gets no margin on any side by default. This is built from its own zero length, separate
    /// from ZERO_LENGTH.
    /// </summary>
    private static readonly RSMargin DEFAULT_TEXT_MARGIN = RSMargin.create(MARGIN_LENGTH, MARGIN_LENGTH, MARGIN_LENGTH, MARGIN_LENGTH);
    private static readonly RSParBorder DEFAULT_BORDER = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
    private static readonly RSTextAlign DEFAULT_ALIGN = RSTextAlign.createLeft();
    /// <summary>
    /// Line spacing is a multiple of 1.0, so single spacing.
    /// </summary>
    private static readonly RSLineSpacing DEFAULT_LINESPACING = RSLineSpacing.createMultiple(1.0);
    private static readonly RSTextIndent DEFAULT_TEXTINDENT = RSTextIndent.createNone();
    public static RSTextAlign getDefaultTextAlign() /*nm:getDefaultTextAlign*/ {
        return DEFAULT_ALIGN;
    }
    
    public static RSParBorder getDefaultParBorder() /*nm:getDefaultParBorder*/ {
        return DEFAULT_BORDER;
    }
    
    public static RSBorderLine getDefaultLine() /*nm:getDefaultLine*/ {
        return DEFAULT_LINE;
    }
    
    public static BackgroundStyle getDefaultBackgroundStyle() /*nm:getDefaultBackgroundStyle*/ {
        return DEFAULT_BACKGROUND_STYLE;
    }
    
    public static BorderLine getBorderDefaultLine() /*nm:getBorderDefaultLine*/ {
        return DEFAULT_BORDER_LINE;
    }
    
    public static RSMargin getDefaultCellMargin() /*nm:getDefaultCellMargin*/ {
        return DEFAULT_CELL_MARGIN;
    }
    
    public static RSMargin getDefaultTextMargin() /*nm:getDefaultTextMargin*/ {
        return DEFAULT_TEXT_MARGIN;
    }
    
    public static Strike getDefaultStrike() /*nm:getDefaultStrike*/ {
        return DEFAULT_STRIKE;
    }
    
    public static Underline getDefaultUnderline() /*nm:getDefaultUnderline*/ {
        return DEFAULT_UNDERLINE;
    }
    
    public static Color getDefaultBgColor() /*nm:getDefaultBgColor*/ {
        return DEFAULT_BGCOLOR;
    }
    
    public static Color getDefaultFontColor() /*nm:getDefaultFontColor*/ {
        return DEFAULT_FONTCOLOR;
    }
    
    public static Length getDefaultFontLength() /*nm:getDefaultFontLength*/ {
        return DEFAULT_FONTLENGTH;
    }
    
    public static Length getDefaultDensity() /*nm:getDefaultDensity*/ {
        return DEFAULT_DENSITY;
    }
    
    public static FontOption getDefaultFont() /*nm:getDefaultFont*/ {
        return DEFAULT_FONT;
    }
    
    public static string getDefaultFontName() /*nm:getDefaultFontName*/ {
        return DEFAULT_FONTNAME;
    }
    
    public static Length getDefaultZeroLength() /*nm:getDefaultZeroLength*/ {
        return ZERO_LENGTH;
    }
    
    public static RSBorderLine getDefaultEmptyBorderLine() /*nm:getDefaultEmptyBorderLine*/ {
        return NO_LINE;
    }
    
    public static RSHTabPosArray getDefaultHTabPos() /*nm:getDefaultHTabPos*/ {
        return DEFAULT_HTABPOS;
    }
    
    public static ELStyle getEmptyELStyle() /*nm:getEmptyELStyle*/ {
        return EMPTY;
    }
    
    public static SubSup getDefaultSubSup() /*nm:getDefaultSubSup*/ {
        return DEFAULT_SUBSUP;
    }
    
    public static Shade getDefaultShade() /*nm:getDefaultShade*/ {
        return DEFAULT_SHADE;
    }
    
    /// <summary>
    /// Unlike the other getters, this one builds a new left-to-right direction on each call instead
    /// of returning a stored field.
    /// </summary>
    public static RSDirection getDefaultDirection() /*nm:getDefaultDirection*/ {
        return RSDirection.createLeftToRight();
    }
    
    public static RSLineSpacing getDefaultLineSpacing() /*nm:getDefaultLineSpacing*/ {
        return DEFAULT_LINESPACING;
    }
    
    public static RSTextIndent getDefaultTextIndent() /*nm:getDefaultTextIndent*/ {
        return DEFAULT_TEXTINDENT;
    }
    
    /// <summary>
    /// Returns the literal false directly.
    /// </summary>
    public static bool getDefaultAddBorderThickness() /*nm:getDefaultAddBorderThickness*/ {
        return false;
    }
} /*Defaults*/

} /*genrap.logic.common*/
