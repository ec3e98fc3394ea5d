/*
 * Holds an immutable bundle of four relation views, one array and three dictionaries, and rejects
 * a null part on every path that builds one: the create factory and each set method. The set
 * methods never change this object; each returns a new instance that copies the three untouched
 * references and swaps in the given one. Equality compares the four parts in a fixed order through
 * their own eq methods, and the hash is computed once from the parts and cached in the hash field.
 */
using System;

using Enum = com.ms.vjsharp.lang.EnumImpl;
using Integer = com.ms.vjsharp.lang.IntegerImpl;

namespace genrap.ufn.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFRelCol : schema.runtime.datatypes.ImmObject
{
    /// <summary>
	/// Used to ensure same hashCode value across software executions
	/// </summary>
	private const int TYPE_HASH = -2040077288; /* genrap.ufn.intf.types.UFRelCol */

    /// <summary>
	/// Stores the hash value, once it was calculated, otherwise 0
	/// </summary>
    private /*final*/ int hash;

    /// <summary>
    /// Stays non-null for the object's lifetime, because every constructor call follows a null
    /// check on the value passed for it; the same holds for the three fields below.
    /// </summary>
    private readonly UFRelArray arr;
    private readonly UFRelDict byRel;
    private readonly UFRelArrayDict byNameFwd;
    private readonly UFRelArrayDict byNameBkw;

    /// <summary>
	/// The single private constructor, receives the object components.
	/// </summary>
    private /*final*/ UFRelCol(
        UFRelArray arr,
        UFRelDict byRel,
        UFRelArrayDict byNameFwd,
        UFRelArrayDict byNameBkw)
{

        // Zero marks the hash as not yet computed, and GetHashCode replaces a zero result with
        // TYPE_HASH so that a computed value is never mistaken for this marker.
        hash = 0;

        this.arr = arr;
        this.byRel = byRel;
        this.byNameFwd = byNameFwd;
        this.byNameBkw = byNameBkw;
    }

    /// <summary>
	/// The factory method, based on a minimal set of properties. This only checks 
	/// that all non-nullable properties are present in the instance.
	/// <returns>the newly created instance</returns>
	/// </summary>
    public static UFRelCol create(
        UFRelArray arr,
        UFRelDict byRel,
        UFRelArrayDict byNameFwd,
        UFRelArrayDict byNameBkw)
{

        // The condition handed to ensure is false exactly when the argument is null, so each of
        // these four lines vets one required part.
        schema.runtime.err.SchemaException.ensure((arr == null?0:1) != 0);
        schema.runtime.err.SchemaException.ensure((byRel == null?0:1) != 0);
        schema.runtime.err.SchemaException.ensure((byNameFwd == null?0:1) != 0);
        schema.runtime.err.SchemaException.ensure((byNameBkw == null?0:1) != 0);

        return new UFRelCol(
            arr,
            byRel,
            byNameFwd,
            byNameBkw);
    }

    /// <summary> 
	/// Property accessor
	/// </summary>
    public virtual UFRelArray getArr()
{

        return arr;
    }

    /// <summary> 
	/// Property accessor
	/// </summary>
    public virtual UFRelDict getByRel()
{

        return byRel;
    }

    /// <summary> 
	/// Property accessor
	/// </summary>
    public virtual UFRelArrayDict getByNameFwd()
{

        return byNameFwd;
    }

    /// <summary> 
	/// Property accessor
	/// </summary>
    public virtual UFRelArrayDict getByNameBkw()
{

        return byNameBkw;
    }

    /// <summary>
    /// Returns a copy with arr replaced; this instance and its cached hash are left as they are, so
    /// callers must use the returned value.
    /// </summary>
    public virtual UFRelCol setArr(UFRelArray arr)
{

        schema.runtime.err.SchemaException.ensure((arr == null?0:1) != 0);
        return new UFRelCol(
            arr,
            byRel,
            byNameFwd,
            byNameBkw);
    }

    public virtual UFRelCol setByRel(UFRelDict byRel)
{

        schema.runtime.err.SchemaException.ensure((byRel == null?0:1) != 0);
        return new UFRelCol(
            arr,
            byRel,
            byNameFwd,
            byNameBkw);
    }

    public virtual UFRelCol setByNameFwd(UFRelArrayDict byNameFwd)
{

        schema.runtime.err.SchemaException.ensure((byNameFwd == null?0:1) != 0);
        return new UFRelCol(
            arr,
            byRel,
            byNameFwd,
            byNameBkw);
    }

