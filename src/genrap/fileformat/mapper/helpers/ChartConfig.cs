/*
 * Supplies the default styling that chart mapping code starts from: fonts, margin, paragraph
 * border, text alignment, backgrounds, border lines for titles, series, background, data area,
 * grids, legend and axes, plus a plain formatting, a data size limit and a grid wall. Nearly
 * everything is a static readonly field built once when the type initializes and then shared by
 * every caller, so callers get the same instances each time. Fields are composed from earlier
 * fields, and static readonly fields initialize in textual order, so declaration order matters.
 * Only getDefaultDataLimit and getDefaultGridWall build new objects on each call.
 */
using fileformattypesDocument = genrap.reportschema.document;
using fileformattypesbase = genrap.reportschema.@base;
namespace genrap.fileformat.mapper.helpers
{
    /// <summary>
    /// Holds the default fonts, borders, backgrounds and grid settings for charts.
    /// </summary>
    public class ChartConfig
    {
        /// <summary>
        /// Returns a new no-limit value on each call.
        /// </summary>
        public static fileformattypesDocument.ChartDataSizeLimit getDefaultDataLimit()
        {
            // Holds no state; each call just returns what createNolimit produces.
            return fileformattypesDocument.ChartDataSizeLimit.createNolimit();
        }

        /// <summary>
        /// Must stay above NO_LINE and DEFAULT_MARGIN: static readonly fields run in textual order,
        /// so a field that read this one before its initializer ran would see null.
        /// </summary>
        private static readonly fileformattypesbase.Length ZERO_LENGTH = fileformattypesbase.LengthHelper.createZero();

        /// <summary>
        /// Invisible line: no style, zero thickness and transparent, used for the default paragraph
        /// border.
        /// </summary>
        private static readonly fileformattypesbase.RSBorderLine NO_LINE = fileformattypesbase.RSBorderLine.create(fileformattypesbase.LineStyle.createNone(),
                                                        ZERO_LENGTH,
                                                        fileformattypesbase.Color.createTransparent());

        /// <summary>
        /// Every font built here uses this name: DEFAULT_RSFONT, DEFAULT_TITLE_FONT,
        /// DEFAULT_SERIE_FONT, DEFAULT_LABEL_FONT and DEFAULT_VALUE_LABEL_FONT.
        /// </summary>
        private const string DEFAULT_FONTNAME = "Arial";
        /// <summary>
        /// The 9 pt size goes into every font except DEFAULT_TITLE_FONT.
        /// </summary>
        private static readonly fileformattypesbase.Length DEFAULT_FONTLENGTH = fileformattypesbase.LengthHelper.createPt(9);
        /// <summary>
        /// Used only by DEFAULT_TITLE_FONT.
        /// </summary>
        private static readonly fileformattypesbase.Length DEFAULT_TITLE_FONTLENGTH = fileformattypesbase.LengthHelper.createPt(10);
        /// <summary>
        /// This density goes into every default font below.
        /// </summary>
        private static readonly fileformattypesbase.Length DEFAULT_DENSITY = fileformattypesbase.LengthHelper.createLogPx(96);
        /// <summary>
        /// DEFAULT_COLOR is declared further down, but it is a const, so its value is compiled in
        /// and initialization order does not apply; if it became static readonly, this line would
        /// read null.
        /// </summary>
        private static readonly fileformattypesbase.Color DEFAULT_FONTCOLOR = fileformattypesbase.Color.createColor(DEFAULT_COLOR);
        /// <summary>
        /// Every font built here gets this transparent background colour.
        /// </summary>
        private static readonly fileformattypesbase.Color DEFAULT_BGCOLOR = fileformattypesbase.Color.createTransparent();
        private static readonly fileformattypesbase.Underline DEFAULT_UNDERLINE = fileformattypesbase.Underline.createNone();
        private static readonly fileformattypesbase.Strike DEFAULT_STRIKE = fileformattypesbase.Strike.createNone();
        private static readonly fileformattypesbase.SubSup DEFAULT_SUBSUP = fileformattypesbase.SubSup.createNone();
        private static readonly fileformattypesbase.Shade DEFAULT_SHADE = fileformattypesbase.Shade.createNone();
        /// <summary>
        /// Only DEFAULT_FONTCOLOR reads this, and through it the default, label and value-label
        /// fonts; the title and series fonts, grid and axis lines build black from their own
        /// literals, so changing this value leaves them unchanged.
        /// </summary>
        private const string DEFAULT_COLOR = "#000000";

