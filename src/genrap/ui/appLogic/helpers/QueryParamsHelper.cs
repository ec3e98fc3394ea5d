/*
 * Derives the key-column parameters of a report entity from the schema's XML or SQL mapping, and
 * converts between dialog values, query-argument values and argument lists. getDialogParams and
 * getDialogEmptyParamValues read the mapping the same way to find the primary key columns.
 * tryToDialogParamValues checks each user value against its column type with the shared validator,
 * and mkArgValue wraps the checked values into an argument value. replaceRSQueryArg then puts the
 * finished argument into the list by name. Lists are built through add and remove calls whose
 * returned lists are assigned back, so each step continues with the list that the call returned.
 */
using System;
using com.ms.vjsharp.lang;

using com.ms.vjsharp.cor;

using ocean.common;
using genrap.odl.intf.types.erschema;

using genrap.odl.intf;

namespace genrap.ui.appLogic.helpers {
    
    
    public class QueryParamsHelper {
        
        /// <summary>
        /// One validator is created once for the class and used for every type check.
        /// </summary>
        private static readonly genrap.odl.intf.ODLValidatorIntf odlValidator = genrap.odl.ODLFactory.createValidator();
        
        /// <summary>
        /// Builds one dialog parameter for each primary key column, in column order, from the XML
        /// or SQL mapping. An entity missing from the SQL mapping gives no parameters, and any
        /// other kind of mapping raises an error.
        /// </summary>
        public static genrap.odl.intf.types.query.DialogParams getDialogParams(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
            // pkCols is assigned in both the XML and the SQL branch before the final call; the SQL
            // branch instead returns early when the entity has no mapping.
            genrap.odl.intf.types.erschema.PKColumns pkCols;
            genrap.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
            if (mapping.isXml()) {
                genrap.odl.intf.types.erschema.EntitiesXMLMapping ents = mapping.asXml().getEntities();
                pkCols = genrap.odl.intf.types.query.RSQueryArgHelper.getXMLPKColumns(entity, ents);
            }
            else {
                if (mapping.isSql()) {
                    genrap.odl.intf.types.erschema.SQLMapping jcmap = mapping.asSql();
                    genrap.odl.intf.types.erschema.EntitySQLMapping entityMapping = jcmap.getEntities().tryGet(entity.getEntityName());
                    if (entityMapping == null) {
                        return genrap.odl.intf.types.query.DialogParams.EMPTY;
                    }
                    pkCols = entityMapping.getPkCols();
                }
                else {
                    // Only XML and SQL mappings are handled here; the XML branch has no matching
                    // empty-list shortcut for an unknown entity.
                    throw ocean.common.Err.err();
                }
            }
            return genrap.ui.appLogic.helpers.QueryParamsHelper.getDialogParams(pkCols);
        }
        
        /// <summary>
        /// Adds one DialogParam per key column, so index i of the result describes key column i;
        /// tryToDialogParamValues, tryParseParamValue and tryGetCurrentValue all pair values with
        /// these entries by position.
        /// </summary>
        private static genrap.odl.intf.types.query.DialogParams getDialogParams(genrap.odl.intf.types.erschema.PKColumns pkCols) {
            genrap.odl.intf.types.query.DialogParams result = genrap.odl.intf.types.query.DialogParams.EMPTY;
            {
                int i = 0;
                for (; i < pkCols.size(); ++i) {
                    result = result.add(genrap.ui.appLogic.helpers.QueryParamsHelper.getDialogParam(pkCols.get(i)));
                }
            }
            return result;
        }
        
        /// <summary>
        /// The parameter takes the column's data type, and the key of its attribute reference
        /// becomes the label that later goes into each OddlParameter.
        /// </summary>
        private static genrap.odl.intf.types.query.DialogParam getDialogParam(genrap.odl.intf.types.erschema.PKColumn col) {
            genrap.odl.intf.types.datatypes.DataType type = col.getErType();
            return genrap.odl.intf.types.query.DialogParam.create(type, col.getAttrRef().getKey());
        }
        
        /// <summary>
        /// The entity and schema arguments are not used, so the result depends only on the values;
        /// for example, values "1" and "a" give an argument value holding those two values in that
        /// order.
        /// </summary>
        public static genrap.odl.intf.types.query.RSQueryArgValue getRSQueryArgValue(genrap.odl.intf.types.query.DialogParamValues values, genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
            return genrap.ui.appLogic.helpers.QueryParamsHelper.mkArgValue(values);
        }
        
