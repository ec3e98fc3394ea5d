/*
 * Produces the expression text for a report. It extracts the report's expressions against the ER
 * schema and wraps them in a printer that also knows the function names. A DataWalker then visits
 * the report with that printer, starting from an empty query environment, and the visitor's
 * accumulated result is returned.
 */
using ocean.common;
using genrap.manip.impl.common;
using genrap.manip.impl.common.visitors;
using genrap;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;

namespace genrap.manip.impl.expr {

public class ExprPrettyPrinter {
  public static ExprsText
  print(ReportSchema report, ERSchema schema, UFNames ufn) {
    DataWalker walkTest = new DataWalker(schema);

    ExprDict exprs = ExpressionExtractor.extract(report, schema);

    ExprPrettyPrinterVisitor.Printer printer = new ExprPrinter(ufn, schema, exprs);
    ExprPrettyPrinterVisitor walk = new ExprPrettyPrinterVisitor(printer);

    walkTest.walk(
      QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY),
      report, walk
    );

    return walk.getResult();
  }

  /// <summary>
  /// Adapts PrettyExprWriter to the visitor's Printer interface by supplying the stored names,
  /// schema and dictionary with each call.
  /// </summary>
  public class ExprPrinter : ExprPrettyPrinterVisitor.Printer {
    public readonly ExprDict exprs;
    public readonly ERSchema schema;
    public readonly UFNames  ufn;

    public ExprPrinter(UFNames ufn, ERSchema schema, ExprDict exprs) {
      this.ufn    = ufn;
      this.schema = schema;
      this.exprs  = exprs;
    }

    public virtual string print(
      ExprKind expr, QueryEnv env, QueryEnv folioEnv
    ) {
      return PrettyExprWriter.print(
        expr, ufn, schema, env, folioEnv, exprs
      );
    }
  }
}

}
