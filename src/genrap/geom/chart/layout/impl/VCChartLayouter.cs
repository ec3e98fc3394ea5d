/*
 * Lays out a pie, bar, stacked-bar or line chart inside a fixed Dim, producing axis regions, value
 * labels, the data region, a grid with optional 3D walls, and an optional "more data" label. The
 * static layout method creates one instance per call and runs doLayout, which mutates shared
 * cursor state (currX, currY, descMargin, chosen fonts, X label rotation). A pre-pass over the Y
 * axis and then the X axis reserves space and records the fonts that autoscaling picked. The final
 * passes reuse those fonts with autoscale turned off, so both passes measure the same text. The Y
 * axis value range comes from the chart's range settings or is derived from the series data
 * through calculateUnit and ScaleCalculator.
 */
using System;
using genrap.geom.chart.intf.types;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.layout.impl.types;
using genrap.geom.chart.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.geom.chart.layout.impl
{
	/// <summary>
	/// Single-use layouter: the constructor only sets sizes and defaults, and doLayout reads and
	/// rewrites the cursor fields as it places regions, so an instance should not be laid out
	/// twice.
	/// </summary>
	public class VCChartLayouter
	{
		private readonly RSChart rsChart;
		private readonly ChartDataOpt dataOpt;
		private readonly Dim dim;
		private readonly TextMetrics tm;
		/// <summary>
		/// Horizontal cursor; after the Y axis passes it holds the x where the data area starts,
		/// just right of the Y axis centre line.
		/// </summary>
		private long currX;
		/// <summary>
		/// Vertical cursor; after the X axis pre-pass it holds the y of the X axis centre, which is
		/// the bottom of the space available for data.
		/// </summary>
		private long currY;
		/// <summary>
		/// The four font fields are filled by the pre-passes from the first measured label and fed
		/// back into the final passes to pin the font size.
		/// </summary>
		private RSFont xvaluesFontOrNull;
		private RSFont yvaluesFontOrNull;
		private RSFont xlabelFontOrNull;
		private RSFont ylabelFontOrNull;
		/// <summary>
		/// Rotation of X value labels in radians, chosen once in preLayoutXAxisRgns and reused by
		/// doLayoutXAxisRgns and doLayout; 0 means horizontal labels.
		/// </summary>
		private double xlabelRotation;
		private readonly long axisSize;
		private readonly long xlabelSize;
		private readonly long xvaluesSize;
		private readonly long ylabelSize;
		private readonly long yvaluesSize;
		private readonly long xRegionMargin;
		private readonly long yRegionMargin;
		/// <summary>
		/// Replaced on every calculateUnit call, so it only reflects the most recent range that was
		/// scaled.
		/// </summary>
		private ScaleCalculator scaleCalc;
		private readonly long x_depth;
		private readonly long y_depth;
		private readonly LineDepth lineDepthOrNull;
		private readonly bool showHidden;
		/// <summary>
		/// Vertical padding kept above and below the value area; starts from a config default and
		/// is reset to the Y value label font size in pixels once Y labels are measured.
		/// </summary>
		private long descMargin;

		// ---------------------------------------------------------------------------
		private class ScaleCalculator
		{
			/// <summary>
			/// Power of ten that maps normalized values back to real ones: real = normalized *
			/// scaleFactor.
			/// </summary>
			private double scaleFactor;
			private int exponent;

			/// <summary>
			/// Konstruktor wyliczajacy wedlug wartosci przekazanej jako argument
			/// wspolczynniki skalujace.
			/// </summary>
			/// <param name="value">
			/// Wartosc na podstawie ktorej wyliczanaje sa wspolczynniki.
			/// </param>
			public ScaleCalculator(double value) :
				base()
			{
				// A zero range keeps factor 1 and exponent 0, which also makes the placeholder
				// built in the outer constructor an identity scale.
				this.scaleFactor = 1d;
				this.exponent = 0;
				if (value == 0d)
				{
					return;
				}
				// Small values are scaled up until they exceed 10. For 3 this gives 30 with factor
				// 0.1 and exponent -1. For 0.5 it gives 50 with factor 0.01.
				if (value < 10d)
				{
					do
					{
						value *= 10d;
						this.scaleFactor /= 10d;
						this.exponent += -1;
					}
					while (value <= 10d);
				}
				// Large values are scaled down until below 50. For 200 this gives 20 with factor
				// 10. It also runs after the first loop: 9 becomes 90 there and then returns to 9
				// here, with factor 1.
				if (value > 50d)
				{
					do
					{
						value /= 10d;
						this.scaleFactor *= 10d;
						this.exponent++;
					}
					while (value >= 50d);
				}
			}

			// ---------------------------------------------------------------------------
			/// <summary>
			/// Dokonuje normalizacji danej wartosci wedlug aktualnych wartosci skali.
			/// </summary>
			/// <returns>
			/// Znormalizowana wartosc.
			/// </returns>
			/// <param name="value">
			/// Wartosc ktora zostanie znormalizowana.
			/// </param>
			public virtual double normalize(double value)
			{
				// Division by scaleFactor turns a real value into the scaled range, so 87 with
				// factor 10 becomes 8.7.
				double tmp1 = (value * 1.0d);
				double tmp2 = tmp1 / this.scaleFactor;
				return tmp2;
			}

			// ---------------------------------------------------------------------------
			/// <summary>
			/// Dokonuje denormalizacji danej wartosci wedlug aktualnych wartosci skali.
			/// </summary>
			/// <returns>
			/// Denormalizowana wartosc.
			/// </returns>
			/// <param name="value">
			/// Wartosc ktora zostanie denormalizowana.
			/// </param>
			public virtual double denormalize(double value)
			{
				double tmp = value * this.scaleFactor;
				return tmp;
			}

			// ---------------------------------------------------------------------------
			/// <summary>
			/// Zwraca wykladnik aktualnej skali.
			/// </summary>
			/// <returns>
			/// Wykladnik skali.
			/// </returns>
			public virtual int getExponent()
			{
				int tmp = this.exponent;
				return tmp;
			}

			/// <summary>
			/// Dokonuje denormalizacji danej wartosci wedlug aktualnych wartosci skali.
			/// </summary>
			/// <returns>
			/// Denormalizowana wartosc.
			/// </returns>
			/// <param name="value">
			/// Wartosc ktora zostanie denormalizowana.
			/// </param>
			public virtual double denormalize(int value)
			{
				// int overload used by calculateUnit to turn the chosen step 1, 2 or 5 into a real
				// unit size.
				double tmp = value * this.scaleFactor;
				return tmp;
			}
		}


		/// <summary>
		/// Reserves space for axis labels only when they are visible. The X label height is derived
		/// from the total height and the Y label width from the total width. Every margin and size
		/// is a fraction supplied by VCLayouterConfig for this Dim.
		/// </summary>
		public VCChartLayouter(ChartWithData chart, Dim dim, TextMetrics tm, long x_depth, long y_depth, LineDepth lineDepthOrNull, bool showHidden) :
			base()
		{
			
			this.rsChart = chart.getChart();
			this.dataOpt = chart.getData();
			this.dim = dim;
			this.tm = tm;

			if (this.rsChart.getAxes().getX().getLabelVisible())
			{
				this.xlabelSize = VCLayouterConfig.getMaxAxisLabelH(dim.getH());
			}
			else
			{
				this.xlabelSize = 0;
			}
			if (this.rsChart.getAxes().getY().getLabelVisible())
			{
				this.ylabelSize = VCLayouterConfig.getMaxAxisLabelH(dim.getW());
			}
			else
			{
				this.ylabelSize = 0;
			}
			this.xvaluesSize = VCLayouterConfig.getMaxXAxisValuesH(dim.getH());
			this.yvaluesSize = VCLayouterConfig.getMaxYAxisValuesW(dim.getW());
			this.axisSize = VCLayouterConfig.getDefAxisSize(MathHelper.min(dim.getW(), dim.getH()));
			this.xRegionMargin = VCLayouterConfig.getDefRegionMargin(dim.getW());
			this.yRegionMargin = VCLayouterConfig.getDefRegionMargin(dim.getH());
			this.currX = 0;
			// Provisional cursor; preLayoutXAxisRgns resets it to the full height when the X axis
			// is visible.
			this.currY = dim.getH() - this.yRegionMargin;
			this.xvaluesFontOrNull = null;
			this.yvaluesFontOrNull = null;
			this.xlabelFontOrNull = null;
			this.ylabelFontOrNull = null;
			this.xlabelRotation = 0.0d;
			// Placeholder built from 0, i.e. an identity scale, until calculateUnit replaces it.
			this.scaleCalc = new ScaleCalculator(0.0d);
			this.x_depth = x_depth;
			this.y_depth = y_depth;
			this.lineDepthOrNull = lineDepthOrNull;
			this.showHidden = showHidden;
			// Provisional margin; preLayoutYAxisRgns and doLayoutYAxisRgns replace it with the Y
			// value label font size in pixels.
			this.descMargin = VCLayouterConfig.getDefMarginForValues(dim.getH());
		}

		// ---------------------------------------------------------------------------
		public static VCChartRgn layout(ChartWithData chart, Dim dim, TextMetrics tm, long x_depth, long y_depth, LineDepth lineDepthOrNull, bool showHidden)
		{
			// Each call gets a fresh instance, so the mutable cursor state never leaks between
			// charts.
			VCChartLayouter layouter = new VCChartLayouter(chart, dim, tm, x_depth, y_depth, lineDepthOrNull, showHidden);
			return layouter.doLayout();
		}

		// ---------------------------------------------------------------------------
		private VCChartRgn doLayout()
		{
			long totalH = this.dim.getH();
			long totalW = this.dim.getW();
			RSChartType type = this.rsChart.getType();
			RSChartBackground bg = this.rsChart.getDataArea().getBackground().getBackground();
			RSBorderLine borderLine = this.rsChart.getDataArea().getBackground().getBorderLine();
			// Default grid with no lines and no 3D walls; it is returned for pie charts and for
			// data that is an error value.
			VCGridWithDepth grid = VCGridWithDepth.create(VCGrid.create(Lines.EMPTY, Lines.EMPTY), null, null);
			VCAxisRgns yAxisRgnsOrNull = null;
			VCAxisRgns xAxisRgnsOrNull = null;
			// Fallback font for value labels in the data region; it is replaced by the font
			// actually chosen for Y axis values when those are laid out.
			RSFont yvaluesFont = this.rsChart.getAxes().getY().getValueLabelStyle();
			if (type.isPie())
			{
				// Pie charts have no axes: the whole area becomes the data region and the values
				// rectangle is empty.
				return VCChartRgn.create(0, 0, totalW, totalH, null, null, this.doLayoutDataRgn(0, 0, Dim.create(totalW, totalH), this.rsChart.getAxes().getY().getValueLabelStyle()), Rect.create(0, 0, 0, 0), bg, borderLine, grid, this.x_depth, this.y_depth, null);
			}
			if (type.isBar() || (type.isLine() || type.isStackedBar()))
			{
				// Order matters: the Y pre-pass sets currX, which the X pre-pass uses for its
				// width. The X pre-pass sets currY, which the final Y pass uses for its height.
				this.preLayoutYAxisRgns();
				this.preLayoutXAxisRgns();
				if (this.rsChart.getAxes().getY().getVisible())
				{
					yAxisRgnsOrNull = this.doLayoutYAxisRgns();
					VCAxisValuesRgn axisValuesRgn = yAxisRgnsOrNull.getAxisValuesRgn();
					yvaluesFont = axisValuesRgn.getLabels().get(0).getFont();
				}
				else
				{
					// With the Y axis hidden but some series showing descriptions, the Y regions
					// are still laid out (and then dropped). This picks the label font and also
					// updates descMargin and currX as side effects.
					if (this.hasDesc())
					{
						VCAxisValuesRgn axisValuesRgnAlt = this.doLayoutYAxisRgns().getAxisValuesRgn();
						yvaluesFont = axisValuesRgnAlt.getLabels().get(0).getFont();
					}
				}
				long xcount = 0L;
				if (this.rsChart.getAxes().getX().getVisible())
				{
					xAxisRgnsOrNull = this.doLayoutXAxisRgns();
					xcount = xAxisRgnsOrNull.getAxisValuesRgn().getLabels().size();
				}
				// The top strip of ylengths pixels is left for the axis arrow; the data area spans
				// from there down to the X axis.
				long ylengths = VCLayouterConfig.getDefArrowSize(this.currY);
				long dataY = this.currY - ylengths;
				long dataXLen = VCLayouterConfig.getAvailableAxisLength(totalW - this.currX);
				// Rotated labels shrink the data width by half a category slot. For example 600 px
				// with 10 labels gives 600 - 600/20 = 570.
				if (this.xlabelRotation != 0.0d && xcount != 0)
				{
					dataXLen -= dataXLen / (2 * xcount);
				}
				Dim dataDim = Dim.create(dataXLen, dataY);
				VCDataRgn dataRgn = this.doLayoutDataRgn(this.currX, ylengths, dataDim, yvaluesFont);
				// The values rectangle starts descMargin below the data region top, matching the
				// padding that the data layouters apply.
				Rect valuesRect = Rect.create(this.currX, ylengths + this.descMargin, dataDim.getW(), dataDim.getH());
				ChartDataOpt dataOpt = this.dataOpt;
				long dataXY;
				if (dataOpt.isData())
				{
					VCAxisScale valueOfYAxis = this.calcYAxisScale(dataY - 2 * this.descMargin, dataOpt.asData());
					// dataXY is the pixel row of the zero value: currY minus the scaled distance
					// from the axis minimum up to zero, clamped into [0, currY].
					dataXY = this.currY - VCLayoutHelper.scaleY(0.0d - valueOfYAxis.getMin(), valueOfYAxis.getScaleFactor());
					dataXY = MathHelper.min(dataXY, this.currY);
					dataXY = MathHelper.max(dataXY, 0);
					long isDesc = this.descMargin;
					// When zero falls on either edge, it is pulled inward by descMargin and isDesc
					// drops to 0. The grid and the X axis then do not subtract the padding a
					// second time.
					if (dataXY == 0)
					{
						dataXY += this.descMargin;
						isDesc = 0;
					}
					if (dataXY == this.currY)
					{
						dataXY -= this.descMargin;
						isDesc = 0;
					}
					Dim dataDimForGrid = Dim.create(dataDim.getW(), dataDim.getH());
					grid = this.doLayoutGrid(this.currX, ylengths, dataDimForGrid, this.calcXAxisUnits(dataXLen, dataOpt.asData()), this.calcYAxisUnits(dataY - 2 * this.descMargin, dataOpt.asData()), dataXY, this.x_depth, this.y_depth, isDesc);
					// The X axis is moved to the zero row found above, and its value labels are
					// placed 2*yRegionMargin below the data bottom.
					long xaxisShift = this.getY(type.isLine(), ylengths, dataXY, isDesc, valueOfYAxis);
					xAxisRgnsOrNull = this.tryMoveXAxisRgn(xAxisRgnsOrNull, xaxisShift);
					if (xAxisRgnsOrNull != null)
					{
						xAxisRgnsOrNull = xAxisRgnsOrNull.setAxisValuesRgn(xAxisRgnsOrNull.getAxisValuesRgn().setY(this.currY + 2 * this.yRegionMargin));
					}
				}
				else
				{
					if (!(dataOpt.isError()))
					{
						// Data that is neither values nor an error value is rejected; an error
						// value keeps the X axis at the bottom row.
						throw Err.errM(dataOpt);
					}
					dataXY = this.currY;
				}
				VCLabel moreDataXY = this.tryCreateIsMoreDataInfoLabel(dataXY, dataDim);
				return VCChartRgn.create(0, 0, totalW, totalH, xAxisRgnsOrNull, yAxisRgnsOrNull, dataRgn, valuesRect, bg, borderLine, grid, this.x_depth, this.y_depth, moreDataXY);
			}
			// Any chart type other than pie, bar, stacked bar or line is rejected.
			throw Err.errM(type);
		}

		// ---------------------------------------------------------------------------
		private long getY(bool isLineChart, long dataY, long xAxisY, long margin, VCAxisScale yScale)
		{
			// Returns the top y of the X axis region, which is half the axis thickness above the
			// line the axis should be drawn on.
			long ret;
			if (isLineChart)
			{
				// For line charts the zero row from doLayout is offset by the data top and by the
				// margin that was still applied there.
				ret = dataY + xAxisY - margin - this.axisSize / 2;
			}
			else
			{
				// For bars the axis follows the scale instead: at the bottom when the minimum is
				// positive, otherwise raised by the scaled height of the negative part.
				double scaleY = yScale.getMin() > 0.0d ? 0.0d : 0.0d - yScale.getMin();
				ret = this.currY - VCLayoutHelper.scaleY(scaleY, yScale.getScaleFactor()) - this.axisSize / 2 - this.descMargin;
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private bool hasDesc()
		{
			RSChartSerieArray series = this.rsChart.getSeries();
			for (int i = 0; i < series.size(); i++)
			{
				if (series.get(i).getHasDesc())
				{
					return true;
				}
			}
			{
				return false;
			}
		}

		/// <summary>
		/// Null input (X axis hidden) is passed through. Otherwise the region is moved to y and its
		/// horizontal line to the region's vertical centre, y + axisSize/2.
		/// </summary>
		private VCAxisRgns tryMoveXAxisRgn(VCAxisRgns rgnsOrNull, long y)
		{
			VCAxisRgns ret;
			if (rgnsOrNull == null)
			{
				ret = rgnsOrNull;
			}
			else
			{
				VCAxisRgn axisRgn = rgnsOrNull.getAxisRgn().setY(y);
				Line axisLine = axisRgn.getAxis();
				axisLine = axisLine.setY1(y + this.axisSize / 2);
				axisLine = axisLine.setY2(y + this.axisSize / 2);
				rgnsOrNull = rgnsOrNull.setAxisRgn(axisRgn.setAxis(axisLine));
				ret = rgnsOrNull;
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private VCLabel tryCreateIsMoreDataInfoLabel(long xAxisY, Dim dataDim)
		{
			ChartDataOpt chartDataOpt = this.dataOpt;
			VCLabel ret;
			if (chartDataOpt.isData())
			{
				if (chartDataOpt.asData().getIsLimitData())
				{
					// The label box is s high and 2s wide, where s is the smaller of the size
					// derived from height and the size derived from width. The label is skipped
					// when the resulting font size is not positive.
					long isMoreDataLabelBoundingBoxSize = MathHelper.min(VCLayouterConfig.getIsMoreDataLabelSize(this.dim.getH()), VCLayouterConfig.getIsMoreDataLabelSize(this.dim.getW()));
					Dim isMoreDataLabelDim = Dim.create(isMoreDataLabelBoundingBoxSize * 2, isMoreDataLabelBoundingBoxSize);
					RSFont isMoreDataLabelFont = VCLayouterConfig.getIsMoreDataLabelFont(isMoreDataLabelBoundingBoxSize);
					if (LengthHelper.cmp(isMoreDataLabelFont.getFontSize(), LengthHelper.createZero()) > 0)
					{
						ChartLabel isMoreDateLabelOpt = ChartLabel.create(VCLayouterConfig.getIsMoreDataLabel(), isMoreDataLabelFont, false);
						VCLabel isMoreDataLabel = VCLayoutHelper.layoutLabel(isMoreDataLabelDim, this.tm, isMoreDateLabelOpt, Align.createCenter(), false);
						// Right-aligns the label within the data width, clamped to x = 0 when the
						// label is wider than the data area.
						isMoreDataLabel = isMoreDataLabel.setX(MathHelper.max(dataDim.getW() - isMoreDataLabel.getW(), 0));
						isMoreDataLabel = isMoreDataLabel.setY(VCLayouterConfig.getIsMoreDataLabelYPos(xAxisY, isMoreDataLabel.getH(), this.dim.getH()));
						ret = isMoreDataLabel;
						return ret;
					}
				}
			}
			else
			{
				if (!(chartDataOpt.isError()))
				{
					throw Err.errM(chartDataOpt);
				}
			}
			ret = null;
			return ret;
		}

		/// <summary>
		/// Measures the Y label and Y values against a guessed height to learn their widths and
		/// autoscaled fonts, and advances currX past them. It does nothing when the Y axis is
		/// hidden.
		/// </summary>
		private void preLayoutYAxisRgns()
		{
			RSChartAxes axes = this.rsChart.getAxes();
			if (!(axes.getY().getVisible()))
			{
				return;
			}
			// The height is guessed from the X axis sizes, because currY is not known yet. For
			// example H=400, X label 30, X values 40, margin 5, axis 10 gives 400-30-40-20-5 =
			// 305.
			long availableYHeightWithoutValues = this.dim.getH() - this.xlabelSize - this.xvaluesSize - 4 * this.yRegionMargin - this.axisSize / 2;
			this.currX = 0;
			VCAxisLabelRgn ylabelRgnOrNull = this.tryLayoutYLabelRgn(this.currX, 0, Dim.create(this.ylabelSize, availableYHeightWithoutValues), null);
			if (ylabelRgnOrNull != null)
			{
				this.currX += ylabelRgnOrNull.getW() + this.xRegionMargin;
				this.ylabelFontOrNull = ylabelRgnOrNull.getLabel().getFont();
			}
			Dim yvaluesRgnOrNull = Dim.create(this.yvaluesSize, availableYHeightWithoutValues);
			ChartDataOpt dataOpt = this.dataOpt;
			VCAxisScale yScale;
			if (dataOpt.isData())
			{
				yScale = this.calcYAxisScale(yvaluesRgnOrNull.getH(), dataOpt.asData());
			}
			else
			{
				if (!(dataOpt.isError()))
				{
					throw Err.errM(dataOpt);
				}
				// For error data a dummy scale 0..1 with unit 1 keeps the measurement going.
				yScale = VCAxisScale.create(0.0d, 1.0d, 1.0d, 0.0d);
			}
			VCAxisValuesRgn valuesRgn = this.doLayoutYValuesRgn(yvaluesRgnOrNull, yScale, null);
			this.currX += valuesRgn.getW() + this.xRegionMargin;
			// Only half the axis thickness is added, so currX lands on the axis centre line, where
			// the data area begins.
			this.currX += this.axisSize / 2;
			if (valuesRgn.getLabels().size() != 0)
			{
				this.yvaluesFontOrNull = valuesRgn.getLabels().get(0).getFont();
				RSFont font = valuesRgn.getLabels().get(0).getFont();
				Length len = font.getFontSize();
				// descMargin becomes the value font size in pixels, so roughly half a label sticks
				// out above and below the value area.
				this.descMargin = LengthHelper.calcLogPx(len);
			}
		}

		// ---------------------------------------------------------------------------
		private VCAxisRgns doLayoutYAxisRgns()
		{
			long totalX = 0;
			// The available height is currY less the padding at both ends; descMargin here is
			// still the pre-pass value.
			VCAxisLabelRgn ylabelRgnOrNull = this.tryLayoutYLabelRgn(totalX, 0, Dim.create(this.ylabelSize, this.currY - 2 * this.descMargin), this.ylabelFontOrNull);
			if (ylabelRgnOrNull != null)
			{
				totalX += ylabelRgnOrNull.getW() + this.xRegionMargin;
				ylabelRgnOrNull = ylabelRgnOrNull.setY(ylabelRgnOrNull.getY() + this.descMargin);
			}
			Dim yvaluesRgnOrNull = Dim.create(this.yvaluesSize, this.currY - 2 * this.descMargin);
			ChartDataOpt dataOpt = this.dataOpt;
			VCAxisScale yScale;
			if (dataOpt.isData())
			{
				yScale = this.calcYAxisScale(yvaluesRgnOrNull.getH(), dataOpt.asData());
			}
			else
			{
				if (!(dataOpt.isError()))
				{
					throw Err.errM(dataOpt);
				}
				yScale = VCAxisScale.create(0.0d, 1.0d, 1.0d, 0.0d);
			}
			VCAxisValuesRgn valuesRgn = this.doLayoutYValuesRgn(yvaluesRgnOrNull, yScale, this.yvaluesFontOrNull);
			// The first label is read without a size check, and the refreshed margin is used for
			// every shift below.
			this.descMargin = LengthHelper.calcLogPx(valuesRgn.getLabels().get(0).getFont().getFontSize());
			// The values start below the arrow strip, like the data region, and move down by
			// descMargin a few steps later.
			valuesRgn = valuesRgn.setX(totalX).setY(VCLayouterConfig.getDefArrowSize(this.currY));
			totalX += valuesRgn.getW() + this.xRegionMargin;
			VCAxisRgn yAxisRgn = this.doLayoutAxisRgn(totalX, 0, Dim.create(this.axisSize, this.currY - 2 * this.descMargin), VCAxisDirection.createVertical());
			totalX += this.axisSize / 2;
			this.currX = totalX;
			// The axis region and its line are moved down by descMargin so the axis lines up with
			// the padded value area.
			yAxisRgn = yAxisRgn.setY(yAxisRgn.getY() + this.descMargin);
			Line zeroAxis = yAxisRgn.getAxis();
			zeroAxis = zeroAxis.setY1(zeroAxis.getY1() + this.descMargin);
			zeroAxis = zeroAxis.setY2(zeroAxis.getY2() + this.descMargin);
			yAxisRgn = yAxisRgn.setAxis(zeroAxis);
			valuesRgn = valuesRgn.setY(valuesRgn.getY() + this.descMargin);

			return VCAxisRgns.create(yAxisRgn, valuesRgn, ylabelRgnOrNull);
		}

		// ---------------------------------------------------------------------------
		private void preLayoutXAxisRgns()
		{
			RSChartAxes axes = this.rsChart.getAxes();
			if (!(axes.getX().getVisible()))
			{
				return;
			}
			this.currY = this.dim.getH();
			long totalW = this.dim.getW();
			// render X axis label, update current Y position
			VCAxisLabelRgn xlabelRgnOrNull = this.tryLayoutXLabelRgn(Dim.create(totalW - this.currX, this.xlabelSize), null);
			if (xlabelRgnOrNull != null)
			{
				this.currY -= xlabelRgnOrNull.getH() + this.yRegionMargin;
				this.xlabelFontOrNull = xlabelRgnOrNull.getLabel().getFont();
			}

			// render X values, update current Y position
			Dim vdim = Dim.create(VCLayouterConfig.getAvailableAxisLength(totalW - this.currX), this.xvaluesSize);
			// The rotation is decided here, once, and stored for the final pass and for doLayout.
			this.xlabelRotation = this.calcXLabelRotation(vdim);
			VCAxisValuesRgn valuesRgn = this.doLayoutXValuesRgn(vdim, null, this.xlabelRotation);
			this.currY -= valuesRgn.getH() + this.yRegionMargin;

			// increase pre-margin for Y axis
			this.currY -= this.yRegionMargin;
			// calculate X axis position
			this.currY -= this.axisSize / 2;
			if (valuesRgn.getLabels().size() != 0)
			{
				this.xvaluesFontOrNull = valuesRgn.getLabels().get(0).getFont();
			}
		}


		// ---------------------------------------------------------------------------
		private VCAxisRgns doLayoutXAxisRgns()
		{
			// Repeats the pre-pass stacking with a local cursor, this time giving the label and
			// values regions their final positions.
			long totalW = this.dim.getW();
			long currentY = this.dim.getH();
			VCAxisLabelRgn xlabelRgnOrNull = this.tryLayoutXLabelRgn(Dim.create(totalW - this.currX, this.xlabelSize), this.xlabelFontOrNull);
			if (xlabelRgnOrNull != null)
			{
				currentY -= xlabelRgnOrNull.getH() + this.yRegionMargin;
				xlabelRgnOrNull = xlabelRgnOrNull.setY(currentY).setX(this.currX);
			}

			// render X values, update current Y position
			Dim vdim = Dim.create(VCLayouterConfig.getAvailableAxisLength(totalW - this.currX), this.xvaluesSize);
			VCAxisValuesRgn valuesRgn = this.doLayoutXValuesRgn(vdim, this.xvaluesFontOrNull, this.xlabelRotation);
			currentY -= valuesRgn.getH() + this.yRegionMargin;
			valuesRgn = valuesRgn.setY(currentY).setX(this.currX);

			// increase pre-margin for Y axis
			currentY -= this.yRegionMargin;

			// calculate X axis position
			currentY -= this.axisSize / 2;

			// render X axis
			long xAxisLength = totalW - this.currX;
			// Rotated labels reserve half a slot at the right end. Using at least one label avoids
			// a division by zero when there are no labels.
			if (this.xlabelRotation != 0.0d)
			{
				long labelCount = MathHelper.max(valuesRgn.getLabels().size(), 1);
				xAxisLength -= xAxisLength / (2 * labelCount);
			}
			// The axis region is created at y 0; doLayout moves it to the zero row through
			// tryMoveXAxisRgn.
			VCAxisRgn xAxisRgn = this.doLayoutAxisRgn(this.currX, 0, Dim.create(xAxisLength, this.axisSize), VCAxisDirection.createHorizontal());
			return VCAxisRgns.create(xAxisRgn, valuesRgn, xlabelRgnOrNull);
		}

		// ---------------------------------------------------------------------------
		private VCAxisLabelRgn tryLayoutYLabelRgn(long px, long py, Dim ldim, RSFont fontOrNull)
		{
			bool autoscale = this.rsChart.getAutoscale();
			VCAxisLabelRgn ret;
			if (!(this.rsChart.getAxes().getY().getLabelVisible()))
			{
				ret = null;
			}
			else
			{
				RSChartLabel ylabel = this.rsChart.getAxes().getY().getLabel();
				if (fontOrNull != null)
				{
					ylabel = ylabel.setFont(fontOrNull);
					autoscale = false;
				}
				ChartLabel label = ChartLabel.create(ylabel.getText(), ylabel.getFont(), false);
				// The label is laid out in a box with width and height swapped and then turned 90
				// degrees. The region width is the rotated text height, capped at the space
				// allowed, and the region height is the text length.
				VCLabel rlabel = VCLayoutHelper.layoutLabel(Dim.create(ldim.getH(), ldim.getW()), this.tm, label, Align.createCenter(), autoscale).setRotation(90.0d);
				long labelW = MathHelper.min(rlabel.getH(), ldim.getW());
				ret = VCAxisLabelRgn.create(px, py, labelW, rlabel.getW(), VCAxisDirection.createVertical(), rlabel);
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private VCAxisLabelRgn tryLayoutXLabelRgn(Dim ldim, RSFont fontOrNull)
		{
			bool autoscale = this.rsChart.getAutoscale();
			VCAxisLabelRgn ret;
			if (!(this.rsChart.getAxes().getX().getLabelVisible()))
			{
				ret = null;
			}
			else
			{
				RSChartLabel xlabel = this.rsChart.getAxes().getX().getLabel();
				if (fontOrNull != null)
				{
					xlabel = xlabel.setFont(fontOrNull);
					autoscale = false;
				}
				ChartLabel label = ChartLabel.create(xlabel.getText(), xlabel.getFont(), false);
				VCLabel rlabel = VCLayoutHelper.layoutLabel(ldim, this.tm, label, Align.createCenter(), autoscale);
				long labelH = MathHelper.min(rlabel.getH(), ldim.getH());
				ret = VCAxisLabelRgn.create(0, 0, rlabel.getW(), labelH, VCAxisDirection.createHorizontal(), rlabel);
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private VCAxisValuesRgn doLayoutYValuesRgn(Dim vdim, VCAxisScale yScale, RSFont fontOrNull)
		{
			//Y-AXIS VALUE
			VCChartLayouter myself = this;
			bool autoscale = this.rsChart.getAutoscale();
			// Thinning is considered only when the chart itself is not autoscaled, and is judged
			// before a supplied font turns autoscale off.
			bool fitY = autoscale == false;
			if (fontOrNull == null)
			{
				fontOrNull = this.rsChart.getAxes().getY().getValueLabelStyle();
			}
			else
			{
				autoscale = false;
			}
			double min = yScale.getMin();
			double max = yScale.getMax();
			double unit = yScale.getUnit();
			VCLabels ylabels = myself.layoutYLabels(min, max, 1, unit, fontOrNull, vdim, autoscale);
			int step = 1;
			if (fitY)
			{
				long totalH = 0;
				for (int i = 0, n = ylabels.size(); i < n; i++)
				{
					totalH += ylabels.get(i).getTextrect().getH();
				}
				// When the labels' total height exceeds the column, every other label is dropped
				// by doubling the step. For example a total of 600 in 250 px becomes 300 at step 2
				// and 150 at step 4.
				while (totalH > vdim.getH() && totalH > 0)
				{
					step *= 2;
					totalH /= 2;
				}
			}
			// Labels are laid out again at one common size, the smallest size autoscale picked, so
			// all tick values look alike.
			if (autoscale || step != 1)
			{
				double ptFontSize = myself.getUnifiedFontSize(ylabels);
				fontOrNull = TextMetrics.changeFontSize(fontOrNull, ptFontSize);
				ylabels = myself.layoutYLabels(min, max, step, unit, fontOrNull, vdim, false);
			}
			long labelMaxW = 0;
			{
				int i = 0;
				int n = ylabels.size();
				while (i < n)
				{
					labelMaxW = MathHelper.max(labelMaxW, ylabels.get(i).getTextrect().getW());
					i += 1;
				}
			}
			// rule: always align text to the right of the values region
			VCLabels newYlabels = VCLabels.EMPTY;
			{
				int i = 0;
				int n = ylabels.size();
				while (i < n)
				{
					VCLabel l = ylabels.get(i);
					Rect r = l.getTextrect();
					// The right-alignment shifts each text rectangle to the widest label's width;
					// the region is exactly that wide.
					l = l.setTextrect(r.setX(labelMaxW - r.getW()));
					newYlabels = newYlabels.add(l);
					i += 1;
				}
			}
			ylabels = newYlabels;
			return VCAxisValuesRgn.create(0, 0, labelMaxW, vdim.getH(), VCAxisDirection.createVertical(), ylabels);
		}

		// ---------------------------------------------------------------------------
		private VCAxisValuesRgn doLayoutXValuesRgn(Dim vdim, RSFont fontOrNull, double rotation)
		{
			VCLabels xlabels = VCLabels.EMPTY;
			long labelMaxH = 0;
			ChartDataOpt dataOpt = this.dataOpt;
			if (dataOpt.isData())
			{
				//X-AXIS VALUES
				bool autoscale = this.rsChart.getAutoscale();
				// Thinning by step is considered only for rotated labels.
				bool fit = rotation == 0.0d ? false : true;
				if (fontOrNull == null)
				{
					fontOrNull = this.rsChart.getAxes().getX().getValueLabelStyle();
					if (rotation != 0.0d)
					{
						if (autoscale)
						{
							// With autoscale and rotation, the font is capped at 8 pt and
							// autoscale is switched off. calcXLabelRotation applies the same cap,
							// so the angle fits the text measured here.
							double size = MathHelper.min(TextMetrics.getPtFontSize(fontOrNull), 8);
							fontOrNull = TextMetrics.changeFontSize(fontOrNull, size);
							autoscale = false;
						}
					}
				}
				else
				{
					autoscale = false;
				}
				ChartDataLabels xvalues = dataOpt.asData().getXLabels();
				xlabels = this.layoutXLabels(xvalues, 1, fontOrNull, vdim, rotation, autoscale);
				int step = 1;
				if (fit)
				{
					long totalH = 0;
					for (int i = 0, n = xlabels.size(); i < n; i++)
					{
						totalH += xlabels.get(i).getTextrect().getH();
					}
					// Rotated labels are stacked along the width, so their summed heights are
					// compared with the width; halving continues until the total fits.
					while (totalH > vdim.getW())
					{
						step *= 2;
						totalH /= 2;
					}
				}
				if (autoscale || step != 1)
				{
					double ptFontSize = getUnifiedFontSize(xlabels);
					fontOrNull = TextMetrics.changeFontSize(fontOrNull, ptFontSize);
					xlabels = this.layoutXLabels(xvalues, step, fontOrNull, vdim, rotation, false);
				}
				{
					int i = 0;
					int n = xlabels.size();
					while (i < n)
					{
						long size = xlabels.get(i).getH();
						if (rotation != 0.0d)
						{
							// A label of length w rotated by r radians takes w*sin(r) vertically.
							size = MathHelper.round(xlabels.get(i).getTextrect().getW() * MathHelper.sin(rotation));
						}
						labelMaxH = MathHelper.max(labelMaxH, size);
						i += 1;
					}
				}
			}
			else
			{
				// Error data yields an empty region of zero height; any other non-data value is
				// rejected.
				if (!(dataOpt.isError()))
				{
					throw Err.errM(dataOpt);
				}
			}
			{
				return VCAxisValuesRgn.create(0, 0, vdim.getW(), labelMaxH, VCAxisDirection.createHorizontal(), xlabels);
			}
		}

		// ---------------------------------------------------------------------------
		private VCLabels layoutXLabels(ChartDataLabels xlabels, int step, RSFont font, Dim vdim, double rotation, bool autoScale)
		{
			VCLabels ret;
			int count = xlabels.size();
			if (count == 0)
			{
				ret = VCLabels.EMPTY;
			}
			else
			{
				// Slot width for the kept labels. For example 600 px, step 1 and 10 labels give
				// 60.
				long labelDistance = vdim.getW() * step / count;
				Dim labelDim;
				if (rotation != 0.0d)
				{
					// A rotated label gets the slanted length that fits the region height (height
					// / sin r) as its width, and the slot width as its height.
					labelDim = vdim.setW(MathHelper.round(vdim.getH() / MathHelper.sin(rotation)));
					labelDim = labelDim.setH(labelDistance);
				}
				else
				{
					labelDim = vdim.setW(labelDistance);
				}
				Align align = rotation != 0.0d ? Align.createLeft() : Align.createCenter();
				VCLabels data = VCLabels.EMPTY;
				long totalX = 0;
				if (rotation != 0.0d)
				{
					// Rotated slots are narrowed so that half a slot is left free at the end: (600
					// - 30) / 10 = 57.
					labelDistance = (vdim.getW() - labelDistance / 2) / count;
				}
				for (int i = 0; i < count; i += step)
				{
					ChartLabel labelOpt = xlabels.get(i);
					// Each label keeps its own font style but takes the common size from the
					// running font.
					font = labelOpt.getFont().setFontSize(font.getFontSize());
					labelOpt = labelOpt.setFont(font);
					// The rotation is given to the label in degrees, negated, from the radian
					// angle.
					VCLabel label = VCLayoutHelper.layoutLabel(labelDim, this.tm, labelOpt, align, autoScale).setRotation(-rotation * 180.0d / System.Math.PI);
					// must rotate additionally, because different text rotation, different xlabel distance
					long x = totalX;
					if (rotation != 0.0d)
					{
						// Centres the slanted text horizontally within its slot.
						x += (labelDistance - MathHelper.round(label.getTextrect().getH() / MathHelper.sin(rotation))) / 2;
					}
					// Hidden labels are dropped unless showHidden is set, but their slot is still
					// consumed so the remaining labels stay aligned with their categories.
					bool isHidden = labelOpt.getIsHidden() && (!this.showHidden);
					if (!isHidden)
					{
						data = data.add(label.setX(x));
					}
					totalX += labelDistance * step;
				}
				ret = data;
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private VCLabels layoutYLabels(double min, double max, int step, double unit, RSFont font, Dim vdim, bool autoScale)
		{
			double d = max - min;
			// n is the number of units covering the range, at least 1. delta is zero or negative
			// when rounding up overshoots. For a range of 100 with unit 30, n = 4 and delta = -20.
			int n = MathHelper.max(MathHelper.ceil(d / unit), 1);
			double delta = d - n * unit;
			long unitDelta = com.ms.vjsharp.util.Utilities.doubleToLong(vdim.getH() * delta / d);
			// Each unit's pixel height is stretched by the overshoot. With H=300 the overshoot is
			// -60 px, so a unit is (300+60)/4 = 90 px and the last ticks pass the top.
			Dim unitDim = vdim.setH((vdim.getH() - unitDelta) * step / n);
			long totalY = vdim.getH();
			long maxW = 0;
			VCLabels data = VCLabels.EMPTY;
			RSChartRange range = this.rsChart.getValueRange();
			// Label texts come from the scale and the configured range, then are formatted with
			// the Y value format.
			YLabels labelsArray = VCLayoutHelper.getYLabels(n, step, min, max, unit, range.getMin(), range.getMax(), range.getUnit());
			labelsArray = VCLayoutHelper.formatYLabels(labelsArray, this.rsChart.getAxes().getY().getValueLabelFormat());
			int i;
			for (i = 0; i < labelsArray.size(); i++)
			{
				string text = labelsArray.get(i);
				ChartLabel opt = ChartLabel.create(text, font, false);
				VCLabel label = VCLayoutHelper.layoutLabel(unitDim, this.tm, opt, Align.createRight(), autoScale);
				// Each label is centred on its tick by moving up half its height before placing it
				// and the rest of the unit after.
				totalY -= label.getH() / 2;
				data = data.add(label.setY(totalY));
				maxW = MathHelper.max(maxW, label.getW());
				totalY -= unitDim.getH() - label.getH() / 2;
			}
			return data;
		}

		// ---------------------------------------------------------------------------
		private double calcXLabelRotation(Dim vdim)
		{
			double result = 0.0d;
			if (!(this.rsChart.getRotation()))
			{
				return result;
			}
			ChartDataOpt dataOpt = this.dataOpt;
			if (dataOpt.isData())
			{
				ChartDataLabels xlabels = dataOpt.asData().getXLabels();
				RSFont font = this.rsChart.getAxes().getX().getValueLabelStyle();
				long xunitWidth = vdim.getW() / MathHelper.max(xlabels.size(), 1);
				long maxLabelW = xunitWidth;
				if (this.rsChart.getAutoscale())
				{
					font = TextMetrics.changeFontSize(font, MathHelper.min(TextMetrics.getPtFontSize(font), 8));
				}
				int i = 0, n = xlabels.size();
				while (i < n)
				{
					Measure mes = this.tm.getTextMeasure(xlabels.get(i).getText(), font);
					maxLabelW = MathHelper.max(mes.getWidth(), maxLabelW);
					i += 1;
				}
				if (maxLabelW > 1.5 * xunitWidth)
				{
					// The angle is chosen so that the label's horizontal extent, w*cos r, equals
					// the slot width. For a 40 px slot and a 100 px label it is acos(0.4), about
					// 1.16 rad.
					result = MathHelper.acos((double)xunitWidth / (double)maxLabelW);
				}
			}
			else
			{
				if (!(dataOpt.isError()))
				{
					throw Err.errM(dataOpt);
				}
			}
			return result;
		}

		// ---------------------------------------------------------------------------
		private double getUnifiedFontSize(VCLabels labels)
		{
			double ret = 0.0d;
			if (labels.size() == 0)
			{
				return 4.0d;
			}
			int i = 0, n = labels.size();
			while (i < n)
			{
				double size = TextMetrics.getPtFontSize(labels.get(i).getFont());
				if (i == 0)
				{
					ret = size;
				}
				else
				{
					ret = MathHelper.min(ret, size);
				}
				i += 1;
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private VCAxisRgn doLayoutAxisRgn(long x, long y, Dim axisDim, VCAxisDirection direction)
		{
			// The X style is only the default; each branch picks the style of its own axis.
			RSBorderLine lineStyle = this.rsChart.getAxes().getX().getLineStyle();
			Units units = Units.EMPTY;
			Line axis = Line.create(0, 0, 0, 0, lineStyle);
			ChartDataOpt chartDataOpt = this.dataOpt;
			if (chartDataOpt.isData())
			{
				if (direction.isHorizontal())
				{
					units = this.calcXAxisUnits(axisDim.getW(), chartDataOpt.asData());
					lineStyle = this.rsChart.getAxes().getX().getLineStyle();
					long lineY = y + axisDim.getH() / 2;
					long dataLength = VCLayouterConfig.getAvailableAxisLength(axisDim.getW());
					axis = Line.create(x, lineY, x + dataLength, lineY, lineStyle);
				}
				else
				{
					if (direction.isVertical())
					{
						units = this.calcYAxisUnits(axisDim.getH(), chartDataOpt.asData());
						lineStyle = this.rsChart.getAxes().getY().getLineStyle();
						long lineX = x + axisDim.getW() / 2;
						long lineY = VCLayouterConfig.getDefArrowSize(axisDim.getH());
						axis = Line.create(lineX, lineY, lineX, y + axisDim.getH(), lineStyle);
					}
					else
					{
						throw Err.errM(direction);
					}
				}
			}
			else
			{
				if (!(chartDataOpt.isError()))
				{
					throw Err.errM(chartDataOpt);
				}
			}
			return VCAxisRgn.create(x, y, axisDim.getW(), axisDim.getH(), axis, direction, units);
		}

		// ---------------------------------------------------------------------------
		private VCDataRgn doLayoutDataRgn(long x, long y, Dim datadim, RSFont labelFont)
		{
			VCChartLayouter myself = this;
			RSChartType type = this.rsChart.getType();
			VCAxisScale xScale;
			VCAxisScale yScale;
			VCDataRgn result;
			ChartDataOpt dataOpt = this.dataOpt;
			long dataMarginX = VCLayouterConfig.getDefPieDataMarginX(datadim.getW());
			long dataMarginY = VCLayouterConfig.getDefPieDataMarginY(datadim.getH());
			if (dataOpt.isData())
			{
				xScale = myself.calcXAxisScale(datadim.getW(), dataOpt.asData());
				yScale = myself.calcYAxisScale(datadim.getH(), dataOpt.asData());
			}
			else
			{
				if (!(dataOpt.isError()))
				{
					throw Err.errM(dataOpt);
				}
				xScale = VCAxisScale.create(0.0d, 1.0d, 1.0d, 0.0d);
				yScale = xScale;
			}
			if (type.isPie())
			{
				datadim = datadim.setH(datadim.getH() - dataMarginY);
				datadim = datadim.setW(datadim.getW() - dataMarginX);
				result = PieChartLayouter.layout(x + dataMarginX / 2, y + dataMarginY / 2, datadim, this.dataOpt, this.rsChart, this.tm);
			}
			else
			{
				if (type.isBar())
				{
					datadim = Dim.create(datadim.getW(), datadim.getH() - 2 * this.descMargin);
					result = BarChartLayouter.layout(x, y + this.descMargin, datadim, this.dataOpt, this.rsChart, xScale, yScale, this.x_depth, this.y_depth, this.tm, labelFont);
				}
				else
				{
					if (type.isStackedBar())
					{
						datadim = Dim.create(datadim.getW(), datadim.getH() - 2 * this.descMargin);
						result = StackedBarChartLayouter.layout(x, y + this.descMargin, datadim, this.dataOpt, this.rsChart, xScale, yScale, this.x_depth, this.y_depth, this.tm, labelFont);
					}
					else
					{
						if (type.isLine())
						{
							if (dataOpt.isData())
							{
								// The line chart recomputes its Y scale for the height without the
								// padding, so values match the grid built by calcYAxisUnits.
								xScale = myself.calcXAxisScale(datadim.getW(), dataOpt.asData());
								yScale = myself.calcYAxisScale(datadim.getH() - 2 * this.descMargin, dataOpt.asData());
							}
							else
							{
								if (!(dataOpt.isError()))
								{
									throw Err.errM(dataOpt);
								}
							}
							datadim = Dim.create(datadim.getW(), datadim.getH() - 2 * this.descMargin);
							result = LineChartLayouter.layout(x, y + this.descMargin, datadim, this.dataOpt, this.rsChart, xScale, yScale, this.x_depth, this.y_depth, this.tm);
						}
						else
						{
							throw Err.errM(type);
						}
					}
				}
			}
			return result;
		}

		// ---------------------------------------------------------------------------
		private VCGrid doLayoutGrid2D(long px, long py, Dim datadim, Units xUnits, Units yUnits)
		{
			VCChartLayouter myself = this;
			Lines xlines = Lines.EMPTY;
			Lines ylines = Lines.EMPTY;
			RSBorderLine hgridStyle = this.rsChart.getDataArea().getHGridStyle();
			RSBorderLine vgridStyle = this.rsChart.getDataArea().getVGridStyle();
			if (this.rsChart.getDataArea().getHGridVisible())
			{
				for (int i = 0; i < yUnits.size(); i++)
				{
					Line l = Line.create(px, yUnits.get(i) + this.descMargin, px + datadim.getW(), yUnits.get(i) + this.descMargin, hgridStyle);
					l = myself.moveLine(l, this.x_depth, this.y_depth * -1);
					xlines = xlines.add(l);
				}
			}
			if (this.rsChart.getDataArea().getVGridVisible())
			{
				for (int i = 0; i < xUnits.size(); i++)
				{
					// The end x uses currX, which equals px in the call from doLayout.
					Line l = Line.create(px + xUnits.get(i), py + this.descMargin, this.currX + xUnits.get(i), py + datadim.getH() - this.descMargin, vgridStyle);
					l = myself.moveLine(l, this.x_depth, this.y_depth * -1);
					ylines = ylines.add(l);
				}
			}
			return VCGrid.create(xlines, ylines);
		}

		// ---------------------------------------------------------------------------
		private VCGridWithDepth doLayoutGridWithDepth(VCGrid grid2D, long px, long py, Dim datadim, long dataY, long x_depth, long y_depth, long margin)
		{
			VCChartLayouter myself = this;
			Lines xzlines = Lines.EMPTY;
			Lines zylines = Lines.EMPTY;
			Lines xlines = grid2D.tryGetXlines();
			Lines ylines = grid2D.tryGetYlines();
			xzlines = myself.createLinesOnLeftWall(xzlines, px, py, datadim);
			if (xlines != null)
			{
				int i = 0;
				int n = xlines.size();
				while (i < n)
				{
					Line l = xlines.get(i);
					// The line was shifted right by x_depth, so subtracting x_depth brings its far
					// end back to the front edge; y_depth undoes the upward shift.
					l = l.setX2(l.getX1() - x_depth);
					l = l.setY2(l.getY2() + y_depth);
					xzlines = xzlines.add(l);
					i += 1;
				}
			}
			zylines = myself.createLinesOnBottomWall(zylines, px, dataY, datadim, margin);
			if (ylines != null)
			{
				int i = 0;
				int n = ylines.size();
				while (i < n)
				{
					Line l = ylines.get(i);
					l = l.setY1(py + dataY - y_depth - margin);
					l = l.setX2(l.getX1() - x_depth);
					l = l.setY2(py + dataY - margin);
					zylines = zylines.add(l);
					i += 1;
				}
			}

			// Corner points of the left and bottom wall spans, used with the configured wall
			// fills.
			Quadrangle xzSpan = Quadrangle.create(px, py, px + x_depth, py - y_depth, px + x_depth, py - y_depth + datadim.getH(), px, py + datadim.getH());
			Quadrangle zySpan = Quadrangle.create(px + x_depth, py + dataY - y_depth - margin, px + x_depth + datadim.getW(), py + dataY - y_depth - margin, px + datadim.getW(), py + dataY - margin, px, py + dataY - margin);
			VCGridWall xzWall;
			xzWall = xzWall = VCGridWall.create(xzlines, xzSpan, VCLayouterConfig.tryGetGridWallFill(this.rsChart.getVGridWall()));
			VCGridWall zyWall;
			zyWall = zyWall = VCGridWall.create(zylines, zySpan, VCLayouterConfig.tryGetGridWallFill(this.rsChart.getHGridWall()));
			return VCGridWithDepth.create(grid2D, xzWall, zyWall);
		}

		// ---------------------------------------------------------------------------
		private Lines createLinesOnLeftWall(Lines lines, long px, long py, Dim datadim)
		{
			LineDepth lineDepthOrNull = this.lineDepthOrNull;
			if (lineDepthOrNull != null)
			{
				long xx = lineDepthOrNull.getX();
				long yy = lineDepthOrNull.getY();
				long py_ = py - yy;
				long px_ = px + xx;
				while (px_ < px + this.x_depth)
				{
					RSBorderLine lineStyle = this.rsChart.getVGridWall().getLineStyle();
					Line l = Line.create(px_, py_, px_, py_ + datadim.getH(), lineStyle);
					lines = lines.add(l);
					py_ -= yy;
					px_ += xx;
				}
			}
			return lines;
		}

		// ---------------------------------------------------------------------------
		private Lines createLinesOnBottomWall(Lines lines, long px, long dataY, Dim datadim, long margin)
		{
			LineDepth lineDepthOrNull = this.lineDepthOrNull;
			if (lineDepthOrNull != null)
			{
				long xx = lineDepthOrNull.getX();
				long yy = lineDepthOrNull.getY();
				long py_ = dataY - yy - margin;
				RSBorderLine lineStyle = this.rsChart.getHGridWall().getLineStyle();
				long px_ = px + xx;
				while (px_ < px + this.x_depth)
				{
					Line l = Line.create(px_, py_, px_ + datadim.getW(), py_, lineStyle);
					lines = lines.add(l);
					py_ -= yy;
					px_ += xx;
				}
			}
			return lines;
		}

		// ---------------------------------------------------------------------------
		private VCGridWithDepth doLayoutGrid(long px, long py, Dim datadim, Units xUnits, Units yUnits, long dataY, long x_depth, long y_depth, long margin)
		{
			VCChartLayouter myself = this;
			VCGrid grid2D = myself.doLayoutGrid2D(px, py, datadim, xUnits, yUnits);
			VCGridWithDepth ret;
			if (!(this.rsChart.getIs3D()))
			{
				ret = VCGridWithDepth.create(grid2D, null, null);
			}
			else
			{
				VCGridWithDepth r = myself.doLayoutGridWithDepth(grid2D, px, py, datadim, dataY, x_depth, y_depth, margin);
				ret = r;
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private Line moveLine(Line line, long x, long y)
		{
			line = line.setX1(line.getX1() + x);
			line = line.setX2(line.getX2() + x);
			line = line.setY1(line.getY1() + y);
			line = line.setY2(line.getY2() + y);
			return line;
		}

		// ---------------------------------------------------------------------------
		private Units calcXAxisUnits(long axisLength, ChartData d)
		{
			Units ret = Units.EMPTY;
			ChartDataLabels labels = d.getXLabels();
			int n = MathHelper.max(labels.size(), 1);
			double unitLength = VCLayouterConfig.getAvailableAxisLength(axisLength) / n;
			for (int i = 0; i < n + 1; i++)
			{
				ret = ret.add(com.ms.vjsharp.util.Utilities.doubleToLong(i * unitLength));
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private Units calcYAxisUnits(long axisLength, ChartData d)
		{
			VCChartLayouter myself = this;
			VCAxisScale yScale = myself.calcYAxisScale(axisLength, d);
			double totalRange = yScale.getMax() - yScale.getMin();
			int n = MathHelper.max(MathHelper.ceil(totalRange / yScale.getUnit()), 1);
			double delta = totalRange - n * yScale.getUnit();
			long deltaLength = com.ms.vjsharp.util.Utilities.doubleToLong(VCLayouterConfig.getAvailableAxisLength(axisLength) * delta / totalRange);
			double unitLength = (VCLayouterConfig.getAvailableAxisLength(axisLength) - deltaLength) / n;
			Units ret = Units.EMPTY;
			for (int i = 0; i < n + 1; i++)
			{
				long y = axisLength - MathHelper.round(i * unitLength);
				if (y < 0)
				{
					break;
				}
				ret = ret.add(y);
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private VCAxisScale calcXAxisScale(long xLength, ChartData d)
		{
			int n = MathHelper.max(d.getXLabels().size(), 1);
			return VCAxisScale.create(0, n, 1, xLength / n);
		}

		// ---------------------------------------------------------------------------
		private VCAxisScale calcYAxisScale(long yLength, ChartData d)
		{
			VCChartLayouter myself = this;
			RSChartRange range = this.rsChart.getValueRange();
			RSChartRangeValue minValue = range.getMin();
			RSChartRangeValue maxValue = range.getMax();
			RSChartRangeValue unitValue = range.getUnit();
			double min = 0.0d;
			double max = 0.0d;
			double height = 0.0d;
			double unit = 1.0d;
			bool checkMin = false;
			bool checkMax = false;
			ChartDataSerieArray dataSerieArray = d.getData();
			// The data maximum is always computed, even when max is configured; it then only seeds
			// the automatic min via getMin.
			max = myself.autoCalcExtreme(dataSerieArray, true);
			if (minValue.isAuto())
			{
				min = myself.getMin(myself.autoCalcExtreme(dataSerieArray, false), max);
				checkMin = true;
			}
			else
			{
				if (minValue.isValue())
				{
					min = minValue.asValue();
				}
				else
				{
					throw Err.errM(minValue);
				}
			}
			if (maxValue.isAuto())
			{
				max = MathHelper.max(max, min);
				checkMax = true;
			}
			else
			{
				if (maxValue.isValue())
				{
					max = maxValue.asValue();
					if (checkMin)
					{
						// A configured max also limits an automatic min, so min never exceeds it.
						min = MathHelper.min(min, max);
					}
				}
				else
				{
					throw Err.errM(maxValue);
				}
			}
			if (unitValue.isAuto())
			{
				unit = myself.calculateUnit(min, max);
			}
			else
			{
				if (unitValue.isValue())
				{
					unit = unitValue.asValue();
				}
				else
				{
					throw Err.errM(unitValue);
				}
			}
			if (checkMax)
			{
				max = MathHelper.max(VCLayoutHelper.quantify(max, unit), min + unit);
			}
			if (checkMin)
			{
				min = MathHelper.min(VCLayoutHelper.quantify(min, unit), max - unit);
			}
			// The unit count is capped at 1000: a range of 5000 with unit 1 becomes unit 5.
			if ((max - min) / unit > 1000)
			{
				unit = (max - min) / 1000;
			}
			// Pixels per value unit. A range of 100 over 300 px gives 3.
			height = yLength / (max - min);
			return VCAxisScale.create(min, max, unit, height);
		}

		// ---------------------------------------------------------------------------
		private double getMin(double min, double max)
		{
			VCChartLayouter myself = this;
			RSChartType type = this.rsChart.getType();
			double ret;
			if (type.isPie() || (type.isBar() || type.isStackedBar()))
			{
				ret = MathHelper.min(min, 0.0d);
			}
			else
			{
				if (type.isLine())
				{
					bool smallerMinValue = min / max < 0.75;
					if (smallerMinValue)
					{
						ret = MathHelper.min(min, 0.0d);
					}
					else
					{
						// For min 80 and max 100, calculateUnit gives 2, so the bound is 78.
						double unit = myself.calculateUnit(min, max);
						if (min > 0 && min - unit < 0)
						{
							ret = min;
						}
						else
						{
							ret = min - unit;
						}
					}
				}
				else
				{
					throw Err.errM(type);
				}
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private double calculateUnit(double min, double max)
		{
			this.scaleCalc = new ScaleCalculator(max - min);
			double a = this.scaleCalc.normalize(max);
			double b = this.scaleCalc.normalize(min);
			double nrm = MathHelper.max(1.0d, a - b);
			int m1 = com.ms.vjsharp.util.Utilities.doubleToInt(nrm);
			int m2 = com.ms.vjsharp.util.Utilities.doubleToInt(nrm / 2.0d);
			int m5 = com.ms.vjsharp.util.Utilities.doubleToInt(nrm / 5.0d);
			// On a tie the larger step wins, because >= prefers m2 over m1 and 5 over the current
			// choice.
			int mk = MathHelper.abs(m1 - 10) >= MathHelper.abs(m2 - 10) ? m2 : m1;
			int mk2Unit = mk != m1 ? 2 : 1;
			mk2Unit = MathHelper.abs(mk - 10) >= MathHelper.abs(m5 - 10) ? 5 : mk2Unit;
			double ret = this.scaleCalc.denormalize(mk2Unit);
			return ret;
		}

		// ---------------------------------------------------------------------------
		private double autoCalcExtreme(ChartDataSerieArray data, bool maxOrMin)
		{
			VCChartLayouter myself = this;
			RSChartType type = this.rsChart.getType();
			double ret;
			if (type.isBar())
			{
				ret = myself.getExtr(data, maxOrMin, 0.0d);
			}
			else
			{
				if (type.isLine())
				{
					ret = myself.getExtr(data, maxOrMin, VCLayoutHelper.getInitialValue(data));
				}
				else
				{
					if (type.isStackedBar())
					{
						if (maxOrMin)
						{
							ret = myself.getMax(data);
						}
						else
						{
							ret = myself.getMin(data);
						}
					}
					else
					{
						if (type.isPie())
						{
							ret = 0.0d;
						}
						else
						{
							throw Err.errM(type);
						}
					}
				}
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private double getExtr(ChartDataSerieArray data, bool maxOrMin, double extr)
		{
			bool mop = true;
			{
				int i = 0;
				int n = data.size();
				while (i < n)
				{
					ChartDataSerie d = data.get(i);
					if (d.isSerie())
					{
						NumberArray v = VCLayoutHelper.getValues(d.asSerie());
						int j = 0;
						int m = v.size();
						while (j < m)
						{
							if (maxOrMin == mop)
							{
								extr = MathHelper.max(extr, v.get(j));
							}
							else
							{
								extr = MathHelper.min(extr, v.get(j));
							}
							j += 1;
						}
					}
					else
					{
						if (d.isError() || d.isShowFormulas())
						{
						}
						else
						{
							throw Err.errM(d);
						}
					}
					i += 1;
				}
			}
			double ret = extr;
			return ret;
		}

		// ---------------------------------------------------------------------------
		private double getValue(ChartDataSerieArray c, int serieIndex, int valueIndex)
		{
			ChartDataSerie serie = c.get(serieIndex);
			double ret;
			if (serie.isSerie())
			{
				ret = serie.asSerie().get(valueIndex).getValue();
			}
			else
			{
				if (serie.isError() || serie.isShowFormulas())
				{
					ret = 0.0d;
				}
				else
				{
					throw Err.errM(serie);
				}
			}
			return ret;
		}

		// ---------------------------------------------------------------------------
		private double checkMaxSize(ChartDataSerieArray c)
		{
			long maxSize = 0;
			{
				int i = 0;
				int n = c.size();
				while (i < n)
				{
					ChartDataSerie serie = c.get(i);
					if (serie.isSerie())
					{
						maxSize = MathHelper.max(serie.asSerie().size(), maxSize);
					}
					else
					{
						if (serie.isError() || serie.isShowFormulas())
						{
						}
						else
						{
							throw Err.errM(serie);
						}
					}
					i += 1;
				}
			}
			double ret = maxSize;
			return ret;
		}

		// ---------------------------------------------------------------------------
		private double getMax(ChartDataSerieArray data)
		{
			VCChartLayouter myself = this;
			double count = 0.0d;
			double max1Serie = 0.0d;
			double max = 0.0d;
			count = myself.checkMaxSize(data);
			for (int i = 0; i < count; i++)
			{
				max1Serie = 0.0d;
				for (int j = 0; j < data.size(); j++)
				{
					if (myself.getValue(data, j, i) > 0.0d)
					{
						max1Serie += myself.getValue(data, j, i);
					}
				}
				if (max1Serie > max)
				{
					max = max1Serie;
				}
			}
			double ret = max;
			return ret;
		}

		// ---------------------------------------------------------------------------
		private double getMin(ChartDataSerieArray data)
		{
			VCChartLayouter myself = this;
			double count = 0.0d;
			double max1Serie = 0.0d;
			double max = 0.0d;
			count = myself.checkMaxSize(data);
			for (int i = 0; i < count; i++)
			{
				max1Serie = 0.0d;
				for (int j = 0; j < data.size(); j++)
				{
					if (myself.getValue(data, j, i) <= 0.0d)
					{
						max1Serie += myself.getValue(data, j, i);
					}
				}
				if (max1Serie < max)
				{
					max = max1Serie;
				}
			}
			double ret = max;
			return ret;
		}
	}
}
