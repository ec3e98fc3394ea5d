/*
 * Static helpers that forward to the ODL factory and the logic parser and pretty-printer: building
 * and extending expression environments, parsing and printing value and for expressions,
 * converting data types, and checking types. Every call obtains a fresh factory object. An
 * ExtendedEnv pairs a QueryEnv with an ExprDict; createGlobalEnv starts with an empty dictionary,
 * and extendEnv replaces only the QueryEnv part.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl {
    using System;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using genrap.ufn.intf.types;
    using genrap.ui.appLogic.mgrs.prompting.types;
    
    
    public class ExprFunc {
        
        public static ExtendedEnv createGlobalEnv(RSQueryParams eparams, RSQueryValueParams vparams) {
            QueryEnv globalEnv = genrap.odl.ODLFactory.createEnvHelpers().mkEmptyEnv(eparams, vparams);
            return ExtendedEnv.create(globalEnv, ExprDict.EMPTY);
        }
        
        /// <summary>
        /// Maps the five primitive data types one to one; the error type throws through Err.err and
        /// any other type through Err.errM.
        /// </summary>
        public static ExprType convertType(DataType type) {
            if (type.isInteger()) {
                return ExprType.createInteger();
            }
            if (type.isBoolean()) {
                return ExprType.createBoolean();
            }
            if (type.isDecimal()) {
                return ExprType.createDecimal();
            }
            if (type.isString()) {
                return ExprType.createString();
            }
            if (type.isDatetime()) {
                return ExprType.createDatetime();
            }
            if (type.isError()) {
                throw ocean.common.Err.err();
            }
            throw ocean.common.Err.errM(type);
        }
        
        public static System.String prettyPrintExpr(ValueExpr expr, ERSchema er, UFNames ufn, ExtendedEnv env) {
            return genrap.logic.factory.LogicFunc.createParserPPrinterFunc().prettyPrintExpr(expr, env, ufn, er);
        }
        
        /// <summary>
        /// Takes ufn and er in the opposite order from the ValueExpr overload above, though both
        /// pass them on in the same order.
        /// </summary>
        public static System.String prettyPrintExpr(ForExpr forExpr, UFNames ufn, ERSchema er, ExtendedEnv env) {
            return genrap.logic.factory.LogicFunc.createParserPPrinterFunc().prettyPrintExpr(forExpr, env, ufn, er);
        }
        
        /// <summary>
        /// Binds ident to the for expression in the query environment while keeping the existing
        /// ExprDict.
        /// </summary>
        public static ExtendedEnv extendEnv(ExtendedEnv env, ForExpr forExpr, System.String ident, ERSchema er) {
            QueryEnv newEnv = genrap.odl.ODLFactory.createEnvUtils(er).extendEnv(env.getEnv(), forExpr, EnvIdent.createIdent(ident));
            return env.setEnv(newEnv);
        }
        
        public static ForExpr tryParseForExpr(System.String forExpr, ExtendedEnv env, UFNames ufn, ERSchema er) {
            return genrap.logic.factory.LogicFunc.createParserPPrinterFunc().tryParseForExpr(forExpr, env, ufn, er);
        }
        
        public static ValueExpr tryParseValueExpr(System.String expr, ExtendedEnv env, UFNames ufn, ERSchema er) {
            return genrap.logic.factory.LogicFunc.createParserPPrinterFunc().tryParseValueExpr(expr, env, ufn, er);
        }
        
        /// <summary>
        /// False when the expression's type cannot be resolved; a null expected type accepts any
        /// resolved type except the error type; otherwise the type evaluator decides the match.
        /// </summary>
        public static System.Boolean isMatchingType(ValueExpr expr, DataType typeOrNull, ExtendedEnv env, ERSchema er) {
            DataType type = genrap.odl.ODLFactory.create().tryResolveType(expr, env.getEnv(), er);
            if (type == null) {
                return false;
            }
            if (typeOrNull == null) {
                return !type.eq(DataType.createError());
            }
            return genrap.odl.ODLFactory.createTypeEval().isMatchingType(typeOrNull, type);
        }
        
        /// <summary>
        /// The value is first passed through PromptingArgFunc.unifyValue with the given decimal
        /// point, and only the unified string is type-checked.
        /// </summary>
        public static System.Boolean isTypeCorrect(System.String value, DataType type, System.Char decimalPoint) {
            value = PromptingArgFunc.unifyValue(value, type, decimalPoint);
            return RSQueryArgHelper.isTypeCorrect(value, type);
        }
        
        public static System.Boolean isTypeCorrect(DataValueArray vals, ParamDataType type) {
            return RSQueryArgHelper.isTypeCorrect(vals, type);
        }
    }
}
