/*
 * Wraps a single non-null name string in an immutable value with value equality. create and
 * setName both reject null, and setName returns a new instance instead of changing this one.
 * Equality is an ordinal string comparison, and the hash is cached after first use.
 */
namespace genrap.ufscomp.types
{
using System;
using schema.runtime.err;

/// <mm>SelFunPack</mm>
public class SelFunPack : schema.runtime.datatypes.ImmObject
{

    /// Hash of the immutable type declaration.
    ///
    private const int TYPE_HASH = -895645026;

    /// <mm>name</mm>
    ///
    private readonly string name;

    /// Constructor.
    ///
    private SelFunPack(string name)
    {
        this.name = name;
    }

    /// Creation method.
    ///
    public static SelFunPack create(string name)
    {
        // The non-null rule matters because GetHashCode dereferences name without a check.
        SchemaException.ensure(name != null);
        return new SelFunPack(name);
    }

    /// Get <mm>name</mm>.
    ///
    public virtual string getName()
    {
        return name;
    }

    /// Set <mm>name</mm>.
    ///
    public virtual SelFunPack setName(string name)
    {
        SchemaException.ensure(name != null);
        return new SelFunPack(name);
    }

    /// Test equality with obj.
    ///
    public override bool Equals(object obj)
    {
        return obj is SelFunPack && eq(((SelFunPack)obj));
    }

    /// Test equality with obj.
    ///
    public virtual bool eq(SelFunPack obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        // With a single field, equality reduces to comparing the names.
        return eqName(this, obj);
    }

    /// Equality test of <mm>name</mm>.
    ///
    private static bool eqName(SelFunPack o1, SelFunPack o2)
    {
        string v1 = o1.getName();
        string v2 = o2.getName();
        return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
    }

    /// Create a string representation.
    ///
    public override string ToString()
    {
        // For example, create("f") prints as "{name=f}".
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("name=");
        sb.Append(getName());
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
            // The name's hash is offset by a constant and XORed into the type hash.
            h ^= name.GetHashCode() + -605825061;
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

}
}
