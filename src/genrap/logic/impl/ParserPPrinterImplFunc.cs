/*
 * Adapts an ExpressionManip to the parse and pretty-print operations of ParserPPrinterFunc,
 * passing each call's text or expression straight through with its environment, user function
 * names and ER schema.
 */
using System;
using genrap.manip;
using genrap.manip.intf;
using genrap.odl.intf.types.erschema;
using ocean.common;
using genrap.logic.intf;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;

namespace genrap.logic.impl
{
    public class ParserPPrinterImplFunc : ParserPPrinterFunc
    {
        /// <summary>
        /// Obtained once per instance from a new ManipFactory in the constructor and shared by all
        /// four methods.
        /// </summary>
        private readonly ExpressionManip manip;

        public ParserPPrinterImplFunc()
        {
            this.manip = ManipFactory.create().getExpressionManip();
        }

        public virtual ForExpr tryParseForExpr(string forExpr, ExtendedEnv env, UFNames ufn, ERSchema er)
        {
            ForExpr result = this.manip.tryParseForExpr(forExpr, env, ufn, er);

            return result;
        }

        public virtual string prettyPrintExpr(ValueExpr expr, ExtendedEnv env, UFNames ufn, ERSchema er)
        {
            String result = this.manip.prettyPrintExpr(expr, ufn, env, er);

            return result;
        }

        /// <summary>
        /// ForExpr overload; it routes to prettyPrintForExpr rather than prettyPrintExpr.
        /// </summary>
        public virtual string prettyPrintExpr(ForExpr forExpr, ExtendedEnv env, UFNames ufn, ERSchema er)
        {
            String result = this.manip.prettyPrintForExpr(forExpr, env, ufn, er);

            return result;
        }

        public virtual ValueExpr tryParseValueExpr(String expr, ExtendedEnv env, UFNames ufn, ERSchema er)
        {
            ValueExpr result = this.manip.tryParseValueExpr(expr, env, ufn, er);

            return result;
        }

    }
}
