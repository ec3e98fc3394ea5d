/*
 * Converts chart descriptions from the report model into the editable inputs of the chart dialogs,
 * turns edited inputs back into report values, and builds the draw commands for the dialogs' fill
 * and border previews. createChartInputsFromDesc fans out to the title, background, axis, series,
 * modifier and grid-wall helpers, while tryGetChartBackground, createRSRange, getRSFont and
 * getStyleLineDifference carry edits back into report objects. The preview methods build a
 * DrawCmds list on a rect cut to whole pixels: usually a white base fill first, then the chosen
 * colour, gradient or image, then an optional border. The empty string stands for a transparent
 * colour in both directions of conversion, and methods that cannot read an image return null
 * instead of throwing. Any variant that no branch handles raises Err.errM.
 */
namespace genrap.ui.appLogic.mgrs.charts
{
    
    using com.ms.vjsharp.lang;
    using java.lang;
    using genrap.lang.helpers;
    using genrap.logic.intf.types;
    using genrap.renderschema;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using genrap.ui.appLogic.dialog;
    using genrap.ui.appLogic.dialog.types;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.images;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.ui.compLib.types;
    using genrap.ui.framework.types;
    using genrap.ui.lang;
    using ocean.common;
    using ocean.models;
    using Color = genrap.reportschema.@base.Color;
    using LineStyle = genrap.reportschema.@base.LineStyle;
    using Gradient = genrap.reportschema.document.Gradient;
    using Dim = genrap.renderschema.Dim;
    using DrawLine = genrap.renderschema.DrawLine;
    using Rect = genrap.renderschema.Rect;
    
    /// <summary>
    /// Every member is static and nothing here is ever reassigned, so the helpers can be called in
    /// any order; the only shared values are the constants below.
    /// </summary>
    public class ChartDialogHelper
    {
        
        private const string DUMMY_SERIE_COLOR = "#FFFFFF";
        
        // The fill previews are drawn by the same fill-style view as the background dialog's preview,
        // which is 100 by 100 pixels (DialogConsts.PREVIEW_SIZE).
        public static readonly Dim VIEW_SIZE = Dim.create(100L, 100L);
        
        public static readonly Dim FILL_VIEW_SIZE = Dim.create(100L, 100L);
        
        /// <summary>
        /// Default white used wherever a colour is missing: an empty gradient end, an empty fill
        /// colour, and the base fill under the previews. Where it is compared with Equals the
        /// comparison is case-sensitive, so only this exact lowercase text matches.
        /// </summary>
        private const string WHITE = "#ffffff";
        
        /// <summary>
        /// Second end of the default white-to-grey gradient given to white colour backgrounds and
        /// to image backgrounds.
        /// </summary>
        private const string GREY = "#cccccc";
        
        public const int COMBO_COLOR_WIDTH = 105;
        
        /// <summary>
        /// Builds the dialog inputs from a stored background. In every branch the image path field
        /// starts as a syntactically invalid empty text whose message is invalidPath, so the user
        /// must type a path before an image counts as valid. Colour backgrounds get the colour fill
        /// kind, while gradient and image backgrounds get the "more" fill kind. Any other
        /// background variant throws.
        /// </summary>
        public static InputChartBackground getBackgroundInput(RSChartBackground background, string invalidPath)
        {
            Color color;
            string color1;
            InputChartGradient gradient;
            Gradient grad;
            InputChartBackground input;
            if (background.isColor())
            {
                color = background.asColor();
                color1 = "";
                if (color.isTransparent())
                {
                    // A transparent colour is carried as the empty string. tryGetChartBackground
                    // turns "" back into transparent, so the two stay in step.
                    input =
                        InputChartBackground.create(
                            color1, 
                            StringInput.createSynInvalid(Invalid.create(invalidPath, "")), 
                            InputChartGradient.create(WHITE, WHITE), 
                            InputChartFillKind.createColor(), 
                            InputChartBackgroundKind.createColor());
                }
                else if (color.isColor())
                {
                    color1 = color.asColor();
                    // A white colour gets a white-to-grey default gradient. Any other colour fades
                    // to white, so switching to gradient mode never shows a flat, invisible
                    // gradient.
                    if (color1.Equals(WHITE))
                    {
                        gradient = InputChartGradient.create(WHITE, GREY);
                    }
                    else
                    {
                        gradient = InputChartGradient.create(color1, WHITE);
                    }
                    // Example: "#ff0000" gives a gradient from "#ff0000" to white, and "#ffffff"
                    // gives white to "#cccccc". Because Equals is case-sensitive, "#FFFFFF" takes
                    // the other branch and fades from itself to white.
                    input =
                        InputChartBackground.create(
                            color1, 
                            StringInput.createSynInvalid(Invalid.create(invalidPath, "")), gradient, 
                            InputChartFillKind.createColor(), 
                            InputChartBackgroundKind.createColor());
                }
                else
                {
                    throw Err.errM(color);
                }
            }
            else if (background.isGradient())
            {
                // The gradient's first colour also fills the plain colour field, so switching the
                // dialog to colour mode starts from the gradient's start colour.
                grad = background.asGradient();
                input =
                    InputChartBackground.create(
                        grad.getColor1(), StringInput.createSynInvalid(Invalid.create(invalidPath, "")), 
                        InputChartGradient.create(grad.getColor1(), grad.getColor2()), InputChartFillKind.createMore(), InputChartBackgroundKind.createGradient());
            }
            else if (background.isImage())
            {
                // Image backgrounds give an empty colour and the white-to-grey default gradient.
                // The image data itself is not put into the inputs, and
                // tryGetImage(RSChartBackground) supplies it.
                input =
                    InputChartBackground.create(
                        "", StringInput.createSynInvalid(Invalid.create(invalidPath, "")), 
                        InputChartGradient.create(WHITE, GREY), InputChartFillKind.createMore(), 
                        InputChartBackgroundKind.createImage());
            }
            else
            {
                throw Err.errM(background);
            }
            return input;
        }
        
