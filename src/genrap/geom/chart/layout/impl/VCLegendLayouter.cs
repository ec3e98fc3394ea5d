/*
 * Computes the legend region for pie, bar, stacked-bar and line charts. It counts the legend
 * entries, which are the x labels for a pie and the configured series otherwise, and lays each
 * entry out as a picture next to a label. The whole legend is then sized from the placed entries.
 * tryLayout builds a one-shot instance holding the chart, its data, the available dimension, the
 * text metrics and the legend position, and tryDoLayout runs the steps in order. Left/right
 * legends stack entries vertically, while top/bottom legends flow entries into rows and give every
 * picture the same top.
 */
using System;
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.geom.chart.types;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.layout.impl.types;

namespace genrap.geom.chart.layout.impl
{
	/*Klasa do rysowania legendy wykresu kolumn lub liniowego.
	  Np. dla wykresu kolumn legenda jest rysowana jako lista obrazk?w i sk?adaj?cych si? na nie tekstów.*/
	public class VCLegendLayouter
	{
		private readonly RSChart rsChart;
		private readonly ChartDataOpt data;          // serie danych                
		private readonly Dim dim;                    // wymiary legendy
		private readonly TextMetrics tm;

		/// <summary>
		/// Chooses between vertical stacking and row flow, both in layoutLegendElems and in the
		/// final sizing.
		/// </summary>
		private readonly RSChartLegendPos legendPos;

		private VCLegendLayouter(ChartWithData chart, Dim dim, TextMetrics tm, RSChartLegendPos legendPos)
		{
			rsChart = chart.getChart();
			this.data = chart.getData();
			this.dim = dim;
			this.tm = tm;
			this.legendPos = legendPos;
		}

		//Zwraca null, gdy legenda nie ma elementów.
		public static VCLegendRgn tryLayout(ChartWithData chart, Dim dim, TextMetrics tm, RSChartLegendPos legendPos)
		{
			// A fresh instance per call keeps the fields scoped to a single layout.
			VCLegendLayouter rs = new VCLegendLayouter(chart, dim, tm, legendPos);
			return rs.tryDoLayout();
		}


		private VCLegendRgn tryDoLayout()
		{
			int elemCount;                                // ustalana liczba elementów do wyrysowania
			bool isPieChart;
			RSChartType type = rsChart.getType();
			if (type.isPie())
			{
				isPieChart = true;
				ChartDataOpt dataOpt = this.data;
				// A pie with data gets one entry per x label. A pie whose data is an error gets a
				// single entry, which getXAxisValuesLabel fills with the error text. Any other
				// data state throws.
				if (dataOpt.isData())
				{
					elemCount = dataOpt.asData().getXLabels().size();
				}
				else if (dataOpt.isError())
				{
					elemCount = 1;
				}
				else
					throw Err.errM(dataOpt);
			}
			else if (type.isBar() || type.isStackedBar() || type.isLine())
			{
				isPieChart = false;
				// Non-pie charts get one entry per configured series, whatever the data holds.
				elemCount = rsChart.getSeries().size();
			}
			else
				throw Err.errM(type);

			if (elemCount == 0)
			{
				return null;  //pusta zawartoœæ sum dla danej kategorji
			}
			else
			{
				Dim size = Dim.create(0, 0);
				VCLegendElemRgns legendElems = VCLegendElemRgns.EMPTY;

				// Each entry gets the full width and an equal share of the height. Example: dim
				// 200x120 with 4 entries gives elemDim 200x30 and pictWidthMax 120, so the picture
				// side is min(default size for 120, 15).
				Dim elemDim = Dim.create(dim.getW(), dim.getH() / elemCount);
				long pictWidthMax = MathHelper.min(dim.getW(), dim.getH());
				long pictWidth = MathHelper.min(VCLayouterConfig.getDefLegendPicSize(pictWidthMax), elemDim.getH() / 2);
				Dim picDim = Dim.create(pictWidth, pictWidth);

				// The first pass passes fontSizeOpt 0, so labels keep their configured fonts.
				// getUnifiedFontSize then takes the smallest point size among them.
				legendElems = layoutLegendElems(elemCount, picDim, elemDim, isPieChart, 0);
				double fontSize = getUnifiedFontSize(legendElems);
				// Only with autoscale is the layout redone so that every label uses that smallest
				// size; otherwise the first pass is kept.
				if (rsChart.getAutoscale())
				{
					legendElems = layoutLegendElems(elemCount, picDim, elemDim, isPieChart, fontSize);
				}

				if (legendPos.isLeft() || legendPos.isRight())
				{
					size = getElemsDimForLeftOrRight(legendElems);
				}
				else if (legendPos.isTop() || legendPos.isBottom())
				{
					size = getElemsDimForTopOrBottom(legendElems, elemDim);
				}
				else
					throw Err.errM(legendPos);

				RSChartBackground background = rsChart.getLegend().getAreaStyle().getBackground();
				RSBorderLine borderLine = rsChart.getLegend().getAreaStyle().getBorderLine();

				// The region is anchored at 0,0, with background and border taken from the legend
				// area style.
				return VCLegendRgn.create(0, 0, size.getW(), size.getH(), legendElems, background, borderLine, null);
			}
		}

