/*
 * Defines immutable value types that describe chart input. ChartData holds x-axis labels, a series
 * array and two limit flags. Two records attach a Limit to either one series or a whole series
 * array. ChartDataOpt and ChartDataSerie are tagged unions, and ChartDataSize pairs a size with a
 * limit flag. Records are built through static create methods, and every setter, add, put, insert,
 * remove or move returns a new instance while the receiver stays as it was. Equals narrows the
 * type and defers to eq, which compares field by field through nested eq calls. GetHashCode caches
 * an XOR mix in a hash field in which zero means not yet computed.
 */
namespace genrap.geom.chart.intf.types.desc {

/** Class ChartData is a schema's immutable {@link ImmObject}. */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartData : schema.runtime.datatypes.ImmObject {
/// <summary>
/// Seed for GetHashCode, which writes this same literal both as its starting value and as the
/// fallback when the mix comes out as zero.
/// </summary>
private const int TYPE_HASH = -710198136;

/// <summary>
/// Lazily filled hash cache, and the only field that is not readonly; zero means not yet computed,
/// which is why GetHashCode never stores zero.
/// </summary>
private int hash;
private readonly ChartDataLabels xLabels;
private readonly ChartDataSerieArray data;
private readonly bool isLimitData;
private readonly bool isLimitSeriesCount;

/// <summary>
/// Private, so within this class every instance comes from create or a setter, which check the
/// reference arguments before calling it. The constructor itself validates nothing and starts each
/// new instance with an empty hash cache.
/// </summary>
private ChartData(ChartDataLabels xLabels, ChartDataSerieArray data, bool isLimitData, bool isLimitSeriesCount) {
    {
        {
        }

        this.hash = 0;
        this.xLabels = xLabels;
        this.data = data;
        this.isLimitData = isLimitData;
        this.isLimitSeriesCount = isLimitSeriesCount;
    }
}

/// <summary>
/// Public entry point for a new ChartData: a null xLabels or a null data fails
/// SchemaException.ensure, and the two flags are taken as given. For a chart with no labels or
/// series, pass ChartDataLabels.EMPTY and ChartDataSerieArray.EMPTY rather than null.
/// </summary>
public static genrap.geom.chart.intf.types.desc.ChartData create(genrap.geom.chart.intf.types.desc.ChartDataLabels xLabels, genrap.geom.chart.intf.types.desc.ChartDataSerieArray data, bool isLimitData, bool isLimitSeriesCount) {
    {
        {
            schema.runtime.err.SchemaException.ensure(xLabels != null);
            schema.runtime.err.SchemaException.ensure(data != null);
            {
                schema.runtime.err.SchemaException.ensure(true);
                {
                    schema.runtime.err.SchemaException.ensure(true);
                    return new ChartData(xLabels, data, isLimitData, isLimitSeriesCount);
                }
            }
        }

    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataLabels getXLabels() {
    return xLabels;
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataSerieArray getData() {
    return this.data;
}

public virtual bool getIsLimitData() {
    return isLimitData;
}

public virtual bool getIsLimitSeriesCount() {
    return isLimitSeriesCount;
}

/// <summary>
/// Copy-on-write setter: it returns a new ChartData with only xLabels replaced and leaves this
/// instance untouched. The copy starts with hash 0, so its hash is recomputed on first use. The
/// same null rule as create applies.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartData setXLabels(genrap.geom.chart.intf.types.desc.ChartDataLabels xLabels) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(xLabels != null);
                return new ChartData(xLabels, this.data, isLimitData, isLimitSeriesCount);
            }

        }
    }
}

/// <summary>
/// Works like setXLabels, but for the series array; rejecting null here carries the non-null
/// invariant from create over to every derived instance.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartData setData(genrap.geom.chart.intf.types.desc.ChartDataSerieArray data) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(data != null);
                return new ChartData(xLabels, data, isLimitData, isLimitSeriesCount);
            }

        }
    }
}

/// <summary>
/// Flag setters need no validation, yet each still builds a fresh instance instead of mutating, so
/// earlier references keep seeing the old flag value.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartData setIsLimitData(bool isLimitData) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(true);
                return new ChartData(xLabels, this.data, isLimitData, isLimitSeriesCount);
            }

        }
    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartData setIsLimitSeriesCount(bool isLimitSeriesCount) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(true);
                return new ChartData(xLabels, this.data, isLimitData, isLimitSeriesCount);
            }

        }
    }
}

/// <summary>
/// The is test is false for null and for any other type, so eq's own null check is reached only
/// when eq is called directly.
/// </summary>
public override bool Equals(object obj) {
    {
        return obj is ChartData && eq((ChartData)obj);
    }
}

/// <summary>
/// Reference identity short-circuits before any field comparison. The &amp;&amp; chain then stops
/// at the first field that differs, checking labels, data and the two flags in that order.
/// </summary>
public virtual bool eq(genrap.geom.chart.intf.types.desc.ChartData obj) {
    {
        {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return eqXLabels(this, obj) && eqData(this, obj) && eqIsLimitData(this, obj) && eqIsLimitSeriesCount(this, obj);
        }

    }
}

