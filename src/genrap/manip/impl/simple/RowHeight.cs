/*
 * Sets or clears the height of table rows inside a report content. Each method loads the element
 * at a position in the content at ptr, replaces heights in its row list and rebuilds the table
 * element. It then puts the element back at the same position, writes the content into the schema
 * and returns an empty result. Grids, charts, page breaks and paragraphs are rejected with
 * wrongData, and any other kind counts as an inconsistent schema.
 */
using System;

using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

using genrap.manip.intf.types;

using genrap.manip.impl.err;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.helpers;
using genrap.manip.impl.types;

namespace genrap.manip.impl.simple
{
public class RowHeight
{

  public static NewManipResult setRowHeight(ReportSchema rs, RSReportContPtr ptr, int pos, int row, Length length)
  {

  /* load content elem */
  RSContent c = ReportManip.getContent(rs, ptr);
  RSContentElem elem = ((RSContent) c).getElems().get(pos);

  /* update height */

  if (row > 0)
  {
  //row selection from table editor returns 1,2,... instead of 0,1,...
  row--;
  }

  // Row 0 is left as is, so 0 and 1 both address the first row, while 3 becomes index 2.
  if (elem.isTable())
  {
  RSTable t = elem.asTable();

  RSTableRows trows = t.getRows();
  RSTableRow trow = trows.get(row);
  RSRowHeight rh = trow.tryGetHeight();

  // A row without a height gets a new RSRowHeight built from the length; an existing one only has
  // its height changed instead of being replaced.
  if (rh == null)
  {
   rh = RSRowHeight.create(length);
  }
  else
  {
   rh = rh.setHeight(length);
  }

  trows = trows.put(row, trow.setHeight(rh));
  t = t.setRows(trows);
  elem = RSContentElem.createTable(t);
  }
  else if (elem.isChart() || elem.isGrid() || elem.isPageBr() || elem.isPar())
  {
  throw ManipErrors.wrongData();
  }
  else
  {
  throw ManipErrors.inconsistentSchema();
  }

  c = ReportManip.putContentElem(c, pos, elem);
  return ResultHelper.createEmpty(ReportManip.changeRSContent(rs, ptr, c));
  }

  public static NewManipResult setRowHeight(ReportSchema rs, RSReportContPtr ptr, int pos, int row, RSRowHeight height)
  {

  /* load content elem */
  RSContent c = ReportManip.getContent(rs, ptr);
  RSContentElem elem = ((RSContent) c).getElems().get(pos);

  /* update height */

  if (row > 0)
  {
  //row selection from table editor returns 1,2,... instead of 0,1,...
  row--;
  }

  if (elem.isTable())
  {
  RSTable t = elem.asTable();
  RSTableRows trows = t.getRows();
  RSTableRow trow = trows.get(row);
  // Unlike the Length overload, the given RSRowHeight replaces the row's current one as a whole.
  trows = trows.put(row, trow.setHeight(height));
  t = t.setRows(trows);
  elem = RSContentElem.createTable(t);
  }
  else if (elem.isChart() || elem.isGrid() || elem.isPageBr() || elem.isPar())
  {
  throw ManipErrors.wrongData();
  }
  else
  {
  throw ManipErrors.inconsistentSchema();
  }

  c = ReportManip.putContentElem(c, pos, elem);
  return ResultHelper.createEmpty(ReportManip.changeRSContent(rs, ptr, c));
  }

  public static NewManipResult setRowsHeight(ReportSchema report, RSSel sel, RSRowsHeight height)
  {
  // heightOrNull stays null when the requested RSRowsHeight holds no height, and that null is
  // passed on to every selected row.
  RSRowHeight heightOrNull = null;
  RSRowHeight triedHeight = height.tryGetHeight();
  if (triedHeight != null)
  {
  heightOrNull = triedHeight;
  }

  if (sel.isTable())
  {
  RSTableSel tableSel = sel.asTable();
  return setRowsHeight(report, tableSel.getTablePtr().getContent(), tableSel.getTablePtr().getPos(), tableSel.getBegin(), tableSel.getEnd(), heightOrNull);
  }
  else if (sel.isCaret())
  {
  // A caret selection is first turned into a table row selection, then handled the same way as a
  // table selection.
  RSTableSel tableSel = SelHelper.asTableRowSel(sel.asCaret());
  return setRowsHeight(report, tableSel.getTablePtr().getContent(), tableSel.getTablePtr().getPos(), tableSel.getBegin(), tableSel.getEnd(), heightOrNull);
  }
  else if (sel.isNormal() || sel.isGrid())
  {
  throw ManipErrors.wrongData();
  }
  else
  {
  //nna to by se zase nemelo pustit
  throw ManipErrors.inconsistentSchema();
  }
  }

  private static NewManipResult setRowsHeight(ReportSchema rs, RSReportContPtr ptr, int pos, RSTableSelPtr begin, RSTableSelPtr end, RSRowHeight heightOrNull)
  {

  /* load content elem */
  RSContent c = ReportManip.getContent(rs, ptr);
  RSContentElem elem = ((RSContent) c).getElems().get(pos);

  /* update height */

  if (elem.isTable())
  {
  RSTable t = elem.asTable();
  // The loop starts at the begin row of the rectangle and ends at the larger of the two raw row
  // indices, so a selection from row 5 up to row 2 still reaches row 5.
  RSTableSelPtrs sel = SelectionHelper.getRect(begin, end, t);
  int beg = sel.getBegin().getRow();

  RSTableRows rows = t.getRows();

  int i;
  for (i = beg; i <= Math.Max(begin.getRow(), end.getRow()); i++)
  {
   RSTableRow row = rows.get(i);
   rows = rows.put(i, row.setHeight(heightOrNull));
   t = t.setRows(rows);
  }
  t = t.setRows(rows);
  elem = RSContentElem.createTable(t);
  }
  else if (elem.isChart() || elem.isGrid() || elem.isPageBr() || elem.isPar())
  {
  throw ManipErrors.wrongData();
  }
  else
  {
  throw ManipErrors.inconsistentSchema();
  }

  c = ReportManip.putContentElem(c, pos, elem);
  return ResultHelper.createEmpty(ReportManip.changeRSContent(rs, ptr, c));
  }

  }

  }
