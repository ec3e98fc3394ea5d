/*
 * An immutable, ordered list of strings backed by an ObjectArray. Each change (add, put, insert,
 * remove, move, concat) returns a new ColumnData that wraps the array returned by the matching
 * ObjectArray call, and the receiver keeps its own array. Equality and hashing are delegated
 * entirely to the underlying array.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.intf.types
{

    /// <summary>
    /// вектор колонок из select лотуса
    /// </summary>
    public class ColumnData : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly ColumnData EMPTY = new ColumnData();

        /// <summary>
        /// The only state. Element positions, lookups, equality and hash all come from this array.
        /// </summary>
        private readonly ObjectArray arr;

        ColumnData(ObjectArray arr) : base()
        {
            this.arr = arr;
        }

        /// <summary>
        /// The public constructor starts from ObjectArray.ZERO, so every new ColumnData made this
        /// way is empty, just like EMPTY.
        /// </summary>
        public ColumnData() : this(ObjectArray.ZERO)
        {
        }

        public virtual Boolean eq(ColumnData obj)
        {
            // Compares the two underlying arrays with their Equals, so equality depends on the
            // elements and their order as ObjectArray defines it.
            return arr.Equals((object)obj.arr);
        }

        public override Boolean Equals(Object obj)
        {
            return ((obj is ColumnData) && eq((ColumnData)obj));
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null strings are refused here, so every element that get returns came in through one of
        /// these checked methods.
        /// </summary>
        public virtual ColumnData add(String elem)
        {
            SchemaException.ensure(elem != null);
            return new ColumnData(arr.add((Object)elem));
        }

        public virtual ColumnData put(int i, String elem)
        {
            SchemaException.ensure(elem != null);
            return new ColumnData(arr.put(i, (Object)elem));
        }

        public virtual ColumnData insert(int pos, String elem)
        {
            SchemaException.ensure(elem != null);
            return new ColumnData(arr.insert(pos, (Object)elem));
        }

        /// <summary>
        /// No null check is needed, because removing brings in no new element.
        /// </summary>
        public virtual ColumnData remove(int index)
        {
            return new ColumnData(arr.remove(index));
        }

        public virtual ColumnData move(int oldpos, int newpos)
        {
            return new ColumnData(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time through add, so each element is checked again.
        /// If obj is empty, the result is this same instance.
        /// </summary>
        public virtual ColumnData concat(ColumnData obj)
        {
            ColumnData koncat = this;
            // Example: [a, b] concatenated with [c] goes through [a, b, c] after one add call.
            for (int i = 0; i < obj.size(); i++)
            {
                koncat = koncat.add(obj.get(i));
            }
            return koncat;
        }

        public virtual String get(int ix)
        {
            return (String)arr.get(ix);
        }

        public virtual int find(String elem)
        {
            return arr.find((object)elem);
        }

        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            // The elements are joined with ", " inside brackets, so [a, b] prints as "[a, b]" and
            // an empty list prints as "[]".
            for (int i = 0; i < size(); i++)
            {
                result.append(get(i));
                if (i < (size() - 1))
                {
                    result.append(", ");
                }
            }
            result.append("]");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
