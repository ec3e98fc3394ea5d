/*
 * Generic tree navigation over layout regions: indexed child, parent, index, rectangle, owning
 * page and typed variant.
 */
namespace genrap.geom.ldom.intf
{
    [com.ms.vjsharp.cor.JavaInterface]public interface Region
	{
		LDOM.RegionVariant asVariant();
		genrap.geom.geom_doc.Rect getRect();
		int size();
		Region tryGetChild(int ix);
		Region tryGetParent();
		int getIx();
		LDOM.LPageObj getPage();
	}
}
