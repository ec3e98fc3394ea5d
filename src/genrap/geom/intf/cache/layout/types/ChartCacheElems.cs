/*
 * Holds an immutable list of ChartCacheElem entries on top of a ListObjectArray. The list only
 * grows: add returns a new list with the entry appended, while size and get read entries back with
 * a cast. Equality and hash come from the wrapped array.
 */
namespace genrap.geom.intf.cache.layout.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.util;
using java.lang;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartCacheElems : ImmObject
{
    /// <summary>
    /// Shared empty list, equal in content to one built with the public constructor.
    /// </summary>
    public static readonly ChartCacheElems EMPTY = new ChartCacheElems();
    private readonly ListObjectArray arr;

    private ChartCacheElems(ListObjectArray arr)
    {
        this.arr = arr;
    }

    public ChartCacheElems() : this(ListObjectArray.ZERO)
    {
    }

    public virtual bool eq(ChartCacheElems obj)
    {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        } else {
            // After the null and identity checks, two lists are equal exactly when their wrapped
            // arrays are equal.
            return arr.Equals(obj.arr);
        }
    }

    public override bool Equals(Object obj)
    {
        return (obj is ChartCacheElems) && eq((ChartCacheElems)obj);
    }

    public virtual int size()
    {
        return arr.size();
    }

    public virtual ChartCacheElems add(ChartCacheElem elem)
    {
        // Null entries are refused before appending.
        SchemaException.ensure(elem != null);
        return new ChartCacheElems(arr.add(elem));
    }

    public virtual ChartCacheElem get(int ix)
    {
        return (ChartCacheElem)arr.get(ix);
    }

    /// <summary>
    /// Renders entries as "[e1, e2]", and an empty list as "[]".
    /// </summary>
    public override String ToString()
    {
        StringBuffer result = new StringBuffer();
        result.append("[");
        // for
        int ix = 0;
        int sz = size();
        for (;;) {
            if (ix >= sz) {
                break;
            }
            {
                result.append(get(ix));
                if (ix < size() - 1) {
                    result.append(", ");
                }
            }
            ix++;
        }
        result.append("]");
        return result.ToString();
    }

    public override int GetHashCode()
    {
        return arr.GetHashCode();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
}
