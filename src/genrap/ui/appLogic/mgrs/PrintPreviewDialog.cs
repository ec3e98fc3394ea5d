/*
 * Builds a print-preview screen from a toolbar (print-dialog button, zoom and page controls), a
 * report view with vertical and horizontal scroll bars, a status bar holding a progress control
 * and an optional close button, all produced by a PrintPreviewMgr. The static entry points pick
 * the page source, either a finished PrintDoc or a page generator with its accumulation state, and
 * wrap it in PrintDocAccess. create and getPreviewPane return only the main panel for embedding,
 * while the show overloads open it in a modal frame dialog. Whether the frame's close handler or
 * the manager's closing action fires, the dialog is torn down through the same dispose sequence,
 * which ends in the caller's close callback.
 */
#region Using Directives
using com.ms.vjsharp.lang;

using ocean.common;
using ocean.models;

using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.renderschema;

using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.types;
using genrap.ui.lang;
#endregion

namespace genrap.ui.appLogic.mgrs
{
    /// <summary>
    /// Owns the frame dialog and the main panel, and keeps the print proc and close callback that
    /// dispose needs later.
    /// </summary>
    public class PrintPreviewDialog
    {
        #region private PrintPreviewDialog(CompsFactory cFactory, BrireRelmpsFactory gFactory, PrinterSettings settings, genrap.logic.intf.appliers.AppCmd.MMIntf appMMOrNull, InformMsgBox dialog, PrintDocAccess access, genrap.logic.intf.FontMS fms, Dictionary dictionary, Proc closeCallback, StatusBarOperation statusOrNull, bool exitButton, ImageSet imageSet, ConfigCmd.MMIntf configMMOrNull, Model configMOrNull, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread)
        /// <summary>
        /// Every public entry point goes through this constructor; the null-suffixed parameters may
        /// be null, and the entry points that pass null also pass a no-op close callback.
        /// </summary>
        private PrintPreviewDialog(CompsFactory cFactory, BrireRelmpsFactory gFactory, PrinterSettings settings, genrap.logic.intf.appliers.AppCmd.MMIntf appMMOrNull, InformMsgBox dialog, PrintDocAccess access, genrap.logic.intf.FontMS fms, Dictionary dictionary, Proc closeCallback, StatusBarOperation statusOrNull, bool exitButton, ImageSet imageSet, ConfigCmd.MMIntf configMMOrNull, Model configMOrNull, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread)
        {
            this.errDialog = dialog;

            this.closeCallback = closeCallback;

            this.imageSet = imageSet;

            // The main panel is created first because mkParentComp derives the parent component
            // that the preview manager needs from it.
            this.mainPanel = FrameworkCreator.createPanel(new GridLayout());

            ParentComp parentComp = mkParentComp(this.mainPanel);

            // doClosing hands the manager a ClosingProc bound to this instance; that proc reads fh
            // only when it runs, so it sees the frame assigned on the next line.
            PrintPreviewMgr previewMgr = new PrintPreviewMgr(parentComp, cFactory, gFactory, settings, appMMOrNull, access, dialog, fms, doClosing(), dictionary, statusOrNull, imageSet, configMMOrNull, configMOrNull, scrollQueue, printQueue, uiThread);

            // The frame title is built from the job name held in settings, so the title shows
            // whatever name the entry point passed to mkEmptyPrinterSettings.
            this.fh = cFactory.createFrameDialog(getFrameTitle(settings.getJob(), dictionary));

            #region Preparation

            // The report view has to exist before its focus transfer is read, since that transfer
            // is handed to every toolbar control and button built below.
            this.preview = previewMgr.createReportView();

            this.focusTransfer = this.preview.getFocusTransfer();

            // The same margin value is used for all four toolbar insets and for the top and left
            // insets of the close-button panel.
            int frameBorder = 5;

            Panel toolbar = FrameworkCreator.createPanelWithInsets(Insets.create(frameBorder, frameBorder, frameBorder, frameBorder), new UniLayout(4, 0, 10, 0));

            // The toolbar button requires the print-dialog action to carry an image;
            // createToolbarButton enforces this.
            CompHandle comp = createToolbarButton(cFactory, focusTransfer, previewMgr.showPrintDialogAction);

            // The print button's focus transfer is kept so that show can give it the initial focus
            // when the modal frame opens.
            this.initialFocusTransfer = comp.getFocusTransfer();

            // The print button, zoom control and page control are added to the toolbar in that
            // order.
            addToPanel(toolbar, comp);

            addToPanel(toolbar, previewMgr.createZoomControl(focusTransfer));

            addToPanel(toolbar, previewMgr.createPageControl(focusTransfer));

            #endregion

            // The toolbar goes into the top panel at the top-left, and the optional close-button
            // panel is added to the top panel further down.
            Panel topPanel = FrameworkCreator.createPanel(new GridLayout(3, 1));

            addToPanel(topPanel, toolbar.getHandle(), GridLocation.createTopLeft());

            // The view sits in the center, the vertical scroll bar on the right and the horizontal
            // scroll bar along the bottom.
            Panel mid = FrameworkCreator.createPanel(new GridLayout());
            addToPanel(mid, this.preview.getHandle(), GridLocation.createCenter());
            addToPanel(mid, previewMgr.createVScroll(), GridLocation.createRight());
            addToPanel(mid, previewMgr.createHScroll(), GridLocation.createBottom());

            // Main panel layout: the toolbar area at the top, the view with its scroll bars in the
            // center and the status bar at the bottom.
            addToPanel(this.mainPanel, topPanel.getHandle(), GridLocation.createTop());
            addToPanel(this.mainPanel, mid.getHandle(), GridLocation.createCenter());
            addToPanel(this.mainPanel, createStatusBar(previewMgr.createProgressControl()), GridLocation.createBottom());

            // exitButton is true for the generator-based show, false for create, and the caller's
            // flag for the other two entry points.
            if (exitButton)
            {
                Panel toolbarLowerRight = FrameworkCreator.createPanelWithInsets(Insets.create(frameBorder, frameBorder, 0, 0), new UniLayout(1, 0));
                // The close button runs the manager's closing action, which is the ClosingProc
                // from doClosing.
                addToPanel(toolbarLowerRight, createButton(cFactory, focusTransfer, previewMgr.closingAction));
                addToPanel(topPanel, toolbarLowerRight.getHandle(), GridLocation.createTop());
            }

            #region setCloseHandler
            // Closing the frame runs close, which disposes everything and returns true.
            this.fh.setCloseHandler(new MyCloseHandler(this));
            #endregion

            // The print proc may be null; dispose checks for this before closing it.
            this.printProcOrNull = previewMgr.tryCreatePrintProc();
        }
        #endregion

