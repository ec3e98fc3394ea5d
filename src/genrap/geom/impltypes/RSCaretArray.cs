/*
 * Wraps an ObjectArray as an immutable, typed list of RSCaret values. Each change (add, put,
 * insert, remove, move, concat) returns a new RSCaretArray around whatever array the ObjectArray
 * operation returns and leaves this one untouched. Reads cast the elements back to RSCaret, and
 * equality and hash are those of the wrapped array.
 */
namespace genrap.geom.impltypes
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.util;
using java.lang;
using genrap.reportschema.selAndPtrs;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretArray : ImmObject
{
    /// <summary>
    /// Shared empty list wrapping ObjectArray.ZERO, with the same content as the public constructor
    /// gives.
    /// </summary>
    public static readonly RSCaretArray EMPTY = new RSCaretArray();
    private readonly ObjectArray arr;

    private RSCaretArray(ObjectArray arr)
    {
        this.arr = arr;
    }

    public RSCaretArray() : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(RSCaretArray obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj)
    {
        return (obj is RSCaretArray) && eq((RSCaretArray)obj);
    }

    public virtual int size()
    {
        return arr.size();
    }

    public virtual RSCaretArray add(RSCaret elem)
    {
        // add, put and insert all reject null elements.
        SchemaException.ensure(elem != null);
        return new RSCaretArray(arr.add(elem));
    }

    public virtual RSCaretArray put(int i, RSCaret elem)
    {
        SchemaException.ensure(elem != null);
        return new RSCaretArray(arr.put(i, elem));
    }

    public virtual RSCaretArray insert(int pos, RSCaret elem)
    {
        SchemaException.ensure(elem != null);
        return new RSCaretArray(arr.insert(pos, elem));
    }

    public virtual RSCaretArray remove(int index)
    {
        return new RSCaretArray(arr.remove(index));
    }

    public virtual RSCaretArray move(int oldpos, int newpos)
    {
        return new RSCaretArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements in order with one add per element, so an empty obj returns this same
    /// instance; for example, [a] concat [b, c] gives [a, b, c].
    /// </summary>
    public virtual RSCaretArray concat(RSCaretArray obj)
    {
        RSCaretArray res = this;
        for (int i = 0; i < obj.size(); i++) {
            res = res.add(obj.get(i));
        }
        return res;
    }

    public virtual RSCaret get(int ix)
    {
        return (RSCaret)arr.get(ix);
    }

    public virtual int find(RSCaret elem)
    {
        return arr.find(elem);
    }

    /// <summary>
    /// Gives "[a, b]" style text using each caret's ToString; an empty list gives "[]".
    /// </summary>
    public override String ToString()
    {
        StringBuffer result = new StringBuffer();
        result.append("[");
        // for
        int ix = 0;
        int sz = size();
        for (;;) {
            if (ix >= sz) {
                break;
            }
            {
                result.append(get(ix));
                // Places a separator after every element except the last.
                if (ix < size() - 1) {
                    result.append(", ");
                }
            }
            ix++;
        }
        result.append("]");
        return result.ToString();
    }

    public override int GetHashCode()
    {
        return arr.GetHashCode();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
}
