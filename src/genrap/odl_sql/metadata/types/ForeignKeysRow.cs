/*
 * Represents one foreign-key link as four strings: the foreign key's name and schema, and the name
 * and schema of the unique key it refers to. The object cannot change after construction. Values
 * enter only through create or the set methods, which check each string with s.ensure and build a
 * new row. Equality compares all four fields, ToString lists them in declaration order, and
 * GetHashCode mixes them once and caches the result.
 */
namespace genrap.odl_sql.metadata.types
{
using System;

using s=schema.runtime.err.SchemaException;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ForeignKeysRow : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Starting value of the hash mix. It is reused as the cached value whenever the mix yields 0.
    /// </summary>
    private const int TYPE_HASH = 132115442;
    /// <summary>
    /// Lazily filled hash, where 0 marks it as not yet computed.
    /// </summary>
    private int hash; // = 0
    
    private readonly string fkName;
    private readonly string fkSchema;
    private readonly string uqName;
    private readonly string uqSchema;
    
    /// <summary>
    /// Private, so callers go through create or a setter and the non-null checks are always
    /// applied.
    /// </summary>
    private ForeignKeysRow(string fkName, string fkSchema, string uqName, string uqSchema)
    {
        this.fkName = fkName;
        this.fkSchema = fkSchema;
        this.uqName = uqName;
        this.uqSchema = uqSchema;
    }
    
    /// <summary>
    /// Builds a row after checking fkName, fkSchema, uqName and uqSchema with s.ensure(... !=
    /// null).
    /// </summary>
    public static ForeignKeysRow create(string fkName, string fkSchema, string uqName, string uqSchema)
    {
        s.ensure(fkName != null);
        s.ensure(fkSchema != null);
        s.ensure(uqName != null);
        s.ensure(uqSchema != null);
        return new ForeignKeysRow(fkName, fkSchema, uqName, uqSchema);
    }
    
    public virtual string getFkName()
    {
        return this.fkName;
    }
    
    public virtual string getFkSchema()
    {
        return this.fkSchema;
    }
    
    public virtual string getUqName()
    {
        return this.uqName;
    }
    
    public virtual string getUqSchema()
    {
        return this.uqSchema;
    }
    
    /// <summary>
    /// Returns a copy with fkName replaced. The three setters after it do the same for their own
    /// fields, and none of them touches the current row.
    /// </summary>
    public virtual ForeignKeysRow setFkName(string fkName)
    {
        s.ensure(fkName != null);
        return new ForeignKeysRow(fkName, this.fkSchema, this.uqName, this.uqSchema);
    }
    
    public virtual ForeignKeysRow setFkSchema(string fkSchema)
    {
        s.ensure(fkSchema != null);
        return new ForeignKeysRow(this.fkName, fkSchema, this.uqName, this.uqSchema);
    }
    
    public virtual ForeignKeysRow setUqName(string uqName)
    {
        s.ensure(uqName != null);
        return new ForeignKeysRow(this.fkName, this.fkSchema, uqName, this.uqSchema);
    }
    
    public virtual ForeignKeysRow setUqSchema(string uqSchema)
    {
        s.ensure(uqSchema != null);
        return new ForeignKeysRow(this.fkName, this.fkSchema, this.uqName, uqSchema);
    }
    
    public override bool Equals(object obj)
    {
        return ((obj is ForeignKeysRow) && eq((ForeignKeysRow)obj));
    }
    
    /// <summary>
    /// Null gives false and the same reference gives true without any field checks. Otherwise all
    /// four fields must match; the check starts with fkName and stops at the first mismatch.
    /// </summary>
    public virtual bool eq(ForeignKeysRow obj)
    {
        if(obj == null) return false;
        if(this == obj) return true;
        return ((eqFkName(this, obj) && eqFkSchema(this, obj) && eqUqName(this, obj) && eqUqSchema(this, obj)));
    }
    
    /// <summary>
    /// Treats two nulls as equal and one null as unequal before falling back to ordinal
    /// String.Equals. The other three helpers follow the same rule.
    /// </summary>
    private static bool eqFkName(ForeignKeysRow o1, ForeignKeysRow o2)
    {
        string v1 = o1.getFkName();
        string v2 = o2.getFkName();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    private static bool eqFkSchema(ForeignKeysRow o1, ForeignKeysRow o2)
    {
        string v1 = o1.getFkSchema();
        string v2 = o2.getFkSchema();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    private static bool eqUqName(ForeignKeysRow o1, ForeignKeysRow o2)
    {
        string v1 = o1.getUqName();
        string v2 = o2.getUqName();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    private static bool eqUqSchema(ForeignKeysRow o1, ForeignKeysRow o2)
    {
        string v1 = o1.getUqSchema();
        string v2 = o2.getUqSchema();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    /// <summary>
    /// Output looks like {fkName=FK1, fkSchema=APP, uqName=PK1, uqSchema=APP}.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("fkName=");
        sb.Append(this.getFkName());
        sb.Append(", ");
        sb.Append("fkSchema=");
        sb.Append(this.getFkSchema());
        sb.Append(", ");
        sb.Append("uqName=");
        sb.Append(this.getUqName());
        sb.Append(", ");
        sb.Append("uqSchema=");
        sb.Append(this.getUqSchema());
        sb.Append("}");
        return sb.ToString();
    }
    
    /// <summary>
    /// Computed on the first call and reused afterwards. Because the fields are readonly, the
    /// cached value never goes stale.
    /// </summary>
    public override int GetHashCode()
    {
        if(this.hash == 0)
        {
            int h = TYPE_HASH;
            // A distinct constant per field means that rows whose values are only swapped between
            // fields, such as fkName and uqName exchanged, hash differently in most cases.
            h ^= (this.fkName.GetHashCode() + 1696946752);
            h ^= (this.fkSchema.GetHashCode() + -1176896490);
            h ^= (this.uqName.GetHashCode() + 2131925143);
            h ^= (this.uqSchema.GetHashCode() + 225509549);
            // A raw result of 0 is replaced by TYPE_HASH; otherwise the next call would see 0 and
            // compute the hash again.
            this.hash = ((h != 0) ? h : TYPE_HASH);
        }
        return this.hash;
    }
}
}
