/*
 * Builds argument value expressions for a function call, either as default constants or by letting
 * the user edit them in FunctionParamsDialog. createOddlModel derives a cached, filtered view of
 * the document model that yields the ODDL value. The ER schema and its function definitions are
 * looked up from that value. getFunctionArgsDialog hands out ArgsDialog. Its tryGetArgs resolves a
 * function by name first, while tryGetQueryArgs takes a parameter list directly and uses an empty
 * environment with constants only. Both paths end in tryPropmtForArgs, which either builds default
 * constants without UI or pre-fills the dialog with per-type defaults.
 */
namespace genrap.ui.appLogic.mgrs {
    using com.ms.vjsharp.lang;
    using genrap.lang.helpers;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using genrap.ufn.helpers;
    using genrap.ufn.intf.types;
    using genrap.ui.appLogic.ctrls.exprcreator;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.intf;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.lang;
    using genrap.logic.intf.appliers;
    using ocean.common;

    public class FunctionArgsMgr {
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

        private readonly genrap.ui.framework.ParentComp pc;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        private readonly genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc;
        /// <summary>
        /// Derived from docM in the constructor rather than stored directly; getERSchema casts its
        /// value to ODDLValue.
        /// </summary>
        private readonly ocean.models.Model oddlM;
        private readonly ocean.models.Model logicM;
        private readonly ocean.models.Model ufsConfM;

        private readonly genrap.ui.lang.Dictionary dictionary;
        private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFact;

        public FunctionArgsMgr(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model docM, ocean.models.Model logicM, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFact, genrap.ui.lang.Dictionary dictionary, ocean.models.Model ufsConfM) {
            this.pc = pc;
            this.cFactory = cFactory;
            this.logicM = logicM;
            this.exprTextFunc = exprTextFunc;
            this.ecFact = ecFact;
            // Each FunctionArgsMgr gets its own filtered, cached view of docM, so schema lookups
            // go through the ODDL value rather than the raw document option.
            this.oddlM = createOddlModel(docM);

            this.ufsConfM = ufsConfM;

            this.dictionary = dictionary;
        }

        public virtual genrap.ui.appLogic.dialogs.FunctionArgsDialog getFunctionArgsDialog() {
            return new FunctionArgsMgr.ArgsDialog(this);
        }

        private static ocean.models.Model createOddlModel(ocean.models.Model docM) {
            ocean.models.Filter filter = new FunctionArgsMgr.OddlFilter();
            // The filtered model is wrapped in a CachedModel, using a reference comparator.
            ocean.models.Model cachedModel = new ocean.models.CachedModel(new ocean.models.FilterModel(docM, filter), ocean.common.Comparators
                    .getReferenceComparator());
            return cachedModel;
        }

        private string getDafaultInt() {
            return "0";
        }

        private string getDafaultBoolean() {
            return "true";
        }

        private string getDafaultDecimal() {
            return "0.0";
        }

        /// <summary>
        /// Unlike the other defaults, this text comes from the dictionary, so it depends on the
        /// active language. getDefaultError works the same way.
        /// </summary>
        private string getDafaultString() {
            return VerifierFix.genCastToString(this.dictionary.get(OtherlabelDictLabelKeys.getFunctionParamsDefaultString()).get());
        }

        private string getDefaultDate() {
            return "1900-01-01 00:00:00";
        }

        private string getDefaultError() {
            return VerifierFix.genCastToString(this.dictionary.get(ErrorDictLabelKeys.getData()).get());
        }

