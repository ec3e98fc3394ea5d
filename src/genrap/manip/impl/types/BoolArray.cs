/*
 * Immutable list of booleans wrapping an ObjectArray of boxed java.lang.Boolean values. Every edit
 * (add, put, insert, remove, move, concat) returns a new BoolArray built from the ObjectArray
 * result, and get unboxes on the way out. Equality, hashing and find therefore all rest on
 * ObjectArray comparing the boxed values.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

using com.ms.vjsharp.lang;
using java.util;

namespace genrap.manip.impl.types
{
    public class BoolArray : ImmObject
    {
        public static readonly BoolArray EMPTY = new BoolArray();

        private BoolArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public BoolArray() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(BoolArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return (obj is BoolArray) && eq((BoolArray)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual BoolArray add(bool elem)
        {
            SchemaException.ensure(true);
            // Values are boxed so the ObjectArray can store them, and get relies on every stored
            // element being a Boolean.
            return new BoolArray(arr.add(new java.lang.Boolean(elem)));
        }

        public virtual BoolArray put(int i, bool elem)
        {
            SchemaException.ensure(true);
            return new BoolArray(arr.put(i, new java.lang.Boolean(elem)));
        }

        public virtual BoolArray insert(int pos, bool elem)
        {
            SchemaException.ensure(true);
            return new BoolArray(arr.insert(pos, new java.lang.Boolean(elem)));
        }

        public virtual BoolArray remove(int index)
        {
            return new BoolArray(arr.remove(index));
        }

        public virtual BoolArray move(int oldpos, int newpos)
        {
            return new BoolArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time, with each add producing a new array. Concatenating
        /// an empty array returns this unchanged.
        /// </summary>
        public virtual BoolArray concat(BoolArray obj)
        {
            BoolArray res = this;
            for (int i = 0; i < obj.size(); i++) res = res.add(obj.get(i));
            return res;
        }

        public virtual bool get(int ix)
        {
            java.lang.Boolean obj = (java.lang.Boolean) arr.get(ix);
            return obj.booleanValue();
        }

        /// <summary>
        /// Boxes elem so ObjectArray can compare it with the stored Booleans. The returned index
        /// comes from ObjectArray.find.
        /// </summary>
        public virtual int find(bool elem)
        {
            return arr.find(new java.lang.Boolean(elem));
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();

            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                // Separators go only between items, so the elements true and false print as [true,
                // false].
                sb.append(get(i));
                if (i < this.size() - 1) sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        private readonly ObjectArray arr;
    }
}
