/*
 * Turns a chart region tree, whose parts store positions relative to their parent, into one with
 * absolute positions by adding each parent's already shifted position to its children. updateRgn
 * wraps the region and the outer offset px, py in a one-off instance and calls doUpdateRgn.
 * doUpdateRgn fills in titles, legend, chart body and shadow, then returns the region with its own
 * X and Y shifted. Setter return values are always kept, and optional parts that are null stay
 * null. The chart body's data region, grid and axes take their offsets from the chart region.
 */
using genrap.geom.chart.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.geom.chart.intf {
	public class VChartRgnUpdater
	{
		/// <summary>
		/// Never reassigned, so getX and getY always add the original X and Y, and helpers can call
		/// them repeatedly without applying the offset twice.
		/// </summary>
		private readonly genrap.geom.chart.intf.types.doc.VChartRgn rgn;

		private readonly long px;

		private readonly long py;

		 private VChartRgnUpdater(genrap.geom.chart.intf.types.doc.VChartRgn rgn, long px, long py){
			this.rgn = rgn;
			this.px = px;
			this.py = py;
		}

		/// <summary>
		/// px and py are the absolute position of the region's parent.
		/// </summary>
		public static genrap.geom.chart.intf.types.doc.VChartRgn updateRgn(genrap.geom.chart.intf.types.doc.VChartRgn rgn, long px, long py){
			VChartRgnUpdater u = new VChartRgnUpdater(rgn, px, py);
			return u.doUpdateRgn();
		}

		private genrap.geom.chart.intf.types.doc.VChartRgn doUpdateRgn(){
			VChartRgnUpdater self = this;
			VCTitleRgn titles = self.tryGetTitleRgn();
			VCLegendRgn legend = self.tryGetLegendRgn();
			VCChartRgn chart = self.getChartRgn();
			VCShadow shadow = self.tryGetShadow();
			// The outer region's own X and Y become absolute here; its children were computed from
			// the same getX and getY values.
			return rgn.setX(self.getX()).setY(self.getY()).setTitleRgn(titles).setLegendRgn(legend).setChartRgn(chart).setShadow(shadow);
		}

		/// <summary>
		/// Example: px = 10, region X = 5, title X = 3 and label X = 2 give a title X of 18 and a
		/// label X of 20; Y is built the same way.
		/// </summary>
		private VCTitleRgn tryGetTitleRgn(){
			VChartRgnUpdater self = this;
			VCTitleRgn titlesOrNull = rgn.tryGetTitleRgn();
			VCTitleRgn result;
			if (titlesOrNull == null) {
				result = null;
			}
			else {
				VCTitleRgn titles = titlesOrNull;
				titles = titles.setX(self.getX() + titles.getX()).setY(self.getY() + titles.getY());
				VCLabel t_label = titles.getLabel();
				t_label = t_label.setX(titles.getX() + t_label.getX()).setY(titles.getY() + t_label.getY());
				result = titles.setLabel(t_label);
			}
			return result;
		}

		/// <summary>
		/// The legend is shifted first, and its shadow and each element then use the legend's new
		/// absolute X and Y. Each element's label and picture rectangle add the element's absolute
		/// position.
		/// </summary>
		private VCLegendRgn tryGetLegendRgn(){
			VChartRgnUpdater self = this;
			VCLegendRgn legendOrNull = rgn.tryGetLegendRgn();
			VCLegendRgn result;
			if (legendOrNull == null) {
				result = null;
			}
			else {
				VCLegendRgn legend = legendOrNull;
				legend = legend.setX(self.getX() + legend.getX()).setY(self.getY() + legend.getY());
				VCShadow legend_shadow = self.tryTranslateShadow(legend.tryGetShadow(), legend.getX(), legend.getY());
				legend = legend.setShadow(legend_shadow);
				VCLegendElemRgns l_elemrgns = legend.getElemRgns();
				VCLegendElemRgns l_new_elemrgns = VCLegendElemRgns.EMPTY;
				for (int i = 0, n = l_elemrgns.size(); i < n; i++){
					VCLegendElemRgn ler = l_elemrgns.get(i);
					ler = ler.setX(legend.getX() + ler.getX()).setY(legend.getY() + ler.getY());
					VCLabel lb_label = ler.getLabel();
					lb_label = lb_label.setX(ler.getX() + lb_label.getX()).setY(ler.getY() + lb_label.getY());
					VCLegendPict lb_pict = ler.getPict();
					Rect lb_pict_rect = lb_pict.getRect();
					lb_pict = lb_pict.setRect(lb_pict_rect.setX(ler.getX() + lb_pict_rect.getX()).setY(ler.getY() + lb_pict_rect.getY()));
					l_new_elemrgns = l_new_elemrgns.add(ler.setLabel(lb_label).setPict(lb_pict));
				}
				result = legend.setElemRgns(l_new_elemrgns);
			}
			return result;
		}

		/// <summary>
		/// Shifts the chart by the outer position, then the data region by the chart's absolute
		/// position. Bars and lines inside bar, stacked-bar and line regions are shifted by the
		/// chart position rather than the data region's, as are the grid and axes. Any other data
		/// kind throws.
		/// </summary>
		private VCChartRgn getChartRgn(){
			VChartRgnUpdater self = this;
			VCChartRgn chart = self.rgn.getChartRgn();
			chart = chart.setX(self.getX() + chart.getX()).setY(self.getY() + chart.getY());
			VCDataRgn data = chart.getDataRgn();
			long max_width;
			if (data.isPie()) {
				PieChartRgn pie = data.asPie();
				pie = pie.setX(chart.getX() + pie.getX()).setY(chart.getY() + pie.getY());
				// max_width holds the data region's absolute X; later the more-data label's X is
				// offset by it.
				max_width = pie.getX();
				chart = chart.setDataRgn(VCDataRgn.createPie(pie));
			}
			else if (data.isBar()) {
				BarChartRgn bar = data.asBar();
				bar = bar.setX(chart.getX() + bar.getX()).setY(chart.getY() + bar.getY());
				bar = bar.setSplitBars(self.translateSplitBars(bar.getSplitBars(), chart.getX(), chart.getY()));
				chart = chart.setDataRgn(VCDataRgn.createBar(bar));
				max_width = bar.getX();
			}
			else if (data.isStackedbar()) {
				StackedBarChartRgn bar = data.asStackedbar();
				bar = bar.setX(chart.getX() + bar.getX()).setY(chart.getY() + bar.getY());
				bar = bar.setSplitBars(self.translateSplitBars(bar.getSplitBars(), chart.getX(), chart.getY()));
				chart = chart.setDataRgn(VCDataRgn.createStackedbar(bar));
				max_width = bar.getX();
			}
			else if (data.isLine()) {
				LineChartRgn line = data.asLine();
				line = line.setX(chart.getX() + line.getX()).setY(chart.getY() + line.getY());
				SplitLinesWithDepth split = line.getSplitLines();
				split = split.setLinesBottom(self.translateLinesWithDepth(split.getLinesBottom(), chart.getX(), chart.getY()));
				split = split.setLinesTop(self.translateLinesWithDepth(split.getLinesTop(), chart.getX(), chart.getY()));
				line = line.setSplitLines(split);
				chart = chart.setDataRgn(VCDataRgn.createLine(line));
				max_width = line.getX();
			}
			else {
				throw Err.errM(data);
			}
			chart = chart.setGrid(self.translateGrid(chart.getGrid(), chart.getX(), chart.getY()));
			chart = chart.setXAxisRgns(self.tryTranslate(chart.tryGetXAxisRgns(), chart.getX(), chart.getY()));
			chart = chart.setYAxisRgns(self.tryTranslate(chart.tryGetYAxisRgns(), chart.getX(), chart.getY()));
			VCLabel moreDataOrNull = chart.tryGetIsMoreData();
			if (moreDataOrNull != null) {
				VCLabel moreData = moreDataOrNull;
				// The more-data label's X adds the data region's absolute X, and its Y adds the
				// chart's.
				moreData = moreData.setX(moreData.getX() + max_width).setY(moreData.getY() + chart.getY());
				chart = chart.setIsMoreData(moreData);
			}
			return chart;
		}

		/// <summary>
		/// Null axis regions are returned as null. The axis region, values region and optional
		/// label region each add px and py. Value labels add the values region's absolute position,
		/// and the axis label adds the label region's.
		/// </summary>
		private VCAxisRgns tryTranslate(VCAxisRgns xrgnsOrNull, long px, long py){
			VChartRgnUpdater self = this;
			if (xrgnsOrNull != null) {
				VCAxisRgn xrgn = xrgnsOrNull.getAxisRgn();
				xrgn = xrgn.setX(px + xrgn.getX()).setY(py + xrgn.getY());
				Line xrgn_line = self.translateLine(xrgn.getAxis(), px, py);
				xrgn = xrgn.setAxis(xrgn_line);
				VCAxisValuesRgn xvrgn = xrgnsOrNull.getAxisValuesRgn();
				xvrgn = xvrgn.setX(px + xvrgn.getX()).setY(py + xvrgn.getY());
				VCLabels tmplabels = xvrgn.getLabels();
				VCLabels newXValueLabels = VCLabels.EMPTY;
				for (int i = 0, n = tmplabels.size(); i < n; i++){
					VCLabel l = tmplabels.get(i);
					newXValueLabels = newXValueLabels.add(l.setX(xvrgn.getX() + l.getX()).setY(xvrgn.getY() + l.getY()));
				}
				xvrgn = xvrgn.setLabels(newXValueLabels);
				VCAxisLabelRgn lrgnOrNull = xrgnsOrNull.tryGetAxisLabelRgn();
				if (lrgnOrNull != null) {
					VCAxisLabelRgn lrgn = lrgnOrNull;
					lrgn = lrgn.setX(px + lrgn.getX()).setY(py + lrgn.getY());
					VCLabel lrgn_label = lrgn.getLabel();
					lrgn_label = lrgn_label.setX(lrgn.getX() + lrgn_label.getX()).setY(lrgn.getY() + lrgn_label.getY());
					lrgn = lrgn.setLabel(lrgn_label);
					lrgnOrNull = lrgn;
				}
				xrgnsOrNull = VCAxisRgns.create(xrgn, xvrgn, lrgnOrNull);
			}
			return xrgnsOrNull;
		}

		/// <summary>
		/// Left and bottom walls, when present, have their lines and quadrangle shifted; the x and
		/// y grid line lists are optional and are shifted only when present.
		/// </summary>
		private VCGridWithDepth translateGrid(VCGridWithDepth gridWithDepth, long px, long py){
			VChartRgnUpdater self = this;
			VCGrid grid = gridWithDepth.getGrid();
			VCGridWall leftWall = gridWithDepth.tryGetLeftWall();
			if (leftWall != null) {
				leftWall = leftWall.setLines(self.translateLines(leftWall.getLines(), px, py));
				leftWall = leftWall.setWall(self.translateQuadrangle(leftWall.getWall(), px, py));
			}
			VCGridWall bottomWall = gridWithDepth.tryGetBottomWall();
			if (bottomWall != null) {
				bottomWall = bottomWall.setLines(self.translateLines(bottomWall.getLines(), px, py));
				bottomWall = bottomWall.setWall(self.translateQuadrangle(bottomWall.getWall(), px, py));
			}
			Lines xgridlineOrNull = grid.tryGetXlines();
			if (xgridlineOrNull != null) {
				xgridlineOrNull = self.translateLines(xgridlineOrNull, px, py);
			}
			Lines ygridlineOrNull = grid.tryGetYlines();
			if (ygridlineOrNull != null) {
				ygridlineOrNull = self.translateLines(ygridlineOrNull, px, py);
			}
			grid = grid.setXlines(xgridlineOrNull).setYlines(ygridlineOrNull);
			return gridWithDepth.setGrid(grid).setBottomWall(bottomWall).setLeftWall(leftWall);
		}

		/// <summary>
		/// Builds a new list in the same order; each entry's depth data is kept and only its line
		/// is moved.
		/// </summary>
		private LinesWithDepth translateLinesWithDepth(LinesWithDepth lines, long px, long py){
			VChartRgnUpdater self = this;
			LinesWithDepth res = LinesWithDepth.EMPTY;
			for (int i = 0, n = lines.size(); i < n; i++){
				LineWithDepth l = lines.get(i);
				Line new_l = self.translateLine(l.getLine(), px, py);
				res = res.add(l.setLine(new_l));
			}
			return res;
		}

		private Lines translateLines(Lines lines, long px, long py){
			VChartRgnUpdater self = this;
			Lines ret = Lines.EMPTY;
			for (int i = 0, n = lines.size(); i < n; i++){
				ret = ret.add(self.translateLine(lines.get(i), px, py));
			}
			return ret;
		}

		private SplitBars translateSplitBars(SplitBars split, long px, long py){
			VChartRgnUpdater self = this;
			split = split.setBarsAboveAxe(self.translateBars(split.getBarsAboveAxe(), px, py));
			split = split.setBarsUnderAxe(self.translateBars(split.getBarsUnderAxe(), px, py));
			return split;
		}

		/// <summary>
		/// Only each bar's X and Y are shifted; the depth wrapper is kept.
		/// </summary>
		private Bars translateBars(Bars bars, long px, long py){
			Bars t = Bars.EMPTY;
			for (int i = 0, n = bars.size(); i < n; i++){
				BarWithDepth bwd = bars.get(i);
				Bar b = bwd.getBar();
				b = b.setX(px + b.getX()).setY(py + b.getY());
				t = t.add(bwd.setBar(b));
			}
			return t;
		}

		/// <summary>
		/// All four corners get the same offset.
		/// </summary>
		private Quadrangle translateQuadrangle(Quadrangle q, long px, long py){
			q = q.setX_tl(px + q.getX_tl());
			q = q.setY_tl(py + q.getY_tl());
			q = q.setX_tr(px + q.getX_tr());
			q = q.setY_tr(py + q.getY_tr());
			q = q.setX_bl(px + q.getX_bl());
			q = q.setY_bl(py + q.getY_bl());
			q = q.setX_br(px + q.getX_br());
			q = q.setY_br(py + q.getY_br());
			return q;
		}

		/// <summary>
		/// Adds px to both x ends and py to both y ends, and keeps the line style.
		/// </summary>
		private Line translateLine(Line line, long px, long py){
			return Line.create(px + line.getX1(), py + line.getY1(), px + line.getX2(), py + line.getY2(), line.getLineStyle());
		}

		private long getY(){
			long y = this.py + this.rgn.getY();
			return y;
		}

		private long getX(){
			long x = this.px + this.rgn.getX();
			return x;
		}

		/// <summary>
		/// Returns null when there is no shadow; otherwise both lines are shifted by the same
		/// offset.
		/// </summary>
		private VCShadow tryTranslateShadow(VCShadow shadowOrNull, long px, long py){
			VChartRgnUpdater self = this;
			VCShadow result;
			if (shadowOrNull != null) {
				Line shad_bottom = shadowOrNull.getBottom();
				Line shad_right = shadowOrNull.getRight();
				result = VCShadow.create(self.translateLine(shad_right, px, py), self.translateLine(shad_bottom, px, py));
			}
			else {
				result = null;
			}
			return result;
		}

		/// <summary>
		/// The region's own shadow is shifted by the region's absolute position.
		/// </summary>
		private VCShadow tryGetShadow(){
			VChartRgnUpdater self = this;
			return self.tryTranslateShadow(rgn.tryGetShadow(), self.getX(), self.getY());
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
}
