/*
 * Joins a ValueExprs list of argument expressions with a MultiExprKind tag into one immutable
 * value. create and each setter require both parts non-null, and every change returns a new
 * instance. Equality compares the list and then the kind through their eq methods. The hash
 * combines both parts' hashes once and is cached in hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.expr {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MultiValueExpr : ImmObject {
    private const int TYPE_HASH = 605128173;

    /// <summary>
    /// 0 means not yet computed; GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly ValueExprs exprs;

    private readonly MultiExprKind kind;

    private MultiValueExpr(ValueExprs exprs, MultiExprKind kind) {
        hash = 0;
        this.exprs = exprs;
        this.kind = kind;
    }

    /// <summary>
    /// Any list is accepted with any kind; nothing here checks that the number of exprs suits the
    /// kind.
    /// </summary>
    public static MultiValueExpr create(ValueExprs exprs, MultiExprKind kind) {
        SchemaException.ensure(exprs != null);
        SchemaException.ensure(kind != null);
        return new MultiValueExpr(exprs, kind);
    }

    public virtual ValueExprs getExprs() {
        return exprs;
    }

    public virtual MultiExprKind getKind() {
        return kind;
    }

    public virtual MultiValueExpr setExprs(ValueExprs exprs) {
        SchemaException.ensure(exprs != null);
        return new MultiValueExpr(exprs, kind);
    }

    public virtual MultiValueExpr setKind(MultiExprKind kind) {
        SchemaException.ensure(kind != null);
        return new MultiValueExpr(exprs, kind);
    }

    public override bool Equals(object obj) {
        return (obj is MultiValueExpr) && eq((MultiValueExpr) obj);
    }

    public virtual bool eq(MultiValueExpr obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // exprs is compared before kind, and kind is checked only when the lists match.
        return eqExprs(this, obj) && eqKind(this, obj);
    }

    private static bool eqExprs(MultiValueExpr o1, MultiValueExpr o2) {
        ValueExprs v1 = o1.getExprs();
        ValueExprs v2 = o2.getExprs();
        if (v1 == null) {
            if (v2 != null) {
                return false;
            }
            return true;
        } else if (v2 == null || !v1.eq(v2)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Delegates to MultiExprKind.eq, which compares the tag and the user-function payload; two
    /// nulls would count as equal.
    /// </summary>
    private static bool eqKind(MultiValueExpr o1, MultiValueExpr o2) {
        MultiExprKind v1 = o1.getKind();
        MultiExprKind v2 = o2.getKind();
        if (v1 == null) {
            if (v2 != null) {
                return false;
            }
            return true;
        } else if (v2 == null || !v1.eq(v2)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Output looks like "{exprs=..., kind=lpad}", with the kind printed by MultiExprKind.ToString.
    /// </summary>
    public override string ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("exprs=");
        sb.append(getExprs());
        sb.append(", ");
        sb.append("kind=");
        sb.append(getKind());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each part's hash plus its own offset; kind's hash is itself cached
    /// inside MultiExprKind. A zero result becomes TYPE_HASH so the cache test holds. Both fields
    /// are dereferenced without a check because create and the setters reject null.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int hashTmp = TYPE_HASH;
            hashTmp ^= exprs.GetHashCode() + -1608330802;
            hashTmp ^= kind.GetHashCode() + -605906716;
            hash = (hashTmp != 0) ? hashTmp : TYPE_HASH;
        }
        return hash;
    }

    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
} //class MultiValueExpr
} //namespace genrap.odl.intf.types.expr
