/*
 * Runs a modal OK/Cancel dialog that edits a chart title's text, font, background and border. The
 * static tryShow sets up a background input model, builds the dialog with a font tab and a
 * properties tab, then shows it. On OK it returns a ChartStyleModify with font, text, visibility,
 * border-line difference and background; on Cancel it returns null; any other result throws. The
 * title text lives in titleSM as ChartTextInputs: titleM caches it with TitleInputsComparator, a
 * FilterModel gives only the text to the edit box, and TitleTextSetter writes edits back into
 * titleSM.
 */
using System;
using System.Collections.Generic;

using com.ms.vjsharp.lang;

using ocean.models;
using ocean.common;


using genrap.logic.intf.appliers;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;

using genrap.lang.helpers;

using genrap.logic.intf;

using genrap.reportschema.document;
using genrap.reportschema.@base;

using genrap.odl.intf.types.query;

namespace genrap.ui.appLogic.mgrs.charts
{

    public class ChartTitleDialog
    {
        /// <summary>
        /// Dependencies kept from the constructor and handed on to the panels built in createTabs
        /// and getGeneralPanel.
        /// </summary>
        readonly ParentComp pc;
        readonly CompsFactory cFactory;
        readonly Dictionary dictionary;
        readonly ImageReader iFactory;
        readonly BrireRelmpsFactory gFactory;
        readonly FontMS fms;
        /// <summary>
        /// No-op handler given to the tab control, so switching tabs triggers nothing.
        /// </summary>
        private readonly ArgProc EMPTY_ARG_PROC;

        /// <summary>
        /// ez az aminek a titleSM-jen keresztul az edit box frissul
        /// </summary>
        readonly Model titleM;
        /// <summary>
        /// ez meg maga az editbox-tol.
        /// </summary>
        readonly SimpleModel titleSM;
        /// <summary>
        /// userColorM and configMM are not used by this class itself; they are only passed through
        /// to ChartFillDialog.createChartFillPanel.
        /// </summary>
        private Model userColorM;
        private ConfigCmd.MMIntf configMM;

        /// <summary>
        /// Constant true, so the title edit box is always enabled.
        /// </summary>
        readonly Model enabled;
        readonly Model configM;
        private ChartTitleDialog(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ImageReader iFactory, FontMS fms, RSChartTitle oldTitle, Dictionary dictionary, Model userColorM, ConfigCmd.MMIntf configMM, Model configM)
        {
            this.EMPTY_ARG_PROC = new ChartTitleDialog.EmptyArgProc(this);
            this.pc = pc;
            this.cFactory = cFactory;
            this.iFactory = iFactory;
            this.dictionary = dictionary;
            this.gFactory = gFactory;
            this.fms = fms;
            this.userColorM = userColorM;
            this.configMM = configMM;
            this.configM = configM;

            // Seeds the title inputs from the existing title's text, marked valid, and its
            // visibility flag.
            ChartTextInputs titleInputs = ChartTextInputs.create(StringInput.createValid(oldTitle.getTitle().getText()), oldTitle.getVisible());
            this.titleSM = new SimpleModel(titleInputs);
            // The cache uses TitleInputsComparator, so setting inputs equal to the current ones is
            // not treated as a change.
            this.titleM = new CachedModelBeta(this.titleSM.getModel(), new ChartTitleDialog.TitleInputsComparator(this));
            this.enabled = new ConstModel(java.lang.Boolean.TRUE);
        }

