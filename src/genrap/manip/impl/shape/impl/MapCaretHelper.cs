/*
 * Maps one caret through a freshly built mapper: MapperGroupBy for a group-by at the given
 * container pointer and position, or MapperUngroup for an ungroup, which also takes the element
 * pointer.
 */
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.shape.mappers;
namespace genrap.manip.impl.shape.impl
{
	public class MapCaretHelper
	{
		public static RSCaret mapCaretGroupBy(RSCaret caret, RSReportContPtr ptr, int pos)
		{
			
			MapperGroupBy mapper = new MapperGroupBy(ptr, pos);
			return mapper.map(caret);
		}
		
		public static RSCaret mapCaretUngroup(RSCaret caret, RSReportContPtr ptr, int pos, RSContentElemPtr elemPtr)
		{
			
			MapperUngroup mapper = new MapperUngroup(ptr, pos, elemPtr);
			return mapper.map(caret);
		}
	}
}