/// <summary>
/// Helper for eq: two null label lists count as equal and one null does not; otherwise
/// ChartDataLabels.eq decides. The sibling helpers use the same pattern for reference fields and
/// plain == for bools and ints.
/// </summary>
private static bool eqXLabels(genrap.geom.chart.intf.types.desc.ChartData o1, genrap.geom.chart.intf.types.desc.ChartData o2) {
    {
        genrap.geom.chart.intf.types.desc.ChartDataLabels n1 = o1.getXLabels();
        genrap.geom.chart.intf.types.desc.ChartDataLabels n2 = o2.getXLabels();

        return ( n1 == null ? n2 == null : ( (n2 != null) && n1.eq(n2)
         ) );
    }
}

private static bool eqData(genrap.geom.chart.intf.types.desc.ChartData o1, genrap.geom.chart.intf.types.desc.ChartData o2) {
    {
        genrap.geom.chart.intf.types.desc.ChartDataSerieArray n1 = o1.getData();
        genrap.geom.chart.intf.types.desc.ChartDataSerieArray n2 = o2.getData();

        return ( n1 == null ? n2 == null : ( (n2 != null) && n1.eq(n2)
         ) );
    }
}

private static bool eqIsLimitData(genrap.geom.chart.intf.types.desc.ChartData o1, genrap.geom.chart.intf.types.desc.ChartData o2) {
    {
        bool n1 = o1.getIsLimitData();
        bool n2 = o2.getIsLimitData();

        return ( n1 == n2 );
    }
}

private static bool eqIsLimitSeriesCount(genrap.geom.chart.intf.types.desc.ChartData o1, genrap.geom.chart.intf.types.desc.ChartData o2) {
    {
        bool n1 = o1.getIsLimitSeriesCount();
        bool n2 = o2.getIsLimitSeriesCount();

        return ( n1 == n2 );
    }
}

/// <summary>
/// Builds a brace-wrapped list of field=value pairs from the nested types' own ToString. For
/// example, a chart with empty labels and series and both flags false renders as {xLabels=[],
/// data=[], isLimitData=false, isLimitSeriesCount=false}.
/// </summary>
public override string ToString() {
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("xLabels=");
        buffer.append(getXLabels());
        buffer.append(", ");
        buffer.append("data=");
        buffer.append(getData());
        buffer.append(", ");
        buffer.append("isLimitData=");
        buffer.append(getIsLimitData());
        buffer.append(", ");
        buffer.append("isLimitSeriesCount=");
        buffer.append(getIsLimitSeriesCount());
        buffer.append("}");
        return buffer.ToString();
    }
}

/// <summary>
/// Computes the hash once and then returns the cached value. It starts from the type seed and XORs
/// in each reference field's hash plus a fixed offset. Each flag then adds one of two constants,
/// which are bitwise complements (~1876319060 equals -1876319061), so toggling a flag flips every
/// bit of its term. The code dereferences xLabels and data, which create and the setters keep
/// non-null.
/// </summary>
public override int GetHashCode() {
    {
        if (hash == 0) {
            int h = -710198136;
            h = h ^ ( (xLabels.GetHashCode() + -1008995513) );
            h = h ^ ( (data.GetHashCode() + -606122758) );
            h = h ^ ( !isLimitData ? 1876319060 : -1876319061 );
            h = h ^ ( !isLimitSeriesCount ? 1948078920 : -1948078921 );
            // A zero mix is replaced by the seed because zero is reserved to mean an empty cache;
            // if zero were stored, such an instance would be rehashed on every call.
            hash = h == 0 ? -710198136 : h;

        }

        return hash;
    }
}

/// <summary>
/// Runs ObjectImpl.clone first, so an exception it raises stops the copy. Otherwise it returns the
/// shallow copy from base.MemberwiseClone, which shares the same field objects and carries over the
/// cached hash.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
public virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}

/** Class ChartDataLabels is a schema's immutable {@link ImmObject}. */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartDataLabels : schema.runtime.datatypes.ImmObject {
/// <summary>
/// Shared empty list over ObjectArray.ZERO. Because instances never change, this one object can
/// serve as the starting point wherever a label list is built up with add.
/// </summary>
public static readonly genrap.geom.chart.intf.types.desc.ChartDataLabels EMPTY = new genrap.geom.chart.intf.types.desc.ChartDataLabels();

/// <summary>
/// Backing storage. Every changing operation wraps the ObjectArray returned by the matching
/// ObjectArray call in a new ChartDataLabels, so this instance keeps the array it was built with.
/// </summary>
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

/// <summary>
/// Wraps the given array without checks; element null checks happen in add, put and insert before
/// this constructor is reached.
/// </summary>
private ChartDataLabels(schema.runtime.@internal.datatypes.ObjectArray arr) {
    {
        {
        }

        this.arr = arr;
    }
}

/// <summary>
/// Public parameterless constructor giving an empty list over the same ObjectArray.ZERO that EMPTY
/// uses.
/// </summary>
public ChartDataLabels() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    {
    }
}