        /// <summary>
        /// Besides the series line, the background, data area, horizontal grid, vertical grid, axis
        /// and grid wall lines all use this object; it is declared before all of them so none reads
        /// null.
        /// </summary>
        private static readonly fileformattypesbase.Length DEFAULT_LINE_THICKNESS = fileformattypesbase.LengthHelper.createPt(1);

        /// <summary>
        /// Default font: Arial at 9 pt in black on a transparent background, with no underline,
        /// strike, sub/superscript or shade.
        /// </summary>
        private static readonly fileformattypesDocument.RSFont DEFAULT_RSFONT = fileformattypesDocument.RSFont.create(DEFAULT_FONTNAME,
                                               DEFAULT_FONTLENGTH,
                                               DEFAULT_DENSITY,
                                               DEFAULT_FONTCOLOR,
                                               DEFAULT_BGCOLOR,
                                               false, false,
                                               DEFAULT_STRIKE,
                                               DEFAULT_SUBSUP, DEFAULT_UNDERLINE,
                                               DEFAULT_SHADE);

        /// <summary>
        /// All four sides receive the same ZERO_LENGTH instance.
        /// </summary>
        public static readonly fileformattypesDocument.RSMargin DEFAULT_MARGIN =
            fileformattypesDocument.RSMargin.create(ZERO_LENGTH,
                                  ZERO_LENGTH,
                                  ZERO_LENGTH,
                                  ZERO_LENGTH);

        /// <summary>
        /// The one NO_LINE instance is used for all four sides, so the default paragraph border
        /// draws nothing on any side.
        /// </summary>
        public static readonly fileformattypesDocument.RSParBorder DEFAULT_BORDER =
            fileformattypesDocument.RSParBorder.create(
                NO_LINE,
                NO_LINE,
                NO_LINE,
                NO_LINE);

        /// <summary>
        /// Text aligns right by default, while series names use the left alignment in
        /// DEFAULT_SERIE_NAME_ALIGN.
        /// </summary>
        public static readonly fileformattypesDocument.RSTextAlign DEFAULT_ALIGN =
            fileformattypesDocument.RSTextAlign.createRight();
        public static readonly fileformattypesDocument.RSTextAlign DEFAULT_SERIE_NAME_ALIGN =
            fileformattypesDocument.RSTextAlign.createLeft();

        /// <summary>
        /// The chart title uses the same object as the default font, at 9 pt, while
        /// DEFAULT_TITLE_FONT below uses 10 pt.
        /// </summary>
        public static readonly fileformattypesDocument.RSFont DEFAULT_CHART_TITLE_FONT = DEFAULT_RSFONT;

        /// <summary>
        /// Built by the same createNone call as the private DEFAULT_SHADE, but as a separate object
        /// that callers outside the class can reach.
        /// </summary>
        public static readonly fileformattypesbase.Shade WITHOUT_SHADE =
            fileformattypesbase.Shade.createNone();

        /// <summary>
        /// White title background with no shade; the two flags are false and true, the reverse of
        /// the data-area background.
        /// </summary>
        public static readonly fileformattypesDocument.RSChartBackground DEFAULT_TITLE_BACKGROUND =
            fileformattypesDocument.RSChartBackground.createColor(fileformattypesbase.Color.createColor("#FFFFFF"));