        /// <summary>
        /// Turns the edited fields back into a stored background. Returns null for an image
        /// background whose path is invalid or cannot be read, so callers must handle null. oldBg
        /// and the stored image are not used here.
        /// </summary>
        public static RSChartBackground tryGetChartBackground(InputChartBackground background, RSChartBackground oldBg, ImageReader iFactory)
        {
            InputChartBackgroundKind type;
            InputChartGradient gradient;
            string color1;
            string color2;
            StringInput image;
            string str;
            RSImage image1;
            RSChartBackground background1;
            // Only the input's kind picks the result; the fields of the other kinds are ignored.
            // For example, a colour-kind input gives a colour background even if a gradient is
            // also filled in.
            type = background.getKind();
            if (type.isColor())
            {
                // A plain string comparison: "" becomes transparent, and any other text is handed
                // to Color.createColor unchanged.
                if (background.getColor().Equals(""))
                {
                    background1 = RSChartBackground.createColor(Color.createTransparent());
                }
                else
                {
                    background1 = RSChartBackground.createColor(Color.createColor(background.getColor()));
                }
            }
            else if (type.isGradient())
            {
                gradient = background.getGradient();
                color1 = gradient.getColor1();
                color2 = gradient.getColor2();
                // An empty gradient colour means white in both the stored and the preview
                // gradient. getGradient applies the same rule.
                if (color1.Equals(""))
                {
                    color1 = WHITE;
                }
                if (color2.Equals(""))
                {
                    color2 = WHITE;
                }
                background1 = RSChartBackground.createGradient(Gradient.create(color1, color2));
            }
            else if (type.isImage())
            {
                // Same checks as the private tryGetImage(StringInput, ImageReader): the path is
                // trimmed before it is read, so " logo.png " is read as "logo.png", and a failed
                // read gives null rather than an error.
                image = background.getImage();
                if (image.isValid())
                {
                    str = StringImpl.trim(image.asValid());
                    image1 = iFactory.tryCreateImage(str);
                    if (image1 != null)
                    {
                        // The stored image is built from the reader's width, height and data.
                        background1 =
                            RSChartBackground.createImage(
                                RSChartImage.create(image1.getWidth(), image1.getHeigth(), image1.getData()));
                    }
                    else
                    {
                        background1 = null;
                    }
                }
                else if (image.isSemInvalid() || image.isSynInvalid())
                {
                    background1 = null;
                }
                else
                {
                    throw Err.errM(image);
                }
            }
            else
            {
                throw Err.errM(background);
            }
            return background1;
        }
        
        /// <summary>
        /// Returns null for an invalid or unreadable path. It throws only when the input is in none
        /// of the valid, semantic-invalid or syntactic-invalid states.
        /// </summary>
        private static RSChartImage tryGetImage(StringInput img, ImageReader iFactory)
        {
            string str;
            RSImage image;
            // Only the trimmed valid text reaches the reader, and a null from tryCreateImage is
            // passed on as null.
            if (img.isValid())
            {
                str = StringImpl.trim(img.asValid());
                image = iFactory.tryCreateImage(str);
                if (image == null)
                {
                    return null;
                }
                return RSChartImage.create(image.getWidth(), image.getHeigth(), image.getData());
            }
            if (img.isSemInvalid() || img.isSynInvalid())
            {
                return null;
            }
            throw Err.errM(img);
        }
        
        /// <summary>
        /// The title text becomes an already valid input, paired with the title's visibility flag.
        /// </summary>
        private static ChartTextInputs createChartTitleInputs(RSChartTitle title)
        {
            StringInput input;
            bool visible;
            ChartTextInputs inputs;
            input = StringInput.createValid(title.getTitle().getText());
            visible = title.getVisible();
            inputs = ChartTextInputs.create(input, visible);
            return inputs;
        }
        
        /// <summary>
        /// Fills the whole chart dialog from one description. Width, height and indent are printed
        /// as text with the dictionary's decimal separator. The background comes from
        /// getBackgroundInput, with the "empty image path" message as its invalid text. Series,
        /// modifiers, axes and both grid walls come from the helpers below, and values that need no
        /// text editing, such as type, rotation and sort order, are passed through unchanged.
        /// </summary>
        public static ChartInputs createChartInputsFromDesc(ChartDesc desc, Dictionary dictionary)
        {
            char decPoint;
            ChartInputs inputs;
            // Only the first character of the dictionary's decimal-point label is used as the
            // separator. This assumes that label is not empty.
            decPoint = StringImpl.charAt((string)dictionary.get(OtherDictLabelKeys.getDecimalPoint()).get(), 0);
            inputs =
                ChartInputs.create(
                    createChartTitleInputs(desc.getTitle()), 
                    getBackgroundInput(desc.getBackground().getBackground(), (string)DialogHelper.getEmpty(dictionary.get(OtherlabelDictLabelKeys.getChartImageEmptyPath()), dictionary).get()), 
                    desc.getType(), 
                    StringInput.createValid(LengthInterpreter.print(desc.getWidth(), decPoint)), 
                    StringInput.createValid(LengthInterpreter.print(desc.getHeight(), decPoint)), 
                    getBaseRefInput(desc.getBase(), dictionary), 
                    desc.getBaseChanged(), 
                    desc.getBase(), 
                    StringInput.createValid(desc.getLabels().getLabels()), 
                    desc.getLabels().getLabelsColor(), 
                    getSerieInputs(desc), 
                    getSeriesVisible(desc), 
                    0, 
                    getModifierInputs(desc), -1, 
                    desc.getLegend().getVisible(), 
                    desc.getLegend().getPos(), 
                    getAxesInputs(desc.getAxes()), 
                    desc.getAutoscale(), 
                    desc.getIs3D(), 
                    desc.getDataArea().getHGridVisible(), 
                    desc.getDataArea().getVGridVisible(), 
                    desc.getRotation(), 
                    createGridWallInput(desc.getVGridWall()), 
                    createGridWallInput(desc.getHGridWall()), 
                    StringInput.createValid(LengthInterpreter.print(desc.getIndent(), decPoint)), 
                    desc.getSortOrder());
            return inputs;
        }
        
