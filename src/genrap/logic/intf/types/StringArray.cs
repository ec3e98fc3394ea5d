/*
 * Immutable list of non-null strings stored in an ObjectArray. Each changing operation checks its
 * argument where needed, calls the matching ObjectArray operation and wraps the returned array in
 * a new StringArray, so the receiver is left as it was. Equality, hashing, size, lookup and
 * element access all delegate to the wrapped array.
 */
using System;

namespace genrap.logic.intf.types
{
    public class StringArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list, built through the public constructor on ObjectArray.ZERO.
        /// </summary>
        public static readonly StringArray EMPTY = new StringArray();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public StringArray()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(StringArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return (obj is StringArray) && eq((StringArray)obj) ? true : false;
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// add, put and insert reject null elements before storing them; remove and move only
        /// rearrange existing elements.
        /// </summary>
        public virtual StringArray add(String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.add(elem));
        }

        public virtual StringArray put(int i, String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.put(i, elem));
        }

        public virtual StringArray insert(int pos, String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.insert(pos, elem));
        }

        public virtual StringArray remove(int index)
        {
            return new StringArray(arr.remove(index));
        }

        public virtual StringArray move(int oldpos, int newpos)
        {
            return new StringArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time through add, so each step builds a new
        /// wrapper, and an empty obj returns this unchanged. Example: [a] concat [b, c] gives [a,
        /// b, c].
        /// </summary>
        public virtual StringArray concat(StringArray obj)
        {
            StringArray _res = this;
            for (int _i = 0; _i < obj.size(); _i++)
            {
                _res = _res.add(obj.get(_i));
            } //for
            return _res;
        }

        public virtual String get(int ix)
        {
            return (String)arr.get(ix);
        }

        public virtual int find(String elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins the elements with a comma and a space inside brackets: [a, b] for two elements, []
        /// when the list is empty.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer _sb = new java.lang.StringBuffer();
            _sb.append("[");
            for (int _i = 0; _i < size(); _i++)
            {
                _sb.append(get(_i));
                // Ensures no separator is written after the last element.
                if (_i < (size() - 1))
                {
                    _sb.append(", ");
                } //fi
            } //for
            _sb.append("]");
            return _sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    } //class StringArray
}
