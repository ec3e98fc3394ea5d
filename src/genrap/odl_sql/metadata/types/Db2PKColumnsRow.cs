/*
 * Holds one primary-key column entry as five strings (key name, table schema, key sequence, table
 * name and column name) in an object that never changes after construction. Instances come only
 * from create or the set methods, each of which checks its string arguments with s.ensure and
 * returns a new object, leaving the receiver as it was. Equals, ToString and GetHashCode all walk
 * the same five fields in the same order, and the hash is computed once and then cached.
 */
namespace genrap.odl_sql.metadata.types
{
using System;

using s=schema.runtime.err.SchemaException;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Db2PKColumnsRow : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Seed for GetHashCode. It is also the value stored when the mixed hash comes out as zero,
    /// since zero is reserved to mean "not yet computed".
    /// </summary>
    private const int TYPE_HASH = -357869972;
    /// <summary>
    /// Cached hash, where 0 means not computed yet. Because every field is readonly, the cached
    /// value stays valid for the life of the object.
    /// </summary>
    private int hash; // = 0
    
    private readonly string keyName;
    private readonly string tableSchema;
    private readonly string keySeq;
    private readonly string tableName;
    private readonly string colName;
    
    /// <summary>
    /// Private so that every instance passes through create or a setter, both of which put each
    /// argument through s.ensure(... != null) first.
    /// </summary>
    private Db2PKColumnsRow(string keyName, string tableSchema, string keySeq, string tableName, string colName)
    {
        this.keyName = keyName;
        this.tableSchema = tableSchema;
        this.keySeq = keySeq;
        this.tableName = tableName;
        this.colName = colName;
    }
    
    /// <summary>
    /// Entry point for new rows: every argument goes through s.ensure(x != null), in parameter
    /// order, before the row is built.
    /// </summary>
    public static Db2PKColumnsRow create(string keyName, string tableSchema, string keySeq, string tableName, string colName)
    {
        s.ensure(keyName != null);
        s.ensure(tableSchema != null);
        s.ensure(keySeq != null);
        s.ensure(tableName != null);
        s.ensure(colName != null);
        return new Db2PKColumnsRow(keyName, tableSchema, keySeq, tableName, colName);
    }
    
    public virtual string getKeyName()
    {
        return this.keyName;
    }
    
    public virtual string getTableSchema()
    {
        return this.tableSchema;
    }
    
    public virtual string getKeySeq()
    {
        return this.keySeq;
    }
    
    public virtual string getTableName()
    {
        return this.tableName;
    }
    
    public virtual string getColName()
    {
        return this.colName;
    }
    
    /// <summary>
    /// Returns a copy with only keyName replaced. The other four setters follow the same pattern
    /// for their own field, so a chain such as row.setKeyName("PK2").setKeySeq("2") builds
    /// intermediate rows and never alters row.
    /// </summary>
    public virtual Db2PKColumnsRow setKeyName(string keyName)
    {
        s.ensure(keyName != null);
        return new Db2PKColumnsRow(keyName, this.tableSchema, this.keySeq, this.tableName, this.colName);
    }
    
    public virtual Db2PKColumnsRow setTableSchema(string tableSchema)
    {
        s.ensure(tableSchema != null);
        return new Db2PKColumnsRow(this.keyName, tableSchema, this.keySeq, this.tableName, this.colName);
    }
    
    public virtual Db2PKColumnsRow setKeySeq(string keySeq)
    {
        s.ensure(keySeq != null);
        return new Db2PKColumnsRow(this.keyName, this.tableSchema, keySeq, this.tableName, this.colName);
    }
    
    public virtual Db2PKColumnsRow setTableName(string tableName)
    {
        s.ensure(tableName != null);
        return new Db2PKColumnsRow(this.keyName, this.tableSchema, this.keySeq, tableName, this.colName);
    }
    