        private static readonly fileformattypesbase.LineStyle DEFAULT_TITLE_LINESTYLE =
            fileformattypesbase.LineStyle.createNone();
        /// <summary>
        /// The colour is transparent (RSBorderLine.create rejects null), the style is none and the
        /// thickness is zero, so the line is not drawn.
        /// </summary>
        private static readonly fileformattypesbase.Color DEFAULT_TITLE_BORDERLINE_COLOR =
            fileformattypesbase.Color.createTransparent();
        private static readonly fileformattypesbase.Length DEFAULT_TITLE_BORDERLINE_THICKNESS =
            fileformattypesbase.LengthHelper.createZero();
        /// <summary>
        /// Equal in style, thickness and colour to NO_LINE, yet built from its own three fields, so
        /// either can be changed without touching the other.
        /// </summary>
        public static readonly fileformattypesbase.RSBorderLine DEFAULT_TITLE_BORDERLINE =
            fileformattypesbase.RSBorderLine.create(DEFAULT_TITLE_LINESTYLE,
                          DEFAULT_TITLE_BORDERLINE_THICKNESS,
                          DEFAULT_TITLE_BORDERLINE_COLOR);

        /// <summary>
        /// Built from its own literal rather than DEFAULT_COLOR, so the title font colour does not
        /// follow DEFAULT_FONTCOLOR.
        /// </summary>
        private static readonly fileformattypesbase.Color DEFAULT_TITLE_FONT_COLOR = fileformattypesbase.Color.createColor("#000000");
        /// <summary>
        /// Same as the default font except for the 10 pt size and a black colour built from a hex
        /// string.
        /// </summary>
        public static readonly fileformattypesDocument.RSFont DEFAULT_TITLE_FONT =
            fileformattypesDocument.RSFont.create(DEFAULT_FONTNAME,
              DEFAULT_TITLE_FONTLENGTH,
              DEFAULT_DENSITY,
              DEFAULT_TITLE_FONT_COLOR,
              DEFAULT_BGCOLOR,
              false, false,
              DEFAULT_STRIKE,
              DEFAULT_SUBSUP, DEFAULT_UNDERLINE,
              DEFAULT_SHADE);

        /// <summary>
        /// Series border: a solid line, white, 1 pt thick.
        /// </summary>
        private static readonly fileformattypesbase.LineStyle DEFAULT_SERIE_LINESTYLE =
            fileformattypesbase.LineStyle.createSolid();
        private static readonly fileformattypesbase.Color DEFAULT_SERIE_BORDERLINE_COLOR =
            fileformattypesbase.Color.createColor("#FFFFFF");
        /// <summary>
        /// All the solid default lines below share this 1 pt thickness, so changing it changes all
        /// of them at once.
        /// </summary>
        private static readonly fileformattypesbase.Length DEFAULT_SERIE_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;

        /// <summary>
        /// The three parts are declared above, so they are set before this line runs.
        /// </summary>
        public static readonly fileformattypesbase.RSBorderLine DEFAULT_SERIE_BORDERLINE =
            fileformattypesbase.RSBorderLine.create(DEFAULT_SERIE_LINESTYLE,
                          DEFAULT_SERIE_BORDERLINE_THICKNESS,
                          DEFAULT_SERIE_BORDERLINE_COLOR);
        /// <summary>
        /// Again a black built from a separate literal, independent of DEFAULT_COLOR.
        /// </summary>
        private static readonly fileformattypesbase.Color DEFAULT_SERIE_FONT_COLOR = fileformattypesbase.Color.createColor("#000000");


        /// <summary>
        /// Same arguments in value as DEFAULT_RSFONT (Arial, 9 pt, black, transparent, both flags
        /// false), but a separate object with its own colour instance.
        /// </summary>
        public static readonly fileformattypesDocument.RSFont DEFAULT_SERIE_FONT =
            fileformattypesDocument.RSFont.create(DEFAULT_FONTNAME,
                                DEFAULT_FONTLENGTH,
                                DEFAULT_DENSITY,
                                DEFAULT_SERIE_FONT_COLOR,
                                DEFAULT_BGCOLOR,
                                false, false,
                                DEFAULT_STRIKE,
                                DEFAULT_SUBSUP, DEFAULT_UNDERLINE,
                                DEFAULT_SHADE);

