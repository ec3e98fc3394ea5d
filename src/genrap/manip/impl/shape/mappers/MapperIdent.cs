/*
 * Returns each caret and line pointer unchanged, so it can stand wherever an AllMapper is needed
 * without moving anything.
 */
namespace genrap.manip.impl.shape.mappers
{
	using genrap.manip.impl.shape.intf;

	using genrap.reportschema;
	using genrap.reportschema.selAndPtrs;
	
	public class MapperIdent : genrap.manip.impl.shape.intf.AllMapper
	{
		
		public virtual RSCaret map(RSCaret caret)
		{
			return caret;
		}
		
		public virtual RSLinePtr tryMap(RSLinePtr pBr)
		{
			return pBr;
		}
	}
}
