/*
 * Keeps an immutable list of strings on top of ObjectArray. Every change wraps whatever the
 * matching ObjectArray call returns in a new DocumentList, and add, put and insert reject null
 * elements through SchemaException.ensure. Equality and hashing defer entirely to the wrapped
 * array.
 */
namespace genrap.logic.intf.types
{

using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

/// <summary>
/// &lt;generated/>
/// </summary>
public class DocumentList : ImmObject
{

    /// <summary>
    /// Shared empty list backed by ObjectArray.ZERO, the same backing the public constructor uses.
    /// </summary>
    public static readonly DocumentList EMPTY = new DocumentList();

    private readonly ObjectArray arr;

    private DocumentList(ObjectArray arr)
    {
        this.arr = arr;
    }

    public DocumentList() 
        : this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Compares only the wrapped arrays, so two lists are equal exactly when their ObjectArray
    /// values are.
    /// </summary>
    public virtual bool eq(DocumentList obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj)
    {
        return obj is DocumentList && eq((DocumentList)obj);
    }

    public virtual int size()
    {
        return arr.size();
    }

    public virtual DocumentList add(String elem)
    {
        SchemaException.ensure(elem != null);
        return new DocumentList(arr.add(elem));
    }

    public virtual DocumentList put(int i, String elem)
    {
        SchemaException.ensure(elem != null);
        return new DocumentList(arr.put(i, elem));
    }

    public virtual DocumentList insert(int pos, String elem)
    {
        SchemaException.ensure(elem != null);
        return new DocumentList(arr.insert(pos, elem));
    }

    public virtual DocumentList remove(int index)
    {
        return new DocumentList(arr.remove(index));
    }

    public virtual DocumentList move(int oldpos, int newpos)
    {
        return new DocumentList(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the argument's elements one at a time through add, keeping their order and
    /// null-checking each one. An empty argument returns this very instance.
    /// </summary>
    public virtual DocumentList concat(DocumentList obj)
    {
        DocumentList ret = this;
        for (int i=0; i<obj.size(); i++) 
        {
            ret = ret.add(obj.get(i));
        }
        return ret;
    }

    public virtual String get(int ix)
    {
        // Elements are held as objects and cast back to String when read.
        return ((String)arr.get(ix));
    }

    public virtual int find(String elem)
    {
        return arr.find(elem);
    }

    /// <summary>
    /// Prints the elements as [a, b, c], with no separator after the last one and [] for an empty
    /// list.
    /// </summary>
    public override String ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("[");
        for (int i=0; i<size(); i++) 
        {
            sb.Append(get(i));
            if (i<size()-1) 
            {
                sb.Append(", ");
            }
        }
        sb.Append("]");
        return sb.ToString();
    }

    public override int GetHashCode()
    {
        return arr.GetHashCode();
    }
}
}
