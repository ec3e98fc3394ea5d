/*
 * Holds the fixed defaults for chart styling as static fields, plus three small factories that
 * build default parts on demand. The fields are built from one another: base lengths, colors and
 * line styles feed border lines, which feed area fills and fonts, so static initialization must
 * run them in declaration order. getDefaultDataAreaFill picks a data-area fill from a chart
 * background, getDefaultGridWall builds a fresh grid wall on each call, and getMaxDataSize wraps
 * the data limit of 100.
 */
namespace genrap.manip.impl.common {
using System;

using document = genrap.reportschema.document;
using Err = ocean.common.Err;

using base_ = genrap.reportschema.@base;
using RSParLine = genrap.reportschema.@base.RSBorderLine;

public class ChartConfig : Object
{
	// FONT
	private static readonly base_.Length ZERO_LENGTH = base_.Length.create(0, base_.LengthUnit.PT);
	/// <summary>
	/// An invisible line: no style, zero thickness and a transparent color. It reads ZERO_LENGTH,
	/// so it must stay below it, because static readonly initializers run in textual order and a
	/// field declared later would still be null here.
	/// </summary>
	private static readonly base_.RSBorderLine NO_LINE = base_.RSBorderLine.create(base_.LineStyle.createNone(), ZERO_LENGTH, base_.Color.createTransparent());

	private const String DEFAULT_FONTNAME = "Arial";
	private static readonly base_.Length DEFAULT_FONTLENGTH = base_.Length.create(8.8, base_.LengthUnit.PT);
	/// <summary>
	/// Title text size. DEFAULT_TITLE_FONT is built from the same parts as DEFAULT_RSFONT and
	/// differs only by this 10.2 pt size instead of 8.8 pt.
	/// </summary>
	private static readonly base_.Length DEFAULT_TITLE_FONTLENGTH = base_.Length.create(10.2, base_.LengthUnit.PT);
	/// <summary>
	/// Zero density, the same length as ZERO_LENGTH.
	/// </summary>
	private static readonly base_.Length DEFAULT_DENSITY = base_.Length.create(0, base_.LengthUnit.PT);
	private static readonly base_.Color DEFAULT_FONTCOLOR = base_.Color.createColor("#000000");
	private static readonly base_.Color DEFAULT_BGCOLOR = base_.Color.createTransparent();
	private static readonly base_.Underline DEFAULT_UNDERLINE = base_.Underline.createNone();
	private static readonly base_.Strike DEFAULT_STRIKE = base_.Strike.createNone();
	private static readonly base_.SubSup DEFAULT_SUBSUP = base_.SubSup.createNone();
	private static readonly base_.Shade DEFAULT_SHADE = base_.Shade.createNone();

	/// <summary>
	/// Body font for chart text: Arial 8.8 pt, black on a transparent background, zero density,
	/// both boolean flags false, and no strike, sub/superscript, underline or shade.
	/// </summary>
	public static readonly document.RSFont DEFAULT_RSFONT = document.RSFont.create(
			DEFAULT_FONTNAME, DEFAULT_FONTLENGTH,
			DEFAULT_DENSITY,
			DEFAULT_FONTCOLOR,
			DEFAULT_BGCOLOR,
			false,
			false,
			DEFAULT_STRIKE,
			DEFAULT_SUBSUP,
			DEFAULT_UNDERLINE,
			DEFAULT_SHADE
	);

	/// <summary>
	/// All four margins are zero.
	/// </summary>
	public static readonly document.RSMargin DEFAULT_MARGIN = document.RSMargin.create(
			ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH
	);


	/// <summary>
	/// A multiple of 1.0, so lines keep their normal spacing.
	/// </summary>
	public static readonly document.RSLineSpacing DEFAULT_LINE_SPACING = document.RSLineSpacing.createMultiple(1.0);

	public static readonly document.RSTextIndent DEFAULT_TEXT_INDENT = document.RSTextIndent.createNone();

	// BORDER
	public static readonly document.RSParBorder DEFAULT_BORDER =
		document.RSParBorder.create(NO_LINE,
			NO_LINE,
			NO_LINE,
			NO_LINE
		);
	// ALIGN
	public static readonly document.RSTextAlign DEFAULT_ALIGN = document.RSTextAlign.createLeft();
	// NAME
	public static readonly document.RSTextAlign DEFAULT_SERIE_NAME_ALIGN = document.RSTextAlign.createJustify();
	/// <summary>
	/// Value labels default to right alignment, unlike the left-aligned default text and the
	/// justified series names.
	/// </summary>
	public static readonly document.RSTextAlign DEFAULT_VALUE_LABEL_ALIGN = document.RSTextAlign.createRight();
	// AXE
	private static readonly base_.LineStyle DEFAULT_LINE_STYLE = base_.LineStyle.createSolid();
	private static readonly base_.Length DEFAULT_LINE_THICKNESS = base_.Length.create(0.5, base_.LengthUnit.PT);
	private static readonly base_.Color DEFAULT_LINE_COLOR = base_.Color.createColor("#000000");
	/// <summary>
	/// Solid 0.5 pt black line that DEFAULT_AXE_LINE, DEFAULT_SERIE_LINESTYLE, DEFAULT_LEGEND_AREA
	/// and DEFAULT_BACKGROUND_AREA_FILL all refer to, so they share this one instance.
	/// </summary>
	private static readonly base_.RSBorderLine DEFAULT_BORDER_LINE = base_.RSBorderLine.create(
			DEFAULT_LINE_STYLE, DEFAULT_LINE_THICKNESS, DEFAULT_LINE_COLOR
	);

