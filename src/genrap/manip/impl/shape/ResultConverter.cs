/*
 * Converts a NewManipResult to a ManipResult by letting a ShapeApplier apply its shape to the
 * given breaks and carets, then packing the remapped ones with the report, caret and expression
 * result.
 */
using genrap.manip.impl.shape.impl;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
using genrap.reportschema;
namespace genrap.manip.impl.shape
{
	public class ResultConverter
	{
		public static ManipResult convert(NewManipResult res, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			ShapeApplier sa = new ShapeApplier(breaks, carets);
			sa.map(res.getShape());
			
			return ManipResult.create(res.getReport(), sa.getBreaks(), res.getCaret(), sa.getCarets(), res.getExprResult());
		}
	}
}