    public virtual Db2PKColumnsRow setColName(string colName)
    {
        s.ensure(colName != null);
        return new Db2PKColumnsRow(this.keyName, this.tableSchema, this.keySeq, this.tableName, colName);
    }
    
    public override bool Equals(object obj)
    {
        return ((obj is Db2PKColumnsRow) && eq((Db2PKColumnsRow)obj));
    }
    
    /// <summary>
    /// Returns false for null and true at once for the same reference. Otherwise it compares the
    /// five fields in order with short-circuit &amp;&amp;, so the first differing field ends the
    /// comparison.
    /// </summary>
    public virtual bool eq(Db2PKColumnsRow obj)
    {
        if(obj == null) return false;
        if(this == obj) return true;
        return ((eqKeyName(this, obj) && eqTableSchema(this, obj) && eqKeySeq(this, obj) && eqTableName(this, obj) && eqColName(this, obj)));
    }
    
    /// <summary>
    /// Null-aware comparison: two nulls are equal, one null is unequal, and otherwise ordinal
    /// String.Equals decides. Each eq helper below repeats this for its own field.
    /// </summary>
    private static bool eqKeyName(Db2PKColumnsRow o1, Db2PKColumnsRow o2)
    {
        string v1 = o1.getKeyName();
        string v2 = o2.getKeyName();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    private static bool eqTableSchema(Db2PKColumnsRow o1, Db2PKColumnsRow o2)
    {
        string v1 = o1.getTableSchema();
        string v2 = o2.getTableSchema();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    private static bool eqKeySeq(Db2PKColumnsRow o1, Db2PKColumnsRow o2)
    {
        string v1 = o1.getKeySeq();
        string v2 = o2.getKeySeq();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    private static bool eqTableName(Db2PKColumnsRow o1, Db2PKColumnsRow o2)
    {
        string v1 = o1.getTableName();
        string v2 = o2.getTableName();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    private static bool eqColName(Db2PKColumnsRow o1, Db2PKColumnsRow o2)
    {
        string v1 = o1.getColName();
        string v2 = o2.getColName();
        return (v1 == null) ? v2 == null :
                (v2 == null) ? false : v1.Equals(v2);
    }
    
    /// <summary>
    /// Produces text such as {keyName=PK1, tableSchema=APP, keySeq=1, tableName=T1, colName=ID},
    /// with the fields in declaration order.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("keyName=");
        sb.Append(this.getKeyName());
        sb.Append(", ");
        sb.Append("tableSchema=");
        sb.Append(this.getTableSchema());
        sb.Append(", ");
        sb.Append("keySeq=");
        sb.Append(this.getKeySeq());
        sb.Append(", ");
        sb.Append("tableName=");
        sb.Append(this.getTableName());
        sb.Append(", ");
        sb.Append("colName=");
        sb.Append(this.getColName());
        sb.Append("}");
        return sb.ToString();
    }
    
    /// <summary>
    /// Computed on the first call only. The fields' own hash codes are called directly, which
    /// relies on the non-null rule that create and the setters enforce.
    /// </summary>
    public override int GetHashCode()
    {
        if(this.hash == 0)
        {
            int h = TYPE_HASH;
            // Each field hash gets its own added constant before the XOR. As a result, two rows
            // holding the same strings in swapped fields, such as tableName and colName exchanged,
            // usually hash differently.
            h ^= (this.keyName.GetHashCode() + 1075652154);
            h ^= (this.tableSchema.GetHashCode() + -256060481);
            h ^= (this.keySeq.GetHashCode() + 1835818704);
            h ^= (this.tableName.GetHashCode() + -1224996823);
            h ^= (this.colName.GetHashCode() + -1455124261);
            // If the XOR result is exactly 0, TYPE_HASH is stored instead. Storing 0 would leave
            // hash at its "not computed" value and force a recomputation on every call.
            this.hash = ((h != 0) ? h : TYPE_HASH);
        }
        return this.hash;
    }
}
}
