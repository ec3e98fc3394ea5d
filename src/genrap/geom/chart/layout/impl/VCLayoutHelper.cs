/*
 * Static helpers for laying out chart visuals. They fit a size into bounds, pick series colors
 * from a 25-slot palette, lay out labels, build a drop shadow, count chart data and build numeric
 * Y-axis labels. Y labels are built in stages: getYLabels asks getInitialPos, which calls
 * getPrecision, for a starting rounding position. It then raises that position with findFirstPos
 * for each generated value and finishes with round. formatYLabels can then pass each label through
 * the expression formatter. Ratios, alpha and shadow sizes come from VCLayouterConfig, and unknown
 * variants of the schema option types are rejected through Err.
 */
using System;
using System.Globalization;
using ocean.common;
using genrap.geom.chart.types;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.layout.impl.types;
using genrap.geom.exprformatter;
using genrap.geom.exprformatter.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
namespace genrap.geom.chart.layout.impl
{
	/// <summary>
	/// Has no state and every member is static, so layouters call it without an instance.
	/// </summary>
	public class VCLayoutHelper
	{

		/// <summary>
		/// Shrinks a size to fit the bounds while keeping its aspect ratio, and never enlarges it.
		/// Example: 200x100 into 100x40 first becomes 100x50 on the width step, then 80x40 on the
		/// height step.
		/// </summary>
		public static Dim scaleToFit(long vw, long vh, Dim bounds)
		{
			long bw = bounds.getW();
			long bh = bounds.getH();

              // The double cast keeps the product vh*bw from overflowing long, and the fraction is
              // only truncated at the end.
              if (vw > bw)
              {
                  vh = (long)((double)vh * bw / vw);
                  vw = bw;
              }

              // This runs after the width step, so it tests the already reduced height; shrinking
              // the width here cannot push it back past bw.
              if (vh > bh)
              {
                  vw = (long)((double)vw * bh / vh);
                  vh = bh;
              }

			return Dim.create(vw, vh);
		}

		/// <summary>
		/// Fits the width the same way scaleToFit does, keeping the ratio, but then simply clamps
		/// the height. Example: 200x100 into 100x40 gives 100x50, then 100x40.
		/// </summary>
		public static Dim cropToFit(long vw, long vh, Dim bounds)
		{
			long bw = bounds.getW();
			long bh = bounds.getH();

              if (vw > bw)
              {
                  vh = (long)((double)vh * bw / vw);
                  vw = bw;
              }

              // Width is left unchanged, so the aspect ratio from the first step is not kept.
              if (vh > bh)
              {
                  vh = bh;
              }

			return Dim.create(vw, vh);
		}

		/// <summary>
		/// The cast truncates toward zero: 2.7 gives 2 and -2.7 gives -2. scaleY uses the same
		/// rule.
		/// </summary>
		public static long scaleX(double value, double scaleFactor)
		{
			long scaledX = (long)(value * scaleFactor);
			return scaledX;
		}

		public static long scaleY(double value, double scaleFactor)
		{
			long scaledY = (long)(value * scaleFactor);
			return scaledY;
		}

		/// <summary>
		/// A default color takes the palette entry for the series index, and a custom color is
		/// returned as stored. Any other variant throws.
		/// </summary>
		public static string convertSerieColor(RSChartSerieColor serieColor, int ix)
		{
			string color;
              if (serieColor.isDefault())
              {
                  color = getDefaultColor(ix);
              }
              else if (serieColor.isCustom())
              {
                  color = serieColor.asCustom();
              }
              else
              {
                  throw Err.errM(serieColor);
              }

			return color;
		}

