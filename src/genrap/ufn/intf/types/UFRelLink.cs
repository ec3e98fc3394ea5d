/*
 * Holds an immutable triple of a relation link with its start and target entity references, all
 * three required. The create factory and each set method check their argument for null before the
 * private constructor runs, and the set methods return a new instance that reuses the two
 * untouched references. Equality compares relLink, start and target in that order through their eq
 * methods, and the hash mixes the three parts once and caches the result.
 */
using System;

using Enum = com.ms.vjsharp.lang.EnumImpl;
using Integer = com.ms.vjsharp.lang.IntegerImpl;

namespace genrap.ufn.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFRelLink : schema.runtime.datatypes.ImmObject
{
    /// <summary>
	/// Used to ensure same hashCode value across software executions
	/// </summary>
	private const int TYPE_HASH = 1182376034; /* genrap.ufn.intf.types.UFRelLink */

    /// <summary>
	/// Stores the hash value, once it was calculated, otherwise 0
	/// </summary>
    private /*final*/ int hash;

    /// <summary>
    /// Never null once constructed, since every constructor call follows a null check on the value
    /// for it; the same holds for start and target.
    /// </summary>
    private readonly genrap.odl.intf.types.expr.RelLink relLink;
    private readonly genrap.odl.intf.types.expr.EntityRef start;
    private readonly genrap.odl.intf.types.expr.EntityRef target;

    /// <summary>
	/// The single private constructor, receives the object components.
	/// </summary>
    private /*final*/ UFRelLink(
        genrap.odl.intf.types.expr.RelLink relLink,
        genrap.odl.intf.types.expr.EntityRef start,
        genrap.odl.intf.types.expr.EntityRef target)
{

        // Zero means the hash has not been computed yet.
        hash = 0;

        this.relLink = relLink;
        this.start = start;
        this.target = target;
    }

    /// <summary>
	/// The factory method, based on a minimal set of properties. This only checks 
	/// that all non-nullable properties are present in the instance.
	/// <returns>the newly created instance</returns>
	/// </summary>
    public static UFRelLink create(
        genrap.odl.intf.types.expr.RelLink relLink,
        genrap.odl.intf.types.expr.EntityRef start,
        genrap.odl.intf.types.expr.EntityRef target)
{

        // The condition passed to ensure is false exactly when the argument is null, with one line
        // per required part.
        schema.runtime.err.SchemaException.ensure((relLink == null?0:1) != 0);
        schema.runtime.err.SchemaException.ensure((start == null?0:1) != 0);
        schema.runtime.err.SchemaException.ensure((target == null?0:1) != 0);

        return new UFRelLink(
            relLink,
            start,
            target);
    }

    /// <summary> 
	/// Property accessor
	/// </summary>
    public virtual genrap.odl.intf.types.expr.RelLink getRelLink()
{

        return relLink;
    }

    /// <summary> 
	/// Property accessor
	/// </summary>
    public virtual genrap.odl.intf.types.expr.EntityRef getStart()
{

        return start;
    }

    /// <summary> 
	/// Property accessor
	/// </summary>
    public virtual genrap.odl.intf.types.expr.EntityRef getTarget()
{

        return target;
    }

    /// <summary>
    /// Returns a new link with only relLink replaced; start and target are shared with this
    /// instance, which stays unchanged.
    /// </summary>
    public virtual UFRelLink setRelLink(genrap.odl.intf.types.expr.RelLink relLink)
{

        schema.runtime.err.SchemaException.ensure((relLink == null?0:1) != 0);
        return new UFRelLink(
            relLink,
            start,
            target);
    }

    public virtual UFRelLink setStart(genrap.odl.intf.types.expr.EntityRef start)
{

        schema.runtime.err.SchemaException.ensure((start == null?0:1) != 0);
        return new UFRelLink(
            relLink,
            start,
            target);
    }

    public virtual UFRelLink setTarget(genrap.odl.intf.types.expr.EntityRef target)
{

        schema.runtime.err.SchemaException.ensure((target == null?0:1) != 0);
        return new UFRelLink(
            relLink,
            start,
            target);
    }

    public override /*virtual */bool Equals(System.Object/*java.lang.Object*/ obj)
{

        // Only a non-null UFRelLink reaches eq, so the cast cannot fail.
        return obj != null && obj is genrap.ufn.intf.types.UFRelLink && eq((genrap.ufn.intf.types.UFRelLink)obj) ? true : false;
    }

    public virtual bool eq(UFRelLink obj)
{

        if ((System.Object/*java.lang.Object*/)obj == null)
        {

            return false;
        }

        if ((System.Object/*java.lang.Object*/)this == (System.Object/*java.lang.Object*/)(obj))
        {

            return true;
        }

        // Stops at the first differing part, comparing the relation link before the two entity
        // references.
        return eqRelLink(this, obj) &&
            eqStart(this, obj) &&
            eqTarget(this, obj) ? true : false;
    }

    private static bool eqRelLink(UFRelLink o1, UFRelLink o2)
{

        genrap.odl.intf.types.expr.RelLink v1 = o1.getRelLink();
        genrap.odl.intf.types.expr.RelLink v2 = o2.getRelLink();

        // Null on both sides counts as equal and null on one side as unequal; otherwise RelLink.eq
        // decides.
        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
    }

    private static bool eqStart(UFRelLink o1, UFRelLink o2)
{

        genrap.odl.intf.types.expr.EntityRef v1 = o1.getStart();
        genrap.odl.intf.types.expr.EntityRef v2 = o2.getStart();

        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
    }

    private static bool eqTarget(UFRelLink o1, UFRelLink o2)
{

        genrap.odl.intf.types.expr.EntityRef v1 = o1.getTarget();
        genrap.odl.intf.types.expr.EntityRef v2 = o2.getTarget();

        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
    }

    public override /*virtual*/ System.String/*java.lang.String*/ ToString()
{

        // Builds text of the form {relLink=..., start=..., target=...} from each part's string
        // form.
        java.lang.StringBuffer/*java.lang.StringBuffer*/ sb = new java.lang.StringBuffer/*java.lang.StringBuffer*/();

        sb.append(/*(System.Object)*/"{");

        sb.append(/*(System.Object)*/"relLink=");
        sb.append(/*(System.Object)*/getRelLink());
        sb.append(/*(System.Object)*/", ");

        sb.append(/*(System.Object)*/"start=");
        sb.append(/*(System.Object)*/getStart());
        sb.append(/*(System.Object)*/", ");

        sb.append(/*(System.Object)*/"target=");
        sb.append(/*(System.Object)*/getTarget());

        sb.append(/*(System.Object)*/"}");

        return sb.ToString();
    }

    public override /*virtual*/ int GetHashCode()
{

        // The combination runs on the first call only, and later calls return the cached value.
        if (this.hash == 0)
        {

            int hash = TYPE_HASH;

            // Each part's hash is offset by its own constant before the XOR, so start and target
            // holding equal hashes do not cancel to zero; the unchecked addition wraps on
            // overflow.
            hash ^= this.relLink.GetHashCode() + -1313814301;
            hash ^= this.start.GetHashCode() + -1595535086;
            hash ^= this.target.GetHashCode() + 2089597665;

            // A zero result becomes TYPE_HASH, so the cached value never looks uncomputed.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }

        return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
{
        // Calls the runtime clone helper on this object, then returns the base shallow copy; the
        // attributes declare CloneNotSupportedException.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}}
