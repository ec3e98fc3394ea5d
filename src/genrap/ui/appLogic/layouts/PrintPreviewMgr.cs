/*
 * Holds one immutable PrintPreviewState in stateSM and hands every control a FilterModel over its
 * read model, so controls only ever read the state and never hold their own copy of it. Input from
 * the scrollbars, the page and zoom combos, the report view and the continuous scroller is turned
 * into a new Previewport and passed to changeViewport, which fits it to the document and stores it
 * through setState. setState is the only writer after construction, and it refreshes the status
 * bar each time. In process mode, tryCreatePrintProc starts the generation on the print queue.
 * AccuStateSetter posts each new accumulation back to the UI thread, where withAccumulation
 * rebuilds the document, the progress text and the fitted viewport.
 */
#region Using Directives
using ocean.common;
using ocean.models;

using genrap.lang.helpers;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.renderschema;

using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.types;
using genrap.ui.lang;

using PreviewDocOption = genrap.ui.appLogic.mgrs.types.PrintDocOption;
using Action = genrap.ui.compLib.@base.Action;
#endregion

namespace genrap.ui.appLogic.layouts
{
    /// <summary>
    /// Keeps the print preview state (the document shown, the pageable document still being
    /// generated, the progress text and the preview viewport) in one model, and builds the
    /// preview's view, scrollbars, page and zoom controls, progress label and actions from it.
    /// Every state change runs on the UI thread; the page generation posts its results there.
    /// </summary>
    public class PrintPreviewMgr
    {
        /// <summary>
        /// The state is built before viewMM, the scroller and the actions, because their filters
        /// and procs read it. The constructor ends with a status update because the initial state
        /// is stored without going through setState.
        /// </summary>
        public PrintPreviewMgr(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, PrinterSettings settings, AppCmd.MMIntf appMMOrNull, PrintPreviewDialog.PrintDocAccess access, InformMsgBox dialog, FontMS fms, Proc closing, Dictionary dictionary, StatusBarOperation statusOrNull, ImageSet imageSet, ConfigCmd.MMIntf configMMOrNull, Model configMOrNull, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread)
        {
            this.parentComp = parentComp;
            this.cFactory = cFactory;
            this.gFactory = gFactory;
            this.settings = settings;
            this.access = access;
            this.dialog = dialog;
            this.fms = fms;
            this.dictionary = dictionary;
            this.imageSet = imageSet;
            this.configMMOrNull = configMMOrNull;
            this.printQueue = printQueue;
            this.uiThread = uiThread;
            // A status instance is taken only when an operation is given; with null, updateStatus
            // returns at once on every call.
            this.statusOrNull = statusOrNull != null ? statusOrNull.getNewInstance() : null;

            // In process mode, mkInitialState already applies the first accumulation, so a
            // document (possibly with no pages) exists from the start.
            this.stateSM = new SimpleModel(mkInitialState(access, getInitialZoom(configMOrNull), dictionary));
            this.stateM = this.stateSM.getModel();

            this.viewMM = new PreviewViewMM(this);
            // The scroll queue is handed only to the continuous scroller; each step it produces
            // comes back through PreviewVerticalScroller.
            this.scroller = new genrap.ui.appLogic.cont_scroller.ContinuousScroller(new PreviewVerticalScroller(this), scrollQueue);

            // Printing is enabled only while the state holds a document with at least one page, so
            // an empty or missing document disables the action.
            Model printEnabled = new FilterModel(this.stateM, new PrintEnabledFilter());
            this.showPrintDialogAction = new Action(new ShowPrintDialogProc(this), ImageHelper.getImage(genrap.ui.appLogic.resources.IconsFunc.PRINT), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(TooltipDictLabelKeys.getPrint()), printEnabled, null);
            // The closing action reads a constant TRUE model and so stays enabled in every state.
            this.closingAction = new Action(closing, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(TooltipDictLabelKeys.getPrintPreviewClosing()), new ConstModel(java.lang.Boolean.TRUE), null);

            updateStatus(getState());
        }

        public readonly Action showPrintDialogAction;

        public readonly Action closingAction;

        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly BrireRelmpsFactory gFactory;
        private readonly PrinterSettings settings;
        private readonly PrintPreviewDialog.PrintDocAccess access;
        private readonly InformMsgBox dialog;
        private readonly FontMS fms;
        private readonly Dictionary dictionary;
        private readonly ImageSet imageSet;
        private readonly ConfigCmd.MMIntf configMMOrNull;
        private readonly ProcDispatcher printQueue;
        private readonly ProcDispatcher uiThread;
        private readonly StatusBarOperationInstance statusOrNull;
        /// <summary>
        /// stateSM is the only store of the state; stateM is its read model, and every filter below
        /// is built on it.
        /// </summary>
        private readonly SimpleModel stateSM;
        private readonly Model stateM;
        /// <summary>
        /// Receives the report view's size, scroll and rewind events and routes them into the
        /// viewport.
        /// </summary>
        private readonly PreviewViewMM viewMM;
        private readonly genrap.ui.appLogic.cont_scroller.ContinuousScroller scroller;

        /// <summary>
        /// Logical pixels of the scrollbars use the same fixed scale as the report view's
        /// scrollbars (see ScrollHelper).
        /// </summary>
        private const double SCROLL_DPI = 65536.0;

        #region creating the parts

        public virtual ViewHandle createReportView()
        {
            // The view model is recomputed from the whole state, so both a viewport change and a
            // newly generated page redraw the view.
            Model viewM = new FilterModel(this.stateM, new ViewFilter());
            return this.gFactory.createReportView(viewM, this.viewMM, this.fms, null, this.imageSet, 0, genrap.ui.compLib.types.Shortcuts.EMPTY);
        }