        /// <summary>
        /// The background border has the same settings as the series border: solid, white, 1 pt.
        /// </summary>
        private static readonly fileformattypesbase.LineStyle DEFAULT_BACKGROUND_LINESTYLE =
            fileformattypesbase.LineStyle.createSolid();
        private static readonly fileformattypesbase.Color DEFAULT_BACKGROUND_BORDERLINE_COLOR =
            fileformattypesbase.Color.createColor("#FFFFFF");
        private static readonly fileformattypesbase.Length DEFAULT_BACKGROUND_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        /// <summary>
        /// Built from the three fields just above, which must keep preceding it.
        /// </summary>
        public static readonly fileformattypesbase.RSBorderLine DEFAULT_BACKGROUND_BORDERLINE =
            fileformattypesbase.RSBorderLine.create(DEFAULT_BACKGROUND_LINESTYLE,
                          DEFAULT_BACKGROUND_BORDERLINE_THICKNESS,
                          DEFAULT_BACKGROUND_BORDERLINE_COLOR);

        /// <summary>
        /// White data area with an up-diagonal frame shade, created with the arguments false, 0.3
        /// and 0.0.
        /// </summary>
        public static readonly fileformattypesDocument.RSChartBackground DEFAULT_DATA_AREA_BACKGROUND =
            fileformattypesDocument.RSChartBackground.createColor(fileformattypesbase.Color.createColor("#FFFFFF"));

        private static readonly fileformattypesbase.LineStyle DEFAULT_DATA_AREA_LINESTYLE = fileformattypesbase.LineStyle.createSolid();
        private static readonly fileformattypesbase.Length DEFAULT_DATA_AREA_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        public static readonly fileformattypesbase.RSBorderLine DEFAULT_DATA_AREA_BORDERLINE = fileformattypesbase.RSBorderLine.create(
                            DEFAULT_DATA_AREA_LINESTYLE,
                            DEFAULT_DATA_AREA_BORDERLINE_THICKNESS,
                            fileformattypesbase.Color.createColor("#FFFFFF"));

        /// <summary>
        /// Horizontal grid lines are visible by default and vertical ones are not.
        /// </summary>
        public const bool DEFAULT_HGRID_VISIBLE = true;

        /// <summary>
        /// Horizontal grid line: solid, black, 1 pt.
        /// </summary>
        private static readonly fileformattypesbase.LineStyle DEFAULT_HGRID_LINESTYLE = fileformattypesbase.LineStyle.createSolid();
        private static readonly fileformattypesbase.Color DEFAULT_HGRID_BORDERLINE_COLOR = fileformattypesbase.Color.createColor("#000000");
        private static readonly fileformattypesbase.Length DEFAULT_HGRID_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        public static readonly fileformattypesbase.RSBorderLine DEFAULT_HGRID_BORDERLINE = fileformattypesbase.RSBorderLine.create(
                            DEFAULT_HGRID_LINESTYLE,
                            DEFAULT_HGRID_BORDERLINE_THICKNESS,
                            DEFAULT_HGRID_BORDERLINE_COLOR);

        /// <summary>
        /// Although hidden by default, the vertical grid still has a complete line definition
        /// below, matching the horizontal grid: solid, black, 1 pt.
        /// </summary>
        public const bool DEFAULT_VGRID_VISIBLE = false;

