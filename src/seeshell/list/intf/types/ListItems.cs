/*
 * Keeps an ordered sequence of ListItem values in an ObjectArray; add, put, insert, remove and
 * move each wrap the array result in a new ListItems instead of reassigning the field. Equality
 * and hashing both go through the array, so two instances are equal exactly when their arrays are.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using java.lang;
using java.util;
using java.io;

using ocean.common;

namespace seeshell.list.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ListItems : ImmObject
{
    /// <summary>
    /// Shared empty starting point backed by ObjectArray.ZERO.
    /// </summary>
    public static readonly ListItems EMPTY = new ListItems();
    


    private readonly ObjectArray arr;
    

    private ListItems(ObjectArray arr)
    {
        this.arr = arr;
    }

    public ListItems()
            : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(ListItems obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return (obj is ListItems)
                && eq((ListItems) obj);
    }

    public virtual int size()
    {
        return arr.size();
    }

    /// <summary>
    /// Null items are rejected before reaching the array, which lets get cast each entry back to
    /// ListItem.
    /// </summary>
    public virtual ListItems add(ListItem elem)
    {
        SchemaException.ensure((elem != null));
        return new ListItems(arr.add(elem));
    }

    public virtual ListItems put(int i, ListItem elem)
    {
        SchemaException.ensure((elem != null));
        return new ListItems(arr.put(i, elem));
    }

    public virtual ListItems insert(int pos, ListItem elem)
    {
        SchemaException.ensure((elem != null));
        return new ListItems(arr.insert(pos, elem));
    }

    public virtual ListItems remove(int index)
    {
        return new ListItems(arr.remove(index));
    }
    
    public virtual ListItems move(int oldpos, int newpos)
    {
        return new ListItems(arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Appends obj's items one at a time through add, creating a new wrapper for each; for example,
    /// [a] concat [b, c] gives [a, b, c], and an empty obj returns this.
    /// </summary>
    public virtual ListItems concat(ListItems obj)
    {
        ListItems self = this;

        for (int i = 0; i < obj.size(); i++) {
            self = self.add(obj.get(i));
        }
        
        return self;
    }

    public virtual ListItem get(int ix)
    {
        ListItem r = (ListItem) arr.get(ix);
        
        return (ListItem) r;
    }

    public virtual int find(ListItem elem)
    {
        return arr.find(elem);
    }

    /// <summary>
    /// Prints as "[x, y]" using each item's ToString, with commas only between items; an empty list
    /// prints "[]".
    /// </summary>
    public override System.String ToString()
    {
        StringBuffer buf = new StringBuffer();

        buf.append("[");
        for (int i = 0; i < size(); i++) {
            buf.append(get(i));
            if (i < size() - 1) { buf.append(", "); }
        }
        buf.append("]");

        return buf.ToString();
    }

    /// <summary>
    /// Delegates to the array so the hash agrees with eq, which also compares only the arrays.
    /// </summary>
    public override int GetHashCode()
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
} // package seeshell.list.intf.types