        public virtual CompHandle createVScroll()
        {
            // The vertical bar reads the vertical projection of ScrollFilter and reports new
            // offsets to ScrollChangedProc. The horizontal bar below mirrors this with false.
            return this.cFactory.createScroll(genrap.ui.compLib.types.Orientation.createVertical(), new FilterModel(this.stateM, new ScrollFilter(true)), new ScrollChangedProc(this, true));
        }

        public virtual CompHandle createHScroll()
        {
            return this.cFactory.createScroll(genrap.ui.compLib.types.Orientation.createHorizontal(), new FilterModel(this.stateM, new ScrollFilter(false)), new ScrollChangedProc(this, false));
        }

        /// <summary>
        /// A combo of the pages generated so far, showing the page at the top of the view; picking
        /// one scrolls it to the top.
        /// </summary>
        public virtual CompHandle createPageControl(Proc focusTransfer)
        {
            // PagesFilter is applied to the cached count rather than to the state, so the page
            // list depends only on how many pages exist and not on scrolling.
            Model pagesM = new FilterModel(new CachedModel(new FilterModel(this.stateM, new PagesCountFilter()), Comparators.getEqualsComparator()), new PagesFilter());
            // The selected entry is a page index, or -1 while there is no document.
            Model selectedM = new CachedModel(new FilterModel(this.stateM, new CurrentPageFilter()), Comparators.getEqualsComparator());
            // PageSetter receives the chosen boxed index; PageListFilter turns each index into its
            // one-based label.
            ListAction listAction = new ListAction(new PageSetter(this), new ConstModel(java.lang.Boolean.TRUE), selectedM, pagesM, new PageListFilter());
            return this.cFactory.createComboBox(listAction, focusTransfer, CharGraphicUnit.create(7));
        }

        /// <summary>
        /// The same zoom choices as the report view's zoom combo. A chosen zoom is also stored as
        /// the configuration's print preview zoom when a configuration is given.
        /// </summary>
        public virtual CompHandle createZoomControl(Proc focusTransfer)
        {
            // The value list is fixed for the life of the combo; only the selection follows the
            // state.
            SimpleModel valuesSM = new SimpleModel(createZoomValues());
            // The selection is rebuilt from the viewport by SelectedZoomFilter through
            // mkZoomElement, the same builder used for the list entries.
            Model selectedM = new CachedModel(new FilterModel(this.stateM, new SelectedZoomFilter(this)), Comparators.getEqualsComparator());
            ListAction listAction = new ListAction(new ZoomSetter(this), new ConstModel(java.lang.Boolean.TRUE), selectedM, valuesSM.getModel(), new ZoomListFilter());
            return this.cFactory.createComboBox(listAction, focusTransfer);
        }

        public virtual CompHandle createProgressControl()
        {
            // The label shows the state's process text. In data mode no accumulation is ever
            // applied, so it stays the empty string set at start.
            return this.cFactory.createTextLabel(new FilterModel(this.stateM, new ProcessFilter()));
        }

        /// <summary>
        /// In process mode, starts the page generation on the print queue and returns it so the
        /// dialog can stop it; in data mode the document is complete and null is returned.
        /// </summary>
        public virtual PrintPreviewProc tryCreatePrintProc()
        {
            if (!this.access.isProcess())
            {
                return null;
            }
            PrintPreviewDialog.PrintDocAccess.ProcessValuePair pair = this.access.asProcess();
            // The proc starts from the same accumulation state that mkInitialState already showed,
            // and reports each new one through AccuStateSetter.
            PrintPreviewProc proc = new PrintPreviewProc(pair.getPagesAccumulationState(), pair.getPrintFunc(), new AccuStateSetter(this));
            // The generation is only queued here; the method returns before it runs, on the print
            // queue's thread.
            this.printQueue.postProc(new RunProc(proc));
            return proc;
        }

        #endregion

        #region state

        private PrintPreviewState getState()
        {
            // The cast holds because stateSM is only ever given PrintPreviewState values.
            return (PrintPreviewState)this.stateSM.get();
        }

        /// <summary>
        /// The state is stored before the status is updated, so the status always describes the
        /// state just stored.
        /// </summary>
        private void setState(PrintPreviewState state)
        {
            this.stateSM.set(state);
            updateStatus(state);
        }

        private void updateStatus(PrintPreviewState state)
        {
            if (this.statusOrNull == null)
            {
                return;
            }
            // A pageable document remains in the state only while generation is unfinished,
            // because withAccumulation clears it when finished. The status shows progress only
            // then, and shows done in data mode or after the last page.
            if (this.access.isProcess() && state.tryGetPageablePrint() != null)
            {
                this.statusOrNull.setOperationInfo(state.getProcess());
            }
            else
            {
                this.statusOrNull.setOperationDone();
            }
        }

        private static genrap.logic.intf.appliers.Zoom getInitialZoom(Model configMOrNull)
        {
            // Without a configuration, the preview opens at a normal zoom of 1.0.
            if (configMOrNull == null)
            {
                return genrap.logic.intf.appliers.Zoom.createNormal(1.0);
            }
            // The configuration model's value is cast to FullConfig, and its stored print preview
            // zoom is converted to the logic zoom type.
            genrap.config.Zoom z = ((genrap.config.FullConfig)configMOrNull.get()).getConfig().getVisualFlags().getPrintPreviewZoom();
            return ConfigHelper.convertToLogApp(z);
        }

