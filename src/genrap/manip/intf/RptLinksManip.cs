/*
 * Declares report link operations: adding a link to an RptLinkDest from a selection, modifying or
 * removing a link, and reading the current links, a link's selection and the data mappings. remove
 * and getLinkSelection address a link by ContentSelPtr, the pointer type ContentModifiersManip
 * uses for modifiers.
 */
using System;
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface RptLinksManip
{
genrap.manip.intf.types.ManipResult add(genrap.reportschema.document.ReportSchema report, System.String title, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RptLinkDest linkDest, genrap.odl.intf.types.erschema.ERSchema erSchema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
/// <summary>
/// Takes no selection or pointer; the target and the change both come from the ManipLinkModifier.
/// </summary>
genrap.manip.intf.types.ManipResult modify(genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.ManipLinkModifier modifier, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.RSLinePtrs pageBreaks, genrap.manip.intf.types.RSDualCaretArray carets);
genrap.manip.intf.types.ManipResult remove(genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.ContentSelPtr csPtr, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
genrap.reportschema.document.RSContentLinksPath getCurrentLinks(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel);
genrap.reportschema.selAndPtrs.RSSel getLinkSelection(genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.ContentSelPtr contentSelPtr);
/// <summary>
/// Takes a UserdefERSchema rather than the plain ERSchema, together with the current selection and
/// the RSEntityParams to map.
/// </summary>
genrap.reportschema.DataRemapperArray getMappings(genrap.odl.intf.types.erschema.UserdefERSchema ufErSchema, genrap.reportschema.selAndPtrs.RSSel curSel, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSEntityParams paramsToMap, genrap.ufn.intf.types.UFNames ufn);
/// <summary>
/// Looks up by caret and returns a ContentLinkWithPtr.
/// </summary>
genrap.manip.intf.types.ContentLinkWithPtr tryFindContentLink(genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.document.ReportSchema report);
}
}
