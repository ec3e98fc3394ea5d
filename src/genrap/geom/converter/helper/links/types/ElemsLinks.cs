/*
 * Holds an immutable ordered list of ElemsLink inside an ObjectArray. Each change (add, put,
 * insert, remove, move, concat) wraps the ObjectArray returned by that operation in a new
 * ElemsLinks and leaves the receiver as it was. EMPTY and the public constructor both start from
 * ObjectArray.ZERO. Equality and hashing are handed to the wrapped array.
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
/// Zero/Singleton. Konkretne ElemsLink (immutable)
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ElemsLinks : ImmObject
{
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly ElemsLinks EMPTY = new ElemsLinks();
    /// <summary>
    /// Contains only non-null ElemsLink values, because each method that places an element takes
    /// that type and checks it for null; the cast in get depends on this.
    /// </summary>
    private readonly ObjectArray arr;
    private ElemsLinks(ObjectArray arr) { this.arr = arr; }
    
    public ElemsLinks() : this(ObjectArray.ZERO) { }
    
    public virtual bool eq(ElemsLinks obj) 
    {
        // The result is whatever ObjectArray.Equals gives for the two arrays.
        return this.arr.Equals(obj.arr);
    }
    public override bool Equals(Object obj) 
    {
        return obj is ElemsLinks && eq((ElemsLinks)obj);
    }
    public virtual int size() 
    {
        return arr.size();
    }
    public virtual ElemsLinks add(ElemsLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new ElemsLinks(arr.add(elem));
    }
    public virtual ElemsLinks put(int i, ElemsLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new ElemsLinks(arr.put(i, elem));
    }
    public virtual ElemsLinks insert(int pos, ElemsLink elem) 
    {
        SchemaException.ensure(elem != null);
        return new ElemsLinks(arr.insert(pos, elem));
    }
    public virtual ElemsLinks remove(int index) 
    {
        return new ElemsLinks(arr.remove(index));
    }
    public virtual ElemsLinks move(int oldpos, int newpos) 
    {
        return new ElemsLinks(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends the argument's elements one by one after this list's own, e.g. [a, b] concat [c]
    /// gives [a, b, c]; with an empty argument this same instance is returned.
    /// </summary>
    public virtual ElemsLinks concat(ElemsLinks obj) 
    {
        ElemsLinks ret = this;
        for (int i=0; i<obj.size(); ++i)
        {
            ret = ret.add(obj.get(i));
        }
        return ret;
    }
    public virtual ElemsLink get(int ix) 
    {
        return (ElemsLink)arr.get(ix);
    }
    public virtual int find(ElemsLink elem) 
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
            // The separator follows every element except the last, so two elements print as [x, y]
            // and an empty list as [].
            if (i < size()-1) ret.append(", ");
        }
        ret.append("]");
        return ret.ToString();
    }
    public override int GetHashCode() 
    {
        // Comes from the same array that eq compares, which keeps hashing in step with equality.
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
