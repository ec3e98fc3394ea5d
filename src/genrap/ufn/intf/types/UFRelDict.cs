/*
 * Keeps an immutable string-keyed dictionary of UFRelName values on top of an ObjectRecord, and
 * put and remove return new instances built over the record that the map call returns. Lookups
 * cast stored values back to UFRelName, and getAll and getAllValues copy the entries into fresh
 * arrays in the record's iteration order. Equality checks the sizes and then looks up each of this
 * map's keys in the other. The hash is an order-independent XOR of per-entry values, cached after
 * first use.
 */
using System;

using Enum = com.ms.vjsharp.lang.EnumImpl;
using Integer = com.ms.vjsharp.lang.IntegerImpl;

namespace genrap.ufn.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFRelDict : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared instance built by the public constructor over ObjectRecord.ZERO.
    /// </summary>
    public static /*final */UFRelDict EMPTY = new UFRelDict();

    /// <summary>
    /// Used to ensure same hashCode value across software executions
    /// </summary>
    private const int TYPE_HASH = 1182137374; /* genrap.ufn.intf.types.UFRelDict */

    private /*final */schema.runtime.@internal.datatypes.ObjectRecord map;
    /// <summary>
    /// Stores the hash value, once it was calculated, otherwise 0
    /// </summary>
    private /*final*/ int hash;


    private UFRelDict(schema.runtime.@internal.datatypes.ObjectRecord map)
{
        this.hash = 0;
        this.map = map;
    }


    public UFRelDict()
: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
{
    }


    public virtual bool eq(UFRelDict obj)
{

        if ((System.Object/*java.lang.Object*/)obj == null)
        {
            return false;
        }

        if ((System.Object/*java.lang.Object*/)this == (System.Object/*java.lang.Object*/)(obj))
        {
            return true;
        }

        // Sizes are compared first, so the per-key loop below only has to check that each key of
        // this map is found in obj with an equal value.
        if (this.map.size() != obj.map.size())
        {
            return false;
        }

        java.util.Iterator it = this.map.iterator();
        while (it.hasNext())
        {

            schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)/*(schema.runtime.internal.datatypes.ObjectRecord.Entry)*/it.next();

            // A key missing from obj yields null here and ends the comparison as unequal.
            UFRelDict.Entry otherEntry = obj.tryGetEntry(e.key);

            if (otherEntry == null)
            {
                return false;
            }

            if (!eqElem(castElem(e.value), otherEntry.value))
            {
                return false;
            }
        }

        return true;
    }

    private static bool eqElem(UFRelName o1, UFRelName o2)
{

        // Two null values count as equal; otherwise UFRelName.eq decides.
        return ((o1 == null ? o2 == null : o2 != null && o1.eq(o2)) ? true : false);
    }


    public override /*virtual */bool Equals(System.Object/*java.lang.Object*/ obj)
{

        return obj != null && obj is UFRelDict && this.eq((UFRelDict)obj) ? true : false;
    }


    public virtual bool hasKey(System.String/*java.lang.String*/ key)
{
        return this.map.hasField(key);
    }

    private static UFRelName castElem(object/*java.lang.Object*/ obj)
{
        return (UFRelName)obj;
    }


    public virtual UFRelName tryGet(System.String/*java.lang.String*/ key)
{
        return (UFRelName)this.map.@get(key);
    }


    public virtual UFRelDict.Entry tryGetEntry(System.String/*java.lang.String*/ key)
{
        // Checks hasKey first, so an absent key gives null rather than an Entry with a null value;
        // each call builds a new Entry.
        return this.hasKey(key) ? new UFRelDict.Entry(key, castElem(this.map.@get(key))) : null;
    }


    public virtual UFRelDict.Entry[] getAll()
{
        int size = this.map.size();
        // The array length equals the map size and is filled in iterator order, so an empty map
        // gives a zero-length array.
        UFRelDict.Entry[] all = new UFRelDict.Entry[1 * size];
        int i = 0;
        java.util.Iterator it = this.map.iterator();
        while (it.hasNext())
        {

            schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)/*(schema.runtime.internal.datatypes.ObjectRecord.Entry)*/it.next();

            all[i++] = new UFRelDict.Entry(e.key, castElem(e.value));
        }
        return all;
    }


    public virtual UFRelName[] getAllValues()
{
        int size = this.map.size();
        UFRelName[] values = new UFRelName[1 * size];
        int i = 0;
        java.util.Iterator it = this.map.iterator();
        while (it.hasNext())
        {

            object/*java.lang.Object*/ value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)/*(schema.runtime.internal.datatypes.ObjectRecord.Entry)*/it.next()).value;

            values[i++] = (UFRelName)/*(genrap.ufn.intf.types.UFRelName)*/value;
        }
        return values;
    }


    public virtual UFRelDict put(System.String/*java.lang.String*/ key, UFRelName elem)
{
        // Rejects a null key or a null element in one check, then wraps the record returned by
        // map.put in a new dictionary.
        schema.runtime.err.SchemaException.ensure((elem == null || key == null ? 0 : 1) != 0);
        return new UFRelDict(this.map.put(key, elem));
    }


    public virtual UFRelDict remove(System.String/*java.lang.String*/ key)
{
        schema.runtime.err.SchemaException.ensure((key == null ? 0 : 1) != 0);
        return new UFRelDict(this.map.removeKey(key));
    }


    public virtual int size()
{
        return this.map.size();
    }


    public override /*virtual*/ System.String/*java.lang.String*/ ToString()
{
        UFRelDict.Entry[] all = this.getAll();
        java.lang.StringBuffer/*java.lang.StringBuffer*/ sb = new java.lang.StringBuffer/*java.lang.StringBuffer*/();
        sb.append(/*(System.Object)*/"[");
        int i = 0;
        for (; i < all.Length; i++)
        {

            // Each entry prints as key = value, giving text like [a = x, b = y].
            sb.append(/*(System.Object)*/new java.lang.StringBuffer/*java.lang.StringBuffer*/().append(/*(System.Object)*/all[i].key).append(/*(System.Object)*/" = ").append(/*(System.Object)*/all[i].value));

            if (i < this.size() - 1)
            {
                sb.append(/*(System.Object)*/", ");
            }
        }
        sb.append(/*(System.Object)*/"]");

        return sb.ToString();
    }


    public override /*virtual*/ int GetHashCode()
{

        if (this.hash == 0)
        {

            // Starting from 1, each entry's hashValue | ~hashKey is XORed in, so entry order has
            // no effect. The ^ -1 flips every key bit, and ^ binds tighter than |. For example,
            // key hash 5 and value hash 2 give ~5 = -6, then -6 | 2 = -6, and 1 ^ -6 = -5.
            int hash = 1;

            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {

                schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)/*(schema.runtime.internal.datatypes.ObjectRecord.Entry)*/it.next();

                int hashKey = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
                // String values use the Java-compatible string hash; any other value goes through
                // the runtime object hash.
                int hashValue = e.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)e.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(e.value);

                hash ^= hashValue | hashKey ^ -1;
            }

            // Zero is reserved for not computed, so a zero result is replaced by TYPE_HASH.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }

        return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
{
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    /// <summary>
    /// Immutable key and value pair handed out by tryGetEntry and getAll, built fresh on each call.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(57)]
    public sealed class Entry
{
        public readonly System.String/*java.lang.String*/ key;
        public readonly UFRelName value;
        public Entry(System.String/*java.lang.String*/ key, UFRelName value)
{
            this.key = key;
            this.value = value;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public object MemberwiseClone()
{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String/*java.lang.String*/ ToString(){
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}}