        private static PrintPreviewState mkInitialState(PrintPreviewDialog.PrintDocAccess access, genrap.logic.intf.appliers.Zoom zoom, Dictionary dictionary)
        {
            // A fitted zoom starts with a numeric zoom of 1.0. fit derives the real value once the
            // view has a size; for example, page width gives zoomValue 1.0 with the page-width
            // variant.
            double zoomValue = zoom.isNormal() ? zoom.asNormal() : 1.0;
            ZoomVariant variant = zoom.isNormal() ? ZoomVariant.createNormal() : (zoom.isPageWidth() ? ZoomVariant.createPageWidth() : ZoomVariant.createAllPage());
            // Position and sizes start at zero until the view reports its size through setSize.
            // For a fitted variant, fit then computes zoom 0 (0 * 1.0 / page), which its guard
            // ignores.
            Previewport viewport = Previewport.create(0L, 0L, 0L, 0L, 0, zoomValue, variant, MarginHelper.VIEWPORT_MARGIN, MarginHelper.VIEWPORT_MARGIN, MouseCursor.createArrow(), null);

            PrintPreviewState result;
            if (access.isData())
            {
                // Data mode: the document is complete, there is no pageable document, and there is
                // no progress text.
                result = PrintPreviewState.create(PreviewDocOption.createPrintDoc(access.asData()), null, "", viewport);
            }
            else
            {
                PrintPreviewDialog.PrintDocAccess.ProcessValuePair pair = access.asProcess();
                // Process mode: no document is set at first, then the initial accumulation is
                // applied, which also sets the progress text and fits the viewport.
                result = PrintPreviewState.create(PreviewDocOption.createNone(), null, "", viewport);
                result = withAccumulation(result, pair.getPagesAccumulationState(), pair.getPrintFunc(), dictionary);
            }
            return result;
        }

        /// <summary>
        /// Puts the pages generated so far into the state. The pageable document is kept until the
        /// generation is finished; the progress text follows the generator's phase.
        /// </summary>
        private static PrintPreviewState withAccumulation(PrintPreviewState state, PagesAccumulationState accuState, PagesGeneratorProxy pgProxy, Dictionary dictionary)
        {
            // The document shown holds the pages accumulated so far, with the dimensions the proxy
            // gives for the pageable document.
            PageablePrintDoc pDoc = accuState.getDoc();
            PrintDoc doc = PrintDoc.create(accuState.getAccumulation().getPages(), pgProxy.getRenderDocDim(pDoc));
            state = state.setPrintDocOpt(PreviewDocOption.createPrintDoc(doc));
            string process;
            if (accuState.getFinished())
            {
                state = state.setPageablePrint(null);
                // A finished generation with zero pages gets the no-pages message instead of the
                // finished message.
                process = doc.getPages().size() == 0 ? getText(dictionary, MessageDictLabelKeys.getPrintNoPages()) : getText(dictionary, MessageDictLabelKeys.getPrintGenerationFinished());
            }
            else
            {
                state = state.setPageablePrint(pDoc);
                // While unfinished, the pageable document is kept in the state, and the text
                // follows the phase the proxy reads from it.
                process = getProgressText(pgProxy.extractPrintState(pDoc), dictionary);
            }
            state = state.setProcess(process);
            // A refit is needed because new pages lengthen the vertical range, and the clamp and
            // the first visible page depend on it.
            state = state.setViewport(fit(state.getViewport(), doc));
            return state;
        }

        /// <summary>
        /// Example: in the page generation phase at step 3 of a known count of 10, the text is the
        /// draw-step label followed by " 3/10"; with an unknown count it is only " 3". Any other
        /// phase than the three handled ends in Err.errM.
        /// </summary>
        private static string getProgressText(PrintProgressState progress, Dictionary dictionary)
        {
            PrintPhase phase = progress.getPhase();
            string result;
            if (phase.isPreprocessing())
            {
                result = getText(dictionary, MessageDictLabelKeys.getPrintGenerationPreprocessing());
            }
            else if (phase.isPageGeneration())
            {
                StepCount count = progress.getCount();
                result = getText(dictionary, MessageDictLabelKeys.getPrintGenerationDrawstep()) + " " + progress.getStep() + (count.isKnown() ? "/" + count.asKnown() : "");
            }
            else if (phase.isFinished())
            {
                result = getText(dictionary, MessageDictLabelKeys.getPrintGenerationFinished());
            }
            else
            {
                throw Err.errM(phase);
            }
            return result;
        }

        private static string getText(Dictionary dictionary, genrap.lang.DictLabelKey key)
        {
            // The dictionary gives a model per key; its current text is read once here, and the
            // string stored in the state keeps that value.
            return (string)dictionary.get(key).get();
        }

        private static PrintDoc tryGetDoc(PrintPreviewState state)
        {
            PreviewDocOption opt = state.getPrintDocOpt();
            // Gives null when the state's option holds no document; callers treat that as nothing
            // to show, scroll or print.
            return opt.isPrintDoc() ? opt.asPrintDoc() : null;
        }

        /// <summary>
        /// All viewport changes pass through here. Without a document the viewport is stored
        /// unfitted, and it is fitted on the next change once a document exists.
        /// </summary>
        private void changeViewport(Previewport viewport)
        {
            PrintPreviewState state = getState();
            PrintDoc doc = tryGetDoc(state);
            if (doc != null)
            {
                viewport = fit(viewport, doc);
            }
            setState(state.setViewport(viewport));
        }

