/*
 * Builds the chart style list and the default chart description used for a new chart.
 * generateChartStyles derives four named styles (default, classic, turquoise and for printing)
 * from one description: each is restyled by ChartStyleConfig for its ChartStyleKind and named with
 * a label from the dictionary. getDefaultDesc assembles the starting description from small
 * private builders for the type, title, labels, series and axes, plus ChartConfig defaults.
 */
using System;
using System.Collections.Generic;

using com.ms.vjsharp.lang;

using genrap.reportschema.document;
using genrap.reportschema.@base;

using genrap.ui.appLogic.mgrs.types;
using genrap.ui.framework;
using genrap.ui.lang;

using genrap.lang.helpers;

using genrap.ui.compLib.types;
using genrap.ui.framework.types;

using genrap.odl.intf.types.query;

namespace genrap.ui.appLogic.mgrs.charts
{
    public class ChartStylesHelper
    {
        /// <summary>
        /// Styles are added in a fixed order: default, classic, turquoise, then for printing. Each
        /// generator gets the caller's unchanged desc, not the previous style's restyled copy, so
        /// the four styles differ only by their ChartStyleKind. The caller must use the returned
        /// collection, because each add result is assigned back to styles.
        /// </summary>
        public static ChartStyles generateChartStyles(ChartStyles styles, ChartDesc desc, Dictionary dictionary)
        {
            ChartStyle defStyle             = generateDefaultStyle  (desc, dictionary);
            styles                          = styles.add(defStyle);
            ChartStyle classicStyle         = generateStyleClassic  (desc, dictionary);
            styles                          = styles.add(classicStyle);
            ChartStyle TurquoiseStyle       = generateStyleTurquoise(desc, dictionary);
            styles                          = styles.add(TurquoiseStyle);
            ChartStyle forPrintingStyle     = generateStyleForPrinting(desc, dictionary);
            styles                          = styles.add(forPrintingStyle);
            return styles;
        }

        /// <summary>
        /// Adds one style under the given name, with desc taken as it is and not restyled by any
        /// ChartStyleKind.
        /// </summary>
        public static ChartStyles generateChartStyle(ChartStyles styles, ChartDesc desc, String styleName)
        {
            ChartStyle newStyle             = ChartStyle.create(styleName, desc);
            styles                          = styles.add(newStyle);
            return styles;
        }

        /// <summary>
        /// Same as the overload above, but returns the single style without adding it to a
        /// collection.
        /// </summary>
        public static ChartStyle generateChartStyle(ChartDesc desc, String styleName)
        {
            return  ChartStyle.create(styleName, desc);
        }

        /// <summary>
        /// Reassigning the desc parameter only changes this local copy of the reference; the
        /// caller's variable still points to the original description. The same holds for the other
        /// three generators.
        /// </summary>
        private static ChartStyle generateStyleForPrinting(ChartDesc desc, Dictionary dictionary)
        {
            desc                            = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createForPrinting());
            // The style name is the localized dictionary label, so style names follow the UI
            // language rather than a fixed key.
            ChartStyle styleForPrinting     = ChartStyle.create(dictionary.get(ControlconstDictLabelKeys.getChartStyleForPrinting()).get().ToString(), desc);
            return styleForPrinting;
        }

