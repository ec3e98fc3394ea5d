/*
 * Declares three ways to insert starting report content at a caret from an entity name and a
 * StringArray of attributes: a grid, a form and a simple list. All three take the same report,
 * caret, NewElemStyle, breaks, carets, ERSchema and UFNames, and return a ManipResult.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface InitReportManip
{
/// <summary>
/// Only insertGrid takes an InitReportList.
/// </summary>
genrap.manip.intf.types.ManipResult insertGrid(string entity, genrap.reportschema.document.StringArray attrs, genrap.reportschema.document.InitReportList list, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFNames ufn);
/// <summary>
/// Only insertForm takes a paramName string.
/// </summary>
genrap.manip.intf.types.ManipResult insertForm(string entity, genrap.reportschema.document.StringArray attrs, string paramName, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFNames ufn);
genrap.manip.intf.types.ManipResult insertSimpleList(string entity, genrap.reportschema.document.StringArray attrs, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFNames ufn);
}
}
