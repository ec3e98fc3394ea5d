/*
 * Holds chart defaults and limits as static values: fonts, text alignment, border and grid lines,
 * area fills, the series colour, the grid wall and the default number format. Most defaults are
 * shared static readonly instances. getDefaultLegend, getDefaultGridWall, getDefaultDataArea and
 * getMaxDataSize build a new object on each call, while getDefaultBackground hands out the single
 * shared fill. Static readonly fields are initialized in textual order, so each must stay below
 * every field it is built from. Getter methods may read fields declared after them, because static
 * initializers have run before a method reads a field.
 */
using genrap.reportschema.document;
using genrap.reportschema.@base;

namespace genrap.ui.appLogic.mgrs.charts {

public class ChartConfig {
	/// <summary>
	/// Wraps MAX_DATA_SIZE, 100, in a new ChartDataSizeLimit on each call.
	/// </summary>
	public static ChartDataSizeLimit getMaxDataSize() {
		return ChartDataSizeLimit.createLimit(MAX_DATA_SIZE);
	}
	
//	 --- Domyslne ustawienia --------------------------------------------------------------------

	public static readonly Length ZERO_LENGTH = Length.create(0, LengthUnit.PX);
	/// <summary>
	/// LineStyle none with zero thickness means no border is drawn; the colour is set only because
	/// the constructor requires one.
	/// </summary>
	public static readonly RSBorderLine NO_LINE = RSBorderLine.create(LineStyle.createNone(), ZERO_LENGTH, Color.createColor(DEFAULT_COLOR));	
	
	// font
	private const string DEFAULT_FONTNAME = "Arial";
	/// <summary>
	/// Every font size is given in dots (pixels, 96 to the inch); the letter spacing (density) is none.
	/// </summary>
	private static readonly Length DEFAULT_FONTLENGTH = Length.create(10, LengthUnit.PX);
	/// <summary>
	/// 8 px, smaller than the 10 px of body and title text; only DEFAULT_AXE_LABEL_RSFONT uses it.
	/// </summary>
	private static readonly Length DEFAULT_AXE_LABEL_FONTLENGTH = Length.create(8, LengthUnit.PX);
	/// <summary>
	/// Equal to DEFAULT_FONTLENGTH at 10 px, so the title font matches the other default fonts in
	/// size.
	/// </summary>
	private static readonly Length DEFAULT_TITLE_FONTLENGTH = Length.create(10, LengthUnit.PX);
	public static readonly Length DEFAULT_DENSITY = Length.create(0, LengthUnit.PX);
	/// <summary>
	/// Black, shared by every default font built below.
	/// </summary>
	private static readonly Color DEFAULT_FONTCOLOR = Color.createColor("#000000");
	public static readonly Color DEFAULT_BGCOLOR = Color.createTransparent();
	public static readonly Underline DEFAULT_UNDERLINE = Underline.createNone();
	public static readonly Strike DEFAULT_STRIKE = Strike.createNone();
	public static readonly SubSup DEFAULT_SUBSUP  = SubSup.createNone();
	public static readonly Shade DEFAULT_SHADE = Shade.createNone();			

	// format
	public const bool DEFAULT_DESC_VISIBLE = false;
	public static readonly RSHAlign DEFAULT_HALIGN = RSHAlign.createLeft();	
	/// <summary>
	/// Neither bold nor italic.
	/// </summary>
	public static readonly RSFont DEFAULT_RSFONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);			
	// indent
	public static readonly Length DEFAULT_INDENT = Length.create(0, LengthUnit.PX);		
	// border
	public static readonly RSMargin DEFAULT_MARGIN =  RSMargin.create(ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH);	
	/// <summary>
	/// All four sides use NO_LINE, which together with ZERO_LENGTH is declared above; placed below
	/// this line, NO_LINE would still be null when the border is built.
	/// </summary>
	public static readonly RSParBorder DEFAULT_BORDER =  RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
	// alignment	
	public static readonly RSTextAlign DEFAULT_ALIGN = RSTextAlign.createLeft();
	/// <summary>
	/// Series names are centred, while DEFAULT_ALIGN is left.
	/// </summary>
	public static readonly RSTextAlign DEFAULT_SERIE_NAME_ALIGN = RSTextAlign.createCenter();	
	// shade
	private static readonly Shade WITH_SHADE = Shade.createSome();
	private static readonly Shade WITHOUT_SHADE = Shade.createNone();			
	
