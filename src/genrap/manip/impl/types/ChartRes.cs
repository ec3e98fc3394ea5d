/*
 * Holds an RSChart together with a StringArray named condModsToRemove as one immutable value.
 * create and both setters reject null, and each setter returns a new instance with one field
 * replaced while the receiver stays unchanged. Equality compares the two fields through their own
 * eq methods, and the hash code is computed on first request and then cached.
 */
namespace genrap.manip.impl.types;

/// <summary>
/// The constructor is private, so every instance comes from create or a setter and has passed their
/// non-null checks; GetHashCode relies on this when it calls into both fields without a null test.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartRes : schema.runtime.datatypes.ImmObject
{

    private const int TYPE_HASH = 1501124610;

    /// <summary>
    /// Cached hash code; 0 means not computed yet. Both fields are readonly, so a cached value
    /// stays valid for the object's whole lifetime.
    /// </summary>
    private int hash;

    private readonly genrap.reportschema.document.RSChart chart;

    private readonly StringArray condModsToRemove;

    private ChartRes(genrap.reportschema.document.RSChart chart, StringArray condModsToRemove)
    {
        hash = 0;
        this.chart = chart;
        this.condModsToRemove = condModsToRemove;
    }

    public static ChartRes create(genrap.reportschema.document.RSChart chart, StringArray condModsToRemove)
    {
        schema.runtime.err.SchemaException.ensure(chart != null);
        schema.runtime.err.SchemaException.ensure(condModsToRemove != null);
        return new ChartRes(chart, condModsToRemove);
    }

    public virtual genrap.reportschema.document.RSChart getChart()
    {
        return chart;
    }

    public virtual StringArray getCondModsToRemove()
    {
        return condModsToRemove;
    }

    public virtual ChartRes setChart(genrap.reportschema.document.RSChart chart)
    {
        schema.runtime.err.SchemaException.ensure(chart != null);
        return new ChartRes(chart, condModsToRemove);
    }

    public virtual ChartRes setCondModsToRemove(StringArray condModsToRemove)
    {
        schema.runtime.err.SchemaException.ensure(condModsToRemove != null);
        return new ChartRes(chart, condModsToRemove);
    }

    public override bool Equals(object obj)
    {
        return obj is ChartRes && eq((ChartRes) obj);
    }

    public virtual bool eq(ChartRes obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Identical references are equal at once; otherwise both fields must match, and && skips
        // the second comparison when the chart already differs.
        return (object) this == (object) obj || eqChart(this, obj) && eqCondModsToRemove(this, obj);
    }

    private static bool eqChart(ChartRes o1, ChartRes o2)
    {
        genrap.reportschema.document.RSChart foo = o1.getChart();
        genrap.reportschema.document.RSChart bar = o2.getChart();
        // Two null charts count as equal and a null against a non-null as unequal; in every other
        // case RSChart.eq decides.
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqCondModsToRemove(ChartRes o1, ChartRes o2)
    {
        StringArray foo = o1.getCondModsToRemove();
        StringArray bar = o2.getCondModsToRemove();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("chart=");
        buf.append((object) getChart());
        buf.append(", ");
        buf.append("condModsToRemove=");
        buf.append((object) getCondModsToRemove());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int foo = 1501124610;
            foo ^= chart.GetHashCode() + -1610668914;
            foo ^= condModsToRemove.GetHashCode() + -562918078;
            // A mix that comes out as 0 is replaced by the seed, so the cache test above does not
            // mistake a computed hash for a missing one and recompute it on every call.
            hash = foo != 0 ? foo : 1501124610;
        }
        return hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
