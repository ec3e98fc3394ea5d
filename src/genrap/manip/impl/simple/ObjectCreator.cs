  /*
   * Inserts a new table, built by CreateHelper with the given border and size, at a caret. The
   * content under the caret's prefix is split at the caret suffix, and the table goes in at the
   * split index. The returned caret keeps the prefix but points to the end of the inserted
   * element.
   */
  using genrap.reportschema;
  using genrap.reportschema.@base;
  using genrap.reportschema.document;
  using genrap.reportschema.selAndPtrs;

  using genrap.manip.intf.types;

  using genrap.manip.impl.err;
  using genrap.manip.impl.structmanip;
  using genrap.manip.impl.helpers;
  using genrap.manip.impl.types;
  using SplitInfo = genrap.manip.impl.types.SplitInfo;

  namespace genrap.manip.impl.simple
  {

  public class ObjectCreator
  {

  public static NewManipResult createTable(ReportSchema report, RSCaret caret, RSBorderLine border, int cols, int rows)
  {
  RSContent c = ReportManip.getContent(report, caret.getPrefix());

  RSTable t = CreateHelper.createTable(border, cols, rows);

  ContentManip cm = new ContentManip(c, caret.getPrefix());

  SplitInfo splitInfo = cm.splitContent(caret.getSufix(), true);

  cm.insertContentElem(RSContentElem.createTable(t), splitInfo.getIx());

  NewManipResult ret = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), cm.getResult()), cm.getShape(), caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(cm.getResult(), splitInfo.getIx())));

  return ret;
  }

  }

  }
