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
/// <summary>
/// Forwards text edits and expression queries to the managers in the text package.
/// </summary>
public class TextChangesManip {
public static NewManipResult processBackspace(
ReportSchema report, 
ERSchema schema, 
RSCaret caret) {
NewManipResult result = BackspaceKeyManip.processBackspace(report, schema, caret);
return result;
}
public static NewManipResult processDelete(
ReportSchema report, 
ERSchema schema, 
RSCaret caret) {
NewManipResult result = DeleteKeyManip.processDelete(report, schema, caret);
return result;
}
public static ExprOption getExprInfo(
ERSchema schema, 
ReportSchema report, 
RSSel sel) {
ExprOption result = ExprInfoManip.getExprInfo(schema, report, sel);
return result;
}
public static ExprOption getExprInfo(
ERSchema schema, 
ReportSchema report, 
RSExprPtr exprPtr) {
ExprOption result = ExprInfoManip.getExprInfo(schema, report, exprPtr);
return result;
}
/// <summary>
/// An id that matches no expression in the report gives an empty option rather than an error.
/// </summary>
public static ExprOption getExprInfo(
ERSchema schema, 
ReportSchema report, 
String id) {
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
RSExprPtr result = PtrConverter.tryGetExprPtr(report, sel);
return result;
}
/// <summary>
/// The new expression text replaces the one with baseExprId and is stored under newExprId.
/// </summary>
public static NewManipResult changeExpr(
ERSchema schema, 
String expr, 
ReportSchema report, 
String baseExprId, 
String newExprId, 
UFNames ufn) {
NewManipResult result = ExprManip.changeExpr(schema, expr, report, baseExprId, newExprId, ufn);
return result;
}
public static NewManipResult changeParamsNames(
ReportSchema report, 
NamesDict entNames, 
NamesDict valNames) {
NewManipResult result = ExprManip.changeParamsNames(report, entNames, valNames);
return result;
}
public static NewManipResult changeExprFormat(
ExprFormat format, 
ReportSchema report, 
RSSel sel) {
NewManipResult result = ExprManip.changeExprFromat(format, report, sel);
return result;
}
}
}