/// <summary>
/// Equality delegates to the backing ObjectArray, and so does GetHashCode, so the two stay
/// consistent with each other for this list type.
/// </summary>
public virtual bool eq(genrap.geom.chart.intf.types.desc.ChartDataLabels obj) {
    {
        return arr.Equals(obj.arr);
    }
}

public override bool Equals(object obj) {
    {
        return obj is ChartDataLabels && eq((ChartDataLabels)obj);
    }
}

public virtual int size() {
    {
        return arr.size();
    }
}

/// <summary>
/// Appends one label and returns the longer list. A null label fails the ensure before ObjectArray
/// is touched, so lists built through add, put and insert never receive null from these methods.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataLabels add(genrap.geom.chart.intf.types.desc.ChartLabel elem) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(elem != null);
                return new ChartDataLabels(arr.add(elem));
            }

        }
    }
}

/// <summary>
/// Replaces the element at index i; what happens for an out-of-range i is left to ObjectArray.put.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataLabels put(int i, genrap.geom.chart.intf.types.desc.ChartLabel elem) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(elem != null);
                return new ChartDataLabels(arr.put(i, elem));
            }

        }
    }
}

/// <summary>
/// Inserts at position pos through ObjectArray.insert, with the same null rule as add.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataLabels insert(int pos, genrap.geom.chart.intf.types.desc.ChartLabel elem) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(elem != null);
                return new ChartDataLabels(arr.insert(pos, elem));
            }

        }
    }
}

/// <summary>
/// remove and move take no element, so they skip the null check and pass the indexes straight to
/// ObjectArray.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataLabels remove(int index) {
    {
        return new ChartDataLabels(arr.remove(index));
    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataLabels move(int oldpos, int newpos) {
    {
        return new ChartDataLabels(arr.move(oldpos, newpos));
    }
}

/// <summary>
/// Appends obj's elements one at a time through add, so each step allocates a new list and
/// re-checks for null. With 2 labels here and 3 in obj, the loop runs 3 times and returns a
/// 5-element list, leaving both inputs unchanged. An empty obj returns this same instance.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataLabels concat(genrap.geom.chart.intf.types.desc.ChartDataLabels obj) {
    {
        genrap.geom.chart.intf.types.desc.ChartDataLabels ret = this;
        int n = 0;

        while (true) {
            if (n < obj.size()) {
                ret = ret.add(obj.get(n));
                n++;
                continue;
            }

            break;
        }

        return ret;
    }
}

/// <summary>
/// Casts the stored object back to ChartLabel. Elements enter only through the typed add, put and
/// insert, so the cast matches what was stored.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartLabel get(int ix) {
    {
        {
            genrap.geom.chart.intf.types.desc.ChartLabel ret_ = (genrap.geom.chart.intf.types.desc.ChartLabel)arr.get(ix);

            return ret_;
        }

    }
}

public virtual int find(genrap.geom.chart.intf.types.desc.ChartLabel elem) {
    {
        return arr.find(elem);
    }
}

/// <summary>
/// Writes the elements in order between square brackets and adds the separator only while n is
/// below size()-1. Three labels a, b and c give [a, b, c], and an empty list gives [].
/// </summary>
public override string ToString() {
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("[");
        int n = 0;

        while (true) {
            if (n < size()) {
                buffer.append(get(n));
                if ((n < size() - 1)) {
                    buffer.append(", ");
                }

                n++;
                continue;
            }

            break;
        }

        buffer.append("]");
        return buffer.ToString();
    }
}

public override int GetHashCode() {
    {
        return arr.GetHashCode();
    }
}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
public virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}

/** Class ChartDataLimitedSerie is a schema's immutable {@link ImmObject}. */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartDataLimitedSerie : schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = -428777302;

/// <summary>
/// Same lazy hash cache as ChartData.hash, with zero meaning not yet computed.
/// </summary>
private int hash;
private readonly genrap.geom.chart.intf.types.desc.ChartDataSerie serie;
private readonly genrap.geom.chart.intf.types.desc.Limit limit;

/// <summary>
/// Private constructor reached only from create and the two setters, which guarantee non-null serie
/// and limit.
/// </summary>
private ChartDataLimitedSerie(genrap.geom.chart.intf.types.desc.ChartDataSerie serie, genrap.geom.chart.intf.types.desc.Limit limit) {
    {
        {
        }

        this.hash = 0;
        this.serie = serie;
        this.limit = limit;
    }
}