        #region private class MyCloseHandler : CloseHandler
        /// <summary>
        /// Adapts the frame's close request to the owning dialog's close method.
        /// </summary>
        private class MyCloseHandler : CloseHandler
        {
            #region public MyCloseHandler(PrintPreviewDialog parent)
            public MyCloseHandler(PrintPreviewDialog parent)
            {
                this.parent = parent;
            }
            #endregion

            #region Overrides

            /// <summary>
            ///  This method is responsible for closing the dialog which contains this method.
            /// </summary>
            /// <returns>true: if the dialog is closed, false - if not.</returns>
            public virtual bool close()
            {
                // Always true, because the owner's close always returns true after disposing.
                return this.parent.close();
            }
            #endregion

            /// <summary>
            /// Back reference to the dialog whose close this handler forwards to.
            /// </summary>
            private readonly PrintPreviewDialog parent;
        }
        #endregion

        /// <summary>
        /// Border used for the status-bar panel; it is created once and shared by every dialog.
        /// </summary>
        private static readonly PanelBorder DEFAULT_TOOLBAR_BORDER = PanelBorder.createNone();

        /// <summary>
        /// Frame dialog created in the constructor; only the show path makes it visible, while
        /// create and getPreviewPane return the main panel alone.
        /// </summary>
        private readonly DialogHandle fh;

        /// <summary>
        /// Root panel holding every control; dispose disposes it first.
        /// </summary>
        private readonly Panel mainPanel;

        private readonly InformMsgBox errDialog;

        /// <summary>
        /// Focus transfer of the report view, passed to every toolbar control and button.
        /// </summary>
        private readonly Proc focusTransfer;

