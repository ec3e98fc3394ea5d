/*
 * Holds an ordered sequence of ListCmd values in an ObjectArray and exposes list edits that each
 * return a new ListCmds wrapping the array result rather than reassigning the field. Equality and
 * hashing both delegate to the array, so two instances are equal exactly when their arrays are.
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
public class ListCmds : ImmObject
{
    /// <summary>
    /// Shared starting point built on ObjectArray.ZERO, so callers can begin from it and add
    /// without constructing their own empty list.
    /// </summary>
    public static readonly ListCmds EMPTY = new ListCmds();
    


    private readonly ObjectArray arr;
    

    /// <summary>
    /// Only the edit methods and the public constructor reach this, so every instance wraps an
    /// array produced by ObjectArray.
    /// </summary>
    private ListCmds(ObjectArray arr)
    {
        this.arr = arr;
    }

    public ListCmds()
            : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(ListCmds obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return (obj is ListCmds)
                && eq((ListCmds) obj);
    }

    public virtual int size()
    {
        return arr.size();
    }

    /// <summary>
    /// Null elements are rejected before the array is touched, so get can cast each stored entry
    /// back to ListCmd.
    /// </summary>
    public virtual ListCmds add(ListCmd elem)
    {
        SchemaException.ensure((elem != null));
        return new ListCmds(arr.add(elem));
    }

    public virtual ListCmds put(int i, ListCmd elem)
    {
        SchemaException.ensure((elem != null));
        return new ListCmds(arr.put(i, elem));
    }

    public virtual ListCmds insert(int pos, ListCmd elem)
    {
        SchemaException.ensure((elem != null));
        return new ListCmds(arr.insert(pos, elem));
    }

    public virtual ListCmds remove(int index)
    {
        return new ListCmds(arr.remove(index));
    }
    
    public virtual ListCmds move(int oldpos, int newpos)
    {
        return new ListCmds(arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Appends obj's elements one at a time through add, so each is null-checked again and a new
    /// wrapper is built per element; for example, [a] concat [b, c] yields [a, b, c] after two add
    /// calls, and an empty obj returns this unchanged.
    /// </summary>
    public virtual ListCmds concat(ListCmds obj)
    {
        ListCmds self = this;

        for (int i = 0; i < obj.size(); i++) {
            self = self.add(obj.get(i));
        }
        
        return self;
    }

    public virtual ListCmd get(int ix)
    {
        ListCmd r = (ListCmd) arr.get(ix);
        
        return (ListCmd) r;
    }

    public virtual int find(ListCmd elem)
    {
        return arr.find(elem);
    }

    /// <summary>
    /// Renders as "[x, y]": the separator is written after every element but the last, and an empty
    /// list gives "[]".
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
    /// Uses the array's hash so it stays consistent with eq, which also compares only the arrays.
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
