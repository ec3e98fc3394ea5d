// SelectionDrawer: the rectangles that highlight a selected chart element, taken from the same laid-out chart regions ChartElemLocator hit-tests.
namespace genrap.geom.chart.draw
{
	using genrap.geom.chart.intf.types.doc;
	using genrap.geom.chart.types;
	using genrap.reportschema.document;
	using ocean.common;
	using SelectionArea = genrap.renderschema.SelectionArea;
	using SelRect = genrap.renderschema.Rect;
	using ChartRect = genrap.geom.chart.types.Rect;

	/// <summary>
	/// Coordinates are page coordinates, as in the chart regions. Each element gives the areas the
	/// locator would answer it for: the title, legend and axis parts their boxes, the data area its
	/// back plane, grid styles a band around each grid line, walls the box around the wall, a
	/// series the boxes of its bars or line segments (the depth faces included) or, in a pie chart,
	/// the square around pie n. Background and border cover the whole chart. An element the chart
	/// does not have gives an empty area.
	/// </summary>
	public class SelectionDrawer
	{
		public static SelectionArea makeSelection(VChartRgn chart, ChartElemPtr elem)
		{
			VCChartRgn c = chart.getChartRgn();
			SelectionArea res = SelectionArea.EMPTY;
			if (elem.isTitle())
			{
				VCTitleRgn t = chart.tryGetTitleRgn();
				if (t != null)
					res = res.add(SelRect.create(t.getX(), t.getY(), t.getW(), t.getH()));
			}
			else if (elem.isLegend())
			{
				VCLegendRgn l = chart.tryGetLegendRgn();
				if (l != null)
					res = res.add(SelRect.create(l.getX(), l.getY(), l.getW(), l.getH()));
			}
			else if (elem.isBackground() || elem.isBorder())
			{
				res = res.add(SelRect.create(chart.getX(), chart.getY(), chart.getW(), chart.getH()));
			}
			else if (elem.isAxeX() || elem.isXValueLabels() || elem.isAxeXLabel())
			{
				res = addAxis(res, c.tryGetXAxisRgns(), elem.isAxeX(), elem.isXValueLabels());
			}
			else if (elem.isAxeY() || elem.isYValueLabels() || elem.isAxeYLabel())
			{
				res = addAxis(res, c.tryGetYAxisRgns(), elem.isAxeY(), elem.isYValueLabels());
			}
			else if (elem.isDataArea())
			{
				res = res.add(toSel(getDataArea(c)));
			}
			else if (elem.isHGridStyle())
			{
				Lines lines = c.getGrid().getGrid().tryGetXlines();
				if (lines != null)
				{
					for (int i = 0; i < lines.size(); i++)
					{
						Line line = lines.get(i);
						long h = c.getH() / lines.size() / 3;
						res = res.add(SelRect.create(line.getX1(), line.getY1() - h / 2, line.getX2() - line.getX1(), h));
					}
				}
			}
			else if (elem.isVGridStyle())
			{
				Lines lines = c.getGrid().getGrid().tryGetYlines();
				if (lines != null)
				{
					for (int i = 0; i < lines.size(); i++)
					{
						Line line = lines.get(i);
						long w = c.getW() / lines.size() / 3;
						res = res.add(SelRect.create(line.getX2() - w / 2, line.getY1(), w, line.getY2() - line.getY1()));
					}
				}
			}
			else if (elem.isHGridWall())
			{
				VCGridWall wall = c.getGrid().tryGetBottomWall();
				if (wall != null)
					res = res.add(boundingBox(wall.getWall()));
			}
			else if (elem.isVGridWall())
			{
				VCGridWall wall = c.getGrid().tryGetLeftWall();
				if (wall != null)
					res = res.add(boundingBox(wall.getWall()));
			}
			else if (elem.isSerie())
			{
				res = addSerie(res, c.getDataRgn(), elem.asSerie());
			}
			else
			{
				throw Err.errM(elem);
			}
			return res;
		}

		private static SelectionArea addAxis(SelectionArea res, VCAxisRgns axisOrNull, bool axis, bool values)
		{
			if (axisOrNull == null)
				return res;
			if (axis)
			{
				VCAxisRgn a = axisOrNull.getAxisRgn();
				return res.add(SelRect.create(a.getX(), a.getY(), a.getW(), a.getH()));
			}
			if (values)
			{
				VCAxisValuesRgn v = axisOrNull.getAxisValuesRgn();
				return res.add(SelRect.create(v.getX(), v.getY(), v.getW(), v.getH()));
			}
			VCAxisLabelRgn l = axisOrNull.tryGetAxisLabelRgn();
			if (l == null)
				return res;
			return res.add(SelRect.create(l.getX(), l.getY(), l.getW(), l.getH()));
		}

		/// <summary>
		/// The back plane of the data area, as ChartElemLocator.tryCheckDataArea tests it.
		/// </summary>
		private static ChartRect getDataArea(VCChartRgn c)
		{
			ChartRect back = c.getBackrgn();
			VCDataRgn dr = c.getDataRgn();
			ChartRect data = getDataRgnRect(dr);
			if (dr.isPie())
			{
				back = data;
			}
			else
			{
				back = back.setX(data.getX());
				back = back.setY(c.getY());
			}
			back = back.setX(back.getX() + c.getX_depth());
			back = back.setY(back.getY() - c.getY_depth());
			return back;
		}

