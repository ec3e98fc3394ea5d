/*
 * Builds the tags shared by the table converters. These are a table tag with zero cell spacing and
 * padding and a CSS style class, and a div carrying an align attribute. It also computes a column
 * width from the whole width.
 */
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.geom.converter.html.external;
using genrap.geom.converter.html.types;
using genrap.geom.common;

namespace genrap.geom.converter.html.helper;


public class HTMLTableHelper
{
    private const string CELL_SPACING = "0";
    private const string CELL_PADDING = "0";

    /// <summary>
    /// The style parameters come from StylesHelper and are attached through StyleFormatter using
    /// styleDefs.
    /// </summary>
    public static HTMLTag getStandardTableTag(StyleTagDefs styleDefs, RSHAlign halign, Length indent, BackgroundStyle style, URIGenerator uriGen)
    {
        HTMLTag tableTag = HTMLTagHelper.createBeginHTMLTag("table");
        tableTag = HTMLTagHelper.addTextParam(tableTag, "cellspacing", "0");
        tableTag = HTMLTagHelper.addTextParam(tableTag, "cellpadding", "0");
        CSSParams tableStyle = StylesHelper.getTableStyle(halign, indent, style, uriGen);
        tableTag = StyleFormatter.addStyleClass(tableTag, "style", tableStyle, styleDefs);
        return tableTag;
    }

    /// <summary>
    /// Maps left, center and right to the matching align value; any other alignment throws.
    /// </summary>
    public static HTMLTag addDivHAlign(RSHAlign halign)
    {
        HTMLTag divTag = HTMLTagHelper.createBeginHTMLTag("div");
        if (halign.isLeft())
            divTag = HTMLTagHelper.addTextParam(divTag, "align", "left");
        else if (halign.isCenter())
            divTag = HTMLTagHelper.addTextParam(divTag, "align", "center");
        else if (halign.isRight())
            divTag = HTMLTagHelper.addTextParam(divTag, "align", "right");
        else
            throw GeomErr.errM(halign);
        return divTag;
    }

    /// <summary>
    /// Without an explicit width, each column gets an equal share; for example, 4 columns get
    /// wholeWidth divided by 4. The width is then made relative to the whole width.
    /// </summary>
    public static Length getColWidth(Length wholeWidth, int cols, Length colWidthOrNull)
    {
        if (colWidthOrNull == null)
            colWidthOrNull = LengthHelper.div(wholeWidth, cols);
        return LengthHelper.calcRelative(colWidthOrNull, wholeWidth);
    }
}
