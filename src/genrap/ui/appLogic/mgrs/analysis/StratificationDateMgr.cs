/*
 * Shows an OK/Cancel dialog for stratification date settings and, on OK, passes them to logicMM as
 * a StratificationDate. The settings are an interval amount and unit, a minimum and a maximum that
 * are each automatic or a typed date, and a from-minimum flag. All edits live in one
 * StratificationDateInputs value held by stratSM, which is replaced as a whole on every change.
 * Each widget reads that value through a FilterModel over the cached stratM, with a nested Filter
 * picking out one part. Each widget writes back through a nested Proc or ArgProc that takes the
 * current value, swaps one part through a setter and sets the result into stratSM. Nested
 * Validator classes check the interval amount and the two date texts.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.analysis {
    using genrap.lang.helpers;
    using genrap.logic.intf.types;
    using genrap.odl;
    using genrap.odl.intf.types.datatypes;
    using genrap.ui.appLogic.comps;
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
    using MMIntf = genrap.logic.intf.appliers.LogicCmd.MMIntf;
    using StratificationDateMinMax = genrap.ui.appLogic.mgrs.types.StratificationDateMinMax;
    using StratificationDateMinMaxKind = genrap.ui.appLogic.mgrs.types.StratificationDateMinMaxKind;
    using StratificationDateInputs = genrap.ui.appLogic.mgrs.types.StratificationDateInputs;
    using StratificationDateInterval = genrap.ui.appLogic.mgrs.types.StratificationDateInterval;
    using ListItem = genrap.ui.compLib.types.ListItem;

    public class StratificationDateMgr {
        /// <summary>
        /// Receives the finished StratificationDate only when the dialog ends with OK; nothing is
        /// sent on cancel.
        /// </summary>
        private readonly MMIntf logicMM;
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;

        /// <summary>
        /// Holds a constant true model, so the interval field, the unit combo box and both kind
        /// checkboxes are always enabled; only the date fields and the from-min checkbox have their
        /// own enabled models.
        /// </summary>
        private readonly Model enabled;

        /// <summary>
        /// Read-only view of stratSM that every FilterModel in the dialog wraps;
        /// InputsEqualsComparator gives it value comparison through eq instead of reference
        /// identity.
        /// </summary>
        private readonly Model stratM;

        /// <summary>
        /// The single writable state of the dialog; procs write here, never to stratM, and
        /// validators and some filters read it directly to see the latest inputs.
        /// </summary>
        private readonly SimpleModel stratSM;

        /// <summary>
        /// Seeds the inputs with an interval of one year, automatic minimum and maximum, and the
        /// from-min flag off.
        /// </summary>
        public StratificationDateMgr(ParentComp pc, CompsFactory cFactory, Model enabled, MMIntf logicMM, Dictionary dictionary) {
            this.logicMM = logicMM;
            this.cFactory = cFactory;
            this.parentComp = pc;
            this.dictionary = dictionary;
            this.enabled = new ConstModel(java.lang.Boolean.TRUE);
            // Both bounds start as syntactically invalid text carrying a dictionary message, so a
            // date must be typed before a bound switched to date kind can validate.
            StratificationDateMinMax min = getInvalidMinMaxValue(dictionary.get(OtherlabelDictLabelKeys.getStratDateMinvalueSubject()));
            StratificationDateMinMax max = getInvalidMinMaxValue(dictionary.get(OtherlabelDictLabelKeys.getStratDateMaxvalueSubject()));
            this.stratSM = new SimpleModel(StratificationDateInputs.create(StratificationDateInterval.create(IntInput.createValid(ValidInt.create(1, "1")), StratificationDateIntervalUnit.createYear()), min, max,
                    false));

            // Built after stratSM because it wraps stratSM's model; the comparator needs the owner
            // only to satisfy its constructor.
            this.stratM = new CachedModelBeta(stratSM.getModel(),
                new InputsEqualsComparator(this));
        }

        /// <summary>
        /// Builds an automatic bound whose value is an invalid StringInput holding the message for
        /// the given subject and the text yyyy-mm-dd; the Gender argument selects the grammatical
        /// form of the message.
        /// </summary>
        private StratificationDateMinMax getInvalidMinMaxValue(Model subject) {
            string invalidMinMaxString = (string)DialogHelper.getInvalid(subject, Gender.createFemininum(), dictionary).get();
            StratificationDateMinMax invalidMinMax = StratificationDateMinMax.create(StringInput.createSynInvalid(Invalid.create(invalidMinMaxString, "yyyy-mm-dd")), StratificationDateMinMaxKind
                .createAuto());
            return invalidMinMax;
        }

        /// <summary>
        /// Builds the content fresh on each call, shows the dialog and, on OK, converts the stored
        /// inputs into the logic type. The content is built before showing, so all models and procs
        /// are wired before any user edit.
        /// </summary>
        public virtual void stratificationDateMgr() {
            DialogContent c = createContent();

            DialogResult result = OkCancelDialog.show(parentComp, cFactory, dictionary.get(TitleDictLabelKeys.getStratDate()), c, dictionary);
            if (result.isOK()) {
                // Procs have already written every edit into stratSM while the dialog was open, so
                // a cancel does not roll them back, and the next call starts from these values.
                StratificationDateInputs value = (StratificationDateInputs) stratSM.get();
                // Each bound goes through getMinMax and the interval through getInterval; the
                // from-min flag is passed as stored.
                StratificationDate date = StratificationDate.create(getInterval(value.getInterval()), getMinMax(value.getMinValue()), getMinMax(value.getMaxValue()), value.getFromMin());
                logicMM.stratificationDate(date);
            } else if (result.isCANCEL()) {
                // Do nothing
            } else {
                // Any result that is neither OK nor CANCEL is turned into an error and thrown.
                throw Err.errM(result);
            }
        }

        /// <summary>
        /// Maps a UI bound to the logic kind: automatic gives none, and date gives a parsed
        /// Datetime. For example, a date-kind bound whose text fails to parse also gives none, so
        /// the logic layer sees it the same as automatic.
        /// </summary>
        private StratificationDateKind getMinMax(StratificationDateMinMax minMax) {
            StratificationDateMinMaxKind kind = minMax.getKind();
            StratificationDateKind ret;
            if (kind.isAuto()) {
                ret = StratificationDateKind.createNone();
            } else if (kind.isDate()) {
                // The stored StringInput is reduced to its text by InputHelper and parsed by a
                // fresh ODL factory; a null result marks a parse failure.
                Datetime datetime = ODLFactory.create().tryParseDatetime(InputHelper.getString(minMax.getValue()));
                if (datetime != null) {
                    ret = StratificationDateKind.createDateTime(datetime);
                } else {
                    ret = StratificationDateKind.createNone();
                }
            } else {
                // Any kind that is neither automatic nor date throws, as in the other kind
                // switches below.
                throw Err.errM(kind);
            }
            return ret;
        }

        /// <summary>
        /// Converts the UI interval, whose amount is an IntInput, into the logic-layer
        /// StratificationDateInterval of the same name, reading the amount as an int and passing
        /// the unit through unchanged.
        /// </summary>
        private genrap.logic.intf.types.StratificationDateInterval getInterval(StratificationDateInterval interval) {
            int amount = InputHelper.getInt(interval.getInterval());
            return genrap.logic.intf.types.StratificationDateInterval.create(amount, interval.getUnit());
        }

        
        /// <summary>
        /// Lays out the dialog in one grid panel. The DialogContent is created first because the
        /// interval field and both date fields register with it.
        /// </summary>
        private DialogContent createContent() {
            Panel p = FrameworkCreator.createPanel(new NewGridLayout());
            DialogContent c = new DialogContent(dictionary.get(HeaderDictLabelKeys.getStratDate()), p.getHandle());

            // The third and fourth createConstrain arguments used here and in the add methods run
            // 0-1, 1-2, 3-4, 4-5 and 5-6 for interval, divider, minimum, from-min checkbox and
            // maximum.
            p.add(createIntervalField(c), NewGridLayout.createConstrain(0, 2, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
            p.add(createDivider(dictionary.get(OtherlabelDictLabelKeys.getStratDateIntervalRangeDivider())), NewGridLayout.createConstrain(0, 2, 1, 2, LayoutConstsFunc.DIVIDER_INSETS));

            // The minimum row, the from-min checkbox and the maximum row are added in this order,
            // matching their constraint values.
            addMinField(c, p);

            addFromMinCheckBox(p);

            addMaxField(c, p);
            return c;
        }

        private CompHandle createDivider(Model title) {
            return cFactory.createDivider(title);
        }

        /// <summary>
        /// Adds the from-min checkbox. It shows the stored flag through FromMinFilter and writes it
        /// back through FromMinProc. It shares getMinEnabled, so it can be used only while the
        /// minimum is of date kind.
        /// </summary>
        private void addFromMinCheckBox(Panel panel) {
            Model model = new FilterModel(stratM, new FromMinFilter(this));

            ArgProc action = new FromMinProc(this);

            Insets insets = LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS;
            // The left inset is replaced by 12 on the value kept in insets, so the new left inset
            // applies only to this checkbox's constraint.
            insets = insets.setLeft(12);
            panel.add(CompsHelper.createCheckBox(cFactory, CheckBoxHelper.getCheckBoxAction(model, action, dictionary.get(OtherlabelDictLabelKeys.getStratDateMinvalueFromOption()), getMinEnabled())),
                        NewGridLayout.createConstrain(0, 2, 4, 5, insets));
        }

        /// <summary>
        /// Builds a sub-panel with a text label, a label-less integer edit box and the unit combo
        /// box side by side. The field reads the amount through IntervalFilter and writes it
        /// through IntervalProc.
        /// </summary>
        private CompHandle createIntervalField(DialogContent content) {
            Panel p = FrameworkCreator.createPanel(new NewGridLayout());
            ArgProc action = new IntervalProc(this);
            Model model = new FilterModel(stratM, new IntervalFilter(this));

            // The field is seven character units wide and is validated by getIntervalValidator;
            // the same dictionary label also goes into the separate text label added below.
            InputField intInputField = InputField.createInt(model, action, dictionary.get(LabelDictLabelKeys.getStratDateIntervalField()), getIntervalValidator(), CharGraphicUnit.create(7), enabled,
                ToStringFilterHelper.getFromAny(), content);
            CompHandle intField = EditBox.createWithoutLabel(cFactory, intInputField);

            p.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getStratDateIntervalField())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
            p.add(intField, NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
            p.add(createIntervalUnitComboBox(), NewGridLayout.createConstrain(2, 3, 0, 1));

            // The interval field receives focus when the dialog opens.
            content.setInitialFocusTransfer(intField.getFocusTransfer());

            return p.getHandle();
        }

        /// <summary>
        /// Wraps IntervalValidator in a dictionary-driven integer validator, which supplies the
        /// subject and object labels for its messages.
        /// </summary>
        private StringValidator getIntervalValidator() {
            Validator validator = new IntervalValidator(this);
            StringValidator ret = ValidatorHelper.getIntValidator(validator, dictionary.get(OtherlabelDictLabelKeys.getStratDateIntervalSubject()), dictionary.get(OtherlabelDictLabelKeys.getStratDateIntervalObject()),
                Gender.createFemininum(), false, false, dictionary);
            return ret;
        }

        /// <summary>
        /// Builds the unit combo box. The list items come from a fixed array shown through
        /// IntervalUnitListFilter, the selection is read through CurrentIntervalUnitFilter, and
        /// IntervalUnitProc stores a new choice.
        /// </summary>
        private CompHandle createIntervalUnitComboBox() {
            ListFilter listFilter = new IntervalUnitListFilter(this);

            ArgProc action = new IntervalUnitProc(this);

            // Sets the list order as year, month, day; the initial unit set in the constructor is
            // year.
            StratificationDateIntervalUnit[] input = { StratificationDateIntervalUnit.createYear(), StratificationDateIntervalUnit.createMonth(), StratificationDateIntervalUnit.createDay() };

            ListAction listaction = new ListAction(action, enabled, new FilterModel(stratM, getCurrentIntervalUnit()),
                new SimpleModel(input).getModel(), listFilter);

            // The second callback is an empty proc; unit changes reach the state only through the
            // ListAction.
            return cFactory.createComboBox(listaction, CompsHelper.EMPTY_PROC);
        }

        /// <summary>
        /// Returns the dictionary label shown for a unit: years, months or days. Any other unit
        /// throws.
        /// </summary>
        private string changeIntervalUnitKind(StratificationDateIntervalUnit kind) {
            string label;
            if (kind.isYear()) {
                label = (string)dictionary.get(OtherlabelDictLabelKeys.getStratDateUnitYears()).get();
            } else if (kind.isMonth()) {
                label = (string)dictionary.get(OtherlabelDictLabelKeys.getStratDateUnitMonths()).get();
            } else if (kind.isDay()) {
                label = (string)dictionary.get(OtherlabelDictLabelKeys.getStratDateUnitDays()).get();
            } else {
                throw Err.errM(kind);
            }
            return label;
        }

        /// <summary>
        /// Supplies the selection filter for the unit combo box; that filter ignores its argument
        /// and reads stratSM.
        /// </summary>
        private Filter getCurrentIntervalUnit() {
            return new CurrentIntervalUnitFilter(this);
        }

        /// <summary>
        /// Builds the checkbox action for the minimum. MinKindProc toggles the kind on each click,
        /// and getMinModel reports the box as checked when the kind is date.
        /// </summary>
        private Action getMinAction() {
            //Works like check/uncheck box
            return new Action(minProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(LabelDictLabelKeys.getStratDateMinvalueField()), enabled, getMinModel());
        }

        private Proc minProc() {
            return new MinKindProc(this);
        }

        /// <summary>
        /// Projects the current inputs through MinModelFilter, which turns the minimum's kind into
        /// the checked state.
        /// </summary>
        private Model getMinModel() {
            return new FilterModel(stratM, new MinModelFilter(this));
        }

        /// <summary>
        /// Mirror of getMinAction for the maximum, using MaxKindProc and MaxModelFilter.
        /// </summary>
        private Action getMaxAction() {
            //Works like check/uncheck box
            return new Action(maxProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(LabelDictLabelKeys.getStratDateMaxvalueField()), enabled, getMaxModel());
        }

        private Proc maxProc() {
            return new MaxKindProc(this);
        }

        private Model getMaxModel() {
            return new FilterModel(stratM, new MaxModelFilter(this));
        }

        /// <summary>
        /// Reports true for automatic and false for date; any other kind throws instead of
        /// defaulting.
        /// </summary>
        private bool isAuto(StratificationDateMinMax range) {
            StratificationDateMinMaxKind kind = range.getKind();
            bool ret;
            if (kind.isAuto()) {
                ret = true;
            } else if (kind.isDate()) {
                ret = false;
            } else {
                throw Err.errM(kind);
            }
            return ret;
        }

        /// <summary>
        /// Flips a bound between automatic and date while keeping its stored text, so text typed
        /// before switching to automatic reappears when switching back.
        /// </summary>
        private StratificationDateMinMax changeKind(StratificationDateMinMax range) {
            StratificationDateMinMaxKind kind = range.getKind();
            if (kind.isAuto()) {
                range = range.setKind(StratificationDateMinMaxKind.createDate());
            } else if (kind.isDate()) {
                range = range.setKind(StratificationDateMinMaxKind.createAuto());
            } else {
                throw Err.errM(kind);
            }

            return range;
        }


        
        /// <summary>
        /// Adds the minimum row: a checkbox that switches the kind, and an eight-unit text field
        /// enabled only while the kind is date. The field reads through MinValueFilter and writes
        /// through MinValueProc.
        /// </summary>
        private void addMinField(DialogContent content, Panel panel) {
            ArgProc action = new MinValueProc(this);
            Model model = new FilterModel(stratM, new MinValueFilter(this));

            // The field gets a null label because the checkbox beside it carries the label text.
            InputField minInputField = InputField.createStr(model, action, null, getMinValidator(), CharGraphicUnit.create(8), getMinEnabled(), ToStringFilterHelper.getFromAny(), content);
            CompHandle minField = EditBox.createWithoutLabel(cFactory, minInputField);

            // The checkbox is placed in a one-member CheckBoxGroup with a null title, built from
            // getMinAction.
            CheckBoxGroup.CheckBox minBox = new CheckBoxGroup.CheckBox(getMinAction(), null);

            panel.add(CheckBoxGroup.create(cFactory, null, minBox), NewGridLayout.createConstrain(0, 1, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS));
            panel.add(minField, NewGridLayout.createConstrain(1, 2, 3, 4, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
        }

        /// <summary>
        /// Accepts any text for automatic. For date kind, accepts only text the ODL validator finds
        /// type-correct as a datetime. Any other kind throws.
        /// </summary>
        private bool isValidMinMax(StratificationDateMinMaxKind kind, string minMax) {
            bool ret;
            if (kind.isAuto()) {
                ret = true;
            } else if (kind.isDate()) {
                ret = ODLFactory.createValidator().isTypeCorrect(minMax, DataType.createDatetime());
            } else {
                throw Err.errM(kind);
            }
            return ret;
        }

        /// <summary>
        /// Wraps MinValidator in a dictionary-driven string validator that supplies the minimum's
        /// object label.
        /// </summary>
        private StringValidator getMinValidator() {
            Validator validator = new MinValidator(this);
            return ValidatorHelper.getStringValidator(validator, dictionary.get(OtherlabelDictLabelKeys.getStratDateMinvalueObject()), dictionary);
        }

        /// <summary>
        /// Models the minimum field's enabled state through MinEnabledFilter: true only while the
        /// minimum is of date kind.
        /// </summary>
        private Model getMinEnabled() {
            return new FilterModel(stratM, new MinEnabledFilter(this));
        }

        
        /// <summary>
        /// Mirror of addMinField for the maximum, using the max procs, filters and validator; there
        /// is no matching from-max checkbox.
        /// </summary>
        private void addMaxField(DialogContent content, Panel panel) {
            ArgProc action = new MaxValueProc(this);
            Model model = new FilterModel(stratM, new MaxValueFilter(this));

            InputField maxInputField = InputField.createStr(model, action,null, getMaxValidator(), CharGraphicUnit.create(8), getMaxEnabled(), ToStringFilterHelper.getFromAny(), content);
            CompHandle maxField = EditBox.createWithoutLabel(cFactory, maxInputField);

            CheckBoxGroup.CheckBox maxBox = new CheckBoxGroup.CheckBox(getMaxAction(), null);

            panel.add(CheckBoxGroup.create(cFactory, null, maxBox), NewGridLayout.createConstrain(0, 1, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
            // Unlike the other rows, this constraint passes no insets.
            panel.add(maxField, NewGridLayout.createConstrain(1, 2, 5, 6));
        }

        /// <summary>
        /// Mirror of getMinValidator, using MaxValidator and the maximum's object label.
        /// </summary>
        private StringValidator getMaxValidator() {
            Validator validator = new MaxValidator(this);
            return ValidatorHelper.getStringValidator(validator, dictionary.get(OtherlabelDictLabelKeys.getStratDateMaxvalueObject()), dictionary);
        }

        /// <summary>
        /// Models the maximum field's enabled state through MaxEnabledFilter: true only while the
        /// maximum is of date kind.
        /// </summary>
        private Model getMaxEnabled() {
            return new FilterModel(stratM, new MaxEnabledFilter(this));
        }

        /// <summary>
        /// Equality used by the stratM cache. Two inputs count as equal when eq says so, whatever
        /// their identity.
        /// </summary>
        [JavaInterfaces("1;ocean/common/EqualsComparator;")]
        public class InputsEqualsComparator : EqualsComparator {
            private StratificationDateMgr owner;

            /// <summary>
            /// Both arguments are cast to StratificationDateInputs, so any other type throws an
            /// InvalidCastException.
            /// </summary>
            public virtual bool compare(object o1, object o2) {
                return ((StratificationDateInputs)o1).eq((StratificationDateInputs)o2);
            }

            /// <summary>
            /// Each nested class keeps the manager as owner to reach stratSM, dictionary and the
            /// private helpers. When the owner is null, it is passed to ObjectImpl.getClass.
            /// </summary>
            public InputsEqualsComparator(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            /// <summary>
            /// Delegates to ObjectImpl.jloToString, as in every nested class here.
            /// </summary>
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Feeds the from-min checkbox its checked state as a java.lang.Boolean taken from the
        /// stored flag.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class FromMinFilter : Filter {
            
            private StratificationDateMgr owner;

            /// <summary>
            /// Ignores its argument and reads stratSM directly.
            /// </summary>
            public virtual object filter(object o) {
                StratificationDateInputs curValue = (StratificationDateInputs) owner.stratSM.get();
                return new java.lang.Boolean(curValue.getFromMin());
            }

            public FromMinFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Stores the checkbox state. The argument must be a java.lang.Boolean, and only the
        /// from-min flag is replaced in the stored inputs.
        /// </summary>
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class FromMinProc : ArgProc {
            private StratificationDateMgr owner;

            public virtual void run(object o) {
                StratificationDateInputs stratificationDateMgr = (StratificationDateInputs) owner.stratSM.get();
                stratificationDateMgr = stratificationDateMgr.setFromMin(((java.lang.Boolean) o).booleanValue());
                owner.stratSM.set(stratificationDateMgr);
            }

            public FromMinProc(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Stores a new interval amount. The argument must be an IntInput; it replaces only the
        /// amount and keeps the unit, then writes the rebuilt inputs back.
        /// </summary>
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class IntervalProc : ArgProc {
            private StratificationDateMgr owner;

            public virtual void run(object o) {
                StratificationDateInputs curValue = (StratificationDateInputs) owner.stratSM.get();
                StratificationDateInterval stratificationDateInterval = curValue.getInterval();
                stratificationDateInterval = stratificationDateInterval.setInterval((IntInput) o);
                curValue = curValue.setInterval(stratificationDateInterval);
                owner.stratSM.set(curValue);
            }

            public IntervalProc(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Projects the stored IntInput amount for the interval field and uses the argument
        /// supplied by the FilterModel.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class IntervalFilter : Filter {
            
            private StratificationDateMgr owner;

            public virtual object filter(object o) {
                return ((StratificationDateInputs)o).getInterval().getInterval();
            }

            public IntervalFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Rejects amounts of zero or below. For example, 0 or -3 yield a syntactically invalid
        /// result carrying the dictionary message and the typed text, while 1 or 12 are returned as
        /// valid.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/appLogic/dialog/Validator;")]
        public class IntervalValidator : Validator {
            
            private StratificationDateMgr owner;

            public virtual ValidationResult validate(object o) {
                ValidInt validInt = (ValidInt) o;
                // The message text is built on every call from the dictionary, so it reflects the
                // dictionary at validation time.
                string invalidStratInterval = (string) DialogHelper.getInvalid(owner.dictionary.get(OtherlabelDictLabelKeys.getStratIntervalSubject()), Gender.createFemininum(), owner.dictionary).get();
                ValidationResult ret = ValidationResult.createValid(o);
                ValidationResult invalidInterval = ValidationResult.createSynInvalid(Invalid.create(invalidStratInterval, validInt.getStrValue()));
                ValidationResult result;
                // The check uses the parsed int value, while the invalid result keeps the original
                // string so the field can show what was typed.
                if (validInt.getValue() <= 0) {
                    result = invalidInterval;
                } else {
                    result = ret;
                }
                return result;
            }

            public IntervalValidator(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Turns each unit in the combo list into a ListItem whose text is the unit's dictionary
        /// label; the other three item arguments are null.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        public class IntervalUnitListFilter : ListFilter {
            
            private StratificationDateMgr owner;

            public virtual ListItem convert(object o) {
                return ListItem.create(owner.changeIntervalUnitKind((StratificationDateIntervalUnit) o), null, null, null);
            }

            public IntervalUnitListFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Stores a new unit from the combo box. The argument must be a
        /// StratificationDateIntervalUnit; only the unit is replaced and the amount is kept.
        /// </summary>
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class IntervalUnitProc : ArgProc {
            private StratificationDateMgr owner;

            public virtual void run(object o) {
                StratificationDateInputs curValue = (StratificationDateInputs) owner.stratSM.get();
                StratificationDateInterval stratDateInterval = curValue.getInterval();
                stratDateInterval = stratDateInterval.setUnit((StratificationDateIntervalUnit) o);
                owner.stratSM.set(curValue.setInterval(stratDateInterval));
            }

            public IntervalUnitProc(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Gives the combo box its current selection by reading the unit from stratSM; the argument
        /// passed in is ignored.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class CurrentIntervalUnitFilter : Filter {
            
            private StratificationDateMgr owner;

            public virtual object filter(object o) {
                StratificationDateInputs curValue = (StratificationDateInputs) owner.stratSM.get();
                return curValue.getInterval().getUnit();
            }

            public CurrentIntervalUnitFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Toggles the minimum between automatic and date through changeKind and stores the result.
        /// The minimum's checked and enabled models both follow from this kind.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        public class MinKindProc : Proc {
            private StratificationDateMgr owner;

            public virtual void run() {
                StratificationDateInputs curValue = (StratificationDateInputs) owner.stratSM.get();
                curValue = curValue.setMinValue(owner.changeKind(curValue.getMinValue()));
                owner.stratSM.set(curValue);
            }

            public MinKindProc(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Returns the checked state as an option. XOR with a constant true negates isAuto: an
        /// automatic bound gives false (unchecked), and a date bound gives true (checked).
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class MinModelFilter : Filter {
            
            private StratificationDateMgr owner;

            public virtual object filter(object o) {
                bool isManual = true;
                StratificationDateInputs curValue = (StratificationDateInputs) o;
                return BoolOptionHelper.getOption(owner.isAuto(curValue.getMinValue()) ^ isManual);
            }

            public MinModelFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Toggles the maximum between automatic and date through changeKind and stores the result.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        public class MaxKindProc : Proc {
            private StratificationDateMgr owner;

            public virtual void run() {
                StratificationDateInputs curValue = (StratificationDateInputs) owner.stratSM.get();
                curValue = curValue.setMaxValue(owner.changeKind(curValue.getMaxValue()));
                owner.stratSM.set(curValue);
            }

            public MaxKindProc(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Same negation as MinModelFilter, applied to the maximum: a date bound is checked and an
        /// automatic one is not.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class MaxModelFilter : Filter {
            
            private StratificationDateMgr owner;

            public virtual object filter(object o) {
                bool isManual = true;
                StratificationDateInputs curValue = (StratificationDateInputs) o;
                return BoolOptionHelper.getOption(owner.isAuto(curValue.getMaxValue()) ^ isManual);
            }

            public MaxModelFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Stores the typed minimum text. The argument must be a StringInput; it replaces the
        /// bound's value and keeps its kind, so text typed while automatic is still stored.
        /// </summary>
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class MinValueProc : ArgProc {
            private StratificationDateMgr owner;

            public virtual void run(object o) {
                StratificationDateInputs curValue = (StratificationDateInputs) owner.stratSM.get();
                StratificationDateMinMax minValue = curValue.getMinValue();
                minValue = minValue.setValue((StringInput) o);
                curValue = curValue.setMinValue(minValue);
                owner.stratSM.set(curValue);
            }

            public MinValueProc(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Projects the minimum's stored StringInput into the minimum text field.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class MinValueFilter : Filter {
            
            private StratificationDateMgr owner;

            public virtual object filter(object o) {
                return ((StratificationDateInputs)o).getMinValue().getValue();
            }

            public MinValueFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Checks the minimum text against the kind currently stored in stratSM, not against
        /// anything in the argument. An automatic minimum accepts any text. A date minimum accepts
        /// only a type-correct datetime; anything else yields an invalid result with the typed
        /// text.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/appLogic/dialog/Validator;")]
        public class MinValidator : Validator {
            private StratificationDateMgr owner;

            public virtual ValidationResult validate(object o) {
                string input = (string) o;
                string invalidStratInterval = (string) DialogHelper.getInvalid(owner.dictionary.get(OtherlabelDictLabelKeys.getStratDateMinvalueSubject()), Gender.createFemininum(), owner.dictionary).get();
                ValidationResult ret = ValidationResult.createValid(o);
                ValidationResult invalidResult = ValidationResult.createSynInvalid(Invalid.create(invalidStratInterval, input));
                StratificationDateInputs value = (StratificationDateInputs) owner.stratSM.get();
                StratificationDateMinMax minMax = value.getMinValue();
                ValidationResult result;
                // The automatic check comes first, so isValidMinMax is reached only for date kind;
                // an unknown kind throws in isAuto.
                if (owner.isAuto(minMax)) {
                    result = ret;
                } else if (owner.isValidMinMax(minMax.getKind(), input)) {
                    result = ret;
                } else {
                    result = invalidResult;
                }
                return result;
            }

            public MinValidator(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Returns a java.lang.Boolean, not an option, for the field's enabled model. XOR with true
        /// makes it true only for a date-kind minimum.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class MinEnabledFilter : Filter {
            
            private StratificationDateMgr owner;

            public virtual object filter(object o) {
                bool isManual = true;
                StratificationDateInputs curValue = (StratificationDateInputs) o;
                return new java.lang.Boolean(owner.isAuto(curValue.getMinValue()) ^ isManual);
            }

            public MinEnabledFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Stores the typed maximum text. The argument must be a StringInput; the maximum's kind is
        /// kept.
        /// </summary>
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class MaxValueProc : ArgProc {
            private StratificationDateMgr owner;

            public virtual void run(object o) {
                StratificationDateInputs curValue = (StratificationDateInputs) owner.stratSM.get();
                StratificationDateMinMax maxValue = curValue.getMaxValue();
                maxValue = maxValue.setValue((StringInput) o);
                curValue = curValue.setMaxValue(maxValue);
                owner.stratSM.set(curValue);
            }

            public MaxValueProc(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Projects the maximum's stored StringInput into the maximum text field.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class MaxValueFilter : Filter {
            
            private StratificationDateMgr owner;

            public virtual object filter(object o) {
                return ((StratificationDateInputs)o).getMaxValue().getValue();
            }

            public MaxValueFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Mirror of MinValidator for the maximum. An automatic maximum accepts any text, and a
        /// date maximum needs a type-correct datetime; the message uses the maximum's subject.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/appLogic/dialog/Validator;")]
        public class MaxValidator : Validator {
            private StratificationDateMgr owner;

            public virtual ValidationResult validate(object o) {
                string input = (string) o;
                string invalidStratMax = (string) DialogHelper.getInvalid(owner.dictionary.get(OtherlabelDictLabelKeys.getStratDateMaxvalueSubject()), Gender.createFemininum(), owner.dictionary).get();
                ValidationResult ret = ValidationResult.createValid(o);
                ValidationResult invalidResult = ValidationResult.createSynInvalid(Invalid.create(invalidStratMax, input));
                StratificationDateInputs value = (StratificationDateInputs) owner.stratSM.get();
                StratificationDateMinMax maxValue = value.getMaxValue();
                ValidationResult result;
                // The automatic check comes first, so isValidMinMax is reached only for date kind.
                if (owner.isAuto(maxValue)) {
                    result = ret;
                } else if (owner.isValidMinMax(maxValue.getKind(), input)) {
                    result = ret;
                } else {
                    result = invalidResult;
                }
                return result;
            }

            public MaxValidator(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Enabled state for the maximum field: true only while the maximum is of date kind,
        /// because the XOR with true negates isAuto.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class MaxEnabledFilter : Filter {
            
            private StratificationDateMgr owner;

            public virtual object filter(object o) {
                bool isManual = true;
                StratificationDateInputs curValue = (StratificationDateInputs) o;
                return new java.lang.Boolean(owner.isAuto(curValue.getMaxValue()) ^ isManual);
            }

            public MaxEnabledFilter(StratificationDateMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
