/*
 * A single mapping from the pbreak RSLinePtr to an RSLinePtr, through tryMap.
 */
using genrap.manip.impl.shape.intf;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.shape.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface PBreakToplevelMapper
	{

		genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pbreak);

	}
}
