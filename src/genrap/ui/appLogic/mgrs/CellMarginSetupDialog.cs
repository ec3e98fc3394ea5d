/*
 * Runs a modal OK/Cancel dialog for editing the four margins of a cell as millimetre text and
 * returns the edited lengths. The constructor prints the current margins into text inputs and
 * stores them together as one CellMarginsInputs value inside marginsSM. fillMainPanel builds one
 * input field per side: each field reads its side through a filter on that shared value and writes
 * back through a setter that replaces the whole value. When the dialog closes, doShow reads
 * marginsSM, parses the four strings into lengths on OK, returns an error result on Cancel, and
 * throws on any other outcome.
 */
using System;
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.reportschema.@base;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.helpers.types;
using LengthUnit = genrap.ui.appLogic.helpers.types.LengthUnit;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
    /// <summary>
    /// Each instance serves one showing of the dialog; the static show method creates a new
    /// instance on every call, so no state carries over between calls.
    /// </summary>
    public class CellMarginSetupDialog
    {
        //--- TRUE_M ---

        private static readonly Model TRUE_M = new ConstModel(java.lang.Boolean.TRUE);
        //--- cFactory ---

        private readonly CompsFactory cFactory;
        //--- dictionary ---

        private readonly Dictionary dictionary;
        //--- marginsSM ---

        private readonly SimpleModel marginsSM;
        //--- content ---

        private readonly DialogContent content;
        //--- initialFocusTransfer ---
        
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
        //--- constructor ---
        
        public CellMarginSetupDialog(CompsFactory cFactory, CommonMargin commonMargin, Length xMax, Length yMax, Dictionary dictionary)
        {
            this.cFactory = cFactory;
            this.dictionary = dictionary;

            // Only the first character of the dictionary's decimal-point label is used, so the
            // printed text and the later parse in tryGetLength use the same separator.
            char decimalPoint = dictionary.@get(OtherDictLabelKeys.getDecimalPoint()).@get().ToString()[0];
            
            // left
            StringInput left;
            // tryGetLeft can return null; in that case the field starts as an empty valid input,
            // and otherwise it shows the existing length printed in millimetres.
            Length lLeft = commonMargin.tryGetLeft();
            if (lLeft == null)
            {
                left = StringInput.createValid("");
            }
            else
            {
                left = StringInput.createValid(LengthInterpreter.print(lLeft, LengthUnit.createMilimeter(), decimalPoint));
            }
            
            // right
            StringInput right;
            // The right, top and bottom sides follow the same rule: null gives an empty valid
            // input, and a length is printed in millimetres.
            Length lRight = commonMargin.tryGetRight();
            if (lRight == null)
            {
                right = StringInput.createValid("");
            }
            else
            {
                right = StringInput.createValid(LengthInterpreter.print(lRight, LengthUnit.createMilimeter(), decimalPoint));
            }
            
            // top
            StringInput top;
            Length lTop = commonMargin.tryGetTop();
            if (lTop == null)
            {
                top = StringInput.createValid("");
            }
            else
            {
                top = StringInput.createValid(LengthInterpreter.print(lTop, LengthUnit.createMilimeter(), decimalPoint));
            }
            
            // bottom
            StringInput bottom;
            Length lBottom = commonMargin.tryGetBottom();
            if (lBottom == null)
            {
                bottom = StringInput.createValid("");
            }
            else
            {
                bottom = StringInput.createValid(LengthInterpreter.print(lBottom, LengthUnit.createMilimeter(), decimalPoint));
            }
            
            // All four inputs live in one CellMarginsInputs value; the setter classes replace this
            // value as a whole, and getResult reads it back after the dialog closes.
            marginsSM = new SimpleModel(CellMarginsInputs.create(left, right, top, bottom));
            Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
            // content has to exist before fillMainPanel runs, because every input field is created
            // with content as its last argument.
            this.content = new DialogContent(dictionary.@get(HeaderDictLabelKeys.getCellMarginDialogMsg()), panel.getHandle(), CharGraphicUnit.create(35));
            
            // fillMainPanel also assigns initialFocusTransfer, so it must run before the next
            // line; otherwise the dialog would receive the empty default procedure.
            fillMainPanel(panel, xMax, yMax);
            
            this.content.setInitialFocusTransfer(initialFocusTransfer);
        }
        
        private void fillMainPanel(Panel panel, Length xMax, Length yMax)
        {
            // The shared model is wrapped with MarginsComparator, which compares successive
            // CellMarginsInputs values with eq rather than by reference.
            Model margins = new CachedModelBeta(marginsSM.getModel(), new MarginsComparator(this));
            // Each filter model exposes only one side's StringInput from the shared value, so each
            // field sees only its own margin.
            Model left = new FilterModel(margins, new LeftFilter(this));
            Model right = new FilterModel(margins, new RightFilter(this));
            Model top = new FilterModel(margins, new TopFilter(this));
            Model bottom = new FilterModel(margins, new BottomFilter(this));
            // These procedures are the only write path from the fields back into marginsSM.
            ArgProc leftProc = new LeftSetter(this);
            ArgProc rightProc = new RightSetter(this);
            ArgProc topProc = new TopSetter(this);
            ArgProc bottomProc = new BottomSetter(this);
            // All four fields share the same width of 10 character units.
            CharGraphicUnit width = CharGraphicUnit.create(10);
            // The horizontal margins (left and right) are checked against a range from zero to
            // xMax in millimetres; the top and bottom validators below use yMax instead.
            StringValidator leftValidator = ValidatorHelper.getStrLengthRangeValidator(dictionary.@get(OtherlabelDictLabelKeys.getLeftPageMarginSubject()), dictionary.@get(OtherlabelDictLabelKeys.getLeftPageMarginObject()), Gender.createMasculinum(), LengthHelper.createZero(), xMax, LengthUnit.createMilimeter(), dictionary, true);
            InputField leftInput = InputField.createStr(left, leftProc, dictionary.@get(LabelDictLabelKeys.getLeftMargin()), leftValidator, width, TRUE_M, ToStringFilterHelper.getFromAny(), content);
            StringValidator rightValidator = ValidatorHelper.getStrLengthRangeValidator(dictionary.@get(OtherlabelDictLabelKeys.getRightPageMarginSubject()), dictionary.@get(OtherlabelDictLabelKeys.getRightPageMarginObject()), Gender.createMasculinum(), LengthHelper.createZero(), xMax, LengthUnit.createMilimeter(), dictionary, true);
            InputField rightInput = InputField.createStr(right, rightProc, dictionary.@get(LabelDictLabelKeys.getRightMargin()), rightValidator, width, TRUE_M, ToStringFilterHelper.getFromAny(), content);
            StringValidator topValidator = ValidatorHelper.getStrLengthRangeValidator(dictionary.@get(OtherlabelDictLabelKeys.getTopPageMarginSubject()), dictionary.@get(OtherlabelDictLabelKeys.getTopPageMarginObject()), Gender.createMasculinum(), LengthHelper.createZero(), yMax, LengthUnit.createMilimeter(), dictionary, true);
            InputField topInput = InputField.createStr(top, topProc, dictionary.@get(LabelDictLabelKeys.getTopMargin()), topValidator, width, TRUE_M, ToStringFilterHelper.getFromAny(), content);
            StringValidator bottomValidator = ValidatorHelper.getStrLengthRangeValidator(dictionary.@get(OtherlabelDictLabelKeys.getBottomPageMarginSubject()), dictionary.@get(OtherlabelDictLabelKeys.getBottomPageMarginObject()), Gender.createMasculinum(), LengthHelper.createZero(), yMax, LengthUnit.createMilimeter(), dictionary, true);
            InputField bottomInput = InputField.createStr(bottom, bottomProc, dictionary.@get(LabelDictLabelKeys.getBottomMargin()), bottomValidator, width, TRUE_M, ToStringFilterHelper.getFromAny(), content);
            // add returns a new array instead of changing the old one, so each result must be
            // reassigned; the order of the calls sets the order of the fields in the group.
            InputField.Array fields = InputField.Array.EMPTY;
            fields = fields.add(leftInput);
            fields = fields.add(rightInput);
            fields = fields.add(topInput);
            fields = fields.add(bottomInput);
            // The group's focus transfer is stored so that the constructor can pass it to content
            // as the initial focus.
            CompHandle gwcc = EditBox.createGroup(cFactory, fields);
            initialFocusTransfer = gwcc.getFocusTransfer();
            panel.add(gwcc, NewGridLayout.createConstrain(0, 1, 0, 1));
        }
        //--- getter methods ---
        
        private Length tryGetLength(string s)
        {
            // The decimal point is read again in the same way as in the constructor, so parsing
            // accepts the same separator that printing produced.
            char decimalPoint = dictionary.@get(OtherDictLabelKeys.getDecimalPoint()).@get().ToString()[0];
            // Whatever tryParse returns, with millimetres as the assumed unit, is passed through
            // unchanged.
            return LengthInterpreter.tryParse(s, LengthUnit.createMilimeter(), decimalPoint);
        }
        
        /// <summary>
        /// Each of the four strings is parsed on its own, and all four results go into
        /// MarginModify.create in the order left, right, top, bottom.
        /// </summary>
        private MarginModify getResult()
        {
            CellMarginsInputs inputs = (CellMarginsInputs) marginsSM.@get();
            string left = InputHelper.getString(inputs.getLeft());
            string right = InputHelper.getString(inputs.getRight());
            string top = InputHelper.getString(inputs.getTop());
            string bottom = InputHelper.getString(inputs.getBottom());
            Length dLeft = tryGetLength(left);
            Length dRight = tryGetLength(right);
            Length dTop = tryGetLength(top);
            Length dBottom = tryGetLength(bottom);
            return MarginModify.create(dLeft, dRight, dTop, dBottom);
        }
        //--- show method ---
        
        private RSMarginResult doShow(ParentComp parentComp)
        {
            Model title = dictionary.@get(TitleDictLabelKeys.getCellMarginDialog());
            // The dialog's outcome is taken from the DialogResult returned by OkCancelDialog.show.
            DialogResult result = OkCancelDialog.show(parentComp, cFactory, title, content, dictionary);
            RSMarginResult ret;
            // OK gives a result built from the current inputs, and Cancel gives an error result.
            if (result.isOK())
            {
                ret = RSMarginResult.createResult(getResult());
            }
            else if (result.isCANCEL())
            {
                ret = RSMarginResult.createError();
            }
            else
            {
                // Any outcome other than OK or Cancel raises an error instead of being mapped to
                // one of the two results.
                throw Err.errM(result);
            }
            
            return ret;
        }
        //--- other method ---
        
        public static RSMarginResult show(ParentComp parentComp, CompsFactory cFactory, CommonMargin commonMargin, Length xMax, Length yMax, Dictionary dictionary)
        {
            // A new instance is built on every call, so the inputs always start from the
            // commonMargin passed in.
            CellMarginSetupDialog csd = new CellMarginSetupDialog(cFactory, commonMargin, xMax, yMax, dictionary);
            return csd.doShow(parentComp);
        }
        
        /// <summary>
        /// Casts both arguments to CellMarginsInputs, so a value of any other type would throw
        /// InvalidCastException.
        /// </summary>
        class MarginsComparator : EqualsComparator
        {
            public MarginsComparator(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual bool compare(object o1, object o2)
            {
                return ((CellMarginsInputs) o1).eq((CellMarginsInputs) o2);
            }
            
            private readonly CellMarginSetupDialog outer;
        }
        
        /// <summary>
        /// Projects the left StringInput out of the shared CellMarginsInputs for the left field's
        /// model.
        /// </summary>
        class LeftFilter : Filter
        {
            public LeftFilter(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual object filter(object o)
            {
                return ((CellMarginsInputs) o).getLeft();
            }
            
            private readonly CellMarginSetupDialog outer;
        }
        
        /// <summary>
        /// Projects the right StringInput for the right field.
        /// </summary>
        class RightFilter : Filter
        {
            public RightFilter(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual object filter(object o)
            {
                return ((CellMarginsInputs) o).getRight();
            }
            
            private readonly CellMarginSetupDialog outer;
        }
        
        /// <summary>
        /// Projects the top StringInput for the top field.
        /// </summary>
        class TopFilter : Filter
        {
            public TopFilter(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual object filter(object o)
            {
                return ((CellMarginsInputs) o).getTop();
            }
            
            private readonly CellMarginSetupDialog outer;
        }
        
        /// <summary>
        /// Projects the bottom StringInput for the bottom field.
        /// </summary>
        class BottomFilter : Filter
        {
            public BottomFilter(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual object filter(object o)
            {
                return ((CellMarginsInputs) o).getBottom();
            }
            
            private readonly CellMarginSetupDialog outer;
        }
        
        /// <summary>
        /// Read-modify-write: it takes the latest value from marginsSM, replaces only the left
        /// input and stores the result, so edits already made to other sides are kept. For example,
        /// after editing left and then right, the stored value holds both edits.
        /// </summary>
        class LeftSetter : ArgProc
        {
            public LeftSetter(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual void run(object o)
            {
                // The value is read at call time, not captured when the setter is created, so each
                // setter sees the previous setter's change.
                CellMarginsInputs cmi = (CellMarginsInputs) outer.marginsSM.@get();
                cmi = cmi.setLeft((StringInput) o);
                outer.marginsSM.@set(cmi);
            }
            
            private readonly CellMarginSetupDialog outer;
        }
        
        /// <summary>
        /// Same read-modify-write pattern, replacing only the right input.
        /// </summary>
        class RightSetter : ArgProc
        {
            public RightSetter(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual void run(object o)
            {
                CellMarginsInputs cmi = (CellMarginsInputs) outer.marginsSM.@get();
                cmi = cmi.setRight((StringInput) o);
                outer.marginsSM.@set(cmi);
            }
            
            private readonly CellMarginSetupDialog outer;
        }
        
        /// <summary>
        /// Same pattern for the top input.
        /// </summary>
        class TopSetter : ArgProc
        {
            public TopSetter(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual void run(object o)
            {
                CellMarginsInputs cmi = (CellMarginsInputs) outer.marginsSM.@get();
                cmi = cmi.setTop((StringInput) o);
                outer.marginsSM.@set(cmi);
            }
            
            private readonly CellMarginSetupDialog outer;
        }
        
        /// <summary>
        /// Same pattern for the bottom input.
        /// </summary>
        class BottomSetter : ArgProc
        {
            public BottomSetter(CellMarginSetupDialog outer)
            {
                this.outer = outer;
            }
            
            public virtual void run(object o)
            {
                CellMarginsInputs cmi = (CellMarginsInputs) outer.marginsSM.@get();
                // setBottom returns a new value, which must be stored back with set, or the edit
                // is lost.
                cmi = cmi.setBottom((StringInput) o);
                outer.marginsSM.@set(cmi);
            }
            
            private readonly CellMarginSetupDialog outer;
        }
    }
}
