// Style conversions of the report logic: editor style (ELStyle) to and from the manipulator's
// styles, single-setting style modifications, border modifiers and new-element styles with
// defaults filled in.
using System;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.logic.intf.types;
using genrap.manip.intf.types;
using ocean.common;
using MarginModify = genrap.logic.intf.types.MarginModify;
namespace genrap.logic.common {

/// <summary>
/// Throughout, a null setting means unset: in a modification it leaves that setting as it is, and
/// in a merge it lets the other style supply the value. Only the new-element builders near the end
/// replace nulls with Defaults.
/// </summary>
public class StyleUtils {

    // ---- empty and single-setting styles

    private static FontOption emptyFont() {
        // One null for each of the eleven font options, in the order convertFont passes them:
        // name, size, density, color, background color, bold, italic, strike, sub/superscript,
        // underline and shade.
        return FontOption.create(null, null, null, null, null, null, null, null, null, null, null);
    }

    private static MarginModify emptyMargin() {
        // The four sides are in the order left, right, top, bottom, which both convertMargin
        // overloads and updateMargin keep.
        return MarginModify.create(null, null, null, null);
    }

    /// <summary>
    /// A style that changes nothing: every setting is unset.
    /// </summary>
    private static ELStyle empty() {
        // Font and margin are empty objects rather than null because merge, updateFontOption and
        // updateMargin call getters on them. The other nine settings are plain nulls, in the order
        // HTabPosModify, HTabPos, VAlign, HAlign, cell margin, margin, text align, direction, line
        // spacing, indentation.
        return ELStyle.create(emptyFont(), null, null, null, null, null, emptyMargin(), null, null, null, null);
    }

    public static ELStyle convertStyleMod(StyleModify mod) {
        // Each font option is copied as the modification reports it, so unset options stay null
        // and the resulting style changes only the font options that were set.
        FontOption font = FontOption.create(mod.tryGetFontName(), mod.tryGetFontSize(), mod.tryGetDensity(), mod.tryGetColor(), mod.tryGetBgColor(), mod.tryGetBold(), mod.tryGetItalic(), mod.tryGetStrike(), mod.tryGetSubSub(), mod.tryGetUnderline(), mod.tryGetShade());
        return empty().setFont(font);
    }

    public static ELStyle mkHAlign(RSHAlign align) {
        // Each mk* method below starts from empty() and sets exactly one setting, so applying the
        // result changes only that one setting.
        return empty().setHAlign(align);
    }

    public static ELStyle mkVAlign(RSVAlign align) {
        return empty().setVAlign(align);
    }

    public static ELStyle mkMargin(MarginModify margin) {
        return empty().setMargin(margin);
    }

    public static ELStyle mkTextAlign(RSTextAlign align) {
        return empty().setTextAlign(align);
    }

    public static ELStyle mkParDirection(RSDirection dir) {
        return empty().setDirection(dir);
    }

    public static ELStyle mkHTabPos(HTabPosModify hTabPos) {
        return empty().setHTabPosModify(hTabPos);
    }

    public static ELStyle mkLineSpace(RSLineSpacing lineSpacing) {
        return empty().setLineSpacing(lineSpacing);
    }

    public static ELStyle mkTextIndentation(RSTextIndent indent) {
        return empty().setIndentation(indent);
    }

    // ---- borders

    public static RSBorderLine getBorderLine(BorderLine line) {
        return RSBorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor());
    }

    /// <summary>
    /// Sets the edges named by the qualifier on (enable) or off; the other edges stay untouched
    /// (null). None switches every edge off.
    /// </summary>
    public static BorderModifier createBorderModifier(BorderQualifier border, bool enable, RSBorderLine line) {
        // The edges are in the order left, right, top, bottom, inner horizontal, inner vertical,
        // the same order applyQualifier rebuilds them in. Starting from all null means only the
        // edges the qualifier names are set.
        return BorderModifier.create(applyQualifier(ManipBorderKind.create(null, null, null, null, null, null), border, enable), line);
    }

