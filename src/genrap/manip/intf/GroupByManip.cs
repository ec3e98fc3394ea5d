/*
 * Declares grouping operations on a report: reading the value or link expression under a
 * selection, grouping by an item, adding and removing group items, ungrouping, and reading or
 * changing the group-by expression of a base reference. The tryGet methods read from a selection,
 * the action methods take a GroupCmdItem or a GroupByExpr, and the can methods are bool checks on
 * the same report and caret or selection.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface GroupByManip
{
/// <summary>
/// Each value and link read comes as a plain form and a ToAddGroupItem form with the same
/// parameters; only the name says which command the result is read for.
/// </summary>
genrap.reportschema.ValueExprWithFormat tryGetExpr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel);
genrap.reportschema.ValueExprWithFormat tryGetExprToAddGroupItem(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel);
genrap.reportschema.GroupCmdEntityItemWithFormat tryGetLinkExpr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel);
genrap.reportschema.GroupCmdEntityItemWithFormat tryGetLinkExprToAddGroupItem(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel);
/// <summary>
/// groupBy is the only method here that takes a StratificationDateExpr. Like groupByExpr, it finds
/// its target by a selection, while addGroupItem, ungroup and removeGroupItem use a caret.
/// </summary>
genrap.manip.intf.types.ManipResult groupBy(genrap.reportschema.selAndPtrs.RSSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.GroupCmdItem expr, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray array, genrap.manip.intf.types.NewElemStyle style, genrap.manip.intf.types.StratificationDateExpr stratExpr);
genrap.manip.intf.types.ManipResult addGroupItem(genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.GroupCmdItem expr, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray array, genrap.manip.intf.types.NewElemStyle style);
bool canUngroup(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret);
genrap.manip.intf.types.ManipResult ungroup(genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray array);
/// <summary>
/// canUngroup and canRemoveGroupItem take the same report and caret as ungroup and removeGroupItem,
/// so a caller can test before acting. removeGroupItem also needs the ERSchema.
/// </summary>
bool canRemoveGroupItem(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret);
genrap.manip.intf.types.ManipResult removeGroupItem(genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema er);
genrap.odl.intf.types.expr.GroupByExpr tryGetBaseRefGroupByExpr(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel);
genrap.manip.intf.types.ManipResult changeBaseRefGroupByExpr(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.odl.intf.types.expr.GroupByExpr gbExpr, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
/// <summary>
/// The candidate GroupByExpr is an argument, so the answer can depend on the new expression and not
/// only on the selection.
/// </summary>
bool canChangeBaseRefGroupByExpr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel rsSel, genrap.odl.intf.types.expr.GroupByExpr expr);
genrap.manip.intf.types.ManipResult groupByExpr(genrap.reportschema.selAndPtrs.RSSel sel, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.expr.GroupByExpr expr, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.NewElemStyle style);
/// <summary>
/// tryGetGroupItemsFromSelection and tryGetItemsFromSelection take the same three values in the
/// same order and differ only in name.
/// </summary>
genrap.odl.intf.types.expr.GroupByExpr tryGetGroupItemsFromSelection(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.selAndPtrs.RSSel sel);
genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.selAndPtrs.RSSel sel);
}
}
