
/*
 * Translates the CSS declarations on an HTML table tag into the simplified table style used by the
 * clipboard import. The public entry walks the tag's declarations in order and hands each
 * recognised property to a private handler. Each handler takes the current style, applies the
 * property's values and returns the style, which is reassigned so later declarations build on
 * earlier ones. Border handlers read the style's border, or create an empty one with three null
 * parts when none exists, and write it back; background handlers work on the style's background
 * part. Margin handlers act only when the incoming style already has a matching horizontal
 * alignment.
 */
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.@base; 

using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml;
using genrap.geom.clipboard.html.importHtml.types;

using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.helpers;
using ocean.common;


namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
/** 
 * Simplified Table CSS Helper.
 */
public class TableCSSHelper
{

/**
 * Set Table CSS.
 */
public static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSS(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.Tag tag, genrap.convertschema.Resources resources)
{
    // Loops over the tag's declarations in order. Names not listed below are skipped without
    // error. When a property occurs twice, the later declaration is applied last and can overwrite
    // the earlier result.
    string vName; PropertyValues vValues;
    genrap.convertschema.StyleDeclaration vStyle = tag.getStyle();
    {/*for*/
        int i;
            for (i = 0; i < vStyle.size(); i ++)
            {
        vName = vStyle.get(i).getName();
        vValues = vStyle.get(i).getValues();

            // The shorthand "background" goes to the colour handler, so only colour values in it
            // take effect; a url inside the shorthand is ignored there and sets no image.
            if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "background" ) ||
                com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "background-color" ) )
            {
                // Colour and image both end in setBackground on the background style, so whichever
                // of background-color and background-image comes later in the declarations is the
                // one kept.
                vTableStyle = setTableCSSBackgroundColor(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(vName, "background-image" ))
            {
                // background-image, background-repeat, background-position and background-size are
                // compared as written, without lowercasing, so they match only in the lower-case
                // form given here.
                vTableStyle = setBackgroundImage(vTableStyle, vValues, resources);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(vName, "background-repeat" ) )
            {
                vTableStyle = onBgRepeatEncountered(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(vName, "background-position" ) )
            {
                vTableStyle = onBgPositionEncountered(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(vName, "background-size" ) )
            {
                vTableStyle = onBgSizeEncountered(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "border"))
            {
                // Shorthand border values such as width, style and colour are parsed by the same
                // helper that td cells use, through setTableCSSBorder.
                vTableStyle = setTableCSSBorder(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "border-style") ||
                com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "border-right-style") ||
                com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "border-top-style") ||
                com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "border-left-style") ||
                com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "border-bottom-style"))
            {
                // All five names reach the same handler and the side in the name is not used, so
                // border-top-style sets the single style of the whole table border.
                vTableStyle = setTableCSSBorderStyle(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "border-width"))
            {
                vTableStyle = setTableCSSBorderWidth(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "width"))
            {
                vTableStyle = setTableCSSWidth(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "border-color"))
            {
                vTableStyle = setTableCSSBorderColor(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "margin-left"))
            {
                // Margins become the table indent only when the alignment already in vTableStyle
                // matches the side; nothing in this loop sets the alignment itself.
                vTableStyle = setTableCSSLeftMargin(vTableStyle, vValues);
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(vName), "margin-right"))
            {
                vTableStyle = setTableCSSRightMargin(vTableStyle, vValues);
            }

        
        }/*for*/
    }
    // With no declarations, this is the style that was passed in.
    return vTableStyle;
}


/// <summary>
/// Reads the current background options from the style, lets BackgroundsHelper merge the
/// background-size values into them, and stores the result back in the background style and then on
/// the table style.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle onBgSizeEncountered(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle tableStyle, genrap.convertschema.PropertyValues values)
{
    tableStyle = tableStyle.setBgStyle(tableStyle.getBgStyle().setOptions(genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.onBackgroundSizeEncountered(tableStyle.getBgStyle().getOptions(), values)));
    return tableStyle;
    
}


/// <summary>
/// Same read, merge and write-back pattern as the size handler, for background-position.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle onBgPositionEncountered(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle tableStyle, genrap.convertschema.PropertyValues values)
{
    tableStyle = tableStyle.setBgStyle(tableStyle.getBgStyle().setOptions(genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.onBackgroundPositionEncountered(tableStyle.getBgStyle().getOptions(), values)));
    return tableStyle;
    
}