    /// <summary>
    /// Adds the edges of the qualifier to an existing modifier, keeping its line; without one a
    /// new modifier with the given line is made.
    /// </summary>
    public static BorderModifier appendBorderModifer(BorderModifier modOrNull, BorderQualifier border, bool enable, RSBorderLine line) {
        // Without an existing modifier the given line is used; with one, the given line is ignored
        // below.
        if (modOrNull == null) {
            return createBorderModifier(border, enable, line);
        }
        // Example: an existing modifier has top on and the rest null, and Outer is appended with
        // enable false. applyQualifier copies top=true, then sets left, right, top and bottom to
        // false and leaves horizontal and vertical null.
        return BorderModifier.create(applyQualifier(modOrNull.getBorder(), border, enable), modOrNull.getLine());
    }

    /// <summary>
    /// Reads the six current edge values first, so branches that name only some edges keep the
    /// others, including nulls, as they were.
    /// </summary>
    private static ManipBorderKind applyQualifier(ManipBorderKind kind, BorderQualifier border, bool enable) {
        java.lang.Boolean left = kind.tryGetLeft();
        java.lang.Boolean right = kind.tryGetRight();
        java.lang.Boolean top = kind.tryGetTop();
        java.lang.Boolean bottom = kind.tryGetBottom();
        java.lang.Boolean horiz = kind.tryGetHorizontal();
        java.lang.Boolean vert = kind.tryGetVertical();
        // One boxed value is shared by every edge this call sets.
        java.lang.Boolean value = new java.lang.Boolean(enable);
        // None ignores both enable and the incoming edges, giving all six edges false.
        if (border.isNone()) {
            java.lang.Boolean off = new java.lang.Boolean(false);
            return ManipBorderKind.create(off, off, off, off, off, off);
        } else if (border.isAll()) {
            left = right = top = bottom = horiz = vert = value;
        } else if (border.isOuter()) {
            left = right = top = bottom = value;
        } else if (border.isInner()) {
            horiz = vert = value;
        } else if (border.isTop()) {
            top = value;
        } else if (border.isBottom()) {
            bottom = value;
        } else if (border.isLeft()) {
            left = value;
        } else if (border.isRight()) {
            right = value;
        } else if (border.isHorizInner()) {
            horiz = value;
        } else if (border.isVertInner()) {
            vert = value;
        } else {
            // Any qualifier kind not tested above throws instead of returning an unchanged
            // modifier.
            throw Err.errM(border);
        }
        return ManipBorderKind.create(left, right, top, bottom, horiz, vert);
    }

    // ---- editor style <-> manipulator styles

    private static FontOption convertFont(ManipFontStyle f) {
        // Same eleven-option order as emptyFont, so a manipulator font option lands in the same
        // slot.
        return FontOption.create(f.tryGetFontName(), f.tryGetFontSize(), f.tryGetDensity(), f.tryGetColor(), f.tryGetBgColor(), f.tryGetBold(), f.tryGetItalic(), f.tryGetStrike(), f.tryGetSubSup(), f.tryGetUnderline(), f.tryGetShade());
    }

    private static MarginModify convertMargin(ParMargin m) {
        // These two overloads convert between the editor's and the manipulator's margin types side
        // for side, nulls included.
        return MarginModify.create(m.tryGetLeft(), m.tryGetRight(), m.tryGetTop(), m.tryGetBottom());
    }

    private static ParMargin convertMargin(MarginModify m) {
        return ParMargin.create(m.tryGetLeft(), m.tryGetRight(), m.tryGetTop(), m.tryGetBottom());
    }

