/*
 * Turns the four border lines of a report box into CSS border-top, border-right, border-bottom and
 * border-left parameters, adding at most one per side. Each value lists the line style, the CSS
 * color and the thickness, in that order. A side adds nothing when its color is transparent or its
 * line style is none. Unexpected color or line style kinds throw.
 */
using ocean.common;

namespace genrap.geom.converter.html.helper;
using global::genrap.geom.converter.html.types;
using global::genrap.reportschema.@base;

public class BorderLinesHelper
{
    /// <summary>
    /// The sides are added in the order top, right, bottom, left onto the given params, and the
    /// extended params are returned.
    /// </summary>
    public static CSSParams addBorderLines(RSBorderLine topLine, RSBorderLine rightLine, RSBorderLine bottomLine, RSBorderLine leftLine, CSSParams @params)
    {
        @params = BorderLinesHelper.addIfNotEmpty(@params, BorderLinesHelper.RSBorderLineToHtmlBorderStyle(topLine), "border-top");
        @params = BorderLinesHelper.addIfNotEmpty(@params, BorderLinesHelper.RSBorderLineToHtmlBorderStyle(rightLine), "border-right");
        @params = BorderLinesHelper.addIfNotEmpty(@params, BorderLinesHelper.RSBorderLineToHtmlBorderStyle(bottomLine), "border-bottom");
        @params = BorderLinesHelper.addIfNotEmpty(@params, BorderLinesHelper.RSBorderLineToHtmlBorderStyle(leftLine), "border-left");
        return @params;
    }

    /// <summary>
    /// Used for every side despite the parameter name; it adds the param only when the value list
    /// is non-empty.
    /// </summary>
    private static CSSParams addIfNotEmpty(CSSParams @params, global::genrap.geom.converter.html.types.Values topStyle, string styleName)
    {
        if (topStyle.size() > 0)
        {
            @params = @params.add(CSSParam.create(styleName, topStyle));
        }
        return @params;
    }

    /// <summary>
    /// Returns null for none, so the caller can drop that side. Dotdash uses a resource constant,
    /// and any other kind throws.
    /// </summary>
    private static string tryLineStyleToHtmlBorderStyle(LineStyle ls)
    {
        string borderStyle;
        if (ls.isNone())
            borderStyle = null;
        else if (ls.isSolid())
            borderStyle = "solid";
        else if (ls.isDashed())
            borderStyle = "dashed";
        else if (ls.isDotted())
            borderStyle = "dotted";
        else if (ls.isDotdash())
            borderStyle = Resources.TD_Pars.STYLE_Args.BORDER_STYLE_Vals.DOTDASH;
        else
            throw Err.err("inconsistent schema");
        return borderStyle;
    }

    /// <summary>
    /// For example, a solid, coloured line yields three values: "solid", then the CSS color, then
    /// the CSS thickness. A color that is neither transparent nor a color throws.
    /// </summary>
    private static global::genrap.geom.converter.html.types.Values RSBorderLineToHtmlBorderStyle(RSBorderLine line)
    {
        global::genrap.geom.converter.html.types.Values valuesEmpty = global::genrap.geom.converter.html.types.Values.EMPTY;
        Color color = line.getColor();
        global::genrap.geom.converter.html.types.Values vals;
        if (color.isTransparent())
            vals = valuesEmpty;
        else if (color.isColor())
        {
            string borderStyle = BorderLinesHelper.tryLineStyleToHtmlBorderStyle(line.getLineStyle());
            if (borderStyle == null)
                vals = valuesEmpty;
            else
            {
                valuesEmpty = valuesEmpty.add(borderStyle);
                valuesEmpty = valuesEmpty.add(StylesHelper.asCSSColor(color.asColor()));
                valuesEmpty = valuesEmpty.add(StylesHelper.asCSS(line.getThickness()));
                vals = valuesEmpty;
            }
        }
        else
            throw Err.errM(color);
        return vals;
    }
}