	// line
	private static readonly LineStyle DEFAULT_LINE_STYLE = LineStyle.createSolid();
	/// <summary>
	/// These DEFAULT_LINE_* values feed both DEFAULT_BORDER_LINE and DEFAULT_AXE_LINE, so changing
	/// one changes both defaults.
	/// </summary>
	private static readonly Length DEFAULT_LINE_THICKNESS = Length.create(1, LengthUnit.PX);
	private static readonly Color DEFAULT_LINE_COLOR = Color.createColor("#000000");
	/// <summary>
	/// DEFAULT_BORDER_LINE and DEFAULT_AXE_LINE have equal values (solid, 1 px, #000000) but are
	/// separate instances.
	/// </summary>
	public static readonly RSBorderLine DEFAULT_BORDER_LINE = RSBorderLine.create(DEFAULT_LINE_STYLE, DEFAULT_LINE_THICKNESS, DEFAULT_LINE_COLOR);
	public static readonly RSBorderLine DEFAULT_AXE_LINE = RSBorderLine.create(DEFAULT_LINE_STYLE, DEFAULT_LINE_THICKNESS, DEFAULT_LINE_COLOR);
	
	// color

	public const string DEFAULT_COLOR = "#FFFFFF";
	private const bool IS_ALPHA = true;
	/// <summary>
	/// A custom hex colour with IS_ALPHA true and the description hidden through
	/// DEFAULT_DESC_VISIBLE.
	/// </summary>
	public static readonly RSSerieStyle DEFAULT_SERIE_COLOR = RSSerieStyle.create(RSChartSerieColor.createCustom("#596DA7"), IS_ALPHA, DEFAULT_DESC_VISIBLE);
	public static readonly RSBorderLine DEFAULT_BORDER_AREA_FILL;
	
	// HLINE
	public const bool DEFAULT_HGRID_VISIBLE = true;	
	private static readonly LineStyle DEFAULT_HGRID_LINESTYLE = LineStyle.createSolid();
	/// <summary>
	/// Both grid line colours come from the hex string DEFAULT_COLOR.
	/// </summary>
	private static readonly Color DEFAULT_HGRID_BORDERLINE_COLOR = Color.createColor(DEFAULT_COLOR);
	private static readonly Length DEFAULT_HGRID_BORDERLINE_THICKNESS = Length.create(1, LengthUnit.PX);
	/// <summary>
	/// Horizontal grid lines are visible by default and vertical ones hidden (DEFAULT_HGRID_VISIBLE
	/// versus DEFAULT_VGRID_VISIBLE); both are solid and 1 px.
	/// </summary>
	public static readonly RSBorderLine DEFAULT_HLINE = RSBorderLine.create(DEFAULT_HGRID_LINESTYLE, DEFAULT_HGRID_BORDERLINE_THICKNESS, DEFAULT_HGRID_BORDERLINE_COLOR);	
	// VLINE
	public const bool DEFAULT_VGRID_VISIBLE = false;
	private static readonly LineStyle DEFAULT_VGRID_LINESTYLE = LineStyle.createSolid();
	private static readonly Color DEFAULT_VGRID_BORDERLINE_COLOR = Color.createColor(DEFAULT_COLOR);
	private static readonly Length DEFAULT_VGRID_BORDERLINE_THICKNESS = Length.create(1, LengthUnit.PX);
	public static readonly RSBorderLine DEFAULT_VLINE = RSBorderLine.create(DEFAULT_VGRID_LINESTYLE, DEFAULT_VGRID_BORDERLINE_THICKNESS, DEFAULT_VGRID_BORDERLINE_COLOR);
		
