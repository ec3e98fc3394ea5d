/*
 * Keeps one content block's links together with a pointer to that content and answers, element by
 * element, which links touch it. wholeLinkRanges turns normal selections into ranges of fully
 * covered element indices, and tryFindLink searches such a sorted range list for one position. The
 * three current…Accesor methods each scan every link for one paragraph, table or grid at a given
 * position, keep the links that only partly cover it or that target it directly, and wrap them in
 * a per-kind accessor. Every link produced carries LinkData built from the link's destination and
 * the stored content pointer. Both fields are set once at construction and only read afterwards.
 */
using com.ms.vjsharp.lang;
using genrap.geom.converter.evdom.helpers.links.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.geom.converter.evdom.helpers.links
{
  public class ContentLinkAccessor
  {
    /// <summary>
    /// Scanned in full and in stored order by every accessor method, so results keep the order of
    /// this list.
    /// </summary>
    private readonly RSContentLinks links;

    /// <summary>
    /// Handed to every LinkData made here, so each produced link also records the content it came
    /// from.
    /// </summary>
    private readonly RSReportContPtr contentPtr;

    /// <summary>
    /// Links are stored as passed; getValidLinks applies no filtering.
    /// </summary>
    public static ContentLinkAccessor create(RSContentLinks links, RSReportContPtr contentPtr)
    {
      links = ContentLinkAccessor.getValidLinks(links);
      return new ContentLinkAccessor(links, contentPtr);
    }

    private static RSContentLinks getValidLinks(RSContentLinks links)
    {
      return links;
    }

    private ContentLinkAccessor(RSContentLinks links, RSReportContPtr contentPtr)
    {
      this.links = links;
      this.contentPtr = contentPtr;
    }

    /// <summary>
    /// Returns element index ranges fully covered by normal selections. Boundary elements are
    /// excluded, since they are only partly covered, except chart pointers, which count as whole. A
    /// selection with no inner element is dropped.
    /// </summary>
    public virtual ElemsLinks wholeLinkRanges()
    {
      ElemsLinks result = ElemsLinks.EMPTY;
      for (int i = 0; i < this.links.size(); i++) {
        RSContentLink rSContentLink = this.links.get(i);
        RSNormalCondSel rSNormalCondSel = CondSelHelper.tryAsNormal(rSContentLink.getSelection());
        if (rSNormalCondSel != null) {
          // Boundary elements are dropped first: a selection from element 2 to element 5 starts as
          // the range 3 to 4.
          int firstIx = rSNormalCondSel.getBegin().getPos() + 1;
          int lastIx = rSNormalCondSel.getEnd().getPos() - 1;
          // A chart pointer pulls the boundary back in, so with a chart pointer at begin 2 the
          // range becomes 2 to 4.
          if (ContentLinkAccessor.isChartSel(rSNormalCondSel.getBegin())) {
            firstIx--;
          }
          if (ContentLinkAccessor.isChartSel(rSNormalCondSel.getEnd())) {
            lastIx++;
          }
          // Adjacent boundaries without chart pointers, such as 2 and 3, give 3 to 2 and are
          // dropped here.
          if (firstIx <= lastIx) {
            result = result.add(ElemsLink.create(firstIx, lastIx, this.createLinkData(rSContentLink)));
          }
        }
      }
      return result;
    }

    private static bool isChartSel(RSSelPtr ptr)
    {
      // Only the element part of the pointer is compared with a chart element pointer.
      return ptr.getElemPtr().eq(RSSelElemPtr.createChart());
    }

    private LinkData createLinkData(RSContentLink link)
    {
      return LinkData.create(link.getLinkDest(), this.contentPtr);
    }

    public virtual ParLinkAccessor currentParAccesor(RSPar par, int elemPos)
    {
      // Links that yield null are skipped, so an empty ParLinks is passed on when no link reaches
      // this paragraph.
      ParLinks result = ParLinks.EMPTY;
      for (int i = 0; i < this.links.size(); i++) {
        RSContentLink link = this.links.get(i);
        ParLink parLink = this.tryGetCurrentParLink(par, link, elemPos);
        if (parLink != null) {
          result = result.add(parLink);
        }
      }
      return ParLinkAccessor.create(result);
    }

    /// <summary>
    /// Elements strictly inside a selection are treated as whole-linked elsewhere, so no partial
    /// paragraph link is made for them.
    /// </summary>
    private ParLink tryGetCurrentParLink(RSPar par, RSContentLink link, int elem)
    {
      RSNormalCondSel rSNormalCondSel = CondSelHelper.tryAsNormal(link.getSelection());
      ParLink result;
      if (rSNormalCondSel == null) {
        result = null;
      } else {
        RSSelPtr begin = rSNormalCondSel.getBegin();
        RSSelPtr end = rSNormalCondSel.getEnd();
        // With begin 2 and end 5, elements 3 and 4 give null here, while elements 2 and 5 and any
        // element outside the selection go on to the cutters.
        if (begin.getPos() < elem && end.getPos() > elem) {
          result = null;
        } else {
          RSSelParPtr beginPtr = SelCutter.tryGetBegin(par, elem, begin);
          RSSelParPtr endPtr = SelCutter.tryGetEnd(elem, end);
          // A null from either cutter means the selection does not reach into this paragraph.
          if (beginPtr == null || endPtr == null) {
            result = null;
          } else {
            result = ParLink.create(beginPtr, endPtr, this.createLinkData(link));
          }
        }
      }
      return result;
    }

    public virtual TableLinkAccessor currentTableAccesor(RSTable par, int elemPos)
    {
      TableLinks result = TableLinks.EMPTY;
      for (int i = 0; i < this.links.size(); i++) {
        RSContentLink link = this.links.get(i);
        TableLink tableLink = this.tryGetCurrentTableLink(par, link, elemPos);
        if (tableLink != null) {
          result = result.add(tableLink);
        }
      }
      return TableLinkAccessor.create(result);
    }

    private TableLink tryGetCurrentTableLink(RSTable table, RSContentLink link, int elemPos)
    {
      RSCondSel selection = link.getSelection();
      // Built up front for every link, including those that end up yielding null.
      LinkData linkData = this.createLinkData(link);
      TableLink result;
      if (selection.isNormal()) {
        RSNormalCondSel sel = selection.asNormal();
        // Normal selections yield a table link only when the table sits at a selection boundary;
        // table selections yield one only when their position matches.
        if (CondSelHelper.containsPart(sel, elemPos)) {
          // containsPart holds only when elemPos equals the begin or end position; for a selection
          // from 2 to 5, a table at 2 or at 5 is cut, and a table at 3 gets nothing.
          result = ContentLinkAccessor.tryCutLink(table, sel, elemPos, linkData);
        } else {
          result = null;
        }
      } else {
        if (selection.isTable()) {
          RSTableCondSel rSTableCondSel = selection.asTable();
          if (rSTableCondSel.getPos() == elemPos) {
            // The table selection's own begin and end pointers are used unchanged, with no
            // cutting.
            result = TableLink.create(rSTableCondSel.getBegin(), rSTableCondSel.getEnd(), linkData);
          } else {
            result = null;
          }
        } else {
          // Selection kinds other than those handled here raise an error.
          if (!selection.isGrid() && !selection.isGridCells()) {
            throw Err.err();
          }
          result = null;
        }
      }
      return result;
    }

    private static TableLink tryCutLink(RSTable table, RSNormalCondSel normalSel, int elemPos, LinkData link)
    {
      RSSelPtr begin = normalSel.getBegin();
      RSSelPtr end = normalSel.getEnd();
      RSTableSelPtr beginPtr = SelCutter.tryGetBegin(elemPos, begin);
      RSTableSelPtr endPtr = SelCutter.tryGetEnd(table, elemPos, end);
      TableLink result;
      // As with paragraphs, one missing end is enough to drop the link for this table.
      if (beginPtr == null || endPtr == null) {
        result = null;
      } else {
        result = TableLink.create(beginPtr, endPtr, link);
      }
      return result;
    }

    public virtual GridLinkAccessor currentGridAccesor(RSGrid grid, int elemPos)
    {
      GridLinks result = GridLinks.EMPTY;
      for (int i = 0; i < this.links.size(); i++) {
        RSContentLink link = this.links.get(i);
        GridLink gridLink = this.tryGetCurrentGridLink(grid, link, elemPos);
        if (gridLink != null) {
          result = result.add(gridLink);
        }
      }
      return GridLinkAccessor.create(result);
    }

    private GridLink tryGetCurrentGridLink(RSGrid grid, RSContentLink link, int elemPos)
    {
      RSCondSel selection = link.getSelection();
      LinkData linkData = this.createLinkData(link);
      GridLink result;
      if (selection.isNormal()) {
        RSNormalCondSel sel = selection.asNormal();
        // Grid and grid-cell selections are matched by position alone; normal selections must cut
        // through this grid.
        if (CondSelHelper.containsPart(sel, elemPos)) {
          // For a selection from 2 to 5 and a grid at 5, only the end of the selection is cut
          // inside this grid.
          result = this.tryCutLink(grid, sel, elemPos, linkData);
        } else {
          result = null;
        }
      } else {
        if (selection.isGrid()) {
          RSGridCondSel gridSel = selection.asGrid();
          if (gridSel.getPos() == elemPos) {
            // The grid selection's own begin and end pointers are used unchanged.
            result = GridLink.create(gridSel.getBegin(), gridSel.getEnd(), linkData);
          } else {
            result = null;
          }
        } else {
          if (selection.isGridCells()) {
            RSGridCondSel cellsSel = selection.asGridCells();
            if (cellsSel.getPos() == elemPos) {
              // Grid-cell selections are handled like grid selections and give the same kind of
              // link.
              result = GridLink.create(cellsSel.getBegin(), cellsSel.getEnd(), linkData);
            } else {
              result = null;
            }
          } else {
            if (!selection.isTable()) {
              throw Err.err();
            }
            // Table selections never give a grid link.
            result = null;
          }
        }
      }
      return result;
    }

    private GridLink tryCutLink(RSGrid grid, RSNormalCondSel normalSel, int elemPos, LinkData link)
    {
      RSSelPtr begin = normalSel.getBegin();
      RSSelPtr end = normalSel.getEnd();
      RSGridSelPtr beginPtr = SelCutter.tryGetBegin(grid, elemPos, begin);
      RSGridSelPtr endPtr = SelCutter.tryGetEnd(grid, elemPos, end);
      GridLink result;
      // One missing end is enough to drop the link for this grid.
      if (beginPtr == null || endPtr == null) {
        result = null;
      } else {
        result = GridLink.create(beginPtr, endPtr, link);
      }
      return result;
    }

    /// <summary>
    /// Expects links sorted by first index and not overlapping; it stops as soon as a link starts
    /// past pos.
    /// </summary>
    public static LinkData tryFindLink(ElemsLinks sortedLinks, int pos)
    {
      // With links 0 to 1, 3 to 4 and 8 to 9, pos 3 returns the second link's data; pos 5 passes
      // the first two and stops at the third, since it starts at 8.
      for (int i = 0; i < sortedLinks.size(); i++) {
        ElemsLink elemsLink = sortedLinks.get(i);
        if (elemsLink.getFirstElemIx() <= pos && elemsLink.getLastElemIx() >= pos) {
          return elemsLink.getData();
        }
        if (elemsLink.getFirstElemIx() > pos) {
          return null;
        }
      }
      // Reached when the list is empty or pos lies past the last link.
      return null;
    }
  }
}
