/*
 * Pairs a non-null base name with a non-null ValueExpr in an immutable value object. Instances are
 * built only through create, and each setter returns a new object with one field replaced, so the
 * null checks run on every path that builds one. eq compares the name with StringImpl.equals and
 * the expression with ValueExpr.eq, and Equals delegates to eq. GetHashCode caches its result in a
 * field where zero means not computed.
 */
namespace genrap.odl.intf.types.erschema {
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

using schema.runtime.datatypes;
using genrap.odl.intf.types.expr;
using ocean.common;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BaseEntFilter : ImmObject {
    private const int TYPE_HASH = -1161754542;
    private int hash;
    private readonly String baseName;
    private readonly ValueExpr expr;
    private BaseEntFilter(String baseName, ValueExpr expr) {
        this.hash = 0;
        this.baseName = baseName;
        this.expr = expr;
    }
    /// <summary>
    /// Rejects a null name or a null expression through SchemaException.ensure before the private
    /// constructor runs.
    /// </summary>
    public static BaseEntFilter create(String baseName, ValueExpr expr) {
        SchemaException.ensure(baseName != null);
        SchemaException.ensure(expr != null);
        return new BaseEntFilter(baseName, expr);
    }
    public virtual String getBaseName() {
        return this.baseName;
    }
    public virtual ValueExpr getExpr() {
        return this.expr;
    }
    /// <summary>
    /// Returns a new filter that reuses the current expression; the receiver, including its cached
    /// hash, is left as it was.
    /// </summary>
    public virtual BaseEntFilter setBaseName(String baseName) {
        SchemaException.ensure(baseName != null);
        return new BaseEntFilter(baseName, this.expr);
    }
    public virtual BaseEntFilter setExpr(ValueExpr expr) {
        SchemaException.ensure(expr != null);
        return new BaseEntFilter(this.baseName, expr);
    }
    public override bool Equals(Object obj) {
        if (!(obj is BaseEntFilter) || !this.eq((BaseEntFilter)obj)) {
            return false;
        }
        else {
            return true;
        }
    }
    public virtual bool eq(BaseEntFilter obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Short-circuits on the name, so the expression comparison runs only when the names match.
        if (!eqBaseName(this, obj) || !eqExpr(this, obj)) {
            return false;
        }
        else {
            return true;
        }
    }
    /// <summary>
    /// Two null names count as equal and a single null as unequal, otherwise StringImpl.equals
    /// decides; eqExpr follows the same pattern using ValueExpr.eq.
    /// </summary>
    private static bool eqBaseName(BaseEntFilter o1, BaseEntFilter o2) {
        String v1;
        String v2;
        v1 = ((BaseEntFilter)o1).getBaseName();
        v2 = ((BaseEntFilter)o2).getBaseName();
        if (v1 == null) {
            if (v2 != null) {
                return false;
            }
            else {
                return true;
            }
        }
        else if (v2 != null && StringImpl.equals(v1, v2)) {
            return true;
        }
        else {
            return false;
        }
    }
    private static bool eqExpr(BaseEntFilter o1, BaseEntFilter o2) {
        ValueExpr v1;
        ValueExpr v2;
        v1 = ((BaseEntFilter)o1).getExpr();
        v2 = ((BaseEntFilter)o2).getExpr();
        if (v1 == null) {
            if (v2 != null) {
                return false;
            }
            else {
                return true;
            }
        }
        else if (v2 != null && v1.eq(v2)) {
            return true;
        }
        else {
            return false;
        }
    }
    /// <summary>
    /// Produces "{baseName=&lt;name&gt;, expr=&lt;expr&gt;}", with the expression appended through
    /// StringBuffer.append.
    /// </summary>
    public override String ToString() {
        StringBuffer buf;
        buf = new StringBuffer();
        buf.append("{");
        buf.append("baseName" + "=");
        buf.append(this.getBaseName());
        buf.append(", ");
        buf.append("expr" + "=");
        buf.append(this.getExpr());
        buf.append("}");
        return buf.ToString();
    }
    /// <summary>
    /// Each field's hash is offset by its own constant and XORed into TYPE_HASH. expr.GetHashCode
    /// needs a non-null expr, which create and setExpr enforce. A result of 0 is stored as
    /// TYPE_HASH so that the hash == 0 check does not recompute on every call.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int vh;
            vh = TYPE_HASH;
            vh ^= StringImpl.hashCode(this.baseName) + 1073896012;
            vh ^= this.expr.GetHashCode() + -606070971;
            this.hash = ((vh != 0) ? vh : TYPE_HASH);
        }
        return this.hash;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    }
}