    private static ManipHTabPosModify convertHTabPos(HTabPosModify modOrNull) {
        // No pending tab change converts to no manipulator tab change.
        if (modOrNull == null) {
            return null;
        }
        genrap.logic.intf.types.HTabPosToRemove remOrNull = modOrNull.tryGetPosToRemove();
        genrap.manip.intf.types.HTabPosToRemove manipRem = null;
        if (remOrNull != null) {
            // Removal is either all positions or a list of elements passed through as is. Any
            // other kind throws. Positions to add are passed unchanged.
            if (remOrNull.isAll()) {
                manipRem = genrap.manip.intf.types.HTabPosToRemove.createAll();
            } else if (remOrNull.isElems()) {
                manipRem = genrap.manip.intf.types.HTabPosToRemove.createElems(remOrNull.asElems());
            } else {
                throw Err.errM(remOrNull);
            }
        }
        return ManipHTabPosModify.create(modOrNull.tryGetPosToAdd(), manipRem);
    }

    /// <summary>
    /// The style of a selection as the editor shows it; nothing is pending, so no tab change.
    /// </summary>
    public static ELStyle convertManipParStyle(ManipStyle style) {
        // Cell margin, tab positions and the other alignment settings are copied as the
        // manipulator reports them, nulls included.
        return ELStyle.create(convertFont(style.getFont()), null, style.tryGetHTabPos(), style.tryGetVAlign(), style.tryGetHAlign(), style.tryGetCellMargin(), convertMargin(style.getMargin()), style.tryGetTextAlign(), style.tryGetDirection(), style.tryGetLineSpacing(), style.tryGetIndentation());
    }

    /// <summary>
    /// The modification the editor style asks for, as the style manipulator takes it.
    /// </summary>
    public static ManipParStyle extractManipParStyle(ELStyle style) {
        // The font part comes from FontStyleHelper.convert on the whole style. The style's cell
        // margin and current tab positions (HTabPos) are not among the arguments, so they are not
        // part of this modification.
        return ManipParStyle.create(FontStyleHelper.convert(style), convertHTabPos(style.tryGetHTabPosModify()), style.tryGetVAlign(), style.tryGetHAlign(), convertMargin(style.getMargin()), style.tryGetLineSpacing(), style.tryGetIndentation(), style.tryGetTextAlign(), style.tryGetDirection());
    }

    /// <summary>
    /// Fills each unset font option from the other font.
    /// </summary>
    public static FontOption updateFontOption(FontOption font, FontOption other) {
        // Example: font sets only a size of 10 pt, and other sets the name Arial and a size of 12
        // pt. The result has name Arial and size 10 pt, with every other option null unless other
        // sets it.
        return FontOption.create(
            font.tryGetFontName() != null ? font.tryGetFontName() : other.tryGetFontName(),
            font.tryGetFontSize() != null ? font.tryGetFontSize() : other.tryGetFontSize(),
            font.tryGetDensity() != null ? font.tryGetDensity() : other.tryGetDensity(),
            font.tryGetColor() != null ? font.tryGetColor() : other.tryGetColor(),
            font.tryGetBgColor() != null ? font.tryGetBgColor() : other.tryGetBgColor(),
            font.tryGetBold() != null ? font.tryGetBold() : other.tryGetBold(),
            font.tryGetItalic() != null ? font.tryGetItalic() : other.tryGetItalic(),
            font.tryGetStrike() != null ? font.tryGetStrike() : other.tryGetStrike(),
            font.tryGetSubSup() != null ? font.tryGetSubSup() : other.tryGetSubSup(),
            font.tryGetUnderline() != null ? font.tryGetUnderline() : other.tryGetUnderline(),
            font.tryGetShade() != null ? font.tryGetShade() : other.tryGetShade());
    }

    private static MarginModify updateMargin(MarginModify m, MarginModify other) {
        // Works side by side like updateFontOption: each unset side of m is taken from other.
        return MarginModify.create(
            m.tryGetLeft() != null ? m.tryGetLeft() : other.tryGetLeft(),
            m.tryGetRight() != null ? m.tryGetRight() : other.tryGetRight(),
            m.tryGetTop() != null ? m.tryGetTop() : other.tryGetTop(),
            m.tryGetBottom() != null ? m.tryGetBottom() : other.tryGetBottom());
    }

