/*
 * Toggles the break-rows setting of the grid that encloses a selection. The selection must resolve
 * to both a grid context and a grid position; if either is missing, wrongData is thrown. The grid
 * is edited through ContentManip and GridManip, and updateGrid runs before getResult so the
 * toggled grid is part of the content written back into the schema.
 */
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

using genrap.manip.intf.types;

using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;

namespace genrap.manip.impl.simple
{
public class GridAvoidBreakRows
{

  public static NewManipResult toggleBreakRows(ReportSchema report, RSSel sel)
  {

  /* resolve sel */

  RSReportContPtr contextPrefix = SelHelper.tryGetGridSuperContext(sel);
  if (contextPrefix == null)
  {
  throw ManipErrors.wrongData();
  }

  RSContent content = ReportManip.getContent(report, contextPrefix);

  java.lang.Integer gridPosOrNull = SelHelper.tryGetGridSuperPos(sel);
  if (gridPosOrNull == null)
  {
  throw ManipErrors.wrongData();
  }

  /* load grid */
  ContentManip cm = new ContentManip(content, contextPrefix);
  GridManip gm = cm.getGridManip(gridPosOrNull.intValue());

  /* do manipulation */

  gm.toogleBreakRows();
  cm.updateGrid(gm);

  /* back to schema */

  content = cm.getResult();
  report = ReportManip.changeRSContent(report, contextPrefix, content);

  return ResultHelper.createWithoutSel(report, cm.getShape());
  }

}

}