        /// <summary>
        /// Puts the font tab first and the properties tab second in a top-aligned tab control.
        /// Initial focus goes to the tab control.
        /// </summary>
        private DialogContent createTabs(SimpleModel bgdSM, SimpleModel lineSM, Model borderM, RSAreaFill areaFill, CompHandle fontPanel, CompHandle thicknessPanel,
            CompHandle colorPanel, CompHandle lineStylePanel)
        {
            ChartTitleDialog diald              = this;
            Panel resultPanel                   = FrameworkCreator.createPanel(new UniLayout(1, 0));
            DialogContent content               = new DialogContent(dictionary.get(HeaderDictLabelKeys.getChartTitle()), resultPanel.getHandle());
            Tab tab1                            = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartFontTab()), ImageOption.createNone(), diald.getFontPanel(fontPanel));
            Tab tab2                            = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartPropertiesTab()), ImageOption.createNone(), diald.getGeneralPanel(content, bgdSM, lineSM, borderM, areaFill, thicknessPanel, colorPanel, lineStylePanel));
            Tab[] tabs                          = new Tab[] { tab1, tab2 };
            CompHandle tabPanel                 = cFactory.createTabControl(tabs, EMPTY_ARG_PROC, TabAlignment.createTop());
            CompsHelper.addToPanel(resultPanel, tabPanel);
            content.setInitialFocusTransfer( tabPanel.getFocusTransfer());
            return content;
        }

        private CompHandle getFontPanel(CompHandle fontPanel)
        {
            Panel panel                         = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
            CompsHelper.addToPanel(panel, fontPanel);
            CompHandle result                   = panel.getHandle();
            return result;
        }

        private CompHandle getGeneralPanel(DialogContent content, SimpleModel bgdSM, SimpleModel lineSM, Model borderM, RSAreaFill areaFill, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
        {
            ChartTitleDialog diald                          = this;
            // Stacks the title edit row above the fill and border panel.
            Panel panel                                     = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 2, 0, 5));
            CompsHelper.addToPanel(panel, diald.getTitlePanel(content));
            // The shade input is fixed to "cannot have shade" and is not read back later, so
            // titles never get a shade setting from this dialog.
            SimpleModel chartShadeSM = new SimpleModel(ChartShadeInput.createCannotHaveShade());
            Panel fillPanel                                 = ChartFillDialog.createChartFillPanel(pc, cFactory, gFactory, iFactory, fms, areaFill, dictionary, bgdSM, lineSM, userColorM, configMM, thicknessPanel, colorPanel, lineStylePanel, configM, chartShadeSM);
            CompsHelper.addToPanel(panel, fillPanel.getHandle());
            CompHandle result                               = panel.getHandle();
            return result;
        }

        private CompHandle getTitlePanel(DialogContent content)
        {
                        // The edit box sees only the StringInput text that TitleTextFilter takes
                        // out of the cached ChartTextInputs.
                        Model model		= new FilterModel(this.titleM, new ChartTitleDialog.TitleTextFilter(this));
            ArgProc argProc				= new ChartTitleDialog.TitleTextSetter(this);
            Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 5, 0), new UniLayout(1, 2));
            // Accepts a string or null, checked with the title-object label for messages. The box
            // is 20 character units wide and always enabled.
            InputField field			= InputField.createStr(model, argProc, dictionary.get(LabelDictLabelKeys.getChartTitle()),
										ValidatorHelper.getStringOrNullValidator(ValidatorHelper.EMPTY, dictionary.get(OtherlabelDictLabelKeys.getChartTitleObject()), dictionary),
										CharGraphicUnit.create(20), this.enabled, ToStringFilterHelper.getFromAny(), content);

            CompsHelper.addToPanel(panel, EditBox.create(cFactory, field));

            CompHandle result				= panel.getHandle();

            return result;
        }             


        /// <summary>
        /// Reads titleSM directly, so it reflects the last edit stored by TitleTextSetter.
        /// </summary>
        private String getTitleText()
        {
            ChartTextInputs inputs  = (ChartTextInputs)this.titleSM.get();
            return InputHelper.getString(inputs.getText());
        }

        /// <returns>nullt ad ha cancelt nyomott</returns>
        public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ImageReader iFactory, FontMS fms, RSChartTitle title, Model borderM, Dictionary dictionary, Model userColorM, ConfigCmd.MMIntf configMM, CompHandle fontPanel, SimpleModel fontSM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel lineSM, Model configM)
        {
            // The background input starts from the title's current area background; the
            // dictionary's empty-image-path label is passed as the placeholder for an image path.
            RSAreaFill areaFill                                 = title.getAreaStyle();
            InputChartBackground inputBackground                = ChartDialogHelper.getBackgroundInput(areaFill.getBackground(), dictionary.get(OtherlabelDictLabelKeys.getChartImageEmptyPath()).get().ToString());
            SimpleModel chartSM                                 = new SimpleModel(inputBackground);
            ChartTitleDialog diald                              = new ChartTitleDialog(pc, cFactory, gFactory, iFactory, fms, title, dictionary, userColorM, configMM, configM);
            DialogContent content                               = diald.createTabs(chartSM, lineSM, borderM, areaFill, fontPanel, thicknessPanel, colorPanel, lineStylePanel);
            // borderM is used only for the properties panel; the OK result is built from chartSM,
            // lineSM, the original areaFill and fontSM.
            ChartStyleModify chartTitleField                    = diald.tryShow(content, chartSM, lineSM, areaFill, fontSM);
            return chartTitleField;
        }

        private ChartStyleModify tryShow(DialogContent content, SimpleModel chartSM, SimpleModel lineSM, RSAreaFill areaFill, SimpleModel fontSM)
        {
            ChartTitleDialog diald                         = this;
            // OK builds a result, Cancel gives null, and any other dialog result is raised as an
            // error through Err.errM.
            DialogResult dr                                = OkCancelDialog.show(pc, cFactory, dictionary.get(TitleDictLabelKeys.getEditTitleChart()), content, dictionary);
            ChartStyleModify result;
            if (dr.isOK())
            {
                result                                      = diald.createDialogResult(chartSM, lineSM, areaFill, fontSM);
            }
            else if (dr.isCANCEL())
            {
                result                                      = null;
            }
            else
            {
                throw Err.errM(dr);
            }
            return result;
        }

        private ChartStyleModify createDialogResult(SimpleModel chartSM, SimpleModel lineSM, RSAreaFill areaFill, SimpleModel fontSM)
        {
            ChartTitleDialog diald                             = this;
            // The background is resolved from the edited input and falls back on the original
            // background where tryGetChartBackground needs it.
            RSChartBackground chartResult                       = ChartDialogHelper.tryGetChartBackground((InputChartBackground)chartSM.get(), areaFill.getBackground(), iFactory);
            RSBorderLine line                                   = (RSBorderLine)lineSM.get();
            String titleText                                    = diald.getTitleText();
            // Visibility comes from the text, not from the stored visibility flag. For example,
            // clearing the box gives "" and so a hidden title; any other text makes it visible.
            bool bTitleVisible                                  = true;
            if (StringImpl.equals(titleText, ""))
            {
                bTitleVisible                                   = false;
            }
            // Only the font, text, visibility, border-line difference and background are filled
            // in; the first argument and the last five are null. The line entry holds the
            // difference between the original border line and the edited one, not the full line.
            ChartStyleModify result                             = ChartStyleModify.create(null,
                                                                    FontOptionHelper.convert(FontOptionHelper.getFontResult(fontSM)),
                                                                    titleText, new java.lang.Boolean(bTitleVisible),
                                                                    ChartDialogHelper.getStyleLineDifference(areaFill.getBorderLine(), line),
                                                                    chartResult,
                                                                    null, null, null, null, null);
            return result;
        }

        public class EmptyArgProc : ArgProc
        {
            private ChartTitleDialog owner;
            public virtual void run(object o)
            {
            }

            public EmptyArgProc(ChartTitleDialog owner)
            {
                this.owner = owner;
            }
        }

        public class TitleInputsComparator : EqualsComparator
        {
            private ChartTitleDialog owner;
            /// <summary>
            /// Compares with ChartTextInputs.eq, which decides when the cached titleM counts as
            /// changed.
            /// </summary>
            public virtual bool compare(object o1, object o2)
            {
                return ((ChartTextInputs)o1).eq((ChartTextInputs)o2);
            }

            public TitleInputsComparator(ChartTitleDialog owner)
            {
                this.owner = owner;
            }
        }

        public class TitleTextFilter : Filter
        {
            private ChartTitleDialog owner;
            public virtual object filter(object o)
            {
                ChartTextInputs inputs = (ChartTextInputs)o;
                return inputs.getText();
            }

            public TitleTextFilter(ChartTitleDialog owner)
            {
                this.owner = owner;
            }
        }

        public class TitleTextSetter : ArgProc
        {
            private ChartTitleDialog owner;
            /// <summary>
            /// Builds new inputs from the current ones with setText and stores them in titleSM.
            /// This updates titleM and, through the filter, the edit box; the value passed in must
            /// be a StringInput.
            /// </summary>
            public virtual void run(object o)
            {
                ChartTextInputs inputs                  = (ChartTextInputs)owner.titleSM.get();
                inputs = inputs.setText((StringInput)o);
                owner.titleSM.set(inputs);
            }

            public TitleTextSetter(ChartTitleDialog owner)
            {
                this.owner = owner;
            }
        }
    }
}
