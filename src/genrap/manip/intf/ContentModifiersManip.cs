/*
 * Declares operations on the content modifiers of a selection: adding one with a title and a style
 * modifier, and removing, moving, changing or going to one by index. It also declares reads that
 * return the selection or the expression environment a ContentSelPtr points to. The editing
 * methods take breaks and carets and return a ManipResult, and the methods that build or change a
 * condition also take the ERSchema and UFNames.
 */
using System;
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface ContentModifiersManip
{
/// <summary>
/// The two add overloads differ only in whether the expression comes as source text or as a ready
/// Expr. gridCells is a java.lang.Boolean reference, so callers can pass null as well as true or
/// false.
/// </summary>
genrap.manip.intf.types.ManipResult add(genrap.reportschema.document.ReportSchema report, System.String title, System.String expr, genrap.reportschema.document.RSStyleModifier smod, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, java.lang.Boolean gridCells);
genrap.manip.intf.types.ManipResult add(genrap.reportschema.document.ReportSchema report, System.String title, genrap.reportschema.document.Expr expr, genrap.reportschema.document.RSStyleModifier smod, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, java.lang.Boolean gridCells);
/// <summary>
/// remove, change and goTo address a modifier by the pair ix and ixx, while move takes a from index
/// and a to index that share one ixx.
/// </summary>
genrap.manip.intf.types.ManipResult remove(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
genrap.manip.intf.types.ManipResult move(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, int from, int to, int ixx, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
genrap.manip.intf.types.ManipResult change(genrap.reportschema.document.ReportSchema report, genrap.reportschema.CondSelModifierInfo mod, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);
genrap.reportschema.selAndPtrs.RSSel getModifierSelection(genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.ContentSelPtr ptr);
genrap.manip.intf.types.ManipResult goTo(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
genrap.odl.intf.types.query.ExtendedEnv getCurrentExtendedEnv(genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.ContentSelPtr selPtr);
}
}