/// <summary>
/// Pairs a single series with its limit. Both arguments must be non-null, and each setter keeps
/// that rule, which GetHashCode depends on when it dereferences both fields.
/// </summary>
public static genrap.geom.chart.intf.types.desc.ChartDataLimitedSerie create(genrap.geom.chart.intf.types.desc.ChartDataSerie serie, genrap.geom.chart.intf.types.desc.Limit limit) {
    {
        {
            schema.runtime.err.SchemaException.ensure(serie != null);
            schema.runtime.err.SchemaException.ensure(limit != null);
            return new ChartDataLimitedSerie(serie, limit);
        }

    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataSerie getSerie() {
    return serie;
}

public virtual genrap.geom.chart.intf.types.desc.Limit getLimit() {
    return limit;
}

/// <summary>
/// Returns a copy with a new series and the same limit; this instance is left unchanged.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataLimitedSerie setSerie(genrap.geom.chart.intf.types.desc.ChartDataSerie serie) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(serie != null);
                return new ChartDataLimitedSerie(serie, limit);
            }

        }
    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataLimitedSerie setLimit(genrap.geom.chart.intf.types.desc.Limit limit) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(limit != null);
                return new ChartDataLimitedSerie(serie, limit);
            }

        }
    }
}

public override bool Equals(object obj) {
    {
        return obj is ChartDataLimitedSerie && eq((ChartDataLimitedSerie)obj);
    }
}

/// <summary>
/// After the null and identity shortcuts, compares serie first and then limit, each through its own
/// eq method.
/// </summary>
public virtual bool eq(genrap.geom.chart.intf.types.desc.ChartDataLimitedSerie obj) {
    {
        {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return eqSerie(this, obj) && eqLimit(this, obj);
        }

    }
}

private static bool eqSerie(genrap.geom.chart.intf.types.desc.ChartDataLimitedSerie o1, genrap.geom.chart.intf.types.desc.ChartDataLimitedSerie o2) {
    {
        genrap.geom.chart.intf.types.desc.ChartDataSerie n1 = o1.getSerie();
        genrap.geom.chart.intf.types.desc.ChartDataSerie n2 = o2.getSerie();

        return ( n1 == null ? n2 == null : ( (n2 != null) && n1.eq(n2)
         ) );
    }
}

private static bool eqLimit(genrap.geom.chart.intf.types.desc.ChartDataLimitedSerie o1, genrap.geom.chart.intf.types.desc.ChartDataLimitedSerie o2) {
    {
        genrap.geom.chart.intf.types.desc.Limit n1 = o1.getLimit();
        genrap.geom.chart.intf.types.desc.Limit n2 = o2.getLimit();

        return ( n1 == null ? n2 == null : ( (n2 != null) && n1.eq(n2)
         ) );
    }
}

/// <summary>
/// Prints the pair as {serie=..., limit=...}, using the nested ToString methods.
/// </summary>
public override string ToString() {
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("serie=");
        buffer.append(getSerie());
        buffer.append(", ");
        buffer.append("limit=");
        buffer.append(getLimit());
        buffer.append("}");
        return buffer.ToString();
    }
}

/// <summary>
/// Same caching scheme as ChartData: start from the seed, XOR in each field's hash plus its fixed
/// offset, and swap a zero result for the seed.
/// </summary>
public override int GetHashCode() {
    {
        if (hash == 0) {
            int h = -428777302;
            h = h ^ ( (serie.GetHashCode() + -1595965908) );
            h = h ^ ( (limit.GetHashCode() + -1602316181) );
            hash = h == 0 ? -428777302 : h;

        }

        return hash;
    }
}

/// <summary>
/// Same clone sequence as ChartData.MemberwiseClone: ObjectImpl.clone first, then a shallow copy.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
public virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}

/** Class ChartDataLimitSerieArray is a schema's immutable {@link ImmObject}. */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartDataLimitSerieArray : schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = -1703103824;

private int hash;
/// <summary>
/// Series array that the single limit below applies to as a whole, unlike ChartDataLimitedSerie,
/// which limits a single series.
/// </summary>
private readonly genrap.geom.chart.intf.types.desc.ChartDataSerieArray data;
private readonly genrap.geom.chart.intf.types.desc.Limit limit;

private ChartDataLimitSerieArray(genrap.geom.chart.intf.types.desc.ChartDataSerieArray data, genrap.geom.chart.intf.types.desc.Limit limit) {
    {
        {
        }

        this.hash = 0;
        this.data = data;
        this.limit = limit;
    }
}

/// <summary>
/// Both the series array and the limit are required; pass ChartDataSerieArray.EMPTY for no series
/// instead of null.
/// </summary>
public static genrap.geom.chart.intf.types.desc.ChartDataLimitSerieArray create(genrap.geom.chart.intf.types.desc.ChartDataSerieArray data, genrap.geom.chart.intf.types.desc.Limit limit) {
    {
        {
            schema.runtime.err.SchemaException.ensure(data != null);
            schema.runtime.err.SchemaException.ensure(limit != null);
            return new ChartDataLimitSerieArray(data, limit);
        }

    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataSerieArray getData() {
    return this.data;
}

public virtual genrap.geom.chart.intf.types.desc.Limit getLimit() {
    return limit;
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataLimitSerieArray setData(genrap.geom.chart.intf.types.desc.ChartDataSerieArray data) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(data != null);
                return new ChartDataLimitSerieArray(data, limit);
            }

        }
    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataLimitSerieArray setLimit(genrap.geom.chart.intf.types.desc.Limit limit) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(limit != null);
                return new ChartDataLimitSerieArray(this.data, limit);
            }

        }
    }
}

