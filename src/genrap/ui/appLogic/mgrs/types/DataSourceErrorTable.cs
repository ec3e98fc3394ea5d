/*
 * Holds an immutable, ordered list of DataSourceErrorHeader values backed by an ObjectArray. Each
 * edit method (add, put, insert, remove, move, concat) wraps the array returned by the ObjectArray
 * operation in a new table and never reassigns the receiver's readonly arr field. add, put and
 * insert reject null elements via SchemaException.ensure, while equality, hashing, size and find
 * go to the backing array.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using java.math;
using java.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types
{
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 067
#pragma warning disable 028
#pragma warning disable 109

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceErrorTable : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared empty table, built from ObjectArray.ZERO just like the public constructor.
    /// </summary>
    public static readonly DataSourceErrorTable EMPTY = new DataSourceErrorTable();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DataSourceErrorTable(schema.runtime.@internal.datatypes.ObjectArray arr)
    {
        this.arr = arr;
    }

    public DataSourceErrorTable() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    public virtual bool eq(DataSourceErrorTable obj)
    {
        return arr.Equals(obj.arr);
    }

    public  override bool Equals(System.Object obj)
    {
        return obj is DataSourceErrorTable && eq((DataSourceErrorTable)obj);
    }

    public virtual int size()
    {
        return arr.size();
    }

    /// <summary>
    /// Null is rejected before the backing array is touched, so this path adds no null entries to
    /// the table.
    /// </summary>
    public virtual DataSourceErrorTable add(DataSourceErrorHeader elem)
    {
        SchemaException.ensure(elem != null);
        return new DataSourceErrorTable(arr.add(elem));
    }

    public virtual DataSourceErrorTable put(int i, DataSourceErrorHeader elem)
    {
        SchemaException.ensure(elem != null);
        return new DataSourceErrorTable(arr.put(i,elem));
    }

    public virtual DataSourceErrorTable insert(int pos, DataSourceErrorHeader elem)
    {
        SchemaException.ensure(elem != null);
        return new DataSourceErrorTable(arr.insert(pos,elem));
    }

    public virtual DataSourceErrorTable remove(int index)
    {
        return new DataSourceErrorTable(arr.remove(index));
    }

    public virtual DataSourceErrorTable move(int oldpos, int newpos)
    {
        return new DataSourceErrorTable(arr.move(oldpos,newpos));
    }

    /// <summary>
    /// Appends obj's elements in order by repeated add, building one intermediate table per
    /// element; [a] concat [b, c] yields [a, b, c], and an empty obj returns this unchanged.
    /// </summary>
    public virtual DataSourceErrorTable concat(DataSourceErrorTable obj)
    {
        DataSourceErrorTable t = this;
        for (int i = 0; i < obj.size(); i++)
            t = t.add(obj.get(i));
        return t;
    }

    public virtual DataSourceErrorHeader get(int ix)
    {
        // Casts back from the untyped array; elements only get in through the typed add, put and
        // insert methods.
        return (DataSourceErrorHeader)(System.Object)arr.get(ix);
    }

    public virtual int find(DataSourceErrorHeader elem)
    {
        return arr.find(elem);
    }

    /// <summary>
    /// Joins each header's ToString with commas inside brackets, for example [emptyServer,
    /// emptyDb]; an empty table prints [].
    /// </summary>
    public override String ToString()
    {
        StringBuffer buf = new StringBuffer();
        buf.append("[");
        for (int i = 0; i < size(); i++)
        {
            buf.append(get(i));
            if (i < size() - 1)
                buf.append(", ");
        }
        buf.append("]");
        return buf.ToString();
    }

    public  override int GetHashCode()
    {
        return arr.GetHashCode();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

} // end of namespace genrap.ui.appLogic.mgrs.types
