/*
 * An immutable collection of FontTableElem values stored in an ObjectRecord and keyed by each
 * element's getId. put and remove return new FontTable objects built from the record that the
 * corresponding ObjectRecord call returns. create hands out the shared EMPTY instance as the
 * starting point. Lookups go through hasKey and tryGet, and getAll copies the values into an array
 * in iterator order. eq and GetHashCode both ignore that order: eq matches elements by key, and
 * the hash XORs per-value hashes.
 */
using System;
using genrap;
using genrap.convertschema.rtf;
using java.util;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap {
namespace convertschema {
namespace rtf {


// (Def) FontTable
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FontTable : ImmObject
{
    /// <summary>
    /// Shared empty table built over ObjectRecord.ZERO; every create call returns this same object.
    /// </summary>
    public static readonly FontTable EMPTY = new FontTable();

    private const int TYPE_HASH = 453359775;
    /// <summary>
    /// Maps element id to element. It is never replaced after construction; changes produce a new
    /// FontTable.
    /// </summary>
    private readonly ObjectRecord map;
    private int hash = 0;

    // (Ctr) FontTable
    private FontTable(ObjectRecord map)
    {
        this.map = map;
    }

    /// <summary>
    /// Used only to build EMPTY.
    /// </summary>
    private FontTable():
        this(ObjectRecord.ZERO)
    {
    }

    // (CtrG) FontTable
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static FontTable create()
    {
        return EMPTY;
    }

    // (Eq) eq
    public virtual bool eq(FontTable obj)
    {
        FontTable self=this;
        if (obj == null) return false;
        if (this == (object)obj) return true; 
        // Tables of different sizes are rejected before any lookup.
        if (map.size() != obj.map.size()) return false;
        Iterator it = map.iterator();
        while (it.hasNext())
        {
            Object o = ((ObjectRecord.Entry)it.next()).value;
            FontTableElem ft1 = castElem(o);
            // Each element of this table is looked up in obj under its own id, so the iteration
            // order of the two records does not matter. A null from tryGet counts as a mismatch.
            FontTableElem ft2 = obj.tryGet(self.getKey(ft1));
            if (ft2 == null) return false;
            if (!eqElem(ft1, ft2)) return false;
        }
        return true;
    }

    // (Eq) eqElem
    private static bool eqElem(FontTableElem o1, FontTableElem o2)
    {
        return (o1 == null) ?
            o2 == null :
            o2 != null && o1.eq(o2);
    }

    // (Eq) Equals
    public override bool Equals(Object obj)
    {
        return (obj is FontTable) && eq((FontTable)obj);
    }

    // (Get) FontTable
    public virtual bool hasKey(String key)
    {
        return map.hasField(key);
    }

    // (Cast) FontTable
    private static FontTableElem castElem(Object obj)
    {
        return (FontTableElem)obj;
    }

    // (Get) FontTable
    public virtual FontTableElem tryGet(String key)
    {
        // Returns whatever the record holds for the key, cast to FontTableElem.
        return (FontTableElem)map.get(key);
    }

    // (Collect) FontTable
    public virtual FontTableElem[] getAll()
    {
        FontTableElem[] result;
        int i;
        Iterator it;
        Object o;
        
            int count;
            count = map.size();
            // A negative size from the record fails with NegativeArraySizeException before the
            // array is allocated.
            if (count < 0) throw new java.lang.NegativeArraySizeException();
            result = new FontTableElem[count];
            i = 0;
            it = map.iterator();
            while (it.hasNext())
            {
                o = ((ObjectRecord.Entry)it.next()).value;
                // i advances once per entry, so the array is filled in the record's iterator
                // order.
                result[i++] = castElem(o);
            }
    
        return result;
    }

    // (Size) FontTable
    public virtual int size()
    {
        return map.size();
    }

    // (Set) FontTable
    public virtual FontTable put(FontTableElem elem)
    {
        FontTable self=this;
        // Both the element and its id must be non-null, since the id becomes the record key.
        SchemaException.ensure(elem != null && self.getKey(elem) != null);
        return new FontTable(map.put(self.getKey(elem), elem));
    }

    // (Get) getKey
    private String getKey(FontTableElem elem)
    {
        // The key of an element is its id, so setId on an element changes which key it would be
        // stored under.
        return elem.getId();
    }

    // (Set) FontTable
    public virtual FontTable remove(String key)
    {
        SchemaException.ensure(key != null);
        // A null key is rejected; the new table wraps the record returned by removeKey.
        return new FontTable(map.removeKey(key));
    }

    // (ToString) ToString
    public override String ToString()
    {
        FontTableElem[] els = getAll();
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int ctr = 0; ctr < els.Length; ctr++)
            {
                buf.append(els[ctr]);
                // A separator follows every element except the last, so two elements print as [a,
                // b].
                if (ctr < size() - 1) buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
    }

    // (Hash) GetHashCode
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // hash is 0 inside this branch, so a starts at 0 and the result depends only on the
            // stored values. XOR makes it independent of iteration order, as eq is.
            int a = hash;
            Iterator it = map.iterator();
            while (it.hasNext())
            {
                Object o = ((ObjectRecord.Entry)it.next()).value;
                Object v = o;
                    a ^= (v is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)v) : com.ms.vjsharp.lang.ObjectImpl.hashCode(v);
            }
            // An empty table leaves a at 0, so it gets TYPE_HASH, like any other zero result.
            hash = a != 0 ? a : TYPE_HASH;
        }
        return hash;
    }

    // (Trv) MemberwiseClone
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone(); } 
}  // class FontTable

} // namespace rtf
} // namespace convertschema
} // namespace genrap