public override bool Equals(object obj) {
    {
        return obj is ChartDataLimitSerieArray && eq((ChartDataLimitSerieArray)obj);
    }
}

/// <summary>
/// Compares data before limit, so two arrays with different series are rejected without looking at
/// their limits.
/// </summary>
public virtual bool eq(genrap.geom.chart.intf.types.desc.ChartDataLimitSerieArray obj) {
    {
        {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return eqData(this, obj) && eqLimit(this, obj);
        }

    }
}

private static bool eqData(genrap.geom.chart.intf.types.desc.ChartDataLimitSerieArray o1, genrap.geom.chart.intf.types.desc.ChartDataLimitSerieArray o2) {
    {
        genrap.geom.chart.intf.types.desc.ChartDataSerieArray n1 = o1.getData();
        genrap.geom.chart.intf.types.desc.ChartDataSerieArray n2 = o2.getData();

        return ( n1 == null ? n2 == null : ( (n2 != null) && n1.eq(n2)
         ) );
    }
}

private static bool eqLimit(genrap.geom.chart.intf.types.desc.ChartDataLimitSerieArray o1, genrap.geom.chart.intf.types.desc.ChartDataLimitSerieArray o2) {
    {
        genrap.geom.chart.intf.types.desc.Limit n1 = o1.getLimit();
        genrap.geom.chart.intf.types.desc.Limit n2 = o2.getLimit();

        return ( n1 == null ? n2 == null : ( (n2 != null) && n1.eq(n2)
         ) );
    }
}

public override string ToString() {
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("data=");
        buffer.append(getData());
        buffer.append(", ");
        buffer.append("limit=");
        buffer.append(getLimit());
        buffer.append("}");
        return buffer.ToString();
    }
}

/// <summary>
/// The data offset matches ChartData's data term and the limit offset matches
/// ChartDataLimitedSerie's limit term; only the seed is specific to this type.
/// </summary>
public override int GetHashCode() {
    {
        if (hash == 0) {
            int h = -1703103824;
            h = h ^ ( (data.GetHashCode() + -606122758) );
            h = h ^ ( (limit.GetHashCode() + -1602316181) );
            hash = h == 0 ? -1703103824 : h;

        }

        return hash;
    }
}

/// <summary>
/// Same clone sequence as the other records in this namespace.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
public virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}

/** Class ChartDataOpt is a schema's immutable {@link ImmObject}. */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartDataOpt : schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = -503689973;

private int hash;
/// <summary>
/// Tag selecting the active alternative: 0 means value holds a ChartData and 1 means it holds an
/// error string. The factory methods are the only callers of the constructor, so they set the tag.
/// </summary>
private readonly int variant;
private readonly object value;

/// <summary>
/// Rejects a null payload for both alternatives, so createData(null) and createError(null) fail
/// here rather than in the factory.
/// </summary>
private ChartDataOpt(int variant, object value) {
    {
        {
        }

        this.hash = 0;
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
}

public static genrap.geom.chart.intf.types.desc.ChartDataOpt createData(genrap.geom.chart.intf.types.desc.ChartData value) {
    {
        return new ChartDataOpt(0, value);
    }
}

public static genrap.geom.chart.intf.types.desc.ChartDataOpt createError(string value) {
    {
        return new ChartDataOpt(1, value);
    }
}

/// <summary>
/// Shortcut that builds the ChartData through ChartData.create, so its null checks on xLabels and
/// data run before the option wraps the result.
/// </summary>
public static genrap.geom.chart.intf.types.desc.ChartDataOpt mkData(genrap.geom.chart.intf.types.desc.ChartDataLabels xLabels, genrap.geom.chart.intf.types.desc.ChartDataSerieArray data, bool isLimitData, bool isLimitSeriesCount) {
    {
        return createData(genrap.geom.chart.intf.types.desc.ChartData.create(xLabels, data, isLimitData, isLimitSeriesCount));
    }
}

public virtual bool isData() {
    {
        return variant == 0;
    }
}

/// <summary>
/// Typed accessor guarded by the tag: calling asData on an error option fails the ensure rather
/// than attempting a cast that would not fit.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartData asData() {
    {
        {
            schema.runtime.err.SchemaException.ensure(isData());
            return (genrap.geom.chart.intf.types.desc.ChartData)value;
        }

    }
}

public virtual bool isError() {
    {
        return variant == 1;
    }
}

public virtual string asError() {
    {
        {
            schema.runtime.err.SchemaException.ensure(isError());
            return (string)value;
        }

    }
}

