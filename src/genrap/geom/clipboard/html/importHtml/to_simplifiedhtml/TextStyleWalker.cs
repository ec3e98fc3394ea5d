/*
 * Turns a parsed CSS style declaration into a SimplifiedHTMLTextStyle by walking its properties in
 * order and folding each one into the style. Each property passes through the same chain of
 * handlers: background and colour, text, the TextStyleHelper and BorderStyle helpers, margin and
 * line height. Every handler checks the lower-cased property name, acts only on names it knows and
 * returns the style it was given or an updated one. Every update is taken from a setter's return
 * value and passed on to the next step, so later properties overwrite earlier ones that set the
 * same thing. Value kinds that a handler cannot classify are passed to Err.errM, and that result
 * is thrown.
 */
using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using java.lang;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml {
    public class TextStyleWalker {
        /// <summary>
        /// Used by setMarginStyle when a single-side margin property has no length value, so
        /// "margin-top: auto" gives a zero top margin.
        /// </summary>
        private static readonly Length DEFAULT_MARGIN = LengthHelper.createZero();

        /// <summary>
        /// Applies each property of the declaration in order, and returns the last style produced.
        /// When processBackgrounds is false, background-color, background and background-image are
        /// ignored, but "color" is still applied.
        /// </summary>
        public static SimplifiedHTMLTextStyle walkTagStyle(StyleDeclaration style, Context context, SimplifiedHTMLTextStyle htmlStyle, Resources resources,
                bool processBackgrounds) {
            Context c = context;
            for (int i = 0; i < style.size(); i++) {
                Property property = style.get(i);
                htmlStyle = walkStyle(property, c, htmlStyle, resources, processBackgrounds);
            }

            return htmlStyle;
        }

        /// <summary>
        /// Same walk as the overload above, with background processing always on.
        /// </summary>
        public static SimplifiedHTMLTextStyle walkTagStyle(StyleDeclaration style, Context context, SimplifiedHTMLTextStyle htmlStyle, Resources resources) {
            Context c = context;
            for (int i = 0; i < style.size(); i++) {
                Property property = style.get(i);
                htmlStyle = walkStyle(property, c, htmlStyle, resources, true);
            }

            return htmlStyle;
        }

        /// <summary>
        /// The property name is lower-cased once here, so every handler below compares names
        /// case-insensitively. The handlers run in a fixed order, and each one gets the style
        /// returned by the one before it.
        /// </summary>
        private static SimplifiedHTMLTextStyle walkStyle(Property property, Context context, SimplifiedHTMLTextStyle result, Resources resources,
                bool processBackgrounds) {
            string name = property.getName().ToLower();
            PropertyValues values = property.getValues();
            result = backgroundProperty(name, values, result, resources, processBackgrounds);
            result = textProperty(context, name, values, result);
            result = TextStyleHelper.textStyleHelper(context, name, values, result);
            result = BorderStyle.borderProperty(context, name, values, result);
            result = marginProperty(name, values, result);
            result = dimensionProperty(name, values, result);
            return result;
        }

        #region Text

        /// <summary>
        /// Sends the five text properties to their handlers. Any other name leaves the style
        /// unchanged.
        /// </summary>
        private static SimplifiedHTMLTextStyle textProperty(Context context, string name, PropertyValues values, SimplifiedHTMLTextStyle result) {
            if (name.Equals("text-align")) {
                result = textAlignStyle(values, result);
            } else if (name.Equals("text-decoration")) {
                result = textDecorationStyle(values, context, result);
            } else if (name.Equals("text-shadow")) {
                result = textShadowStyle(values, result);
            } else if (name.Equals("letter-spacing")) {
                result = letterSpacingStyle(values, result);
            } else if (name.Equals("text-indent")) {
                result = textIndentStyle(values, result);
            }

            return result;
        }

        #endregion

        #region Background

        /// <summary>
        /// Handles foreground and background colours and background images. "color" is applied
        /// whatever processBackgrounds is, while the three background properties are applied only
        /// when it is true.
        /// </summary>
        private static SimplifiedHTMLTextStyle backgroundProperty(string name, PropertyValues values, SimplifiedHTMLTextStyle result, Resources resources,
                bool processBackgrounds) {
            if (name.Equals("color")) {
                result = colorStyle(values, result);
            } else if (name.Equals("background-color") && processBackgrounds != false) {
                result = backgroundColorStyle(values, result);
            } else if (name.Equals("background") && processBackgrounds != false) {
                result = backgroundStyle(values, result);
            } else if (name.Equals("background-image")) {
                if (processBackgrounds) {
                    result = backgroundImage(values, result, resources);
                }
            }

            return result;
        }

        /// <summary>
        /// Looks up each URL value in resources and makes it the background image. A URL with no
        /// resource is skipped. If several URLs resolve, the last one wins because each replaces
        /// the background. Lengths, colours and strings are ignored, and any other kind of value
        /// throws.
        /// </summary>
        private static SimplifiedHTMLTextStyle backgroundImage(PropertyValues values, SimplifiedHTMLTextStyle result, Resources resources) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isUrl()) {
                    Resource resource = resources.tryGet(value.asUrl());
                    if (resource != null) {
                        RSImage image = resource.getValue();
                        Background bg2 = Background.createBgImage(BgImage.create(image));
                        result = result.setBgStyle(result.getBgStyle().setBackground(bg2));
                    }
                } else if (value.isLen()) {
                } else if (value.isCol()) {
                } else if (value.isStr()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs for every name beginning with "margin". An existing margin is reused so that sides
        /// set by earlier properties survive. Otherwise it starts with all four sides null.
        /// </summary>
        private static SimplifiedHTMLTextStyle marginProperty(string name, PropertyValues values, SimplifiedHTMLTextStyle result) {
            if (!name.StartsWith("margin")) {
                return result;
            }

            SimplifiedHTMLMargin margin = result.tryGetMargin();
            if (margin == null) {
                margin = SimplifiedHTMLMargin.create(null, null, null, null);
            }

            if (name.Equals("margin-top")) {
                margin = margin.setTop(setMarginStyle(values));
            } else if (name.Equals("margin-right")) {
                margin = margin.setRight(setMarginStyle(values));
            } else if (name.Equals("margin-bottom")) {
                margin = margin.setBottom(setMarginStyle(values));
            } else if (name.Equals("margin-left")) {
                margin = margin.setLeft(setMarginStyle(values));
            } else if (name.Equals("margin")) {
                margin = marginStyle(margin, values);
            }

            // The margin is written back even for an unrecognised "margin..." name or a shorthand
            // that sets no side. So after any margin-like property the style holds a margin
            // object, possibly with null sides.
            result = result.setMargin(margin);
            return result;
        }

        /// <summary>
        /// Returns the first length among the values and skips strings, colours and URLs. With no
        /// length at all, it returns the zero default rather than null.
        /// </summary>
        private static Length setMarginStyle(PropertyValues values) {
            for (int i = 0; i < values.size(); i++) {
                Length r = tryGetLength(values.get(i));
                if (r != null) {
                    return r;
                }
            }

            return DEFAULT_MARGIN;
        }

        /// <summary>
        /// Maps a value to a Length or null: only a length value gives a result. Strings such as
        /// "auto", colours and URLs give null, and an unknown kind of value throws.
        /// </summary>
        private static genrap.reportschema.@base.Length tryGetLength(genrap.convertschema.PropertyValue r) {
            if (r.isStr()) {
                return null;
            } else if (r.isLen()) {
                return r.asLen();
            } else if (r.isCol()) {
                return null;
            } else if (r.isUrl()) {
                return null;
            }

            throw Err.errM(r);
        }

        /// <summary>
        /// This helper and the three below it change a side only when a length was found, so a
        /// non-length entry in the shorthand leaves that side as it was.
        /// </summary>
        private static SimplifiedHTMLMargin setBottomMargin(SimplifiedHTMLMargin margin, Length lengthOrNull) {
            if (lengthOrNull != null) {
                margin = margin.setBottom(lengthOrNull);
            }

            return margin;
        }

        private static SimplifiedHTMLMargin setTopMargin(SimplifiedHTMLMargin margin, Length lengthOrNull) {
            if (lengthOrNull != null) {
                margin = margin.setTop(lengthOrNull);
            }

            return margin;
        }

        private static SimplifiedHTMLMargin setLeftMargin(SimplifiedHTMLMargin margin, Length lengthOrNull) {
            if (lengthOrNull != null) {
                margin = margin.setLeft(lengthOrNull);
            }

            return margin;
        }

        private static SimplifiedHTMLMargin setRightMargin(SimplifiedHTMLMargin margin, Length lengthOrNull) {
            if (lengthOrNull != null) {
                margin = margin.setRight(lengthOrNull);
            }

            return margin;
        }

        /// <summary>
        /// Expands the margin shorthand in CSS top, right, bottom, left order. With one value it
        /// goes to all sides. With two, the first is top and bottom, the second left and right.
        /// With three, "1px 2px 3px" gives top 1px, left and right 2px, bottom 3px. With four, "1px
        /// 2px 3px 4px" gives top 1, right 2, bottom 3, left 4. Zero or more than four values
        /// change nothing.
        /// </summary>
        private static SimplifiedHTMLMargin marginStyle(SimplifiedHTMLMargin margin, PropertyValues values) {
            if (values.size() == 1) {
                margin = setBottomMargin(margin, tryGetLength(values.get(0)));
                margin = setTopMargin(margin, tryGetLength(values.get(0)));
                margin = setLeftMargin(margin, tryGetLength(values.get(0)));
                margin = setRightMargin(margin, tryGetLength(values.get(0)));
            } else if (values.size() == 2) {
                margin = setBottomMargin(margin, tryGetLength(values.get(0)));
                margin = setTopMargin(margin, tryGetLength(values.get(0)));
                margin = setLeftMargin(margin, tryGetLength(values.get(1)));
                margin = setRightMargin(margin, tryGetLength(values.get(1)));
            } else if (values.size() == 3) {
                margin = setBottomMargin(margin, tryGetLength(values.get(2)));
                margin = setTopMargin(margin, tryGetLength(values.get(0)));
                margin = setLeftMargin(margin, tryGetLength(values.get(1)));
                margin = setRightMargin(margin, tryGetLength(values.get(1)));
            } else if (values.size() == 4) {
                margin = setBottomMargin(margin, tryGetLength(values.get(2)));
                margin = setTopMargin(margin, tryGetLength(values.get(0)));
                margin = setLeftMargin(margin, tryGetLength(values.get(3)));
                margin = setRightMargin(margin, tryGetLength(values.get(1)));
            }

            return margin;
        }

        #endregion Background

        #region Dimension

        /// <summary>
        /// Only line-height is handled here. Other names return the style untouched.
        /// </summary>
        private static SimplifiedHTMLTextStyle dimensionProperty(string name, PropertyValues values, SimplifiedHTMLTextStyle result) {
            if (name.Equals("line-height")) {
                result = lineHeightStyle(values, result);
            }

            return result;
        }


        #endregion

        #region Color

        /// <summary>
        /// Sets the text colour from each value in turn, so the last usable value wins. "inherit"
        /// in any letter case is skipped, so the colour already in the style stays.
        /// </summary>
        private static SimplifiedHTMLTextStyle colorStyle(PropertyValues values, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    /*
                     * We can skip "Inherit" values
                     */
                    if (value.asStr().ToLower().Equals("inherit")) {
                        continue;
                    }

                    // Any other string is passed to SimplifiedHTMLUtils.strToColor, with its
                    // original casing.
                    result = result.setColor(SimplifiedHTMLUtils.strToColor(value
                            .asStr()));
                } else if (value.isLen()) {

                } else if (value.isCol()) {
                    result = result.setColor(value.asCol());
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        #endregion

        #region TextStyle

        /// <summary>
        /// Walks the values and skips "inherit". Each other string keyword is matched by
        /// textAlignStyleRest, so the last recognised keyword decides the alignment.
        /// </summary>
        private static SimplifiedHTMLTextStyle textAlignStyle(PropertyValues values, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string option = value.asStr().ToLower();
                    if (option.Equals("inherit")) {
                        continue;
                    }

                    result = textAlignStyleRest(result, option);
                } else if (value.isLen()) {
                } else if (value.isCol()) {
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Maps left, right, center and justify to alignments. Any other keyword, for example
        /// "start", leaves the alignment unchanged.
        /// </summary>
        private static SimplifiedHTMLTextStyle textAlignStyleRest(SimplifiedHTMLTextStyle result, string value) {
            if (value.Equals("left")) {
                result = result.setAlign(RSTextAlign.createLeft());
            } else if (value.Equals("right")) {
                result = result.setAlign(RSTextAlign.createRight());
            } else if (value.Equals("center")) {
                result = result.setAlign(RSTextAlign.createCenter());
            } else if (value.Equals("justify")) {
                result = result.setAlign(RSTextAlign.createJustify());
            }

            return result;
        }

        /// <summary>
        /// Processes the decoration keywords in order. "none" clears both underline and
        /// strike-through, and other keywords add to them. So "underline line-through" sets both,
        /// while "underline none" ends with neither.
        /// </summary>
        private static SimplifiedHTMLTextStyle textDecorationStyle(PropertyValues values, Context context, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string option = value.asStr().ToLower();
                    if (option.Equals("inherit")) {
                        continue;
                    } else if (option.Equals("none")) {
                        result = result.setUnderline(Underline.createNone());
                        result = result.setStrike(Strike.createNone());
                    } else {
                        result = textDecorationStyleRest(result, option, context);
                    }
                } else if (value.isLen()) {
                } else if (value.isCol()) {
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Only "underline" and "line-through" have an effect. Other keywords such as "overline"
        /// are ignored.
        /// </summary>
        private static SimplifiedHTMLTextStyle textDecorationStyleRest(SimplifiedHTMLTextStyle result, string value, Context context) {
            if (value.Equals("underline")) {
                result = textDecorationStyleUnderline(result, context);
            } else if (value.Equals("line-through")) {
                result = result.setStrike(Strike.createSingle());
            }

            return result;
        }

        /// <summary>
        /// Picks a strong underline when the surrounding text context holds any bold value, meaning
        /// tryGetBold returns non-null. Otherwise, or when there is no text context, it uses a
        /// single underline.
        /// </summary>
        private static SimplifiedHTMLTextStyle textDecorationStyleUnderline(SimplifiedHTMLTextStyle result, Context context) {
            TextContext tc = context.tryGetTextStyle();
            if (tc != null) {
                Boolean tmp = tc.tryGetBold();
                if (tmp != null) {
                    result = result.setUnderline(Underline.createStrong());
                } else {
                    result = result.setUnderline(Underline.createSingle());
                }
            } else {
                result = result.setUnderline(Underline.createSingle());
            }

            return result;
        }

        /// <summary>
        /// Any string value other than "inherit" or "none" switches shading on. Length and colour
        /// values in the shadow are ignored, so only string values affect the result.
        /// </summary>
        private static SimplifiedHTMLTextStyle textShadowStyle(PropertyValues values, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string option = value.asStr().ToLower();
                    if (option.Equals("inherit")) {
                        continue;
                    } else if (option.Equals("none")) {
                        result = result.setShade(Shade.createNone());
                    } else {
                        result = result.setShade(Shade.createSome());
                    }
                } else if (value.isLen()) {
                } else if (value.isCol()) {
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Sets a colour background for each usable value. "transparent" becomes a transparent
        /// colour, other strings go through strToColor and colour values are used directly. The
        /// last value wins.
        /// </summary>
        private static SimplifiedHTMLTextStyle backgroundColorStyle(PropertyValues values, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string option = value.asStr().ToLower();
                    if (option.Equals("inherit")) {
                        continue;
                    } else if (option.Equals("transparent")) {
                        Background bg = Background.createBgColor(Color.createTransparent());
                        result = result.setBgStyle(result.getBgStyle().setBackground(bg));
                    } else {
                        Background bg2 = Background.createBgColor(SimplifiedHTMLUtils
                                .strToColor(value.asStr()));
                        result = result.setBgStyle(result.getBgStyle().setBackground(bg2));
                    }
                } else if (value.isLen()) {
                } else if (value.isCol()) {
                    Background bg = Background.createBgColor(value.asCol());
                    result = result.setBgStyle(result.getBgStyle().setBackground(bg));
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Handles the background shorthand by taking only its colour parts. Each string is first
        /// tested with tryStrToColor, and strings it does not turn into a colour (a null result)
        /// are skipped. URLs and lengths in the shorthand are ignored, so no image comes from here.
        /// </summary>
        private static SimplifiedHTMLTextStyle backgroundStyle(PropertyValues values, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    Color colorOrNull = SimplifiedHTMLUtils.tryStrToColor(value.asStr());
                    if (colorOrNull != null) {
                        Background bg = Background.createBgColor(SimplifiedHTMLUtils
                                .strToColor(value.asStr()));
                        result = result.setBgStyle(result.getBgStyle().setBackground(bg));
                    }
                } else if (value.isLen()) {
                } else if (value.isCol()) {
                    Background bg = Background.createBgColor(value.asCol());
                    result = result.setBgStyle(result.getBgStyle().setBackground(bg));
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Letter spacing is taken only from length values, and the last length wins. Strings,
        /// including keywords such as "normal", leave the density unchanged.
        /// </summary>
        private static SimplifiedHTMLTextStyle letterSpacingStyle(PropertyValues values, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string option = value.asStr().ToLower();
                    if (option.Equals("inherit")) {
                        continue;
                    }
                } else if (value.isLen()) {
                    result = result.setDensity(value.asLen());
                } else if (value.isCol()) {
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Maps line-height to line spacing. "normal" becomes a multiple of 1.0. A numeric string
        /// such as "1.5" or a percentage such as "150%" becomes a multiple, 1.5 in both cases. A
        /// length becomes an at-least spacing. Strings that do not parse leave the spacing
        /// unchanged.
        /// </summary>
        private static SimplifiedHTMLTextStyle lineHeightStyle(PropertyValues values, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string option = value.asStr().ToLower();
                    if (option.Equals("inherit")) {
                        continue;
                    } else if (option.Equals("normal")) {
                        result = result.setSpacing(RSLineSpacing.createMultiple(1.0));
                    } else {
                        Double lineSpacingOrNull = tryCalcLineSpacing(value.asStr());
                        if (lineSpacingOrNull != null) {
                            result = result.setSpacing(RSLineSpacing.createMultiple(lineSpacingOrNull.doubleValue()));
                        }
                    }
                } else if (value.isLen()) {
                    result = result.setSpacing(RSLineSpacing.createAtLeast(value.asLen()));
                } else if (value.isCol()) {
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Two-step parse: the trailing '%' is stripped before parsing, and a percentage is then
        /// scaled down by 100. So "110%" gives 110.0 and then 1.1, while "1.1" gives 1.1 directly.
        /// A null from parsing passes through as null.
        /// </summary>
        private static Double tryCalcLineSpacing(string lineSpacing) {
            bool isPercentageValue = isPercentage(lineSpacing);
            Double doubleLineSpacingOrNull = tryCalcPercentage(lineSpacing, isPercentageValue);
            doubleLineSpacingOrNull = tryCalcPercentageSpacing(doubleLineSpacingOrNull, isPercentageValue);

            return doubleLineSpacingOrNull;
        }

        /// <summary>
        /// The null check is needed because the parse step before it may have failed.
        /// </summary>
        private static Double tryCalcPercentageSpacing(Double doubleLineSpacingOrNull, bool percentageValue) {
            /*
             * Special case for line height percentage values. For example 110% in
             * HTML is 1.1 in the RSTextStyle() definition.
             */
            if (percentageValue && doubleLineSpacingOrNull != null) {
                doubleLineSpacingOrNull = new Double(doubleLineSpacingOrNull.doubleValue() / 100.0);
            }

            return doubleLineSpacingOrNull;
        }

        private static Double tryCalcPercentage(string percentage, bool percentageValue) {
            if (percentageValue) {
                // Drops only the final character, which isPercentage has already confirmed is '%'.
                percentage = percentage.Substring(0, percentage.Length - 1);
            }

            // The result is used as null when the string does not parse, and callers check for
            // null before using it.
            Double v = DoubleHelper.tryParse(percentage);

            return v;
        }

        /// <summary>
        /// Looks only at the last character. The string must therefore have at least one character.
        /// </summary>
        private static bool isPercentage(string value) {
            char lastChar = value[value.Length - 1];
            bool isPercentageValue;
            if (lastChar == '%') {
                isPercentageValue = true;
            } else {
                isPercentageValue = false;
            }

            return isPercentageValue;
        }

        /// <summary>
        /// Strings other than "inherit" are treated as percentage indents, and lengths are
        /// classified by their sign. When several values are present, the last usable one sets the
        /// indent.
        /// </summary>
        private static SimplifiedHTMLTextStyle textIndentStyle(PropertyValues values, SimplifiedHTMLTextStyle result) {
            for (int i = 0; i < values.size(); i++) {
                PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string option = value.asStr().ToLower();
                    if (option.Equals("inherit")) {
                        continue;
                    } else {
                        result = setPercentageValue(result, option);
                    }
                } else if (value.isLen()) {
                    result = setIndent(result, value.asLen(), false);
                } else if (value.isCol()) {
                } else if (value.isUrl()) {
                } else {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Parses the string with the same percentage stripping as line height, but without
        /// dividing by 100. So "10%" becomes a 10 percent length, and a bare number string such as
        /// "5" is also built as a 5 percent length. Unparseable strings are ignored.
        /// </summary>
        private static SimplifiedHTMLTextStyle setPercentageValue(SimplifiedHTMLTextStyle result, string value) {
            bool isPercentageValue = isPercentage(value);
            Double indentOrNull = tryCalcPercentage(value, isPercentageValue);

            if (indentOrNull != null) {
                result = setIndent(result, LengthHelper.createPct(indentOrNull.doubleValue()), true);
            }

            return result;
        }

        /// <summary>
        /// For absolute lengths the sign decides the indent type, measured in centimetres. For
        /// example -0.5cm gives a hanging indent, 1cm gives a first-line indent and zero gives no
        /// indent. Percentage indents are always first-line, whatever their sign.
        /// </summary>
        private static SimplifiedHTMLTextStyle setIndent(SimplifiedHTMLTextStyle style, Length indent, bool percentage) {
            if (!percentage) {
                double indentValue = LengthHelper.calcCm(indent);
                if (indentValue < 0.0) {
                    style = style.setIndent(RSTextIndent.createHanging(indent));
                } else if (indentValue > 0.0) {
                    style = style.setIndent(RSTextIndent.createFirstLine(indent));
                } else {
                    style = style.setIndent(RSTextIndent.createNone());
                }
            } else {
                style = style.setIndent(RSTextIndent.createFirstLine(indent));
            }

            return style;
        }

        #endregion

        /// <summary>
        /// Public constructor with no body. Every other member is static, so an instance holds no
        /// state.
        /// </summary>
        public TextStyleWalker() {
        }
    }
}
