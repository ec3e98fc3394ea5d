/*
 * Reports whether a named entity parameter can be removed, by delegating to
 * RemoveEntityChecker.canRemove with the schema and report.
 */
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using genrap.manip.impl.complex;
using genrap.manip.intf;

namespace genrap.manip.impl
{
	public class EntityManipImpl : EntityManip
	{
		public virtual bool canRemoveEntityParam(ERSchema schema, ReportSchema report, string paramName)
		{
			return RemoveEntityChecker.canRemove(schema, report, paramName);
		}
	}
}