        /// <summary>
        /// Reapplies a fitted zoom (page width, whole page) to the view size, then the gaps, then
        /// keeps the position inside the pages and updates the first visible page, in the same
        /// order as the report view's viewport.
        /// </summary>
        private static Previewport fit(Previewport v, PrintDoc doc)
        {
            // Steps must run in this order: the zoom changes the logical sizes, the gaps depend on
            // the sizes, and the clamp and first page depend on the gaps.
            RenderDocDim dim = doc.getDim();
            long pageW = dim.getPageWidth();
            long pageH = dim.getPageHeight();
            long margins = 2L * MarginHelper.VIEWPORT_MARGIN;
            ZoomVariant variant = v.getZoomVariant();
            double zoom;
            if (variant.isNormal())
            {
                zoom = v.getZoom();
            }
            else if (variant.isPageWidth())
            {
                // logW * zoom is proportional to the window width in pixels. Dividing it by the
                // page width plus margins gives the zoom at which page and margins just fill the
                // width. Example: logW 1200 at zoom 1.0 with 600 for page plus margins gives zoom
                // 2.0.
                zoom = (double)v.getLogW() * v.getZoom() / (double)(pageW + margins);
            }
            else if (variant.isAllPage())
            {
                // The smaller of the height fit and the width fit is taken, so the whole page with
                // its margins fits both ways.
                zoom = System.Math.Min((double)v.getLogH() * v.getZoom() / (double)(pageH + margins), (double)v.getLogW() * v.getZoom() / (double)(pageW + margins));
            }
            else
            {
                throw Err.errM(variant);
            }
            // A zero zoom (an empty window) leaves the sizes as they are.
            if (zoom > 0.0 && zoom != v.getZoom())
            {
                // The sizes are rescaled so that logW * zoom, the pixel size, stays the same.
                // Continuing the example, 1200 * 1.0 / 2.0 gives logW 600, exactly page plus
                // margins.
                long logW = (long)((double)v.getLogW() * v.getZoom() / zoom);
                long logH = (long)((double)v.getLogH() * v.getZoom() / zoom);
                v = v.setZoom(zoom).setLogW(logW).setLogH(logH);
            }
            // The gaps are computed from the rezoomed viewport, so they must follow the zoom step
            // above.
            v = v.setLogXGap(MarginHelper.getXGap(v, doc)).setLogYGap(MarginHelper.getYGap(v));

            int pages = doc.getPages().size();
            // The largest offset is content minus visible size, and never below zero. Example:
            // pageH 1000, 3 pages, gap 50 and logH 800 give maxY 3000 + 100 - 800 = 2300.
            long maxX = System.Math.Max(0L, pageW + 2L * v.getLogXGap() - v.getLogW());
            long maxY = System.Math.Max(0L, pageH * pages + 2L * v.getLogYGap() - v.getLogH());
            // The offsets are clamped into [0, max]. A negative offset from a scrollbar becomes 0,
            // and one past the end becomes max.
            v = v.setLogX(System.Math.Min(System.Math.Max(0L, v.getLogX()), maxX));
            v = v.setLogY(System.Math.Min(System.Math.Max(0L, v.getLogY()), maxY));
            // The first visible page is computed after the clamp, so it always names a reachable
            // position.
            v = v.setFirstPageNo(getFirstVisPage(v, doc));
            return v;
        }

        /// <summary>
        /// The page at the top of the view: (logY - logYGap) / pageHeight, rounded down, and 0
        /// above the first page or for a zero page height.
        /// </summary>
        private static int getFirstVisPage(Previewport v, PrintDoc doc)
        {
            // Example: logY 2350, gap 50 and pageH 1000 give 2300 / 1000 = 2, so the third page is
            // at the top.
            long y = v.getLogY() - v.getLogYGap();
            long pageH = doc.getDim().getPageHeight();
            return (pageH == 0L || y < 0L) ? 0 : (int)(y / pageH);
        }

        /// <summary>
        /// Pixel sizes are turned into logical units at the document's dpi and the current zoom,
        /// as the report view's viewport does; without a document the fixed scale is used.
        /// </summary>
        private long px2logpx(int px)
        {
            PrintPreviewState state = getState();
            PrintDoc doc = tryGetDoc(state);
            // The document's dpi is used when there is one; the fixed scale stands in only while
            // there is no document.
            double dpi = doc != null ? doc.getDim().getLogPxDpi() : SCROLL_DPI;
            // Pixels are first scaled back to zoom 1 (for example, 200 px at zoom 2 becomes 100)
            // and then converted at the chosen dpi.
            return genrap.reportschema.@base.LengthHelper.px2logpx((double)px / state.getViewport().getZoom(), dpi);
        }

        private void doSetSize(int width, int height)
        {
            Previewport v = getState().getViewport();
            // Both sizes use the current zoom; for a fitted variant, changeViewport's fit may then
            // change the zoom and rescale them.
            changeViewport(v.setLogW(px2logpx(width)).setLogH(px2logpx(height)));
        }

        private void doScrollVertical(int px)
        {
            // The delta is applied in the scrollbar's own pixel metrics, taken from the same
            // projection the vertical bar shows.
            genrap.ui.compLib.types.Scroll scroll = (genrap.ui.compLib.types.Scroll)new ScrollFilter(true).filter(getState());
            int offset = scroll.getOffset() + px;
            int max = scroll.getTotal() - scroll.getAmount();
            // Example: total 500 and amount 200 give max 300, so an offset of 250 + 100 = 350
            // becomes 300. When the content fits (max <= 0), the offset is 0.
            if (offset <= 0 || max <= 0)
            {
                offset = 0;
            }
            else if (offset >= max)
            {
                offset = max;
            }
            // The offset goes back to logical units at the same fixed scale ScrollFilter used, so
            // a round trip keeps the position.
            changeViewport(getState().getViewport().setLogY(genrap.reportschema.@base.LengthHelper.px2logpx(offset, SCROLL_DPI)));
        }

