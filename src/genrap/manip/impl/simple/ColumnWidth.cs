  /*
   * Sets either the column widths or the indent of one grid or table element in a report content,
   * depending on which form the TableHDims value holds. The element at contentPos is rebuilt
   * through setters whose results are reassigned at every level. It is then put back at the same
   * position, and the changed content is written into the schema with an empty result.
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

  public class ColumnWidth
  {

  public static NewManipResult setColumnWidth(ReportSchema rs, RSReportContPtr ptr, int contentPos, TableHDims newHDims)
  {

  /* load elem */

  RSContent rsContent = ReportManip.getContent(rs, ptr);
  // contentPos indexes the content's element list directly, and any element that is not a grid is
  // handled as a table further on.
  RSContentElem contElem = ((RSContent) rsContent).getElems().get(contentPos);

  /* update widths */

  if (newHDims.isWidths())
  {

  /* update counted HDimension */

  genrap.reportschema.LengthArray updatedLens = newHDims.asWidths();

  if (contElem.isGrid())
  {
   RSGrid g = contElem.asGrid();
   RSGridColumns gcolumns = g.getColumns();
   int i;
   // Width i goes to column i, so a list of three widths changes columns 0 to 2 and leaves any
   // later columns as they were.
   for (i = 0; i < updatedLens.size(); i++)
   {
  RSGridColumn gcolumn = gcolumns.get(i);
  gcolumn = gcolumn.setWidth(updatedLens.get(i));
  gcolumns = gcolumns.put(i, gcolumn);
  g = g.setColumns(gcolumns);
  contElem = RSContentElem.createGrid(g);
   }
  }
  else
  {
   RSTable t = contElem.asTable();
   RSTableCols tcols = t.getCols();

   int i;
   for (i = 0; i < updatedLens.size(); i++)
   {
  RSTableCol tcol = tcols.get(i);
  tcol = tcol.setWidth(updatedLens.get(i));
  tcols = tcols.put(i, tcol);
  t = t.setCols(tcols);
  contElem = RSContentElem.createTable(t);
   }
  }
  }
  else if (newHDims.isIndent())
  {

  /* update indent */

  if (contElem.isGrid())
  {
  RSGrid g = contElem.asGrid();
  g = g.setIndent(newHDims.asIndent());
  contElem = RSContentElem.createGrid(g);
  }
  else
  {
  RSTable t = contElem.asTable();
  t = t.setIndent(newHDims.asIndent());
  contElem = RSContentElem.createTable(t);
  }
  }
  else
  {
  // A TableHDims that holds neither widths nor an indent is treated as a broken schema, and
  // nothing is written back.
  throw ManipErrors.inconsistentSchema();
  }

  /* insert updated elem into rs */

  rsContent = ReportManip.putContentElem(rsContent, contentPos, contElem);
  return ResultHelper.createEmpty(ReportManip.changeRSContent(rs, ptr, rsContent));
  }

  }

  }
