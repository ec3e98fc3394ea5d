/*
 * An immutable list of UFEntityName values, backed by an ObjectArray, that plugs into the schema
 * runtime. Each changing method (add, put, insert, remove, move) wraps the ObjectArray returned by
 * the matching call in a new UFEntityArray. Constr builds an array step by step through
 * ArrayConstrImpl. ArrayConstrImpl hands out one UFEntityName constructor per element and adds
 * each finished element to Constr's shared constructed value. That happens when the next element
 * is requested or when done() is called, and dispose() is only accepted after done().
 * ArrayTraverserImpl walks the elements in index order and returns each element's own traverser.
 */
using System;
using vjs = com.ms.vjsharp;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;


namespace genrap.fileformatold.types.ufn {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFEntityArray : ImmObject 
{

    /// <summary>
    /// Wraps ObjectArray.ZERO through the public constructor, and Constr uses it as the starting
    /// value before any element is added.
    /// </summary>
    public static readonly UFEntityArray EMPTY = new UFEntityArray();
    public static readonly Schema SCHEMA = new Schema(typeof(UFEntityArray));

    public const string TYPE_NAME = "UFEntityArray";

    /// <summary>
    /// This is the only state an instance holds, so size, equality and hash code all come straight
    /// from it.
    /// </summary>
    private readonly ObjectArray arr;
    private UFEntityArray(ObjectArray arr) 
    {
        this.arr = arr;
    }

    public UFEntityArray() 
        : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(UFEntityArray obj) 
    {
        // Compares the underlying arrays, so two separately built instances holding equal elements
        // in the same order are equal. A null argument fails on obj.arr, which is why Equals
        // checks the type first.
        return arr.Equals((object)obj.arr);
    }

    public override bool Equals(Object obj) 
    {
        return obj is UFEntityArray && eq((UFEntityArray)obj);
    }

    public virtual int size() 
    {
        return arr.size();
    }

    public virtual UFEntityArray add(UFEntityName elem) 
    {
        // add, put and insert reject a null element with SchemaException.ensure before touching
        // the array. Because of this, only non-null UFEntityName values are ever stored through
        // these methods.
        SchemaException.ensure(elem != null);
        return new UFEntityArray(arr.add(elem));
    }

    public virtual UFEntityArray put(int i, UFEntityName elem) 
    {
        SchemaException.ensure(elem != null);
        return new UFEntityArray(arr.put(i, elem));
    }

    public virtual UFEntityArray insert(int pos, UFEntityName elem) 
    {
        SchemaException.ensure(elem != null);
        return new UFEntityArray(arr.insert(pos, elem));
    }

    public virtual UFEntityArray remove(int index) 
    {
        return new UFEntityArray(arr.remove(index));
    }

    public virtual UFEntityArray move(int oldpos, int newpos) 
    {
        return new UFEntityArray(arr.move(oldpos, newpos));
    }

    public virtual UFEntityArray concat(UFEntityArray obj) 
    {
        UFEntityArray a = this;
        // Appends obj's elements one at a time through add, so each step makes a new wrapper. For
        // example, [a] concat [b, c] gives [a, b] and then [a, b, c].
        for (int i = 0; i < obj.size(); i++) 
        {
            a = a.add(obj.get(i));
        }
        return a;
    }

    public virtual UFEntityName get(int ix) 
    {
        // The cast holds because every element stored by add, put or insert is typed as
        // UFEntityName.
        return (UFEntityName)arr.get(ix);
    }

    public virtual int find(UFEntityName elem) 
    {
        return arr.find(elem);
    }

    public override String ToString() 
    {
        // Elements are joined with ", " and the separator is skipped after the last one. Two
        // elements a and b give "[a, b]", and an empty array gives "[]".
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); i++) 
        {
            sb.append((object)get(i));
            if (i < size() - 1) 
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

    public virtual SchemaTraverser traverser() 
    {
        // Each call makes a fresh traverser starting at index 0, so several traversals of the same
        // array do not affect each other.
        return new SchemaTraverser((ArrayTraverser)new ArrayTraverserImpl(this));
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor() 
    {
        return new Constr();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone() 
    {
        vjs.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr 
    {

        /// <summary>
        /// This value is shared with ArrayConstrImpl through its outer reference, and it grows by
        /// one element each time a pending element constructor is disposed.
        /// </summary>
        private UFEntityArray constructed;

        private bool isDone;

        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr() 
        {
            constructed = UFEntityArray.EMPTY;
            isDone = false;
        }

        public virtual UntypedConstr asUntyped() 
        {
            return new UntypedConstr((ArrayConstr)new ArrayConstrImpl(this));
        }

        public virtual UFEntityArray dispose() 
        {
            // Calling dispose() before done() throws a SchemaException, so an array that is only
            // partly built is never returned.
            SchemaException.ensure(isDone);
            return constructed;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() 
        {
            vjs.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override String ToString() 
        {
            return vjs.lang.ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ArrayConstrImpl : ArrayConstr 
        {

            /// <summary>
            /// Holds the element constructor handed out most recently that has not yet been added.
            /// It is null until the first nextElemConstr call.
            /// </summary>
            private UFEntityName.Constr nextOrNull;

            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private Constr outer;

            private void disposePrevious() 
            {
                // Calls dispose() on the pending element constructor, so that element must already
                // be complete when the next element is requested or done() is called.
                if (nextOrNull != null) 
                {
                    outer.constructed = outer.constructed.add(nextOrNull.dispose());
                }
            }

            public virtual UntypedConstr nextElemConstr() 
            {
                // Adding the previous element before making a new constructor keeps the elements
                // in the order they were requested.
                this.disposePrevious();
                nextOrNull = UFEntityName.constructor();
                return nextOrNull.asUntyped();
            }

            public virtual void done() 
            {
                // A second done() call throws, because it would dispose the last element
                // constructor again.
                SchemaException.ensure(!outer.isDone);
                this.disposePrevious();
                outer.isDone = true;
            }

            public ArrayConstrImpl(Constr arg0) 
            {
                this.outer = arg0;
                if (arg0 == null) 
                {
                    vjs.lang.ObjectImpl.getClass(arg0);
                }
                nextOrNull = null;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() 
            {
                return vjs.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual Object MemberwiseClone() 
            {
                vjs.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class ArrayTraverserImpl : ArrayTraverser 
    {

        private int index;

        [com.ms.vjsharp.cor.JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private UFEntityArray outer;

        public virtual SchemaTraverser next() 
        {
            // Throws a SchemaException once the end is reached. The index is incremented before
            // get, so get(index - 1) is the element being returned. With size 2, next returns
            // elements 0 and 1, and then hasNext is false.
            SchemaException.ensure(hasNext());
            index++;
            return outer.get(index - 1).traverser();
        }

        public virtual bool hasNext() 
        {
            return index < outer.size();
        }

        public ArrayTraverserImpl(UFEntityArray arg0) 
        {
            this.outer = arg0;
            if (arg0 == null) 
            {
                vjs.lang.ObjectImpl.getClass(arg0);
            }
            index = 0;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() 
        {
            vjs.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override String ToString() 
        {
            return vjs.lang.ObjectImpl.jloToString(this);
        }
    }
}

}
