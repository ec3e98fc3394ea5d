/*
 * Classifies expression tokens and pulls their payloads out, so callers can test a token's kind
 * without handling every variant themselves. Every check follows one pattern: it tests for the
 * wanted kind, then tests all eleven other known kinds to return false or null, and throws an
 * inconsistent-schema error for a token that matches none of them. The public as* methods run the
 * same private tryAs* lookup as the is* methods and turn a null result into an internal error.
 * Constant tokens are narrowed a second time through their ConstToken, which is string, number or
 * bool.
 */
using genrap.manip.intf.types;
using genrap.manip.impl.err;
using genrap.manip.intf;
using genrap.manip.impl.types;
namespace genrap.manip.impl.expr.common
{
    /// <summary>
    /// Stateless and made only of static members, so its calls can be made in any order and from
    /// any caller without setup.
    /// </summary>
    public class TokenHelper
    {
        /// <summary>
        /// Gives true only for an end-of-input token; any other recognised kind gives false rather
        /// than an exception.
        /// </summary>
        public static bool isEof(ExprToken token)
        {
            bool result;
            // The test for the wanted kind comes first, so a token that answers true to more than
            // one check is treated as this kind.
            if (token.isEof())
            {
                result = true;
            }
            else if (token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() || token.isRPar() || token.isError())
            {
                result = false;
            }
            else
            {
                // A token that matches none of the twelve known kinds means the token model and
                // this helper disagree; throwing stops it from being taken silently as a
                // non-match.
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        public static bool isVarref(ExprToken token)
        {
            // Lets a caller test for a variable reference before calling asVarref, which throws
            // when the token is not one.
            return tryAsVarrref(token) != null;
        }

        /// <summary>
        /// For a caller that already knows the token is a variable reference; a null from the
        /// lookup becomes an internal error here and is never returned.
        /// </summary>
        public static VarRefPath asVarref(ExprToken token)
        {
            VarRefPath result = tryAsVarrref(token);
            VarRefPath result_1;
            if (result != null)
            {
                result_1 = result;
            }
            else
            {
                throw ManipErrors.internalError();
            }
            return result_1;
        }

        /// <summary>
        /// Returns the variable-reference path for a varref token, null for every other known kind,
        /// and throws for an unknown kind; both isVarref and asVarref depend on this three-way
        /// result.
        /// </summary>
        private static VarRefPath tryAsVarrref(ExprToken token)
        {
            VarRefPath result_1;
            if (token.isVarref())
            {
                result_1 = token.asVarref();
            }
            else if (token.isEof() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() || token.isRPar() || token.isError())
            {
                result_1 = null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result_1;
        }

        public static bool isConstString(ExprToken token)
        {
            return tryAsConstString(token) != null;
        }

        public static string asConstString(ExprToken token)
        {
            string result = tryAsConstString(token);
            string result_1;
            if (result != null)
            {
                result_1 = result;
            }
            else
            {
                throw ManipErrors.internalError();
            }
            return result_1;
        }

        /// <summary>
        /// A constant token is passed on to the ConstToken overload, because only a string constant
        /// gives a value here; number and bool constants give null, just like non-constant tokens.
        /// </summary>
        private static string tryAsConstString(ExprToken token)
        {
            string result_1;
            if (token.isConstant())
            {
                // For example, a constant holding a number returns null here, so isConstString is
                // false for it even though the token is a constant.
                result_1 = tryAsConstString(token.asConstant());
            }
            else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() || token.isRPar() || token.isError())
            {
                result_1 = null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result_1;
        }

        /// <summary>
        /// Uses the same three-way rule for the constant's own kinds: its text for a string, null
        /// for number or bool, and an exception for any other kind.
        /// </summary>
        private static string tryAsConstString(ConstToken token)
        {
            string result_1;
            if (token.isConstString())
            {
                result_1 = token.asConstString();
            }
            else if (token.isConstNumber() || token.isConstBool())
            {
                result_1 = null;
            }
            else
            {
                // This throw only happens when a constant is neither string, number nor bool.
                throw ManipErrors.inconsistentSchema();
            }
            return result_1;
        }

        public static bool isConstNumber(ExprToken token)
        {
            return tryAsConstNumber(token) != null;
        }

        /// <summary>
        /// Gives the number as a string, as ConstToken.asConstNumber returns it; no numeric
        /// conversion is done here.
        /// </summary>
        public static string asConstNumber(ExprToken token)
        {
            string result = tryAsConstNumber(token);
            string result_1;
            if (result != null)
            {
                result_1 = result;
            }
            else
            {
                throw ManipErrors.internalError();
            }
            return result_1;
        }

        /// <summary>
        /// Same as tryAsConstString but keeps number constants; the real choice is made in the
        /// ConstToken overload below.
        /// </summary>
        private static string tryAsConstNumber(ExprToken token)
        {
            string result_1;
            if (token.isConstant())
            {
                result_1 = tryAsConstNumber(token.asConstant());
            }
            else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() || token.isRPar() || token.isError())
            {
                result_1 = null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result_1;
        }

        /// <summary>
        /// Only a number constant gives a value; string and bool give null, which isConstNumber
        /// turns into false and asConstNumber into an internal error.
        /// </summary>
        private static string tryAsConstNumber(ConstToken token)
        {
            string result_1;
            if (token.isConstString())
            {
                result_1 = null;
            }
            else if (token.isConstNumber())
            {
                result_1 = token.asConstNumber();
            }
            else if (token.isConstBool())
            {
                result_1 = null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result_1;
        }

        public static bool isFuncCall(ExprToken token)
        {
            return tryAsFuncCall(token) != null;
        }

        /// <summary>
        /// The result is the string that the token's asFuncCall returns for a function-call token;
        /// any other kind makes it throw an internal error.
        /// </summary>
        public static string asFuncCall(ExprToken token)
        {
            string result = tryAsFuncCall(token);
            string result_1;
            if (result != null)
            {
                result_1 = result;
            }
            else
            {
                throw ManipErrors.internalError();
            }
            return result_1;
        }

        private static string tryAsFuncCall(ExprToken token)
        {
            string result_1;
            if (token.isFuncCall())
            {
                result_1 = token.asFuncCall();
            }
            else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isColon() || token.isComma() || token.isLPar() || token.isRPar() || token.isError())
            {
                result_1 = null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result_1;
        }

        /// <summary>
        /// Colon, comma and parenthesis tokens carry no payload, so these helpers return a bool
        /// directly instead of going through a tryAs lookup.
        /// </summary>
        public static bool isColon(ExprToken token)
        {
            bool result;
            if (token.isColon())
            {
                result = true;
            }
            else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isFuncCall() || token.isComma() || token.isLPar() || token.isRPar() || token.isError())
            {
                result = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        public static bool isComma(ExprToken token)
        {
            bool result;
            if (token.isComma())
            {
                result = true;
            }
            else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isFuncCall() || token.isColon() || token.isLPar() || token.isRPar() || token.isError())
            {
                result = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        public static bool isLPar(ExprToken token)
        {
            bool result;
            if (token.isLPar())
            {
                result = true;
            }
            else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isFuncCall() || token.isColon() || token.isComma() || token.isRPar() || token.isError())
            {
                result = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        public static bool isRPar(ExprToken token)
        {
            bool result;
            if (token.isRPar())
            {
                result = true;
            }
            else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() || token.isError())
            {
                result = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// An error token counts as an ordinary kind here, so its check returns false or the
        /// description instead of throwing.
        /// </summary>
        public static bool isError(ExprToken token)
        {
            return tryAsError(token) != null;
        }

        /// <summary>
        /// Gives the ExprErrorDescr carried by an error token; for a token of any other kind it
        /// throws an internal error.
        /// </summary>
        public static ExprErrorDescr asError(ExprToken token)
        {
            ExprErrorDescr result = tryAsError(token);
            ExprErrorDescr result_1;
            if (result != null)
            {
                result_1 = result;
            }
            else
            {
                throw ManipErrors.internalError();
            }
            return result_1;
        }

        /// <summary>
        /// Error is the only kind left out of the other-kinds list here; an unknown kind still
        /// throws like everywhere else in this class.
        /// </summary>
        private static ExprErrorDescr tryAsError(ExprToken token)
        {
            ExprErrorDescr result_1;
            if (token.isError())
            {
                result_1 = token.asError();
            }
            else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() || token.isRPar())
            {
                result_1 = null;
            }
            else
            {
                // Same schema guard as in the other lookups: a token of no known kind is reported,
                // not treated as 'not an error'.
                throw ManipErrors.inconsistentSchema();
            }
            return result_1;
        }
    }
}
