/*
 * Wraps an ObjectArray as an immutable list of IdBasicFilterM entries. add, put, insert, remove
 * and move each return a new BasicFilters over the array produced by the matching ObjectArray
 * call, and the receiver is left as it was. Methods that take an element reject null before
 * storing it. Equality and hashing delegate to the wrapped array.
 */
namespace genrap.ui.appLogic.filter.types;
using genrap.ui.appLogic.filter.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

public class BasicFilters : ImmObject
{
    /// <summary>
    /// Shared empty list, equal to one made by the public constructor over ObjectArray.ZERO.
    /// </summary>
    public static readonly BasicFilters EMPTY = new BasicFilters();

    private readonly ObjectArray arr;

    private BasicFilters(ObjectArray arr)
    {
        this.arr = arr;
    }

    public BasicFilters() : this(ObjectArray.ZERO)
    {
    }

    public bool eq(BasicFilters obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return (obj is BasicFilters) && eq((BasicFilters) obj);
    }

    public int size()
    {
        return arr.size();
    }

    public BasicFilters add(IdBasicFilterM elem)
    {
        SchemaException.ensure(elem != null);
        // Rejects null before any copy is made, so a failing call leaves no new list.
        return new BasicFilters(arr.add(elem));
    }

    public BasicFilters put(int i, IdBasicFilterM elem)
    {
        SchemaException.ensure(elem != null);
        return new BasicFilters(arr.put(i, elem));
    }

    public BasicFilters insert(int pos, IdBasicFilterM elem)
    {
        SchemaException.ensure(elem != null);
        return new BasicFilters(arr.insert(pos, elem));
    }

    public BasicFilters remove(int index)
    {
        return new BasicFilters(arr.remove(index));
    }

    public BasicFilters move(int oldpos, int newpos)
    {
        return new BasicFilters(arr.move(oldpos, newpos));
    }

    public BasicFilters concat(BasicFilters obj)
    {
        BasicFilters _obj = this;
        int i = 0;
        for (int __limit = obj.size(); i < __limit; i++)
        {
            // Each element passes through add and its null check; an empty obj returns this
            // itself.
            _obj = _obj.add(obj.get(i));
        }
        return _obj;
    }

    public IdBasicFilterM get(int ix)
    {
        // Casts the stored object back, relying on elements being written only through the typed
        // methods.
        return (IdBasicFilterM) arr.get(ix);
    }

    public int find(IdBasicFilterM elem)
    {
        return arr.find(elem);
    }

    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("[");
        int i = 0;
        for (int __limit = this.size(); i < __limit; i++)
        {
            sb.append(this.get(i));
            // Separator only between elements, so one entry prints as "[a]" and none as "[]".
            if (i < (this.size() - 1))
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
