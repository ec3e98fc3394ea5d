/*
 * Lays out the elements of one content node (paragraphs, tables, grids, page breaks and charts)
 * top to bottom into a single content region, starting from a line pointer that may point inside
 * an element, and reports where the next region must resume. tryLayoutContent builds a
 * ContentLayouter whose mutable state (cur, curH, layDim, nextBreak, nextFromNewPage) changes
 * mostly through includeSubRegion as each element region is accepted. tryDoLayout drives the loop:
 * doLayout lays out one element plus any hidden elements right after it, and layoutDone decides
 * when to stop. Without a target break the loop fills the remaining height; with one, it lays out
 * exactly up to that break. Element work is delegated to ElemLayouter, TableLayouter and
 * GridLayouter, and their row or line positions are turned into content-level LBreak values here.
 * A null result means nothing could be laid out from the start pointer.
 */
using lang=com.ms.vjsharp.lang;
using CommonSigns = genrap.geom.layout.typeset.CommonSigns;

namespace genrap.geom.layout.@base
{


public class ContentLayouter
{
  /// <summary>
  /// Node whose elements are laid out, addressed by index 0..size()-1 through getElem.
  /// </summary>
  private readonly genrap.geom.rdom.intf.RDOM.ContentNode node;
  private readonly bool showHidden;
  /// <summary>
  /// Selector already entered for this node's schema by the constructor; it is narrowed per element
  /// with trimToElem before each element is laid out.
  /// </summary>
  private readonly genrap.geom.data.formating.ContentSelAccessor sel;
  private readonly genrap.geom.layout.@base.ElemLayouter elemLayouter;
  private readonly genrap.reportschema.RSLinePtr contentStart;
  /// <summary>
  /// Remaining space for this content. Its height is reduced by every placed region in
  /// includeSubRegion, so each later element only sees the space below what is already placed.
  /// </summary>
  private genrap.geom.layout.typeset.LayDim layDim;
  /// <summary>
  /// Visible element regions placed so far, in placement order, each already moved to its y offset.
  /// </summary>
  private genrap.geom.geom_doc.RCElemRgns cur;
  /// <summary>
  /// Where layout resumes after the last accepted region. It starts as a break at contentStart, so
  /// if it still equals that break at the end, no progress was made.
  /// </summary>
  private genrap.geom.intf.types.LBreak nextBreak;
  /// <summary>
  /// Total height of the placed regions, which is also the y offset given to the next region.
  /// </summary>
  private long curH;
  private long curW;
  /// <summary>
  /// Copied from the last visible region; when true, isPageFull reports the page as full so
  /// following content goes to a new page.
  /// </summary>
  private bool nextFromNewPage;

  /// <summary>
  /// Entry point. A null nextBreakOrNull means fill as much of layDim's height as possible; a
  /// non-null one means lay out exactly up to that break. The layouter's initial nextBreak is
  /// contentStart itself, which tryDoLayout uses to detect that nothing advanced.
  /// </summary>
  public static genrap.geom.layout.types.SingleContentRgn tryLayoutContent(genrap.geom.rdom.intf.RDOM.ContentNode node, genrap.geom.layout.typeset.LayDim layDim, genrap.geom.data.formating.ContentSelAccessor sel, genrap.reportschema.RSLinePtr contentStart, genrap.geom.intf.types.LBreak nextBreakOrNull, genrap.geom.layout.@base.ElemLayouter elemLayouter, bool showHidden)
  {
    genrap.geom.intf.types.LBreak nextBreak = genrap.geom.intf.types.LBreak.createBreak(contentStart);
    genrap.geom.layout.@base.ContentLayouter layouter =
      new genrap.geom.layout.@base.ContentLayouter(node,layDim,nextBreak,sel,elemLayouter,showHidden,contentStart);
    return layouter.tryDoLayout(nextBreakOrNull);
  }

  private ContentLayouter(genrap.geom.rdom.intf.RDOM.ContentNode node, genrap.geom.layout.typeset.LayDim layDim, genrap.geom.intf.types.LBreak lbreak, genrap.geom.data.formating.ContentSelAccessor accessor, genrap.geom.layout.@base.ElemLayouter elemLayouter, bool showHidden, genrap.reportschema.RSLinePtr contentStart)
    {
    curH = curW = (long)0;
    this.node = node;
    this.layDim = layDim;
    this.nextBreak = lbreak;
    // enterContent scopes the accessor to this node's schema once; per-element selectors are
    // derived from it later with trimToElem.
    this.sel = accessor.enterContent(node.getRS());
    this.elemLayouter = elemLayouter;
    this.showHidden = showHidden;
    this.contentStart = contentStart;
    this.cur = new genrap.geom.geom_doc.RCElemRgns();
  }

  /// <summary>
  /// Runs the element loop from contentStart, then decides between a region, an empty-content sign,
  /// or null. Returns null either when even the empty-content sign does not fit or when nextBreak
  /// never moved past contentStart.
  /// </summary>
  private genrap.geom.layout.types.SingleContentRgn tryDoLayout(genrap.geom.intf.types.LBreak breakToFitOrNull)
  {
    genrap.reportschema.RSLinePtr startL = this.contentStart;
    int posInNodeStart = startL.getPos();
    genrap.geom.layout.types.SingleElemRgn lastRgnOrNull = (genrap.geom.layout.types.SingleElemRgn)null;
    // Starts true so the first layoutDone check does not treat the run as having failed a fit.
    bool enoughSpaceForLast = true;
    int iStart;
    // A start pointer past the last row of a trailing grid leaves nothing to lay out; an empty
    // region with an End break tells the caller the node is finished.
    if (falseContent(startL))
    {
      nextBreak = genrap.geom.intf.types.LBreak.createEnd();
      return result();
    }
    // Null means tryLayoutRCElem must compute the hidden flag itself; doLayout hands back an
    // already computed flag for the next visible element so it is not evaluated twice.
    java.lang.Boolean isHiddenOrNull = (java.lang.Boolean)null;
    genrap.geom.data.formating.ContentSelAccessor elemSel = sel.trimToElem(posInNodeStart);
    iStart = posInNodeStart;
    while (iStart < node.size())
    {
      // Checked before every element, including the first, so in fill mode a page with no
      // remaining room stops before anything is tried.
      if (layoutDone(lastRgnOrNull, enoughSpaceForLast, breakToFitOrNull))
      {
        break;
      }
      genrap.geom.layout.types.LayoutTempRes layoutTempRes =
        doLayout(breakToFitOrNull, lastRgnOrNull, iStart, isHiddenOrNull, startL, elemSel, enoughSpaceForLast);
      iStart = layoutTempRes.getI();
      isHiddenOrNull = layoutTempRes.tryGetIsHidden();
      startL = layoutTempRes.getStartL();
      // doLayout returns plain selector data, which getSel rebuilds into an accessor for the next
      // element.
      elemSel = getSel(layoutTempRes.getSelData());
      enoughSpaceForLast = layoutTempRes.getEnoughSpaceForLast();
      lastRgnOrNull = layoutTempRes.tryGetLastRgn();
    }
    // True only when the run began at the start of element 0 and the loop consumed every element.
    // For example, posInNodeStart 0, size 3 and a final iStart of 3 gives true; a start at element
    // 1 always gives false.
    bool nodeCompletelyLayouted = posInNodeStart==0 && iStart == node.size();
    // Nothing visible was placed, yet there was room and the whole node was walked (for example,
    // an empty node or one whose elements are all hidden). The empty-content sign is then placed;
    // if even that does not fit, the method returns null.
    if (cur.size() == 0)
    {
      if (enoughSpaceForLast)
      {
        if (nodeCompletelyLayouted)
        {
          bool included = includeEmptyContentSign(startL, breakToFitOrNull);
          if (!included)
          {
            return null;
          }
        }
      }
    }
    // Comparing against a fresh break at contentStart detects a run in which no element advanced
    // the resume point; that case yields null instead of an empty region.
    genrap.geom.intf.types.LBreak n0 = nextBreak;
    genrap.geom.intf.types.LBreak n1 = genrap.geom.intf.types.LBreak.createBreak(contentStart);
    return n0.eq(n1) ? null : result();
  }