        /// <summary>
        /// Each axis keeps only its visibility, its label text as a valid input and its label
        /// visibility. The axis line style and colour are not part of these inputs.
        /// </summary>
        private static ChartAxesInputs getAxesInputs(RSChartAxes axes)
        {
            RSChartAxe x;
            ChartAxisInputs inputsX;
            RSChartAxe y;
            ChartAxisInputs inputsY;
            ChartAxesInputs inputs;
            x = axes.getX();
            inputsX =
                ChartAxisInputs.create(
                    x.getVisible(), StringInput.createValid(x.getLabel().getText()), 
                    x.getLabelVisible());
            y = axes.getY();
            inputsY =
                ChartAxisInputs.create(
                    y.getVisible(), StringInput.createValid(y.getLabel().getText()), 
                    y.getLabelVisible());
            inputs = ChartAxesInputs.create(inputsX, inputsY);
            return inputs;
        }
        
        /// <summary>
        /// A non-empty base name is valid as it stands; only its length is checked here.
        /// </summary>
        private static StringInput getBaseRefInput(string @base, Dictionary dictionary)
        {
            Model obj;
            StringInput input;
            // An empty base object is shown as semantically invalid with the dictionary's "empty"
            // message. The empty string is kept as its raw text.
            if (@base.Length > 0)
            {
                input = StringInput.createValid(@base);
            }
            else
            {
                obj = DialogHelper.getEmpty(dictionary.get(OtherlabelDictLabelKeys.getChartBaseObject()), dictionary);
                input = StringInput.mkSemInvalid((string)obj.get(), @base);
            }
            return input;
        }
        
        /// <summary>
        /// Converts a stored grid wall into an editable fill input. A concrete colour gives
        /// default=false and that colour, and the line style and alpha flag are passed through as
        /// they are. The final flag is false in both branches, and any other colour variant throws.
        /// </summary>
        public static ChartAlphaFillInput createGridWallInput(RSChartGridWall wall)
        {
            RSChartWallColor fill;
            Color color;
            ChartAlphaFillInput input;
            fill = wall.getFillColor();
            color = fill.getColor();
            if (color.isTransparent())
            {
                // A transparent wall is flagged as default and paired with white as its colour, so
                // the colour picker still has a value to show.
                input =
                    ChartAlphaFillInput.create(
                        true, "#FFFFFF", wall.getLineStyle(), 
                        fill.getIsAlpha(), false);
            }
            else if (color.isColor())
            {
                input =
                    ChartAlphaFillInput.create(
                        false, color.asColor(), wall.getLineStyle(), 
                        fill.getIsAlpha(), false);
            }
            else
            {
                throw Err.errM(color);
            }
            return input;
        }
        
        /// <summary>
        /// Builds one input per modifier in list order. The result of add is assigned back on each
        /// pass, so the array grows by one entry per loop. A description with no modifiers gives
        /// EMPTY.
        /// </summary>
        private static ChartModifierInputsArray getModifierInputs(ChartDesc desc)
        {
            ChartModifierInputsArray array;
            int i;
            ChartModifier modifier;
            array = ChartModifierInputsArray.EMPTY;
            for (i = 0; i < desc.getModifiers().size(); i++)
            {
                modifier = desc.getModifiers().get(i);
                array = array.add(getModifierInput(modifier));
            }
            return array;
        }
        
        /// <summary>
        /// The title and the expression, printed with StringImpl.valueOf, become valid text inputs.
        /// The selection and the modifier value pass through unchanged.
        /// </summary>
        public static ChartModifierInputs getModifierInput(ChartModifier modifier)
        {
            string title;
            ChartModifierInputs input;
            title = modifier.getTitle();
            input =
                ChartModifierInputs.create(
                    StringInput.createValid(title), 
                    StringInput.createValid(StringImpl.valueOf(modifier.getExpr())), 
                    modifier.getSelection(), 
                    modifier.getModifier());
            return input;
        }
        
        /// <summary>
        /// Tri-state summary of the series' description flags: true if all are set, false if none
        /// are, none if they are mixed. With no series at all, visible == size == 0, so the result
        /// is true.
        /// </summary>
        private static BoolOption getSeriesVisible(ChartDesc desc)
        {
            int visible;
            int unVisible;
            Series charts;
            int size;
            int i;
            bool hasDesc;
            BoolOption option;
            visible = 0;
            unVisible = 0;
            charts = desc.getSeries();
            size = charts.size();
            for (i = 0; i < size; i++)
            {
                // Each series' flag is counted, and the two counts decide the tri-state below.
                // Example: 3 series with 2 flags set give visible 2 and unVisible 1; neither
                // equals 3, so the result is none.
                hasDesc = charts.get(i).getHasDesc();
                if (hasDesc)
                {
                    visible++;
                }
                else
                {
                    unVisible++;
                }
            }
            if (visible == size)
            {
                option = BoolOption.createTrue();
            }
            else if (unVisible == size)
            {
                option = BoolOption.createFalse();
            }
            else
            {
                option = BoolOption.createNone();
            }
            return option;
        }
        