		/// <summary>
		/// Cycles through a fixed palette by series index. Example: ix 26 gives 26 % 25 = 1, which
		/// is #FFD700.
		/// </summary>
		public static string getDefaultColor(int ix)
		{
			string color;

			// Cases 0 to 23 are explicit, so default serves remainder 24. In C# a negative ix
			// leaves a negative remainder, which also falls to default.
			int colorInt = (ix % 25);
              switch (colorInt)
              {
                  case (0):
						color = "#00BFFF";  // Deep Sky Blue
                      break;
                  case (1):
						color = "#FFD700";  // Gold
                      break;
                  case (2):
						color = "#9ACD32";  // Yellow Green
                      break;
                  case (3):
						color = "#DC143C";  // Crimson
                      break;
                  case (4):
						color = "#FF6347";  // Tomato
                      break;
                  case (5):
						color = "#1E90FF";  // Dodger Blue
                      break;
                  case (6):
						color = "#DAA520";  // Golden Rod
                      break;
                  case (7):
						color = "#BA55D3";  // Medium Orchid
                      break;
                  case (8):
						color = "#C18D13";  // Golden Rod slightly darker
                      break;
                  case (9):
						color = "#6495ED";  // Cornflower
                      break;
                  case (10):
						color = "#7FFF00";  // Chartreuse
                      break;
                  case (11):
						color = "#D2691E";  // Chocolate
                      break;
                  case (12):
						color = "#8B008B";  // Dark Magenta
                      break;
                  case (13):
						color = "#008000";  // Green
                      break;
                  case (14):
						color = "#1E90FF";  // Dodger Blue
                      break;
                  case (15):
						color = "#ADFF2F";  // Green Yellow
                      break;
                  case (16):
						color = "#ADD8E6";  // Light Blue
                      break;
                  case (17):
						color = "#E0FFFF";  // Light Cyan
                      break;
                  case (18):
						color = "#87CEFA";  // Light Sky Blue
                      break;
                  case (19):
						color = "#66CDAA";  // Medium Aqua Marine
                      break;
                  case (20):
						color = "#2D8B57";  // Sea Green
                      break;
                  case (21):
						color = "#4682B4";  // Steel Blue
                      break;
                  case (22):
						color = "#40E0D0";  // Turquoise
                      break;
                  case (23):
						color = "#9ACD32";  // Yellow Green
                      break;
                  default:
						color = "#FFB6C1";  // LightPink
                      break;
              }

			return color;
		}

		/// <summary>
		/// Lays out the label text inside ldim with its font and alignment, then copies the label's
		/// hidden flag onto the result.
		/// </summary>
		public static VCLabel layoutLabel(Dim ldim,
				TextMetrics tm, ChartLabel rsLabel, Align align,
				bool autoScale)
		{
			bool notAutoScale = !autoScale;
			string text = rsLabel.getText();
			RSFont font = rsLabel.getFont();
			bool isHidden = rsLabel.getIsHidden();
			// autoScale chooses layoutToFit over layout, and both receive the inverted flag as
			// their last argument.
			VCLabel label = autoScale ? VCTextLayouter.layoutToFit(ldim, text, font, align, tm, notAutoScale) : VCTextLayouter.layout(ldim, text, font, align, tm, notAutoScale);
			return label.setIsHidden(isHidden);
		}