/// <summary>
/// Same read, merge and write-back pattern as the size handler, for background-repeat.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle onBgRepeatEncountered(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle tableStyle, genrap.convertschema.PropertyValues values)
{
    tableStyle = tableStyle.setBgStyle(tableStyle.getBgStyle().setOptions(genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.onBackgroundRepeatEncountered(tableStyle.getBgStyle().getOptions(), values)));
    return tableStyle;
    
}




/// <summary>
/// Scans every value for a url. Each url is looked up in the resources, and each one that is found
/// replaces the background, so with several urls the last one that resolves wins. A url with no
/// matching resource is skipped silently.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setBackgroundImage(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle tableStyle, genrap.convertschema.PropertyValues value, genrap.convertschema.Resources resources)
{
        int i;
        for (i = 0; i < value.size(); i++)
        {
            genrap.convertschema.PropertyValue v = value.get(i);

            if (v.isUrl())
            {
            // The null check below relies on tryGet giving null for a url with no resource.
            genrap.convertschema.Resource resource = resources.tryGet(v.asUrl());
            if (resource != null)
            {
                genrap.reportschema.@base.RSImage image = resource.getValue();
                genrap.geom.clipboard.html.importHtml.types.Background background = genrap.geom.clipboard.html.importHtml.types.Background.createBgImage(genrap.geom.clipboard.html.importHtml.types.BgImage.create(image));
                tableStyle = tableStyle.setBgStyle(tableStyle.getBgStyle().setBackground(background));
            }
            }
            else if (v.isLen() || v.isCol() || v.isStr())
            {
            }
            else
            {
            // Lengths, colours and strings are accepted but ignored; any other value kind throws
            // through Err.errM.
            throw Err.errM(v);
            }
        }
        return tableStyle;
}





/// <summary>
/// Reuses the existing border, or starts from one whose three parts are null, and lets
/// TdCSSHelper.setTdCSSBorderCell apply the shorthand values. The result is always stored, so even
/// a border value that sets nothing leaves a border object on the style.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSSBorder(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.PropertyValues value)
{
    genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = vTableStyle.tryGetBorder();
    if (border == null)
    {
        border = genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null );
    }
    border = TdCSSHelper.setTdCSSBorderCell(value, border);
    vTableStyle = vTableStyle.setBorder(border);
    return vTableStyle;
}




/// <summary>
/// Accepts a colour either as a string resolved by SimplifiedHTMLUtils.tryStrToColor or as an
/// already parsed colour value; a string that does not resolve is skipped. Each resolved colour
/// replaces the background, so the last one in the values wins.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSSBackgroundColor(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.PropertyValues value)
{
        int i;
        for (i = 0; i < value.size(); i++)
        {
            genrap.convertschema.PropertyValue v = value.get(i);

            if (v.isStr())
            {
            genrap.reportschema.@base.Color color = SimplifiedHTMLUtils.tryStrToColor(v.asStr());

            if (color != null)
            {
                genrap.geom.clipboard.html.importHtml.types.Background background = genrap.geom.clipboard.html.importHtml.types.Background.createBgColor( color );
                vTableStyle = vTableStyle.setBgStyle(vTableStyle.getBgStyle().setBackground(background));
            }
            }
            else if (v.isLen())
            {
            }
            else if (v.isCol())
            {
                genrap.geom.clipboard.html.importHtml.types.Background background = genrap.geom.clipboard.html.importHtml.types.Background.createBgColor( v.asCol() );
                vTableStyle = vTableStyle.setBgStyle(vTableStyle.getBgStyle().setBackground(background));
            }
            else if (v.isUrl())
            {
            }
            else
            {
            // Lengths and urls, which the background shorthand may carry, are ignored; any other
            // value kind throws.
            throw Err.errM( v );
            }
        }
        return vTableStyle;
}


/// <summary>
/// Only string values carry a style keyword. Each one goes through setTableCSSBorderLineStyle, and
/// the border is stored after it. With no string values the border is never stored, so a newly
/// created empty border is not kept.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSSBorderStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.PropertyValues value)
{
    genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = vTableStyle.tryGetBorder();
    if (border == null)
    {
        border = genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null );
    }

        int i;
        for (i = 0; i < value.size(); i++)
        {
            genrap.convertschema.PropertyValue v = value.get(i);

            if (v.isStr())
            {
            string str = v.asStr();

            // border style
            border = setTableCSSBorderLineStyle(border, str);
            vTableStyle = vTableStyle.setBorder(border);
            }
            else if (v.isLen())
            {
            }
            else if (v.isCol())
            {
            }
            else if (v.isUrl())
            {
            }
            else
            {
            // Lengths, colours and urls are ignored here; other value kinds throw.
            throw Err.errM( v );
            }
        }
        return vTableStyle;
}



