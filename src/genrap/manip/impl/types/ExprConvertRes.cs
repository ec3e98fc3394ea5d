/*
 * Immutable result that pairs a document Expr with an ExprDict. create rejects a null in either
 * slot, and the two setters apply the same check while returning a new instance, so both fields
 * are always set and never change afterwards. Equality compares each part with its own eq method,
 * and the hash is computed from both on first use and cached in a field.
 */
namespace genrap.manip.impl.types{

/**
 * <pre>
 * * import genrap.odl.intf.types.query.ExprDict
 * *  value class ExprConvertRes :
 * *    expr: Expr
 * *    exprs: ExprDict
 * </pre>
 */
public class ExprConvertRes : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 1247647202;
    /// <summary>
    /// Cached hash; zero stands for not computed yet.
    /// </summary>
    private int hash;



    /** <pre>
     ** expr: Expr
     * </pre>
     */
    private readonly genrap.reportschema.document.Expr expr;
    /** <pre>
     ** exprs: ExprDict
     * </pre>
     */
    private readonly genrap.odl.intf.types.query.ExprDict exprs;

    /// <summary>
    /// Stores the arguments as given; checking is left to create and the setters.
    /// </summary>
    private ExprConvertRes(genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprDict exprs) {
      hash = 0;
      this.expr = expr;
      this.exprs = exprs;
    }

    /** <pre>
     ** *  value class ExprConvertRes :
     ** *    expr: Expr
     ** *    exprs: ExprDict
     * </pre>
     */
    public static ExprConvertRes create(genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprDict exprs) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new ExprConvertRes(expr, exprs);
    }


    /** <pre>
     ** expr: Expr
     * </pre>
     */
    public virtual genrap.reportschema.document.Expr getExpr() {
      return expr;
    }
    /** <pre>
     ** exprs: ExprDict
     * </pre>
     */
    public virtual genrap.odl.intf.types.query.ExprDict getExprs() {
      return exprs;
    }

    /** <pre>
     ** expr: Expr
     * </pre>
     */
    public virtual ExprConvertRes setExpr(genrap.reportschema.document.Expr expr) {
      // Builds a new result with the new expression and the same ExprDict; the original is
      // unchanged.
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExprConvertRes(expr, exprs);
    }
    /** <pre>
     ** exprs: ExprDict
     * </pre>
     */
    public virtual ExprConvertRes setExprs(genrap.odl.intf.types.query.ExprDict exprs) {
      // Same as setExpr, but replaces the ExprDict.
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new ExprConvertRes(expr, exprs);
    }

    /// <summary>
    /// Only another ExprConvertRes can be equal; anything else, null included, gives false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ExprConvertRes && eq((ExprConvertRes)obj);
    }

    /** <pre>
     ** *  value class ExprConvertRes :
     ** *    expr: Expr
     ** *    exprs: ExprDict
     * </pre>
     */
    public virtual bool eq(ExprConvertRes obj) {
      if(obj == null) {
        return false;
      }
      if (this == obj) {
        return true; // (speed-up comparison)
      }
      // The ExprDicts are compared only when the expressions match.
      return eqExpr(this,obj) && eqExprs(this,obj);
    }
    private static bool eqExpr(ExprConvertRes o1, ExprConvertRes o2) {
      genrap.reportschema.document.Expr e1 = o1.getExpr();
      genrap.reportschema.document.Expr e2 = o2.getExpr();
      return e1 == null ? e2 == null : e2 != null && e1.eq(e2);
    }
    private static bool eqExprs(ExprConvertRes o1, ExprConvertRes o2) {
      genrap.odl.intf.types.query.ExprDict d1 = o1.getExprs();
      genrap.odl.intf.types.query.ExprDict d2 = o2.getExprs();
      // Two nulls are equal and a single null is not; otherwise ExprDict.eq decides.
      return d1 == null ? d2 == null : d2 != null && d1.eq(d2);
    }

    /** <pre>
     ** *  value class ExprConvertRes :
     ** *    expr: Expr
     ** *    exprs: ExprDict
     * </pre>
     */
    public override string ToString() {
      // Renders as {expr=..., exprs=...} from each part's own text.
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("expr=");
      buf.append(getExpr());
      buf.append(", ");
      buf.append("exprs=");
      buf.append(getExprs());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Both fields are non-null, so their hashes are read without checks; each gets its own
        // added constant before the XOR into TYPE_HASH.
        h ^= this.expr.GetHashCode()+-606070971;
        h ^= this.exprs.GetHashCode()+-1608330802;
        hash = h != 0 ? h : TYPE_HASH; // (avoid computing as 0)
      }
      return hash;
    }
}
}
