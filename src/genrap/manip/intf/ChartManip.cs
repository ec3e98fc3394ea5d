/*
 * Declares the chart operations on a report: creating, editing, restyling, resizing and indenting
 * charts, turning a chart into a grid and a grid into a chart, and queries that check a selection
 * before an edit. Each editing method takes the ReportSchema with the RSLinePtrs breaks and the
 * RSDualCaretArray carets and returns a ManipResult. The query methods return a bool, a ChartDesc,
 * an RSChart or an ExtendedEnv, and take no breaks or carets. Several methods also take the
 * ERSchema and UFNames so that the chart's expressions can be resolved.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface ChartManip
{
/// <summary>
/// createChart and editChart take the same parameter list, so the same caret, schema and ChartDesc
/// arguments can be passed to either one.
/// </summary>
genrap.manip.intf.types.ManipResult createChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart);
bool isInsideChart(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.ReportSchema report);
genrap.manip.intf.types.ManipResult editChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema erSchema, genrap.ufn.intf.types.UFNames ufNames, genrap.reportschema.document.ChartDesc chart);
genrap.manip.intf.types.ManipResult changeChartElemStyle(genrap.reportschema.document.ReportSchema report, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPlace, genrap.reportschema.document.ChartStyleModify chartModify);
genrap.manip.intf.types.ManipResult deleteChartElem(genrap.reportschema.document.ReportSchema report, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr);
/// <summary>
/// tryChartDesc and createChartDescFromGrid take the same four arguments and both yield a
/// ChartDesc, which is the type createChart, editChart and changeGridIntoChart accept.
/// </summary>
genrap.reportschema.document.ChartDesc tryChartDesc(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);
genrap.manip.intf.types.ManipResult changeChartIntoGrid(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.NewElemStyle style);
/// <summary>
/// canChangeIntoChart is a bool check on the same selection and report that changeGridIntoChart
/// takes, so it can be called before that edit.
/// </summary>
bool canChangeIntoChart(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.ReportSchema report);
/// <summary>
/// baseRef is a plain string, and the result is an ExtendedEnv, the same environment type that the
/// ExpressionManip parse and print methods take.
/// </summary>
genrap.odl.intf.types.query.ExtendedEnv getExprEnvForBaseRef(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, string baseRef);
genrap.reportschema.document.ChartDesc createChartDescFromGrid(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);
/// <summary>
/// columnNr picks a column of the given RSGrid, and the FormatExpr and ExprDict come from the
/// caller rather than from a selection.
/// </summary>
genrap.reportschema.document.RSChart createRSChartFromGridColumn(genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSGrid grid, int columnNr, genrap.reportschema.document.FormatExpr expr, genrap.odl.intf.types.query.ExprDict dict);
genrap.manip.intf.types.ManipResult changeGridIntoChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ChartDesc desc);
bool isPointingSameChart(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr);
/// <summary>
/// resizeChart and setChartIndent find the chart by an RSReportContPtr plus an int position instead
/// of a selection or caret, the same addressing ColumnWidthManip.setColumnWidth uses.
/// </summary>
genrap.manip.intf.types.ManipResult resizeChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.document.Size newSize, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr);
genrap.manip.intf.types.ManipResult setChartIndent(genrap.reportschema.document.ReportSchema report, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.@base.Length indent, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr);
/// <summary>
/// Takes both a selection and an RSChartElemPtr, the pointer type deleteChartElem uses, so the
/// chart element is named separately from the selection.
/// </summary>
bool isFontAvailable(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSChartElemPtr ptr, genrap.reportschema.document.ReportSchema report);
}
}
