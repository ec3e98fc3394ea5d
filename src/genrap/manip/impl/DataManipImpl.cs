/*
 * Looks up the data pointer behind an expression pointer by delegating to DataWalk.tryGetDataPtr,
 * with no validation step.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.complex;
using genrap.manip.intf;
using genrap.manip.intf.types;

namespace genrap.manip.impl
{
	public class DataManipImpl : DataManip
	{
		public virtual DataPtr tryGetDataPtr(ReportSchema report, RSExprPtr exprPtr)
		{
			return DataWalk.tryGetDataPtr(report, exprPtr);
		}
	}
}