  /// <summary>
  /// Lays out element i, then absorbs every directly following hidden element as an invisible
  /// region, and returns the updated loop state. The incoming lastRgnOrNull and enoughSpaceForLast
  /// are overwritten before they are read; only isHiddenOrNull is used as input.
  /// </summary>
  private genrap.geom.layout.types.LayoutTempRes doLayout(genrap.geom.intf.types.LBreak breakToFitOrNull, genrap.geom.layout.types.SingleElemRgn lastRgnOrNull, int i, java.lang.Boolean isHiddenOrNull, genrap.reportschema.RSLinePtr startL, genrap.geom.data.formating.ContentSelAccessor elemSel, bool enoughSpaceForLast)
  {
    // The last-item flag makes the element's final break an End instead of a break before element
    // i+1.
    lastRgnOrNull =
      this.tryLayoutRCElem(node.getElem(i),layDim,startL,i == node.size() - 1,elemSel,breakToFitOrNull,elemLayouter,showHidden, isHiddenOrNull);
    // Commits the region to the page state; false means the element did not fit (null region).
    enoughSpaceForLast = includeSubRegion(lastRgnOrNull);
    // The index moves past the element even when it failed. In fill mode the false
    // enoughSpaceForLast then ends the loop, and the same flag keeps tryDoLayout from adding the
    // empty-content sign.
    ++i;
    // Hidden elements after a placed one are consumed in the same run. For example, if element 2
    // is placed, 3 and 4 are hidden and 5 is visible, then 3 and 4 become invisible regions that
    // move nextBreak to before element 5, and the loop stops at i=5 with its hidden flag (false)
    // kept for reuse.
    if (lastRgnOrNull != null)
    {
      for (; i < node.size(); ++i)
      {
        elemSel = sel.trimToElem(i);
        isHiddenOrNull =new java.lang.Boolean(isHidden(node.getElem(i),elemSel));
        if (showHidden || !isHiddenOrNull.booleanValue())
        {
          break;
        }
        // Passes the previous region's new-page flag along the chain of invisible regions, so the
        // flag from the last visible region is not lost.
        lastRgnOrNull = asInvisibleElemRgn(i,i == (node.size() - 1),lastRgnOrNull.getNextFromNewPage());
        enoughSpaceForLast = includeSubRegion(lastRgnOrNull);
      }
    }
    else if (i < node.size())
    {
      elemSel = sel.trimToElem(i);
      isHiddenOrNull = (java.lang.Boolean)null;
    }
    // Every element after the first starts at its beginning (before-elem line); only contentStart
    // can point inside an element.
    genrap.geom.layout.types.LayoutTempRes ret =
      genrap.geom.layout.types.LayoutTempRes.create(i,isHiddenOrNull,genrap.reportschema.RSLinePtr.create(i,genrap.reportschema.LineType.createBeforeElem()),elemSel.getSelData(),lastRgnOrNull,enoughSpaceForLast);
    return ret;
  }

  /// <summary>
  /// Rebuilds a selector from the data snapshot carried in LayoutTempRes.
  /// </summary>
  private genrap.geom.data.formating.ContentSelAccessor getSel(genrap.geom.data.types.ContentSelAccessorData selData)
  {
    return new genrap.geom.data.formating.ContentSelAccessor(selData.getParentModif(),selData.getSelections(),selData.getElem(),selData.getSelValues());
  }

  /// <summary>
  /// True only when the start is on the last element, that element is a grid with rows, and the
  /// start row is past its last row. Example: numRows 3 and a start before row 3 gives row index 3
  /// &gt; 2, so true.
  /// </summary>
  private bool falseContent(genrap.reportschema.RSLinePtr startL)
  {
    if (startL.getPos() == node.size() - 1)
    {
      genrap.reportschema.LineType startLine = startL.getLine();
      var elem = node.getElem(startL.getPos());
      if (elem.isGrid())
      {
        genrap.geom.rdom.intf.RDOM.GridNode g = elem.asGrid();
        genrap.reportschema.GridRowLinePtr p = ContentLayouter.getStartGrid(startLine,g);
        int numRows = g.getNumRows();
        if (numRows != 0 && ContentLayouter.getRowIx(p) > (numRows - 1))
        {
          return true;
        }
      }
      else if (elem.isPageBr() || elem.isPar() || elem.isTable() || elem.isChart())
      {
      }
      else
      {
        // Any element kind other than grid, page break, paragraph, table or chart is rejected
        // here.
        throw genrap.geom.common.GeomErr.err();
      }
    }
    return false;
  }
  
