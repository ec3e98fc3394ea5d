/*
 * Maps string keys to string values in an M, with lookups plus put and remove methods that return
 * a new FunctNamesMap rather than changing the current one. Reads go through hasKey, tryGet and
 * tryGetEntry. getAll and getAllValues copy the entries into arrays in the order M's iterator
 * yields them. Equality compares key by key, and the hash, which does not depend on iteration
 * order, is computed once and cached.
 */
namespace genrap.odl_sql.metadata.types
{
using System;

using s=schema.runtime.err.SchemaException;
using M=schema.runtime.@internal.datatypes.ObjectRecord;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FunctNamesMap : schema.runtime.datatypes.ImmObject
{
    public static readonly FunctNamesMap EMPTY = new FunctNamesMap();
    /// <summary>
    /// Stored as the hash when the per-entry mix ends at 0, which keeps 0 free to mean "not
    /// computed".
    /// </summary>
    private const int TYPE_HASH = -816887004;
    private readonly M map;
    private int hash; // = 0
    private FunctNamesMap(M map)
    {
        this.map = map;
    }
    
    public FunctNamesMap() : this(M.ZERO)
    {
    }
    
    /// <summary>
    /// Unequal sizes end the check early. Otherwise every entry of this must be found in obj
    /// through tryGetEntry with an equal value, so with matching sizes each key of this has a
    /// partner in obj.
    /// </summary>
    public virtual bool eq(FunctNamesMap obj)
    {
        if(obj == null) return false;
        if(this == obj) return true;
        if((this.map.size() != obj.map.size())) return false;
        java.util.Iterator it = this.map.iterator();
        while(it.hasNext())
        {
            M.Entry entry = ((M.Entry)it.next());
            Entry otherEntry = obj.tryGetEntry(entry.key);
            if((otherEntry == null)) return false;
            if(!eqElem(castElem(entry.value), otherEntry.value)) return false;
        }
        return true;
    }
    
    private static bool eqElem(string o1, string o2)
    {
        return (o1 == null) ? o2 == null :
                (o2 == null) ? false : o1.Equals(o2);
    }
    
    public override bool Equals(object obj)
    {
        return ((obj is FunctNamesMap) && eq((FunctNamesMap)obj));
    }
    
    public virtual bool hasKey(string key)
    {
        return this.map.hasField(key);
    }
    
    /// <summary>
    /// A plain cast: a value that is not a string throws InvalidCastException.
    /// </summary>
    private static string castElem(object obj)
    {
        return ((string)obj);
    }
    
    public virtual string tryGet(string key)
    {
        return ((string)this.map.get(key));
    }
    
    /// <summary>
    /// Returns null when hasKey is false, and eq uses that null to detect a key missing from the
    /// other map.
    /// </summary>
    public virtual Entry tryGetEntry(string key)
    {
        if(this.hasKey(key))
        {
            return new Entry(key, castElem(this.map.get(key)));
        }
        return null;
    }
    
    /// <summary>
    /// The array is sized from map.size() and filled while iterating, so the entries appear in
    /// iterator order.
    /// </summary>
    public virtual Entry[] getAll()
    {
        Entry[] arr = new Entry[this.map.size()];
        int i = 0;
        java.util.Iterator it = this.map.iterator();
        while(it.hasNext())
        {
            M.Entry entry = ((M.Entry)it.next());
            arr[i++] = new Entry(entry.key, castElem(entry.value));
        }
        return arr;
    }
    
    public virtual string[] getAllValues()
    {
        string[] arr = new string[this.map.size()];
        int i = 0;
        java.util.Iterator it = this.map.iterator();
        while(it.hasNext())
        {
            M.Entry entry = ((M.Entry)it.next());
            arr[i++] = castElem(entry.value);
        }
        return arr;
    }
    
    /// <summary>
    /// Both key and value go through s.ensure before the new map is built, so entries added here
    /// cannot hold null.
    /// </summary>
    public virtual FunctNamesMap put(string key, string elem)
    {
        s.ensure((elem != null) && (key != null));
        return new FunctNamesMap(this.map.put(key, elem));
    }
    
    public virtual FunctNamesMap remove(string key)
    {
        s.ensure(key != null);
        return new FunctNamesMap(this.map.removeKey(key));
    }
    
    public virtual int size()
    {
        return this.map.size();
    }
    
    /// <summary>
    /// Prints the entries in getAll order as [k1 = v1, k2 = v2]; an empty map gives [].
    /// </summary>
    public override string ToString()
    {
        Entry[] arr = this.getAll();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("[");
        for(int i = 0; (i < arr.Length); i++)
        {
            sb.Append(((arr[i].key + " = ") + arr[i].value));
            if((i < (this.size() - 1)))
            {
                sb.Append(", ");
            }
        }
        sb.Append("]");
        return sb.ToString();
    }
    
    /// <summary>
    /// Entries are combined with XOR, which gives the same result in any iteration order.
    /// </summary>
    public override int GetHashCode()
    {
        if(this.hash == 0)
        {
            int h = 1;
            java.util.Iterator it = this.map.iterator();
            while(it.hasNext())
            {
                M.Entry entry = ((M.Entry)it.next());
                int v = entry.key.GetHashCode();
                object val = entry.value;
                int v2 = ((val is string)) ? ((string)val).GetHashCode() : val.GetHashCode();
                // Because ^ binds tighter than |, this is v2 | ~v. For example, a key whose hash v
                // is 0 gives ~v = -1, so that entry contributes -1 whatever its value hash.
                h ^= (v2 | v ^ -1);
            }
            // The same zero rule as the row types applies: a final 0 is stored as TYPE_HASH.
            this.hash = ((h != 0) ? h : TYPE_HASH);
        }
        return this.hash;
    }
    
    /// <summary>
    /// Read-only key/value pair returned by tryGetEntry and getAll. It holds only the two strings,
    /// with no reference back to the map.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(57)]
    public sealed class Entry
    {
        public readonly string key;
        public readonly string value;
        public Entry(string key, string value)
        {
            this.key = key;
            this.value = value;
        }
    }
}
}
