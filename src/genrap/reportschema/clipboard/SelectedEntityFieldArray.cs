/*
 * Wraps an ObjectArray of SelectedEntityField elements behind a typed, 0-based API. Each change
 * (add, put, insert, remove, move, concat) builds a new SelectedEntityFieldArray around the
 * ObjectArray returned by the matching ObjectArray call. Equality, hashing, size and find go
 * straight to that inner array.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;


namespace genrap.reportschema.clipboard
{
    /**
     * Immutable Array object (0-based index).
     */

    public class SelectedEntityFieldArray : ImmObject
    {
        /// <summary>
        /// Elements reach this store only through the typed add, put and insert, which reject null,
        /// so the cast in get holds.
        /// </summary>
        private readonly ObjectArray arr;
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly SelectedEntityFieldArray EMPTY = new SelectedEntityFieldArray();

        private SelectedEntityFieldArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO, so it has the same contents as EMPTY but is a separate
        /// wrapper; eq still treats the two as equal because it compares the inner arrays.
        /// </summary>
        public SelectedEntityFieldArray() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(SelectedEntityFieldArray obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is SelectedEntityFieldArray && this.eq((SelectedEntityFieldArray)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual SelectedEntityFieldArray add(SelectedEntityField elem)
        {
            // Rejects null before the inner array is touched; put and insert repeat this check.
            SchemaException.ensure(elem != null);
            return new SelectedEntityFieldArray(this.arr.add(elem));
        }

        public virtual SelectedEntityFieldArray put(int i, SelectedEntityField elem)
        {
            SchemaException.ensure(elem != null);
            return new SelectedEntityFieldArray(this.arr.put(i, elem));
        }

        public virtual SelectedEntityFieldArray insert(int pos, SelectedEntityField elem)
        {
            SchemaException.ensure(elem != null);
            return new SelectedEntityFieldArray(this.arr.insert(pos, elem));
        }

        public virtual SelectedEntityFieldArray remove(int index)
        {
            return new SelectedEntityFieldArray(this.arr.remove(index));
        }

        public virtual SelectedEntityFieldArray move(int oldpos, int newpos)
        {
            return new SelectedEntityFieldArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time in index order, each through add, so every element
        /// is null-checked and a new wrapper is built per element. For an empty obj the loop does
        /// not run and this same instance is returned; for example, [a] concat [b, c] gives [a, b,
        /// c].
        /// </summary>
        public virtual SelectedEntityFieldArray concat(SelectedEntityFieldArray obj)
        {
            SelectedEntityFieldArray self = this;
            for (int i = 0;  i < obj.size();  i++)
                self = self.add(obj.get(i));

            return self;
        }

        public virtual SelectedEntityField get(int ix)
        {
            return (SelectedEntityField)this.arr.get(ix);
        }

        public virtual int find(SelectedEntityField elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Renders "[" plus the elements joined by ", " plus "]". Two elements give "[a, b]" and an
        /// empty array gives "[]", because the separator is skipped after the last index.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0;  i < this.size();  i++)
            {
                buf.append(this.get(i));
                if (i < this.size() - 1)
                    buf.append(", ");
            }
            buf.append("]");

            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // Uses the inner array's hash so it agrees with Equals, which compares the same inner
            // arrays.
            return this.arr.GetHashCode();
        }

    }
}
