/*
 * Immutable list of non-null strings built on ObjectArray. Every change (add, put, insert, remove,
 * move, concat) leaves the receiver untouched and returns a new StringArray wrapping whatever
 * array the matching ObjectArray operation returns. Equality and hashing defer entirely to the
 * wrapped array.
 */
namespace genrap.logic.intf.appliers;

using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StringArray : ImmObject
{
    /// <summary>
    /// Shared empty instance, usable as a common starting point because no method ever alters a
    /// StringArray.
    /// </summary>
    public static readonly StringArray EMPTY = new StringArray();

    private readonly ObjectArray arr;

    private StringArray(ObjectArray arr)
    {
        this.arr = arr;
    }

    public StringArray()
        : this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Expects a non-null argument because it reads obj.arr directly; Equals screens out null and
    /// other types before calling it.
    /// </summary>
    public virtual bool eq(StringArray obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return (obj is StringArray) && eq((StringArray)obj);
    }
    
    public virtual int size()
    {
        return arr.size();
    }
    
    public virtual StringArray add(string elem)
    {
        // Null elements are rejected here and in put and insert, which lets get cast every stored
        // element back to string.
        SchemaException.ensure(elem != null);
        return new StringArray(arr.add(elem));
    }
    
    public virtual StringArray put(int i, string elem)
    {
        SchemaException.ensure(elem != null);
        return new StringArray(arr.put(i, elem));
    }
    
    public virtual StringArray insert(int pos, string elem)
    {
        SchemaException.ensure(elem != null);
        return new StringArray(arr.insert(pos, elem));
    }
    
    public virtual StringArray remove(int index)
    {
        return new StringArray(arr.remove(index));
    }
    
    public virtual StringArray move(int oldpos, int newpos)
    {
        return new StringArray(arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Appends obj's elements one at a time, making a new wrapper per element; an empty obj returns
    /// this itself. Example: ["a"] concat ["b","c"] gives ["a","b","c"], and ["a"] concatenated
    /// with itself gives ["a","a"], since obj never changes during the loop.
    /// </summary>
    public virtual StringArray concat(StringArray obj)
    {
        StringArray result = this;
        
        for (int i = 0; i < obj.size(); i++)
        {
      		result = result.add(obj.get(i));
        }
        return result;
    }
    
    public virtual string get(int ix)
    {
        string elem = (string)arr.get(ix);
        
        return elem;
    }
    
    public virtual int find(string elem)
    {
        return arr.find(elem);
    }
    
    /// <summary>
    /// Produces "[a, b, c]": the separator is skipped after the last element, and an empty array
    /// gives "[]".
    /// </summary>
    public override string ToString()
    {
      	StringBuffer sb = new StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); i++)
        {
        	sb.append(get(i));
          	if (i < size() - 1)
            	sb.append(", ");
        }
        sb.append("]");
        return sb.ToString();
    }
    
    public override int GetHashCode()
    {
        return arr.GetHashCode();
    }
    
    /// <summary>
    /// ObjectImpl.clone runs before the shallow copy, so if it throws (the attribute declares
    /// CloneNotSupportedException) no copy is returned.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