	// area
	private static readonly RSBorderLine DEFAULT_DATA_AREA_BORDERLINE = RSBorderLine.create(LineStyle.createNone(), Length.create(0, LengthUnit.PX), Color.createColor(DEFAULT_COLOR));		
	/// <summary>
	/// Transparent fill, no shade, and a border with style none and 0 px thickness.
	/// </summary>
	public static readonly RSAreaFill DEFAULT_DATA_AREA_FILL = RSAreaFill.create(RSChartBackground.createColor(Color.createTransparent()), DEFAULT_DATA_AREA_BORDERLINE, Shade.createNone());	
	/// <summary>
	/// The title border, like the data area border, is an invisible line.
	/// </summary>
	private static readonly RSBorderLine DEFAULT_TITLE_BORDERLINE = RSBorderLine.create(LineStyle.createNone(), Length.create(0, LengthUnit.PX), Color.createColor(DEFAULT_COLOR));	
	public static readonly RSAreaFill DEFAULT_TITLE_AREA_FILL = RSAreaFill.create(RSChartBackground.createColor(Color.createTransparent()), DEFAULT_TITLE_BORDERLINE, Shade.createNone());	
	/// <summary>
	/// Transparent legend fill bordered by NO_LINE, which must be initialized above this line.
	/// </summary>
	private static readonly RSAreaFill DEFAULT_LEGEND_AREA = RSAreaFill.create(RSChartBackground.createColor(Color.createTransparent()), NO_LINE, Shade.createNone());
	/// <summary>
	/// Unlike the other area borders, the background border is drawn: solid, 1 px, #000000.
	/// </summary>
	private static readonly RSBorderLine DEFAULT_BACKGROUND_BORDERLINE = RSBorderLine.create(LineStyle.createSolid(), Length.create(1, LengthUnit.PX), Color.createColor("#000000"));		
	private static readonly RSAreaFill DEFAULT_BACKGROUND_AREA_FILL = RSAreaFill.create(RSChartBackground.createColor(Color.createTransparent()), DEFAULT_BACKGROUND_BORDERLINE, Shade.createNone());
	/// <summary>
	/// Returns the shared instance rather than a new one, so every caller receives the same object.
	/// </summary>
	public static RSAreaFill getDefaultBackground() {
		return DEFAULT_BACKGROUND_AREA_FILL;
	}
	
	// border line data serii
	public static readonly RSBorderLine DEFAULT_SERIE_LINE = RSBorderLine.create(LineStyle.createSolid(), ZERO_LENGTH, Color.createColor(DEFAULT_COLOR));
	// font
	public static readonly RSFont DEFAULT_SERIE_FONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);			
	/// <summary>
	/// Built like DEFAULT_RSFONT and DEFAULT_SERIE_FONT but from DEFAULT_TITLE_FONTLENGTH, which is
	/// also 10 px, so all three are equal in value.
	/// </summary>
	public static readonly RSFont DEFAULT_TITLE_FONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_TITLE_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
	
	public static RSChartLegend getDefaultLegend() {
		// A new legend on each call, placed on the right and sharing the one DEFAULT_LEGEND_AREA
		// instance.
		return RSChartLegend.create(true, RSChartLegendPos.createRight(), DEFAULT_LEGEND_AREA);
	}
	
	/// <summary>
	/// Reads the GRID_WALL_* fields declared further down; this works because static initializers
	/// have run before the method reads them.
	/// </summary>
	public static RSChartGridWall getDefaultGridWall() {		
		RSChartWallColor wallColor = RSChartWallColor.create(Color.createColor(GRID_WALL_COLOR), true);
		// A dashed 1 px #000000 line drawn around the wall colour.
		RSBorderLine borderLine = RSBorderLine.create(GRID_WALL_LINE_STYLE, GRID_WALL_LINE_THICKNESS, GRID_WALL_LINE_COLOR);
		return RSChartGridWall.create(wallColor, borderLine);
	}	
	
	public static RSChartDataArea getDefaultDataArea() {
		// Only the data area wrapper is new on each call; the fill and both grid lines are shared
		// instances.
		return RSChartDataArea.create(DEFAULT_DATA_AREA_FILL, DEFAULT_HLINE, DEFAULT_VLINE, true, false);
	}
	
	// booleany
	public const bool IS_CHART_3D = false;
	
	// fonty
	public static readonly RSFont DEFAULT_AXE_LABEL_RSFONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_AXE_LABEL_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);

	// inne	
	private const int MAX_DATA_SIZE = 100;
	public const bool ROTATION = true;
	private static readonly Color GRID_WALL_LINE_COLOR = Color.createColor("#000000");
	private static readonly Length GRID_WALL_LINE_THICKNESS = Length.create(1, LengthUnit.PX);
	/// <summary>
	/// Dashed, unlike the solid default lines elsewhere in this class.
	/// </summary>
	private static readonly LineStyle GRID_WALL_LINE_STYLE = LineStyle.createDashed();
	private const bool GRID_WALL_IS_ALPHA = true;
	public const string GRID_WALL_COLOR = "#DCDCDC";
	public static readonly ExprFormatKind DEFAULT_FORMATTING = ExprFormatKind.createPlain();
} // ChartConfig

}