        /// <summary>
        /// Produces the default as literal text for the parameter dialog. String defaults are
        /// wrapped in double quotes, and datetimes in %"...". For a datetime parameter the value
        /// becomes %"1900-01-01 00:00:00". Integer, boolean, decimal and error defaults stay bare,
        /// for example "0" for an integer. Any other type is passed to Err.errM, and its result is
        /// thrown.
        /// </summary>
        private genrap.odl.intf.types.datatypes.TypedValue getDefaultArg(genrap.odl.intf.types.erschema.FunctionParam param) {
            string value;
            genrap.odl.intf.types.datatypes.DataType type = param.getType();
            if (type.isInteger()) {
                value = this.getDafaultInt();
            } else if (type.isBoolean()) {
                value = this.getDafaultBoolean();
            } else if (type.isDecimal()) {
                value = this.getDafaultDecimal();
            } else if (type.isString()) {
                value = "\"" + this.getDafaultString() + "\"";
            } else if (type.isDatetime()) {
                value = "%\"" + this.getDefaultDate() + "\"";
            } else if (type.isError()) {
                value = this.getDefaultError();
            } else {
                throw Err.errM(type);
            }
            return genrap.odl.intf.types.datatypes.TypedValue.create(value, type);
        }

        /// <summary>
        /// Same per-type choice as getDefaultArg, but the raw value is used without quotes or the %
        /// prefix. Here it becomes a constant expression directly rather than text the user edits.
        /// For a string parameter the constant is the dictionary label itself. getDefaultArg would
        /// give the same label in quotes.
        /// </summary>
        private genrap.odl.intf.types.expr.ValueExpr getDefaultArgValueExpr(genrap.odl.intf.types.erschema.FunctionParam param) {
            string value;
            genrap.odl.intf.types.datatypes.DataType type = param.getType();
            if (type.isInteger()) {
                value = this.getDafaultInt();
            } else if (type.isBoolean()) {
                value = this.getDafaultBoolean();
            } else if (type.isDecimal()) {
                value = this.getDafaultDecimal();
            } else if (type.isString()) {
                value = this.getDafaultString();
            } else if (type.isDatetime()) {
                value = this.getDefaultDate();
            } else if (type.isError()) {
                value = this.getDefaultError();
            } else {
                throw Err.errM(type);
            }
            return genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create(value, type));
        }

        /// <summary>
        /// Returns null when the schema has no function with this name; tryPromptForArgs then
        /// returns null without showing a dialog.
        /// </summary>
        private genrap.odl.intf.types.erschema.Function tryGetFunction(string functionName) {
            genrap.odl.intf.types.erschema.ERSchema erSchema = this.getERSchema();
            genrap.odl.intf.types.erschema.FunctionDefs functions = erSchema.getFunctions();
            return functions.tryGet(functionName);
        }

        private genrap.odl.intf.types.erschema.ERSchema getERSchema() {
            return ODDLHelper.getERSchema((genrap.logic.intf.appliers.ODDLValue)this.oddlM.get());
        }

        /// <summary>
        /// Returns the Enhanced UFNames from Logic Model
        /// </summary>
        private genrap.ufn.intf.types.UFNames getUFNames() {
            genrap.logic.intf.appliers.ExtLogic logic = (genrap.logic.intf.appliers.ExtLogic)this.logicM.get();
            // Passes the model's UFs through UFNHelpers.getEnhancedUFNames before they reach the
            // dialog.
            return UFNHelpers.getEnhancedUFNames(logic.getUfs());
        }

