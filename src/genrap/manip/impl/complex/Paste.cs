/*
 * Pastes the clipboard into a report at a place, picking one of three paste routines by clipboard
 * kind. A value clipboard is first wrapped into a content clipboard whose single paragraph holds a
 * parameter reference. That wrapped clipboard is then pasted through the same cut-paragraph path
 * as cut content.
 */
using System;
using genrap.manip.impl.complex;
using genrap.manip.impl.complex.paste;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.complex {
public class Paste {
public static NewManipResult paste(
ERSchema schema, 
RSClipboard clipboard, 
SelectedRemapperArray remapper, 
ReportSchema report, 
RSPlace place, 
NewElemStyle style) {
NewManipResult result;
// An empty clipboard calls no paste routine; a result is built with the EMPTY shape for the given
// place.
if(clipboard.isEmpty()) {
result = PasteResult.build(report, ManipShape.EMPTY, place);
}
else if(clipboard.isContent()) {
// Content clipboards carry a cut-paragraph flag: when it is set the content goes through
// CutParPaste, otherwise through ContentPaste with its final argument true.
if(clipboard.asContent().getCutPar()) {
result = CutParPaste.paste(schema, clipboard.asContent(), remapper, report, place);
}
else {
result = ContentPaste.paste(schema, clipboard.asContent(), remapper, report, place, true);
}
}
else if(clipboard.isEntityPart()) {
result = EntityPaste.paste(schema, style, clipboard.asEntityPart(), remapper, report, place);
}
else if(clipboard.isValue()) {
// Value clipboards are converted by mkValueClip, so values and cut-paragraph content share
// CutParPaste.
result = CutParPaste.paste(schema, mkValueClip(clipboard.asValue(), style), remapper, report, place);
}
else {
// Any clipboard that is none of empty, content, entity part or value throws an inconsistent-schema
// error.
throw ManipErrors.inconsistentSchema();
}
return result;
}
private static ContentClipboardExt mkValueClip(
ValueClipboardExt type, 
NewElemStyle style) {
// The same name keys the ValueTails entry and names the ValueExpr parameter, so the pasted
// expression refers to the clipboard value's tail; the entity tails stay empty.
String paramName = RemapperUtil.getValueClipParamName();
ClipboardDataContext context = ClipboardDataContext.create(EntityTails.EMPTY, ValueTails.EMPTY.put(paramName, type.getTail()));
ValueExpr valueExpr = ValueExpr.createValueParam(paramName);
RSContent content = mkContent(style, valueExpr);
return ContentClipboardExt.create(context, content, (ReportProperties)null, true, (String)null);
}
private static RSContent mkContent(
NewElemStyle style, 
ValueExpr expr) {
return mkContent(mkPar(expr, style, "varref_ident"));
}
private static RSContent mkContent(
RSContentElem elem) {
return ContentHelper.createWith(elem);
}
private static RSContentElem mkPar(
ValueExpr expr, 
NewElemStyle style, 
String qid) {
// The expression is wrapped as a global query-variable reference under id qid, formatted plain
// with no break symbol, in the style's font.
RSParElem parElem = RSParElem.create(style.getFont(), RSParElemKind.mkExpr(Expr.create(qid, ExprKind.createGlobal(RSQueryVarRef.create(expr))), Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()))));
// The new element becomes the only element of a paragraph otherwise built from the style.
return RSContentElem.createPar(createEmptyPar(style).setElems(RSParElems.EMPTY.add(parElem)));
}
private static RSPar createEmptyPar(
NewElemStyle style) {
// Starts with no tab positions and no elements; margin, border, alignment, direction, spacing,
// indent, border thickness and background all come from the style.
return RSPar.create(style.getFont(), RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), RSParElems.EMPTY, style.getAddBorderThickness(), style.getBackgroundStyle());
}
}
}
