/*
 * Holds an immutable ordered list of ParLink in an ObjectArray. Each change wraps the ObjectArray
 * returned by that operation in a new ParLinks and leaves the receiver untouched. EMPTY and the
 * public constructor both wrap ObjectArray.ZERO. eq, Equals and GetHashCode all defer to the
 * wrapped array.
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
/// Zero/Singleton. Konkretne ParLink (immutable)
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ParLinks : ImmObject
{
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly ParLinks EMPTY = new ParLinks();
    /// <summary>
    /// Contains only non-null ParLink values, because every inserting method is typed to ParLink
    /// and checks for null; the cast in get depends on this.
    /// </summary>
    private readonly ObjectArray arr;
    private ParLinks(ObjectArray arr) { this.arr = arr; }
    
    public ParLinks() : this(ObjectArray.ZERO) { }
    
    public virtual bool eq(ParLinks obj) 
    {
        // The result is whatever ObjectArray.Equals reports for the two arrays.
        return this.arr.Equals(obj.arr);
    }
    public override bool Equals(Object obj) 
    {
        return obj is ParLinks && eq((ParLinks)obj);
    }
    public virtual int size() 
    {
        return arr.size();
    }
    public virtual ParLinks add(ParLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new ParLinks(arr.add(elem));
    }
    public virtual ParLinks put(int i, ParLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new ParLinks(arr.put(i, elem));
    }
    public virtual ParLinks insert(int pos, ParLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new ParLinks(arr.insert(pos, elem));
    }
    public virtual ParLinks remove(int index) 
    {
        return new ParLinks(arr.remove(index));
    }
    public virtual ParLinks move(int oldpos, int newpos) 
    {
        return new ParLinks(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends the argument's elements in order, e.g. [a, b] concat [c, d] gives [a, b, c, d]; with
    /// an empty argument this same instance comes back.
    /// </summary>
    public virtual ParLinks concat(ParLinks obj) 
    {
        ParLinks ret = this;
        for (int i=0; i<obj.size(); ++i)
        {
            ret = ret.add(obj.get(i));
        }
        return ret;
    }
    public virtual ParLink get(int ix) 
    {
        return (ParLink)arr.get(ix);
    }
    public virtual int find(ParLink elem) 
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
            // The separator follows each element except the last, giving [x, y] for two links and
            // [] for none.
            if (i < size()-1) ret.append(", ");
        }
        ret.append("]");
        return ret.ToString();
    }
    public override int GetHashCode() 
    {
        // Taken from the array that eq compares, so equal lists hash alike.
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
