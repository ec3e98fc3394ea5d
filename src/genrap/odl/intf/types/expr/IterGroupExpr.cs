/*
 * Pairs an int reference with a ValueExpr filter as an immutable value, and setRef and setFilter
 * return fresh copies instead of changing fields. create and setFilter reject a null filter.
 * Equality compares the int directly and the filter through ValueExpr.eq. The hash is computed on
 * first use and kept in the one mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.expr {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class IterGroupExpr : ImmObject {
    private const int TYPE_HASH = 634494140;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so the test stays
    /// valid.
    /// </summary>
    private int hash;

    private readonly int @ref;

    private readonly ValueExpr filter;

    /// <summary>
    /// Private so that every instance goes through create or a setter, where the null check on the
    /// filter lives; hash starts at 0, so each copy computes its own.
    /// </summary>
    private IterGroupExpr(int @ref, ValueExpr filter) {
        hash = 0;
        this.@ref = @ref;
        this.filter = filter;
    }

    public static IterGroupExpr create(int @ref, ValueExpr filter) {
        SchemaException.ensure(true);
        SchemaException.ensure(filter != null);
        return new IterGroupExpr(@ref, filter);
    }

    public virtual int getRef() {
        return @ref;
    }

    public virtual ValueExpr getFilter() {
        return filter;
    }

    public virtual IterGroupExpr setRef(int @ref) {
        SchemaException.ensure(true);
        return new IterGroupExpr(@ref, filter);
    }

    public virtual IterGroupExpr setFilter(ValueExpr filter) {
        SchemaException.ensure(filter != null);
        return new IterGroupExpr(@ref, filter);
    }

    public override bool Equals(object obj) {
        return (obj is IterGroupExpr) && eq((IterGroupExpr) obj);
    }

    public virtual bool eq(IterGroupExpr obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return eqRef(this, obj) && eqFilter(this, obj);
    }

    private static bool eqRef(IterGroupExpr o1, IterGroupExpr o2) {
        int v1 = o1.getRef();
        int v2 = o2.getRef();
        return v1 == v2;
    }

    /// <summary>
    /// Two null filters count as equal and one null filter as unequal; otherwise ValueExpr.eq
    /// decides.
    /// </summary>
    private static bool eqFilter(IterGroupExpr o1, IterGroupExpr o2) {
        ValueExpr v1 = o1.getFilter();
        ValueExpr v2 = o2.getFilter();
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

    public override string ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("ref=");
        sb.append(getRef());
        sb.append(", ");
        sb.append("filter=");
        sb.append(getFilter());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field offset by its own constant. If the result happens to be 0,
    /// TYPE_HASH is stored instead, so the cache test above does not recompute on every call.
    /// filter is dereferenced without a check because construction rejects null.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int hashTmp = TYPE_HASH;
            hashTmp ^= @ref + 1227387203;
            hashTmp ^= filter.GetHashCode() + 1696011464;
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
} //class IterGroupExpr
} //namespace genrap.odl.intf.types.expr
