/*
 * Bundles, immutably, a Leading value, a GroupByExpr and a BenfordTexts, and all three are
 * required. create and each setter pass a null test to SchemaException.ensure and return a new
 * instance built by the private constructor, leaving the receiver unchanged. eq compares the three
 * fields in order using each type's own eq, and GetHashCode caches a value derived from all three.
 */
namespace genrap.logic.intf.types {

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BenfordOptions : schema.runtime.datatypes.ImmObject
{
    
    /// <summary>
    /// Performs no checks; every caller has tested its arguments already, and hash 0 marks the
    /// cache as empty.
    /// </summary>
    private BenfordOptions(Leading _leading, genrap.odl.intf.types.expr.GroupByExpr _expr, BenfordTexts _texts) {
        hash = 0;
        leading = _leading;
        expr = _expr;
        texts = _texts;
    }
    
    /// <summary>
    /// Each argument is tested for null before construction, so any instance built here has all
    /// three parts.
    /// </summary>
    public static BenfordOptions create(Leading leading, genrap.odl.intf.types.expr.GroupByExpr expr, BenfordTexts texts) {
        schema.runtime.err.SchemaException.ensure((leading != null ? 1 : 0) != 0);
        schema.runtime.err.SchemaException.ensure((expr != null ? 1 : 0) != 0);
        schema.runtime.err.SchemaException.ensure((texts != null ? 1 : 0) != 0);
        return new BenfordOptions(leading, expr, texts);
    }
    
    public virtual Leading getLeading() {
        return this.leading;
    }
    
    public virtual genrap.odl.intf.types.expr.GroupByExpr getExpr() {
        return this.expr;
    }
    
    public virtual BenfordTexts getTexts() {
        return this.texts;
    }
    
    /// <summary>
    /// Like the other two setters, it repeats the creation check for its one field, so the non-null
    /// rule holds for every derived instance too.
    /// </summary>
    public virtual BenfordOptions setLeading(Leading leading) {
        schema.runtime.err.SchemaException.ensure((leading != null ? 1 : 0) != 0);
        return new BenfordOptions(leading, expr, texts);
    }
    
    public virtual BenfordOptions setExpr(genrap.odl.intf.types.expr.GroupByExpr expr) {
        schema.runtime.err.SchemaException.ensure((expr != null ? 1 : 0) != 0);
        return new BenfordOptions(leading, expr, texts);
    }
    
    public virtual BenfordOptions setTexts(BenfordTexts texts) {
        schema.runtime.err.SchemaException.ensure((texts != null ? 1 : 0) != 0);
        return new BenfordOptions(leading, expr, texts);
    }
    
    public override bool Equals(Object obj) {
        return (obj is BenfordOptions && eq((BenfordOptions)obj) ? 1 : 0) != 0;
    }
    
    public virtual bool eq(BenfordOptions obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // After the null and same-reference shortcuts, all three fields must match through their
        // own eq, tested in the order leading, expr, texts.
        return (eqLeading(this, obj) && eqExpr(this, obj) && eqTexts(this, obj) ? 1 : 0) != 0;
    }
    
    private static bool eqLeading(BenfordOptions o1, BenfordOptions o2) {
        Leading e1 = o1.getLeading();
        Leading e2 = o2.getLeading();
        // The null branches follow the same pattern as the other value types: null equals only
        // null, and non-null values are compared with eq.
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqExpr(BenfordOptions o1, BenfordOptions o2) {
        genrap.odl.intf.types.expr.GroupByExpr e1 = o1.getExpr();
        genrap.odl.intf.types.expr.GroupByExpr e2 = o2.getExpr();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqTexts(BenfordOptions o1, BenfordOptions o2) {
        BenfordTexts e1 = o1.getTexts();
        BenfordTexts e2 = o2.getTexts();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    /// <summary>
    /// Produces {leading=..., expr=..., texts=...} from the getter values.
    /// </summary>
    public override String ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("leading=");
        buf.append(getLeading());
        buf.append(", ");
        buf.append("expr=");
        buf.append(getExpr());
        buf.append(", ");
        buf.append("texts=");
        buf.append(getTexts());
        buf.append("}");
        return buf.ToString();
    }
    
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            // Calls GetHashCode on each field without a null test, relying on the non-null rule
            // that create and the setters enforce. The distinct offsets keep equal sub-hashes in
            // different slots from cancelling under XOR.
            h ^= (int)((leading.GetHashCode() + 1941654454) ^ (expr.GetHashCode() + -606070971) ^ (texts.GetHashCode() + -1595036266));
            // A 0 result becomes TYPE_HASH, so the cache never stores its own empty marker.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    
    /// <summary>
    /// Returns a shallow copy that shares the three field objects and keeps the cached hash.
    /// </summary>
    public virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    private const int TYPE_HASH = -1789266920;

    /// <summary>
    /// Lazily filled by GetHashCode and otherwise untouched.
    /// </summary>
    private int hash;

	private readonly Leading leading;

	private readonly genrap.odl.intf.types.expr.GroupByExpr expr;

	private readonly BenfordTexts texts;
    
} // end BenfordOptions

} // end of namespace genrap.logic.intf.types
