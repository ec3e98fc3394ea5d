/*
 * Declares one getter for each manip interface, so callers reach the editing and query operations
 * through one object.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface Manipulator
{
genrap.manip.intf.TextManip getTextManip();
genrap.manip.intf.SelManip getSelManip();
genrap.manip.intf.StyleManip getStyleManip();
genrap.manip.intf.ColumnWidthManip getColumnWidthManip();
genrap.manip.intf.HeaderManip getHeaderManip();
genrap.manip.intf.TableManip getTableManip();
genrap.manip.intf.MarginManip getMarginManip();
genrap.manip.intf.ContentModifiersManip getContentModifiersManip();
genrap.manip.intf.ExpressionManip getExpressionManip();
genrap.manip.intf.EntityManip getEntityManip();
/// <summary>
/// ExprMakerManip is returned by getFolioManip; no getter carries the ExprMakerManip name.
/// </summary>
genrap.manip.intf.ExprMakerManip getFolioManip();
genrap.manip.intf.CaretManip getCaretManip();
/// <summary>
/// GroupByManip is returned by getGroupManip.
/// </summary>
genrap.manip.intf.GroupByManip getGroupManip();
genrap.manip.intf.GridManip getGridManip();
genrap.manip.intf.DataManip getDataManip();
genrap.manip.intf.PageHeadresManip getPageHeadresManip();
genrap.manip.intf.RptLinksManip getRptLinksManip();
genrap.manip.intf.ChartManip getChartManip();
genrap.manip.intf.BarcodeManip getBarcodeManip();
genrap.manip.intf.ImageManip getImageManip();
genrap.manip.intf.AdvActionManip getAdvActionManip();
genrap.manip.intf.AnalysisManip getAnalysisManip();
genrap.manip.intf.InitReportManip getInitReportManip();
}
}
