/*
 * Builds the starting prompting state for a report's parameter dialog from its parameter prompts,
 * the query's value and entity parameters, and any initial query arguments. A static entry point
 * creates a short-lived instance that holds the schema, state, default-value dictionary and
 * parameter sets, then resolves the prompt list and derives per-prompt inputs, the sorted key
 * list, the arguments left unclaimed by prompts, and the fetch order. The fetch order leaves out
 * prompts judged constant by a family of isConst overloads. Input values come from a matching
 * initial argument when one exists, otherwise from the prompt's declared default, formatted with
 * the decimal point taken from the dictionary.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio {
    /// <summary>
    /// Each instance serves one build only; its fields are set once in the private constructor and
    /// read by the helpers, so nothing is shared between calls of the static entry point.
    /// </summary>
    public class PromptingStateFactoryFunc {
        /// <summary>
        /// Read only by tryGetValue to look up the column types of an entity parameter's entity.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.ODDLSchema oddlSchema;
        private readonly genrap.logic.intf.appliers.ODDLState oddlState;
        private readonly genrap.reportschema.document.RSEntityParams entityParams;
        private readonly genrap.odl.intf.types.query.RSQueryValueParams valueParams;
        /// <summary>
        /// Used both for type-based default values and for the decimal point when formatting
        /// values.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst dict;

        private PromptingStateFactoryFunc(genrap.odl.intf.types.erschema.ODDLSchema oddlSchema, genrap.logic.intf.appliers.ODDLState oddlState, genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst dict
         , genrap.reportschema.document.RSEntityParams entityParams, genrap.odl.intf.types.query.RSQueryValueParams valueParams) {
            this.oddlSchema = oddlSchema;
            this.oddlState = oddlState;
            this.dict = dict;
            this.entityParams = entityParams;
            this.valueParams = valueParams;
        }

        /// <summary>
        /// When promptsOrNull is null an empty prompt set is used; with createDefaultPrompt true,
        /// prompts are also added for the given value and entity parameters. Every other argument
        /// is passed through to the result unchanged.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.prompting.types.PromptingState createInitialPromptingState(genrap.reportschema.document.ParameterPrompts promptsOrNull, genrap.reportschema.document.RSEntityParams entityParams, genrap.odl.intf.types.query.RSQueryValueParams valueParams, genrap.odl.intf.types.query.RSQueryArgs initArgs, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema, genrap.logic.intf.appliers.ODDLState oddlState, genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst dict
         , genrap.odl.intf.types.query.DataLimit limit, genrap.odl.intf.types.erschema.SchemaPrivilegesOption priv, genrap.ui.appLogic.mgrs.prompting.types.PromptingLangConst langConst, bool createDefaultPrompt, genrap.ufn.intf.types.UFNames ufn) {
            PromptingStateFactoryFunc self = new PromptingStateFactoryFunc(oddlSchema, oddlState, dict, entityParams, valueParams);
            return self.doCreateInitialPromptingState(promptsOrNull, initArgs, limit, oddlState, priv, langConst, createDefaultPrompt, ufn);
        }

        private genrap.ui.appLogic.mgrs.prompting.types.PromptingState doCreateInitialPromptingState(genrap.reportschema.document.ParameterPrompts promptsOrNull, genrap.odl.intf.types.query.RSQueryArgs initArgs, genrap.odl.intf.types.query.DataLimit limit, genrap.logic.intf.appliers.ODDLState odlState
         , genrap.odl.intf.types.erschema.SchemaPrivilegesOption priv, genrap.ui.appLogic.mgrs.prompting.types.PromptingLangConst langConsts, bool createDefaultPrompt, genrap.ufn.intf.types.UFNames ufn) {
            // The steps run in a set order: the prompt set must be final before inputs, keys and
            // the remaining arguments are derived from it, and the keys are sorted before they are
            // stripped of labels for the state.
            PromptingStateFactoryFunc self = this;
            genrap.reportschema.document.ParameterPrompts parameterPrompts = self.getParameterPrompts(promptsOrNull, entityParams, valueParams, createDefaultPrompt, ufn);
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputs inputs = self.getParameterInputs(parameterPrompts, initArgs);
            genrap.ui.appLogic.mgrs.prompting.types.ParamKeyWithNames key = self.getKeys(parameterPrompts);
            // Arguments whose names match a prompt are left out here; they reach the state only as
            // the initial values inside the inputs, and only the remaining ones go to the data
            // updater.
            genrap.odl.intf.types.query.RSQueryArgs args = self.excludeArgs(initArgs, parameterPrompts);
            key = genrap.ui.appLogic.mgrs.prompting.helper.ParamKeySorter.sort(key);
            // The state starts with no parameter values and no fetch states; the updater gets the
            // unclaimed arguments and the fetch order, and the flag is true with an empty string.
            // PromptingState.create receives the oddlState field, while getConnected receives the
            // odlState argument.
            genrap.ui.appLogic.mgrs.prompting.types.PromptingState result = genrap.ui.appLogic.mgrs.prompting.types.PromptingState.create(oddlState, priv, oddlSchema, limit, langConsts, parameterPrompts, genrap.ui.appLogic.mgrs.prompting.types.ParamValues.EMPTY, genrap.ui.appLogic.mgrs.prompting.types.PromptDataUpdater
                .create(valueParams, entityParams, args, PromptingDialogFunc.getConnected(odlState), null, self.getFetchOrder(parameterPrompts), genrap.ui.appLogic.mgrs.prompting.types.ParameterFetchStates.EMPTY), self.getKeys(key), inputs, true, "");
            return result;
        }

        /// <summary>
        /// Keeps the order of initArgs and drops each argument whose name is a prompt key. Example:
        /// arguments a, b, c with a prompt named b give a, c; with no prompts all three are kept.
        /// </summary>
        private genrap.odl.intf.types.query.RSQueryArgs excludeArgs(genrap.odl.intf.types.query.RSQueryArgs initArgs, genrap.reportschema.document.ParameterPrompts parameterPrompts) {
            genrap.odl.intf.types.query.RSQueryArgs accu = genrap.odl.intf.types.query.RSQueryArgs.EMPTY;
            for (int i = 0, n = initArgs.size(); i < n; i++) {
                genrap.odl.intf.types.query.RSQueryArg item = initArgs.get(i);
                if (!parameterPrompts.hasKey(genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(item))) {
                    accu = accu.add(item);
                }
            }
            return accu;
        }

        /// <summary>
        /// Drops the display names and keeps only the keys, in the order of the given (already
        /// sorted) list.
        /// </summary>
        private genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys getKeys(genrap.ui.appLogic.mgrs.prompting.types.ParamKeyWithNames key) {
            genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys accu = genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys.EMPTY;
            for (int i = 0, n = key.size(); i < n; i++) {
                accu = accu.add(key.get(i).getKey());
            }
            return accu;
        }

        /// <summary>
        /// Pairs each prompt's name with its label in getAll order; sorting is done by the caller
        /// afterwards.
        /// </summary>
        private genrap.ui.appLogic.mgrs.prompting.types.ParamKeyWithNames getKeys(genrap.reportschema.document.ParameterPrompts @params) {
            PromptingStateFactoryFunc self = this;
            genrap.ui.appLogic.mgrs.prompting.types.ParamKeyWithNames accu = genrap.ui.appLogic.mgrs.prompting.types.ParamKeyWithNames.EMPTY;
            foreach (genrap.reportschema.document.ParamPrompt prompt in @params.getAll()) {
                ocean.common.Err.errN(prompt);
                accu = accu.add(genrap.ui.appLogic.mgrs.prompting.types.ParamKeyWithName.create(prompt.getName(), self.getLabel(prompt)));
            }
            return accu;
        }

        /// <summary>
        /// A prompt with no label shows its name instead.
        /// </summary>
        private string getLabel(genrap.reportschema.document.ParamPrompt p) {
            string tryLabel = p.tryGetLabel();
            return tryLabel != null ? tryLabel : p.getName();
        }

        /// <summary>
        /// Constant prompts are removed first, so they never appear in the fetch order handed to
        /// the data updater; the dependency sorter orders only the rest.
        /// </summary>
        private genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys getFetchOrder(genrap.reportschema.document.ParameterPrompts parameterPrompts) {
            PromptingStateFactoryFunc self = this;
            parameterPrompts = self.removeConsts(parameterPrompts);
            return genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesSorterST.getFetchOrder(parameterPrompts);
        }

        /// <summary>
        /// Builds a new set; the given set is not changed.
        /// </summary>
        private genrap.reportschema.document.ParameterPrompts removeConsts(genrap.reportschema.document.ParameterPrompts @params) {
            PromptingStateFactoryFunc self = this;
            genrap.reportschema.document.ParameterPrompts accu = genrap.reportschema.document.ParameterPrompts.EMPTY;
            foreach (genrap.reportschema.document.ParamPrompt prompt in @params.getAll()) {
                ocean.common.Err.errN(prompt);
                if (!self.isConst(prompt)) {
                    accu = accu.put(prompt);
                }
            }
            return accu;
        }

        /// <summary>
        /// A prompt counts as constant only when its display condition, its read-only condition and
        /// its type are all constant; any dynamic part makes it non-constant. For example a
        /// single-value prompt shown Always, read-only Never, with a literal default and no list is
        /// constant, while the same prompt with a WhenTrue display condition is not.
        /// </summary>
        private bool isConst(genrap.reportschema.document.ParamPrompt prompt) {
            PromptingStateFactoryFunc self = this;
            return self.isConst(prompt.getDisplayCondition()) && (self.isConst(prompt.getReadOnly()) && self.isConst(prompt.getParamType()));
        }

        /// <summary>
        /// Dispatches on the three prompt kinds; any other kind throws the error built by Err.errM,
        /// as the other overloads do for unknown variants.
        /// </summary>
        private bool isConst(genrap.reportschema.document.ParamPromptType type) {
            PromptingStateFactoryFunc self = this;
            return type.isEntity() ? self.isConst(type.asEntity()) : type.isSingleValue() ? self.isConst(type.asSingleValue()) : type.isValueList() ? self.isConst(type.asValueList()) : throw ocean.common.Err.errM(type);
        }

        /// <summary>
        /// A value list is constant only when both its default list and its new-field default are
        /// constant.
        /// </summary>
        private bool isConst(genrap.reportschema.document.ListValueParamPrompt prompt) {
            PromptingStateFactoryFunc self = this;
            return self.isConst(prompt.getDefaultValue()) && self.isConst(prompt.getDefaultValueForNewField());
        }

        /// <summary>
        /// Only an expression default is non-constant; a literal value or an unset default is
        /// constant.
        /// </summary>
        private bool isConst(genrap.reportschema.document.NewListValueDefault val) {
            return val.isExpr() ? false : val.isVal() || val.isNotSet() ? true : throw ocean.common.Err.errM(val);
        }

        /// <summary>
        /// A literal default is constant only if its list is static; None and NotSet count as
        /// constant.
        /// </summary>
        private bool isConst(genrap.reportschema.document.ListValueParamDefault val) {
            PromptingStateFactoryFunc self = this;
            return val.isVal() ? self.isConst(val.asVal()) : val.isNone() || val.isNotSet() ? true : throw ocean.common.Err.errM(val);
        }

        /// <summary>
        /// Static lists are constant, dynamic ones are not.
        /// </summary>
        private bool isConst(genrap.reportschema.document.ValueFromList list) {
            return list.isStatic() ? true : list.isDynamic() ? false : throw ocean.common.Err.errM(list);
        }

        /// <summary>
        /// A missing list counts as constant, so the result then rests only on the default value.
        /// </summary>
        private bool isConst(genrap.reportschema.document.SingleValueParamPrompt prompt) {
            PromptingStateFactoryFunc self = this;
            bool b1 = true;
            genrap.reportschema.document.ValueFromList tryFromList = prompt.tryGetFromList();
            if (tryFromList != null) {
                b1 = self.isConst(tryFromList);
            }
            return b1 && self.isConst(prompt.getDefaultValue());
        }

        /// <summary>
        /// Expression defaults are the only non-constant case; Val, None and NotSet are constant.
        /// </summary>
        private bool isConst(genrap.reportschema.document.SingleValueParamDefault val) {
            return val.isExpr() ? false : val.isVal() || val.isNone() || val.isNotSet() ? true : throw ocean.common.Err.errM(val);
        }

        /// <summary>
        /// Entity prompts are never constant, so they always remain in the fetch order.
        /// </summary>
        private bool isConst(genrap.reportschema.document.EntityParamPrompt prompt) {
            return false;
        }

        /// <summary>
        /// Never and Always are fixed, WhenTrue depends on other values and so is not constant.
        /// </summary>
        private bool isConst(genrap.reportschema.document.ParamPromptCondition cond) {
            return cond.isNever() || cond.isAllways() ? true : cond.isWhenTrue() ? false : throw ocean.common.Err.errM(cond);
        }

        /// <summary>
        /// Without createDefaultPrompt the given prompts are returned as they are (or an empty set
        /// for null). Otherwise prompts for the value parameters are added first, using the
        /// dictionary, then prompts for the entity parameters, using ufn.
        /// </summary>
        private genrap.reportschema.document.ParameterPrompts getParameterPrompts(genrap.reportschema.document.ParameterPrompts promptsOrNull, genrap.reportschema.document.RSEntityParams entityParams, genrap.odl.intf.types.query.RSQueryValueParams valueParams, bool createDefaultPrompt, genrap.ufn.intf.types.UFNames ufn) {
            genrap.reportschema.document.ParameterPrompts parameterPrompts = promptsOrNull != null ? promptsOrNull : genrap.reportschema.document.ParameterPrompts.EMPTY;
            genrap.reportschema.document.ParameterPrompts result;
            if (!createDefaultPrompt) {
                result = parameterPrompts;
            }
             else {
                parameterPrompts = genrap.ui.appLogic.mgrs.prompting.nianio.PromptingParameterFunc.addParameters(parameterPrompts, valueParams, this.dict);
                parameterPrompts = genrap.ui.appLogic.mgrs.prompting.nianio.PromptingParameterFunc.addParameters(parameterPrompts, entityParams, ufn);
                result = parameterPrompts;
            }
            return result;
        }

        /// <summary>
        /// Produces one input per prompt in getAll order, each with visibility, a none flag,
        /// editability and an initial value taken from the matching initial argument or the
        /// prompt's default.
        /// </summary>
        private genrap.ui.appLogic.mgrs.prompting.types.ParameterInputs getParameterInputs(genrap.reportschema.document.ParameterPrompts @params, genrap.odl.intf.types.query.RSQueryArgs initArgs) {
            bool bTrue = true;
            PromptingStateFactoryFunc self = this;
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputs accu = genrap.ui.appLogic.mgrs.prompting.types.ParameterInputs.EMPTY;
            foreach (genrap.reportschema.document.ParamPrompt prompt in @params.getAll()) {
                ocean.common.Err.errN(prompt);
                string name = prompt.getName();
                string label = prompt.tryGetLabel();
                if (label == null) {
                    label = name;
                }
                // Only an Always display condition starts visible; WhenTrue starts hidden.
                bool visible = getVisible(prompt.getDisplayCondition());
                // XOR with true negates the read-only result, so a prompt is editable only when
                // its read-only condition is Never; Always and WhenTrue both make it read-only.
                bool editable = self.getReadOnly(prompt.getReadOnly()) ^ bTrue;
                // Returns null when no initial argument carries this prompt's name.
                genrap.odl.intf.types.query.RSQueryArgValue valueOrNull = self.tryGetValue(prompt.getName(), initArgs, prompt.getParamType());
                bool setToNone = getSetToNone(valueOrNull, prompt.getParamType());
                // Required prompts are never set to none, whatever the argument or default says.
                if (prompt.getRequired()) {
                    setToNone = false;
                }
                genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue input = self.getInput(prompt.getParamType(), valueOrNull, editable);
                accu = accu.put(genrap.ui.appLogic.mgrs.prompting.types.ParameterInput.create(name, visible, setToNone, editable, prompt, input));
            }
            return accu;
        }

        /// <summary>
        /// An explicit argument wins: a none argument gives true and a value argument gives false.
        /// Without one, entity prompts start as none, and single-value and list prompts start as
        /// none only when their default is None or NotSet. For example a single-value prompt with
        /// an expression default and no argument gives false.
        /// </summary>
        private static bool getSetToNone(genrap.odl.intf.types.query.RSQueryArgValue valueOrNull, genrap.reportschema.document.ParamPromptType type) {
            bool result;
            if (valueOrNull != null) {
                genrap.odl.intf.types.query.RSQueryArgValue value = valueOrNull;
                result = value.isNone() ? true : value.isValue() ? false : throw ocean.common.Err.errM(value);
            }
             else if (type.isEntity()) {
                result = true;
            }
             else if (type.isSingleValue()) {
                genrap.reportschema.document.SingleValueParamDefault singleDefault = type.asSingleValue().getDefaultValue();
                result = singleDefault.isExpr() || singleDefault.isVal() ? false : singleDefault.isNone() || singleDefault.isNotSet() ? true : throw ocean.common.Err.errM(singleDefault);
            }
             else if (type.isValueList()) {
                genrap.reportschema.document.ListValueParamDefault listDefault = type.asValueList().getDefaultValue();
                result = listDefault.isVal() ? false : listDefault.isNone() || listDefault.isNotSet() ? true : throw ocean.common.Err.errM(listDefault);
            }
             else {
                throw ocean.common.Err.errM(type);
            }
            return result;
        }

        /// <summary>
        /// Builds the initial editor value for one prompt by kind; the editable flag reaches only
        /// single-value inputs.
        /// </summary>
        private genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue getInput(genrap.reportschema.document.ParamPromptType promptType, genrap.odl.intf.types.query.RSQueryArgValue valueOrNull, bool editable) {
            PromptingStateFactoryFunc self = this;
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue result;
            // Entity inputs start with an empty text, no primary key, position -1 and no candidate
            // values; a none argument leaves them this way.
            if (promptType.isEntity()) {
                genrap.ui.appLogic.mgrs.prompting.types.PrimaryKeyCombination pk = genrap.ui.appLogic.mgrs.prompting.types.PrimaryKeyCombination.EMPTY;
                string str = "";
                int strPosition = -1;
                if (valueOrNull != null) {
                    genrap.odl.intf.types.query.RSQueryArgValue value = valueOrNull;
                    if (value.isNone()) {
                    }
                     else if (value.isValue()) {
                        genrap.odl.intf.types.datatypes.DataValueArray val = value.asValue();
                        // The argument's values are printed to text and then parsed back, so the
                        // stored primary key is the one the text field would produce.
                        str = genrap.ui.appLogic.mgrs.prompting.nianio.impl.EntityValueParserFunc.pretyPrint(val);
                        pk = genrap.ui.appLogic.mgrs.prompting.nianio.impl.EntityValueParserFunc.parse(str);
                    }
                     else {
                        throw ocean.common.Err.errM(value);
                    }
                }
                genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues possibleValues = genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues.EMPTY;
                result = genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.mkEntityValue(genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind.createInputField(), str, true, strPosition, possibleValues, false, pk);
            }
             else if (promptType.isSingleValue()) {
                genrap.reportschema.document.SingleValueParamPrompt single = promptType.asSingleValue();
                result = self.createSingleParamInput(single, valueOrNull, editable);
            }
             else if (promptType.isValueList()) {
                genrap.reportschema.document.ListValueParamPrompt list = promptType.asValueList();
                genrap.odl.intf.types.datatypes.DataType type = list.getType();
                int index = 0;
                // The new-field default is computed even when an argument supplies the list,
                // because it is also stored, formatted, in the input.
                string defVal4Single = self.getDefaultValueForSingle(type, list.getDefaultValueForNewField());
                bool editState = true;
                genrap.reportschema.document.StaticValueList accu = null;
                if (valueOrNull != null) {
                    genrap.odl.intf.types.query.RSQueryArgValue valueOr4Null = valueOrNull;
                    // A none argument is handled like a missing one: the list is filled from the
                    // defaults.
                    if (valueOr4Null.isNone()) {
                        accu = self.createDefaultValues(defVal4Single, list.getDefaultValue());
                    }
                     else if (valueOr4Null.isValue()) {
                        // Argument values are copied in order; an empty argument list sets the
                        // index to -1, and any supplied value puts the input out of edit state.
                        accu = genrap.reportschema.document.StaticValueList.EMPTY;
                        genrap.odl.intf.types.datatypes.DataValueArray values = valueOr4Null.asValue();
                        for (int i = 0; i<values.size(); i++) {
                            string val = values.get(i);
                            accu = accu.add(val);
                        }
                        if (accu.size() == 0) {
                            index = -1;
                        }
                        editState = false;
                    }
                     else {
                        throw ocean.common.Err.errM(valueOr4Null);
                    }
                }
                 else {
                    accu = self.createDefaultValues(defVal4Single, list.getDefaultValue());
                }
                char decimalPoint = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.getDecimalPoint(this.dict);
                // Each list item is formatted for the data type with the dictionary's decimal
                // point; the same formatted list is passed as both lists of the input.
                accu = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.printValue(accu, type, decimalPoint);
                result = genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.mkEditableValueList(editState, genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.printValue(defVal4Single, type, decimalPoint), index, accu, accu);
            }
             else {
                throw ocean.common.Err.errM(promptType);
            }
            return result;
        }

        /// <summary>
        /// A static default list is used as it is; a dynamic default, None or NotSet yields a list
        /// holding just the given single default. For example a dynamic default with single default
        /// "0" gives the list "0".
        /// </summary>
        private genrap.reportschema.document.StaticValueList createDefaultValues(string defaultValue, genrap.reportschema.document.ListValueParamDefault r) {
            genrap.reportschema.document.StaticValueList accu = genrap.reportschema.document.StaticValueList.EMPTY;
            if (r.isVal()) {
                genrap.reportschema.document.ValueFromList val = r.asVal();
                if (val.isStatic()) {
                    accu = val.asStatic();
                }
                 else if (val.isDynamic()) {
                    accu = accu.add(defaultValue);
                }
                 else {
                    throw ocean.common.Err.errM(val);
                }
            }
             else if (r.isNone() || r.isNotSet()) {
                accu = accu.add(defaultValue);
            }
             else {
                throw ocean.common.Err.errM(r);
            }
            return accu;
        }

        /// <summary>
        /// A literal new-field default is used as given; an expression or unset default falls back
        /// to the type's default from the dictionary, so the expression itself is not evaluated
        /// here.
        /// </summary>
        private string getDefaultValueForSingle(genrap.odl.intf.types.datatypes.DataType type, genrap.reportschema.document.NewListValueDefault defaultValueForNewField) {
            string result;
            if (defaultValueForNewField.isVal()) {
                result = defaultValueForNewField.asVal();
            }
             else if (defaultValueForNewField.isExpr() || defaultValueForNewField.isNotSet()) {
                result = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.getDefaultValue(type, this.dict);
            }
             else {
                throw ocean.common.Err.errM(defaultValueForNewField);
            }
            return result;
        }

        /// <summary>
        /// Picks the starting text from the argument or the default, then builds a boolean,
        /// free-text or list-backed input by data type. A supplied value also turns edit state off.
        /// </summary>
        private genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue createSingleParamInput(genrap.reportschema.document.SingleValueParamPrompt singleVal, genrap.odl.intf.types.query.RSQueryArgValue valueOrNull, bool editable) {
            PromptingStateFactoryFunc self = this;
            bool editState = true;
            genrap.odl.intf.types.query.RSQueryArgValue valueOr4Null = valueOrNull;
            genrap.odl.intf.types.datatypes.DataType type = singleVal.getType();
            string sVal;
            if (valueOr4Null != null) {
                if (valueOr4Null.isNone()) {
                    // A none argument uses the same default as a missing argument.
                    sVal = self.getDefaultValueForSingle(type, singleVal.getDefaultValue());
                }
                 else if (valueOr4Null.isValue()) {
                    genrap.odl.intf.types.datatypes.DataValueArray val = valueOr4Null.asValue();
                    // A single-value argument must carry exactly one value; otherwise Err.ensure
                    // is called with false.
                    ocean.common.Err.ensure(val.size() == 1);
                    sVal = val.get(0);
                    editState = false;
                }
                 else {
                    throw ocean.common.Err.errM(valueOr4Null);
                }
            }
             else {
                sVal = self.getDefaultValueForSingle(type, singleVal.getDefaultValue());
            }
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue result;
            if (type.isBoolean()) {
                genrap.ui.appLogic.mgrs.prompting.types.BooleanValue boolVal;
                // Matching ignores case, so "True" and "TRUE" give true; any other text, the empty
                // string included, gives false.
                if (sVal.ToLower().Equals("true")) {
                    boolVal = genrap.ui.appLogic.mgrs.prompting.types.BooleanValue.createTrue();
                }
                 else {
                    boolVal = genrap.ui.appLogic.mgrs.prompting.types.BooleanValue.createFalse();
                }
                result = genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.mkBooleanValue(editState, boolVal, editable);
            }
             else if (type.isInteger() || type.isDecimal() || type.isString() || type.isDatetime()) {
                char decimalPoint = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.getDecimalPoint(this.dict);
                // Null here means the prompt has no list at all, which is different from the empty
                // list returned for a dynamic list.
                genrap.reportschema.document.StaticValueList valList = self.tryGetFromList(singleVal.tryGetFromList());
                if (valList == null) {
                    // Free-text inputs hold the current text twice (the two text slots of the
                    // input) plus the formatted default.
                    string defVal4Single = self.getDefaultValueForSingle(type, singleVal.getDefaultValue());
                    sVal = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.printValue(sVal, type, decimalPoint);
                    defVal4Single = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.printValue(defVal4Single, type, decimalPoint);
                    result = genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.mkSingleValue(editState, editable, sVal, sVal, defVal4Single);
                }
                 else {
                    // A current value that is not in the list is put at the front and selected.
                    // Example: list A, B with value C becomes C, A, B with index 0; value B keeps
                    // the list and selects index 1. A dynamic list starts empty, so it becomes
                    // just the current value.
                    int index = valList.find(sVal);
                    if (index == -1) {
                        index = 0;
                        valList = valList.insert(0, sVal);
                    }
                    valList = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.printValue(valList, type, decimalPoint);
                    result = genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.mkSingleValueFromList(editState, index, valList, false);
                }
            }
             else {
                // Error-typed parameters throw through Err.err, every other unsupported type
                // through Err.errM.
                if (type.isError()) {
                    throw ocean.common.Err.err();
                }
                throw ocean.common.Err.errM(type);
            }
            return result;
        }

        /// <summary>
        /// Expression, None and NotSet defaults all use the type's default from the dictionary;
        /// only a literal Val is taken as written.
        /// </summary>
        private string getDefaultValueForSingle(genrap.odl.intf.types.datatypes.DataType type, genrap.reportschema.document.SingleValueParamDefault def) {
            string result;
            if (def.isExpr()) {
                result = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.getDefaultValue(type, this.dict);
            }
             else if (def.isVal()) {
                result = def.asVal();
            }
             else if (def.isNone() || def.isNotSet()) {
                result = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingArgFunc.getDefaultValue(type, this.dict);
            }
             else {
                throw ocean.common.Err.errM(def);
            }
            return result;
        }

        /// <summary>
        /// Returns null when there is no list, the static items for a static list, and an empty
        /// list for a dynamic one, whose items are not known at this point.
        /// </summary>
        private genrap.reportschema.document.StaticValueList tryGetFromList(genrap.reportschema.document.ValueFromList listOrNull) {
            genrap.reportschema.document.StaticValueList result;
            if (listOrNull != null) {
                genrap.reportschema.document.ValueFromList list = listOrNull;
                result = list.isStatic() ? list.asStatic() : list.isDynamic() ? genrap.reportschema.document.StaticValueList.EMPTY : throw ocean.common.Err.errM(list);
            }
             else {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Converts the matching argument to a value by prompt kind: entity arguments are read
        /// against the column types looked up in the schema for the entity's name, and value
        /// arguments against the prompt's data type, flagged as a list for list prompts. Without a
        /// matching argument the result is null for every kind.
        /// </summary>
        private genrap.odl.intf.types.query.RSQueryArgValue tryGetValue(string name, genrap.odl.intf.types.query.RSQueryArgs initArgs, genrap.reportschema.document.ParamPromptType type) {
            genrap.odl.intf.types.query.RSQueryArg arg = tryGetQueryArg(initArgs, name);
            genrap.odl.intf.types.query.RSQueryArgValue result;
            if (type.isEntity()) {
                if (arg != null) {
                    genrap.odl.intf.types.expr.EntityRef etype = type.asEntity().getType();
                    genrap.odl.intf.types.datatypes.DataTypeArray dataTypes = genrap.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(this.oddlSchema, etype.getEntityName());
                    genrap.odl.intf.types.query.RSQueryArgValue value = genrap.odl.intf.types.query.RSQueryArgHelper.getEntityArgValue(arg, dataTypes);
                    result = value;
                }
                 else {
                    result = null;
                }
            }
             else if (type.isSingleValue()) {
                if (arg != null) {
                    genrap.odl.intf.types.query.RSQueryArgValue val = genrap.odl.intf.types.query.RSQueryArgHelper.getValueArgValue(arg, convertDataType(type.asSingleValue().getType(), false));
                    result = val;
                }
                 else {
                    result = null;
                }
            }
             else if (type.isValueList()) {
                if (arg != null) {
                    genrap.odl.intf.types.query.RSQueryArgValue val = genrap.odl.intf.types.query.RSQueryArgHelper.getValueArgValue(arg, convertDataType(type.asValueList().getType(), true));
                    result = val;
                }
                 else {
                    result = null;
                }
            }
             else {
                throw ocean.common.Err.errM(type);
            }
            return result;
        }

        /// <summary>
        /// Linear search returning the first argument with exactly the given name (ordinal,
        /// case-sensitive string comparison), or null when none matches; later duplicates are
        /// ignored.
        /// </summary>
        private static genrap.odl.intf.types.query.RSQueryArg tryGetQueryArg(genrap.odl.intf.types.query.RSQueryArgs initArgs, string name) {
            for (int i = 0; i<initArgs.size(); i++) {
                genrap.odl.intf.types.query.RSQueryArg arg = initArgs.get(i);
                if (genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(arg).Equals(name)) {
                    return arg;
                }
            }
            return null;
        }

        /// <summary>
        /// WhenTrue is treated as read-only for the initial state, the same as Always.
        /// </summary>
        private bool getReadOnly(genrap.reportschema.document.ParamPromptCondition readOnly) {
            return readOnly.isNever() ? false : readOnly.isAllways() ? true : readOnly.isWhenTrue() ? true : throw ocean.common.Err.errM(readOnly);
        }

        /// <summary>
        /// WhenTrue is treated as hidden for the initial state, the same as Never.
        /// </summary>
        private static bool getVisible(genrap.reportschema.document.ParamPromptCondition displayCondition) {
            return displayCondition.isNever() ? false : displayCondition.isAllways() ? true : displayCondition.isWhenTrue() ? false : throw ocean.common.Err.errM(displayCondition);
        }

        /// <summary>
        /// The flag distinguishes list prompts from single-value prompts when reading argument
        /// values.
        /// </summary>
        private static genrap.odl.intf.types.query.ParamDataType convertDataType(genrap.odl.intf.types.datatypes.DataType type, bool isList) {
            return genrap.odl.intf.types.query.ParamDataType.create(type, isList);
        }
    }
}