	/// <summary>
	/// Chooses the data-area fill from the chart background. A plain color becomes a gradient from
	/// that color to DEFAULT_COLOR, so a #3366CC background yields a gradient from #3366CC to
	/// #FFFFFF. Transparent colors, gradients and images fall through to a transparent fill. Both
	/// outcomes use the white 0.5 pt data-area border and no shade, and a background of any other
	/// kind throws.
	/// </summary>
	public static genrap.reportschema.document.RSAreaFill getDefaultDataAreaFill(genrap.reportschema.document.RSChartBackground bg) {
		if (bg.isColor()) {
			genrap.reportschema.@base.Color color = bg.asColor();
			if (color.isTransparent()) {
			}/* skip */
			else if (color.isColor()) {
				return genrap.reportschema.document.RSAreaFill.create(
						genrap.reportschema.document.RSChartBackground.createGradient(
								genrap.reportschema.document.Gradient.create(color.asColor(), DEFAULT_COLOR)),
						DEFAULT_DATA_AREA_BORDERLINE,
						WITHOUT_SHADE
				);
			} else {
				// A color value that is neither transparent nor a plain color throws here, and the
				// error carries that color.
				throw Err.errM(color);
			}
		} else if (bg.isGradient()) {}
		else if (bg.isImage()) {}
		else throw Err.errM(bg);

		// Shared fallback for transparent colors, gradients and images.
		return genrap.reportschema.document.RSAreaFill.create(
				genrap.reportschema.document.RSChartBackground.createColor(genrap.reportschema.@base.Color.createTransparent()),
				DEFAULT_DATA_AREA_BORDERLINE,
				WITHOUT_SHADE
		);
	}

	public static genrap.reportschema.document.ChartDataSizeLimit getMaxDataSize() {
		return genrap.reportschema.document.ChartDataSizeLimit.createLimit(MAX_DATA_SIZE);
	}


	public static readonly genrap.reportschema.@base.RSBorderLine DEFAULT_AXE_LINE = DEFAULT_BORDER_LINE;

	// serie

	public static readonly genrap.reportschema.@base.RSBorderLine DEFAULT_SERIE_LINESTYLE = DEFAULT_BORDER_LINE;

	/// <summary>
	/// Horizontal and vertical chart lines default to NO_LINE, while the horizontal grid is visible
	/// and the vertical grid is hidden.
	/// </summary>
	public static readonly genrap.reportschema.@base.RSBorderLine DEFAULT_HLINE = NO_LINE;

	public const bool DEFAULT_HGRID_VISIBLE = true;
	private static readonly base_.LineStyle DEFAULT_HGRID_LINESTYLE = base_.LineStyle.createSolid();
	private static readonly base_.Color DEFAULT_HGRID_BORDERLINE_COLOR = base_.Color.createColor("#000000");
	private static readonly base_.Length DEFAULT_HGRID_BORDERLINE_THICKNESS = base_.Length.create(0.5, base_.LengthUnit.PT);

	public static readonly base_.RSBorderLine DEFAULT_VLINE = NO_LINE;
	public const bool DEFAULT_VGRID_VISIBLE = false;
	private static readonly base_.LineStyle DEFAULT_VGRID_LINESTYLE = base_.LineStyle.createSolid();
	private static readonly base_.Color DEFAULT_VGRID_BORDERLINE_COLOR = base_.Color.createColor("#000000");
	private static readonly base_.Length DEFAULT_VGRID_BORDERLINE_THICKNESS = base_.Length.create(0.5, base_.LengthUnit.PT);

	private const String GRID_WALL_COLOR = "#DCDCDC";
	private const bool GRID_WALL_IS_ALPHA = true;
	private static readonly base_.Color GRID_WALL_LINE_COLOR = base_.Color.createColor("#000000");
	private static readonly base_.Length GRID_WALL_LINE_THICKNESS = base_.Length.create(0.5, base_.LengthUnit.PT);
	private static readonly base_.LineStyle GRID_WALL_LINE_STYLE = base_.LineStyle.createSolid();


