/*
 * Exposes four static grid-header operations on a report and selection: showing or removing the
 * header for a row edge, and toggling the first-page header and the last-page footer. Each call
 * goes straight to GridHeadersManipFunc and returns its NewManipResult unchanged.
 */
using genrap.manip.impl.complex.headers;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.complex {
public class HeaderImpl {
public static NewManipResult showGridHeader(
ReportSchema report, 
RSSel sel, 
RSIterEdge row) {
return GridHeadersManipFunc.showHeader(report, sel, row);
}
public static NewManipResult removeGridHeader(
ReportSchema report, 
RSSel sel, 
RSIterEdge row) {
return GridHeadersManipFunc.removeHeader(report, sel, row);
}
/// <summary>
/// Unlike the show and remove calls, the first-page and last-page toggles take no row edge, only
/// the report and the selection.
/// </summary>
public static NewManipResult showHideGridFirstPageHeader(
ReportSchema report, 
RSSel sel) {
return GridHeadersManipFunc.showHideFirstPageHeader(report, sel);
}
public static NewManipResult showHideGridLastPageFooter(
ReportSchema report, 
RSSel sel) {
return GridHeadersManipFunc.showHideLastPageFooter(report, sel);
}
}
}
