/*
 * Lays out a paragraph node into a SingleParRgn, or a chart with its data and font metrics into a
 * VChartRgn; both calls take a show-hidden flag.
 */
namespace genrap.geom.layout.@base
{
    [com.ms.vjsharp.cor.JavaInterface]public interface ElemLayouter
	{
		genrap.geom.intf.cache.layout.types.SingleParRgn tryLayoutPar(genrap.geom.rdom.intf.RDOM.ParNode node, genrap.geom.layout.typeset.LayDim dim, genrap.geom.data.formating.ParSelAccessor sel, genrap.reportschema.ParLinePtr ptr, genrap.geom.intf.cache.layout.types.LParLinePtr nextBreakOrNull, bool showHidden);		
		
		genrap.geom.chart.intf.types.doc.VChartRgn layoutChart(genrap.geom.chart.intf.types.desc.ChartWithData chart, genrap.geom.fontms.FontMS fms, bool showHidden);
	}
}
