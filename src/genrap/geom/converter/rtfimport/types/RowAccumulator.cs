/*
 * Holds an ordered sequence of RtfRow values as an immutable value. add never alters the receiver;
 * it wraps the array returned by ListObjectArray.add in a new RowAccumulator, so callers must keep
 * the returned instance. Equality and hashing both delegate to the backing array, so two
 * accumulators whose arrays are equal compare equal and hash alike.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;

namespace genrap.geom.converter.rtfimport.types
{
    public class RowAccumulator : ImmObject
    {
        /// <summary>
        /// Shared starting point with no rows; add builds new instances from it, so this one keeps
        /// its empty array.
        /// </summary>
        public static readonly RowAccumulator EMPTY = new RowAccumulator();

        private readonly ListObjectArray arr;

        private RowAccumulator(ListObjectArray arr)
        {
            this.arr = arr;
        }

        public RowAccumulator() : this(ListObjectArray.ZERO)
        {
        }

        public virtual bool eq(RowAccumulator obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return arr.Equals((object)obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is RowAccumulator && eq((RowAccumulator)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual RowAccumulator add(genrap.convertschema.rtf.RtfRow elem)
        {
            // Null rows are rejected before the array is touched, so every stored element is a
            // non-null RtfRow.
            SchemaException.ensure(elem != null);
            return new RowAccumulator(arr.add((object)elem));
        }

        public virtual genrap.convertschema.rtf.RtfRow get(int ix)
        {
            return (genrap.convertschema.rtf.RtfRow)arr.get(ix);
        }

        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");
            // The separator is written only between elements: two rows print as "[r0, r1]", and no
            // rows print as "[]".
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