		private static ChartRect getDataRgnRect(VCDataRgn dr)
		{
			if (dr.isBar())
			{
				BarChartRgn r = dr.asBar();
				return ChartRect.create(r.getX(), r.getY(), r.getW(), r.getH());
			}
			if (dr.isLine())
			{
				LineChartRgn r = dr.asLine();
				return ChartRect.create(r.getX(), r.getY(), r.getW(), r.getH());
			}
			if (dr.isStackedbar())
			{
				StackedBarChartRgn r = dr.asStackedbar();
				return ChartRect.create(r.getX(), r.getY(), r.getW(), r.getH());
			}
			if (dr.isPie())
			{
				PieChartRgn r = dr.asPie();
				return ChartRect.create(r.getX(), r.getY(), r.getW(), r.getH());
			}
			throw Err.errM(dr);
		}

		private static SelectionArea addSerie(SelectionArea res, VCDataRgn dr, int serie)
		{
			if (dr.isBar())
				return addBars(res, dr.asBar().getSplitBars(), serie);
			if (dr.isStackedbar())
				return addBars(res, dr.asStackedbar().getSplitBars(), serie);
			if (dr.isLine())
			{
				SplitLinesWithDepth lines = dr.asLine().getSplitLines();
				res = addLines(res, lines.getLinesTop(), serie);
				return addLines(res, lines.getLinesBottom(), serie);
			}
			if (dr.isPie())
			{
				PieChartRgn pies = dr.asPie();
				if (serie < 0 || serie >= pies.getPies().size())
					return res;
				Pie pie = pies.getPies().get(serie);
				if (pie.getPieparts().size() == 0)
					return res;
				long r = pie.getPieparts().get(0).getPiepart().getRadius();
				return res.add(SelRect.create(pies.getX() + pie.getX() - r, pies.getY() + pie.getY() - r, 2 * r, 2 * r));
			}
			throw Err.errM(dr);
		}

		private static SelectionArea addBars(SelectionArea res, SplitBars bars, int serie)
		{
			res = addBarList(res, bars.getBarsAboveAxe(), serie);
			return addBarList(res, bars.getBarsUnderAxe(), serie);
		}

		/// <summary>
		/// A bar with depth is its front face widened by the depth to the right and up, which holds
		/// the side and top faces too.
		/// </summary>
		private static SelectionArea addBarList(SelectionArea res, Bars bars, int serie)
		{
			for (int i = 0; i < bars.size(); i++)
			{
				BarWithDepth b = bars.get(i);
				if (b.getSerieNumber() != serie)
					continue;
				Bar bar = b.getBar();
				long xd = b.getX_depth() > 0 && b.getY_depth() > 0 ? b.getX_depth() : 0;
				long yd = b.getX_depth() > 0 && b.getY_depth() > 0 ? b.getY_depth() : 0;
				res = res.add(SelRect.create(bar.getX(), bar.getY() - yd, bar.getW() + xd, bar.getH() + yd));
			}
			return res;
		}

		/// <summary>
		/// Each segment gives the box around it and its depth copy, at least one logical pixel
		/// thick either way so a level segment still shows.
		/// </summary>
		private static SelectionArea addLines(SelectionArea res, LinesWithDepth lines, int serie)
		{
			for (int i = 0; i < lines.size(); i++)
			{
				LineWithDepth l = lines.get(i);
				if (l.getSerieNumber() != serie)
					continue;
				Line line = l.getLine();
				long xd = l.getX_depth() > 0 ? l.getX_depth() : 0;
				long yd = l.getY_depth() > 0 ? l.getY_depth() : 0;
				long x1 = System.Math.Min(line.getX1(), line.getX2());
				long x2 = System.Math.Max(line.getX1(), line.getX2()) + xd;
				long y1 = System.Math.Min(line.getY1(), line.getY2()) - yd;
				long y2 = System.Math.Max(line.getY1(), line.getY2());
				long margin = genrap.reportschema.@base.LengthHelper.calcLogPx(line.getLineStyle().getThickness());
				if (margin < 1)
					margin = 1;
				res = res.add(SelRect.create(x1 - margin, y1 - margin, x2 - x1 + 2 * margin, y2 - y1 + 2 * margin));
			}
			return res;
		}

		private static SelRect boundingBox(Quadrangle q)
		{
			long x1 = System.Math.Min(System.Math.Min(q.getX_tl(), q.getX_tr()), System.Math.Min(q.getX_br(), q.getX_bl()));
			long x2 = System.Math.Max(System.Math.Max(q.getX_tl(), q.getX_tr()), System.Math.Max(q.getX_br(), q.getX_bl()));
			long y1 = System.Math.Min(System.Math.Min(q.getY_tl(), q.getY_tr()), System.Math.Min(q.getY_br(), q.getY_bl()));
			long y2 = System.Math.Max(System.Math.Max(q.getY_tl(), q.getY_tr()), System.Math.Max(q.getY_br(), q.getY_bl()));
			return SelRect.create(x1, y1, x2 - x1, y2 - y1);
		}

		private static SelRect toSel(ChartRect r)
		{
			return SelRect.create(r.getX(), r.getY(), r.getW(), r.getH());
		}
	}
}