/// <summary>
/// Returns normally for either known tag and throws through ocean.common.Err.errM for any other tag
/// value.
/// </summary>
public virtual void match() {
    {
        if (isData()) {
            return;
        }

        if (isError()) {
            return;
        }

        throw ocean.common.Err.errM(this);
    }
}

/// <summary>
/// Visits the active alternative through its accessor, which repeats the tag check; the unpacked
/// value is then discarded.
/// </summary>
public virtual void matchUnpack() {
    {
        if (isData()) {
            this.asData();
        } else if (isError()) {
            this.asError();
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
}

/// <summary>
/// Renders the alternative name around its payload; for example, an error option holding the text x
/// prints as error(x).
/// </summary>
public override string ToString() {
    {
        if (isData()) {
            return new java.lang.StringBuffer().append("data(").append(asData()).append(")").ToString();
        }

        if (isError()) {
            return new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
        }

        throw schema.runtime.err.SchemaException.err();
    }
}

/// <summary>
/// Two options are equal only when their tags match and their payloads are equal by Equals. The tag
/// test comes first, so a data option never equals an error option. For a ChartData payload, Equals
/// leads back to ChartData.eq.
/// </summary>
public virtual bool eq(genrap.geom.chart.intf.types.desc.ChartDataOpt obj) {
    {
        {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return variant == obj.variant && ( value == null ? obj.value == null : ( (obj.value != null) && value.Equals(obj.value)
             ) );
        }

    }
}

public override bool Equals(object obj) {
    {
        return obj is ChartDataOpt && eq((ChartDataOpt)obj);
    }
}

/// <summary>
/// Seeds from the tag with variant*(variant-79)+1601, so tag 0 gives 1601 and tag 1 gives
/// 1*(-78)+1601 = 1523. It then XORs in the payload hash, using StringImpl.hashCode for strings and
/// ObjectImpl.hashCode for anything else. A zero result becomes the type seed, since zero marks an
/// empty cache.
/// </summary>
public override int GetHashCode() {
    {
        if (hash == 0) {
            int h = variant * (variant - 79) + 1601;
            {
                {
                    object o = value;
                    {
                        if (o != null) {
                            h = h ^ ( (!(o is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((string)o)) );
                        } else {
                            h = h ^ ( -503689973 );
                        }
                    }

                }
            }

            hash = h == 0 ? -503689973 : h;

        }

        return hash;
    }
}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
public virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}

/** Class ChartDataSerie is a schema's immutable {@link ImmObject}. */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartDataSerie : schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 1288608212;

private int hash;
/// <summary>
/// Tag values are 0 for a SerieDataArray payload, 1 for an error string and 2 for a show-formulas
/// string. Errors and show-formulas both carry strings, so only the tag tells them apart.
/// </summary>
private readonly int variant;
private readonly object value;

/// <summary>
/// Same non-null payload rule as ChartDataOpt, applied to all three alternatives.
/// </summary>
private ChartDataSerie(int variant, object value) {
    {
        {
        }

        this.hash = 0;
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
}

public static genrap.geom.chart.intf.types.desc.ChartDataSerie createSerie(genrap.geom.chart.intf.types.desc.SerieDataArray value) {
    {
        return new ChartDataSerie(0, value);
    }
}

public static genrap.geom.chart.intf.types.desc.ChartDataSerie createError(string value) {
    {
        return new ChartDataSerie(1, value);
    }
}

/// <summary>
/// Shares the string payload type with createError. Because eq compares tags before values,
/// createError(s) and createShowFormulas(s) with the same text are not equal.
/// </summary>
public static genrap.geom.chart.intf.types.desc.ChartDataSerie createShowFormulas(string value) {
    {
        return new ChartDataSerie(2, value);
    }
}

public virtual bool isSerie() {
    {
        return variant == 0;
    }
}

public virtual genrap.geom.chart.intf.types.desc.SerieDataArray asSerie() {
    {
        {
            schema.runtime.err.SchemaException.ensure(isSerie());
            return (genrap.geom.chart.intf.types.desc.SerieDataArray)value;
        }

    }
}

public virtual bool isError() {
    {
        return variant == 1;
    }
}

public virtual string asError() {
    {
        {
            schema.runtime.err.SchemaException.ensure(isError());
            return (string)value;
        }

    }
}

public virtual bool isShowFormulas() {
    {
        return variant == 2;
    }
}

/// <summary>
/// Fails the ensure unless the tag is 2, even when the option holds an error string of the same
/// type.
/// </summary>
public virtual string asShowFormulas() {
    {
        {
            schema.runtime.err.SchemaException.ensure(isShowFormulas());
            return (string)value;
        }

    }
}

/// <summary>
/// Accepts each of the three tags and throws through ocean.common.Err.errM for any other value; a
/// new tag without its own branch here, in matchUnpack and in ToString would hit those throws.
/// </summary>
public virtual void match() {
    {
        if (isSerie()) {
            return;
        }

        if (isError()) {
            return;
        }

        if (isShowFormulas()) {
            return;
        }

        throw ocean.common.Err.errM(this);
    }
}

public virtual void matchUnpack() {
    {
        if (isSerie()) {
            this.asSerie();
        } else if (isError()) {
            this.asError();
        } else if (isShowFormulas()) {
            this.asShowFormulas();
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
}

/// <summary>
/// Renders serie(...), error(...) or showFormulas(...) by tag, and raises SchemaException.err for
/// an unknown tag.
/// </summary>
public override string ToString() {
    {
        if (isSerie()) {
            return new java.lang.StringBuffer().append("serie(").append(asSerie()).append(")").ToString();
        }

        if (isError()) {
            return new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
        }

        if (isShowFormulas()) {
            return new java.lang.StringBuffer().append("showFormulas(").append(asShowFormulas()).append(")").ToString();
        }

        throw schema.runtime.err.SchemaException.err();
    }
}

/// <summary>
/// Same tag-then-payload comparison as ChartDataOpt.eq; a SerieDataArray payload is compared
/// through its own Equals.
/// </summary>
public virtual bool eq(genrap.geom.chart.intf.types.desc.ChartDataSerie obj) {
    {
        {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return variant == obj.variant && ( value == null ? obj.value == null : ( (obj.value != null) && value.Equals(obj.value)
             ) );
        }

    }
}

public override bool Equals(object obj) {
    {
        return obj is ChartDataSerie && eq((ChartDataSerie)obj);
    }
}

/// <summary>
/// Uses the same tag seed as ChartDataOpt: tag 2 gives 2*(-77)+1601 = 1447. A SerieDataArray
/// payload is hashed through ObjectImpl.hashCode, and the two string alternatives through
/// StringImpl.hashCode.
/// </summary>
public override int GetHashCode() {
    {
        if (hash == 0) {
            int h = variant * (variant - 79) + 1601;
            {
                {
                    object o = value;
                    {
                        if (o != null) {
                            h = h ^ ( (!(o is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((string)o)) );
                        } else {
                            h = h ^ ( 1288608212 );
                        }
                    }

                }
            }

            hash = h == 0 ? 1288608212 : h;

        }

        return hash;
    }
}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
public virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}

/** Class ChartDataSerieArray is a schema's immutable {@link ImmObject}. */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartDataSerieArray : schema.runtime.datatypes.ImmObject {
/// <summary>
/// Shared empty series list over ObjectArray.ZERO, following the same list scheme as
/// ChartDataLabels but holding ChartDataSerie elements.
/// </summary>
public static readonly genrap.geom.chart.intf.types.desc.ChartDataSerieArray EMPTY = new genrap.geom.chart.intf.types.desc.ChartDataSerieArray();

private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

private ChartDataSerieArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
    {
        {
        }

        this.arr = arr;
    }
}

public ChartDataSerieArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    {
    }
}

/// <summary>
/// Delegates to ObjectArray.Equals; ChartData and ChartDataLimitSerieArray reach this method when
/// they compare their data fields.
/// </summary>
public virtual bool eq(genrap.geom.chart.intf.types.desc.ChartDataSerieArray obj) {
    {
        return arr.Equals(obj.arr);
    }
}

public override bool Equals(object obj) {
    {
        return obj is ChartDataSerieArray && eq((ChartDataSerieArray)obj);
    }
}

public virtual int size() {
    {
        return arr.size();
    }
}

/// <summary>
/// Appends a series and rejects null, returning a new array and leaving this one as it was.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataSerieArray add(genrap.geom.chart.intf.types.desc.ChartDataSerie elem) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(elem != null);
                return new ChartDataSerieArray(arr.add(elem));
            }

        }
    }
}

