/*
 * Static helpers that merge or subtract expression dictionaries, one named expression at a time. A
 * null entry in the second dictionary throws an internal error.
 */
using genrap;
using genrap.manip.impl.err;
using genrap.odl.intf.types.query;

namespace genrap.manip.impl.complex.common
{
    public class ExprDictHelper
    {
        
        /// <summary>
        /// Puts every expression from exprsToInline into exprs and returns the resulting
        /// dictionary.
        /// </summary>
        public static ExprDict concat(ExprDict exprs, ExprDict exprsToInline)
        {
            foreach (NamedExpr expr in exprsToInline.getAll())
            {
                if (expr == null)
                {
                    throw ManipErrors.internalError();
                }
                
                exprs = exprs.put(expr);
            }
            
            {
                return exprs;
            }
        }
        
        /// <summary>
        /// Removes from exprs every id found in exprsToRemove and returns the result.
        /// </summary>
        public static ExprDict remove(ExprDict exprs, ExprDict exprsToRemove)
        {
            foreach (NamedExpr expr in exprsToRemove.getAll())
            {
                if (expr == null)
                {
                    throw ManipErrors.internalError();
                }
                
                exprs = exprs.remove(expr.getId());
            }
            
            {
                return exprs;
            }
        }
        
        public ExprDictHelper()
        {
        }
    }
}