        /// <summary>
        /// Result of tryCreatePrintProc; null when the manager created no print proc.
        /// </summary>
        private readonly PrintPreviewProc printProcOrNull;

        /// <summary>
        /// Run last in dispose; it is never null because the entry points that have no callback
        /// pass a no-op one.
        /// </summary>
        private readonly Proc closeCallback;

        private readonly ViewHandle preview;

        private readonly ImageSet imageSet;

        /// <summary>
        /// Focus target used by show; it belongs to the print-dialog toolbar button.
        /// </summary>
        private readonly Proc initialFocusTransfer;

        #region private static ParentComp mkParentComp(Panel panel)
        /// <summary>
        /// Falls back to a new ParentComp when the framework cannot derive one from the panel, so
        /// the manager always gets a non-null parent.
        /// </summary>
        private static ParentComp mkParentComp(Panel panel)
        {
            ParentComp created = FrameworkCreator.tryCreateParentCompFromComp(panel.getHandle().getComp());
            ParentComp parentComp = created != null ? created : new ParentComp();

            return parentComp;
        }
        #endregion

        #region private CompHandle createStatusBar(CompHandle progressControl)
        /// <summary>
        /// Wraps the progress control in a borderless panel, places it on the left and returns the
        /// panel's handle for the bottom slot of the main panel.
        /// </summary>
        private CompHandle createStatusBar(CompHandle progressControl)
        {
            Panel statusbar = FrameworkCreator.createPanelWithBorder(PrintPreviewDialog.DEFAULT_TOOLBAR_BORDER, new GridLayout(1, 1));
            addToPanel(statusbar, progressControl, GridLocation.createLeft());

            CompHandle result = statusbar.getHandle();

            return result;
        }
        #endregion

        #region public static CompHandle create(CompsFactory cFactory, BrireRelmpsFactory gFactory, PrinterSettings settings, PrintDoc pDoc, FontMS fms, InformMsgBox dialog, Dictionary dictionary, ImageSet imageSet, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread)
        /// <summary>
        /// Builds an embeddable preview of an already finished document: no close button, no status
        /// bar, no app or config models, and a no-op close callback.
        /// </summary>
        public static CompHandle create(CompsFactory cFactory, BrireRelmpsFactory gFactory, PrinterSettings settings, PrintDoc pDoc, FontMS fms, InformMsgBox dialog, Dictionary dictionary, ImageSet imageSet, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread)
        {
            PrintDocAccess access = PrintDocAccess.createData(pDoc);

            PrintPreviewDialog dlg = new PrintPreviewDialog(cFactory, gFactory, settings, null, dialog, access, fms, dictionary, new NoOpCreateCallback(), null /*status*/, false, imageSet, null, null, scrollQueue, printQueue, uiThread);

            CompHandle result = dlg.mainPanel.getHandle();

            return result;
        }
        #endregion

        #region public static void show(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, AppCmd.MMIntf appMM, String jobName, PagesAccumulationState accuState, PagesGeneratorProxy pgProxy, FontMS fms, InformMsgBox dialog, Dictionary dictionary, Proc closeCallback, StatusBarOperation status, ImageSet imageSet, ConfigCmd.MMIntf configMM, Model configM, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread)
        /// <summary>
        /// Preview fed by a page generator and its accumulation state; this is the only entry point
        /// that passes the app and config models, the status bar, the caller's close callback and a
        /// fixed close button.
        /// </summary>
        public static void show(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, AppCmd.MMIntf appMM, string jobName, PagesAccumulationState accuState, PagesGeneratorProxy pgProxy, FontMS fms, InformMsgBox dialog, Dictionary dictionary, Proc closeCallback, StatusBarOperation status, ImageSet imageSet, ConfigCmd.MMIntf configMM, Model configM, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread)
        {
            PrinterSettings settings = mkEmptyPrinterSettings(jobName);

            PrintDocAccess access = PrintDocAccess.createProcess(pgProxy, accuState);

            PrintPreviewDialog preview = new PrintPreviewDialog(cFactory, gFactory, settings, appMM, dialog, access, fms, dictionary, closeCallback, status, true, imageSet, configMM, configM, scrollQueue, printQueue, uiThread);

            preview.show(parentComp);
        }
        #endregion

