/*
 * Lays out a chart title as a region. A static entry point builds a one-use instance from the
 * title settings, available dimensions, text metrics and auto-scale flag, then runs the layout
 * once. The title text is laid out as a centered label, and the result is wrapped with the title
 * area's background and border line. Returns null when the title is not visible.
 */
using genrap.geom.chart.layout.impl.types;
using genrap.geom.chart.types;
using genrap.geom.chart.intf.types.desc;
using genrap.reportschema.document;
using genrap.reportschema.@base;

namespace genrap.geom.chart.layout.impl
{
    public class VCTitleLayouter
    {

        // -----------------------------------------------------------------------------------------

        private readonly RSChartTitle title;
        private readonly TextMetrics tm;
        private readonly Dim dim;
        private readonly bool autoScale;

        // -----------------------------------------------------------------------------------------

        private VCTitleLayouter(RSChartTitle title, Dim dim, TextMetrics tm, bool autoScale)
        {
            this.title = title;
            this.dim = dim;
            this.tm = tm;
            this.autoScale = autoScale;
        }

        // -----------------------------------------------------------------------------------------

        public static VCTitleRgn tryLayout(RSChartTitle title, Dim dim, TextMetrics tm, bool autoScale)
        {
            // The instance is used for this single call only; its fields just carry the arguments
            // into tryDoTitleLayout.
            VCTitleLayouter obj = new VCTitleLayouter(title, dim, tm, autoScale);
            return obj.tryDoTitleLayout();
        }

        // -----------------------------------------------------------------------------------------

        private VCTitleRgn tryDoTitleLayout()
        {
            if (!title.getVisible())
            {
                return null;
            }

            RSChartLabel rsLabel = title.getTitle();
            ChartLabel label = ChartLabel.create(rsLabel.getText(), rsLabel.getFont(), false);
            VCLabel vcLabel = VCLayoutHelper.layoutLabel(dim, tm, label, Align.createCenter(), autoScale);
            // The height is capped at the available height. For example, a label 30 high in a
            // space 20 high yields 20. The width is not capped.
            long h = dim.getH() > vcLabel.getH() ? vcLabel.getH() : dim.getH();

            RSAreaFill rsFill = title.getAreaStyle();
            RSBorderLine line = rsFill.getBorderLine();
            RSChartBackground bckgnd = rsFill.getBackground();
            // The region is placed at (0,0), using the label's width and the capped height.
            VCTitleRgn rgn = VCTitleRgn.create(0, 0, vcLabel.getW(), h, bckgnd, line, vcLabel);

            return rgn;
        }

        // -----------------------------------------------------------------------------------------
    }
}