    public virtual UFRelCol setByNameBkw(UFRelArrayDict byNameBkw)
{

        schema.runtime.err.SchemaException.ensure((byNameBkw == null?0:1) != 0);
        return new UFRelCol(
            arr,
            byRel,
            byNameFwd,
            byNameBkw);
    }

    public override /*virtual */bool Equals(System.Object/*java.lang.Object*/ obj)
{

        // The null and type test comes first, so the cast and the call to eq only run on a
        // UFRelCol.
        return obj != null && obj is genrap.ufn.intf.types.UFRelCol && eq((genrap.ufn.intf.types.UFRelCol)obj) ? true : false;
    }

    public virtual bool eq(UFRelCol obj)
{

        if ((System.Object/*java.lang.Object*/)obj == null)
        {

            return false;
        }

        if ((System.Object/*java.lang.Object*/)this == (System.Object/*java.lang.Object*/)(obj))
        {

            return true;
        }

        // The && chain stops at the first part that differs, and the later part comparisons are
        // skipped.
        return eqArr(this, obj) &&
            eqByRel(this, obj) &&
            eqByNameFwd(this, obj) &&
            eqByNameBkw(this, obj) ? true : false;
    }

    private static bool eqArr(UFRelCol o1, UFRelCol o2)
{

        UFRelArray v1 = o1.getArr();
        UFRelArray v2 = o2.getArr();

        // Two null parts count as equal and one null part as unequal; otherwise the part's own eq
        // decides.
        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
    }

    private static bool eqByRel(UFRelCol o1, UFRelCol o2)
{

        UFRelDict v1 = o1.getByRel();
        UFRelDict v2 = o2.getByRel();

        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
    }

    private static bool eqByNameFwd(UFRelCol o1, UFRelCol o2)
{

        UFRelArrayDict v1 = o1.getByNameFwd();
        UFRelArrayDict v2 = o2.getByNameFwd();

        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
    }

    private static bool eqByNameBkw(UFRelCol o1, UFRelCol o2)
{

        UFRelArrayDict v1 = o1.getByNameBkw();
        UFRelArrayDict v2 = o2.getByNameBkw();

        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
    }

    public override /*virtual*/ System.String/*java.lang.String*/ ToString()
{

        // Produces text like {arr=..., byRel=..., byNameFwd=..., byNameBkw=...}, with each part
        // rendered by its own string form.
        java.lang.StringBuffer/*java.lang.StringBuffer*/ sb = new java.lang.StringBuffer/*java.lang.StringBuffer*/();

        sb.append(/*(System.Object)*/"{");

        sb.append(/*(System.Object)*/"arr=");
        sb.append(/*(System.Object)*/getArr());
        sb.append(/*(System.Object)*/", ");

        sb.append(/*(System.Object)*/"byRel=");
        sb.append(/*(System.Object)*/getByRel());
        sb.append(/*(System.Object)*/", ");

        sb.append(/*(System.Object)*/"byNameFwd=");
        sb.append(/*(System.Object)*/getByNameFwd());
        sb.append(/*(System.Object)*/", ");

        sb.append(/*(System.Object)*/"byNameBkw=");
        sb.append(/*(System.Object)*/getByNameBkw());

        sb.append(/*(System.Object)*/"}");

        return sb.ToString();
    }

    public override /*virtual*/ int GetHashCode()
{

        // Only the first call does the work, and later calls return the cached value. The fields
        // never change and are never null, so they can be dereferenced here without checks.
        if (this.hash == 0)
        {

            int hash = TYPE_HASH;

            // Each part's hash plus its own offset is XORed into the seed, and the addition wraps
            // on overflow under default unchecked arithmetic. The offsets differ, so equal hashes
            // in two parts do not XOR to zero as they would without them.
            hash ^= this.arr.GetHashCode() + 1227371281;
            hash ^= this.byRel.GetHashCode() + -1611100814;
            hash ^= this.byNameFwd.GetHashCode() + -754889855;
            hash ^= this.byNameBkw.GetHashCode() + -754894052;

            // A combined value of zero is swapped for TYPE_HASH, because zero in the hash field
            // means not computed and would force recomputation on every call.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }

        return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
{
        // Calls the runtime clone helper on this object, then returns the shallow copy from the
        // base MemberwiseClone; the attributes declare that it can throw
        // CloneNotSupportedException.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}}