        #region public static void show(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, string jobName, PrintDoc pDoc, FontMS fms, InformMsgBox dialog, Dictionary dictionary, ImageSet imageSet, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread, bool showCloseButton)
        /// <summary>
        /// Modal preview of an already finished document; the caller decides whether the close
        /// button appears.
        /// </summary>
        public static void show(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, string jobName, PrintDoc pDoc, FontMS fms, InformMsgBox dialog, Dictionary dictionary, ImageSet imageSet, ProcDispatcher scrollQueue, ProcDispatcher printQueue, ProcDispatcher uiThread, bool showCloseButton)
        {
            PrinterSettings settings = mkEmptyPrinterSettings(jobName);

            PrintDocAccess access = PrintDocAccess.createData(pDoc);

            PrintPreviewDialog preview = new PrintPreviewDialog(cFactory, gFactory, settings, null, dialog, access, fms, dictionary, new NoOpShowCallback(), null /*status*/, showCloseButton, imageSet, null, null, scrollQueue, printQueue, uiThread);

            preview.show(parentComp);
        }
        #endregion

        #region public static CompHandle getPreviewPane(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, string jobName, PrintDoc printDoc, FontMS fms, InformMsgBox msgbox, Dictionary dictionary, ImageSet imageSet, ProcQueue scrollQueue, ProcQueue printQueue, ProcDispatcher uiThread, bool closeButton)
        /// <summary>
        /// Like create, but it takes a job name (which fills the frame title) and lets the caller
        /// choose the close button.
        /// </summary>
        public static CompHandle getPreviewPane(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, string jobName, PrintDoc printDoc, FontMS fms, InformMsgBox msgbox, Dictionary dictionary, ImageSet imageSet, ProcQueue scrollQueue, ProcQueue printQueue, ProcDispatcher uiThread, bool closeButton)
        {
            PrinterSettings settings = mkEmptyPrinterSettings(jobName);
            PrintPreviewDialog preview = new PrintPreviewDialog(cFactory, gFactory, settings, null, msgbox, PrintDocAccess.createData(printDoc), fms, dictionary, new NoOpPaneCallback(), null /*status*/, closeButton, imageSet, null, null, scrollQueue, printQueue, uiThread);

            CompHandle result = preview.mainPanel.getHandle();

            return result;
        }
        #endregion

        #region private void show(ParentComp parentComp)
        /// <summary>
        /// Puts the main panel into the frame along with the preview component, sets the initial
        /// focus to the print button and then opens the frame modally over parentComp.
        /// </summary>
        private void show(ParentComp parentComp)
        {
            this.fh.setCompWithDefaultButton(this.mainPanel.getHandle().getComp(), null, this.preview.getHandle().getComp());
            this.fh.setFocusTransfer(this.initialFocusTransfer);
            this.fh.showModal(parentComp, true);
        }
        #endregion

        #region private static PrinterSettings mkEmptyPrinterSettings(String jobName)
        /// <summary>
        /// Only the job name is set; id, copies, starting page, trim marks, zoom and images are all
        /// left null.
        /// </summary>
        private static PrinterSettings mkEmptyPrinterSettings(string jobName)
        {
            PrinterSettings result = PrinterSettings.create(jobName, null /*id*/, null /*numberOfCopies*/, null /*startingPage*/, null /*hideTrimMarks*/, null /*zoomFactor*/, null /*containImages*/);

            return result;
        }
        #endregion

        #region private static Disposable addToPanel(Panel panel, CompHandle handle)
        /// <summary>
        /// Adds a component with no layout constraint, for the panels laid out by UniLayout;
        /// callers discard the returned Disposable.
        /// </summary>
        private static Disposable addToPanel(Panel panel, CompHandle handle)
        {
            ImmOption rIgnored = ImmOption.createNone();
            Disposable util = panel.add(handle, rIgnored);

            return util;
        }
        #endregion

        #region private static Disposable addToPanel(Panel panel, CompHandle handle, GridLocation location)
        /// <summary>
        /// Adds a component at a grid location, for the panels laid out by GridLayout.
        /// </summary>
        private static Disposable addToPanel(Panel panel, CompHandle handle, GridLocation location)
        {
            Disposable util = panel.add(handle, GridLayout.createLocation(location));

            return util;
        }
        #endregion