  /// <summary>
  /// Lays out the node's empty-content node as a last item with an empty selector and showHidden
  /// forced true. On success it is added like any element, and the node is marked finished.
  /// </summary>
  private bool includeEmptyContentSign(genrap.reportschema.RSLinePtr startL, genrap.geom.intf.types.LBreak breakToFitOrNull)
  {
    genrap.geom.layout.types.SingleElemRgn rgnOrNull =
      tryLayoutRCElem(node.getEmptyContentNode(),layDim,startL,true,genrap.geom.data.formating.ContentSelAccessor.createEmpty(),breakToFitOrNull,elemLayouter,true, new java.lang.Boolean(isHidden(node.getEmptyContentNode(),genrap.geom.data.formating.ContentSelAccessor.createEmpty())));
    if (rgnOrNull != null)
    {
      includeSubRegion(rgnOrNull);
      // Overrides the break stored by includeSubRegion so the whole node counts as done, whatever
      // the sign's own region reported.
      nextBreak = genrap.geom.intf.types.LBreak.createEnd();
      return true;
    }
    return false;
  }

  /// <summary>
  /// Stop test for the element loop. In fill mode it defers to isPageFull. In target mode every
  /// element must have fit (ensure), and the loop ends once nextBreak reaches the requested break.
  /// </summary>
  private bool layoutDone(genrap.geom.layout.types.SingleElemRgn lastRgnOrNull, bool enoughSpaceForLast, genrap.geom.intf.types.LBreak breakToFitOrNull)
  {
    if (breakToFitOrNull == null)
    {
      return isPageFull(enoughSpaceForLast,lastRgnOrNull);
    }
    genrap.geom.common.GeomErr.ensure(enoughSpaceForLast);
    return breakToFitOrNull.eq(nextBreak);
  }

  /// <summary>
  /// Decides, after an accepted element, whether the region must end. A failed fit, a pending new
  /// page, a page break, an End break or a split element (its break points inside the element) all
  /// end it. A break before the next element ends it only if fitsInPage(0) fails, and invisible
  /// regions never do.
  /// </summary>
  private bool isPageFull(bool enoughSpaceForLast, genrap.geom.layout.types.SingleElemRgn lastRgnOrNull)
  {
    const bool t = true;
    const bool f = false;
    if (!enoughSpaceForLast)
    {
      return t;
    }
    else if (lastRgnOrNull == null)
    {
      // Nothing laid out yet in this pass, so only the remaining room matters.
      return !fitsInPage((long)0);
    }
    else if (nextFromNewPage)
    {
      return t;
    }
    
    genrap.geom.layout.types.RCElemRgnOpt elem = lastRgnOrNull.getElem();
    if (elem.isRgn())
    {
      genrap.geom.geom_doc.RCElemRgn rgnElem = elem.asRgn();
      if (rgnElem.isPar() || rgnElem.isTable() || rgnElem.isGrid() || rgnElem.isChart())
      {
        // This local shadows the field; it is the break reported by the last region, not the
        // layouter's current break.
        var nextBreak = lastRgnOrNull.getNextBreak();
        if (nextBreak.isBreak())
        {
          var nextB = nextBreak.asBreak().getLine();
          // A break on a grid, table or paragraph line means the element was split, so the rest
          // belongs on the next page.
          if (nextB.isGridLine() || nextB.isTableLine() || nextB.isPar())
          {
            return t;
          }
          else if (nextB.isBeforeElem())
          {
            // The element finished and the next one starts fresh; continue unless there is no room
            // left.
            return !fitsInPage((long)0);
          }
          else throw ocean.common.Err.errM(nextB);
        }
        else if (nextBreak.isEnd())
        {
          return t;
        }
        throw genrap.geom.common.GeomErr.err();
      } else if (rgnElem.isPageBr())
      {
        return t;
      }
      throw genrap.geom.common.GeomErr.err();      
    } else if (elem.isInvisible())
    {
      return f;
    }
    
    throw genrap.geom.common.GeomErr.err();
  }

  /// <summary>
  /// Returns false only when something is already placed (curH non-zero) and hight exceeds the
  /// remaining height, so the first region on a page always fits. Example: curH 0 gives true; curH
  /// 50 with hight 10 and remaining height 5 gives false.
  /// </summary>
  private bool fitsInPage(long hight)
  {
    return !(curH != (long)0 && hight > layDim.getH());
  }

  /// <summary>
  /// Commits a laid-out element. It returns false for null (did not fit) and true otherwise. A
  /// visible region is stacked below the previous ones and consumes height; an invisible one only
  /// advances nextBreak.
  /// </summary>
  private bool includeSubRegion(genrap.geom.layout.types.SingleElemRgn rgnOrNull)
  {
    bool ret;
    if (rgnOrNull == null)
    {
      ret = false;
    }
    else
    {
      genrap.geom.layout.types.RCElemRgnOpt elem = rgnOrNull.getElem();
      ret = true;
      genrap.geom.intf.types.LBreak nextB = rgnOrNull.getNextBreak();
      if (elem.isRgn())
      {
        genrap.geom.geom_doc.RCElemRgn e = elem.asRgn();
        long h = ContentLayouter.getH(e);
        long w = ContentLayouter.getW(e);
        // Stacks regions. Example: with curH 120 and h 40, the region goes to y 120, curH becomes
        // 160, and layDim loses 40 of height.
        e = ContentLayouter.setY(e,curH);
        cur = cur.add(e);
        curW = java.lang.Math.max(curW,w);
        curH += h;
        layDim = layDim.decH(h);
        nextBreak = nextB;
        nextFromNewPage = rgnOrNull.getNextFromNewPage();
      }
      else if (elem.isInvisible())
      {
        // Hidden elements take no space and do not change nextFromNewPage.
        nextBreak = nextB;
      }
      else throw genrap.geom.common.GeomErr.err();      
    }
    return ret;
  }

  /// <summary>
  /// Wraps the placed regions into one content region at the origin, with the layout width and the
  /// accumulated height, together with the resume break and the new-page flag.
  /// </summary>
  private genrap.geom.layout.types.SingleContentRgn result()
  {
    genrap.geom.geom_doc.ContentRgn rgn =
      genrap.geom.geom_doc.ContentRgn.create((long)0,(long)0,layDim.getW(),curH,node.getPtr(),cur);
    genrap.geom.layout.types.SingleContentRgn res =
      genrap.geom.layout.types.SingleContentRgn.create(rgn,nextBreak,nextFromNewPage);
    return res;
  }

  /// <summary>
  /// Reads the width of whichever region kind is wrapped; any other kind throws.
  /// </summary>
  private static long getW(genrap.geom.geom_doc.RCElemRgn rgn)
  {
    long w;
    if (rgn.isPar())
    {
      w = rgn.asPar().getW();
    }
    else if (rgn.isTable())
    {
      w = rgn.asTable().getW();
    }
    else if (rgn.isGrid())
    {
      w = rgn.asGrid().getW();
    }
    else if (rgn.isPageBr())
    {
      w = rgn.asPageBr().getW();
    }
    else if (rgn.isChart())
    {
      w = rgn.asChart().getW();
    }
    else throw genrap.geom.common.GeomErr.err();    
    return w;
  }

