/*
 * A text region is either a paragraph or a chart, chosen by is/as pairs, with lines indexed up to
 * size.
 */
namespace genrap.geom.ldom.intf
{
    [com.ms.vjsharp.cor.JavaInterface]public interface TextRegion
	{
		bool isPar();
		bool isChart();
		LDOM.ParRegion asPar();
		LDOM.ChartRegion asChart();

		LDOM.ContentElemRegion getParent();
		LDOM.TextLineRegion getLine(int ix);
		Region getRegion();
		int size();
	}
}