        #region private static CompHandle createToolbarButton(CompsFactory cFactory, Proc focusTransfer, Action action)
        private static CompHandle createToolbarButton(CompsFactory cFactory, Proc focusTransfer, Action action)
        {
            // Stops with an error if the action has no image, since toolbar buttons are
            // image-only.
            Err.ensure(action.image.isImage());

            CompHandle image = cFactory.createToolbarButton(action, focusTransfer);

            CompHandle result = image;

            return result;
        }
        #endregion

        #region private static CompHandle createButton(CompsFactory cFactory, Proc focusTransfer, Action action)
        /// <summary>
        /// Builds a plain button, unlike createToolbarButton which requires an image; it is used
        /// for the close button.
        /// </summary>
        private static CompHandle createButton(CompsFactory cFactory, Proc focusTransfer, Action action)
        {
            CompHandle button = cFactory.createButton(action, focusTransfer);

            CompHandle result = button;

            return result;
        }
        #endregion

        #region private bool close()
        /// <summary>
        /// Disposes and reports success; there is no path that vetoes the close.
        /// </summary>
        private bool close()
        {
            dispose();

            bool result = true;

            return result;
        }
        #endregion

        #region private void dispose()
        /// <summary>
        /// The order is: dispose the UI first, then close the print proc if there is one, then
        /// notify the caller through closeCallback.
        /// </summary>
        private void dispose()
        {
            this.mainPanel.getHandle().dispose();

            PrintPreviewProc printProc = this.printProcOrNull;

            if (printProc != null)
            {
                printProc.close();
            }

            this.closeCallback.run();
        }
        #endregion

        #region private Proc doClosing()
        /// <summary>
        /// Returns a new ClosingProc on each call; the constructor calls it once.
        /// </summary>
        private Proc doClosing()
        {
            return new ClosingProc(this);
        }
        #endregion

        #region private static Model getFrameTitle(string jobName, Dictionary dictionary)
        /// <summary>
        /// With job name "Report" the title is the parameterized preview label filled with
        /// "Report"; with an empty name it is the simple preview label.
        /// </summary>
        private static Model getFrameTitle(string jobName, Dictionary dictionary)
        {
            Model title;

            if (jobName.Length > 0)
            {
                title = dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getPrintPreviewName(), new ConstModel(jobName));
            }
            else
            {
                title = dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getPrintPreviewNameSimple());
            }

