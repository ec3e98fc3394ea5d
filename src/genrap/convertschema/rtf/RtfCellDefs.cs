/*
 * Wraps a ListObjectArray as an immutable list of RtfCellDef values. add rejects null and returns
 * a new RtfCellDefs built on the result of arr.add. Equality, hashing and size all come from the
 * underlying array. EMPTY is a shared empty instance built on ListObjectArray.ZERO.
 */
namespace genrap.convertschema.rtf
{
    using System;
    using System.Text;
    
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    public class RtfCellDefs: ImmObject
    {
        public static readonly RtfCellDefs EMPTY = new RtfCellDefs();
    
        private readonly ListObjectArray arr;
    
        private RtfCellDefs(ListObjectArray arr)
        {
            this.arr = arr;
        }
    
        public RtfCellDefs(): this(ListObjectArray.ZERO)
        {
        }
    
        public virtual Boolean eq(RtfCellDefs obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return this.arr.Equals(obj.arr);
        }
    
        public override Boolean Equals(object obj)
        {
            return obj is RtfCellDefs &&
                   eq((RtfCellDefs) obj);
        }
    
        public virtual int size()
        {
            return arr.size();
        }
    
        /// <summary>
        /// Returns a new list and leaves this one unchanged, so the caller must keep the result.
        /// </summary>
        public virtual RtfCellDefs add(RtfCellDef elem)
        {
            SchemaException.ensure((elem != null));
            return new RtfCellDefs(arr.add(elem));
        }
    
        /// <summary>
        /// Casts what the array returns; values enter the array only through add, which accepts
        /// only RtfCellDef.
        /// </summary>
        public virtual RtfCellDef get(int ix)
        {
            return (RtfCellDef) arr.get(ix);
        }
    
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            // Puts a comma and a space between entries but not after the last one; an empty list
            // prints as [].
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
