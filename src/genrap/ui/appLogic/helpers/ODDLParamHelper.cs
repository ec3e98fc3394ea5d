/*
 * Computes the query arguments for one entity parameter of a report. The value comes either from
 * comma-separated text typed by the user or from stepping through the values a data source offers:
 * first, previous, next or last. Each path produces an OddlParameterArray and turns it into an
 * entity query argument, using the dialog parameters that QueryParamsHelper derives from the
 * schema. That argument then replaces the one in the existing RSQueryArgs under the entry's key.
 * Results come back as an RSQueryArgsOrError holding new arguments, a localized error message or a
 * not-found marker. Text written by escape splits back through the private splitter into the same
 * values, apart from surrounding whitespace, which the splitter trims.
 */
using System;
using com.ms.vjsharp.lang;

using com.ms.vjsharp.cor;

using ocean.common;

namespace genrap.ui.appLogic.helpers {
    
    
    /// <summary>
    /// Holds no state: every member is static and works only on its arguments.
    /// </summary>
    public class ODDLParamHelper {
        
        /// <summary>
        /// The default is the data source's first value for the entity, so what args currently
        /// holds for this entry has no influence on it.
        /// </summary>
        public static genrap.ui.appLogic.helpers.types.RSQueryArgsOrError getDefaultRSQueryArgs(genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.ODDLDataSource dataSource, genrap.ui.lang.Dictionary dictionary) {
            return genrap.ui.appLogic.helpers.ODDLParamHelper.getFirstRSQueryArgs(args, @ref, oddl, dataSource, dictionary);
        }
        
