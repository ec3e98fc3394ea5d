/*
 * Turns report-schema formatting values into CSSParams lists for the HTML converter's style rules.
 * Public entry points build one list per element kind: paragraphs (defaults plus alignment,
 * borders, line height, indent, margins and background), tables, cells and text spans. Each
 * private helper appends a few declarations and returns the extended list, so every chain threads
 * a CSSParams value through and hands it back. Lengths become point strings through calcPt, or
 * percentages where asCSSHelper is used. Unrecognized variants of the tagged schema values throw
 * rather than being ignored.
 */
using System;
using genrap.geom.common;
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.html.external;
using genrap.geom.converter.html.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;
using Values = genrap.geom.converter.html.types.Values;

namespace genrap.geom.converter.html.helper
{
    public class StylesHelper
    {
        /// <summary>
        /// A multiple line spacing equal to this value emits no line-height.
        /// </summary>
        private const double DEFAULT_LINE_SPACING_MULTIPLE = 1.0;

        /// <summary>
        /// Shorthand margin for the default paragraph: top 0, right 0, bottom and left .1in.
        /// </summary>
        private static readonly String MARGIN = "0 0 .1in .1in";

        /// <summary>
        /// Serves as the base for every styled paragraph and, on its own, for empty content. Font
        /// size and family come from DefaultsGeom.
        /// </summary>
        public static CSSParams createDefaultPStyle()
        {
            CSSParam margin = CSSParam.create("margin", Values.EMPTY.add(MARGIN));
            Length defaultFontSize = DefaultsGeom.getDefaultFontLength();
            CSSParam fontSize = CSSParam.create("font-size", Values.EMPTY.add(asCSS(defaultFontSize)));
            CSSParam fontFamily = CSSParam.create("font-family", Values.EMPTY.add(DefaultsGeom.getDefaultFontName()));
            CSSParams @params = CSSParams.EMPTY.add(margin).add(fontSize).add(fontFamily);

            return @params;
        }

        /// <summary>
        /// The specific declarations are concatenated after the defaults, so the default margin
        /// shorthand comes first and the per-side margin entries from createBorderPStyle follow it.
        /// </summary>
        public static CSSParams getPStyle(RSTextAlign textAlign, RSParBorder border, RSLineSpacing spacing,
            RSTextIndent indent, RSMargin margin, BackgroundStyle style, URIGenerator uriGen)
        {
            CSSParams defaultParams = createDefaultPStyle();
            CSSParams @params = createBorderPStyle(textAlign, border, spacing, indent, margin);
            @params = addBackgroundParams(@params, style, uriGen);
            if (@params.size() > 0)
            {
                defaultParams = defaultParams.concat(@params);
            }

            return defaultParams;
        }

        /// <summary>
        /// Every table collapses borders and drops the outer border. A nonzero indent (measured in
        /// logical pixels) becomes margin-left for left-aligned tables or margin-right for
        /// right-aligned ones. Centered tables get no margin, and any other alignment throws, but
        /// only when the indent is nonzero.
        /// </summary>
        public static CSSParams getTableStyle(RSHAlign halign, Length indent, BackgroundStyle style, URIGenerator uriGen)
        {
            CSSParams @params = CSSParams.EMPTY.add(CSSParam.create("border-collapse", Values.EMPTY.add("collapse")));
            @params = @params.add(CSSParam.create("border", Values.EMPTY.add("none")));
            @params = addBackgroundParams(@params, style, uriGen);
            if (LengthHelper.calcLogPx(indent) != 0)
            {
                if (halign.isLeft())
                {
                    @params = @params.add(CSSParam.create("margin-left", Values.EMPTY.add(asCSS(indent))));
                }
                else if (halign.isRight())
                {
                    @params = @params.add(CSSParam.create("margin-right", Values.EMPTY.add(asCSS(indent))));
                }
                else if (!halign.isCenter())
                {
                    throw Err.err();
                }
            }

            return @params;
        }

