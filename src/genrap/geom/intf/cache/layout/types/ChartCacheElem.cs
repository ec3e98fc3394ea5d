/*
 * Pairs a ChartWithData key with a VChartRgn value as one immutable cache entry. create and the
 * two setters require non-null parts, and each setter builds a new entry that keeps the other
 * part. Equality defers to the eq methods of the key and value, and the hash mixes both with fixed
 * offsets and is cached after the first call.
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
public class ChartCacheElem : ImmObject
{
    private const int TYPE_HASH = 1109470227;

    /// <summary>
    /// Cache for GetHashCode; 0 means not yet computed.
    /// </summary>
    private int hash;
    private readonly genrap.geom.chart.intf.types.desc.ChartWithData key;
    private readonly genrap.geom.chart.intf.types.doc.VChartRgn value;

    private ChartCacheElem(genrap.geom.chart.intf.types.desc.ChartWithData key, genrap.geom.chart.intf.types.doc.VChartRgn value)
    {
        hash = 0;
        this.key = key;
        this.value = value;
    }

    /// <summary>
    /// Both key and value must be non-null, because the private constructor does no checks of its
    /// own.
    /// </summary>
    public static ChartCacheElem create(genrap.geom.chart.intf.types.desc.ChartWithData key, genrap.geom.chart.intf.types.doc.VChartRgn value)
    {
        SchemaException.ensure(key != null);
        SchemaException.ensure(value != null);
        return new ChartCacheElem(key, value);
    }

    public virtual genrap.geom.chart.intf.types.desc.ChartWithData getKey()
    {
        return key;
    }

    public virtual genrap.geom.chart.intf.types.doc.VChartRgn getValue()
    {
        return value;
    }

    /// <summary>
    /// Returns a new entry that keeps this entry's value and takes the given key.
    /// </summary>
    public virtual ChartCacheElem setKey(genrap.geom.chart.intf.types.desc.ChartWithData key)
    {
        SchemaException.ensure(key != null);
        return new ChartCacheElem(key, value);
    }

    public virtual ChartCacheElem setValue(genrap.geom.chart.intf.types.doc.VChartRgn value)
    {
        SchemaException.ensure(value != null);
        return new ChartCacheElem(key, value);
    }

    public override bool Equals(Object obj)
    {
        return (obj is ChartCacheElem) && eq((ChartCacheElem)obj);
    }

    public virtual bool eq(ChartCacheElem obj)
    {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        } else {
            // Entries are equal when both keys and both values are equal under their own eq
            // methods; identical references return true at once.
            return eqKey(this, obj) && eqValue(this, obj);
        }
    }

    private static bool eqKey(ChartCacheElem o1, ChartCacheElem o2)
    {
        genrap.geom.chart.intf.types.desc.ChartWithData e1 = o1.getKey();
        genrap.geom.chart.intf.types.desc.ChartWithData e2 = o2.getKey();
        return e1 == null ? e2 == null : (e2 != null && e1.eq(e2));
    }

    private static bool eqValue(ChartCacheElem o1, ChartCacheElem o2)
    {
        genrap.geom.chart.intf.types.doc.VChartRgn e1 = o1.getValue();
        genrap.geom.chart.intf.types.doc.VChartRgn e2 = o2.getValue();
        return e1 == null ? e2 == null : (e2 != null && e1.eq(e2));
    }

    /// <summary>
    /// Text like {key=..., value=...}, with each part rendered by its own ToString.
    /// </summary>
    public override String ToString()
    {
        StringBuffer result = new StringBuffer();
        result.append("{");
        result.append("key=");
        result.append(getKey());
        result.append(", ");
        result.append("value=");
        result.append(getValue());
        result.append("}");
        return result.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0) {
            int result = TYPE_HASH;
            // Key and value add different offsets before the XOR, so equal key and value hashes do
            // not cancel each other out.
            result ^= (1227380495 + key.GetHashCode());
            result ^= (-1593319903 + value.GetHashCode());
            // A zero result is stored as TYPE_HASH so that the zero cache sentinel keeps its
            // meaning.
            hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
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