	/// <summary>
	/// Builds a new grid wall on every call: the #DCDCDC wall color with its alpha flag set, framed
	/// by a solid 0.5 pt black line.
	/// </summary>
	public static genrap.reportschema.document.RSChartGridWall getDefaultGridWall() {
		genrap.reportschema.document.RSChartWallColor color = genrap.reportschema.document.RSChartWallColor.create(
				genrap.reportschema.@base.Color.createColor(GRID_WALL_COLOR), GRID_WALL_IS_ALPHA);
		genrap.reportschema.@base.RSBorderLine borderLine = genrap.reportschema.@base.RSBorderLine.create(
				GRID_WALL_LINE_STYLE,
				GRID_WALL_LINE_THICKNESS,
				GRID_WALL_LINE_COLOR
		);
		return genrap.reportschema.document.RSChartGridWall.create(color, borderLine);
	}

	// 3D

	public const bool IS_CHART_3D = false;

	public static readonly base_.Length DEFAULT_INDENT = base_.Length.create(0, base_.LengthUnit.PT);

	public static readonly document.ExprFormatKind DEFAULT_FORMATTING = document.ExprFormatKind.createPlain();

	public static readonly document.RSAreaFill DEFAULT_LEGEND_AREA = document.RSAreaFill.create(
			document.RSChartBackground.createColor(genrap.reportschema.@base.Color.createTransparent()),
			DEFAULT_BORDER_LINE,
			base_.Shade.createNone()
	);

	/// <summary>
	/// White serves both as the gradient end in getDefaultDataAreaFill and as the data-area border
	/// color.
	/// </summary>
	public const string DEFAULT_COLOR = "#FFFFFF";
	// data area
	private static readonly genrap.reportschema.@base.RSBorderLine DEFAULT_DATA_AREA_BORDERLINE = genrap.reportschema.@base.RSBorderLine.create(
			genrap.reportschema.@base.LineStyle.createSolid(),
			genrap.reportschema.@base.Length.create(0.5, genrap.reportschema.@base.LengthUnit.PT),
			genrap.reportschema.@base.Color.createColor(DEFAULT_COLOR)
	);

	// background
	public static readonly genrap.reportschema.document.RSAreaFill DEFAULT_BACKGROUND_AREA_FILL = genrap.reportschema.document.RSAreaFill.create(
			genrap.reportschema.document.RSChartBackground.createColor(genrap.reportschema.@base.Color.createTransparent()),
			DEFAULT_BORDER_LINE,
			base_.Shade.createNone());
	private static readonly base_.LineStyle DEFAULT_TITLE_LINE = base_.LineStyle.createSolid();
	private static readonly base_.RSBorderLine DEFAULT_TITLE_BORDERLINE = base_.RSBorderLine.create(
			DEFAULT_TITLE_LINE,
			base_.Length.create(0.5, base_.LengthUnit.PT),
			base_.Color.createColor("#000000")
	);
	public static readonly document.RSAreaFill DEFAULT_TITLE_AREA_FILL = document.RSAreaFill.create(
			document.RSChartBackground.createColor(genrap.reportschema.@base.Color.createTransparent()),
			DEFAULT_TITLE_BORDERLINE,
			base_.Shade.createNone()
	);

	/// <summary>
	/// Upper bound handed to getMaxDataSize. It is a const, so it is usable there even though it is
	/// declared further down.
	/// </summary>
	private const int MAX_DATA_SIZE = 100;

	// desc
	public const bool DEFAULT_DESC_VISIBLE = false;

	public const bool IS_ALPHA = true;

	// axis
	public const bool AXE_X_VISIBLE = true;
	public const bool AXE_Y_VISIBLE = true;

	/// <summary>
	/// Same style, thickness and color as DEFAULT_BORDER_LINE, but built as a separate instance.
	/// </summary>
	public static readonly genrap.reportschema.@base.RSBorderLine DEFAULT_BORDER_AREA_FILL = genrap.reportschema.@base.RSBorderLine.create(
			DEFAULT_LINE_STYLE,
			DEFAULT_LINE_THICKNESS,
			DEFAULT_LINE_COLOR
	);


	// title

	public static readonly document.RSFont DEFAULT_TITLE_FONT = document.RSFont.create(
			DEFAULT_FONTNAME, DEFAULT_TITLE_FONTLENGTH,
			DEFAULT_DENSITY,
			DEFAULT_FONTCOLOR,
			DEFAULT_BGCOLOR,
			false,
			false,
			DEFAULT_STRIKE,
			DEFAULT_SUBSUP,
			DEFAULT_UNDERLINE,
			DEFAULT_SHADE
	);


	public const bool ROTATION = true;
	public static readonly base_.Shade WITH_SHADE = base_.Shade.createSome();
	/// <summary>
	/// Used by getDefaultDataAreaFill for both of its fills; WITH_SHADE is the public counterpart.
	/// </summary>
	private static readonly base_.Shade WITHOUT_SHADE = base_.Shade.createNone();

}
}
