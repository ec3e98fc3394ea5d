/*
 * Holds fixed layout constants and helpers that turn a chart or region size into a derived size.
 * Most getters multiply the size by a fraction in double and cast back to long, which truncates
 * toward zero. Other members supply the shadow offset and color, alpha levels, the grid wall fill,
 * and the label, position and font for the "more data" marker. VCLayoutHelper reads the shadow and
 * alpha values from here.
 */
using ocean.common;
using genrap.geom.chart.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
namespace genrap.geom.chart.layout.impl
{
	public class VCLayouterConfig
	{
		private const double MAX_LEGEND_W = 0.3;
		private const double MAX_LEGEND_BT_W = 0.95;
		private const double MAX_LEGEND_H = 0.9;
		private const double MAX_LEGEND_BT_H = 0.35;
		private const double DEF_LEGEND_PICT_SIZE = 0.05;
		private const double DEF_LEGEND_PICT_MARGIN = 0.5;
		private const double DEF_LEGEND_MARGIN = 0.02;
		private const double MAX_TITLE_H = 0.5;
		private const double DEF_TITLE_H = 0.2;
		private const double DEF_TITLE_MARGIN = 0.02;
		private const double DEF_REGION_MARGIN = 0.01;
		private const double MAX_AXISLABEL_H = 0.2;
		private const double MAX_X_AXISVALUES_H = 0.4;
		private const double MAX_Y_AXISVALUES_W = 0.15;
		private const double DEF_AXIS_SIZE = 0.03;
		private const double DEF_AXISARROW_SIZE = 0.0;
		private const int DEF_Y_UNITS_COUNT = 10;
		private const double DEF_DEPTH = 0.1;
		private const double DEF_PIE_DATA_REGION_MARGIN_X = 0.1;
		private const double DEF_PIE_DATA_REGION_MARGIN_Y = 0.01;
		public const int MAX_LABEL_FONT_SIZE = 32;
		public const int MIN_LABEL_FONT_SIZE = 4;
		public const int PREFERED_LABEL_FONT_SIZE = 8;
		private const double DEF_BAR_X_DEPTH = 0.4;
		private const double DEF_BAR_MAX_X_DEPTH = 0.06;
		private const double DEF_BAR_Y_DEPTH = 0.4;
		private const double DEF_BAR_MIN_X_DEPTH = 0.01;
		private const double DEF_BAR_MAX_Y_DEPTH = 0.06;
		private const double DEF_BAR_MIN_Y_DEPTH = 0.01;
		private const double DEF_LINE_MAX_X_DEPTH = 0.3;
		private const double DEF_LINE_MAX_Y_DEPTH = 0.3;
		private const double DEF_LINE_X_DEPTH = 0.03;
		private const double DEF_LINE_Y_DEPTH = 0.03;
		private const int CHART_ALPHA = 150;
		private const string DATA_AREA_GRID_COLOR = "#DCDCDC";
		private const int DATA_AREA_GRID_ALPHA = 180;
		private const double DEF_SHADOW_SIZE = 0.01;
		private const double DEF_LEGEND_POS_LINE_THICKNESS = 1.0;
		private const string MORE_DATA = "{...}";
		private const double MORE_DATA_MARGIN = 0.02;
		private const double MORE_DATA_SIZE = 0.05;
		private const string SHADOW_COLOR = "#999999";
		/// <summary>
		/// Fixed shadow offset returned by getShadow, in the same units as the rectangle sizes
		/// passed to it.
		/// </summary>
		private const long SHADOW = 3000;
		public const int MAX_Y_AXIS_UNIT_COUNT = 1000;
		/// <summary>
		/// Font defaults used only by getIsMoreDataLabelFont: black text on white, Arial, with no
		/// strike, sub/superscript, underline or shade.
		/// </summary>
		private static readonly Length DEFAULT_DENSITY = LengthHelper.createLogPx(VCTextLayouter.LOG_DENSITY);
		private static readonly Color DEFAULT_FONTCOLOR = Color.createColor("#000000");
		private static readonly Color DEFAULT_BGCOLOR = Color.createColor("#FFFFFF");
		private const string DEFAULT_FONTNAME = "Arial";
		private static readonly Underline DEFAULT_UNDERLINE = Underline.createNone();
		private static readonly Strike DEFAULT_STRIKE = Strike.createNone();
		private static readonly SubSup DEFAULT_SUBSUP = SubSup.createNone();
		private static readonly Shade DEFAULT_SHADE = Shade.createNone();

		public static string getShadowColor()
		{
			return SHADOW_COLOR;
		}

		/// <summary>
		/// Returns a new shadow whose two lines both use the bottom line's style with its thickness
		/// set to newSize logical pixels. The right line's own style is replaced.
		/// </summary>
		public static VCShadow changeShadowSize(VCShadow shadow, long newSize)
		{
			Line bottom = shadow.getBottom();
			RSBorderLine lineStyle = bottom.getLineStyle();
			lineStyle = lineStyle.setThickness(LengthHelper.createLogPx(newSize));
			bottom = bottom.setLineStyle(lineStyle);

			Line right = shadow.getRight();
			right = right.setLineStyle(lineStyle);

			return VCShadow.create(right, bottom);
		}

