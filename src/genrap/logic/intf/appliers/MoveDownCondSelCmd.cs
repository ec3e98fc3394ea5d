/*
 * Holds an immutable pair of int values, ix and ixx, as an ImmObject value. The private
 * constructor is reached through create and the two setters, and each of those builds a fresh
 * object instead of changing this one. Equals and eq compare both ints, ToString prints them, and
 * GetHashCode derives a hash from them on first use and caches it in the hash field.
 */
using System;
using System.Linq;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class MoveDownCondSelCmd : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Starting value of the hash mix. It is also stored in place of a computed hash of 0, so 0
        /// can keep meaning not yet computed.
        /// </summary>
        private const int TYPE_HASH = -1763684139;

        /// <summary>
        /// Cached hash, where 0 means not computed yet. Only GetHashCode writes it after
        /// construction.
        /// </summary>
        private int hash;

        private readonly int ix;
        private readonly int ixx;

        /*
		 * Constructor. Do not use directly. Use create() instead.  
		 */
        private MoveDownCondSelCmd(int ix, int ixx)
        {
            hash = 0;
            this.ix = ix;
            this.ixx = ixx;
        }
        /*
		 * Create new instance of <code>MoveDownCondSelCmd</code>.
		 * @param <code>int<code> ix
		 * @param <code>int<code> ixx
         */
        public static MoveDownCondSelCmd create(int ix, int ixx)
        {
            // Both checks pass a constant true, so any int pair is accepted, including zero and
            // negatives.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new MoveDownCondSelCmd(ix, ixx);
        }

        /*
         * @return <code>int</code>
         */
        public virtual int getIx()
        {
            return ix;
        }

        /*
         * @return <code>int</code>
         */
        public virtual int getIxx()
        {
            return ixx;
        }

        /*
         * @param <code>int</code>  
         * @return {@link MoveDownCondSelCmd}
         */
        public virtual MoveDownCondSelCmd setIx(int ix)
        {
            // Returns a new command with the given ix and the current ixx, leaving this instance
            // unchanged. The copy starts with an uncached hash.
            schema.runtime.err.SchemaException.ensure(true);
            return new MoveDownCondSelCmd(ix, ixx);
        }

        /*
         * @param <code>int</code>  
         * @return {@link MoveDownCondSelCmd}
         */
        public virtual MoveDownCondSelCmd setIxx(int ixx)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new MoveDownCondSelCmd(ix, ixx);
        }

        public override Boolean Equals(Object obj)
        {
            return (obj is MoveDownCondSelCmd) && this.eq((MoveDownCondSelCmd)obj);
        }

        public virtual Boolean eq(MoveDownCondSelCmd obj)
        {
            if (obj == null) return false;
            if ((object)this == obj) return true;
            // Checks ix first and short-circuits, so ixx is read only when the ix values match.
            // For example, (2, 5) and (2, 6) differ only at ixx and fail on the second test.
            return (eqIx(this, obj) && eqIxx(this, obj));
        }

        /*
         * @param o1 <code>MoveDownCondSelCmd</code>  
         * @param o2 <code>MoveDownCondSelCmd</code>  
         * @return <code>boolean</code>
         */
        private static Boolean eqIx(MoveDownCondSelCmd o1, MoveDownCondSelCmd o2)
        {
            int vv1 = o1.getIx();
            int vv2 = o2.getIx();
            return vv1 == vv2;
        }

        /*
         * @param o1 <code>MoveDownCondSelCmd</code>  
         * @param o2 <code>MoveDownCondSelCmd</code>  
         * @return <code>boolean</code>
         */
        private static Boolean eqIxx(MoveDownCondSelCmd o1, MoveDownCondSelCmd o2)
        {
            int vv1 = o1.getIxx();
            int vv2 = o2.getIxx();
            return vv1 == vv2;
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("ix=");
            sb.Append(getIx());
            sb.Append(", ");
            sb.Append("ixx=");
            sb.Append(getIxx());
            sb.Append("}");
            // Gives text such as {ix=2, ixx=5}.
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                //compound
                int h = TYPE_HASH;
                h ^= ix + -1345880449;
                h ^= ixx + 1227379161;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this first, then returns the shallow copy from
            // base.MemberwiseClone, which carries over ix, ixx and any cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