        /// <summary>
        /// Same pattern as getModifierInputs: one input per series in list order, and EMPTY when
        /// there are no series.
        /// </summary>
        public static ChartSerieInputsArray getSerieInputs(ChartDesc desc)
        {
            ChartSerieInputsArray array;
            int i;
            Serie serie;
            array = ChartSerieInputsArray.EMPTY;
            for (i = 0; i < desc.getSeries().size(); i++)
            {
                serie = desc.getSeries().get(i);
                array = array.add(getSerieInput(serie));
            }
            return array;
        }
        
        /// <summary>
        /// The series name is used twice, as the plain name passed to ChartSerieInputs and as its
        /// editable text input. The stored fill colour is split by getIsDefaultSerie and
        /// getCustomColor into a default flag and a colour text, and the name's font becomes a
        /// FontOption.
        /// </summary>
        private static ChartSerieInputs getSerieInput(Serie serie)
        {
            string name;
            RSChartSerieColor serieColor;
            ChartSerieInputs input;
            name = getSerieName(serie);
            serieColor = serie.getFillColor().getColor();
            input =
                ChartSerieInputs.create(name, StringInput.createValid(name), 
                    StringInput.createValid(StringImpl.valueOf(serie.getExpr())), 
                    ChartAlphaFillInput.create(getIsDefaultSerie(serieColor), getCustomColor(serieColor), serie.getLineStyle(), serie.getFillColor().getIsAlpha(), serie.getHasDesc()), 
                    createFontOption(serie.getName().getFont()), 
                    serie.getFormatting());
            return input;
        }
        
        /// <summary>
        /// Each field is read from the font. Bold and italic are boxed as java.lang.Boolean because
        /// FontOption takes them as objects, and getRSFontSecondPart reads them back with
        /// booleanValue.
        /// </summary>
        public static FontOption createFontOption(RSFont font)
        {
            FontOption option;
            option =
                FontOption.create(font.getFontName(), font.getFontSize(), font.getDensity(), 
                    font.getColor(), font.getBgColor(), new Boolean(font.getBold()), 
                    new Boolean(font.getItalic()), font.getStrike(), font.getSubSup(), 
                    font.getUnderline(), font.getShade());
            return option;
        }
        
        /// <summary>
        /// All eleven fields, the same count createFontOption fills, are given as null.
        /// </summary>
        public static FontOption createEmptyFontOption()
        {
            FontOption option;
            option =
                FontOption.create(null, null, null, null, null, null, null, null, null, null, 
                    null);
            return option;
        }
        
        /// <summary>
        /// Builds the same kind of fill input as getSerieInput(Serie), but from a style and a
        /// border line passed in separately. Unlike getCustomColor, a default colour here gives ""
        /// rather than "#FFFFFF".
        /// </summary>
        public static ChartAlphaFillInput getSerieInput(RSSerieStyle fillColor, RSBorderLine lineStyle, bool hasDesc)
        {
            string color;
            bool isDefaultSerie;
            bool isAlpha;
            RSChartSerieColor serieColor;
            ChartAlphaFillInput input;
            color = "";
            isDefaultSerie = true;
            isAlpha = fillColor.getIsAlpha();
            serieColor = fillColor.getColor();
            // A default colour keeps isDefaultSerie true and an empty colour string. Only a custom
            // colour fills both in.
            if (serieColor.isDefault())
            {
            }
            else if (serieColor.isCustom())
            {
                isDefaultSerie = false;
                color = serieColor.asCustom();
            }
            else
            {
                throw Err.errM(serieColor);
            }
            input =
                ChartAlphaFillInput.create(
                    isDefaultSerie, color, lineStyle, isAlpha, 
                    hasDesc);
            return input;
        }
        
        /// <summary>
        /// A transparent axis line is shown as "#FFFFFF" so the colour field always has a value;
        /// any other colour variant throws.
        /// </summary>
        private static string getAxesColor(RSChartAxe axe)
        {
            Color color;
            string color1;
            color = axe.getLineStyle().getColor();
            if (color.isTransparent())
            {
                color1 = "#FFFFFF";
            }
            else if (color.isColor())
            {
                color1 = color.asColor();
            }
            else
            {
                throw Err.errM(color);
            }
            return color1;
        }
        
        /// <summary>
        /// Works with getIsDefaultSerie on the same two variants to split one colour into a text
        /// and a flag. Example: custom "#3366cc" gives "#3366cc" and false, and a default colour
        /// gives "#FFFFFF" and true.
        /// </summary>
        private static string getCustomColor(RSChartSerieColor serieColor)
        {
            string color;
            if (serieColor.isCustom())
            {
                color = serieColor.asCustom();
            }
            else if (serieColor.isDefault())
            {
                // A default series colour is shown as white in the colour field. The real colour
                // is decided by the default flag.
                color = "#FFFFFF";
            }
            else
            {
                throw Err.errM(serieColor);
            }
            return color;
        }
        
        /// <summary>
        /// Custom colours give false and default colours give true; any other variant throws, just
        /// as in getCustomColor.
        /// </summary>
        private static bool getIsDefaultSerie(RSChartSerieColor serieColor)
        {
            bool isDefault;
            if (serieColor.isCustom())
            {
                isDefault = false;
            }
            else if (serieColor.isDefault())
            {
                isDefault = true;
            }
            else
            {
                throw Err.errM(serieColor);
            }
            return isDefault;
        }
        
        private static string getSerieName(Serie chartSerie)
        {
            string name;
            name = chartSerie.getName().getText();
            return name;
        }
        
