/*
 * Maps editor positions. map turns an RSCaret into an RSCaret, and tryMap turns an RSLinePtr,
 * whose parameter name allows null, into an RSLinePtr.
 */
using genrap.manip.impl.shape.intf;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.shape.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface AllMapper
	{

		genrap.reportschema.selAndPtrs.RSCaret map(genrap.reportschema.selAndPtrs.RSCaret caret);

		genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pBrOrNull);

	}
}