        /// <summary>
        /// Declarations are added in the order borders, padding, background; borders are passed
        /// top, right, bottom, left.
        /// </summary>
        public static CSSParams getCellStyle(BackgroundStyle bgStyle, TableCellBorders borders, RSMargin margin,
            URIGenerator uriGen)
        {
            CSSParams @params = CSSParams.EMPTY;
            @params = BorderLinesHelper.addBorderLines(borders.getTop(), borders.getRight(), borders.getBottom(),
                borders.getLeft(), @params);
            @params = addPadding(margin, @params);
            @params = addBackgroundParams(@params, bgStyle, uriGen);
            return @params;
        }

        /// <summary>
        /// Density maps to letter-spacing in points, and transparent text or background colors are
        /// left out.
        /// </summary>
        public static CSSParams getSpanStyle(RSFont font)
        {
            CSSParams @params = CSSParams.EMPTY;
            @params = addCSSParam(@params, "font-family", font.getFontName());
            @params = addCSSParam(@params, "font-size", asCSS(font.getFontSize()));
            @params = addCSSColor(@params, "color", font.getColor());
            @params = addCSSColor(@params, "background", font.getBgColor());
            @params = addCSSParam(@params, "letter-spacing", asCSS(font.getDensity()));

            return @params;
        }

        /// <summary>
        /// Transparent adds nothing, a concrete color adds one declaration, and any other color
        /// kind throws.
        /// </summary>
        private static CSSParams addCSSColor(CSSParams @params, String name, Color color)
        {
            if (color.isTransparent())
            {
            }
            else if (color.isColor())
            {
                @params = addCSSParam(@params, name, asCSSColor(color.asColor()));
            }
            else
            {
                throw GeomErr.errM(color);
            }

            return @params;
        }

        /// <summary>
        /// Color strings pass through unchanged.
        /// </summary>
        public static String asCSSColor(String color)
        {
            return color;
        }

        private static CSSParams addCSSParam(CSSParams @params, String name, Values values)
        {
            return @params.add(CSSParam.create(name, values));
        }

        public static CSSParams addCSSParam(CSSParams @params, String name, String value)
        {
            return addCSSParam(@params, name, Values.EMPTY.add(value));
        }

        /// <summary>
        /// Always gives absolute points, e.g. a length that calcPt reads as 12 gives "12pt".
        /// Percentages get no special handling here, unlike in asCSSHelper.
        /// </summary>
        public static String asCSS(Length l)
        {
            return calcPt(l) + "pt";
        }

        /// <summary>
        /// The hanging indent is folded into the left margin before the margins are emitted, which
        /// pairs with the negative text-indent that addIndent writes.
        /// </summary>
        private static CSSParams createBorderPStyle(RSTextAlign textAlign, RSParBorder border, RSLineSpacing spacing,
            RSTextIndent indent, RSMargin margin)
        {
            CSSParams @params = CSSParams.EMPTY;
            @params = addTextAlign(textAlign, @params);
            @params = addBorder(border, @params);
            @params = addSpacing(spacing, @params);
            @params = addIndent(indent, @params);
            margin = addHangingToMargin(indent, margin);
            @params = addMargin(margin, @params);

            return @params;
        }

        private static CSSParams addTextAlign(RSTextAlign textAlign, CSSParams @params)
        {
            CSSParams retVal;
            if (textAlign.isLeft())
            {
                retVal = @params;
            }
            else if (textAlign.isCenter())
            {
                retVal = addCSSParam(@params, "text-align", "center");
            }
            else if (textAlign.isRight())
            {
                retVal = addCSSParam(@params, "text-align", "right");
            }
            else if (textAlign.isJustify())
            {
                retVal = addCSSParam(@params, "text-align", "justify");
            }
            else
            {
                throw GeomErr.errM(textAlign);
            }

            return retVal;
        }

        private static CSSParams addBorder(RSParBorder border, CSSParams @params)
        {
            return BorderLinesHelper.addBorderLines(border.getTop(), border.getRight(), border.getBottom(),
                border.getLeft(), @params);
        }

