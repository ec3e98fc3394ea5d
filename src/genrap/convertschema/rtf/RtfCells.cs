/*
 * Immutable list of RtfCell values over a ListObjectArray, built the same way as RtfCellDefs. add
 * checks for null and returns a new RtfCells, get casts the stored element back, and size,
 * equality and hashing all come from the array. EMPTY starts from ListObjectArray.ZERO and is
 * shared.
 */
namespace genrap.convertschema.rtf
{
    using System;
    using System.Text;
    
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    public class RtfCells: ImmObject
    {
        public static readonly RtfCells EMPTY = new RtfCells();
    
        private readonly ListObjectArray arr;
    
        private RtfCells(ListObjectArray arr)
        {
            this.arr = arr;
        }
    
        public RtfCells(): this(ListObjectArray.ZERO)
        {
        }
    
        /// <summary>
        /// Returns false for null and true for the same reference; otherwise the result is what the
        /// two arrays' Equals returns.
        /// </summary>
        public virtual Boolean eq(RtfCells obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return this.arr.Equals(obj.arr);
        }
    
        public override Boolean Equals(object obj)
        {
            return obj is RtfCells &&
                   eq((RtfCells) obj);
        }
    
        public virtual int size()
        {
            return arr.size();
        }
    
        /// <summary>
        /// Rejects null and accepts only RtfCell, so every stored element can be cast back in get.
        /// </summary>
        public virtual RtfCells add(RtfCell elem)
        {
            SchemaException.ensure((elem != null));
            return new RtfCells(arr.add(elem));
        }
    
        public virtual RtfCell get(int ix)
        {
            return (RtfCell) arr.get(ix);
        }
    
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            // Two cells print as [a, b]; with no cells the loop is skipped and the output is [].
            for (int i = 0; i < this.size(); i++) {
                buf.Append(this.get(i));
                if (i < this.size() - 1) {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            return buf.ToString();
        }
    
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
    }
}
