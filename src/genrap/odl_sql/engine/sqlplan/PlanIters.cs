/*
 * Wraps an ObjectArray of PlanIter elements as an immutable list. Each change method calls the
 * matching ObjectArray operation and returns a new PlanIters around the array it returns, and the
 * field here is never reassigned. add, put and insert reject null elements. Equality, hashing and
 * find are passed through to the wrapped array.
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
    /// Container of iterations. Description of all relational operations required to execute a query, combined with a
    /// unique key used to identify operations.
    /// </summary>
    public class PlanIters : ImmObject
    {
        /// <summary>
        /// Shared instance built by the public constructor around ObjectArray.ZERO, used as a
        /// starting list for add and insert.
        /// </summary>
        public static readonly PlanIters EMPTY = new PlanIters();

        private readonly ObjectArray arr;

        private PlanIters(ObjectArray arr)
        {
            this.arr = arr;
        }

        public PlanIters()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Two lists are equal exactly when their wrapped arrays are equal by ObjectArray.Equals.
        /// </summary>
        public bool eq(PlanIters obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is PlanIters) && eq((PlanIters)obj);
        }

        public int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Rejects null so that get's cast back to PlanIter always has a real element to convert.
        /// </summary>
        public PlanIters add(PlanIter elem)
        {
            SchemaException.ensure(elem != null);
            return new PlanIters(arr.add(elem));
        }

        public PlanIters put(int i, PlanIter elem)
        {
            SchemaException.ensure(elem != null);
            return new PlanIters(arr.put(i, elem));
        }

        public PlanIters insert(int pos, PlanIter elem)
        {
            SchemaException.ensure(elem != null);
            return new PlanIters(arr.insert(pos, elem));
        }

        public PlanIters remove(int index)
        {
            return new PlanIters(arr.remove(index));
        }

        public PlanIters move(int oldpos, int newpos)
        {
            return new PlanIters(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order through add, keeping the null check; when obj has size
        /// zero, this same instance is returned unchanged.
        /// </summary>
        public PlanIters concat(PlanIters obj)
        {
            PlanIters result = this;
            for (int i = 0; i < obj.size(); i++)
                result = result.add(obj.get(i));
            return result;
        }

        /// <summary>
        /// The cast works because only PlanIter values reach the array through add, put and insert.
        /// </summary>
        public PlanIter get(int ix)
        {
            return (PlanIter)(arr.get(ix));
        }

        public int find(PlanIter elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Brackets the elements' own ToString output, separated by comma and space, for example
        /// [{key=a, node=...}, {key=b, node=...}].
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.Append(get(i));
                // Leaves out the separator after the last element.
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