        private static ChartStyle generateStyleClassic(ChartDesc desc, Dictionary dictionary)
        {
            desc                            = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createClassic());
            ChartStyle styleClassic         = ChartStyle.create(dictionary.get(ControlconstDictLabelKeys.getChartStyleClassic()).get().ToString(), desc);
            return styleClassic;
        }

        private static ChartStyle generateStyleTurquoise(ChartDesc desc, Dictionary dictionary)
        {
            desc                            = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createTurquoise());
            ChartStyle styleTurquoise       = ChartStyle.create(dictionary.get(ControlconstDictLabelKeys.getChartStyleTurquoise()).get().ToString(), desc);
            return styleTurquoise;
        }

        private static ChartStyle generateDefaultStyle(ChartDesc desc, Dictionary dictionary)
        {
            desc                            = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createDefault());
            ChartStyle newStyle             = ChartStyle.create(dictionary.get(ControlconstDictLabelKeys.getChartStyleDefault()).get().ToString(), desc);
            return newStyle;
        }

        /// <summary>
        /// Example of the result: a bar chart 16 cm wide and 10 cm high, with auto range for all
        /// three range values. It gets one series, two identical axes and ChartConfig defaults for
        /// background, data area, legend and the maximum data size.
        /// </summary>
        public static ChartDesc getDefaultDesc(Dictionary dictionary)
        {
            ChartDesc desc              = ChartDesc.create(
                getDefaultType(),
                getDefaultTitle(dictionary),
                LengthHelper.createCm(16),
                LengthHelper.createCm(10),
                "",
                true,
                getDefaultLabels(dictionary),
                ChartModifiers.EMPTY,
                getDefaultSeries(dictionary),
                ChartConfig.getDefaultBackground(),
                ChartConfig.getDefaultDataArea(),
                ChartConfig.getDefaultLegend(),
                getDefaultAxes(),
                RSChartRange.create(RSChartRangeValue.createAuto(), RSChartRangeValue.createAuto(), RSChartRangeValue.createAuto()),
                true,
                false,
                ChartConfig.getMaxDataSize(),
                true,
                ChartConfig.getDefaultGridWall(),
                ChartConfig.getDefaultGridWall(),
				ChartConfig.DEFAULT_HALIGN,
				ChartConfig.DEFAULT_INDENT,
                SortOrderText.EMPTY);

            return desc;
        }

        /// <summary>
        /// The title text is the dictionary's default chart title, shown with the default title
        /// font and area fill.
        /// </summary>
        private static RSChartTitle getDefaultTitle(Dictionary dictionary)
        {
            RSChartTitle title          = RSChartTitle.create(true, 
                    RSChartLabel.create(dictionary.get(TitleDictLabelKeys.getChartDef()).get().ToString(), ChartConfig.DEFAULT_TITLE_FONT),
                    ChartConfig.DEFAULT_TITLE_AREA_FILL);
            return title;
        }

        private static ChartLabels getDefaultLabels(Dictionary dictionary)
        {
            // The label expression comes from the dictionary, and the label colour is black in hex
            // notation.
            ChartLabels labels          = ChartLabels.create(dictionary.get(OtherlabelDictLabelKeys.getChartDefLabelsExpr()).get().ToString(),
                        "#000000");
            return labels;
        }

        /// <summary>
        /// Starts from Series.EMPTY and adds exactly one series: a name label and a value
        /// expression from the dictionary, plain formatting without a break symbol, and the default
        /// line and colour.
        /// </summary>
        private static Series getDefaultSeries(Dictionary dictionary)
        {
            Series result               = Series.EMPTY;
            RSChartLabel label1         = RSChartLabel.create(dictionary.get(OtherlabelDictLabelKeys.getChartNewSerieName()).get().ToString(), ChartConfig.DEFAULT_SERIE_FONT);
            result                      = result.add(Serie.create(dictionary.get(OtherlabelDictLabelKeys.getChartNewSerieExpr()).get().ToString(),
                        Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone())),
                        ChartConfig.DEFAULT_SERIE_LINE,
                        ChartConfig.DEFAULT_SERIE_COLOR,
                        label1, false));
            return result;
        }

        private static RSChartType getDefaultType()
        {
            RSChartType result          = RSChartType.createBar();
            return result;
        }

        private static RSChartAxes getDefaultAxes()
        {
            // Calls getDefaultAxe twice, so both axes get separately created, equal settings.
            RSChartAxes result          = RSChartAxes.create(getDefaultAxe(), getDefaultAxe());
            return result;
        }

        private static RSChartAxe getDefaultAxe()
        {
            // The axis label text is empty; the font, line and formatting are the ChartConfig
            // defaults.
            RSChartAxe result           = RSChartAxe.create(true, 
                    RSChartLabel.create("", ChartConfig.DEFAULT_RSFONT),
                    ChartConfig.DEFAULT_AXE_LINE,
                    ChartConfig.DEFAULT_RSFONT, false,
                    ChartConfig.DEFAULT_FORMATTING);
            return result;
        }
    }
}
