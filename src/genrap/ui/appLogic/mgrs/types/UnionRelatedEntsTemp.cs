/*
 * Wraps an ObjectArray as a list of UnionRelatedEntTemp values. Each editing call (add, put,
 * insert, remove, move) returns a new wrapper around the ObjectArray produced by the matching
 * array call. Lookups cast stored elements back to UnionRelatedEntTemp. Equality, hashing and
 * finding are handed to the array. The entry points that store an element reject null.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using System;
using System.Text;

namespace genrap.ui.appLogic.mgrs.types
{
    public class UnionRelatedEntsTemp : ImmObject
    {
        /// <summary>
        /// Shared instance built over ObjectArray.ZERO, the same array the public constructor uses.
        /// </summary>
        public static readonly UnionRelatedEntsTemp EMPTY = new UnionRelatedEntsTemp();

        readonly ObjectArray arr;

        private UnionRelatedEntsTemp(ObjectArray arr)
        {
            this.arr = arr;
        }

        public UnionRelatedEntsTemp() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Expects a non-null argument, since it reads obj.arr directly. Equals screens out null
        /// and other types before calling it.
        /// </summary>
        public virtual bool eq(UnionRelatedEntsTemp obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return ((obj is UnionRelatedEntsTemp) && this.eq((UnionRelatedEntsTemp)(obj)));
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// The ensure keeps null out of the list. put and insert apply the same check.
        /// </summary>
        public virtual UnionRelatedEntsTemp add(UnionRelatedEntTemp elem)
        {
            SchemaException.ensure(elem != null);
            return new UnionRelatedEntsTemp(arr.add(elem));
        }

        public virtual UnionRelatedEntsTemp put(int i, UnionRelatedEntTemp elem)
        {
            SchemaException.ensure(elem != null);
            return new UnionRelatedEntsTemp(arr.put(i, elem));
        }

        public virtual UnionRelatedEntsTemp insert(int pos, UnionRelatedEntTemp elem)
        {
            SchemaException.ensure(elem != null);
            return new UnionRelatedEntsTemp(arr.insert(pos, elem));
        }

        public virtual UnionRelatedEntsTemp remove(int index)
        {
            return new UnionRelatedEntsTemp(arr.remove(index));
        }

        public virtual UnionRelatedEntsTemp move(int oldpos, int newpos)
        {
            return new UnionRelatedEntsTemp(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time in their order. Each add re-checks for null
        /// and makes a new wrapper. For example, [a, b].concat([c]) gives [a, b, c], and
        /// concatenating a list with no elements returns this unchanged.
        /// </summary>
        public virtual UnionRelatedEntsTemp concat(UnionRelatedEntsTemp obj)
        {
            UnionRelatedEntsTemp result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        /// <summary>
        /// Casts the stored object back to UnionRelatedEntTemp. The index range is whatever
        /// ObjectArray.get accepts.
        /// </summary>
        public virtual UnionRelatedEntTemp get(int ix)
        {
            return (UnionRelatedEntTemp)arr.get(ix);
        }

        public virtual int find(UnionRelatedEntTemp elem)
        {
            return arr.find(elem);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            // Puts ", " between elements but not after the last, so two elements print as [x, y].
            for (int i = 0; i < size(); i++)
            {
                sb.Append(get(i));
                if (i < size() - 1)
                {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Uses the array's hash, which keeps it in step with eq, since eq also relies on the
        /// array.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

    }

}
