/*
 * Immutable ordered list of PosToken values that wraps a ListObjectArray. The add method refuses
 * null and returns a new PosTokens built from whatever arr.add returns; the receiver's own
 * readonly array reference stays the same. Equality and GetHashCode both delegate to the wrapped
 * array, so equal lists hash alike. ToString prints the elements in index order.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.geom_doc
{
    public class PosTokens : ImmObject /* schema.runtime.datatypes.ImmObject */
    {
        /// <summary>
        /// Shared empty list built on ListObjectArray.ZERO. The public constructor also starts from
        /// ZERO, so lists built either way begin from the same array.
        /// </summary>
        public static readonly PosTokens EMPTY = new PosTokens();

        //--
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

        private PosTokens(schema.runtime.@internal.datatypes.ListObjectArray arr)
        {
            this.arr = arr;
        }

        public PosTokens()
            : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
        {
        }

        public virtual bool eq(PosTokens obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Two lists match when their arrays are Equals-equal, which ListObjectArray decides.
            return this.arr.Equals(obj.arr);
        }

        public override Boolean Equals(object obj)
        {
            return obj is PosTokens && this.eq((PosTokens)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// A null element fails the check before arr.add runs. Every element added through this
        /// method is therefore a non-null PosToken.
        /// </summary>
        public virtual PosTokens add(PosToken elem)
        {
            SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new PosTokens(this.arr.add(elem));
        }

        /// <summary>
        /// Casts the stored object back to PosToken. The cast holds for elements added through add,
        /// which accepts only PosToken.
        /// </summary>
        public virtual PosToken get(int ix)
        {
            return (PosToken)this.arr.get(ix);
        }

        /// <summary>
        /// For example, two tokens print as [{x=3, token=...}, {x=10, token=...}], with ", " only
        /// between neighbours; an empty list prints [].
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
