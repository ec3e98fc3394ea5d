/*
 * Pairs a filter and a display ExpressionInputUI into one immutable value with field equality and
 * a lazily cached hash, like PrompSetEntity's two expression fields but without an entity
 * reference. create and the two set methods check their arguments through SchemaException.ensure
 * and build a new object each time. eq compares filterExpr and then displayExpr through
 * ExpressionInputUI.eq.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types {
public class PrompSetEntityUI : ImmObject {
    private const int TYPE_HASH = -1196951255;

    /// <summary>
    /// Zero until GetHashCode first runs.
    /// </summary>
    private int hash;
    private readonly ExpressionInputUI filterExpr;
    private readonly ExpressionInputUI displayExpr;

    private PrompSetEntityUI(ExpressionInputUI filterExpr, ExpressionInputUI displayExpr) {
        this.hash = 0;
        this.filterExpr = filterExpr;
        this.displayExpr = displayExpr;
    }

    /// <summary>
    /// Both expressions are required; each gets its own ensure check before the private constructor
    /// runs.
    /// </summary>
    public static PrompSetEntityUI create(ExpressionInputUI filterExpr, ExpressionInputUI displayExpr) {
        SchemaException.ensure(filterExpr != null);
        SchemaException.ensure(displayExpr != null);
        return new PrompSetEntityUI(filterExpr, displayExpr);
    }

    public virtual ExpressionInputUI getFilterExpr() {
        return filterExpr;
    }

    public virtual ExpressionInputUI getDisplayExpr() {
        return displayExpr;
    }

    /// <summary>
    /// Returns a copy that shares displayExpr with the receiver; only the filter differs.
    /// </summary>
    public virtual PrompSetEntityUI setFilterExpr(ExpressionInputUI filterExpr) {
        SchemaException.ensure(filterExpr != null);
        return new PrompSetEntityUI(filterExpr, displayExpr);
    }

    public virtual PrompSetEntityUI setDisplayExpr(ExpressionInputUI displayExpr) {
        SchemaException.ensure(displayExpr != null);
        return new PrompSetEntityUI(filterExpr, displayExpr);
    }

    public override bool Equals(object obj) {
        return obj is PrompSetEntityUI && eq((PrompSetEntityUI)obj);
    }

    /// <summary>
    /// Reference equality short-cuts the field checks. Otherwise filterExpr is compared first, and
    /// a mismatch there skips displayExpr.
    /// </summary>
    public virtual bool eq(PrompSetEntityUI obj) {
        if (obj == null) {
            return false;
        }
        if ((object)this == (object)obj) {
            return true;
        }
        return eqFilterExpr(this, obj) && eqDisplayExpr(this, obj);
    }

    /// <summary>
    /// Both null counts as equal and one null as unequal; otherwise ExpressionInputUI.eq decides.
    /// </summary>
    private static bool eqFilterExpr(PrompSetEntityUI o1, PrompSetEntityUI o2) {
        ExpressionInputUI first = o1.getFilterExpr();
        ExpressionInputUI second = o2.getFilterExpr();
        if (first == null) {
            return second == null;
        }
        return second != null && first.eq(second);
    }

    private static bool eqDisplayExpr(PrompSetEntityUI o1, PrompSetEntityUI o2) {
        ExpressionInputUI first = o1.getDisplayExpr();
        ExpressionInputUI second = o2.getDisplayExpr();
        if (first == null) {
            return second == null;
        }
        return second != null && first.eq(second);
    }

    /// <summary>
    /// Output shape: {filterExpr=..., displayExpr=...}.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("filterExpr=");
        buffer.append((object)getFilterExpr());
        buffer.append(", ");
        buffer.append("displayExpr=");
        buffer.append((object)getDisplayExpr());
        buffer.append("}");
        return buffer.ToString();
    }

    /// <summary>
    /// Mixes TYPE_HASH by XOR with each field's hash plus a fixed per-field constant. A zero
    /// outcome is stored as TYPE_HASH so this check sees a filled value next time.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            result ^= filterExpr.GetHashCode() + 647012061;
            result ^= displayExpr.GetHashCode() + 1210261127;
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }
}
}
