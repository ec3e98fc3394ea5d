/*
 * Decides whether the parameter named paramName can be removed from the report. It runs two walks
 * over the report with one DataWalker and one initial query environment. The first walk collects
 * expressions, and the second checks the parameter against them.
 */
using System;
using genrap.manip.impl.common;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.data;
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
namespace genrap.manip.impl.complex {
public class RemoveEntityChecker {
public static Boolean canRemove(
ERSchema schema, 
ReportSchema report, 
String paramName) {
DataWalker walker = new DataWalker(schema);
// The initial environment holds the report's entity and value parameters and no iterators.
QueryEnv queryEnv = DataContextUtil.createInitialEnv(schema, DataContext.create(report.getEntityParams(), report.getValueParams(), RSIterRefArray.EMPTY));
ExpressionExtractorVisitor extractor = new ExpressionExtractorVisitor();
// This extraction walk must run first, because the checker is built from its result.
walker.walk(queryEnv, report, extractor);
RemoveEntityCheckerVisitor checker = new RemoveEntityCheckerVisitor(paramName, extractor.getResult());
walker.walk(queryEnv, report, checker);
return checker.getResult();
}
}
}
