/*
 * An ordered collection of BidiLevelForParElem values stored in a ListObjectArray. add checks for
 * null and wraps the list returned by the inner add in a new NextLevelsForParElem, leaving the
 * receiver's reference untouched; get casts back from object. Comparison, hashing and printing all
 * go through the inner list, size and get.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.layout.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NextLevelsForParElem : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// A shared empty instance over ListObjectArray.ZERO, the same list the public no-arg
        /// constructor starts from.
        /// </summary>
        public static readonly NextLevelsForParElem EMPTY = new NextLevelsForParElem();
        //
        // Instance variable.
        //
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
        //
        // Constructors.
        //
        private NextLevelsForParElem(schema.runtime.@internal.datatypes.ListObjectArray arr)
            : base()
        {
            // This is the only stored state: every method reads it, and none reassigns it after
            // construction.
            this.arr = arr;
        }
        public NextLevelsForParElem()
            : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
        {
        }
        //
        // Equality test, working also for nulls.
        //
        public virtual bool eq(NextLevelsForParElem obj)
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
            return (((obj is NextLevelsForParElem) && eq((NextLevelsForParElem) obj)) ? true : false);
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
        public virtual NextLevelsForParElem add(BidiLevelForParElem elem)
        {
            // Rejects a null element before it reaches the list.
            SchemaException.ensure(!(elem == null));
            return new NextLevelsForParElem(arr.add(elem));
        }
        //
        // Get the element at the given index.
        //
        public virtual BidiLevelForParElem get(int ix)
        {
            // The stored object is cast back to BidiLevelForParElem, and the index is passed to
            // the inner get as is.
            return ((BidiLevelForParElem) arr.get(ix));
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
                    // A comma comes only before a following element: two elements print as "[x,
                    // y]" and none as "[]".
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
            // Delegates to arr, the same field eq compares, so hashing follows the list.
            return arr.GetHashCode();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // ObjectImpl.clone runs first with its result unused. The returned object is a shallow
            // copy that shares arr.
            return ((NextLevelsForParElem) base.MemberwiseClone());
        }
    }
}
