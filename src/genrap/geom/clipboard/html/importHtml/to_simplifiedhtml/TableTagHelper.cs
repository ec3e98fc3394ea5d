
/*
 * Parses width and span attribute text into report lengths and integers, giving null when the text
 * cannot be read.
 */
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;

using ocean.common;


using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
/**
 * Simplified Table Tag Helper.
 */
public class TableTagHelper
{

/// <summary>
/// Empty text gives a zero length. Text ending in % has the sign cut off and the rest parsed as a
/// whole-number percent, so 25% gives 25 percent. Other text is parsed whole as a pixel count, so
/// 120 gives 120px. Anything that IntegerHelper.tryParse rejects gives null.
/// </summary>
public static genrap.reportschema.@base.Length tryGetWidth(string value)
{
    Length length;
    if (com.ms.vjsharp.lang.StringImpl.length(value) <= 0)
    {
        length = genrap.reportschema.@base.LengthHelper.createZero();
    }
    else
    {
        if (com.ms.vjsharp.lang.StringImpl.charAt(value, com.ms.vjsharp.lang.StringImpl.length(value) - 1) == '%')
        {
               // found percentage, conver to Pct
               value = com.ms.vjsharp.lang.StringImpl.substring(value, 0, com.ms.vjsharp.lang.StringImpl.length(value) - 1);
               
               java.lang.Integer vWidthPct = ocean.common.IntegerHelper.tryParse(value);
               length = vWidthPct != null ? genrap.reportschema.@base.LengthHelper.createPct(vWidthPct.intValue()) : null;
        }
        else
        {
               // try pixels
               java.lang.Integer vWidth = ocean.common.IntegerHelper.tryParse(value);
               length = vWidth != null ? genrap.reportschema.@base.LengthHelper.createPx(vWidth.intValue()) : null;
            
        }
    }
    return length;
} 



/// <summary>
/// Accepts only percentages: 40% gives 40 percent. Empty text, text without a trailing %, or a
/// number that does not parse all give null, which TableCSSHelper uses to ignore unit-less width
/// and margin strings.
/// </summary>
public static genrap.reportschema.@base.Length tryGetWidthPercentageOnly(string value)
{
    Length length;
    if (com.ms.vjsharp.lang.StringImpl.length(value) > 0)
    {
        if (com.ms.vjsharp.lang.StringImpl.charAt(value, com.ms.vjsharp.lang.StringImpl.length(value) - 1) == '%')
        {
               // found percentage, conver to Pct
               value = com.ms.vjsharp.lang.StringImpl.substring(value, 0, com.ms.vjsharp.lang.StringImpl.length(value) - 1);
               
               java.lang.Integer vWidthPct = ocean.common.IntegerHelper.tryParse(value);
               length = vWidthPct != null ? genrap.reportschema.@base.LengthHelper.createPct(vWidthPct.intValue()) : null;
        }
        else
        {
            length = null;
        }
    }
    else
    {
        length = null;
    }
    return length;
}


/// <summary>
/// Empty text gives null; otherwise the result of IntegerHelper.tryParse, which may also be null.
/// </summary>
public static java.lang.Integer tryGetSpan(string value)
{
    java.lang.Integer span;
    if (com.ms.vjsharp.lang.StringImpl.length(value) > 0)
    {
        span = ocean.common.IntegerHelper.tryParse(value);
    }
    else
    {
        span = null;
    }
    return span;
}

}
}
