/*
 * Runs the stratification dialog. It builds an OK/Cancel form for an interval, optional minimum
 * and maximum values, and sum and count options, and on OK it hands a Stratification built from
 * the entries to the logic interface. All form state lives in one StratificationInputs value held
 * by stratSM. Each control reads its piece through a FilterModel over the cached stratM, and
 * writes back through an ArgProc or Proc that takes the current value, replaces one part with a
 * setter and stores the result in stratSM. Min and max each carry a kind, auto or value, which a
 * checkbox toggles. Because stratSM is created once in the constructor, entries persist between
 * calls to stratification() even though the dialog content is rebuilt each time.
 */
using java.lang;

using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.comps.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.analysis
{
    /// <summary>
    /// One instance can show the dialog repeatedly over the same stored state.
    /// </summary>
    public class StratificationMgr
    {
        /// <summary>
        /// Receives the finished Stratification when the dialog is confirmed with OK.
        /// </summary>
        private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
        private readonly ParentComp parentComp;
        private readonly compLib.@base.CompsFactory cFactory;
        private readonly Dictionary dictionary;
        /// <summary>
        /// Constant true model, given to the controls that are always enabled: the interval field,
        /// the sum and count checkboxes, and the min and max actions.
        /// </summary>
        private readonly Model enabled;
        /// <summary>
        /// Read side of the state: every FilterModel built by this class projects from this model.
        /// </summary>
        private readonly Model stratM;
        /// <summary>
        /// Write side of the state: the ArgProcs and Procs read the current StratificationInputs
        /// with get() and store the replaced value with set().
        /// </summary>
        private readonly SimpleModel stratSM;
        
        public StratificationMgr(
            ParentComp pc, compLib.@base.CompsFactory cFactory, Model enabled, 
            genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, Dictionary dictionary)            
        {
            this.logicMM = logicMM;
            this.cFactory = cFactory;
            this.parentComp = pc;
            this.dictionary = dictionary;
            this.enabled = new ConstModel(java.lang.Boolean.TRUE);
            // Starting state: the interval is the valid number 100. Min and max are empty,
            // syntactically invalid inputs in auto kind, so their fields start disabled and no
            // bound is sent. The three boolean flags start false.
            var s = StratificationInputs.create(
                DoubleInput.create("100", DoubleInputBody.createValid(100)), getInvalidMinMaxValue(dictionary.get(OtherlabelDictLabelKeys.getStratMinvalueObject())),
                getInvalidMinMaxValue(dictionary.get(OtherlabelDictLabelKeys.getStratMaxvalueObject())), false, false, false);
            stratSM = new SimpleModel(s);
            // Whether two snapshots count as equal is decided by StratificationInputs.eq through
            // InputsComparator, not by reference.
            stratM = new CachedModelBeta(stratSM.getModel(), new InputsComparator(this));
        }

        /// <summary>
        /// Lets the cached model compare two snapshots with eq; both arguments must be
        /// StratificationInputs, or the casts throw.
        /// </summary>
        private class InputsComparator : EqualsComparator
        {
            private StratificationMgr mgr;

            public bool compare(object o1, object o2)
            {
                return ((StratificationInputs) o1).eq((StratificationInputs) o2);
            }

            public InputsComparator(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        /// <summary>
        /// Builds the initial min or max range: empty text, a syntactically invalid body whose
        /// message comes from DialogHelper.getEmpty for the given title, and auto kind.
        /// </summary>
        private StratificationRange getInvalidMinMaxValue(Model title)
        {
            var s = StratificationRange.create(
                DoubleInput.create("", DoubleInputBody.createSynInvalid(Invalid.create(DialogHelper.getEmpty(title, dictionary).get().ToString(), ""))),
                StratificationKind.createAuto());
            return s;
        }
        
        /// <summary>
        /// Maps a range's kind to a flag: auto gives true and value gives false. Any other kind
        /// throws through Err.errM, so a new kind must be handled here.
        /// </summary>
        private bool isAuto(StratificationRange range)
        {
            var sk = range.getKind();
            bool f;
            if (sk.isAuto())
            {
                f = true;
            }
            else
            {
                if (!sk.isValue()) throw Err.errM(sk);
                f = false;
            }
            return f;
        }

        /// <summary>
        /// A valid body gives true, and a semantically or syntactically invalid one gives false;
        /// any other body state throws.
        /// </summary>
        private bool isValid(DoubleInput input)
        {
            var b = input.getBody();
            bool f;
            if (b.isValid())
            {
                f = true;
            }
            else
            {
                if (b.isSemInvalid()) {}
                else if (b.isSynInvalid()) {}
                else throw Err.errM(b);
                f = false;
            }
            return f;
        }

        /// <summary>
        /// Toggles the kind between auto and value. Only the kind is handed to setKind, and the
        /// stored input is not touched here. Any other kind throws.
        /// </summary>
        private StratificationRange changeKind(StratificationRange range)
        {
            var kind = range.getKind();
            StratificationRange f;
            if (kind.isAuto())
            {
                f = range.setKind(StratificationKind.createValue());
            }
            else if (kind.isValue())
            {
                f = range.setKind(StratificationKind.createAuto());
            }
            else throw Err.errM(kind);
            return f;
        }

        /// <summary>
        /// Applies typed input only in value kind. In auto kind the range comes back unchanged and
        /// the input is dropped. In value kind a new range pairs the input with the existing kind.
        /// </summary>
        private StratificationRange setValueRange(StratificationRange range, DoubleInput o)
        {
            var k = range.getKind();
            StratificationRange f;
            if (k.isAuto()) f = range;
            else if (k.isValue()) f = StratificationRange.create(o, k);
            else throw Err.errM(k);
            return f;
        }

        /// <summary>
        /// Enabled state for the min field and the from-min checkbox: true exactly when the min
        /// range is in value kind. A new FilterModel is built on each call.
        /// </summary>
        private Model getMinEnabled()
        {
            return new FilterModel(this.stratM, new MinEnabledFilter(this));
        }

        private class MinEnabledFilter : Filter
        {
            private StratificationMgr mgr;
            
            /// <summary>
            /// Negates isAuto, so value kind yields Boolean true and auto kind yields false.
            /// </summary>
            public object filter(object o)
            {
                return new java.lang.Boolean(mgr.isAuto(((StratificationInputs) o).getMinValue()) == false);
            }

            public MinEnabledFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        private Model getMaxEnabled()
        {
            return new FilterModel(this.stratM, new MaxEnabledFilter(this));
        }

        private class MaxEnabledFilter : Filter
        {
            private StratificationMgr mgr;

            /// <summary>
            /// Same rule as MinEnabledFilter, applied to the max range.
            /// </summary>
            public object filter(object o)
            {
                return new java.lang.Boolean(this.mgr.isAuto(((StratificationInputs) o).getMaxValue()) == false);
            }

            public MaxEnabledFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        /// <summary>
        /// Wraps IntervalValidator in the shared double validator, with the interval's subject and
        /// object labels and feminine gender.
        /// </summary>
        private StringValidator getIntervalValidator()
        {
            Validator va = new IntervalValidator(this);
            StringValidator f = ValidatorHelper.getDoubleValidator(va, 
                dictionary.get(OtherlabelDictLabelKeys.getStratIntervalSubject()),
                dictionary.get(OtherlabelDictLabelKeys.getStratIntervalObject()),
                    Gender.createFemininum(), false, false, dictionary);
            return f;
        }

        private class IntervalValidator : Validator
        {
            private StratificationMgr mgr;

            /// <summary>
            /// Accepts only strictly positive numbers: 0.5 is valid, while 0 or -3 give a syntactic
            /// invalid carrying the dictionary message and the number as text, for example "-3.0".
            /// The argument must be a java.lang.Double.
            /// </summary>
            public ValidationResult validate(object o)
            {
                var d = ((java.lang.Double) o).doubleValue();
                var ss = mgr.dictionary.get(MessageDictLabelKeys.getStratIntervalInvalid()).get().ToString();
                var valid = ValidationResult.createValid(o);
                var si = ValidationResult.createSynInvalid(Invalid.create(ss, java.lang.Double.toString(d)));
                ValidationResult f;
                if (d > 0) {f = valid;}
                else f = si;
                return f;
            }

            public IntervalValidator(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        /// <summary>
        /// Builds the labelled interval edit box, 10 character units wide, so the content passed in
        /// must be the DialogContent that is actually shown.
        /// </summary>
        private CompHandle createIntervalField(DialogContent content)
        {
            ArgProc mIAP = new IntervalArgProc(this);
            Model intervalModel = new FilterModel(this.stratM, new IntervalFilter(this));
            InputField inputField = InputField.createDouble(intervalModel, mIAP,
                dictionary.get(LabelDictLabelKeys.getStratIntervalField()),            
                getIntervalValidator(), CharGraphicUnit.create(10), this.enabled, 
                ToStringFilterHelper.getFromAny(), content);
            CompHandle f = EditBox.create(cFactory, inputField);
            // Focus lands on the interval field when the dialog opens.
            content.setInitialFocusTransfer(f.getFocusTransfer());
            return f;
        }

        private class IntervalArgProc : ArgProc
        {
            private StratificationMgr mgr;

            /// <summary>
            /// Replaces only the interval; the other parts of the current StratificationInputs
            /// carry over into the stored value.
            /// </summary>
            public void run(object o)
            {
                DoubleInput di = (DoubleInput) o;
                var ss = (StratificationInputs) mgr.stratSM.get();
                ss = ss.setInterval(di);
                mgr.stratSM.set(ss);
            }

            public IntervalArgProc(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }
        
        private class IntervalFilter : Filter 
        {
            private StratificationMgr mgr;

            /// <summary>
            /// Projects the interval DoubleInput for the field to display.
            /// </summary>
            public object filter(object o)
            {
                return ((StratificationInputs) o).getInterval();
            }

            public IntervalFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }
        
        /// <summary>
        /// The from-min checkbox is enabled only while the min range is in value kind.
        /// </summary>
        private CompHandle createFromMinCheckBox()
        {
            Model fromMinModel = new FilterModel(this.stratM, new FromMinFilth(this));
            ArgProc fromMinAP = new FromMinArgProc(this);
            CompHandle f = CompsHelper.createCheckBox(cFactory, CheckBoxHelper.getCheckBoxAction(
                fromMinModel, fromMinAP, dictionary.get(OtherlabelDictLabelKeys.getStratMinvalueFromOption()), this.getMinEnabled()));
            return f;
        }

        private class FromMinFilth : Filter
        {
            private StratificationMgr mgr;

            /// <summary>
            /// Reads the flag from stratSM's current value; the argument o is not used.
            /// </summary>
            public object filter(object o)
            {
                var v = (StratificationInputs) mgr.stratSM.get();
                return new java.lang.Boolean(v.getFromMin());
            }

            public FromMinFilth(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        private class FromMinArgProc : ArgProc
        {
            private StratificationMgr mgr;

            /// <summary>
            /// Expects a java.lang.Boolean from the checkbox and writes its value into the from-min
            /// flag.
            /// </summary>
            public void run(object o)
            {
                var ss = (StratificationInputs) mgr.stratSM.get();
                ss = ss.setFromMin(((java.lang.Boolean) o).booleanValue());
                mgr.stratSM.set(ss);
            }

            public FromMinArgProc(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        /// <summary>
        /// Min row: an unlabelled edit box nested as a sub-component of a checkbox whose action
        /// toggles the min kind. The edit box is enabled only in value kind, so checking the box
        /// both switches to value and unlocks the field.
        /// </summary>
        private CompHandle createMinValueField(DialogContent content)
        {
            ArgProc mVAP = new MinValueArgProc(this);
            Model minModel = new FilterModel(this.stratM, new MinValueFilter(this));
            Panel minPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
            // The label argument is null; the visible label comes from the action of the
            // surrounding checkbox.
            InputField minInput = InputField.createDouble(minModel, mVAP, null,
                getDoubleValidator(dictionary.get(OtherlabelDictLabelKeys.getStratMinvalueSubject()),
                    dictionary.get(OtherlabelDictLabelKeys.getStratMinvalueObject())),
                CharGraphicUnit.create(10), this.getMinEnabled(), ToStringFilterHelper.getFromAny(), content);
            SubComponent sc = new SubComponent(EditBox.createWithoutLabel(cFactory, minInput), null, Align.createLEFT());
            CheckBoxGroup.CheckBox cb = new CheckBoxGroup.CheckBox(this.getMinAction(), sc);
            CompsHelper.addToPanel(minPanel, CheckBoxGroup.create(cFactory, null, cb));
            return minPanel.getHandle();
        }

        private class MinValueArgProc : ArgProc
        {
            private StratificationMgr mgr;
            
            /// <summary>
            /// Passes the typed input through setValueRange, so it is stored only while min is in
            /// value kind. In auto kind the stored range stays as it was.
            /// </summary>
            public void run(object o)
            {
                var ss = (StratificationInputs) mgr.stratSM.get();
                var minRange = mgr.setValueRange(ss.getMinValue(), (DoubleInput) o);
                ss = ss.setMinValue(minRange);
                mgr.stratSM.set(ss);
            }

            public MinValueArgProc(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        private class MinValueFilter : Filter
        {
            private StratificationMgr mgr;

            public object filter(object o)
            {
                // Shows the stored input of the min range whatever the kind is; the field itself
                // is disabled in auto kind.
                return ((StratificationInputs) o).getMinValue().getValue();
            }

            public MinValueFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }
        
        /// <summary>
        /// Double validator with masculine gender, shared by the min and max fields, unlike the
        /// interval's feminine one.
        /// </summary>
        private StringValidator getDoubleValidator(Model subject, Model @object)
        {
            return ValidatorHelper.getDoubleValidator(subject, @object, Gender.createMasculinum(), this.dictionary);
        }
        
        /// <summary>
        /// Mirror of createMinValueField for the maximum, using the max enabled model and the max
        /// action; there is no from-max counterpart.
        /// </summary>
        private CompHandle createMaxValueField(DialogContent content)
        {
            ArgProc mVAP = new MaxValueArgProc(this);
            Model maxModel = new FilterModel(this.stratM, new MaxValueFilter(this));
            Panel maxPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
            InputField maxInput = InputField.createDouble(maxModel, mVAP, null,
                getDoubleValidator(dictionary.get(OtherlabelDictLabelKeys.getStratMaxvalueSubject()),
                    dictionary.get(OtherlabelDictLabelKeys.getStratMaxvalueObject())),
                CharGraphicUnit.create(10), this.getMaxEnabled(), ToStringFilterHelper.getFromAny(), content);
            SubComponent sc = new SubComponent(EditBox.createWithoutLabel(cFactory, maxInput), null, Align.createLEFT());
            CheckBoxGroup.CheckBox cb = new CheckBoxGroup.CheckBox(this.getMaxAction(), sc);            
            CompsHelper.addToPanel(maxPanel, CheckBoxGroup.create(cFactory, null, cb));
            return maxPanel.getHandle();
        }

        private class MaxValueArgProc : ArgProc
        {
            private StratificationMgr mgr;

            public void run(object o)
            {
                // As in the min handler, the input is dropped while max is in auto kind.
                var ss = (StratificationInputs) mgr.stratSM.get();
                var maxRange = mgr.setValueRange(ss.getMaxValue(), (DoubleInput) o);
                ss = ss.setMaxValue(maxRange);
                mgr.stratSM.set(ss);
            }

            public MaxValueArgProc(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }
        
        private class MaxValueFilter : Filter
        {
            private StratificationMgr mgr;

            public object filter(object o)
            {
                // Shows the stored max input whatever the kind is.
                return ((StratificationInputs) o).getMaxValue().getValue();
            }

            public MaxValueFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }
        
        /// <summary>
        /// Sum checkbox, always enabled through the constant model.
        /// </summary>
        private CompHandle createSumChcekBox()
        {
            Model mA1 = new FilterModel(this.stratM, new SumFilter(this));
            ArgProc mAP1 = new SumArgProc(this);
            CompHandle f = CompsHelper.createCheckBox(cFactory, CheckBoxHelper.getCheckBoxAction(mA1, mAP1,
                dictionary.get(OtherlabelDictLabelKeys.getStratOptionsSum()), this.enabled));
            return f;
        }

        private class SumFilter : Filter
        {
            private StratificationMgr mgr;

            public object filter(object o)
            {
                // Like FromMinFilth, this reads from stratSM and ignores o.
                var ss = (StratificationInputs) mgr.stratSM.get();
                return new java.lang.Boolean(ss.getSum());
            }

            public SumFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        private class SumArgProc : ArgProc
        {
            private StratificationMgr mgr;

            public void run(object o)
            {
                // Expects a java.lang.Boolean from the checkbox.
                var ss = (StratificationInputs) mgr.stratSM.get();
                ss = ss.setSum(((java.lang.Boolean) o).booleanValue());
                mgr.stratSM.set(ss);
            }

            public SumArgProc(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        /// <summary>
        /// Count checkbox, always enabled through the constant model.
        /// </summary>
        private CompHandle createCountChcekBox()
        {
            Model mA2 = new FilterModel(this.stratM, new CountFilter(this));
            ArgProc mAP2 = new CountArgProc(this);
            CompHandle f = CompsHelper.createCheckBox(cFactory, CheckBoxHelper.getCheckBoxAction(mA2, mAP2,
                dictionary.get(OtherlabelDictLabelKeys.getStratOptionsCount()), this.enabled));
            return f;
        }

        private class CountFilter : Filter
        {
            private StratificationMgr mgr;

            public object filter(object o)
            {
                // Reads from stratSM and ignores o.
                var ss = (StratificationInputs) mgr.stratSM.get();
                return new java.lang.Boolean(ss.getCount());
            }

            public CountFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        private class CountArgProc : ArgProc
        {
            private StratificationMgr mgr;

            public void run(object o)
            {
                // Expects a java.lang.Boolean from the checkbox.
                var ss = (StratificationInputs) mgr.stratSM.get();
                ss = ss.setCount(((java.lang.Boolean) o).booleanValue());
                mgr.stratSM.set(ss);
            }

            public CountArgProc(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        /// <summary>
        /// Puts the sum and count checkboxes into one panel.
        /// </summary>
        private CompHandle createOptionsChcekBoxes()
        {
            Panel optionsPanel = FrameworkCreator.createPanel(new UniLayout(1, 2));
            CompsHelper.addToPanel(optionsPanel, this.createSumChcekBox());
            CompsHelper.addToPanel(optionsPanel, this.createCountChcekBox());
            return optionsPanel.getHandle();
        }

        /// <summary>
        /// Builds a fresh grid on each call. From top to bottom it holds the interval field, the
        /// range divider, the min row, the from-min checkbox, the max row, the options divider and
        /// the option checkboxes. The content is 30 character units wide and titled from the header
        /// dictionary.
        /// </summary>
        private DialogContent createContent()
        {
            Panel cHPanel = FrameworkCreator.createPanel(new NewGridLayout());
            DialogContent dialogContent = new DialogContent(dictionary.get(HeaderDictLabelKeys.getStrat()),
                cHPanel.getHandle(), CharGraphicUnit.create(30));
                        
            // createIntervalField must receive dialogContent so it can set the initial focus; the
            // min and max fields receive it as well.
            cHPanel.add(this.createIntervalField(dialogContent),
                NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
            cHPanel.add(this.createDivider(dictionary.get(OtherlabelDictLabelKeys.getStratIntervalRangeDivider())),
                NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INSETS));                
            cHPanel.add(this.createMinValueField(dialogContent),
                NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS));
            // setLeft's result is assigned back, and the from-min checkbox is indented 12 more on
            // the left than the min row it depends on.
            Insets insets = LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS;
            insets = insets.setLeft(insets.getLeft() + 12);
            cHPanel.add(this.createFromMinCheckBox()
                , NewGridLayout.createConstrain(0, 1, 3, 4, insets));
            cHPanel.add(this.createMaxValueField(dialogContent),
                NewGridLayout.createConstrain(0, 1, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
            cHPanel.add(this.createDivider(dictionary.get(OtherlabelDictLabelKeys.getStratOptions())),
                NewGridLayout.createConstrain(0, 1, 5, 6, LayoutConstsFunc.DIVIDER_INSETS));
            cHPanel.add(this.createOptionsChcekBoxes(),
                NewGridLayout.createConstrain(0, 1, 6, 7));
            return dialogContent;
        }

        private CompHandle createDivider(Model title)
        {
            return cFactory.createDivider(title);
        }

        /// <summary>
        /// Action for the min checkbox: running it calls MinProc to toggle the kind, and its state
        /// model reports checked while min is in value kind. It has no image or shortcut and is
        /// always enabled.
        /// </summary>
        private Action getMinAction()
        {
            var md = getMinProc();
            var fu = getMinModel();
                
            var f = new Action(md, ImageOption.createNone(), Shortcut.createNone(), 
                dictionary.get(LabelDictLabelKeys.getStratMinvalueField()), this.enabled, fu);
            return f;
        }

        /// <summary>
        /// Same as getMinAction, for the max range.
        /// </summary>
        private Action getMaxAction()
        {
            var md = getMaxProc();
            var fu = getMaxModel();
            
            var f = new Action(md, ImageOption.createNone(), Shortcut.createNone(),
                dictionary.get(LabelDictLabelKeys.getStratMaxvalueField()), this.enabled, fu);
            return f;
        }

        private Proc getMinProc()
        {
            return new MinProc(this);
        }

        private class MinProc : Proc
        {
            private StratificationMgr mgr;

            public void run()
            {
                // Flips min between auto and value; the enabled models and getStratificationData
                // all follow this kind.
                var ss = (StratificationInputs) mgr.stratSM.get();
                ss = ss.setMinValue(mgr.changeKind(ss.getMinValue()));
                mgr.stratSM.set(ss);
            }

            public MinProc(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        private Proc getMaxProc()
        {
            return new MaxProc(this);
        }

        private class MaxProc : Proc
        {
            private StratificationMgr mgr;

            public void run()
            {
                // Flips max between auto and value.
                var ss = (StratificationInputs) mgr.stratSM.get();
                ss = ss.setMaxValue(mgr.changeKind(ss.getMaxValue()));
                mgr.stratSM.set(ss);
            }

            public MaxProc(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }
        
        private Model getMaxModel()
        {
            return new FilterModel(this.stratM, new MaxModelFilter(this));
        }

        private class MaxModelFilter : Filter
        {
            private StratificationMgr mgr;
            
            public object filter(object o)
            {
                // Checked when the max kind is value; BoolOptionHelper converts the flag into the
                // option value used as the checkbox state.
                return BoolOptionHelper.getOption(this.mgr.isAuto(((StratificationInputs) o).getMaxValue()) == false);
            }

            public MaxModelFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        private Model getMinModel()
        {
            return new FilterModel(this.stratM, new MinModelFilter(this));
        }
        
        private class MinModelFilter : Filter
        {
            private StratificationMgr mgr;

            public object filter(object o)
            {
                // Checked when the min kind is value.
                return BoolOptionHelper.getOption(this.mgr.isAuto(((StratificationInputs) o).getMinValue()) == false);
            }

            public MinModelFilter(StratificationMgr mgr)
            {
                this.mgr = mgr;
            }
        }
        
        /// <summary>
        /// Shows the dialog with freshly built content over the kept state, and only OK sends data
        /// to logicMM. Edits are stored as they happen, so after Cancel the next opening shows the
        /// same entries.
        /// </summary>
        public virtual void stratification()
        {
            var res = OkCancelDialog.show(this.parentComp,
                this.cFactory,
                this.dictionary.get(TitleDictLabelKeys.getStrat()),
                this.createContent(),
                this.dictionary);

            // Any result other than OK or CANCEL throws through Err.errM.
            if (res.isOK())
            {
                logicMM.stratification(this.getStratificationData());
            }
            else if (res.isCANCEL())
            {
                // Nothing to do.
            }
            else throw Err.errM(res);
        }

        /// <summary>
        /// Converts the stored inputs to a Stratification. The interval is always included, while
        /// min and max are included only when their kind is value and are null otherwise. The
        /// from-min flag and the sum and count options are added too. Example: min in auto kind and
        /// max in value kind with input 250 give min null and max 250.
        /// </summary>
        private Stratification getStratificationData()
        {
            var ss = (StratificationInputs) stratSM.get();
            var itrv = InputHelper.getDouble(ss.getInterval());
            java.lang.Double min = null;
            // getMinEnabled evaluates the current stratM value; true means value kind.
            if (((java.lang.Boolean) this.getMinEnabled().get()).booleanValue())
                min = new java.lang.Double(InputHelper.getDouble(ss.getMinValue().getValue()));
            java.lang.Double max = null;
            if (((java.lang.Boolean) this.getMaxEnabled().get()).booleanValue())
                max = new java.lang.Double(InputHelper.getDouble(ss.getMaxValue().getValue()));
            // Each option pairs its flag with its label text, read from the dictionary at this
            // moment.
            var t1 = StratificationOption.create(ss.getSum(), this.dictionary.get(LabelDictLabelKeys.getStratOptionsSumText())
                .get().ToString());
            var t2 = StratificationOption.create(ss.getCount(), this.dictionary.get(LabelDictLabelKeys.getStratOptionsCountText())
                .get().ToString());
            // The from-min flag is passed even when min is in auto kind and null.
            return Stratification.create(itrv, min, max, ss.getFromMin(), t1, t2);
        }
    }
}