		private Dim getElemsDimForTopOrBottom(VCLegendElemRgns elems, Dim elemdim)
		{
			//zak³adamy ¿e ka¿demu target y tworzymy nowy rz¹d
			long width = 0;
			// Entries are walked in order. A change of Y from the previous entry counts as a new
			// row, width restarts at that entry's width, and maxwidth keeps the widest row. rowNum
			// starts at 1, so entries at y 0, 0, 30 give rowNum 2 and height 2 x elemdim height.
			// If Y never changes, the height is just the tallest entry.
			long rowNum = 1;
			long maxwidth = 0;
			long lasty = 0;
			long eldim = 0;
			bool lastIsNotLast = false;
			for (int i = 0, m = elems.size(); i < m; i++)
			{
				VCLegendElemRgn elem = elems.get(i);
				if (lasty != elem.getY())
				{
					rowNum++;
					width = elem.getW();
					maxwidth = MathHelper.max(width, maxwidth);
					lastIsNotLast = true;
				}
				else if (lasty == elem.getY())
				{
					width += elem.getW();
				}

				maxwidth = MathHelper.max(width, maxwidth);
				lasty = elem.getY();
			}

			Dim dim;
			if (!lastIsNotLast)
			{
				for (int i = 0, m = elems.size(); i < m; i++)
				{
					eldim = MathHelper.max(elems.get(i).getH(), eldim);
				}
				dim = Dim.create(maxwidth, eldim);
			}
			else
			{
				dim = Dim.create(maxwidth, elemdim.getH() * rowNum);
			}

			return dim;
		}

		private Dim getElemsDimForLeftOrRight(VCLegendElemRgns elems)
		{
			// Vertical stacking: the legend is as wide as the widest entry and as tall as all
			// entries together.
			long hsum = 0;
			long wmax = 0;

			for (int i = 0, m = elems.size(); i < m; i++)
			{
				VCLegendElemRgn elem = elems.get(i);
				wmax = MathHelper.max(wmax, elem.getW());
				hsum += elem.getH();
			}

			return Dim.create(wmax, hsum);
		}

		// include defaults
		private String getColor(int i, int elemCount, bool isPieChart, double fontSizeOpt)
		{
			String color;
			RSChartSerie serie;


			// Pie slices all belong to one series, so they are colored by index from the default
			// palette. Other charts convert the i-th series fill color, with i also passed to
			// convertSerieColor.
			if (isPieChart)
			{
				serie = rsChart.getSeries().get(0);
				color = VCLayoutHelper.getDefaultColor(i);
			}
			else
			{
				serie = rsChart.getSeries().get(i);
				color = VCLayoutHelper.convertSerieColor(
				  serie.getFillColor().getColor(),
				  i);
			}

			return color;
		}

		//Zwraca etykiety dla serii. Jeœli u¿ywany jest autoscale, zmienia rozmiar czcionki.
		private ChartLabel getLabel(int i, int elemCount, bool isPieChart, double fontSizeOpt)
		{
			ChartLabel label;

			// Pie labels come from the x-axis labels; other charts use the series label.
			if (isPieChart)
			{
				label = getXAxisValuesLabel(i);
			}
			else
			{
				label = getSerieLabel(i);
			}
			// Zero means the label keeps its own font; any other value replaces only its size.
			if (fontSizeOpt != 0)
			{
				RSFont font = TextMetrics.changeFontSize(label.getFont(), fontSizeOpt);
				label = label.setFont(font);
			}
			return label;
		}

		//zwraca styl linii dla danej serii
		private RSBorderLine getLineStyle(int i, int elemCount, bool isPieChart, double fontSizeOpt)
		{
			RSChartSerie serie;
			// Every pie entry uses the line style of the first series.
			if (isPieChart)
			{
				serie = rsChart.getSeries().get(0);
			}
			else
			{
				serie = rsChart.getSeries().get(i);
			}

			return serie.getLineStyle();
		}

