/*
 * Turns a normal selection, which runs between two pointers over the ordered content elements of a
 * region, into the rectangles to highlight on one page. The begin element is drawn from its
 * pointer to its end, elements strictly between are drawn whole, and the end element is drawn from
 * its start to its pointer; when both pointers share an element, the pair is resolved inside it
 * instead. Grids and tables map to row ranges, paragraphs to token rectangles cut at character
 * positions, and page breaks and charts are always drawn whole. Each public call builds a fresh
 * instance whose area field gathers the rectangles.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;

using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.caret.locator;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.renderschema;
using NormalTableRowSelHelper = genrap.reportschema.document.NormalTableRowSelHelper;

namespace genrap.geom.draw {
public class NormalSelDraw {

  /// <summary>
  /// Rectangles gathered so far; addRect and drawTable replace it with the extended area, and
  /// tryDoDrawSelection returns it.
  /// </summary>
  private SelectionArea area;
  /// <summary>
  /// Supplies text measurement to getTextX when a token is cut at a character position.
  /// </summary>
  private readonly TextMetrics tm;

  private NormalSelDraw(TextMetrics tm) {
    this.tm = tm;
    this.area = SelectionArea.EMPTY;
  }

  public static SelectionArea tryDrawSelection(LPageObj page, RSNormalSel sel, TextMetrics tm) {
    ContentRegion contentOrNull = ContentRegionFinder.tryFindContentRegion(page, sel.getContext());
    return tryDrawSelection(contentOrNull, sel.getBegin(), sel.getEnd(), tm);
  }

  private static SelectionArea tryDrawSelection(ContentRegion contentOrNull, RSSelPtr begin, RSSelPtr end, TextMetrics tm) {
    NormalSelDraw dr = new NormalSelDraw(tm);
    return dr.tryDoDrawSelection(contentOrNull, begin, end);
  }

  private SelectionArea tryDoDrawSelection(ContentRegion contentOrNull, RSSelPtr begin, RSSelPtr end) {
    if (contentOrNull == null) {
      return null;
    }
    // With one element, both pointers go to drawElemSel together, so it can limit the range on
    // both sides at once.
    if (begin.getPos() == end.getPos()) {
      drawElemSel(tryFindElem(contentOrNull, begin.getPos()), begin.getElemPtr(), end.getElemPtr());
    }
    else {
      // Elements whose region is not found on this page come back null and are skipped, so a
      // selection crossing pages draws only the visible part. Example: begin pos 2 and end pos 5
      // draw 2 from its pointer, 3 and 4 whole, and 5 up to its pointer.
      drawPartial(tryFindElem(contentOrNull, begin.getPos()), begin.getElemPtr(), true);
      for (int pos = begin.getPos() + 1; pos < end.getPos(); ++pos) {
        drawWhole(tryFindElem(contentOrNull, pos));
      }
      drawPartial(tryFindElem(contentOrNull, end.getPos()), end.getElemPtr(), false);
    }
    return area;
  }

  private void drawPartial(ContentElemRegion regionOrNull, RSSelElemPtr ptr, bool begin) {
    if (regionOrNull == null) {
      return;
    }
    else if (ptr.isGridRow()) {
      drawGrid(regionOrNull.asGrid(), ptr.asGridRow(), begin);
    }
    else if (ptr.isTableRow()) {
      drawTable(regionOrNull.asTable(), ptr.asTableRow(), begin);
    }
    else if (ptr.isPar()) {
      drawPar(regionOrNull.asPar(), ptr.asPar(), begin);
    }
    else if (ptr.isPageBr()) {
      drawPageBr(regionOrNull.asPageBr());
    }
    else if (ptr.isChart()) {
      drawChart(regionOrNull.asChart());
    }
    else {
      // Pointer kinds other than these five are rejected rather than ignored.
      throw GeomErr.err();
    }
  }

  private void drawChart(ChartRegion region) {
    addRect(region.getRect());
  }

  private void drawPageBr(PageBrRegion region) {
    long x = region.getRect().getX();
    long y = region.getRect().getY();
    // The page-break sign's rectangle is moved to the region's top-left corner before it is added.
    addRect(region.getRgn().getPageBrSign().getRect().setX(x).setY(y));
  }

  /// <summary>
  /// Both pointers must be the same kind, grid row with grid row, table row with table row,
  /// paragraph with paragraph; any mixed pair throws. A null region draws nothing.
  /// </summary>
  private void drawElemSel(ContentElemRegion regionOrNull, RSSelElemPtr begin, RSSelElemPtr end) {
    if (regionOrNull == null) {
    }
    else if (begin.isPageBr()) {
      drawPageBr(regionOrNull.asPageBr());
    }
    else if (begin.isChart()) {
      drawChart(regionOrNull.asChart());
    }
    else if (begin.isGridRow()) {
      if (end.isPar()) {
        throw GeomErr.err();
      }
      else if (end.isTableRow()) {
        throw GeomErr.err();
      }
      else if (end.isGridRow()) {
        drawGrid(regionOrNull.asGrid(), begin.asGridRow(), end.asGridRow());
      }
      else if (end.isPageBr()) {
        throw GeomErr.err();
      }
      else {
        throw Err.errM(end);
      }
    }
    else if (begin.isTableRow()) {
      if (end.isPar()) {
        throw GeomErr.err();
      }
      else if (end.isTableRow()) {
        drawTable(regionOrNull.asTable(), begin.asTableRow(), end.asTableRow());
      }
      else if (end.isGridRow()) {
        throw GeomErr.err();
      }
      else if (end.isPageBr()) {
        throw GeomErr.err();
      }
      else {
        throw Err.errM(end);
      }
    }
    else if (begin.isPar()) {
      if (end.isPar()) {
        drawPar(regionOrNull.asPar(), begin.asPar(), end.asPar());
      }
      else if (end.isTableRow()) {
        throw GeomErr.err();
      }
      else if (end.isGridRow()) {
        throw GeomErr.err();
      }
      else if (end.isPageBr()) {
        throw GeomErr.err();
      }
      else {
        throw Err.errM(end);
      }
    }
    else {
      throw GeomErr.err();
    }
  }

  private void drawGrid(GridRegion region, RSIterRow row1, RSIterRow row2) {
    int r1 = GridRowHelper.asInt(row1);
    int r2 = GridRowHelper.asInt(row2);
    drawGrid(region, r1, r2);
  }

  private void drawGrid(GridRegion region, int r1, int r2) {
    for (int i = 0; i < region.size(); i++) {
      GCellRegion c = region.getCell(i);
      int row = GridRowHelper.asInt(c.getRgn().getRow());
      if (row >= r1 && row <= r2) {
        addRect(c.getRect());
      }
    }
  }

  private void drawTable(TableRegion region, int row1, int row2) {
    // The row range is first turned into table selection pointers, which TableSelDraw then draws;
    // its area is joined onto the one gathered so far.
    RSTableSelPtrs converted = NormalTableRowSelHelper.convertToTableSel(region.getNode().getRS(), row1, row2);
    area = area.concat(TableSelDraw.drawSelection(region, convert(converted.getBegin()), convert(converted.getEnd())));
  }

  private static RSTableSelPtr convert(RSTableSelPtr s) {
    return RSTableSelPtr.create(s.getRow(), s.getCol());
  }

  /// <summary>
  /// A begin pointer selects from its row through the footer row, an end pointer from the header
  /// row through its row, both passed on as inclusive bounds.
  /// </summary>
  private void drawGrid(GridRegion region, RSIterRow row, bool begin) {
    if (begin) {
      drawGrid(region, GridRowHelper.asInt(row), GridRowHelper.asInt(RSIterRow.createFooter()));
    }
    else {
      drawGrid(region, GridRowHelper.asInt(RSIterRow.createHeader()), GridRowHelper.asInt(row));
    }
  }

  private void drawTable(TableRegion region, int row, bool begin) {
    if (begin) {
      // Begin runs to the last row index, size minus one; end starts at row 0.
      drawTable(region, row, region.getNode().getRS().getRows().size() - 1);
    }
    else {
      drawTable(region, 0, row);
    }
  }

  private void drawPar(ParRegion par, RSSelParPtr ptr, bool begin) {
    int parSize = par.getNode().size();
    int parPos = getParPos(ptr, parSize);
    if (begin) {
      // Bounds of -1 and parSize + 1 leave one side open. Example: parSize 5 and a begin pointer
      // at element 2 cut tokens at 2 and draw 3, 4 and the paragraph-end token at 5 whole.
      drawPar(par, ptr, null, parSize, parPos, parSize + 1);
    }
    else {
      drawPar(par, null, ptr, parSize, -1, parPos);
    }
  }

  private void drawPar(ParRegion par, RSSelParPtr ptr1, RSSelParPtr ptr2) {
    int parSize = par.getNode().size();
    int parPos1 = getParPos(ptr1, parSize);
    int parPos2 = getParPos(ptr2, parSize);
    drawPar(par, ptr1, ptr2, parSize, parPos1, parPos2);
  }

  /// <summary>
  /// Each token's paragraph position is compared with pos1 and pos2; several tokens can share a
  /// position, for instance one text element wrapped over lines, so each of them is cut separately.
  /// </summary>
  private void drawPar(ParRegion par, RSSelParPtr ptr1OrNull, RSSelParPtr ptr2OrNull, int parSize, int pos1, int pos2) {
    for (int i = 0; i < par.size(); i++) {
      TextLineRegion line = par.getLine(i);
      for (int j = 0; j < line.size(); j++) {
        LTokenObj token = line.getToken(j);
        int pos = getParPos(token.getToken().getPtr(), parSize);
        drawToken(token, pos, pos1, pos2, ptr1OrNull, ptr2OrNull);
      }
    }
  }

  private void drawToken(LTokenObj token, int pos, int pos1, int pos2, RSSelParPtr ptr1OrNull, RSSelParPtr ptr2OrNull) {
    // A token at pos1 is cut from the begin pointer, one at pos2 up to the end pointer, and one
    // strictly between is taken whole; tokens outside add nothing.
    if (pos == pos1) {
      if (pos1 == pos2) {
        // i.e. begin and end are inside this token
        Err.errN(ptr1OrNull);
        Err.errN(ptr2OrNull);
        drawTokenFrag(token, ptr1OrNull, ptr2OrNull);
      }
      else {
        Err.errN(ptr1OrNull);
        drawTokenPart(token, ptr1OrNull, true);
      }
    }
    else if (pos == pos2) {
      Err.errN(ptr2OrNull);
      drawTokenPart(token, ptr2OrNull, false);
    }
    else if (pos > pos1 && pos < pos2) {
      addRect(token.getRect());
    }
  }

  private void drawTokenFrag(LTokenObj token, RSSelParPtr ptr1, RSSelParPtr ptr2) {
    // Paragraph-end and non-text pointers cover the whole token; only two text pointers cut it at
    // characters.
    if (ptr1.isParEnd()) {
      addRect(token.getRect());
    }
    else if (ptr1.isTextElem()) {
      if (ptr2.isParEnd()) {
        throw GeomErr.err();
      }
      else if (ptr2.isTextElem()) {
        drawTextTokenFrag(token, ptr1.asTextElem().getCharPos(), ptr2.asTextElem().getCharPos());
      }
      else if (ptr2.isOtherElem()) {
        throw GeomErr.err();
      }
      else {
        throw Err.errM(ptr2);
      }
    }
    else if (ptr1.isOtherElem()) {
      addRect(token.getRect());
    }
    else {
      throw Err.errM(ptr1);
    }
  }

  private void drawTokenPart(LTokenObj token, RSSelParPtr ptr, bool begin) {
    if (ptr.isParEnd()) {
      addRect(token.getRect());
    }
    else if (ptr.isTextElem()) {
      drawTextTokenPart(token, ptr.asTextElem().getCharPos(), begin);
    }
    else if (ptr.isOtherElem()) {
      addRect(token.getRect());
    }
    else {
      throw Err.errM(ptr);
    }
  }

  private void drawTextTokenPart(LTokenObj token, int charPos, bool begin) {
    TokenTextPtr textPtr = getTextPtr(token.getToken().getPtr());
    int start = textPtr.getCharStart();
    int end = textPtr.getCharEnd();
    // Example: a token holding characters 10 to 14 with charPos 12 gives offset 2 for a begin
    // pointer, drawn from there to the token's far bound, and offset 3 for an end pointer, so
    // character 12 itself is included.
    if (charPos >= start && charPos <= end) {
      int pos = (charPos - start) + (begin ? 0 : 1);
      long x = token.getTextX(pos, tm);
      addRect(mkRect(token, x, begin));
    }
    else if (begin && charPos < start) {
      addRect(token.getRect());
    }
    else if (!begin && charPos > end) {
      addRect(token.getRect());
    }
  }

  private void drawTextTokenFrag(LTokenObj token, int charPos1, int charPos2) {
    TokenTextPtr textPtr = getTextPtr(token.getToken().getPtr());
    int start = textPtr.getCharStart();
    int end = textPtr.getCharEnd();
    // A token whose character range misses the selection adds nothing; otherwise each side snaps
    // to the token's bound when the pointer reaches past that edge.
    if (charPos2 < start || charPos1 > end) {
      return;
    }
    long x1 = (charPos1 <= start) ? LTokenDirHelper.getBound(token, true) : token.getTextX(charPos1 - start, tm);
    long x2 = (charPos2 >= end) ? LTokenDirHelper.getBound(token, false) : token.getTextX((charPos2 - start) + 1, tm);
    addRect(mkRect(token.getRect(), x1, x2));
  }

  /// <summary>
  /// Only text tokens can be cut at characters; every other token kind throws here.
  /// </summary>
  private static TokenTextPtr getTextPtr(TokenPtr ptr) {
    if (ptr.isParEnd()) {
      throw GeomErr.err();
    }
    else if (ptr.isBr()) {
      throw GeomErr.err();
    }
    else if (ptr.isHTab()) {
      throw GeomErr.err();
    }
    else if (ptr.isPagebr()) {
      throw GeomErr.err();
    }
    else if (ptr.isAnchor()) {
      throw GeomErr.err();
    }
    else if (ptr.isText()) {
      return ptr.asText();
    }
    else if (ptr.isImage()) {
      throw GeomErr.err();
    }
    else if (ptr.isBarcode()) {
      throw GeomErr.err();
    }
    else if (ptr.isEmptyContent()) {
      throw GeomErr.err();
    }
    else if (ptr.isParBrSym()) {
      throw GeomErr.err();
    }
    else {
      throw Err.errM(ptr);
    }
  }

  private genrap.geom.geom_doc.Rect mkRect(genrap.geom.geom_doc.Rect rect, long x1, long x2) {
    // Swapping keeps the width non-negative when the first x lies right of the second.
    if (x1 > x2) {
      return mkRect(rect, x2, x1);
    }
    long h = rect.getH();
    long y = rect.getY();
    return genrap.geom.geom_doc.Rect.create(x1, y, x2 - x1, h);
  }

  /// <summary>
  /// Begin spans from x to the token's bound from getBound(token, false); end spans from the bound
  /// from getBound(token, true) to x.
  /// </summary>
  private genrap.geom.geom_doc.Rect mkRect(LTokenObj token, long x, bool begin) {
    genrap.geom.geom_doc.Rect rect = token.getRect();
    if (begin) {
      return mkRect(rect, x, LTokenDirHelper.getBound(token, false));
    }
    else {
      return mkRect(rect, LTokenDirHelper.getBound(token, true), x);
    }
  }

  private int getParPos(TokenPtr ptr, int parSize) {
    if (ptr.isBr()) {
      return ptr.asBr().getParPos();
    }
    else if (ptr.isPagebr()) {
      return ptr.asPagebr().getParPos();
    }
    else if (ptr.isParEnd() || ptr.isEmptyContent()) {
      return parSize;
    }
    else if (ptr.isText()) {
      return ptr.asText().getParPos();
    }
    else if (ptr.isImage()) {
      return ptr.asImage().getParPos();
    }
    else if (ptr.isHTab()) {
      return ptr.asHTab().getParPos();
    }
    else if (ptr.isParBrSym()) {
      return parSize;
    }
    else if (ptr.isAnchor()) {
      return ptr.asAnchor().getParPos();
    }
    else if (ptr.isBarcode()) {
      return ptr.asBarcode().getParPos();
    }
    else {
      throw GeomErr.err();
    }
  }

  private int getParPos(RSSelParPtr ptr, int parSize) {
    if (ptr.isParEnd()) {
      return parSize;
    }
    else if (ptr.isOtherElem()) {
      // A non-text element pointer is itself the element's position.
      return ptr.asOtherElem();
    }
    else if (ptr.isTextElem()) {
      return ptr.asTextElem().getParElemPos();
    }
    else {
      // paranoia
      throw GeomErr.err();
    }
  }

  private void drawWhole(ContentElemRegion regionOrNull) {
    if (regionOrNull != null) {
      // Grids and tables add their whole region rectangle instead of one per cell; kinds not
      // listed add nothing.
      if (regionOrNull.isGrid() || regionOrNull.isTable()) {
        addRect(regionOrNull.getRegion().getRect());
      }
      else if (regionOrNull.isPar()) {
        drawWholePar(regionOrNull.asPar());
      }
      else if (regionOrNull.isPageBr()) {
        drawPageBr(regionOrNull.asPageBr());
      }
      else if (regionOrNull.isChart()) {
        drawChart(regionOrNull.asChart());
      }
    }
  }

  /// <summary>
  /// Adds each token's rectangle one by one rather than one rectangle per line.
  /// </summary>
  private void drawWholePar(ParRegion par) {
    for (int i = 0; i < par.size(); i++) {
      TextLineRegion line = par.getLine(i);
      for (int j = 0; j < line.size(); j++) {
        addRect(line.getToken(j).getRect());
      }
    }
  }

  private void addRect(genrap.geom.geom_doc.Rect rect) {
    // The geometry rectangle is converted to the render-schema type, and add's result replaces the
    // stored area.
    area = area.add(conv(rect));
  }

  private static genrap.renderschema.Rect conv(genrap.geom.geom_doc.Rect rect) {
    return genrap.renderschema.Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
  }

  private ContentElemRegion tryFindElem(ContentRegion content, int pos) {
    return ContentRegionFinder.tryFindContentElemRegion(content, pos);
  }

}
}
