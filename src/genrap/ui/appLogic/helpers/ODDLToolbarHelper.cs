/*
 * Renders an entity parameter's current value in the query arguments as toolbar text. The argument
 * is found by name and read with the entity's argument types from the schema held by the
 * ODDLValue. Each value is escaped and joined with ", ", so ODDLParamHelper's splitter yields the
 * same values again.
 */
using System;
using com.ms.vjsharp.lang;

using com.ms.vjsharp.cor;

using ocean.common;

namespace genrap.ui.appLogic.helpers {
    
    
    public class ODDLToolbarHelper {
        
        /// <summary>
        /// Returns an empty string when argsOrNull is null, no argument is named paramName, the
        /// entity has no argument types, or the argument holds no value. For example, the values
        /// "a,b" and "c" give "a\,b, c".
        /// </summary>
        public static String toCommaSeparatedString(genrap.odl.intf.types.query.RSQueryArgs argsOrNull, genrap.logic.intf.appliers.ODDLValue value, String paramName, String entityName) {
            genrap.odl.intf.types.query.RSQueryArgValue entityArgValue = genrap.ui.appLogic.helpers.ODDLToolbarHelper.getArgValue(argsOrNull, value, paramName, entityName);
            System.Text.StringBuilder buffer = new System.Text.StringBuilder("");
            if (entityArgValue.isNone()) {
            }
            else {
                genrap.odl.intf.types.datatypes.DataValueArray values;
                if (entityArgValue.isValue()) {
                    values = entityArgValue.asValue();
                    {
                        int i = 0;
                        int @length = values.size();
                        for (; i < @length; ++i) {
                            buffer.Append(genrap.ui.appLogic.helpers.ODDLParamHelper.escape(values.get(i)));
                            if (i + 1 < @length) {
                                buffer.Append(", ");
                            }
                        }
                    }
                }
                else {
                    throw ocean.common.Err.errM(entityArgValue);
                }
            }
            return buffer.ToString();
        }
        
        /// <summary>
        /// Only the first argument named paramName is used, and with zero argument types the result
        /// is None without the argument being read.
        /// </summary>
        private static genrap.odl.intf.types.query.RSQueryArgValue getArgValue(genrap.odl.intf.types.query.RSQueryArgs argsOrNull, genrap.logic.intf.appliers.ODDLValue value, String paramName, String entityName) {
            genrap.odl.intf.types.query.RSQueryArgValue result;
            if (argsOrNull != null) {
                for (int i = 0; i < argsOrNull.size(); ++i) {
                    System.String argName = genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(argsOrNull.get(i));
                    if (argName.Equals(paramName)) {
                        genrap.odl.intf.types.datatypes.DataTypeArray types = genrap.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(value.getSchema().getSchema(), entityName);
                        if (types.size() == 0) {
                            result = genrap.odl.intf.types.query.RSQueryArgValue.createNone();
                        }
                        else {
                            result = genrap.odl.intf.types.query.RSQueryArgHelper.getEntityArgValue(argsOrNull.get(i), types);
                        }
                        return result;
                    }
                }
            }
            // Also reached when argsOrNull is null, so callers get None rather than a null value.
            result = genrap.odl.intf.types.query.RSQueryArgValue.createNone();
            return result;
        }
    }
}