		// Zmiana na immutable. Funkcja mutowala to co przyszlo paramtrami wywolania
		//   (poza obiektem) a wyciagala z niego tylko Y
		private VCLegendElemRgns layoutLegendElems(int elemCount, Dim pictDim, Dim elemDim,
			bool isPieChart, double fontSizeOpt)
		{

			// Entries are placed one after another. Left/right entries all sit at x 0, with y
			// advanced by each entry's height. Top/bottom entries use localElemDim to track the
			// row width still free.
			VCLegendElemRgns el = VCLegendElemRgns.EMPTY;

			long ypos = 0;
			long xpos = 0;
			long prevH = 0;

			RSChartLegendPos pos = legendPos;

			Dim localElemDim = elemDim;

			for (int i = 0; i < elemCount; i++)
			{
				String color = getColor(i, elemCount, isPieChart, fontSizeOpt);
				ChartLabel label = getLabel(i, elemCount, isPieChart, fontSizeOpt);
				RSBorderLine lineStyle = getLineStyle(i, elemCount, isPieChart, fontSizeOpt);
				// Every legend line gets the configured legend thickness, replacing the series'
				// own thickness.
				lineStyle = lineStyle.setThickness(VCLayouterConfig.getDefaultLegendPosLineThickness());

				VCLegendElemRgn elemRgn;
				if (pos.isLeft() || pos.isRight())
				{
					elemRgn = doLegendElemLayout(elemDim, pictDim, label, lineStyle, color);
					elemRgn = elemRgn.setY(ypos);
					ypos += elemRgn.getH();
				}
				else if (pos.isTop() || pos.isBottom())
				{
					// When less than a third of the full width is left, a new row starts below the
					// previous entry's height.
					if (localElemDim.getW() < elemDim.getW() / 3)
					{
						localElemDim = elemDim;
						ypos += prevH;
						xpos = 0;
					}
					elemRgn = doTopBottomLegendElemLayout(localElemDim, pictDim, label, lineStyle, color);
					elemRgn = elemRgn.setX(xpos);
					elemRgn = elemRgn.setY(ypos);
					// An entry wider than the remaining width minus xpos keeps its place, but the
					// next entry starts a new row. Example: full width 300, first entry 120 gives
					// xpos 120 and remaining 180. A second entry 100 wide is placed at x 120, and
					// since 100 > 180 - 120 the row ends.
					if (elemRgn.getW() > localElemDim.getW() - xpos)
					{
						ypos += elemRgn.getH();
						xpos = 0;
						localElemDim = localElemDim.setW(elemDim.getW());
					}
					else
					{
						xpos += elemRgn.getW();
						localElemDim = localElemDim.setW(localElemDim.getW() - elemRgn.getW());
					}
				}
				else
					throw Err.errM(pos);

				prevH = elemRgn.getH();
				el = el.add(elemRgn);
			}

			if (pos.isTop() || pos.isBottom())
			{
				// Row layouts then align all pictures to one common Y.
				el = makeSameRects(el);
			}
			else if (pos.isLeft() || pos.isRight())
			{
				//nie trzeba robiæ niczego
			}
			else
				throw Err.errM(pos);
			return el;
		}

		private VCLegendElemRgns makeSameRects(VCLegendElemRgns legendelems)
		{
			// Starting value for the minimum; any smaller picture Y replaces it. The picture Y is
			// relative to its own entry.
			int minyOfAllPics = 100000;
			VCLegendElemRgns res = VCLegendElemRgns.EMPTY;
			for (int i = 0; i < legendelems.size(); i++)
			{
				minyOfAllPics = MathHelper.min(
				  minyOfAllPics, (int)legendelems.get(i).getPict().getRect().getY());
			}
			for (int i = 0; i < legendelems.size(); i++)
			{
				VCLegendElemRgn elem = legendelems.get(i);
				VCLegendPict pict = elem.getPict();
				Rect rect = pict.getRect();
				rect = rect.setY(minyOfAllPics);
				pict = pict.setRect(rect);
				elem = elem.setPict(pict);
				res = res.add(elem);
			}

			return res;
		}



		private ChartLabel getSerieLabel(int i)
		{
			// Text starts from the series label description. An error series appends the error
			// text after a space. A show-formulas series becomes "(name): formula". An error in
			// the whole data leaves the text unchanged.
			RSChartLabel labelDesc = rsChart.getSeries().get(i).getLabel();

			ChartDataOpt valuesOpt = this.data;
			if (valuesOpt.isData())
			{
				ChartDataSerie dataSerie = valuesOpt.asData().getData().get(i);
				if (dataSerie.isError())
				{
					labelDesc = labelDesc.setText(labelDesc.getText() +
					  " " + dataSerie.asError());
				}
				else if (dataSerie.isShowFormulas())
				{
					labelDesc = labelDesc.setText(
					  "(" + labelDesc.getText() + "): " + dataSerie.asShowFormulas());
				}
				else if (dataSerie.isSerie())
				{
					//nie potrzeba nam danych
				}
				else
					throw Err.errM(dataSerie);
			}
			else if (valuesOpt.isError())
			{
				//nie potrzeba nam danych
			}
			else
				throw Err.errM(valuesOpt);

			return ChartLabel.create(labelDesc.getText(), labelDesc.getFont(), false);
		}

