/*
 * Declares one check on whether the named entity parameter can be removed, given the ERSchema and
 * the report.
 */
using System;
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface EntityManip
{
bool canRemoveEntityParam(genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, System.String paramName);
}
}
