using System;
using ms = com.ms.vjsharp.lang;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.logic.intf.types;
using ocean.common;
using genrap.logic.appliers.helpers;
namespace genrap.logic.common {

/// <summary>
/// Shared default formatting values for report elements; the getters hand out the same static
/// instances on every call.
/// </summary>
public class Defaults /*nm:Defaults*/{
    /// <summary>
    /// These fields are static readonly, so each is assigned once when the class is initialized and
    /// the same object is then shared by all callers.
    /// </summary>
    private static readonly Length ZERO_LENGTH;
    private static readonly Length ZERO_COMA_ONE_LENGTH;
    private static readonly RSBorderLine NO_LINE;
    private static readonly RSBorderLine DEFAULT_LINE;
    private static readonly BorderLine DEFAULT_BORDER_LINE;
    private static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE;
    private static readonly ELStyle EMPTY;
    /// <summary>
    /// Font name used when an element specifies none.
    /// </summary>
    private const string DEFAULT_FONTNAME = "Times New Roman";
    private static readonly Length DEFAULT_FONTLENGTH;
    private static readonly Length DEFAULT_DENSITY;
    private static readonly Color DEFAULT_FONTCOLOR;
    private static readonly Color DEFAULT_BGCOLOR;
    private static readonly Underline DEFAULT_UNDERLINE;
    private static readonly Strike DEFAULT_STRIKE;
    private static readonly SubSup DEFAULT_SUBSUP;
    private static readonly Shade DEFAULT_SHADE;
    private static readonly RSHTabPosArray DEFAULT_HTABPOS;
    /// <summary>
    /// Kept in step with getDefaultAddBorderThickness, which returns the literal false rather than
    /// reading this constant.
    /// </summary>
    private const bool DEFAULT_BORDER_THICKNESS = false;
    private static readonly java.lang.Boolean False;
    private static readonly FontOption DEFAULT_FONT;
    private static readonly RSMargin DEFAULT_CELL_MARGIN;
    private static readonly Length MARGIN_LENGTH;
    private static readonly RSMargin DEFAULT_TEXT_MARGIN;
    private static readonly RSParBorder DEFAULT_BORDER;
    private static readonly RSTextAlign DEFAULT_ALIGN;
    private static readonly RSLineSpacing DEFAULT_LINESPACING;
    private static readonly RSTextIndent DEFAULT_TEXTINDENT;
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
    /// Unlike the other getters, this builds a new left-to-right direction on every call instead of
    /// returning a cached instance.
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
    /// Border thickness is not added by default.
    /// </summary>
    public static bool getDefaultAddBorderThickness() /*nm:getDefaultAddBorderThickness*/ {
        return false;
    }
} /*Defaults*/

} /*genrap.logic.common*/