		/// <summary>
		/// Example: a shorter side of 2500 gives 0, so small rectangles get no offset; a side of
		/// 3000 or more gives 3000.
		/// </summary>
		public static long getShadow(long rectSize)
		{
			long w;
              if (SHADOW > rectSize)
              {
                  w = 0L;
              }
              else
              {
                  w = SHADOW;
              }

			return w;
		}

		/// <summary>
		/// Margin of 10% of the chart width, so 5000 gives 500; the Y margin below is 1%.
		/// </summary>
		public static long getDefPieDataMarginX(long chartw)
		{
			long w = (long)(chartw * DEF_PIE_DATA_REGION_MARGIN_X);
			return w;
		}

		public static long getDefPieDataMarginY(long charth)
		{
			long w = (long)(charth * DEF_PIE_DATA_REGION_MARGIN_Y);
			return w;
		}

		/// <summary>
		/// Uses 0.26 of the chart width directly, so 10000 gives 2600.
		/// </summary>
		public static long getMaxLegendW(long chartW)
		{
			long w = (long)(chartW * 0.26);
			return w;
		}

		/// <summary>
		/// The factor sits just under 0.91, and truncation then drops any fraction.
		/// </summary>
		public static long getMaxLegendBottonTopW(long chartW)
		{
			long w = (long)(chartW * 0.9099999999999999);
			return w;
		}

		/// <summary>
		/// Legend height limits are 90% of the chart height for side legends and 35% for top or
		/// bottom legends.
		/// </summary>
		public static long getMaxLegendH(long chartH)
		{
			long w = (long)(chartH * MAX_LEGEND_H);
			return w;
		}

		public static long getMaxLegendBottomTopH(long chartH)
		{
			long w = (long)(chartH * MAX_LEGEND_BT_H);
			return w;
		}

		/// <summary>
		/// Legend picture size is 5% of the element width and its margin half of that. Example:
		/// 2000 gives a 100 picture and a 50 margin.
		/// </summary>
		public static long getDefLegendPicSize(long legendElemW)
		{
			long w = (long)(legendElemW * DEF_LEGEND_PICT_SIZE);
			return w;
		}

		public static long getDefLegendPicMargin(long pictSize)
		{
			long w = (long)(pictSize * DEF_LEGEND_PICT_MARGIN);
			return w;
		}

		public static long getDefLegendMargin(long chartW)
		{
			long w = (long)(chartW * DEF_LEGEND_MARGIN);
			return w;
		}

		/// <summary>
		/// Title width uses 96% of the chart width, maximum height 46% and default height 16%, all
		/// as direct literals.
		/// </summary>
		public static long getDefTitleW(long chartW)
		{
			long w = (long)(chartW * 0.96);
			return w;
		}

		public static long getMaxTitleH(long chartH)
		{
			long w = (long)(chartH * 0.46);
			return w;
		}

		public static long getDefTitleH(long chartH)
		{
			long w = (long)(chartH * 0.16);
			return w;
		}

		/// <summary>
		/// Title margin is 2% of the chart size and region margin 1%, so 10000 gives 200 and 100.
		/// </summary>
		public static long getDefTitleMargin(long chartSize)
		{
			long w = (long)(chartSize * DEF_TITLE_MARGIN);
			return w;
		}

		public static long getDefRegionMargin(long chartSize)
		{
			long w = (long)(chartSize * DEF_REGION_MARGIN);
			return w;
		}

		/// <summary>
		/// Shadow line thickness is 1% of the rectangle size.
		/// </summary>
		public static long getShadowLineSize(long rectSize)
		{
			long nsize = (long)(rectSize * DEF_SHADOW_SIZE);
			return nsize;
		}

		/// <summary>
		/// Axis limits as fractions of the data region: label height 20%, X value height 40%, Y
		/// value width 15% and axis size 3%.
		/// </summary>
		public static long getMaxAxisLabelH(long dataRgnSize)
		{
			long w = (long)(dataRgnSize * MAX_AXISLABEL_H);
			return w;
		}

		public static long getMaxXAxisValuesH(long dataRgnSize)
		{
			long w = (long)(dataRgnSize * MAX_X_AXISVALUES_H);
			return w;
		}

		public static long getMaxYAxisValuesW(long dataRgnSize)
		{
			long w = (long)(dataRgnSize * MAX_Y_AXISVALUES_W);
			return w;
		}

		public static long getDefAxisSize(long dataRgnSize)
		{
			long w = (long)(dataRgnSize * DEF_AXIS_SIZE);
			return w;
		}

		/// <summary>
		/// DEF_AXISARROW_SIZE is 0.0, so this always returns 0.
		/// </summary>
		public static long getDefArrowSize(long axisLength)
		{
			long w = (long)(axisLength * DEF_AXISARROW_SIZE);
			return w;
		}

		/// <summary>
		/// Multiplying by 1.0 returns the length unchanged apart from the round trip through
		/// double.
		/// </summary>
		public static long getAvailableAxisLength(long axisLength)
		{
			long w = (long)(axisLength * 1.0);
			return w;
		}

