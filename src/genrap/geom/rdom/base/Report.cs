/*
 * Wraps the root of a report object model built from a report schema and its data context, and
 * resolves content pointers against that root. The kind part of a pointer selects the main
 * content, a header or a footer, and the rest of the pointer is walked from there.
 */
using genrap.geom.intf.types;
using genrap.geom.rdom.impl;
using genrap.geom.rdom.intf;
using genrap.geom.data;
using global::genrap.geom.data.expr;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.geom.rdom.@base {

  public class Report {

    private readonly RDOM.ReportRoot root;

    public Report(ReportWithData rd, ExprEnv env) {
      // This overload passes the expression environment to the data context; the other
      // constructors take the context as given or build it from the data alone.
      this.root = new ReportRootImpl(rd.getReport(), DataContext.create(rd.getData(), env));
    }

    public Report(ReportWithData rd) {
      this.root = new ReportRootImpl(rd.getReport(), DataContext.create(rd.getData()));
    }

    public Report(ReportSchema report, DataContext data) {
      this.root = new ReportRootImpl(report, data);
    }

    public Report(RDOM.ReportRoot root) {
      this.root = root;
    }

    public virtual RDOM.ReportRoot getRoot() {
      return root;
    }

    public virtual RDOM.ContentNode getContentNode(RSReportContPtr prefix) {
      RDOM.ContentNode con = this.tryGetTopContent(prefix.getKind());
      // A header or footer missing for the pointer's kind fails here instead of returning null.
      Err.ensure(con != null);
      return ContentEdgeUtils.getContentNode(con, prefix.getPtr());
    }

    public virtual RDOM.ContentNode tryGetTopContent(ReportElemPtr kind) {
      RDOM.ContentNode result;
      if (kind.isMainContent()) {
        result = root.getContent();
      } else if (kind.isFooter()) {
        // Header and footer lookups go through try methods, whose null result getContentNode
        // rejects.
        result = root.tryGetFooter(kind.asFooter());
      } else if (kind.isHeader()) {
        result = root.tryGetHeader(kind.asHeader());
      } else {
        throw Err.errM(kind);
      }
      return result;
    }

  }

}