/// <summary>
/// Maps a border-style keyword, compared case-insensitively, to a report line style. none and
/// hidden both give the none style, and solid, dotted and dashed map directly. Any other keyword,
/// such as double or groove, returns the border as it came in.
/// </summary>
public static genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle setTableCSSBorderLineStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border, string r)
{
    if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(r), "none" ))
    {
        border = border.setStyle( genrap.reportschema.@base.LineStyle.createNone() );
    }
    else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(r), "hidden" ))
    {
        border = border.setStyle( genrap.reportschema.@base.LineStyle.createNone() );
    }
    else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(r), "solid" ))
    {
        border = border.setStyle( genrap.reportschema.@base.LineStyle.createSolid() );
    }
    else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(r), "dotted" ))
    {
        border = border.setStyle( genrap.reportschema.@base.LineStyle.createDotted() );
    }
    else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(r), "dashed" ))
    {
        border = border.setStyle( genrap.reportschema.@base.LineStyle.createDashed() );
    }
    return border;
}
    
/// <summary>
/// Parsed colour values set the border colour directly, and the last colour in the values wins. For
/// a string, the border is stored even when tryStrToColor cannot resolve it, so a style without a
/// border ends up with an empty one.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSSBorderColor(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.PropertyValues value)
{
    genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = vTableStyle.tryGetBorder();
    if (border == null)
    {
        border = genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null );
    }

        int i;
        for (i = 0; i < value.size(); i++)
        {
            genrap.convertschema.PropertyValue v = value.get(i);

            if (v.isStr())
            {
            string str = v.asStr();

            // border color
            // process string, check predefined name first, then check hexadecimal notation


            genrap.reportschema.@base.Color vColor = SimplifiedHTMLUtils.tryStrToColor(str);
            if (vColor != null)
            {
                border = border.setColor(vColor);

            }
                // Sits outside the null check, so it runs for every string value, whether or not
                // it resolved.
                vTableStyle = vTableStyle.setBorder(border);
            }
            else if (v.isLen())
            {
            }
            else if (v.isCol())
            {
                border = border.setColor(v.asCol());
                vTableStyle = vTableStyle.setBorder(border);
            }
            else if (v.isUrl())
            {
            }
            else
            {
            // Lengths and urls are ignored; any other value kind throws.
            throw Err.errM(v);
            }
        }
        return vTableStyle;
}


/// <summary>
/// Keyword strings go through setTableCSSBorderWidthHelper, and length values are set as given.
/// Each value overwrites the previous width, and the border is stored after each one.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSSBorderWidth(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.PropertyValues value)
{
    genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = vTableStyle.tryGetBorder();
    if (border == null)
    {
        border = genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null );
    }

        int i;
        for (i = 0; i < value.size(); i++)
        {
            genrap.convertschema.PropertyValue v = value.get(i);

            if (v.isStr())
                {
            string str = v.asStr();

            // border width
            border = setTableCSSBorderWidthHelper(border, str);
            vTableStyle = vTableStyle.setBorder(border);
                }
            else if (v.isLen())
                {
            genrap.reportschema.@base.Length vLength = v.asLen();

            border = border.setWidth(vLength);
            vTableStyle = vTableStyle.setBorder(border);
                }
            else if (v.isCol())
                 {
                 }
            else if(v.isUrl())
                 {
                 }
            else
            {
            // Colours and urls are ignored; any other value kind throws.
            throw Err.errM(v);
            }
        }
    return vTableStyle;
}



/// <summary>
/// Converts a width keyword, lowercased first, to points: thin gives 1pt, medium 2pt and thick 3pt,
/// so THIN also gives 1pt. Any other text falls to the last branch and gets 2pt, the same as
/// medium, so a string value always sets some width.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle setTableCSSBorderWidthHelper(genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border, string r)
{
    if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(r), "thin" ))
    {
        border = border.setWidth(genrap.reportschema.@base.LengthHelper.createPt(1) );
    }
    else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(r), "medium" ))
    {
        border = border.setWidth(genrap.reportschema.@base.LengthHelper.createPt(2) );
    }
    else if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(r), "thick" ))
    {
        border = border.setWidth(genrap.reportschema.@base.LengthHelper.createPt(3) );
    }
    else
    {
        border = border.setWidth(genrap.reportschema.@base.LengthHelper.createPt(2) );
    }
    return border;
}


