namespace genrap.ui.brireRelmpLib.@base {
    using genrap.logic.intf;
    using genrap.logic.intf.types;
    using genrap.renderschema;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.brireRelmpLib.types;
    using genrap.ui.lang;
    using ocean.common;
    using ocean.models;

    using Dim = genrap.ui.framework.types.Dim;

    /// <summary>
    /// Factory for report-specific widgets: report view, style views and the print dialog.
    /// </summary>
    public interface BrireRelmpsFactory {
        /// <summary>
        /// The keyboard shortcuts passed in are of the configuration kind, as produced by
        /// ShortcutHelper.mapToConfig.
        /// </summary>
        ViewHandle createReportView(Model m, ViewMM mm, FontMS fms, Model contextActionM, ImageSet imageSet, int contScrollIcon, genrap.ui.compLib.types.Shortcuts shortcuts);
        CompHandle createBorderView(Model m, Dim size);
        CompHandle createFontStyleView(Model m, string captionOrNull, Dim size, FontOption defaultFont, Dictionary dictionary);
        /// <summary>Creates underline comp without size (det according to size of the parent comp).</summary>
        CompHandle createUnderlineSel(Model m, ArgProc setter, Model enabled, Proc focusTransfer, genrap.ui.compLib.@base.Menu menu, Dictionary dictionary);
        /// <summary>
        /// The closing procedure runs when the dialog closes; pageCountOrNull may be null, and
        /// printing is queued on printQueue.
        /// </summary>
        void showPrintDialog(ParentComp pc, InformMsgBox msgbox, PrinterSettings settings, PrintDocGetter rd, FontMS fms, Dictionary dictionary, Proc closing, java.lang.Integer pageCountOrNull, ProcDispatcher printQueue);
        /// <summary>Creates a fillstyle view component consisting of a View and two colorsel chooser components: one for fillcolor and one of for patterncolor.</summary>
        CompHandle createFillStyleView(Model fillM, Dim size, FontMS fms);
    }
}
