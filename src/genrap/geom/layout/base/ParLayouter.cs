/*
 * Takes the same paragraph inputs, and returns the same SingleParRgn, as
 * ElemLayouter.tryLayoutPar, with no chart method.
 */
namespace genrap.geom.layout.@base
{
    [com.ms.vjsharp.cor.JavaInterface]public interface ParLayouter
	{
		genrap.geom.intf.cache.layout.types.SingleParRgn tryLayout(genrap.geom.rdom.intf.RDOM.ParNode node, genrap.geom.layout.typeset.LayDim dim, genrap.geom.data.formating.ParSelAccessor sel, genrap.reportschema.ParLinePtr ptr, genrap.geom.intf.cache.layout.types.LParLinePtr nextBreakOrNull, bool showHidden);
	}
}
