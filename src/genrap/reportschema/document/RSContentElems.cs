/*
 * Keeps an ordered list value of content elements on top of an ObjectArray. Each edit returns a
 * new RSContentElems around the array that the matching ObjectArray call returns. EMPTY begins
 * from ObjectArray.ZERO, so a list is grown by chaining calls from EMPTY. Equality and hashing
 * come entirely from the underlying array.
 */
using System;
using System.Text;
using com.ms.vjsharp;

namespace genrap.reportschema.document
{
public
class RSContentElems: schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly RSContentElems EMPTY = new RSContentElems();
    readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    RSContentElems(schema.runtime.@internal.datatypes.ObjectArray arr)
    {
        this.arr = arr;
    }
    public RSContentElems()
        : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }
    public virtual bool eq(RSContentElems obj)
    {
        return arr.Equals(obj.arr);
    }
    public override bool Equals(Object obj)
    {
        return (obj is RSContentElems && eq((RSContentElems)obj));
    }
    public virtual int size()
    {
        return arr.size();
    }
    public virtual RSContentElems add(RSContentElem elem)
    {
        // Null elements are refused when adding, replacing or inserting, which keeps get and
        // ToString free of null checks on elements.
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RSContentElems(arr.add(elem));
    }
    public virtual RSContentElems put(int i, RSContentElem elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RSContentElems(arr.put(i, elem));
    }
    public virtual RSContentElems insert(int pos, RSContentElem elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RSContentElems(arr.insert(pos, elem));
    }
    public virtual RSContentElems remove(int index)
    {
        return new RSContentElems(arr.remove(index));
    }
    public virtual RSContentElems move(int oldpos, int newpos)
    {
        return new RSContentElems(arr.move(oldpos, newpos));
    }
    public virtual RSContentElems concat(RSContentElems obj)
    {
        // Folds obj into this list by repeated add. For example, joining [p, q] with [r] calls add
        // once and gives [p, q, r].
        RSContentElems l = this;
        for (int i = 0; i < obj.size(); i++)
            l = l.add(obj.get(i));
        return l;
    }
    public virtual RSContentElem get(int ix)
    {
        // The cast relies on every stored element having arrived through add, put or insert, which
        // accept only RSContentElem.
        return (RSContentElem)arr.get(ix);
    }
    public virtual int find(RSContentElem elem)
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