        /// <summary>
        /// The text must split into exactly as many pieces as the entity has dialog parameters. The
        /// one exception is the empty string, which becomes an empty parameter array without that
        /// count check and is left to toRSQueryArg to accept or reject.
        /// </summary>
        public static genrap.ui.appLogic.helpers.types.RSQueryArgsOrError getSpecifiedRSQueryArgs(genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, String values, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.ui.lang.Dictionary dictionary) {
            genrap.odl.intf.types.parameters.OddlParameterArray paramsOrNull = genrap.ui.appLogic.helpers.ODDLParamHelper.tryParseParamValue(values, @ref, oddl);
            genrap.ui.appLogic.helpers.types.RSQueryArgsOrError result;
            // For non-empty text, null comes only from a piece count that differs from the dialog
            // parameter count. That is why the general message and the count-specific message are
            // joined with a space.
            if (paramsOrNull == null) {
                result = genrap.ui.appLogic.helpers.types.RSQueryArgsOrError.createError(new java.lang.StringBuffer().append(dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getIncorrectParameters()).get()).append(" ").append(dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getIncorrectParametersNumber()).get()).ToString());
            }
            else {
                genrap.ui.appLogic.helpers.types.RSQueryArgOrError resultArgs = genrap.ui.appLogic.helpers.ODDLParamHelper.toRSQueryArg(@ref, paramsOrNull, oddl, dictionary);
                if (resultArgs.isArg()) {
                    result = genrap.ui.appLogic.helpers.types.RSQueryArgsOrError.createArgs(genrap.ui.appLogic.helpers.QueryParamsHelper.replaceRSQueryArg(args, resultArgs.asArg()));
                }
                else {
                    // Unlike the stepping methods, a conversion error here reaches the caller as
                    // an error result instead of leaving args unchanged.
                    if (resultArgs.isError()) {
                        result = genrap.ui.appLogic.helpers.types.RSQueryArgsOrError.createError(resultArgs.asError());
                    }
                    else {
                        // Any variant other than arg or error is unexpected and throws.
                        throw ocean.common.Err.errM(resultArgs);
                    }
                }
            }
            return result;
        }
        
        public static genrap.ui.appLogic.helpers.types.RSQueryArgsOrError getFirstRSQueryArgs(genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.ODDLDataSource dataSource, genrap.ui.lang.Dictionary dictionary) {
            genrap.odl.intf.types.parameters.OddlParameterArrayOption @params = dataSource.getFirstArgValue(genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref), oddl);
            return genrap.ui.appLogic.helpers.ODDLParamHelper.getQueryArgsOrError(@params, args, @ref, oddl, dictionary);
        }
        
        /// <summary>
        /// Steps back from the value args currently holds for this entry. Without a usable current
        /// value it starts at the data source's first value. If getPreviousArgValue answers with an
        /// empty parameter array, it also falls back to the first value.
        /// </summary>
        public static genrap.ui.appLogic.helpers.types.RSQueryArgsOrError getPreviousRSQueryArgs(genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.ODDLDataSource dataSource, genrap.ui.lang.Dictionary dictionary) {
            genrap.odl.intf.types.parameters.OddlParameterArray currentOrNull = genrap.ui.appLogic.helpers.ODDLParamHelper.tryGetCurrentValue(args, @ref, oddl);
            genrap.odl.intf.types.parameters.OddlParameterArrayOption @params;
            if (currentOrNull == null) {
                @params = dataSource.getFirstArgValue(genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref), oddl);
            }
            else {
                @params = dataSource.getPreviousArgValue(currentOrNull, genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref), oddl);
                if (@params.isParam()) {
                    if (@params.asParam().size() == 0) {
                        @params = dataSource.getFirstArgValue(genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref), oddl);
                    }
                }
                else {
                    // Error, not-found and cancel answers are passed on unchanged, and
                    // getQueryArgsOrError turns them into a result. Any other variant throws.
                    if (@params.isError() || @params.isNotFound() || @params.isCancel()) {
                    }
                    else {
                        throw ocean.common.Err.err();
                    }
                }
            }
            return genrap.ui.appLogic.helpers.ODDLParamHelper.getQueryArgsOrError(@params, args, @ref, oddl, dictionary);
        }
        
        /// <summary>
        /// Mirrors getPreviousRSQueryArgs in the forward direction. With no usable current value it
        /// starts from the last value, not the first, and an empty answer from getNextArgValue also
        /// falls back to the last value.
        /// </summary>
        public static genrap.ui.appLogic.helpers.types.RSQueryArgsOrError getNextRSQueryArgs(genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.ODDLDataSource dataSource, genrap.ui.lang.Dictionary dictionary) {
            genrap.odl.intf.types.parameters.OddlParameterArray currentOrNull = genrap.ui.appLogic.helpers.ODDLParamHelper.tryGetCurrentValue(args, @ref, oddl);
            genrap.odl.intf.types.parameters.OddlParameterArrayOption @params;
            if (currentOrNull == null) {
                @params = dataSource.getLastArgValue(genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref), oddl);
            }
            else {
                @params = dataSource.getNextArgValue(currentOrNull, genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref), oddl);
                if (@params.isParam()) {
                    if (@params.asParam().size() == 0) {
                        @params = dataSource.getLastArgValue(genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref), oddl);
                    }
                }
                else {
                    // As in the backward case, these three variants go on to getQueryArgsOrError
                    // and anything else throws.
                    if (@params.isError() || @params.isNotFound() || @params.isCancel()) {
                    }
                    else {
                        throw ocean.common.Err.err();
                    }
                }
            }
            return genrap.ui.appLogic.helpers.ODDLParamHelper.getQueryArgsOrError(@params, args, @ref, oddl, dictionary);
        }
        
        /// <summary>
        /// Ignores the current contents of args and always asks the data source for its last value.
        /// </summary>
        public static genrap.ui.appLogic.helpers.types.RSQueryArgsOrError getLastRSQueryArgs(genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.ODDLDataSource dataSource, genrap.ui.lang.Dictionary dictionary) {
            genrap.odl.intf.types.parameters.OddlParameterArrayOption @params = dataSource.getLastArgValue(genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref), oddl);
            return genrap.ui.appLogic.helpers.ODDLParamHelper.getQueryArgsOrError(@params, args, @ref, oddl, dictionary);
        }
        
        /// <summary>
        /// When conversion failed, the error is only logged and the original args come back
        /// unchanged. A bad value reached by stepping therefore never becomes an error result.
        /// </summary>
        private static genrap.odl.intf.types.query.RSQueryArgs replaceRSQueryArgOrError(genrap.odl.intf.types.query.RSQueryArgs args, genrap.ui.appLogic.helpers.types.RSQueryArgOrError resultArgs) {
            genrap.odl.intf.types.query.RSQueryArgs result;
            if (resultArgs.isArg()) {
                result = genrap.ui.appLogic.helpers.QueryParamsHelper.replaceRSQueryArg(args, resultArgs.asArg());
            }
            else {
                if (resultArgs.isError()) {
                    ocean.common.Err.info("Error arg");
                    result = args;
                }
                else {
                    throw ocean.common.Err.errM(resultArgs);
                }
            }
            return result;
        }
        
        /// <summary>
        /// The schema's dialog parameters give the expected labels and types, and
        /// tryToDialogParamValues checks and converts the parameter array against them. The
        /// converted values become an RSQueryArgValue, stored as an entity argument under the
        /// entry's key with the entity's argument type.
        /// </summary>
        private static genrap.ui.appLogic.helpers.types.RSQueryArgOrError toRSQueryArg(genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.parameters.OddlParameterArray parameterArray, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.ui.lang.Dictionary dictionary) {
            genrap.odl.intf.types.query.DialogParams @params = genrap.ui.appLogic.helpers.QueryParamsHelper.getDialogParams(genrap.odl.intf.types.expr.EntityRef.create(genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref)), oddl);
            genrap.ui.appLogic.helpers.types.DialogParamValuesOrError valuesOrErr = genrap.ui.appLogic.helpers.QueryParamsHelper.tryToDialogParamValues(@ref, oddl, parameterArray, @params, dictionary);
            genrap.ui.appLogic.helpers.types.RSQueryArgOrError result;
            if (valuesOrErr.isValues()) {
                genrap.odl.intf.types.query.RSQueryArgValue val = genrap.ui.appLogic.helpers.QueryParamsHelper.getRSQueryArgValue(valuesOrErr.asValues(), genrap.odl.intf.types.expr.EntityRef.create(genrap.ui.appLogic.helpers.ODDLParamHelper.getEntityName(@ref)), oddl);
                result = genrap.ui.appLogic.helpers.types.RSQueryArgOrError.createArg(genrap.odl.intf.types.query.RSQueryArgHelper.createEntityArg(@ref.key, val, genrap.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, @ref.value.getRef().getEntityName())));
            }
            else {
                if (valuesOrErr.isError()) {
                    result = genrap.ui.appLogic.helpers.types.RSQueryArgOrError.createError(valuesOrErr.asError());
                }
                else {
                    throw ocean.common.Err.errM(valuesOrErr);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Every data source and schema lookup in this class is keyed by the entity name of the
        /// entry's referenced entity.
        /// </summary>
        private static String getEntityName(genrap.reportschema.document.RSEntityParams.Entry @ref) {
            genrap.reportschema.document.RSEntityParam entityOrNull = @ref.value;
            if (entityOrNull == null) {
                ocean.common.Err.err();
            }
            return entityOrNull.getRef().getEntityName();
        }
        
        /// <summary>
        /// Recovers the entry's current value from args as a parameter array. It returns null when
        /// the entity has no dialog parameters, no argument carries the entry's key, that argument
        /// holds no value, or its value count differs from the parameter count.
        /// </summary>
        private static genrap.odl.intf.types.parameters.OddlParameterArray tryGetCurrentValue(genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
            genrap.odl.intf.types.query.DialogParams argTypes = genrap.ui.appLogic.helpers.QueryParamsHelper.getDialogParams(genrap.odl.intf.types.expr.EntityRef.create(@ref.value.getRef().getEntityName()), oddl);
            genrap.odl.intf.types.parameters.OddlParameterArray result;
            if (argTypes.size() == 0) {
                result = null;
            }
            else {
                String argName = @ref.key;
                // Only the first argument whose name equals the key is examined, because the
                // method returns from inside the loop.
                for (int i = 0; i < args.size(); ++i) {
                    System.String actName = genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(args.get(i));
                    if (actName.Equals(argName)) {
                        genrap.odl.intf.types.query.RSQueryArgValue val = genrap.odl.intf.types.query.RSQueryArgHelper.getEntityArgValue(args.get(i), genrap.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, @ref.value.getRef().getEntityName()));
                        if (val.isNone()) {
                            result = null;
                        }
                        else {
                            if (val.isValue()) {
                                genrap.odl.intf.types.datatypes.DataValueArray dataValueArray = val.asValue();
                                if (dataValueArray.size() != argTypes.size()) {
                                    result = null;
                                }
                                else {
                                    // Value j is paired with the label and type of the j-th dialog
                                    // parameter, so stored values must follow the schema's
                                    // parameter order.
                                    genrap.odl.intf.types.parameters.OddlParameterArray param = genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY;
                                    for (int j = 0; j < dataValueArray.size(); ++j) {
                                        genrap.odl.intf.types.query.DialogParam p = argTypes.get(j);
                                        param = param.add(genrap.odl.intf.types.parameters.OddlParameter.create(p.getLabel(), dataValueArray.get(j), p.getType()));
                                    }
                                    result = param;
                                }
                            }
                            else {
                                throw ocean.common.Err.errM(val);
                            }
                        }
                        return result;
                    }
                }
                result = null;
            }
            return result;
        }
        
        /// <summary>
        /// Collects each dialog parameter's data type, keeping their order.
        /// </summary>
        private static genrap.odl.intf.types.datatypes.DataTypeArray extractDataType(genrap.odl.intf.types.query.DialogParams dialogParams) {
            genrap.odl.intf.types.datatypes.DataTypeArray result = genrap.odl.intf.types.datatypes.DataTypeArray.EMPTY;
            {
                int i = 0;
                for (; i < dialogParams.size(); ++i) {
                    result = result.add(dialogParams.get(i).getType());
                }
            }
            return result;
        }
        
        /// <summary>
        /// Turns user text into parameters matched by position to the entity's dialog parameters.
        /// For example, with two parameters "10, x" gives two parameters, while "10" or "10, x, y"
        /// gives null.
        /// </summary>
        private static genrap.odl.intf.types.parameters.OddlParameterArray tryParseParamValue(String values, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
            genrap.odl.intf.types.query.DialogParams argTypes = genrap.ui.appLogic.helpers.QueryParamsHelper.getDialogParams(genrap.odl.intf.types.expr.EntityRef.create(@ref.value.getRef().getEntityName()), oddl);
            genrap.odl.intf.types.parameters.OddlParameterArray result;
            if (values.Equals("")) {
                result = genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY;
            }
            else {
                System.String[] stringValue = tryParseStringArgValue(values);
                if (stringValue != null) {
                    if (stringValue.Length != argTypes.size()) {
                        result = null;
                    }
                    else {
                        genrap.odl.intf.types.parameters.OddlParameterArray param = genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY;
                        for (int i = 0; i < stringValue.Length; ++i) {
                            genrap.odl.intf.types.query.DialogParam p = argTypes.get(i);
                            param = param.add(genrap.odl.intf.types.parameters.OddlParameter.create(p.getLabel(), stringValue[i], p.getType()));
                        }
                        result = param;
                    }
                }
                else {
                    result = null;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Splits on commas not escaped by a backslash, and a backslash makes the next character
        /// literal. A lone backslash at the very end is kept. A comma in the last position starts
        /// no new piece, so "a," gives ["a"], while ",a" gives ["", "a"]. Pieces are trimmed after
        /// unescaping, so "a\,b, c" gives ["a,b", "c"]. Returns null only for null or empty input.
        /// </summary>
        private static System.String[] tryParseStringArgValue(System.String valueOrNull) {
            if (valueOrNull == null || valueOrNull.Equals("")) {
                return null;
            }
            else {
                System.Collections.ArrayList tmpResp = new System.Collections.ArrayList();
                int i = 0;
                System.Text.StringBuilder value = new System.Text.StringBuilder("");
                while (i < valueOrNull.Length) {
                    if (valueOrNull[i] == '\\') {
                        if (i + 1 == valueOrNull.Length) {
                            value.Append('\\');
                        }
                        else {
                            value.Append(valueOrNull[i + 1]);
                        }
                        // Skipping two characters consumes the escaped character, so an escaped
                        // comma never reaches the separator branch.
                        i += 2;
                    }
                    else if (valueOrNull[i] == ',') {
                        if (i + 1 < valueOrNull.Length) {
                            tmpResp.Add(value.ToString());
                            value = new System.Text.StringBuilder("");
                        }
                        ++i;
                    }
                    else {
                        value.Append(valueOrNull[i]);
                        ++i;
                    }
                }
                // The piece being built when the text ends is always added, so non-empty input
                // gives at least one element.
                tmpResp.Add(value.ToString());
                System.String[] result = new System.String[tmpResp.Count];
                Object[] tmp = tmpResp.ToArray();
                {
                    int j = 0;
                    for (; j < result.Length; ++j) {
                        result[j] = ((System.String)tmp[j]).Trim();
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Puts a backslash before each backslash and comma, so "a,b\c" becomes "a\,b\\c". Values
        /// joined with commas after this can be split apart again by tryParseStringArgValue.
        /// </summary>
        public static System.String escape(System.String str) {
            System.Text.StringBuilder res = new System.Text.StringBuilder("");
            {
                int i = 0;
                for (; i < str.Length; ++i) {
                    if (str[i] == '\\') {
                        res.Append('\\');
                    }
                    else {
                        if (str[i] == ',') {
                            res.Append('\\');
                        }
                    }
                    res.Append(str[i]);
                }
            }
            return res.ToString();
        }
        
        /// <summary>
        /// Maps a data-source answer to a result. An error becomes the localized
        /// incorrect-parameters message, and not-found and cancel both become a not-found result. A
        /// parameter array replaces the entry's argument, or leaves args unchanged if conversion
        /// fails.
        /// </summary>
        private static genrap.ui.appLogic.helpers.types.RSQueryArgsOrError getQueryArgsOrError(genrap.odl.intf.types.parameters.OddlParameterArrayOption parameterArrayOpt, genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.ui.lang.Dictionary dictionary) {
            genrap.ui.appLogic.helpers.types.RSQueryArgsOrError result;
            if (parameterArrayOpt.isError()) {
                result = genrap.ui.appLogic.helpers.types.RSQueryArgsOrError.createError((String)dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getIncorrectParameters()).get());
            }
            else {
                if (parameterArrayOpt.isParam()) {
                    result = genrap.ui.appLogic.helpers.types.RSQueryArgsOrError.createArgs(genrap.ui.appLogic.helpers.ODDLParamHelper.replaceRSQueryArgOrError(args, genrap.ui.appLogic.helpers.ODDLParamHelper.toRSQueryArg(@ref, parameterArrayOpt.asParam(), oddl, dictionary)));
                }
                else {
                    if (parameterArrayOpt.isNotFound()) {
                        result = genrap.ui.appLogic.helpers.types.RSQueryArgsOrError.createNotFound();
                    }
                    else {
                        if (parameterArrayOpt.isCancel()) {
                            result = genrap.ui.appLogic.helpers.types.RSQueryArgsOrError.createNotFound();
                        }
                        else {
                            throw ocean.common.Err.err();
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the value parameters from the object that getRs gives for the option's logic.
        /// When the option holds no logic it returns null, and any other variant throws.
        /// </summary>
        public static genrap.odl.intf.types.query.RSQueryValueParams tryGetValueParams(genrap.logic.intf.appliers.LogicOption logicOption) {
            genrap.odl.intf.types.query.RSQueryValueParams result;
            if (logicOption.isNone()) {
                result = null;
            }
            else {
                if (logicOption.isLogic()) {
                    result = logicOption.asLogic().getRs().getValueParams();
                }
                else {
                    throw ocean.common.Err.errM(logicOption);
                }
            }
            return result;
        }
    }
}
