/*
 * Immutable ordered list of ChartModifier values backed by an ObjectArray. Every editing method
 * returns a new ChartModifiers wrapped around the array that the matching ObjectArray call
 * produces. add, put and insert reject null elements before touching the array, and equality and
 * hashing delegate to the backing array.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document {
public class ChartModifiers
    : ImmObject
{
    /// <summary>
    /// Shared empty list; the public constructor builds an equivalent one over ObjectArray.ZERO.
    /// </summary>
    public static readonly ChartModifiers EMPTY = new ChartModifiers();
    private readonly ObjectArray arr;
    private ChartModifiers(ObjectArray arr)
    {
        this.arr = arr;
    }
    public ChartModifiers()
        : this(ObjectArray.ZERO)
    {
    }
        
    /// <summary>
    /// Compares the backing arrays with ObjectArray.Equals; obj must be non-null because obj.arr is
    /// read directly.
    /// </summary>
    public virtual bool eq(ChartModifiers obj)
    {
        return arr.Equals(obj.arr);
    }
    public  override bool Equals(System.Object obj)
    {
        return obj is ChartModifiers && eq((ChartModifiers) obj);
    }
    public virtual int size()
    {
        return arr.size();
    }
    public virtual ChartModifiers add(ChartModifier elem)
    {
        SchemaException.ensure(elem != null);
        return new ChartModifiers(arr.add(elem));
    }
    public virtual ChartModifiers put(int i, ChartModifier elem)
    {
        SchemaException.ensure(elem != null);
        return new ChartModifiers(arr.put(i, elem));
    }
    public virtual ChartModifiers insert(int pos, ChartModifier elem)
    {
        SchemaException.ensure(elem != null);
        return new ChartModifiers(arr.insert(pos, elem));
    }
    public virtual ChartModifiers remove(int index)
    {
        return new ChartModifiers(arr.remove(index));
    }
    public virtual ChartModifiers move(int oldpos, int newpos)
    {
        return new ChartModifiers(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends the elements of obj one at a time, in order, through add. Each element gets the null
    /// check, and each step builds a new wrapper; for example, [a, b].concat([c]) gives [a, b, c].
    /// </summary>
    public virtual ChartModifiers concat(ChartModifiers obj)
    {
        ChartModifiers result = this;
        for (int i = 0; i < obj.size(); i++)
        {
            result = result.add(obj.get(i));
        }
        return result;
    }
    public virtual ChartModifier get(int ix)
    {
        // The cast relies on the array holding only ChartModifier values, which the typed add, put
        // and insert ensure.
        return (ChartModifier) arr.get(ix);
    }
    public virtual int find(ChartModifier elem)
    {
        return arr.find(elem);
    }
        
    /// <summary>
    /// Joins the elements' strings with a comma and space inside square brackets; an empty list
    /// prints [].
    /// </summary>
    public override System.String ToString()
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        result.Append("[");
        for (int i = 0; i < size(); i++)
        {
            result.Append(get(i));
            if (i < size() - 1)
            {
                result.Append(", ");
            }
        }
        result.Append("]");
        return result.ToString();
    }
    /// <summary>
    /// Not cached, unlike ChartModifier; each call asks the backing array.
    /// </summary>
    public  override int GetHashCode()
    {
        int result = arr.GetHashCode();
        return result;
    }
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

} // namespace genrap.reportschema.document