        /// <summary>
        /// Multiples become a unitless line-height, e.g. 1.5 gives "1.5" while 1.0 gives nothing.
        /// Exact and at-least spacing both produce the same fixed line-height, so the CSS does not
        /// tell them apart.
        /// </summary>
        private static CSSParams addSpacing(RSLineSpacing spacing, CSSParams @params)
        {
            CSSParams retVal;
            if (spacing.isMultiple())
            {
                double d = spacing.asMultiple();
                if (d != DEFAULT_LINE_SPACING_MULTIPLE)
                {
                    String s = java.lang.Double.toString(d);
                    @params = addCSSParam(@params, "line-height", s);
                }

                retVal = @params;
            }
            else if (spacing.isAccurate())
            {
                Length l = spacing.asAccurate();
                retVal = addCSSParam(@params, "line-height", asCSSHelper(l));
            }
            else if (spacing.isAtLeast())
            {
                Length l = spacing.asAtLeast();
                retVal = addCSSParam(@params, "line-height", asCSSHelper(l));
            }
            else
            {
                throw Err.errM(spacing);
            }

            return retVal;
        }

        /// <summary>
        /// A hanging indent is written as a negative text-indent, e.g. an 18pt hang gives
        /// text-indent: -18pt.
        /// </summary>
        private static CSSParams addIndent(RSTextIndent indent, CSSParams @params)
        {
            if (indent.isNone())
            {
            }
            else if (indent.isFirstLine())
            {
                Length firstLine = indent.asFirstLine();
                @params = addCSSParam(@params, "text-indent", asCSSHelper(firstLine));
            }
            else if (indent.isHanging())
            {
                Length hanging = indent.asHanging();
                @params = addCSSParam(@params, "text-indent", "-" + asCSSHelper(hanging));
            }
            else
            {
                throw Err.errM(indent);
            }

            return @params;
        }

        private static CSSParams addMargin(RSMargin margin, CSSParams @params)
        {
            @params = addCSSParam(@params, "margin-bottom", asCSSHelper(margin.getBottom()));
            @params = addCSSParam(@params, "margin-left", asCSSHelper(margin.getLeft()));
            @params = addCSSParam(@params, "margin-right", asCSSHelper(margin.getRight()));
            @params = addCSSParam(@params, "margin-top", asCSSHelper(margin.getTop()));

            return @params;
        }

        /// <summary>
        /// Widens the left margin by the hanging amount. For example, a left margin of 10pt with a
        /// 5pt hang becomes 15pt; together with text-indent -5pt, the first line starts at 10pt and
        /// later lines at 15pt.
        /// </summary>
        private static RSMargin addHangingToMargin(RSTextIndent indent, RSMargin margin)
        {
            RSMargin retVal;
            if (indent.isNone() || indent.isFirstLine())
            {
                retVal = margin;
            }
            else if (indent.isHanging())
            {
                retVal = margin.setLeft(LengthHelper.add(margin.getLeft(), indent.asHanging()));
            }
            else
            {
                throw Err.errM(indent);
            }

            return retVal;
        }

        /// <summary>
        /// Exactly one of solid, gradient or image background applies; any other kind throws.
        /// </summary>
        private static CSSParams addBackgroundParams(CSSParams @params, BackgroundStyle style, URIGenerator uriGen)
        {
            CSSParams retVal;
            if (style.isSolidFill())
            {
                retVal = addSolidFillBackground(@params, style.asSolidFill());
            }
            else if (style.isGradientFill())
            {
                retVal = addGradientFillBackground(@params, style.asGradientFill());
            }
            else if (style.isImageBackground())
            {
                retVal = addWallpaperAsBackground(@params, style.asImageBackground(), uriGen);
            }
            else
            {
                throw Err.errM(style);
            }

            return retVal;
        }