    /// <summary>
    /// Settings of first win; the unset ones come from second.
    /// </summary>
    private static ELStyle merge(ELStyle first, ELStyle second) {
        // The tab change (HTabPosModify) and the tab positions (HTabPos) are chosen independently,
        // so the result can hold first's positions with second's pending change.
        return ELStyle.create(
            updateFontOption(first.getFont(), second.getFont()),
            first.tryGetHTabPosModify() != null ? first.tryGetHTabPosModify() : second.tryGetHTabPosModify(),
            first.tryGetHTabPos() != null ? first.tryGetHTabPos() : second.tryGetHTabPos(),
            first.tryGetVAlign() != null ? first.tryGetVAlign() : second.tryGetVAlign(),
            first.tryGetHAlign() != null ? first.tryGetHAlign() : second.tryGetHAlign(),
            first.tryGetCellMargin() != null ? first.tryGetCellMargin() : second.tryGetCellMargin(),
            updateMargin(first.getMargin(), second.getMargin()),
            first.tryGetTextAlign() != null ? first.tryGetTextAlign() : second.tryGetTextAlign(),
            first.tryGetDirection() != null ? first.tryGetDirection() : second.tryGetDirection(),
            first.tryGetLineSpacing() != null ? first.tryGetLineSpacing() : second.tryGetLineSpacing(),
            first.tryGetIndentation() != null ? first.tryGetIndentation() : second.tryGetIndentation());
    }

    /// <summary>
    /// Style of the element at the caret: what the document has there, completed by the
    /// editor's style where the document says nothing.
    /// </summary>
    public static ELStyle createCurrentElemStyle(ManipStyle selStyle, ELStyle stateStyle) {
        // The selection is converted first so that it is the winning side of merge. stateStyle
        // only fills settings the document leaves null.
        return merge(convertManipParStyle(selStyle), stateStyle);
    }

    /// <summary>
    /// Style shown at the caret after it moved or the report changed: what the document has there,
    /// the editor's style only where the document says nothing (a setting chosen at a caret stays
    /// until then, and the typed text takes it).
    /// </summary>
    public static ELStyle createCurrentElemStyleForManip(ManipStyle selStyle, ELStyle stateStyle) {
        // Composed the same way as createCurrentElemStyle: converted selection first, editor style
        // second.
        return merge(convertManipParStyle(selStyle), stateStyle);
    }

    // ---- new elements

    private static bool boolOr(java.lang.Boolean bOrNull, bool def) {
        // Unwraps a set flag, and falls back to def when it is unset.
        return bOrNull != null ? bOrNull.booleanValue() : def;
    }

