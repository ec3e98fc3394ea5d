/*
 * Pairs a schema name string with a NameIndex in an immutable entry. Both parts are required at
 * create and in each set method, and every change returns a new entry. Equality compares the
 * string first and then delegates to NameIndex.eq. GetHashCode mixes the string's hash with the
 * NameIndex's own hash.
 */
namespace genrap.odl_sql.metadata.types;

using genrap.odl_sql.metadata;

/// <summary>Value object.</summary>
public class SchemaIndexEntry : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 287646561;

    private int hash;
    /// <summary>
    /// This field shares its name with the root schema namespace, which is why the runtime calls
    /// below use the global:: prefix to reach it.
    /// </summary>
    private readonly string schema;
    private readonly NameIndex name;

    private SchemaIndexEntry(string schema, NameIndex name) : base()
    {
        this.hash = 0;
        this.schema = schema;
        this.name = name;
    }

    public static SchemaIndexEntry create(string schema, NameIndex name)
    {
        global::schema.runtime.err.SchemaException.ensure(schema != null);
        global::schema.runtime.err.SchemaException.ensure(name != null);
        return new SchemaIndexEntry(schema, name);
    }

    public virtual string getSchema()
    {
        return this.schema;
    }

    public virtual NameIndex getName()
    {
        return this.name;
    }

    public virtual SchemaIndexEntry setSchema(string schema)
    {
        global::schema.runtime.err.SchemaException.ensure(schema != null);
        return new SchemaIndexEntry(schema, this.name);
    }

    /// <summary>
    /// Returns a copy holding the new NameIndex; the old entry and its cached hash are untouched.
    /// </summary>
    public virtual SchemaIndexEntry setName(NameIndex name)
    {
        global::schema.runtime.err.SchemaException.ensure(name != null);
        return new SchemaIndexEntry(this.schema, name);
    }

    public override bool Equals(object obj)
    {
        return obj is SchemaIndexEntry && this.eq((SchemaIndexEntry)obj);
    }

    public virtual bool eq(SchemaIndexEntry obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        return (eqSchema(this, obj) && eqName(this, obj));
    }

    private static bool eqSchema(SchemaIndexEntry o1, SchemaIndexEntry o2)
    {
        string v1 = o1.getSchema();
        string v2 = o2.getSchema();
        return (v1 == null ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2)));
    }

    private static bool eqName(SchemaIndexEntry o1, SchemaIndexEntry o2)
    {
        NameIndex v1 = o1.getName();
        NameIndex v2 = o2.getName();
        // Compares through NameIndex.eq rather than Equals; a null matches only another null.
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("schema=");
        buf.append(getSchema());
        buf.append(", ");
        buf.append("name=");
        // Cast to object so the NameIndex is appended through the object overload.
        buf.append((object)getName());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        // Lazy hash, computed on the first call and cached.
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.schema) + (2062515953);
            // name is dereferenced directly; create and setName keep it non-null.
            h ^= this.name.GetHashCode() + (-605825061);
            // Zero maps to TYPE_HASH so a computed zero is not mistaken for an empty cache.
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
}