        private genrap.odl.intf.types.expr.ValueExprs tryPromptForArgs(string functionName, genrap.odl.intf.types.query.ExtendedEnv dropEnv, bool constsOnly) {
            genrap.odl.intf.types.expr.ValueExprs result;
            genrap.odl.intf.types.erschema.Function function = this.tryGetFunction(functionName);
            if ((object)function != null) {
                genrap.odl.intf.types.erschema.FunctionParams functionParams = function.getParams();
                // Named-function lookups always take the dialog path, because noDialog is false
                // here.
                result = this.tryPropmtForArgs(dropEnv, constsOnly, functionParams, false);
            } else {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// With noDialog set, each parameter gets its default constant, in parameter order. Zero
        /// parameters yield ValueExprs.EMPTY. Otherwise each parameter becomes a FunctionParameter
        /// with its name, type and default text. The dialog result is returned as-is, so a null
        /// from FunctionParamsDialog reaches the caller unchanged. The dialog is shown even for an
        /// empty parameter list.
        /// </summary>
        private genrap.odl.intf.types.expr.ValueExprs tryPropmtForArgs(genrap.odl.intf.types.query.ExtendedEnv dropEnv, bool constsOnly, genrap.odl.intf.types.erschema.FunctionParams @params, bool noDialog) {
            int count = @params.size();
            if (noDialog) {
                genrap.odl.intf.types.expr.ValueExprs valExprs = genrap.odl.intf.types.expr.ValueExprs.EMPTY;
                int i = 0;
                while (i < count) {
                    genrap.odl.intf.types.erschema.FunctionParam param = @params.get(i);
                    // add returns a new collection, so the result must be reassigned for the
                    // argument to be kept.
                    valExprs = valExprs.add(this.getDefaultArgValueExpr(param));
                    i++;
                }
                return valExprs;
            }
            genrap.ui.appLogic.mgrs.types.FunctionParameterArray inputParams = genrap.ui.appLogic.mgrs.types.FunctionParameterArray.EMPTY;
            int j = 0;
            while (j < count) {
                genrap.odl.intf.types.erschema.FunctionParam inputParam = @params.get(j);
                // The same reassignment pattern applies to FunctionParameterArray.add.
                inputParams = inputParams.add(genrap.ui.appLogic.mgrs.types.FunctionParameter.create(inputParam.getName(), this.getValue(this.getDefaultArg(inputParam)), inputParam.getType()));
                j++;
            }
            return FunctionParamsDialog.tryShow(this.pc, this.cFactory, this.exprTextFunc, dropEnv, this.getUFNames(), inputParams, this.ecFact, this.dictionary, constsOnly, this.ufsConfM);
        }

        /// <summary>
        /// Takes the literal text out of a default TypedValue. Err.errN is applied to the value
        /// before it is returned.
        /// </summary>
        private string getValue(genrap.odl.intf.types.datatypes.TypedValue defaultArg) {
            string value = defaultArg.tryGetValue();
            Err.errN(value);
            return value;
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/dialogs/FunctionArgsDialog;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ArgsDialog : genrap.ui.appLogic.dialogs.FunctionArgsDialog {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private FunctionArgsMgr owner;

            /// <summary>
            /// Named-function path: it uses the caller's drop environment and constsOnly flag.
            /// </summary>
            public virtual genrap.odl.intf.types.expr.ValueExprs tryGetArgs(string functionName, genrap.odl.intf.types.query.ExtendedEnv dropEnv, bool constsOnly) {
                return this.owner.tryPromptForArgs(functionName, dropEnv, constsOnly);
            }

            public virtual genrap.odl.intf.types.expr.ValueExprs tryGetQueryArgs(genrap.odl.intf.types.erschema.FunctionParams @params, bool noDialog) {
                // Query path: the environment is built from an empty stack, empty query and value
                // parameters and an empty expression dictionary, and constsOnly is forced to true.
                // The dialog therefore offers no context to reference, and noDialog alone decides
                // whether any UI appears.
                return this.owner.tryPropmtForArgs(genrap.odl.intf.types.query.ExtendedEnv.create(genrap.odl.intf.types.query.QueryEnv.create(genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY), genrap.odl.intf.types.query.ExprDict.EMPTY), true, @params, noDialog);
            }

            public ArgsDialog(FunctionArgsMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        public class OddlFilter : ocean.models.Filter {
            /// <summary>
            /// Maps each document option to its ODDL value. The input is cast to DocumentOption, so
            /// a model value of any other type throws InvalidCastException.
            /// </summary>
            public virtual object filter(object o) {
                return ODDLHelper.getODDLValue((genrap.logic.intf.appliers.DocumentOption)o);
            }

            public OddlFilter() {
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
