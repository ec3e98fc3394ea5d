/*
 * Builds the top-level view of a report by combining the schema and data context into a Report and
 * fixing the usable context size once in the constructor. The content and headers nodes are
 * created fresh from the report root on each call, and they share the text metrics and that
 * context size.
 */
using genrap.reportschema.@base;
using genrap.geom.common;
using genrap.reportschema.document;
using genrap.geom.rdom.@base;
using genrap.geom.data;
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.evdom.helpers.types;
using genrap.geom.converter.evdom.helpers;
using genrap.geom.data.formating;
using ContentNode = genrap.geom.rdom.intf.RDOM.ContentNode;
using EVReport = genrap.geom.converter.evdom.intf.EVDOM.EVReport;
using EVContentNode = genrap.geom.converter.evdom.intf.EVDOM.EVContentNode;
using EVHeadersNode = genrap.geom.converter.evdom.intf.EVDOM.EVHeadersNode;

namespace genrap.geom.converter.evdom.impl {
public class EVReportImpl : EVReport {
				private readonly Report report;
				private readonly TextMetrics tm;
				private readonly Dim contextDim;
				private readonly ReportProperties reportProps;

				public EVReportImpl(ReportSchema report, DataContext dataContext, TextMetrics tm,
					Length maxContextDimOrNull, Dim contextDimOrNull) {

					this.report = new Report(report, dataContext);
					this.tm = tm;
					// An explicit context size takes precedence over one derived from the report
					// schema, and both are passed together with the same maximum.
					if (contextDimOrNull == null) {
						this.contextDim = ContextDim.getContextDim(report, maxContextDimOrNull);
					} else {
						this.contextDim = ContextDim.getContextDim(contextDimOrNull, maxContextDimOrNull);
					}
					this.reportProps = ReportProperties.create(report.getPageSize(), 
						report.getMargin(), report.getDefHTabSize());
				}

				virtual public ReportProperties getProperties() {
					return reportProps;
				}

				virtual public EVContentNode getContent() {
					ContentNode contentNode = report.getRoot().getContent();
					ContentSelAccessor emptyAcc = ContentSelAccessor.createEmpty();
					// Content starts with an empty selection accessor and no parent link.
					return new EVContentNodeImpl(contentNode, tm, emptyAcc, contextDim, null);
				}

				virtual public EVHeadersNode getHeaders() {
					return new EVHeadersNodeImpl(report.getRoot(), tm, contextDim);
				}

}
}
