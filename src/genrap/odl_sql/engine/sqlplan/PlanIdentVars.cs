/*
 * Wraps an ObjectArray of PlanIdentVar elements as an immutable list. Each change method calls the
 * matching ObjectArray operation and wraps the array it returns in a new PlanIdentVars; this
 * wrapper's own field is never reassigned. add, put and insert reject null elements. Equality,
 * hashing and find are delegated to the wrapped array.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace genrap.odl_sql.engine.sqlplan
{
    /// <summary>
    /// Collection of PlanIdentVar objects.
    /// </summary>
    public class PlanIdentVars : ImmObject
    {
        /// <summary>
        /// Shared instance created by the public constructor around ObjectArray.ZERO, used as a
        /// starting list for add and insert.
        /// </summary>
        public static readonly PlanIdentVars EMPTY = new PlanIdentVars();

        private readonly ObjectArray arr;

        private PlanIdentVars(ObjectArray arr)
        {
            this.arr = arr;
        }

        public PlanIdentVars()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Two lists are equal exactly when their wrapped arrays are equal by ObjectArray.Equals.
        /// </summary>
        public bool eq(PlanIdentVars obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is PlanIdentVars) && eq((PlanIdentVars)obj);
        }

        public int size()
        {
            return arr.size();
        }

        public PlanIdentVars add(PlanIdentVar elem)
        {
            SchemaException.ensure(elem != null);
            return new PlanIdentVars(arr.add(elem));
        }

        public PlanIdentVars put(int i, PlanIdentVar elem)
        {
            SchemaException.ensure(elem != null);
            return new PlanIdentVars(arr.put(i, elem));
        }

        public PlanIdentVars insert(int pos, PlanIdentVar elem)
        {
            SchemaException.ensure(elem != null);
            return new PlanIdentVars(arr.insert(pos, elem));
        }

        public PlanIdentVars remove(int index)
        {
            return new PlanIdentVars(arr.remove(index));
        }

        public PlanIdentVars move(int oldpos, int newpos)
        {
            return new PlanIdentVars(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order, one add at a time, so each passes add's null check;
        /// when obj has size zero the loop is skipped and this same instance is returned.
        /// </summary>
        public PlanIdentVars concat(PlanIdentVars obj)
        {
            PlanIdentVars result = this;
            for (int i = 0; i < obj.size(); i++)
                result = result.add(obj.get(i));
            return result;
        }

        /// <summary>
        /// The cast works for elements stored through add, put or insert, since those accept only
        /// PlanIdentVar.
        /// </summary>
        public PlanIdentVar get(int ix)
        {
            return (PlanIdentVar)(arr.get(ix));
        }

        public int find(PlanIdentVar elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins each element's ToString inside brackets, for example [{key=a, beg=0, end=1},
        /// {key=b, beg=2, end=5}].
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.Append(get(i));
                // No separator is written after the last element.
                if (i < size() - 1)
                    sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
