/*
 * Holds an immutable ordered list of GridLink in an ObjectArray. Every change builds a new
 * GridLinks around the ObjectArray that the operation returns, and the receiver stays as it was.
 * EMPTY and the public constructor both wrap ObjectArray.ZERO. eq, Equals and GetHashCode all
 * defer to the wrapped array.
 */
namespace genrap.geom.converter.helper.links.types;

using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using ImmObject = schema.runtime.datatypes.ImmObject;
using SchemaException = schema.runtime.err.SchemaException;
using System;
using com.ms.vjsharp.cor;
using genrap.reportschema.document;

/// <summary>
/// Zero/Singleton. Konkretne GridLink (immutable)
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GridLinks : ImmObject
{
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly GridLinks EMPTY = new GridLinks();
    /// <summary>
    /// Contains only non-null GridLink values, because every inserting method is typed to GridLink
    /// and checks for null; get's cast depends on this.
    /// </summary>
    private readonly ObjectArray arr;
    private GridLinks(ObjectArray arr) { this.arr = arr; }
    
    public GridLinks() : this(ObjectArray.ZERO) { }
    
    public virtual bool eq(GridLinks obj) 
    {
        // Equality of two lists is what ObjectArray.Equals reports for their arrays.
        return this.arr.Equals(obj.arr);
    }
    public override bool Equals(Object obj) 
    {
        return obj is GridLinks && eq((GridLinks)obj);
    }
    public virtual int size() 
    {
        return arr.size();
    }
    public virtual GridLinks add(GridLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new GridLinks(arr.add(elem));
    }
    public virtual GridLinks put(int i, GridLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new GridLinks(arr.put(i, elem));
    }
    public virtual GridLinks insert(int pos, GridLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new GridLinks(arr.insert(pos, elem));
    }
    public virtual GridLinks remove(int index) 
    {
        return new GridLinks(arr.remove(index));
    }
    public virtual GridLinks move(int oldpos, int newpos) 
    {
        return new GridLinks(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Adds each element of the argument in order after this list's elements, e.g. [a] concat [b,
    /// c] gives [a, b, c]; an empty argument returns this instance.
    /// </summary>
    public virtual GridLinks concat(GridLinks obj) 
    {
        GridLinks ret = this;
        for (int i=0; i<obj.size(); ++i)
        {
            ret = ret.add(obj.get(i));
        }
        return ret;
    }
    public virtual GridLink get(int ix) 
    {
        return (GridLink)arr.get(ix);
    }
    public virtual int find(GridLink elem) 
    {
        return arr.find(elem);
    }

    public override System.String ToString() 
    {
        java.lang.StringBuffer ret = new java.lang.StringBuffer();
        ret.append("[");
        for (int i=0; i<size(); ++i)
        {
            ret.append(get(i));
            // The separator is skipped after the last element, so [x, y] for two links and [] when
            // empty.
            if (i < size()-1) ret.append(", ");
        }
        ret.append("]");
        return ret.ToString();
    }
    public override int GetHashCode() 
    {
        // Uses the same array that eq compares, so equal lists hash alike.
        return arr.GetHashCode();
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() 
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
