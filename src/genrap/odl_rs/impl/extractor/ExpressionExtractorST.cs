/*
 * Collects a dictionary of named expressions while a report is walked, adding one entry per call,
 * tagged with its kind, the environment stack it belongs to and its origin. Global variable
 * references become var-ref entries, while local, error and identifier expressions are recorded as
 * unsupported.
 */
using ocean.common;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.odl_rs.impl.extractor
{
    public class ExpressionExtractorST
    {
        /// <summary>
        /// Starts empty and is replaced by the result of put on every call, so getResult returns
        /// everything gathered so far.
        /// </summary>
        private ExprDict exprs;

        public ExpressionExtractorST()
        {
            exprs = ExprDict.EMPTY;
        }

        public virtual ExprDict getResult()
        {
            return exprs;
        }

        /// <summary>
        /// The grid entry is keyed by the base reference's identifier and holds the iterator of its
        /// query, with a table origin.
        /// </summary>
        public virtual void walkGrid(QueryEnv env, RSGrid grid)
        {
            exprs = exprs.put(NamedExpr.create(grid.getBaseRef().getIdent(), NamedExprKind.createBaseRef(grid.getBaseRef().getQuery().getExpr().getIter()), env.getStack(), ExprOrigin.createTable()));
        }

        public virtual void walkChart(QueryEnv env, RSChart chart)
        {
            exprs = exprs.put(NamedExpr.create(chart.getBaseRef().getIdent(), NamedExprKind.createBaseRef(chart.getBaseRef().getQuery().getExpr().getIter()), env.getStack(), ExprOrigin.createChart()));
        }

        /// <summary>
        /// Cases: global gives a var ref on env's stack with regular origin; local gives
        /// unsupported on folioEnv's stack with other origin; error gives unsupported on env's
        /// stack with other origin; any other kind throws inside tryGetVarRef.
        /// </summary>
        public virtual void walkExpr(QueryEnv env, QueryEnv folioEnv, Expr expr)
        {
            string id = expr.getId();
            RSQueryVarRef varRef = tryGetVarRef(expr.getExpr());
            if (varRef == null)
            {
                EnvStack stack = env.getStack();
                if (isLocalExpr(expr.getExpr()))
                {
                    stack = folioEnv.getStack();
                }

                exprs = exprs.put(NamedExpr.create(id, NamedExprKind.createUnsupported(), stack, ExprOrigin.createOther()));
            }
            else
            {
                exprs = exprs.put(NamedExpr.create(id, NamedExprKind.createVarRef(varRef), env.getStack(), ExprOrigin.createRegular()));
            }
        }

        /// <summary>
        /// Identifier link parameters are always recorded as unsupported under env's stack with
        /// other origin.
        /// </summary>
        public virtual void walkExpr(QueryEnv env, string id, IdentExpr expr)
        {
            exprs = exprs.put(NamedExpr.create(id, NamedExprKind.createUnsupported(), env.getStack(), ExprOrigin.createOther()));
        }

        /// <summary>
        /// Returns null for local and error kinds, so walkExpr treats them as unsupported.
        /// </summary>
        private static RSQueryVarRef tryGetVarRef(ExprKind expr)
        {
            RSQueryVarRef varRef;
            if (expr.isGlobal())
            {
                varRef = expr.asGlobal();
            }
            else
            {
                if (expr.isLocal() || expr.isError())
                {
                    varRef = null;
                }
                else
                {
                    throw Err.err();
                }
            }

            return varRef;
        }

        private static bool isLocalExpr(ExprKind expr)
        {
            bool isLocal;
            if (expr.isGlobal())
            {
                isLocal = false;
            }
            else
            {
                if (expr.isLocal())
                {
                    isLocal = true;
                }
                else
                {
                    if (expr.isError())
                    {
                        isLocal = false;
                    }
                    else
                    {
                        throw Err.errM(expr);
                    }
                }
            }

            return isLocal;
        }
    }
}