        private static readonly fileformattypesbase.LineStyle DEFAULT_VGRID_LINESTYLE = fileformattypesbase.LineStyle.createSolid();
        private static readonly fileformattypesbase.Color DEFAULT_VGRID_BORDERLINE_COLOR = fileformattypesbase.Color.createColor("#000000");
        private static readonly fileformattypesbase.Length DEFAULT_VGRID_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        public static readonly fileformattypesbase.RSBorderLine DEFAULT_VGRID_BORDERLINE = fileformattypesbase.RSBorderLine.create(
                            DEFAULT_VGRID_LINESTYLE,
                            DEFAULT_VGRID_BORDERLINE_THICKNESS,
                            DEFAULT_VGRID_BORDERLINE_COLOR);

        /// <summary>
        /// Alpha shade of 0.3, which nothing in this class uses.
        /// </summary>
        public static readonly fileformattypesbase.Shade WITH_SHADE =
            fileformattypesbase.Shade.createSome();

        /// <summary>
        /// Built in the same way as the title background, with createColor and white, but as its
        /// own object, so the two backgrounds are separate instances.
        /// </summary>
        public static readonly fileformattypesDocument.RSChartBackground DEFAULT_LEGEND_BACKGROUND =
            fileformattypesDocument.RSChartBackground.createColor(fileformattypesbase.Color.createColor("#FFFFFF"));

        /// <summary>
        /// Legend has no visible border: no style, zero thickness and transparent.
        /// </summary>
        private static readonly fileformattypesbase.LineStyle DEFAULT_LEGEND_LINESTYLE = fileformattypesbase.LineStyle.createNone();
        private static readonly fileformattypesbase.Color DEFAULT_LEGEND_BORDERLINE_COLOR = fileformattypesbase.Color.createTransparent();
        private static readonly fileformattypesbase.Length DEFAULT_LEGEND_BORDERLINE_THICKNESS = fileformattypesbase.LengthHelper.createZero();
        /// <summary>
        /// Equal in value to DEFAULT_TITLE_BORDERLINE and NO_LINE (style none, zero thickness,
        /// transparent), though a separate object.
        /// </summary>
        public static readonly fileformattypesbase.RSBorderLine DEFAULT_LEGEND_BORDERLINE = fileformattypesbase.RSBorderLine.create(
                            DEFAULT_LEGEND_LINESTYLE,
                            DEFAULT_LEGEND_BORDERLINE_THICKNESS,
                            DEFAULT_LEGEND_BORDERLINE_COLOR);

        /// <summary>
        /// Axis line: solid, black, 1 pt, the same settings as the grid lines.
        /// </summary>
        private static readonly fileformattypesbase.LineStyle DEFAULT_AXE_LINESTYLE = fileformattypesbase.LineStyle.createSolid();
        private static readonly fileformattypesbase.Color DEFAULT_AXE_BORDERLINE_COLOR = fileformattypesbase.Color.createColor("#000000");
        private static readonly fileformattypesbase.Length DEFAULT_AXE_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        public static readonly fileformattypesbase.RSBorderLine DEFAULT_AXE_BORDERLINE = fileformattypesbase.RSBorderLine.create(
                            DEFAULT_AXE_LINESTYLE,
                            DEFAULT_AXE_BORDERLINE_THICKNESS,
                            DEFAULT_AXE_BORDERLINE_COLOR);

        /// <summary>
        /// This alias shares the DEFAULT_FONTCOLOR object, so label text follows DEFAULT_COLOR,
        /// unlike the title and series fonts.
        /// </summary>
        private static readonly fileformattypesbase.Color DEFAULT_LABEL_FONT_COLOR = DEFAULT_FONTCOLOR;
        /// <summary>
        /// Same arguments as DEFAULT_RSFONT, so the label font equals the default font in every
        /// setting while being a separate object.
        /// </summary>
        public static readonly fileformattypesDocument.RSFont DEFAULT_LABEL_FONT = fileformattypesDocument.RSFont.create(DEFAULT_FONTNAME,
                                               DEFAULT_FONTLENGTH,
                                               DEFAULT_DENSITY,
                                               DEFAULT_LABEL_FONT_COLOR,
                                               DEFAULT_BGCOLOR,
                                               false, false,
                                               DEFAULT_STRIKE,
                                               DEFAULT_SUBSUP, DEFAULT_UNDERLINE,
                                               DEFAULT_SHADE);

