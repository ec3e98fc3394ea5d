/*
 * Turns the inline CSS of a table-cell tag into a SimplifiedHTMLTableCellStyle. setTdThCSS is the
 * entry point: it walks the tag's style declarations in order, sends each known property to a
 * private handler, and carries the returned style into the next step, so a later declaration
 * overrides an earlier one for the same setting. Each handler loops over the property's value list
 * and sorts every value into string, length, colour or URL. It acts on the kinds it understands,
 * skips the others, and throws for any other kind. Border handlers first make sure a border set
 * and the side style they change exist, and the shorthand handlers write all four sides through
 * setTdCSSBorderColor, setTdCSSBorderStyle and setTdCSSBorderWidth. The class keeps no fields, so
 * calls share no state.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System;
using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.helpers;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;
namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml {
    public class TdCSSHelper {
        /// <summary>
        /// Builds an image background from every URL value whose resource is found in resources. If
        /// there are several, the last one found wins. A URL with no matching resource is skipped,
        /// and the style is left unchanged. Lengths, colours and plain strings are ignored, and any
        /// other value kind throws the exception built by Err.errM. Only the background is
        /// replaced; the repeat, position and size options kept in the same background style are
        /// left alone.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setBackgroundImage(SimplifiedHTMLTableCellStyle cellStyle, PropertyValues value, Resources resources) {
            {
                int i0 = 0;
                for (; i0 < value.size(); ++i0) {
                    PropertyValue propertyValue = value.get(i0);
                    if (propertyValue.isUrl()) {
                        // tryGet can return null for an unknown URL, so the null check below is
                        // what keeps a missing image from failing the whole cell.
                        Resource resource = resources.tryGet(propertyValue.asUrl());
                        if (resource != null) {
                            RSImage image = resource.getValue();
                            Background background = Background.createBgImage(BgImage.create(image));
                            // The background is replaced inside the current background style and
                            // written back, and the returned style is what the loop carries on
                            // with.
                            cellStyle = cellStyle.setBgStyle(cellStyle.getBgStyle().setBackground(background));
                        }
                    } else if (propertyValue.isLen() || propertyValue.isCol() || propertyValue.isStr()) {
                    } else throw Err.errM(propertyValue);
                }
            } // end of for
            return cellStyle;
        }
        
        /// <summary>
        /// Public entry point. It walks styleDeclaration in order, and every handler takes the
        /// current styleTd and returns the updated one, which is passed to the next declaration.
        /// For example, "width: 50%; width: 100px" ends with the 100px length. Property names not
        /// listed below are ignored. Most names are lowercased before they are compared, so
        /// "TEXT-ALIGN" matches.
        /// </summary>
        public static SimplifiedHTMLTableCellStyle setTdThCSS(SimplifiedHTMLTableCellStyle styleTd, Tag tag, Resources resources) {
            String cssAttribute;
            PropertyValues cssValue;
            StyleDeclaration styleDeclaration = tag.getStyle();
            for (int i = 0; i < styleDeclaration.size(); i++) {
                cssAttribute = styleDeclaration.get(i).getName();
                cssValue = styleDeclaration.get(i).getValues();
                // The lowercased name is computed again in each branch; only the string comparison
                // picks the handler.
                if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"text-align")) {
                    styleTd = TdCSSHelper.setTdCSSHAlign(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"direction")) {
                    styleTd = TdCSSHelper.setTdCSSDirection(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"vertical-align")) {
                    styleTd = TdCSSHelper.setTdCSSVAlign(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"width")) {
                    styleTd = TdCSSHelper.setTdCSSWidth(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-bottom")) {
                    styleTd = TdCSSHelper.setTdCSSBorderBottom(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-top")) {
                    styleTd = TdCSSHelper.setTdCSSBorderTop(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-left")) {
                    styleTd = TdCSSHelper.setTdCSSBorderLeft(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-right")) {
                    styleTd = TdCSSHelper.setTdCSSBorderRight(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"background") || StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"background-color")) {
                    styleTd = TdCSSHelper.setTdCSSBackgroundColor(styleTd, cssValue);
                } else if (StringImpl.equals(cssAttribute ,"background-image")) {
                    styleTd = TdCSSHelper.setBackgroundImage(styleTd, cssValue, resources);
                } else if (StringImpl.equals(cssAttribute ,"background-repeat")) {
                    styleTd = TdCSSHelper.onBgRepeatEncountered(styleTd, cssValue);
                } else if (StringImpl.equals(cssAttribute ,"background-position")) {
                    styleTd = TdCSSHelper.onBgPositionEncountered(styleTd, cssValue);
                } else if (StringImpl.equals(cssAttribute ,"background-size")) {
                    styleTd = TdCSSHelper.onBgSizeEncountered(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-color")) {
                    styleTd = TdCSSHelper.setTdCSSBordersColor(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border")) {
                    styleTd = TdCSSHelper.setTdCSSBorder(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-top-width")) {
                    styleTd = TdCSSHelper.setTdCSSBorderTopWidth(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-bottom-width")) {
                    styleTd = TdCSSHelper.setTdCSSBorderBottomWidth(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-right-width")) {
                    styleTd = TdCSSHelper.setTdCSSBorderRightWidth(styleTd, cssValue);
                } else if (StringImpl.equals(StringImpl.toLowerCase(cssAttribute) ,"border-left-width")) {
                    styleTd = TdCSSHelper.setTdCSSBorderLeftWidth(styleTd, cssValue);
                }
            }
            return styleTd;
        }
        
        /// <summary>
        /// Hands the current background options and the raw values to BackgroundsHelper and stores
        /// the options it returns. The repeat and position handlers below work the same way for
        /// their properties.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle onBgSizeEncountered(SimplifiedHTMLTableCellStyle cellStyle, PropertyValues values) {
            cellStyle = cellStyle.setBgStyle(cellStyle.getBgStyle().setOptions(BackgroundsHelper.onBackgroundSizeEncountered(cellStyle.getBgStyle().getOptions(), values)));
            return cellStyle;
        }
        
        private static SimplifiedHTMLTableCellStyle onBgPositionEncountered(SimplifiedHTMLTableCellStyle cellStyle, PropertyValues values) {
            cellStyle = cellStyle.setBgStyle(cellStyle.getBgStyle().setOptions(BackgroundsHelper.onBackgroundPositionEncountered(cellStyle.getBgStyle().getOptions(), values)));
            return cellStyle;
        }
        
        private static SimplifiedHTMLTableCellStyle onBgRepeatEncountered(SimplifiedHTMLTableCellStyle cellStyle, PropertyValues values) {
            cellStyle = cellStyle.setBgStyle(cellStyle.getBgStyle().setOptions(BackgroundsHelper.onBackgroundRepeatEncountered(cellStyle.getBgStyle().getOptions(), values)));
            return cellStyle;
        }
        /// <summary>
        /// Sets the top border width. A missing border set is created with all four sides null, and
        /// a missing top style is created with width, line style and colour all null, so the width
        /// can be written even when no border was declared earlier. The changed side is then
        /// written back into the border set, and the border set into the cell style. The bottom,
        /// right and left versions below differ only in which side they read and write.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSBorderTopWidth(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS border = styleTd.tryGetBorder();
            if (border == null) {
                border = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            SimplifiedTableBorderCSSStyle style = border.tryGetTop();
            if (style == null) {
                // The (LineStyle) cast picks which create overload is called when a null is passed
                // for the line style.
                style = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            }
            style = TdCSSHelper.setTdCSSBorderWidthCell(value, style);
            border = border.setTop(style);
            styleTd = styleTd.setBorder(border);
            return styleTd;
        }
        private static SimplifiedHTMLTableCellStyle setTdCSSBorderBottomWidth(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS border = styleTd.tryGetBorder();
            if (border == null) {
                border = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            SimplifiedTableBorderCSSStyle style = border.tryGetBottom();
            if (style == null) {
                style = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            }
            style = TdCSSHelper.setTdCSSBorderWidthCell(value, style);
            border = border.setBottom(style);
            styleTd = styleTd.setBorder(border);
            return styleTd;
        }
        private static SimplifiedHTMLTableCellStyle setTdCSSBorderRightWidth(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS border = styleTd.tryGetBorder();
            if (border == null) {
                border = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            SimplifiedTableBorderCSSStyle style = border.tryGetRight();
            if (style == null) {
                style = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            }
            style = TdCSSHelper.setTdCSSBorderWidthCell(value, style);
            border = border.setRight(style);
            styleTd = styleTd.setBorder(border);
            return styleTd;
        }
        private static SimplifiedHTMLTableCellStyle setTdCSSBorderLeftWidth(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS border = styleTd.tryGetBorder();
            if (border == null) {
                border = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            SimplifiedTableBorderCSSStyle style = border.tryGetLeft();
            if (style == null) {
                style = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            }
            style = TdCSSHelper.setTdCSSBorderWidthCell(value, style);
            border = border.setLeft(style);
            styleTd = styleTd.setBorder(border);
            return styleTd;
        }
        /// <summary>
        /// Only length values matter here: each length replaces the side's width, so with values
        /// "2px 4px" the side ends at 4px. Strings, colours and URLs are skipped, and any other
        /// kind throws.
        /// </summary>
        private static SimplifiedTableBorderCSSStyle setTdCSSBorderWidthCell(PropertyValues value, SimplifiedTableBorderCSSStyle border) {
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                } else if (propertyValue.isLen()) {
                    border = border.setWidth(propertyValue.asLen());
                } else if (propertyValue.isCol()) {
                } else if (propertyValue.isUrl()) {
                    // Actually Resource ( image )
                } else throw Err.errM(propertyValue);
            }
            return border;
        }
        
        /// <summary>
        /// A string value is accepted only if TableTagHelper.tryGetWidthPercentageOnly returns a
        /// length for it, which is why its null result is checked. A string it rejects leaves the
        /// width unchanged. A length value is used directly. When several values pass, the last one
        /// wins.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSWidth(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    Length lenght = TableTagHelper.tryGetWidthPercentageOnly(propertyValue.asStr());
                    if (lenght != null) {
                        styleTd = styleTd.setWidth(lenght);
                    }
                } else if (propertyValue.isLen()) {
                    styleTd = styleTd.setWidth(propertyValue.asLen());
                } else if (propertyValue.isCol()) {
                } else if (propertyValue.isUrl()) {
                    // Actually Resource ( image )
                } else throw Err.errM(propertyValue);
            }

            return styleTd;
        }
        
        /// <summary>
        /// Handles "border-bottom" shorthand for one side. It makes sure the border set and the
        /// bottom style exist, then lets setTdCSSBorderCell apply every value. The top, left and
        /// right versions below follow the same steps on their own side.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSBorderBottom(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS border = styleTd.tryGetBorder();
            if (border == null) {
                border = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            SimplifiedTableBorderCSSStyle style = border.tryGetBottom();
            if (style == null) {
                style = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            }
            style = TdCSSHelper.setTdCSSBorderCell(value, style);
            border = border.setBottom(style);
            styleTd = styleTd.setBorder(border);
            return styleTd;
        }

       private static SimplifiedHTMLTableCellStyle setTdCSSBorderTop(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS border = styleTd.tryGetBorder();
            if (border == null) {
                border = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            SimplifiedTableBorderCSSStyle style = border.tryGetTop();
            if (style == null) {
                style = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            }
            style = TdCSSHelper.setTdCSSBorderCell(value, style);
            border = border.setTop(style);
            styleTd = styleTd.setBorder(border);
            return styleTd;
        }

        private static SimplifiedHTMLTableCellStyle  setTdCSSBorderLeft(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS border = styleTd.tryGetBorder();
            if (border == null) {
                border = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            SimplifiedTableBorderCSSStyle style = border.tryGetLeft();
            if (style == null) {
                style = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            }
            style = TdCSSHelper.setTdCSSBorderCell(value, style);
            border = border.setLeft(style);
            styleTd = styleTd.setBorder(border);
            return styleTd;
        }

        private static SimplifiedHTMLTableCellStyle setTdCSSBorderRight(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS border = styleTd.tryGetBorder();
            if (border == null) {
                border = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            SimplifiedTableBorderCSSStyle style = border.tryGetRight();
            if (style == null) {
                style = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            }
            style = TdCSSHelper.setTdCSSBorderCell(value, style);
            border = border.setRight(style);
            styleTd = styleTd.setBorder(border);
            return styleTd;
        }

        /// <summary>
        /// Public so other code can apply a one-side shorthand to a side style. Each string is
        /// tried both as a line style, through TableCSSHelper, and as a colour name, so one word
        /// can set either. For example, "1px solid red" sets the width from the length, the line
        /// style from "solid", and the colour from "red", assuming those helpers recognise the
        /// words. Colour values set the colour directly. When values repeat, the later one wins.
        /// Any unknown value kind throws.
        /// </summary>
        public static SimplifiedTableBorderCSSStyle setTdCSSBorderCell(PropertyValues value, SimplifiedTableBorderCSSStyle border) {
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    border = TableCSSHelper.setTableCSSBorderLineStyle(border, propertyValue.asStr());
                    // tryStrToColor returns null for a word that is not a colour, for example a
                    // style word, and the null check keeps the existing colour in that case.
                    Color color = SimplifiedHTMLUtils.tryStrToColor(propertyValue.asStr());
                    if (color != null) {
                        border = border.setColor(color);
                    }
                } else if (propertyValue.isLen()) {
                    border = border.setWidth(propertyValue.asLen());
                } else if (propertyValue.isCol()) {
                    border = border.setColor(propertyValue.asCol());
                } else if (propertyValue.isUrl()) {
                    // Actually Resource ( image )
                } else throw Err.errM(propertyValue);
            }
            return border;
        }

        /// <summary>
        /// Each recognised colour replaces the background with a plain colour background, so for
        /// "red blue" the cell ends blue. A string that is not a colour name is ignored, and
        /// lengths and URLs do nothing. A colour here also replaces an image set by an earlier
        /// "background-image" declaration, because both write the same background slot.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSBackgroundColor(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
              for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    Color color = SimplifiedHTMLUtils.tryStrToColor(propertyValue.asStr());
                    if (color != null) {
                        Background background = Background.createBgColor(color);
                        styleTd = styleTd.setBgStyle(styleTd.getBgStyle().setBackground(background));
                    }
                } else if (propertyValue.isLen()) {
                } else if (propertyValue.isCol()) {
                    Background background = Background.createBgColor(propertyValue.asCol());
                    styleTd = styleTd.setBgStyle(styleTd.getBgStyle().setBackground(background));
                } else if (propertyValue.isUrl()) {
                    // Actually Resource ( image )
                } else throw Err.errM(propertyValue);
            }
            return styleTd;
        }
        /// <summary>
        /// Applies the "border" shorthand to all four sides. Each value is folded into the running
        /// border set css, and the cell style is updated after every change, so the returned
        /// styleTd always holds the latest css. A string goes through both the line-style path and
        /// the colour path, lengths become the width of every side, and colours become the colour
        /// of every side.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSBorder(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS css = styleTd.tryGetBorder();
            if (css == null) {
                css = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    // setTdCSSBorderStyle is called for every string, even colour words, so a side
                    // whose style already exists is passed that word too. What happens to a word
                    // TableCSSHelper does not recognise is decided there.
                    css = setTdCSSBorderStyle(css, propertyValue.asStr());
                    styleTd =  styleTd.setBorder(css);
                    Color color = SimplifiedHTMLUtils.tryStrToColor(propertyValue.asStr());
                    if (color != null) {
                        css= setTdCSSBorderColor(css, color);
                        styleTd =  styleTd.setBorder(css);
                    }
                } else if (propertyValue.isLen()) {
                    css = setTdCSSBorderWidth(css, propertyValue.asLen());
                    styleTd =  styleTd.setBorder(css);
                } else if (propertyValue.isCol()) {
                    css = setTdCSSBorderColor(css, propertyValue.asCol());
                    styleTd =  styleTd.setBorder(css);
                } else if (propertyValue.isUrl()) {
                } else throw Err.errM(propertyValue);
            }
            return styleTd;
        }

        /// <summary>
        /// Handles "border-color". Every recognised colour is written to all four sides, so
        /// "border-color: red blue" leaves every side blue rather than splitting the colours by
        /// side. Lengths are ignored, and any unknown value kind throws.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSBordersColor(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS css = styleTd.tryGetBorder();
            if (css == null) {
                css = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    Color color = SimplifiedHTMLUtils.tryStrToColor(propertyValue.asStr());
                    if (color != null) {
                        css= setTdCSSBorderColor(css, color);
                        styleTd = styleTd.setBorder(css);
                    }
                } else if (propertyValue.isLen()) {
                } else if (propertyValue.isCol()) {
                    css= setTdCSSBorderColor(css, propertyValue.asCol());
                    styleTd = styleTd.setBorder(css);
                } else if (propertyValue.isUrl()) {
                } else throw Err.errM(propertyValue);
            }
            return styleTd;
        }

        /// <summary>
        /// Sets colour r on all four sides of borders and returns the new set. A side that already
        /// has a style keeps its width and line style and only changes its colour. A side with no
        /// style gets resultTableBorderCSSStyle, which holds only the colour, with width and line
        /// style null. The sides are handled bottom, left, right, top, and each step reads from the
        /// borders value returned by the step before it.
        /// </summary>
        private static SimplifiedTableBorderCSS setTdCSSBorderColor(SimplifiedTableBorderCSS borders, Color r) {
            SimplifiedTableBorderCSSStyle tableBorderCSSStyle;
            SimplifiedTableBorderCSSStyle resultTableBorderCSSStyle = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,r);
            tableBorderCSSStyle = borders.tryGetBottom();
            if (tableBorderCSSStyle == null) {
                borders = borders.setBottom(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = tableBorderCSSStyle.setColor(r);
                borders = borders.setBottom(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetLeft();
            if (tableBorderCSSStyle == null) {
                borders = borders.setLeft(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = tableBorderCSSStyle.setColor(r);
                borders = borders.setLeft(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetRight();
            if (tableBorderCSSStyle == null) {
                borders = borders.setRight(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = tableBorderCSSStyle.setColor(r);
                borders = borders.setRight(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetTop();
            if (tableBorderCSSStyle == null) {
                borders = borders.setTop(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = tableBorderCSSStyle.setColor(r);
                borders = borders.setTop(tableBorderCSSStyle);
            }
            return borders;
        }

        /// <summary>
        /// Same four-side pattern as setTdCSSBorderColor, but for a line-style word. The template
        /// for missing sides is built by running the word through
        /// TableCSSHelper.setTableCSSBorderLineStyle on an empty style. Existing sides go through
        /// the same helper, so their width and colour are kept.
        /// </summary>
        private static SimplifiedTableBorderCSS setTdCSSBorderStyle(SimplifiedTableBorderCSS borders, String r) {
            SimplifiedTableBorderCSSStyle tableBorderCSSStyle;
            SimplifiedTableBorderCSSStyle resultTableBorderCSSStyle = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            resultTableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(resultTableBorderCSSStyle, r);
            tableBorderCSSStyle = borders.tryGetBottom();
            if (tableBorderCSSStyle == null) {
                borders = borders.setBottom(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(tableBorderCSSStyle, r);
                borders = borders.setBottom(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetLeft();
            if (tableBorderCSSStyle == null) {
                borders = borders.setLeft(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(tableBorderCSSStyle, r);
                borders = borders.setLeft(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetRight();
            if (tableBorderCSSStyle == null) {
                borders = borders.setRight(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(tableBorderCSSStyle, r);
                borders = borders.setRight(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetTop();
            if (tableBorderCSSStyle == null) {
                borders = borders.setTop(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(tableBorderCSSStyle, r);
                borders = borders.setTop(tableBorderCSSStyle);
            }
            return borders;
        }

        /// <summary>
        /// Same four-side pattern for a width. A missing side gets a new style holding only r, and
        /// an existing side keeps its colour and line style and takes r as its width.
        /// </summary>
        private static SimplifiedTableBorderCSS setTdCSSBorderWidth(SimplifiedTableBorderCSS borders, Length r) {
            SimplifiedTableBorderCSSStyle tableBorderCSSStyle;
            SimplifiedTableBorderCSSStyle resultTableBorderCSSStyle = SimplifiedTableBorderCSSStyle.create(r,(LineStyle) null,null);
            tableBorderCSSStyle = borders.tryGetBottom();
            if (tableBorderCSSStyle == null) {
                borders = borders.setBottom(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = tableBorderCSSStyle.setWidth(r);
                borders = borders.setBottom(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetLeft();
            if (tableBorderCSSStyle == null) {
                borders = borders.setLeft(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = tableBorderCSSStyle.setWidth(r);
                borders = borders.setLeft(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetRight();
            if (tableBorderCSSStyle == null) {
                borders = borders.setRight(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = tableBorderCSSStyle.setWidth(r);
                borders = borders.setRight(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetTop();
            if (tableBorderCSSStyle == null) {
                borders = borders.setTop(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = tableBorderCSSStyle.setWidth(r);
                borders = borders.setTop(tableBorderCSSStyle);
            }
            return borders;
        }

        private static SimplifiedHTMLTableCellStyle setTdCSSBorderStyle(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            SimplifiedTableBorderCSS css = styleTd.tryGetBorder();
            if (css == null) {
                css = SimplifiedTableBorderCSS.create(null,null,null,null);
            }
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    css = setTdBorder(css, propertyValue.asStr());
                } else if (propertyValue.isLen()) {
                } else if (propertyValue.isCol()) {
                } else if (propertyValue.isUrl()) {
                } else throw Err.errM(propertyValue);
            }
            return styleTd;
        }

        private static SimplifiedTableBorderCSS setTdBorder(SimplifiedTableBorderCSS borders, String r) {
            SimplifiedTableBorderCSSStyle tableBorderCSSStyle;
            SimplifiedTableBorderCSSStyle resultTableBorderCSSStyle = SimplifiedTableBorderCSSStyle.create(null,(LineStyle) null,null);
            resultTableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(resultTableBorderCSSStyle, r);
            tableBorderCSSStyle = borders.tryGetBottom();
            if (tableBorderCSSStyle == null) {
                borders = borders.setBottom(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(tableBorderCSSStyle, r);
                borders = borders.setBottom(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetLeft();
            if (tableBorderCSSStyle == null) {
                borders = borders.setLeft(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(tableBorderCSSStyle, r);
                borders = borders.setLeft(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetRight();
            if (tableBorderCSSStyle == null) {
                borders = borders.setRight(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(tableBorderCSSStyle, r);
                borders = borders.setRight(tableBorderCSSStyle);
            }
            tableBorderCSSStyle = borders.tryGetTop();
            if (tableBorderCSSStyle == null) {
                borders = borders.setTop(resultTableBorderCSSStyle);
            }else{
                tableBorderCSSStyle = TableCSSHelper.setTableCSSBorderLineStyle(tableBorderCSSStyle, r);
                borders = borders.setTop(tableBorderCSSStyle);
            }
            return borders;
        }


        /// <summary>
        /// Maps vertical-align words, ignoring case. "top", "text-top" and "super" become top;
        /// "bottom", "text-bottom" and "sub" become bottom; "middle" becomes middle. Any other
        /// word, such as "baseline", leaves the alignment unchanged. Non-string values are skipped,
        /// and any unknown kind throws.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSVAlign(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    if (StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"top")|| StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"text-top") || StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"super")) {
                        styleTd = styleTd.setVAlign(RSVAlign.createTop());
                    } else if (StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"bottom")|| StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"text-bottom") || StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"sub")) {
                        styleTd = styleTd.setVAlign(RSVAlign.createBottom());
                    } else if (StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"middle")) {
                        styleTd = styleTd.setVAlign(RSVAlign.createMiddle());
                    }
                } else if (propertyValue.isLen()) {
                } else if (propertyValue.isCol()) {
                } else if (propertyValue.isUrl()) {
                } else throw Err.errM(propertyValue);
            }
            return styleTd;
}
        /// <summary>
        /// Only "ltr" and "rtl" are recognised, ignoring case. Any other word leaves the direction
        /// unchanged, and the last recognised word wins.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSDirection(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    if (StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"ltr")) {
                        styleTd = styleTd.setDirection(RSDirection.createLeftToRight());
                    } else if (StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"rtl")) {
                        styleTd = styleTd.setDirection(RSDirection.createRightToLeft());
                    }
                } else if (propertyValue.isLen()) {
                } else if (propertyValue.isCol()) {
                } else if (propertyValue.isUrl()) {
                } else throw Err.errM(propertyValue);
            }
            return styleTd;
        }

        /// <summary>
        /// Maps "left", "center" and "right", ignoring case, to horizontal alignment. Other words,
        /// for example "justify", leave the alignment unchanged.
        /// </summary>
        private static SimplifiedHTMLTableCellStyle setTdCSSHAlign(SimplifiedHTMLTableCellStyle styleTd, PropertyValues value) {
            for (int i = 0; i < value.size(); i++) {
                PropertyValue propertyValue = value.get(i);
                if (propertyValue.isStr()) {
                    if (StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"left")) {
                        styleTd = styleTd.setHAlign(RSHAlign.createLeft());
                    } else if (StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"center")) {
                        styleTd = styleTd.setHAlign(RSHAlign.createCenter());
                    } else if (StringImpl.equals(StringImpl.toLowerCase(propertyValue.asStr()) ,"right")) {
                        styleTd = styleTd.setHAlign(RSHAlign.createRight());
                    }
                } else if (propertyValue.isLen()) {
                } else if (propertyValue.isCol()) {
                } else if (propertyValue.isUrl()) {
                } else throw Err.errM(propertyValue);
            }
            return styleTd;
        }

        /// <summary>
        /// All helpers are static and the class has no fields, so an instance carries no state.
        /// </summary>
        public TdCSSHelper() {
        }
        
        /// <summary>
        /// The object returned is the shallow copy made by base.MemberwiseClone. The value returned
        /// by ObjectImpl.clone is not used.
        /// </summary>
        public virtual Object MemberwiseClone() {
            Object memberwiseCloneResult;
            ObjectImpl.clone(this);
            memberwiseCloneResult = base.MemberwiseClone();
            return memberwiseCloneResult;
        }
        
        /// <summary>
        /// Delegates to ObjectImpl.jloToString to build the text for this instance.
        /// </summary>
        public override String ToString() {
            String toStringResult;
            toStringResult = ObjectImpl.jloToString(this);
            return toStringResult;
        }
    } // public class TdCSSHelper
} // namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
