/*
 * Gives one static entry point for text editing on a report: backspace and delete at a caret,
 * expression lookups, and changes to expressions, parameter names and formats. Every method but
 * the id-based getExprInfo forwards straight to a class in the text package. That method resolves
 * the id to an expression pointer before delegating.
 */
using System;
using genrap.manip.impl.complex.text;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.intf.types;
using ExprFormat = genrap.reportschema.document.ExprFormat;
namespace genrap.manip.impl.complex {
public class TextChangesManip {
public static NewManipResult processBackspace(
ReportSchema report, 
ERSchema schema, 
RSCaret caret) {
// Backspace and delete both act on a caret rather than a selection.
return BackspaceKeyManip.processBackspace(report, schema, caret);
}
public static NewManipResult processDelete(
ReportSchema report, 
ERSchema schema, 
RSCaret caret) {
return DeleteKeyManip.processDelete(report, schema, caret);
}
public static ExprOption getExprInfo(
ERSchema schema, 
ReportSchema report, 
RSSel sel) {
return ExprInfoManip.getExprInfo(schema, report, sel);
}
public static ExprOption getExprInfo(
ERSchema schema, 
ReportSchema report, 
RSExprPtr exprPtr) {
return ExprInfoManip.getExprInfo(schema, report, exprPtr);
}
public static ExprOption getExprInfo(
ERSchema schema, 
ReportSchema report, 
String id) {
// An id that matches no expression gives null here; that case returns a none option instead of
// calling ExprInfoManip.
RSExprPtr exprPtr = ExpressionSearcher.tryFindExpr(id, report);
ExprOption result;
if(exprPtr == null) {
result = ExprOption.createNone();
}
else {
result = ExprInfoManip.getExprInfo(schema, report, exprPtr);
}
return result;
}
public static RSExprPtr tryGetExprPtr(
ReportSchema report, 
RSSel sel) {
return PtrConverter.tryGetExprPtr(report, sel);
}
public static NewManipResult changeExpr(
ERSchema schema, 
String expr, 
ReportSchema report, 
String baseExprId, 
String newExprId, 
UFNames ufn) {
// Both the base and the new expression ids are forwarded, with the user function names used to
// read the expression text.
return ExprManip.changeExpr(schema, expr, report, baseExprId, newExprId, ufn);
}
public static NewManipResult changeParamsNames(
ReportSchema report, 
NamesDict entNames, 
NamesDict valNames) {
return ExprManip.changeParamsNames(report, entNames, valNames);
}
/// <summary>
/// ExprFormat names the genrap.reportschema.document type through the alias among the usings, not
/// any other imported ExprFormat.
/// </summary>
public static NewManipResult changeExprFormat(
ExprFormat format, 
ReportSchema report, 
RSSel sel) {
return ExprManip.changeExprFromat(format, report, sel);
}
}
}