        private static readonly fileformattypesbase.Color DEFAULT_VALUE_LABEL_FONT_COLOR = DEFAULT_FONTCOLOR;
        /// <summary>
        /// Identical in arguments to DEFAULT_LABEL_FONT; value labels and axis labels start from
        /// the same look.
        /// </summary>
        public static readonly fileformattypesDocument.RSFont DEFAULT_VALUE_LABEL_FONT = fileformattypesDocument.RSFont.create(DEFAULT_FONTNAME,
                                                     DEFAULT_FONTLENGTH,
                                                     DEFAULT_DENSITY,
                                                     DEFAULT_VALUE_LABEL_FONT_COLOR,
                                                     DEFAULT_BGCOLOR,
                                                     false, false,
                                                     DEFAULT_STRIKE,
                                                     DEFAULT_SUBSUP, DEFAULT_UNDERLINE,
                                                     DEFAULT_SHADE);

        /// <summary>
        /// Plain boolean defaults exposed as constants, so their values are compiled into any code
        /// that reads them.
        /// </summary>
        public const bool DEFAULT_DESC_VISIBLE = false;
        public const bool IS_ALPHA = true;
        public const bool ROTATION = true;
        /// <summary>
        /// The wall line and the wall fill use the same light grey, so the border blends into the
        /// wall.
        /// </summary>
        private static readonly fileformattypesbase.Color GRID_WALL_LINE_COLOR = fileformattypesbase.Color.createColor("#DCDCDC");
        private static readonly fileformattypesbase.Length GRID_WALL_LINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        private static readonly fileformattypesbase.LineStyle GRID_WALL_LINE_STYLE = fileformattypesbase.LineStyle.createSolid();
        /// <summary>
        /// Kept as a string, not a Color: getDefaultGridWall creates a new Color from it on each
        /// call, while GRID_WALL_LINE_COLOR holds one Color built once from the same literal.
        /// </summary>
        public const string GRID_WALL_COLOR = "#DCDCDC";
        /// <summary>
        /// getDefaultGridWall passes a literal true rather than this constant.
        /// </summary>
        private const bool GRID_WALL_IS_ALPHA = true;
        public static readonly fileformattypesDocument.ExprFormatKind DEFAULT_FORMAT = fileformattypesDocument.ExprFormatKind.createPlain();
        /// <summary>
        /// Wraps a plain expression format with no break symbol; the DEFAULT_FORMAT object is the
        /// one placed inside it.
        /// </summary>
        public static readonly fileformattypesDocument.Formatting DEFAULT_FORMATTING = fileformattypesDocument.Formatting.create(fileformattypesDocument.ExprFormat.create(DEFAULT_FORMAT, fileformattypesDocument.BreakSymbolFormat.createNone()));

        /// <summary>
        /// Builds new wall and border objects on each call, filled and outlined in light grey with
        /// a 1 pt solid line.
        /// </summary>
        public static fileformattypesDocument.RSChartGridWall
            getDefaultGridWall()
        {
            // Only the fill colour and its wrapper are newly created here; the fill uses the grey
            // held in GRID_WALL_COLOR.
            fileformattypesDocument.RSChartWallColor wallColor = fileformattypesDocument.RSChartWallColor.create(
                        fileformattypesbase.Color.createColor(GRID_WALL_COLOR),
                        true);

            // Style, thickness and colour are the shared static objects; only the RSBorderLine
            // that groups them is new on each call.
            fileformattypesbase.RSBorderLine border = fileformattypesbase.RSBorderLine.create(
                    GRID_WALL_LINE_STYLE,
                    GRID_WALL_LINE_THICKNESS,
                    GRID_WALL_LINE_COLOR);

            // Pairs the fill with the outline, so the wall and its border show the same grey.
            return fileformattypesDocument.RSChartGridWall.create(wallColor, border);
        }
    }


}