        /// <summary>
        /// Copies each dialog value in order; an empty values list still gives a value with an
        /// empty array rather than a none value.
        /// </summary>
        private static genrap.odl.intf.types.query.RSQueryArgValue mkArgValue(genrap.odl.intf.types.query.DialogParamValues values) {
            genrap.odl.intf.types.datatypes.DataValueArray argValues = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
            {
                int i = 0;
                for (; i < values.size(); ++i) {
                    argValues = argValues.add(values.get(i));
                }
            }
            return genrap.odl.intf.types.query.RSQueryArgValue.createValue(argValues);
        }
        
        /// <summary>
        /// Works the other way from mkArgValue: a none argument gives an empty list, a value
        /// argument gives its data values in order, and any other state raises an error. The entity
        /// and schema are not read.
        /// </summary>
        public static genrap.odl.intf.types.query.DialogParamValues getDialogParamValues(genrap.odl.intf.types.query.RSQueryArgValue arg, genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
            genrap.odl.intf.types.query.DialogParamValues result = genrap.odl.intf.types.query.DialogParamValues.EMPTY;
            if (arg.isNone()) {
            }
            else {
                if (arg.isValue()) {
                    genrap.odl.intf.types.datatypes.DataValueArray values = arg.asValue();
                    {
                        int i = 0;
                        for (; i < values.size(); ++i) {
                            result = result.add(values.get(i));
                        }
                    }
                }
                else {
                    throw ocean.common.Err.errM(arg);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Gives one empty string for each key column, so an empty argument still has the column
        /// count expected by tryGetCurrentValue.
        /// </summary>
        public static genrap.odl.intf.types.query.DialogParamValues getDialogEmptyParamValues(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
            // Uses the same mapping lookup as getDialogParams, but only pkCols.size() is used
            // afterwards, so the column types are not read here.
            genrap.odl.intf.types.erschema.PKColumns pkCols;
            genrap.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
            if (mapping.isXml()) {
                pkCols = genrap.odl.intf.types.query.RSQueryArgHelper.getXMLPKColumns(entity, mapping.asXml().getEntities());
            }
            else {
                if (mapping.isSql()) {
                    genrap.odl.intf.types.erschema.SQLMapping jcmap = mapping.asSql();
                    genrap.odl.intf.types.erschema.EntitySQLMapping entityMapping = jcmap.getEntities().tryGet(entity.getEntityName());
                    if (entityMapping == null) {
                        return genrap.odl.intf.types.query.DialogParamValues.EMPTY;
                    }
                    pkCols = entityMapping.getPkCols();
                }
                else {
                    throw ocean.common.Err.err();
                }
            }
            return genrap.ui.appLogic.helpers.QueryParamsHelper.mkEmptyValues(pkCols.size());
        }
        
        /// <summary>
        /// For size 3 the result is three empty strings; a size of zero gives the empty list.
        /// </summary>
        private static genrap.odl.intf.types.query.DialogParamValues mkEmptyValues(int size) {
            genrap.odl.intf.types.query.DialogParamValues result = genrap.odl.intf.types.query.DialogParamValues.EMPTY;
            {
                int i = 0;
                for (; i < size; ++i) {
                    result = result.add("");
                }
            }
            return result;
        }
        
        public static genrap.ui.appLogic.helpers.types.DialogParamValuesOrError tryToDialogParamValues(genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.types.parameters.OddlParameterArray array, genrap.odl.intf.types.query.DialogParams @params, genrap.ui.lang.Dictionary dictionary) {
            genrap.odl.intf.types.query.DialogParamValues values = genrap.odl.intf.types.query.DialogParamValues.EMPTY;
            genrap.ui.appLogic.helpers.types.DialogParamValuesOrError result;
            // An empty array skips type checking and becomes one empty string per key column; this
            // is the path taken by getSpecifiedRSQueryArgs when the user types empty text.
            if (array.size() == 0) {
                values = genrap.ui.appLogic.helpers.QueryParamsHelper.getDialogEmptyParamValues(@ref.value.getRef(), oddl);
            }
            else {
                {
                    int i = 0;
                    // params.get(i) assumes params has at least array.size() entries; for typed
                    // text, tryParseParamValue makes sure of this by rejecting any count that
                    // differs from the column count.
                    int @length = array.size();
                    for (; i < @length; ++i) {
                        System.String value = array.get(i).getValue();
                        values = values.add(value);
                        genrap.odl.intf.types.datatypes.DataType type = @params.get(i).getType();
                        // The value is added before the check, but on failure only the error is
                        // returned and the partial values are dropped.
                        if (!genrap.ui.appLogic.helpers.QueryParamsHelper.odlValidator.isTypeCorrect(value, type)) {
                            // The loop stops at the first value whose type check fails, so values
                            // after it are never checked and only that value appears in the
                            // message.
                            System.String msgOrNull = incorrectTypeErrorMessage(value, type, dictionary);
                            result = genrap.ui.appLogic.helpers.types.DialogParamValuesOrError.createError(msgOrNull);
                            return result;
                        }
                    }
                }
            }
            result = genrap.ui.appLogic.helpers.types.DialogParamValuesOrError.createValues(values);
            return result;
        }
        
        /// <summary>
        /// Joins localized pieces into one sentence: the incorrect-parameters text, the parameter
        /// label, the value in single quotes, the type label, the localized type name, and a
        /// closing period.
        /// </summary>
        public static System.String incorrectTypeErrorMessage(System.String value, genrap.odl.intf.types.datatypes.DataType type, genrap.ui.lang.Dictionary dictionary) {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append(dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getIncorrectParameters()).get()).append(" ").append(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getParameter()).get()).append(" '").append(value).append("' ").append(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getParameterType()).get()).append(" ").append(genrap.ui.appLogic.helpers.TypeHelper.getDataTypeName(type, dictionary)).append(".");
            return buf.ToString();
        }
        
