/*
 * Sets a table's column widths. It validates the report and line breaks, then applies the new
 * horizontal dimensions through ColumnWidth at the given container and content position. Finally
 * it converts the outcome with the breaks and carets and validates the returned result.
 */
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.shape;
using genrap.manip.impl.simple;
using genrap.manip.impl.validator;
using genrap.manip.intf;
using genrap.manip.intf.types;

namespace genrap.manip.impl
{
	public class ColumnWidthManipImpl : ColumnWidthManip
	{
		public virtual ManipResult setColumnWidth(ReportSchema report, RSReportContPtr ptr, int contentPos, TableHDims newHDims, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks);
			ManipResult result = ResultConverter.convert(ColumnWidth.setColumnWidth(report, ptr, contentPos, newHDims), breaks, carets);
			return Validator.validate(result);
		}
	}
}
