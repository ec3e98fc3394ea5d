/*
 * Lays out a stacked bar chart's data region. The static layout entry builds an instance, whose
 * constructor sets the vertical scale factor so the y-axis range fills the region height, and
 * doLayout turns the chart data into bars. For each category index, series values are stacked in
 * series order: positive values go upward from the zero line and negative values go downward. Each
 * bar is clipped vertically to the region and given a centered bold value label. The per-category
 * bars are merged into one above-axis list and one under-axis list held in SplitBars, and error or
 * show-formulas series count as zero with a default style and an empty label.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.layout;
using genrap.geom.chart.layout.impl.types;
using genrap.geom.chart.types;
using genrap.reportschema.document;
using genrap.reportschema;
using genrap.reportschema.@base;

using ocean.common;

using JavaRoot = com.ms.vjsharp.lang.ThreadRootImpl;

namespace genrap.geom.chart.layout.impl
{
	public class StackedBarChartLayouter
	{
		private readonly long px;
		private readonly long py;
		private readonly VCAxisScale xScale;
		private readonly VCAxisScale yScale;
		private readonly RSChart rsChart;
		private ChartDataOpt dataOpt;
		private Dim dim;
		private readonly long x_depth;
		private readonly long y_depth; 
		private readonly TextMetrics tm;
		private readonly RSFont labelFont;
	
		private StackedBarChartLayouter(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth, TextMetrics tm, RSFont labelFont)
		{
			this.dataOpt = dataOpt;
			this.dim = dim;
			this.rsChart = rsChart;
			this.px = px;
			this.py = py;
			this.x_depth = x_depth;
			this.y_depth = y_depth;
			this.xScale = xScale;
			this.tm = tm;

			// The scale factor is pixels per y unit. With a region height of 200 and an axis from
			// 0 to 50 it becomes 4, so scaleY maps the axis minimum to 0 and the maximum to the
			// full height.
			yScale = yScale.setScaleFactor(dim.getH() / (yScale.getMax() - yScale.getMin()));
			
			this.yScale = yScale;
			this.labelFont = labelFont;
		}

		/// <summary>
		/// Each call builds a fresh layouter, so no layout state is carried from one chart to the
		/// next.
		/// </summary>
		public static VCDataRgn layout(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth, TextMetrics tm, RSFont labelFont)
		{
			StackedBarChartLayouter l = new StackedBarChartLayouter(px, py, dim, dataOpt, rsChart, xScale, yScale, x_depth, y_depth, tm, labelFont);
			return l.doLayout();
		}

		/// <summary>
		/// Error and show-formulas entries stack as 0, which sends them into the positive branch of
		/// BarsCreator as zero-height bars. Any other entry kind throws.
		/// </summary>
		private double getValue(ChartDataSerieArray serie, int serieIndex, int valueIndex)
		{
			ChartDataSerie s = serie.@get(serieIndex);
			if (s.isSerie())
			{
				return s.asSerie().@get(valueIndex).getValue();
			}
			else if (s.isError() || s.isShowFormulas())
			{
				return 0d;
			}
			else
			{
				throw Err.errM(s);
			}
		}

		private RSSerieStyle getSerieStyle(ChartDataSerieArray serie, int serieIndex, int valueIndex)
		{
			ChartDataSerie s = serie.@get(serieIndex);
		
			if (s.isSerie())
			{
				return s.asSerie().@get(valueIndex).getStyle();
			}
			else if (s.isError() || s.isShowFormulas())
			{
				return RSSerieStyle.create(RSChartSerieColor.createDefault(), true, false);
			}
			else
			{
				throw Err.errM(s);
			}
		}

		/// <summary>
		/// Returns the length of the longest real series, which BarsCreator uses as the category
		/// count. Error and show-formulas entries are skipped, and an empty array yields 0, so no
		/// bars are produced.
		/// </summary>
		private double checkMaxSize(ChartDataSerieArray serieArray)
		{
			long max = 0;
			for (int i = 0; i < serieArray.size(); i++)
			{
				ChartDataSerie ds = serieArray.@get(i);
				if (ds.isSerie())
				{
					max = MathHelper.max(ds.asSerie().size(), max);
				}
				else if (ds.isError() || ds.isShowFormulas())
				{
					continue;
				}
				else
				{
					throw Err.errM(ds);
				}
			}
			return (double)max;
		}

		/// <summary>
		/// Label text is the raw value turned into a string and then formatted with the y-axis
		/// value-label format. Error and show-formulas entries get empty text.
		/// </summary>
		private String getFormatValue(ChartDataSerieArray serie, int serieIndex, int valueIndex, ExprFormatKind format)
		{
			ChartDataSerie s = serie.@get(serieIndex);
			String r;
			if (s.isSerie())
			{
				r = VCLayoutHelper.formatLabel((StringImpl.valueOf(s.asSerie().@get(valueIndex).getValue())), format);
			}
			else if (s.isError() || s.isShowFormulas())
			{
				r = "";
			}
			else
			{
				throw Err.errM(s);
			}
			return r;
		}
		
		/// <summary>
		/// The label font is forced to bold, and the centered text is laid out within the bar's W
		/// by H box through layoutIfFitsInWH.
		/// </summary>
		private VCLabel makeLabel(long W, long H, ChartDataSerieArray serie, int i, int j, ExprFormatKind format) {
			RSFont font = labelFont;
			font = font.setBold(true);

			return VCTextLayouter.layoutIfFitsInWH(Dim.create(W, H), getFormatValue(serie, i, j, format), font, Align.createCenter(), tm, false);
		}
	
		/// <summary>
		/// Bar heights are first measured upward from the region's bottom edge and then flipped
		/// into screen coordinates, where y grows downward.
		/// </summary>
		private SplitBars BarsCreator(ChartData dataOpt)
		{
			ChartDataSerieArray dataSerieArray = dataOpt.getData();
			Bars barsAboveAxe = Bars.EMPTY;
			Bars barsUnderAxe = Bars.EMPTY;
			SplitBars bars  = SplitBars.create(barsAboveAxe, barsUnderAxe);

			// This clip region covers the whole data area, and bars are trimmed only against its
			// top and bottom.
			Rect rect = Rect.create(px, py, dim.getW(), dim.getH());

			double size = 0d;
			size = checkMaxSize(dataSerieArray);
			
			long BarBorder = 0;
			
			ExprFormatKind barLabelFormat = rsChart.getAxes().getY().getValueLabelFormat();
			
			//negative values - the sum is substracted from the y axe
			for (int i = 0; i < size; i++)
			{
				// These are the running stack heights in pixels for the current category:
				// sumAboveY grows from 0 with each positive bar, and sumUnderY falls below 0 with
				// each negative one.
				double sumAboveY = 0;
				double sumUnderY = 0;

				long H = 0;
				long barH = 0;
			
				barsAboveAxe = Bars.EMPTY;
				barsUnderAxe = Bars.EMPTY;
			
				for (int j = 0; j < dataSerieArray.size(); j++)
				{
					// The border and hasDesc come from the chart's series definition at the same
					// index j, so it needs at least as many entries as the data array.
					RSBorderLine borderLine = rsChart.getSeries().@get(j).getLineStyle();
					FillColor fillRect = VCLayoutHelper.createFillRect(getSerieStyle(dataSerieArray, j, i),j);
					// Each category slot is scaleX(1) wide with a 10% gap on both sides. A slot of
					// 50 gives a border of 5, a bar width of 40, and a bar starting 5 past the
					// slot's left edge.
					BarBorder = Utilities.doubleToLong(scaleX(1d) * 0.1);
					long barX = px + scaleX(i);
					long barW = scaleX(1d) - 2 * BarBorder;

					//positive values
					if (getValue(dataSerieArray, j, i) >= 0)
					{
						// H is the stack top above the region bottom, and adding back scale(min)
						// keeps sumAboveY as the plain scaled sum. With factor 4 and min 0, values
						// 10 then 5 give H of 40 then 60, heights of 40 then 20, and tops at
						// py+160 and py+140 in a 200-high region.
						H = scaleY(getValue(dataSerieArray, j, i)) + Utilities.doubleToLong(sumAboveY);
						barH = scaleY(getValue(dataSerieArray, j, i)) - scaleY(0);
						sumAboveY  = H + VCLayoutHelper.scaleY(yScale.getMin(), yScale.getScaleFactor());
						H = py + dim.getH() - H;
					
						Rect CBar = tryClip(Rect.create(barX + BarBorder, H, barW, barH), rect);
						if (CBar != null)
						{
							VCLabel label = makeLabel(barW, barH, dataSerieArray, j, i, barLabelFormat);
							barsAboveAxe = barsAboveAxe.add(BarWithDepth.create(createBar(CBar, fillRect, borderLine), label, rsChart.getSeries().@get(j).getHasDesc(), j, x_depth, y_depth));
						}
					}
				
					//negative values
					else
					{						
						// Negative bars hang from the current bottom of the under-axis stack,
						// which starts at the zero line. With min -50, max 50 and height 200
						// (factor 2), scaleY(0) is 100, so -10 gives a 20-high bar with its top at
						// py+100, and a following -5 starts at py+120 with height 10.
						H = Utilities.doubleToLong(sumUnderY) + scaleY(0);
						barH = scaleY(0) - scaleY(getValue(dataSerieArray, j, i));
						sumUnderY -= barH;
						H = py + dim.getH() - H;
					
						Rect CBar = tryClip(Rect.create(barX + BarBorder, H, barW, barH), rect);
						if (CBar != null)
						{
							VCLabel label = makeLabel(barW, barH, dataSerieArray, j, i, barLabelFormat);
							barsUnderAxe = barsUnderAxe.add(BarWithDepth.create(createBar(CBar, fillRect, borderLine), label, rsChart.getSeries().@get(j).getHasDesc(), j, x_depth, y_depth));
						}
					}
				}
				// Each category's bars are appended to the running lists only after all its series
				// have been placed.
				bars = addStackedBar(bars, barsAboveAxe, barsUnderAxe);
			}
			return bars;
		}
	
		private Bar createBar(Rect clipBar, FillColor fillRect, RSBorderLine borderLine)
		{
			return Bar.create(clipBar.getX(), clipBar.getY(), clipBar.getW(), clipBar.getH(), fillRect, borderLine);
		}

		/// <summary>
		/// Under-axis bars are appended in reverse stacking order, so the deepest comes first and
		/// the one touching the zero line comes last. Above-axis bars keep series order from the
		/// axis upward.
		/// </summary>
		private SplitBars addStackedBar(SplitBars bars, Bars barsAboveAxe, Bars barsUnderAxe)
		{
			Bars tmpBarsAboveAxe = bars.getBarsAboveAxe();
			Bars tmpBarsUnderAxe = bars.getBarsUnderAxe();
			for (int i = barsUnderAxe.size() - 1; i >= 0; i--)
			{
				tmpBarsUnderAxe = tmpBarsUnderAxe.add(barsUnderAxe.@get(i));
			}
			for (int i = 0; i < barsAboveAxe.size(); i++)
			{
				tmpBarsAboveAxe = tmpBarsAboveAxe.add(barsAboveAxe.@get(i));
			}
			return SplitBars.create(tmpBarsAboveAxe, tmpBarsUnderAxe);
		}
	
		/// <summary>
		/// Data yields stacked bars, an error option yields an empty region of the same size, and
		/// any other option kind throws.
		/// </summary>
		private VCDataRgn doLayout()
		{
			SplitBars bars = SplitBars.create(Bars.EMPTY, Bars.EMPTY);

			ChartDataOpt p1 = dataOpt;
			if (p1.isData())
			{
				bars = BarsCreator(p1.asData());
				return VCDataRgn.mkStackedbar(px, py, dim.getW(), dim.getH(), bars);
			}          
        
			if (p1.isError())
			{
				p1.asError(); 
			}
			else
			{
				throw Err.errM(p1);
			}
			return VCDataRgn.mkStackedbar(px, py, dim.getW(), dim.getH(), bars);
		}
	
		/// <summary>
		/// No minimum offset is applied on x, so category i starts i slots to the right of px.
		/// </summary>
		private long scaleX(double value)
		{	
			return VCLayoutHelper.scaleX(value, xScale.getScaleFactor());
		}
	
		/// <summary>
		/// Subtracting the axis minimum maps min to 0 pixels. Values below min scale negative,
		/// which puts them below the region bottom where tryClip drops or trims them.
		/// </summary>
		private long scaleY(double value)
		{
			return VCLayoutHelper.scaleY(value - yScale.getMin(), yScale.getScaleFactor());
		}

		/// <summary>
		/// Clipping is vertical only. A bar entirely above or below the rect returns null, and one
		/// crossing an edge is trimmed to it: a bar from y 150 to 250 against a rect from 100 to
		/// 200 becomes 150 to 200.
		/// </summary>
		private	 Rect tryClip(Rect bar, Rect rect)
		{
			long bar_y1 = bar.getY();
			long bar_y2 = bar.getY() + bar.getH();
			long rect_y1 = rect.getY();
			long rect_y2 = rect.getY() + rect.getH();

			if (bar_y2 < rect_y1 || bar_y1 > rect_y2)
			{
				return null; //warstwa niewidoczna
			}

			if (bar_y2 > rect_y2) bar_y2 = rect_y2;
			if (bar_y1 < rect_y1) bar_y1 = rect_y1;
		
			return Rect.create(bar.getX(), bar_y1, bar.getW(), bar_y2 - bar_y1);
		}

		/**(generated from Java source)*/
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}

		/**(generated from Java source)*/
		[JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

	}
}
