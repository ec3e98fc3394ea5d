/*
 * Public entry points for moving a caret after a report change: group-by and ungroup delegate to
 * MapCaretHelper with the container pointer and position, and a general ManipShape goes through
 * ShapeApplier.mapCarret.
 */
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.manip.impl.shape.impl;
namespace genrap.manip.impl.shape
{
	public class MapCaretFacade
	{
		public static RSCaret mapCaretGroupBy(RSCaret caret, RSReportContPtr ptr, int pos)
		{
			return MapCaretHelper.mapCaretGroupBy(caret, ptr, pos);
		}


		public static RSCaret mapCaretUngroup(RSCaret caret, RSReportContPtr ptr, int pos, RSContentElemPtr elemPtr)
		{
			return MapCaretHelper.mapCaretUngroup(caret, ptr, pos, elemPtr);
		}
		
		public static RSCaret mapCaret(RSCaret caret, ManipShape shape)
		{
			return ShapeApplier.mapCarret(shape, caret);
		}
	}
}
