/*
 * Builds the editor for a single filter condition, which has an optional label, an operation combo
 * box and up to two argument editors. Every part reads the shared model filterM, whose value is an
 * IdBasicFilterM, through FilterModel views made of the nested Filter classes. Every change is
 * written as a whole new IdBasicFilterM through the setter supplied by the caller. Picking an
 * operation runs OpSetter and then doSelect, which stores the operation; updateArgComps then
 * retypes the arguments, creates the editors that are missing and disposes the ones no longer
 * needed. Each ArgComp shows one of four input cards, chosen by the argument's kind, next to a
 * kind chooser. createBasicFilterM converts a logic-level operation into the model form this
 * editor reads.
 */
namespace genrap.ui.appLogic.filter {
    
    
    /// <summary>
    /// A condition editor is built only through createFilter, and callers get back only its handle.
    /// The nested classes hold a reference to their owner and read its fields when they run, so
    /// they always see the current argument editors and focus holder.
    /// </summary>
    public class FilterExprComp {
        
        /// <summary>
        /// Read-only source of the condition. get() returns an IdBasicFilterM, and every reader
        /// casts it that way. The code never writes this model directly; it writes through setter.
        /// </summary>
        private readonly ocean.models.Model filterM;
        
        /// <summary>
        /// One slot per argument position, holding the disposable returned by argumentsPanel.add,
        /// or null when that position has no editor. The slot index is the argument index used by
        /// ArgSetter and ArgFilter.
        /// </summary>
        private readonly ocean.common.Disposable[] argDisps;
        
        /// <summary>
        /// Used to look up the parameters offered for an argument type; it is handed to every
        /// ArgComp.
        /// </summary>
        private readonly genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc;
        
        /// <summary>
        /// Receives each new IdBasicFilterM. doSelect and prepareModel call it and then read
        /// filterM.get() again, so this code relies on the setter updating the model that filterM
        /// reads.
        /// </summary>
        private readonly ocean.common.ArgProc setter;
        
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        
        private readonly genrap.ui.framework.CompHandle handle;
        
        /// <summary>
        /// Holds the argument editors. updateArgComps adds editors to it and disposes them from it
        /// over the editor's lifetime, whenever the operation changes.
        /// </summary>
        private readonly genrap.ui.framework.Panel argumentsPanel;
        
        private readonly genrap.ui.lang.Dictionary dictionary;
        
        private readonly genrap.ui.framework.ParentComp pc;
        
        /// <summary>
        /// Passed through unchanged to each ExpressionCreatorMgr built inside an ArgComp.
        /// </summary>
        private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf;
        
        /// <summary>
        /// Focus transfer of the operation combo box. FilterCompHandle returns it, so focus enters
        /// the whole editor at the operation list.
        /// </summary>
        private readonly ocean.common.Proc initialFocusTransfer;
        
        /// <summary>
        /// Focus transfer of the editor for argument 0, or null when slot 0 is empty.
        /// updateArgComps keeps it in step with argDisps[0], and CurrentFocusTransferProc reads it.
        /// </summary>
        private ocean.common.Proc currentFocusTransferOrNull;
        
        /// <summary>
        /// A string-typed argument of kind Value with empty text. prepareModel uses it to pad the
        /// argument list, and ArgFilter uses it for an index outside the list.
        /// </summary>
        private static readonly genrap.ui.appLogic.filter.types.FilterExprOpArg DEFAULT_ARG = genrap.ui.appLogic.filter.types.FilterExprOpArg.create(genrap.ui.appLogic.filter.types.ArgType.createDataType(genrap.odl.intf.types.datatypes.DataType.createString()), "", genrap.ui.appLogic.filter.types.ArgumentKind.createValue());
        
        /// <summary>
        /// Labels longer than this are cut by LabelFilter. For example, an 80-character name
        /// becomes its first 68 characters followed by "...", which is 71 characters.
        /// </summary>
        private const int MAX_LABEL_LENGTH = 70;
        
        /// <summary>
        /// Shows each string of a value list as its own text.
        /// </summary>
        private static readonly genrap.ui.compLib.@base.ListFilter IDENT_FILTER = new genrap.ui.appLogic.filter.FilterExprComp.IdentListFilter();
        
        /// <summary>
        /// A constant model holding true, given to list actions, text boxes and the expression
        /// creator in the same argument position.
        /// </summary>
        private static readonly ocean.models.Model TRUE_M = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
        
        /// <summary>
        /// Shared no-op given to components that take a follow-up procedure where nothing should
        /// happen.
        /// </summary>
        private static readonly ocean.common.Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
        
        /// <summary>
        /// Width of the operation combo box, in character units.
        /// </summary>
        private static readonly genrap.ui.framework.types.CharGraphicUnit OPERATION_LIST_WIDTH = genrap.ui.framework.types.CharGraphicUnit.create(15);
        
        private static readonly ocean.models.SimpleModel currentFocusTransferSM = new ocean.models.SimpleModel(EMPTY_PROC);

        /// <summary>
        /// Converts a logic-level operation on a field into the model form this editor reads. With
        /// no operation, the result has kind None and an empty argument list. Otherwise, each
        /// argument index from 0 to getNumArgs minus one is printed to text by entityFunc and
        /// converted with the argument type the operation declares for that index, so the arguments
        /// keep their order. An operation with two arguments therefore yields exactly two
        /// FilterExprOpArgs.
        /// </summary>
        public static genrap.ui.appLogic.filter.types.BasicFilterM createBasicFilterM(genrap.logic.intf.types.BasicFilterField arg, genrap.logic.intf.types.FilterExprOp opOrNull, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc) {
            genrap.ui.appLogic.filter.types.FilterExprOpKindOption kind;
            // args.add returns the extended collection, which is why every call assigns the result
            // back.
            genrap.ui.appLogic.filter.types.FilterExprOpArgs args = genrap.ui.appLogic.filter.types.FilterExprOpArgs.EMPTY;
            if ((opOrNull == null)) {
                kind = genrap.ui.appLogic.filter.types.FilterExprOpKindOption.createNone();
            }
            else {
                int i = 0;
                for (
                ; (i < genrap.ui.appLogic.filter.FilterOperationHelper.getNumArgs(opOrNull)); 
                i = (i + 1)
                ) {
                    // Arguments are turned into text first, because the argument editors hold and
                    // edit string values.
                    string value = entityFunc.print(genrap.ui.appLogic.filter.FilterOperationHelper.getArg(i, opOrNull));
                    args = args.@add(genrap.ui.appLogic.filter.FilterArgHelper.convertToFilterExprOpArg(value, genrap.ui.appLogic.filter.FilterArgHelper.getArgType(opOrNull, i)));
                }
                // The kind depends on both the operation and the field it is applied to.
                kind = genrap.ui.appLogic.filter.FilterOperationHelper.convert(opOrNull, arg);
            }
            return genrap.ui.appLogic.filter.types.BasicFilterM.create(arg, kind, args);
        }

