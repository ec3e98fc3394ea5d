/*
 * Drives paged printing of a report with data as a two-phase state machine held in a
 * GeomPageablePrintDoc. A new doc starts in preprocessing. The first getNextPage call lays out the
 * whole report once to collect one PageLimit per page, then switches the doc to generation state
 * with the page count known. Each later call lays out pages from the current break, skips pages
 * outside the printing scope, and returns the next in-scope page already drawn, together with a
 * new doc that carries the advanced state. isPrintingFinished and extractPrintState only read that
 * state.
 */
using genrap.geom.common;
using genrap.geom.intf.types;
using genrap.geom.layout;
using genrap.geom.ldom.impl;
using genrap.geom.ldom.intf;
using genrap.geom.draw;
using genrap.geom.impltypes;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.renderschema;
using ocean.common;

namespace genrap.geom.print {
  public class PageablePrinting {

    private readonly TextMetrics tm;

    public PageablePrinting(TextMetrics tm) {
      this.tm = tm;
    }

    /// <summary>
    /// The returned doc has no layout yet; the layout work happens on the first getNextPage call.
    /// </summary>
    public virtual GeomPageablePrintDoc createPrinting(ReportWithData rd, GeomPrintingScope scope) {
      return GeomPageablePrintDoc.create(rd, State.createPreprocessing(PagesPreprocessingState.create(scope)));
    }

    public virtual GeomPageablePrintingResult getNextPage(GeomPageablePrintDoc gpPrintDoc) {
      State state = gpPrintDoc.getState();
      GeomPageablePrintingResult result;
      if (state.isPreprocessing()) {
        PagesPreprocessingState preState = state.asPreprocessing();
        // Preprocessing builds a doc in generation state, and the recursive call then produces the
        // first in-scope page from it, so the first call pays for a full layout pass.
        result = getNextPage(this.preprocess(gpPrintDoc.getReportWithData(), preState.getScope()));
      } else if (state.isGeneration()) {
        GeomPagesGenerationState pgs = state.asGeneration();
        ReportWithData rd = gpPrintDoc.getReportWithData();
        // Generation state records the last page handed out, so numbering resumes one past it; a
        // fresh generation state holds 0, which gives page 1.
        int pageNr = pgs.getLastGeneratedPageNr() + 1;
        while (this.isValidCurrentBreak(pgs.getCurrentBreak())) {
          LayoutPageForPrintingCmd c = LayoutPageForPrintingCmd.create(pgs.getLimits(), pgs.getCurrentBreak(), pageNr);
          PageWithNextBreakOrNone result2OrNone = this.layoutPageForPrinting(rd, c);
          if (result2OrNone.isNone()) {
            return GeomPageablePrintingResult.createFinished();
          }
          if (result2OrNone.isPage()) {
            PageWithNextBreak result2 = result2OrNone.asPage();
            // The state is advanced before the scope check so that skipped pages still move the
            // break forward. Example: with scope pages 3 to 4 of a 5-page report, the first call
            // lays out pages 1 and 2 without drawing them and returns page 3. The next call
            // returns page 4. A third call lays out page 5, reaches the end break and returns
            // finished.
            pgs = pgs.setCurrentBreak(result2.getLimit().getNext()).setLastGeneratedPageNr(pageNr);
            if (PrintingScopeHelper.isInScope(pageNr, pgs.getScope())) {
              // The caller continues with the doc inside this intermediate result, because its
              // saved state already points past this page.
              return this.renderPage(pgs, rd, pageNr, result2);
            }
          } else {
            throw Err.errM(result2OrNone);
          }
          pageNr++;
        }
        result = GeomPageablePrintingResult.createFinished();
      } else {
        throw Err.errM(state);
      }
      return result;
    }

    /// <summary>
    /// A Break means more content is left to lay out and an End means layout is complete; any other
    /// kind is an error.
    /// </summary>
    private bool isValidCurrentBreak(LBreak currentBreak) {
      bool result;
      if (currentBreak.isBreak()) {
        result = true;
      } else if (currentBreak.isEnd()) {
        result = false;
      } else {
        throw Err.errM(currentBreak);
      }
      return result;
    }

