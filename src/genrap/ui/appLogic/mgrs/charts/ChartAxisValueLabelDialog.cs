/*
 * Shows a modal OK/Cancel dialog for chart axis value labels, with a number-format tab from
 * ExprFormatDialog listed first and a caller-supplied font tab second. The static tryShow converts
 * the incoming ExprFormatKind into the format dialog's own representation, builds the panel and
 * shows it. On OK, createDialogResult maps the chosen format kind back and packs it with the font
 * from fontSM into a ChartStyleModify; on Cancel the result is null. The instance holds no models
 * of its own: all edited state lives in fontSM and the ExprFormatDialog.
 */
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.reportschema.document;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.fd;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.charts
{
    public class ChartAxisValueLabelDialog
    {
        private readonly ParentComp pc;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;

        /// <summary>
        /// Private, so instances exist only inside the static tryShow, which also supplies the
        /// format dialog.
        /// </summary>
        private ChartAxisValueLabelDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary)
        {
            this.pc = pc;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
        }

        public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model titleM, Model headerM, CompHandle fontPanel, SimpleModel fontSM, SystemSettingsRetrieverIntf sysRetr, ExprFormatKind format)
        {
            ChartAxisValueLabelDialog dialog = new ChartAxisValueLabelDialog(pc, cFactory, dictionary);
            // The initial format is built with no break symbol and passed through
            // ExprFormatRSToUFNMapper; createDialogResult maps the result back with the reverse
            // mapper.
            ExprFormatDialog formatDialog = new ExprFormatDialog(pc, cFactory, ExprFormatRSToUFNMapper.convert(ExprFormat.create(format, BreakSymbolFormat.createNone())), dictionary, sysRetr);
            DialogContent comp = dialog.createPanel(headerM, fontPanel, formatDialog.getFormatPanel());
            return dialog.tryShow(comp, titleM, fontSM, formatDialog);
        }

        private DialogContent createPanel(Model headerM, CompHandle fontPanel, CompHandle formatPanel)
        {
            Panel main = FrameworkCreator.createPanel(new UniLayout(1, 2));
            DialogContent dialogContent = new DialogContent(headerM, main.getHandle());
            Panel propertyFonts = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
            CompsHelper.addToPanel(propertyFonts, fontPanel);
            Panel valueFormat = FrameworkCreator.createPanel(new UniLayout(1, 0));
            CompsHelper.addToPanel(valueFormat, formatPanel);
            // The value-format tab comes before the font tab, so it is the first tab shown.
            Tab[] tabLabels = new Tab[]{new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartFormatValueLabelTab()), ImageOption.createNone(), valueFormat.getHandle()), new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartFontTab()), ImageOption.createNone(), propertyFonts.getHandle())};
            // Uses the shared no-op handler from CompsHelper, so tab changes trigger nothing here.
            CompHandle tab = cFactory.createTabControl(tabLabels, CompsHelper.EMPTY_ARG_PROC, TabAlignment.createTop());
            CompsHelper.addToPanel(main, tab);
            dialogContent.setInitialFocusTransfer(tab.getFocusTransfer());
            return dialogContent;
        }

        private ChartStyleModify tryShow(DialogContent content, Model titleM, SimpleModel fontSM, ExprFormatDialog formatDialog)
        {
            ChartAxisValueLabelDialog thisInst = this;
            // OK builds a result, Cancel returns null, and any other outcome is raised as an error
            // via Err.errM.
            DialogResult result = OkCancelDialog.show(pc, cFactory, titleM, content, dictionary);
            ChartStyleModify r;
            if(result.isOK())
                r = thisInst.createDialogResult(fontSM, formatDialog);
            else
                if(result.isCANCEL())
                    r = null;
                else
                    throw Err.errM(result);
            return r;
        }

        private ChartStyleModify createDialogResult(SimpleModel fontSM, ExprFormatDialog formatDialog)
        {
            // Only the format kind is taken from the format dialog's result and mapped back with
            // ExprFormatUFNToRSMapper.
            ExprFormatKind format = ExprFormatUFNToRSMapper.convert(formatDialog.getResult().getKind());
            // The font goes in the second argument and the format in the last; the label text,
            // visibility and all other arguments are null.
            return ChartStyleModify.create(null, FontOptionHelper.convert(FontOptionHelper.getFontResult(fontSM)), null, null, null, null, null, null, null, null, format);
        }
    }
}