  /// <summary>
  /// Reads the height of whichever region kind is wrapped; any other kind throws.
  /// </summary>
  private static long getH(genrap.geom.geom_doc.RCElemRgn rgn)
  {
    long h;
    if (rgn.isPar())
    {
      h = rgn.asPar().getH();
    }
    else if (rgn.isTable())
    {
      h = rgn.asTable().getH();
    }
    else if (rgn.isGrid())
    {
      h = rgn.asGrid().getH();
    }
    else if (rgn.isPageBr())
    {
      h = rgn.asPageBr().getH();
    }
    else if (rgn.isChart())
    {
      h = rgn.asChart().getH();
    }
    else throw genrap.geom.common.GeomErr.err();    
    return h;
  }

  /// <summary>
  /// Returns a new wrapper around the region moved to y, keeping its kind; any other kind throws.
  /// </summary>
  private static genrap.geom.geom_doc.RCElemRgn setY(genrap.geom.geom_doc.RCElemRgn rgn, long y)
  {
    genrap.geom.geom_doc.RCElemRgn r;
    if (rgn.isPar())
    {
      r = genrap.geom.geom_doc.RCElemRgn.createPar(rgn.asPar().setY(y));
    }
    else if (rgn.isTable())
    {
      r = genrap.geom.geom_doc.RCElemRgn.createTable(rgn.asTable().setY(y));
    }
    else if (rgn.isGrid())
    {
      r = genrap.geom.geom_doc.RCElemRgn.createGrid(rgn.asGrid().setY(y));
    }
    else if (rgn.isPageBr())
    {
      r = genrap.geom.geom_doc.RCElemRgn.createPageBr(rgn.asPageBr().setY(y));
    }
    else if (rgn.isChart())
    {
      r = genrap.geom.geom_doc.RCElemRgn.createChart(rgn.asChart().setY(y));
    }
    else throw genrap.geom.common.GeomErr.err();    
    return r;
  }

  /// <summary>
  /// Hidden elements are reduced to an invisible marker, so their region is discarded.
  /// </summary>
  private static genrap.geom.layout.types.RCElemRgnOpt getElemRgnOpt(genrap.geom.geom_doc.RCElemRgn rgn, bool isInvisible)
  {
    return isInvisible ? genrap.geom.layout.types.RCElemRgnOpt.createInvisible() : 
      genrap.geom.layout.types.RCElemRgnOpt.createRgn(rgn);
  }
  
  /// <summary>
  /// Wraps a table region and turns the table's next-row position into a content-level break at
  /// element pos.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn asSingleElemRgn(genrap.geom.layout.types.SingleTableRgn rgn, int pos, bool lastItem)
  {
    genrap.geom.layout.types.RCElemRgnOpt rgnOpt =
       genrap.geom.layout.types.RCElemRgnOpt.createRgn(genrap.geom.geom_doc.RCElemRgn.createTable(rgn.getTable()));
    genrap.geom.intf.types.LBreak n = getNextRowBreak(rgn.getNext(),lastItem,pos);
    return genrap.geom.layout.types.SingleElemRgn.create(rgnOpt,n,rgn.getNextFromNewPage());
  }

  /// <summary>
  /// Wraps a grid region and turns the grid's next-row position into a content-level break at
  /// element pos.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn asSingleElemRgn(genrap.geom.layout.types.SingleGridRgn rgn, int pos, bool lastItem)
  {
    genrap.geom.layout.types.RCElemRgnOpt rgnOpt =
       genrap.geom.layout.types.RCElemRgnOpt.createRgn(genrap.geom.geom_doc.RCElemRgn.createGrid(rgn.getGrid()));
    genrap.geom.intf.types.LBreak n = getNextRowBreak(rgn.getNext(),lastItem,pos);
    return genrap.geom.layout.types.SingleElemRgn.create(rgnOpt,n,rgn.getNextFromNewPage());
  }

  /// <summary>
  /// Wraps a paragraph region. A Last pointer moves on to the next element (or End), and a line
  /// position becomes a break inside paragraph pos. The new-page flag is always false for
  /// paragraphs.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn asSingleElemRgn(genrap.geom.intf.cache.layout.types.SingleParRgn rgn, int pos, bool lastItem)
  {
    genrap.geom.layout.types.RCElemRgnOpt rgnOpt =
       genrap.geom.layout.types.RCElemRgnOpt.createRgn(genrap.geom.geom_doc.RCElemRgn.createPar(rgn.getPar()));
    genrap.geom.intf.types.LBreak nextBreak;
    genrap.geom.intf.cache.layout.types.LParLinePtr np = rgn.getNext();
    if (np.isLast())
    {
      nextBreak = getNextElemBreak(lastItem,pos);
    } else if (np.isPos())
    {
      genrap.reportschema.LineType l = genrap.reportschema.LineType.createPar(np.asPos());
      nextBreak = genrap.geom.intf.types.LBreak.createBreak(genrap.reportschema.RSLinePtr.create(pos,l));
    }
    else throw ocean.common.Err.err();
    return genrap.geom.layout.types.SingleElemRgn.create(rgnOpt,nextBreak,false);
  }

  /// <summary>
  /// Last means the table is done, so resume at the next element or End; a row position means
  /// resume inside the same table at element pos.
  /// </summary>
  private static genrap.geom.intf.types.LBreak getNextRowBreak(genrap.geom.layout.types.TableRowItemPos nextRgn, bool lastItem, int pos)
  {
    genrap.geom.intf.types.LBreak ret;
    if (nextRgn.isLast())
    {
      ret = getNextElemBreak(lastItem,pos);
    }
    else if (nextRgn.isPos())
    {
      genrap.reportschema.TableRowLinePtr tLine = nextRgn.asPos();
      genrap.reportschema.LineType l = genrap.reportschema.LineType.createTableLine(tLine);
      ret = genrap.geom.intf.types.LBreak.createBreak(genrap.reportschema.RSLinePtr.create(pos,l));
    }
    else throw genrap.geom.common.GeomErr.err();    
    return ret;
  }