    private GeomPageablePrintingResult renderPage(GeomPagesGenerationState pgs, ReportWithData rd, int pageNr, PageWithNextBreak pwnb) {
      // The page count passed to drawing is the total found in preprocessing, not the number of
      // pages in scope.
      PrintDocPage pdp = this.drawPage(rd, pwnb.getPage(), pageNr, pgs.getLimits().size());
      GeomPageablePrintDoc intermediateState = GeomPageablePrintDoc.create(rd, State.createGeneration(pgs));
      GeomPageableIntermediatePrintingResult ir = GeomPageableIntermediatePrintingResult.create(intermediateState, pdp);
      return GeomPageablePrintingResult.createIntermediateResult(ir);
    }

    public virtual bool isPrintingFinished(GeomPageablePrintDoc printDoc) {
      State state = printDoc.getState();
      bool result;
      // Preprocessing has not run yet, so no page has been produced.
      if (state.isPreprocessing()) {
        result = false;
      } else if (state.isGeneration()) {
        GeomPagesGenerationState gs = state.asGeneration();
        LBreak currentBreak = gs.getCurrentBreak();
        if (currentBreak.isBreak()) {
          result = false;
        } else if (currentBreak.isEnd()) {
          // If pages remain after the last in-scope page, this stays false until a further
          // getNextPage call lays them out and reaches the end.
          result = true;
        } else {
          throw Err.errM(currentBreak);
        }
      } else {
        throw Err.errM(state);
      }
      return result;
    }

    private GeomPageablePrintDoc preprocess(ReportWithData rd, GeomPrintingScope scope) {
      // The pass begins at the first line of the report with no limits collected.
      LayoutStep1 layoutStep1 = LayoutStep1.create(beginingPageBreak(), PageLimits.EMPTY);
      PageLimits limits = this.layoutPages1(rd, layoutStep1);
      return this.finalizeLayoutPhase1(rd, limits, scope);
    }

    private LayoutStep1 performLayoutStep1(ReportWithData rd, LBreak currentBreak, RSLinePtr linePtr, PageLimits limits) {
      TextMetrics tm = this.tm;
      ReportWithData reportWithData = rd;
      RSLinePtr beginWith = linePtr;
      int beginWith2;
      // An empty limit list means the page being measured is the first one, which is signalled by
      // the true flag passed to calculatePBreak.
      if (limits.size() == 0) {
        beginWith2 = 1;
      } else {
        beginWith2 = 0;
      }
      PageWithNextBreak p = Layouter.calculatePBreak(tm, reportWithData, beginWith, beginWith2 != 0, false, false);
      // Each step appends one page's limit and continues from that limit's next break, so a
      // limit's index in the list is its zero-based page number.
      currentBreak = p.getLimit().getNext();
      limits = limits.add(p.getLimit());
      return LayoutStep1.create(currentBreak, limits);
    }

    private PageLimits layoutPages1(ReportWithData rd, LayoutStep1 layoutStep1) {
      // The loop always assigns limers before it can exit, so the null is never returned.
      PageLimits limers = null;
      LBreak currentBreak;
      while (true) {
        currentBreak = layoutStep1.getCurrentBreak();
        limers = layoutStep1.getLimits();
        if (currentBreak.isBreak()) {
          layoutStep1 = this.performLayoutStep1(rd, currentBreak, currentBreak.asBreak(), limers);
        } else {
          if (currentBreak.isEnd()) {
            break;
          }
          throw Err.errM(currentBreak);
        }
      }
      return limers;
    }

    private GeomPageablePrintDoc finalizeLayoutPhase1(ReportWithData rd, PageLimits limits, GeomPrintingScope scope) {
      // Generation restarts at the report's first line with last generated page 0. It reuses the
      // limits, so each page is laid out within the bounds found in preprocessing.
      GeomPagesGenerationState pgs = GeomPagesGenerationState.create(limits, PageablePrinting.beginingPageBreak(), 0, scope);
      return GeomPageablePrintDoc.create(rd, State.createGeneration(pgs));
    }