        private void doPageChanged(int page)
        {
            PrintDoc doc = tryGetDoc(getState());
            if (doc == null)
            {
                // Without a document there are no pages to move to, and the choice is ignored.
                return;
            }
            // The page's top edge is put at the top of the view, leaving its Y gap above it.
            // Example: page index 2 with pageH 1000 gives logY 2000, which fit may still clamp
            // near the end.
            changeViewport(getState().getViewport().setLogY(doc.getDim().getPageHeight() * (long)page));
        }

        private void doZoomChanged(genrap.logic.intf.appliers.Zoom z)
        {
            Previewport v = getState().getViewport();
            if (z.isNormal())
            {
                // Only the normal zoom sets a number here. The fitted variants keep the old zoom
                // value, and fit then derives the new one from logW * zoom.
                double zoom = z.asNormal();
                // The visible logical size shrinks as the zoom grows, so the window's pixel size
                // stays the same.
                v = v.setZoomVariant(ZoomVariant.createNormal()).setLogW((long)((double)v.getLogW() * v.getZoom() / zoom)).setLogH((long)((double)v.getLogH() * v.getZoom() / zoom)).setZoom(zoom);
            }
            else if (z.isPageWidth())
            {
                v = v.setZoomVariant(ZoomVariant.createPageWidth());
            }
            else if (z.isAllPage())
            {
                v = v.setZoomVariant(ZoomVariant.createAllPage());
            }
            else
            {
                throw Err.errM(z);
            }
            changeViewport(v);
            // The configuration stores the zoom as chosen, so a fitted choice is stored as the
            // variant and not as its computed number.
            if (this.configMMOrNull != null)
            {
                this.configMMOrNull.configSetPrintPreviewZoom(z);
            }
        }

        private void doAccuStateChanged(PagesAccumulationState accuState)
        {
            PrintPreviewDialog.PrintDocAccess.ProcessValuePair pair = this.access.asProcess();
            setState(withAccumulation(getState(), accuState, pair.getPrintFunc(), this.dictionary));
        }

        private void doShowPrintDialog()
        {
            PrintPreviewState state = getState();
            PrintDoc doc = tryGetDoc(state);
            if (doc == null)
            {
                return;
            }
            // While pages are still generated, the page count is not known yet.
            java.lang.Integer pageCountOrNull = state.tryGetPageablePrint() == null ? new java.lang.Integer(doc.getPages().size()) : null;
            // The getter is built from the document in the state at this moment.
            this.gFactory.showPrintDialog(this.parentComp, this.dialog, this.settings, new PreviewPrintDocGetter(doc), this.fms, this.dictionary, new EmptyProc(), pageCountOrNull, this.printQueue);
        }

        private genrap.logic.intf.appliers.ZoomComboElement[] createZoomValues()
        {
            // Ten fixed entries: eight normal zooms from 5 down to 0.1, then page width and whole
            // page.
            genrap.logic.intf.appliers.Zoom[] zooms = new genrap.logic.intf.appliers.Zoom[] { genrap.logic.intf.appliers.Zoom.createNormal(5), genrap.logic.intf.appliers.Zoom.createNormal(2), genrap.logic.intf.appliers.Zoom.createNormal(1.5), genrap.logic.intf.appliers.Zoom.createNormal(1), genrap.logic.intf.appliers.Zoom.createNormal(0.75), genrap.logic.intf.appliers.Zoom.createNormal(0.5), genrap.logic.intf.appliers.Zoom.createNormal(0.25), genrap.logic.intf.appliers.Zoom.createNormal(0.1f), genrap.logic.intf.appliers.Zoom.createPageWidth(), genrap.logic.intf.appliers.Zoom.createAllPage() };
            genrap.logic.intf.appliers.ZoomComboElement[] result = new genrap.logic.intf.appliers.ZoomComboElement[zooms.Length];
            for (int i = 0; i < zooms.Length; i++)
            {
                result[i] = mkZoomElement(zooms[i]);
            }
            return result;
        }

        /// <summary>
        /// A normal zoom is labelled as a truncated percentage, as in the report view's combo.
        /// </summary>
        private genrap.logic.intf.appliers.ZoomComboElement mkZoomElement(genrap.logic.intf.appliers.Zoom z)
        {
            string label;
            if (z.isNormal())
            {
                // Examples: 1.5 gives " 150 %" and 0.75 gives " 75 %". The float 0.1f widens to
                // slightly above 0.1 and gives " 10 %".
                label = " " + (int)(z.asNormal() * 100) + " %";
            }
            else if (z.isPageWidth())
            {
                label = getText(this.dictionary, OtherlabelDictLabelKeys.getPageWidthZoom());
            }
            else if (z.isAllPage())
            {
                label = getText(this.dictionary, OtherlabelDictLabelKeys.getAllPageZoom());
            }
            else
            {
                throw Err.errM(z);
            }
            return genrap.logic.intf.appliers.ZoomComboElement.create(z, label);
        }

        private static genrap.ui.brireRelmpLib.types.Pnt tryConvertPnt(genrap.logic.intf.types.Pnt pOrNull)
        {
            // Copies a logic point into the view's point type; null stays null.
            return (pOrNull == null) ? null : genrap.ui.brireRelmpLib.types.Pnt.create(pOrNull.getX(), pOrNull.getY());
        }

        #endregion

        #region filters

