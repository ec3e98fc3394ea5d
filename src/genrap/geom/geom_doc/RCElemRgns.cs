/*
 * Immutable ordered list of RCElemRgn values that wraps a ListObjectArray. The add method refuses
 * null and returns a new RCElemRgns built from whatever arr.add returns, leaving the receiver's
 * readonly array reference as it was. Equality and GetHashCode both delegate to the wrapped array,
 * so equal lists hash alike.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.geom_doc
{
    public class RCElemRgns : ImmObject /* schema.runtime.datatypes.ImmObject */
    {
        /// <summary>
        /// Shared empty list on ListObjectArray.ZERO. The public constructor starts from the same
        /// ZERO array.
        /// </summary>
        public static readonly RCElemRgns EMPTY = new RCElemRgns();

        //--
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

        private RCElemRgns(schema.runtime.@internal.datatypes.ListObjectArray arr)
        {
            this.arr = arr;
        }

        public RCElemRgns()
            : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
        {
        }

        public virtual bool eq(RCElemRgns obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Element-wise matching is left to ListObjectArray.Equals, which for RCElemRgn
            // elements compares variant and payload.
            return this.arr.Equals(obj.arr);
        }

        public override Boolean Equals(object obj)
        {
            return obj is RCElemRgns && this.eq((RCElemRgns)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual RCElemRgns add(RCElemRgn elem)
        {
            // A null element fails the check before arr.add runs, so elements added here are
            // non-null RCElemRgn values and get can cast them back.
            SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new RCElemRgns(this.arr.add(elem));
        }

        public virtual RCElemRgn get(int ix)
        {
            return (RCElemRgn)this.arr.get(ix);
        }

        /// <summary>
        /// For example, a list holding a paragraph and a table prints as [par({...}),
        /// table({...})]; an empty list prints [].
        /// </summary>
        public override String ToString()
        {
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                sb.append(this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override Int32 GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