/// <summary>
/// Replaces the series at index i after the null check; index range handling is left to
/// ObjectArray.put.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataSerieArray put(int i, genrap.geom.chart.intf.types.desc.ChartDataSerie elem) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(elem != null);
                return new ChartDataSerieArray(arr.put(i, elem));
            }

        }
    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataSerieArray insert(int pos, genrap.geom.chart.intf.types.desc.ChartDataSerie elem) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(elem != null);
                return new ChartDataSerieArray(arr.insert(pos, elem));
            }

        }
    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataSerieArray remove(int index) {
    {
        return new ChartDataSerieArray(arr.remove(index));
    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataSerieArray move(int oldpos, int newpos) {
    {
        return new ChartDataSerieArray(arr.move(oldpos, newpos));
    }
}

/// <summary>
/// Appends each of obj's series in turn through add, as ChartDataLabels.concat does. With 1 series
/// here and 2 in obj, the result holds 3, and an empty obj returns this instance itself.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataSerieArray concat(genrap.geom.chart.intf.types.desc.ChartDataSerieArray obj) {
    {
        genrap.geom.chart.intf.types.desc.ChartDataSerieArray ret = this;
        int n = 0;

        while (true) {
            if (n < obj.size()) {
                ret = ret.add(obj.get(n));
                n++;
                continue;
            }

            break;
        }

        return ret;
    }
}

/// <summary>
/// Casts back to ChartDataSerie; only the typed add, put and insert store elements, so the cast
/// matches the stored type.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataSerie get(int ix) {
    {
        {
            genrap.geom.chart.intf.types.desc.ChartDataSerie ret_ = (genrap.geom.chart.intf.types.desc.ChartDataSerie)arr.get(ix);

            return ret_;
        }

    }
}