		/// <summary>
		/// Builds a two-line drop shadow along the bottom and right edges of the rectangle. It
		/// returns null when both the border color and the background color are transparent. A
		/// border or background variant it does not know throws.
		/// </summary>
		public static VCShadow tryCreateShadowRect(long x, long y, long w,
				long h, long shadowLineThickness, RSChartBackground bg,
				RSBorderLine bgline)
		{
			bool hasBorderColorTransparent = false;
			bool hasBackgroundColorTransparent = false;

			Color lineColor = bgline.getColor();
              if (lineColor.isTransparent())
              {
                  hasBorderColorTransparent = true;
              }
              else if (lineColor.isColor())
              {
              }
              else
              {
                  throw Err.errM(lineColor);
              }

			// lineColor is reused here for the background color; gradient and image backgrounds
			// count as not transparent.
			if (bg.isColor())
			{
				lineColor = bg.asColor();
                  if (lineColor.isTransparent())
                  {
                      hasBackgroundColorTransparent = true;
                  }
                  else if (lineColor.isColor())
                  {

                  }
                  else
                  {
                      throw Err.errM(lineColor);
                  }
			}
			else if (bg.isGradient() || bg.isImage())
			{

			}
			else
			{
				throw Err.errM(bg);
			}

			VCShadow shadow;
              if (hasBackgroundColorTransparent && hasBorderColorTransparent)
              {
                  shadow = null;
              }
              else
              {
                  // The offset is VCLayouterConfig.getShadow of the shorter side, which is 3000 or
                  // 0 when that side is below 3000.
                  long shadowSize = VCLayouterConfig.getShadow(MathHelper
					.min(w, h));

                  RSBorderLine rsShadowLine = RSBorderLine.create(LineStyle.createSolid(),
                          LengthHelper.createLogPx(shadowLineThickness),
                          Color.createColor(VCLayouterConfig.getShadowColor()));
                  // Example: x=0, y=0, w=10000, h=5000, thickness 4 gives bottom
                  // (3000,5002)-(10002,5002) and right (10002,3000)-(10002,5002). thickness/2 is
                  // integer division.
                  Line bottom = Line.create((x + shadowSize), y + h + shadowLineThickness / 2,
                          x + w + shadowLineThickness / 2, y + h + shadowLineThickness / 2,
                          rsShadowLine);
                  Line right = Line.create(x + w + shadowLineThickness / 2, y + shadowSize,
                          x + w + shadowLineThickness / 2, y + h + shadowLineThickness / 2,
                          rsShadowLine);
                  shadow = VCShadow.create(right, bottom);
              }

			return shadow;
		}

		/// <summary>
		/// Counts the entries of the data list; an error result counts as 0 and any other variant
		/// throws.
		/// </summary>
		public static int getDataSize(ChartDataOpt r)
		{
			int dataSize;
              if (r.isData())
              {
                  ChartData data = r.asData();
                  dataSize = (data.getData().size());
              }
              else if (r.isError())
              {
                  dataSize = (0);
              }
              else
              {
                  throw Err.errM(r);
              }

			return dataSize;
		}

		/// <summary>
		/// Counts the X labels rather than the data entries; an error result counts as 0.
		/// </summary>
		public static int getSeriesSize(ChartDataOpt r)
		{
			int serieCount;
              if (r.isData())
              {
                  serieCount = (r.asData().getXLabels().size());
              }
              else if (r.isError())
              {
                  serieCount = (0);
              }
              else
              {
                  throw Err.errM(r);
              }

			return serieCount;
		}

		/// <summary>
		/// Rounds each label using pos. Labels that BigNum cannot parse are dropped, so the result
		/// can be shorter than the input.
		/// </summary>
		public static YLabels round(YLabels labels, int pos)
		{
			YLabels roundedLabels = YLabels.EMPTY;
			for (int i = 0; i < labels.size(); i++)
			{
				BigNum num = BigNum.tryParseDecimal(labels.get(i));
				if ((object)num != null)
				{
					roundedLabels = roundedLabels.add(BigNum.toStringDecimal(BigNum.round(num, pos)));
				}
			}
			return roundedLabels;
		}