        private static InputChartValueRange createInput(RSChartRangeValue range, Dictionary dictionary, Model @object)
        {
            string message;
            InputChartValueRange input;
            if (range.isAuto())
            {
                // An auto range is shown as a syntactically invalid number with the object's empty
                // message. Switching to "value" therefore forces the user to enter a number.
                message = (string)DialogHelper.getEmpty(@object, dictionary).get();
                input =
                    InputChartValueRange.create(
                        DoubleInput.create("", DoubleInputBody.createSynInvalid(Invalid.create(message, ""))), ValueKind.createAuto());
            }
            else if (range.isValue())
            {
                input =
                    InputChartValueRange.create(
                        DoubleInput.create(formatNumber(range.asValue()), DoubleInputBody.createValid(range.asValue())), 
                        ValueKind.createValue());
            }
            else
            {
                throw Err.errM(range);
            }
            return input;
        }
        
        private static string formatNumber(double value)
        {
            BigNum num;
            string str;
            // The double is printed through BigNum to get a plain decimal string. If BigNum cannot
            // parse Java's text, for example NaN or infinity, the raw text is kept instead.
            num = BigNum.tryParseDecimal(StringImpl.valueOf(value));
            if (num != null)
            {
                str = BigNum.toStringDecimal(num);
            }
            else
            {
                str = StringImpl.valueOf(value);
            }
            return str;
        }
        
        /// <summary>
        /// Each of min, max and unit gets its own dictionary object, so each auto field shows its
        /// own empty message.
        /// </summary>
        public static InputChartRange createInput(RSChartRange range, Dictionary dictionary)
        {
            InputChartRange input;
            input =
                InputChartRange.create(
                    createInput(range.getMin(), dictionary, dictionary.get(OtherlabelDictLabelKeys.getChartMinValueObject())), 
                    createInput(range.getMax(), dictionary, dictionary.get(OtherlabelDictLabelKeys.getChartMaxValueObject())), 
                    createInput(range.getUnit(), dictionary, dictionary.get(OtherlabelDictLabelKeys.getChartUnitValueObject())));
            return input;
        }
        
        /// <summary>
        /// Reverses createInput(RSChartRange, Dictionary): each field becomes auto or a fixed value
        /// by its kind alone, so a number typed under the auto kind is dropped.
        /// </summary>
        public static RSChartRange createRSRange(InputChartRange range)
        {
            RSChartRange range1;
            range1 =
                RSChartRange.create(
                    createRSRangeValue(range.getMin()), createRSRangeValue(range.getMax()), 
                    createRSRangeValue(range.getUnit()));
            return range1;
        }
        
        private static RSChartRangeValue createRSRangeValue(InputChartValueRange input)
        {
            ValueKind kind;
            RSChartRangeValue value;
            kind = input.getKind();
            if (kind.isAuto())
            {
                value = RSChartRangeValue.createAuto();
            }
            else if (kind.isValue())
            {
                // Expects the value input to be valid when the kind is "value".
                // InputHelper.getDouble decides what happens otherwise.
                value = RSChartRangeValue.createValue(InputHelper.getDouble(input.getValue()));
            }
            else
            {
                throw Err.errM(kind);
            }
            return value;
        }
        
        /// <summary>
        /// Returns only the parts that changed: each of style, thickness and colour is null when it
        /// is equal to the old line. A style with all nulls means no change.
        /// </summary>
        public static RSStyleBorderLine getStyleLineDifference(RSBorderLine oldLine, RSBorderLine newLine)
        {
            // Example: an old solid 1 px black line and a new dotted 1 px black line give dotted,
            // null, null. Thickness is compared with LengthHelper.cmp, and style and colour with
            // eq.
            LineStyle style;
            Length thickness;
            Color color;
            RSStyleBorderLine styleLine;
            style = newLine.getLineStyle();
            if (style.eq(oldLine.getLineStyle()))
            {
                style = null;
            }
            thickness = newLine.getThickness();
            if (LengthHelper.cmp(thickness, oldLine.getThickness()) == 0)
            {
                thickness = null;
            }
            color = newLine.getColor();
            if (color.eq(oldLine.getColor()))
            {
                color = null;
            }
            styleLine = RSStyleBorderLine.create(style, thickness, color);
            return styleLine;
        }
        
        /// <summary>
        /// Converts a component colour to text: transparent gives "", a concrete colour goes
        /// through ColorHelper.toString, and any other variant throws.
        /// </summary>
        public static string convertColor(genrap.ui.compLib.types.Color color)
        {
            string compColor;
            if (color.isTransparent())
            {
                compColor = "";
            }
            else if (color.isColor())
            {
                compColor = ColorHelper.toString(color.asColor());
            }
            else
            {
                throw Err.errM(color);
            }
            return compColor;
        }
        
        /// <summary>
        /// Used for gradient ends: "" becomes WHITE and any other text is returned as it is. This
        /// is the same rule as in tryGetChartBackground and getGradient.
        /// </summary>
        public static string convertColorToGradient(string color)
        {
            string color1;
            if (!color.Equals(""))
            {
                color1 = color;
            }
            else
            {
                color1 = WHITE;
            }
            return color1;
        }
        
        /// <summary>
        /// Same mapping as the component-colour overload but for report colours; the colour text is
        /// returned as stored, with no reformatting.
        /// </summary>
        public static string convertColor(Color color)
        {
            string color1;
            if (color.isTransparent())
            {
                color1 = "";
            }
            else if (color.isColor())
            {
                color1 = color.asColor();
            }
            else
            {
                throw Err.errM(color);
            }
            return color1;
        }
        
        /// <summary>
        /// "" maps to transparent, which mirrors the two convertColor overloads that map
        /// transparent to "".
        /// </summary>
        public static genrap.ui.compLib.types.Color convertColor(string color)
        {
            genrap.ui.compLib.types.Color col;
            if (StringImpl.equalsIgnoreCase(color, ""))
            {
                col = genrap.ui.compLib.types.Color.createTransparent();
            }
            else
            {
                col = ColorHelper.toColor(color);
            }
            return col;
        }
        