  /// <summary>
  /// Last means the grid is done, so resume at the next element or End; a row position means resume
  /// inside the same grid at element pos.
  /// </summary>
  private static genrap.geom.intf.types.LBreak getNextRowBreak(genrap.geom.layout.types.GridRowItemPos nextRgn, bool lastItem, int pos)
  {
    genrap.geom.intf.types.LBreak ret;
    if (nextRgn.isLast())
    {
      ret = getNextElemBreak(lastItem,pos);
    }
    else if (nextRgn.isPos())
    {
      genrap.reportschema.GridRowLinePtr gLine = nextRgn.asPos();
      genrap.reportschema.LineType l = genrap.reportschema.LineType.createGridLine(gLine);
      ret = genrap.geom.intf.types.LBreak.createBreak(genrap.reportschema.RSLinePtr.create(pos,l));
    }
    else throw genrap.geom.common.GeomErr.err();    
    return ret;
  }

  /// <summary>
  /// Example: pos 3 not last gives a break before element 4; the last element gives End.
  /// </summary>
  private static genrap.geom.intf.types.LBreak getNextElemBreak(bool lastItem, int curElemPos)
  {
    genrap.geom.intf.types.LBreak ret;
    if (lastItem)
    {
      ret = genrap.geom.intf.types.LBreak.createEnd();
    }
    else
    {
      genrap.reportschema.LineType l = genrap.reportschema.LineType.createBeforeElem();
      ret = genrap.geom.intf.types.LBreak.createBreak(genrap.reportschema.RSLinePtr.create(curElemPos + 1, l));
    }
    return ret;
  }

  /// <summary>
  /// Resolves the hidden flag lazily, then dispatches on element kind. It turns the content-level
  /// target break into the element-specific stop pointer and takes the element's start from the
  /// line pointer. Null means the element did not fit.
  /// </summary>
  private genrap.geom.layout.types.SingleElemRgn tryLayoutRCElem(genrap.geom.rdom.intf.RDOM.ContentElemNode rce, genrap.geom.layout.typeset.LayDim dim, genrap.reportschema.RSLinePtr line, bool lastItem, genrap.geom.data.formating.ContentSelAccessor sel, genrap.geom.intf.types.LBreak breakToFitOrNull, genrap.geom.layout.@base.ElemLayouter elemLayouter, bool showHidden, java.lang.Boolean isHiddenOrNull)
  {
    genrap.reportschema.LineType start = line.getLine();
    int posInContent = line.getPos();
    if (isHiddenOrNull == null)
    {
      isHiddenOrNull = new java.lang.Boolean(ContentLayouter.isHidden(rce,sel));
    }
    bool isHidden = isHiddenOrNull.booleanValue();
    genrap.geom.layout.types.SingleElemRgn res;
    if (rce.isPar())
    {
      genrap.geom.intf.cache.layout.types.LParLinePtr parBreakOrNull = ContentLayouter.tryAsNextParLine(posInContent,breakToFitOrNull);
      genrap.geom.data.formating.ParSelAccessor parSel = sel.getCurrentParSelAccessor();
      genrap.geom.rdom.intf.RDOM.ParNode par = rce.asPar();
      res = tryLayoutPar(par,dim,parSel,start,parBreakOrNull,elemLayouter,showHidden,posInContent,lastItem, isHidden);
    }
    else if (rce.isTable())
    {
      genrap.geom.layout.types.TableRowItemPos nextBreakOrNull = ContentLayouter.tryAsNextTableRowLine(posInContent,breakToFitOrNull);
      genrap.geom.rdom.intf.RDOM.TableNode table = rce.asTable();
      genrap.geom.data.formating.TableSelAccessor tableAccessor = sel.getCurrentTableSelAccessor(table.getRS());
      res = tryLayoutTable(table,dim,tableAccessor,start,nextBreakOrNull,elemLayouter,showHidden,posInContent,lastItem, isHidden);
    }
    else if (rce.isGrid())
    {
      genrap.geom.layout.types.GridRowItemPos nextBreakOrNull = ContentLayouter.tryAsNextGridRowLine(posInContent,breakToFitOrNull);
      genrap.geom.rdom.intf.RDOM.GridNode grid = rce.asGrid();
      genrap.geom.data.formating.GridSelAccessor gridSel = prepareSelector(grid, sel);
      res = tryLayoutGrid(grid,dim,gridSel,start,nextBreakOrNull,elemLayouter,showHidden,posInContent,lastItem, isHidden);
    }
    else if (rce.isPageBr())
    {
      res = layoutPageBr(dim,posInContent,lastItem, isHidden,showHidden);
    }
    else if (rce.isChart())
    {
      res = tryLayoutChart(rce.asChart(), dim, elemLayouter, sel, posInContent, lastItem, isHidden,showHidden);
    }
    else throw genrap.geom.common.GeomErr.err();
    return res;
  }

  /// <summary>
  /// Converts a content-level target break into a paragraph stop pointer. Null means no target
  /// (fill mode). A break at this element gives its paragraph line. A break at another element, or
  /// End, gives Last, meaning the whole paragraph.
  /// </summary>
  private static genrap.geom.intf.cache.layout.types.LParLinePtr tryAsNextParLine(int posInCont, genrap.geom.intf.types.LBreak breakToFitOrNull)
  {
    genrap.geom.intf.cache.layout.types.LParLinePtr ptr;
    if (breakToFitOrNull == null)
    {
      ptr = null;
    }
    else if (breakToFitOrNull.isBreak())
    {
      int i = breakToFitOrNull.asBreak().getPos();
      if (posInCont == i)
      {
        genrap.reportschema.LineType line = breakToFitOrNull.asBreak().getLine();
        genrap.reportschema.ParLinePtr p = ContentLayouter.tryGetPar(line);
        ocean.common.Err.errN(p);
        ptr = genrap.geom.intf.cache.layout.types.LParLinePtr.createPos(p);
      }
      else
      {
        ptr = genrap.geom.intf.cache.layout.types.LParLinePtr.createLast();
      }
    }
    else if (breakToFitOrNull.isEnd())
    {
      ptr = genrap.geom.intf.cache.layout.types.LParLinePtr.createLast();
    }
    else throw ocean.common.Err.errM(breakToFitOrNull);    
    return ptr;
  }