    private PageWithNextBreakOrNone layoutPageForPrinting(ReportWithData rd, LayoutPageForPrintingCmd cmd) {
      PageLimits limits = cmd.getLimits();
      int limitCount = limits.size();
      LBreak cb = cmd.getCurrentBreak();
      int pageNr = cmd.getPageNr();
      PageWithNextBreakOrNone result;
      if (cb.isBreak()) {
        // Page numbers start at 1 while limits start at 0, so page 1 uses limits.get(0).
        PageLimit limit = limits.get(pageNr - 1);
        PageWithNextBreak layouted = Layouter.layoutPageForPrinting(this.tm, rd, cb.asBreak(), pageNr, limitCount, limit);
        result = PageWithNextBreakOrNone.createPage(layouted);
      } else if (cb.isEnd()) {
        result = PageWithNextBreakOrNone.createNone();
      } else {
        throw Err.errM(cb);
      }
      return result;
    }

    private PrintDocPage drawPage(ReportWithData rd, LPage lPage, int pageNr, int pagesCount) {
      long pageWidth = PageablePrinting.toLogPx(rd.getReport().getPageSize().getWidth());
      long pageHeight = PageablePrinting.toLogPx(rd.getReport().getPageSize().getHeight());
      DrawParams drawParams2 = DrawParams.create(false, false, DisplayMode.createDocument());
      // The constructor takes the height before the width, the reverse of the order in which they
      // are computed above.
      LDOM.LPageObj lPageObj2 = new LPageObjImpl(rd, lPage, pageHeight, pageWidth, pageNr, pagesCount);
      return PrintDocPage.create(RegionDraw.drawPage(lPageObj2, drawParams2));
    }

    private static long toLogPx(Length length) {
      long result = LengthHelper.calcLogPx(length);
      return result;
    }

    private static LBreak beginingPageBreak() {
      return LBreak.createBreak(RSLinePtr.create(0, LineType.createBeforeElem()));
    }

    public virtual GeomPrintProgressState extractPrintState(GeomPageablePrintDoc doc) {
      State state = doc.getState();
      GeomPrintPhase gpp = null;
      int pageNr = 0;
      // These defaults stand for the preprocessing and finished phases: page 0 and an unknown step
      // count.
      GeomStepCount gsc = GeomStepCount.createUnknown();
      if (state.isPreprocessing()) {
        gpp = GeomPrintPhase.createPreprocessing();
      } else if (state.isGeneration()) {
        GeomPagesGenerationState genState = state.asGeneration();
        LBreak currentBreak = genState.getCurrentBreak();
        if (currentBreak.isBreak()) {
          gpp = GeomPrintPhase.createPageGeneration();
          pageNr = genState.getLastGeneratedPageNr() + 1;
          // The known step count is the number of pages in scope, measured against the total page
          // count; for example, scope all with 12 pages gives 12.
          gsc = GeomStepCount.createKnown(PrintingScopeHelper.scopeCount(genState.getScope(), genState.getLimits().size()));
        } else if (currentBreak.isEnd()) {
          gpp = GeomPrintPhase.createFinished();
        } else {
          throw Err.errM(currentBreak);
        }
      } else {
        throw Err.errM(state);
      }
      return GeomPrintProgressState.create(gpp, pageNr, gsc);
    }

    public virtual RenderDocDim getPrintDim(GeomPageablePrintDoc doc) {
      return this.getPrintDim(doc.getReportWithData().getReport());
    }

    public virtual RenderDocDim getPrintDim(ReportSchema rs) {
      // Width and height are converted to logical pixels the same way drawPage converts them.
      long pageWidth = PageablePrinting.toLogPx(rs.getPageSize().getWidth());
      long pageHeight = PageablePrinting.toLogPx(rs.getPageSize().getHeight());
      return RenderDocHelper.createRenderDocDim(pageWidth, pageHeight, rs.getPageSize().getOrient(), rs.getMargin());
    }

  }

}
