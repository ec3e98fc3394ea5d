// The filter arguments between the editor's typed text and the expression language (literals as the expression writer prints them: "text" with \ escapes, %"datetime", decimals with a point, param("name")).
using System;

namespace genrap.ui.appLogic.filter
{
    using DataType = genrap.odl.intf.types.datatypes.DataType;
    using DataValueArray = genrap.odl.intf.types.datatypes.DataValueArray;
    using AggrFunction = genrap.odl.intf.types.expr.AggrFunction;
    using FilterExprOp = genrap.logic.intf.types.FilterExprOp;
    using BasicFilterField = genrap.logic.intf.types.BasicFilterField;
    using ValueRefExpr = genrap.logic.intf.types.ValueRefExpr;
    using ArgType = genrap.ui.appLogic.filter.types.ArgType;
    using ArgumentKind = genrap.ui.appLogic.filter.types.ArgumentKind;
    using FilterExprOpArg = genrap.ui.appLogic.filter.types.FilterExprOpArg;
    using FilterExprOpKind = genrap.ui.appLogic.filter.types.FilterExprOpKind;
    using DatetimeHelpers = genrap.odl.impl.utils.DatetimeHelpers;
    using Err = ocean.common.Err;

    public class FilterArgHelper
    {
        private const string PARAM_PREFIX = "param(";

        /// <summary>
        /// The type of the value at position i of an operation: a year or a month for those date
        /// operations, otherwise the type the operation compares (numbers as decimals).
        /// </summary>
        public static ArgType getArgType(FilterExprOpKind kind, int i)
        {
            if (kind.isStringOp())
            { return ArgType.createDataType(DataType.createString()); }
            if (kind.isNumberOp())
            { return ArgType.createDataType(DataType.createDecimal()); }
            if (kind.isDateOp())
            {
                if (kind.asDateOp().isYear())
                { return ArgType.createYear(); }
                if (kind.asDateOp().isMonth())
                { return ArgType.createMonth(); }
                return ArgType.createDataType(DataType.createDatetime());
            }
            if (kind.isBooleanOp() || kind.isExistOp())
            { return ArgType.createDataType(DataType.createBoolean()); }
            throw Err.errM(kind);
        }

        public static ArgType getArgType(FilterExprOp op, int i)
        {
            return getArgType(FilterOperationHelper.asOpKind(op, false), i);
        }

        /// <summary>
        /// The editor's argument for an expression text: a literal of the argument's type becomes
        /// a plain value, param("x") the parameter x, anything else stays an expression.
        /// </summary>
        public static FilterExprOpArg convertToFilterExprOpArg(string value, ArgType argType)
        {
            string literal = tryGetLiteralValue(value, argType);
            if (literal != null)
            { return FilterExprOpArg.create(argType, literal, ArgumentKind.createValue()); }
            string param = tryGetParamName(value);
            if (param != null)
            { return FilterExprOpArg.create(argType, param, ArgumentKind.createParam()); }
            return FilterExprOpArg.create(argType, value, ArgumentKind.createExpresion());
        }

        /// <summary>
        /// The argument as expression text; null when a typed value is not a value of its type
        /// (for example "abc" for a number).
        /// </summary>
        public static string tryConvertToStringExpr(FilterExprOpArg arg)
        {
            ArgumentKind kind = arg.getKind();
            if (kind.isValue() || kind.isValueList())
            { return tryPrintLiteral(arg.getValue(), arg.getArgType()); }
            if (kind.isParam())
            { return PARAM_PREFIX + quote(arg.getValue()) + ")"; }
            if (kind.isExpresion())
            { return arg.getValue(); }
            throw Err.errM(kind);
        }

        /// <summary>
        /// Carries a value over to another kind of argument; null when it has no meaning there (a
        /// value as a parameter, an expression that is no literal as a value).
        /// </summary>
        public static string tryConvertToStringValue(string value, ArgType argType, ArgumentKind oldKind, ArgumentKind newKind)
        {
            bool oldTyped = oldKind.isValue() || oldKind.isValueList();
            bool newTyped = newKind.isValue() || newKind.isValueList();
            if (oldTyped && newTyped)
            { return value; }
            if (newKind.isExpresion())
            { return tryConvertToStringExpr(FilterExprOpArg.create(argType, value, oldKind)); }
            if (oldKind.isExpresion() && newTyped)
            { return tryGetLiteralValue(value, argType); }
            if (oldKind.isExpresion() && newKind.isParam())
            { return tryGetParamName(value); }
            return null;
        }

        /// <summary>
        /// The database values offered for an argument: as they are, or the distinct years or
        /// months of the dates (yyyy-MM-dd ...) for a year or month argument.
        /// </summary>
        public static DataValueArray asValueForArg(DataValueArray values, ArgType argType)
        {
            if (argType.isDataType())
            { return values; }
            DataValueArray result = DataValueArray.EMPTY;
            java.util.HashSet seen = new java.util.HashSet();
            for (int i = 0; i < values.size(); i++)
            {
                string v = values.get(i);
                string part = null;
                if (v != null && argType.isYear() && v.Length >= 4)
                { part = tryGetNumber(v.Substring(0, 4)); }
                else if (v != null && argType.isMonth() && v.Length >= 7)
                { part = tryGetNumber(v.Substring(5, 2)); }
                if (part != null && seen.add(part))
                { result = result.add(part); }
            }
            return result;
        }