  /// <summary>
  /// Same conversion for tables: a target break at this element must be a table line, and any other
  /// line kind throws.
  /// </summary>
  private static genrap.geom.layout.types.TableRowItemPos tryAsNextTableRowLine(int pos, genrap.geom.intf.types.LBreak breakToFitOrNull)
  {
    genrap.geom.layout.types.TableRowItemPos ptr;
    if (breakToFitOrNull == null)
    {
      ptr = null;
    }
    else if (breakToFitOrNull.isBreak())
    {
      int i = breakToFitOrNull.asBreak().getPos();
      if (pos == i)
      {
        genrap.reportschema.LineType line = breakToFitOrNull.asBreak().getLine();
        if (line.isTableLine())
        {
          ptr = genrap.geom.layout.types.TableRowItemPos.createPos(line.asTableLine());
        }
        else if (line.isPar() || line.isBeforeElem() || line.isGridLine())
        {
          throw genrap.geom.common.GeomErr.err();
        }
        else throw genrap.geom.common.GeomErr.err();
      }
      else
      {
        ptr = genrap.geom.layout.types.TableRowItemPos.createLast();
      }
    }
    else if (breakToFitOrNull.isEnd())
    {
      ptr = genrap.geom.layout.types.TableRowItemPos.createLast();
    }
    else throw ocean.common.Err.errM(breakToFitOrNull);    
    return ptr;
  }

  /// <summary>
  /// Same conversion for grids: a target break at this element must be a grid line, and any other
  /// line kind throws.
  /// </summary>
  private static genrap.geom.layout.types.GridRowItemPos tryAsNextGridRowLine(int pos, genrap.geom.intf.types.LBreak breakToFitOrNull)
  {
    genrap.geom.layout.types.GridRowItemPos ptr;
    if (breakToFitOrNull == null)
    {
      ptr = null;
    }
    else if (breakToFitOrNull.isBreak())
    {
      int i = breakToFitOrNull.asBreak().getPos();
      if (pos == i)
      {
        genrap.reportschema.LineType line = breakToFitOrNull.asBreak().getLine();
        if (line.isGridLine())
        {
          ptr = genrap.geom.layout.types.GridRowItemPos.createPos(line.asGridLine());
        }
        else if (line.isPar() || line.isBeforeElem() || line.isTableLine())
        {
          throw genrap.geom.common.GeomErr.err();
        }
        else throw genrap.geom.common.GeomErr.err();
      }
      else
      {
        ptr = genrap.geom.layout.types.GridRowItemPos.createLast();
      }
    }
    else if (breakToFitOrNull.isEnd())
    {
      ptr = genrap.geom.layout.types.GridRowItemPos.createLast();
    }
    else throw ocean.common.Err.errM(breakToFitOrNull);    
    return ptr;
  }

  /// <summary>
  /// A before-elem start means before row 0; a grid line is used as is; paragraph or table lines
  /// are rejected.
  /// </summary>
  private static genrap.reportschema.GridRowLinePtr getStartGrid(genrap.reportschema.LineType start, genrap.geom.rdom.intf.RDOM.GridNode grid)
  {
    genrap.reportschema.GridRowLinePtr ret;
    if (start.isGridLine())
    {
      ret = start.asGridLine();
    }
    else if (start.isTableLine() || start.isPar())
    {
      throw ocean.common.Err.err();
    }
    else if (start.isBeforeElem())
    {
      ret = genrap.reportschema.GridRowLinePtr.createBeforeRow(0);
    }
    else throw ocean.common.Err.errM(start);    
    return ret;
  }

  /// <summary>
  /// A before-elem start means before row 0 via TableRowLinePtrHelper; a table line is used as is;
  /// grid or paragraph lines are rejected.
  /// </summary>
  private static genrap.reportschema.TableRowLinePtr getStartTable(genrap.reportschema.LineType start, genrap.geom.rdom.intf.RDOM.TableNode table)
  {
    genrap.reportschema.TableRowLinePtr ret;
    if (start.isTableLine())
    {
      ret = start.asTableLine();
    }
    else if (start.isGridLine() || start.isPar())
    {
      throw ocean.common.Err.err();
    }
    else if (start.isBeforeElem())
    {
      ret = TableRowLinePtrHelper.mkBeforeRow(table,0);
    }
    else throw ocean.common.Err.errM(start);    
    return ret;
  }

  private static genrap.reportschema.ParLinePtr getStartPar(genrap.reportschema.LineType start)
  {
    genrap.reportschema.ParLinePtr ret;
    if (start.isPar())
    {
      ret = start.asPar();
    }
    else if (start.isGridLine() || start.isTableLine())
    {
      throw ocean.common.Err.err();
    }
    else if (start.isBeforeElem())
    {
      ret = genrap.reportschema.ParLinePtr.create(0,genrap.reportschema.ParLineElemPtr.createText(0));
    }
    else throw ocean.common.Err.errM(start);    
    return ret;
  }

  /// <summary>
  /// A shown page break becomes a region sized by its before sign, flagged so that following
  /// content starts on a new page. A hidden one that is not shown becomes an invisible region with
  /// no new-page effect.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn layoutPageBr(genrap.geom.layout.typeset.LayDim dim, int pos, bool lastItem, bool isHidden, bool showHidden)
  {
    genrap.geom.intf.types.LBreak nextBreak = ContentLayouter.getNextElemBreak(lastItem,pos);
    if (showHidden || !isHidden)
    {
      genrap.geom.geom_doc.DelimitingSign beforeSign = CommonSigns.mkPageBrSign(dim);
      genrap.geom.geom_doc.DelimitingSign afterSign = CommonSigns.mkAfterPageBrSign(dim);
      genrap.geom.geom_doc.PageBrRgn rgn =
        genrap.geom.geom_doc.PageBrRgn.create((long)0,(long)0,beforeSign.getRect().getW(),beforeSign.getRect().getH(),pos,beforeSign,afterSign,isHidden);
      genrap.geom.layout.types.RCElemRgnOpt ro =
        genrap.geom.layout.types.RCElemRgnOpt.createRgn(genrap.geom.geom_doc.RCElemRgn.createPageBr(rgn));
      genrap.geom.layout.types.SingleElemRgn res =
        genrap.geom.layout.types.SingleElemRgn.create(ro,nextBreak,true);
      return res;
    }
    else
    {
      genrap.geom.layout.types.RCElemRgnOpt ro = genrap.geom.layout.types.RCElemRgnOpt.createInvisible();
      return genrap.geom.layout.types.SingleElemRgn.create(ro,nextBreak, false);
    }
  }