/// <summary>
/// A string sets the width only when it ends in %: 50% gives a 50 percent width, while 300 without
/// a unit yields null from tryGetWidthPercentageOnly and is ignored. Parsed length values are used
/// as they are.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSSWidth(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.PropertyValues value)
{
        int i;
        for (i = 0; i < value.size(); i++)
        {
                genrap.convertschema.PropertyValue v = value.get(i);

                if (v.isStr())
                    {
            genrap.reportschema.@base.Length length = genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.TableTagHelper.tryGetWidthPercentageOnly(v.asStr());

            if (length != null)
            {
                vTableStyle = vTableStyle.setWidth(length);
            }
                    }
                else if (v.isLen())
                    {
                vTableStyle = vTableStyle.setWidth(v.asLen());
                    }
                else if (v.isCol())
                     {
                     }
                else if (v.isUrl())
                     {
                     }
                else
                {
                // Colours and urls are ignored; any other value kind throws.
                throw Err.errM( v );
                }
            }
            return vTableStyle;
}

/// <summary>
/// Turns margin-left into the table indent, but only for a left aligned table. With no alignment
/// the margin is dropped, which relies on the default of zero. Right and center alignment also
/// ignore it, and any other alignment throws. Strings count only as percentages, and lengths are
/// taken as they are.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSSLeftMargin(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.PropertyValues value)
{
    RSHAlign hAlign = vTableStyle.tryGetHAlign();
    if (hAlign == null)
    {
            // not needed to set margin because is default 0
            return vTableStyle;
    }
    else if (hAlign.isLeft())
    {
            int i;
            for (i = 0; i < value.size(); i++)
            {
                    genrap.convertschema.PropertyValue v = value.get(i);

                    if (v.isStr())
                        {
               genrap.reportschema.@base.Length indent = genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.TableTagHelper.tryGetWidthPercentageOnly(v.asStr());

               if (indent != null)
               {
                    vTableStyle = vTableStyle.setIndent(indent);
               }
                        }
                    else if (v.isLen())
                        {
                    vTableStyle = vTableStyle.setIndent(v.asLen());
                        }
                    else if (v.isCol())
                        {
                           }
                    else if (v.isUrl())
                        {
                           }
                    else
                        {
                           // Colours and urls are ignored; any other value kind throws.
                           throw Err.errM(v);
                        }
                }
                return vTableStyle;
        }
    else if (hAlign.isRight())
    {
           return vTableStyle;
    }
    else if (hAlign.isCenter())
    {
           return vTableStyle;
    }
    else
    {
        // Reached only by an alignment that is none of left, right or center.
        throw Err.errM (hAlign);
    }
}

/// <summary>
/// Mirrors the left margin handler: margin-right sets the same indent field, but only when the
/// table is right aligned. So for a given alignment at most one of the two margins has any effect.
/// </summary>
private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableCSSRightMargin(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.PropertyValues value)
{
    RSHAlign hAlign = vTableStyle.tryGetHAlign();
    if (hAlign == null)
    {
            // not needed to set margin because is default 0
            return vTableStyle;
    }
    
    else if (hAlign.isRight())
    {
            int i;
            for (i = 0; i < value.size(); i++)
            {
                    genrap.convertschema.PropertyValue v = value.get(i);

                    if (v.isStr())
                    {
               genrap.reportschema.@base.Length indent = genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.TableTagHelper.tryGetWidthPercentageOnly(v.asStr());

               if (indent != null)
               {
                    vTableStyle = vTableStyle.setIndent(indent);
               }
                    }
                    else if (v.isLen())
                    {
                    vTableStyle = vTableStyle.setIndent(v.asLen());
                    }
                    else if (v.isCol())
                    {
                    }
                    else if (v.isUrl())
                    {
                    }
                    else
                    {
                    // Colours and urls are ignored; any other value kind throws.
                    throw Err.errM(v);
                    }
                }
            return vTableStyle;
    }
    else if (hAlign.isLeft())
    {
           return vTableStyle;
    }
    else if (hAlign.isCenter())
    {
           return vTableStyle;
    }
    else
    {
        // Reached only by an alignment that is none of left, right or center.
        throw Err.errM (hAlign);
    }
}

}
}