        /// <summary>
        /// The rect always starts at (0, 0); only its width and height depend on dim.
        /// </summary>
        private static Rect createDrawRect(Dim dim)
        {
            long width;
            long height;
            Rect rect;
            // The dimension is cut to whole pixels before the logical-pixel conversion. Example: a
            // width of 120.7 becomes 120 px.
            width = LengthHelper.calcLogPx(LengthHelper.createPx((long)(dim.getW())));
            height = LengthHelper.calcLogPx(LengthHelper.createPx((long)(dim.getH())));
            rect = Rect.create(0L, 0L, width, height);
            return rect;
        }
        
        /// <summary>
        /// Adds four border lines, in the order top, right, left, bottom, and returns the extended
        /// list. When the colour or the style is null, the list comes back unchanged.
        /// </summary>
        private static DrawCmds generateDrawLineCmds(DrawCmds drawCmds, RSBorderLine ls, Rect rect)
        {
            string color;
            genrap.renderschema.LineStyle style;
            long thickness;
            long halfThickness;
            DrawCmd cmd;
            color = tryConvertColor(ls.getColor());
            style = tryConvert(ls.getLineStyle());
            // A transparent colour or a "none" style maps to null, and then no border is drawn at
            // all. The thickness is not looked at in that case.
            if ((style != null) && (color != null))
            {
                thickness = LengthHelper.calcLogPx(ls.getThickness());
                // Each border line is centred on its edge, so it is shifted inward by half its
                // thickness and then by one more pixel. Example: thickness 5 gives 5 / 2 = 2,
                // minus 1 = 1, so the top line is drawn at y + 1.
                halfThickness = thickness / 2L;
                halfThickness = halfThickness - 1L;
                // The top and bottom lines stop one full thickness short of the right edge. This
                // keeps them from overdrawing the right line, which spans the full height.
                cmd =
                    createDrawLineCmd(rect.getX(), rect.getY() + halfThickness, 
                        (rect.getX() + rect.getW()) - thickness, (rect.getY() + halfThickness), 
                        thickness, style, color);
                drawCmds = drawCmds.add(cmd);
                // Example with a rect width of 100 and a thickness of 5: halfThickness is 1, so
                // the right line runs at x 99 over the full height, while the top and bottom lines
                // end at x 95.
                cmd =
                    createDrawLineCmd(((rect.getX() + rect.getW()) - halfThickness), 
                        rect.getY(), (rect.getX() + rect.getW()) - halfThickness, 
                        rect.getY() + rect.getH(), thickness, style, color);
                drawCmds = drawCmds.add(cmd);
                // The left line mirrors the right one at x + halfThickness, also over the full
                // height.
                cmd =
                    createDrawLineCmd(rect.getX() + halfThickness, rect.getY(), 
                        rect.getX() + halfThickness, rect.getY() + rect.getH(), thickness, style, color);
                drawCmds = drawCmds.add(cmd);
                // The bottom line sits halfThickness above the bottom edge. With a height of 100
                // and a thickness of 5 it runs at y 99 from x 0 to x 95.
                cmd =
                    createDrawLineCmd(rect.getX(), ((rect.getY() + rect.getH()) - halfThickness), 
                        (rect.getX() + rect.getW()) - thickness, 
                        (rect.getY() + rect.getH()) - halfThickness, 
                        thickness, style, color);
                drawCmds = drawCmds.add(cmd);
            }
            return drawCmds;
        }
        
        /// <summary>
        /// Wraps one line segment as a draw command. DrawLine.create takes the style before the
        /// thickness, the reverse of this method's parameter order.
        /// </summary>
        private static DrawCmd createDrawLineCmd(long x1, long y1, long x2, long y2, long thickness, genrap.renderschema.LineStyle lineStyle, string color)
        {
            DrawLine line;
            DrawCmd cmdLine;
            line =
                DrawLine.create(
                    x1, y1, x2, y2, lineStyle, thickness, 
                    color);
            cmdLine = DrawCmd.createLine(line);
            return cmdLine;
        }
        
        /// <summary>
        /// Unlike convertColor(Color), transparent becomes null here, not "". That null is what
        /// makes generateDrawLineCmds skip the border.
        /// </summary>
        private static string tryConvertColor(Color color)
        {
            string color1;
            if (color.isTransparent())
            {
                color1 = null;
            }
            else if (color.isColor())
            {
                color1 = color.asColor();
            }
            else
            {
                throw Err.errM(color);
            }
            return color1;
        }
        
        /// <summary>
        /// Maps each report line style to its render style. "none" gives null, which the border
        /// code treats as "draw nothing".
        /// </summary>
        private static genrap.renderschema.LineStyle tryConvert(LineStyle ls)
        {
            genrap.renderschema.LineStyle style;
            if (ls.isNone())
            {
                style = null;
            }
            else if (ls.isSolid())
            {
                style = genrap.renderschema.LineStyle.createSolid();
            }
            else if (ls.isDotted())
            {
                style = genrap.renderschema.LineStyle.createDotted();
            }
            else if (ls.isDashed())
            {
                style = genrap.renderschema.LineStyle.createDashed();
            }
            else if (ls.isDotdash())
            {
                style = genrap.renderschema.LineStyle.createDotdash();
            }
            else
            {
                throw Err.errM(ls);
            }
            return style;
        }
        
        private static genrap.renderschema.Gradient getGradient(InputChartGradient input, Rect r)
        {
            string color1;
            string color2;
            genrap.renderschema.Gradient grad;
            color1 = input.getColor1();
            color2 = input.getColor2();
            if (color1.Equals(""))
            {
                color1 = WHITE;
            }
            if (color2.Equals(""))
            {
                color2 = WHITE;
            }
            // The gradient is laid over the rect r it is given, which is the whole preview rect in
            // createGradientRect.
            grad = genrap.renderschema.Gradient.create(color1, color2, r);
            return grad;
        }
        
