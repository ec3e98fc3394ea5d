/*
 * Renders a report view one step at a time, as a state machine whose whole state lives in the
 * ELState passed in and returned; the only field this class keeps is the geometry engine. The
 * public event methods (caretStateChange, updateDrawing, updateViewportWindow) set a starting
 * render state. updateView then moves one step per call and returns a RenderingStep snapshot, and
 * its needUpdate flag tells the caller whether to call again. A normal cycle goes DrawPage for the
 * visible pages, then LayoutDirty until no page is dirty, then Valid. A pending caret search takes
 * priority over all render states. Every setter's result is reassigned, so callers must keep the
 * returned ELState.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using genrap.geom;
using genrap.geom.intf;
using genrap.geom.intf.cache.types;
using genrap.geom.intf.types;
using genrap.logic;
using genrap.logic.common;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.renderschema;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;

using ocean.common;

namespace genrap.logic.impl
{
    /// <remarks>
    /// RenderAutomaton is logic engine, which defines:
    /// - reactions to different types of events or commands
    /// - automaton that gives intermediate steps for displaying in the view.
    /// </remarks>
    [JavaInterfaces("1;genrap/logic/intf/RenderAutomatonIntf;")]
    public class RenderAutomaton : RenderAutomatonIntf
    {
        /// <summary>
        /// Geometry engine that does all layout and drawing. The page breaks and box cache it needs
        /// are passed in from ELState on each call and stored back afterwards.
        /// </summary>
        private readonly Geom geom;

        /// <summary>
        /// Converts the font metrics to the geometry engine's font type and builds the Geom around
        /// them.
        /// </summary>
        public static RenderAutomaton create(FontMS fontms)
        {
            return new RenderAutomaton(GeomFactory.create(FontMSConverter.createGeomFontMS(fontms)));
        }

        public RenderAutomaton(Geom geom)
        {
            this.geom = geom;
        }

        /// <summary>
        /// Clears the previous rendering flag, does one step of the current state, then packs the
        /// result for the view.
        /// </summary>
        public virtual RenderingStep updateView(ELState els)
        {
            RenderAutomaton a = this;
            els = ELStateHelper.invalidateRendering(els);
            els = a.doUpdateView(els);
            return a.renderingStep(els);
        }

        /// <summary>
        /// The goto* helpers share one order: set the new render state, write the first dirty page
        /// into the page breaks, then call updateState. needUpdate and caret validity are computed
        /// in updateState from the state just set, so this order must hold.
        /// </summary>
        private ELState gotoDrawPage(ELState els, FirstDirtyPageNr dirty, CurrentPageNo page, int progress)
        {
            RenderAutomaton a = this;
            RenderState b = RenderState.mkDrawPage(page, progress);
            els = els.setRenderState(b);
            els = a.updateFirstDirty(els, dirty);
            els = RenderAutomaton.updateState(els);
            return els;
        }

        /// <summary>
        /// Enters LayoutDirty, in which each step lays out the first dirty page until geom reports
        /// none left.
        /// </summary>
        private ELState gotoLayoutDirty(ELState els, FirstDirtyPageNr dirty, CurrentPageNo page)
        {
            RenderAutomaton a = this;
            RenderState b = RenderState.mkLayoutDirty(page);
            els = els.setRenderState(b);
            els = a.updateFirstDirty(els, dirty);
            els = RenderAutomaton.updateState(els);
            return els;
        }

        /// <summary>
        /// Valid means nothing is left to do, so the first dirty page is reset to none.
        /// </summary>
        private ELState gotoValid(ELState els, CurrentPageNo page)
        {
            RenderAutomaton a = this;
            RenderState b = RenderState.createValid(page);
            els = els.setRenderState(b);
            els = a.updateFirstDirty(els, FirstDirtyPageNr.createNone());
            els = RenderAutomaton.updateState(els);
            return els;
        }

        /// <summary>
        /// Keeps the caret's current page and passes true as the third argument to
        /// RenderCaretState.create, while findCaret passes false once the caret is found.
        /// doUpdateView reads getSearching and calls findCaret on the next step while it is set.
        /// </summary>
        private ELState gotoFindCaret(ELState els, bool goToCaret)
        {
            RenderAutomaton a = this;
            RenderCaretState b = els.getCaretState().getRcs();
            els = a.setRCS(els, RenderCaretState.create(b.getPage(), goToCaret, true));
            els = RenderAutomaton.updateState(els);
            return els;
        }

        private ELState setRCS(ELState els, RenderCaretState rcs)
        {
            return els.setCaretState(els.getCaretState().setRcs(rcs));
        }

        /// <summary>
        /// Enters RefreshVisible, which redraws the visible pages with no dirty layout left, so the
        /// first dirty page is cleared.
        /// </summary>
        private ELState gotoRefreshVisible(ELState els, CurrentPageNo page, int progress)
        {
            RenderAutomaton a = this;
            RenderState b = RenderState.mkRefreshVisible(page, progress);
            els = els.setRenderState(b);
            els = a.updateFirstDirty(els, FirstDirtyPageNr.createNone());
            els = RenderAutomaton.updateState(els);
            return els;
        }

        /// <summary>
        /// When goToCaret is true, a caret search is started. Otherwise only the goToCaret flag is
        /// cleared and the searching flag is kept, so a search already running goes on. That branch
        /// does not call updateState, so needUpdate and caret validity are not recomputed.
        /// </summary>
        public virtual ELState caretStateChange(ELState els, bool goToCaret)
        {
            RenderAutomaton a = this;
            els = ELStateHelper.invalidateRendering(els);
            ELState b;
            if (goToCaret)
            {
                b = a.gotoFindCaret(els, goToCaret);
            }
            else
            {
                RenderCaretState rcs = els.getCaretState().getRcs();
                b = a.setRCS(els, rcs.setGoToCaret(goToCaret));
            }
            return b;
        }

        /// <summary>
        /// Lays out the page that holds the caret's end position, reusing and then replacing the
        /// box cache. If geom found the caret, its page number is stored and searching is cleared.
        /// If not, the search state is set again and the next updateView retries. The new page
        /// breaks are saved in either case.
        /// </summary>
        private ELState findCaret(ELState els, bool goToCaret)
        {
            RenderAutomaton a = this;
            GeomBoxCache cache = a.getCache(els);
            GeomDocCache geomDoc = geom.layoutPageWithCaret(ELStateHelper.getReportWithData(els), els.getState().getPBreaks(), ELStateHelper.getCaretPos(els).getEnd(), cache);
            GeomDocWithBreaks doc = geomDoc.getDoc();
            els = els.setState(els.getState().setPBreaks(doc.getPbreaks()));
            if (doc.getHasCaret())
            {
                els = a.setRCS(els, RenderCaretState.create(doc.getGeomDoc().getPageNumber(), goToCaret, false));
                els = RenderAutomaton.updateState(els);
            }
            else
            {
                els = a.gotoFindCaret(els, goToCaret);
            }
            // The cache returned by geom is stored last, after both branches, so the updated cache
            // is kept whether or not the caret was found.
            return a.setCache(geomDoc.getCache(), els);
        }

        private ELState setCache(GeomBoxCache cache, ELState els)
        {
            return els.setCache(RenderCache.create(cache));
        }

        private GeomBoxCache getCache(ELState els)
        {
            return els.getCache().getGeom();
        }

        /// <summary>
        /// Refreshes the document dimensions, then restarts drawing at progress 0 from the current
        /// page. needLayout forces page 0 as the first dirty page, so every page is laid out again
        /// in the LayoutDirty phase; otherwise the existing dirty mark is kept.
        /// </summary>
        public virtual ELState updateDrawing(ELState els, bool needLayout)
        {
            RenderAutomaton a = this;
            els = ELStateHelper.invalidateRendering(els);
            els = a.updateRenderDocDim(els);
            RenderState state = els.getRenderState();
            FirstDirtyPageNr dirty = !needLayout ? a.getFirstDirty(els) : FirstDirtyPageNr.createNumber(0);
            return a.gotoDrawPage(els, dirty, a.getCurrentPage(state), 0);
        }

        /// <summary>
        /// If the first visible page moved, the new page count is stored and drawing restarts from
        /// the new first page. If only the number of visible pages may have changed,
        /// setVisiblePages decides, based on the current state, whether to redraw.
        /// </summary>
        public virtual ELState updateViewportWindow(ELState els, int firstPageNo, int visiblePages)
        {
            RenderAutomaton a = this;
            els = ELStateHelper.invalidateRendering(els);
            RenderState rs = els.getRenderState();
            int oldFirstPageNo = a.getCurrentPage(rs).getPage();
            if (oldFirstPageNo != firstPageNo)
            {
                els = els.setVisiblePages(visiblePages);
                els = a.gotoDrawPage(els, a.getFirstDirty(els), CurrentPageNo.create(firstPageNo), 0);
            }
            else
            {
                els = a.setVisiblePages(els, visiblePages);
            }
            return els;
        }

        /// <summary>
        /// Does nothing when the count is the same. From Valid or RefreshVisible, drawing restarts
        /// with no dirty page. From LayoutDirty it restarts and keeps the dirty mark. In DrawPage
        /// only the count is stored, because drawPage reads getVisiblePages on every step.
        /// </summary>
        private ELState setVisiblePages(ELState els, int visiblePages)
        {
            RenderAutomaton a = this;
            int oldVisiblePages = els.getVisiblePages();
            if (visiblePages == oldVisiblePages)
            {
                return els;
            }
            els = els.setVisiblePages(visiblePages);
            RenderState rs = els.getRenderState();
            if (rs.isValid())
            {
                els = a.gotoDrawPage(els, FirstDirtyPageNr.createNone(), rs.asValid(), 0);
                return els;
            }
            if (rs.isDrawPage())
            {
                return els;
            }
            if (rs.isRefreshVisible())
            {
                els = a.gotoDrawPage(els, FirstDirtyPageNr.createNone(), rs.asRefreshVisible().getCurrentPage(), 0);
                return els;
            }
            if (rs.isLayoutDirty())
            {
                els = a.gotoDrawPage(els, a.getFirstDirty(els), rs.asLayoutDirty().getCurrentPage(), 0);
                return els;
            }
            // Err.errM is thrown for a render state that matches none of the four kinds.
            throw Err.errM(rs);
        }

        /// <summary>
        /// A running caret search comes first; otherwise the render state picks the step, and Valid
        /// returns the state unchanged.
        /// </summary>
        private ELState doUpdateView(ELState els)
        {
            RenderAutomaton a = this;
            RenderCaretState rcs = els.getCaretState().getRcs();
            ELState b;
            if (rcs.getSearching())
            {
                b = a.findCaret(els, rcs.getGoToCaret());
            }
            else
            {
                RenderState state = els.getRenderState();
                if (state.isValid())
                {
                    b = els;
                }
                else if (state.isDrawPage())
                {
                    b = a.drawPage(els, state.asDrawPage());
                }
                else if (state.isRefreshVisible())
                {
                    b = a.refreshVisiblePage(els, state.asRefreshVisible());
                }
                else if (state.isLayoutDirty())
                {
                    b = a.layoutDirty(els, state.asLayoutDirty());
                }
                else
                {
                    throw Err.errM(state);
                }
            }
            return b;
        }

        /// <summary>
        /// Snapshot of everything the view needs after one step: page breaks, render state, the
        /// needUpdate flag, caret state, rendered pages and cache.
        /// </summary>
        private RenderingStep renderingStep(ELState els)
        {
            return RenderingStep.create(els.getState().getPBreaks(), els.getRenderState(), els.getNeedUpdate(), els.getCaretState(), els.getView(), els.getCache());
        }

        /// <summary>
        /// With no dirty page, goes straight to Valid. Otherwise lays out one dirty page, saves the
        /// new page breaks and page count, and moves the caret's page if this layout contains it.
        /// The next dirty page reported by geom chooses between another LayoutDirty step and
        /// RefreshVisible.
        /// </summary>
        private ELState layoutDirty(ELState els, LayoutDirtyState lds)
        {
            RenderAutomaton a = this;
            if (a.getFirstDirty(els).isNone())
            {
                els = a.gotoValid(els, lds.getCurrentPage());
            }
            else
            {
                int dirtyPageNo = a.getFirstDirty(els).asNumber();
                GeomDocWithFirstDirty geomDocCache = geom.layoutFirstDirtyPage(ELStateHelper.getReportWithData(els), dirtyPageNo, els.getState().getPBreaks(), ELStateHelper.getCaretPos(els).getEnd(), ELStateHelper.isHeaderFooterEdited(els));
                GeomDocWithBreaks doc = geomDocCache.getDoc();
                els = els.setState(els.getState().setPBreaks(doc.getPbreaks()));
                RenderDoc view = els.getView();
                els = els.setView(view.setPagesCount(getPagesCount(doc)));
                if (doc.getHasCaret())
                {
                    els = a.setRCS(els, els.getCaretState().getRcs().setPage(doc.getGeomDoc().getPageNumber()));
                }
                FirstDirtyPageNr dirty = geomDocCache.getFirstDirty();
                if (dirty.isNone())
                {
                    els = a.gotoRefreshVisible(els, lds.getCurrentPage(), 0);
                }
                else
                {
                    els = a.gotoLayoutDirty(els, dirty, lds.getCurrentPage());
                }
            }
            return els;
        }

        /// <summary>
        /// The page drawn in a step is the current first page plus the progress, e.g. current page
        /// 5 at progress 2 draws page 7.
        /// </summary>
        private int getPageToDraw(DrawPageState dps)
        {
            int pageToDraw = dps.getCurrentPage().getPage() + dps.getProgress();
            return pageToDraw;
        }

        /// <summary>
        /// Draws one page per step for progress 0 up to and including visiblePages, then moves to
        /// LayoutDirty. For example, with visiblePages 2 and current page 5, pages 5, 6 and 7 are
        /// drawn; at progress 2 the check 3 &gt; 2 ends the phase. A page number that does not
        /// exist yet (null from geom) also ends the phase early.
        /// </summary>
        private ELState drawPage(ELState els, DrawPageState dps)
        {
            RenderAutomaton a = this;
            int pageToDraw = a.getPageToDraw(dps);
            GeomDocPage pageNo = geom.tryGetPageNumberAsPage(pageToDraw, els.getState().getPBreaks());
            ELState b;
            if (pageNo == null || dps.getProgress() > els.getVisiblePages())
            {
                els = a.gotoLayoutDirty(els, a.getFirstDirty(els), dps.getCurrentPage());
            }
            else
            {
                els = a.draw(els, dps, pageNo);
                if (dps.getProgress() + 1 > els.getVisiblePages())
                {
                    els = a.gotoLayoutDirty(els, a.getFirstDirty(els), dps.getCurrentPage());
                }
                else
                {
                    els = a.gotoDrawPage(els, a.getFirstDirty(els), dps.getCurrentPage(), dps.getProgress() + 1);
                }
            }
            b = els;
            return b;
        }

        /// <summary>
        /// Same walk as drawPage over the visible pages, except that the phase ends in Valid
        /// instead of LayoutDirty.
        /// </summary>
        private ELState refreshVisiblePage(ELState els, DrawPageState dps)
        {
            RenderAutomaton a = this;
            int pageToDraw = a.getPageToDraw(dps);
            GeomDocPage pageNo = geom.tryGetPageNumberAsPage(pageToDraw, els.getState().getPBreaks());
            ELState b;
            if (pageNo == null || dps.getProgress() > els.getVisiblePages())
            {
                els = a.gotoValid(els, dps.getCurrentPage());
            }
            else
            {
                els = a.draw(els, dps, pageNo);
                if (dps.getProgress() + 1 > els.getVisiblePages())
                {
                    els = a.gotoValid(els, dps.getCurrentPage());
                }
                else
                {
                    els = a.gotoRefreshVisible(els, dps.getCurrentPage(), dps.getProgress() + 1);
                }
            }
            b = els;
            return b;
        }

        /// <summary>
        /// Lays out the page with the cached boxes, then stores the new cache and page breaks. At
        /// progress 0, if the view starts at another page, the whole view is rebuilt from
        /// pageToDraw by drawDoc. Otherwise only the slot for this progress is replaced.
        /// </summary>
        private ELState draw(ELState els, DrawPageState dps, GeomDocPage pageNo)
        {
            RenderAutomaton a = this;
            GeomBoxCache cache = a.getCache(els);
            GeomDocCache geomDocCache = geom.layoutPage(ELStateHelper.getReportWithData(els), els.getState().getPBreaks(), pageNo, ELStateHelper.getCaretPos(els).getEnd(), ELStateHelper.isHeaderFooterEdited(els), cache);
            els = a.setCache(geomDocCache.getCache(), els);
            els = els.setState(els.getState().setPBreaks(geomDocCache.getDoc().getPbreaks()));
            int pageToDraw = a.getPageToDraw(dps);
            if (dps.getProgress() == 0 && els.getView().getFirstPage() != pageToDraw)
            {
                els = a.drawDoc(els, geomDocCache.getDoc(), pageToDraw);
            }
            else
            {
                els = a.drawPage(els, geomDocCache.getDoc(), pageToDraw, dps.getProgress());
            }
            return els;
        }

        /// <summary>
        /// Takes the dimensions from the report itself, which is not merged with data the way the
        /// other calls are.
        /// </summary>
        private ELState updateRenderDocDim(ELState els)
        {
            RenderDocDim dim = geom.getRenderDocDim(ELStateHelper.getReport(els));
            return els.setView(els.getView().setDim(dim));
        }

        /// <summary>
        /// Renders one page and stores it at slot progress: it replaces the slot when one exists,
        /// or appends when progress equals the slot count. Larger values leave the list unchanged.
        /// </summary>
        private ELState drawPage(ELState els, GeomDocWithBreaks geomDoc, int pageToDraw, int progress)
        {
            ELOptions opt = els.getOptions();
            RSChartElemPtr chartSelection = ELStateHelper.getChartSelection(els);
            RenderDocPage pageResult = geom.drawPage(ELStateHelper.getReportWithData(els), geomDoc.getGeomDoc(), ELStateHelper.getCaretPos(els), ELStateHelper.getVisSelections(els), DragVisUtils.getVis(els.getDrag()), opt.getShowSpecialSigns(), opt.getShowTableLines(), opt.getShowAllVariables(), ELStateHelper.isHeaderFooterEdited(els), pageToDraw, chartSelection);
            RenderDoc viewResult = els.getView();
            viewResult = viewResult.setPagesCount(RenderAutomaton.getPagesCount(geomDoc));
            RenderDocPages renderPages = viewResult.getPages();
            if (progress < renderPages.size())
            {
                renderPages = renderPages.put(progress, pageResult);
            }
            else if (progress == renderPages.size())
            {
                renderPages = renderPages.add(pageResult);
            }
            // Drops slots for pages past the new page count, from the end. For example, with first
            // page 3, four slots (pages 3 to 6) and a count of 5, slots 3 and 2 (pages 6 and 5)
            // are removed and the loop stops at page 4.
            for (int i = (viewResult.getFirstPage() + renderPages.size()) - 1; viewResult.getPagesCount() <= i; i -= 1)
            {
                renderPages = renderPages.remove(i - viewResult.getFirstPage());
            }
            viewResult = viewResult.setPages(renderPages);
            els = els.setView(viewResult);
            return els;
        }

        /// <summary>
        /// Rebuilds the whole rendered view starting at currPage, with the page count taken from
        /// the page breaks.
        /// </summary>
        private ELState drawDoc(ELState els, GeomDocWithBreaks geomDoc, int currPage)
        {
            ELOptions opt = els.getOptions();
            RSChartElemPtr chartSelection = ELStateHelper.getChartSelection(els);
            RenderDoc renderDoc = geom.drawDoc(ELStateHelper.getReportWithData(els), geomDoc.getGeomDoc(), ELStateHelper.getCaretPos(els), ELStateHelper.getVisSelections(els), DragVisUtils.getVis(els.getDrag()), opt.getShowSpecialSigns(), opt.getShowTableLines(), opt.getShowAllVariables(), ELStateHelper.isHeaderFooterEdited(els), currPage, getPagesCount(geomDoc), chartSelection);
            els = els.setView(renderDoc);
            return els;
        }

        /// <summary>
        /// Reads the first visible page from any of the four render states. For any other state
        /// Err.errM is thrown.
        /// </summary>
        private CurrentPageNo getCurrentPage(RenderState state)
        {
            CurrentPageNo a;
            if (state.isValid())
            {
                a = state.asValid();
            }
            else if (state.isDrawPage())
            {
                a = state.asDrawPage().getCurrentPage();
            }
            else if (state.isRefreshVisible())
            {
                a = state.asRefreshVisible().getCurrentPage();
            }
            else if (state.isLayoutDirty())
            {
                a = state.asLayoutDirty().getCurrentPage();
            }
            else
            {
                throw Err.errM(state);
            }
            return a;
        }

        /// <summary>
        /// The first dirty page is kept inside the page breaks, so it is replaced there and the
        /// breaks are stored back.
        /// </summary>
        private ELState updateFirstDirty(ELState els, FirstDirtyPageNr dirty)
        {
            PageBreaks pageBreaks = els.getState().getPBreaks().setFirstDirty(dirty);
            return els.setState(els.getState().setPBreaks(pageBreaks));
        }

        private FirstDirtyPageNr getFirstDirty(ELState els)
        {
            return els.getState().getPBreaks().getFirstDirty();
        }

        /// <summary>
        /// Page count is one more than the number of break pointers, e.g. 3 breaks give 4 pages.
        /// </summary>
        private static int getPagesCount(GeomDocWithBreaks doc)
        {
            int a = doc.getPbreaks().getPtrs().size() + 1;
            return a;
        }

        /// <summary>
        /// Called after each state change. It sets needUpdate from the new state, updates the
        /// rendering flag, and rechecks whether the caret's page is already drawn.
        /// </summary>
        private static ELState updateState(ELState els)
        {
            els = els.setNeedUpdate(RenderAutomaton.needUpdate(els));
            els = ELStateHelper.updateRendering(els);
            CaretState cs = els.getCaretState();
            cs = cs.setIsValid(RenderAutomaton.isCaretValid(cs.getRcs(), els.getRenderState()));
            els = els.setCaretState(cs);
            return els;
        }

        /// <summary>
        /// Only DrawPage can make the caret invalid. It is false while the caret's page is at or
        /// past the page being drawn (current plus progress) and not before the current page. For
        /// example, with current page 4 and progress 1, a caret on page 6 is invalid, while a caret
        /// on page 4 is valid.
        /// </summary>
        private static bool isCaretValid(RenderCaretState caretState, RenderState renderState)
        {
            bool b;
            if (renderState.isValid() || renderState.isLayoutDirty() || renderState.isRefreshVisible())
            {
                b = true;
            }
            else if (renderState.isDrawPage())
            {
                DrawPageState ds = renderState.asDrawPage();
                int pageNo = ds.getCurrentPage().getPage();
                bool a;
                if (pageNo + ds.getProgress() <= caretState.getPage() && pageNo <= caretState.getPage())
                {
                    a = false;
                }
                else
                {
                    a = true;
                }
                b = a;
            }
            else
            {
                throw Err.errM(renderState);
            }
            return b;
        }

        /// <summary>
        /// Another step is needed while a caret search runs or the render state is anything but
        /// Valid.
        /// </summary>
        private static bool needUpdate(ELState els)
        {
            bool b;
            if (els.getCaretState().getRcs().getSearching())
            {
                b = true;
            }
            else
            {
                RenderState rs = els.getRenderState();
                if (rs.isValid())
                {
                    b = false;
                }
                else if (rs.isDrawPage())
                {
                    b = true;
                }
                else if (rs.isRefreshVisible())
                {
                    b = true;
                }
                else if (rs.isLayoutDirty())
                {
                    b = true;
                }
                else
                {
                    throw Err.errM(rs);
                }
            }
            return b;
        }

        #region MemberwiseClone()

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // Hands the object to the library clone routine before making the shallow copy.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        #endregion

        #region ToString()

        [JavaFlags(4227073)]
        public override string ToString()
        {
            // Uses the library's Object-style string form.
            return ObjectImpl.jloToString(this);
        }

        #endregion
    }
}