        /// <summary>
        /// Lays out a panel holding the optional label above a row, and the row holds the operation
        /// combo box followed by the arguments panel. createArgumentsPanel runs first, so the
        /// argument list is padded and the first editors exist before the combo box can report a
        /// selection.
        /// </summary>
        private FilterExprComp(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFact, ocean.models.Model filterM, genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf labelFunOrNull, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf, ocean.common.ArgProc setter) {
            this.pc = pc;
            this.ecIntf = ecIntf;
            this.filterM = filterM;
            this.cFactory = cFact;
            this.entityFunc = entityFunc;
            this.dictionary = dictionary;
            this.setter = setter;
            // The editor supports two argument slots, which matches the padding in prepareModel.
            this.argDisps = new ocean.common.Disposable[2];
            genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 2, 0, 5));
            // The label is shown only when a label function is given. Its text is a FilterModel
            // view of filterM, so it follows later changes to the field.
            if ((labelFunOrNull != null)) {
                genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf label = labelFunOrNull;
                ocean.models.Filter filter = new genrap.ui.appLogic.filter.FilterExprComp.LabelFilter(this, label);
                panel.add(this.cFactory.createTextLabel(new ocean.models.FilterModel(filterM, filter)), genrap.ui.framework.types.ImmOption.createNone());
            }
            // Pads the argument list, builds editors for the current operation, and sets
            // currentFocusTransferOrNull as a side effect.
            this.argumentsPanel = this.createArgumentsPanel(pc);
            genrap.ui.framework.Panel opsPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(0, 1, 10, 0));
            // Focus on leaving the operation list goes through this component's holder, so it reaches
            // whichever first-argument editor exists at that moment.
            ocean.common.Proc currentFocusTransferProc = new genrap.ui.appLogic.filter.FilterExprComp.CurrentFocusTransferProc(this);
            genrap.ui.framework.CompHandle opsCompHandle = this.createOperationList(currentFocusTransferProc);
            opsPanel.add(opsCompHandle, genrap.ui.framework.types.ImmOption.createNone());
            opsPanel.add(this.argumentsPanel.getHandle(), genrap.ui.framework.types.ImmOption.createNone());
            panel.add(opsPanel.getHandle(), genrap.ui.framework.types.ImmOption.createNone());
            // Focus enters the editor at the operation list, not at an argument.
            this.initialFocusTransfer = opsCompHandle.getFocusTransfer();
            this.handle = panel.getHandle();
        }

        /// <summary>
        /// prepareModel must run before updateArgComps, because updateOperationArg calls
        /// opArgs.get(i) for indexes below two, and those entries exist only after padding.
        /// </summary>
        private genrap.ui.framework.Panel createArgumentsPanel(genrap.ui.framework.ParentComp pc) {
            this.prepareModel();
            genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(0, 1, 10, 0));
            this.updateArgComps(pc, this.cFactory, panel, this.argDisps, this.entityFunc, this.dictionary, this.ecIntf);
            return panel;
        }

        /// <summary>
        /// Pads the argument list to two entries with DEFAULT_ARG and writes the result through
        /// setter. No arguments become two defaults, one argument gets one default appended, and
        /// two or more are left unchanged. The filter is still written back in every case.
        /// </summary>
        private void prepareModel() {
            genrap.ui.appLogic.filter.types.IdBasicFilterM idFilterM = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(this.filterM.get()));
            genrap.ui.appLogic.filter.types.BasicFilterM filter = idFilterM.getFilter();
            genrap.ui.appLogic.filter.types.FilterExprOpArgs args = filter.getArgs();
            for (
            int i = args.size(); (i < 2); 
            i = (i + 1)
            ) {
                args = args.@add(DEFAULT_ARG);
            }
            idFilterM = idFilterM.setFilter(filter.setArgs(args));
            this.setter.run(idFilterM);
        }

        /// <summary>
        /// Chooses what to do from the current operation kind. For None, every argument editor is
        /// disposed and the focus holder is cleared. For an operation, the work goes to the
        /// overload below. Any other kind makes Err.errM build an exception, which is thrown.
        /// </summary>
        private void updateArgComps(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory fact, genrap.ui.framework.Panel panel, ocean.common.Disposable[] args, genrap.ui.appLogic.filter.FilterMgr.EntityIntf func, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf) {
            genrap.ui.appLogic.filter.types.IdBasicFilterM idFilterM = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(this.filterM.get()));
            genrap.ui.appLogic.filter.types.BasicFilterM filter = idFilterM.getFilter();
            genrap.ui.appLogic.filter.types.FilterExprOpKindOption kindOption = filter.getOp();
            if (kindOption.isNone()) {
                disposeArgs(0, args);
                this.currentFocusTransferOrNull = null;
            }
            else {
                if (kindOption.isOp()) {
                    this.updateArgComps(pc, fact, panel, args, kindOption.asOp(), func, dictionary, ecIntf);
                }
                else {
                    throw ocean.common.Err.errM(kindOption);
                }
            }
        }

        /// <summary>
        /// Returns a setter fixed to argument index i, so an editor writes only its own position.
        /// </summary>
        private ocean.common.ArgProc getArgSetter(int i) {
            return new genrap.ui.appLogic.filter.FilterExprComp.ArgSetter(this, i);
        }

        /// <summary>
        /// Makes the argument list and editors match the operation. For each index below
        /// getNumArgs, the stored argument is retyped if needed, and an editor is created only
        /// where the slot is empty. Existing editors are kept. The list is written back once, and
        /// slots from numArgs upward are disposed. For example, switching from a two-argument
        /// operation to a one-argument one keeps slot 0, retypes argument 0 if its type changed and
        /// disposes slot 1. Switching from None to two arguments creates both editors.
        /// </summary>
        private void updateArgComps(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory fact, genrap.ui.framework.Panel panel, ocean.common.Disposable[] args, genrap.ui.appLogic.filter.types.FilterExprOpKind kind, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf) {
            int numArgs = genrap.ui.appLogic.filter.FilterOperationHelper.getNumArgs(kind);
            genrap.ui.appLogic.filter.types.IdBasicFilterM idFilterM = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(this.filterM.get()));
            genrap.ui.appLogic.filter.types.BasicFilterM filter = idFilterM.getFilter();
            genrap.ui.appLogic.filter.types.FilterExprOpArgs opArgs = filter.getArgs();
            for (
            int i = 0; (i < numArgs); 
            i = (i + 1)
            ) {
                // opArgs was read once before the loop, and this loop relies on prepareModel
                // having padded it, so that get(i) exists.
                opArgs = updateOperationArg(kind, opArgs, i);
                if ((args[i] == null)) {
                    // The editor sees argument i together with the filter's data values, through
                    // ArgFilter(i).
                    ocean.models.Model argM = new ocean.models.FilterModel(this.filterM, getArgFilter(i));
                    ocean.common.ArgProc setter = this.getArgSetter(i);
                    // The argument that was just retyped becomes the editor's defaultOpArg, which
                    // fixes the expression type and parameter list its cards use for as long as it
                    // exists.
                    genrap.ui.framework.CompHandle argComp = createArgComp(pc, fact, argM, setter, entityFunc, dictionary, ecIntf, opArgs.get(i));
                    // Only the first argument's editor receives focus when it leaves the operation
                    // list.
                    if ((i == 0)) {
                        this.currentFocusTransferOrNull = argComp.getFocusTransfer();
                    }
                    // The value returned by panel.add is kept as the slot's disposable; disposing
                    // it later removes the editor.
                    args[i] = panel.add(argComp, genrap.ui.framework.types.ImmOption.createNone());
                }
            }
            // A single write covers every retyped argument and keeps the operation already stored.
            this.setter.run(idFilterM.setFilter(filter.setArgs(opArgs)));
            // With two arguments this disposes nothing; with none it clears both slots.
            disposeArgs(numArgs, args);
            // When no editor remains in slot 0, focus leaving the operation list has nowhere to
            // go, so the holder is cleared.
            if ((args[0] == null)) {
                this.currentFocusTransferOrNull = null;
            }
        }

        /// <summary>
        /// Keeps the argument at i unchanged, including its value and kind, when its type equals
        /// the type the operation wants at i. Otherwise it resets the argument to empty text of the
        /// new type with kind Value. The entry is put back in both cases.
        /// </summary>
        private static genrap.ui.appLogic.filter.types.FilterExprOpArgs updateOperationArg(genrap.ui.appLogic.filter.types.FilterExprOpKind kind, genrap.ui.appLogic.filter.types.FilterExprOpArgs opArgs, int i) {
            genrap.ui.appLogic.filter.types.FilterExprOpArg opArg = opArgs.get(i);
            if ((opArg.getArgType().eq(genrap.ui.appLogic.filter.FilterArgHelper.getArgType(kind, i)) == false)) {
                opArg = opArg.setValue("");
                opArg = opArg.setArgType(genrap.ui.appLogic.filter.FilterArgHelper.getArgType(kind, i));
                opArg = opArg.setKind(genrap.ui.appLogic.filter.types.ArgumentKind.createValue());
            }
            opArgs = opArgs.put(i, opArg);
            return opArgs;
        }

        /// <summary>
        /// Creates the view that turns the whole filter into the state of argument i.
        /// </summary>
        private static ocean.models.Filter getArgFilter(int i) {
            return new genrap.ui.appLogic.filter.FilterExprComp.ArgFilter(i);
        }

        /// <summary>
        /// Builds an ArgComp and returns only its handle; the handle's dispose and focus calls
        /// reach the instance.
        /// </summary>
        private static genrap.ui.framework.CompHandle createArgComp(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory fact, ocean.models.Model model, ocean.common.ArgProc setter, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf, genrap.ui.appLogic.filter.types.FilterExprOpArg defaultOpArg) {
            genrap.ui.appLogic.filter.FilterExprComp.ArgComp comp = new genrap.ui.appLogic.filter.FilterExprComp.ArgComp(pc, fact, model, setter, entityFunc, dictionary, ecIntf, defaultOpArg);
            return comp.getHandle();
        }

        /// <summary>
        /// Disposes and clears every slot from firstIx to the end of the array. A firstIx equal to
        /// or beyond the length does nothing.
        /// </summary>
        private static void disposeArgs(int firstIx, ocean.common.Disposable[] args) {
            for (
            int i = firstIx; (i < args.Length); 
            i = (i + 1)
            ) {
                doDispose(args[i]);
                args[i] = null;
            }
        }

        /// <summary>
        /// Empty slots are skipped, so disposing already cleared positions is harmless.
        /// </summary>
        private static void doDispose(ocean.common.Disposable dispOrNull) {
            if ((dispOrNull != null)) {
                dispOrNull.dispose();
            }
        }

        /// <summary>
        /// Public entry point. It constructs the editor and returns its handle; the instance stays
        /// reachable through that handle and the procedures it registered.
        /// </summary>
        public static genrap.ui.framework.CompHandle createFilter(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFact, ocean.models.Model filterM, genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf labelFunOrNull, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf, ocean.common.ArgProc setter) {
            return new genrap.ui.appLogic.filter.FilterExprComp(pc, cFact, filterM, labelFunOrNull, entityFunc, dictionary, ecIntf, setter).getHandle();
        }

        /// <summary>
        /// Each call returns a new wrapper, but every wrapper delegates to this same instance.
        /// </summary>
        public virtual genrap.ui.framework.CompHandle getHandle() {
            return new genrap.ui.appLogic.filter.FilterExprComp.FilterCompHandle(this);
        }

        /// <summary>
        /// Builds the operation combo box. Its items are the operations OpListFilter allows for the
        /// field's type, shown with OpListTextFilter's names. The selected item comes from
        /// OpSelectionFilter, and a selection runs OpSetter, which calls doSelect. The focus proc
        /// passed in runs when focus moves on from the list.
        /// </summary>
        private genrap.ui.framework.CompHandle createOperationList(ocean.common.Proc currentFocusTransferProc) {
            ocean.models.Filter opListFilter = new genrap.ui.appLogic.filter.FilterExprComp.OpListFilter(this);
            ocean.models.Model opList = new ocean.models.FilterModel(this.filterM, opListFilter);
            ocean.common.ArgProc setter = new genrap.ui.appLogic.filter.FilterExprComp.OpSetter(this);
            genrap.ui.compLib.@base.ListFilter opListTextFilter = new genrap.ui.appLogic.filter.FilterExprComp.OpListTextFilter(this);
            ocean.models.Filter opSelFilter = new genrap.ui.appLogic.filter.FilterExprComp.OpSelectionFilter(this);
            ocean.models.Model opSelection = new ocean.models.FilterModel(this.filterM, opSelFilter);
            genrap.ui.compLib.@base.ListAction listAction = new genrap.ui.compLib.@base.ListAction(setter, genrap.ui.appLogic.filter.FilterExprComp.TRUE_M, opSelection, opList, opListTextFilter);
            return this.cFactory.createComboBox(listAction, currentFocusTransferProc, genrap.ui.appLogic.filter.FilterExprComp.OPERATION_LIST_WIDTH);
        }

        /// <summary>
        /// Stores the chosen operation and then rebuilds the argument editors. The order matters,
        /// because updateArgComps reads the operation back from filterM; with the steps reversed it
        /// would build editors for the previous operation.
        /// </summary>
        private void doSelect(genrap.ui.appLogic.filter.types.FilterExprOpKindOption kind) {
            genrap.ui.appLogic.filter.types.IdBasicFilterM idFilterM = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(this.filterM.get()));
            genrap.ui.appLogic.filter.types.BasicFilterM filter = idFilterM.getFilter();
            this.setter.run(idFilterM.setFilter(filter.setOp(kind)));
            this.updateArgComps(this.pc, this.cFactory, this.argumentsPanel, this.argDisps, this.entityFunc, this.dictionary, this.ecIntf);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Edits one argument. stateM yields an ArgCompState holding the argument and the filter's
        /// data values. A card panel shows one of four inputs, chosen by the argument's kind: 0 is
        /// a list of data values, 1 is a text box, 2 is an expression editor and 3 is a parameter
        /// list. A kind chooser sits to the right of the cards. Every edit produces a new
        /// FilterExprOpArg that goes to setter, the ArgSetter for this index.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(42)]
        private class ArgComp {
            
            /// <summary>
            /// Monitor used as the C# lock object for construction and for every call on the
            /// handle.
            /// </summary>
            private readonly ocean.common.Monitor @lock = new ocean.common.Monitor();
            
            private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
            
            private readonly genrap.ui.framework.Panel mainPanel;
            
            private readonly genrap.ui.framework.Panel argValuePanel;
            
            private readonly genrap.ui.framework.CardPanel inputPanel;
            
            private readonly genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc;
            
            /// <summary>
            /// View of the filter that yields this argument's ArgCompState.
            /// </summary>
            private readonly ocean.models.Model stateM;
            
            /// <summary>
            /// The argument as read at construction; it seeds the ModelChangeProc, which then
            /// tracks its own copy.
            /// </summary>
            private genrap.ui.appLogic.filter.types.FilterExprOpArg last;
            
            private readonly ocean.common.ArgProc setter;
            
            /// <summary>
            /// The argument's value text, read through ArgValueFilter and wrapped in a CachedModel
            /// with an equals comparator. It is shared by the list, the text box and the expression
            /// inputs.
            /// </summary>
            private readonly ocean.models.Model valueModel;
            
            /// <summary>
            /// The single path by which all value inputs write a new text.
            /// </summary>
            private readonly ocean.common.ArgProc valueSetter;
            
            private readonly genrap.ui.lang.Dictionary dictionary;
            
            private readonly genrap.ui.framework.ParentComp pc;
            
            private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf;
            
            /// <summary>
            /// Collects the listener registrations so that ArgCompHandle.dispose can remove them
            /// together.
            /// </summary>
            private readonly ocean.common.MultiDisposer listener;
            
            /// <summary>
            /// Set on dispose; ModelChangeProc checks it and does nothing afterwards.
            /// </summary>
            private bool disposed = false;
            
            private static readonly genrap.ui.framework.types.CharGraphicUnit INPUT_VALUE_LIST_SIZE = genrap.ui.framework.types.CharGraphicUnit.create(15);
            
            private static readonly genrap.ui.framework.types.CharGraphicUnit INPUT_VALUE_TEXT_SIZE = genrap.ui.framework.types.CharGraphicUnit.create(15);
            
            /// <summary>
            /// The argument as it was when the editor was created. It chooses the expression return
            /// type and the parameter list, and these are not rebuilt when the argument type
            /// changes later.
            /// </summary>
            private readonly genrap.ui.appLogic.filter.types.FilterExprOpArg defaultOpArg;
            
            /// <summary>
            /// The index of the card currently shown. It starts at 0, and updateInputValueComp
            /// changes it.
            /// </summary>
            private readonly ocean.models.SimpleModel layoutConstrainSM;
            
            /// <summary>
            /// View given to the card panel and read by FocusUpdateProc, so the shown card and the
            /// focus target always come from the same index.
            /// </summary>
            private readonly ocean.models.Model layoutConstrainM;
            
            /// <summary>
            /// Focus transfer of each card's input, stored at the card's index. FocusUpdateProc
            /// looks it up by the current card.
            /// </summary>
            private readonly java.util.ArrayList cardLayoutCompsFocusList;

            /// <summary>
            /// The order of steps matters. The listeners are registered before the panels exist.
            /// valueModel and valueSetter must be created before createComp, because every card
            /// binds to them.
            /// </summary>
            public ArgComp(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory fact, ocean.models.Model m, ocean.common.ArgProc setter, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf, genrap.ui.appLogic.filter.types.FilterExprOpArg defaultOpArg) {
                lock(this.@lock) {
                    this.defaultOpArg = defaultOpArg;
                    this.pc = pc;
                    this.ecIntf = ecIntf;
                    this.cFactory = fact;
                    this.stateM = m;
                    this.setter = setter;
                    this.entityFunc = entityFunc;
                    this.dictionary = dictionary;
                    this.last = this.getArg();
                    this.listener = new ocean.common.MultiDisposer();
                    this.layoutConstrainSM = new ocean.models.SimpleModel(genrap.ui.framework.CardPanel.createConstrain(0));
                    this.layoutConstrainM = new ocean.models.FilterModel(this.layoutConstrainSM.getModel(), new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ConstrainFilter(this));
                    this.cardLayoutCompsFocusList = new java.util.ArrayList();
                    // Each change of the selected card moves focus to that card's input.
                    this.listener.add(this.layoutConstrainM.addListener(this.updateFocus()));
                    // On each state change, the listener switches the card when the argument kind
                    // differs from the last one seen.
                    this.listener.add(m.addListener(this.createModelChangeProc(this.last)));
                    this.argValuePanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout(10, 0));
                    // The card panel shows whichever card layoutConstrainM selects.
                    this.inputPanel = genrap.ui.framework.FrameworkCreator.createCardPanel(this.layoutConstrainM);
                    this.valueModel = this.createValueModel(m);
                    this.valueSetter = this.createValueSetter();
                    this.mainPanel = this.createComp(this.getArg());
                }
            }

            /// <summary>
            /// Returns a new FocusUpdateProc on each call; every one reads the current card when it
            /// runs.
            /// </summary>
            private ocean.common.Proc updateFocus() {
                return new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.FocusUpdateProc(this);
            }

            private ocean.common.Proc createModelChangeProc(genrap.ui.appLogic.filter.types.FilterExprOpArg init) {
                return new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ModelChangeProc(this, init);
            }

            /// <summary>
            /// Builds a combo box whose items are the strings in values, whose selection is the
            /// value text, and whose choice writes through valueSetter; no focus move follows a
            /// choice.
            /// </summary>
            private genrap.ui.framework.CompHandle createInputValueListComp(ocean.models.Model values) {
                return this.cFactory.createComboBox(new genrap.ui.compLib.@base.ListAction(this.valueSetter, genrap.ui.appLogic.filter.FilterExprComp.TRUE_M, this.valueModel, values, genrap.ui.appLogic.filter.FilterExprComp.IDENT_FILTER), genrap.ui.appLogic.filter.FilterExprComp.EMPTY_PROC, genrap.ui.appLogic.filter.FilterExprComp.ArgComp.INPUT_VALUE_LIST_SIZE);
            }

            private ocean.common.ArgProc createValueSetter() {
                return new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ValueSetterProc(this);
            }

            /// <summary>
            /// Cached view of the value text taken from the argument state.
            /// </summary>
            private ocean.models.Model createValueModel(ocean.models.Model m) {
                ocean.models.Filter argFilter = new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ArgValueFilter(this);
                return new ocean.models.CachedModel(new ocean.models.FilterModel(m, argFilter), ocean.common.Comparators.getEqualsComparator());
            }

            /// <summary>
            /// Reads the current argument from the state model on every call.
            /// </summary>
            private genrap.ui.appLogic.filter.types.FilterExprOpArg getArg() {
                return ((genrap.ui.appLogic.filter.types.ArgCompState)(this.stateM.get())).getArg();
            }

            /// <summary>
            /// Builds the cards from defaultOpArg and then selects the card for arg; passing null
            /// as the old argument forces that selection. It then adds the kind chooser.
            /// setPanelComps and addAdvancedOptionComp fill argValuePanel before it is placed in
            /// the returned panel.
            /// </summary>
            private genrap.ui.framework.Panel createComp(genrap.ui.appLogic.filter.types.FilterExprOpArg arg) {
                genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1));
                this.setPanelComps(this.defaultOpArg);
                this.updateInputValueComp(null, arg);
                this.addAdvancedOptionComp(arg);
                panel.add(this.argValuePanel.getHandle(), genrap.ui.framework.types.ImmOption.createNone());
                return panel;
            }

            /// <summary>
            /// The data values for the argument, converted to its type and given as strings.
            /// </summary>
            private ocean.models.Model getArgDBValuesM() {
                ocean.models.Filter argValuesFilter = new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ArgDBValuesFilter(this);
                return new ocean.models.FilterModel(this.stateM, argValuesFilter);
            }

            /// <summary>
            /// Adds the four cards at fixed indexes 0 to 3, which must match the numbers in
            /// updateInputValueComp. The focus list uses ArrayList.add with an index, and
            /// java.util.ArrayList rejects an index larger than its size. The entries must
            /// therefore arrive in index order: 0, then 1, then 2 inside createExprEdit, and only
            /// then 3.
            /// </summary>
            private void setPanelComps(genrap.ui.appLogic.filter.types.FilterExprOpArg newArg) {
                int inputValueFromListIx = 0;
                genrap.ui.framework.CompHandle cHandle = this.createInputValueListComp(this.getArgDBValuesM());
                this.inputPanel.addCard(cHandle, genrap.ui.framework.CardPanel.createConstrain(inputValueFromListIx));
                this.cardLayoutCompsFocusList.add(inputValueFromListIx, cHandle.getFocusTransfer());
                int inputValueStaticIx = 1;
                cHandle = this.cFactory.createTextBox(genrap.ui.appLogic.helpers.UnitHelper.ROW_1, genrap.ui.appLogic.filter.FilterExprComp.ArgComp.INPUT_VALUE_TEXT_SIZE, this.valueModel, this.valueSetter, genrap.ui.appLogic.filter.FilterExprComp.TRUE_M);
                this.inputPanel.addCard(cHandle, genrap.ui.framework.CardPanel.createConstrain(inputValueStaticIx));
                this.cardLayoutCompsFocusList.add(inputValueStaticIx, cHandle.getFocusTransfer());
                int inputValueExpr = 2;
                // The expression card's focus entry is added inside createExprEdit at index 2,
                // before card 3's entry.
                cHandle = this.createExprEdit(this.getExprType(newArg.getArgType()));
                this.inputPanel.addCard(cHandle, genrap.ui.framework.CardPanel.createConstrain(inputValueExpr));
                // The parameter list is taken once, when the card is built, as a constant array of
                // strings.
                ocean.models.Model paramsM = new ocean.models.ConstModel(this.asStringArray(this.getParamsForArg(newArg.getArgType())));
                int inputValueFromParamsIx = 3;
                cHandle = this.createInputValueListComp(paramsM);
                this.inputPanel.addCard(cHandle, genrap.ui.framework.CardPanel.createConstrain(inputValueFromParamsIx));
                this.cardLayoutCompsFocusList.add(inputValueFromParamsIx, cHandle.getFocusTransfer());
                this.argValuePanel.add(this.inputPanel.getHandle(), genrap.ui.appLogic.layouts.GridLayout.createLocation(genrap.ui.appLogic.layouts.GridLocation.createCenter()));
            }

            /// <summary>
            /// Selects the card only when there is no previous argument or the kind changed.
            /// ValueList selects 0, Value selects 1, Expression selects 2 and Param selects 3, and
            /// any other kind throws the error from Err.errM. For example, switching from Value to
            /// Param sets index 3, and the listener on layoutConstrainM then focuses the parameter
            /// list.
            /// </summary>
            private void updateInputValueComp(genrap.ui.appLogic.filter.types.FilterExprOpArg oldOrNull, genrap.ui.appLogic.filter.types.FilterExprOpArg newArg) {
                if (((oldOrNull == null) 
                            || this.needInputCompChange(oldOrNull.getKind(), newArg.getKind()))) {
                    genrap.ui.appLogic.filter.types.ArgumentKind argCompKind = newArg.getKind();
                    if (argCompKind.isValueList()) {
                        this.layoutConstrainSM.set(genrap.ui.framework.CardPanel.createConstrain(0));
                    }
                    else {
                        if (argCompKind.isValue()) {
                            this.layoutConstrainSM.set(genrap.ui.framework.CardPanel.createConstrain(1));
                        }
                        else {
                            if (argCompKind.isExpresion()) {
                                this.layoutConstrainSM.set(genrap.ui.framework.CardPanel.createConstrain(2));
                            }
                            else {
                                if (argCompKind.isParam()) {
                                    this.layoutConstrainSM.set(genrap.ui.framework.CardPanel.createConstrain(3));
                                }
                                else {
                                    throw ocean.common.Err.errM(argCompKind);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Maps an argument type to the expression creator's return type. Data types are mapped
            /// by the overload below, month and year both become integer, and any other type
            /// throws.
            /// </summary>
            private genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType getExprType(genrap.ui.appLogic.filter.types.ArgType argType) {
                genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType retType;
                if (argType.isDataType()) {
                    retType = this.getExprType(argType.asDataType());
                }
                else {
                    if (argType.isMonth()) {
                        retType = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createInteger();
                    }
                    else {
                        if (argType.isYear()) {
                            retType = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createInteger();
                        }
                        else {
                            throw ocean.common.Err.errM(argType);
                        }
                    }
                }
                return retType;
            }

            /// <summary>
            /// Maps each data type to the return type of the same name; the error data type becomes
            /// the general value type, and an unknown type throws.
            /// </summary>
            private genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType getExprType(genrap.odl.intf.types.datatypes.DataType type) {
                genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType retType;
                if (type.isInteger()) {
                    retType = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createInteger();
                }
                else {
                    if (type.isBoolean()) {
                        retType = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createBoolean();
                    }
                    else {
                        if (type.isDecimal()) {
                            retType = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createDecimal();
                        }
                        else {
                            if (type.isString()) {
                                retType = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createString();
                            }
                            else {
                                if (type.isDatetime()) {
                                    retType = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createDatetime();
                                }
                                else {
                                    if (type.isError()) {
                                        retType = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createValue();
                                    }
                                    else {
                                        throw ocean.common.Err.errM(type);
                                    }
                                }
                            }
                        }
                    }
                }
                return retType;
            }

            /// <summary>
            /// Builds the expression card, with a text box bound to the value text and a toolbar
            /// button that runs the creator's action. A finished expression reaches
            /// ExprCreatedHandler and goes through valueSetter, the same path a typed value takes.
            /// </summary>
            private genrap.ui.framework.CompHandle createExprEdit(genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType type) {
                genrap.ui.framework.CompHandle textBoxVal = this.cFactory.createTextBox(genrap.ui.appLogic.helpers.UnitHelper.ROW_1, genrap.ui.framework.types.CharGraphicUnit.create(1), this.valueModel, this.valueSetter, genrap.ui.appLogic.filter.FilterExprComp.TRUE_M);
                // Index 2 is valid here only because cards 0 and 1 have already added their focus
                // entries.
                this.cardLayoutCompsFocusList.add(2, textBoxVal.getFocusTransfer());
                genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM creatorMM = new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ExprCreatedHandler(this);
                genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr creatorMgr = new genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr(this.valueModel, creatorMM, this.pc, this.cFactory, genrap.ui.appLogic.filter.FilterExprComp.TRUE_M, this.dictionary, this.ecIntf, type);
                genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout(1, 0));
                addToPanel(panel, textBoxVal, genrap.ui.appLogic.layouts.GridLocation.createCenter());
                addToPanel(panel, this.cFactory.createToolbarButton(creatorMgr.creatorAction, genrap.ui.appLogic.filter.FilterExprComp.EMPTY_PROC), genrap.ui.appLogic.layouts.GridLocation.createRight());
                return panel.getHandle();
            }

            private static void addToPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.CompHandle handle, genrap.ui.appLogic.layouts.GridLocation location) {
                panel.add(handle, genrap.ui.appLogic.layouts.GridLayout.createLocation(location));
            }

            /// <summary>
            /// Copies each element in order into a string array of the same size; an empty input
            /// gives an empty array.
            /// </summary>
            private string[] asStringArray(genrap.odl.intf.types.datatypes.DataValueArray args) {
                string[] @params = new string[args.size()];
                int i = 0;
                for (
                ; (i < args.size()); 
                i = (i + 1)
                ) {
                    @params[i] = args.get(i);
                }
                return @params;
            }

            /// <summary>
            /// Same copy for parameter lists; the parameter card and the kind chooser both rely on
            /// it.
            /// </summary>
            private string[] asStringArray(genrap.ui.appLogic.filter.types.ParamArgs args) {
                string[] @params = new string[args.size()];
                int i = 0;
                for (
                ; (i < args.size()); 
                i = (i + 1)
                ) {
                    @params[i] = args.get(i);
                }
                return @params;
            }

            /// <summary>
            /// Parameters offered for an argument type come from the entity interface; an empty
            /// result hides the Param kind.
            /// </summary>
            private genrap.ui.appLogic.filter.types.ParamArgs getParamsForArg(genrap.ui.appLogic.filter.types.ArgType type) {
                return this.entityFunc.getParamsForArg(type);
            }

            /// <summary>
            /// Starts from true and XORs in equality, so the result is true exactly when the kinds
            /// differ; equal kinds give true ^ true = false.
            /// </summary>
            private bool needInputCompChange(genrap.ui.appLogic.filter.types.ArgumentKind old, genrap.ui.appLogic.filter.types.ArgumentKind newKind) {
                bool ret = true;
                ret ^= old.eq(newKind);
                return ret;
            }

            /// <summary>
            /// Places the kind chooser to the right of the input cards.
            /// </summary>
            private void addAdvancedOptionComp(genrap.ui.appLogic.filter.types.FilterExprOpArg arg) {
                this.argValuePanel.add(this.addAdvancedOptionComp(this.createValuesKindModel()), genrap.ui.appLogic.layouts.GridLayout.createLocation(genrap.ui.appLogic.layouts.GridLocation.createRight()));
            }

            /// <summary>
            /// Builds the chooser from FilterArgKindChanger. Its options come from kindsM, the
            /// current kind from ArgKindFilter, and a new choice goes to ArgKindSetter. It also
            /// receives a FocusUpdateProc, which focuses the input on the current card.
            /// </summary>
            private genrap.ui.framework.CompHandle addAdvancedOptionComp(ocean.models.Model kindsM) {
                ocean.models.Filter stateFilter = new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ArgKindFilter(this);
                ocean.models.Model argKind = new ocean.models.FilterModel(this.stateM, stateFilter);
                ocean.common.ArgProc argKindSetter = new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ArgKindSetter(this);
                return genrap.ui.appLogic.filter.FilterArgKindChanger.createArgKindComp(kindsM, argKind, argKindSetter, this.cFactory, this.dictionary, this.updateFocus());
            }

            /// <summary>
            /// Options for the chooser, recomputed from the argument state.
            /// </summary>
            private ocean.models.Model createValuesKindModel() {
                ocean.models.Filter valuesKindsFilter = new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ValuesKindsFilter(this);
                return new ocean.models.FilterModel(this.stateM, valuesKindsFilter);
            }

            /// <summary>
            /// Each call returns a new wrapper, but every wrapper delegates to this editor.
            /// </summary>
            public virtual genrap.ui.framework.CompHandle getHandle() {
                return new genrap.ui.appLogic.filter.FilterExprComp.ArgComp.ArgCompHandle(this);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Passes the card index through unchanged; the cast only checks that the value is a
            /// CardPanelConstrain.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ConstrainFilter : ocean.models.Filter {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual object filter(object o) {
                    return ((genrap.ui.framework.types.CardPanelConstrain)(o));
                }

                public ConstrainFilter(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Reads the current card index, fetches that card's focus transfer and runs it; a null
            /// entry does nothing.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class FocusUpdateProc : ocean.common.Proc {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual void run() {
                    genrap.ui.framework.types.CardPanelConstrain constrainLayout = ((genrap.ui.framework.types.CardPanelConstrain)(this.owner.layoutConstrainM.get()));
                    ocean.common.Proc currentFocusTransfer = ((ocean.common.Proc)(this.owner.cardLayoutCompsFocusList.get(constrainLayout.getValue())));
                    if ((currentFocusTransfer != null)) {
                        currentFocusTransfer.run();
                    }
                }

                public FocusUpdateProc(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Switches cards when the argument kind changes. It compares the current kind with the
            /// last one seen, and last is updated on every run whether or not the kind changed.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ModelChangeProc : ocean.common.Proc {
                
                /// <summary>
                /// The argument seen on the previous run; it starts as init.
                /// </summary>
                private genrap.ui.appLogic.filter.types.FilterExprOpArg last;
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;
                
                [com.ms.vjsharp.cor.JavaFlags(16)]
                public readonly genrap.ui.appLogic.filter.types.FilterExprOpArg init;

                public virtual void run() {
                    // A change that arrives after dispose leaves the disposed panels alone.
                    if (this.owner.disposed) {
                        return ;
                    }
                    genrap.ui.appLogic.filter.types.FilterExprOpArg curr = this.owner.getArg();
                    if ((curr.getKind().eq(this.last.getKind()) == false)) {
                        this.owner.updateInputValueComp(this.last, curr);
                    }
                    this.last = curr;
                }

                public ModelChangeProc(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner, genrap.ui.appLogic.filter.types.FilterExprOpArg init) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                    this.init = init;
                    this.last = this.init;
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Replaces only the value text of the current argument, keeping its type and kind, and
            /// passes the result to the ArgSetter for this index.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ValueSetterProc : ocean.common.ArgProc {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual void run(object param) {
                    string value = ((string)(param));
                    genrap.ui.appLogic.filter.types.FilterExprOpArg newArg = this.owner.getArg();
                    this.owner.setter.run(newArg.setValue(value));
                }

                public ValueSetterProc(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Extracts the argument's value text from the state.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ArgValueFilter : ocean.models.Filter {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual object filter(object o) {
                    genrap.ui.appLogic.filter.types.ArgCompState compState = ((genrap.ui.appLogic.filter.types.ArgCompState)(o));
                    return compState.getArg().getValue();
                }

                public ArgValueFilter(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Converts the filter's data values for the argument type with asValueForArg and
            /// returns them as a string array for the value list card.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ArgDBValuesFilter : ocean.models.Filter {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual object filter(object o) {
                    genrap.ui.appLogic.filter.types.ArgCompState compState = ((genrap.ui.appLogic.filter.types.ArgCompState)(o));
                    genrap.ui.appLogic.filter.types.ArgType argType = compState.getArg().getArgType();
                    genrap.odl.intf.types.datatypes.DataValueArray args = compState.getArgDBValues();
                    args = genrap.ui.appLogic.filter.FilterArgHelper.asValueForArg(args, argType);
                    return this.owner.asStringArray(args);
                }

                public ArgDBValuesFilter(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Writes a created expression as the argument's value through valueSetter.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/ctrls/exprcreator/ExpressionCreatorMM;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ExprCreatedHandler : genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual void created(string expression) {
                    this.owner.valueSetter.run(expression);
                }

                public ExprCreatedHandler(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Extracts the argument's kind, which is shown as the chooser's current choice.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ArgKindFilter : ocean.models.Filter {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual object filter(object o) {
                    genrap.ui.appLogic.filter.types.ArgCompState compState = ((genrap.ui.appLogic.filter.types.ArgCompState)(o));
                    return compState.getArg().getKind();
                }

                public ArgKindFilter(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Acts only when the chosen kind differs from the current one. It tries to convert the
            /// value to the new kind; when the conversion returns null the value becomes empty
            /// text. The value and kind are then written together in one call. For example, if a
            /// value cannot be converted, the argument ends up with kind Param and empty text.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ArgKindSetter : ocean.common.ArgProc {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual void run(object param) {
                    genrap.ui.appLogic.filter.types.ArgumentKind argKind = ((genrap.ui.appLogic.filter.types.ArgumentKind)(param));
                    genrap.ui.appLogic.filter.types.FilterExprOpArg oldArg = this.owner.getArg();
                    if ((oldArg.getKind().eq(argKind) == false)) {
                        string value = genrap.ui.appLogic.filter.FilterArgHelper.tryConvertToStringValue(oldArg.getValue(), oldArg.getArgType(), oldArg.getKind(), argKind);
                        if ((value == null)) {
                            value = "";
                        }
                        oldArg = oldArg.setValue(value);
                        oldArg = oldArg.setKind(argKind);
                        this.owner.setter.run(oldArg);
                    }
                }

                public ArgKindSetter(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Lists the kinds the chooser offers, in order. Value always comes first; ValueList
            /// follows when converted data values exist and carries them; Param follows when
            /// parameters exist; Expression always comes last. For example, with no data values and
            /// two parameters the list is Value, Param, Expression.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ValuesKindsFilter : ocean.models.Filter {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual object filter(object o) {
                    genrap.ui.appLogic.filter.types.ArgCompState compState = ((genrap.ui.appLogic.filter.types.ArgCompState)(o));
                    genrap.ui.appLogic.filter.types.ArgType argType = compState.getArg().getArgType();
                    genrap.odl.intf.types.datatypes.DataValueArray args = compState.getArgDBValues();
                    genrap.ui.appLogic.filter.types.ParamArgs paramArgs = this.owner.getParamsForArg(argType);
                    args = genrap.ui.appLogic.filter.FilterArgHelper.asValueForArg(args, argType);
                    genrap.ui.appLogic.filter.types.ArgumentKindArray filterKindArray = genrap.ui.appLogic.filter.types.ArgumentKindArray.EMPTY;
                    filterKindArray = filterKindArray.@add(genrap.ui.appLogic.filter.types.ArgumentKind.createValue());
                    if ((args.size() > 0)) {
                        filterKindArray = filterKindArray.@add(genrap.ui.appLogic.filter.types.ArgumentKind.createValueList(args));
                    }
                    if ((paramArgs.size() > 0)) {
                        filterKindArray = filterKindArray.@add(genrap.ui.appLogic.filter.types.ArgumentKind.createParam());
                    }
                    filterKindArray = filterKindArray.@add(genrap.ui.appLogic.filter.types.ArgumentKind.createExpresion());
                    return filterKindArray;
                }

                public ValuesKindsFilter(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Every call holds the editor's lock. dispose removes the main panel, removes the
            /// listeners and then sets the disposed flag.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/framework/CompHandle;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ArgCompHandle : genrap.ui.framework.CompHandle {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner;

                public virtual void dispose() {
                    lock(this.owner.@lock) {
                        this.owner.mainPanel.getHandle().dispose();
                        this.owner.listener.dispose();
                        this.owner.disposed = true;
                    }
                }

                public virtual genrap.ui.framework.Comp getComp() {
                    lock(this.owner.@lock) {
                        return this.owner.mainPanel.getHandle().getComp();
                    }
                }

                /// <summary>
                /// Returns a new FocusUpdateProc, so focus goes to whichever card is current when
                /// it runs.
                /// </summary>
                public virtual ocean.common.Proc getFocusTransfer() {
                    lock(this.owner.@lock) {
                        return this.owner.updateFocus();
                    }
                }

                public ArgCompHandle(genrap.ui.appLogic.filter.FilterExprComp.ArgComp owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new System.NullReferenceException();
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Turns a string into a list item carrying only that text, with the other three fields
        /// null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class IdentListFilter : genrap.ui.compLib.@base.ListFilter {

            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                return genrap.ui.compLib.types.ListItem.create(((string)(o)), null, null, null);
            }

            public IdentListFilter() {
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Does nothing when run.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class EmptyProc : ocean.common.Proc {

            public virtual void run() {
            }

            public EmptyProc() {
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Turns the filter into the label text for its field using labelFun, and cuts the text to
        /// MAX_LABEL_LENGTH rules.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class LabelFilter : ocean.models.Filter {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterExprComp owner;
            
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf labelFun;

            public virtual object filter(object o) {
                genrap.ui.appLogic.filter.types.BasicFilterM filter = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(o)).getFilter();
                string label = this.labelFun.getFilterName(filter.getArg());
                // A text of exactly 70 characters is kept; a text of 71 or more becomes its first
                // 68 characters followed by "...".
                if ((com.ms.vjsharp.lang.StringImpl.length(label) > MAX_LABEL_LENGTH)) {
                    label = com.ms.vjsharp.lang.StringImpl.concat(com.ms.vjsharp.lang.StringImpl.substring(label, 0, (MAX_LABEL_LENGTH - 2)), "...");
                }
                return label;
            }

            public LabelFilter(genrap.ui.appLogic.filter.FilterExprComp owner, genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf labelFun) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new System.NullReferenceException();
                }
                this.labelFun = labelFun;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class CurrentFocusTransferProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterExprComp owner;

            /// <summary>
            /// Reads the owner's holder. Focus goes to the owner's current first-argument editor,
            /// and nothing happens when there is none.
            /// </summary>
            public virtual void run() {
                // The field is read at run time, not when the procedure is created.
                ocean.common.Proc currentFocusTranferProc = this.owner.currentFocusTransferOrNull;
                if ((currentFocusTranferProc != null)) {
                    currentFocusTranferProc.run();
                }
            }

            public CurrentFocusTransferProc(genrap.ui.appLogic.filter.FilterExprComp owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new System.NullReferenceException();
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Replaces the argument at index in the current filter and writes the whole
        /// IdBasicFilterM, leaving the operation and the other arguments as they are.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class ArgSetter : ocean.common.ArgProc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterExprComp owner;
            
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly int index;

            public virtual void run(object param) {
                genrap.ui.appLogic.filter.types.FilterExprOpArg opArg = ((genrap.ui.appLogic.filter.types.FilterExprOpArg)(param));
                genrap.ui.appLogic.filter.types.IdBasicFilterM idFilterM = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(this.owner.filterM.get()));
                genrap.ui.appLogic.filter.types.BasicFilterM filter = idFilterM.getFilter();
                filter = filter.setArgs(filter.getArgs().put(this.index, opArg));
                this.owner.setter.run(idFilterM.setFilter(filter));
            }

            public ArgSetter(genrap.ui.appLogic.filter.FilterExprComp owner, int index) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new System.NullReferenceException();
                }
                this.index = index;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Builds the state for one argument editor: the argument at index, or DEFAULT_ARG when the
        /// index is outside the list, together with the IdBasicFilterM's data values. For example,
        /// index 1 with a one-entry list yields DEFAULT_ARG.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        public class ArgFilter : ocean.models.Filter {
            
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly int index;

            public virtual object filter(object o) {
                genrap.ui.appLogic.filter.types.IdBasicFilterM idFilterM = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(o));
                genrap.ui.appLogic.filter.types.FilterExprOpArgs opArgs = idFilterM.getFilter().getArgs();
                genrap.ui.appLogic.filter.types.FilterExprOpArg opArg;
                int len = opArgs.size();
                if (((index >= 0) 
                            && (index < len))) {
                    opArg = opArgs.get(index);
                }
                else {
                    opArg = genrap.ui.appLogic.filter.FilterExprComp.DEFAULT_ARG;
                }
                genrap.odl.intf.types.datatypes.DataValueArray args = idFilterM.getArgs();
                return genrap.ui.appLogic.filter.types.ArgCompState.create(opArg, args);
            }

            public ArgFilter(int index) {
                this.index = index;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// dispose and getComp act on the outer panel's handle; focus enters at the operation list.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/framework/CompHandle;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class FilterCompHandle : genrap.ui.framework.CompHandle {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterExprComp owner;

            public virtual void dispose() {
                this.owner.handle.dispose();
            }

            public virtual genrap.ui.framework.Comp getComp() {
                return this.owner.handle.getComp();
            }

            public virtual ocean.common.Proc getFocusTransfer() {
                return this.owner.initialFocusTransfer;
            }

            public FilterCompHandle(genrap.ui.appLogic.filter.FilterExprComp owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new System.NullReferenceException();
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Offers the operations for the field's type, with a flag from isExist on the same field.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class OpListFilter : ocean.models.Filter {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterExprComp owner;

            public virtual object filter(object o) {
                genrap.ui.appLogic.filter.types.IdBasicFilterM idFilterM = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(o));
                genrap.ui.appLogic.filter.types.BasicFilterM filter = idFilterM.getFilter();
                bool existOp = genrap.ui.appLogic.filter.FilterArgHelper.isExist(filter.getArg());
                return genrap.ui.appLogic.filter.FilterOperationHelper.getOperationsForType(genrap.ui.appLogic.filter.FilterArgHelper.getType(filter.getArg()), existOp);
            }

            public OpListFilter(genrap.ui.appLogic.filter.FilterExprComp owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new System.NullReferenceException();
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Treats a list selection as an operation choice and runs doSelect.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class OpSetter : ocean.common.ArgProc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterExprComp owner;

            public virtual void run(object param) {
                this.owner.doSelect(((genrap.ui.appLogic.filter.types.FilterExprOpKindOption)(param)));
            }

            public OpSetter(genrap.ui.appLogic.filter.FilterExprComp owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new System.NullReferenceException();
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Shows each operation by the name found for it in the dictionary.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class OpListTextFilter : genrap.ui.compLib.@base.ListFilter {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterExprComp owner;

            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                string opName = genrap.ui.appLogic.filter.FilterOperationHelper.getOperationName(((genrap.ui.appLogic.filter.types.FilterExprOpKindOption)(o)), this.owner.dictionary);
                return genrap.ui.compLib.types.ListItem.create(opName, null, null, null);
            }

            public OpListTextFilter(genrap.ui.appLogic.filter.FilterExprComp owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new System.NullReferenceException();
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// The operation currently stored in the filter, shown as the list's selected item.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class OpSelectionFilter : ocean.models.Filter {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterExprComp owner;

            public virtual object filter(object o) {
                genrap.ui.appLogic.filter.types.IdBasicFilterM idFilterM = ((genrap.ui.appLogic.filter.types.IdBasicFilterM)(o));
                return idFilterM.getFilter().getOp();
            }

            public OpSelectionFilter(genrap.ui.appLogic.filter.FilterExprComp owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new System.NullReferenceException();
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