public virtual int find(genrap.geom.chart.intf.types.desc.ChartDataSerie elem) {
    {
        return arr.find(elem);
    }
}

/// <summary>
/// Lists each series through its tagged ToString, giving for example [serie(...), error(...)], or
/// [] when empty.
/// </summary>
public override string ToString() {
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("[");
        int n = 0;

        while (true) {
            if (n < size()) {
                buffer.append(get(n));
                if ((n < size() - 1)) {
                    buffer.append(", ");
                }

                n++;
                continue;
            }

            break;
        }

        buffer.append("]");
        return buffer.ToString();
    }
}

/// <summary>
/// Hash comes straight from the backing array and is not cached in this class, so ChartData's
/// GetHashCode reaches it through data.GetHashCode().
/// </summary>
public override int GetHashCode() {
    {
        return arr.GetHashCode();
    }
}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
public virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}

/** Class ChartDataSize is a schema's immutable {@link ImmObject}. */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartDataSize : schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 1565592745;

private int hash;
/// <summary>
/// Plain int with no range check anywhere in this type, so zero and negative sizes are stored as
/// given.
/// </summary>
private readonly int size;
private readonly bool isLimit;

private ChartDataSize(int size, bool isLimit) {
    {
        {
        }

        this.hash = 0;
        this.size = size;
        this.isLimit = isLimit;
    }
}

/// <summary>
/// Holds a size together with a limit flag. Neither argument has a precondition, so any int and
/// either flag value produce an instance.
/// </summary>
public static genrap.geom.chart.intf.types.desc.ChartDataSize create(int size, bool isLimit) {
    {
        {
            schema.runtime.err.SchemaException.ensure(true);
            {
                schema.runtime.err.SchemaException.ensure(true);
                return new ChartDataSize(size, isLimit);
            }
        }
    }
}

public virtual int getSize() {
    return size;
}

public virtual bool getIsLimit() {
    return isLimit;
}

/// <summary>
/// Returns a copy with the new size and the same isLimit, leaving this instance unchanged.
/// </summary>
public virtual genrap.geom.chart.intf.types.desc.ChartDataSize setSize(int size) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(true);
                return new ChartDataSize(size, isLimit);
            }

        }
    }
}

public virtual genrap.geom.chart.intf.types.desc.ChartDataSize setIsLimit(bool isLimit) {
    {
        {
            {
                schema.runtime.err.SchemaException.ensure(true);
                return new ChartDataSize(size, isLimit);
            }

        }
    }
}

public override bool Equals(object obj) {
    {
        return obj is ChartDataSize && eq((ChartDataSize)obj);
    }
}

/// <summary>
/// Compares size before isLimit; both are value types, so the helpers use plain ==.
/// </summary>
public virtual bool eq(genrap.geom.chart.intf.types.desc.ChartDataSize obj) {
    {
        {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return eqSize(this, obj) && eqIsLimit(this, obj);
        }

    }
}

private static bool eqSize(genrap.geom.chart.intf.types.desc.ChartDataSize o1, genrap.geom.chart.intf.types.desc.ChartDataSize o2) {
    {
        int n1 = o1.getSize();
        int n2 = o2.getSize();

        return ( n1 == n2 );
    }
}

private static bool eqIsLimit(genrap.geom.chart.intf.types.desc.ChartDataSize o1, genrap.geom.chart.intf.types.desc.ChartDataSize o2) {
    {
        bool n1 = o1.getIsLimit();
        bool n2 = o2.getIsLimit();

        return ( n1 == n2 );
    }
}

public override string ToString() {
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("size=");
        buffer.append(getSize());
        buffer.append(", ");
        buffer.append("isLimit=");
        buffer.append(getIsLimit());
        buffer.append("}");
        return buffer.ToString();
    }
}

/// <summary>
/// Adds a fixed offset to size under C#'s default unchecked int arithmetic, so large sizes wrap
/// around instead of throwing; size 0 contributes -605668015. The two isLimit constants are bitwise
/// complements, as the flag constants are in ChartData, and a zero result is replaced by the seed.
/// </summary>
public override int GetHashCode() {
    {
        if (hash == 0) {
            int h = 1565592745;
            h = h ^ ( (size + -605668015) );
            h = h ^ ( !isLimit ? 339289758 : -339289759 );
            hash = h == 0 ? 1565592745 : h;

        }

        return hash;
    }
}

/// <summary>
/// Same clone sequence as the other records: ObjectImpl.clone first, then a shallow copy that
/// carries the cached hash.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
public virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}

}