  /// <summary>
  /// Sizes the chart from its schema, scales it to the page, positions it and has ElemLayouter
  /// render it. The height check runs before the hidden check, so on a non-empty page a too-tall
  /// chart yields null even when hidden.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn tryLayoutChart(genrap.geom.rdom.intf.RDOM.ChartNode node, genrap.geom.layout.typeset.LayDim laydim, genrap.geom.layout.@base.ElemLayouter elemLayouter, genrap.geom.data.formating.ContentSelAccessor sel, int pos, bool lastItem, bool isHidden,bool showHidden)
  {
    genrap.reportschema.document.RSChart chart = node.getRS();
    genrap.geom.chart.intf.types.desc.ChartDataOpt data = node.getData();
    // Lengths become logical pixels, truncated through int.
    long h = (int)genrap.reportschema.@base.LengthHelper.calcLogPx(chart.getHeight());
    long w = (int)genrap.reportschema.@base.LengthHelper.calcLogPx(chart.getWidth());
    long pageWidth = laydim.getW();
    long pageHeight = laydim.getH();
    // Width is capped at the page width, keeping the aspect ratio. Example: w 800, h 400 and page
    // width 600 give h = round(400*600/800) = 300 and w = 600.
    if (w > pageWidth)
    {
      h = java.lang.Math.round((double)h*(double)pageWidth/w);
      w = pageWidth;
    } 
    // Too tall: on an empty page the chart shrinks to the page height, keeping the ratio;
    // otherwise null tells the caller it does not fit here.
    if (h > pageHeight)
    {
      if (laydim.isEmptyPage())
      {
        // empty page, so resize chart to fit
        w = java.lang.Math.round((double)w*(double)pageHeight/h);
        h = pageHeight;
      }
      else
      {
        return null;
      }
    }
    genrap.geom.geom_doc.DelimitingSign beforeElemSign = CommonSigns.mkBeforeElemSign((long)0,(long)0,laydim);
    genrap.geom.geom_doc.DelimitingSign afterElemSign = CommonSigns.mkAfterElemSign(w,h,laydim);
    // A single text line that holds only the before-element sign's token.
    genrap.geom.geom_doc.TextLines lines =
      genrap.geom.geom_doc.TextLines.EMPTY.add(genrap.geom.geom_doc.TextLine.create((long)0,(long)0,beforeElemSign.getRect().getW(),beforeElemSign.getRect().getH(),genrap.geom.geom_doc.LTokens.EMPTY.add(beforeElemSign.getToken())));
    genrap.geom.fontms.FontMS font = laydim.getTm().getFontMS();
    genrap.geom.geom_doc.ChartRgn rgn =
      genrap.geom.geom_doc.ChartRgn.create(
        ContentLayouter.getHorizontalPosition(chart, laydim, w),
        (long)0, w, h,
        elemLayouter.layoutChart(genrap.geom.chart.intf.types.desc.ChartWithData.create(chart, data, w, h),font, showHidden),
        pos, lines, beforeElemSign, afterElemSign, isHidden);
    genrap.geom.intf.types.LBreak nextBreak = ContentLayouter.getNextElemBreak(lastItem,pos);
    // A hidden chart is still laid out, but unless showHidden is set the region is reduced to an
    // invisible marker.
    genrap.geom.layout.types.RCElemRgnOpt ro = ContentLayouter.getElemRgnOpt(genrap.geom.geom_doc.RCElemRgn.createChart(rgn), isHidden && !showHidden);
    return genrap.geom.layout.types.SingleElemRgn.create(ro,nextBreak,false);
  }

  /// <summary>
  /// Computes the chart's x offset. The indent is first clamped so the chart stays inside the
  /// width. Left uses the indent, center centers in the space right of the indent, and right
  /// ignores the indent. Example: width 600, chart 200, indent 100 give left 100, center
  /// (300/2)+100 = 250, right 400.
  /// </summary>
  private static long getHorizontalPosition(genrap.reportschema.document.RSChart chart, genrap.geom.layout.typeset.LayDim laydim, long vw)
  {
    genrap.reportschema.document.RSHAlign align = chart.getHAlign();
    long indent = genrap.reportschema.@base.LengthHelper.calcLogPx(chart.getIndent());
    if (indent+vw > laydim.getW())
    {
      indent = laydim.getW() - vw;
    }
    long res;
    if (align.isLeft())
    {
      res = indent;
    }
    else if (align.isCenter())
    {
      res = ((laydim.getW() - vw - indent)/2) + indent;
    }
    else if (align.isRight())
    {
      res = laydim.getW()-vw;
    }
    else throw ocean.common.Err.errM(align);
    return res;
  }

  /// <summary>
  /// Hidden and not shown gives an invisible region. Otherwise TableLayouter lays out from the
  /// start row, and its null (did not fit) is passed through.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn tryLayoutTable(genrap.geom.rdom.intf.RDOM.TableNode node, genrap.geom.layout.typeset.LayDim dim, genrap.geom.data.formating.TableSelAccessor accessor, genrap.reportschema.LineType start, genrap.geom.layout.types.TableRowItemPos nextBreakOrNull, genrap.geom.layout.@base.ElemLayouter elemLayouter, bool showHidden, int pos, bool lastItem, bool isHidden)
  {
    genrap.reportschema.TableRowLinePtr p = ContentLayouter.getStartTable(start,node);
    if (showHidden || !isHidden)
    {
      genrap.geom.layout.types.SingleTableRgn rgn = genrap.geom.layout.@base.TableLayouter.tryLayout(node,dim,accessor,p,nextBreakOrNull,elemLayouter,showHidden);
      if (rgn == null)
      {
        return null;
      }
      return ContentLayouter.asSingleElemRgn(rgn,pos,lastItem);
    }
    else
    {
      return ContentLayouter.asInvisibleElemRgn(pos,lastItem);
    }
  }

  /// <summary>
  /// A start row past the last row skips the grid as an invisible element. Example: 3 rows with a
  /// start before row 3 gives row index 3 &gt; 2, so skip. Otherwise it is handled like tables,
  /// through GridLayouter.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn tryLayoutGrid(genrap.geom.rdom.intf.RDOM.GridNode node, genrap.geom.layout.typeset.LayDim dim, genrap.geom.data.formating.GridSelAccessor accessor, genrap.reportschema.LineType start, genrap.geom.layout.types.GridRowItemPos nextBreakOrNull, genrap.geom.layout.@base.ElemLayouter elemLayouter, bool showHidden, int pos, bool lastItem, bool isHidden)
  {
    genrap.reportschema.GridRowLinePtr p = ContentLayouter.getStartGrid(start,node);
    int numRows = node.getNumRows();
    if (numRows != 0 && ContentLayouter.getRowIx(p) > (numRows - 1))
    {
      return ContentLayouter.createElemToSkip(pos,lastItem);
    } else if (showHidden || !isHidden) {
      genrap.geom.layout.types.SingleGridRgn rgn = genrap.geom.layout.@base.GridLayouter.tryLayout(node,dim,accessor,p,nextBreakOrNull,elemLayouter,showHidden);
      if (rgn == null)
      {
        return null;
      }
      return ContentLayouter.asSingleElemRgn(rgn,pos,lastItem);
    }
    else
    {
      return ContentLayouter.asInvisibleElemRgn(pos,lastItem);
    }
  }

