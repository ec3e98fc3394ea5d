/*
 * Holds a sequence of ints on top of a ListObjectArray of boxed java.lang.Integer values. add
 * boxes each int and wraps the list returned by the inner add in a new IntArray, and get casts
 * back and unboxes. Equality and hashing are both handed to the inner list, so two IntArrays
 * compare and hash as their lists do. ToString walks the elements by index through size and get.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.layout.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IntArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// EMPTY and the public no-arg constructor both wrap the same ListObjectArray.ZERO
        /// instance.
        /// </summary>
        public static readonly IntArray EMPTY = new IntArray();
        //
        // Instance variable.
        //
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
        //
        // Constructors.
        //
        private IntArray(schema.runtime.@internal.datatypes.ListObjectArray arr)
            : base()
        {
            this.arr = arr;
        }
        public IntArray()
            : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
        {
        }
        //
        // Equality test, working also for nulls.
        //
        public virtual bool eq(IntArray obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            else
            {
                return arr.Equals(obj.arr);
            }
        }
        //
        // Equality test, working also for nulls.
        //
        public override bool Equals(System.Object obj)
        {
            return (((obj is IntArray) && eq((IntArray) obj)) ? true : false);
        }
        //
        // Get the number of elements in the array.
        //
        public virtual int size()
        {
            return arr.size();
        }
        //
        // Add the given element to the array, and return a new collection.
        //
        public virtual IntArray add(int elem)
        {
            SchemaException.ensure(true);
            // The receiver keeps its own arr reference. The result is a fresh IntArray around
            // whatever the inner add returns, and elem is boxed first because the list stores
            // objects.
            return new IntArray(arr.add(new java.lang.Integer(elem)));
        }
        //
        // Get the element at the given index.
        //
        public virtual int get(int ix)
        {
            // The stored object is cast back to Integer and unboxed. Index checking is left to the
            // inner list's get.
            java.lang.Integer res = ((java.lang.Integer) arr.get(ix));
            return res.intValue();
        }
        //
        // Convert the object to a string representation.
        //
        public override System.String ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            {
                int i = 0;
                while (((i < size())))
                {
                    sb.append(get(i));
                    // The comma goes only between elements: for 4 and 7 the loop yields "[4, 7]",
                    // and an empty array gives "[]".
                    if ((i < ((size() - 1))))
                    {
                        sb.append(", ");
                    }
                    ++i;
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        //
        // Hash code.
        //
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((IntArray) base.MemberwiseClone());
        }
    }
}
