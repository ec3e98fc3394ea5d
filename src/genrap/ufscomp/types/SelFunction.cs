/*
 * Pairs a function reference with a SelFunctionAttr in one immutable value. create and both
 * setters reject null for either part, so every instance has both parts set. Equality delegates to
 * each part's eq method. The hash combines both parts' hash codes and is cached on first use.
 */
namespace genrap.ufscomp.types
{
using genrap.odl.intf.types.expr;
using schema.runtime.err;

/// <mm>SelFunction</mm>
public class SelFunction : schema.runtime.datatypes.ImmObject
{

    /// Hash of the immutable type declaration.
    ///
    private const int TYPE_HASH = -1977073102;

    /// <mm>name</mm>
    ///
    private readonly FunctionRef name;

    /// <mm>attr</mm>
    ///
    private readonly SelFunctionAttr attr;

    /// Constructor.
    ///
    private SelFunction(FunctionRef name, SelFunctionAttr attr)
    {
        this.name = name;
        this.attr = attr;
    }

    /// Creation method.
    ///
    public static SelFunction create(FunctionRef name, SelFunctionAttr attr)
    {
        // Both checks are needed because GetHashCode calls name.GetHashCode and attr.GetHashCode
        // directly.
        SchemaException.ensure(name != null);
        SchemaException.ensure(attr != null);
        return new SelFunction(name, attr);
    }

    /// Get <mm>name</mm>.
    ///
    public virtual FunctionRef getName()
    {
        return name;
    }

    /// Get <mm>attr</mm>.
    ///
    public virtual SelFunctionAttr getAttr()
    {
        return attr;
    }

    /// Set <mm>name</mm>.
    ///
    public virtual SelFunction setName(FunctionRef name)
    {
        SchemaException.ensure(name != null);
        // Returns a new instance that keeps the current attr; this instance is unchanged.
        return new SelFunction(name, attr);
    }

    /// Set <mm>attr</mm>.
    ///
    public virtual SelFunction setAttr(SelFunctionAttr attr)
    {
        SchemaException.ensure(attr != null);
        return new SelFunction(name, attr);
    }

    /// Test equality with obj.
    ///
    public override bool Equals(object obj)
    {
        return obj is SelFunction && eq(((SelFunction)obj));
    }

    /// Test equality with obj.
    ///
    public virtual bool eq(SelFunction obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        // The name is compared first, and attr is compared only when the names match.
        return eqName(this, obj) && eqAttr(this, obj);
    }

    /// Equality test of <mm>name</mm>.
    ///
    private static bool eqName(SelFunction o1, SelFunction o2)
    {
        FunctionRef v1 = o1.getName();
        FunctionRef v2 = o2.getName();
        // Both sides are non-null under the create invariant, so this comes down to FunctionRef's
        // own eq.
        return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
    }

    /// Equality test of <mm>attr</mm>.
    ///
    private static bool eqAttr(SelFunction o1, SelFunction o2)
    {
        SelFunctionAttr v1 = o1.getAttr();
        SelFunctionAttr v2 = o2.getAttr();
        return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
    }

    /// Create a string representation.
    ///
    public override string ToString()
    {
        // An attr built with createNone prints as "none", giving output such as "{name=…,
        // attr=none}".
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("name=");
        sb.Append(getName());
        sb.Append(", ");
        sb.Append("attr=");
        sb.Append(getAttr());
        sb.Append("}");
        return sb.ToString();
    }

    /// Cached hash code value.
    ///
    private int hash = 0;

    /// Create a hash code value.
    ///
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // The name and attr terms each get a different offset before being XORed into the type
            // hash.
            h ^= name.GetHashCode() + -605825061;
            h ^= attr.GetHashCode() + -606193855;
            // A zero result falls back to TYPE_HASH so that the cached value is never 0.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

}
}
