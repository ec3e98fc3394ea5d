/*
 * Holds one routine's schema, name and data type as three required strings in an immutable row.
 * create and each set method reject null input through SchemaException.ensure and then build a
 * fresh instance, so a row never changes after construction. Equality compares the three strings
 * field by field. GetHashCode mixes the same three fields, so rows that are eq also hash alike.
 */
namespace genrap.odl_sql.metadata.types;

using genrap.odl_sql.metadata;

/// <summary>Value object.</summary>
public class RoutinesRow : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -430928117;

    /// <summary>
    /// Cached hash, where zero means not yet computed; it is not readonly because GetHashCode fills
    /// it lazily.
    /// </summary>
    private int hash;
    private readonly string routine_schema;
    private readonly string routine_name;
    private readonly string datatype;

    /// <summary>
    /// Private, so callers go through create or a set method, where the null checks live; the hash
    /// cache starts empty.
    /// </summary>
    private RoutinesRow(string routine_schema, string routine_name, string datatype) : base()
    {
        this.hash = 0;
        this.routine_schema = routine_schema;
        this.routine_name = routine_name;
        this.datatype = datatype;
    }

    public static RoutinesRow create(string routine_schema, string routine_name, string datatype)
    {
        schema.runtime.err.SchemaException.ensure(routine_schema != null);
        schema.runtime.err.SchemaException.ensure(routine_name != null);
        schema.runtime.err.SchemaException.ensure(datatype != null);
        return new RoutinesRow(routine_schema, routine_name, datatype);
    }

    public virtual string getRoutine_schema()
    {
        return this.routine_schema;
    }

    public virtual string getRoutine_name()
    {
        return this.routine_name;
    }

    public virtual string getDatatype()
    {
        return this.datatype;
    }

    /// <summary>
    /// Returns a new row with only the schema replaced; the receiver keeps its old value and its
    /// cached hash.
    /// </summary>
    public virtual RoutinesRow setRoutine_schema(string routine_schema)
    {
        schema.runtime.err.SchemaException.ensure(routine_schema != null);
        return new RoutinesRow(routine_schema, this.routine_name, this.datatype);
    }

    public virtual RoutinesRow setRoutine_name(string routine_name)
    {
        schema.runtime.err.SchemaException.ensure(routine_name != null);
        return new RoutinesRow(this.routine_schema, routine_name, this.datatype);
    }

    public virtual RoutinesRow setDatatype(string datatype)
    {
        schema.runtime.err.SchemaException.ensure(datatype != null);
        return new RoutinesRow(this.routine_schema, this.routine_name, datatype);
    }

    public override bool Equals(object obj)
    {
        return obj is RoutinesRow && this.eq((RoutinesRow)obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true before any field is read; otherwise all
    /// three fields must match, checked in order and stopping at the first difference.
    /// </summary>
    public virtual bool eq(RoutinesRow obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        return (eqRoutine_schema(this, obj) && (eqRoutine_name(this, obj) && eqDatatype(this, obj)));
    }

    private static bool eqRoutine_schema(RoutinesRow o1, RoutinesRow o2)
    {
        string v1 = o1.getRoutine_schema();
        string v2 = o2.getRoutine_schema();

        // Two nulls count as equal and a null never equals a non-null; create keeps the fields
        // non-null, so the string comparison is the usual path.
        return (v1 == null ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2)));
    }

    private static bool eqRoutine_name(RoutinesRow o1, RoutinesRow o2)
    {
        string v1 = o1.getRoutine_name();
        string v2 = o2.getRoutine_name();

        return (v1 == null ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2)));
    }

    private static bool eqDatatype(RoutinesRow o1, RoutinesRow o2)
    {
        string v1 = o1.getDatatype();
        string v2 = o2.getDatatype();
        return (v1 == null ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2)));
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("routine_schema=");
        buf.append(getRoutine_schema());
        buf.append(", ");
        buf.append("routine_name=");
        buf.append(getRoutine_name());
        buf.append(", ");
        buf.append("datatype=");
        buf.append(getDatatype());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        // Computed once per instance, then served from the cache.
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // Each field hash gets its own added constant before the XOR, so the same string in a
            // different field contributes a different value.
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.routine_schema) + (-433314100);
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.routine_name) + (911129206);
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.datatype) + (290639668);
            // A zero result is swapped for TYPE_HASH, since zero would mark the cache as empty and
            // force recomputation on every call.
            this.hash = h != 0 ? h : TYPE_HASH;
        }

        return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone runs first and its result is discarded; the value returned is the
        // shallow copy from base.MemberwiseClone, which also carries the cached hash.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
