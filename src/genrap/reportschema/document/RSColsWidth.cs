/*
 * Provides a list value of column widths over an ObjectArray. Each change (add, put, insert,
 * remove, move, concat) returns a new RSColsWidth around the array that the matching ObjectArray
 * call produced. EMPTY starts from ObjectArray.ZERO. Equality and hashing are delegated to the
 * underlying array.
 */
using System;
using System.Text;
using com.ms.vjsharp;

namespace genrap.reportschema.document
{
public
class RSColsWidth: schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly RSColsWidth EMPTY = new RSColsWidth();
    readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    RSColsWidth(schema.runtime.@internal.datatypes.ObjectArray arr)
    {
        this.arr = arr;
    }
    public RSColsWidth()
        : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }
    public virtual bool eq(RSColsWidth obj)
    {
        return arr.Equals(obj.arr);
    }
    public override bool Equals(Object obj)
    {
        return (obj is RSColsWidth && eq((RSColsWidth)obj));
    }
    public virtual int size()
    {
        return arr.size();
    }
    public virtual RSColsWidth add(RSColWidth elem)
    {
        // Only add, put and insert check for null elements. remove and move pass their indexes
        // straight to ObjectArray.
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RSColsWidth(arr.add(elem));
    }
    public virtual RSColsWidth put(int i, RSColWidth elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RSColsWidth(arr.put(i, elem));
    }
    public virtual RSColsWidth insert(int pos, RSColWidth elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RSColsWidth(arr.insert(pos, elem));
    }
    public virtual RSColsWidth remove(int index)
    {
        return new RSColsWidth(arr.remove(index));
    }
    public virtual RSColsWidth move(int oldpos, int newpos)
    {
        return new RSColsWidth(arr.move(oldpos, newpos));
    }
    public virtual RSColsWidth concat(RSColsWidth obj)
    {
        // Appends obj's elements one at a time. For example, concatenating a 2-element list with a
        // 3-element one makes three add calls and yields 5 elements, with each intermediate list
        // being a new instance.
        RSColsWidth l = this;
        for (int i = 0; i < obj.size(); i++)
            l = l.add(obj.get(i));
        return l;
    }
    public virtual RSColWidth get(int ix)
    {
        // The cast holds because every insertion path accepts only RSColWidth.
        return (RSColWidth)arr.get(ix);
    }
    public virtual int find(RSColWidth elem)
    {
        return arr.find(elem);
    }
    public override String ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("[");
        for (int i = 0; i < size(); i++)
        {
            sb.Append(get(i).ToString());
            // A separator goes only between elements, so two widths give [a, b] and an empty list
            // gives [].
            if (i < size()-1)
                sb.Append(", ");
        }
        sb.Append("]");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        return arr.GetHashCode();
    }
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}


}