		private VCLegendElemRgn doLegendElemLayout(Dim eldim, Dim pictDim, ChartLabel rsLabel,
			RSBorderLine lineStyle, String color)
		{
			bool autoscale = rsChart.getAutoscale();
			// The margin depends on the picture width. The picture sits at (margin, margin), and
			// the label starts at insets = margin + picture width + margin and gets the width left
			// over. Example: margin 2, picture 10, label 14 high and 50 wide gives insets 14,
			// entry width 10+8+50 = 68, and height min(entry height, 18). The picture Y is then 4
			// and the label Y is 2, so both are centered vertically.
			long margin = VCLayouterConfig.getDefLegendPicMargin(pictDim.getW());

			Rect picRect = Rect.create(margin, margin, pictDim.getW(), pictDim.getH());

			long insets = picRect.getX() + picRect.getW() + margin;
			eldim = eldim.setW(eldim.getW() - insets);
			VCLabel label = VCLayoutHelper.layoutLabel(eldim, tm, rsLabel,
			  Align.createLeft(), autoscale);

			long width = picRect.getW() + 4 * margin + label.getTextrect().getW();
			long height = MathHelper.max(label.getH(), picRect.getH());
			height = MathHelper.min(eldim.getH(), height + 2 * margin);

			picRect = picRect.setY((height - picRect.getH()) / 2);
			label = label.setX(insets).setY((height - label.getH()) / 2);

			VCLegendPict picture = VCLegendPict.create(picRect, color, lineStyle);
			return VCLegendElemRgn.create(0, 0, width, height, picture, label);
		}

		private VCLegendElemRgn doTopBottomLegendElemLayout(Dim eldim, Dim pictDim, ChartLabel rsLabel,
			RSBorderLine lineStyle, String color)
		{
			// Computes the entry the same way as doLegendElemLayout, but here eldim carries the
			// row width still free from layoutLegendElems. The label is therefore laid out against
			// that remaining space.
			long margin = VCLayouterConfig.getDefLegendPicMargin(pictDim.getW());
			Rect picRect;
			picRect = Rect.create(margin, margin, pictDim.getW(), pictDim.getH());

			long insets = picRect.getX() + picRect.getW() + margin;
			eldim = eldim.setW(eldim.getW() - insets);
			VCLabel label = VCLayoutHelper.layoutLabel(eldim, tm, rsLabel,
			  Align.createLeft(), rsChart.getAutoscale());

			long width = picRect.getW() + 4 * margin + label.getTextrect().getW();
			long height = MathHelper.max(label.getH(), picRect.getH());
			height = MathHelper.min(eldim.getH(), height + 2 * margin);

			picRect = picRect.setY((height - picRect.getH()) / 2);
			label = label.setX(insets).setY((height - label.getH()) / 2);

			VCLegendPict picture = VCLegendPict.create(picRect, color, lineStyle);
			return VCLegendElemRgn.create(0, 0, width, height, picture, label);
		}


		// Zmiana na wersje immutable. Jako parametr dostawala kolekcje mutable i prot wyciagala z niej 
		//   wartoœci.
		private double getUnifiedFontSize(VCLegendElemRgns elems)
		{
			// Returns the smallest label point size. The first entry seeds the value, so the
			// initial 1 only remains when there are no entries.
			double value = 1;
			for (int i = 0, m = elems.size(); i < m; i++)
			{
				RSFont font = elems.get(i).getLabel().getFont();
				double fsize = TextMetrics.getPtFontSize(font);
				if (i == 0) value = fsize;
				else value = MathHelper.min(value, fsize);
			}
			return value;
		}


		private ChartLabel getXAxisValuesLabel(int ix)
		{
			// An error in the data becomes a single label with the error text in the first series'
			// label font. Otherwise the ix-th x label is returned as is.
			ChartDataOpt valuesOpt = this.data;
			if (valuesOpt.isError())
			{
				return ChartLabel.create(valuesOpt.asError(),
				  rsChart.getSeries().get(0).getLabel().getFont(), false);
			}
			else if (valuesOpt.isData())
			{
				return valuesOpt.asData().getXLabels().get(ix);
			}
			else
				throw Err.errM(valuesOpt);
		}
	}
}