        /// <summary>
        /// The image is registered with uriGen, and the reference it returns is wrapped in
        /// url(...). The positioning then adds the matching repeat, position or size declarations.
        /// </summary>
        private static CSSParams addWallpaperAsBackground(CSSParams @params, RSWallpaper wallpaper, URIGenerator uriGen)
        {
            RSImage image = wallpaper.getImage();
            String uri = "url(" + uriGen.imageEncountered(image) + ")";

            CSSParams retVal;
            CSSParams @params1 = @params.add(CSSParam.create("background-image", Values.EMPTY.add(uri)));
            Positioning positioning = wallpaper.getPositioning();
            if (positioning.isStretched())
            {
                retVal = addStretchedWallpaper(@params1);
            }
            else if (positioning.isCentered())
            {
                retVal = addCenteredWallpaper(@params1);
            }
            else if (positioning.isTiled())
            {
                retVal = addTiledWallpaper(@params1);
            }
            else
            {
                throw Err.errM(positioning);
            }

            return retVal;
        }

        /// <summary>
        /// Gradients are flattened to their first color as a plain background-color.
        /// </summary>
        private static CSSParams addGradientFillBackground(CSSParams @params, Gradient gradient)
        {
            return @params.add(CSSParam.create("background-color", Values.EMPTY.add(asCSSColor(gradient.getColor1()))));
        }

        /// <summary>
        /// A transparent fill leaves the list unchanged.
        /// </summary>
        private static CSSParams addSolidFillBackground(CSSParams @params, Color clr)
        {
            CSSParams retVal;
            if (clr.isTransparent())
            {
                retVal = @params;
            }
            else if (clr.isColor())
            {
                retVal = @params.add(CSSParam.create("background-color", Values.EMPTY.add(asCSSColor(clr.asColor()))));
            }
            else
            {
                throw Err.errM(clr);
            }

            return retVal;
        }

        private static CSSParams addTiledWallpaper(CSSParams @params)
        {
            return @params.add(CSSParam.create("background-repeat", Values.EMPTY.add("repeat")));
        }

        /// <summary>
        /// Centering shows the image once, with no repeat, in the middle of the box.
        /// </summary>
        private static CSSParams addCenteredWallpaper(CSSParams @params)
        {
            CSSParams retVal = @params.add(CSSParam.create("background-repeat", Values.EMPTY.add("no-repeat")));
            retVal = retVal.add(CSSParam.create("background-position", Values.EMPTY.add("center center")));
            return retVal;
        }

        /// <summary>
        /// Stretching sets background-size to 100% with the origin at the content area.
        /// </summary>
        private static CSSParams addStretchedWallpaper(CSSParams @params)
        {
            CSSParams retVal = @params.add(CSSParam.create("background-size", Values.EMPTY.add("100%")));
            retVal = retVal.add(CSSParam.create("background-origin", Values.EMPTY.add("content")));
            return retVal;
        }

        /// <summary>
        /// Uses the four-value padding shorthand, in top, right, bottom, left order.
        /// </summary>
        private static CSSParams addPadding(RSMargin margin, CSSParams style)
        {
            CSSParam padding = CSSParam.create("padding", Values.EMPTY
                .add(asCSS(margin.getTop()))
                .add(asCSS(margin.getRight()))
                .add(asCSS(margin.getBottom()))
                .add(asCSS(margin.getLeft())));
            return style.add(padding);
        }

        /// <summary>
        /// Rounds to two decimals by scaling by 100, and whole values print with no fraction. For
        /// example, 12.0 gives res 1200 and "12", while 10.125 gives round(1012.5) = 1013 and
        /// "10.13".
        /// </summary>
        private static String calcPt(Length l)
        {
            long res = java.lang.Math.round(LengthHelper.calcPt(l, 65536d) * 100d);
            String retVal;
            if (res % 100 == 0)
            {
                retVal = "" + (res / 100);
            }
            else
            {
                retVal = "" + java.lang.Double.toString(res / 100.0);
            }

            return retVal;
        }

        /// <summary>
        /// Percentage lengths are computed relative to 100 and suffixed with "%"; all other lengths
        /// fall back to points through asCSS.
        /// </summary>
        private static String asCSSHelper(Length l)
        {
            String retVal;
            if (LengthHelper.isPercentage(l))
            {
                retVal = LengthHelper.calcLogPxRelative(l, 100) + "%";
            }
            else
            {
                retVal = asCSS(l);
            }

            return retVal;
        }
    }
}
