/*
 * Wraps an ObjectArray as an immutable list of ArgumentKind values. add, put, insert, remove and
 * move each return a new wrapper over the array produced by the matching ObjectArray call, leaving
 * the receiver unchanged. The three methods that take an element reject null, so elements written
 * through them are never null. Equality and hashing delegate to the wrapped array.
 */
namespace genrap.ui.appLogic.filter.types;
using genrap.ui.appLogic.filter.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

public class ArgumentKindArray : ImmObject
{
    /// <summary>
    /// Shared empty list; the public constructor builds an equal one over ObjectArray.ZERO.
    /// </summary>
    public static readonly ArgumentKindArray EMPTY = new ArgumentKindArray();

    private readonly ObjectArray arr;

    private ArgumentKindArray(ObjectArray arr)
    {
        this.arr = arr;
    }

    public ArgumentKindArray() : this(ObjectArray.ZERO)
    {
    }

    public bool eq(ArgumentKindArray obj)
    {
        // Compares the wrapped arrays, so two lists holding equal elements in the same order are
        // equal.
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return (obj is ArgumentKindArray) && eq((ArgumentKindArray) obj);
    }

    public int size()
    {
        return arr.size();
    }

    public ArgumentKindArray add(ArgumentKind elem)
    {
        SchemaException.ensure(elem != null);
        return new ArgumentKindArray(arr.add(elem));
    }

    public ArgumentKindArray put(int i, ArgumentKind elem)
    {
        SchemaException.ensure(elem != null);
        return new ArgumentKindArray(arr.put(i, elem));
    }

    public ArgumentKindArray insert(int pos, ArgumentKind elem)
    {
        SchemaException.ensure(elem != null);
        return new ArgumentKindArray(arr.insert(pos, elem));
    }

    public ArgumentKindArray remove(int index)
    {
        return new ArgumentKindArray(arr.remove(index));
    }

    public ArgumentKindArray move(int oldpos, int newpos)
    {
        return new ArgumentKindArray(arr.move(oldpos, newpos));
    }

    public ArgumentKindArray concat(ArgumentKindArray obj)
    {
        ArgumentKindArray _obj = this;
        int i = 0;
        for (int __limit = obj.size(); i < __limit; i++)
        {
            // Appends one element at a time through add, so each passes the null check; an empty
            // obj returns this unchanged, and lengths 2 and 3 give 5 elements with the receiver's
            // first.
            _obj = _obj.add(obj.get(i));
        }
        return _obj;
    }

    public ArgumentKind get(int ix)
    {
        // Casts the stored object back, relying on every write going through the typed methods.
        return (ArgumentKind) arr.get(ix);
    }

    public int find(ArgumentKind elem)
    {
        return arr.find(elem);
    }

    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("[");
        int i = 0;
        for (int __limit = size(); i < __limit; i++)
        {
            sb.append(this.get(i));
            // Separator only between elements, so two elements print as "[a, b]" and an empty list
            // as "[]".
            if (i < (size() - 1))
            {
                sb.append(", ");
            }
        }
        sb.append("]");
        return sb.ToString();
    }

    public override int GetHashCode()
    {
        return arr.GetHashCode();
    }    
}
