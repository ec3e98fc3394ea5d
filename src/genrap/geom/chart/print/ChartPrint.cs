/*
 * Renders a chart with its data to an image description in three steps: layout with the given font
 * metrics, a region update called with 0L for both long arguments, then drawing.
 */
namespace genrap.geom.chart.print
{
	/// <summary>
	/// Chuyển đổi VChart -> Bitmap
	/// </summary>
	public class ChartPrint
	{
		public static genrap.renderschema.ImageDesc printChart(genrap.geom.chart.intf.types.desc.ChartWithData chart, genrap.geom.fontms.FontMS fms)
		{
			genrap.geom.chart.intf.types.doc.VChartRgn vrgna = genrap.geom.chart.layout.VChartLayouter.layout(chart, fms, false);
			vrgna = genrap.geom.chart.intf.VChartRgnUpdater.updateRgn(vrgna, 0L, 0L);
			genrap.renderschema.ImageDesc imgDesc;
			imgDesc = genrap.geom.chart.draw.VChartDraw.drawVChart(vrgna);
			return imgDesc;
		}
		public ChartPrint()
		{
		}
	}
}
