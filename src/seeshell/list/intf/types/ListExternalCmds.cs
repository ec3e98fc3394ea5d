/*
 * Keeps an ordered sequence of ListExternalCmd values with the same copy-on-edit list operations
 * as the other collection types here, and adds an accumulator for gathering commands one at a
 * time. Producers are written against AccIntfFunc and call post for each command; AccST implements
 * that interface by appending to a growing ListExternalCmds. The owner then calls getResult once
 * to take the finished list, after which the accumulator accepts no further calls.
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
public class ListExternalCmds : ImmObject
{
    public static readonly ListExternalCmds EMPTY = new ListExternalCmds();
    


    private readonly ObjectArray arr;
    

    private ListExternalCmds(ObjectArray arr)
    {
        this.arr = arr;
    }

    public ListExternalCmds()
            : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(ListExternalCmds obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return (obj is ListExternalCmds)
                && eq((ListExternalCmds) obj);
    }

    public virtual int size()
    {
        return arr.size();
    }

    /// <summary>
    /// A null command is rejected here, so AccST.post also fails for null input.
    /// </summary>
    public virtual ListExternalCmds add(ListExternalCmd elem)
    {
        SchemaException.ensure((elem != null));
        return new ListExternalCmds(arr.add(elem));
    }

    public virtual ListExternalCmds put(int i, ListExternalCmd elem)
    {
        SchemaException.ensure((elem != null));
        return new ListExternalCmds(arr.put(i, elem));
    }

    public virtual ListExternalCmds insert(int pos, ListExternalCmd elem)
    {
        SchemaException.ensure((elem != null));
        return new ListExternalCmds(arr.insert(pos, elem));
    }

    public virtual ListExternalCmds remove(int index)
    {
        return new ListExternalCmds(arr.remove(index));
    }
    
    public virtual ListExternalCmds move(int oldpos, int newpos)
    {
        return new ListExternalCmds(arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Adds obj's commands one by one through add, preserving their order after this list's
    /// commands; an empty obj returns this.
    /// </summary>
    public virtual ListExternalCmds concat(ListExternalCmds obj)
    {
        ListExternalCmds self = this;

        for (int i = 0; i < obj.size(); i++) {
            self = self.add(obj.get(i));
        }
        
        return self;
    }

    public virtual ListExternalCmd get(int ix)
    {
        ListExternalCmd r = (ListExternalCmd) arr.get(ix);
        
        return (ListExternalCmd) r;
    }

    public virtual int find(ListExternalCmd elem)
    {
        return arr.find(elem);
    }

    /// <summary>
    /// Output looks like "[setFocus(...), redraw(...)]", using each command's own ToString; an
    /// empty list prints "[]".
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

    [JavaFlags(41)]
    [JavaInterfaces("1;seeshell/list/intf/types/ListExternalCmds+AccIntfFunc;")]
    public class AccST : AccIntfFunc
    {
        /// <summary>
        /// Null marks an accumulator whose result has already been taken.
        /// </summary>
        private ListExternalCmds resOrNull;

        /// <summary>
        /// The field is cleared before the check so that the list is handed out at most once.
        /// </summary>
        public virtual ListExternalCmds getResult() {
            ListExternalCmds res = resOrNull;
            resOrNull = null;
            Err.ensure((res != null));
            return res;
        }

        /// <summary>
        /// Requires that getResult has not yet been called; each post replaces the held list with a
        /// new one containing the extra command at the end.
        /// </summary>
        public virtual void post(ListExternalCmd cmd)
        {
            ListExternalCmds res = resOrNull;
            Err.ensure((res != null));
            res = res.add(cmd);
            resOrNull = res;
        }

        public AccST() : base()
        {
            resOrNull = ListExternalCmds.EMPTY;
        }

        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }

    [JavaInterface]
    [JavaFlags(1545)]
    public interface AccIntfFunc
    {
        void post(ListExternalCmd cmd);
    }
}
} // package seeshell.list.intf.types
