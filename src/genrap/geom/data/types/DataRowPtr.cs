/*
 * Holds an ordered list of DataEdge values as an immutable value backed by an ObjectArray. Each
 * change method (add, put, insert, remove and move) wraps the array returned by the matching
 * ObjectArray call in a new DataRowPtr, so the receiver keeps its old contents and callers must
 * use the returned instance. Equality and hashing delegate to the backing array.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.geom.data.types
{
    public class DataRowPtr : ImmObject
    {
        /// <summary>
        /// Empty list to start from; add and the other change methods return new instances and
        /// leave this one as it is.
        /// </summary>
        public static readonly DataRowPtr EMPTY = new DataRowPtr();

        private readonly ObjectArray arr;

        private DataRowPtr(ObjectArray arr)
        {
            this.arr = arr;
        }

        public DataRowPtr() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(DataRowPtr obj)
        {
            // Two lists are equal when their backing arrays are equal by ObjectArray.Equals.
            return arr.Equals((object)obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is DataRowPtr && eq((DataRowPtr)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual DataRowPtr add(DataEdge elem)
        {
            SchemaException.ensure(elem != null);
            return new DataRowPtr(arr.add((object)elem));
        }

        public virtual DataRowPtr put(int i, DataEdge elem)
        {
            // Like add and insert, put rejects a null edge before touching the array.
            SchemaException.ensure(elem != null);
            return new DataRowPtr(arr.put(i, (object)elem));
        }

        public virtual DataRowPtr insert(int pos, DataEdge elem)
        {
            SchemaException.ensure(elem != null);
            return new DataRowPtr(arr.insert(pos, (object)elem));
        }

        public virtual DataRowPtr remove(int index)
        {
            return new DataRowPtr(arr.remove(index));
        }

        public virtual DataRowPtr move(int oldpos, int newpos)
        {
            return new DataRowPtr(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's edges one at a time through add, creating a new instance at each step. For
        /// example, [a] concatenated with [b, c] gives [a, b, c], and an empty obj returns this
        /// instance itself.
        /// </summary>
        public virtual DataRowPtr concat(DataRowPtr obj)
        {
            DataRowPtr result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual DataEdge get(int ix)
        {
            return (DataEdge)arr.get(ix);
        }

        public virtual int find(DataEdge elem)
        {
            return arr.find((object)elem);
        }

        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");
            // The separator is written only between elements, so an empty list prints as "[]".
            for (int i = 0; i < size(); i++)
            {
                buffer.append((object)get(i));
                if (i < size() - 1)
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
