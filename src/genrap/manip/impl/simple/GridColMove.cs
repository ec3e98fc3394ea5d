/*
 * Moves a grid column from one index to another and puts the caret into the target column. The
 * public entry point hands the element pointer, both indices and the schema to a private overload.
 * That overload loads the content, lets GridManip move the column, and writes the grid and then
 * the content back. It then builds a caret from the resulting grid and returns it as the
 * selection.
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
public class GridColMove
{

  public static NewManipResult moveGridCol(ReportSchema rs, RSContentElemPtr ptr, int fromCol, int toCol, RSLinePtrs breaks, RSDualCaretArray carets)
  {
  return moveGridCol(ptr, fromCol, toCol, rs);
  }

  private static NewManipResult buildResult(ReportSchema report, ManipShape shape, RSCaret caret)
  {
  return ResultHelper.createWithSel(report, shape, RSSel.createCaret(caret));
  }

  private static NewManipResult moveGridCol(RSContentElemPtr elemPtr, int fromCol, int toCol, ReportSchema report)
  {
  RSReportContPtr contptr = elemPtr.getContent();
  int pos = elemPtr.getPos();
  RSContent c = genrap.manip.impl.structmanip.ReportManip.getContent(report, contptr);
  ContentManip cm = new ContentManip(c, contptr);
  GridManip gm = cm.getGridManip(pos);
  gm.moveCol(fromCol, toCol);
  cm.updateGrid(gm);
  c = cm.getResult();
  report = ReportManip.changeRSContent(report, contptr, c);
  RSCaret caret = createResultCaret(elemPtr, gm.getResult(), toCol);
  return buildResult(report, cm.getShape(), caret);
  }

  private static RSCaret createResultCaret(RSContentElemPtr elemPtr, RSGrid grid, int toCol)
  {
  //caret prida do coluny po presunu gridu
  //je nutne osetrit pripad, kdy je cil mimo pocet sloupcu gridui
  if (grid.getColumns().size() <= toCol)
   toCol = grid.getColumns().size() - 1;
  RSReportContPtr resultCtx = elemPtr.getContent();
  // The edge steps from the content into the grid element at its position, then into column toCol
  // and its first detail iteration, index 0.
  RSContentEdge myEdge = RSContentEdge.create(elemPtr.getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(toCol, RSIterEdge.createDetail(0))));
  resultCtx = ContextHelper.addEdge(resultCtx, myEdge);

  // The caret sits at the start of that column's detail content.
  return RSCaret.create(resultCtx, CaretHelper.createSuffixAtBeginOfContent(grid.getColumns().get(toCol).getDetail().getContent()));
  }

}

}