        /// <summary>
        /// Builds the background preview from the current inputs rather than the stored background,
        /// so it follows edits before they are saved. size is cut to whole pixels by
        /// createDrawRect, lsOrNull adds a border when it is given, and imageOrNull is the fallback
        /// image for the image kind.
        /// </summary>
        public static DrawCmds tryGenerateDrawCmds(InputChartBackground input, RSBorderLine lsOrNull, Dim size, ImageReader iFactory, RSChartImage imageOrNull)
        {
            Rect rect;
            DrawCmds drawCmds;
            DrawCmd cmdRect;
            InputChartBackgroundKind type;
            rect = createDrawRect(size);
            drawCmds = DrawCmds.EMPTY;
            // Every preview starts from a white fill of the whole rect. A partly transparent
            // colour or an image that does not cover the rect is then shown over white rather than
            // over what was drawn before.
            drawCmds =
                drawCmds.add(DrawCmd.createBgFillRect(DrawBgFillRect.create(rect, FillColor.createColor(WHITE))));
            type = input.getKind();
            if (type.isColor())
            {
                // A colour input of "" (transparent) is drawn as white by createDrawBgRect.
                cmdRect = createDrawBgRect(input.getColor(), rect);
            }
            else if (type.isGradient())
            {
                cmdRect = createGradientRect(input.getGradient(), rect);
            }
            else if (type.isImage())
            {
                cmdRect = tryCreateImageRect(input.getImage(), rect, iFactory, imageOrNull);
                if (cmdRect == null)
                {
                    // Returns null instead of partial commands when neither the typed path nor the
                    // fallback image gives an image. Callers must treat null as "no preview", not
                    // as an empty list.
                    return null;
                }
            }
            else
            {
                throw Err.errM(type);
            }
            drawCmds = drawCmds.add(cmdRect);
            // The border goes after the fill so that it is drawn on top of it.
            if (lsOrNull != null)
            {
                drawCmds = generateDrawLineCmds(drawCmds, lsOrNull, rect);
            }
            return drawCmds;
        }
        
        /// <summary>
        /// Prefers the image read from the typed path and falls back to imageOrNull only when that
        /// read gives null.
        /// </summary>
        private static DrawCmd tryCreateImageRect(StringInput imageInput, Rect rect, ImageReader iFactory, RSChartImage imageOrNull)
        {
            RSChartImage image;
            DrawCmd cmdRect;
            image = tryGetImage(imageInput, iFactory);
            if (image == null)
            {
                // If the path cannot be read, the previously stored image is drawn instead. This
                // keeps the preview from going blank while the path is being edited.
                if (imageOrNull != null)
                {
                    cmdRect = drawImage(rect, imageOrNull);
                }
                else
                {
                    cmdRect = null;
                }
            }
            else
            {
                cmdRect = drawImage(rect, image);
            }
            return cmdRect;
        }
        
        private static DrawCmd createGradientRect(InputChartGradient gradient, Rect rect)
        {
            FillColor fillCol;
            DrawBgFillRect fillRect;
            DrawCmd cmdRect;
            fillCol = FillColor.createGradient(getGradient(gradient, rect));
            fillRect = DrawBgFillRect.create(rect, fillCol);
            cmdRect = DrawCmd.createBgFillRect(fillRect);
            return cmdRect;
        }
        
        /// <summary>
        /// "" stands for transparent. Drawing it as WHITE over the white base gives a plain white
        /// preview.
        /// </summary>
        private static DrawCmd createDrawBgRect(string color, Rect rect)
        {
            FillColor fillCol;
            DrawBgFillRect fillRect;
            DrawCmd cmdRect;
            if (!color.Equals(""))
            {
                fillCol = FillColor.createColor(color);
            }
            else
            {
                fillCol = FillColor.createColor(WHITE);
            }
            fillRect = DrawBgFillRect.create(rect, fillCol);
            cmdRect = DrawCmd.createBgFillRect(fillRect);
            return cmdRect;
        }
        
        /// <summary>
        /// Colour and gradient backgrounds carry no image, so they give null. A caller can pass the
        /// result on as imageOrNull to the preview methods.
        /// </summary>
        public static RSChartImage tryGetImage(RSChartBackground bg)
        {
            RSChartImage image;
            if (bg.isColor() || bg.isGradient())
            {
                image = null;
            }
            else if (bg.isImage())
            {
                image = bg.asImage();
            }
            else
            {
                throw Err.errM(bg);
            }
            return image;
        }
        
        /// <summary>
        /// Reads the image from the input's path with the same trim and null rules as the private
        /// overload.
        /// </summary>
        public static RSChartImage tryGetImage(InputChartBackground input, ImageReader iFactory)
        {
            RSChartImage image;
            image = tryGetImage(input.getImage(), iFactory);
            return image;
        }
        
        /// <summary>
        /// The image is placed at the rect's origin. DrawImage receives the image's own height and
        /// width, then the rect's height and width, then the image data.
        /// </summary>
        private static DrawCmd drawImage(Rect rect, RSChartImage image)
        {
            long x;
            long y;
            long width;
            long heigth;
            DrawCmd cmdRect;
            x = rect.getX();
            y = rect.getY();
            width = rect.getW();
            heigth = rect.getH();
            cmdRect =
                DrawCmd.createImage(
                    DrawImage.create(
                        x, y, image.getHeigth(), image.getWidth(), heigth, width, 
                        image.getData()));
            return cmdRect;
        }
        
