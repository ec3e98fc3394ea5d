/*
 * Shows a modal OK/Cancel dialog for editing a chart axis label, with a caller-supplied font tab
 * and a tab holding a single text field. The static tryShow builds an instance whose constructor
 * wraps the initial label and visibility in a ChartTextInputs value held by labelSM. createPanel
 * and getLabelField bind the text field to that value: a TextFilter exposes only its text, and a
 * Writer stores edits back into labelSM. On OK, createDialogResult reads the label from labelSM
 * and the font from fontSM into a ChartStyleModify; on Cancel the result is null.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs;
using genrap.ui.appLogic.mgrs.charts;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using ocean.common;
using ocean.models;
using System.ComponentModel;

namespace genrap.ui.appLogic.mgrs.charts
{
    public class ChartAxisLabelDialog
    {
        private readonly ParentComp pc;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        /// <summary>
        /// Read-side view of labelSM's model, wrapped with TextInputComparator so successive values
        /// are compared by ChartTextInputs.eq; getLabelField reads the field's text through it.
        /// </summary>
        private readonly Model labelM;
        private readonly SimpleModel labelSM;
        /// <summary>
        /// Constant TRUE model passed as the input field's enabled state, so nothing in this dialog
        /// can disable the field.
        /// </summary>
        private readonly Model enabled;
        /// <summary>
        /// No-op handler given to the tab control as its argument callback, so switching tabs
        /// triggers no action here.
        /// </summary>
        private readonly ArgProc EMPTY_ARG_PROC;

        public ChartAxisLabelDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, String label, bool visible)
        {
            EMPTY_ARG_PROC = new EmptyArgProc(this);
            this.pc = pc;
            this.cFactory = cFactory;
            this.dictionary = dictionary;

            // The initial label is wrapped with StringInput.createValid, so the dialog opens with
            // the caller's text treated as valid input together with the caller's visibility flag.
            ChartTextInputs val = ChartTextInputs.create(StringInput.createValid(label), visible);
            labelSM = new SimpleModel(val);
            labelM = new CachedModelBeta(labelSM.getModel(), new TextInputComparator(this));
            enabled = new ConstModel(java.lang.Boolean.TRUE);
        }

        [InnerAttribute]
        public class TextInputComparator : EqualsComparator
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartAxisLabelDialog owner;

            /// <summary>
            /// Both arguments are cast to ChartTextInputs, so this comparator only works on models
            /// holding that type; any other value throws InvalidCastException.
            /// </summary>
            public virtual bool compare(Object o1, Object o2)
            {
                return ((ChartTextInputs)o1).eq((ChartTextInputs)o2);
            }

            public TextInputComparator(ChartAxisLabelDialog owner0)
            {
                this.owner = owner0;
                if ((owner0 == null))
                    ObjectImpl.getClass(owner0);
            }
        }

        [InnerAttribute,JavaFlags(32)]
        public class TextFilter : Filter
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartAxisLabelDialog owner;

            /// <summary>
            /// Projects the whole ChartTextInputs holder down to its text, so the input field sees
            /// only the StringInput and not the visibility part.
            /// </summary>
            public virtual Object filter(Object o)
            {
                ChartTextInputs input = (ChartTextInputs)o;
                return input.getText();
            }

            public TextFilter(ChartAxisLabelDialog owner0)
            {
                this.owner = owner0;
                if ((owner0 == null))
                    ObjectImpl.getClass(owner0);
            }
        }

        [InnerAttribute,JavaFlags(32)]
        public class Writer : ArgProc
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartAxisLabelDialog owner;

            /// <summary>
            /// Rebuilds the holder from the current labelSM value rather than from scratch, so only
            /// the text is replaced; setText returns the holder that is stored back.
            /// </summary>
            public virtual void run(Object o)
            {
                ChartTextInputs holder = (ChartTextInputs)owner.labelSM.get();
                StringInput text = (StringInput)o;
                holder = holder.setText(text);
                owner.labelSM.set(holder);
            }

            public Writer(ChartAxisLabelDialog owner0)
            {
                this.owner = owner0;
                if ((owner0 == null))
                    ObjectImpl.getClass(owner0);
            }
        }

        /// <summary>
        /// The labelM parameter is unrelated to the labelM field: it is handed through createPanel
        /// to the input field as its label model. The visible flag only seeds the initial holder
        /// and does not affect the returned result.
        /// </summary>
        public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model titleM, String label, bool visible, Model headerM, Model labelM, CompHandle fontPanel, SimpleModel fontSM)
        {
            ChartAxisLabelDialog dialog = new ChartAxisLabelDialog(pc, cFactory, dictionary, label, visible);
            DialogContent comp = dialog.createPanel(headerM, labelM, fontPanel);
            return dialog.tryShow(comp, titleM, fontSM);
        }

        private DialogContent createPanel(Model header, Model label, CompHandle fontPanel)
        {
            ChartAxisLabelDialog thisInst = this;
            Panel main = FrameworkCreator.createPanel(new UniLayout(1, 2));
            DialogContent dialogContent = new DialogContent(header, main.getHandle());
            Panel fontComponent = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
            CompsHelper.addToPanel(fontComponent, fontPanel);
            Tab propertiesTab = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartPropertiesTab()), ImageOption.createNone(), thisInst.getLabelField(dialogContent, label));
            Tab fontTab = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartFontTab()), ImageOption.createNone(), fontComponent.getHandle());
            // The font tab is listed before the properties tab, so it appears first in the tab
            // control.
            Tab[] tabLabels = new Tab[]{fontTab, propertiesTab};
            CompHandle tab = cFactory.createTabControl(tabLabels, EMPTY_ARG_PROC, TabAlignment.createTop());
            CompsHelper.addToPanel(main, tab);
            // Initial focus goes to the tab control itself rather than to the text field.
            dialogContent.setInitialFocusTransfer(tab.getFocusTransfer());
            return dialogContent;
        }

        [InnerAttribute,JavaFlags(32)]
        public class EmptyArgProc : ArgProc
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartAxisLabelDialog owner;

            public virtual void run(Object o) { }

            public EmptyArgProc(ChartAxisLabelDialog owner0)
            {
                this.owner = owner0;
                if ((owner0 == null))
                    ObjectImpl.getClass(owner0);
            }
        }

        private CompHandle getLabelField(DialogContent content, Model label)
        {
            // Reads go through labelM filtered to the text, while writes go through Writer into
            // labelSM, so the field edits only the text part of the shared holder.
            Model proppertyM = new FilterModel(labelM, new TextFilter(this));
            ArgProc writer = new Writer(this);
            Panel wLabel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
            // The validator is built from ValidatorHelper.EMPTY and a dictionary label used to
            // name the value; the field's width is set by CharGraphicUnit.create(20).
            InputField labelInputField = InputField.createStr(proppertyM, writer, label, ValidatorHelper.getStringOrNullValidator(ValidatorHelper.EMPTY, dictionary.get(OtherlabelDictLabelKeys.getChartXAxisLabelObject()), dictionary), CharGraphicUnit.create(20), enabled, ToStringFilterHelper.getFromAny(), content);
            CompsHelper.addToPanel(wLabel, EditBox.create(cFactory, labelInputField));
            return wLabel.getHandle();
        }

        private ChartStyleModify tryShow(DialogContent content, Model titleM, SimpleModel fontSM)
        {
            ChartAxisLabelDialog thisInst = this;
            // OK builds a result from the current models, Cancel returns null, and any other
            // dialog outcome is raised as an error via Err.errM.
            DialogResult result = OkCancelDialog.show(pc, cFactory, titleM, content, dictionary);
            ChartStyleModify r;
            if(result.isOK())
                r = thisInst.createDialogResult(fontSM);
            else
                if(result.isCANCEL())
                    r = null;
                else
                    throw Err.errM(result);
            return r;
        }

        private ChartStyleModify createDialogResult(SimpleModel fontSM)
        {
            ChartAxisLabelDialog thisInst = this;
            String labelText = thisInst.getLabelText();
            // Visibility is derived only from the final text, not from the flag given to the
            // constructor: a cleared field "" gives null text and visible false, while e.g.
            // "Sales" gives text "Sales" and visible true.
            bool visible = true;
            if(StringImpl.equals(labelText, ""))
            {
                labelText = null;
                visible = false;
            }
            // The font goes in the second argument and the label text and visibility in the third
            // and fourth; every other argument is null.
            return ChartStyleModify.create(null, FontOptionHelper.convert(FontOptionHelper.getFontResult(fontSM)), labelText, new java.lang.Boolean(visible), null, null, null, null, null, null, null);
        }

        private String getLabelText()
        {
            // The current holder is read from labelSM, which Writer keeps updated, and its
            // StringInput is turned into a plain string by InputHelper.getString.
            ChartTextInputs holder = (ChartTextInputs)labelSM.get();
            return InputHelper.getString(holder.getText());
        }
    }
}
