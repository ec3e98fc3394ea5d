/*
 * Wraps a single non-null Length as an immutable value, with equality, a text form and a cached
 * hash built the same way as in the other records here.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    using Length = genrap.reportschema.@base.Length;

    /**
     * \content
     * <code>
     * record RSRowHeight {
     *   height: Length # row height
     * }
     * </code>
     * \endcontent
     */
    public class RSRowHeight : ImmObject
    {
        private const int TYPE_HASH = -2059273632;
        private int hash = 0;

        /// <summary>
        /// Never null, because both create and setHeight check it.
        /// </summary>
        private readonly Length height;

        private RSRowHeight(Length height)
        {
            this.height = height;
        }

        public static RSRowHeight create(Length height)
        {
            SchemaException.ensure(height != null);
            return new RSRowHeight(height);
        }

        public virtual Length getHeight()
        {
            return height;
        }

        /// <summary>
        /// Returns a new instance and leaves the receiver unchanged.
        /// </summary>
        public virtual RSRowHeight setHeight(Length height)
        {
            SchemaException.ensure(height != null);
            return new RSRowHeight(height);
        }

        public override bool Equals(object obj)
        {
            return obj is RSRowHeight && eq((RSRowHeight) obj);
        }

        public virtual bool eq(RSRowHeight obj)
        {
            if (obj == null) return false;
            if (this == (object) obj) return true;
            return eqHeight(this, obj);
        }

        private static bool eqHeight(RSRowHeight o1, RSRowHeight o2)
        {
            Length a = o1.getHeight();
            Length b = o2.getHeight();
            return a == null ? b == null : b != null && a.eq(b);
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("height=");
            sb.Append((object) getHeight() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computes the seed XOR (height hash + constant). If that is 0, the seed is cached
        /// instead, so 0 keeps meaning not yet computed.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= height.GetHashCode() + 1749473911;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