        /// <summary>
        /// Overwrites this entry's argument with an empty one holding one empty string per key
        /// column; because replaceRSQueryArg is used, the argument also moves to the end of the
        /// list.
        /// </summary>
        public static genrap.odl.intf.types.query.RSQueryArgs setArgAsEmpty(genrap.odl.intf.types.query.RSQueryArgs args, genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
            return genrap.ui.appLogic.helpers.QueryParamsHelper.replaceRSQueryArg(args, genrap.ui.appLogic.helpers.QueryParamsHelper.createEmptyArg(@ref, oddl));
        }
        
        /// <summary>
        /// The argument is named by the entry key, and its type comes from extractEntityArgType for
        /// the entity; an entity missing from the SQL mapping gets a value with an empty array.
        /// </summary>
        public static genrap.odl.intf.types.query.RSQueryArg createEmptyArg(genrap.reportschema.document.RSEntityParams.Entry @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
            genrap.odl.intf.types.query.DialogParamValues values = genrap.ui.appLogic.helpers.QueryParamsHelper.getDialogEmptyParamValues(@ref.value.getRef(), oddl);
            String refKeyOrNull = @ref.key;
            genrap.odl.intf.types.query.RSQueryArgValue entityArgValue = genrap.ui.appLogic.helpers.QueryParamsHelper.getRSQueryArgValue(values, @ref.value.getRef(), oddl);
            return genrap.odl.intf.types.query.RSQueryArgHelper.createEntityArg(refKeyOrNull, entityArgValue, genrap.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, @ref.value.getRef().getEntityName()));
        }
        
        /// <summary>
        /// Replaces the argument of the same name. The old one is removed and the new one is added
        /// to the end, so the order of the arguments can change. A null arg leaves args as it is.
        /// Only the first match is removed.
        /// </summary>
        public static genrap.odl.intf.types.query.RSQueryArgs replaceRSQueryArg(genrap.odl.intf.types.query.RSQueryArgs args, genrap.odl.intf.types.query.RSQueryArg arg) {
            genrap.odl.intf.types.query.RSQueryArgs result;
            if (arg == null) {
                result = args;
            }
            else {
                System.String argName = genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(arg);
                {
                    int i = 0;
                    int @length = args.size();
                    for (; i < @length; ++i) {
                        System.String oldArgName = genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(args.get(i));
                        // The names are compared with String.Equals, so the match is exact and
                        // case-sensitive.
                        if (oldArgName.Equals(argName)) {
                            args = args.remove(i);
                            // Stopping here matters because length was read before the remove, so
                            // going on would index past the end of the shortened list.
                            break;
                        }
                    }
                }
                // When no name matched, the new argument is simply appended, so the same call also
                // adds an argument that was not in the list yet.
                args = args.add(arg);
                result = args;
            }
            return result;
        }
    }
}