    private static RSFont toRSFont(FontOption font, RSFont baseOrNull) {
        // Without a base font every option ends up set: unset ones take the Defaults value, and
        // bold and italic become false.
        if (baseOrNull == null) {
            return RSFont.create(
                font.tryGetFontName() != null ? font.tryGetFontName() : Defaults.getDefaultFontName(),
                font.tryGetFontSize() != null ? font.tryGetFontSize() : Defaults.getDefaultFontLength(),
                font.tryGetDensity() != null ? font.tryGetDensity() : Defaults.getDefaultDensity(),
                font.tryGetColor() != null ? font.tryGetColor() : Defaults.getDefaultFontColor(),
                font.tryGetBgColor() != null ? font.tryGetBgColor() : Defaults.getDefaultBgColor(),
                boolOr(font.tryGetBold(), false),
                boolOr(font.tryGetItalic(), false),
                font.tryGetStrike() != null ? font.tryGetStrike() : Defaults.getDefaultStrike(),
                font.tryGetSubSup() != null ? font.tryGetSubSup() : Defaults.getDefaultSubSup(),
                font.tryGetUnderline() != null ? font.tryGetUnderline() : Defaults.getDefaultUnderline(),
                font.tryGetShade() != null ? font.tryGetShade() : Defaults.getDefaultShade());
        }
        // With a base font, each set option replaces that one setting through its setter, and
        // everything the option set leaves null keeps the base's value.
        RSFont f = baseOrNull;
        if (font.tryGetFontName() != null) f = f.setFontName(font.tryGetFontName());
        if (font.tryGetFontSize() != null) f = f.setFontSize(font.tryGetFontSize());
        if (font.tryGetDensity() != null) f = f.setDensity(font.tryGetDensity());
        if (font.tryGetColor() != null) f = f.setColor(font.tryGetColor());
        if (font.tryGetBgColor() != null) f = f.setBgColor(font.tryGetBgColor());
        if (font.tryGetBold() != null) f = f.setBold(font.tryGetBold().booleanValue());
        if (font.tryGetItalic() != null) f = f.setItalic(font.tryGetItalic().booleanValue());
        if (font.tryGetStrike() != null) f = f.setStrike(font.tryGetStrike());
        if (font.tryGetSubSup() != null) f = f.setSubSup(font.tryGetSubSup());
        if (font.tryGetUnderline() != null) f = f.setUnderline(font.tryGetUnderline());
        if (font.tryGetShade() != null) f = f.setShade(font.tryGetShade());
        return f;
    }

    private static RSMargin toRSMargin(MarginModify m, RSMargin def) {
        // Each side is the set value from m, otherwise the same side of def.
        return RSMargin.create(
            m.tryGetLeft() != null ? m.tryGetLeft() : def.getLeft(),
            m.tryGetRight() != null ? m.tryGetRight() : def.getRight(),
            m.tryGetTop() != null ? m.tryGetTop() : def.getTop(),
            m.tryGetBottom() != null ? m.tryGetBottom() : def.getBottom());
    }

    /// <summary>
    /// Complete style for a new element (paragraph, table, grid): every unset setting takes the
    /// default; borders start empty.
    /// </summary>
    public static NewElemStyle extractNewElemStyle(ELStyle style) {
        // Only the first paragraph's tab positions are taken from the style's tab setting. Without
        // one, the default tab positions are used.
        genrap.reportschema.RSHTabPosStyle tabsOrNull = style.tryGetHTabPos();
        // Paragraph border, line, added border thickness and background always come from Defaults,
        // whatever the style holds. Font, tabs, cell margin, margin, text align, direction, line
        // spacing and indentation come from the style where set.
        return NewElemStyle.create(
            toRSFont(style.getFont(), null),
            tabsOrNull != null ? tabsOrNull.getFirstParTabPos() : Defaults.getDefaultHTabPos(),
            style.tryGetCellMargin() != null ? style.tryGetCellMargin() : Defaults.getDefaultCellMargin(),
            toRSMargin(style.getMargin(), Defaults.getDefaultTextMargin()),
            Defaults.getDefaultParBorder(),
            Defaults.getDefaultLine(),
            style.tryGetTextAlign() != null ? style.tryGetTextAlign() : Defaults.getDefaultTextAlign(),
            style.tryGetDirection() != null ? style.tryGetDirection() : Defaults.getDefaultDirection(),
            style.tryGetLineSpacing() != null ? style.tryGetLineSpacing() : Defaults.getDefaultLineSpacing(),
            style.tryGetIndentation() != null ? style.tryGetIndentation() : Defaults.getDefaultTextIndent(),
            Defaults.getDefaultAddBorderThickness(),
            Defaults.getDefaultBackgroundStyle());
    }

    /// <summary>
    /// The new element's font with the set options of font put over it.
    /// </summary>
    public static NewElemStyle extractFontStyle(FontOption font, NewElemStyle style) {
        // All non-font settings of the new element are kept. Its font becomes the current font
        // with each set option of font placed over it, through the base-font branch of toRSFont.
        return style.setFont(toRSFont(font, style.getFont()));
    }
}
}
