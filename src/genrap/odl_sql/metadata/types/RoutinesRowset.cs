/*
 * Wraps an ObjectArray of RoutinesRow values as an immutable ordered list. Each change (add, put,
 * insert, remove, move) asks the array for a changed version and wraps that in a new rowset,
 * leaving the receiver as it was. add, put and insert refuse null rows. Equality and hashing are
 * both delegated to the array, so they agree with each other.
 */
namespace genrap.odl_sql.metadata.types;

using genrap.odl_sql.metadata;

/// <summary>Immutable-collection-like object.</summary>
public class RoutinesRowset : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared empty instance; sharing works because no method changes a rowset in place.
    /// </summary>
    public static readonly RoutinesRowset EMPTY = new RoutinesRowset();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RoutinesRowset(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
    {
        this.arr = arr;
    }

    public RoutinesRowset() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Delegates entirely to the wrapped arrays' Equals, matching GetHashCode, which delegates to
    /// the array's hash.
    /// </summary>
    public virtual bool eq(RoutinesRowset obj)
    {
        return this.arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return obj is RoutinesRowset && this.eq((RoutinesRowset)obj);
    }

    public virtual int size()
    {
        return this.arr.size();
    }

    public virtual RoutinesRowset add(RoutinesRow elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RoutinesRowset(this.arr.add(elem));
    }

    public virtual RoutinesRowset put(int i, RoutinesRow elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RoutinesRowset(this.arr.put(i, elem));
    }

    public virtual RoutinesRowset insert(int pos, RoutinesRow elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new RoutinesRowset(this.arr.insert(pos, elem));
    }

    public virtual RoutinesRowset remove(int index)
    {
        return new RoutinesRowset(this.arr.remove(index));
    }

    public virtual RoutinesRowset move(int oldpos, int newpos)
    {
        return new RoutinesRowset(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the rows of obj one at a time through add, making one intermediate rowset per row;
    /// an empty obj returns the receiver itself. Example: a 2-row set concatenated with a 3-row set
    /// runs 3 adds and yields 5 rows, with obj's rows last.
    /// </summary>
    public virtual RoutinesRowset concat(RoutinesRowset obj)
    {
        RoutinesRowset result = this;
        int v1 = 0;

        while (v1 < obj.size())
        {
            result = result.add(obj.get(v1));
            v1 = v1 + 1;
        }
        return result;
    }

    /// <summary>
    /// Casts the stored element back; the public methods only ever put RoutinesRow values into the
    /// array.
    /// </summary>
    public virtual RoutinesRow get(int ix)
    {
        return (RoutinesRow)this.arr.get(ix);
    }

    public virtual int find(RoutinesRow elem)
    {
        return this.arr.find(elem);
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("[");
        int v1 = 0;
        while (v1 < this.size())
        {
            buf.append(this.get(v1));
            // The separator goes only between items, so two rows print as [a, b] with no trailing
            // comma.
            if (v1 < this.size() - 1)
            {
                buf.append(", ");
            }
            v1 = v1 + 1;
        }
        buf.append("]");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        return this.arr.GetHashCode();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
