/*
 * Windows Forms version of the component factory. Each method passes its arguments unchanged to
 * the create or print method of the matching component and returns whatever that gives back. The
 * constructor is private, so instances come only from createCompsFactory, and they hold no state.
 */
using java.lang;
using genrap.logic.intf;
using genrap.logic.intf.types;
using schema.runtime;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.types;
using genrap.ui.brireRelmpLib.dotnet.comps;
using ocean.models;

using genrap.ui.framework;
using genrap.ui.framework.types;

using genrap.ui.lang;
using Dim = genrap.ui.framework.types.Dim;


namespace genrap.ui.brireRelmpLib.dotnet.intf
{
    public class WinFormsBrireRelmpsFactory : BrireRelmpsFactory
    {

        private WinFormsBrireRelmpsFactory()
        {    
            
        }

        // win factory method pattern is used
        public static BrireRelmpsFactory createCompsFactory()
        {
            return new WinFormsBrireRelmpsFactory();
        }

        /// <summary>
        /// ReportView receives the shared FontMS, context action model, icon set, scroll icon value
        /// and shortcuts exactly as given.
        /// </summary>
        public ViewHandle createReportView(ocean.models.Model m, ViewMM mm, FontMS fms, ocean.models.Model contextActionM, ImageSet imageSet, int contScrollIcon, genrap.ui.compLib.types.Shortcuts shortcuts) 
        {
            return ReportView.create(m, mm, fms, contextActionM, imageSet, contScrollIcon, shortcuts);
	    }

	    public CompHandle createBorderView(Model m, Dim size) 
        {
            return BorderView.create(m, size);
	    }

	    public CompHandle createFontStyleView(Model m, string caption, Dim size, FontOption defaultFont, Dictionary dictionary)
        {
		    return FontStyleView.create(m, caption, size, defaultFont, dictionary);
	    }

	    public CompHandle createUnderlineSel(Model m, ocean.common.ArgProc setter, Model enabled, ocean.common.Proc focusTransfer, genrap.ui.compLib.@base.Menu menu, Dictionary dictionary)
        {
		    return UnderlineSel.create(m, setter, enabled, focusTransfer, menu, dictionary);
	    }

	    /// <summary>
	    /// Printing goes to PrintDialog.print. pagesCountOrNull may be null, and the closing
	    /// callback and print queue dispatcher are handed on with the other arguments.
	    /// </summary>
	    public void showPrintDialog(ParentComp pc, InformMsgBox msgbox, PrinterSettings settings, PrintDocGetter rd, FontMS fms, Dictionary dictionary, ocean.common.Proc closing, Integer pagesCountOrNull, ocean.common.ProcDispatcher printQueue)
        {
		    PrintDialog.print(pc, msgbox, settings, rd, fms, dictionary, closing, pagesCountOrNull, printQueue);
	    }

        public CompHandle createFillStyleView(Model m, Dim size, FontMS fms)
        {
            return FillStyleView.create(m, size, fms);
        }
    }
}
