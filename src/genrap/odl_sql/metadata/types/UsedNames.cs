/*
 * Maps string keys to string values in an immutable map backed by an ObjectRecord. put and remove
 * return a new UsedNames around the changed record, and put rejects a null key or value. Lookups
 * go through hasKey, tryGet and tryGetEntry, while getAll and getAllValues copy the contents into
 * arrays in the record's iteration order. Equality matches entries by key, and GetHashCode
 * combines entries with XOR so its result does not depend on iteration order.
 */
namespace genrap.odl_sql.metadata.types;

using java.util;
using genrap.odl_sql.metadata;
using schema.runtime.@internal.datatypes;

/// <summary>Immutable-map-like object.</summary>
public class UsedNames : schema.runtime.datatypes.ImmObject
{
    public static readonly UsedNames EMPTY = new UsedNames();

    private const int TYPE_HASH = 1926424939;

    private readonly ObjectRecord map;
    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private UsedNames(ObjectRecord map) : base()
    {
        this.hash = 0;
        this.map = map;
    }

    public UsedNames() : this(ObjectRecord.ZERO)
    {
    }

    public virtual bool eq(UsedNames obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }

        // The size check comes first so the loop below only has to look one way: when the sizes
        // are equal and every key of this is found in obj with an equal value, the maps match.
        if (this.map.size() != obj.map.size())
        {
            return false;
        }

        Iterator iter = this.map.iterator();
        while (iter.hasNext())
        {
            ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
            // tryGetEntry gives null for a missing key, which ends the comparison as unequal.
            UsedNames.Entry entry2 = obj.tryGetEntry(entry.key);
            if (entry2 == null)
            {
                return false;
            }
            if (!eqElem(castElem(entry.value), entry2.value))
            {
                return false;
            }
        }
        return true;
    }

    private static bool eqElem(string o1, string o2)
    {
        return (o1 == null ? o2 == null : (o2 != null && com.ms.vjsharp.lang.StringImpl.equals(o1, (object)o2)));
    }

    public override bool Equals(object obj)
    {
        return obj is UsedNames && this.eq((UsedNames)obj);
    }

    public virtual bool hasKey(string key)
    {
        return this.map.hasField(key);
    }

    private static string castElem(object obj)
    {
        return (string)obj;
    }

    /// <summary>
    /// Returns the stored value cast to string without checking hasKey first, so an absent key
    /// yields whatever the record's get returns.
    /// </summary>
    public virtual string tryGet(string key)
    {
        return (string)this.map.get(key);
    }

    public virtual UsedNames.Entry tryGetEntry(string key)
    {
        // hasKey is checked first so a missing key gives null rather than an Entry.
        if (this.hasKey(key))
        {
            return new UsedNames.Entry(key, castElem(this.map.get(key)));
        }
        return null;
    }

    public virtual UsedNames.Entry[] getAll()
    {
        // The array is sized from the record and filled in the record's iteration order.
        UsedNames.Entry[] res = new UsedNames.Entry[this.map.size()];
        int i = 0;
        Iterator iter = this.map.iterator();
        while (iter.hasNext())
        {
            ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
            res[i++] = new UsedNames.Entry(entry.key, castElem(entry.value));
        }
        return res;
    }

    public virtual string[] getAllValues()
    {
        string[] res = new string[this.map.size()];
        int i = 0;
        Iterator iter = this.map.iterator();
        while (iter.hasNext())
        {
            object value = ((ObjectRecord.Entry)iter.next()).value;
            res[i++] = castElem(value);
        }
        return res;
    }

    public virtual UsedNames put(string key, string elem)
    {
        // Both key and value must be non-null; the receiver is left unchanged.
        schema.runtime.err.SchemaException.ensure(elem != null && key != null);
        return new UsedNames(this.map.put(key, elem));
    }

    public virtual UsedNames remove(string key)
    {
        schema.runtime.err.SchemaException.ensure(key != null);
        return new UsedNames(this.map.removeKey(key));
    }

    public virtual int size()
    {
        return this.map.size();
    }

    public override string ToString()
    {
        UsedNames.Entry[] entries = this.getAll();
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("[");
        for (int i = 0; i < entries.Length; i++)
        {
            // Each entry prints as key = value, so two entries give [a = x, b = y].
            buf.append(new java.lang.StringBuffer().append(entries[i].key).append(" = ").append(entries[i].value).ToString());
            if (i < this.size() - 1)
            {
                buf.append(", ");
            }
        }
        buf.append("]");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // Starts at 1 rather than TYPE_HASH, so an empty map hashes to 1; TYPE_HASH is used
            // only when the result comes out as zero.
            int h = 1;
            Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                int kh = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                object elem = entry.value;
                int vh = elem is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)elem) : com.ms.vjsharp.lang.ObjectImpl.hashCode(elem);
                // By C# precedence this is vh | (kh ^ -1), that is, vh OR the bitwise complement
                // of kh, XORed into h; because XOR does not depend on order, equal maps iterated
                // in different orders hash alike.
                h ^= vh | kh ^ (-1);
            }
            // Zero is replaced so the cache test above does not recompute on every call.
            this.hash = h != 0 ? h : TYPE_HASH;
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

    [com.ms.vjsharp.cor.JavaFlags(57)]
    public sealed class Entry
    {
        public readonly string key;
        public readonly string value;

        public Entry(string key, string value) : base()
        {
            this.key = key;
            this.value = value;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