        /// <summary>
        /// Projects the state into what the report view shows: nothing until a document exists,
        /// then the pages overlapping the view, in pixels at the current zoom.
        /// </summary>
        private class ViewFilter : Filter
        {
            /// <summary>
            /// Builds the report view's model from the state; without a document the view gets no
            /// model.
            /// </summary>
            public virtual object filter(object o)
            {
                PrintPreviewState state = (PrintPreviewState)o;
                PrintDoc doc = tryGetDoc(state);
                if (doc == null)
                {
                    return ViewOption.createNone();
                }
                Previewport v = state.getViewport();
                RenderDocDim dim = doc.getDim();
                double dpi = dim.getLogPxDpi();
                double zoom = v.getZoom();
                long pageH = dim.getPageHeight();
                int count = doc.getPages().size();
                int first = getFirstVisPage(v, doc);
                // The pages visible are the ceiling of logH / pageH plus one, for a page cut at
                // the top. Example: logH 2500 and pageH 1000 give 3 + 1 = 4. A zero page height
                // takes all pages.
                int visPages = pageH == 0L ? count : (int)((v.getLogH() + pageH - 1L) / pageH) + 1;

                genrap.renderschema.RenderDocPages pages = genrap.renderschema.RenderDocPages.EMPTY;
                // The loop stops at the page count, so near the end fewer pages than visPages are
                // built.
                for (int i = first; i < count && i < first + visPages; i++)
                {
                    // Each page is passed with its drawing commands and two empty selection areas,
                    // so the preview draws no selection.
                    pages = pages.add(genrap.renderschema.RenderDocPage.create(doc.getPages().get(i).getCmds(), new SelectionArea(), new SelectionArea(), null));
                }
                // The pixel position of the first built page's top, at the document's dpi and
                // zoom.
                int firstOffset = genrap.reportschema.@base.LengthHelper.logpx2px(pageH * (long)first, dpi, zoom);
                // Every length is turned from logical units into pixels at the document's dpi and
                // the current zoom before it reaches the view.
                View view = View.create(genrap.reportschema.@base.LengthHelper.logpx2px(dim.getPageWidth(), dpi, zoom), genrap.reportschema.@base.LengthHelper.logpx2px(pageH, dpi, zoom), first, genrap.reportschema.@base.LengthHelper.logpx2px(v.getLogXGap(), dpi, zoom), genrap.reportschema.@base.LengthHelper.logpx2px(v.getLogYGap(), dpi, zoom), genrap.reportschema.@base.LengthHelper.logpx2px(v.getLogX(), dpi, zoom), genrap.reportschema.@base.LengthHelper.logpx2px(v.getLogY(), dpi, zoom), zoom, dpi, pages, RectOption.createNone(), v.getMouseCursor(), count, visPages, firstOffset, first, firstOffset, tryConvertPnt(v.tryGetRewind()));
                return ViewOption.createView(view);
            }
        }

        /// <summary>
        /// The vertical range covers all pages stacked up plus a gap above and below; the
        /// horizontal range one page width plus a gap on both sides.
        /// </summary>
        private class ScrollFilter : Filter
        {
            public ScrollFilter(bool vertical)
            {
                this.vertical = vertical;
            }

            private readonly bool vertical;

            public virtual object filter(object o)
            {
                PrintPreviewState state = (PrintPreviewState)o;
                PrintDoc doc = tryGetDoc(state);
                if (doc == null)
                {
                    // Without a document the scrollbar gets no range, no offset and no visible
                    // amount.
                    return genrap.ui.compLib.types.Scroll.create(0, 0, 0, 4);
                }
                Previewport v = state.getViewport();
                RenderDocDim dim = doc.getDim();
                // Example for the vertical bar: pageH 1000, 3 pages and gap 50 give a total of
                // 3100 logical units.
                long total = this.vertical ? dim.getPageHeight() * doc.getPages().size() + 2L * v.getLogYGap() : dim.getPageWidth() + 2L * v.getLogXGap();
                // The fixed scale here matches the one ScrollChangedProc and doScrollVertical use
                // to convert back.
                int totalPx = genrap.reportschema.@base.LengthHelper.logpx2px(total, SCROLL_DPI);
                int amountPx = genrap.reportschema.@base.LengthHelper.logpx2px(this.vertical ? v.getLogH() : v.getLogW(), SCROLL_DPI);
                int offsetPx = genrap.reportschema.@base.LengthHelper.logpx2px(this.vertical ? v.getLogY() : v.getLogX(), SCROLL_DPI);
                // Only the offset is capped at the total; the visible amount may exceed it when
                // the content is shorter than the view.
                if (offsetPx > totalPx)
                {
                    offsetPx = totalPx;
                }
                return genrap.ui.compLib.types.Scroll.create(totalPx, offsetPx, amountPx, 4);
            }
        }

        private class PagesCountFilter : Filter
        {
            public virtual object filter(object o)
            {
                PrintDoc doc = tryGetDoc((PrintPreviewState)o);
                // No document counts as zero pages.
                return new java.lang.Integer(doc == null ? 0 : doc.getPages().size());
            }
        }

        /// <summary>
        /// Boxed page indexes 0 .. count-1; at least one entry, so the combo is never empty.
        /// </summary>
        private class PagesFilter : Filter
        {
            public virtual object filter(object o)
            {
                // Example: a count of 0 still yields the single entry 0, shown as "1".
                int count = System.Math.Max(1, ((java.lang.Integer)o).intValue());
                object[] result = new object[count];
                for (int i = 0; i < count; i++)
                {
                    result[i] = new java.lang.Integer(i);
                }
                return result;
            }
        }