  private static genrap.geom.layout.types.SingleElemRgn asInvisibleElemRgn(int pos, bool lastItem)
  {
    return asInvisibleElemRgn(pos, lastItem, false);
  }
  /// <summary>
  /// An invisible region that resumes at the next element or End, with the given new-page flag.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn asInvisibleElemRgn(int pos, bool lastItem, bool nextFromNewPage)
  {
    genrap.geom.layout.types.RCElemRgnOpt rgnOpt = genrap.geom.layout.types.RCElemRgnOpt.createInvisible();
    genrap.geom.intf.types.LBreak nextBreak = getNextElemBreak(lastItem,pos);
    return genrap.geom.layout.types.SingleElemRgn.create(rgnOpt,nextBreak,nextFromNewPage);
  }

  /// <summary>
  /// An invisible element with no new-page flag that resumes at the next element or End.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn createElemToSkip(int pos, bool lastItem)
  {
    genrap.geom.layout.types.SingleElemRgn r =
      genrap.geom.layout.types.SingleElemRgn.create(genrap.geom.layout.types.RCElemRgnOpt.createInvisible(),ContentLayouter.getNextElemBreak(lastItem,pos),false);
    return r;
  }

  /// <summary>
  /// Hidden and not shown gives an invisible region. Otherwise ElemLayouter lays out the paragraph
  /// from its start line, and its null (did not fit) is passed through.
  /// </summary>
  private static genrap.geom.layout.types.SingleElemRgn tryLayoutPar(genrap.geom.rdom.intf.RDOM.ParNode node, genrap.geom.layout.typeset.LayDim dim, genrap.geom.data.formating.ParSelAccessor accessor, genrap.reportschema.LineType start, genrap.geom.intf.cache.layout.types.LParLinePtr parBreakOrNull, genrap.geom.layout.@base.ElemLayouter elemLayouter, bool showHidden, int pos, bool lastItem, bool isHidden)
  {
    genrap.reportschema.ParLinePtr startP = ContentLayouter.getStartPar(start);
    if (showHidden || !isHidden)
    {
      genrap.geom.intf.cache.layout.types.SingleParRgn rgn = elemLayouter.tryLayoutPar(node,dim,accessor,startP,parBreakOrNull,
                                        showHidden
                                        );
      if (rgn == null)
      {
        return null;
      }
      return ContentLayouter.asSingleElemRgn(rgn,pos,lastItem);
    }
    else
    {
      return ContentLayouter.asInvisibleElemRgn(pos,lastItem);
    }
  }

  /// <summary>
  /// Gets the grid selector and refreshes its selection values with the grid's expression values
  /// computed from all of its modifiers. Both isHidden and tryLayoutRCElem use it, so both see the
  /// same values.
  /// </summary>
  private static genrap.geom.data.formating.GridSelAccessor prepareSelector(genrap.geom.rdom.intf.RDOM.GridNode gridNode, genrap.geom.data.formating.ContentSelAccessor sel)
  {
    genrap.geom.data.formating.GridSelAccessor s = sel.getCurrentGridSelAccessor(gridNode.getRS());
    s = s.updateSelValues(gridNode.getExprValues(s.getAllModifiers()));
    return s;
  }

  /// <summary>
  /// Returns the paragraph line, or null for grid, table or before-elem lines; any other kind
  /// throws.
  /// </summary>
  private static genrap.reportschema.ParLinePtr tryGetPar(genrap.reportschema.LineType line)
  {
    genrap.reportschema.ParLinePtr res;
    if (line.isGridLine() || line.isTableLine() || line.isBeforeElem())
    {
      res = null;
    }
    else if (line.isPar())
    {
      res = line.asPar();
    }
    else throw ocean.common.Err.errM(line);    
    return res;
  }

  /// <summary>
  /// Row index of a grid pointer, whether it points inside a row or before it.
  /// </summary>
  private static int getRowIx(genrap.reportschema.GridRowLinePtr ptr)
  {
    int rowIx;
    if (ptr.isInsideRow())
    {
      rowIx = ptr.asInsideRow().getRow();
    }
    else if (ptr.isBeforeRow())
    {
      rowIx = ptr.asBeforeRow();
    }
    else throw ocean.common.Err.errM(ptr);    
    return rowIx;
  }
  
  /// <summary>
  /// Asks the element node whether it is hidden, given the modifiers and selection values from the
  /// matching per-kind selector; any other kind throws.
  /// </summary>
  private static bool isHidden(genrap.geom.rdom.intf.RDOM.ContentElemNode rce, genrap.geom.data.formating.ContentSelAccessor sel)
  {
    if (rce.isPar())
    {
      genrap.geom.data.formating.ParSelAccessor acc = sel.getCurrentParSelAccessor();
      genrap.geom.rdom.intf.RDOM.ParNode p = rce.asPar();
      return p.isHidden(acc.getWholeElemModifiers(p.getRS()),acc.getSelValues());
    } else if (rce.isTable())
    {
      genrap.geom.rdom.intf.RDOM.TableNode t = rce.asTable();
      genrap.reportschema.document.RSTable rs = t.getRS();
      genrap.geom.data.formating.TableSelAccessor acc = sel.getCurrentTableSelAccessor(rs);
      return t.isHidden(acc.getWholeElemModifiers(rs),acc.getSelValues());
    } else if (rce.isGrid())
    {
      genrap.geom.rdom.intf.RDOM.GridNode g = rce.asGrid();
      genrap.geom.data.formating.GridSelAccessor acc = prepareSelector(g,sel);
      return g.isHidden(acc.getWholeElemModifiers(g.getRS()),acc.getSelValues());
    } else if (rce.isPageBr())
    {
      return rce.asPageBr().isHidden(sel.getCurrentPageBrModifiers(),sel.getSelValues());
    }
    else if (rce.isChart())
    {
      return rce.asChart().isHidden(sel.getCurrentChartModifiers(),sel.getSelValues());
    }
    else throw genrap.geom.common.GeomErr.err();    
  }
  
  /// <summary>
  /// Publicly re-declares MemberwiseClone; ObjectImpl.clone runs first, then a shallow copy is
  /// returned.
  /// </summary>
  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

  /// <summary>
  /// Delegates to the J# runtime's Java-style object string form.
  /// </summary>
  public override string ToString()
  {
    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
  }
}; // public class ContentLayouter


} // package layout.base