		public static int getDefYUnitCount()
		{
			int w = DEF_Y_UNITS_COUNT;
			return w;
		}

		public static long getDefDepth(long dataRgnSize)
		{
			long w = (long)(dataRgnSize * DEF_DEPTH);
			return w;
		}

		public static long getDefMarginForValues(long h)
		{
			long w = (long)(h * 0.05);
			return w;
		}

		/// <summary>
		/// Takes 40% of the per-item share, floors it at 1% of the region and caps it at 6%.
		/// dataRgnSize / dataSize is long division, so a dataSize of 0 throws
		/// DivideByZeroException. Example: region 10000 with 4 items gives 1000, capped to 600;
		/// with 100 items 40 is raised to 100. getDefBarYDepth is identical.
		/// </summary>
		public static long getDefBarXDepth(long dataRgnSize, int dataSize)
		{
			long a = (long)MathHelper.max(dataRgnSize / dataSize * 0.4, dataRgnSize * 0.01);
			long b = (long)MathHelper.min((double)a, dataRgnSize * 0.06);
			return b;
		}

		public static long getDefBarYDepth(long dataRgnSize, int dataSize)
		{
			long a = (long)MathHelper.max(dataRgnSize / dataSize * 0.4, dataRgnSize * 0.01);
			long b = (long)MathHelper.min((double)a, dataRgnSize * 0.06);
			return b;
		}

		/// <summary>
		/// Takes 3% of the region per item, capped at 30%. Example: region 10000 gives 1200 for 4
		/// items and 3000 for 20 items; 0 items gives 0.
		/// </summary>
		public static long getDefLineXDepth(long dataRgnSize, int dataSize)
		{
			long a = (long)MathHelper.min(dataRgnSize * 0.03 * dataSize, dataRgnSize * 0.3);
			return a;
		}

		public static long getDefLineYDepth(long dataRgnSize, int dataSize)
		{
			long a = (long)MathHelper.min(dataRgnSize * 0.03 * dataSize, dataRgnSize * 0.3);
			return a;
		}

		public static int getDefAlpha()
		{
			int alpha = CHART_ALPHA;
			return alpha;
		}

		/// <summary>
		/// A transparent wall gives null, meaning no fill. A color uses grid alpha 180 when the
		/// wall asks for alpha and is opaque otherwise; other variants throw.
		/// </summary>
		public static FillColor tryGetGridWallFill(RSChartGridWall wall)
		{
			RSChartWallColor backgroundColor = wall.getFillColor();
			bool alpha = backgroundColor.getIsAlpha();
			Color color = backgroundColor.getColor();

			FillColor fill;
              if (color.isTransparent())
              {
                  fill = null;
              }
              else if (color.isColor())
              {
                  if (alpha)
                  {
                      fill = FillColor.createAlphaColor(
                          AlphaColor.create(color.asColor(), DATA_AREA_GRID_ALPHA));
                  }
                  else
                  {
                      fill = FillColor.createColor(color.asColor());
                  }
              }
              else
              {
                  throw Err.errM(color);
              }

			return fill;
		}

		public static Length getDefaultLegendPosLineThickness()
		{
			return LengthHelper.createPt(DEF_LEGEND_POS_LINE_THICKNESS);
		}

		public static string getIsMoreDataLabel()
		{
			return MORE_DATA;
		}

		/// <summary>
		/// Places the marker above the X axis by the label height plus 2% of the region. Example:
		/// 8000 - 300 - 200 = 7500 for region 10000.
		/// </summary>
		public static long getIsMoreDataLabelYPos(long xAxisY, long labelHeight, long dataRgnSize)
		{
			long a = (long)(xAxisY - labelHeight - dataRgnSize * MORE_DATA_MARGIN);
			return a;
		}

		public static long getIsMoreDataLabelSize(long dataRgnSize)
		{
			long a = (long)(dataRgnSize * MORE_DATA_SIZE);
			return a;
		}

		/// <summary>
		/// A transparent color falls back to white, and alpha uses the chart alpha of 150.
		/// </summary>
		public static FillColor createLineWithDepthFill(Color color, bool isAlpha)
		{
			string colorBrightest = "#FFFFFF";
              if (color.isTransparent())
              {
              }
              else if (color.isColor())
              {
                  colorBrightest = color.asColor();
              }
              else
              {
                  throw Err.errM(color);
              }

			FillColor fill;
              if (isAlpha)
              {
                  fill = FillColor.createAlphaColor(
                          AlphaColor.create(colorBrightest, CHART_ALPHA));
              }
              else
              {
                  fill = FillColor.createColor(colorBrightest);
              }

			return fill;

		}

		/// <summary>
		/// Converts labelSize to points and rounds it to a whole point size; both boolean font
		/// flags are false.
		/// </summary>
		public static RSFont getIsMoreDataLabelFont(long labelSize)
		{
			Length fontSize = LengthHelper.createPt(MathHelper.round(LengthHelper.calcPt(labelSize)));
			return RSFont.create(DEFAULT_FONTNAME, fontSize, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
		}
	}
}