        /// <summary>
        /// The page a margin below the top of the view: the page picked is put there with its
        /// margin above it (doPageChanged), and the last page is shown whole at the end of the
        /// scroll range, where the view's top still holds the page before's last margin.
        /// </summary>
        private class CurrentPageFilter : Filter
        {
            public virtual object filter(object o)
            {
                PrintPreviewState state = (PrintPreviewState)o;
                PrintDoc doc = tryGetDoc(state);
                long pageH = doc == null ? 0L : doc.getDim().getPageHeight();
                // Example: logY 1950, gap 50 and pageH 1000 give (1950 + 50) / 1000 = 2, shown as
                // "3". Without a document the result is -1, which is not among the page entries.
                return new java.lang.Integer(doc == null ? -1 : pageH == 0L ? 0 : (int)((state.getViewport().getLogY() + state.getViewport().getLogYGap()) / pageH));
            }
        }

        private class PageListFilter : ListFilter
        {
            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                java.lang.Integer value = (java.lang.Integer)o;
                // Entries are shown one-based: index 0 becomes "1".
                return genrap.ui.compLib.types.ListItem.create((value.intValue() + 1).ToString(), null, null, null);
            }
        }

        private class SelectedZoomFilter : Filter
        {
            public SelectedZoomFilter(PrintPreviewMgr owner)
            {
                this.owner = owner;
            }

            private readonly PrintPreviewMgr owner;

            public virtual object filter(object o)
            {
                // Maps the viewport back to the zoom the user chose, so a fitted variant selects
                // its own entry whatever number fit computed.
                Previewport v = ((PrintPreviewState)o).getViewport();
                ZoomVariant variant = v.getZoomVariant();
                genrap.logic.intf.appliers.Zoom zoom;
                if (variant.isNormal())
                {
                    zoom = genrap.logic.intf.appliers.Zoom.createNormal(v.getZoom());
                }
                else if (variant.isPageWidth())
                {
                    zoom = genrap.logic.intf.appliers.Zoom.createPageWidth();
                }
                else if (variant.isAllPage())
                {
                    zoom = genrap.logic.intf.appliers.Zoom.createAllPage();
                }
                else
                {
                    throw Err.errM(variant);
                }
                // The element comes from the same builder as the list entries, so it carries the
                // same label.
                return this.owner.mkZoomElement(zoom);
            }
        }

