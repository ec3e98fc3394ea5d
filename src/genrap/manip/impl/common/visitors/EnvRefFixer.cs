/*
 * Adjusts environment references inside value expressions and for-expressions by walking them with
 * a VarRefWalker driven by an EnvRefFixVisitor built from depthChange and agrEnvSize. Each try
 * method resets the ok flag, then runs a fresh visitor and walker. It returns the rewritten
 * expression only if the visitor reports success, and null otherwise.
 */
using System;

using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.manip.impl.err;

namespace genrap.manip.impl.common.visitors
{
    public class EnvRefFixer
    {
        private readonly int depthChange;
        private readonly int agrEnvSize;
        /// <summary>
        /// Success flag for the current fix. It is shared instance state, reset by each try call
        /// and cleared when the visitor reports failure.
        /// </summary>
        private Boolean ok;

        private readonly ExprDict exprDict;
        private readonly ERSchema schemaOrNull;

        public EnvRefFixer(ExprDict exprDict, ERSchema schemaOrNull, int depthChange, int agrEnvSize)
        {
            this.exprDict = exprDict; this.schemaOrNull = schemaOrNull; this.depthChange = depthChange;
            this.agrEnvSize = agrEnvSize;
            // A negative aggregate environment size is rejected at construction, before ok is set.
            if (agrEnvSize < 0)
            {
                throw ManipErrors.wrongData();
            }
            ok = true;
        }

        public virtual ValueExpr tryFix(ValueExpr expr, QueryEnv env)
        {
            ok = true;
            expr = fix(expr, env);
            if (ok)
            {
                return expr;
            }
            else
            {
                return null;
            }
        }

        private ValueExpr fix(ValueExpr expr, QueryEnv env)
        {
            EnvRefFixVisitor visitor = new EnvRefFixVisitor(depthChange, agrEnvSize);
            VarRefWalker celWalker = new VarRefWalker(exprDict, visitor, schemaOrNull, false);
            ValueExpr newExpr = celWalker.walk(expr, env);
            // &= keeps ok false once a step has failed. Because each call creates a new visitor,
            // its result covers only this walk.
            ok &= visitor.getResult();
            return newExpr;
        }

        public virtual ForExpr tryFixForExpr(ForExpr expr, QueryEnv env, EnvIdent ident)
        {
            ok = true;
            ForExpr newExpr = fixForExpr(expr, env, ident);
            if (ok)
            {
                return newExpr;
            }
            else
            {
                return null;
            }
        }

        private ForExpr fixForExpr(ForExpr expr, QueryEnv env, EnvIdent ident)
        {
            EnvRefFixVisitor visitor = new EnvRefFixVisitor(depthChange, agrEnvSize);
            VarRefWalker celWalker = new VarRefWalker(exprDict, visitor, schemaOrNull, false);
            ForExpr newExpr = celWalker.walk(expr, env, ident);
            ok &= visitor.getResult();
            return newExpr;
        }
    }
}