        /// <summary>
        /// Exist fields take the "is empty" operators; ref expressions, aggregations and counts do
        /// not.
        /// </summary>
        public static bool isExist(BasicFilterField arg)
        {
            if (arg.isRefExpr() || arg.isAggregation() || arg.isCount())
            { return false; }
            if (arg.isExist())
            { return true; }
            throw Err.errM(arg);
        }

        /// <summary>
        /// The type a filter field compares: an average is a decimal, a count an integer, an exist
        /// test a boolean, the other aggregations the type of their expression.
        /// </summary>
        public static DataType getType(BasicFilterField arg)
        {
            if (arg.isRefExpr())
            { return getType(arg.asRefExpr()); }
            if (arg.isAggregation())
            {
                if (arg.asAggregation().getFun().isAvg())
                { return DataType.createDecimal(); }
                return getType(arg.asAggregation().getAttr().getExpr());
            }
            if (arg.isCount())
            { return DataType.createInteger(); }
            if (arg.isExist())
            { return DataType.createBoolean(); }
            throw Err.errM(arg);
        }

        public static DataType getType(ValueRefExpr expr)
        {
            if (expr.isRefExpr())
            { return expr.asRefExpr().getType(); }
            if (expr.isAttrRefExpr())
            { return expr.asAttrRefExpr().getType(); }
            throw Err.errM(expr);
        }

        /// <summary>
        /// Sum and average take only numbers; minimum and maximum any type (as in the fields tree).
        /// </summary>
        public static bool isAggregationType(DataType type, AggrFunction fun)
        {
            if (fun.isSum() || fun.isAvg())
            { return type.isInteger() || type.isDecimal(); }
            if (fun.isMax() || fun.isMin())
            { return true; }
            throw Err.errM(fun);
        }

        /// <summary>
        /// The literal of a typed value, or null when the value is not one of its type.
        /// </summary>
        private static string tryPrintLiteral(string value, ArgType argType)
        {
            string v = value.Trim();
            if (argType.isYear() || argType.isMonth())
            { return tryGetNumber(v); }
            DataType type = argType.asDataType();
            if (type.isString())
            { return quote(value); }
            if (type.isDatetime())
            {
                string dt = DatetimeHelpers.tryUnifyDatetime(v);
                return dt == null ? null : "%" + quote(dt);
            }
            if (type.isInteger())
            { return tryGetNumber(v); }
            if (type.isDecimal())
            {
                if (!isDecimal(v))
                { return null; }
                // As the expression writer prints decimals: 5 is written 5.0, so it reads back as a decimal.
                return v.IndexOf('.') < 0 ? v + ".0" : v;
            }
            if (type.isBoolean())
            {
                if (v == "true" || v == "false")
                { return v; }
                return null;
            }
            throw Err.errM(type);
        }

        /// <summary>
        /// The value of a literal of the argument's type written in an expression, or null when
        /// the text is no such literal.
        /// </summary>
        private static string tryGetLiteralValue(string text, ArgType argType)
        {
            string t = text.Trim();
            if (argType.isYear() || argType.isMonth())
            { return tryGetNumber(t); }
            DataType type = argType.asDataType();
            if (type.isString())
            { return tryUnquote(t); }
            if (type.isDatetime())
            { return t.StartsWith("%") ? tryUnquote(t.Substring(1)) : null; }
            if (type.isInteger())
            { return tryGetNumber(t); }
            if (type.isDecimal())
            { return isDecimal(t) ? t : null; }
            if (type.isBoolean())
            { return (t == "true" || t == "false") ? t : null; }
            return null;
        }

        private static string tryGetParamName(string text)
        {
            string t = text.Trim();
            if (!t.StartsWith(PARAM_PREFIX) || !t.EndsWith(")"))
            { return null; }
            return tryUnquote(t.Substring(PARAM_PREFIX.Length, t.Length - PARAM_PREFIX.Length - 1).Trim());
        }

        /// <summary>
        /// "text" with \" and \\ escaped, as the expression writer quotes.
        /// </summary>
        private static string quote(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static string tryUnquote(string t)
        {
            if (t.Length < 2 || t[0] != '"' || t[t.Length - 1] != '"')
            { return null; }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 1; i < t.Length - 1; i++)
            {
                char c = t[i];
                if (c == '\\')
                {
                    if (i + 1 >= t.Length - 1)
                    { return null; }
                    i++;
                    sb.Append(t[i]);
                }
                else if (c == '"')
                { return null; }
                else
                { sb.Append(c); }
            }
            return sb.ToString();
        }

        /// <summary>
        /// An integer without leading zeros ("07" gives "7"), or null.
        /// </summary>
        private static string tryGetNumber(string t)
        {
            int n;
            if (t.Length == 0 || !int.TryParse(t, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
            { return null; }
            return n.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private static bool isDecimal(string t)
        {
            decimal d;
            return t.Length > 0 && decimal.TryParse(t, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out d);
        }
    }
}