            return title;
        }
        #endregion

        /// <summary>
        /// Holds one of two page sources, chosen by the data flag: a finished PrintDoc (data true)
        /// or a page generator with its accumulation state (data false).
        /// </summary>
        sealed public class PrintDocAccess
        {
            #region private PrintDocAccess(bool data, PrintDoc docOrNull, genrap.logic.intf.PagesGeneratorProxy pgProxyOrNull, PagesAccumulationState accuStateOrNull)
            private PrintDocAccess(bool data, PrintDoc docOrNull, PagesGeneratorProxy pgProxyOrNull, PagesAccumulationState accuStateOrNull)
            {
                this.data = data;

                this.docOrNull = docOrNull;

                this.pgProxyOrNull = pgProxyOrNull;

                this.accuStateOrNull = accuStateOrNull;
            }
            #endregion

            #region public static PrintDocAccess createProcess(PagesGeneratorProxy pgProxy, PagesAccumulationState accuStateOrNull)
            /// <summary>
            /// Builds process mode: data is false, the document is null, and the generator and
            /// accumulation state are stored.
            /// </summary>
            public static PrintDocAccess createProcess(PagesGeneratorProxy pgProxy, PagesAccumulationState accuStateOrNull)
            {
                PrintDocAccess result = new PrintDocAccess(/*data*/false, /*printDoc*/null, pgProxy, accuStateOrNull);

                return result;
            }
            #endregion

            #region public static PrintDocAccess createData(PrintDoc doc)
            /// <summary>
            /// Builds data mode: data is true, the document is stored, and the generator fields are
            /// null.
            /// </summary>
            public static PrintDocAccess createData(PrintDoc doc)
            {
                PrintDocAccess result = new PrintDocAccess(/*data*/true, doc, null, null);

                return result;
            }
            #endregion

            #region public bool isProcess()
            /// <summary>
            /// XOR with true negates data, so a createData instance returns false and a
            /// createProcess instance returns true.
            /// </summary>
            public bool isProcess()
            {
                bool flag = true;
                bool result = this.data ^ flag;

                return result;
            }
            #endregion

            #region public bool isData()
            public bool isData()
            {
                bool result = this.data;

                return result;
            }
            #endregion

            #region public PrintDoc asData()
            /// <summary>
            /// Only valid in data mode; Err.ensure fails for a process-mode instance.
            /// </summary>
            public PrintDoc asData()
            {
                Err.ensure(this.data);

                PrintDoc doc = this.docOrNull;
                // Passes the document to Err.errN before returning it.
                Err.errN(doc);

                PrintDoc result = doc;

                return result;
            }
            #endregion

            #region public ProcessValuePair asProcess()
            /// <summary>
            /// Only valid in process mode; both stored parts go to Err.errN before being paired.
            /// </summary>
            public ProcessValuePair asProcess()
            {
                Err.ensure(this.data ^ true);

                PagesAccumulationState accuState = this.accuStateOrNull;
                Err.errN(accuState);

                PagesGeneratorProxy pgProxy = this.pgProxyOrNull;
                Err.errN(pgProxy);

                ProcessValuePair util = new ProcessValuePair(pgProxy, accuState);

                return util;
            }
            #endregion

            #region public sealed class ProcessValuePair
            /// <summary>
            /// Read-only pair of the generator and its accumulation state, as returned by
            /// asProcess.
            /// </summary>
            public sealed class ProcessValuePair
            {
                #region public ProcessValuePair(PagesGeneratorProxy func, PagesAccumulationState accuState)
                public ProcessValuePair(PagesGeneratorProxy func, PagesAccumulationState accuState)
                {
                    this.func = func;

                    this.accuState = accuState;
                }
                #endregion

                #region public PagesAccumulationState getPagesAccumulationState()
                public PagesAccumulationState getPagesAccumulationState()
                {
                    PagesAccumulationState result = this.accuState;

                    return result;
                }
                #endregion

                #region public PagesGeneratorProxy getPrintFunc()
                public PagesGeneratorProxy getPrintFunc()
                {
                    PagesGeneratorProxy result = this.func;

                    return result;
                }
                #endregion
                readonly PagesAccumulationState accuState;

                readonly PagesGeneratorProxy func;
            }
            #endregion
            /// <summary>
            /// Mode selector: true means docOrNull is the page source, false means the generator
            /// pair is.
            /// </summary>
            readonly bool data;

            readonly PrintDoc docOrNull;

            readonly PagesGeneratorProxy pgProxyOrNull;

            readonly PagesAccumulationState accuStateOrNull;
        }

        /// <summary>
        /// Close callback for create, where there is nothing to notify.
        /// </summary>
        public class NoOpCreateCallback : Proc
        {
            public virtual void run()
            {
            }
        }

        /// <summary>
        /// Close callback for the document-based show overload.
        /// </summary>
        public class NoOpShowCallback : Proc
        {
            public virtual void run()
            {
            }
        }

        /// <summary>
        /// Close callback for getPreviewPane.
        /// </summary>
        public class NoOpPaneCallback : Proc
        {
            public virtual void run()
            {
            }
        }

        /// <summary>
        /// Runs when the preview manager's closing action fires: performs the close handler's
        /// dispose sequence, then closes the frame (whose close does not ask the handler).
        /// </summary>
        public class ClosingProc : Proc
        {
            /// <summary>
            /// Keeps the dialog so that run can reach both its close method and its frame.
            /// </summary>
            public ClosingProc(PrintPreviewDialog owner)
            {
                this.owner = owner;
            }

            #region Overrides

            /// <summary>
            ///  This method, run() is responsible for closing the showed dialog.
            /// </summary>
            public virtual void run()
            {
                // Runs the same dispose sequence as the close handler before closing the frame
                // itself.
                this.owner.close();
                this.owner.fh.close();
            }
            #endregion

            /// <summary>
            /// Dialog this proc closes; it is set once in the constructor.
            /// </summary>
            private PrintPreviewDialog owner;
        }
    }
}
