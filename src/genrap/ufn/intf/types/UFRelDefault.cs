using System;

using Enum = com.ms.vjsharp.lang.EnumImpl;
using Integer = com.ms.vjsharp.lang.IntegerImpl;

namespace genrap.ufn.intf.types
{

/// <summary>
/// Immutable wrapper holding a single relation reference, the default relation. setRel returns a
/// new instance rather than changing this one.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFRelDefault : schema.runtime.datatypes.ImmObject
{
    /// <summary>
	/// Used to ensure same hashCode value across software executions
	/// </summary>
	private const int TYPE_HASH = -1789514535; /* genrap.ufn.intf.types.UFRelDefault */

    /// <summary>
	/// Stores the hash value, once it was calculated, otherwise 0
	/// </summary>
    private /*final*/ int hash;

    private readonly genrap.odl.intf.types.expr.RelRef rel;

    /// <summary>
	/// The single private constructor, receives the object components.
	/// </summary>
    private /*final*/ UFRelDefault(
        genrap.odl.intf.types.expr.RelRef rel)
{

        // Zero means the hash has not been computed yet; GetHashCode replaces a computed zero with
        // TYPE_HASH.
        hash = 0;

        this.rel = rel;
    }

    /// <summary>
	/// The factory method, based on a minimal set of properties. This only checks 
	/// that all non-nullable properties are present in the instance.
	/// <returns>the newly created instance</returns>
	/// </summary>
    public static UFRelDefault create(
        genrap.odl.intf.types.expr.RelRef rel)
{

        // The relation is mandatory. GetHashCode calls rel.GetHashCode() without a null check and
        // depends on this.
        schema.runtime.err.SchemaException.ensure((rel == null?0:1) != 0);

        return new UFRelDefault(
            rel);
    }

    /// <summary> 
	/// Property accessor
	/// </summary>
    public virtual genrap.odl.intf.types.expr.RelRef getRel()
{

        return rel;
    }

    public virtual UFRelDefault setRel(genrap.odl.intf.types.expr.RelRef rel)
{

        schema.runtime.err.SchemaException.ensure((rel == null?0:1) != 0);
        return new UFRelDefault(
            rel);
    }

    public override /*virtual */bool Equals(System.Object/*java.lang.Object*/ obj)
{

        return obj != null && obj is genrap.ufn.intf.types.UFRelDefault && eq((genrap.ufn.intf.types.UFRelDefault)obj) ? true : false;
    }

    public virtual bool eq(UFRelDefault obj)
{

        if ((System.Object/*java.lang.Object*/)obj == null)
        {

            return false;
        }

        if ((System.Object/*java.lang.Object*/)this == (System.Object/*java.lang.Object*/)(obj))
        {

            return true;
        }

        return eqRel(this, obj) ? true : false;
    }

    private static bool eqRel(UFRelDefault o1, UFRelDefault o2)
{

        genrap.odl.intf.types.expr.RelRef v1 = o1.getRel();
        genrap.odl.intf.types.expr.RelRef v2 = o2.getRel();

        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
    }

    public override /*virtual*/ System.String/*java.lang.String*/ ToString()
{

        java.lang.StringBuffer/*java.lang.StringBuffer*/ sb = new java.lang.StringBuffer/*java.lang.StringBuffer*/();

        sb.append(/*(System.Object)*/"{");

        sb.append(/*(System.Object)*/"rel=");
        sb.append(/*(System.Object)*/getRel());

        sb.append(/*(System.Object)*/"}");

        return sb.ToString();
    }

    public override /*virtual*/ int GetHashCode()
{

        if (this.hash == 0)
        {

            int hash = TYPE_HASH;

            // The offset constant ties the field's contribution to this type, so this hash differs
            // from the hash of the bare relation reference.
            hash ^= this.rel.GetHashCode() + 1227387209;

            // Keeps the cached value non-zero so the hash is never recomputed.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }

        return this.hash;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
{
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}}
