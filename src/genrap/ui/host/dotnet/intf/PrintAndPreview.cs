namespace genrap.ui.host.dotnet.intf
{
    using genrap.logic.intf;
    using genrap.renderschema;
    using genrap.config.ui.types;
    using genrap.ui.appLogic.api.impl;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.appLogic.mgrs;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.brireRelmpLib.@base;
    using genrap.ui.brireRelmpLib.types;
    using genrap.ui.lang;
    using java.lang;
    using ocean.common;

    /// <summary>
    /// Preview and print of a finished document for UIIntf: the settings come from the caller,
    /// and the preview can also be handed out as a pane to embed.
    /// </summary>
    class PrintAndPreview
    {
        /// <summary>
        /// The pane keeps its scroll and print queues for as long as it lives, so they are not
        /// disposed here.
        /// </summary>
        public static CompHandle createPreview(PrinterSettings settings, PrintDoc pdoc, FontMS fms, CompsFactory cFactory, BrireRelmpsFactory gFactory, Dictionary dictionary, ImageSet imageSet, ProcDispatcher uiThread, IconMappings icons)
        {
            InformMsgBox informMsgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
            ProcDispatcher continuousScrollerQueue = new SimpleProcDispatcher("ContinuousScroller");
            ProcDispatcher printingProcDispatcher = new SimpleProcDispatcher("Printing");
            return PrintPreviewDialog.create(cFactory, gFactory, settings, pdoc, fms, informMsgBox, dictionary, imageSet,
                continuousScrollerQueue, printingProcDispatcher, uiThread);
        }

        /// <summary>
        /// The dialog is modal, so its queues are disposed when show returns.
        /// </summary>
        public static void preview(PrintDoc pdoc, FontMS fms, CompsFactory cFactory, BrireRelmpsFactory gFactory, ParentComp parentComp, string jobName, Dictionary dictionary, ImageSet imageSet, bool showCloseButton, ProcDispatcher uiThread, IconMappings icons)
        {
            InformMsgBox informMsgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
            ProcDispatcher continuousScrollerQueue = new SimpleProcDispatcher("ContinuousScroller");
            ProcDispatcher printingProcDispatcher = new SimpleProcDispatcher("Printing");
            PrintPreviewDialog.show(parentComp, cFactory, gFactory, jobName, pdoc, fms, informMsgBox, dictionary, imageSet,
                continuousScrollerQueue, printingProcDispatcher, uiThread, showCloseButton);
            continuousScrollerQueue.dispose();
            printingProcDispatcher.dispose();
        }

        /// <summary>
        /// A null closing callback means nothing runs after printing.
        /// </summary>
        public static void print(PrinterSettings settings, PrintDoc pdoc, FontMS fms, CompsFactory cFactory, BrireRelmpsFactory gFactory, ParentComp parentComp, Dictionary dictionary, Proc closingOrNull, ImageSet imageSet)
        {
            InformMsgBox informMsgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
            int pageCountOption = pdoc.getPages().size();
            Proc closing = closingOrNull != null ? closingOrNull : new EmptyProc();
            ProcDispatcher printQueue = new SimpleProcDispatcher("Printing");
            gFactory.showPrintDialog(parentComp, informMsgBox, settings, new PrintDocGetterImpl(pdoc), fms, dictionary, closing, new Integer(pageCountOption), printQueue);
            printQueue.dispose();
        }

        /// <summary>
        /// The document is already rendered: always available, nothing to do around printing.
        /// </summary>
        private class PrintDocGetterImpl : PrintDocGetter
        {
            private PrintDoc pDoc;

            public PrintDocGetterImpl(PrintDoc pDoc)
            {
                this.pDoc = pDoc;
            }

            public PrintDocOption getPrintDoc()
            {
                return PrintDocOption.createDoc(this.pDoc);
            }

            public RenderDocDim tryGetDim()
            {
                return this.pDoc.getDim();
            }

            public void beginPrinting()
            {
            }

            public void endPrinting()
            {
            }

            public bool isPrintDocAvailable()
            {
                return true;
            }
        }

        private class EmptyProc : Proc
        {
            public void run()
            {
            }
        }
    }
}
