/*
 * Wraps an S value holding Db2PKColumnsRow items in order and offers list-style edits that each
 * return a new rowset instead of changing this one. add, put and insert check the row with
 * s.ensure(elem != null) before delegating. remove, move, get, find, size, equality and hashing
 * pass straight to the wrapped arr. EMPTY and the public constructor both start from S.ZERO.
 */
namespace genrap.odl_sql.metadata.types
{
using System;

using s=schema.runtime.err.SchemaException;
using S=schema.runtime.@internal.datatypes.ObjectArray;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Db2PKColumnsRowset : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly Db2PKColumnsRowset EMPTY = new Db2PKColumnsRowset();
    /// <summary>
    /// The only state. It is readonly, and each edit method wraps the result of arr's call in a new
    /// rowset.
    /// </summary>
    private readonly S arr;
    private Db2PKColumnsRowset(S arr)
    {
        this.arr = arr;
    }
    
    public Db2PKColumnsRowset() : this(S.ZERO)
    {
    }
    
    /// <summary>
    /// Compares the wrapped arr values. A null argument throws NullReferenceException at obj.arr,
    /// whereas Equals turns null into false through its type test.
    /// </summary>
    public virtual bool eq(Db2PKColumnsRowset obj)
    {
        return this.arr.Equals(obj.arr);
    }
    
    public override bool Equals(object obj)
    {
        return ((obj is Db2PKColumnsRowset) && eq((Db2PKColumnsRowset)obj));
    }
    
    public virtual int size()
    {
        return this.arr.size();
    }
    
    public virtual Db2PKColumnsRowset add(Db2PKColumnsRow elem)
    {
        s.ensure(elem != null);
        return new Db2PKColumnsRowset(this.arr.add(elem));
    }
    
    public virtual Db2PKColumnsRowset put(int i, Db2PKColumnsRow elem)
    {
        s.ensure(elem != null);
        return new Db2PKColumnsRowset(this.arr.put(i, elem));
    }
    
    public virtual Db2PKColumnsRowset insert(int pos, Db2PKColumnsRow elem)
    {
        s.ensure(elem != null);
        return new Db2PKColumnsRowset(this.arr.insert(pos, elem));
    }
    
    public virtual Db2PKColumnsRowset remove(int index)
    {
        return new Db2PKColumnsRowset(this.arr.remove(index));
    }
    
    public virtual Db2PKColumnsRowset move(int oldpos, int newpos)
    {
        return new Db2PKColumnsRowset(this.arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Appends obj's rows one at a time through add, in index order, so each row is checked again
    /// and each step creates a new rowset. An empty obj returns this unchanged.
    /// </summary>
    public virtual Db2PKColumnsRowset concat(Db2PKColumnsRowset obj)
    {
        Db2PKColumnsRowset res = this;
        for(int i = 0; (i < obj.size()); i++)
        {
            res = res.add(obj.get(i));
        }
        return res;
    }
    
    /// <summary>
    /// Casts the stored item back to Db2PKColumnsRow.
    /// </summary>
    public virtual Db2PKColumnsRow get(int ix)
    {
        return ((Db2PKColumnsRow)this.arr.get(ix));
    }
    
    public virtual int find(Db2PKColumnsRow elem)
    {
        return this.arr.find(elem);
    }
    
    /// <summary>
    /// The separator is written after every row except the last, so two rows give [{...}, {...}]
    /// and an empty rowset gives [].
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("[");
        for(int i = 0; (i < this.size()); i++)
        {
            sb.Append(this.get(i));
            if((i < (this.size() - 1)))
            {
                sb.Append(", ");
            }
        }
        sb.Append("]");
        return sb.ToString();
    }
    
    public override int GetHashCode()
    {
        return this.arr.GetHashCode();
    }
}
}