        private class ZoomListFilter : ListFilter
        {
            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                genrap.logic.intf.appliers.ZoomComboElement value = (genrap.logic.intf.appliers.ZoomComboElement)o;
                // Only the display label is shown; the zoom value stays in the element for
                // ZoomSetter.
                return genrap.ui.compLib.types.ListItem.create(value.getDisplay(), null, null, null);
            }
        }

        private class ProcessFilter : Filter
        {
            public virtual object filter(object o)
            {
                // The progress text kept in the state.
                return ((PrintPreviewState)o).getProcess();
            }
        }

        private class PrintEnabledFilter : Filter
        {
            public virtual object filter(object o)
            {
                PrintDoc doc = tryGetDoc((PrintPreviewState)o);
                // The print action is enabled only with a document of at least one page.
                return java.lang.Boolean.valueOf(doc != null && doc.getPages().size() > 0);
            }
        }

        #endregion

        #region procs

        private class ScrollChangedProc : ArgProc
        {
            public ScrollChangedProc(PrintPreviewMgr owner, bool vertical)
            {
                this.owner = owner;
                this.vertical = vertical;
            }

            private readonly PrintPreviewMgr owner;
            private readonly bool vertical;

            /// <summary>
            /// The scrollbar sends its new pixel offset boxed as an Integer.
            /// </summary>
            public virtual void run(object o)
            {
                // The new pixel offset is turned into logical units at the fixed scale.
                // changeViewport then clamps it through fit.
                long lpx = genrap.reportschema.@base.LengthHelper.px2logpx(((java.lang.Integer)o).intValue(), SCROLL_DPI);
                Previewport v = this.owner.getState().getViewport();
                this.owner.changeViewport(this.vertical ? v.setLogY(lpx) : v.setLogX(lpx));
            }
        }

        private class PageSetter : ArgProc
        {
            public PageSetter(PrintPreviewMgr owner)
            {
                this.owner = owner;
            }

            private readonly PrintPreviewMgr owner;

            public virtual void run(object o)
            {
                // The combo hands back the boxed page index it was given by PagesFilter.
                this.owner.doPageChanged(((java.lang.Integer)o).intValue());
            }
        }

        private class ZoomSetter : ArgProc
        {
            public ZoomSetter(PrintPreviewMgr owner)
            {
                this.owner = owner;
            }

            private readonly PrintPreviewMgr owner;

            public virtual void run(object o)
            {
                // Passes on the zoom carried by the chosen element, not its label.
                this.owner.doZoomChanged(((genrap.logic.intf.appliers.ZoomComboElement)o).getValue());
            }
        }

        /// <summary>
        /// Runs on the print queue's thread; the new accumulation is handed to the UI thread.
        /// </summary>
        private class AccuStateSetter : ArgProc
        {
            public AccuStateSetter(PrintPreviewMgr owner)
            {
                this.owner = owner;
            }

            private readonly PrintPreviewMgr owner;

            public virtual void run(object o)
            {
                // The accumulation is posted rather than applied here, so stateSM is written only
                // on the UI thread.
                this.owner.uiThread.postProc(new AccuStateApplier(this.owner, (PagesAccumulationState)o));
            }
        }

        private class AccuStateApplier : Proc
        {
            public AccuStateApplier(PrintPreviewMgr owner, PagesAccumulationState accuState)
            {
                this.owner = owner;
                this.accuState = accuState;
            }

            private readonly PrintPreviewMgr owner;
            private readonly PagesAccumulationState accuState;

            public virtual void run()
            {
                // Runs on the UI thread, in the order the generator reported.
                this.owner.doAccuStateChanged(this.accuState);
            }
        }

        private class RunProc : Proc
        {
            public RunProc(PrintPreviewProc proc)
            {
                this.proc = proc;
            }

            private readonly PrintPreviewProc proc;

            public virtual void run()
            {
                // Runs the generation on the print queue's thread, where the proc was posted.
                this.proc.run();
            }
        }

        private class ShowPrintDialogProc : Proc
        {
            public ShowPrintDialogProc(PrintPreviewMgr owner)
            {
                this.owner = owner;
            }

            private readonly PrintPreviewMgr owner;

            public virtual void run()
            {
                // Called by showPrintDialogAction; it does nothing while there is no document.
                this.owner.doShowPrintDialog();
            }
        }

        private class EmptyProc : Proc
        {
            public virtual void run()
            {
            }
        }

        /// <summary>
        /// Prints the pages shown in the preview.
        /// </summary>
        private class PreviewPrintDocGetter : PrintDocGetter
        {
            public PreviewPrintDocGetter(PrintDoc doc)
            {
                this.doc = doc;
            }

            private readonly PrintDoc doc;

            public virtual genrap.ui.brireRelmpLib.types.PrintDocOption getPrintDoc()
            {
                // Hands the preview's document to the print dialog.
                return genrap.ui.brireRelmpLib.types.PrintDocOption.createDoc(this.doc);
            }

            public virtual RenderDocDim tryGetDim()
            {
                // The document is present from construction, so the dimensions are never absent
                // here.
                return this.doc.getDim();
            }

            /// <summary>
            /// The document is already complete when this getter is built, so beginning and ending
            /// a print need no work.
            /// </summary>
            public virtual void beginPrinting()
            {
            }

            public virtual void endPrinting()
            {
            }

            public virtual bool isPrintDocAvailable()
            {
                // Reports the document as available in every case, because the getter is only
                // built when a document exists.
                return true;
            }
        }

        /// <summary>
        /// Continuous scrolling comes from the scroll queue's thread and is applied on the UI
        /// thread.
        /// </summary>
        private class PreviewVerticalScroller : genrap.ui.appLogic.cont_scroller.intf.VerticalScroller
        {
            public PreviewVerticalScroller(PrintPreviewMgr owner)
            {
                this.owner = owner;
            }

            private readonly PrintPreviewMgr owner;

            public virtual void scrollVertical(int px)
            {
                // Each step is posted on its own, so steps apply one by one on the UI thread in
                // posting order.
                this.owner.uiThread.postProc(new ScrollVerticalProc(this.owner, px));
            }
        }

        private class ScrollVerticalProc : Proc
        {
            public ScrollVerticalProc(PrintPreviewMgr owner, int px)
            {
                this.owner = owner;
                this.px = px;
            }

            private readonly PrintPreviewMgr owner;
            private readonly int px;

            public virtual void run()
            {
                // Applies the step with the same clamping as any other vertical scroll.
                this.owner.doScrollVertical(this.px);
            }
        }

        /// <summary>
        /// The preview only shows pages: sizing, scrolling and the rewind point change the
        /// viewport; editing, drag and drop and context menus do nothing.
        /// </summary>
        private class PreviewViewMM : ViewMM
        {
            public PreviewViewMM(PrintPreviewMgr owner)
            {
                this.owner = owner;
            }

            private readonly PrintPreviewMgr owner;

            public virtual void setSize(int width, int height)
            {
                // The view reports its pixel size; the viewport converts it to logical size and
                // may rezoom for a fitted variant.
                this.owner.doSetSize(width, height);
            }

            public virtual void processMouseEvent(ELMouseEvent @event)
            {
            }

            public virtual void processKeyEvent(ELKeyboardEvent @event)
            {
            }

            public virtual bool dropEnter()
            {
                return false;
            }

            public virtual DragStartResult dragStart(Loc loc, bool special)
            {
                return DragStartResult.createNotDrag();
            }

            public virtual void dndMove(Loc loc)
            {
            }

            public virtual void dndExit()
            {
            }

            public virtual void dndCancel()
            {
            }

            public virtual void dndStopInside(Loc loc, bool delete)
            {
            }

            public virtual void dropStopOutside(bool delete)
            {
            }

            public virtual void scrollVertical(int px)
            {
                // Scrolling inside the view uses the same clamped path as continuous scrolling.
                this.owner.doScrollVertical(px);
            }

            public virtual void setRewindBase(genrap.logic.intf.types.Pnt pntOrNull)
            {
                // The rewind point is kept in the viewport, and ViewFilter hands it back to the
                // view as a view point.
                this.owner.changeViewport(this.owner.getState().getViewport().setRewind(pntOrNull));
            }

            public virtual void scrollVerticalContinuously(java.lang.Integer pxOrNull)
            {
                // Passes the value unchanged to the continuous scroller, whose steps return
                // through PreviewVerticalScroller.
                this.owner.scroller.scrollVerticalContinuous(pxOrNull);
            }

            public virtual void startAutoScroll()
            {
            }

            public virtual void stopAutoScroll()
            {
            }

            public virtual void setAutoScrollLocation(Loc location)
            {
            }

            public virtual void mouseDraggedCancel()
            {
            }

            public virtual void contextMenuClosed(genrap.logic.intf.types.Pnt loc)
            {
            }
        }

        #endregion
    }
}
