/*
 * Bundles an EntityRef with two ExpressionInputState values, a filter expression and a display
 * expression, into one immutable value with field-by-field equality and a lazily cached hash.
 * create and the three set methods are the only callers of the private constructor, and each
 * checks its arguments for null through SchemaException.ensure. Every set method returns a new
 * object that carries over the two untouched fields. eq compares fields in the order type,
 * filterExpr, displayExpr, stops at the first mismatch and delegates each comparison to that field
 * type's own eq.
 */
using genrap.odl.intf.types.expr;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types {
public class PrompSetEntity : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Seed of the hash, and the value kept when the mixed result is zero.
    /// </summary>
    private const int TYPE_HASH = -376664107;

    /// <summary>
    /// Lazy cache; zero marks it as not yet computed.
    /// </summary>
    private int hash;
    private readonly EntityRef type;
    private readonly ExpressionInputState filterExpr;
    private readonly ExpressionInputState displayExpr;

    private PrompSetEntity(EntityRef type, ExpressionInputState filterExpr, ExpressionInputState displayExpr) {
        this.hash = 0;
        this.type = type;
        this.filterExpr = filterExpr;
        this.displayExpr = displayExpr;
    }

    /// <summary>
    /// All three parts are required, and each gets its own ensure check before the private
    /// constructor runs.
    /// </summary>
    public static PrompSetEntity create(EntityRef type, ExpressionInputState filterExpr, ExpressionInputState displayExpr) {
        SchemaException.ensure(type != null);
        SchemaException.ensure(filterExpr != null);
        SchemaException.ensure(displayExpr != null);
        return new PrompSetEntity(type, filterExpr, displayExpr);
    }

    public virtual EntityRef getType() {
        return type;
    }

    public virtual ExpressionInputState getFilterExpr() {
        return filterExpr;
    }

    public virtual ExpressionInputState getDisplayExpr() {
        return displayExpr;
    }

    /// <summary>
    /// Replaces only the entity reference; both expressions carry over to the new object.
    /// </summary>
    public virtual PrompSetEntity setType(EntityRef type) {
        SchemaException.ensure(type != null);
        return new PrompSetEntity(type, filterExpr, displayExpr);
    }

    /// <summary>
    /// Keeps type and displayExpr and replaces only the filter; the receiver's readonly fields stay
    /// as they were.
    /// </summary>
    public virtual PrompSetEntity setFilterExpr(ExpressionInputState filterExpr) {
        SchemaException.ensure(filterExpr != null);
        return new PrompSetEntity(type, filterExpr, displayExpr);
    }

    public virtual PrompSetEntity setDisplayExpr(ExpressionInputState displayExpr) {
        SchemaException.ensure(displayExpr != null);
        return new PrompSetEntity(type, filterExpr, displayExpr);
    }

    public override bool Equals(object obj) {
        return obj is PrompSetEntity && eq((PrompSetEntity)obj);
    }

    public virtual bool eq(PrompSetEntity obj) {
        if (obj == null) {
            return false;
        }
        // Reference equality short-cuts the three field comparisons.
        if ((object)this == (object)obj) {
            return true;
        }
        return eqType(this, obj) && eqFilterExpr(this, obj) && eqDisplayExpr(this, obj);
    }

    /// <summary>
    /// Both null matches and one null fails; otherwise EntityRef.eq decides.
    /// </summary>
    private static bool eqType(PrompSetEntity o1, PrompSetEntity o2) {
        EntityRef first = o1.getType();
        EntityRef second = o2.getType();
        if (first == null) {
            return second == null;
        }
        return second != null && first.eq(second);
    }

    /// <summary>
    /// Same null rule as eqType, with ExpressionInputState.eq deciding when both are present.
    /// </summary>
    private static bool eqFilterExpr(PrompSetEntity o1, PrompSetEntity o2) {
        ExpressionInputState first = o1.getFilterExpr();
        ExpressionInputState second = o2.getFilterExpr();
        if (first == null) {
            return second == null;
        }
        return second != null && first.eq(second);
    }

    private static bool eqDisplayExpr(PrompSetEntity o1, PrompSetEntity o2) {
        ExpressionInputState first = o1.getDisplayExpr();
        ExpressionInputState second = o2.getDisplayExpr();
        if (first == null) {
            return second == null;
        }
        return second != null && first.eq(second);
    }

    /// <summary>
    /// Renders as {type=..., filterExpr=..., displayExpr=...}, using each field's own string form.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("type=");
        buffer.append((object)getType());
        buffer.append(", ");
        buffer.append("filterExpr=");
        buffer.append((object)getFilterExpr());
        buffer.append(", ");
        buffer.append("displayExpr=");
        buffer.append((object)getDisplayExpr());
        buffer.append("}");
        return buffer.ToString();
    }

    /// <summary>
    /// First call XORs TYPE_HASH with each field's hash plus that field's fixed constant, then
    /// stores the result, or TYPE_HASH if the mix is 0, so later calls skip the work.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            result ^= type.GetHashCode() + -605623158;
            result ^= filterExpr.GetHashCode() + 647012061;
            result ^= displayExpr.GetHashCode() + 1210261127;
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }
}
}