        /// <summary>
        /// Image-only preview: a white base, then the image over the whole rect, with no border.
        /// </summary>
        public static DrawCmds tryGenerateDrawImageCmds(Dim size, RSChartImage imageOrNull)
        {
            DrawCmds drawCmds;
            Rect rect;
            drawCmds = DrawCmds.EMPTY;
            if (imageOrNull != null)
            {
                rect = createDrawRect(size);
                drawCmds =
                    drawCmds.add(
                        DrawCmd.createBgFillRect(DrawBgFillRect.create(rect, FillColor.createColor(WHITE))));
                drawCmds = drawCmds.add(drawImage(rect, imageOrNull));
                return drawCmds;
            }
            // Returns null rather than an empty list when there is no image, just as
            // tryGenerateDrawCmds does.
            return null;
        }
        
        /// <summary>
        /// Draws only the gradient, with no white base and no border. It reads the gradient fields
        /// whatever the input's kind is.
        /// </summary>
        public static DrawCmds generateDrawGradientCmds(InputChartBackground bgd, Dim size)
        {
            Rect rect;
            DrawCmd cmdRect;
            DrawCmds cmds;
            rect = createDrawRect(size);
            cmdRect = createGradientRect(bgd.getGradient(), rect);
            cmds = DrawCmds.EMPTY.add(cmdRect);
            return cmds;
        }
        
        /// <summary>
        /// Returns true only for image backgrounds; an unknown variant throws rather than giving
        /// false.
        /// </summary>
        public static bool isImageSelected(RSChartBackground bg)
        {
            bool image;
            if (bg.isColor() || bg.isGradient())
            {
                image = false;
            }
            else if (bg.isImage())
            {
                image = true;
            }
            else
            {
                throw Err.errM(bg);
            }
            return image;
        }
        
        /// <summary>
        /// Only the seventh argument, the line, is filled in. The six arguments before it are null
        /// and the last is false.
        /// </summary>
        public static BdStyle createLineDesc(RSBorderLine ls)
        {
            LineStyle style;
            Color color;
            BorderLine line;
            BdStyle desc;
            style = ls.getLineStyle();
            color = ls.getColor();
            // A "none" line is stored as a solid transparent line. The thickness is kept, so the
            // border description always holds a concrete style.
            if (style.eq(LineStyle.createNone()))
            {
                style = LineStyle.createSolid();
                color = Color.createTransparent();
            }
            line = BorderLine.create(style, ls.getThickness(), color);
            desc =
                BdStyle.create(null, null, null, null, null, null, line, 
                    new Boolean(false));
            return desc;
        }
        
        /// <summary>
        /// A plain white rect of the given size, with no border.
        /// </summary>
        public static DrawCmds getNoFill(Dim size)
        {
            Rect rect;
            DrawCmds cmds;
            rect = createDrawRect(size);
            cmds = DrawCmds.EMPTY;
            cmds = cmds.add(createDrawBgRect(WHITE, rect));
            return cmds;
        }
        
        /// <summary>
        /// Fields that are null in the FontOption keep the font's current value, so a partial
        /// option only overrides what it sets.
        /// </summary>
        public static RSFont getRSFont(RSFont font, FontOption fontOption)
        {
            // The two parts set different fields, so their order does not change the result. Name,
            // size, density and colours are set first, then bold, italic and the other text
            // effects.
            font = getRSFontFirstPart(font, fontOption);
            font = getRSFontSecondPart(font, fontOption);
            return font;
        }
        
        private static RSFont getRSFontSecondPart(RSFont font, FontOption fontOption)
        {
            Boolean fontBold;
            Boolean fontItalic;
            Strike fontStrike;
            SubSup fontSubSup;
            Underline fontUnderline;
            Shade fontShade;
            fontBold = fontOption.tryGetBold();
            fontItalic = fontOption.tryGetItalic();
            fontStrike = fontOption.tryGetStrike();
            fontSubSup = fontOption.tryGetSubSup();
            fontUnderline = fontOption.tryGetUnderline();
            fontShade = fontOption.tryGetShade();
            if (fontBold != null)
            {
                font = font.setBold(fontBold.booleanValue());
            }
            if (fontItalic != null)
            {
                font = font.setItalic(fontItalic.booleanValue());
            }
            if (fontStrike != null)
            {
                font = font.setStrike(fontStrike);
            }
            if (fontSubSup != null)
            {
                font = font.setSubSup(fontSubSup);
            }
            if (fontUnderline != null)
            {
                font = font.setUnderline(fontUnderline);
            }
            if (fontShade != null)
            {
                font = font.setShade(fontShade);
            }
            return font;
        }
        
        private static RSFont getRSFontFirstPart(RSFont font, FontOption fontOption)
        {
            string fontName;
            Length fontSize;
            Length fontDensity;
            Color fontColor;
            Color fontBgColor;
            fontName = fontOption.tryGetFontName();
            fontSize = fontOption.tryGetFontSize();
            fontDensity = fontOption.tryGetDensity();
            fontColor = fontOption.tryGetColor();
            fontBgColor = fontOption.tryGetBgColor();
            if (fontName != null)
            {
                font = font.setFontName(fontName);
            }
            if (fontSize != null)
            {
                font = font.setFontSize(fontSize);
            }
            if (fontDensity != null)
            {
                font = font.setDensity(fontDensity);
            }
            if (fontColor != null)
            {
                font = font.setColor(fontColor);
            }
            if (fontBgColor != null)
            {
                font = font.setBgColor(fontBgColor);
            }
            return font;
        }
        
        /// <summary>
        /// Only line charts return true. Pie, bar and stacked bar return false, and any other type
        /// throws.
        /// </summary>
        public static bool isLineChart(RSChartType type)
        {
            bool isLine;
            if (type.isPie() || type.isBar() || type.isStackedBar())
            {
                isLine = false;
            }
            else if (type.isLine())
            {
                isLine = true;
            }
            else
            {
                throw Err.errM(type);
            }
            return isLine;
        }
    }
}