		/// <summary>
		/// Returns the string index of the first non-zero character after the decimal separator.
		/// Example: "12.005" gives 5. It returns 0 when there is no such character, and scans from
		/// the start when there is no separator, so "100" gives 0.
		/// </summary>
		private static int findFirstPos(string value)
		{
			int dotPos = value.IndexOf('.');
			int commaPos = value.IndexOf(',');

			int startPos;
			if (dotPos != -1)
			{
				startPos = dotPos + 1;
			}
			else
			{
				startPos = 0;
			}

			// A comma, when present, takes precedence over a dot as the place the scan starts.
			if (commaPos != -1)
			{
				startPos = commaPos + 1;
			}

			int retVal = 0;
			for (int i = startPos; i < value.Length; i++)
			{
				if (value[i] != '0')
				{
					retVal = i;
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// An auto range contributes precision 0, and only an explicit value is measured.
		/// </summary>
		private static int getPrecision(double value,
				RSChartRangeValue range)
		{
			int retVal;
              if (range.isAuto())
              {
                  retVal = 0;
              }
              else if (range.isValue())
              {
                  retVal = (getPrecision(value));
              }
              else
              {
                  throw Err.errM(range);
              }

			return retVal;
		}

		/// <summary>
		/// Counts fractional digits as the decimal string length, minus the integer string length,
		/// minus 1 for the separator. Example: renderings "2.25" and "2" give 4-1-1 = 2. Equal
		/// lengths, or an unparseable value, give 0.
		/// </summary>
		private static int getPrecision(double value)
		{
			BigNum bigNum = BigNum
					.tryParseDecimal(value.ToString("R", CultureInfo.InvariantCulture));
			int prec = 0;
			if ((object)bigNum != null)
			{
				string dec = (BigNum.toStringDecimal(bigNum));
				string @int = BigNum
						.toStringInteger(bigNum);
				int decLen = dec.Length;
				int intLen = @int.Length;
				if (decLen != intLen)
				{
					prec = (decLen - intLen - 1);
				}
			}
			return prec;
		}

		/// <summary>
		/// The branches together yield the largest of the three precisions. Example: auto min (0),
		/// max 10.5 (1) and unit 0.25 (2) give 2.
		/// </summary>
		private static int getInitialPos(double min, double max, double unit,
				RSChartRangeValue minRange, RSChartRangeValue maxRange,
				RSChartRangeValue unitRange)
		{
			int precMin = getPrecision(min, minRange);
			int precMax = getPrecision(max, maxRange);
			int precUnit = getPrecision(unit, unitRange);

			int prec;
              if (precMin > precMax)
              {
                  prec = (MathHelper.max(precMin, precUnit));
              }
              else
              {
                  prec = (MathHelper.max(precMax, precUnit));
              }

			return prec;
		}

		/// <summary>
		/// Generates values min + i*unit for i = 0, step, 2*step and so on up to elemCount,
		/// stopping once a value exceeds max. step must be positive, or i never advances. Example:
		/// elemCount 4, step 2, min 0, unit 0.5, max 2 gives 0, 1 and 2.
		/// </summary>
		public static YLabels getYLabels(int elemCount, int step, double min,
				double max, double unit, RSChartRangeValue minRange,
				RSChartRangeValue maxRange, RSChartRangeValue unitRange)
		{
			YLabels labels = YLabels.EMPTY;
			int pos = getInitialPos(min, max, unit, minRange, maxRange, unitRange);

			for (int i = 0; i < elemCount + 1; i += step)
			{
				double value = min + (i * unit);

				if (value > max)
				{
					break;
				}
				string valueS = value.ToString("R", CultureInfo.InvariantCulture);
				int valuePos = findFirstPos(valueS);

				// The rounding position only grows, so every label is rounded with the largest
				// position any of them needs.
				if (valuePos > pos)
				{
					pos = valuePos;
				}

				labels = labels.add(BigNum.toStringDecimal(BigNum
					.fromDouble(value)));
			}

			return round(labels, pos);
		}

		/// <summary>
		/// Moves value away from zero to a multiple of unit and leaves exact multiples unchanged.
		/// Example: with unit 5, the value 7 (ratio 1.4, floor 1) becomes 10 and -7 (floor -2)
		/// becomes -10.
		/// </summary>
		public static double quantify(double value, double unit)
		{
			double retVal = value;
			int i = MathHelper.floor(value / unit);
			if (value / unit - i != 0)
			{
              if (value / unit <= 0)
              {
                  retVal = unit * i;
              }
              else
              {
                  retVal = unit * (i + 1);
              }
			}
			return retVal;
		}

		/// <summary>
		/// Takes its color from the series style (palette or custom) and applies the default alpha
		/// of 150 when the style asks for alpha.
		/// </summary>
		public static FillColor createFillRect(RSSerieStyle s, int serieNr)
		{
			string color = convertSerieColor((s.getColor()), serieNr);
			FillColor recf;

              if (s.getIsAlpha())
              {
                  recf = FillColor.createAlphaColor(AlphaColor.create(color,
                          VCLayouterConfig.getDefAlpha()));
              }
              else
              {
                  recf = FillColor.createColor(color);
              }

			return recf;
		}

		/// <summary>
		/// Unlike createFillRect, this always takes the palette color for serieNr.
		/// </summary>
		public static FillColor createFillColor(bool isAlpha, int serieNr)
		{
			string color = getDefaultColor(serieNr);
			FillColor fill;
			int alpha;
              if (isAlpha)
              {
                  alpha = VCLayouterConfig.getDefAlpha();
                  fill = FillColor.createAlphaColor(AlphaColor.create(color, alpha));
              }
              else
              {
                  fill = FillColor.createColor(color);
              }

			return fill;
		}

		/// <summary>
		/// Style none gives thickness 0. The four drawn styles convert the border thickness to
		/// logical pixels, and any other style throws.
		/// </summary>
		public static long getLineThickness(RSBorderLine chartBorder)
		{
			long lineThick;

			LineStyle lineStyle = chartBorder.getLineStyle();
              if (lineStyle.isNone())
              {
                  lineThick = 0L;
              }
              else if (lineStyle.isDashed() || lineStyle.isDotdash() ||
                 lineStyle.isDotted() || lineStyle.isSolid())
              {
                  lineThick = LengthHelper.calcLogPx(chartBorder
						.getThickness());
              }
              else
              {
                  throw Err.err();
              }

			return lineThick;
		}

		/// <summary>
		/// Copies each point's value in series order into a new array.
		/// </summary>
		public static NumberArray getValues(
				SerieDataArray serie)
		{
			NumberArray res = NumberArray.EMPTY;
			for (int i = 0, cnt = serie.size(); i < cnt; ++i)
			{
				res = res.add(serie.get(i).getValue());
			}
			return res;
		}

		/// <summary>
		/// Returns the first value of the first series. The result is 0 when there is no series,
		/// when the series is empty, or when it is an error or show-formulas entry; other variants
		/// throw.
		/// </summary>
		public static double getInitialValue(
				ChartDataSerieArray data)
		{
			double initialValue = 0;
			if (data.size() > 0)
			{
				ChartDataSerie o = data.get(0);
				if (o.isSerie())
				{
					if (o.asSerie().size() > 0)
					{
						initialValue = (o.asSerie().get(0).getValue());
					}
				}
				else if (o.isError() || o.isShowFormulas())
				{
				}
				else
				{
					throw Err.errM(o);
				}
			}
			return initialValue;
		}

		/// <summary>
		/// Replaces each position with the result of put, so the label count and order stay the
		/// same.
		/// </summary>
		public static YLabels formatYLabels(YLabels labels, ExprFormatKind format)
		{
			for (int i = 0; i < labels.size(); i++)
			{
				string label = labels.get(i);
				labels = labels.put(i, formatLabel(label, format));
			}

			return labels;
		}

		/// <summary>
		/// Wraps the label as a normal data string, and each call creates a new formatter with
		/// false passed to create.
		/// </summary>
		public static string formatLabel(string label, ExprFormatKind format)
		{
			DataString dOut = DataString.create(label, DataStringKind.createNormal());
			ExprFormatter ef = ExprFormatter.create(false);

			string retVal = ef.format(dOut, format);

			return retVal;
		}
	}
}
