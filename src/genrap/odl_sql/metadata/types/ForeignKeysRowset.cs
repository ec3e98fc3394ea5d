/*
 * Keeps an ordered sequence of ForeignKeysRow values inside an S and offers list-style operations
 * that each return a new ForeignKeysRowset, leaving the original untouched. Rows entering through
 * add, put or insert are first checked with s.ensure(elem != null). The other operations, along
 * with equality and hashing, delegate to the wrapped arr. EMPTY and the public constructor both
 * wrap S.ZERO.
 */
namespace genrap.odl_sql.metadata.types
{
using System;

using s=schema.runtime.err.SchemaException;
using S=schema.runtime.@internal.datatypes.ObjectArray;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ForeignKeysRowset : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly ForeignKeysRowset EMPTY = new ForeignKeysRowset();
    /// <summary>
    /// The sole state of the rowset. It is never reassigned, so every change yields a new wrapper
    /// around arr's result.
    /// </summary>
    private readonly S arr;
    private ForeignKeysRowset(S arr)
    {
        this.arr = arr;
    }
    
    public ForeignKeysRowset() : this(S.ZERO)
    {
    }
    
    /// <summary>
    /// Delegates to arr.Equals, so obj must not be null: reading obj.arr on null throws
    /// NullReferenceException. Equals, by contrast, returns false for null through its type test.
    /// </summary>
    public virtual bool eq(ForeignKeysRowset obj)
    {
        return this.arr.Equals(obj.arr);
    }
    
    public override bool Equals(object obj)
    {
        return ((obj is ForeignKeysRowset) && eq((ForeignKeysRowset)obj));
    }
    
    public virtual int size()
    {
        return this.arr.size();
    }
    
    public virtual ForeignKeysRowset add(ForeignKeysRow elem)
    {
        s.ensure(elem != null);
        return new ForeignKeysRowset(this.arr.add(elem));
    }
    
    public virtual ForeignKeysRowset put(int i, ForeignKeysRow elem)
    {
        s.ensure(elem != null);
        return new ForeignKeysRowset(this.arr.put(i, elem));
    }
    
    public virtual ForeignKeysRowset insert(int pos, ForeignKeysRow elem)
    {
        s.ensure(elem != null);
        return new ForeignKeysRowset(this.arr.insert(pos, elem));
    }
    
    public virtual ForeignKeysRowset remove(int index)
    {
        return new ForeignKeysRowset(this.arr.remove(index));
    }
    
    public virtual ForeignKeysRowset move(int oldpos, int newpos)
    {
        return new ForeignKeysRowset(this.arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Adds obj's rows one by one with add, placing them after this rowset's rows in obj's order.
    /// With an empty obj the loop does not run and this is returned.
    /// </summary>
    public virtual ForeignKeysRowset concat(ForeignKeysRowset obj)
    {
        ForeignKeysRowset res = this;
        for(int i = 0; (i < obj.size()); i++)
        {
            res = res.add(obj.get(i));
        }
        return res;
    }
    
    /// <summary>
    /// Casts the stored object back to ForeignKeysRow.
    /// </summary>
    public virtual ForeignKeysRow get(int ix)
    {
        return ((ForeignKeysRow)this.arr.get(ix));
    }
    
    public virtual int find(ForeignKeysRow elem)
    {
        return this.arr.find(elem);
    }
    
    /// <summary>
    /// Commas go between items only, so three rows print as [{...}, {...}, {...}] and no rows print
    /// as [].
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
